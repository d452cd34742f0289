using System;
using System.IO;
using System.Windows.Forms;
using System.Net;
using System.Security.AccessControl;
using SplashScreen;
using System.Diagnostics;

namespace Velmevan.Classes
{
    class Update
    {
        private string putanjaDoInstalacije = System.Windows.Forms.Application.StartupPath;
        
        private string sourcePath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\Velmevan_finansijskiIzvestaji";
        private string onemogucenUnos;
        private string trenutna_verzija;



        private void ObrisiInstalacijuFIA()
        {
            if (File.Exists(sourcePath+@"\FIA.msi"))
            {

                File.Delete(sourcePath+@"\FIA.msi");
            }
        }

        private void ObrisiBatFajl()
        {
            if (File.Exists(sourcePath + @"\FI_update.bat"))
            {

                File.Delete(sourcePath + @"\FI_update.bat");
            }
        }

        public static void SetAccessRule(string directory)
        {
            DirectorySecurity ds = Directory.GetAccessControl(directory);
            FileSystemAccessRule fsa = new FileSystemAccessRule(Environment.UserDomainName + @"\" + Environment.UserName,
                                                                FileSystemRights.FullControl,
                                                                 AccessControlType.Allow);
            ds.AddAccessRule(fsa);
            
        }

     

        private void Nastavi()
        {
            Application.UseWaitCursor = false;
            
            if (CheckApplicationUpdate())
                return;


            SplashScreen.Splasher.Show(typeof(SplashScreen.VELMEVAN));


            Application.Run(new LoginForma ());

            
            
        }

        private void skiniFajl()
        {
            try
            {
                String fajl = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\Velmevan_finansijskiIzvestaji\FIA.msi";

                string host = System.Configuration.ConfigurationManager.AppSettings["UpdateHost"];
                string fajlZaSkidanje = "/FIA.msi";

                string url = "ftp://" + host + fajlZaSkidanje;


                using (WebClient client = new WebClient())
                {


                    client.Credentials = new NetworkCredential(System.Configuration.ConfigurationManager.AppSettings["UpdateUser"], System.Configuration.ConfigurationManager.AppSettings["UpdatePassword"]);
                    byte[] arrDestiny = client.DownloadData(url);
                    using (FileStream sourceStream = File.Create(fajl))
                    {
                        sourceStream.Write(arrDestiny, 0, arrDestiny.Length);
                        sourceStream.Close();
                    }



                }

            
            }
            catch (System.Exception ex)
            {

                System.Console.WriteLine("#" + ex.ToString());
            }
        }


        public void provjeriNovaVerzijaDostupna()
        {
            ObrisiInstalacijuFIA();
            ObrisiBatFajl();


                       
            NovaVerzija n = new NovaVerzija();
            Verzija v = new Verzija();
            trenutna_verzija = n.ProvjeriImaLiNovuVerziju();
            onemogucenUnos = n.OnemogucenUnos;
            if (v.ProvjeriVerziju(trenutna_verzija))
            {
                try
                {
                    string sourceDir = sourcePath;
                    if (!Directory.Exists(sourceDir))
                    {
                        DirectoryInfo di = Directory.CreateDirectory(sourceDir);
                    }


                    frmStatus s = new frmStatus();

                    Application.UseWaitCursor = true;
                    s.Show("Skidanje nove verzije, molimo sačekajte!!!");
                    skiniFajl();
                    Nastavi();
                    
                    s.Close();
                    
                }
                catch (System.Exception ex)
                {

                    System.Console.WriteLine("$$ " + ex.ToString());
                }
               

            }

            else
            {
                if (onemogucenUnos == "DA")
                {
                    SplashScreen.Splasher.Show(typeof(SplashScreen.VELMEVAN));


                    Application.Run(new LoginForma());
                }
                else
                {
                    SplashScreen.Splasher.Show(typeof(SplashScreen.VELMEVAN));


                    Application.Run(new LoginForma(onemogucenUnos));
                }

                
            }
        }

        public void ProvjeriDirPostoji()
        { 
        
        
        
        }
        private void Download(string strURLFileandPath, string strFileSaveFileandPath)
        { try
            {
                HttpWebRequest httpReq = (System.Net.HttpWebRequest)HttpWebRequest.Create(strURLFileandPath);
                HttpWebResponse httpRes = (System.Net.HttpWebResponse)httpReq.GetResponse();
                Stream resStream = httpRes.GetResponseStream();
                byte[] bytes = new byte[10000000];
                int length = bytes.Length;
                int size = 0;
                int read;
                while (length > 0)
                {
                    read = resStream.Read(bytes, size, length);
                    if (read == 0)
                        break;
                    size += read;
                    length -= read;
                }

                FileStream fs = new FileStream(strFileSaveFileandPath, FileMode.Create, FileAccess.Write);
                fs.Write(bytes, 0, size);
                resStream.Close();
                fs.Close();
              }
            catch (Exception)
            {
                Console.WriteLine("Doslo je do greske kod skidanja nove verzije!");
            }

            
            } 


        private void ObrisiFajl()
        {
            String[] files = Directory.GetFiles(@"C:\fi_knjigovodje");
            foreach (string file in files)

                File.Delete(file);

        }
      

        private bool CheckApplicationUpdate()
        {
            NovaVerzija nv = new NovaVerzija ();

            string outputPathToInstaler = sourcePath + @"\FIA.msi";
            string outputUpdaterPathBat = sourcePath + @"\FI_update.bat";


            string proizvodKod = "{36DB3805-042F-45A6-BC37-712E3646A710}";
            
            if (!File.Exists(outputPathToInstaler)) return false;

            string poruka = "Nova verzija programa je dostupna. Klinkite na OK da instalirate!"+ "\r\n"+ "\r\n" + "***VAZNO *** " + "\r\n" + "\r\n" + "Tokom instalacije potrebno je da idete na NEXT i na DA, da bi instalirali novu verziju!";

           System.Windows.Forms.MessageBox.Show(poruka, "Dostupna nova verzija", MessageBoxButtons.OK,  MessageBoxIcon.Information);

            string procesi = "";
            String curDir = Directory.GetCurrentDirectory();
            procesi += "@echo off" + "\r\n";

            procesi += "ping localhost -n 2" + "\r\n";
            procesi += "C:\\WINDOWS\\system32\\msiexec.exe /x " + proizvodKod + " /qr " + "\r\n";
            procesi += "C:\\WINDOWS\\system32\\msiexec.exe /i \"" +outputPathToInstaler + "\" /qr" + "\r\n";
            procesi += "cd \"" + curDir+  "\""  + "\r\n";


            procesi += "start \"\" " + System.Environment.CommandLine + "\r\n";
            



            StreamWriter s = new StreamWriter(outputUpdaterPathBat);
            s.Write(procesi);
            s.Close();



            ProcessStartInfo inf = new ProcessStartInfo();
            inf.FileName = outputUpdaterPathBat;
            inf.Arguments = ""; //Parameters not needed
            inf.WindowStyle = ProcessWindowStyle.Hidden;
            Process proc = new Process();
            proc.StartInfo = inf;
            proc.Start();


            return true;
        }
    }
}
