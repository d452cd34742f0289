using System;
using System.Windows.Forms;

namespace SplashScreen
{
    /// <summary>
    /// Shows the splash form while the program starts; the form closes itself after a short time,
    /// once the message loop of the next form runs.
    /// </summary>
    public static class Splasher
    {
        private static Form splash;

        public static void Show(Type splashFormType)
        {
            if (splash != null)
                return;
            splash = (Form)Activator.CreateInstance(splashFormType);
            ((ISplashForm)splash).SetStatusInfo("Pokretanje programa...");
            Timer t = new Timer();
            t.Interval = 2000;
            t.Tick += delegate { t.Dispose(); Close(); };
            splash.Show();
            splash.Refresh();
            t.Start();
        }

        public static void Close()
        {
            if (splash == null)
                return;
            splash.Close();
            splash = null;
        }
    }
}
