/*
 * Keeps the player panel's vertical speed and applies it on every tick. Jump sets a fixed upward
 * speed, and Update moves by that speed and then adds Gravity. MoveDoodle steers the panel
 * sideways on A and D and wraps it around the window edges.
 */
using System;
using System.Windows.Forms;

namespace DoodleJump_Projekt
{
    partial class Doodle : Panel
    {
        //Attribute
        public Random _rndGen = new Random();
        public int SpeedY;
        public int Gravity;

        public void Jump()
        {
            // Negative means upward, because Top grows downward.
            SpeedY = -23;
        }
        public void Update(bool scroll)
        {
            if (scroll)
            {
                // This is the same -SpeedY that Form1 adds to every platform in this tick.
                this.Top -= SpeedY;
            }
            else
            {
                this.Top += SpeedY;
            }

            // Gravity is added after the move, so it only changes the next tick. With a Gravity of
            // 1, a jump moves -23, -22, … and turns downward after 23 ticks.
            this.SpeedY += Gravity;
        }

        public void MoveDoodle(Doodle doodle, KeyEventArgs e, int clientWidth)
        {
            if (e.KeyCode == Keys.D)
            {
                doodle.BackgroundImage = DoodleRight;
                doodle.Left += 20;
            }
            else if (e.KeyCode == Keys.A)
            {
                doodle.BackgroundImage = DoodleLeft;
                doodle.Left -= 20;
            }

            // Crossing the right edge puts the panel at 0. Leaving fully past the left edge places
            // its right side on the right edge.
            if (doodle.Left > clientWidth)
            {
                doodle.Left = 0;
            }
            else if (doodle.Left + doodle.Width < 0)
            {
                doodle.Left = clientWidth - doodle.Width;
            }
        }
    }
}
