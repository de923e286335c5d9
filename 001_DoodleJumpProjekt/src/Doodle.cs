namespace DoodleJump_Projekt
{
    internal class Doodle : Panel
    {
        #region Felder
        /// <summary>
        /// Not read inside this class; the form passes the real width into MoveDoodle.
        /// </summary>
        private const int _CLIENTSIZEWIDTH = 700;
        private const int _CLIENTSIZEHEIGHT = 1200;
        private const int _DOODLESIZE = 50;
		private const int _DOODLESPEED = 22;
		/// <summary>
		/// Not used inside this class.
		/// </summary>
		public Random _rndGen = new Random();
		public int SpeedY = 0; // Die Sprunggeschwindigkeit von Doodle
		public int Gravity = 1; // Die Gravitation, die auf Doodle wirkt
        #endregion
        #region Konstruktor
        public Doodle()
        {
            this.BackColor = Color.ForestGreen;
			Size = new Size(_DOODLESIZE, _DOODLESIZE);
			Left = 325;
			// 325 centres the 50-pixel square on a 700 width (325 + 25 = 350).
			Top = 720; // Muss in der Mitte mittig am Boden sein (325 x-Achse, 720 y-Achse)
		}
        #endregion
        /// <summary> Lässt Doodle nach oben springen </summary>
		public void Jump()
		{
			// With Gravity 1 the rise lasts 30 ticks and climbs 30+29+...+1 = 465 pixels when not
			// scrolling.
			SpeedY = -30;
		}

		/// <summary> Aktualisiert die Position von Doodle und simuliert die Gravitation </summary>
		public void Update(bool scroll)
		{
			// While scrolling, the platforms move by SpeedY instead, so only the velocity changes.
			if (scroll) // Wenn gescrollt wird, soll Doodle nicht nach oben bewegt werden
			{
				SpeedY += Gravity;
			}
			else
			{
				Top += SpeedY;
				SpeedY += Gravity; // Gravitation beschleunigt Doodle, damit verlangsamt er oben und beschleunigt nach unten
			}
		}
        /// <summary> Bewegt Doodle nach rechts oder links </summary>
        public void MoveDoodle(Doodle doodle, KeyEventArgs e, int clientWidth)
		{
			// Left is Tab here, not an arrow key.
			if (e.KeyCode == Keys.Tab) // Tab als move left
			{
				if (doodle.Left - _DOODLESPEED >= 0)  // Prüfung auf Randbreich links
				{
                    doodle.Left -= _DOODLESPEED;
				}
				else
				{
					doodle.Left = 0;
				}
			}
			else if (e.KeyCode == Keys.M) // M als move right (wie in 2. Klasse Informatik)
			{
				if (doodle.Right + _DOODLESPEED <= clientWidth) // Prüfung auf Randbreich rechts
				{
                    doodle.Left += _DOODLESPEED;
				}
				else
				{
                    // Clamps flush to the right edge instead of skipping the move.
                    doodle.Left = clientWidth - doodle.Width;
				}
			}
		}
	}
}
