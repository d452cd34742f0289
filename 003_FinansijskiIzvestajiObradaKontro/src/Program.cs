using System;
using System.Windows.Forms;

namespace FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win
{
    static class Program
    {
        /// <summary>
        /// Start of the control client: the signed-in user's id is the first argument.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(new FrmKontrola(int.Parse(args[0])));
        }
    }
}
