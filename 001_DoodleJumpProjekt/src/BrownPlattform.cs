/*
 * A dark brown platform subtype: the game tick detects it by type and removes and disposes it
 * after one landing.
 */
namespace DoodleJump_Projekt
{
    internal class BrownPlattform : Plattform
    {
        public BrownPlattform(int x, int y) : base(x, y)
        {
            this.Left = x;
            this.Top = y;
            this.BackColor = Color.FromArgb(101, 67, 33);
        } // Ist jetzt eigentlich überflüssig
    }
}
