/*
 * Validates and collects the input of a report-entry form, and handles several of its button,
 * menu, mouse and timer events. provjeriSve and provjeriSve45 run ordered checks on the activity
 * code, name, seat, MB and JIB boxes, set error-provider messages and return true when input has
 * to be stopped. provjeriSifruDjelatnosti and provjeriSifru choose a timer handler by the length
 * of the activity code: four characters go to ProvjeriNovuSifru, which looks the code up in
 * sifr_delatnosti_11, and five go to ProvjeriStaruSifru, which uses sifr_delatnosti_10. Both
 * lookups store the found name in the shared nazivDjelatnosti field and switch timer1 off
 * afterwards. pokupiPodatke copies the controls into pd, and the remaining methods open the shared
 * con connection to read or update rows of the korisnici and preduzece tables.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Data.SqlClient;
using System.Data.OleDb;


namespace Velmevan
{
    public partial class frm_unos_izvjestaja_stecaj : Form
    {
        public bool provjeriSve()
        {
            if (txt_sifraDjelatnosti.Text == string.Empty)
            {
                errorProvider1.SetError(txt_sifraDjelatnosti, "Šifra djelatnosti ne može biti prazna!");
                return true;
            }
            // startWithColumn only drives the icon here. A name it flags still lets the method
            // return false if the other checks pass.
            if (startWithColumn(txt_nazivPreduzeca.Text))
            {
                NazivErrorProvider.SetError(txt_nazivPreduzeca, "Sadrži nedozvoljene karaktere!");
            }
            else
            {
                // Setting an empty message removes an icon left by an earlier call.
                NazivErrorProvider.SetError(txt_nazivPreduzeca, "");
            }
            if (startWithColumn(txt_sjediste.Text))
            {
                SjedisteErrorProvider.SetError(txt_sjediste, "Sadrži nedozvoljene karaktere!");
            }
            else
            {
                SjedisteErrorProvider.SetError(txt_sjediste, "");
            }

            // A code shorter than four characters returns true before the MB and JIB checks run.
            // The error provider still shows the length message.
            if (txt_sifraDjelatnosti.TextLength < 4)
            { 
                errorProvider1.SetError(txt_sifraDjelatnosti, "Minimalno 4 karaktera");
                return true;
            }

            // The MB check runs before the JIB check. On failure it focuses the box, paints it
            // Khaki and returns, so the JIB check does not run in that call.
            if (!val.provjeriMB(txt_maticni.Text.ToString()))
            {
                txt_maticni.Focus();
                txt_maticni.BackColor = Color.Khaki;
                errorProvider5.SetError(txt_maticni, "MB nije ispravan!");
                return true;
            }
            else
            {
                // This branch restores the white background that an earlier failed call painted
                // Khaki.
                errorProvider5.SetError(txt_maticni, "");
                txt_maticni.BackColor = Color.White;
            }
            // Reached only when the MB passed. A failed JIB gets the same focus, Khaki and message
            // treatment as the MB.
            if (!val.provjeriJib(txt_jib.Text.ToString()))
            {
                txt_jib.Focus();
                txt_jib.BackColor = Color.Khaki; 
                errorProvider4.SetError(txt_jib, "JIB nije ispravan!");
                return true;
            }
            else
            {
                errorProvider4.SetError(txt_jib, "");
                txt_maticni.BackColor = Color.White;


                if (!(txt_sifraDjelatnosti.TextLength < 4))
                {
                    // A true result from PrveDvijeCifreJIB for this JIB and code pair is treated
                    // as an error. The message goes both to the error provider and to
                    // richTextBox1.
                    if (val.PrveDvijeCifreJIB(txt_jib.Text.ToString(), txt_sifraDjelatnosti.Text.ToString()))
                    {
                        txt_sifraDjelatnosti.BackColor = Color.Khaki;
                        errorProvider1.SetError(txt_sifraDjelatnosti, "Šifra djelatnosti mora da počne sa 'F'");
                        richTextBox1.AppendText("Šifra djelatnosti mora da počne sa 'F'");
                        txt_sifraDjelatnosti.Focus();
                        return true;
                    }
                }
                // Reached when the pair is accepted. It clears any Khaki left on the code box by
                // an earlier failed call.
                txt_sifraDjelatnosti.BackColor = Color.White;
            }

            // False here means the empty, length, MB and JIB checks all passed. Name and seat
            // icons may still be showing.
            return false;
        }

        /// <summary>
        /// Follows the same order as provjeriSve but has no MB check and no PrveDvijeCifreJIB
        /// pairing check. After the length check, only val.provjeriJib can stop the input.
        /// </summary>
        public bool provjeriSve45()
        {
            if (txt_sifraDjelatnosti.Text == string.Empty)
            {
                errorProvider1.SetError(txt_sifraDjelatnosti, "Šifra djelatnosti ne može biti prazna!");
                return true;
            }
            if (startWithColumn(txt_nazivPreduzeca.Text))
            {
                NazivErrorProvider.SetError(txt_nazivPreduzeca, "Sadrži nedozvoljene karaktere!");
            }
            else
            {
                NazivErrorProvider.SetError(txt_nazivPreduzeca, "");
            }
            if (startWithColumn(txt_sjediste.Text))
            {
                SjedisteErrorProvider.SetError(txt_sjediste, "Sadrži nedozvoljene karaktere!");
            }
            else
            {
                SjedisteErrorProvider.SetError(txt_sjediste, "");
            }

            if (txt_sifraDjelatnosti.TextLength < 4)
            {
                errorProvider1.SetError(txt_sifraDjelatnosti, "Minimalno 4 karaktera");
                return true;
            }

            // On failure the JIB box is focused and painted Khaki, and true is returned before any
            // colour is reset.
            if (!val.provjeriJib(txt_jib.Text.ToString()))
            {
                txt_jib.Focus();
                txt_jib.BackColor = Color.Khaki;
                errorProvider4.SetError(txt_jib, "JIB nije ispravan!");
                return true;
            }
            else
            {
                // On success the MB and code boxes are set back to white, since neither is checked
                // in this variant.
                errorProvider4.SetError(txt_jib, "");
                txt_maticni.BackColor = Color.White;
                txt_sifraDjelatnosti.BackColor = Color.White;
            }

            return false;
        }

        public void pokupiPodatke()
        {
            

            ArrayList d = new ArrayList();

            pd.DatumPocetkaIzvPerioda = txt_pocetakIzvPer1.Text.ToString();

            pd.SjedisteInostranstvo = cmbSjedisteInostranstvo1.Text.ToString();

            pd.Novoosnovano = cmbNovoosnovano.Text.ToString();

            pd.DatumZaprimanja = txt_datumZaprimanja1.Text.ToString();

            pd.StanjeNaDan = txt_stanjeNaDan.Text.ToString();

            VrstaIspravke = cmbStatusmaPromjena.Text.ToString();

            // Keeps only the first character of the combo text. Empty text makes Substring(0, 1)
            // throw ArgumentOutOfRangeException.
            VrstaIspravke = VrstaIspravke.Substring(0, 1);

            pd.Jib = txt_jib.Text.ToString();

            pd.MaticniBroj = txt_maticni.Text.ToString();

            string uneseniNaziv = txt_nazivPreduzeca.Text.Trim().ToString();
            // Doubles each single quote, the SQL string-literal escape: "Mi'ko" becomes "Mi''ko".
            // The name is trimmed first.
            string izmijenjeniNaziv = uneseniNaziv.Replace("'", "''");

            pd.Naziv = izmijenjeniNaziv;
            uzmiStatusPreduzecaCMB();
            pd.SifraDjelatnosti = txt_sifraDjelatnosti.Text.ToString();
            pd.VecinskiVlasnik = txt_vecinskiV.Text.Trim().ToString();
            pd.Email = txt_email.Text.Trim().ToString();

            pd.Telefon = txt_telefon.Text.Trim().ToString();
            pd.SifraOpstine = txt_sifraOpstine.Text.ToString();
            pd.Sjediste = txt_sjediste.Text.Trim().ToString();
            pd.Status = StatusPreduzeca;
            // Only the first character of the size combo is parsed. Text starting with "3" gives
            // 3; a non-digit first character makes Convert.ToInt32 throw FormatException.
            string velicina = cmbVelicina.Text.ToString().Substring(0, 1);
            pd.Velicina = Convert.ToInt32(velicina);
            // Drops the first character of the period label and appends the rest to the year text.
            // Example: year "2020" and label ".2" give "20202", which is stored as 20202.
            string tacka = lbl_period.Text.Remove(0, 1).ToString();
            string godinaspojo = mtb_godina.Text + tacka;
            pd.Godina = Convert.ToInt32(godinaspojo);
            pd.NazivOpstine = txt_nazivOpstine.Text.ToString();
            pd.Vlasnistvo = cmbVlasnistvo.Text.ToString();
            pd.VrstaAngazovanjaOvlastenogLica = cmbAngazovanjeOL.Text.Trim().ToString();
            pd.Web = txt_web.Text.ToString();
            pd.OvlastenoLice = txt_ovlastenoL.Text.ToString();

            // The licence is read from whichever licence box is enabled; the FBIH box is used
            // whenever txt_LicencaOL is disabled.
            if (txt_LicencaOL.Enabled)
            {
                pd.LicencaOL = txt_LicencaOL.Text.ToString();
            }
            else
            {
                pd.LicencaOL = txt_LicencaOLFBIH.Text.ToString();
            }

            pd.PrimjenjeniStandardi = cmbOkviriFP.Text.Trim().ToString();
            pd.EmailOl = txt_mailOL.Text.Trim().ToString();
            pd.TelefonOl = txt_telefonOL.Text.Trim().ToString();
            pd.FaxOl = txt_faxOL.Text.Trim().ToString();

            pd.IDKorisnika = Korisnik;

            // The radio buttons are tested in sequence, and each checked one overwrites
            // VrstaPosla. If none is checked, VrstaPosla keeps the value pd already held.
            if (rb_dpl.Checked)
            {
                pd.VrstaPosla = 751;
            }
            if (rb_preduzeca.Checked)
            {
                pd.VrstaPosla = 750;
            }
            if (rb_banke.Checked)
            {
                pd.VrstaPosla = 580;
            }
            if (rb_osiguranja.Checked)
            {
                pd.VrstaPosla = 851;
            }
            if (rb_pifovi.Checked)
            {
                pd.VrstaPosla = 852;
            }
            if (rb_budkorisnici.Checked)
            {
                pd.VrstaPosla = 630;
            }
            if (rb_preduzetnici.Checked)
            {
                pd.VrstaPosla = 753;
            }
            if (rb_dvoj_knjigov.Checked)
            {
                pd.VrstaPosla = 752;
            }

            // The empty string is overwritten at once, so every call leaves VrstaIzvjestaja as
            // "Van perioda".
            pd.VrstaIzvjestaja = "";

            pd.VrstaIzvjestaja = "Van perioda";
        }

        /// <summary>
        /// Mouse handler that only resets the MB box to white. The MB error icon, if any, stays.
        /// </summary>
        private void MB_color(object sender, MouseEventArgs e)
        {
            txt_maticni.BackColor = Color.White;
        }

        /// <summary>
        /// Runs the full validation, then forces the MB box white. Even a Khaki set by a failed MB
        /// check in provjeriSve ends white, while the errorProvider5 message stays.
        /// </summary>
        private void MB_color_clear(object sender, EventArgs e)
        {
            provjeriSve();
            txt_maticni.BackColor = Color.White;
        }

        /// <summary>
        /// Name-box handler. The boolean result of provjeriSve is ignored; only the icons and
        /// colours it sets take effect.
        /// </summary>
        private void provjeriNaziv(object sender, EventArgs e)
        {
            provjeriSve();
        }

        /// <summary>
        /// Seat-box handler with the same behaviour: validation runs for its side effects only.
        /// </summary>
        private void provjeriSjediste(object sender, EventArgs e)
        {
            provjeriSve();
        }

        /// <summary>
        /// Dispatches the activity-code check. A JIB that is empty or starts with "45" skips all
        /// lookups and only clears the code's error state. Any other JIB must have at least 13
        /// characters. The code length then decides which handler timer1 will run: four characters
        /// arm ProvjeriNovuSifru and five arm ProvjeriStaruSifru. Any exception inside, including a
        /// database error thrown by the lookups this method calls, ends in the single "Pogresan
        /// JIB!" box.
        /// </summary>
        private void provjeriSifruDjelatnosti(object sender, EventArgs e)
        {
            try
            {
                ispraviGreske();

                // A one-character JIB makes Substring(0, 2) throw, and the catch at the end
                // reports it.
                if (txt_jib.Text != string.Empty && !(txt_jib.Text.Substring(0, 2) == "45"))
                {

                    // A JIB shorter than 13 characters clears the code and returns focus to the
                    // JIB. The now empty code then hits the length message below; for example, a
                    // 7-character JIB ends with "Minimalno 4 karaktera" and an empty code box.
                    if (txt_jib.Text == string.Empty || txt_jib.TextLength < 13)
                    {
                        txt_sifraDjelatnosti.Clear();
                        txt_jib.Focus();
                    }
                    else
                    {
                        // Full validation and provjeriUnos run only for a JIB of 13 or more
                        // characters.
                        provjeriSve();
                        provjeriUnos();
                    }
                    string sif = txt_sifraDjelatnosti.Text.Trim();
                    // This check does not return. A 2-character code gets the message here and
                    // then matches neither the 4 nor the 5 branch, so no timer handler is armed.
                    if (sif.Length < 4)
                    {
                        errorProvider1.SetError(txt_sifraDjelatnosti, "Minimalno 4 karaktera");
                        richTextBox1.AppendText("Pogrešna šifra djelatnosti!!!.\r\n");
                    }

                    if (sif.Length == 4)
                    {
                        if (val.PrveDvijeCifreJIB(txt_jib.Text.ToString(), txt_sifraDjelatnosti.Text.ToString()))
                        {
                            txt_sifraDjelatnosti.BackColor = Color.Khaki;
                            richTextBox1.AppendText("Šifra djelatnosti mora da počne sa 'F'.\r\n");
                            txt_sifraDjelatnosti.Focus();
                        }
                        else
                        {
                            // Both handlers are removed before one is added, so repeated calls
                            // leave exactly one handler attached to Tick. Removing a delegate that
                            // is not attached does nothing. The lookup itself runs later, on the
                            // next tick.
                            timer1.Enabled = true;
                            timer1.Tick -= new System.EventHandler(ProvjeriNovuSifru);
                            timer1.Tick -= new System.EventHandler(ProvjeriStaruSifru);
                            timer1.Tick += new System.EventHandler(ProvjeriNovuSifru);
                        }
                    }
                    else if (sif.Length == 5)
                    {
                        // The output box is cleared only for five-character codes, so older
                        // messages remain for four-character ones.
                        richTextBox1.Clear();

                        if (val.PrveDvijeCifreJIB(txt_jib.Text.ToString(), txt_sifraDjelatnosti.Text.ToString()))
                        {
                            txt_sifraDjelatnosti.BackColor = Color.Khaki;
                            richTextBox1.AppendText("Šifra djelatnosti mora da počne sa 'F'.\r\n");
                            txt_sifraDjelatnosti.Focus();
                        }
                        else
                        {
                            timer1.Enabled = true;
                            timer1.Tick -= new System.EventHandler(ProvjeriNovuSifru);
                            timer1.Tick -= new System.EventHandler(ProvjeriStaruSifru);
                            // Five-character codes are looked up by ProvjeriStaruSifru on the next
                            // tick instead of ProvjeriNovuSifru.
                            timer1.Tick += new System.EventHandler(ProvjeriStaruSifru);
                        }

                    }
                }
                else
                {
                    // Used for an empty JIB or one starting with "45". No code lookup is done; the
                    // business-type choices are enabled directly.
                    txt_sifraDjelatnosti.BackColor = Color.White;
                    errorProvider1.Clear();
                    omoguciVrstaPosla();
                }


            }
            catch (Exception)
            {
                // Every failure in the try block, whatever its cause, is shown with this one
                // message.
                MessageBox.Show("Pogresan JIB!");
            }

        }

        /// <summary>
        /// Runs the same steps as provjeriSifruDjelatnosti: "45" JIBs bypass the check, JIBs
        /// shorter than 13 characters clear the code, and four- or five-character codes arm the
        /// matching timer handler. Exceptions are caught and shown the same way.
        /// </summary>
        private void provjeriSifru(object sender, EventArgs e)
        {
            try
            {
            ispraviGreske();

            if (txt_jib.Text != string.Empty && !(txt_jib.Text.Substring(0, 2) == "45"))
            {

                if (txt_jib.Text == string.Empty || txt_jib.TextLength < 13)
                {
                    txt_sifraDjelatnosti.Clear();
                    txt_jib.Focus();
                }
                else
                {
                    provjeriSve();
                    provjeriUnos();
                }
                string sif = txt_sifraDjelatnosti.Text.Trim();
                if (sif.Length < 4)
                {
                    errorProvider1.SetError(txt_sifraDjelatnosti, "Minimalno 4 karaktera");
                    richTextBox1.AppendText("Pogrešna šifra djelatnosti!!!.\r\n");
                }
                
                if (sif.Length == 4)
                {
                    if (val.PrveDvijeCifreJIB(txt_jib.Text.ToString(), txt_sifraDjelatnosti.Text.ToString()))
                    {
                        txt_sifraDjelatnosti.BackColor = Color.Khaki;
                        richTextBox1.AppendText("Šifra djelatnosti mora da počne sa 'F'.\r\n");
                        txt_sifraDjelatnosti.Focus();
                    }
                    else
                    {
                        // As in provjeriSifruDjelatnosti, detaching both handlers first keeps a
                        // single subscription however often this handler fires.
                        timer1.Enabled = true;
                        timer1.Tick -= new System.EventHandler(ProvjeriNovuSifru);
                        timer1.Tick -= new System.EventHandler(ProvjeriStaruSifru);
                        timer1.Tick += new System.EventHandler(ProvjeriNovuSifru);
                    }
                }
                else if (sif.Length == 5)
                {
                    richTextBox1.Clear();

                    if (val.PrveDvijeCifreJIB(txt_jib.Text.ToString(), txt_sifraDjelatnosti.Text.ToString()))
                    {
                        txt_sifraDjelatnosti.BackColor = Color.Khaki;
                        richTextBox1.AppendText("Šifra djelatnosti mora da počne sa 'F'.\r\n");
                        txt_sifraDjelatnosti.Focus();
                    }
                    else
                    {
                        timer1.Enabled = true;
                        timer1.Tick -= new System.EventHandler(ProvjeriNovuSifru);
                        timer1.Tick -= new System.EventHandler(ProvjeriStaruSifru);
                        timer1.Tick += new System.EventHandler(ProvjeriStaruSifru);
                    }

                }
            }
            else
            {
                txt_sifraDjelatnosti.BackColor = Color.White;
                errorProvider1.Clear();
                omoguciVrstaPosla();
            }


            }
            catch (Exception)
            {
                MessageBox.Show("Pogresan JIB!");
            }

        }

        /// <summary>
        /// Has the timer Tick signature. After the lookup it closes con on both branches, although
        /// the lookup itself uses conNSF. Disabling timer1 at the end makes each arming run the
        /// check once.
        /// </summary>
        public void ProvjeriNovuSifruDjelatnosti(Object source, EventArgs e)
        {
            if (!provjeriNovuSifruD())
            {
                con.Close();
            }
            else
            {
                txt_sifraDjelatnosti.BackColor = Color.White;
                omoguciVrstaPosla();
                errorProvider1.SetError(txt_sifraDjelatnosti, nazivDjelatnosti );
                provjeriUnos();
                con.Close();
            }
            timer1.Enabled = false;

        }

        //metoda korisnuti kada provjerava novu sifru iz 2011 isti pocetak
        public void ProvjeriNovuSifru(Object source, EventArgs e)
        {
            // On failure provjeriNovuSifruD has already set the error and messages, so nothing
            // more is done. Only a successful lookup shows nazivDjelatnosti as the icon text,
            // calls provjeriUnos and closes con.
            if (!provjeriNovuSifruD())
            {
            }
            else
            {
                txt_sifraDjelatnosti.BackColor = Color.White;
                omoguciVrstaPosla();
                errorProvider1.SetError(txt_sifraDjelatnosti, nazivDjelatnosti );
                provjeriUnos();
                con.Close();
            }
            // Stops the timer so this handler runs once per arming by the code-check handlers.
            timer1.Enabled = false;

        }

        //provjerava novu sifru i ispisuje 
        private bool provjeriNovuSifruD()
        {
            // A short code gets the message here, but the method goes on to the condition below
            // instead of returning.
            if (txt_sifraDjelatnosti.TextLength < 4)
            {
                errorProvider1.SetError(txt_sifraDjelatnosti, "Pogrešna šifra djelatnosti!");
                richTextBox1.AppendText("Pogrešna šifra djelatnosti!!!.\r\n");

            }

            if ((txt_sifraDjelatnosti.TextLength == 4) || txt_sifraDjelatnosti.Text.StartsWith("F"))
            {
                conNSF = new MySqlConnection(FinansijskiIzvestaji.Logika.Postavke.ConnectionString);
              
                
                string sifra = txt_sifraDjelatnosti.Text.ToString();
                // Keeps the last four characters: "F4711" becomes "4711", and a four-character
                // code stays unchanged.
                sifra = sifra.Substring(sifra.Length - 4);
                MySqlCommand komanda = new MySqlCommand("SELECT naziv FROM sifr_delatnosti_11 WHERE sifra = @sifra;");
                komanda.Parameters.AddWithValue("@sifra", sifra);

                komanda.Connection = conNSF;

                try
                {
                    komanda.Connection.Open();

                }
                catch (Exception error)
                {
                    greska_servera = true;
                    System.Windows.Forms.MessageBox.Show("Greška prilikom komunikacije sa serverom!" + error, " Greška", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }

                if (!greska_servera)
                {
                    MySqlDataReader reader = komanda.ExecuteReader();

                    // No matching row and a NULL name both return false with the "2011" message.
                    // Otherwise the name goes into nazivDjelatnosti for the caller to show.
                    if (reader.Read())
                    {
                        if (reader.IsDBNull(0))
                        {

                            // The reader, the command and conNSF are released before each return
                            // so the connection does not stay open.
                            reader.Dispose();
                            komanda.Dispose();
                            conNSF.Close();
                            errorProvider1.SetError(txt_sifraDjelatnosti, "Ne postoji u tabeli djelatnosti iz 2011 godine!");
                            richTextBox1.AppendText("Pogrešna šifra djelatnosti!!!.\r\n");
                            return false;
                        }
                        else
                        {
                            nazivDjelatnosti = (string)reader["naziv"];

                            reader.Dispose();
                            komanda.Dispose();
                            conNSF.Close();
                            return true;
                        }
                    }
                    else
                    {

                        reader.Dispose();
                        komanda.Dispose();
                        conNSF.Close();
                        errorProvider1.SetError(txt_sifraDjelatnosti, "Ne postoji u tabeli djelatnosti iz 2011 godine!");
                        richTextBox1.AppendText("Pogrešna šifra djelatnosti!!!.\r\n");
                        return false;
                    }
                }
            }
            else
            {
                // Example: the five-digit code "01110" lands here and counts as valid for this
                // check.
                return true;
            }
            return false;
        }

        //metoda korisnuti kada provjerava staru sifru iz 2010 sa isti pocetak
        public void ProvjeriStaruSifru(Object source, EventArgs e)
        {
            txt_sifraDjelatnosti.BackColor = Color.White;
            // Only a successful lookup enables the business-type choices and shows
            // nazivDjelatnosti. On failure the field keeps the error and the Khaki color.
            if (!ProvjeriStaruSifruD())
            {
                errorProvider1.SetError(txt_sifraDjelatnosti, "Ne postoji u tabeli djelatnosti iz 2010 godine!");
                txt_sifraDjelatnosti.BackColor = Color.Khaki;
                       timer1.Enabled = false;

            }
            else
            {
                omoguciVrstaPosla();
                errorProvider1.SetError(txt_sifraDjelatnosti, nazivDjelatnosti );
                txt_sifraDjelatnosti.BackColor = Color.White;
                // ?. skips the call when connection2 is null. The lookup in ProvjeriStaruSifruD
                // uses conSSD, which closes itself before returning.
                connection2?.Close();
            }
            timer1.Enabled = false;

        }

        public bool provjeriDjelatnost04()
        {
            OleDbCommand komanda = new OleDbCommand("SELECT Naziv_djelat FROM Djelatnosti_04 WHERE Sif_djelat = ?;");
            komanda.Parameters.AddWithValue("@sif_djelat", txt_sifraDjelatnosti.Text.ToString());

            komanda.Connection = connection2;

            try
            {
                OleDbDataReader reader = komanda.ExecuteReader();

                if (reader.Read())
                {
                    if (reader.IsDBNull(0))
                    {
                        reader.Dispose();
                        komanda.Dispose();
                        connection2.Close();
                        return false;
                    }
                    else
                    {
                        // A found name is stored in nazivDjelatnosti, and connection2 is closed
                        // before returning true.
                        nazivDjelatnosti = (string)reader["Naziv_djelat"];

                        reader.Dispose();
                        komanda.Dispose();
                        connection2.Close();
                        return true;
                    }
                }
            }
            catch (Exception error)
            {
                MessageBox.Show("Greška prilikom komunikacije sa serverom!" + error);
                connection2.Close();

            }

            return false;
        }

        //metoda koja provjerava staru sifru djelatnosti i uzima naziv iz 2010 tabele
        public bool ProvjeriStaruSifruD()
        {

            if (txt_sifraDjelatnosti.TextLength == 5)
            {

                conSSD = new MySqlConnection(FinansijskiIzvestaji.Logika.Postavke.ConnectionString);

                MySqlCommand komanda = new MySqlCommand("SELECT naziv FROM sifr_delatnosti_10 WHERE sifra = @sifra;");
                komanda.Parameters.AddWithValue("@sifra", txt_sifraDjelatnosti.Text.ToString());
                komanda.Connection = conSSD;

                try
                {
                    // An Open failure sets greska_servera, shows the error, and leads to the final
                    // return false.
                    komanda.Connection.Open();

                }
                catch (Exception error)
                {
                    greska_servera = true;
                    System.Windows.Forms.MessageBox.Show("Greška prilikom komunikacije sa serverom!" + error, " Greška", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }

                if (!greska_servera)
                {
                    MySqlDataReader reader = komanda.ExecuteReader();

                    if (reader.Read())
                    {
                        if (reader.IsDBNull(0))
                        {
                            reader.Dispose();
                            komanda.Dispose();
                            conSSD.Close();
                            return false;
                        }
                        else
                        {
                            nazivDjelatnosti = (string)reader["naziv"];

                            reader.Dispose();
                            komanda.Dispose();
                            conSSD.Close();
                            return true;
                        }
                    }
                    else
                    {
                        // No matching row marks the box here. ProvjeriStaruSifru then sets the
                        // same message and colour again after the false result.
                        errorProvider1.SetError(txt_sifraDjelatnosti, "Ne postoji u tabeli djelatnosti iz 2010 godine!");
                        txt_sifraDjelatnosti.BackColor = Color.Khaki;
                        richTextBox1.AppendText("Pogrešna šifra djelatnosti!!!.\r\n");

                        reader.Dispose();
                        komanda.Dispose();
                        conSSD.Close();
                        return false;
                    }
                }
            }
            else
            {
                return true;
            }
            return false;
        }


        private void bt_pretraga_Click(object sender, EventArgs e)
        {
            // ConnectionState.ToString() yields "Open" for an open connection. In any other state
            // con is replaced by a new connection built from connStr and opened.
            string status = Convert.ToString(con.State);
            if (status != "Open")
            {
                con = new MySqlConnection(connStr);
                con.Open();
            }

            uzmiOpstinu();
        }

        private void iZLAZToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reads the municipality of the user whose ID is Korisnik into OpstinaPretraga.
        /// SpajanjeMysql runs before con.Open. Any failure shows a message and is logged through
        /// greska.upisiGresku with the user and a timestamp.
        /// </summary>
        private void uzmiOpstinu()
        {
            SpajanjeMysql();
            try
            {
                con.Open();
                MySqlCommand sCommand = new MySqlCommand("select opstina from korisnici where ID = @id", con);
                sCommand.Parameters.AddWithValue("@id", Korisnik);
                sCommand.ExecuteNonQuery();
                MySqlDataReader reader = sCommand.ExecuteReader();

                // Each row overwrites OpstinaPretraga, so the last row wins. With no row the field
                // keeps its previous value.
                while (reader.Read())
                {
                    OpstinaPretraga = reader["opstina"].ToString();

                    // The value "000" is replaced by a comma-separated list of entries that starts
                    // with "<SVE>".
                    if (OpstinaPretraga == "000")
                    {
                        OpstinaPretraga = "<SVE>,001 - Milici,002 - Banja Luka,005 - Bijeljina,006 - Bileća,007 - Kozarska Dubica,008 - Gradiška,009 - Krupa na Uni,010 - Bosanski Brod,011 - Novi Grad,012 - Petrovac-Drinić,013 - Šamac,015 - Bratunac,016- Brčko,023  - Čajniče,025 - Čelinac,027 - Derventa,028 - Doboj,031 - Foča,033 - Gacko,034 - Pelagićevo,036 - Ustiprača,038 - Petrovo,041 - Han Pijesak,043 - Jezero,045 - Osmaci,046 - Kalinovik,050 - Ključ-Ribnik,053 - Kotor Varoš,055 - Kupres,056 - Laktaši,059 - Lopare,061 - Ljubinje,064 - Modriča,066 - Vukosavlje,067 - Mrkonjić Grad,069 - Nevesinje,072 - Donji Žabar,074 - Prijedor,075 - Prnjavor,078 - Rogatica,080 - Rudo,081 - Oštra Luka,085 - Kasindo,088 - Lukavica,089 - Pale,090 - Istočni Stari Grad,091 - Trnovo,093 - Kneževo,094 - Sokolac,095 - Srbac,097 - Srebrenica,099 - Berkovići,100 - Šekovići,102 - Šipovo,103 - Teslić,105 - Istočni Drvar,107 - Trebinje,109 - Ugljevik,113 - Višegrad,116 - Vlasenica,119 - Zvornik,135 - Bosanska Kostajnica";
                    }
                }
                reader.Close();
                con.Close();
            }
            catch (Exception error)
            {
                // The timestamp for the log uses the fixed format "yyyy-MM-dd HH:mm:ss".
                string preciznoVrijeme = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                MessageBox.Show("Nije moguće spojiti se na bazu i pokupiti opštine!!!", "Greška", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);

                greska.upisiGresku(error.ToString(), Korisnik.ToString(), preciznoVrijeme);
                con.Close();
            }
        }


        /// <summary>
        /// Months up to 6 and from 10 upward give "Godisnji", and 7 to 9 give "Polugodisnji". Month
        /// 8 gives "Polugodisnji", while 6 and 10 give "Godisnji".
        /// </summary>
        private void definisiPeriod()
        {
            if (month <= 6 || month >= 10)
            {
                PeriodPretraga = "Godisnji";
            }
            else
            {
                PeriodPretraga = "Polugodisnji";
            }
        }

        /// <summary>
        /// Looks up by pd.SifraKorisnika, not by Korisnik. With no row, or on an error, it returns
        /// whatever opstina_operatera already held.
        /// </summary>
        private string UzmiOpstinuOperatera()
        {
            SpajanjeMysql();
            try
            {
                con.Open();
                MySqlCommand komanda = new MySqlCommand("SELECT opstina_operatera FROM korisnici WHERE ID = @id", con);
                komanda.Parameters.AddWithValue("@id", pd.SifraKorisnika);
                komanda.ExecuteNonQuery();
                MySqlDataReader reader = komanda.ExecuteReader();

                while (reader.Read())
                {
                    opstina_operatera = reader["opstina_operatera"].ToString();
                }
                reader.Close();
                con.Close();
                return opstina_operatera;
            }
            catch (Exception error)
            {
                string preciznoVrijeme = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                MessageBox.Show("Nije moguće uzeti opstinu operatera za arhivu!!!", "Greška", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);

                greska.upisiGresku(error.ToString(), Korisnik.ToString(), preciznoVrijeme);
                con.Close();
            }

            return opstina_operatera;

        }

        /// <summary>
        /// Reads red_br_izvj for pd.Jib into the id field. With several matching rows the last one
        /// is returned; with none, or on an error, the earlier value of id is returned.
        /// </summary>
        private string UzmiIdArhiva()
        {
            SpajanjeMysql();

            try
            {
                con.Open();
                MySqlCommand komanda = new MySqlCommand("SELECT red_br_izvj FROM preduzece WHERE JIB = @jib", con);
                komanda.Parameters.AddWithValue("@jib", pd.Jib);
                komanda.ExecuteNonQuery();
                MySqlDataReader reader = komanda.ExecuteReader();

                while (reader.Read())
                {
                    id = reader["red_br_izvj"].ToString();
                }
                reader.Close();
                con.Close();
                return id;
            }
            catch (Exception error)
            {
                string preciznoVrijeme = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                MessageBox.Show("Nije moguće uzeti ID za arhivu!!!", "Greška", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);

                greska.upisiGresku(error.ToString(), Korisnik.ToString(), preciznoVrijeme);
                con.Close();
            }

            return id;
        }

        /// <summary>
        /// Counts this user's rows for pd.Godina and returns the count plus one as text. For
        /// example, 3 existing rows give "4" and none give "1". On an error the previous id_unosaK
        /// is returned.
        /// </summary>
        private string UzmiIDArhivaKorisnika()
        {
            SpajanjeMysql();

            try
            {
                con.Open();
                MySqlCommand komanda = new MySqlCommand("SELECT COUNT(*) FROM preduzece WHERE korisnici_sifra = @sifraKorisnika AND vrste_posla_godina = @godina", con);
                komanda.Parameters.AddWithValue("@sifraKorisnika", pd.SifraKorisnika);
                komanda.Parameters.AddWithValue("@godina", pd.Godina);
                komanda.ExecuteNonQuery();
                MySqlDataReader reader = komanda.ExecuteReader();

                int id_neslana = 0;

                while (reader.Read())
                {
                    id_neslana = reader.GetInt32(0);
                }

                reader.Close();
                con.Close();

                int id_neslanaInt = id_neslana + 1;
                id_unosaK = id_neslanaInt.ToString();

                return id_unosaK;

            }
            catch (Exception error)
            {
                string preciznoVrijeme = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                MessageBox.Show("Nije moguće uzeti ID za arhivu!!!" + error, "Greška", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);

                greska.upisiGresku(error.ToString(), Korisnik.ToString(), preciznoVrijeme);
                con.Close();
            }

            return id_unosaK;
        }

        private void btnNastavi_Click(object sender, EventArgs e)
        {
            // Makes sure con is open before showing frmSpisak, and closes it once the modal dialog
            // returns.
            string conn = Convert.ToString(con.State);
            if (conn != "Open")
            {
                con = new MySqlConnection(connStr);
                con.Open();
            }

            // Ovlastenje is handed over before ShowDialog so the dialog has it when it opens.
            frmSpisak.Ovlastenje = Ovlastenje;
            DialogResult res = frmSpisak.ShowDialog();
            con.Close();
        }

      

        /// <summary>
        /// The menu item only delegates to provjeriPreduzeceAccess.
        /// </summary>
        private void provjeraF1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            provjeriPreduzeceAccess();
        }

        private void oProgramuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult res = DialogResult.None;
            res = frmA.ShowDialog();
        }

        private void btn_izlaz_Click(object sender, EventArgs e)
        {
            // Close raises the form's closing events before the form goes away.
            Close();
        }

        /// <summary>
        /// Writes "NE" into prijavljen for the row whose ID is Korisnik. The finally block closes
        /// con on success and on failure alike, and a failure is shown and logged with a timestamp.
        /// </summary>
        private void upisiStatus()
        {
            SpajanjeMysql();
            string status = "NE";
            try
            {
                con.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = "UPDATE korisnici SET prijavljen = @status WHERE ID = @id";
                cmd.Parameters.AddWithValue("@status", status);
                cmd.Parameters.AddWithValue("@id", Korisnik);
                cmd.Connection = con;
                cmd.ExecuteNonQuery();
            }
            catch (Exception error)
            {
                string preciznoVrijeme = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                MessageBox.Show("Nije moguce upisati u bazu da  korisnik vise nije prijavljen!!!", "Greška", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);

                greska.upisiGresku(error.ToString(), Korisnik.ToString(), preciznoVrijeme);
            }
            finally
            {
                con.Close();
            }
        }
    }
}
