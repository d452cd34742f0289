using System;
using System.Windows.Forms;
using Velmevan.Classes;

namespace Velmevan
{
    static class Program
    {
        /// <summary>
        /// Start of the program: the version check, then splash and login (Update.provjeriNovaVerzijaDostupna).
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            new Update().provjeriNovaVerzijaDostupna();
        }
    }
}
