using System.Windows.Forms;

namespace DoodleJump_Projekt
{
    class Plattform : Panel
    {
        public void SetPosition(int x, int y)
        {
            this.Left = x;
            this.Top = y;
        }

        public bool CheckCollision(Doodle doodle)
        {
            // Counts as a landing only when the doodle falls and its top is above the platform's top,
            // so touching or rising through from below never bounces; hidden platforms never collide.
            if ((doodle.Bounds.IntersectsWith(this.Bounds)) && (doodle.Top < this.Top) && doodle.SpeedY >= 0 && this.Visible)
            {
                return true;
            }
            return false;
        }
    }
}
