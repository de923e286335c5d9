namespace DoodleJump_Projekt
{
    internal class Plattform : Panel
    {
        private const int _PLATTFORMSIZEHEIGHT = 27;
        private const int _PLATTFORMSIZEWIDTH = 95;
        public Plattform(int x, int y)
        {
            // The panel's own size is the hitbox for CheckCollision.
            Size = new Size(_PLATTFORMSIZEWIDTH, _PLATTFORMSIZEHEIGHT); // Breite Höhe in Pixel
            this.Left = x;
            this.Top = y;

            this.BackColor = Color.Green; // Standardmäßig grün, weil die normal am häufigsten vorkommen sollen

        }

        public void SetPosition(int x, int y) // Neue Y,X-Achse bekommen, damit sie sich bewegen lässt
		{
			this.Left = x;
			this.Top = y;
		}

        public bool CheckCollision(Doodle doodle) // Prüft ob der Doodle eine Plattform getroffen hat bzw. auf ihr steht. "SpeedY >= 0" weil beim sprung das nicht greift
        {
            // Overlap alone is not enough; rising through a platform from below must not count.
            if (this.Bounds.IntersectsWith(doodle.Bounds))
            {
                // SpeedY >= 0 means falling or at the apex, so only a landing triggers a bounce.
                if (doodle.Bottom >= this.Top && doodle.SpeedY >= 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        
	}
	}
