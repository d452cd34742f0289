/*
 * Drives the WinForms control screen for financial reports. It fills the screen, searches the
 * register of filers, loads the chosen report into a grid, runs controls on it, and steps the user
 * through correction, which means locking, editing, validating, saving and unlocking. Most public
 * entry points reset OperationErrorStack and call ObradaFiALControler, the parameter object or
 * Kontrola, then map the result: 0 shows the connection error, a result rejected by
 * _StanjeOperacije shows a method-specific signal and returns it, and success returns 1.
 * Correction state is held in two places: the caller's ispravka_u_toku flag, passed by ref where
 * it must change, and the exact text of btnIspravka, which IspravkaIzvestaja matches to pick its
 * next step. Pending grid edits must pass DgvIzvestajEndEdit before they are saved, filtered or
 * controlled, and ValidacijaUcitanogFajla checks every row before any control runs.
 */
namespace FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win.Controllers
{
    using FinansijskiIzvestaji.Logika.Controllers;
    using FinansijskiIzvestaji.Logika.Kontrole;
    using FinansijskiIzvestaji.Logika.ModelADO;
    // The client's FinIzvestaj (with its grid members and WinPreduzece filer) is meant here, not ModelADO's.
    using FinIzvestaj = FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win.FinIzvestaj;
    using GeneralErrorHandler;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using System.Data;
    using System.Text.RegularExpressions;


    /// <summary>
    /// Static holder for the screen's logic. The form passes in its controls and its FinIzvestaj
    /// objects on every call, and no instance is ever created. The only state kept between calls is
    /// in the static fields below.
    /// </summary>
    public class KontrolerKI
    {
        /// <summary>
        /// Sentinel meaning that a grid row has no report id. ValidacijaUcitanogFajla starts each
        /// row with this value, and idFi_Validate turns it into the message that the id is empty.
        /// </summary>
        private const int nepostojeciIdIzvestaja = -1;
        /// <summary>
        /// Result flag for ValidacijaUcitanogFajla. It is set to true at the start of each call,
        /// and any failed row check sets it to false. Because checking continues after a failure,
        /// one false stays false for the rest of the run.
        /// </summary>
        private static bool validan;
        /// <summary>
        /// Holds the VrsteIzvestaja rows for the id of the row being checked.
        /// ValidacijaUcitanogFajla refreshes it for every row and reads only the first match's
        /// column list.
        /// </summary>
        static DataRow[] dr_vrsteIzvestaja = null;

        /// <summary>
        /// Initialises the logged-in user and then adapts the form to that user. It returns 0 on a
        /// connection failure and 215 on a rejected result or an exception, after showing the
        /// matching message. It returns 1 once the restrictions are applied and the labels are
        /// filled.
        /// </summary>
        public static int InicijalizujKorisnika(WinKorisnik korisnik,  Label lblUserName,  Label lblHeaderVrstaKorisnika,  Label lblOpstine,  Label lblOvlastenja,
            TextBox txtSifraOpstine, Button btnSifrarnikOpstina)
        {
            // Clears errors left by earlier operations, so the error form shown for signal 215
            // lists only what happened during this initialisation.
            OperationErrorStack.Reset();
            // The user object must be filled here before UvediRestrikcije and NapuniFormu read
            // from it. A failure at this point returns before the form controls are touched.
            int rezultat = ObradaFiALControler.InicijalizujKorisnika(korisnik);
            if (rezultat == 0)
            {
                PrikazGreske(0);
                return 0;
            }
            if (!ObradaFiALControler._StanjeOperacije(rezultat))
            {
                PrikazGreske(215);
                return 215;
            }
            try
            {
                // Restrictions are applied to the municipality code box and its lookup button
                // before the labels are filled. An exception from either call is recorded under
                // this method's name and reported as signal 215, so the form may be left partly
                // adapted.
                korisnik.UvediRestrikcije(txtSifraOpstine, btnSifrarnikOpstina);
                korisnik.NapuniFormu(lblUserName, lblHeaderVrstaKorisnika, lblOpstine, lblOvlastenja);
            }
            catch (Exception ex)
            {
                OperationErrorStack.AddException("KontrolerKI.InicijalizujKorisnika()", ex);
                PrikazGreske(215);
                return 215;
            }
            
            return 1;
        }

        /// <summary>
        /// Fills the control screen for its first display. ObradaFiALControler.NapuniFormuKontrola
        /// loads the period and the default register state, then the three combos and the filer
        /// grid are filled from static lists and from the loaded filer. It returns 0, 217 or 1.
        /// </summary>
        public static int NapuniFormu(WinKorisnik korisnik,
                  TextBox txtProtokol,  TextBox txtGodina,  ComboBox cbxPeriod,  TextBox txtVrstaPosla,  TextBox txtSifraDelatnosti,  TextBox txtSifraOpstine,  TextBox txtJib,
                   ComboBox cbxStanjeIzvestaja,  ComboBox cbxVrstaKontrole,
                  DataGridView dgvStanjeRegistra,  Label lblBrojObveznika)
        {
            // Starts a fresh error stack so that signal 217 reports only this fill.
            OperationErrorStack.Reset();

            // Both objects are created empty and passed to NapuniFormuKontrola to be filled. Only
            // the filer of obvznikIzvestaj is read afterwards, to fill the grid.
            WinIzvestajniPeriod wIzvPeriod = new WinIzvestajniPeriod();
            FinIzvestaj obvznikIzvestaj = new FinIzvestaj();
            // Nothing on the form is filled until this call succeeds. On 0 or on a rejected
            // result, the combos and the grid keep whatever they held before.
            int rez3 =ObradaFiALControler.NapuniFormuKontrola(wIzvPeriod, obvznikIzvestaj,  korisnik);
            if (rez3 == 0)
            {
                PrikazGreske(0);
                return 0;
            }
            if (!ObradaFiALControler._StanjeOperacije(rez3))
            {
                PrikazGreske(217);
                return 217;
            }
            //pun combo box vrste kontrola
            Kontrola.NapuniKombo(cbxVrstaKontrole);
            //pun combo box izvestajnih perioda
            WinIzvestajniPeriod.NapuniKombo(cbxPeriod);
            //pun combobox stanja izvestaja
            WinStatusObradeFinansijskogIzvestaja.NapuniKomboStanjaIzvestaja(cbxStanjeIzvestaja);
            //pun grid svim obveznicima
            ((WinPreduzece)obvznikIzvestaj.obveznik).NapuniDgvObveznici(dgvStanjeRegistra);
            // The count is read after NapuniDgvObveznici has filled the grid, so it reflects the
            // rows just loaded. The label is aligned left here because PretraziRegistar centres it
            // while a search runs.
            lblBrojObveznika.TextAlign = ContentAlignment.MiddleLeft;
            lblBrojObveznika.Text = "   Broj pronađenih obveznika nad kojima je započeta ispravka u odabranom periodu:      " + dgvStanjeRegistra.Rows.Count.ToString();
            return 1;
        }

        public static int PretraziRegistar(WinKorisnik korisnik,
                TextBox txtProtokol,  TextBox txtGodina,  ComboBox cbxPeriod,  TextBox txtVrstaPosla,  TextBox txtSifraDelatnosti,  TextBox txtSifraOpstine,  TextBox txtJib,
                 ComboBox cbxStanjeIzvestaja,
                  DataGridView dgvStanjeRegistra,  Label lblBrojObveznika)
        {
            OperationErrorStack.Reset();

            // A new FinIzvestaj is used for each search. UzmiKriterijumeIzFrm copies the search
            // boxes and combos into its filer object, which PretraziObveznike then uses as the
            // query criteria.
            FinIzvestaj obvznikIzvestaj = new FinIzvestaj();
            ((WinPreduzece)obvznikIzvestaj.obveznik).UzmiKriterijumeIzFrm(korisnik, txtProtokol, txtGodina, cbxPeriod, txtVrstaPosla, txtSifraDelatnosti, txtSifraOpstine, txtJib, cbxStanjeIzvestaja);

            // The label is switched to red bold text with a progress message. Refresh is called
            // right away because the search that follows blocks the UI thread; without it, the
            // label would not repaint until the search had finished.
            lblBrojObveznika.ForeColor = Color.Red;
            lblBrojObveznika.TextAlign = ContentAlignment.MiddleCenter;
            lblBrojObveznika.Font = new Font(lblBrojObveznika.Font, FontStyle.Bold);
            lblBrojObveznika.Text = "Pretraga Registra u toku ...";
            lblBrojObveznika.Refresh();

            // Searches the register with the criteria now held in obvznikIzvestaj. A 0 result
            // returns straight away with the connection message.
            int rez3 =ObradaFiALControler.PretraziObveznike(obvznikIzvestaj, korisnik);
            if (rez3 == 0)
            {
                PrikazGreske(0);
                return 0;
            }
            if (!ObradaFiALControler._StanjeOperacije(rez3))
            {
                // On a rejected search result, the label text is replaced with a failure note and
                // repainted before the modal error form opens for signal 219.
                lblBrojObveznika.Text = "Neuspešna pretraga Registra zbog programske greške, pokušajte sa drugim kriterijumima.";
                lblBrojObveznika.Refresh();
                PrikazGreske(219);
                return 219;
            }
            else
            {
                // Colour and weight go back to black regular before the grid is refilled. The
                // NapuniDgvObveznici overload that takes the label writes the new count into it.
                lblBrojObveznika.ForeColor = Color.Black;
                lblBrojObveznika.Font = new Font(lblBrojObveznika.Font, FontStyle.Regular);
                ((WinPreduzece)obvznikIzvestaj.obveznik).NapuniDgvObveznici(dgvStanjeRegistra, lblBrojObveznika);
            }
            return 1;
        }

        /// <summary>
        /// Copies the filer from grid row indxRed into fi and writes its details into
        /// txtOdabraniIzvestaj. It always returns 1. Problems are only reported: with a note in the
        /// text box when the fill fails, and with signal 221 when a key field is missing.
        /// </summary>
        public static int UzmiOdabranogObveznika(FinIzvestaj fi, int indxRed,  TextBox txtOdabraniIzvestaj, DataGridView dgvStanjeRegistra)
        {
            OperationErrorStack.Reset();

            // The box is cleared first, so a fill warning appears above the details written by
            // IspisiOdabraniFI.
            txtOdabraniIzvestaj.Clear();

            // The return value only decides whether the warning line is written. The details are
            // printed either way from whatever was filled.
            bool statPunjenja = ((WinPreduzece)fi.obveznik).NapuniObveznika(indxRed, dgvStanjeRegistra);
            if (!statPunjenja)
                txtOdabraniIzvestaj.AppendText("   !!!NAPOMENA: Došlo je do greške prilikom punjenja podataka, moguće je da nisu ispisani svi podaci!" + Environment.NewLine);

            ((WinPreduzece)fi.obveznik).IspisiOdabraniFI(txtOdabraniIzvestaj);

            // These three fields are needed later. PregledIzvestaja and PokreniKontroluObveznik
            // compare protokol, and they load parameters by business type, period and year. A
            // missing value is reported here and does not stop the selection.
            if (fi.obveznik.protokol == null || fi.obveznik.period == null || fi.obveznik.sifraVrstePosla == null)
            {
                PrikazGreske(221);
            }
            return 1;
        }

        /// <summary>
        /// Shows the report of the filer selected in the register (obv) in the report grid held by
        /// fi. If fi already shows the same protocol and a correction is running, it only reloads
        /// that report after the user confirms. Otherwise it copies the filer into fi, resets the
        /// correction buttons, loads the parameters and the report, and shows it. It returns 0, 223
        /// or 1.
        /// </summary>
        public static int PregledIzvestaja(DataGridView dgvIzvestaj, FinIzvestaj fi, FinIzvestaj obv, 
            ComboBox cbxVrsteIzvestaja,  Label lblObveznik, SplitContainer sk,
             TextBox txtRezultatKontrole,  string textRezultat, 
             Button btnIspravka,  Button btnSacuvaj,  Button btnPonistiIzmene,  Button btnIzlazIspravka,
             Button btnObrisiRed, bool ispravka_u_toku, ComboBox cbxVrstaKontrole, Button button1)
        {
            OperationErrorStack.Reset();

            // The sub-report combo is set to the full report before anything else, because both
            // branches below display the full report.
            cbxVrsteIzvestaja.SelectedItem = "Kompletan finansijski izveštaj";
            // Button images are read by resource name from FrmKontrola's resources, such as
            // "nastavkUnosa.Image" and "btnIspravka.Image".
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmKontrola));
            //prvo vrsimo proveru da li je u pitanju isti izvestaj 
            //ako jeste i ispravka je u toku, azuriramo izvestaj ispravkom u toku

