/*
 * Lets a user enter a report protocol, checks that it belongs to the current user and is not in
 * the locked list, and enables the delete button only after that check passes. The check button
 * runs provjeriPreduzecePostoji, which copies the text into PROTOKOL and asks NijeZakljucan
 * whether the protocol appears in zakljucani_izvestaji. It then reads the company row from
 * preduzece, filtered by protocol and IDKorisnika, and copies the period and year into Izvjestaj
 * and Godina. Those queries share the con field, which SpajanjeMysql replaces with a newly opened
 * connection on every call. IDKorisnika and Korisnik come from properties the opener sets; unset,
 * they stay 0.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Velmevan.Classes;
using MySql.Data.MySqlClient;
using FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win;


namespace Velmevan
{
    public partial class frm_brisi : Form
    {
        private string _izvjestaj;
        private string _protokol;
        private string _godina;
        /// <summary>
        /// _korisnik only tags error log entries; _idKorisnika filters preduzece queries through
        /// korisnici_sifra.
        /// </summary>
        private int _korisnik;
        private int _idKorisnika;
        /// <summary>
        /// Shared by NijeZakljucan and provjeriPreduzecePostoji; each SpajanjeMysql call overwrites
        /// it with a new connection object.
        /// </summary>
        private MySqlConnection con;

        #region properties

        public string Godina
        {
            set { _godina = value; }
            get { return _godina; }
        }
        public string Izvjestaj
        {
            set { _izvjestaj = value; }
            get { return _izvjestaj; }
        }
        public int IDKorisnika
        {
            set { _idKorisnika = value; }
            get { return _idKorisnika; }
        }

        public int Korisnik
        {
            set { _korisnik = value; }
            get { return _korisnik; }
        }
        public string PROTOKOL
        {
            set { _protokol = value; }
            get { return _protokol; }
        }
        #endregion
        string connStr = FinansijskiIzvestaji.Logika.Postavke.ConnectionString;
        Greske greska = new Greske();
        /// <summary>
        /// Set by provjeriPostoji when the server cannot be reached. Nothing shown resets it, so
        /// later calls on this form return false without querying.
        /// </summary>
        bool greska_servera = false;
        public frm_brisi()
        {
            InitializeComponent();
        }

        private void frm_brisi_Load(object sender, EventArgs e)
        {
            txt_protokol.Clear();
            // The delete button stays disabled until a lookup in provjeriPreduzecePostoji finds a
            // matching row.
            btn_brisi.Enabled = false;
        }


        private void btn_nastavi_Click(object sender, EventArgs e)
        {
            provjeriPreduzecePostoji();
        }
        /// <summary>
        /// metoda za provjeru da li je izvjestaj zakljucan vec
        /// </summary>
        /// <returns></returns>
        
       
        private bool NijeZakljucan()
        {
            // postoji becomes true when the protocol has at least one row in zakljucani_izvestaji,
            // so a true result takes the caller's "locked" branch. A query error shows a message
            // and returns false.
            bool postoji = false;
            SpajanjeMysql();
            try
            {

                string zakljucan = "SELECT * FROM zakljucani_izvestaji WHERE protokol=@protokol";
                MySqlCommand cmd = new MySqlCommand(zakljucan, con);
                cmd.Parameters.AddWithValue("@protokol", PROTOKOL);
                MySqlDataReader data = cmd.ExecuteReader();
                while (data.Read())
                {
                    postoji = true;
                }
                data.Close();

            }
            catch (Exception )
            {
                MessageBox.Show("Greska kod provjere da li je izvjestaj zakljucan!");
            }

            return postoji;
        }

        private void provjeriPreduzecePostoji() {

            // Stored before NijeZakljucan runs, because that method reads PROTOKOL rather than the
            // text box.
            PROTOKOL = txt_protokol.Text.ToString();
            SpajanjeMysql();
            btn_brisi.Enabled = false;
            // The error marker is set in advance and stays if the query returns no rows, so a
            // protocol that is missing or belongs to another user shows "Ne postoji!!!". A found
            // row clears the marker and replaces it with the company name.
            this.errorProvider1.SetError(txt_protokol, "Ne postoji!!!");
            if (!NijeZakljucan())
            {
                try
                {
                    string query = "SELECT naziv, vrste_posla_period, vrste_posla_godina FROM preduzece where protokol=@protokol AND korisnici_sifra=@korisnik";

                    MySqlCommand cmd = new MySqlCommand(query, con);
                    cmd.Parameters.AddWithValue("@protokol", PROTOKOL);
                    cmd.Parameters.AddWithValue("@korisnik", IDKorisnika);
                    MySqlDataReader data = cmd.ExecuteReader();
                    // If several rows match, each one shows a message box and the last row's
                    // period and year are kept.
                    while (data.Read())
                    {
                        errorProvider1.Clear();
                        string naziv = data["naziv"].ToString();
                        MessageBox.Show("Preduzeće: " + naziv);
                        Izvjestaj = data["vrste_posla_period"].ToString();
                        Godina = data["vrste_posla_godina"].ToString();
                        btn_brisi.Enabled = true;
                        this.errorProvider1.SetError(txt_protokol, naziv);

                       
                    }
                    data.Close();
                    con.Close();

                }
                catch (Exception f)
                {
                    MessageBox.Show("Izvještaj sa navedenim protokolom ne postoji!" + f);
                    con.Close();
                }
            }
            else 
            {
                MessageBox.Show("Izvještaj je zaključan i ne može biti obrisan!!!");
            }
        }


        /// <summary>
        /// A failed open is caught and not rethrown. The caller then continues with an unopened
        /// connection, and its next command fails inside the caller's own try block.
        /// </summary>
        public void SpajanjeMysql()
        {

            try
            {
                con = new MySqlConnection(connStr);
                con.Open();
            }
            catch (Exception ex)
            {
                Exception o;
                o = new Exception("Greška prilikom spajanja na server. Greška: " + ex.Message, ex);

            }
        }

        private void btn_odustani_Click(object sender, EventArgs e)
        {
           
            this.Close();
        }
        /// <summary>
        /// Uses its own connection instead of con. Returns true only when a matching row exists and
        /// its first column is not NULL; in that case it copies vrste_posla_period into Izvjestaj,
        /// and a NULL in that column makes the string cast throw. On a connection failure it warns
        /// the user, logs the exception text with Korisnik and the time through Greske, and asks
        /// the application to exit.
        /// </summary>
        public bool provjeriPostoji(string prot)
        {
            MySqlConnection conn = new MySqlConnection(connStr);
            MySqlCommand comm = new MySqlCommand("SELECT * FROM preduzece WHERE protokol =@protokol and korisnici_sifra=@korisnik");
            comm.Parameters.AddWithValue("@protokol", prot);
            comm.Parameters.AddWithValue("@korisnik", IDKorisnika);
            comm.Connection = conn;
            try
            {
                conn.Open();
            }
            catch (Exception ex3)
            {
                // Sortable 24-hour timestamp passed to the error log.
                string vrijeme = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                conn.Close();
                greska_servera = true;
                MessageBox.Show("Greška prilikom komunikacije sa serverom!", " Greška", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                greska.upisiGresku(ex3.ToString(), Korisnik.ToString(), vrijeme);
                System.Windows.Forms.Application.Exit();

            }
            // Application.Exit returns to this method, so this flag is what stops the query from
            // running on a connection that failed to open.
            if (!greska_servera)
            {
                MySqlDataReader rdr = comm.ExecuteReader();

                if (rdr.Read())
                {
                    if (rdr.IsDBNull(0))
                    {
                        comm.Connection.Close();
                        rdr.Dispose();
                        comm.Dispose();
                        return false;
                    }

                    else
                    {

                        Izvjestaj = (string)rdr["vrste_posla_period"];
                        
                        comm.Connection.Close();
                        rdr.Dispose();
                        comm.Dispose();
                        return true;
                    }

                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// A trimmed length over 16 cancels the focus change, so the user must shorten the text
        /// before leaving the box. A length below 13 clears the error marker.
        /// </summary>
        private void txt_protokol_Validating(object sender, CancelEventArgs e)
        {
            if (this.txt_protokol.Text.Trim().Length == 0)
            {
                this.errorProvider1.SetError(txt_protokol, "Obavezno");

            }

            if (this.txt_protokol.Text.Trim().Length > 16)
            {
                e.Cancel = true;
                this.errorProvider1.SetError(this.txt_protokol, "Maksimalno 13 karaktera!");
            }
            if (txt_protokol.Text.Trim().Length < 13)
            {
                this.errorProvider1.Clear();


            }
        }

        private void btn_brisi_Click(object sender, EventArgs e)
        {
            
        }

        private void btn_brisi_Click_1(object sender, EventArgs e)
        {

        }
    }
}
