using System.Drawing;
using System.Windows.Forms;

namespace DoodleJump_Projekt
{
    public partial class Form1 : Form
    {
        public void SpawnStartPlattforms()
        {
            Plattform startPlattform = new Plattform();
            startPlattform.Size = new Size(200, 5);
            startPlattform.BackColor = Color.FromArgb(255, 255, 255, 255);
            startPlattform.Left = ClientSize.Width / 2 - startPlattform.Width / 2;
            startPlattform.Top = ClientSize.Height - 200;
            startPlattform.Tag = "startPlattform";
            plattform_list.Add(startPlattform);
            this.Controls.Add(startPlattform);

            // This runs over every platform already in the list, the start platform too, so its
            // white colour and centred position are replaced.
            foreach (var plattform in plattform_list)
            {
                plattform.BackColor = BackColor;
                // The upper bound keeps the whole 200-pixel width on screen; Next throws if the
                // client area is narrower than the platform.
                plattform.Left = _rndGen.Next(0, ClientSize.Width - plattform.Width);
            }
        }
        public void SpawnPlattforms(Color backcolor, int y)
        {
            Plattform plattform = new Plattform();
            plattform.Size = new Size(200, 5);
            plattform.BackColor = backcolor;
            plattform.Left = _rndGen.Next(0, ClientSize.Width - plattform.Width);
            plattform.Top = y;
            this.Controls.Add(plattform);
            plattform_list.Add(plattform);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
