using Velmevan.Classes;
using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Velmevan
{
	public partial class frm_unos_izvjestaja_stecaj : Form
	{
        #region Propertiji za prosljedjivanje podataka drugoj formi

        public string DatumPocetkaIzvPerioda
        {
            get { return _datumPocetkaIzvPerioda; }
            set { _datumPocetkaIzvPerioda = value; }
        }

        public string SjedisteInostranstvo
        {
            get { return _sjedisteInostranstvo; }
            set { _sjedisteInostranstvo = value; }
        }

        public string Novoosnovano
        {
            get { return _novoosnovano; }
            set { _novoosnovano = value; }
        }

        public string VrstaIspravke
        {
            get { return _vrstaIspravke; }
            set { _vrstaIspravke = value; }
        }

        public string DatumZaprimanja
        {
            get { return _datumZaprimanja; }
            set { _datumZaprimanja = value; }

        }

        public string StanjeNaDan
        {
            get { return _stanjeNaDan; }
            set { _stanjeNaDan = value; }
        }

        public string StatusPreduzeca
        {
            get { return _statusPreduzeca; }
            set { _statusPreduzeca = value; }
        }

        public string NazivTabelePreduzeca
        {
            get { return _nazivTabelePreduzeca; }
            set { _nazivTabelePreduzeca = value; }
        }

        public string NazivTabeleGodisnji
        {
            get { return _nazivTabeleGodisnji; }
            set { _nazivTabeleGodisnji = value; }

        }

        public string NazivTabelePolugodisnji
        {
            get { return _nazivTabelePolugodisnji; }
            set { _nazivTabelePolugodisnji = value; }

        }

        public string NazivTabeleStecaj
        {
            get { return _nazivTabeleStecaj; }
            set { _nazivTabeleStecaj = value; }

        }

        public string nazivDjelatnosti
        {
            get { return _nazivDjelatnost; }
            set { _nazivDjelatnost = value; }
        }


        public string PROTOKOL
        {
            get { return _protokol; }
            set { _protokol = value; }
        }

        public string JIBT
        {
            get { return _jibT; }
            set { _jibT = value; }
        }

        public string Izvjestaj
        {
            get { return _izvjestaj; }
            set { _izvjestaj = value; }
        }


        public string Opstina
        {
            get { return _opstina; }
            set { _opstina = value; }
        }

        public string OvlastenjeKorisnika
        {
            get { return _ovlastenjeK; }
            set { _ovlastenjeK = value; int.TryParse(value, out _ovlastenje); }
        }

        public string OpstinaPretraga
        {
            get { return _opstinaPretraga; }
            set { _opstinaPretraga = value; }
        }


        public int Korisnik
        {
            get { return _korisnik; }
            set { _korisnik = value; }
        }

        public string PeriodPretraga
        {
            get { return _periodPretraga; }
            set { _periodPretraga = value; }
        }

        public bool PravoUnosa
        {
            get { return _pravoUnosa; }
            set { _pravoUnosa = value; }
        }

        private int Ovlastenje
        {
            get { return _ovlastenje; }
            set { _ovlastenje = value; }
        }

        private string PeriodIzlaz { get { return _periodIzlaz; } set { _periodIzlaz = value; } }

        #endregion
        private bool greska_servera = false;
        /// <summary>
        /// The pattern accepts only a non-empty string of digits.
        /// </summary>
        private Regex regex = new Regex("^[0-9]+$");
        private char[] UnallowedCharacters = { '[', ']', '{', '}', 'q', 'w', 'Q', 'W', '>', '^', '%', '`', '~', '#', '|' };
        private FormirajProtokol formirajProtokol = new FormirajProtokol();
        private frmAbout frmA = new frmAbout();
        private frm_brisi formaBrisi = new frm_brisi();
        private frm_spisakP frmSpisak = new frm_spisakP();
        private FormirajProtokol fProtokol = new FormirajProtokol();
        private frmStatus frm = new frmStatus();
        private Greske greska = new Greske();
        private BindingSource bs = new BindingSource();
        private DataSet ds = new DataSet();
        private DataSet dsUnos = new DataSet();
        private DataTable table = new DataTable();
        // The OleDb objects are made only where the Access lookup uses them: under Mono their
        // constructors throw and their finalizers end the process.
        private OleDbDataAdapter adapter;
        private OleDbDataAdapter adapter3;
        private OleDbCommand cmd;
        private DataSet ds2 = new DataSet();
        private OleDbConnection connection;
        private OleDbConnection connection2;
        private OleDbDataAdapter adapter2;
        private DateTime dt = DateTime.Now;
        private PodaciPreduzeca pd = new PodaciPreduzeca();
        private Ovlastenja ovlastenje = new Ovlastenja();
        private ErrorProvider errorProvider1 = new ErrorProvider();
        private Validation val = new Validation();
        private uzmiID uz = new uzmiID();
        private string connStr = FinansijskiIzvestaji.Logika.Postavke.ConnectionString;
        private string connStrPristup = FinansijskiIzvestaji.Logika.Postavke.ConnectionString;
        private int month = DateTime.Now.Month;
        /// <summary>
        /// New records are saved with entry status and control status both set to "2".
        /// </summary>
        private string status_unosa = "2";
        private string status_kontrole = "2";
        private bool opstinuProvjeri = false;

		public frm_unos_izvjestaja_stecaj()
		{
			// Inicijalizacija forme unosa
            InitializeComponent();
		}

        /// <summary>
        /// This replaces the MySQL connection string used by this form and returns the new value.
        /// </summary>
        public string retConnstring(string kon)
        {
            // Inicijaizacija stringa za konekciju na server-------------------------
            connStr = kon;
            return connStr;
        }

        private void btn_provjera_Click(object sender, EventArgs e)
        {
            provjeriPreduzeceAccess();
        }

        /// <summary>
        /// This receives a tax number chosen on the company list form and brings this form back to
        /// the front.
        /// </summary>
        public void ReceiveValue(string value)
        {
            // Sluzi za prosljedjivanje jiba sa forme Spisak preduzeca
            txt_jib.Text = value;
            Activate();
            Refresh();
        }
     
        private void provjeriPreduzeceAccess()
        {
            // provjeriSve runs before the lookup, so its checks see the form as it was before the
            // company data is filled in.
            provjeriSve();
            try
            {
                // A tax number starting with "45" takes the FillData45 path, which also reads the
                // activity code and municipality name from the row. A one-character entry makes
                // Substring(0, 2) throw; the catch below shows the database error message and logs
                // it.
                if (txt_jib.Text != string.Empty && txt_jib.Text.Substring(0, 2) == "45")
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // Ako je podatak u access-u, automatski se popunjava forma
                    FillData45();
                }
                else
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // Ako je podatak u access-u, automatski se popunjava forma
                    FillData();
                }
            }
            catch (Exception error)
            {
                // Logged with the operator id so the entry can be traced to the user who triggered
                // the lookup.
                string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                MessageBox.Show("Greška prilikom komunikacije sa bazom!", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                greska.upisiGresku(error.ToString(), Korisnik.ToString(), time);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        public void SpajanjeAccesss()
        {
            try
            {
                connection2 = new OleDbConnection(conStringAccess2);
                connection2.Open();
            }
            catch (Exception ex)
            {
                string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // The timer is stopped when the second Access connection fails.
                timer1.Enabled = false;
                MessageBox.Show("Nije se moguće spojiti na bazu!" + ex);
            }
        }

        public void SpajanjeAccess()
        {
            // Spajanje na Access
            try
            {
                // ID_A_baze is set before AccessPristupniPodaci, which runs next and sets
                // conStringAccess and nazivTabeleAccess.
                ID_A_baze = "1";
                AccessPristupniPodaci();
                connection = new OleDbConnection(conStringAccess);
                connection.Open();
                Application.UseWaitCursor = true;
                frm.Show("Učitavanje podataka, molimo sačekajte!!!");
                accessSelect = "select * FROM " + nazivTabeleAccess;
                adapter = new OleDbDataAdapter(accessSelect, connection);
                // The table mapping names the loaded table after nazivTabeleAccess, which is the
                // name FillData and FillData45 look up.
                adapter.TableMappings.Add("Table", nazivTabeleAccess);
                adapter.Fill(ds);

                OleDbDataAdapter at = new OleDbDataAdapter("select * from Opstine", connection);
                //  ds opština
                at.TableMappings.Add("Table", "Opstine");
                at.Fill(ds);
                Application.UseWaitCursor = false;
                frm.Close();
            }
            catch (Exception ex)
            {
                string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                MessageBox.Show("Nije se moguće spojiti na bazu!", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                greska.upisiGresku(ex.ToString(), Korisnik.ToString(), time);
                // After a failed load, the tax number field and the open button are disabled, so
                // no lookup runs against an empty DataSet.
                txt_jib.Enabled = false;
                bt_otvori_unos.Enabled = false;
            }
        }

        /// <summary>
        /// This method fills the legal-entity status list from the central server.
        /// </summary>
        private void napuniStatus()
        {
            SpajanjeMysql();
            try
            {
                // Popunjavanje statusa pravnog lica
                MySqlDataAdapter ada = new MySqlDataAdapter("select status from status_pravnog_lica", con);
                DataTable da = new DataTable("status_pravnog_lica");
                ada.Fill(da);
                // The list binds to the only selected column for both value and display. Setting
                // Text to "" afterwards leaves no item shown as chosen.
                cmbNovoosnovano.DataSource = da;
                cmbNovoosnovano.ValueMember = da.Columns[0].ColumnName;
                cmbNovoosnovano.DisplayMember = da.Columns[0].ColumnName;
                cmbNovoosnovano.Text = "";
            }
            catch (Exception error)
            {
                string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                MessageBox.Show("Nije moguće inicijalizovate status pravnog lica!!!", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                greska.upisiGresku(error.ToString(), Korisnik.ToString(), time);
            }
            finally
            {
                // The shared connection is closed in finally, so the next list loader starts from
                // a closed connection whether this one succeeded or not.
                con.Close();
            }

        }

        /// <summary>
        /// Each napuni method follows the same pattern: connect, fill a one-column table, bind it,
        /// clear the text, and close in finally.
        /// </summary>
        private void napuniAngazovanje()
        {
            SpajanjeMysql();
            try
            {
                //Popunjavanje vrste angazovanja ovlastenog lica / DaLiJeIzmjena
                MySqlDataAdapter aa = new MySqlDataAdapter("select angazovanje from nacin_angazovanja", con);
                DataTable aaa = new DataTable("nacin_angazovanja");
                aa.Fill(aaa);
                cmbAngazovanjeOL.DataSource = aaa;
                cmbAngazovanjeOL.ValueMember = aaa.Columns[0].ColumnName;
                cmbAngazovanjeOL.DisplayMember = aaa.Columns[0].ColumnName;
                cmbAngazovanjeOL.Text = "";
            }
            catch (Exception error)
            {
                string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                MessageBox.Show("Nije moguće inicijalizovanje polja angazovanje ovlastenog lica!!!", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                greska.upisiGresku(error.ToString(), Korisnik.ToString(), time);
            }
            finally
            {
                con.Close();
            }
        }

        private void napuniVelicinu()
        {
            SpajanjeMysql();
            try
            {
                //Popunjavanje VELICINE PRAVNOG LICA
                MySqlDataAdapter a = new MySqlDataAdapter("select velicina from velicina_pravnog_lica", con);
                DataTable aa = new DataTable("velicina_pravnog_lica");
                a.Fill(aa);
                cmbVelicina.DataSource = aa;
                cmbVelicina.ValueMember = aa.Columns[0].ColumnName;
                cmbVelicina.DisplayMember = aa.Columns[0].ColumnName;
                cmbVelicina.Text = "";
            }
            catch (Exception error)
            {
                string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                MessageBox.Show("Nije moguće inicijalizovanje polja velicina pravnog lica!!!", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                greska.upisiGresku(error.ToString(), Korisnik.ToString(), time);
            }
            finally
            {
                con.Close();
            }
        }

        private void napuniStandarde()
        {
            SpajanjeMysql();
            try
            {
                // Primjenjeni standardi izvjetavanja  / DaLiJeIzmjena
                MySqlDataAdapter ada = new MySqlDataAdapter("select primjenjeni_standard from primjenjeni_standrardi_izvjestavanja", con);
                DataTable da = new DataTable("primjenjeni_standrardi_izvjestavanja");
                ada.Fill(da);
                cmbOkviriFP.DataSource = da;
                cmbOkviriFP.ValueMember = da.Columns[0].ColumnName;
                cmbOkviriFP.DisplayMember = da.Columns[0].ColumnName;
                cmbOkviriFP.Text = "";
            }
            catch (Exception error)
            {
                string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                MessageBox.Show("Nije moguće inicijalizovanje polja primjenjeni standrardi izvjestavanja!!!" + error, "Greška", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                greska.upisiGresku(error.ToString(), Korisnik.ToString(), time);
            }
            finally
            {
                con.Close();
            }
        }

        private void napuniVlasnistvo()
        {
            SpajanjeMysql();
            try
            {
                // vlasnistvo pravnog lica 
                MySqlDataAdapter aa = new MySqlDataAdapter("select vlasnistvo from vlasnistvo", con);
                DataTable aaa = new DataTable("vlasnistvo");
                aa.Fill(aaa);
                cmbVlasnistvo.DataSource = aaa;
                cmbVlasnistvo.ValueMember = aaa.Columns[0].ColumnName;
                cmbVlasnistvo.DisplayMember = aaa.Columns[0].ColumnName;
                cmbVlasnistvo.Text = "";
            }
            catch (Exception error)
            {
                string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                MessageBox.Show("Nije moguće inicijalizovanje polja vlasnistvo!!!", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                greska.upisiGresku(error.ToString(), Korisnik.ToString(), time);
            }
            finally
            {
                con.Close();
            }
        }

        public void FillData()
        {
            // Metoda koja popunjava formu unosa, sa ciljem da korisnik ne morae ponovo unositi sve podatke za jedno pravno lice,
            // koja se koriste za izradu Godišnjih finansijskih izvještaja
            string o;
            string jib = txt_jib.Text;
            int duzina = 0;
            // Only the first matching row is used. With no match, the user is told and JibSelect
            // is called, and the form is left unfilled.
            DataRow[] rows = ds.Tables[nazivTabeleAccess].Select("jib='" + jib + "'");
            duzina = rows.Length;
            if (duzina > 0)
            {
                uzmiOpstinu();
                DataRow row = rows[0];
                txt_jib.Text = row.ItemArray.GetValue(1).ToString();
                // The municipality code is left-padded to three digits so it matches sif_opst in
                // the Opstine table. For example, 7 becomes "007" and 45 becomes "045".
                txt_sifraOpstine.Text = row.ItemArray.GetValue(0).ToString().PadLeft(3, '0');
                string M = row.ItemArray.GetValue(3).ToString();
                // An empty registration number is stored as a single space, so the field is never
                // left as an empty string.
                if (M == "")
                {
                    M = " ";
                }
                txt_maticni.Text = M;
                string nazivP = row.ItemArray.GetValue(4).ToString();
                // The company name follows the same rule: an empty value becomes a single space.
                if (nazivP == "")
                {
                    nazivP = " ";
                }
                txt_maticni.Text = M;
                txt_nazivPreduzeca.Text = nazivP;
                txt_sjediste.Text = row.ItemArray.GetValue(5).ToString();
                Opstina = txt_sifraOpstine.Text.ToString();
                o = txt_sifraOpstine.Text.ToString();
                // The Opstine table must already be loaded by SpajanjeAccess. If no row has this
                // code, rows2[0] throws, and the exception reaches the catch in
                // provjeriPreduzeceAccess.
                DataRow[] rows2 = ds.Tables["Opstine"].Select("sif_opst='" + o + "'");
                DataRow row2 = rows2[0];
                txt_nazivOpstine.Text = row2.ItemArray.GetValue(1).ToString();
                txt_nazivPreduzeca.Validating += new CancelEventHandler(txt_nazivPreduzeca_Validating);
                provjeriUnos();
                provjeriSve();
            }
            else
            {
                MessageBox.Show("Ne postoji preduzeće sa traženim JIB-om!", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                JibSelect();
            }
        }

        public void FillData45()
        {
            // Metoda koja popunjava formu unosa, sa ciljem da korisnik ne morae ponovo unositi sve podatke za jedno pravno lice,
            // koja se koriste za izradu Godišnjih finansijskih izvještaja
            string o;
            string jib = txt_jib.Text;
            int duzina = 0;
            // This uses the same lookup as FillData. The differences are the extra columns 6 and 7
            // and the call to provjeriSve45 at the end.
            DataRow[] rows = ds.Tables[nazivTabeleAccess].Select("jib='" + jib + "'");
            duzina = rows.Length;
            if (duzina > 0)
            {
                uzmiOpstinu();
                DataRow row = rows[0];
                txt_jib.Text = row.ItemArray.GetValue(1).ToString();
                txt_sifraOpstine.Text = row.ItemArray.GetValue(0).ToString().PadLeft(3, '0');
                string M = row.ItemArray.GetValue(3).ToString();
                if (M == "")
                {
                    M = " ";
                }
                txt_maticni.Text = M;
                string nazivP = row.ItemArray.GetValue(4).ToString();
                if (nazivP == "")
                {
                    nazivP = " ";
                }
                txt_nazivPreduzeca.Text = nazivP;
                txt_sjediste.Text = row.ItemArray.GetValue(5).ToString();
                txt_sifraDjelatnosti.Text = row.ItemArray.GetValue(6).ToString();
                Opstina = txt_sifraOpstine.Text.ToString();
                txt_nazivOpstine.Text = row.ItemArray.GetValue(7).ToString();
                o = txt_sifraOpstine.Text.ToString();
                DataRow[] rows2 = ds.Tables["Opstine"].Select("sif_opst='" + o + "'");
                DataRow row2 = rows2[0];
                // The name from the Opstine table replaces the one read from column 7, so the
                // shared municipality list decides the shown name.
                txt_nazivOpstine.Text = row2.ItemArray.GetValue(1).ToString();
                txt_nazivPreduzeca.Validating += new CancelEventHandler(txt_nazivPreduzeca_Validating);
                provjeriUnos();
                provjeriSve45();
            }
            else
            {
                MessageBox.Show("Ne postoji preduzeće sa traženim JIB-om!", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                JibSelect();
            }
        }

        public void OmogucikontroluToolStripMenuItem()
        {
        }

        public void OnemogucikontroluToolStripMenuItem()
        {
        }

        public void OmogucikorisnikaToolStripMenuItem()
        {
        }

        public void OnemogucikorisnikaToolStripMenuItem()
        {
        }

        /// <summary>
        /// This clears the form on a mouse event. Its body matches ocistiPodatke: every field is
        /// reset, the length limits are applied again, and the focus returns to the tax number.
        /// </summary>
        private void jib_clean(object sender, MouseEventArgs e)
        {
            // Metoda koja uklanja jib za nad kojim je desio klik misa.
            txt_jib.MaxLength = 13;
            txt_maticni.MaxLength = 13;
            txt_nazivPreduzeca.MaxLength = 100;
            txt_ovlastenoL.MaxLength = 20;
            txt_sjediste.MaxLength = 100;
            txt_vecinskiV.MaxLength = 200;
            cmbAngazovanjeOL.MaxLength = 200;
            txt_email.MaxLength = 50;
            txt_sifraDjelatnosti.MaxLength = 5;
            txt_jib.Text = "";
            txt_maticni.Text = "";
            txt_nazivOpstine.Text = "";
            txt_nazivPreduzeca.Text = "";
            txt_sifraDjelatnosti.Text = "";
            txt_sifraOpstine.Text = "";
            txt_nazivOpstine.Text = "";
            txt_sjediste.Text = "";
            txt_ovlastenoL.Text = "";
            txt_telefon.Text = "";
            txt_vecinskiV.Text = "";
            cmbAngazovanjeOL.Text = "";
            txt_web.Text = "www.";
            txt_email.Text = "@";
            txt_mailOL.Text = "@";
            txt_telefonOL.Text = "";
            txt_faxOL.Text = "";
            txt_LicencaOL.ResetText();
            txt_sifraOpstine.ResetText();
            // The controls in the job-type group are disabled again after every clear.
            onemoguciVrstaPosla();
            txt_jib.BackColor = Color.White;
            txt_maticni.BackColor = Color.White;
            txt_jib.Focus();
        }

        public void ocistiPodatke()
        {
            txt_jib.MaxLength = 13;
            txt_maticni.MaxLength = 13;
            txt_nazivPreduzeca.MaxLength = 100;
            txt_ovlastenoL.MaxLength = 20;
            txt_sjediste.MaxLength = 100;
            txt_vecinskiV.MaxLength = 200;
            cmbAngazovanjeOL.MaxLength = 200;
            txt_email.MaxLength = 50;
            txt_sifraDjelatnosti.MaxLength = 5;
            txt_jib.Text = "";
            txt_maticni.Text = "";
            txt_nazivOpstine.Text = "";
            txt_nazivPreduzeca.Text = "";
            txt_sifraDjelatnosti.Text = "";
            txt_sifraOpstine.Text = "";
            txt_nazivOpstine.Text = "";
            txt_sjediste.Text = "";
            txt_ovlastenoL.Text = "";
            txt_telefon.Text = "";
            txt_vecinskiV.Text = "";
            cmbAngazovanjeOL.Text = "";
            txt_web.Text = "www.";
            txt_email.Text = "@";
            txt_mailOL.Text = "@";
            txt_telefonOL.Text = "";
            txt_faxOL.Text = "";
            txt_LicencaOL.ResetText();
            txt_sifraOpstine.ResetText();
            onemoguciVrstaPosla();
            txt_jib.BackColor = Color.White;
            txt_maticni.BackColor = Color.White;
            txt_jib.Focus();
        }

        /// <summary>
        /// Unlike the clear methods, this one keeps the tax number text and the registration number
        /// colour. It also sets some limits to 60 or 100 where the clear methods use 20 or 200.
        /// </summary>
        private void jibTextIzmjenit()
        {
            txt_jib.MaxLength = 13;
            txt_maticni.MaxLength = 13;
            txt_nazivPreduzeca.MaxLength = 100;
            txt_ovlastenoL.MaxLength = 60;
            txt_sjediste.MaxLength = 100;
            txt_vecinskiV.MaxLength = 100;
            cmbAngazovanjeOL.MaxLength = 60;
            txt_email.MaxLength = 50;
            txt_sifraDjelatnosti.MaxLength = 5;
            txt_maticni.Text = "";
            txt_nazivOpstine.Text = "";
            txt_nazivPreduzeca.Text = "";
            txt_sifraDjelatnosti.Text = "";
            txt_sifraOpstine.Text = "";
            txt_nazivOpstine.Text = "";
            txt_sjediste.Text = "";
            txt_ovlastenoL.Text = "";
            txt_telefon.Text = "";
            txt_vecinskiV.Text = "";
            cmbAngazovanjeOL.Text = "";
            txt_web.Text = "www.";
            txt_email.Text = "@";
            txt_mailOL.Text = "@";
            txt_telefonOL.Text = "";
            txt_faxOL.Text = "";
            txt_LicencaOL.ResetText();
            txt_sifraOpstine.ResetText();
            onemoguciVrstaPosla();
            txt_jib.BackColor = Color.White;
        }


        public void ImportPreduzece()
        {
            // Motoda koja salje podatke sa forme unosa u bazu------------------------------

            try
            {
                SpajanjeMysql();
                string dte = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                string jib = txt_jib.Text;
                string status12 = "NE";


                string konsolidovani = cmbKonsolidovan.Text.ToString();
                //Checkiranje da li je JIB Postoji ili ne
                if (!JIBPostoji(jib, pd.VrstaIzvjestaja))
                {
                    //  Ako ne postoji JIB u bazi, onda upisi sve podatke u bazu.
                    con.Open();
                    // Dates are expected as dd.MM.yyyy and are reordered into yyyy-MM-dd for
                    // MySQL. For example, "05.03.2017" becomes "2017-03-05". A value shorter than
                    // 10 characters throws and lands in the catch.
                    string datumOd = pd.DatumPocetkaIzvPerioda.Substring(6, 4) + "-" + pd.DatumPocetkaIzvPerioda.Substring(3, 2) + "-" + pd.DatumPocetkaIzvPerioda.Substring(0, 2);
                    string datumZaprimanja = pd.DatumZaprimanja.Substring(6, 4) + "-" + pd.DatumZaprimanja.Substring(3, 2) + "-" + pd.DatumZaprimanja.Substring(0, 2);
                    string stanjeNaDan = pd.StanjeNaDan.Substring(6, 4) + "-" + pd.StanjeNaDan.Substring(3, 2) + "-" + pd.StanjeNaDan.Substring(0, 2);
                    // Every record saved from this form is marked as outside the regular period.
                    string statusnaPromena = "Van perioda";
                    // All values are passed as parameters, and every field of pd goes through
                    // Convert.ToString, so a null property is sent as an empty string.
                    MySqlCommand cmd74 = new MySqlCommand("INSERT INTO preduzece (JIB, MB, naziv, ulica, opstina_sif_opstine, djelatnost_sif_djelat, velicina, vlasnistvo, vecinski_vlasnik, tel, email, web_portal, ovlas_lice, vrsta_angaz_ovlas_lica, status, vrste_posla_sifra, vrste_posla_godina, vrste_posla_period, korisnici_sifra, datum, status_unosa, status_kontrole, licenca_ol, primjenjeni_standardi, email_ol, telefon_ol, fax_ol,stanje_na_dan, konsolidovani, datum_zaprimanja,novoosnovano,sedisteInostranstvo,mirovanje,datum_pocetka_izv_perioda,statusna_promena) VALUES (@jib, @mb, @naziv, @ulica, @opstina, @djelatnost, @velicina, @vlasnistvo, @vecinskiVlasnik, @tel, @email, @web, @ovlasLice, @angazovanje, @status, @vrstaPosla, @godina, @period, @korisnik, @datum, @statusUnosa, @statusKontrole, @licencaOl, @standardi, @emailOl, @telefonOl, @faxOl, @stanjeNaDan, @konsolidovani, @datumZaprimanja, @novoosnovano, @sedisteInostranstvo, @mirovanje, @datumOd, @statusnaPromena)", con);
                    cmd74.Parameters.AddWithValue("@jib", Convert.ToString((object)pd.Jib));
                    cmd74.Parameters.AddWithValue("@mb", Convert.ToString((object)pd.MaticniBroj));
                    cmd74.Parameters.AddWithValue("@naziv", Convert.ToString((object)pd.Naziv));
                    cmd74.Parameters.AddWithValue("@ulica", Convert.ToString((object)pd.Sjediste));
                    cmd74.Parameters.AddWithValue("@opstina", Convert.ToString((object)pd.SifraOpstine));
                    cmd74.Parameters.AddWithValue("@djelatnost", Convert.ToString((object)pd.SifraDjelatnosti));
                    cmd74.Parameters.AddWithValue("@velicina", Convert.ToString((object)pd.Velicina));
                    cmd74.Parameters.AddWithValue("@vlasnistvo", Convert.ToString((object)pd.Vlasnistvo));
                    cmd74.Parameters.AddWithValue("@vecinskiVlasnik", Convert.ToString((object)pd.VecinskiVlasnik));
                    cmd74.Parameters.AddWithValue("@tel", Convert.ToString((object)pd.Telefon));
                    cmd74.Parameters.AddWithValue("@email", Convert.ToString((object)pd.Email));
                    cmd74.Parameters.AddWithValue("@web", Convert.ToString((object)pd.Web));
                    cmd74.Parameters.AddWithValue("@ovlasLice", Convert.ToString((object)pd.OvlastenoLice));
                    cmd74.Parameters.AddWithValue("@angazovanje", Convert.ToString((object)pd.VrstaAngazovanjaOvlastenogLica));
                    cmd74.Parameters.AddWithValue("@status", Convert.ToString((object)pd.Status));
                    cmd74.Parameters.AddWithValue("@vrstaPosla", Convert.ToString((object)pd.VrstaPosla));
                    cmd74.Parameters.AddWithValue("@godina", Convert.ToString((object)pd.Godina));
                    cmd74.Parameters.AddWithValue("@period", Convert.ToString((object)pd.VrstaIzvjestaja));
                    cmd74.Parameters.AddWithValue("@korisnik", Convert.ToString((object)pd.IDKorisnika));
                    cmd74.Parameters.AddWithValue("@datum", dte);
                    cmd74.Parameters.AddWithValue("@statusUnosa", status_unosa);
                    cmd74.Parameters.AddWithValue("@statusKontrole", status_kontrole);
                    cmd74.Parameters.AddWithValue("@licencaOl", Convert.ToString((object)pd.LicencaOL));
                    cmd74.Parameters.AddWithValue("@standardi", Convert.ToString((object)pd.PrimjenjeniStandardi));
                    cmd74.Parameters.AddWithValue("@emailOl", Convert.ToString((object)pd.EmailOl));
                    cmd74.Parameters.AddWithValue("@telefonOl", Convert.ToString((object)pd.TelefonOl));
                    cmd74.Parameters.AddWithValue("@faxOl", Convert.ToString((object)pd.FaxOl));
                    cmd74.Parameters.AddWithValue("@stanjeNaDan", stanjeNaDan);
                    cmd74.Parameters.AddWithValue("@konsolidovani", konsolidovani);
                    cmd74.Parameters.AddWithValue("@datumZaprimanja", datumZaprimanja);
                    cmd74.Parameters.AddWithValue("@novoosnovano", Convert.ToString((object)pd.Novoosnovano));
                    cmd74.Parameters.AddWithValue("@sedisteInostranstvo", Convert.ToString((object)pd.SjedisteInostranstvo));
                    // Dormancy is always saved as "NE" from this form.
                    cmd74.Parameters.AddWithValue("@mirovanje", status12);
                    cmd74.Parameters.AddWithValue("@datumOd", datumOd);
                    cmd74.Parameters.AddWithValue("@statusnaPromena", Convert.ToString((object)VrstaIspravke));
                    cmd74.ExecuteNonQuery();
                    // The protocol can only be formed after the insert, because the UPDATE below
                    // must find the new row by JIB and by the id read in UzmiIdArhiva.
                    UzmiOpstinuOperatera();
                    UzmiIdArhiva();
                    // The protocol is built from the operator id, the operator's municipality, the
                    // job type and the year.
                    formirajProtokol.IdKorisnika = Korisnik.ToString();
                    formirajProtokol.OpstinaOperatera = opstina_operatera;
                    formirajProtokol.VrstaPosla = pd.VrstaPosla.ToString();
                    formirajProtokol.VrstaPoslaPeriod = "Vanperioda";
                    formirajProtokol.VrstaPoslaGodina = pd.Godina.ToString();
                    string proto = formirajProtokol.FormirajProtokolIzbaze().ToString();
                    // The same command object is reused, so its parameters are cleared before the
                    // UPDATE gets its own.
                    cmd74.CommandText = "UPDATE preduzece SET protokol = @protokol WHERE JIB = @jibU AND red_br_izvj = @id";
                    cmd74.Parameters.Clear();
                    cmd74.Parameters.AddWithValue("@protokol", proto);
                    cmd74.Parameters.AddWithValue("@jibU", Convert.ToString((object)pd.Jib));
                    cmd74.Parameters.AddWithValue("@id", Convert.ToString((object)id));
                    cmd74.ExecuteNonQuery();
                    con.Close();
                }
            }
            catch (Exception errorr)
            {
                string dt1 = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                MessageBox.Show("Greška prilikom upisa u bazu!\n" + errorr, "Greška", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                con.Close();

            }
            finally
            {
                con.Close();
            }
        }

        private void frm_unos_izvjestaja_stecaj_Load(object sender, EventArgs e)
        {
            // The steps run in order. The system menu is trimmed first, period data and parameters
            // are loaded next, and the MySQL lists are filled last.
            VANPERIODA.Checked = true;
            cmbNovoosnovano.Enabled = false;
            // napuniIspravku runs before the Novoosnovano list is replaced with fixed DA/NE values
            // below.
            napuniIspravku();
            try
            {
                IntPtr systemMenu = GetSystemMenu(Handle, false);
                int cnt = GetMenuItemCount(systemMenu);
                // The last system-menu item is removed by its position (count - 1), not by its command
                // id.
                RemoveMenu(systemMenu, cnt - 1, MF_BYPOSITION);
            }
            catch (EntryPointNotFoundException)
            {
                // No user32 system menu (Mono): the close item stays.
            }
            txt_jib.BackColor = Color.LightGoldenrodYellow;
           
            Period();
            PokupiParametreIzBaze();
            // The archive year is always the year before the current date. A form opened in 2018
            // uses "2017".
            godinaArhiva = (DateTime.Now.Year - 1).ToString();
            txt_LicencaOLFBIH.Enabled = false;
            cb_licFederacija.Checked = false;
            rb_preduzeca.Checked = true;
            txt_jib.MaxLength = 13;
            txt_maticni.MaxLength = 13;
            txt_nazivPreduzeca.MaxLength = 100;
            txt_ovlastenoL.MaxLength = 200;
            txt_sjediste.MaxLength = 100;
            txt_vecinskiV.MaxLength = 200;
            cmbAngazovanjeOL.MaxLength = 200;
            txt_email.MaxLength = 50;
            txt_sifraDjelatnosti.MaxLength = 5;
            txt_jib.Focus();


            // {0:D} gives the long date pattern of the current culture, so the text depends on the
            // machine's regional settings.
            datum = string.Format("{0:D}", dt);
            rb_godisnji.CheckedChanged += RadioButtonGodisnjiOnCheckedChanged;
            rb_polugod.CheckedChanged += RadioButtonPolugodisnjiOnCheckedChanged;
            // The DA/NE choice lists are filled locally, and each defaults to "NE". napuniStatus
            // is not called here, so the Novoosnovano list keeps these values and stays disabled.
            cmbNovoosnovano.Items.Clear();
            cmbNovoosnovano.Items.AddRange(new object[] { "DA", "NE" });
            cmbNovoosnovano.Text = "NE";
            cmbSjedisteInostranstvo1.Items.Clear();
            cmbSjedisteInostranstvo1.Items.AddRange(new object[] { "DA", "NE" });
            cmbSjedisteInostranstvo1.Text = "NE";
            cmbKonsolidovan.Items.Clear();
            cmbKonsolidovan.Items.AddRange(new object[] { "DA", "NE" });
            cmbKonsolidovan.Text = "NE";
            // Each of these calls opens and closes the shared MySQL connection itself, so they can
            // run in any order.
            napuniAngazovanje();
            napuniStandarde();
            napuniVelicinu();
            napuniVlasnistvo();
            UzmiPeriod();
        }

        /// <summary>
        /// Only the Access connection is closed and disposed when the form closes.
        /// </summary>
        private void frm_unos_izvjestaja_stecajClose(object sender, FormClosedEventArgs e)
        {
            connection?.Close();
            connection?.Dispose();
        }


        /// <summary>
        /// Every control directly inside gb_vrstaposla is disabled; nested controls follow their
        /// container.
        /// </summary>
        private void onemoguciVrstaPosla()
        {
            foreach (Control ctl in gb_vrstaposla.Controls)
            {
                ctl.Enabled = false;
            }
        }
    }
}
