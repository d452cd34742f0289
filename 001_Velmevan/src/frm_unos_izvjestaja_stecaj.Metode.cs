using System;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Microsoft.VisualBasic;
using Velmevan.Classes;

namespace Velmevan
{
    public partial class frm_unos_izvjestaja_stecaj : Form
    {
        #region Metode


        private void omoguciVrstaPosla()
        {
            foreach (Control c in gb_vrstaposla.Controls)
                c.Enabled = true;
        }


        private void omoguciVrstaIzvjestaja()
        {
            foreach (Control c in gp_vrsta_izvj.Controls)
                c.Enabled = true;
        }

        private void RadioButtonGodisnjiOnCheckedChanged(Object obj, EventArgs ea)
        {
            RadioButton rb = (RadioButton)obj;

            if (rb_godisnji.Checked)
            {
                PeriodIzlaz = "godisnji";
                // The annual report covers the previous year. For example, in 2024 this gives
                // godina "202312".
                string tekuca = (DateTime.Today.Year - 1).ToString();

                mtb_godina.Text = tekuca;

                lbl_period.Text = "-12";
                godina = mtb_godina.Text + "12";
                // A warning is shown when the chosen period differs from the period the current
                // month suggests in Period().
                if (rb_godisnji.Text != periodText)
                {
                    MessageBox.Show("Provjerite da li ste unijeli dobar period!", "Pažnja", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void RadioButtonPolugodisnjiOnCheckedChanged(Object obj, EventArgs ea)
        {
            RadioButton rb = (RadioButton)obj;

            if (rb_polugod.Checked)
            {
                PeriodIzlaz = "polugodisnji";
                // The half-year report covers the current year. For example, in 2024 this gives
                // godina "202406".
                string tekuca = DateTime.Today.Year.ToString();

                mtb_godina.Text = tekuca;

                lbl_period.Text = "-06";
                godina = mtb_godina.Text + "06";
                if (rb_polugod.Text != periodText)
                {
                    MessageBox.Show("Provjerite da li ste unijeli dobar period!", "Pažnja", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// metoda za period imova koja prikazuje tekuci period --> label LBL_PERIOD <--
        /// </summary>
        private void UzmiPeriod()
        {
            string tekuca = DateTime.Today.Year.ToString();
            // The receipt date is pre-filled with the current year and the day and month left
            // blank for the user.
            txt_datumZaprimanja1.Text = "__/__/" + (tekuca);

            if (rb_polugod.Checked)
            {
                mtb_godina.Text = tekuca;

                lbl_period.Text = "-06";
                godina = mtb_godina.Text + "06";
            }

            else if (rb_godisnji.Checked)
            {
                string proslaG = (DateTime.Today.Year - 1).ToString();

                mtb_godina.Text = proslaG;

                lbl_period.Text = "-12";
                godina = mtb_godina.Text + "12";
            }
        }

        private void provjeriOvlastenje()
        {
            // Level 0 cannot open entry at all. Levels 0 to 2 turn the municipality check on, and
            // level 3 turns it off. Any other level leaves opstinuProvjeri as it was.
            if (Ovlastenje == 0)
            {
                bt_otvori_unos.Enabled = false;
                opstinuProvjeri = true;
            }
            if (Ovlastenje == 1)
            {
                opstinuProvjeri = true;
            }
            if (Ovlastenje == 2)
            {
                opstinuProvjeri = true;
            }
            if (Ovlastenje == 3)
            {
                opstinuProvjeri = false;
            }
        }

        private void provjeriUnos()
        {
            richTextBox1.Clear();
        }

        private void omoguciVrstaPoslaEvent(object sender, EventArgs e)
        {
            foreach (Control c in gp_vrsta_izvj.Controls)
                c.Enabled = true;
        }

        private void godinaOmoguci(object sender, EventArgs e)
        {
            mtb_godina.Enabled = true;
        }

        private void provjeriIspravke(object sender, EventArgs e)
        {

            provjeriUnos();
        }

        /// <summary>
        /// Characters typed on a US-ASCII keyboard layout are mapped back to the local letters, for
        /// example "{" becomes "š". The replacements run one after another, so a replacement's
        /// output is never one of the source characters.
        /// </summary>
        private void ispraviGreske()
        {
            txt_nazivPreduzeca.Text = txt_nazivPreduzeca.Text.Replace("{", "š");
            txt_nazivPreduzeca.Text = txt_nazivPreduzeca.Text.Replace("}", "ć");
            txt_nazivPreduzeca.Text = txt_nazivPreduzeca.Text.Replace("@", "Ž");
            txt_nazivPreduzeca.Text = txt_nazivPreduzeca.Text.Replace("\\", "Đ");
            txt_nazivPreduzeca.Text = txt_nazivPreduzeca.Text.Replace("[", "Š");
            txt_nazivPreduzeca.Text = txt_nazivPreduzeca.Text.Replace("^", "Č");
            txt_nazivPreduzeca.Text = txt_nazivPreduzeca.Text.Replace("`", "ž");
            txt_nazivPreduzeca.Text = txt_nazivPreduzeca.Text.Replace("|", "đ");
            txt_nazivPreduzeca.Text = txt_nazivPreduzeca.Text.Replace("]", "Ć");
            txt_nazivPreduzeca.Text = txt_nazivPreduzeca.Text.Replace("~", "č");

            // This runs after the single-character replacements, so it works on the already
            // converted text.
            txt_nazivPreduzeca.Text = txt_nazivPreduzeca.Text.Replace("lixa", "lidža");

            txt_sjediste.Text = txt_sjediste.Text.Replace("{", "š");
            txt_sjediste.Text = txt_sjediste.Text.Replace("}", "ć");
            txt_sjediste.Text = txt_sjediste.Text.Replace("@", "Ž");
            txt_sjediste.Text = txt_sjediste.Text.Replace("\\", "Đ");
            txt_sjediste.Text = txt_sjediste.Text.Replace("[", "Š");
            txt_sjediste.Text = txt_sjediste.Text.Replace("^", "Č");
            txt_sjediste.Text = txt_sjediste.Text.Replace("`", "ž");
            txt_sjediste.Text = txt_sjediste.Text.Replace("|", "đ");
            txt_sjediste.Text = txt_sjediste.Text.Replace("]", "Ć");
            txt_sjediste.Text = txt_sjediste.Text.Replace("~", "č");

            txt_sjediste.Text = txt_sjediste.Text.Replace("lixa", "lidža");
        }


        /// <summary>
        /// je l uneseno ime i sjediste f-ja
        /// </summary>
        private bool provjeriSjedisteInaziv()
        {
            if (txt_nazivPreduzeca.Text == "")
            {
                richTextBox1.AppendText("NAZIV PREDUZEĆA NE MOŽE BITI PRAZAN!\r" + "\n");
                return false;
            }

            if (txt_ovlastenoL.Text == "")
            {
                richTextBox1.AppendText("OVLAŠTENO LICE NE MOŽE BITI PRAZANO!\r" + "\n");
                return false;
            }
            // The seat must have at least four characters. Shorter values count as empty.
            if (txt_sjediste.Text == "" || txt_sjediste.TextLength < 4)
            {
                richTextBox1.AppendText("SJEDIŠTE NE MOŽE BITI PRAZANO!\r" + "\n");
                return false;
            }
            if (txt_vecinskiV.Text == "")
            {
                richTextBox1.AppendText("VEĆINSKI VLASNIK NE MOŽE BITI PRAZAN!\r" + "\n");
                return false;
            }
            else
            {
                if (txt_vecinskiV.Text == "")
                {
                    richTextBox1.AppendText("VEĆINSKI VLASNIK NE MOŽE BITI PRAZAN!\r" + "\n");
                    return false;
                }
            }

            return true;
        }

        private void bt_otvori_unos_Click(object sender, EventArgs e)
        {
            // The state is compared as text. Any state other than "Open" replaces con with a new
            // connection before the checks run.
            if (con.State.ToString() != "Open")
            {
                con = new MySqlConnection(connStr);
                con.Open();
            }
            richTextBox1.Clear();



            // Every check runs before the dialog can close, and the chain stops at the first
            // failing one. provjeriSD and provjeriMaticni return true when the input is bad, so
            // they appear here without the negation that the other checks have.
            if (!provjeriNovuSifruD() || !ProvjeriStaruSifruD() || provjeriSD() || !gb_vrstaposla.Enabled || provjeriOpstinaPrazna()



                || !provjeriPocetakIzvPerioda() || !provjeriSjedisteInaziv() || !provjeriStanjeNaDan() || !provjeriDatumZaprimanja()
                || !provjeriStatusPreduzeca() || provjeriMaticni() || richTextBox1.Text != "" || !provjeriLicencu())
            {

                MessageBox.Show("Nisu svi kriterijumi zadovoljeni za nastavak!", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                con.Close();
                if (provjeriSve() && richTextBox1.Text == "")
                {
                    MessageBox.Show("Imate grešku u unosu!", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                // Budget users are saved through UnesiBudzetski, which stores a shorter row with
                // the period taken from pd.VrstaIzvjestaja. All other users go through
                // unesiPreduzece, which stores the full row with the period fixed as "Van
                // perioda".
                if (!rb_budkorisnici.Checked)
                {
                    // pokupiPodatke must run before the insert, because both insert paths read
                    // every value from pd.
                    pokupiPodatke();
                    SpajanjeMysql();
                    unesiPreduzece();
                    DialogResult = System.Windows.Forms.DialogResult.OK;

                }
                else
                {
                    pokupiPodatke();
                    SpajanjeMysql();

                    UnesiBudzetski();
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                }

            }

        }




        /// <summary>
        /// pritiskom na enter unos otvara novi row
        /// </summary>
        private void MyForm_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {

                FillData();
            }
        }

        private bool provjeriMaticni()
        {
            // Only length above 13 is rejected. An empty or shorter number passes.
            if (txt_maticni.TextLength > 13)
            {
                txt_maticni.Focus();
                txt_maticni.BackColor = Color.Khaki;
                return true;
            }
            txt_maticni.BackColor = Color.White;
            return false;
        }

        public int PokupiIDKorisnika(int IDK)
        {
            k_sifra = IDK;
            pd.IDKorisnika = k_sifra;

            // The user id is also passed to frmSpisak as text.
            frmSpisak.idKorisnika = pd.IDKorisnika.ToString();


            return k_sifra;
        }

        private bool provjeriLicencu()
        {
            // If the domestic licence box is disabled, the FBIH licence box is used instead, and
            // only its mask completeness is checked.
            if (txt_LicencaOL.Enabled)
            {
                if (txt_LicencaOL.MaskCompleted)
                {
                    string tekgodina = DateTime.Today.Year.ToString();
                    string gslovima2 = (DateTime.Today.Year - 2).ToString();
                    // Only the last two digits of each year are kept, so the comparison with the
                    // licence year works within one century.
                    string distam = tekgodina.Substring(2, 2);
                    string koji = gslovima2.Substring(2, 2);

                    string licenca = txt_LicencaOL.Text.ToString();

                    // Characters 9 and 10 of the licence mask are read as a two-digit year. It
                    // must lie between the last two digits of the year two years back and the
                    // current year's last two digits. For example, in 2024 the accepted values are
                    // 22 to 24.
                    string trecidio = licenca.Substring(9, 2);

                    // Convert.ToInt32 throws if those two positions hold mask placeholders or
                    // letters. This method has no try/catch of its own.
                    int treci = Convert.ToInt32(trecidio);
                    int distamKaoInt = Convert.ToInt32(distam);
                    int gslovimaKaoInt = Convert.ToInt32(koji);

                    if (treci > distamKaoInt || treci < gslovimaKaoInt)
                    {
                        txt_LicencaOL.BeepOnError = true;
                        txt_LicencaOL.Focus();
                        richTextBox1.AppendText("LICENCA NIJE PRAVILNO UNESENA - GODINA!" + "\r" + "\n");

                        return false;
                    }
                    else
                    {
                        // The third character of the licence must be 'T' or a space. Any other
                        // value fails the check.
                        string licO = licenca.Substring(2, 1);
                        if (licO == "T" || licO == " ")
                        {
                            if (!txt_LicencaOL.MaskCompleted)
                            {
                                txt_LicencaOL.BeepOnError = true;
                                txt_LicencaOL.Focus();
                                richTextBox1.AppendText("LICENCA NIJE PRAVILNO UNESENA! " + "\r" + "\n");

                                return false;
                            }



                            return true;

                        }
                        else
                        {
                            richTextBox1.AppendText("LICENCA NIJE PRAVILNO UNESENA! - TRECI KARAKTER MORA BITI PRAZAN ILI T! " + "\r" + "\n");


                            return false;
                        }
                    }
                }
                else
                {
                    txt_LicencaOL.BeepOnError = true;
                    txt_LicencaOL.Focus();
                    richTextBox1.AppendText("LICENCA NIJE PRAVILNO UNESENA! " + "\r" + "\n");


                    return false;
                }
            }
            else
            {
                if (!txt_LicencaOLFBIH.MaskCompleted)
                {
                    txt_LicencaOLFBIH.BeepOnError = true;
                    txt_LicencaOLFBIH.Focus();

                    MessageBox.Show("Licenca lica iz FBIH nije pravilno unesena!", " Greška", MessageBoxButtons.OK, MessageBoxIcon.Warning);


                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// provjera datum
        /// </summary>
        private bool provjeriPocetakIzvPerioda()
        {

            try
            {
                // The expected layout is dd/MM/yyyy. Day, month and year are cut from fixed
                // positions, so any other layout makes Substring or Convert throw, and the catch
                // below reports that as invalid input.
                string datum = txt_pocetakIzvPer1.Text.ToString();
                string dan = datum.Substring(0, 2);
                string mjesec = datum.Substring(3, 2);
                string godinaDatum = datum.Substring(6, 4);
                string tekgodina = DateTime.Today.Year.ToString();
                string gslovima2 = (DateTime.Today.Year - 2).ToString();
                int godinaDatumKaoInt = Convert.ToInt32(godinaDatum);
                int tekgodinaKaoInt = Convert.ToInt32(tekgodina);
                int gslovima2KaoInt = Convert.ToInt32(gslovima2);

                // The year must fall between two years ago and the current year, inclusive. For
                // example, in 2024 that is 2022 to 2024.
                if (godinaDatumKaoInt > tekgodinaKaoInt || godinaDatumKaoInt < gslovima2KaoInt)
                {
                    txt_pocetakIzvPer1.BeepOnError = true;
                    txt_pocetakIzvPer1.Focus();
                    richTextBox1.AppendText("POČETAK IZVJEŠTAJNOG PERIODA NIJE PRAVILNO UNESEN - GODINA!" + "\r" + "\n");
                    return false;
                }

                if (!txt_pocetakIzvPer1.MaskCompleted)
                {
                    txt_pocetakIzvPer1.BeepOnError = true;
                    txt_pocetakIzvPer1.Focus();
                    richTextBox1.AppendText("POČETAK IZVJEŠTAJNOG PERIODA NIJE PRAVILNO UNESEN! " + "\r" + "\n");
                    return false;
                }

                if (dan.Contains("_"))
                {
                    richTextBox1.AppendText("POČETAK IZVJEŠTAJNOG PERIODA NIJE PRAVILNO UNESEN! " + "\r" + "\n");
                    return false;
                }

                // The day is only checked to be in the range 1 to 31, independent of the month. A
                // date like 31/02 passes this check.
                int datumKaoInt = Convert.ToInt32(datum.Substring(0, 2));
                if (datumKaoInt < 1 || datumKaoInt > 31)
                {
                    richTextBox1.AppendText("POČETAK IZVJEŠTAJNOG PERIODA NIJE PRAVILNO UNESEN! " + "\r" + "\n");
                    return false;
                }

                if (mjesec.Contains("_"))
                {
                    richTextBox1.AppendText("POČETAK IZVJEŠTAJNOG PERIODA NIJE PRAVILNO UNESEN! " + "\r" + "\n");
                    return false;
                }

                int mjesecKaoInt = Convert.ToInt32(datum.Substring(3, 2));
                if (mjesecKaoInt < 1 || mjesecKaoInt > 12)
                {
                    richTextBox1.AppendText("POČETAK IZVJEŠTAJNOG PERIODA NIJE PRAVILNO UNESEN! " + "\r" + "\n");
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                richTextBox1.AppendText("POČETAK IZVJEŠTAJNOG PERIODA NIJE PRAVILNO UNESEN! "+ "\r" + "\n");
                return false;
            }
        }


        private bool provjeriStanjeNaDan()
        {
            try
            {
                // Same fixed dd/MM/yyyy layout and year window as the start of the reporting
                // period.
                string datum = txt_stanjeNaDan.Text.ToString();
                string dan = datum.Substring(0, 2);
                string mjesec = datum.Substring(3, 2);
                string godinaDatum = datum.Substring(6, 4);
                string tekgodina = DateTime.Today.Year.ToString();
                string gslovima2 = (DateTime.Today.Year - 2).ToString();
                int godinaDatumKaoInt = Convert.ToInt32(godinaDatum);
                int tekgodinaKaoInt = Convert.ToInt32(tekgodina);
                int gslovima2KaoInt = Convert.ToInt32(gslovima2);

                if (godinaDatumKaoInt > tekgodinaKaoInt || godinaDatumKaoInt < gslovima2KaoInt)
                {
                    txt_stanjeNaDan.BeepOnError = true;
                    txt_stanjeNaDan.Focus();
                    richTextBox1.AppendText("STANJE NA DAN NIJE PRAVILNO UNESENO - GODINA!" + "\r" + "\n");
                    return false;
                }

                if (!txt_stanjeNaDan.MaskCompleted)
                {
                    txt_stanjeNaDan.BeepOnError = true;
                    txt_stanjeNaDan.Focus();
                    richTextBox1.AppendText("STANJE NA DAN NIJE PRAVILNO UNESEN! " + "\r" + "\n");
                    return false;
                }

                if (dan.Contains("_"))
                {
                    richTextBox1.AppendText("STANJE NA DAN NIJE PRAVILNO UNESEN! " + "\r" + "\n");
                    return false;
                }

                int datumKaoInt = Convert.ToInt32(datum.Substring(0, 2));
                if (datumKaoInt < 1 || datumKaoInt > 31)
                {
                    richTextBox1.AppendText("STANJE NA DAN NIJE PRAVILNO UNESEN! " + "\r" + "\n");
                    return false;
                }

                if (mjesec.Contains("_"))
                {
                    richTextBox1.AppendText("STANJE NA DAN NIJE PRAVILNO UNESEN! " + "\r" + "\n");
                    return false;
                }

                int mjesecKaoInt = Convert.ToInt32(datum.Substring(3, 2));
                if (mjesecKaoInt < 1 || mjesecKaoInt > 12)
                {
                    richTextBox1.AppendText("STANJE NA DAN NIJE PRAVILNO UNESEN! " + "\r" + "\n");
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                richTextBox1.AppendText("STANJE NA DAN NIJE PRAVILNO UNESEN "+ "\r" + "\n");
                return false;
            }
        }
        private bool provjeriDatumZaprimanja()
        {
            try
            {
                // The year is checked before mask completeness. An unfilled year therefore fails
                // in Convert and lands in the catch, not in the mask branch.
                string datum = txt_datumZaprimanja1.Text.ToString();
                string dan = datum.Substring(0, 2);
                string mjesec = datum.Substring(3, 2);
                string godinaDatum = datum.Substring(6, 4);
                string tekgodina = DateTime.Today.Year.ToString();
                string gslovima2 = (DateTime.Today.Year - 2).ToString();
                int godinaDatumKaoInt = Convert.ToInt32(godinaDatum);
                int tekgodinaKaoInt = Convert.ToInt32(tekgodina);
                int gslovima2KaoInt = Convert.ToInt32(gslovima2);

                if (godinaDatumKaoInt > tekgodinaKaoInt || godinaDatumKaoInt < gslovima2KaoInt)
                {
                    txt_datumZaprimanja1.BeepOnError = true;
                    txt_datumZaprimanja1.Focus();
                    richTextBox1.AppendText("DATUM ZAPRIMANJA IZVJEŠTAJA NIJE PRAVILNO UNESEN - GODINA!" + "\r" + "\n");
                    return false;
                }

                if (!txt_datumZaprimanja1.MaskCompleted)
                {
                    txt_datumZaprimanja1.BeepOnError = true;
                    txt_datumZaprimanja1.Focus();
                    richTextBox1.AppendText("DATUM ZAPRIMANJA IZVJEŠTAJA NIJE PRAVILNO UNESEN! " + "\r" + "\n");
                    return false;
                }

                if (dan.Contains("_"))
                {
                    richTextBox1.AppendText("DATUM ZAPRIMANJA IZVJEŠTAJA NIJE PRAVILNO UNESEN- Pogresan dan! " + "\r" + "\n");
                    return false;
                }

                int datumKaoInt = Convert.ToInt32(datum.Substring(0, 2));
                if (datumKaoInt < 1 || datumKaoInt > 31)
                {
                    richTextBox1.AppendText("DATUM ZAPRIMANJA IZVJEŠTAJA NIJE PRAVILNO UNESEN - Pogresan dan! " + "\r" + "\n");
                    return false;
                }

                if (mjesec.Contains("_"))
                {
                    richTextBox1.AppendText("DATUM ZAPRIMANJA IZVJEŠTAJA NIJE PRAVILNO UNESEN - Pogresan mjesec! " + "\r" + "\n");
                    return false;
                }

                int mjesecKaoInt = Convert.ToInt32(datum.Substring(3, 2));
                if (mjesecKaoInt < 1 || mjesecKaoInt > 12)
                {
                    richTextBox1.AppendText("DATUM ZAPRIMANJA IZVJEŠTAJA NIJE PRAVILNO UNESENA - Pogresan mjesec ! " + "\r" + "\n");
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                richTextBox1.AppendText("DATUM ZAPRIMANJA IZVJEŠTAJA NIJE PRAVILNO UNESENA! " + "\r" + "\n");
                return false;
            }
        }



        /// <summary>
        /// dbmycon
        /// </summary>
        public void UzmiPodatkeZaBazu()
        {
            try
            {
                try
                {
                    // The connection is opened and then always closed in finally. Open failures
                    // are logged with the user and time, not rethrown.
                    con2 = new MySqlConnection(connStrPristup);
                    con2.Open();
                }
                catch (Exception ex)
                {
                    string data = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    greska.upisiGresku(ex.ToString(), Korisnik.ToString(), data);



                }
            }
            finally
            {
                con2.Close();
            }

        }

        public void SpajanjeMysql()
        {
            try
            {
                try
                {
                    // A new connection object replaces con each time and is closed before
                    // returning. Callers must call Open on it themselves.
                    con = new MySqlConnection(connStr);
                    con.Open();
                }
                catch (Exception ex)
                {
                    string data = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    greska.upisiGresku(ex.ToString(), Korisnik.ToString(), data);

                }
            }
            finally
            {
                con.Close();
            }

        }

        /// <summary>
        /// dodaje vrijednosti kao parametre @p0, @p1, ... redom kojim su navedene
        /// </summary>
        private static void DodajParametre(MySqlCommand cmd, params object[] vrijednosti)
        {
            // Every value is passed as a string, parameter i taking the name @pi. The order here
            // must match the placeholders in the SQL.
            for (int i = 0; i < vrijednosti.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, Convert.ToString(vrijednosti[i]));
        }

        public void UnesiBudzetski()
        {
            try
            {


                SpajanjeMysql();

                con.Open();
                string datum = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                string Jib = txt_jib.Text;

                if (!JIBPostoji(Jib, pd.VrstaIzvjestaja))
                {


                    SpajanjeMysql();

                    con.Open();
                    MySqlCommand cmd2 = new MySqlCommand("INSERT INTO preduzece (JIB, MB, naziv, ulica, opstina_sif_opstine, djelatnost_sif_djelat, velicina, vlasnistvo, vecinski_vlasnik, tel, email, web_portal, ovlas_lice, vrsta_angaz_ovlas_lica, status, vrste_posla_sifra, vrste_posla_godina, vrste_posla_period, korisnici_sifra, datum, status_unosa, status_kontrole) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19, @p20, @p21)", con);
                    DodajParametre(cmd2, pd.Jib, pd.MaticniBroj, pd.Naziv, pd.Sjediste, pd.SifraOpstine, pd.SifraDjelatnosti, pd.Velicina, pd.Vlasnistvo, pd.VecinskiVlasnik,
                        pd.Telefon, pd.Email, pd.Web, pd.OvlastenoLice, pd.VrstaAngazovanjaOvlastenogLica, pd.Status, pd.VrstaPosla, pd.Godina, pd.VrstaIzvjestaja, pd.IDKorisnika, datum, status_unosa, status_kontrole);


                    cmd2.ExecuteNonQuery();
                    // These lookups must run after the insert has executed, because they supply
                    // the protocol values used below.
                    UzmiIdArhiva();
                    UzmiIDArhivaKorisnika();
                    UzmiOpstinuOperatera();

                    formirajProtokol.IdKorisnika = Korisnik.ToString();
                    formirajProtokol.OpstinaOperatera = opstina_operatera;
                    formirajProtokol.VrstaPosla = pd.VrstaPosla.ToString();
                    formirajProtokol.VrstaPoslaPeriod = pd.VrstaIzvjestaja.ToString();
                    formirajProtokol.VrstaPoslaGodina = pd.Godina.ToString();
                    idarhiva = formirajProtokol.FormirajProtokolIzbaze().ToString();




                    con.Close();


                    // The protocol number is written back onto the row just inserted. The row is
                    // matched by JIB and red_br_izvj. idarhiva is the protocol formed above and id
                    // must already be set by UzmiIdArhiva.
                    cmd2.CommandText = "UPDATE preduzece SET protokol = @p0 WHERE JIB = @p1 AND red_br_izvj = @p2";
                    cmd2.Parameters.Clear();
                    DodajParametre(cmd2, idarhiva, pd.Jib, id);

                    cmd2.Connection = con;
                    con.Open();

                    cmd2.ExecuteNonQuery();

                    MessageBox.Show("Uspješno unijet izvještaj! UNOS NASTAVITE IZ FORME KONTROLE. \n\nPROTOKOL: " + idarhiva , " Obavještenje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ocistiPodatke();

                    con.Close();
                }

            }

            catch (Exception ex)
            {

                MessageBox.Show("Greška prilikom upisa u bazu!\n" + ex.Message, " Greška", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                con.Close();

            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// unos u bazu
        /// </summary>
        public void unesiPreduzece()
        {
            try
            {

                SpajanjeMysql();

                string datum = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                string Jib = txt_jib.Text;
                string mirovanje = "NE";

                string konsolidovan = cmbKonsolidovan.Text.ToString();




                // The row is inserted only when no row exists yet for this JIB, period and
                // pd.Godina. If one exists, the method returns without a message.
                if (!JIBPostoji(Jib, pd.VrstaIzvjestaja))
                {
                    con.Open();
                    // The dd/MM/yyyy inputs are reordered to yyyy-MM-dd for the database. For
                    // example, 05/03/2024 becomes 2024-03-05.
                    string DatumPocetkaIzvPerioda = pd.DatumPocetkaIzvPerioda.Substring(6, 4) + "-" + pd.DatumPocetkaIzvPerioda.Substring(3, 2) + "-" + pd.DatumPocetkaIzvPerioda.Substring(0, 2);
                    string DatumZaprimanja = pd.DatumZaprimanja.Substring(6, 4) + "-" + pd.DatumZaprimanja.Substring(3, 2) + "-" + pd.DatumZaprimanja.Substring(0, 2);
                    string StanjeNaDan = pd.StanjeNaDan.Substring(6, 4) + "-" + pd.StanjeNaDan.Substring(3, 2) + "-" + pd.StanjeNaDan.Substring(0, 2);
                    string vrsta_izvjestaja = "Van perioda";

                    MySqlCommand cmd2 = new MySqlCommand("INSERT INTO preduzece (JIB, MB, naziv, ulica, opstina_sif_opstine, djelatnost_sif_djelat, velicina, vlasnistvo, vecinski_vlasnik, tel, email, web_portal, ovlas_lice, vrsta_angaz_ovlas_lica, status, vrste_posla_sifra, vrste_posla_godina, vrste_posla_period, korisnici_sifra, datum, status_unosa, status_kontrole, licenca_ol, primjenjeni_standardi, email_ol, telefon_ol, fax_ol,stanje_na_dan, konsolidovani, datum_zaprimanja,novoosnovano,sedisteInostranstvo,mirovanje,datum_pocetka_izv_perioda,statusna_promena) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19, @p20, @p21, @p22, @p23, @p24, @p25, @p26, @p27, @p28, @p29, @p30, @p31, @p32, @p33, @p34)", con);
                    DodajParametre(cmd2, pd.Jib, pd.MaticniBroj, pd.Naziv, pd.Sjediste, pd.SifraOpstine, pd.SifraDjelatnosti, pd.Velicina, pd.Vlasnistvo, pd.VecinskiVlasnik,
                        pd.Telefon, pd.Email, pd.Web, pd.OvlastenoLice, pd.VrstaAngazovanjaOvlastenogLica, pd.Status, pd.VrstaPosla, pd.Godina, vrsta_izvjestaja, pd.IDKorisnika,
                        datum, status_unosa, status_kontrole, pd.LicencaOL, pd.PrimjenjeniStandardi, pd.EmailOl, pd.TelefonOl,
                        pd.FaxOl, StanjeNaDan, konsolidovan, DatumZaprimanja, pd.Novoosnovano, pd.SjedisteInostranstvo, mirovanje, DatumPocetkaIzvPerioda, VrstaIspravke);

                    cmd2.ExecuteNonQuery();
                    UzmiOpstinuOperatera();
                    UzmiIdArhiva();

                    formirajProtokol.IdKorisnika = Korisnik.ToString();
                    formirajProtokol.OpstinaOperatera = opstina_operatera;
                    formirajProtokol.VrstaPosla = pd.VrstaPosla.ToString();
                    formirajProtokol.VrstaPoslaPeriod = "Vanperioda";
                    formirajProtokol.VrstaPoslaGodina = pd.Godina.ToString();
                    cmd2.CommandText = "UPDATE preduzece SET protokol = @p0 WHERE JIB = @p1 AND red_br_izvj = @p2";
                    cmd2.Parameters.Clear();
                    DodajParametre(cmd2, formirajProtokol.FormirajProtokolIzbaze().ToString(), pd.Jib, id);
                    cmd2.ExecuteNonQuery();
                    frmSpisak.uzmiPodatkePreduzeca(pd.Jib, pd.Naziv, pd.Sjediste);
                    con.Close();

                }




            }

            catch (Exception ex)
            {
                MessageBox.Show("Greška prilikom upisa u bazu!\n" + ex, "Greška", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                con.Close();
            }
            finally
            {
                con.Close();
            }
        }



        /// <summary>
        /// provjera jib-a je li vec ubazi
        /// </summary>
        public bool JIBPostoji(string Jib, string period)
        {
            int brojac = 0;
            // The lookup key is JIB plus the period and the year in pd.Godina. The same JIB may be
            // stored once for each period and year.
            string komanda = "SELECT * FROM preduzece where (JIB=@p0 and vrste_posla_period=@p1 and vrste_posla_godina=@p2)";
            try
            {
                con.Close();
                con.Open();
                MySqlCommand cmd = new MySqlCommand(komanda, con);
                DodajParametre(cmd, Jib, period, pd.Godina);

                cmd.ExecuteNonQuery();
                MySqlDataReader dr = cmd.ExecuteReader();
                // brojac keeps the first column of the last row read. The method returns true
                // whenever that value is non-zero, so zero or no rows both mean "not present".
                while (dr.Read())
                {
                    brojac = dr.GetInt32(0);
                }
                dr.Close();
                con.Close();

            }
            catch (Exception ex)
            {
                con.Close();
                // The caller gets a wrapping exception that carries the original message and keeps
                // the inner exception.
                Exception up = new Exception("Jib već postoji! " + "Greška: " + ex.Message, ex);

                throw up;


            }

            if (brojac == 0)
            {
                return false;

            }

            else
            {
                return true;
            }
        }

        private void Period()
        {
            // Selecting one of the period buttons fires its CheckedChanged handler. That handler
            // sets the year and godina and warns if the button text differs from periodText, so
            // periodText is compared with whatever value it holds when the handler runs.
            if (month >= 7 && month <= 9)
            {
                rb_polugod.Select();
                periodText = "Polugodišnji";
            }

            else
            {
                rb_godisnji.Select();
                periodText = "Godišnji";
            }


        }

        private bool startWithColumn(string toCheck)
        {
            // Returns true if the text contains any character from UnallowedCharacters anywhere,
            // not only at the start.
            for (int i = 0; i < UnallowedCharacters.Length; i++)
                if (toCheck.Contains(UnallowedCharacters[i] + ""))
                    return true;
            return false;
        }



        private bool provjeriSD()
        {
            // Returns true on error, which is the opposite of most other checks in this form.
            if (this.txt_sifraDjelatnosti.Text == "")
            {
                richTextBox1.AppendText("ŠIFRA DJELATNOSTI NE MOŽE BITI PRAZNA!" + "\r" + "\n");
                return true;
            }

            return false;
        }



        #endregion
    }




}
