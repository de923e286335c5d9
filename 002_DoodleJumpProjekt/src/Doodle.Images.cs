using System.Drawing;

namespace DoodleJump_Projekt
{
    partial class Doodle
    {
        // DoodleRight.png and DoodleLeft.png are blank placeholders for the missing art.
        public Image DoodleRight = new Bitmap(typeof(Doodle), "DoodleRight.png");
        public Image DoodleLeft = new Bitmap(typeof(Doodle), "DoodleLeft.png");
    }
}
