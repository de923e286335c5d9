namespace DoodleJump_Projekt
{
    public partial class Form1 : Form
    {
        #region Felder
        /// <summary>
        /// Must match the sizes in Plattform, since spacing and spawn ranges are computed from
        /// them.
        /// </summary>
        private const int _PLATTFORMHEIGHT = 27;
        private const int _PLATTFORMWIDTH = 95;
        private const int _CLIENTSIZEWIDTH = 700;
        private const int _CLIENTSIZEHEIGHT = 1200;
        private const int _DOODLESIZE = 50;
        private bool scroll = false; // Wenn true, wird gescrollt 
        private int _score;
        private int highscore = 0;
        private int anzahlPlattformen = 12;
        private int spaceBetween;
        private Doodle doodle;
        private Random _rndGen = new Random(); // Zufallsgenerator
        private List<Plattform> Plattforms = new List<Plattform>();
        private List<BluePlattform> BluePlattforms = new List<BluePlattform>();
		#endregion
		private int Score // Property, die den jeweiligen Score (durch scrollen) im Title angezeigt
        {
            get { return _score; }
            set
            {
                _score = value;
                this.Text = $"Doodle Jump, {_score} Punkte";
            }
        }
        #region Konstruktor
        public Form1()
        {
            InitializeComponent();
            ClientSize = new Size(_CLIENTSIZEWIDTH, _CLIENTSIZEHEIGHT);
            // Reading Score here shows 0 without calling the setter.
            Text = $"Doodle Jump, {Score} Punkte";

            // 700x1200 Größe des Fensters (Höhe + Breite)

			ClientSize = new Size(_CLIENTSIZEWIDTH, _CLIENTSIZEHEIGHT);

			// Erstellt den Doodle, fügt ihn dem Fenster hinzu
			doodle = new Doodle();
			Controls.Add(doodle);

			// The timer starts before the platforms exist, but its first tick can only run after
			// the constructor returns.
			tmr_Game.Start();

			SpawnStartPlattforms();
		}
        #endregion
        /// <summary> Spawnt die ersten 12 Plattforms </summary>
        public void SpawnStartPlattforms()
        {

            // Fixed start platform at the bottom (950) under Doodle's starting spot, so the first
            // fall always lands.
            Plattform kachel = new Plattform(303, ClientSize.Height - 250);
			Controls.Add(kachel);
			Plattforms.Add(kachel);

			// Starts at 1 because index 0 is the fixed start platform.
			for (int i = 1; i < anzahlPlattformen; i++)
            {
                // Gleichmäßiger Abstand mit etwas Zufälligkeit
                spaceBetween = _CLIENTSIZEHEIGHT / anzahlPlattformen // Verteilt es gut auf den Bildschirm
                             - _PLATTFORMHEIGHT // Um Sprünge leichter zu machen
                             + _rndGen.Next(-20, 20); // Zufallierheit des Spiels

				// Upper bound is exclusive, so x is 0..604 and the 95-wide platform stays on
				// screen.
				int x = _rndGen.Next(0, (_CLIENTSIZEWIDTH - _PLATTFORMWIDTH)); // X-Achsekoordinate
                int y = i * spaceBetween; // Y-Achsekoordinate

				Plattform youngin = new Plattform(x, y);
				Controls.Add(youngin);
				Plattforms.Add(youngin);
			}
		}

        /// <summary> Soll die Plattforms "spawnen" </summary>
        public void SpawnPlattforms(Color backcolor, int y)
        {
            int x = _rndGen.Next(0, (_CLIENTSIZEWIDTH - _PLATTFORMWIDTH)); // X-Achsekoordinate

            // Colours only pick the type; any colour other than these three spawns nothing.
            if (backcolor == Color.Green)
            {
				Plattform youngin = new Plattform(x, y);
				Plattforms.Add(youngin);
				Controls.Add(youngin);
            }
            else if (backcolor == Color.Brown)
            {
				Plattform youngin = new BrownPlattform(x, y);
				Plattforms.Add(youngin);
				Controls.Add(youngin);
			}
            else if (backcolor == Color.Blue)
            {
				BluePlattform youngin = new BluePlattform(x, y);
				// Blue platforms go into both lists: BluePlattforms for movement, Plattforms for
				// collision and scrolling.
				BluePlattforms.Add(youngin);
				Plattforms.Add(youngin);
				Controls.Add(youngin);
			}
        }

        private void Form1_KeyDown(object sender, KeyEventArgs e) // bewegt Doodle zu rechts und links
        {
			doodle.MoveDoodle(doodle, e, _CLIENTSIZEWIDTH);
		}

        private void tmr_Game_Tick(object sender, EventArgs e)
        {
            // Damit Doodle nicht durch Plattformen fällt wenn gescrollt wird
            // Doodle springt, egal ob auf grüner, blauer oder brauner Plattform
            #region Kollision
            List<Plattform> remove = new List<Plattform>(); // Zwischenspeicher der Braunen Plattform wenn auf ihr gesprungen wird

            // Die Anzahl der Plattformen soll langsam runter gezählt werden, damit es schwieriger wird
            // Aber nicht zu wenig (min. 3), damit Doodle noch springen kann
            anzahlPlattformen = Math.Max(3, 12 - (Score / 250));
			// Reused by the spawn loop below; e.g. at Score 500 there are 10 slots: 120 - 27 = 93
			// ± 20.
			spaceBetween = _CLIENTSIZEHEIGHT / anzahlPlattformen - _PLATTFORMHEIGHT + _rndGen.Next(-20, 20);

			foreach (Plattform platform in Plattforms) // Teste Doodle haut auf braune Plattform, alle anderen auf normale Art
            {
                // Several overlapping platforms in one tick each call Jump, which just resets
                // SpeedY to -30.
                if (platform.CheckCollision(doodle))
                {
                    if (platform is BrownPlattform)
                    {

                        doodle.Jump();

                        Controls.Remove(platform);
                        // Collected first and removed after the loop, because removing from
                        // Plattforms while enumerating it throws.
                        remove.Add(platform);

                    }
                    else
                    {
                        doodle.Jump();
                    }
                }
            }
			foreach (Plattform plat in remove)
			{
				Plattforms.Remove(plat);
				plat.Dispose();
			}
			#endregion

			#region Scrollen soll stattfinden
			// Doodle höher springen lassen als in der Anfangsposition, somit anscheinend nach oben bewegen und es wird gescrollt (Doodle bleibt eigentlich immer auf einer Stelle ca. 720 y-Achse)
			int middle = ClientSize.Height / 3; // Ab wann gescrollt werden soll
            // Scrolls only while rising above the upper third (400 pixels at height 1200).
            if (doodle.Top <= middle && doodle.SpeedY < 0)
            {
                doodle.Top = middle; // doodle sollte immer an der gleichen Stelle auf y-Achse bleiben

                // Besser als die Plattformen an ihrer Position zu lassen und nur die Y-Achse zu ändern
                // ist die Plattformen einfach entgegengesetzt von der Geschwindigkeit nach unten, also nach oben zu bewegen
                // somit bleiben sie an ihrer Position
                scroll = true;
				foreach (Plattform platform in Plattforms)
				{
                    // SpeedY is negative here, so platforms move down by the jump speed.
                    platform.Top -= doodle.SpeedY;
				}

				// One point per scrolling tick, not per platform passed.
				Score += 1; // Wird nur bei den scrollen erhöht
				Text = $"Doodle Jump, {Score} Punkte";

				doodle.Update(scroll);
			}
            else // Wenn nicht geschrollt wird ganz normal Doodle updaten, also bewegen
            {
                scroll = false;
				doodle.Update(scroll);
			}
			#endregion

			#region Entfernen, Erstellen und Speicher der Items
			// Runs backwards so RemoveAt does not skip the next element.
			for (int i = Plattforms.Count - 1; i >= 0; i--) // Alte Plattformen ausserhalb des Bildes entfernen
			{
				if (Plattforms[i].Top > _CLIENTSIZEHEIGHT)
				{
					Controls.Remove(Plattforms[i]);
					BluePlattforms.Remove(Plattforms[i] as BluePlattform);
					Plattforms[i].Dispose();
					Plattforms.RemoveAt(i);
				}
			}


            // Wir fangen oberhalb vom Bildschirm an und fügen die Plattformen dort und danach oberhalb vom Bildschirm hinzu,
            // Somit werden diese knapp nachdem die oben sichtbaren unterhalb rausfliegen im Bild gezeichnet (Scrollen)
			int headTop = Plattforms[0].Top; // Y-Achse, wo die erste Plattform starten soll
			foreach (Plattform platform in Plattforms)
			{
				if (platform.Top < headTop)
				{
					headTop = platform.Top;
				}
			}

			// Fills upward until the topmost platform sits at or above -spaceBetween, keeping a
			// buffer off screen.
			while (headTop > -  spaceBetween)
			{
				int spawnPoint = headTop - spaceBetween + _rndGen.Next(-10, 10); // Ein kleiner, kaum sichtbarer Zufalls-Unterschied wegen dem Spiel

				int zufall = _rndGen.Next(1, 101); // Alle Prozentzahl von Plattformen außer normalen sind Zufall

				// Brown share rises from 1% by one point per 25 score, capped at 30%.
				int brownMax = Math.Min(30, 1 + (Score / 25)); // 1 + .../25 ist damit die braune später schwieriger zu treffen ist, je öfters man springt
				// Blue starts at 100 (1%) and falls to 70 (31%) at Score 750.
				int blueMin = Math.Max(70, 100 - (Score / 25));

                // Jeder Prozentbereich: braun (≤brownMax), grün (brownMax<x<blueMin), blau (≥blueMin)

				if (zufall <= brownMax)
				{
					SpawnPlattforms(Color.Brown, spawnPoint);
				}
				else if (zufall >= blueMin)
				{
					SpawnPlattforms(Color.Blue, spawnPoint);
				}
				else
				{
					SpawnPlattforms(Color.Green, spawnPoint);
				}

				headTop = spawnPoint;
			}
			#endregion


			// Checked after spawning, so this tick's new platforms are cleared on restart.
			if (doodle.Top > _CLIENTSIZEHEIGHT) // Aufhören und neue Runde (Doodle fällt aus dem Bild)
			{
                if (highscore < Score)
                {
                    highscore = Score;
                }
				tmr_Game.Stop();
				DialogResult result = MessageBox.Show($"Möchtest du nochmal spielen? \n{Score} Punkte erreicht, Highscore: {highscore}", "VERLOREN", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

				if (result == DialogResult.No)
				{
					Close();
				}
				else
				{
                    // Aufräumen des Clients
					Plattforms.Clear(); 
                    BluePlattforms.Clear();
					// Disposing also removes the old Doodle panel, which is why a new one is created.
					for (int i = Controls.Count - 1; i >= 0; i--)
					{
						Controls[i].Dispose();
					}
					Controls.Clear();
                    // Score/Runde zurücksetzen, Controls neu hinzufügen
					Score = 0;
					Text = $"Doodle Jump, {Score} Punkte";
					doodle = new Doodle();
					Controls.Add(doodle);
					SpawnStartPlattforms();
                    tmr_Game.Start();
				}
			}

			#region spezielle, blaue Plattform soll sich laufend bewegen

			// Runs even after a restart; BluePlattforms is empty then, so nothing moves.
			foreach (BluePlattform plat in BluePlattforms)
            {
                plat.MoveBluePlattform(plat, _CLIENTSIZEWIDTH);
			}
			#endregion
		} 
    }
}
