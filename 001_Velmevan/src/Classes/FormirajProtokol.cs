/*
 * Builds a unique protocol string for a report by joining VrstaPosla, IdKorisnika, a
 * four-character period code, OpstinaOperatera and a sequence number, in that order. The caller
 * sets the public properties and then calls FormirajProtokolIzbaze. That method derives the period
 * code and asks UzmiBrojIzvjestaja for the next number. It then keeps raising the number while
 * provjeriProtokolPostoji finds the string in the preduzece table. Each query method first calls
 * SpajanjeMysql, which replaces the shared con field, and then opens that connection itself.
 */
using System;
using MySql.Data.MySqlClient;
using System.Windows.Forms;

namespace Velmevan.Classes
{  
    class FormirajProtokol
    {
        string connStr = FinansijskiIzvestaji.Logika.Postavke.ConnectionString;
        MySqlConnection con;
        
        /// <summary>
        /// Sequence number as text, set by UzmiBrojIzvjestaja. When the count fails it keeps its
        /// previous value, which is null before the first successful count.
        /// </summary>
        string id_unosaK;
        /// <summary>
        /// Despite the name, this ends up holding the full four-character period code once
        /// FormirajProtokolIzbaze has run.
        /// </summary>
        string zadnjeDvijeCifreGodine;

        private string _idKorisnika,_godina,_protokol,_vrstaPosla, _vrstaPoslaGodina,_vrstaPoslaPeriod,_opstinaOperatera;
        private int _id1;

        public string OpstinaOperatera
        {
            get
            {
                return _opstinaOperatera;
            }
            set
            {
                _opstinaOperatera = value;
            }
        }

        public string VrstaPoslaPeriod
        {
            get
            {
                return _vrstaPoslaPeriod;
            }
            set
            {
                _vrstaPoslaPeriod = value;
            }
        }
        
        /// <summary>
        /// Must have at least four characters. The first four filter the count query, and
        /// characters 2 and 3 become the year digits, so "2023" gives "23".
        /// </summary>
        public string VrstaPoslaGodina
        {
            get
            {
                return _vrstaPoslaGodina;
            }

            set
            {
                _vrstaPoslaGodina = value;
            }
        }

        public string VrstaPosla
        {
            get
            {
                return _vrstaPosla;
            }

            set
            {
                _vrstaPosla = value;
            }
        }
        private string Protokol
        {
            get
            {
                return _protokol;
            }

            set
            {
                _protokol = value;
            }
        }
        public string IdKorisnika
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
        /// <summary>
        /// Numeric twin of id_unosaK. The collision loop increments this value, not the string.
        /// </summary>
        private int ID1 
        {
            get
            {
                 return _id1;
            }

            set
            {
                _id1 = value;
            }
        }
  

        /// <summary>
        /// Counts preduzece rows for this user, period and four-character year, then returns that
        /// count plus one. For example, three stored reports give "4". It sets both ID1 and
        /// id_unosaK, so the caller can read either one.
        /// </summary>
        private string UzmiBrojIzvjestaja()
        {

            SpajanjeMysql();

            try
            {
               string godinaIzvjestaja = VrstaPoslaGodina.Substring(0, 4);
               con.Open();
                MySqlCommand cmd = new MySqlCommand("SELECT COUNT(*) FROM preduzece WHERE korisnici_sifra = @korisnik AND vrste_posla_period = @period and vrste_posla_godina = @godina", con);
                cmd.Parameters.AddWithValue("@korisnik", Convert.ToString(IdKorisnika));
                cmd.Parameters.AddWithValue("@period", VrstaPoslaPeriod);
                cmd.Parameters.AddWithValue("@godina", godinaIzvjestaja);
                cmd.ExecuteNonQuery();
                MySqlDataReader dr = cmd.ExecuteReader();
                int ID = 0;
                // COUNT(*) yields a single row, so this loop reads one value.
                while (dr.Read())
                {
                    ID = dr.GetInt32(0);



                }
                dr.Close();
                con.Close();
                ID1 = ID + 1;
                id_unosaK = ID1.ToString();
                return id_unosaK;



            }
            catch (Exception ex)
            {
                string trenutnoVreme = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                MessageBox.Show("Nije moguće uzeti ID za arhivu!!!" + ex, "Greška", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                con.Close();
                return id_unosaK;
                
            }

        }
        /// <summary>
        /// Returns true when any preduzece row already carries the current Protokol. Its con.Open
        /// sits outside the try, so a failure to open propagates to FormirajProtokolIzbaze instead
        /// of showing a message.
        /// </summary>
        private bool provjeriProtokolPostoji()
        {
            bool rezultat=false;
            SpajanjeMysql();
            con.Open();
           
            try
            {

                string sql = "SELECT * FROM preduzece WHERE protokol = @protokol";
                MySqlCommand cmd = new MySqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@protokol", Protokol);
                MySqlDataReader rdr = cmd.ExecuteReader();

                if (rdr.Read())
                {
                    rezultat = true;
                    rdr.Close();
                    con.Close();
                    return rezultat;
                }
                else
                {
                    rdr.Close();
                    con.Close();
                    return rezultat = false;

                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                Console.WriteLine("Desila se greska:" + ex);
                con.Close();
                return rezultat;
                
                
            }
        }
        /// <summary>
        /// Assigns a new connection to con and closes it in finally, so callers always receive it
        /// closed and must open it themselves. An exception thrown here is caught inside and does
        /// not reach the caller.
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
            finally
            {
                con.Close();
            }
        }

        public string FormirajProtokolIzbaze()
        {
            // Period code is the year digits plus "12" for Godisnji, the fixed "1111" for either
            // spelling of Vanperioda, and the year digits plus "06" for any other period. For
            // example, "2023" with Godisnji gives "2312".
            zadnjeDvijeCifreGodine = ((VrstaPoslaGodina).Substring(2,2));
            if (VrstaPoslaPeriod == "Godisnji")
            {
                zadnjeDvijeCifreGodine = zadnjeDvijeCifreGodine + "12";

            }
            if (VrstaPoslaPeriod == "Vanperioda" || VrstaPoslaPeriod == "Van perioda")
            {
                zadnjeDvijeCifreGodine = "1111";

            }
            if (VrstaPoslaPeriod != "Godisnji" && VrstaPoslaPeriod != "Vanperioda" && VrstaPoslaPeriod != "Van perioda")
            {
                zadnjeDvijeCifreGodine = zadnjeDvijeCifreGodine + "06";

            }
            // Called for its effect on id_unosaK and ID1; the return value is not needed here.
            UzmiBrojIzvjestaja();
            // Example: VrstaPosla "G", IdKorisnika "15", code "2312", OpstinaOperatera "045" and
            // number "4" give "G1523120454".
            Protokol = VrstaPosla + IdKorisnika + zadnjeDvijeCifreGodine + OpstinaOperatera + id_unosaK;
            // Each pass opens a new connection and tests the next number. The loop ends at the
            // first number whose protocol is not yet stored.
            while (provjeriProtokolPostoji())
            {
               ID1 = ID1 + 1;
               Protokol = VrstaPosla + IdKorisnika + zadnjeDvijeCifreGodine + OpstinaOperatera + ID1;
            }

            return Protokol;

           
        }
      
    }
}
