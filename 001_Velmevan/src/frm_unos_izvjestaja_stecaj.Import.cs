using System;
using System.Windows.Forms;

namespace Velmevan
{
    public partial class frm_unos_izvjestaja_stecaj
    {
        /// <summary>
        /// Runs on every keystroke, so the message box is emptied first and only the checks made by
        /// this edit remain in it.
        /// </summary>
        private void txt_jib_TextChanged_1(object sender, EventArgs e)
        {
            richTextBox1.Clear();

            jibTextIzmjenit();

            provjeriSve();

            // The existence lookup runs only once the tax ID reaches its full 13 digits, not on
            // partial input.
            if (txt_jib.TextLength == 13)
            {
                provjeriPreduzecePostojiUbazi();
            }

            // The grey background marks an ID still shorter than 13 digits; a full-length one
            // turns white.
            if (txt_jib.TextLength < 13)
            {
                txt_jib.BackColor = System.Drawing.Color.Gainsboro;
            }
            else
            {
                txt_jib.BackColor = System.Drawing.Color.White;
            }
        }       
        private void txt_nazivPreduzeca_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the next control in tab order, and suppressing the key press
            // keeps it from reaching the text box.
            if (e.KeyData == Keys.Return)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
        private void txt_maticni_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
        private void txt_sjediste_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }
        private void txt_vecinskiV_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// Turns null into an empty string so that every insert parameter gets a value.
        /// </summary>
        private static string VrijednostParametra(object vrijednost)
        {
            return vrijednost == null ? "" : vrijednost.ToString();
        }

