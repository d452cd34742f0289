/*
 * Loads the names of four tables from the row with ID 1 in naziv_tabela into four string
 * properties. Call PokupiParametreIzBaze before reading them; until then each property is null. If
 * the row is missing, every property keeps its previous value.
 */
using System;
using MySql.Data.MySqlClient;
using System.Windows.Forms;

namespace Velmevan.Classes
{
    class PokupiParametre
    {

        /// <summary>
        /// Connection string from shared settings; each SpajanjeMysql call builds a new connection
        /// from it.
        /// </summary>
        string connStr = FinansijskiIzvestaji.Logika.Postavke.ConnectionString;
        private string _nazivTabelePreduzeca;
        private string _nazivTabeleGodisnji;
        private string _nazivTabelePolugodisnji;
        private string _nazivTabeleStecaj;

        public string NazivTabelePreduzeca
        {
            get
            {
                return _nazivTabelePreduzeca;
            }
            set
            {
                _nazivTabelePreduzeca = value;
            }
        }

        public string NazivTabeleGodisnji
        {
            get
            {
                return _nazivTabeleGodisnji;
            }

            set
            {
                _nazivTabeleGodisnji = value;
            }

        }
        public string NazivTabelePolugodisnji
        {
            get
            {
                return _nazivTabelePolugodisnji;
            }

            set
            {
                _nazivTabelePolugodisnji = value;
            }

        }
        public string NazivTabeleStecaj
        {
            get
            {
                return _nazivTabeleStecaj;
            }

            set
            {
                _nazivTabeleStecaj = value;
            }

        }

        MySqlConnection con;

        /// <summary>
        /// Creates con, opens it and closes it again. The finally block means con is always handed
        /// back closed, which is why PokupiParametreIzBaze opens it a second time. An exception
        /// here is caught and does not reach the caller.
        /// </summary>
        private void SpajanjeMysql()
        {
            try
            {
                con = new MySqlConnection(connStr);
                con.Open();                         // https://stackoverflow.com/questions/730576/question-about-sqlconnection-sqlcommand-and-sqldatareader-using-statements

            }
            catch (Exception ex)
            {
                string trenutnoVreme = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                Exception isx = new Exception("Greška prilikom spajanja na server. Greška: " + ex.Message, ex);
               
            }

            finally            {

                con.Close();
            
            }

        }
        public void PokupiParametreIzBaze()
        {
            SpajanjeMysql();
            try
            {

                con.Open();
                string stabela = "SELECT * FROM naziv_tabela WHERE ID=1";
                MySqlCommand cmd = new MySqlCommand(stabela, con);
                cmd.ExecuteNonQuery();
                MySqlDataReader dr = cmd.ExecuteReader();

                // Only one row is expected for ID=1; if more arrive, the last row's values remain.
                // A NULL column gives an empty string, because DBNull.ToString returns "".
                while (dr.Read())
                {
                    NazivTabelePreduzeca = dr["tabela_preduzeca"].ToString();
                    NazivTabeleGodisnji = dr["tabela_godisnji"].ToString();
                    NazivTabelePolugodisnji = dr["tabela_polugodisnji"].ToString();
                    NazivTabeleStecaj = dr["tabela_stecaj"].ToString();
                }
                dr.Close();
                con.Close();

            }
            catch (Exception ex)
            {
                string trenutnoVreme = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                MessageBox.Show("Nije moguće uzeti nazive tabela iz baze!!!" + ex, "Greška", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                con.Close();
                
            }


        }
    }
}
