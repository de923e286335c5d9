namespace DoodleJump_Projekt
{
    partial class Form1
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmr_Game = new System.Windows.Forms.Timer(this.components);
            this.doodle = new DoodleJump_Projekt.Doodle();
            this.SuspendLayout();
            // 
            // tmr_Game
            // 
            this.tmr_Game.Interval = 20;
            this.tmr_Game.Tick += new System.EventHandler(this.tmr_Game_Tick);
            // 
            // doodle
            // 
            this.doodle.BackColor = System.Drawing.Color.ForestGreen;
            this.doodle.Gravity = 1;
            this.doodle.Location = new System.Drawing.Point(325, 720);
            this.doodle.Name = "doodle";
            this.doodle.Size = new System.Drawing.Size(50, 50);
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(700, 1200);
            this.Controls.Add(this.doodle);
            this.Name = "Form1";
            this.Text = "Doodle Jump";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Timer tmr_Game;
        private Doodle doodle;
    }
}
