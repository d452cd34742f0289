/*
 * Reads the program-version and input-allowed fields from one fixed row of a MySQL korisnici
 * table, and can flag a machine's row as having a new version. ProvjeriImaLiNovuVerziju first
 * stores this machine's first active Ethernet MAC address in ImeRacunara, then queries row ID 999.
 * upisiNovuVerziju later uses that stored value to match the Napomena column. Both methods call
 * SpajanjeMysql, which builds the shared connection in con and leaves it closed, so each caller
 * opens it itself. Errors are written to the console rather than thrown.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;

using MySql.Data.MySqlClient;
using System.Windows.Forms;

namespace Velmevan.Classes
{
    class NovaVerzija
    {
        private string _onemogucenUnos;
        private string _imeRacunara;

        public string ImeRacunara
        {
            get { return _imeRacunara; }
            set {_imeRacunara = value; }
        }

        private MySqlConnection con;
          
        /// <summary>
        /// Connection string taken from shared settings when the object is created.
        /// </summary>
        private string connStr = FinansijskiIzvestaji.Logika.Postavke.ConnectionString; 
        public string imaNovuVerziju;

        public string OnemogucenUnos
        {
            get { return _onemogucenUnos; }
            set {_onemogucenUnos = value; }
        }
        /// <summary>
        /// Returns verzija_programa from row ID 999. If several rows match, the last one read wins.
        /// On any error it returns whatever value the field already held, which is null if it was
        /// never set.
        /// </summary>
        public string ProvjeriImaLiNovuVerziju()
        {

            // This must run before upisiNovuVerziju, which matches rows by this value.
            ImeRacunara = GetMacAddress().ToString();

            try
            {
                // Creates con, which the next line opens because SpajanjeMysql leaves it closed.
                SpajanjeMysql();
                con.Open();
                MySqlCommand cmd = new MySqlCommand("select verzija_programa,moguc_unos_izvjestaja from korisnici WHERE ID='999'", con);
                cmd.ExecuteNonQuery();
                MySqlDataReader myreader = cmd.ExecuteReader();

                while (myreader.Read())
                {

                    imaNovuVerziju = myreader["verzija_programa"].ToString();
                    OnemogucenUnos = myreader["moguc_unos_izvjestaja"].ToString();
             
                    Console.WriteLine(OnemogucenUnos);
                    Console.WriteLine(imaNovuVerziju.ToString());

                }

                Console.WriteLine(ImeRacunara.ToString());
                con.Close();


                return imaNovuVerziju;
            }

            catch (Exception ex)
            {

                Console.WriteLine("Greska kod spajanja na server!" + ex);
                return imaNovuVerziju;
            }
            
        }


        /// <summary>
        /// Call ProvjeriImaLiNovuVerziju first so that ImeRacunara holds the MAC address used in
        /// the WHERE clause.
        /// </summary>
        public void upisiNovuVerziju()
        {
            SpajanjeMysql();
            try
            {
                MySqlCommand cmd = new MySqlCommand();

                cmd.CommandType = System.Data.CommandType.Text;


                string poljeNovaVerzija = "DA";

                // Sets ima_novu_verziju to DA on every row whose Napomena equals the stored MAC
                // address.
                cmd.CommandText = "UPDATE korisnici SET ima_novu_verziju=@novaVerzija WHERE Napomena =@imeRacunara";
                cmd.Parameters.AddWithValue("@novaVerzija", poljeNovaVerzija);
                cmd.Parameters.AddWithValue("@imeRacunara", ImeRacunara);

                cmd.Connection = con;

                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

            }
            catch (Exception ex)
            {

                Console.WriteLine("Greska kod spajanja na server!" + ex);
            }


           
        }


        /// <summary>
        /// Replaces con with a new connection and test-opens it. The finally block closes it again,
        /// so on success con is left closed and callers must call Open.
        /// </summary>
        public void SpajanjeMysql()
        {

            try
            {

                con = new MySqlConnection(connStr);
                con.Open();


            }
            catch (Exception)
            {

                Console.WriteLine("Greska kod spajanja na server!");
            }
            finally {
                con.Close(); 
            }
            

        }

        /// <summary>
        /// Returns the hex address, with no separators, of the first Ethernet adapter that is up.
        /// Returns an empty string if no adapter qualifies.
        /// </summary>
        private static string GetMacAddress()
        {
            string macAddresses = "";

            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.NetworkInterfaceType == NetworkInterfaceType.Ethernet && nic.OperationalStatus == OperationalStatus.Up)
                {
                    macAddresses += nic.GetPhysicalAddress().ToString();
                    break;
                }
            }

            return macAddresses;
        }

    }
}
