using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Net.Mail;
using System.Security.Cryptography;
using Microsoft.Win32;
using Velmevan.Classes;
using System.Resources;



namespace Velmevan
{
    public partial class frm_unos_izvjestaja_stecaj : Form
    {
       

      

        void ObrisiPreduzece()
        {
            MySqlConnection con = new MySqlConnection(connStr);
            string query = "DELETE FROM preduzece WHERE protokol = @protokol";
            MySqlCommand cmd = new MySqlCommand(query, con);
            cmd.Parameters.AddWithValue("@protokol", PROTOKOL);
            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                MessageBox.Show("Izvještaj sa protokolom: " + PROTOKOL + " je obrisan!!!", " Brisanje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (Exception e1)
            {
                string vrijeme = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                MessageBox.Show("Nije moguće obrisati taj izvještaj iz tabele Preduzeća!", " Brisanje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                greska.upisiGresku(e1.ToString(), Korisnik.ToString(), vrijeme);
                con.Close();

            }

        }
        public void obrisiIzvjestaj()
        {
            MySqlConnection con = new MySqlConnection(connStr);
            // Any value other than "Polugodisnji" is treated as an annual report and deleted from
            // gd_izvjestaj.
            if (Izvjestaj == "Polugodisnji")
            {
                string query = "DELETE FROM pg_izvjestaj WHERE protokol = @protokol";
                MySqlCommand cmd = new MySqlCommand(query, con);
                cmd.Parameters.AddWithValue("@protokol", PROTOKOL);
                try
                {
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                catch (Exception e1)
                {
                    string vrijeme = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    MessageBox.Show("Nije moguće obrisati taj izvještaj iz tabele polugodišnjih!", " Brisanje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    greska.upisiGresku(e1.ToString(), Korisnik.ToString(), vrijeme);
                    con.Close();
                }
            }
            else 
            {
                string query = "DELETE FROM gd_izvjestaj WHERE protokol = @protokol";
                // This branch uses the local connection and opens it itself.
                MySqlCommand cmd = new MySqlCommand(query, con);
                cmd.Parameters.AddWithValue("@protokol", PROTOKOL);


                try
                {
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                catch (Exception e1)
                {
                    string vrijeme = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    MessageBox.Show("Nije moguće obrisati taj izvještaj iz tabele godišnjih!" + e1);
                    con.Close();
                }
            }

        }
        /// <summary>
        /// Sets the protocol and report type that ObrisiPreduzece and obrisiIzvjestaj delete by.
        /// Call it before either of them.
        /// </summary>
        public void vratiProtokol(string prot, string izvj)
        {
            PROTOKOL = prot;
            Izvjestaj = izvj;
        }

        #region TXT_JIB

        private void txt_jib_TextChanged(object sender, EventArgs e)
        {
            jibTextIzmjenit();
            provjeriSve();

            // The registry lookup runs only once the JIB reaches 13 digits. It runs again on every
            // later change while the length stays at 13.
            if (txt_jib.TextLength == 13)
            {
                provjeriPreduzecePostojiUbazi();


            }

            // A grey background marks a JIB that is still too short.
            if (txt_jib.TextLength < 13)
            {
                txt_jib.BackColor = Color.Gainsboro;
            }
            else
            {
                txt_jib.BackColor = Color.White;
            }


        }
        #endregion





        private void uzmiStatusPreduzecaCMB()
        {
            string items = "";
            foreach (var item in chkStatus.CheckedItems)
                items += item.ToString() + ",";

            // Strips the trailing comma, so "A,B," becomes "A,B". An empty selection gives an
            // empty string.
            while (items.EndsWith(","))
                items = items.Substring(0, items.Length - 1);

            StatusPreduzeca = items;
        }

        private bool provjeriStatusPreduzeca()
        {

            string items2 = "";

            foreach (var item in chkStatus.CheckedItems)
                items2 += item.ToString() + ",";

            // Fails when no status is checked. The message is appended to richTextBox1, and any
            // text there blocks saving.
            if (items2 == "")
            {
                richTextBox1.AppendText("STATUS PREDUZEĆA NIJE IZABRAN!");
                return false;

            }

            return true;
        }


        #region Metode za opštine 
        /// <summary>
        /// Returns true when the field is EMPTY, the reverse of the other provjeri checks. Callers
        /// treat true as an error.
        /// </summary>
        private bool provjeriOpstinaPrazna()
        {
            if (txt_sifraOpstine.Text == "")
            {
                richTextBox1.AppendText("ŠIFRA OPŠTINE NE MOŽE BITI PRAZNA!\r\n");
                return true;
            }
            else
            {
                return false;
            }

        }
        /// <summary>
        /// Permission check for the user and municipality, done through ovlastenje. It relies on
        /// Korisnik and Opstina being set first.
        /// </summary>
        private bool provjeriOpstinu()
        {
            
            ovlastenje.IDKorisnika = Korisnik;
            ovlastenje.OpstinaUnesena = Opstina;
            ovlastenje.uzmiOpstinu();
            if (ovlastenje.ispisiOpstinu())
            {
                return true;
            }
            else
            {
                richTextBox1.AppendText("NEMATE PRAVO UNOSA ZA DATU OPŠTINU!!\r\n");
                return false;
            }
        }
        #endregion

        #region Izlaz iz programa 
        private void konToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        #endregion
        /// <summary>
        /// Postavlja fokus na polje JIB
        /// </summary>
        private void JibSelect()
        {
            txt_jib.Select();
        }
        /// <summary>
        /// Loads the Access connection string and table name for the row ID_A_baze from the pristup
        /// table. If there are several rows, the last one read wins.
        /// </summary>
        private void AccessPristupniPodaci()
        {
            UzmiPodatkeZaBazu();


            try
            {
                con2.Open();
                string sql = "SELECT * FROM pristup where ID=@id";
                MySqlCommand executeSql = new MySqlCommand(sql, con2);
                executeSql.Parameters.AddWithValue("@id", ID_A_baze);
                MySqlDataReader mdr = executeSql.ExecuteReader();

                while (mdr.Read())
                {
                    conStringAccess = mdr["conn_string"].ToString(); //Access konekcija za pristup bazi
                    conStringAccess2 = mdr["conn_string"].ToString(); //Access konekcija za pristup bazi
                    nazivTabeleAccess = mdr["naziv_tabele_u_access"].ToString(); //Naziv tabele u access da bih mogao kasnije ovako da je pozivam
                }

                mdr.Close();
                con2.Close();




            }
            catch (Exception e)
            {
                string vrijeme = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                MessageBox.Show("Greška kod spajanja na access bazu", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                greska.upisiGresku(e.ToString(), Korisnik.ToString(), vrijeme);
                con2.Close();
            }

        }
        #region Izlaz iz programa frm_unos_izvjestaja_za_slanje_pregled

        private void iZLAZToolStripMenuItem1_Click_1(object sender, EventArgs e)
        {
            DialogResult dgr;

            dgr = MessageBox.Show("Da li ste sigurni da želite da izađete?", "Izlaz", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dgr == DialogResult.Yes)
            {
                upisiStatus();
                con.Close();
                Application.Exit();
            }
        }
        /// <summary>
        /// Allows only digits, Backspace and Delete. Other keys, paste shortcuts among them, are
        /// swallowed.
        /// </summary>
        private void tb_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && (Keys)e.KeyChar != Keys.Back && (Keys)e.KeyChar != Keys.Delete)
            {
                e.Handled = true;

            }
        }
        #endregion
        #region txt_jib_KeyPress
        private void txt_jib_KeyPress(object sender, KeyPressEventArgs e)
        {
            int num = 0;

            // Only a single digit 0-9 parses, so control keys such as Backspace are blocked as
            // well.
            e.Handled = !int.TryParse(e.KeyChar.ToString(), out num);
        }
        #endregion
        #region txt_maticni_KeyPress
        private void txt_maticni_KeyPress(object sender, KeyPressEventArgs e)
        {
            int num = 0;

            e.Handled = !int.TryParse(e.KeyChar.ToString(), out num);
        }
        #endregion
        #region TextBox_Changed

        #region txt_vecinskiV_TextChanged

        private void txt_vecinskiV_TextChanged(object sender, EventArgs e)
        {
            provjeriUnos();
        }
        #endregion
        #region txt_ovlastenoL_TextChanged
        private void txt_ovlastenoL_TextChanged(object sender, EventArgs e)
        {
            provjeriUnos();

        }
        #endregion
        #region txtVrstaAngazovanja_TextChanged
        private void txtVrstaAngazovanja_TextChanged(object sender, EventArgs e)
        {
            provjeriUnos();
        }
        #endregion
        #endregion
        #region txt_telefon_MaskInputRejected
        private void txt_telefon_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {
            MaskedTextBox maskedTextBox = (MaskedTextBox)sender;

            Exception exep = new Exception();

            try
            {
                int value = int.Parse(maskedTextBox.Text);

                if (value <= 0)
                    throw exep;

            }
            catch (Exception)
            {
                MessageBox.Show("Unesite sam brojeve!", "Pogrešan format", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }


        }
        #endregion
        #region txt_vecinskiV_Validated
        private void txt_vecinskiV_Validated(object sender, EventArgs e)
        {
            TextBox txt1 = sender as TextBox;
            errorProvider4.SetError(txt1, string.Empty);
        }
        #endregion
        #region txt_vecinskiV_Validating
        private void txt_vecinskiV_Validating(object sender, CancelEventArgs e)
        {
            TextBox txt1 = sender as TextBox;
            // An empty or whitespace-only value cancels validation and keeps the focus in the
            // field, with the reason shown beside it.
            e.Cancel = string.IsNullOrWhiteSpace(txt1.Text);
            errorProvider4.SetError(txt1, e.Cancel ? "VEĆINSKI VLASNIK NE MOŽE BITI PRAZAN!" : "");
        }
        #endregion
        #region txt_nazivPreduzeca Validating
        protected void txt_nazivPreduzeca_Validating(object sender, CancelEventArgs e)
        {

            try
            {
                TextBox textBox = (TextBox)sender;

                // Removes each disallowed character wherever it stands and leaves the caret there.
                while (textContainsUnallowedCharacter(textBox.Text, UnallowedCharacters))
                {
                    var position = textBox.Text.IndexOfAny(UnallowedCharacters);
                    textBox.Text = textBox.Text.Remove(position, 1);
                    textBox.SelectionStart = position;
                    textBox.SelectionLength = 0;
                }
            }
            catch (Exception)
            {
                NazivErrorProvider.SetError(txt_nazivPreduzeca, "Nije broj!");
            }


        }
        #endregion
        #region txt_email Validating
        private void txt_email_Validating(object sender, CancelEventArgs e)
        {

        }
        public bool ValidEmailAddress(string emailAddress, out string errorMessage)
        {
            errorMessage = "e-mail adresa mora biti u odgovarajućem formatu.\nNa primjer: 'ime.prezime@primjer.example' ";
            return false;
        }
        #endregion

        private bool textContainsUnallowedCharacter(string T, char[] UnallowedCharacters)
        {
            for (int i = 0; i < UnallowedCharacters.Length; i++)
                if (T.Contains(UnallowedCharacters[i])) return true;

            return false;
        }

        private void traziToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
        }

        private void txt_jib_DoubleClick(object sender, EventArgs e)
        {
            IDataObject iData = Clipboard.GetDataObject();

            // Double-clicking pastes the clipboard text into the JIB field, which goes through
            // TextChanged and the lookup, not through KeyPress digit filtering.
            if (iData != null && iData.GetDataPresent(DataFormats.Text))
                txt_jib.Text = ((string)iData.GetData(DataFormats.Text));
        }

        private void txt_sifraDjelatnosti_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            IDataObject iData = Clipboard.GetDataObject();

            if (iData != null && iData.GetDataPresent(DataFormats.Text))
                txt_sifraDjelatnosti.Text = ((string)iData.GetData(DataFormats.Text));
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void btn_sDIzbor_Click(object sender, EventArgs e)
        {

        }
        #region Unos izvjestaja u bazu
        private void unosPreduzećaUStečajuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Saving needs every check to pass and richTextBox1 to be empty. Each check that fails
            // appends its message there, so one failure keeps the button blocked until the box is
            // cleared.
            if (provjeriSD() || gb_vrstaposla.Enabled == false || provjeriOpstinaPrazna()  || !provjeriPocetakIzvPerioda() || !provjeriStanjeNaDan() || !provjeriDatumZaprimanja() || provjeriMaticni() || rb_polugod.Enabled == false || rb_godisnji.Enabled == false || ((rb_godisnji.Checked == false) && (rb_polugod.Checked == false)) || richTextBox1.Text !="")
            { 
                MessageBox.Show("Nisu svi kriterijumi zadovoljeni za nastavak!", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // provjeriSve is called only to fill in the error messages. Its result decides
                // whether a second warning appears.
                if ((provjeriSve()))
                {
                    MessageBox.Show("Imate grešku u unosu!", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

           
            }
            else
            {

                pokupiPodatke();
                unesiPreduzeceUstecaju();


            }

        }




       
        #endregion

        #region unesiPreduzećeUŠtečaju

        public void unesiPreduzeceUstecaju()
        {


            // A licence that fails provjeriLicencu stops the save before anything is written.
            if (provjeriLicencu())
            {
                try
                {


                    string vrijeme = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    string jib = txt_jib.Text;

                    string mt1 = "DA";
                    string mt2 = "NE";


                    // Converts the three dd.MM.yyyy strings from pd into yyyy-MM-dd for MySQL by
                    // fixed positions: "05.03.2021" becomes "2021-03-05". Any other layout gives a
                    // wrong date, and a string shorter than ten characters throws into the catch
                    // below.
                    string datum_pocetka = pd.DatumPocetkaIzvPerioda.Substring(6, 4) + "-" + pd.DatumPocetkaIzvPerioda.Substring(3, 2) + "-" + pd.DatumPocetkaIzvPerioda.Substring(0, 2);

                    string datum_zaprimanja = pd.DatumZaprimanja.Substring(6, 4) + "-" + pd.DatumZaprimanja.Substring(3, 2) + "-" + pd.DatumZaprimanja.Substring(0, 2);

                    string datum_stanja_na = pd.StanjeNaDan.Substring(6, 4) + "-" + pd.StanjeNaDan.Substring(3, 2) + "-" + pd.StanjeNaDan.Substring(0, 2);

                    // The insert runs only when JIBPostoji reports no report for this JIB and
                    // report type. Otherwise the method falls through silently, with no message,
                    // and the form stays open.
                    if (!JIBPostoji(jib, pd.VrstaIzvjestaja))
                    {


                        SpajanjeMysql();
                        con.Open();
                        // The column list and the VALUES list are matched by position, so a column
                        // added to one list must be added at the same place in the other and given
                        // a parameter below.
                        MySqlCommand cmd = new MySqlCommand("INSERT INTO preduzece (JIB, MB, naziv, ulica, opstina_sif_opstine, djelatnost_sif_djelat, velicina, vlasnistvo, vecinski_vlasnik, tel, email, web_portal, ovlas_lice, vrsta_angaz_ovlas_lica, status, vrste_posla_sifra, vrste_posla_godina, vrste_posla_period, korisnici_sifra, datum, status_unosa, status_kontrole, licenca_ol, primjenjeni_standardi, email_ol, telefon_ol, fax_ol,stanje_na_dan, konsolidovani, datum_zaprimanja,novoosnovano,sedisteInostranstvo,mirovanje,datum_pocetka_izv_perioda) VALUES (@jib, @mb, @naziv, @ulica, @opstina, @djelatnost, @velicina, @vlasnistvo, @vecinski_vlasnik, @tel, @email, @web_portal, @ovlas_lice, @vrsta_angaz, " +

"@status, @vrste_posla_sifra, @vrste_posla_godina, @vrste_posla_period, @korisnici_sifra, @datum, @status_unosa, @status_kontrole, @licenca_ol, @primjenjeni_standardi, " +

"@email_ol, @telefon_ol, @fax_ol, @stanje_na_dan, @konsolidovani, @datum_zaprimanja, @novoosnovano, @sediste_inostranstvo, @mirovanje, @datum_pocetka" +

")", con);

                        cmd.Parameters.AddWithValue("@jib", pd.Jib);
                        cmd.Parameters.AddWithValue("@mb", pd.MaticniBroj);
                        cmd.Parameters.AddWithValue("@naziv", pd.Naziv);
                        cmd.Parameters.AddWithValue("@ulica", pd.Sjediste);
                        cmd.Parameters.AddWithValue("@opstina", pd.SifraOpstine);
                        cmd.Parameters.AddWithValue("@djelatnost", pd.SifraDjelatnosti);
                        cmd.Parameters.AddWithValue("@velicina", pd.Velicina);
                        cmd.Parameters.AddWithValue("@vlasnistvo", pd.Vlasnistvo);
                        cmd.Parameters.AddWithValue("@vecinski_vlasnik", pd.VecinskiVlasnik);
                        cmd.Parameters.AddWithValue("@tel", pd.Telefon);
                        cmd.Parameters.AddWithValue("@email", pd.Email);
                        cmd.Parameters.AddWithValue("@web_portal", pd.Web);
                        cmd.Parameters.AddWithValue("@ovlas_lice", pd.OvlastenoLice);
                        cmd.Parameters.AddWithValue("@vrsta_angaz", pd.VrstaAngazovanjaOvlastenogLica);
                        cmd.Parameters.AddWithValue("@status", pd.Status);
                        cmd.Parameters.AddWithValue("@vrste_posla_sifra", pd.VrstaPosla);
                        cmd.Parameters.AddWithValue("@vrste_posla_godina", pd.Godina);
                        cmd.Parameters.AddWithValue("@vrste_posla_period", pd.VrstaIzvjestaja);
                        cmd.Parameters.AddWithValue("@korisnici_sifra", pd.IDKorisnika);
                        cmd.Parameters.AddWithValue("@datum", vrijeme);
                        cmd.Parameters.AddWithValue("@status_unosa", status_unosa);
                        cmd.Parameters.AddWithValue("@status_kontrole", status_kontrole);
                        cmd.Parameters.AddWithValue("@licenca_ol", pd.LicencaOL);
                        cmd.Parameters.AddWithValue("@primjenjeni_standardi", pd.PrimjenjeniStandardi);
                        cmd.Parameters.AddWithValue("@email_ol", pd.EmailOl);
                        cmd.Parameters.AddWithValue("@telefon_ol", pd.TelefonOl);
                        cmd.Parameters.AddWithValue("@fax_ol", pd.FaxOl);
                        cmd.Parameters.AddWithValue("@stanje_na_dan", datum_stanja_na);
                        // konsolidovani is always stored as "NE" and mirovanje as "DA" for reports
                        // entered on this form, whatever the user picked.
                        cmd.Parameters.AddWithValue("@konsolidovani", mt2);
                        cmd.Parameters.AddWithValue("@datum_zaprimanja", datum_zaprimanja);
                        cmd.Parameters.AddWithValue("@novoosnovano", pd.Novoosnovano);
                        cmd.Parameters.AddWithValue("@sediste_inostranstvo", pd.SjedisteInostranstvo);
                        cmd.Parameters.AddWithValue("@mirovanje", mt1);
                        cmd.Parameters.AddWithValue("@datum_pocetka", datum_pocetka);

                        cmd.ExecuteNonQuery();
                        con.Close();



                        // The protocol number is built only after the row is inserted, so a
                        // failure from here on leaves a row in preduzece with no protocol.
                        UzmiOpstinuOperatera(); //Za odredjivanje operatera kod koje opstine je unesen izvjestaj
                        UzmiIdArhiva();

                        formirajProtokol.IdKorisnika = Korisnik.ToString();
                        formirajProtokol.OpstinaOperatera = opstina_operatera;
                        formirajProtokol.VrstaPosla = pd.VrstaPosla.ToString();
                        formirajProtokol.VrstaPoslaPeriod = pd.VrstaIzvjestaja.ToString();
                        formirajProtokol.VrstaPoslaGodina = pd.Godina.ToString();
                        // idarhiva must be set before ocistiPodatke and upisiProtokol, because
                        // upisiProtokol writes it into the row and upisiStatusPreduzeceUStecaju
                        // looks the row up by it.
                        idarhiva = formirajProtokol.FormirajProtokolIzbaze().ToString();

                        MessageBox.Show("Uspješno unijet izvještaj! PROTOKOL: " + idarhiva, " Obavještenje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                        ocistiPodatke(); //Brisanje svih unesenih parametara u formi
                        // Runs after ocistiPodatke, so upisiProtokol must depend only on pd.Jib,
                        // id and idarhiva, not on what the form controls now hold.
                        upisiProtokol();
                        // Setting DialogResult closes a form shown modally and hands OK back to
                        // the caller.
                        DialogResult = DialogResult.OK;

  


                    }
                }
                catch (Exception k)
                {
                    string vrijeme = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    // Every exception in the block lands here, including bad date strings and
                    // failures while building the protocol.
                    MessageBox.Show("Greška prilikom upisa u bazu!\n"+k ," Greška", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    con.Close();
                }

                finally
                {

                    con.Close();


                }
            }
            else
            {
                MessageBox.Show("Licenca nije pravilno unesena!", " Greška", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        }

        #endregion

        #region upisiProtokol
        private void upisiProtokol()
        {
            SpajanjeMysql();
            try
            {

                MySqlCommand cmd = new MySqlCommand();
                cmd.CommandType = CommandType.Text;
                int p = Convert.ToInt32(id);
                // Finds the new row by JIB together with red_br_izvj taken from id.
                // Convert.ToInt32 throws on text that is not a number and the protocol is then not
                // written.
                cmd.CommandText = "UPDATE preduzece SET protokol = @protokol WHERE JIB = @jib AND red_br_izvj = @red_br_izvj";
                cmd.Parameters.AddWithValue("@protokol", idarhiva);
                cmd.Parameters.AddWithValue("@jib", pd.Jib);
                cmd.Parameters.AddWithValue("@red_br_izvj", p);
                cmd.Connection = con;
                con.Open();
                cmd.ExecuteNonQuery();
                // Has to be called while con is still open. upisiStatusPreduzeceUStecaju does not
                // open the connection itself, and it closes it when done.
                upisiStatusPreduzeceUStecaju();

                con.Close();



            }
            catch (Exception re)
            {
                string vrijeme = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                MessageBox.Show("Nije moguće upisati protokol!!!", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                greska.upisiGresku(re.ToString(), Korisnik.ToString(), vrijeme);
                con.Close();
            }
        }
        #endregion

        void upisiStatusPreduzeceUStecaju()
        {
           


            try
            {
                // Both statuses are reset to 0 once the protocol is written. These locals hide the
                // status_unosa and status_kontrole fields used in the insert.
                int status_unosa = 0; //Podrazumjevano je da nema greške u unosu

                int status_kontrole = 0;
            
                MySqlCommand cmd2 = new MySqlCommand();
                cmd2.CommandType = CommandType.Text;

                // Only integer constants are joined into the SQL text here. The protocol still
                // goes in as a parameter.
                cmd2.CommandText = "UPDATE preduzece SET status_unosa ='" + status_unosa + "', status_kontrole='" + status_kontrole + "' WHERE protokol = @protokol";
                cmd2.Parameters.AddWithValue("@protokol", idarhiva);
                cmd2.Connection = con;
                cmd2.ExecuteNonQuery();

                con.Close();

                
               

            }
            catch (Exception re)
            {
                string vrijeme = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                MessageBox.Show("Nije moguće upisati status ispravan!!!", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                greska.upisiGresku(re.ToString(), Korisnik.ToString(), vrijeme);
                con.Close();
            }
        }



        private void cb_licFederacija_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_licFederacija.Checked == true)
            {
                txt_LicencaOLFBIH.Enabled = true;
                txt_LicencaOL.Enabled = false;
                txt_LicencaOLFBIH.ResetText();
                txt_LicencaOL.ResetText();
            }
            else
            {
                txt_LicencaOLFBIH.Enabled = false;
                txt_LicencaOL.Enabled = true;
                txt_LicencaOLFBIH.ResetText();
                txt_LicencaOL.ResetText();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Fixed test values that show a generated protocol number. Nothing is saved.
            fProtokol.IdKorisnika = "101";
            fProtokol.OpstinaOperatera = "22";
            fProtokol.VrstaPosla = "750";
            fProtokol.VrstaPoslaGodina = "11";
            string protokol = fProtokol.FormirajProtokolIzbaze().ToString();
            MessageBox.Show(protokol);
        }
        private void PokupiParametreIzBaze()
        {
            PokupiParametre ppf = new PokupiParametre();
            ppf.PokupiParametreIzBaze();

            NazivTabeleGodisnji = ppf.NazivTabeleGodisnji;
            NazivTabelePolugodisnji = ppf.NazivTabelePolugodisnji;
            NazivTabelePreduzeca = ppf.NazivTabelePreduzeca;
            NazivTabeleStecaj = ppf.NazivTabeleStecaj;

        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            // The same gate as the menu item's save handler. Keep the two condition lists in step.
            if (provjeriSD() || gb_vrstaposla.Enabled == false || provjeriOpstinaPrazna() || !provjeriPocetakIzvPerioda() || !provjeriDatumZaprimanja() || !provjeriStanjeNaDan() || provjeriMaticni() || rb_polugod.Enabled == false || rb_godisnji.Enabled == false || ((rb_godisnji.Checked == false) && (rb_polugod.Checked == false)) || richTextBox1.Text != "")
            {
                MessageBox.Show("Nisu svi kriterijumi zadovoljeni za nastavak!", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                if ((provjeriSve()))
                {
                    MessageBox.Show("Imate grešku u unosu!", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                pokupiPodatke();
                unesiPreduzeceUstecaju();


            }
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void uzmiStatusPreduzeca()
        {

        }


        private void cmbSjedisteInostranstvo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbSjedisteInostranstvo1.SelectedIndex == 0)
            {
                

            }
            else
            {
                

            }

          
        }

        private void cmbNovoosnovano_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbNovoosnovano.SelectedIndex == 0)
            {
                

            }
            else
            {
               

            }
        }

        private void label11_Click(object sender, EventArgs e)
        {

        }

        private void napuniIspravku()
        {
            SpajanjeMysql();
            try
            {

                MySqlDataAdapter mda = new MySqlDataAdapter("select naziv from sifr_statusna_promena2", con);
                con.Open();
                DataTable dt = new DataTable("sifr_statusna_promena");
                mda.Fill(dt);
                cmbStatusmaPromjena.DataSource = dt;

                // The value and the display both use the first column, naziv, so the selected
                // value is the name itself.
                cmbStatusmaPromjena.ValueMember = dt.Columns[0].ColumnName;
                cmbStatusmaPromjena.DisplayMember= dt.Columns[0].ColumnName;
                
                con.Close();
                
            }
            catch (Exception re)
            {
                string vrijeme = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                MessageBox.Show("Nije moguće inicijalizovate Ispravku!!!", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                greska.upisiGresku(re.ToString(), Korisnik.ToString(), vrijeme);

            }

            finally
            {
                con.Close();
            }

        }

        private void mtb_godina_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {

        }

        private void provjeriPreduzecePostojiUbazi()
        {
           
            provjeriSve();
            try
            {

                // JIBs starting with "45" go to provjeriPreduzece45, which clears the activity
                // code instead of filling it from the registry.
                if (txt_jib.Text != string.Empty && txt_jib.Text.Substring(0, 2) == "45")
                {
                   
                    Cursor.Current = Cursors.WaitCursor;
                    provjeriPreduzece45();
                }
                else
                {

                    Cursor.Current = Cursors.WaitCursor;
                    provjeriPreduzece();
                }
                provjeriSve();
                // Both sets of checks run after the lookup so that the fields just filled are
                // validated again.
                provjeriSve45();
            }

            catch (Exception ek)
            {
                string vrijeme = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                MessageBox.Show("Greška prilikom komunikacije sa bazom!" + ek, "Greška", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                greska.upisiGresku(ek.ToString(), Korisnik.ToString(), vrijeme);
            }

            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #region UzmiNazivOpstine
        /// <summary>
        /// Uzima naziv opsitine iz mysql tabele opstina
        /// </summary>
        /// <param name="sif_opstine">Unosi se šifra opštine koja je ili unesena ili preuzeta iz bibl tabele </param>
        /// <returns></returns>
        private string uzmiNazivOpstine(string sif_opstine)
        {


            MySqlCommand _command = new MySqlCommand("SELECT naziv FROM opstina WHERE sif_opstine = @sif_opstine;");
            _command.Parameters.AddWithValue("@sif_opstine", sif_opstine);
            _command.Connection = con;

            // Needs con to be open already. The callers open it before the registry read and call
            // this after disposing their own reader.
            MySqlDataReader _reader = _command.ExecuteReader();

            // When no row is found, or naziv is NULL, the previous value of sifra_opstine is
            // returned unchanged. It is a field, not a local.
            if (_reader.Read())
            {

                if (_reader.IsDBNull(0))
                {
                    _command.Connection.Close();
                    _reader.Dispose();
                    _command.Dispose();
                }
                else
                {
                    sifra_opstine = (string)_reader["naziv"];
                   

                }
            }
            return sifra_opstine;
            #endregion

        }

        private bool provjeriPreduzece()
        {





            MySqlCommand _command = new MySqlCommand("SELECT * FROM imenik_preduzeca WHERE jib = @jib;");
            _command.Parameters.AddWithValue("@jib", txt_jib.Text.ToString());
            _command.Connection = con;
          
            try
            {
                _command.Connection.Open();
            }
            catch (Exception e)
            {
                // greska_servera is never reset in this method, so after one failed connect every
                // later lookup returns false without trying again.
                greska_servera = true;
                MessageBox.Show("Greška prilikom komunikacije sa serverom!"+e, " Greška", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
               

            }
            if (!greska_servera)
            {


                MySqlDataReader _reader = _command.ExecuteReader();

                if (_reader.Read())
                {

                    if (_reader.IsDBNull(0))
                    {
                        _command.Connection.Close();
                        _reader.Dispose();
                        _command.Dispose();
                        return false;
                    }
                    else
                    {

                        // Direct string casts throw on NULL in any of these columns. The exception
                        // reaches the catch in provjeriPreduzecePostojiUbazi.
                        txt_nazivPreduzeca.Text = (string)_reader["NAZIV"];
                        txt_maticni.Text = (string)_reader["maticni_broj"];
                        txt_sjediste.Text = (string)_reader["Sjediste"];
                        txt_sifraDjelatnosti.Text = (string)_reader["SIFRA_DJELATNOSTI"];


                        string rec = (string)_reader["sifra_opstine"];
                        txt_sifraOpstine.Text = rec;
                        _reader.Dispose();
                        uzmiNazivOpstine(rec);
                        txt_nazivOpstine.Text = sifra_opstine;



                        
                        _command.Dispose();
                        _command.Connection.Close();
                        return true;
                    }
                }
                else
                {
                    // A JIB missing from the registry still returns true, but the message in
                    // richTextBox1 blocks saving.
                    richTextBox1.AppendText("Taj JIB ne postoji na spisku Poreske uprave!");

                    _reader.Dispose();
                    _command.Dispose();
                    _command.Connection.Close();
                    return true;
                }

            }
            else
            {

                return false;
            }



        }
        private bool provjeriPreduzece45()
        {



            MySqlCommand _command = new MySqlCommand("SELECT * FROM imenik_preduzeca WHERE jib = @jib;");
            _command.Parameters.AddWithValue("@jib", txt_jib.Text.ToString());
            _command.Connection = con;

            try
            {
                _command.Connection.Open();
            }
            catch (Exception e)
            {
                greska_servera = true;
                MessageBox.Show("Greška prilikom komunikacije sa serverom!"+e, " Greška", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Unlike provjeriPreduzece, this path does not return after a failed open. It goes
                // on, and is skipped only because greska_servera is now true.
                con.Close();
            }
            if (!greska_servera)
            {


                MySqlDataReader _reader = _command.ExecuteReader();

                if (_reader.Read())
                {

                    if (_reader.IsDBNull(0))
                    {
                        con.Close();
                        _reader.Dispose();
                        _command.Dispose();
                        return false;
                    }
                    else
                    {
                        txt_nazivPreduzeca.Text = (string)_reader["NAZIV"];
                        txt_maticni.Text = (string)_reader["maticni_broj"];
                        txt_sjediste.Text = (string)_reader["Sjediste"];
                        txt_sifraDjelatnosti.Text = "";

                        string rec = (string)_reader["sifra_opstine"];
                        txt_sifraOpstine.Text = rec;
                        _reader.Dispose();
                        uzmiNazivOpstine(rec);
                        txt_nazivOpstine.Text = sifra_opstine;


                        
                        _command.Dispose();
                        con.Close();
                        return true;
                    }
                }
                else
                {
                    richTextBox1.AppendText("Taj JIB ne postoji na spisku Poreske uprave!");
                    _reader.Dispose();
                    _command.Dispose();
                    con.Close();
                    return true;
                }

            }
            else
            {

                return false;
            }



        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