            if (fi.obveznik.protokol != null)
            {
                // fi.protokol is null-checked above, so CompareTo is called on a real string. If
                // obv's protocol is null, String.CompareTo(null) returns a positive value, so the
                // reports count as different and the full load below runs.
                if (fi.obveznik.protokol.CompareTo(obv.obveznik.protokol) == 0 && ispravka_u_toku == true)
                {
                    // The default button is the second one (No), so pressing Enter keeps the
                    // current edits. Choosing No returns 1 with nothing on the form changed.
                    if (MessageBox.Show("   Već ste započeli ispravku ovog izveštaja.\n" +
                        "   Pokretanjem ponovnog pregleda ovog izveštaja biće vam prikazana verzija izvrštaja koja je sačuvana u Registru.\n\n     *Ukoliko niste sačuvali prethodno vršene izmene izveštaja, izmene će biti poništene!\n     *Prikaz rezultata vršenja kontrole će biti poništen!\n\n    Da li želite da ponovo preuzmete izveštaj?", "UPOZORENJE", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        return 1;

                    // textRezultat, the earlier control output held by the caller, is put back in
                    // the result box before the reload.
                    txtRezultatKontrole.Text = textRezultat;

                    // Reloads fi from the register. The confirmation text warns that unsaved edits
                    // are lost by this reload.
                    int rezultat = ObradaFiALControler.VratiIzvestaj(fi);
                    if (rezultat == 0)
                    {
                        PrikazGreske(0);
                        return 0;
                    }
                    if (!ObradaFiALControler._StanjeOperacije(rezultat))
                    {
                        PrikazGreske(223);
                        return 223;
                    }

                    // ispravka_u_toku is still true on this path, so the full report is shown in
                    // edit mode. The stored error colours are cleared because the reloaded data no
                    // longer matches the earlier control's markings.
                    fi.PrikaziPodIzvestaj("Kompletan finansijski izveštaj", dgvIzvestaj, ispravka_u_toku);
                    sk.Refresh();
                    // dtObojeneCelije can be null. InitIspravka sets it to null when a correction
                    // starts.
                    if (fi.dtObojeneCelije != null) fi.dtObojeneCelije.Clear();
                    return 1;
                }
            }
            //ako nije isti izvestaj
            //sacuvaj rezultat prethodne kontrole (ako nije isti izvestaj njih vise nema u gridu a rezultat prikazan u posebnom txtRezultatKontrole)
            txtRezultatKontrole.Text = textRezultat;
            //sakrij dugmad za ispravku izvestaja
            btnSacuvaj.Visible = false;
            // The correction buttons are hidden, including button1, which InitIspravka shows.
            // ispravka_u_toku is passed by value here, so this method cannot clear the caller's
            // flag; only the buttons change.
            btnPonistiIzmene.Visible = false;
            btnIzlazIspravka.Visible = false;
            btnObrisiRed.Visible = false;
            button1.Visible = false;
            //oslobodi mehanizam filtriranja
            if (dgvIzvestaj.DataSource != null)
                ((BindingSource)dgvIzvestaj.DataSource).Filter = null;
            //resetuj stanje iz novog izvestaja na iz starog i resetuj finalni prikazni 
            fi.obveznik.NapuniObveznika(obv.obveznik);

            // Colours stored from the previous report's control are cleared, so FiltrirajIzvestaj
            // will not reapply them to this report.
            if (fi.dtObojeneCelije != null) fi.dtObojeneCelije.Clear();

            // The entry status selects the text on btnIspravka, and IspravkaIzvestaja later
            // matches that text exactly. A status of 0 gives "Početak ispravke", 1 gives "...
            // Nastavak ispravke" and 2 gives "...Nastavak unosa". Any other non-zero status keeps
            // the button's earlier text but still gets the continue image.
            if (fi.obveznik.statusUnosa != 0)
            {
                if (fi.obveznik.statusUnosa == 1)
                {
                    // The leading dots and the single space must stay exactly as written, because
                    // IspravkaIzvestaja compares against this literal.
                    btnIspravka.Text = "... Nastavak ispravke";
                }
                if (fi.obveznik.statusUnosa == 2)
                {
                    btnIspravka.Text = "...Nastavak unosa";
                }

                // The continue image is shared by the continue-correction state and the
                // continue-entry state.
                btnIspravka.Image = (Image)resources.GetObject("nastavkUnosa.Image");
                btnIspravka.ImageAlign = ContentAlignment.MiddleLeft;
            }
            else
            {
                // The text for a report with no correction begun. IspravkaIzvestaja treats it as
                // the request to start a correction.
                btnIspravka.Text = "Početak ispravke";
                btnIspravka.Image = (Image)resources.GetObject("btnIspravka.Image");
                btnIspravka.ImageAlign = ContentAlignment.MiddleLeft;
            }
            // JIB and name are joined with a carriage return for the filer label.
            lblObveznik.Text = fi.obveznik.JIB + "\r" + fi.obveznik.naziv;
            //inicijalizacija parametara
            int rez = fi.parametriPo_VrstiPosla_Godini_Periodu.InicijalizujParametreKontrola(fi.obveznik.sifraVrstePosla, 
                fi.obveznik.period, fi.obveznik.godina);
            // Parameters for the report's business type, period and year are loaded before the
            // report itself. A 0 result returns 0 here without any message from this method.
            if (rez == 0)
            {
                return 0;
            }
            // Parameter results are checked with OpstaKontrola._StanjeOperacije. Report data calls
            // below are checked with ObradaFiALControler's check.
            if (!OpstaKontrola._StanjeOperacije(rez))
            {
                PrikazGreske(223);
                return 223;
            }
            // Builds the report table layout from the loaded parameters. This sets the two flags
            // read next: whether the parameters parsed, and whether a source table is defined.
            fi.parametriPo_VrstiPosla_Godini_Periodu.DefinisiTabeluKontrole("tabelaIzvestaja", "defKolonaIzvestaja");
            // A parse failure is a program error (signal 223). A missing source table, checked
            // after it, gets its own warning without the error form.
            if (!fi.parametriPo_VrstiPosla_Godini_Periodu.bool_uspesnoParsiranjeParametara)
            {
                PrikazGreske(223);
                return 223;
            }
            if (!fi.parametriPo_VrstiPosla_Godini_Periodu.bool_postojiKontrola)
            {
                // The warning names the business type and period. The method then returns 223
                // without calling PrikazGreske, so no error form opens.
                MessageBox.Show("\n\n   Za ovu vrstu posla i period u parametrima nije definisana izvorna tabela izveštaja (naziv tabele u bazi u kojoj se čuvaju izveštaji)!  \n   Moguće je ili da tabela uopšte ne postoji u bazi, ili da postoji a da njen naziv nije upisan kao parametar.\n\n  Pregled izveštaja za vrstu posla: " + fi.obveznik.sifraVrstePosla + " i period " + fi.obveznik.period + " nije moguć sve dok se ne definiše izvor dobavljanja izveštaja. \n\n   OBAVESTITE ADMINISTRATORA!", "OBAVEŠTENJE", MessageBoxButtons.OK, MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
                return 223;
            }

            // The sub-report list depends on year, period and business type, so it is rebuilt for
            // every newly opened report.
            WinVPIzvestaji.NapuniKomboVrsteIzvestaja(cbxVrsteIzvestaja, fi.obveznik.godina, fi.obveznik.period, fi.obveznik.sifraVrstePosla);

            // "Sve" selects every kind of control for the next run.
            cbxVrstaKontrole.SelectedItem = "Sve";

            // Report data is fetched only after the parameters are valid. It is then shown through
            // the view layout and the full-report filter.
            int rezultatVratiIzvestaj = ObradaFiALControler.VratiIzvestaj(fi);
            if (rezultatVratiIzvestaj == 0)
            {
                PrikazGreske(0);
                return 0;
            }
            if (!ObradaFiALControler._StanjeOperacije(rezultatVratiIzvestaj))
            {
                PrikazGreske(223);
                return 223;
            }
            else
            {
                // The grid is set up for plain viewing first. PrikaziPodIzvestaj then shows the
                // full report, in edit mode only if the caller's flag is still true.
                fi.SetDgvFinIzvestaj_pregled(dgvIzvestaj);
                fi.PrikaziPodIzvestaj("Kompletan finansijski izveštaj", dgvIzvestaj, ispravka_u_toku);
                sk.Refresh();

            }
            
            return 1;
        }

        /// <summary>
        /// Opens the selected filer's report, starts a correction on it and runs every control on
        /// the full report, in one step. The re-open case mirrors PregledIzvestaja, but it also
        /// controls the reloaded report. ispravka_u_toku is by ref so that InitIspravka can set the
        /// caller's flag. It returns 0, 225 or 1, and returns 1 early when the user declines or
        /// when row validation fails.
        /// </summary>
        public static int PokreniKontroluObveznik(DataGridView dgvIzvestaj, FinIzvestaj fi, FinIzvestaj obveznik,
             TextBox txtRezultatKontrole,  ComboBox vrsteKontrole,  ComboBox cbxVrsteIzvestaja, 
             Label lblObveznik, SplitContainer sk, Button btnIspravka,  Button btnSacuvaj,  Button btnPonistiIzmene,  
             Button btnIzlazIspravka,  Button btnObrisiRed, ref bool ispravka_u_toku, 
             ComboBox cbxVrstaKontrole, WinKorisnik korisnik, Button button1)
        {
            OperationErrorStack.Reset();

            int rezultat;
            // The run is fixed to all controls on the full report, whatever the combos showed. The
            // combos are set to match further down.
            string kriterijumVrsteKontrole = "Sve";
            string kriterijumIzvestaj = "Kompletan finansijski izveštaj";
            
            // One Kontrola object serves the single control run on whichever path is taken.
            Kontrola ObvKont = new Kontrola();

            if (fi.obveznik.protokol != null)
            {
                // Same protocol with a correction running: the report is reloaded and controlled
                // without locking it again or reinitialising the correction buttons.
                if (fi.obveznik.protokol.CompareTo(obveznik.obveznik.protokol) == 0 && ispravka_u_toku == true)
                {
                    if (MessageBox.Show("   Već ste započeli ispravku ovog izveštaja.\n" +
                        "   Pokretanjem ponovnog pregleda i kontrole ovog izveštaja biće vam prikazana verzija izvrštaja koja je sačuvana u Registru i nad njom će biti pokrenuta kontrola.\n\n     *Ukoliko niste sačuvali prethodno vršene izmene izveštaja, izmene će biti poništene!\n     *Prikaz rezultata prethodnog vršenja kontrole će biti poništen!\n\n    Da li želite da ponovo preuzmete izveštaj i nad njim pokrenete kontrolu?", "UPOZORENJE", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        return 1;

                    // The old output is cleared and repainted before the reload and the long
                    // control run, so the user does not read stale results.
                    txtRezultatKontrole.Clear();
                    txtRezultatKontrole.Refresh();
                    // Both combos are made to match the fixed criteria, so later filtering starts
                    // from the full report and all controls.
                    cbxVrsteIzvestaja.SelectedItem = "Kompletan finansijski izveštaj";
                    cbxVrstaKontrole.SelectedItem = "Sve";
                    // Reloads the saved report from the register. The confirmation text says this
                    // discards unsaved edits.
                    rezultat = ObradaFiALControler.VratiIzvestaj(fi);
                    if (rezultat == 0)
                    {
                        PrikazGreske(0);
                        return 0;
                    }
                    if (!ObradaFiALControler._StanjeOperacije(rezultat))
                    {
                        PrikazGreske(225);
                        return 225;
                    }

                    // The reloaded full report is shown in edit mode, because ispravka_u_toku is
                    // true on this path.
                    fi.PrikaziPodIzvestaj(kriterijumIzvestaj, dgvIzvestaj, ispravka_u_toku);
                    sk.Refresh();
                    if(fi.dtObojeneCelije != null) fi.dtObojeneCelije.Clear();

                    // The start and end timestamps bracket the control output written by
                    // KontrolisiKontroler into the same box.
                    txtRezultatKontrole.AppendText(
                        Environment.NewLine + "POČETAK: " + DateTime.Now + Environment.NewLine + Environment.NewLine);
                    // Row validation writes its errors to the result box and colours the bad rows.
                    // The control is then skipped and 1 is returned, because the problem has
                    // already been shown.
                    if (!ValidacijaUcitanogFajla(fi, dgvIzvestaj, txtRezultatKontrole))
                        return 1;

                    // Runs all controls on fi.dbIzvestaj with the report's business type, period
                    // and year. The mirovanje flag is taken from the selected filer, obveznik.
                    rezultat = ObvKont.KontrolisiKontroler(fi.obveznik.sifraVrstePosla, fi.obveznik.period, fi.obveznik.godina, 
                        fi.dbIzvestaj, txtRezultatKontrole, kriterijumVrsteKontrole, kriterijumIzvestaj, dgvIzvestaj, obveznik.obveznik.mirovanje);
                    
                    txtRezultatKontrole.AppendText(
                        Environment.NewLine + Environment.NewLine + "KRAJ: " + DateTime.Now + Environment.NewLine);
                    // A 0 result from the control returns 0 without a message from this method.
                    if (rezultat == 0)
                    {
                        return 0;
                    }
                    // A rejected control result gives signal 225. On success, the cell colours set
                    // by the control are stored by DgvUzmiBojeGreske.
                    if (!Kontrola._StanjeOperacije(rezultat))
                    {
                        PrikazGreske(225);
                        return 225;
                    }

                    // Stores the error colours now in the grid, so FiltrirajIzvestaj can restore
                    // them through VratiBojeGreske when another sub-report is selected.
                    fi.DgvUzmiBojeGreske(dgvIzvestaj);

                    return 1;
                }
            }
            //if ih ne zadovoljava, onda
            if (dgvIzvestaj.DataSource != null)
                ((BindingSource)dgvIzvestaj.DataSource).Filter = null;

            // A different report: the selected filer's data is copied into fi, replacing what was
            // shown before. Everything below reads from fi.obveznik.
            fi.obveznik.NapuniObveznika(obveznik.obveznik);

            if(fi.dtObojeneCelije != null) fi.dtObojeneCelije.Clear();

            // The filer label is updated as soon as fi holds the new filer, before any server call
            // can fail.
            lblObveznik.Text = fi.obveznik.JIB + "\r" + fi.obveznik.naziv;

            //inicijalizacija parametara
            rezultat = fi.parametriPo_VrstiPosla_Godini_Periodu.InicijalizujParametreKontrola(fi.obveznik.sifraVrstePosla, 
                fi.obveznik.period, fi.obveznik.godina);
            // The same parameter loading and checks as in PregledIzvestaja, reported under signal
            // 225 instead of 223.
            if (rezultat == 0)
            {
                return 0;
            }
            if (!OpstaKontrola._StanjeOperacije(rezultat))
            {
                PrikazGreske(225);
                return 225;
            }
            // Defines the table layout. The parse flag and the source-table flag read next are set
            // by this call.
            fi.parametriPo_VrstiPosla_Godini_Periodu.DefinisiTabeluKontrole("tabelaIzvestaja", "defKolonaIzvestaja");

            if (!fi.parametriPo_VrstiPosla_Godini_Periodu.bool_uspesnoParsiranjeParametara)
            {
                PrikazGreske(225);
                return 225;
            }
            // No source table is defined for this business type and period. The user is warned and
            // the method returns 225 with no error form.
            if (!fi.parametriPo_VrstiPosla_Godini_Periodu.bool_postojiKontrola)
            {
                MessageBox.Show("\n\n   Za ovu vrstu posla i period u parametrima nije definisana izvorna tabela izveštaja (naziv tabele u bazi u kojoj se čuvaju izveštaji)!  \n   Moguće je ili da tabela uopšte ne postoji u bazi, ili da postoji a da njen naziv nije upisan kao parametar.\n\n  Pregled izveštaja za vrstu posla: " + fi.obveznik.sifraVrstePosla + " i period " + fi.obveznik.period + " nije moguć sve dok se ne definiše izvor dobavljanja izveštaja. \n\n   OBAVESTITE ADMINISTRATORA!", 
                    "OBAVEŠTENJE", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return 225;
            }

            // Rebuilds the sub-report list for the new filer's year, period and business type.
            WinVPIzvestaji.NapuniKomboVrsteIzvestaja(cbxVrsteIzvestaja, fi.obveznik.godina, fi.obveznik.period, fi.obveznik.sifraVrstePosla);

            //prikaz selektovanog
            cbxVrstaKontrole.SelectedItem = "Sve";

            // Requests the correction on fi before the grid is filled. Unlike PregledIzvestaja, no
            // VratiIzvestaj call follows; the grid is shown from fi right after this succeeds.
            int rez = ObradaFiALControler.ZapocniIspravku(fi, korisnik);
            if (rez == 0)
            {
                PrikazGreske(0);
                return 0;
            }
            if (!ObradaFiALControler._StanjeOperacije(rez))
            {
                PrikazGreske(225);
                return 225;
            }
            else
            {
                // Sets the viewing layout and shows the full report. InitIspravka then switches
                // the grid to edit mode if the report is free.
                fi.SetDgvFinIzvestaj_pregled(dgvIzvestaj);
                fi.PrikaziPodIzvestaj(kriterijumIzvestaj, dgvIzvestaj, ispravka_u_toku);

                // InitIspravka sets ispravka_u_toku to true only when the report is not locked by
                // another user. When it is locked, the flag goes false and a warning is shown, and
                // the control below still runs on the read-only report.
                InitIspravka(txtRezultatKontrole, dgvIzvestaj, fi, btnIspravka, btnSacuvaj, ref ispravka_u_toku,
                btnPonistiIzmene, btnIzlazIspravka, kriterijumIzvestaj, btnObrisiRed, button1);

                // Both repaints come after InitIspravka, so the edit-mode grid and the buttons
                // appear before the control starts.
                dgvIzvestaj.Refresh();
                sk.Refresh();

                // This clears the "POKRENITE KONTROLU..." prompt written by InitIspravka, so the
                // output starts with the POČETAK line.
                txtRezultatKontrole.Clear();
                txtRezultatKontrole.Refresh();

                txtRezultatKontrole.AppendText(
                        Environment.NewLine + "POČETAK: " + DateTime.Now + Environment.NewLine + Environment.NewLine);
                // Invalid rows stop the run after being listed and coloured. The correction set up
                // above stays active.
                if (!ValidacijaUcitanogFajla(fi, dgvIzvestaj, txtRezultatKontrole))
                    return 1;

                // This path passes fi's own mirovanje flag, which NapuniObveznika has just copied
                // from the selected filer.
                rezultat = ObvKont.KontrolisiKontroler(fi.obveznik.sifraVrstePosla, fi.obveznik.period, fi.obveznik.godina, fi.dbIzvestaj, txtRezultatKontrole, kriterijumVrsteKontrole, kriterijumIzvestaj, dgvIzvestaj, fi.obveznik.mirovanje);
                txtRezultatKontrole.AppendText(
                        Environment.NewLine + Environment.NewLine + "KRAJ: " + DateTime.Now + Environment.NewLine);
                if (rezultat == 0)
                {
                    return 0;
                }
                if (!Kontrola._StanjeOperacije(rezultat))
                {
                    PrikazGreske(225);
                    return 225;
                }

                // Stores the new error colours so they survive sub-report filtering until the next
                // control run.
                fi.DgvUzmiBojeGreske(dgvIzvestaj);
            }
            
            return 1;
        }
     
         
        /// <summary>
        /// Runs the kinds of control picked in vrsteKontrole on the sub-report picked in
        /// cbxVrsteIzvestaja. During a correction, a pending edit must validate first. It returns 0
        /// on an invalid edit or a 0 control result, 227 on a rejected result, and 1 otherwise,
        /// including when row validation fails.
        /// </summary>
        public static int PokreniKontroluIzvestaj(DataGridView dgvIzvestaj, FinIzvestaj fi, 
            TextBox txtRezultatKontrole,  ComboBox vrsteKontrole,  ComboBox cbxVrsteIzvestaja, bool ispravka_u_toku)
        {
            OperationErrorStack.Reset();

            if (ispravka_u_toku)
            {
                // A pending cell or row edit is validated and committed, so the control sees it in
                // dbIzvestaj. When it fails, the validation methods have already shown their
                // message, so this returns 0 without another.
                if (!DgvIzvestajEndEdit(dgvIzvestaj, fi))
                {
                    return 0;
                }
            }
            // Only the displayed sub-report's colours are reset. Colours from the previous run
            // would otherwise mix with the new marks.
            fi.DgvIzvestajResetBoje(dgvIzvestaj, cbxVrsteIzvestaja.SelectedItem.ToString());

            //selektovana vrsta kontrole
            string kriterijumVrsteKontrole = vrsteKontrole.SelectedItem.ToString();

            //selektovan vrsta izvestaja
            string kriterijumVrsteizvestaja= cbxVrsteIzvestaja.SelectedItem.ToString();

            // A new Kontrola for each run, so nothing carries over from earlier runs.
            Kontrola ObvKont = new Kontrola();

            txtRezultatKontrole.Clear();
            txtRezultatKontrole.Refresh();
            // Unlike PokreniKontroluObveznik, the KRAJ line is written only after a successful
            // run, once the colours are stored.
            txtRezultatKontrole.AppendText("POČETAK: " + DateTime.Now + Environment.NewLine);
            // Invalid rows are listed and coloured, and the control is skipped with a return of 1.
            if (!ValidacijaUcitanogFajla(fi, dgvIzvestaj, txtRezultatKontrole))
                return 1;
            
            // The sub-report name and control kind come from the combos as their display strings,
            // the same strings PokreniKontroluObveznik passes as literals.
            int rezultat = ObvKont.KontrolisiKontroler(fi.obveznik.sifraVrstePosla, fi.obveznik.period, fi.obveznik.godina, 
                fi.dbIzvestaj,txtRezultatKontrole, kriterijumVrsteKontrole, kriterijumVrsteizvestaja, dgvIzvestaj, fi.obveznik.mirovanje);

            if (rezultat == 0)
            {
                return 0;
            }
            if (!Kontrola._StanjeOperacije(rezultat))
            {
                PrikazGreske(227);
                return 227;
            }

            // Saves the marks for later filtering before the end timestamp is written.
            fi.DgvUzmiBojeGreske(dgvIzvestaj);
            txtRezultatKontrole.AppendText(Environment.NewLine + Environment.NewLine + "KRAJ: " + DateTime.Now + Environment.NewLine);
            return 1;
        }

        /// <summary>
        /// Switches the grid to the sub-report picked in cbxVrsteIzvestaja. During a correction, a
        /// pending edit must validate first. Stored error colours are reapplied and rows without an
        /// AOP are removed. It always returns 1.
        /// </summary>
        public static int FiltrirajIzvestaj( ComboBox cbxVrsteIzvestaja,  DataGridView dgvIzvestaj, 
            FinIzvestaj izvestaj,  Label lblFinIzvestaj, bool ispravka_u_toku)
        {
            OperationErrorStack.Reset();

            if (ispravka_u_toku)
            {
                // When the pending edit is invalid, the combo is set back to the sub-report still
                // shown (odabrani_deoFI), so the selection and the grid stay in step.
                if (!DgvIzvestajEndEdit(dgvIzvestaj, izvestaj))
                {
                    cbxVrsteIzvestaja.SelectedItem = izvestaj.odabrani_deoFI;
                    return 1;
                }
            }
            //ako se klikne na novu vrstu finansijskog izvestaja moraju se kreirati nove kolone (vidljive)
            //ali bitno je sacuvati izvestaj prethodnog filtriranja ako su vrseni u tom izvestaju unosi
         
            izvestaj.odabrani_deoFI = cbxVrsteIzvestaja.SelectedItem.ToString();

            // The heading label shows the sub-report's name in upper case.
            lblFinIzvestaj.Text = cbxVrsteIzvestaja.SelectedItem.ToString().ToUpper();

            // Shows the sub-report. ispravka_u_toku decides whether the grid is editable.
            izvestaj.PrikaziPodIzvestaj(cbxVrsteIzvestaja.SelectedItem.ToString(), dgvIzvestaj, ispravka_u_toku);

            // Colours stored by DgvUzmiBojeGreske after the last control are painted back, since
            // the filter rebuilds the visible rows.
            izvestaj.VratiBojeGreske(dgvIzvestaj);

            // Removes grid rows with an empty AOP. The comment on IzbaciPrazneRedove ties this to
            // rows sent for deletion.
            IzbaciPrazneRedove(dgvIzvestaj, izvestaj);
            
            dgvIzvestaj.Refresh();

            return 1;
        }

        #region Ispravke izvestaja

        /// <summary>
        /// A state machine driven by btnIspravka.Text. "Početak ispravke", "... Nastavak ispravke"
        /// and "...Nastavak unosa" each lock the report through ZapocniIspravku and enter edit
        /// mode; the last asks first, because the report is being taken over from an operator.
        /// "Kraj ispravke" validates, saves, reruns all controls and closes the correction with a
        /// validity status. Any other text does nothing and returns 1.
        /// </summary>
        public static int IspravkaIzvestaja(DataGridView dgvIzvestaj, WinKorisnik korisnik, FinIzvestaj prikazaniIzvestaj,
           Button btnIspravka,  Button btnSacuvaj, ComboBox cbxVrsteIzvestaja, ref bool ispravka_u_toku,
            Button btnPonistiIzmene,  Button btnIzlazIspravka,  TextBox txtRezultatKontrole, Button btnObrisiRed, Button button1)
        {
            OperationErrorStack.Reset();

            // The displayed sub-report name is passed to InitIspravka, so edit mode applies to
            // what the grid shows now.
            string vrstaIzvestaja = cbxVrsteIzvestaja.SelectedItem.ToString();
            int rezultat=0;

            // The texts compared here must match, character for character, those set by
            // PregledIzvestaja, InitIspravka and KrajIspravka.
            if (btnIspravka.Text.CompareTo("Početak ispravke") == 0)
            {
                // Locks the report for this user. If InitIspravka finds it locked by someone else,
                // the grid stays read-only.
                rezultat = ObradaFiALControler.ZapocniIspravku(prikazaniIzvestaj, korisnik);
                if (rezultat == 0)
                {
                    PrikazGreske(0);
                    return 0;
                }
                if (!ObradaFiALControler._StanjeOperacije(rezultat))
                {
                    PrikazGreske(201);
                    return 201;
                }

                // InitIspravka changes the button text to "Kraj ispravke", so the next click on it
                // ends the correction.
                InitIspravka(txtRezultatKontrole, dgvIzvestaj, prikazaniIzvestaj, btnIspravka, btnSacuvaj,
                 ref ispravka_u_toku, btnPonistiIzmene, btnIzlazIspravka, vrstaIzvestaja, btnObrisiRed, button1);
            }
                else
            {
                    // Continuing a correction takes the lock again, reported under signal 203
                    // instead of 201.
                    if (btnIspravka.Text.CompareTo("... Nastavak ispravke") == 0)
                    {
                        //forsiraj zakljucavanje izvestaja
                        rezultat = ObradaFiALControler.ZapocniIspravku(prikazaniIzvestaj, korisnik);

                        if (rezultat == 0)
                        {
                            PrikazGreske(0);
                            return 0;
                        }
                        if (!ObradaFiALControler._StanjeOperacije(rezultat))
                        {
                            PrikazGreske(203);
                            return 203;
                        }
                        InitIspravka(txtRezultatKontrole, dgvIzvestaj, prikazaniIzvestaj, btnIspravka, btnSacuvaj,
                       ref ispravka_u_toku, btnPonistiIzmene, btnIzlazIspravka, vrstaIzvestaja, btnObrisiRed, button1);

                    }
                    else
                    {
                        //trenutnu kontrola u Registru pri uspostavljanju stanja unosa: bilo predstavnik , kontrolor
                        //provera da li je menja predstavnik
                        if (btnIspravka.Text.CompareTo("...Nastavak unosa") == 0)
                        {
                            // The operator's name is shown in upper case. The default answer is
                            // No, and No returns 1 without locking anything.
                            if (MessageBox.Show("UPOZORENJE!\n\n" + 
                                " Unos ovog izveštaja od strane operatera još uvek nije završen !!!" +
                                "\nOperater koji radi na unosu izveštaja je: " + prikazaniIzvestaj.obveznik.imeKorisnika.ToUpper() + " \n\n" +
                                " Možete nastaviti unos izveštaja vodeći računa o sledećem:\n\n" +
                                "   1. Nemojte započinjati unos ako operater koji je započeo unos trenutno vrši izmene nad izveštajem!\n" +
                                "    2. Sada ste u modu kontrole, pokretanje kontrole nad nekompletnim izveštajem neće dati korektne rezultate!\n" +
                                "    Za proveru ispravnosti pokrenite kontrolu tek kada kompletirate unos za podizveštaj ili ceo izveštaj.\n" +
                                "    3. Ako sada nastavite unos izveštaja on će automatski biti prebačen u mod ispravke od strane kontrolora. \n" +
                                "    OPERTATER VIŠE NEĆE IMATI PRISTUP NASTAVKU UNOSA IZVEŠTAJA IZ FORME ZA UNOS!    \n" +
                                "    4. Kada označite KRAJ obrade, izveštaj će u Registru  biti označen da je obrađen od strane kontrolora\n\n" +
                                "Da li želite da nastavite unos i kontrolu za ovaj izveštaj?", "NASTAVAK UNOSA NEDOVRŠENOG IZVEŠTAJA ", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                                return 1;

                            // Taking over an unfinished entry uses the same ZapocniIspravku call.
                            // As the warning says, the operator then loses access from the entry
                            // form.
                            rezultat = ObradaFiALControler.ZapocniIspravku(prikazaniIzvestaj, korisnik);
                            if (rezultat == 0)
                            {
                                PrikazGreske(0);
                                return 0;
                            }
                            if (!ObradaFiALControler._StanjeOperacije(rezultat))
                            {
                                PrikazGreske(203);
                                return 203;
                            }
                            InitIspravka(txtRezultatKontrole, dgvIzvestaj, prikazaniIzvestaj, btnIspravka, btnSacuvaj,
                           ref ispravka_u_toku, btnPonistiIzmene, btnIzlazIspravka, vrstaIzvestaja, btnObrisiRed, button1);
                        }
                        else
                        {
                            // End of correction: validate, save, run the full control, then record
                            // the outcome.
                            if (btnIspravka.Text.CompareTo("Kraj ispravke") == 0)
                            {
                                //pokusaj sacuvati aopove bez obzira da bi dobio na kraju vracene id-jeve
                                
                                if (!DgvIzvestajEndEdit(dgvIzvestaj, prikazaniIzvestaj))
                                    return 1;

                                // Saves before the final control. A 0 result means the server
                                // could not be reached, which is handled with its own message
                                // below.
                                rezultat = ObradaFiALControler.SacuvajIspravkuIzvestaja(prikazaniIzvestaj);
                                if (rezultat == 0)
                                {
                                    // Save failed for lack of connection: the user is told the
                                    // report stays locked and in correction. The form then leaves
                                    // correction mode locally, and the button reads "Početak
                                    // ispravke" with the continue image.
                                    MessageBox.Show("\n\n Zbog nedostupnosti servera izmene i status izveštaja u Registru nisu ažurirani na kraju ispravke (stanje izveštaja ostaje nepromenjeno). \n\n Prilikom sledećeg pristupa ovom izveštaju u Registru izveštaj će imati status: ISPRAVKA U TOKU OD STRANE KONTROLORA\n\n Izveštaj ostaje zaključan od strane kontrolora koji je zadnji vršio izmene tako da će samo on imati pravo pristupa izveštaju.\n\n\n\n NAPOMENA: Biće izgubljene sve izmene načinjene nakon poslednjeg uspešnog čuvanja izmena izveštaja.\n  Klikom na dugme PREGLED IZMENA da pregledate i odštampate vršene izmene koje nisu sačuvane, kao pomoć za kasniji nastavak ispravke.", "OBAVEŠTENJE", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    KrajIspravka(btnIspravka, "Početak ispravke",  "nastavkUnosa.Image",
                            btnSacuvaj, btnPonistiIzmene, btnIzlazIspravka, prikazaniIzvestaj, ref ispravka_u_toku, dgvIzvestaj, btnObrisiRed);
                                    return 0;
                                }
                                if (!ObradaFiALControler._StanjeOperacije(rezultat))
                                {
                                    // On a rejected save, the error form opens first.
                                    // IzlazIspravka then tries to unlock the report and sets the
                                    // button to "... Nastavak ispravke".
                                    PrikazGreske(205);
                                    IzlazIspravka(btnIspravka, btnSacuvaj, btnPonistiIzmene,
                                 btnIzlazIspravka, prikazaniIzvestaj, ref ispravka_u_toku, dgvIzvestaj,btnObrisiRed, korisnik);
                                    return 205;
                                }
                                //pokreni finalnu kontrolu - da se vidi sta je greska
                                Kontrola FinalnaKontrola = new Kontrola();
                                // The result box is cleared, then a header explains that the
                                // control is rerun before the register status is updated.
                                txtRezultatKontrole.Clear();
                                txtRezultatKontrole.Refresh();
                                txtRezultatKontrole.AppendText(
                                        Environment.NewLine + "AŽURIRANJE STANJA ISPRAVNOSTI IZVEŠTAJA U REGISTRU" + Environment.NewLine + Environment.NewLine +
                                        "Automatsko pokretanje kontrole  pre ažuriranja stanja ispravnosti izveštaja u Registru. ");
                                // Invalid rows block the end of correction. The method returns 0
                                // still in correction mode, so the user can fix or delete the
                                // rows.
                                if (!ValidacijaUcitanogFajla(prikazaniIzvestaj, dgvIzvestaj, txtRezultatKontrole))
                                {
                                    MessageBox.Show("  Izveštaj sadrži podatke koji nisu validni. Obrišite ili ispravite te podatke.",
                                            "OBAVEŠTENJE", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                    return 0;
                                }

                                // Always controls the full report with all kinds of control,
                                // whatever the combos show, so the status is set from a complete
                                // check.
                                rezultat = FinalnaKontrola.KontrolisiKontroler(prikazaniIzvestaj.obveznik.sifraVrstePosla,
                                    prikazaniIzvestaj.obveznik.period, prikazaniIzvestaj.obveznik.godina,
                                        prikazaniIzvestaj.dbIzvestaj, txtRezultatKontrole, "Sve", "Kompletan finansijski izveštaj",
                                         dgvIzvestaj, prikazaniIzvestaj.obveznik.mirovanje);
                                // A rejected control result gives signal 207. The correction is
                                // then left through IzlazIspravka, leaving the saved edits in
                                // place.
                                if (!Kontrola._StanjeOperacije(rezultat))
                                {
                                    PrikazGreske(207);
                                    IzlazIspravka(btnIspravka, btnSacuvaj, btnPonistiIzmene,
                                 btnIzlazIspravka, prikazaniIzvestaj, ref ispravka_u_toku, dgvIzvestaj, btnObrisiRed, korisnik);
                                    return 207;
                                }
                                // The control failed: the user may force the failed report into
                                // the register. The default answer is No.
                                if (!FinalnaKontrola.zadovoljenaKontrola)
                                {
                                    if (MessageBox.Show(" " +
                   "Odabirom opcije KRAJ ISPRAVKE automatski se pokreće ponovna kontrola i čuvanje izveštaja, pre ažuriranja stanja ispravnosti izveštaja u Registru.\n\n" +
                                 "    " + "Izveštaj nije zadovoljio kontrolu.".ToUpper() +
                                 "\n\n" +
                                "    Ukoliko iz nekih razloga ne može da bude izvršena ispravka izveštaja (npr. ne možete da stupite u kontakt sa obveznikom) možete da forsirate čuvanje neispravnog izveštaja u Registru.\n" +
                                "    Izveštaj će biti sačuvan kao neispravan u Registru, ali će imati oznaku da je obrađen od strane kontrolera.\n\n" +
                                "     -Ako trebate još da vršite korekcije na izveštaju nemojte označavati KRAJ ISPRAVKE , nego samo izađite iz ispravke i izveštaj će ostati u stanju obrade.\n" +
                                "     -Ako ne možete da izvršite korekciju ovog izveštaja forsirajte čuvanje neispravnog izveštaja u Registru. \n\n" +
                                "Da li želite da označite kraj ispravke nad ovim izveštajem i forsirate čuvanje neispravnog izveštaja u Registru?".ToUpper(),
                                 "KRAJ ISPRAVKE IZVEŠTAJA KOJI NE ZADOVOLJAVA KONTROLU", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                                    {
                                        // Declining restores the new error marks and returns 1,
                                        // staying in correction mode so the user can keep fixing.
                                        prikazaniIzvestaj.DgvUzmiBojeGreske(dgvIzvestaj);
                                        return 1;
                                    }
                                    //forsiraj izlaz iz unosa
                                    prikazaniIzvestaj.obveznik.Set_stanjeUnosa(0);
                                    // A forced save of a failed report is closed with entry state
                                    // 0 and validity 4. The passing branch below uses validity 0.
                                    // Both are set before ZavrsiIspravku writes them.
                                    prikazaniIzvestaj.obveznik.Set_ispravnost(4);
                                    // Closes the correction in the register with the status just
                                    // set on the filer.
                                    rezultat = ObradaFiALControler.ZavrsiIspravku(prikazaniIzvestaj);
                                    if (rezultat == 0)
                                    {
                                        MessageBox.Show("  Zbog nedostupnosti servera nije ažurirano stanje izveštaja u Registru.\n\n" +
                                            "  Ispravke izveštaja su uspešno sačuvane ali nije promenjen status unosa i ispravnosti izveštaja.\n\n" +
                                            "  Status izveštaja ostaje: ispravka u toku od strane kontrolora.\n\n" +
                                            "  Prilikom sledeće uspešne konekcije na server ponovo označite kraj ispravke za ovaj izveštaj.\n\n" +
                                            "  Izveštaj ostaje zaključan tako da može da mu pristupi samo kontrolor koji je poslednji vršio izmene.", "OBAVEŠTENJE", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                                        // With no connection, the edits are saved but the status
                                        // is not changed. The form still leaves correction mode
                                        // with the continue image, as the message describes.
                                        KrajIspravka(btnIspravka, "Početak ispravke", "nastavkUnosa.Image", btnSacuvaj, btnPonistiIzmene, btnIzlazIspravka, prikazaniIzvestaj,
                                            ref ispravka_u_toku, dgvIzvestaj, btnObrisiRed);
                                        return 0;
                                    }
                                    // On a rejected close, signal 209 is shown and the method
                                    // returns without KrajIspravka, so the buttons stay in
                                    // correction mode.
                                    if (!ObradaFiALControler._StanjeOperacije(rezultat))
                                    {
                                        PrikazGreske(209);
                                        return 209;
                                    }
                                    // After a successful close, the button goes back to "Początek
                                    // ispravke" with the normal image, and the grid leaves edit
                                    // mode.
                                    KrajIspravka(btnIspravka, "Početak ispravke", "btnIspravka.Image", btnSacuvaj, btnPonistiIzmene, btnIzlazIspravka, prikazaniIzvestaj,
                                        ref ispravka_u_toku, dgvIzvestaj, btnObrisiRed);
                                    MessageBox.Show("  Novo stanje izveštaja je uspešno sačuvano u Registru.",
                                            "OBAVEŠTENJE", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                                }
                                // This is a separate if, not an else. After the forced branch,
                                // zadovoljenaKontrola is still false, so only one of the two
                                // branches runs.
                                if (FinalnaKontrola.zadovoljenaKontrola)
                                {
                                    // A passing report is closed with entry state 0 and validity
                                    // 0.
                                    prikazaniIzvestaj.obveznik.Set_stanjeUnosa(0);
                                    prikazaniIzvestaj.obveznik.Set_ispravnost(0);
                                    // The closing call, as in the forced branch, but for a report
                                    // that passed the control.
                                    rezultat = ObradaFiALControler.ZavrsiIspravku(prikazaniIzvestaj);
                                    if (rezultat == 0)
                                    {
                                        MessageBox.Show("  Zbog nedostupnosti servera nije ažurirano stanje izveštaja u Registru.\n\n" +
                                            "  Ispravke izveštaja su uspešno sačuvane ali nije promenjen status unosa i ispravnosti izveštaja.\n\n" +
                                            "  Status izveštaja ostaje: ispravka u toku od strane kontrolora.\n\n" +
                                            "  Prilikom sledeće uspešne konekcije na server ponovo označite kraj ispravke za ovaj izveštaj.\n\n" +
                                            "  Izveštaj ostaje zaključan tako da može da mu pristupi samo kontrolor koji je poslednji vršio izmene.", "OBAVEŠTENJE", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                                        KrajIspravka(btnIspravka, "Početak ispravke", "nastavkUnosa.Image", btnSacuvaj, btnPonistiIzmene, btnIzlazIspravka, prikazaniIzvestaj,
                                            ref ispravka_u_toku, dgvIzvestaj, btnObrisiRed);
                                        return 0;
                                    }

                                    // Here KrajIspravka runs before the status check, so the form
                                    // leaves correction mode even when 209 is returned. The forced
                                    // branch does these in the opposite order.
                                    KrajIspravka(btnIspravka, "Početak ispravke", "btnIspravka.Image", btnSacuvaj, btnPonistiIzmene, btnIzlazIspravka, prikazaniIzvestaj,
                                        ref ispravka_u_toku, dgvIzvestaj, btnObrisiRed);
                                    if (!ObradaFiALControler._StanjeOperacije(rezultat))
                                    {
                                        PrikazGreske(209);
                                        return 209;
                                    }
                                    MessageBox.Show("  Izveštaj zadovoljava kontrolu.\n\n" +
                                            "    Novo stanje izveštaja je uspešno sačuvano u Registru.",
                                            "OBAVEŠTENJE", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                                }
                                
                            }
                        }
                    }
                }
            
            // Reached after any branch that finished without an early return, and also when the
            // button text matches none of the four states.
            return 1;//uspesno izvrseno
        }

        /// <summary>
        /// Leaves the correction without saving. It asks the server to unlock the report for this
        /// user, then resets the form to "... Nastavak ispravke". The form is reset whatever the
        /// unlock result, so the grid always becomes read-only.
        /// </summary>
        public static void IzlazIspravka( Button btnIspravka,  Button btnSacuvaj,  Button btnPonistiIzmene,
         Button btnIzlazIspravka, FinIzvestaj prikazaniIzvestaj, ref bool ispravka_u_toku, DataGridView dgvIzvestaj, 
         Button btnObrisiRed, WinKorisnik ulogovaniKorisnik)
        {
            // A 0 result gets a notice that the report stays locked to the last editor. A rejected
            // result also opens the error form for signal 211.
            int rez = ObradaFiALControler.OtkljucajIzvestaj(prikazaniIzvestaj, ulogovaniKorisnik);

            if (rez == 0)
            {
                MessageBox.Show("  Zbog nedostupnosti servera stanje izveštaja nije ažurirano, izveštaj ostaje zaključan i moći će da mu pristupi samo kontrolor koji je zadnji vršio izmene.", "OBAVEŠTENJE", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            if (!ObradaFiALControler._StanjeOperacije(rez))
            {
                PrikazGreske(211);
            }
            // The continue text and image let the user reopen this correction later with a single
            // click.
            KrajIspravka(btnIspravka, "... Nastavak ispravke", "nastavkUnosa.Image", 
                btnSacuvaj, btnPonistiIzmene, btnIzlazIspravka, prikazaniIzvestaj,ref ispravka_u_toku, dgvIzvestaj, btnObrisiRed);
        }

        /// <summary>
        /// Saves the pending edits, then leaves the correction through IzlazIspravka, which unlocks
        /// the report. When the pending edit is invalid, it returns 1 and stays in correction mode.
        /// A failed save ends the correction locally without unlocking.
        /// </summary>
        public static int IzlazIspravka1( Button btnIspravka,  Button btnSacuvaj,  Button btnPonistiIzmene,
         Button btnIzlazIspravka, FinIzvestaj prikazaniIzvestaj, ref bool ispravka_u_toku, DataGridView dgvIzvestaj, Button btnObrisiRed,
            FinIzvestaj fi, WinKorisnik ulogovaniKorisnik)
        {

            // Validates and commits the current cell and row before saving. The validation methods
            // show their own messages, so this returns quietly.
            if(!DgvIzvestajEndEdit(dgvIzvestaj, prikazaniIzvestaj))
                return 1;

            //pokusaj sacuvati aopove bez obzira da bi dobio na kraju vracene id-jeve
            int rez = ObradaFiALControler.SacuvajIspravkuIzvestaja(prikazaniIzvestaj);
            // No connection: the report is neither saved nor unlocked. The form leaves correction
            // mode with the continue text, matching the notice.
            if (rez == 0)
            {
                MessageBox.Show("\n\n Zbog nedostupnosti servera nisu sačuvane izmene u izveštaju (stanje izveštaja ostaje nepromenjeno). \n\n Prilikom sledećeg pristupa ovom izveštaju u Registru izveštaj će imati status: ISPRAVKA U TOKU OD STRANE KONTROLORA\n\n Izveštaj ostaje zaključan od strane kontrolora koji je zadnji vršio izmene tako da će samo on imati pravo pristupa izveštaju.\n\n\n\n NAPOMENA: Biće izgubljene sve izmene načinjene nakon poslednjeg uspešnog čuvanja izmena izveštaja.\n  Klikom na dugme PREGLED IZMENA da pregledate i odštampate vršene izmene koje nisu sačuvane, kao pomoć za kasniji nastavak ispravke.", "OBAVEŠTENJE", MessageBoxButtons.OK, MessageBoxIcon.Information);
                KrajIspravka(btnIspravka, "... Nastavak ispravke", "nastavkUnosa.Image",
                btnSacuvaj, btnPonistiIzmene, btnIzlazIspravka, prikazaniIzvestaj, ref ispravka_u_toku, dgvIzvestaj,btnObrisiRed);
                return 0;
            }
            // A rejected save also resets the form to the continue state without unlocking, and
            // then reports signal 205.
            if (!ObradaFiALControler._StanjeOperacije(rez))
            {
                // The form is reset before the modal error form opens, so it already looks right
                // behind the dialog.
                KrajIspravka(btnIspravka, "... Nastavak ispravke", "nastavkUnosa.Image",
                btnSacuvaj, btnPonistiIzmene, btnIzlazIspravka, prikazaniIzvestaj, ref ispravka_u_toku, dgvIzvestaj, btnObrisiRed);
                PrikazGreske(205);
                return 205;
            }
            // Only after a successful save is the report unlocked and the form reset.
            IzlazIspravka(btnIspravka, btnSacuvaj, btnPonistiIzmene,
         btnIzlazIspravka, prikazaniIzvestaj, ref ispravka_u_toku, dgvIzvestaj, btnObrisiRed, ulogovaniKorisnik);
            return 1;
        }

        //cuva ispravku u svakom trenutku
        //ukoliko je vec bila ispravka koristi se update
        //ukoliko nije koristi se insert
                  public static int SacuvajIspravku(FinIzvestaj fi, DataGridView dgvIzvestaj)
        {
                      // Saves during a correction without leaving it. An invalid pending edit
                      // returns 1, because its message was already shown and nothing is sent.
                      if (!DgvIzvestajEndEdit(dgvIzvestaj, fi))
                          return 1;

                      // Sends the edits already committed to dbIzvestaj. The comment above says
                      // this choice is between update and insert.
                      int rez = ObradaFiALControler.SacuvajIspravkuIzvestaja(fi);

            // A 0 result means the server could not be reached. The edits stay in the grid and the
            // user is pointed to the change preview.
            if (rez == 0)
            {
                MessageBox.Show("\n\n Zbog nedostupnosti servera nisu sačuvane izmene u izveštaju (stanje izveštaja ostaje nepromenjeno). \n\n NAPOMENA: Klikom na dugme PREGLED IZMENA možete da pregledate i odštampate vršene izmene koje nisu sačuvane, kao pomoć za kasniji nastavak ispravke.", "OBAVEŠTENJE", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return 0;
            }
            if (!ObradaFiALControler._StanjeOperacije(rez))
            {
                PrikazGreske(213);
                return 213;
            }
            return 1;
        }

        #region . Metode - Ispravka izvestaja

        /// <summary>
        /// Switches the form into edit mode if the report is not locked by another user. That means
        /// setting the caller's flag to true, the button text to "Kraj ispravke", showing the edit
        /// buttons and making the grid editable. If the report is locked, it sets the flag to false
        /// and shows who holds the lock. It is called only after ZapocniIspravku succeeds.
        /// </summary>
        private static void InitIspravka(TextBox txtRezultatKontrole, DataGridView dgvIzvestaj, FinIzvestaj prikazaniIzvestaj,
          Button btnIspravka,  Button btnSacuvaj, ref bool ispravka_u_toku,
          Button btnPonistiIzmene,  Button btnIzlazIspravka,  string deoIzvestaja, Button btnObrisiRed, Button button1)
        {
            // The "greenLock32.Image" resource marks the button as ending an active correction.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmKontrola));
            //inicijalizacija prikaza forme za pokretanje ispravke
            if (!prikazaniIzvestaj.StanjeDostupnostiIzvestajaZaObradu.izvestajJeZakljucan)
            {
                //inicijalizuj ispravku - moguce je vrsiti izmenu nad prikazanim izvestajem
                ispravka_u_toku = true;

                //omoguci kraj ispravke
                btnIspravka.Text = "Kraj ispravke";
                //omoguci cuvanje u toku ispravke
                btnSacuvaj.Visible = true;
                //omoguci ponistavanje izmena
                btnPonistiIzmene.Visible = true;
                //omoguci izlazak bez obrade
                btnIzlazIspravka.Visible = true;
                //prilagodi formu
                button1.Visible = true;

                //uvedi mogucnost menjanja celija tabele
                prikazaniIzvestaj.SetDgvIzvestaj_IspravkaPoc(dgvIzvestaj, deoIzvestaja);

                //iskljuci prethodno obojene celije jer nakon cuvanja nema vise tih boja 
                prikazaniIzvestaj.dtObojeneCelije = null;

                //prikazi poruku 
                txtRezultatKontrole.Text = Environment.NewLine + "  POKRENITE KONTROLU...";

                //uvedi autocommit izmena u privremenoj tablici operativne baze
                prikazaniIzvestaj.CreateEvent_bs_db_izvestaj();

                //ostale izmene na formi
                btnIspravka.Image = (Image)resources.GetObject("greenLock32.Image");
                btnIspravka.ImageAlign = ContentAlignment.MiddleLeft;
                btnObrisiRed.Visible = true;

                //dgv ne dameusera da dodaje redove prinudno jer se dodavanje vrsi kroz dugme - samo brisanje iz grida je dozvoljeno
                dgvIzvestaj.AllowUserToDeleteRows = true;
            }
                else
            {
                // A locked report leaves the flag false, so the caller treats the grid as
                // read-only. The message names the lock holder in upper case and repeats the
                // button's current text.
                ispravka_u_toku = false;

                //obavestavanje korisnika da nije moguce ispraviti izvestaj
                MessageBox.Show(" Ispravku nad ovim izveštajem trenutno vrši " + prikazaniIzvestaj.StanjeDostupnostiIzvestajaZaObradu.imeKorisnikaKojiJeZakljucaoIzvestaj.ToUpper() + "\n\n"
                    + "Nije vam trenutno omogućeno menjanje ovog izveštaja.\n Možete samo pokrenuti kontrolu i pregledati greške koje trenutno postoje u izveštaju.\n\n\n"+
                    " NAPOMENA1:\n  Ako odlučite da pokrećete kontrolu imajte u vidu da je moguće da dobijete rezultat kontrole koji ne odgovara trenutnom stanju izveštaja u Registru, jer je moguće da je izmenjen \n\n\n"
                    + " NAPOMENA2:\n  Ako trebate da vršite ispravke nad ovim izveštajem kontaktirajte korisnika koji trenutno vrši izmene da izađe iz ispravke.\n Klikom na gornje dugme "
                    + btnIspravka.Text.ToUpper() + ", ako je izveštaj dostupan automatski ćete biti uvedeni u režim izmene izveštaja, ili mu probajte kasnije pristupiti ponovnom pretragom izveštaja u Registru.   ",
                    "BLOKIRANO VRŠENJE IZMENA U IZVEŠTAJU", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }
        //isto je sa pritiskom na dugme izlaz bez obrade

        private static void KrajIspravka( Button btnIspravka,  string btnIspravkaTekst,  string btnIspravkaImage,
            Button btnSacuvaj,  Button btnPonistiIzmene,  Button btnIzlazIspravka, FinIzvestaj prikazaniIzvestaj,
            ref bool ispravka_u_toku, DataGridView dgvIzvestaj, Button btnObrisiRed)
        {
            // Returns the form from edit mode to viewing. The caller chooses the button's new text
            // and image, and the text must be one IspravkaIzvestaja recognises. It sets the
            // caller's flag to false. button1, shown by InitIspravka, is not changed here;
            // PregledIzvestaja hides it when another report is opened.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmKontrola));
            // Callers pass either "Početak ispravke" or "... Nastavak ispravke", together with the
            // image that matches.
            btnIspravka.Text = btnIspravkaTekst;
            btnIspravka.Image = (Image)resources.GetObject(btnIspravkaImage);
            btnIspravka.ImageAlign = ContentAlignment.MiddleLeft;

            btnSacuvaj.Visible = false;
            btnPonistiIzmene.Visible = false;
            btnIzlazIspravka.Visible = false;

            // The grid is locked for editing through the report object, the counterpart of
            // SetDgvIzvestaj_IspravkaPoc called by InitIspravka.
            prikazaniIzvestaj.SetDgvIzvestaj_IspravkaKraj(dgvIzvestaj);
            btnObrisiRed.Visible = false;

            // The by-ref flag lets the form itself know the correction has ended.
            ispravka_u_toku = false;

            //DGV ne zelim da dodaje redove sam, to se radi preko dugmeta za unos, dodaje red u tabelu i dto u bindingsource na red ispod selektovanog reda
            dgvIzvestaj.AllowUserToDeleteRows = false;

        }

        /// <summary>
        /// Undoes every change since the table last accepted changes, not just the current cell.
        /// A cell still being edited is cancelled first, then EndEdit pushes any pending row into
        /// the table, so that RejectChanges can roll it back too.
        /// </summary>
        public static void DgvIzvestajPonistiIzmene(DataGridView dgvIzvestaj, FinIzvestaj prikazaniIzvestaj)
        {
            //kada se kuca escape da se ponistavaju izmene u izvestaju 
            if (dgvIzvestaj.CurrentCell.IsInEditMode)
            {
                dgvIzvestaj.CancelEdit();
            }
            ((BindingSource)dgvIzvestaj.DataSource).EndEdit();
            // RejectChanges rolls every added, changed or deleted row of dbIzvestaj back to its
            // last accepted state.
            prikazaniIzvestaj.dbIzvestaj.RejectChanges();
            dgvIzvestaj.Refresh();
        }

        /// <summary>
        /// Deletes the selected row from the grid's data source, as the Delete key does. The
        /// placeholder row for new entries cannot be deleted, and trying gives the same message as
        /// selecting nothing.
        /// </summary>
        public static void DgvObrisiSelectRed(DataGridView dgvIzvestaj)
        {
            // Count is checked first, so SelectedRows[0] is read only when at least one row is
            // selected.
            if (dgvIzvestaj.SelectedRows.Count == 0 || dgvIzvestaj.SelectedRows[0].Index ==-1)
            {
                MessageBox.Show(" Niste odabrali red za brisanje.\n\n Kliknite na redni broj reda koji želite da obrišete, a zatim pokrenite brisanje",
                "BRISANJE AOPA", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
                else
            {
                // The new-entry placeholder row has no data-source row to remove, so it gets the
                // same message as an empty selection.
                if(dgvIzvestaj.SelectedRows[0].IsNewRow)
                {
                    MessageBox.Show(" Niste odabrali red za brisanje.\n\n Kliknite na redni broj reda koji želite da obrišete, a zatim pokrenite brisanje",
                        "BRISANJE AOPA", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                    else
                {
                if (dgvIzvestaj.CurrentCell.IsInEditMode)
                {
                    // A cell in edit mode is cancelled first.
                    dgvIzvestaj.CancelEdit();
                }
                ((BindingSource)dgvIzvestaj.DataSource).RemoveAt(dgvIzvestaj.SelectedRows[0].Index);
                }
            }
        }

            /// <summary>
            /// Checks that a 3-digit AOP lies in one of the ranges of the report that owns row
            /// rowIndx. OdrediMinMaxAop fills the first array with range minima and the second with
            /// maxima, here named minMax and min. For ranges (1 - 99)(100 - 199) and aop "150", the
            /// first test fails at 150 &lt;= 99 and the second passes, so it returns true. With no
            /// match, it shows every range and returns false.
            /// </summary>
            public static bool ProveriGraniceAopa(DataGridView dgvIzvestaj, string aopValue, FinIzvestaj fi, int rowIndx)
        {
            string[] minMax = new string[0] { };
            string[] min = new string[0] { };
            string granice_range_AOP = "";
            // The report id is read from a copy of the table's default view, so rowIndx must be
            // the row's position in the view, which matches the grid row when the grid is bound
            // through that view.
            int indx_idIzvestaja = (int)fi.dbIzvestaj.DefaultView.ToTable().Rows[rowIndx]["id_izvjestaja"];
            // Ranges depend on the report id and on the filer's year, period and business type.
            FinansijskiIzvestaji.Logika.ModelADO.VPIzvestaji.OdrediMinMaxAop(ref minMax, ref min, indx_idIzvestaja, fi.obveznik.godina, fi.obveznik.period, fi.obveznik.sifraVrstePosla);
           
            // The range text is built while the loop runs, so it is complete only when no range
            // matched and the message is shown.
            for (int i = 0; i < minMax.Length; i++)
            {
                granice_range_AOP = granice_range_AOP + "(" + minMax[i] + " - " + min[i] + ")";
                // int.Parse is safe here only because DgvIzvestaj_validateCell has already checked
                // the length and parsed the value before calling this.
                if (int.Parse(aopValue) <= int.Parse(min[i]) && int.Parse(aopValue) >= int.Parse(minMax[i]))
                {
                    return true;
                }
            }
            // The report name is looked up by id for the message.
            MessageBox.Show("Uneli ste vrednost aopa koji nije u definisanom rasponu za izveštaj: " +
                FinansijskiIzvestaji.Logika.ModelADO.VrsteIzvestaja.OdrediNazivIzvestaja(indx_idIzvestaja).ToUpper()
                + "" + " " + 
            "\n\n\n   Raspon aopa za ovaj izveštaj je:  " + granice_range_AOP, "VALIDACIJA UNOSA-NEISPRAVAN UNOS AOPA", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            return false;
        }

        /// <summary>
        /// Reports whether the typed AOP already exists under the same report id in another row. It
        /// returns true, after showing a message, only when a different grid row holds it. It
        /// returns false when no row matches, or when the match is the row being edited.
        /// </summary>
        public static bool PostojiAop(DataGridView dgvIzvestaj, string aopValue, FinIzvestaj fi, int rowIndx)
        {
            // Report id from the view row at rowIndx, the same lookup as in ProveriGraniceAopa.
            int idIzvestaja = (int)fi.dbIzvestaj.DefaultView.ToTable().Rows[rowIndx]["id_izvjestaja"];
            // The filter is built as text. aopValue is only 3 digits here, because the format
            // checks run before this call.
            DataRow[] postojiAOP = fi.dbIzvestaj.Select("aop_id_aop=" + aopValue + " AND id_izvjestaja=" + idIzvestaja);
            if (postojiAOP.Length != 0)
            {
                //vrati sve redove iz grida gde se vrednost trenutna podudara sa prethodnim 
                //rows[0] - predpostavka da postoji samo 1 ili samo 0 takvih redova (da funkcija ispred ne pusti da se unese)
                //odredjujem index tog reda iz grida da bih obavestila ga je vec uneo 
                var indxRed = dgvIzvestaj.Rows.Cast<DataGridViewRow>().Where(r => r.Cells["aop_id_aop"].Value.ToString().Equals(aopValue) && r.Cells["id_izvjestaja"].Value.ToString().Equals(idIzvestaja.ToString())).First();
                // Example: row index 3 already holds 120 and the user retypes 120 in that row, so
                // the match is row 3 and this is not a duplicate. Typing 120 in row 5 gives a
                // match at index 3, and the message shows entry number 4.
                if (rowIndx==indxRed.Index)
                {
                    //nije isti aop u pitanju vec je editovan taj red!
                    return false;
                }
                // The entry number is the 0-based grid index plus 1, the same numbering as the row
                // headers.
                MessageBox.Show("Unos vrednosti za AOP " + aopValue + " već postoji!" +
                    "\n\n Redni broj unosa aopa u tabeli izveštaja: " + (indxRed.Index+1), "VALIDACIJA UNOSA-NEISPRAVAN UNOS AOPA", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Validates one typed value by the column's control type from db_colControls. Type 1 is
        /// the AOP and must be 3 digits, in range and unique. Type 2 is a value that must be empty
        /// or parse as a double. Any other type passes. When a napomena column exists, column 4
        /// must hold a whole number before the type check runs. Every false result comes after a
        /// message box.
        /// </summary>
        public static bool DgvIzvestaj_validateCell(int columnIndex, string unesenaVrednost, int rowIndex, DataGridView dgvIzvestaj, FinIzvestaj prikazaniIzvestaj)
        {
            // The napomena rule applies only when the parameters define that column, and it is
            // tied to column position 4.
            if (prikazaniIzvestaj.parametriPo_VrstiPosla_Godini_Periodu.db_colNames.Contains("napomena"))
            {
                // TryParse rejects decimals and text, so "12" passes and "12.5" shows the message
                // and returns false.
                if (columnIndex == 4)
                {
                    int val = 0;
                    if (!int.TryParse(unesenaVrednost,out val))
                    {
                        MessageBox.Show("UNESITE NAPOMENU KAO CIJELI BROJ (BEZ DECIMALA)!\n\n",
                            "Greška korisnika - Unos nedozvoljene vrednosti", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return false;
                    }
                }
            }
            // db_colControls is indexed by grid column position, so the grid columns must follow
            // the parameter column order.
            switch (prikazaniIzvestaj.parametriPo_VrstiPosla_Godini_Periodu.db_colControls[columnIndex])
            {
                // The AOP checks run in order: empty, length, numeric, range, duplicate. Each
                // check can assume the ones before it have passed.
                case 1:
                    if (string.IsNullOrEmpty(unesenaVrednost))
                    {
                        MessageBox.Show("Niste uneli AOP!\n", "VALIDACIJA UNOSA-NEISPRAVAN UNOS AOPA", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return false;
                    }
                    // Length comes before parsing. "12a" has length 3 but fails the parse, and "7"
                    // fails here.
                    if (!(unesenaVrednost.Length == 3))
                    {
                        MessageBox.Show("AOP nije unesen u ispravnom formatu (3 cifre):\n" + unesenaVrednost, "VALIDACIJA UNOSA-NEISPRAVAN UNOS AOPA", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return false;
                    }
                    try
                    {
                        int.Parse(unesenaVrednost);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("AOP nije unesen u ispravnom formatu (3 cifre):\n" + unesenaVrednost, "VALIDACIJA UNOSA-NEISPRAVAN UNOS AOPA", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return false;
                    }
                    // The range check needs the parsed AOP and the row's report id. The duplicate
                    // check runs only for an AOP that is in range.
                    if (!ProveriGraniceAopa(dgvIzvestaj, unesenaVrednost, prikazaniIzvestaj, rowIndex))
                    {
                        return false;
                    }
                    // PostojiAop returns true for a real duplicate, which is why the result is
                    // negated into false here.
                    if (PostojiAop(dgvIzvestaj, unesenaVrednost, prikazaniIzvestaj, rowIndex))
                    {
                        return false;
                    }
                    return true;
                // An empty value is allowed and falls through to the final return true.
                case 2:
                    // CompareTo("") is 0 only for an empty string, so a value of spaces goes on to
                    // the parse.
                    if (unesenaVrednost.CompareTo("") == 0)
                    {
                        break;
                    }
                    try
                    {

                        // double.Parse uses the current culture's decimal separator.
                        double.Parse(unesenaVrednost);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Neispravan unos: \n" + unesenaVrednost, "VALIDACIJA UNOSA-NEISPRAVAN UNOS VREDNOSTI ZA AOP", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return false;
                    }
                    return true;
            }
            return true;
        }

            /// <summary>
            /// Validates a whole row. The AOP cell must pass the cell rules, and at least one
            /// visible type-2 value column must be non-empty. Only emptiness is checked, so a typed
            /// 0 counts as a value even though the message asks for one different from 0.
            /// </summary>
            public static bool DgvIzvestaj_rowValidate(int rowIndex, DataGridView dgvIzvestaj, FinIzvestaj prikazaniIzvestaj)
        {
            //unesen je aop  - ima smisla od toga da se krece - provera sa gornjim metodama
            if (!DgvIzvestaj_validateCell(dgvIzvestaj.Columns["aop_id_aop"].Index, dgvIzvestaj.Rows[rowIndex].Cells["aop_id_aop"].FormattedValue.ToString(), rowIndex, dgvIzvestaj, prikazaniIzvestaj))
            { 
                return false;
            }
                else
            {
                //unesena je barem jedna vrednost za aop ima smisla od toga da se krece u nastavak :)
                for (int i = 0; i < dgvIzvestaj.Columns.Count; i++)
                {
                    // Hidden columns are skipped, so values in columns of another sub-report do
                    // not count for the row being edited.
                    if (dgvIzvestaj.Columns[i].Visible)
                        if (prikazaniIzvestaj.parametriPo_VrstiPosla_Godini_Periodu.db_colControls[i] == 2)
                            if (!string.IsNullOrEmpty(dgvIzvestaj.Rows[rowIndex].Cells[i].EditedFormattedValue.ToString()))
                            {
                                //imao je barem 1 unos od potrebnih za  numericColControls
                                return true;
                            }
                }
                //nije bilo unetih vrednosti za potrebne aopove
                //ispisi obavestenje

                MessageBox.Show("Morate za uneti AOP uneti bar jednu vrednost različitu od 0", "VALIDACIJA UNOSA", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                // Shown only when every visible value column in the row is empty.
                return false;
            }
        }

        /// <summary>
        /// The gate used before saving, filtering, controlling and leaving a correction. When there
        /// is no current row, no current binding item, or nothing pending, it returns true.
        /// Otherwise it validates the current cell if it is being edited and the current row if it
        /// is dirty, and only then commits. A false result always follows a message shown by the
        /// validation methods.
        /// </summary>
        public static bool DgvIzvestajEndEdit(DataGridView dgvIzvestaj, FinIzvestaj prikazaniIzvestaj)
        {
            Debug.WriteLine("EndEdit");
            if (dgvIzvestaj.CurrentRow != null)
            {
                // The report's own BindingSource is used, not the grid's DataSource, so the commit
                // goes into dbIzvestaj.
                BindingSource bS = prikazaniIzvestaj.bs_db_izvestaj;
                if (bS.Current == null)
                    return true;
                DataRow currRow = ((DataRowView)bS.Current).Row;

                if (dgvIzvestaj.IsCurrentCellInEditMode || dgvIzvestaj.IsCurrentRowDirty) // Mono never sets IsCurrentCellDirty
                {
                    Debug.WriteLine("Dirty");

                    // The cell check uses EditedFormattedValue, the text still in the editor,
                    // because it has not been committed yet.
                    if (dgvIzvestaj.IsCurrentCellInEditMode)
                    {
                        //pokretanje validacije aop-a ili numeric polja trenutne celije
                        if (!DgvIzvestaj_validateCell(dgvIzvestaj.CurrentCell.ColumnIndex, dgvIzvestaj.CurrentCell.EditedFormattedValue.ToString(), dgvIzvestaj.CurrentCell.RowIndex, dgvIzvestaj, prikazaniIzvestaj))
                            return false;

                    }
                    // The row check runs even when the cell check passed, so a new row cannot be
                    // committed with an AOP and no values.
                    if (dgvIzvestaj.IsCurrentRowDirty)
                    {
                        //validacija trenunog reda
                        if (!DgvIzvestaj_rowValidate(dgvIzvestaj.CurrentCell.RowIndex, dgvIzvestaj, prikazaniIzvestaj))
                            return false;
                     }               
                    // Grid EndEdit commits the cell, and BindingSource EndEdit pushes the row into
                    // the DataTable, so the save and control calls read it.
                    dgvIzvestaj.EndEdit();
                    bS.EndEdit();
                }
            }
            return true;
        }

        /// <summary>
        /// Cached height for row 0 with room for the title banner. It is set once, the first time
        /// row 0 is drawn, and then reused.
        /// </summary>
        static int h2 = 0;
        /// <summary>
        /// Writes row number indxRed + 1 into the row header, assigning only when the stored number
        /// differs. Row 0 gets "1". A header already holding "1" for row 0 is left alone, which
        /// avoids needless repaints when this is called from paint events.
        /// </summary>
        public static void AutoNumberRowsForGridView(int indxRed, DataGridViewRowHeaderCell header_cell)
        {
            if (header_cell.Value != null)
            {
                if (!(int.Parse(header_cell.Value.ToString()) == indxRed + 1))
                    header_cell.Value = (indxRed + 1).ToString();
            }
            else
                header_cell.Value = (indxRed + 1).ToString();
        }

        static int h = 0;

        /// <summary>
        /// Draws a report-title banner over row 0 and over every row whose report id differs from
        /// the row above, making those rows taller to fit it. For ids 1, 1, 2 in rows 0 to 2,
        /// banners appear on rows 0 and 2. The new-entry row is skipped.
        /// </summary>
        public static void DgvIzvestaj_NapraviZaglavlje(int red, DataTable db_izvestaj, DataGridView dgvIzvestaj)
        {
            if (dgvIzvestaj.Rows[red].IsNewRow)
                return;
            // Pen and Graphics are disposed at the end of the using block. The pen is 3 pixels
            // wide in the active caption colour.
            using (Graphics g = dgvIzvestaj.CreateGraphics())
            using (Pen p = new Pen(SystemColors.ActiveCaption))
            {
            p.Width = 3.0F;

            //modifikuj visine redova da se moze ubaciti pravougaonik u kojem pise naziv finansijskog izvestaja

            if (red == 0)
            {
                ///koordinate za poziciju pravougaonika koji okruzuje naziv izvestaja

                Rectangle rect = dgvIzvestaj.GetRowDisplayRectangle(red, true);

                // The banner text is the report name looked up from the id in the row's
                // primary-key column.
                String naziviIzvestaja = FinansijskiIzvestaji.Logika.ModelADO.VrsteIzvestaja.OdrediNazivIzvestaja((int)dgvIzvestaj.Rows[red].Cells[FinansijskiIzvestaji.Logika.ModelADO.FinIzvestaj.indx_pk_col_idIzv].Value);

                // Because row 0's height is set to h2, recomputing it from the current height
                // would add 30 on every call. Caching it keeps row 0 at the first height plus 30.
                if (h2 == 0)
                    h2 = dgvIzvestaj.Rows[red].Height+30;
                dgvIzvestaj.Rows[0].Height = h2;

                // The banner is the top 30 pixels of the row. The text starts one third across and
                // one third down.
                Rectangle newRect = new Rectangle(rect.X, rect.Y,
                        rect.Width, 30);

                using (System.Drawing.SolidBrush pozadina = new System.Drawing.SolidBrush(System.Drawing.SystemColors.InactiveCaption))
                g.FillRectangle(pozadina, newRect);


                //iscrtavanje pravougaonika oko naziva izvestaja
                g.DrawRectangle(p, newRect);

                //pozicija teksta naziva izvestaja

                using (Font drawFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0))))
                using (System.Drawing.SolidBrush tekst = new System.Drawing.SolidBrush(Color.Black))
                g.DrawString(naziviIzvestaja.ToUpper(), drawFont, tekst,
                newRect.X + newRect.Width / 3, newRect.Y + newRect.Height / 3);
            }
            else
            {
                //obojeni prazni red izmedju dva razlicita izvestaja
                if (red > 0 && red < dgvIzvestaj.Rows.Count)
                {
                    // Ids are compared as strings. A change of id between neighbouring rows marks
                    // the start of another report.
                    if (dgvIzvestaj.Rows[red].Cells[FinansijskiIzvestaji.Logika.ModelADO.FinIzvestaj.indx_pk_col_idIzv].Value.ToString() !=
                        dgvIzvestaj.Rows[red-1].Cells[FinansijskiIzvestaji.Logika.ModelADO.FinIzvestaj.indx_pk_col_idIzv].Value.ToString())
                    {
                        String naziviIzvestaja = FinansijskiIzvestaji.Logika.ModelADO.VrsteIzvestaja.OdrediNazivIzvestaja((int)dgvIzvestaj.Rows[red].Cells[FinansijskiIzvestaji.Logika.ModelADO.FinIzvestaj.indx_pk_col_idIzv].Value);
                        // Other banner rows are sized from RowTemplate.Height, so repeated calls
                        // do not make them grow.
                        dgvIzvestaj.Rows[red].Height = dgvIzvestaj.RowTemplate.Height + 50;

                        ///koordinate za poziciju pravougaonika koji okruzuje naziv izvestaja

                        Rectangle rect = dgvIzvestaj.GetRowDisplayRectangle(red, true);
                        Rectangle newRect = new Rectangle(rect.X, rect.Y,
                                rect.Width, 30);

                        using (System.Drawing.SolidBrush pozadina = new System.Drawing.SolidBrush(System.Drawing.SystemColors.InactiveCaption))
                        g.FillRectangle(pozadina, newRect);


                        //iscrtavanje pravougaonika oko naziva izvestaja
                        g.DrawRectangle(p, newRect);

                        //pozicija teksta naziva izvestaja
                        using (Font drawFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0))))
                        using (System.Drawing.SolidBrush tekst = new System.Drawing.SolidBrush(Color.Black))
                        g.DrawString(naziviIzvestaja.ToUpper(), drawFont, tekst,
                        newRect.X + newRect.Width / 3, newRect.Y + newRect.Height / 3);
                    }
                }
            }
            }
           
        }

        //brisem praznih redova (aop se salju da budu brisani sa kodom 3) kada se izvrsi brisanje sa grida
        public static void IzbaciPrazneRedove( DataGridView dgv, FinIzvestaj fi)
        {
            // Removes every grid row whose AOP cell is null or empty. The user's add-row setting
            // is saved here and restored at the end.
            bool tmpIsAdded = dgv.AllowUserToAddRows;
            // The AOP column is found by its index in db_colNames, which assumes the grid columns
            // follow the parameter order.
            int colIndx = Array.IndexOf(
                    fi.parametriPo_VrstiPosla_Godini_Periodu.db_colNames, "aop_id_aop");
            //aop kolona
            //sklonim opciju unosa novih redova da bih mogla da uradim proveru niza (2 posl red u db_dgv) 

            dgv.AllowUserToAddRows = false;
            // Adding rows is turned off first, so the empty placeholder row is not part of the
            // loop. The loop runs from the last row to the first, so removing a row does not shift
            // rows not yet visited.
            for (int i = dgv.Rows.Count - 1; i >= 0; i--)
            {
                DataGridViewRow row = dgv.Rows[i];
                // Both null and empty strings count as a missing AOP.
                if (row.Cells[colIndx].Value == null || row.Cells[colIndx].Value.ToString() == "")
                    dgv.Rows.Remove(row);
            }
            // The add-row setting is restored even though rows were removed.
            dgv.AllowUserToAddRows = tmpIsAdded;
        }

        /// <summary>
        /// Checks every non-placeholder grid row before a control or the end of a correction. Each
        /// failure appends " - greška red N: ..." with a 1-based row number and colours the row
        /// OrangeRed, and checking continues. An invalid report id skips the remaining checks for
        /// that row. It returns false if any row failed.
        /// </summary>
        public static bool ValidacijaUcitanogFajla(FinIzvestaj fi, DataGridView dgvIzvestaj, TextBox txtRezultatImporta)
        {
            // validan is reset here, so each call starts from a valid state.
            validan = true;
            // lista id izvestaja za godinu, period i vrstu posla fi
            DataTable idIzvestaja = FinansijskiIzvestaji.Logika.ModelADO.VPIzvestaji.db_VP_vrsteIzvestaja.Select("godina='" + fi.obveznik.godina + "' AND period='" + fi.obveznik.period + "' AND vrsta_posla='" + fi.obveznik.sifraVrstePosla + "'").CopyToDataTable();
            string aop = "";
            int id = -1;
            string[] kolone_izvestaja = new string[0];
            //provera parsiranog fajla
            for (int row = 0; row < dgvIzvestaj.RowCount; row++)
            {
                aop = "";
                id = -1;

                // The placeholder row is skipped, because its cells hold no data.
                if (!dgvIzvestaj.Rows[row].IsNewRow)
                {
                    aop = dgvIzvestaj.Rows[row].Cells["aop_id_aop"].Value.ToString();

                    // An empty id cell leaves id at -1. DBNull.ToString() gives "", so a null id
                    // is also treated as empty, and idFi_Validate reports it.
                    if (!string.IsNullOrEmpty(dgvIzvestaj.Rows[row].Cells["id_izvjestaja"].Value.ToString()))
                    {
                        id = (int)dgvIzvestaj.Rows[row].Cells["id_izvjestaja"].Value;
                    }

                    string greska = "";
                    // The id must exist and belong to the filer's year, period and business type.
                    // Otherwise the row is marked and the other checks are skipped, since they
                    // need a valid id.
                    if (!idFi_Validate(id, fi.obveznik.godina, fi.obveznik.period, fi.obveznik.sifraVrstePosla, ref greska))
                    {
                        validan = false;

                        //neispravan naziv pozicije (ID pozicije nije validan
                        txtRezultatImporta.AppendText(Environment.NewLine + " - greška red " + (row + 1) + ": " + greska);

                        dgvIzvestaj.Rows[row].DefaultCellStyle.BackColor = Color.OrangeRed;
                        // Skipping is needed because the next lines index dr_vrsteIzvestaja[0],
                        // which exists only for a known id.
                        continue;//ne validira dalje
                    }

                   // idFi_Validate has just confirmed this id exists in dbVrsteIzvestaja, so
                   // element [0] is present.
                   dr_vrsteIzvestaja = FinansijskiIzvestaji.Logika.ModelADO.VrsteIzvestaja.dbVrsteIzvestaja.Select(FinansijskiIzvestaji.Logika.ModelADO.VrsteIzvestaja.col_VI_idIzv + " = " + id);
                    // The report type's comma-separated column list. Its length is the number of
                    // value columns the report may use.
                    kolone_izvestaja = Regex.Split(dr_vrsteIzvestaja[0][FinansijskiIzvestaji.Logika.ModelADO.VrsteIzvestaja.col_VI_kolone].ToString(), ",");

                    
                    // An AOP failure marks the row but does not skip it, so value errors in the
                    // same row are listed too.
                    if (!aop_Validate(aop, id, fi.obveznik.godina, fi.obveznik.period, fi.obveznik.sifraVrstePosla, ref greska))
                    {
                        validan = false;
                        //neispravan aop (ne pripada rasponu definisanom aopovima izvestaja
                        txtRezultatImporta.AppendText(Environment.NewLine + " - greška red " + (row + 1) + ": " + greska);

                        dgvIzvestaj.Rows[row].DefaultCellStyle.BackColor = Color.OrangeRed;
                    }

                    //provera da li imam jedinstven ključ(id_izvestaja, aop)
                    if (fi.dbIzvestaj.Select("id_izvjestaja=" + (int)dgvIzvestaj.Rows[row].Cells["id_izvjestaja"].Value + " AND aop_id_aop='" +
                        dgvIzvestaj.Rows[row].Cells["aop_id_aop"].Value.ToString() + "'").Length > 1)
                    {
                        validan = false;
                        dgvIzvestaj.Rows[row].DefaultCellStyle.BackColor = Color.OrangeRed;
                        //aop vec postoji unet
                        txtRezultatImporta.AppendText(Environment.NewLine + " - greška red " + (row + 1) + ": Postoji više od jedne oznake AOP-a " + aop);
                    }

                    // imaVrednosti records whether any value column is filled. unetih counts the
                    // type-2 columns seen so far, filled or empty.
                    bool imaVrednosti = false;
                    int unetih = 0;
                    // Example: the report lists "a,b", so maxunetih is 2. The grid has type-2
                    // columns c1, c2 and c3, and c3 holds a value. At c3, unetih is 3, which is
                    // more than 2, so c3 is reported as not belonging to the report. Values in c1
                    // or c2 pass.
                    int maxunetih = kolone_izvestaja.Length;
                    for (int kolona = 0; kolona < dgvIzvestaj.ColumnCount; kolona++)
                    {
                        int tpIndxCol = fi.parametriPo_VrstiPosla_Godini_Periodu.db_colControls[kolona];
                        string vr = dgvIzvestaj.Rows[row].Cells[kolona].Value.ToString();

                        // Only type-2 (value) columns are counted and checked. AOP, id and other
                        // columns are skipped.
                        if (tpIndxCol == 2)
                        {
                            unetih++;
                            if (vr.CompareTo("") != 0)
                            {
                                // Position is measured among type-2 columns by grid order, so the
                                // value columns must be ordered like the report's column list.
                                if (unetih > maxunetih)
                                {
                                    validan = false;
                                    dgvIzvestaj.Rows[row].DefaultCellStyle.BackColor = Color.OrangeRed;
                                    //odabrana je vrednost za kolonu koja ne pripada definisanim kolonama izvestaja - 
                                    //mozda za ovu vrstu izvestaja kolona valuta nije unesena u parametre - proveriti te parametre sa administratorom
                                    txtRezultatImporta.AppendText(Environment.NewLine + " - greška red " + (row + 1) + ": Popunjena je vrednost u koloni " + dgvIzvestaj.Columns[kolona].Name +
                                        " koja ne pripada izveštaju " + VrsteIzvestaja.OdrediNazivIzvestaja(id));//greska od strane programera
                                }
                                imaVrednosti = true;

                                try
                                {

                                    double.Parse(vr);
                                }
                                catch (Exception)
                                {
                                    validan = false;
                                    dgvIzvestaj.Rows[row].DefaultCellStyle.BackColor = Color.OrangeRed;
                                    //neispravan unos vrednosti u polje (treba da je broj)
                                    txtRezultatImporta.AppendText(Environment.NewLine + " - greška red " + (row + 1) + ": Vrednost u koloni " + dgvIzvestaj.Columns[kolona].Name + " nije broj.");
                                }
                            }
                        }
                    }

                    // A row whose value columns are all empty is an error, matching the row rule
                    // used during editing.
                    if (!imaVrednosti)
                    {
                        validan = false;
                        dgvIzvestaj.Rows[row].DefaultCellStyle.BackColor = Color.OrangeRed;
                        txtRezultatImporta.AppendText(Environment.NewLine + " - greška red " + (row + 1) + ": AOP " + aop + " nema unetih vrednosti.");
                    }
                }
            }
            // Returns the shared flag, which is false after any failed check in any row.
            return validan;
        }

        /// <summary>
        /// Checks a report id in three steps and puts the first failure's text in greska: the id is
        /// not -1, it exists among all report types, and it is listed for this year, period and
        /// business type.
        /// </summary>
        private static bool idFi_Validate(int id, string godina, string period, string vrstaPosla, ref string greska)
        {
            // da li je id validan - da li postoji u tabeli za izabranu godinu, vrstu posla i period
            if (id == nepostojeciIdIzvestaja) // ne posotji id izv
            {
                greska = "ID izveštaja nema vrednost.";
                return false;
            }

            // The filter uses the configured id column name with the number added, so id 12
            // becomes "<column>=12".
            if (FinansijskiIzvestaji.Logika.ModelADO.VrsteIzvestaja.dbVrsteIzvestaja.Select(FinansijskiIzvestaji.Logika.ModelADO.VrsteIzvestaja.col_VI_idIzv + "=" + id).Length == 0)// neispravna vrednost ID izvestaja - treba da je iz vrste izvestaja
            {
                greska = "Vrednost oznake ID izveštaja je nepostojeća. Neispravna vrednost: " + id + ".";
                return false;
            }
            // Year, period and business type are compared as quoted strings, and the id as a
            // number.
            if (FinansijskiIzvestaji.Logika.ModelADO.VPIzvestaji.db_VP_vrsteIzvestaja.Select("godina='" + godina + "' AND period='" + period + "' AND vrsta_posla='" + vrstaPosla + "' AND id_izvestaja=" + id).Length == 0)
            {
                // id izvestaja ne pripada kombinaciji godine perioda i ipv
                greska = "ID izveštaja: " + id + " nije validan ID za vrstu posla: " + vrstaPosla + ", godinu: " + godina + " i period: " + period;
                return false;
            }
            return true;
        }

        /// <summary>
        /// The same AOP checks as during editing, but the message goes into greska instead of a
        /// message box, so ValidacijaUcitanogFajla can list them. It checks that the value is
        /// non-empty, has exactly 3 digits, and lies in one of the report's ranges.
        /// </summary>
        private static bool aop_Validate(string AOP, int idIzvestaja, string godina, string period, string vrstaPosla, ref string greska)
        {
            // Null and empty are both rejected before the length check.
            if (string.IsNullOrEmpty(AOP))
            {
                greska = "Oznaka AOP-a nema vrednost.";
                return false;
            }
            // aop odnosno svaki unos aopa 3 cifre 000 - 999
            if (AOP.Length != 3 || !WinFunkcije.StringIsNumber(AOP))
            {
                greska = "Oznaka AOP-a nije u ispravnom formatu (3 cifre). Neispravna vrednost: " + AOP + ".";
                return false;
            }


            // da li je aop u rasponu od - do za izabrani period, godinu i ipv za konkretni finansijski izvestaj
            string[] minAop = new string[0] { };
            string[] maxAop = new string[0] { };
            string granice_AOP_intervaliString = "";
            // The first array receives range minima and the second maxima. Both have the same
            // length, one entry per range.
            FinansijskiIzvestaji.Logika.ModelADO.VPIzvestaji.OdrediMinMaxAop(ref minAop, ref maxAop, idIzvestaja, godina, period, vrstaPosla);

            bool odgovara = false;
            for (int range = 0; range < minAop.Length; range++)
            {
                granice_AOP_intervaliString = granice_AOP_intervaliString + "(" + minAop[range] + " - " + maxAop[range] + ")";
                // Example: AOP "045" is parsed as 45. It matches the range (1 - 99) and the loop
                // stops there.
                if (int.Parse(AOP) <= int.Parse(maxAop[range]) && int.Parse(AOP) >= int.Parse(minAop[range]))
                {
                    odgovara = true;
                    break;
                }
            }
            // The range list in the message holds every range, since the loop ran to the end
            // without a match.
            if (!odgovara)
            {
                greska = "Vrednost oznake AOP-a nije u definisanom rasponu za izveštaj: " + FinansijskiIzvestaji.Logika.ModelADO.VrsteIzvestaja.OdrediNazivIzvestaja(idIzvestaja).ToUpper()
                + ". Neispravna vrednost: " + AOP + ". Raspon AOP-a za ovaj izveštaj je:  " + granice_AOP_intervaliString;
                return false;
            }
            return true;
        }
        #endregion
        #endregion

        /// <summary>
        /// Shows the message for a signal and always returns false. Signal 0 shows only a
        /// connection message box and returns at once. Each other known signal builds a user
        /// message, pushes a technical entry naming the method onto OperationErrorStack, and opens
        /// frmException modally. An unknown signal opens frmException with empty text.
        /// </summary>
        public static bool PrikazGreske(int signal)
        {
            string greska = "";
            switch (signal)
            {
                // The connection case returns before frmException and adds nothing to the error
                // stack.
                case 0:
                    MessageBox.Show("\n\nNEUSPEŠNA KONEKCIJA NA SERVER! ", "GREŠKA KONEKCIJE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                // Signals 201 and 203 are returned by IspravkaIzvestaja: 201 when starting a
                // correction fails, 203 when continuing a correction or an entry fails.
                case 201:
                    //greska u okviru --InitIspravka-- u izboru ispravke za period godinu
                    greska = " " +
                        "\n" +
              "    Neuspešno izvršavanje operacija prevođenja izveštaja u stanje ispravke!" +
              "\n\n    ISPRAVKA IZVEŠTAJA VAM NIJE OMOGUĆENA.\n\n" +
              "    Obavestite administratora!";
                    string poruka201 = "   *signal " + signal + ": KontrolerKI- Metoda IspravkaIzvestaja()" +
                         "-slučaj: početak ispravke" + " - " +
                    "Neuspešno izvršavanje!" +
              "\n Opis metode: zavisno od stanja izveštaja (naziva komande na dugmetu Ispravka) omogućuje početak, nastavak i kraj ispravke" + "\n";
                    OperationErrorStack.AddError(poruka201);
                    break;
                case 203:
                    //greska u okviru --InitIspravka-- u slucaju da se odradjivao nastavak ispravke ili unosa , svejedno se zakljucava
                    greska = " " +
                        "\n" +
              "    Neuspešno izvršavanje operacije dodele prava na  ispravku izveštaja - zaključavanje izveštaja!" +
              "\n\n    NASTAVAK ISPRAVKE IZVEŠTAJA VAM NIJE OMOGUĆENA.\n\n" +
              "    Obavestite administratora!";
                    string poruka203 = "   *signal " + signal + ": KontrolerKI- Metoda IspravkaIzvestaja()" +
                        "-slučaj: nastavak ispravke ili unosa" + " - " +
                    "Neuspešno izvršavanje!" +
              "\n Opis metode: zavisno od stanja izveštaja (naziva komande na dugmetu Ispravka) omogućuje početak, nastavak i kraj ispravke" + "\n";
                    OperationErrorStack.AddError(poruka203);
                    break;
                case 205:
                    //--BtnIspravkaClick--pri zavrsetku ispravke, cuvanje ispravke i u logiku! pre
                    greska = " " +
                        "\n" +
              "    Neuspešno čuvanje izmena izveštaja u Registru!" +
              "\n    STANJE IZVEŠTAJA U REGISTRU OSTAJE: ISPRAVKA U TOKU OD STRANE KONTROLORA.\n" +
              "\n    Obavestite administratora!";

                    string poruka205 = "   *signal " + signal + ": KontrolerKI- Metoda IspravkaIzvestaja()" +
                        "-slučaj: kraj ispravke" + ", pozivanje čuvanja izmena izveštaja u Registru pre pokretanja finalne kontrole za ažuriranje stanja ispravnosti izveštaja " +
                        " - " +
                    "Neuspešno izvršavanje!" +
              "\n Opis metode: zavisno od stanja izveštaja (naziva komande na dugmetu Ispravka) omogućuje početak, nastavak i kraj ispravke" + "\n";
                    OperationErrorStack.AddError(poruka205);
                    break;
                case 207:
                      greska = " " +
                         "\n" +
              "    * Odabirom opcije KRAJ ISPRAVKE automatski se pokreće ponovna kontrola i čuvanje izveštaja, pre ažuriranja stanja ispravnosti izveštaja u Registru." +
              "\n\n    * Došlo je do programske greške u izvršavanju kontrole, zbog čega stanje ispravnosti izveštaja ne može biti određeno." +
              "\n\n    * Izveštaj u Registru ostaje označen kao da je ispravka u toku. Ispravke izveštaja koje je uneo kontrolor su uspešno sačuvane." +
              "\n\n    Obavestite administratora!";

                    string poruka207 = "   *signal " + signal + ": KontrolerKI- Metoda IspravkaIzvestaja()" +
                        "-slučaj: kraj ispravke" + ", pozivanje finalne kontrole za utvrđivanje stanja ispravnosti izveštaja" +
                        " - " +
                    "Neuspešno izvršavanje!" +
              "\n Opis metode: zavisno od stanja izveštaja (naziva komande na dugmetu Ispravka) omogućuje početak, nastavak i kraj ispravke" + "\n";
                    OperationErrorStack.AddError(poruka207);
                    break;
                case 209:
                    greska = " " +
              "\n    Neuspešno ažuriranje stanja izveštaja na kraju ispravke...\n" +
              "    Ispravke izveštaja koje napravio kontrolor su uspešno sačuvane.\n" +
              "    Status unosa i ispravnsti izveštaja u Registru su neodređeni.\n" +
              "\n\n    Obavestite administratora!";

                    string poruka209 = "   *signal " + signal + ": KontrolerKI- Metoda IspravkaIzvestaja()" +
                        "-slučaj: kraj ispravke" + ", završavanje ispravke" +
                        " - " +
                    "Neuspešno izvršavanje!" +
              "\n Opis metode: zavisno od stanja izveštaja (naziva komande na dugmetu Ispravka) omogućuje početak, nastavak i kraj ispravke" + "\n";
                    OperationErrorStack.AddError(poruka209);
                    break;
                case 211:
                          greska = " " +
              "\n    Neuspešno otključavanje izveštaja...\n" +
              "    Izveštaju će moći da pristupi samo kontrolor koji je zaključao izveštaj (kontrolor koji je zadnji vršio izmene izveštaja)" +
              "\n\n    Obavestite administratora!";

                    string poruka211 = "   *signal " + signal + ": KontrolerKI- Metoda IzlazakIspravka()" +
                        " - " +
                    "Neuspešno izvršavanje!" +
              "\n Opis metode: otključavanje izveštaja da bi drugi korisnici mogli da mu pristupe" + "\n";
                    OperationErrorStack.AddError(poruka211);
                    break;
                case 213:
                    greska=" "+
              "\n    Neuspešno čuvanje izmena izveštaja u Registru!" +
              "\n  ";

                    string poruka213 = "   *signal " + signal + ": KontrolerKI- Metoda SacuvajIspravku()" +
                        " - " +
                    "Neuspešno izvršavanje!" +
              "\n Opis metode: čuvanje izmena izeštaja u Registru" + "\n";
                    OperationErrorStack.AddError(poruka213);
                    break;
                case 215:
                          greska = " "+
              "\n    Neuspešna inicijalizacija korisnika!" +
              "\n    Forma kontrole ne može biti prikazana jer je došlo do greške prilikom identifikovanja ulogovanog korisnika i dodele prava pristupa Registru od strane ulogovanog korisnika." +
              "\n\n\n      Potrebno je proveriti da li su podaci o  korisniku u bazi uneseni u ispravnom formatu." +
              "\n      Obavestite administratora...";

                    string poruka215 = "   *signal " + signal + ": KontrolerKI- Metoda Inicijalizuj korisnika() -" +
                        " Neuspešno izvršavanje!" +
              "\n Opis metode: inicijalizacija ulogovanog korisnika i dodela prava pristupa. " + "\n";
                    OperationErrorStack.AddError(poruka215);
                    break;
                case 217:
                          greska = " "+
              "\n    Neuspešna inicijalizacija forme kontrole!" +
              "\n    Forma kontrole ne može biti prikazana jer je došlo do greške prilikom preuzimanja podataka iz baze, ili obrade preuzetih podataka koji su potrebni za prikaz forme kontrole." +
              "\n\n\n      Obavestite administratora...";

                    string poruka217 = "   *signal " + signal + ": KontrolerKI- Metoda NapiniFormuKontrola()" +
                        " - " +
                    "Neuspešno izvršavanje!" +
              "\n Opis metode: inicijalizacija statickih promenljivih sa parametrima za kreiranje prikaza forme, prikaz default odabranog stanja Registra. " + "\n";
                    OperationErrorStack.AddError(poruka217);
                    break;
                case 219:
                     greska = " "+
              "\n    Neuspešno pretraživanje Registra!" +
              "\n    U slučaju da je došlo do greške kreiranja kriterijuma pretrage probajte pretragu sa drugim kriterijumima." +
               "\n      Obavestite administratora...";

                    string poruka219 = "   *signal " + signal + ": KontrolerKI- Metoda PretraziRegistar()" +
                        " - " +
                    "Neuspešno izvršavanje!" +
              "\n Opis metode: Puni programske promenljive unetim kriterijumima iz forme, kreira upit za pretragu poziva operacije pretraživanja baze i prikazuje rezultat pretrage. " + "\n";
                    OperationErrorStack.AddError(poruka219);
                    break;
                case 221:
                    greska = " "+
              "\n    Neuspešno punjenje podataka o odabranom obvezniku!" +
              "\n    Protokol odabranog izveštaja nije preuzet. Pregled, kontrola i ispravka ovog izveštaja ne mogu biti pokrenuti." +
              "\n      Obavestite administratora...";

                    string poruka221 = "   *signal " + signal + ": KontrolerKI- Metoda UzmiOdabranogObveznika()" +
                        " - " +
                    "Neuspešno izvršavanje!" +
              "\n Opis metode: Na osnovu klikom odabranog obveznika u gridu, puni objekat obveznika podacima potrebnim za kasniji pregled i kontrolu izveštaja obveznika i ispisuje sve podatke o obvezniku napunjene iz grida u tekstualnom području za prikaz obveznika čiji je izveštaj odabran za kontrolu, ispravku, pregled... " +
              "\n   Ako je uspešno napunjen protokol samo će doći do greške u ispisu, ako nije napunjen protokol, mora se forsirati njegov unos prilikom pokretanja pregleda ili kontrole " + "\n  ";
                    OperationErrorStack.AddError(poruka221);
                    break;
                case 223:
                    greska = " "+
              "\n    Neuspešan prikaz odabranog izveštaja!" +
              "\n \n      Obavestite administratora...";

                    string poruka223 = "   *signal " + signal + ": KontrolerKI- Metoda PregledIzvestaja()" +
                        " - " +
                    "Neuspešno izvršavanje!" +
              "\n Opis metode: (1)Upoređuje odabrani i prikazani izveštaj, ako je to isti izveštaj i ako je ispravka nad njim u toku, prikazuje poruku o tome i vraća isti izveštaj iz Registra ako korisnik potvrdi ponovni pregled;" +
              "\n(2)Vraća izveštaj iz baze;(3)Izračunava iz parametara strukturu tabele izveštaja na osnovu perioda i vrste posla i prikazuje izveštaj. " + "\n  ";
                    OperationErrorStack.AddError(poruka223);
                    break;
                case 225:
                           greska = " "+
              "\n    Neuspešno pokretanje kompletne kontrole nad celim izveštajem i uvođenje izveštaja u stanje ispravke." +
              "\n \n      Obavestite administratora...";

                    string poruka225 = "   *signal " + signal + ": KontrolerKI- Metoda PokreniKontroluObveznik()" +
                        " - " +
                    "Neuspešno izvršavanje!" +
              "\n Opis metode: (1)Upoređuje odabrani i prikazani izveštaj, ako je to isti izveštaj i ako je ispravka nad njim u toku, prikazuje poruku o tome i vraća isti izveštaj iz Registra ako korisnik potvrdi ponovni pregled;" +
              "\n(2)Vraća izveštaj iz baze;(3)Izračunava iz parametara strukturu tabele izveštaja na osnovu perioda i vrste posla i prikazuje izveštaj." +
              "\n Pokreće kompletnu kontrolu nad izveštajem i uvodi ga u stanje ispravke. " + "\n  ";
                    OperationErrorStack.AddError(poruka225);
                    break;
                case 227:
                      greska = " "+
              "\n    Neuspešno pokretanje odabrane kontrole nad odabranim delom izveštaja." +
              "\n \n      Obavestite administratora...";

                    string poruka227 = "   *signal " + signal + ": KontrolerKI- Metoda PokreniKontroluIzvestaj()" +
                        " - " +
                    "Neuspešno izvršavanje!" +
              "\n Opis metode: (1)Ako je ispravka u toku pre pokretanja kontrole vrši validaciju unetih vrednosti ako nije izvršena i izlazi iz kontrole ako zadnje unete vrednosti nisu validne;" +
              "\n(2)Resetuje boju prikazanog izveštaja;(3)Poziva vršenje odabrane kontrole nad odabranim delom izveštaja ." +
            "\n(4)Čuva boje greške prikaza izveštaja da bi se mogla prikazivati prilikom filtriranja izveštaja do pokretanja sledeće kontrole. " + "\n  ";
                    OperationErrorStack.AddError(poruka227);
                    break;
                 // An unknown signal leaves greska empty and pushes no entry, but still opens the
                 // error form.
                 default:
                    break;
            }

            // The form is shown modally, so the caller resumes only after the user closes it.
            frmException frmOperationError = new frmException(greska);
            frmOperationError.ShowDialog();
            return false;
        }

        /// <summary>
        /// Asks the user to retry after a connection failure. Retry clears the error stack and
        /// returns true, so the caller can repeat the operation from a clean state. Cancel returns
        /// false.
        /// </summary>
        public static bool RetryNeuspesnaKonekcija()
        {
            if(MessageBox.Show("\n\nNEUSPEŠNA KONEKCIJA NA SERVER! ", "GREŠKA KONEKCIJE", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry)
            {
                OperationErrorStack.Reset();
                return true;
            }
            return false;
        }
    }
}
