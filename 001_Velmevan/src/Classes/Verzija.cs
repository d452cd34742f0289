using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Velmevan.Classes
{
    class Verzija
    {
        string putanjaDoInstalacije = Application.StartupPath;
        double _ver;
        
        double VerzijaPrograma 
        { 
            get
            {
                return _ver;
            }
            set
            {
                _ver = value;
            }
        }
        /// <summary>
        /// Returns true only when the installed version read from the Windows uninstall registry
        /// entry is lower than the version passed in. Any failure returns false, and so does an
        /// equal or higher installed version.
        /// </summary>
        public bool ProvjeriVerziju(string trenutna_verzija_programa)
        {

            RegistryKey ParentKey1, ParentKey = Registry.LocalMachine;
            try
            {
                double verzija_programa_test = Convert.ToDouble(trenutna_verzija_programa);
               

                VerzijaPrograma = Convert.ToDouble( trenutna_verzija_programa);

                string productGuid = "{36DB3805-042F-45A6-BC37-712E3646A710}";
                string registryPath;
               
                    // An install path containing "x86" is taken to mean a 32-bit install on 64-bit
                    // Windows, and that uninstall entry sits under Wow6432Node.
                    if (putanjaDoInstalacije.Contains("x86"))
                    {
                        registryPath = @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall";
                    }
                    else
                    {
                        registryPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
                    }

                ParentKey1 = ParentKey.OpenSubKey(registryPath);

                    var pom2 = ParentKey1.GetSubKeyNames();


                    RegistryKey pom = ParentKey.OpenSubKey(registryPath + @"\" + productGuid);
                    string DisplayName = (string)pom.GetValue("DisplayName");
                    string DisplayVersion = (string)pom.GetValue("DisplayVersion");
                    // Dots are removed before the number is parsed, so "1.2.3" becomes 123. The
                    // passed-in version must therefore use the same dot-free form to compare.
                    string na = DisplayVersion.Replace(".", "");
                   

                    double baza_verzija = Convert.ToDouble(na);
                    
                    if (baza_verzija < this.VerzijaPrograma)
                    {
                        return true;
                    }

               }
               catch (Exception ex)
               {
                   Console.WriteLine("The file could not be readd:" + ex);
                   Console.WriteLine(ex.Message);
                        return false;
                }
            return false;
        }

    }
}
