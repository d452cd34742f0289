/*
 * Writes one error entry (description, user id, time) as a row in the MySQL table greske.
 * upisiGresku opens a new connection through SpajanjeMysql into the shared con field, rewrites two
 * characters in the description, runs a parameterized INSERT and closes the connection in finally.
 * The three properties only hold values and upisiGresku does not read them.
 */
using System;
using MySql.Data.MySqlClient;
using System.Windows.Forms;


namespace Velmevan.Classes
{
    class Greske
    {

        /// <summary>
        /// Replaced by SpajanjeMysql on every call to upisiGresku and closed in that method's
        /// finally block.
        /// </summary>
        private MySqlConnection con;
        private string connStr = FinansijskiIzvestaji.Logika.Postavke.ConnectionString;

        private string _opisGreske;
        public string OPIS
        {
            get { return _opisGreske; }
            set { _opisGreske = value; }

        }
        private string _idKorisnika;
        public string IDKORISNIKA
        {
            get { return _idKorisnika; }
            set { _idKorisnika = value; }

        }

        private string _vrijeme;
        public string VRIJEME
        {
            get { return _vrijeme; }
            set { _vrijeme = value; }

        }
        private void SpajanjeMysql()
        {
            try
            {
                con = new MySql.Data.MySqlClient.MySqlConnection(connStr);
                con.Open();
            }
            catch (Exception ex)
            {
                Exception myNewEx = new System.Exception("Greška prilikom spajanja na server. Greška: " + ex.Message, ex);
            }
        }

        public void upisiGresku(string opis, string idKorisnika, string vrijeme)
        {
            SpajanjeMysql();
            // A null opis throws NullReferenceException here, outside the try. Backslashes become
            // '*' and apostrophes become '-', so O'Neil\a is stored as O-Neil*a.
            string cstring = opis.ToString().Replace(@"\", "*");

            string opis0 = cstring.Replace("'", "-");
            string query = "INSERT INTO greske(opis, idKorisnika, vrijeme) VALUES (@opis, @idKorisnika, @vrijeme)";


            MySqlCommand cmd = new MySqlCommand(query, con);
            cmd.Parameters.AddWithValue("@opis", opis0);
            cmd.Parameters.AddWithValue("@idKorisnika", idKorisnika);
            cmd.Parameters.AddWithValue("@vrijeme", vrijeme);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                // A failed insert shows a warning box instead of propagating, and the finally
                // block still closes the connection.
                System.Windows.Forms.MessageBox.Show("Nije moguće upisati gresku!", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                con.Close();
            }
        }


    }
}
