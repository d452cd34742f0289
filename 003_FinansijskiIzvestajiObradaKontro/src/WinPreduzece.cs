using FinansijskiIzvestaji.Logika.ModelADO;
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win
{
    /// <summary>
    /// Windows Forms layer over Preduzece: adds a status icon column to db_obveznici, binds it to a
    /// grid, fills the object from a selected grid row and prints it to a TextBox.
    /// </summary>
    public class WinPreduzece : FinansijskiIzvestaji.Logika.ModelADO.Preduzece
    {
        //-----------------------------------------------------------
        //Konstruktor
        //-----------------------------------------------------------
        public WinPreduzece()
        {
            db_obveznici = new DataTable();
        }

        /// <summary>
        /// The icon column is added after the base fill, so it exists only when rows come through
        /// this override; a second call on the same table would fail because the column would
        /// already exist.
        /// </summary>
        public override void Set_dbObveznici()
        {
            base.Set_dbObveznici();
            DTObvezniciDodajMojeKolone();
        }

        /// <summary>
        /// Icon choice per row: status_unosa 1 or 2 wins over status_kontrole; otherwise
        /// status_kontrole 0, 3, 4 or 5 picks the icon, and any other value leaves the cell null
        /// (no icon).
        /// </summary>
        private void DTObvezniciDodajMojeKolone()
        {
            db_obveznici.Columns.Add("img_StanjeUnosa", typeof(System.Drawing.Image));
            // Images are read from the resources of FrmKontrola, so the keys used below must exist
            // in that form's resource file or GetObject returns null.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKontrola));

            //za formiranje kolone prikaza znakica o stanju unosa izvestaja
            for (int i = 0; i < db_obveznici.Rows.Count; i++)
            {
                // The casts to int throw if the column is DBNull or is not an Int32, which aborts
                // the loop for all following rows.
                if ((int)db_obveznici.Rows[i]["status_unosa"] == 1)
                    db_obveznici.Rows[i]["img_StanjeUnosa"] = (Image)resources.GetObject("k_redUnlock.Image");
                else
                    if ((int)db_obveznici.Rows[i]["status_unosa"] == 2)
                    db_obveznici.Rows[i]["img_StanjeUnosa"] = (Image)resources.GetObject("o_redUnlock.Image");
                else
                {
                    if ((int)db_obveznici.Rows[i]["status_kontrole"] == 0)
                        db_obveznici.Rows[i]["img_StanjeUnosa"] = (Image)resources.GetObject("greenLockCorrect.Image");
                    else
                        if ((int)db_obveznici.Rows[i]["status_kontrole"] == 3)
                        db_obveznici.Rows[i]["img_StanjeUnosa"] = (Image)resources.GetObject("greenLockIncorrect.Image");
                    else
                            if ((int)db_obveznici.Rows[i]["status_kontrole"] == 4)
                        db_obveznici.Rows[i]["img_StanjeUnosa"] = (Image)resources.GetObject("blackLockIncorrect.Image");
                    else
                                if ((int)db_obveznici.Rows[i]["status_kontrole"] == 5)
                        db_obveznici.Rows[i]["img_StanjeUnosa"] = (Image)resources.GetObject("upitnik.Image");
                }
            }
        }

        /// <summary>
        /// Appends to whatever the TextBox already holds; it does not clear it first. The fields
        /// printed are those set by NapuniObveznika.
        /// </summary>
        public void IspisiOdabraniFI(TextBox izvestaj)
        {
            string stariSadrzaj;
            try
            {
                izvestaj.AppendText(Environment.NewLine);
                izvestaj.AppendText("Status izveštaja: ");
                // Entry status and control status are printed independently, so a report can show
                // both an entry message and a control message on the same line.
                if (statusUnosa == 1)
                {
                    izvestaj.AppendText("Izveštaj je u stanju unosa od strane kontrolera!");
                }
                if (statusUnosa == 2)
                {
                    izvestaj.AppendText("Izveštaj je u stanju unosa od strane operatera ne bi trebalo vršiti kontrolu dok unos ne bude kompletan!");
                }
                if (statusKontrole == 0) izvestaj.AppendText("Izveštaj je ispravan");
                if (statusKontrole == 4) izvestaj.AppendText("Izveštaj je iskontrolisan od strane kontrolera i sačuvan kao neispravan u Registru." + Environment.NewLine + "Potrebno je uraditi ispravku izveštaja!");
                if (statusKontrole == 3) izvestaj.AppendText("Izveštaj je neispravan i nije iskontrolisan od strane kontrolera." + Environment.NewLine + "Potrebno je uraditi ispravku izveštaja!");
                if (statusKontrole == 5) izvestaj.AppendText("Unos izveštaja je završen bez pokretanja kontrole. Stanje ispravnosti izveštaja nije određeno." + Environment.NewLine + "Potrebno je pokrenuti kontrolu nad izveštajem i po potrebi uraditi ispravku izveštaja!");
                izvestaj.AppendText(Environment.NewLine);
                izvestaj.AppendText("---------------PODACI O OBVEZNIKU-----------");
                izvestaj.AppendText(Environment.NewLine);
                izvestaj.AppendText("   -JIB : " + JIB);
                izvestaj.AppendText("   -MB : " + MB);
                izvestaj.AppendText(Environment.NewLine);
                izvestaj.AppendText("   -NAZIV: " + naziv);
                izvestaj.AppendText(Environment.NewLine);
                izvestaj.AppendText("   -OPŠTINA: " + sifraOpstine);
                izvestaj.AppendText("   -ULICA: " + ulica);
                izvestaj.AppendText(Environment.NewLine);
                izvestaj.AppendText("   -DELATNOST: " + sifraDelatnosti);
                izvestaj.AppendText(Environment.NewLine);
                izvestaj.AppendText("   -TELEFON: " + telefon);
                izvestaj.AppendText("   -e-mail: " + email);
                izvestaj.AppendText("   -web: " + web_portal);
                izvestaj.AppendText(Environment.NewLine);
                izvestaj.AppendText("   -Veličina: " + velicina);
                izvestaj.AppendText("   -Vlasništvo: " + vlasnistvo);
                izvestaj.AppendText("   -Većinski vlasnik: " + vecinskiVl);
                izvestaj.AppendText(Environment.NewLine);
                izvestaj.AppendText("   -Novoosnovano: " + novoosnovano);
                izvestaj.AppendText(Environment.NewLine);
                izvestaj.AppendText("   -Mirovanje: " + mirovanje);
                izvestaj.AppendText("   -Sedište u inostranstvu: " + sedisteInostranstvo);
                izvestaj.AppendText("   -Status pravnog lica: " + status);
                izvestaj.AppendText(Environment.NewLine);
                izvestaj.AppendText(Environment.NewLine);
                izvestaj.AppendText("---------------PODACI O IZVEŠTAJU-----------");
                izvestaj.AppendText(Environment.NewLine);
                // A null protokol is the marker NapuniObveznika leaves when the protocol cell
                // could not be read; it is printed as a warning instead of a value.
                if (protokol == null)
                    izvestaj.AppendText("   PROTKOL: NEUSPEŠNO PUNJENJE PROTOKOLA, PREGLED KONTROLA I ISPRAVKA NE MOGU BITI POKRENUTI ZA OVAJ IZVEŠTAJ!");
                else
                    izvestaj.AppendText("   -PROTKOL: " + protokol);
                izvestaj.AppendText(Environment.NewLine);
                izvestaj.AppendText("   -Godina : " + godina);
                izvestaj.AppendText("   -Izveštajni period: " + "(" + datumPocetkaIzvPerioda.ToString("dd.MM.yyyy") + " - " + stanjeNaDan.ToString("dd.MM.yyyy") + ")");
                izvestaj.AppendText("   -Period: " + period);
                izvestaj.AppendText(Environment.NewLine);
                izvestaj.AppendText("   -VRSTA POSLA: " + sifraVrstePosla);
                izvestaj.AppendText(Environment.NewLine);
                izvestaj.AppendText("   -Verzija izveštaja: " + vrstaIspravke);
                izvestaj.AppendText(Environment.NewLine);
                izvestaj.AppendText("   -Statusna promena: " + statusnaPromena);
                izvestaj.AppendText(Environment.NewLine);
                izvestaj.AppendText("   -Konsolidovani: " + konsolidovani);
                izvestaj.AppendText(Environment.NewLine);
                izvestaj.AppendText("   -Redni broj izveštaja u Registru: " + rBrFi);
                izvestaj.AppendText(Environment.NewLine);
                izvestaj.AppendText("   -Datum unosa izveštaja: " + datumUnosa.ToString("dd.MM.yyyy HH:mm:ss"));
                izvestaj.AppendText(Environment.NewLine);
                izvestaj.AppendText("   -Primenjeni računovodstveni standardi: " + primenjeniStandardi);
                izvestaj.AppendText(Environment.NewLine);
                izvestaj.AppendText(Environment.NewLine);
                izvestaj.AppendText("---------------PODACI O OVLAŠTENOM LICU ZA PRAVLJENJE FINANSIJSKOG IZVEŠTAJA-----------");
                izvestaj.AppendText(Environment.NewLine);
                izvestaj.AppendText("   -Ovlašteno lice: " + ovlastenoLice);
                izvestaj.AppendText("   -Broj licence: " + licencaOl);
                izvestaj.AppendText(Environment.NewLine);
                izvestaj.AppendText("   -Vrsta angažmana ovlaštenog lica: " + vrstaAngazmanaOvlL);
                izvestaj.AppendText(Environment.NewLine);
                izvestaj.AppendText("   -Telefon: " + telefonOl);
                izvestaj.AppendText("   -Fax: " + faxOl);
                izvestaj.AppendText("   -E mail: " + emailOl);
                izvestaj.AppendText("   -Komentar: " + komentar);
                izvestaj.AppendText(Environment.NewLine);
                // Moves the caret to the start so the box shows the top of the printout, not the
                // end.
                izvestaj.Select(0, 0);
                izvestaj.ScrollToCaret();
            }
            catch (Exception)
            {
                // On error, the text written so far is kept and the error notice is put in front
                // of it, so partial output stays visible.
                stariSadrzaj = izvestaj.Text;
                izvestaj.Clear();
                izvestaj.AppendText("Došlo je do greške u ispisu podataka, moguće je da svi podaci nisu prikazani" + Environment.NewLine);
                izvestaj.AppendText(stariSadrzaj);
                izvestaj.Select(0, 0);
                izvestaj.ScrollToCaret();
            }
        } //ispis podataka o obvezniku i izv.

        //Metoda koja na osnovu indeksa odabranog reda iz grida vrsi punje obveznika podacima iz odabranog reda
        //sadrzi i punjenje polja koje je prethodno bilo izmesanio pri prikazu getDt metodom
        public bool NapuniObveznika(int indxRed, DataGridView evidencijaObveznika)
        {

            // protokol, period and work type code are read one by one so each failure logs its own
            // message; if any fails the method returns false and the field is left null.
            try { protokol = evidencijaObveznika.Rows[indxRed].Cells["protokol"].Value.ToString(); }
            catch (Exception ex)
            {
                GeneralErrorHandler.OperationErrorStack.AddException("FinIzvestaj.NapuniObveznika()", ex);
                GeneralErrorHandler.OperationErrorStack.AddError("   *signal #: FinIzvestaj- Metoda NapuniObveznika() - Neuspešno izvršavanje! -GREŠKA PUNJENJA PROTOKOLA!\n Opis metode: Na osnovu prosleđenog indeksa odabranog reda i grida obveznika, puni objekat obveznika podacima odabranog obveznika iz grida. \n");
                protokol = null; 
                return false;
            }
            try { period = evidencijaObveznika.Rows[indxRed].Cells["vrste_posla_period"].Value.ToString(); }
            catch (Exception ex)
            {
                GeneralErrorHandler.OperationErrorStack.AddException("FinIzvestaj.NapuniObveznika()", ex);
                GeneralErrorHandler.OperationErrorStack.AddError("   *signal #: FinIzvestaj- Metoda NapuniObveznika() - Neuspešno izvršavanje! -GREŠKA PUNJENJA PERIODA!\n Opis metode: Na osnovu prosleđenog indeksa odabranog reda i grida obveznika, puni objekat obveznika podacima odabranog obveznika iz grida. \n");
                period = null; 
                return false;
            }
            try { sifraVrstePosla = evidencijaObveznika.Rows[indxRed].Cells["vrste_posla_sifra"].Value.ToString(); }
            catch (Exception ex)
            {
                GeneralErrorHandler.OperationErrorStack.AddException("FinIzvestaj.NapuniObveznika()", ex);
                GeneralErrorHandler.OperationErrorStack.AddError("   *signal #: FinIzvestaj- Metoda NapuniObveznika() - Neuspešno izvršavanje! -GREŠKA PUNJENJA ŠIFRE VRSTE POSLA!\n Opis metode: Na osnovu prosleđenog indeksa odabranog reda i grida obveznika, puni objekat obveznika podacima odabranog obveznika iz grida. \n");
                sifraVrstePosla = null; 
                return false;
            }

            // Any failure from here on returns false with the fields filled so far keeping their
            // new values and the rest keeping old ones, so the object can mix two rows.
            try
            {
                JIB = evidencijaObveznika.Rows[indxRed].Cells["JIB"].Value.ToString();
                MB = evidencijaObveznika.Rows[indxRed].Cells["MB"].Value.ToString();
                naziv = evidencijaObveznika.Rows[indxRed].Cells["naziv"].Value.ToString();
                ulica = evidencijaObveznika.Rows[indxRed].Cells["ulica"].Value.ToString();
                sifraOpstine = evidencijaObveznika.Rows[indxRed].Cells["opstina_sif_opstine"].Value.ToString();
                sifraDelatnosti = evidencijaObveznika.Rows[indxRed].Cells["djelatnost_sif_djelat"].Value.ToString();
                // The cell is checked through its text, so an empty or DBNull cell leaves velicina
                // unchanged instead of failing the cast; a non-null Value is still needed, or
                // ToString throws.
                if (!String.IsNullOrEmpty(evidencijaObveznika.Rows[indxRed].Cells["velicina"].Value.ToString()))
                    velicina = (int)evidencijaObveznika.Rows[indxRed].Cells["velicina"].Value;
                if (!String.IsNullOrEmpty(evidencijaObveznika.Rows[indxRed].Cells["vlasnistvo"].Value.ToString()))
                    vlasnistvo = evidencijaObveznika.Rows[indxRed].Cells["vlasnistvo"].Value.ToString();
                vecinskiVl = evidencijaObveznika.Rows[indxRed].Cells["vecinski_vlasnik"].Value.ToString();
                telefon = evidencijaObveznika.Rows[indxRed].Cells["tel"].Value.ToString();
                email = evidencijaObveznika.Rows[indxRed].Cells["email"].Value.ToString();
                web_portal = evidencijaObveznika.Rows[indxRed].Cells["web_portal"].Value.ToString();
                ovlastenoLice = evidencijaObveznika.Rows[indxRed].Cells["ovlas_lice"].Value.ToString();
                vrstaAngazmanaOvlL = evidencijaObveznika.Rows[indxRed].Cells["vrsta_angaz_ovlas_lica"].Value.ToString();
                status = evidencijaObveznika.Rows[indxRed].Cells["status"].Value.ToString();

                // Direct casts require the cell to hold exactly Int32 or DateTime; DBNull or
                // another numeric type throws and ends the fill.
                rBrFi = (int)(evidencijaObveznika.Rows[indxRed].Cells["red_br_izvj"].Value);
                statusKontrole = (int)evidencijaObveznika.Rows[indxRed].Cells["status_kontrole"].Value;
                statusUnosa = (int)evidencijaObveznika.Rows[indxRed].Cells["status_unosa"].Value;
                komentar = evidencijaObveznika.Rows[indxRed].Cells["komentar"].Value.ToString();
                godina = evidencijaObveznika.Rows[indxRed].Cells["vrste_posla_godina"].Value.ToString();
                // Parsed from text rather than cast, so this cell may hold any numeric type whose
                // text is an integer.
                idKorisnik = int.Parse(evidencijaObveznika.Rows[indxRed].Cells["korisnici_sifra"].Value.ToString());
                datumUnosa = (DateTime)evidencijaObveznika.Rows[indxRed].Cells["datum"].Value;
                vrstaIspravke = (int)evidencijaObveznika.Rows[indxRed].Cells["vrsta_ispravke"].Value;
                primenjeniStandardi = evidencijaObveznika.Rows[indxRed].Cells["primjenjeni_standardi"].Value.ToString();
                licencaOl = evidencijaObveznika.Rows[indxRed].Cells["licenca_ol"].Value.ToString();
                emailOl = evidencijaObveznika.Rows[indxRed].Cells["email_ol"].Value.ToString();
                telefonOl = evidencijaObveznika.Rows[indxRed].Cells["telefon_ol"].Value.ToString();
                faxOl = evidencijaObveznika.Rows[indxRed].Cells["fax_ol"].Value.ToString();

                stanjeNaDan = (DateTime)evidencijaObveznika.Rows[indxRed].Cells["stanje_na_dan"].Value;
                konsolidovani = evidencijaObveznika.Rows[indxRed].Cells["konsolidovani"].Value.ToString();
                novoosnovano = evidencijaObveznika.Rows[indxRed].Cells["novoosnovano"].Value.ToString();
                sedisteInostranstvo = evidencijaObveznika.Rows[indxRed].Cells["sedisteInostranstvo"].Value.ToString();
                mirovanje = evidencijaObveznika.Rows[indxRed].Cells["mirovanje"].Value.ToString();
                datumPocetkaIzvPerioda = (DateTime)evidencijaObveznika.Rows[indxRed].Cells["datum_pocetka_izv_perioda"].Value;
                // -1 marks a missing status change, so readers can tell it apart from any value
                // stored in the table.
                if (!String.IsNullOrEmpty(evidencijaObveznika.Rows[indxRed].Cells["statusna_promena"].Value.ToString()))
                    statusnaPromena = (int)evidencijaObveznika.Rows[indxRed].Cells["statusna_promena"].Value;
                else
                    statusnaPromena = -1;
                imeKorisnika = evidencijaObveznika.Rows[indxRed].Cells["ime_prezime"].Value.ToString();
                // Only datum_zaprimanja is treated as optional; DBNull is turned into null instead
                // of throwing.
                if(!(evidencijaObveznika.Rows[indxRed].Cells["datum_zaprimanja"].Value == DBNull.Value))
                    datumZaprimanja = (DateTime?)evidencijaObveznika.Rows[indxRed].Cells["datum_zaprimanja"].Value;
                else
                    datumZaprimanja = null;                
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Napuni obveznika " + ex.Message + ex.InnerException + ex.Source + ex.StackTrace);
                GeneralErrorHandler.OperationErrorStack.AddException("FinIzvestaj.NapuniObveznika()", ex);
                GeneralErrorHandler.OperationErrorStack.AddError("   *signal #: FinIzvestaj- Metoda NapuniObveznika() - Neuspešno izvršavanje!\n Opis metode: Na osnovu prosleđenog indeksa odabranog reda i grida obveznika, puni objekat obveznika podacima odabranog obveznika iz grida. \n");                
                return false;
            }

            return true;
        }//NapuniObveznika

        /// <summary>
        /// Binds db_obveznici to the grid and then sets which columns are shown, their order and
        /// headers.
        /// </summary>
        public void NapuniDgvObveznici(DataGridView dgvStanjeRegistra)
        {
            try
            {
                // DataSource is cleared before Rows.Clear, because clearing rows of a data-bound
                // grid throws.
                dgvStanjeRegistra.DataSource = null;
                dgvStanjeRegistra.Rows.Clear();
                dgvStanjeRegistra.Refresh();

                dgvStanjeRegistra.DataSource = db_obveznici.DefaultView;

                DgvObvezniciOdrediPrikaz(dgvStanjeRegistra);
            }
            catch (Exception ex)
            {
                GeneralErrorHandler.OperationErrorStack.AddException("FinIzvestaj.NapuniDgvObveznici()", ex);
                MessageBox.Show("\n\nNeuspešno punjenje tabele obveznika u formi tabelom obveznika iz Registra. \n\n Pokušajte pokrenuti pretragu Registra sa zadatim kriterijumima za željenog obveznika." +
                " Ako opet bude neuspešan prikaz obveznika pregled kontrola i ispravka izveštaja neće biti omogućeni.\n\n" +
                "\n\nObavestite administratora...\n\n\n\nIzuzetak:\n" + GeneralErrorHandler.OperationErrorStack.exceptionDescription,
                    "GREŠKA U IZVRŠAVANJU", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }//NapuniDgvObveznici

        /// <summary>
        /// Same as the overload above, and also shows the number of rows in the label.
        /// </summary>
        public void NapuniDgvObveznici(DataGridView dgvStanjeRegistra, Label lblBrojObveznika)
        {
            try
            {
                dgvStanjeRegistra.DataSource = null;
                dgvStanjeRegistra.Rows.Clear();
                dgvStanjeRegistra.Refresh();

                dgvStanjeRegistra.DataSource = db_obveznici.DefaultView;

                DgvObvezniciOdrediPrikaz(dgvStanjeRegistra);

                // Counts all table rows, not the rows left after any DefaultView filter.
                lblBrojObveznika.Text = "Broj pronadjenih obveznika: " + db_obveznici.Rows.Count;
            }
            catch (Exception ex)
            {
                GeneralErrorHandler.OperationErrorStack.AddException("FinIzvestaj.NapuniDgvObveznici()", ex);
                MessageBox.Show("\n\nNeuspešno punjenje tabele obveznika u formi tabelom obveznika iz Registra. \n\n Pokušajte pokrenuti pretragu Registra sa zadatim kriterijumima za željenog obveznika." +
                " Ako opet bude neuspešan prikaz obveznika pregled kontrola i ispravka izveštaja neće biti omogućeni.\n\n" +
                "\n\nObavestite administratora...\n\n\n\nIzuzetak:\n" + GeneralErrorHandler.OperationErrorStack.exceptionDescription,
                    "GREŠKA U IZVRŠAVANJU", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }//NapuniDgvObveznici2

        /// <summary>
        /// Relies on grid column i matching table column i, which holds only when the grid builds
        /// its columns from db_obveznici in table order.
        /// </summary>
        public void DgvObvezniciOdrediPrikaz(DataGridView dgvStanjeRegistra)
        {
            try
            {
                string[] colNames = WinFunkcije.Dt_colNamesToArray(db_obveznici);
                //moguce(za prikaz)
                string[] headerNaziviKolonaDB = { "", "Protkol", "JIB", "Naziv", "Opština", "Delatnost", "Veličina", "Vrsta posla", "Period", "Vrsta predaje", "Unos izvršio", "Datum unosa", "Komentar" };
                string[] tabelaKolonePrikaza = { "img_StanjeUnosa", "protokol", "JIB", "naziv", "opstina_sif_opstine", "djelatnost_sif_djelat", "velicina", "vrste_posla_sifra", "vrste_posla_period", "vrsta_ispravke", "ime_prezime", "datum", "komentar" };

                for (int i = 0; i < colNames.Length; i++)
                {
                    if (tabelaKolonePrikaza.Contains(colNames[i]) == false)
                        dgvStanjeRegistra.Columns[i].Visible = false;
                    else
                    {
                        dgvStanjeRegistra.Columns[i].Visible = true;
                        // The position in tabelaKolonePrikaza sets the display order, so the
                        // status icon is shown first.
                        dgvStanjeRegistra.Columns[i].DisplayIndex = Array.IndexOf(tabelaKolonePrikaza, colNames[i]);
                        dgvStanjeRegistra.Columns[i].HeaderText = headerNaziviKolonaDB[Array.IndexOf(tabelaKolonePrikaza, colNames[i])];
                    }
                }//for
            }
            catch (Exception ex)
            {
                GeneralErrorHandler.OperationErrorStack.AddException("FinIzvestaj.DgvObvezniciOdrediPrikaz()", ex);
                MessageBox.Show("\n\nDošlo je do greške prilikom određivanja kolona za prikaz tabele obveznika.\n Moguće je da vam sve potrebne kolone nisu prikazane.\n Ukoliko nemate prikazane potrebne kolone (protokol, jib..)za identifikovanje obveznika kog treba odabrati za kontrolu, pokušajte pretražiti Registar po kriterijumu  JIB ili Protokol.\n Ako možete da identifikujete uspešno obveznika ova greška u prikazu se može zanemariti." +
                                "\n\nObavestite administratora...\n\nIzuzetak:\n" + GeneralErrorHandler.OperationErrorStack.exceptionDescription,
                    "GREŠKA U IZVRŠAVANJU", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }//DgvOdrediPrikaz

        /// <summary>
        /// Copies search criteria from the form into the fields; text fields are trimmed, combo
        /// boxes need a selected item or the rest are not read.
        /// </summary>
        public void UzmiKriterijumeIzFrm(WinKorisnik korisnik, TextBox txtProtokol, TextBox txtGodina,
                                    ComboBox cbxPeriod, TextBox txtVrstaPosla, TextBox txtSifraDelatnosti,
                                    TextBox txtSifraOpstine, TextBox txtJib, ComboBox cbxStanjeIzvestaja)
        {
            try
            {
                protokol = txtProtokol.Text.Trim();
                godina = txtGodina.Text.Trim();
                // SelectedItem null throws here, so the fields below this point keep their
                // previous values.
                period = cbxPeriod.SelectedItem.ToString();
                sifraVrstePosla = txtVrstaPosla.Text.Trim();
                sifraDelatnosti = txtSifraDelatnosti.Text.Trim();
                sifraOpstine = txtSifraOpstine.Text.Trim();
                JIB = txtJib.Text.Trim();
                stanjeIzvestajaKojeJeOdabraoKorisnik = cbxStanjeIzvestaja.SelectedItem.ToString().Trim();
            }
            catch (Exception ex)
            {
                GeneralErrorHandler.OperationErrorStack.AddException("FinIzvestaj.UzmiKriterijumeIzFrm", ex);
                MessageBox.Show("\n\nNeuspešno preuzimanje unetih kriterijuma pretrage Registra.\n Pretraga će biti pokrenuta, ali je moguće da neće biti uspešno izvršena ili da svi kriterijumi " +
                                " neće biti uzeti u obzir prilikom pretrage Registra.\n Ako pretraga bude neuspešna pokušajte pretragu Registra po drugim kriterijumima." + 
                                "\n Ako uspete da pronađete željenog obveznika možete zanemariti ovu grešku u izvršavanju.\n" + 
                                "\n Obavestite administratora...\n\n\n\nIzuzetak:\n" + GeneralErrorHandler.OperationErrorStack.exceptionDescription,
                    "GREŠKA U IZVRŠAVANJU", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }//UzmiKriterijumeIzFrm
    }// class WinPreduzece : Preduzece
}
