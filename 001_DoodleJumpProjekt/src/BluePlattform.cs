namespace DoodleJump_Projekt
{
    internal class BluePlattform : Plattform
    {
		/// <summary>
		/// Starts at 1 (rightward); only the sign is flipped, so every step is exactly 5 pixels.
		/// </summary>
		private int _direction = 1;
        public BluePlattform(int x, int y) : base(x, y)
        {
            
            this.Left = x;
            this.Top = y;
			this.BackColor = Color.Blue;
		} // Ist jetzt eigentlich überflüssig

		/// <summary> Bewegt die Spezielle Plattform nach rechts oder links </summary>
		public void MoveBluePlattform(BluePlattform bluep, int clientWidth) 
		{
            // Bewegung in die aktuelle Richtung, am Rand wird die Richtung umgekehrt
			bluep.Left += 5 * bluep._direction;
		

			// Flips once the edge is reached or crossed; the panel can overshoot by up to 4 pixels
			// before turning back.
			if (bluep.Left <= 0 || bluep.Right >= clientWidth) 
			{
				bluep._direction *= -1;
			}
		}
	}
}