        /// <summary>
        /// Inserts the company row, then sets its protocol number and shows that number to the
        /// operator. Any exception is shown with its message, and the entered data stays.
        /// </summary>
        public void ImportBudzetski()
        {
            try
            {
                SpajanjeMysql();
                con.Open();

                string a = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                string jib = txt_jib.Text;

                // When this check finds the ID already present, nothing is inserted and no message
                // is shown.
                if (!JIBPostoji(jib, pd.VrstaIzvjestaja))
                {
                    // Connection is rebuilt and reopened here because the check above may have
                    // used or closed it.
                    SpajanjeMysql();
                    con.Open();

                    MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand("INSERT INTO preduzece (JIB, MB, naziv, ulica, opstina_sif_opstine, djelatnost_sif_djelat, velicina, vlasnistvo, vecinski_vlasnik, tel, email, web_portal, ovlas_lice, vrsta_angaz_ovlas_lica, status, vrste_posla_sifra, vrste_posla_godina, vrste_posla_period, korisnici_sifra, datum, status_unosa, status_kontrole) VALUES (@jib, @mb, @naziv, @ulica, @opstina, @djelatnost, @velicina, @vlasnistvo, @vecinski_vlasnik, @tel, @email, @web_portal, @ovlas_lice, @vrsta_angaz, @status, @vrsta_posla, @godina, @period, @korisnik, @datum, @status_unosa, @status_kontrole)", con);
                    cmd.Parameters.AddWithValue("@jib", VrijednostParametra(pd.Jib));
                    cmd.Parameters.AddWithValue("@mb", VrijednostParametra(pd.MaticniBroj));
                    cmd.Parameters.AddWithValue("@naziv", VrijednostParametra(pd.Naziv));
                    cmd.Parameters.AddWithValue("@ulica", VrijednostParametra(pd.Sjediste));
                    cmd.Parameters.AddWithValue("@opstina", VrijednostParametra(pd.SifraOpstine));
                    cmd.Parameters.AddWithValue("@djelatnost", VrijednostParametra(pd.SifraDjelatnosti));
                    cmd.Parameters.AddWithValue("@velicina", VrijednostParametra(pd.Velicina));
                    cmd.Parameters.AddWithValue("@vlasnistvo", VrijednostParametra(pd.Vlasnistvo));
                    cmd.Parameters.AddWithValue("@vecinski_vlasnik", VrijednostParametra(pd.VecinskiVlasnik));
                    cmd.Parameters.AddWithValue("@tel", VrijednostParametra(pd.Telefon));
                    cmd.Parameters.AddWithValue("@email", VrijednostParametra(pd.Email));
                    cmd.Parameters.AddWithValue("@web_portal", VrijednostParametra(pd.Web));
                    cmd.Parameters.AddWithValue("@ovlas_lice", VrijednostParametra(pd.OvlastenoLice));
                    cmd.Parameters.AddWithValue("@vrsta_angaz", VrijednostParametra(pd.VrstaAngazovanjaOvlastenogLica));
                    cmd.Parameters.AddWithValue("@status", VrijednostParametra(pd.Status));
                    cmd.Parameters.AddWithValue("@vrsta_posla", VrijednostParametra(pd.VrstaPosla));
                    cmd.Parameters.AddWithValue("@godina", VrijednostParametra(pd.Godina));
                    // The period column is filled from the report type, and the protocol below
                    // takes the same value.
                    cmd.Parameters.AddWithValue("@period", VrijednostParametra(pd.VrstaIzvjestaja));
                    cmd.Parameters.AddWithValue("@korisnik", VrijednostParametra(pd.IDKorisnika));
                    cmd.Parameters.AddWithValue("@datum", a);
                    cmd.Parameters.AddWithValue("@status_unosa", VrijednostParametra(status_unosa));
                    cmd.Parameters.AddWithValue("@status_kontrole", VrijednostParametra(status_kontrole));
                    cmd.ExecuteNonQuery();

                    // These lookups run after the insert and before the connection is closed; the
                    // protocol is formed from them below.
                    UzmiIdArhiva();
                    UzmiIDArhivaKorisnika();
                    UzmiOpstinuOperatera();
                    formirajProtokol.IdKorisnika =  Korisnik.ToString();
                    formirajProtokol.OpstinaOperatera = opstina_operatera;
                    formirajProtokol.VrstaPosla = pd.VrstaPosla.ToString();
                    formirajProtokol.VrstaPoslaPeriod = pd.VrstaIzvjestaja.ToString();
                    formirajProtokol.VrstaPoslaGodina = pd.Godina.ToString();
                    idarhiva = formirajProtokol.FormirajProtokolIzbaze().ToString();

                    // The connection is closed and reopened around the update, and the command is
                    // reused with its parameters cleared and rebound to the same connection.
                    con.Close();

                    cmd.Parameters.Clear();
                    cmd.CommandText = "UPDATE preduzece SET protokol = @protokol WHERE JIB = @jib AND red_br_izvj = @id";
                    cmd.Parameters.AddWithValue("@protokol", VrijednostParametra(idarhiva));
                    cmd.Parameters.AddWithValue("@jib", VrijednostParametra(pd.Jib));
                    cmd.Parameters.AddWithValue("@id", VrijednostParametra(id));
                    cmd.Connection = con;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    // The confirmation is shown before the fields are cleared, so the protocol
                    // number is still on screen while the operator reads it.
                    MessageBox.Show("Uspješno unijet izvještaj! \n\nPROTOKOL: " + idarhiva, " Obavještenje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    ocistiPodatke();

                    con.Close();

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Greška prilikom upisa u bazu!\n" + ex.Message, " Greška", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                con.Close();
            }
            finally
            {
                con.Close();
            }
        }
        private void importIzvjestajaBezProtokolaUNOSNOVOGToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The connection is opened only if it is not already open, so an open one is reused.
            string status = con.State.ToString();

            if (status != "Open")
            {
                con = new MySql.Data.MySqlClient.MySqlConnection(connStr);
                con.Open();
            }

            richTextBox1.Clear();
          
            // Every validation must pass and the message box must be empty; some checks count as
            // failing when they return true.
            if (!provjeriNovuSifruD() || !ProvjeriStaruSifruD() || provjeriSD() || !gb_vrstaposla.Enabled || provjeriOpstinaPrazna() || !provjeriPocetakIzvPerioda()
                || !provjeriSjedisteInaziv() || !provjeriStanjeNaDan() || !provjeriDatumZaprimanja() || !provjeriStatusPreduzeca() || provjeriMaticni() || richTextBox1.Text != ""  || !provjeriLicencu())  
            {
                MessageBox.Show("Nisu svi kriterijumi zadovoljeni za nastavak!", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                con.Close();
                // Shown when the combined checks pass and the message box is empty, but the
                // condition above still failed.
                if (provjeriSve() && richTextBox1.Text == "")
                {
                    MessageBox.Show("Imate grešku u unosu!", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                // Budget users go through the path that inserts the company and assigns a
                // protocol; all others go through ImportPreduzece.
                if (!rb_budkorisnici.Checked)
                {
                    pokupiPodatke();
                    SpajanjeMysql();
                    ImportPreduzece();
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    pokupiPodatke();
                    SpajanjeMysql();
                    ImportBudzetski();
                    DialogResult = DialogResult.OK;
                    DialogResult = DialogResult.OK;
                }
            }
        }
       
        private void nastavakImportaPROTOKOLVECPOSTOJIToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        private void iMPORTIZVJESTAJAToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void panel1_Paint_1(object sender, PaintEventArgs e)
        {

        }
    }
}
