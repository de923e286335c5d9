namespace DoodleJump_Projekt
{
    partial class Form1
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			components = new System.ComponentModel.Container();
			this.tmr_Game = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// tmr_Game
			// 
			this.tmr_Game.Interval = 20;
			this.tmr_Game.Tick += tmr_Game_Tick;
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(678, 1144);
			this.Name = "Form1";
			this.Text = "Form1";
			this.KeyDown += Form1_KeyDown;
			this.ResumeLayout(false);
        }
		#endregion
		private System.Windows.Forms.Timer tmr_Game;
	}
}
