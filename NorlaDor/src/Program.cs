using System;
using System.Windows.Forms;

namespace NorlaDor
{
    static class Program
    {
        /// <summary>
        /// The data console. It works on the till's data/VelleRa.db, a path relative to the working
        /// directory, so it is started in the till's folder (the till starts it there).
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
