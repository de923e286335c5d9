using System.Windows.Forms;

namespace DoodleJump_Projekt
{
    /// <summary>
    ///  Stands in for the class that newer .NET generates; both programs compile this one file.
    /// </summary>
    internal static class ApplicationConfiguration
    {
        public static void Initialize()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
