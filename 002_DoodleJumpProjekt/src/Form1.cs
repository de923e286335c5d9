/*
 * Runs the game. The constructor places a centred start platform and starts the timer, and key
 * presses steer the doodle. Each tick handles, in order, bounces, scrolling, removing platforms
 * below the window, refilling the view above, and moving the blue platforms. Every platform is
 * added to or removed from both plattform_list and Controls together.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DoodleJump_Projekt
{
    public partial class Form1 : Form
    {
        private List<Plattform> plattform_list = new List<Plattform>();
        private Random _rndGen = new Random();

        public Form1()
        {
            InitializeComponent();
            SpawnStartPlattforms();
            tmr_Game.Start();
        }

        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            doodle.MoveDoodle(doodle, e, ClientSize.Width);
        }

        private void tmr_Game_Tick(object sender, EventArgs e)
        {
            // A landing on any platform resets the speed, so landing on several at once still
            // gives a single jump.
            foreach (var plattform in plattform_list)
            {
                if (plattform.CheckCollision(doodle))
                {
                    doodle.Jump();
                }
            }

            // Rising above the upper third scrolls the platforms down by the doodle's speed.
            bool scroll = doodle.Top <= ClientSize.Height / 3 && doodle.SpeedY < 0;
            if (scroll)
            {
                foreach (var plattform in plattform_list)
                {
                    // Subtracting a negative speed moves the platforms down. For example, a SpeedY
                    // of -23 shifts each platform 23 pixels.
                    plattform.Top -= doodle.SpeedY;
                }
            }
            doodle.Update(scroll);

            // ToList copies the matches first, so the list can be changed inside the loop.
            foreach (var plattform in plattform_list.Where(p => p.Top > ClientSize.Height).ToList())
            {
                plattform_list.Remove(plattform);
                this.Controls.Remove(plattform);
                // The platform is detached from the form before it is disposed.
                plattform.Dispose();
            }

            // Fills the view upward, one platform every 100 pixels, about one in five blue.
            for (int y = plattform_list.Min(p => p.Top) - 100; y > -100; y -= 100)
            {
                // Min needs at least one platform in the list. If the highest Top is 150,
                // platforms spawn at 50 and -50, and the loop stops at -150.
                SpawnPlattforms(_rndGen.Next(5) == 0 ? Color.Blue : Color.Green, y);
            }

            // OfType selects only the moving instances created for Color.Blue.
            foreach (var bluePlattform in plattform_list.OfType<BluePlattform>())
            {
                bluePlattform.MoveBluePlattform(bluePlattform, ClientSize.Width);
            }
        }

        public void SpawnStartPlattforms()
        {
            Plattform startPlattform = new Plattform();
            startPlattform.Size = new Size(200, 5);
            startPlattform.BackColor = Color.White;
            // With a client width of 800, this gives Left 300.
            startPlattform.Left = ClientSize.Width / 2 - startPlattform.Width / 2;
            startPlattform.Top = ClientSize.Height - 200;
            startPlattform.Tag = "startPlattform";
            plattform_list.Add(startPlattform);
            this.Controls.Add(startPlattform);

            // This runs over every platform already in the list but the start platform, which keeps
            // its white colour and centred position.
            foreach (var plattform in plattform_list.Where(p => p != startPlattform))
            {
                plattform.BackColor = BackColor;
                plattform.Left = _rndGen.Next(0, ClientSize.Width - plattform.Width);
            }
        }
        public void SpawnPlattforms(Color backcolor, int y)
        {
            // Only Color.Blue creates the moving subtype.
            Plattform plattform = backcolor == Color.Blue ? new BluePlattform() : new Plattform();
            plattform.Size = new Size(200, 5);
            plattform.BackColor = backcolor;
            // The upper bound of Next is exclusive, so the platform's right edge stays inside the
            // client width. If the client is narrower than 200, Next throws.
            plattform.Left = _rndGen.Next(0, ClientSize.Width - plattform.Width);
            plattform.Top = y;
            this.Controls.Add(plattform);
            plattform_list.Add(plattform);
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not from the
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
