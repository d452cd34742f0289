using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Data.OleDb;
using System.Drawing.Printing;
using System.Net.NetworkInformation;
using System.Threading;




namespace Velmevan
{
    public partial class frm_unos_izvjestaja_stecaj1 : Form
    {
       

        public bool ProvjeriStaruSifruD()
        {
            // Only five-character codes that do not start with "F" are looked up in the 2010
            // table; any other code is accepted without a query.
            if (txt_sifraDjelatnosti.TextLength == 5 && !txt_sifraDjelatnosti.Text.StartsWith("F"))
            {
                conSSD = new MySqlConnection("host=203.0.113.10;Connect Timeout=300000;user=<db_user>;password=<db_password>;database=fi_knjigovodje;");
                MySqlCommand provjeriSifru = new MySqlCommand("SELECT naziv FROM sifr_delatnosti_10 WHERE sifra = @sifra;");
                provjeriSifru.Parameters.AddWithValue("@sifra", txt_sifraDjelatnosti.Text.ToString());
                provjeriSifru.Connection = conSSD;
                try
                {
                    provjeriSifru.Connection.Open();
                }
                catch (Exception ex)
                {
                    greska_servera = true;
                    MessageBox.Show("Greška prilikom komunikacije sa serverom!" + ex, " Greška", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                if (greska_servera == false)
                {
                    MySqlDataReader rd = provjeriSifru.ExecuteReader();
                    if (rd.Read())
                    {
                        // A matching row with a NULL name counts as an invalid code.
                        if (rd.IsDBNull(0) == true)
                        {
                            rd.Dispose();
                            provjeriSifru.Dispose();
                            conSSD.Close();
                            return false;
                        }

                        // The found name is kept in a field for later use on the form.
                        nazivDjelatnosti = (string)rd["naziv"];
                        rd.Dispose();
                        provjeriSifru.Dispose();
                        conSSD.Close();
                        return true;
                    }
                    else
                    {
                        // An unknown code is marked on the field and reported in the message box,
                        // and the method returns false.
                        errorProvider1.SetError(txt_sifraDjelatnosti, "Ne postoji u tabeli djelatnosti iz 2010 godine!");
                        txt_sifraDjelatnosti.BackColor = Color.Khaki;
                        richTextBox1.AppendText("Pogrešna šifra djelatnosti!!!." + "\r\n");
                        rd.Dispose();
                        provjeriSifru.Dispose();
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
            // The shared connection is recreated only when it is not already open.
            string stanje = con.State.ToString();
            if (stanje != "Open")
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
        /// Loads the municipality code or codes the current user may search.
        /// </summary>
        private void uzmiOpstinu()
        {
            SpajanjeMysql();
            try
            {
                con.Open();
                string vratiOpstinu = "select opstina from korisnici where ID=@ID";
                MySqlCommand cmd1 = new MySqlCommand(vratiOpstinu, con);
                cmd1.Parameters.AddWithValue("@ID", Korisnik);
                cmd1.ExecuteNonQuery();
                MySqlDataReader reader = cmd1.ExecuteReader();
                while (reader.Read())
                {
                    // If several rows come back, the last one read wins.
                    OpstinaPretraga = (reader["opstina"]).ToString();

                    // "000" means the user may work in every municipality, so the code is replaced
                    // by the full list, headed by "<SVE>".
                    if (OpstinaPretraga == "000")
                    {
                        OpstinaPretraga = "<SVE>,001 - Milici," + "002 - Banja Luka," + "005 - Bijeljina," + "006 - Bileća," + "007 - Kozarska Dubica," + "008 - Gradiška," + "009 - Krupa na Uni," + "010 - Bosanski Brod," + "011 - Novi Grad," + "012 - Petrovac-Drinić," + "013 - Šamac," + "015 - Bratunac," + "016- Brčko,"
                     + "023  - Čajniče," + "025 - Čelinac," + "027 - Derventa," + "028 - Doboj," + "031 - Foča,033 - Gacko,034 - Pelagićevo," + "036 - Ustiprača," + "038 - Petrovo," + "041 - Han Pijesak," + "043 - Jezero," + "045 - Osmaci," + "046 - Kalinovik,050 - Ključ-Ribnik,053 - Kotor Varoš," + "055 - Kupres,056 - Laktaši,059 - Lopare," + "061 - Ljubinje," + "064 - Modriča," + "066 - Vukosavlje," + "067 - Mrkonjić Grad," + "069 - Nevesinje," + "072 - Donji Žabar," + "074 - Prijedor," + "075 - Prnjavor," + "078 - Rogatica," + "080 - Rudo," + "081 - Oštra Luka," + "085 - Kasindo," + "088 - Lukavica," + "089 - Pale," + "090 - Istočni Stari Grad," + "091 - Trnovo," + "093 - Kneževo," + "094 - Sokolac," + "095 - Srbac," + "097 - Srebrenica," + "099 - Berkovići," + "100 - Šekovići," + "102 - Šipovo," + "103 - Teslić," + "105 - Istočni Drvar," + "107 - Trebinje," + "109 - Ugljevik," + "113 - Višegrad," + "116 - Vlasenica," + "119 - Zvornik," + "135 - Bosanska Kostajnica";
                    }
                }
                reader.Close();
                con.Close();
            }
            catch (Exception ex)
            {
                // Every error handler records the message, the user and the time through the
                // shared error logger.
                string dateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                MessageBox.Show("Nije moguće spojiti se na bazu i pokupiti opštine!!!", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                greska.upisiGresku(ex.ToString(), Korisnik.ToString(), dateTime);
                con.Close();
            }

        }



        void definisiPeriod()
        {
            // Months 1 to 6 and 10 to 12 give a yearly report, months 7 to 9 a half-yearly one;
            // for example, month 8 gives "Polugodisnji" and month 11 gives "Godisnji".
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
        /// Returns the operator's municipality for the archive; on error the value from a previous
        /// call, if any, is returned.
        /// </summary>
        string UzmiOpstinuOperatera()
        {
            SpajanjeMysql();
            try
            { con.Open();
                string upit = "SELECT opstina_operatera FROM korisnici WHERE ID = @ID";
                MySqlCommand cmd = new MySqlCommand(upit, con);
                cmd.Parameters.AddWithValue("@ID", pd.SifraKorisnika);
                cmd.ExecuteNonQuery();
                MySqlDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    opstina_operatera = (reader["opstina_operatera"]).ToString();
                }
                reader.Close();
                con.Close();

                // If no row is found, the field keeps its earlier value.
                return opstina_operatera;
            }
            catch (Exception ex)
            {
                string dateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                MessageBox.Show("Nije moguće uzeti opstinu operatera za arhivu!!!", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                greska.upisiGresku(ex.ToString(), Korisnik.ToString(), dateTime);
                con.Close();
                return opstina_operatera; 
            }
        }
        string UzmiIdArhiva()
        {
            SpajanjeMysql();
            try
            {

                con.Open();
                // Takes the highest report number stored for this JIB; with no rows for the JIB,
                // MAX returns NULL and the result is an empty string.
                string upit = "SELECT MAX(red_br_izvj) FROM preduzece WHERE JIB = @JIB";
                MySqlCommand cmd = new MySqlCommand(upit, con);
                cmd.Parameters.AddWithValue("@JIB", pd.Jib);
                cmd.ExecuteNonQuery();
                id = cmd.ExecuteScalar().ToString();
                con.Close();
                return id;
            }
            catch (Exception ex)
            {
                string dateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); 
                MessageBox.Show("Nije moguće uzeti ID za arhivu!!!" + ex, "Greška", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                greska.upisiGresku(ex.ToString(), Korisnik.ToString(), dateTime);
                con.Close();
                return id;
            }
        }
        string UzmiIDArhivaKorisnika()
        {
            SpajanjeMysql();
            try
            { 
                con.Open();
                // The count is limited to one user and one year, so each user's numbering starts
                // again every year.
                string upit = "SELECT COUNT(*) FROM preduzece WHERE korisnici_sifra = @korisnici_sifra AND vrste_posla_godina = @godina";
                MySqlCommand cmd = new MySqlCommand(upit, con);
                cmd.Parameters.AddWithValue("@korisnici_sifra", pd.SifraKorisnika);
                cmd.Parameters.AddWithValue("@godina", pd.Godina);

                cmd.ExecuteNonQuery();
               
                MySqlDataReader reader = cmd.ExecuteReader();
                // Stays 0 if the reader returns no row, so the first number handed out is "1".
                int count = 0;
                while (reader.Read())
                {
                    count = (reader.GetInt32(0));
                }
                reader.Close();


                // The next number is one past this user's report count for the year; with 4
                // reports already stored it returns "5".
                int iii  = count + 1;

                con.Close();
                id_unosaK = iii.ToString();

                return id_unosaK;
            }
            catch (Exception ex)
            {
                string dateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");    
                MessageBox.Show("Nije moguće uzeti ID za arhivu!!!" + ex, "Greška", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                greska.upisiGresku(ex.ToString(), Korisnik.ToString(), dateTime); 
                con.Close();
                return id_unosaK;
            }
        }

        private void btnNastavi_Click(object sender, EventArgs e)
        {
            // Reopens the shared connection if needed before the list form is shown.
            string stanje = con.State.ToString();
            if (stanje != "Open")
            {
                con = new MySqlConnection(connStr);
                con.Open();
            }

            // The list form receives the same rights as this form.
            frmSpisak.Ovlastenje = Ovlastenje;
            DialogResult dr = frmSpisak.ShowDialog();  
        }

        private void provjeraF1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            provjeriPreduzeceAccess();
        }

        private void oProgramuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult dr = DialogResult.None;
            dr = frmA.ShowDialog();
        }

        private void btn_izlaz_Click(object sender, EventArgs e)
        {
            Close();
        }
        void upisiStatus()
        {
            SpajanjeMysql();
            // "NE" marks the user as no longer logged in.
            string status = "NE"; 
            try
            {
                con.Open();
                MySqlCommand izmjeniStatus = new MySqlCommand();
                izmjeniStatus.CommandType = CommandType.Text;
                izmjeniStatus.CommandText = "UPDATE korisnici SET prijavljen = @status WHERE ID = @ID";
                izmjeniStatus.Parameters.AddWithValue("@status", status);
                izmjeniStatus.Parameters.AddWithValue("@ID", Korisnik);
                izmjeniStatus.Connection = con;
                izmjeniStatus.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                string dateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                MessageBox.Show("Nije moguce upisati u bazu da  korisnik vise nije prijavljen!!!", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                greska.upisiGresku(ex.ToString(), Korisnik.ToString(), dateTime);
            }
            finally
            {
                // The connection is closed whether or not the update succeeded.
                con.Close();
            }
        }

        /// <summary>
        /// A local connection is used, so the form's shared connection is left untouched.
        /// </summary>
        void ObrisiPreduzece()
        {
            MySqlConnection con = new MySqlConnection(connStr);
            // Removes every company row carrying this protocol.
            string deleteStr = "DELETE FROM preduzece WHERE protokol = @protokol";
            MySqlCommand delete = new MySqlCommand(deleteStr, con);
            //upiti rade preko parametrizacije
            delete.Parameters.AddWithValue("@protokol", PROTOKOL);
            try
            {
                con.Open();
                delete.ExecuteNonQuery();
                con.Close();
                MessageBox.Show("Izvještaj sa protokolom: "+PROTOKOL+ " je obrisan!!!", " Brisanje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                string dateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                MessageBox.Show("Nije moguće obrisati taj izvještaj iz tabele Preduzeća!", " Brisanje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                greska.upisiGresku(ex.ToString(), Korisnik.ToString(), dateTime);
                con.Close();
            }
        }

        /// <summary>
        /// Deletes the report rows identified by the protocol set earlier through vratiProtokol.
        /// </summary>
        public void obrisiIzvjestaj()
        {
            MySqlConnection con = new MySqlConnection(connStr);
            // Only "Polugodisnji" goes to the half-yearly table; any other value goes to the
            // yearly table.
            if (Izvjestaj == "Polugodisnji")
            {
                
                string deleteStrr = "DELETE FROM pg_izvjestaj WHERE protokol = @protokol";
                MySqlCommand delete1 = new MySqlCommand(deleteStrr, con);
                //upiti rade preko parametrizacije
                delete1.Parameters.AddWithValue("@protokol", PROTOKOL);

                try
                {
                    con.Open();
                    delete1.ExecuteNonQuery();
                    con.Close();
                }
                catch (Exception ex)
                {
                    string dateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                    MessageBox.Show("Nije moguće obrisati taj izvještaj iz tabele polugodišnjih!", " Brisanje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    greska.upisiGresku(ex.ToString(), Korisnik.ToString(), dateTime);
                    con.Close();
                }
            }
            else
            {
                string deleteStr = "DELETE FROM gd_izvjestaj WHERE protokol = @protokol";
                // This branch uses the local connection and opens it itself.
                MySqlCommand delete = new MySqlCommand(deleteStr, con);
                //upiti rade preko parametrizacije
                delete.Parameters.AddWithValue("@protokol", PROTOKOL);

                try
                {
                    con.Open();
                    delete.ExecuteNonQuery();
                    con.Close();
                }
                catch (Exception ex)
                {
                    string dateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                    MessageBox.Show("Nije moguće obrisati taj izvještaj iz tabele godišnjih!" + ex);
                    con.Close();
                }
            }
        }
        /// <summary>
        /// Stores the protocol and report type that the delete methods use afterwards.
        /// </summary>
        public void vratiProtokol(string prot, string izvj)
        {
            PROTOKOL = prot;
            Izvjestaj = izvj;
        }

        bool provjeriPreduzece45()
        {
            MySqlCommand sqlcomm = new MySqlCommand("SELECT * FROM imenik_preduzeca WHERE jib = @jib;");
            sqlcomm.Parameters.AddWithValue("@jib", txt_jib.Text.ToString());
            sqlcomm.Connection = con;
            try
            {
                sqlcomm.Connection.Open();
            }
            catch (Exception ex)
            {
                greska_servera = true;
                MessageBox.Show("Greška prilikom komunikacije sa serverom!" + ex, " Greška", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            if (greska_servera == false)
            {
                MySqlDataReader rd = sqlcomm.ExecuteReader();
                if (rd.Read())
                {
                    if (rd.IsDBNull(0) == true)
                    {
                        rd.Dispose();
                        con.Close();
                        sqlcomm.Dispose();
                        return false;
                    }

                    txt_nazivPreduzeca.Text = (string)rd["NAZIV"];
                    txt_maticni.Text = (string)rd["maticni_broj"];
                    txt_sjediste.Text = (string)rd["Sjediste"];
                    // This branch clears the activity code instead of taking it from the registry.
                    txt_sifraDjelatnosti.Text = "";

                    #region scriptNevalja
                    string opstina = (string)rd["sifra_opstine"];
                    txt_sifraOpstine.Text = opstina;
                    #endregion

                    rd.Dispose();
                    // This call fills the municipality name field that is shown on the next line.
                    uzmiNazivOpstine(opstina);
                    txt_nazivOpstine.Text = sifra_opstine;
                    img_import.Enabled = true;
                    con.Close();
                    sqlcomm.Dispose();
                    return true;

                }

                else
                    { 
                    // An unknown JIB still returns true, so the form can carry on with manual
                    // entry; only the warning is shown.
                    richTextBox1.AppendText("Taj JIB ne postoji na spisku Poreske uprave!");
                    rd.Dispose();
                    sqlcomm.Dispose();
                    con.Close();
                    // True here means the lookup ran, not that the company was found.
                    return true;
                } 
            }
            // False is returned only when the connection could not be opened.
            return false; // presretanje gresaka na serveru 
        }



        bool provjeriPreduzece()
        {
            MySqlCommand sqlcomm = new MySqlCommand("SELECT * FROM imenik_preduzeca WHERE jib = @jib;");
            sqlcomm.Parameters.AddWithValue("@jib", txt_jib.Text.ToString());
            sqlcomm.Connection = con;
            try
            {
                sqlcomm.Connection.Open();
            }
            catch (Exception ex)
            {
                greska_servera = true;

                MessageBox.Show("Greška prilikom komunikacije sa serverom!" + ex, " Greška", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            if (greska_servera == false)
            {
                MySqlDataReader rd = sqlcomm.ExecuteReader();
                if (rd.Read())
                {
                    if (rd.IsDBNull(0) == true)
                    {
                        con.Close();
                        rd.Dispose();
                        sqlcomm.Dispose();
                        return false;
                    }

                    txt_nazivPreduzeca.Text = (string)rd["NAZIV"];
                    txt_maticni.Text = (string)rd["maticni_broj"];
                    txt_sjediste.Text = (string)rd["Sjediste"];
                    // Unlike the "45" branch, the activity code is copied from the registry row.
                    txt_sifraDjelatnosti.Text = (string)rd["SIFRA_DJELATNOSTI"];

                    #region scriptNevalja
                    string opstina = (string)rd["sifra_opstine"];

                    txt_sifraOpstine.Text = opstina;
                    #endregion
                    rd.Dispose();
                    uzmiNazivOpstine(opstina);
                    txt_nazivOpstine.Text = sifra_opstine;
                    img_import.Enabled = true; 
                    rd.Dispose();
                    sqlcomm.Dispose();
                    con.Close();

                    return true;

                }
                else {

                    richTextBox1.AppendText("Taj JIB ne postoji na spisku Poreske uprave!");
                    rd.Dispose();
                    sqlcomm.Dispose();
                    con.Close();
                    return true;
                }
            }

            else
            {
                con.Close();
                return false; // presretanje gresaka na serveru
            }
        }

        void provjeriPreduzecePostojiUbazi()
        {
            provjeriSve();
           
            try
            {
                // A JIB starting with "45" uses its own lookup, which leaves the activity code
                // empty and offers only job type 752.
                if (txt_jib.Text != string.Empty && txt_jib.Text.Substring(0, 2) == "45")
                {   
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    provjeriPreduzece45();
                    uzmiVrstuPosla45();
                
                }
                else
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    provjeriPreduzece();
                    uzmiVrstuPosla();
                }
              
                // Both checks run again after the lookup, because the lookup has refilled the
                // fields they test.
                provjeriSve();
                provjeriSve45();

            }
            catch (Exception ex)
            {
                string dateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                MessageBox.Show("Greška prilikom komunikacije sa bazom!" + ex, "Greška", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                greska.upisiGresku(ex.ToString(), Korisnik.ToString(), dateTime);

            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            }


        }
        void uzmiVrstuPosla45()
        {
            SpajanjeMysql();
            try
            {
                MySqlDataAdapter productsAdpt = new MySqlDataAdapter("select sifra_posla,sifra from vrsta_posla_opis where sifra_posla IN (752)", connStr);
                DataTable productsTbl = new DataTable();
                productsAdpt.Fill(productsTbl);

                // A computed column joins the two codes with a space, for example 750 and "A" give
                // "750 A", and the combo box shows and returns that text.
                productsTbl.Columns.Add("VrstaPosla", typeof(string), "sifra_posla + ' ' + sifra");

                // This code add an empty row
                DataRow dr = productsTbl.NewRow();
                // An extra row with "..." serves as the "nothing chosen" entry; the job type check
                // rejects it.
                dr["sifra_posla"] = "...";
                dr["sifra"] = " ";

                productsTbl.Rows.Add(dr);

                cmb_vrstaIzvjestaja.DataSource = productsTbl;
                cmb_vrstaIzvjestaja.ValueMember = "VrstaPosla";
                cmb_vrstaIzvjestaja.DisplayMember = "VrstaPosla";
                // Starts the box on the placeholder, so the user must pick a job type.
                cmb_vrstaIzvjestaja.Text = "...";
            }
            catch (Exception ex)
            {
                string dateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                MessageBox.Show("Nije moguće inicijalizovanje polja polja vrste posla!!!", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                greska.upisiGresku(ex.ToString(), Korisnik.ToString(), dateTime);
            }
            finally
            {
                con.Close();
            }
        }

        void uzmiVrstuPosla()
        {
            SpajanjeMysql();
            try
            { 
                // The first two digits pick the set of job types offered; within "49", the third
                // digit narrows it further.
                string book = txt_jib.Text.Substring(0, 2);
                string jib3 = txt_jib.Text.Substring(0, 3);
                string query = "";

                if (book == "49")
                {
                    if (jib3 == "496")
                    {
                        query = "select sifra_posla,sifra from vrsta_posla_opis where sifra_posla IN (751)";
                    }
                    if (jib3 == "495")
                    {
                        query = "select sifra_posla,sifra from vrsta_posla_opis where sifra_posla IN (750)";

                    }
                    if (jib3 == "494")
                    {
                        query = "select sifra_posla,sifra from vrsta_posla_opis where sifra_posla IN (750,751)";
                    }
                }
                else if (book == "42")
                {
                    query = "select sifra_posla,sifra from vrsta_posla_opis where sifra_posla IN (750,250,851)";
                }
                else if (book == "46")
                {
                    query = "select sifra_posla,sifra from vrsta_posla_opis where sifra_posla IN (750,751,851,250,251)";
                }
                else if (book == "44")
                {
                    // Prefix "44" is offered every job type except 752.
                    query = "select sifra_posla,sifra from vrsta_posla_opis where sifra_posla NOT IN (752)";
                }
                else if (book == "43")
                {
                    query = "select sifra_posla,sifra from vrsta_posla_opis where sifra_posla IN (252,752)";
                }
                else if (book == "47")
                {
                    query = "select sifra_posla,sifra from vrsta_posla_opis where sifra_posla IN (252,752)";
                }

                // If no prefix above matches, the query string stays empty and the error path
                // below is taken.
                MySqlDataAdapter productsAdpt = new MySqlDataAdapter(query, connStr);
                DataTable productsTbl = new DataTable();
                productsAdpt.Fill(productsTbl);

                productsTbl.Columns.Add("VrstaPosla", typeof(string), "sifra_posla + ' ' + sifra");

                // This code add an empty row
                DataRow dr = productsTbl.NewRow();
                dr["sifra_posla"] = "...";
                dr["sifra"] = " ";

                productsTbl.Rows.Add(dr);

                cmb_vrstaIzvjestaja.DataSource = productsTbl;
                cmb_vrstaIzvjestaja.ValueMember = "VrstaPosla";
                cmb_vrstaIzvjestaja.DisplayMember = "VrstaPosla";
                cmb_vrstaIzvjestaja.Text = "...";
            }
            catch (Exception ex)
            {
                string dateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                MessageBox.Show("Nije moguće inicijalizovanje polja polja vrste posla!!!", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                greska.upisiGresku(ex.ToString(), Korisnik.ToString(), dateTime);
            }finally
            {
                con.Close();
            }
        }
        
        private void txt_jib_TextChanged(object sender, EventArgs e)
        {
            richTextBox1.Clear();
            jibTextIzmjenit();
            // The list is disabled on every change and enabled again only for a full 13-character
            // JIB.
            cmb_vrstaIzvjestaja.Enabled = false;
            provjeriSve();
            // The registry lookup starts only once exactly 13 characters have been entered;
            // shorter input keeps the job type list disabled and the box grey.
            if (txt_jib.TextLength == 13)
            {
                cmb_vrstaIzvjestaja.Enabled = true;
                provjeriPreduzecePostojiUbazi();
            }
            if (txt_jib.TextLength < 13)
            {
                txt_jib.BackColor = Color.Gainsboro;
            }
            else
            {
                txt_jib.BackColor = Color.White;
            }
        }

        //checklist to string
        void uzmiStatusPreduzecaCMB()
        {
            string str = "";
            foreach (object itemChecked in chkStatus.CheckedItems)
            {
                // Checked items are joined with commas, for example "A" and "B" give "A,B"; with
                // nothing checked the result is an empty string.
                str += itemChecked.ToString()+",";
            }
            // Strips the trailing separator left by the loop.
            while (str.EndsWith(","))
            {
                str = str.Substring(0, str.Length - 1);
            }
            StatusPreduzeca = str;
        }

        bool provjeriStatusPreduzeca()
        {
            string str = "";
            foreach (object itemChecked in chkStatus.CheckedItems)
            {
                str+=itemChecked.ToString()+",";
            }
            // Nothing checked leaves the string empty, which is rejected.
            if (str == "")
            {
                richTextBox1.AppendText("STATUS PREDUZEĆA NIJE IZABRAN!");
                return false;
            }
            return true;
        }
        bool provjeriOpstinaPrazna()
        {
            // Returns true when the code is empty, so true here means the check failed.
            if (txt_sifraOpstine.Text == "")
            {
                richTextBox1.AppendText("ŠIFRA OPŠTINE NE MOŽE BITI PRAZNA!" + "\r\n");
                return true;
            }
            else
            {
                return false;
            }
        }

        bool provjeriSifraPosla()
        {
            
                // "..." is the placeholder row added when the list is loaded; choosing it counts
                // as no choice.
                if (cmb_vrstaIzvjestaja.Text.ToString().Trim() == "...")
                {
                    richTextBox1.AppendText("Izaberite vrstu posla!" + "\r\n");
                    return false;
                }
           
            return true;
        }
        
        bool provjeriSjedisteInaziv()
        {
            // A receipt date later than the date in the second picker is rejected.
            if (txt_datumZaprimanja1.Value > dateTimePicker1.Value)
            {
                richTextBox1.AppendText("DATUM ZAPRIMANJA IZVJEŠTAJA NE MOŽE BITI VEĆI OD DANAŠNJEG DATUMA! " + "\r\n");
                return false;
            }
            if (txt_nazivPreduzeca.Text == "")
            {
                richTextBox1.AppendText("NAZIV PREDUZEĆA NE MOŽE BITI PRAZAN!" + "\r\n");
                return false;
            }
            if (txt_ovlastenoL.Text == "")
            {
                richTextBox1.AppendText("OVLAŠTENO LICE NE MOŽE BITI PRAZANO!" + "\r\n");
                return false;
            }
            // A seat shorter than four characters is treated the same as an empty one.
            if (txt_sjediste.Text == "" || txt_sjediste.TextLength < 4)
            {
                richTextBox1.AppendText("SJEDIŠTE NE MOŽE BITI PRAZANO!" + "\r\n");
                return false;
            }
            if (txt_vecinskiV.Text == "")
            {
                richTextBox1.AppendText("VEĆINSKI VLASNIK NE MOŽE BITI PRAZAN!" + "\r\n");
                return false;
            }
            if (txt_vecinskiV.Text == "")
            {
                richTextBox1.AppendText("VEĆINSKI VLASNIK NE MOŽE BITI PRAZAN!" + "\r\n");
                return false;
            }
            return true;
        }

        bool provjeriOpstinu()
        {

            // The right is checked for the entered municipality against the current user's allowed
            // municipalities.
            ovlastenje.IDKorisnika = Korisnik;
            ovlastenje.OpstinaUnesena = Opstina;
            ovlastenje.uzmiOpstinu();
            if (ovlastenje.ispisiOpstinu() == true)
            {
                return true;

            }
            // Reached only when the user has no right for the entered municipality.
            richTextBox1.AppendText("NEMATE PRAVO UNOSA ZA DATU OPŠTINU!!" + "\r\n");
            return false;

        }

        private void konToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        void JibSelect()
        {
            txt_jib.Select();
        }

        /// <summary>
        /// Reads the connection string and table name for the given database ID from the "pristup"
        /// table.
        /// </summary>
        void AccessPristupniPodaci()
        {
            UzmiPodatkeZaBazu();
            try
            {
                con2.Open();
                string sql = "SELECT * FROM pristup where ID=@ID";
                MySqlCommand cmd = new MySqlCommand(sql, con2);
                cmd.Parameters.AddWithValue("@ID", ID_A_baze);
                MySqlDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    // Both connection string fields get the same value.
                    conStringAccess = rdr["conn_string"].ToString();
                    conStringAccess2 = rdr["conn_string"].ToString();
                    nazivTabeleAccess = rdr["naziv_tabele_u_access"].ToString();

                }
                rdr.Close();
                con2.Close();
            }
            catch (Exception exe)
            {
                string dateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                MessageBox.Show("Greška kod spajanja na access bazu", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                greska.upisiGresku(exe.ToString(), Korisnik.ToString(), dateTime);
                con2.Close();
            }
        }

        private void iZLAZToolStripMenuItem1_Click_1(object sender, EventArgs e)
        {
            DialogResult dr;
            dr = MessageBox.Show("Da li ste sigurni da želite da izađete?", "Izlaz", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                // The logged-out status is written before the application ends, while the
                // connection can still be used.
                upisiStatus();
                con.Close(); 
                Application.Exit();
            }
        }

         private void tb_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar))
            {
                Keys key = (Keys)e.KeyChar;

                if (key != Keys.Back && key != Keys.Delete)
                {
                    e.Handled = true;
                }
            }
        }
         private void txt_jib_KeyPress(object sender, KeyPressEventArgs e)
         {
             int temp = 0;

             // Each key press is parsed alone, so only a single digit is let through; every other
             // key, control keys included, is swallowed.
             e.Handled = !Int32.TryParse(e.KeyChar.ToString(), out temp);
         }

         private void txt_maticni_KeyPress(object sender, KeyPressEventArgs e)
         {
             int temp = 0;
             // Same rule as for the JIB box: only a key that parses on its own as an integer, a
             // single digit, is accepted.
             e.Handled = !Int32.TryParse(e.KeyChar.ToString(), out temp);  
         }

         private void txt_vecinskiV_TextChanged(object sender, EventArgs e)
         {
             provjeriUnos();
         }

    }
    

}
