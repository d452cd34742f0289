/*
 * Checks whether a user may work with an entered municipality code. Set IDKorisnika, then call
 * uzmiOpstinu to load the user's comma-separated opstina value from korisnici into Opstina. Then
 * set OpstinaUnesena and call ispisiOpstinu. Calling ispisiOpstinu first leaves Opstina null, and
 * Split then throws.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using MySql.Data.MySqlClient;


namespace Velmevan.Classes
{
    class Ovlastenja
    {
        MySqlConnection con;
        string connStr = FinansijskiIzvestaji.Logika.Postavke.ConnectionString;
        MySqlDataAdapter da = new MySqlDataAdapter();


        private int _idKorisnika;
        private string _ovlastenje;
        private string _opstina, _opstinaU;

        public int IDKorisnika
        {
            get
            {
                return _idKorisnika;
            }

            set
            {
                _idKorisnika = value;
            }
        }
        public string Ovlastenje
        {
            get
            {
                return _ovlastenje;
            }
            set
            {
                _ovlastenje = value;
            }
        }
        public string Opstina
        {
            get
            {
                return _opstina;
            }

            set
            {
                _opstina = value;
            }

        }
        public string OpstinaUnesena
        {
            get
            {
                return _opstinaU;
            }

            set
            {
                _opstinaU = value;
            }

        }

        /// <summary>
        /// If no row matches the ID, Opstina keeps its earlier value. If several rows match, the
        /// last one read wins.
        /// </summary>
        public void uzmiOpstinu()
        {
            SpajanjeMysql();


            MySqlCommand cmd = new MySqlCommand("select opstina from korisnici where ID = @id", con);
            cmd.Parameters.AddWithValue("@id", IDKorisnika.ToString());


            cmd.ExecuteNonQuery();
            MySqlDataReader dr = cmd.ExecuteReader();

            try
            {
                while (dr.Read())
                {

                    Opstina = dr["opstina"].ToString();


                }
            }
            finally
            {
                dr.Close();
                con.Close();
            }
        }
        /// <summary>
        /// Example: Opstina "012,034" accepts "034" but rejects "34" and " 034", because tokens are
        /// not trimmed. Opstina "000" accepts any entry.
        /// </summary>
        public bool ispisiOpstinu()
        {

            string[] tokens = Opstina.Split(',');
            // The check passes only when a token matches OpstinaUnesena exactly.
            if(Opstina == "000" || tokens.Any(s => s == OpstinaUnesena))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Unlike the same-named helpers in other classes, this one leaves con open; uzmiOpstinu
        /// closes it in its finally block. On failure it only shows a message box.
        /// </summary>
        private void SpajanjeMysql()
        {

            try
            {
                con = new MySqlConnection(connStr);
                con.Open();
            }
            catch (Exception)
            {

                MessageBox.Show("Greška prilikom spajanja na server!!!");
            }
        }

     
    }
}
