/*
 * Moves a platform sideways by a third of SetVelocity on each call, and turns it around once it
 * has completely left the client area.
 */
using System.Windows.Forms;

namespace DoodleJump_Projekt
{
#nullable disable
    partial class BluePlattform : Plattform
    {
        /// <summary>
        /// 0 moves right and 1 moves left, so every blue platform starts out moving right.
        /// </summary>
        private int direction = 0;

        public void MoveBluePlattform(BluePlattform bluep, int clientWidth)
        {
            switch (direction)
            {
                case 0:
                    bluep.Left += SetVelocity / 3;
                    break;
                case 1:
                    bluep.Left -= SetVelocity / 3;
                    break;
            }

            // Both turns wait until the whole platform is past an edge, so it slides fully out of
            // view before it comes back.
            if (bluep.Left > clientWidth)
            {
                direction = 1;
            }
            else if (bluep.Left + bluep.Width < 0)
            {
                direction = 0;
            }
        }
    }
}
