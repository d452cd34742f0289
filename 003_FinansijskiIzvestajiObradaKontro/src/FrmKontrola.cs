/*
 * Drives a Windows Forms screen for reviewing financial reports. The user filters a register of
 * filers, clicks a row to pick one, and then views, checks and corrects that report in the
 * right-hand panel. Nearly all data work is delegated to static KontrolerKI methods, which receive
 * the form's controls and two FinIzvestaj objects: odabraniObveznik for the register row just
 * clicked and prikazaniIzvestaj for the report now shown. The ispravka_u_toku flag is passed by
 * ref wherever a call can open or close a correction. A split container swaps between the register
 * and the report, and its right panel stays disabled until a load succeeds through OmoguciPanel2.
 * Text boxes and grid cells are checked in Validating handlers before their values are used, and
 * closing the form during a correction asks whether to keep or drop unsaved edits.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win.Controllers;
using FinansijskiIzvestaji.Logika.StrukturaEA;
using FinansijskiIzvestaji.Logika.ModelADO;
using Eval3;
using System.Diagnostics;
using ErrorHandler;
using FinansijskiIzvestaji.Logika.Controllers_I_ManagersI;
using System.Threading;
using System.Globalization;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;

using FinansijskiIzvestaji.Logika.pdf;
using FinansijskiIzvestaji.Obrada.Kontrola.Win;
using MySql.Data.MySqlClient;
namespace FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win
{
    public partial class FrmKontrola : System.Windows.Forms.Form
    {
        /// <summary>
        /// Starts true and is set to false by MyInit when user setup or form filling returns
        /// anything other than 1; Load then closes the form.
        /// </summary>
        private bool frm_uspesnaInit = true;
        /// <summary>
        /// Row index of the last register row clicked. It is null until the first click, and the
        /// view and check buttons refuse to run while it has no value.
        /// </summary>
        private Nullable<int> dgvStanjeRegistraIndexRed = null;
        /// <summary>
        /// Filled from the clicked register row by UzmiOdabranogObveznika. It only names the
        /// candidate report, and its protocol is compared with prikazaniIzvestaj to stop a switch
        /// to another filer while a correction is open.
        /// </summary>
        private FinIzvestaj odabraniObveznik;
        /// <summary>
        /// The report currently loaded in dgvIzvestaj. Correction, saving, filtering and the
        /// previous-year flag all act on this object, not on the register selection.
        /// </summary>
        private FinIzvestaj prikazaniIzvestaj;

        /// <summary>
        /// Built in the constructor from the id passed in, so it already exists when Load hands it
        /// to KontrolerKI.InicijalizujKorisnika.
        /// </summary>
        private WinKorisnik korisnik;

        /// <summary>
        /// Captions for btnIspravka. The designer uses textIspravkaPoc as the button's starting
        /// text.
        /// </summary>
        public const string textIspravkaPoc = "Početak ispravke";
        public const string textIspravkaKraj = "Kraj ispravke";
        public const string textIspravkaNastavakIspravke = "... Nastavak ispravke";
        public const string textIspravkaNastavakUnosa = "...Nastavak unosa";
       
        /// <summary>
        /// True while a correction is open. It is passed by ref to the controller calls that start
        /// or end a correction, and it is read by the grid handlers and by FormClosing.
        /// </summary>
        private bool ispravka_u_toku;
        /// <summary>
        /// Size restored each time a report is viewed or checked and by the default-size button. It
        /// equals the designer's 8.25 font, and the zoom buttons move away from it in 0.5 steps.
        /// </summary>
        float  txtRezultatKontrole_defFontSize = 8.25f;
        /// <summary>
        /// Inicijalizacija runs right after InitializeComponent because it resizes controls that
        /// must already exist.
        /// </summary>
        public FrmKontrola(int id_korisnika)
        {
            this.InitializeComponent();
            Inicijalizacija();
            korisnik = new WinKorisnik(id_korisnika);
            
        }
        //-------------------
        private void FrmKontrola_Load(object sender, EventArgs e)
        {
            // Puts the result box at the default size, whatever font the designer assigned.
            txtRezultatKontrole.Font = new System.Drawing.Font(txtRezultatKontrole.Font.FontFamily, txtRezultatKontrole_defFontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            // Fills the user panel and the search form, and records the outcome in
            // frm_uspesnaInit.
            MyInit();
            // If user or register setup fails, the form closes itself once Load has returned (closed
            // inside Load, Mono disposes the form it is still showing).
            if (!frm_uspesnaInit) { this.BeginInvoke(new MethodInvoker(this.Close)); return; }
            
            // Each report holder gets its own lock-state object, but both share the logged-in
            // user, so controller code can reach the user through either one.
            odabraniObveznik = new FinIzvestaj();
            odabraniObveznik.StanjeDostupnostiIzvestajaZaObradu = new ZakljucaniIzvestaji();
            odabraniObveznik.ulogovaniKorisnik = korisnik;

            prikazaniIzvestaj = new FinIzvestaj();
            prikazaniIzvestaj.StanjeDostupnostiIzvestajaZaObradu = new ZakljucaniIzvestaji();
            prikazaniIzvestaj.ulogovaniKorisnik = korisnik;

            // No correction is open when the form first appears.
            ispravka_u_toku = false;

            // Sets the thread culture to en-US, which makes '.' the decimal point for the number
            // parsing done later in the Validating handlers and the grid. It is set after MyInit,
            // so the initial form filling runs under whatever culture was active before.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");


            // With CausesValidation on for both strips, a click on a strip button first runs the
            // Validating handler of the focused text box or cell, so bad input is rejected before
            // a report is loaded or checked.
            tsIspravkaIzvestaja.CausesValidation = true;
            tsStanjeRegistra.CausesValidation = true;
           

        }

        /// <summary>
        /// Setup has two steps, the user first and then the search form. A result other than 1 at
        /// either step marks the form as failed, and a failed first step skips the second.
        /// </summary>
        private void MyInit()
        {
            // Passes the user labels plus the municipality box and its picker button, so the
            // controller can adjust those controls to the user's municipality rights.
            int r_kor = KontrolerKI.InicijalizujKorisnika(korisnik, lblUserName, lblHeaderVrstaKorisnika,
                                    lblOpstine, lblOvlastenja,
                                    txtSifraOpstine, btnSifrarnikOpstina);
            if (!(r_kor == 1)) { frm_uspesnaInit = false; }
            else
            {
                // Fills the combo lists, the default criteria, the initial register grid and its
                // count label from the user's settings.
                int r_ip = KontrolerKI.NapuniFormu(korisnik,
                                               txtProtokol, txtGodina, cbxPeriod, txtSifraVrstePosla,
                                               txtSifraDelatnosti, txtSifraOpstine, txtJIB, cbxStanjeIzvestaja,
                                             cbxVrstaKontrole, dgvStanjeRegistra, lblBrojObveznika);
                if (!(r_ip == 1)) { frm_uspesnaInit = false; }
                else
                {
                    frm_uspesnaInit = true;
                    // On success, the global error-handler stack is written to the debug output.
                    Debug.WriteLine(GeneralErrorHandler.OperationErrorStack.errorDescription + "\n\n" +
                 GeneralErrorHandler.OperationErrorStack.exceptionDescription);
                }
            }
        }
        #region funkcije vezane za labele u panelu tlpStanjeRegistra . btnPretrazi, dgvStanjeRegistra
        /// <summary>
        /// Hands every criterion control to the controller, which runs the search and refills
        /// dgvStanjeRegistra and the count label.
        /// </summary>
        private void btnPretrazi_Click(object sender, EventArgs e)
        {
            int r_reg = KontrolerKI.PretraziRegistar(korisnik,
                                                    txtProtokol, txtGodina, cbxPeriod,txtSifraVrstePosla,
                                                    txtSifraDelatnosti,txtSifraOpstine,txtJIB,cbxStanjeIzvestaja,
                                                    dgvStanjeRegistra, lblBrojObveznika);
            
        }
        /// <summary>
        /// An empty box means no filter and passes. Otherwise the code must be exactly three
        /// characters that int.TryParse accepts: "012" passes, while "12" or "a12" is cleared with
        /// message 4.
        /// </summary>
        private void txtSifraVrstePosla_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The trimmed text is written back, so the length check counts only real characters: "
            // 012 " becomes "012".
            txtSifraVrstePosla.Text= txtSifraVrstePosla.Text.Trim();
            if (String.Compare(txtSifraVrstePosla.Text, "") == 0) return;

            if (txtSifraVrstePosla.Text.Length != 3)
            {//3 cifre                                                                           
                PrikazPoruke(4);//"Neispravan unos šifre vrste posla (3 cifre)")
                txtSifraVrstePosla.Text = "";
                // Cancel keeps focus in the box. Because the text was just cleared, the next
                // attempt to leave it passes the empty check.
                e.Cancel = true;
            }
            else
            {
                int snagaP;
                if (!int.TryParse(txtSifraVrstePosla.Text, out snagaP))
                {
                    PrikazPoruke(4);//"Neispravan unos šifre vrste posla (3 cifre)"); 
                    txtSifraVrstePosla.Text = "";
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// Uses the same pattern for the year: four characters that parse as an int. "2023"-style
        /// input passes, while "23" or "20a3" is cleared with message 12.
        /// </summary>
        private void txtGodina_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            txtGodina.Text= txtGodina.Text.Trim();
            if (String.Compare(txtGodina.Text, "") == 0) return;

             if (txtGodina.Text.Length != 4)
            {                                                                                  
                PrikazPoruke(12);//"Neispravan unos godine (4 cifre)")
                txtGodina.Text = "";
                e.Cancel = true;
            }
            else
            {
                int snagaP;
                if (!int.TryParse(txtGodina.Text, out snagaP))
                {
                    PrikazPoruke(12);//"Neispravan unos godine (4 cifre)";
                    txtGodina.Text = "";
                    e.Cancel = true;
                }
            }
        }
       

        /// <summary>
        /// Checks the shape first (three characters that parse as an int) and only then checks the
        /// user's municipality rights.
        /// </summary>
        private void txtSifraOpstine_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            txtSifraOpstine.Text = txtSifraOpstine.Text.Trim();
            if (String.Compare(txtSifraOpstine.Text, "") == 0) return;
            if (txtSifraOpstine.Text.Length != 3)
            {//3 cifre                                                                             
                PrikazPoruke(6);//"Neispravan unos šifre opštine (3 cifre)");
                txtSifraOpstine.Text = "";
                e.Cancel = true;
            }
            else
            {
                int snaga;
                if (!int.TryParse(txtSifraOpstine.Text, out snaga))
                {
                    PrikazPoruke(6);//"Neispravan unos šifre opštine (3 cifre)";
                    txtSifraOpstine.Text = "";
                    e.Cancel = true;
                }
                else//kada nije prazan string I kada je unešen broj
                    if (
                           (String.Compare(korisnik.uslov_restrikcije_opstine, "") != 0) &&
                           (!korisnik.usr_opstine.Contains(txtSifraOpstine.Text))
                           )
                    {
                        // A non-empty uslov_restrikcije_opstine limits the user to the codes in
                        // usr_opstine; an empty one allows any code. A refused code is cleared and
                        // focus stays in the box.
                        MessageBox.Show("Korisnik nema pravo za pristup opštini:\n" + txtSifraOpstine.Text,
                                             "PRAVA PRISTUPA KORISNIKA",
                                   MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        txtSifraOpstine.Text = "";
                        e.Cancel = true;
                    }
            }
        }
        /// <summary>
        /// Only checks that the text parses as a double under the current culture: a long digit
        /// string passes, while "ABC" is cleared with message 3.
        /// </summary>
        private void txtProtokol_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            txtProtokol.Text = txtProtokol.Text.Trim();
            if (String.Compare(txtProtokol.Text, "") == 0) return;
            double snaga;
            if (!double.TryParse(txtProtokol.Text, out snaga))
            {
               PrikazPoruke(3);
                txtProtokol.Text = "";
                e.Cancel = true;
            }

        }

        /// <summary>
        /// The numeric parse comes first, then a 13-character length check. "1234567890123" passes;
        /// "123" parses but fails the length check and gets the same message 7.
        /// </summary>
        private void txtJIB_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            txtJIB.Text = txtJIB.Text.Trim();
            if (String.Compare(txtJIB.Text, "") == 0) return;
            double snaga;
            if (!double.TryParse(txtJIB.Text, out snaga))
            {
                PrikazPoruke(7);
                txtJIB.Text = "";
                e.Cancel = true;
            }
            else
                if (txtJIB.Text.Length != 13)
                {                                                                                  
                    PrikazPoruke(7);//"Neispravan unos JIB-a (13 cifara)"
                    txtJIB.Text = "";
                    e.Cancel = true;
                }
        }

        /// <summary>
        /// Only trims; no format rule is applied to the activity code here.
        /// </summary>
        private void txtSifraDelatnosti_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            txtSifraDelatnosti.Text= txtSifraDelatnosti.Text.Trim();
        }

        #region btnsSifranici
        /// <summary>
        /// Opens the work-type picker at the cursor's screen point. A chosen code replaces the box
        /// text; an empty result leaves the box as it was.
        /// </summary>
        private void btnSifrarnikVrstaPosla_Click(object sender, EventArgs e)
        {

            int x = Cursor.Position.X;
            Debug.WriteLine("X  "+x.ToString());

            int y = Cursor.Position.Y;
            Debug.WriteLine("Y  " + y.ToString());
            frmSifVrstePosla sifVP = new frmSifVrstePosla(x,y);
            sifVP.ShowDialog();
            if (!String.IsNullOrEmpty(sifVP.Get_sifraVP()))
                txtSifraVrstePosla.Text = sifVP.Get_sifraVP();
        }

        /// <summary>
        /// Uses the same picker pattern for activity codes: only a non-empty choice is copied into
        /// the box.
        /// </summary>
        private void btnSifrarnikDelatnosti_Click(object sender, EventArgs e)
        {
            int x = Cursor.Position.X;
            int y = Cursor.Position.Y;
            frmSifDelatnosti sifDel = new frmSifDelatnosti(x,y);
            sifDel.ShowDialog();
            if (!String.IsNullOrEmpty(sifDel.Get_sifraDelatnosti()))
                txtSifraDelatnosti.Text = sifDel.Get_sifraDelatnosti();
        }

        /// <summary>
        /// Opens the municipality picker, then applies the same rights test as
        /// txtSifraOpstine_Validating before copying the code in. A refused code clears the box.
        /// </summary>
        private void btnSifrarnikOpstina_Click(object sender, EventArgs e)
        {
            int x = System.Windows.Forms.Control.MousePosition.X;
            int y = System.Windows.Forms.Control.MousePosition.Y;
            frmSifOpstina sifOpst = new frmSifOpstina(x,y);
            sifOpst.ShowDialog();
            
            if (!String.IsNullOrEmpty(sifOpst.GetSifraOpstine()))
            {
                if (
                    (String.Compare(korisnik.uslov_restrikcije_opstine, "") != 0) &&
                    (String.Compare(sifOpst.GetSifraOpstine(), "") != 0) &&
                    (!korisnik.usr_opstine.Contains(sifOpst.GetSifraOpstine()))
                    )
                {
                    MessageBox.Show("Korisnik nema pravo za pristup opštini:\n" + sifOpst.GetSifraOpstine(),
                                         "PRAVA PRISTUPA KORISNIKA",
                               MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    txtSifraOpstine.Text = "";
                    return;
                }
                txtSifraOpstine.Text = sifOpst.GetSifraOpstine();
            }
            
        }
        #endregion

        #endregion

        #region funkcije vezane za panele tlpOdabraniIzvestaj, dgvIzvestaj, tlpKontrola, txtRezultatKontrole. btn_pregledOdabrIzvest
        
        /// <summary>
        /// Header clicks arrive with index -1 and are ignored so they do not change the stored
        /// selection.
        /// </summary>
        private void dgvStanjeRegistra_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
                return;

            dgvStanjeRegistraIndexRed = e.RowIndex;

            if (!dgvStanjeRegistraIndexRed.HasValue)
            {
                return;
            }

            // Repaints the register before the controller copies the clicked row into
            // odabraniObveznik and writes its description into txtOdabraniIzvestaj.
            dgvStanjeRegistra.Refresh();
            int r_ou = KontrolerKI.UzmiOdabranogObveznika(odabraniObveznik, dgvStanjeRegistraIndexRed.Value,
                                                          txtOdabraniIzvestaj, dgvStanjeRegistra);


        }
        /// <summary>
        ///pregled
        /// </summary>
        private void btnPregled_Click(object sender, EventArgs e)
        {
            

            // Blocks viewing until a register row has been clicked.
            if ((!dgvStanjeRegistraIndexRed.HasValue) || (dgvStanjeRegistraIndexRed.Value == -1))
            {
                PrikazPoruke(8);//"Niste odabrali obveznika(ne postoji izvestaj) za kog želite pregled izveštaja");
                return;
            } else  //ako protokol nije null
            
            
                if (odabraniObveznik != null && odabraniObveznik.obveznik.protokol == null)
                {
                    // Shown when the chosen filer has no protocol, because then no report can be
                    // loaded for it.
                    MessageBox.Show("\n\n   PREGLED KONTROLA I ISPRAVKA ZA OVAJ IZVEŠTAJ NISU MOGUĆI!\n   Došlo je do"+
                        "greške punjenja protokola odabranog izveštaja-izveštaj ne može biti vraćen iz Registra. \n\n   OBAVESTITE ADMINISTRATORA!"
                                    ,
                                    "GREŠKA U IZVRŠAVANJU",
                               MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

                    return;
                }

            //ako je u ispravci
            if (
                prikazaniIzvestaj.obveznik.protokol != null)
                if ((odabraniObveznik.obveznik.protokol.CompareTo(prikazaniIzvestaj.obveznik.protokol) != 0)
                    && ispravka_u_toku)
                {
                    // While a correction is open on a different protocol, tells the user which
                    // report is being corrected and moves the splitter so that report is in view,
                    // instead of loading another.
                    MessageBox.Show("\n     Započeli ste ISPRAVKU sledećeg obveznika: \n    -protokol: "
                        + prikazaniIzvestaj.obveznik.protokol + "\n    -jib: " + prikazaniIzvestaj.obveznik.JIB
                        + "\n    -naziv: " + prikazaniIzvestaj.obveznik.naziv.ToUpper()
                        + "\n\n     Morate izaći iz započete ispravke, da biste mogli da pristupite pregledu izveštaja drugih obveznika."
                                    ,
                                    "PREGLED IZVEŠTAJA",
                               MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);

                    pomeriSpliterLevo();
                    return;
                }

            //WAŽNO!!!
            pomeriSpliterLevo();
            // Each view resets the result text to the default size.
            txtRezultatKontrole.Font = new System.Drawing.Font(txtRezultatKontrole.Font.FontFamily, txtRezultatKontrole_defFontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

           
            // Loads odabraniObveznik's report into prikazaniIzvestaj and the grid. The correction
            // buttons and the flag are passed so the controller can set the buttons to match the
            // current correction state.
            int r = KontrolerKI.PregledIzvestaja(dgvIzvestaj,prikazaniIzvestaj, odabraniObveznik,
                                          cbxVrsteIzvestaja, lblObveznik, splitContainer1,txtRezultatKontrole,
                                          Environment.NewLine + Environment.NewLine + " NIJE VRŠENA KONTROLA NAKON ODABIRA OBVEZNIKA", btnIspravka,
                                          btnSaveIspravke, btnPonistiIzmene, btnIzlazIspravka,
                                          btnObrisiRed, ispravka_u_toku, cbxVrstaKontrole, button1);



            // On success the right panel is enabled. On failure, if the panel was never enabled,
            // the splitter, which was just moved to 25, is toggled back to the wide register
            // position so the user does not face a disabled panel.
            if (r == 1)
                OmoguciPanel2();
            else
                if (!splitContainer1.Panel2.Enabled)//obavezno da bismo videli ako je puklo učitavanje 
                //da se vratimo u prethodno stanje...
                      pomeriSpliter();

        }
        #endregion

        #region funkcije vezane za panele tlpOdabraniIzvestaj, dgvIzvestaj, tlpKontrola, txtRezultatKontrole. btnsTSTop
        /// <summary>
        /// Works like btnPregled_Click but also runs the check. ispravka_u_toku goes by ref because
        /// the controller may change it, as the unfinished-entry warning below describes.
        /// </summary>
        private void tsBtnKontrolaObveznik_Click(object sender, EventArgs e)//nad celim izvestajem
        {
            if ((!dgvStanjeRegistraIndexRed.HasValue) || (dgvStanjeRegistraIndexRed.Value == -1))
            {
                PrikazPoruke(8);//"Niste odabrali obveznika(ne postoji izvestaj) za kog želite pregled izveštaja");
                return;
            }
            //ako je u ispravci
            if (
                prikazaniIzvestaj.obveznik.protokol != null)
                if ((odabraniObveznik.obveznik.protokol.CompareTo(prikazaniIzvestaj.obveznik.protokol) != 0)
                    && ispravka_u_toku)
                {
                    MessageBox.Show("\n     Započeli ste ISPRAVKU sledećeg obveznika: \n    -protokol: "
                        + prikazaniIzvestaj.obveznik.protokol + "\n    -jib: " + prikazaniIzvestaj.obveznik.JIB
                        + "\n    -naziv: " + prikazaniIzvestaj.obveznik.naziv.ToUpper()
                        + "\n\n     Morate izaći iz započete ispravke, da biste mogli da pristupite kontroli izveštaja drugih obveznika."
                                    ,
                                    "KONTROLA IZVEŠTAJA",
                               MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);

                    pomeriSpliterLevo();
                    return;
                }

            //upozorenje da se operater može vratiti u unos izveštaja dok je kontrolor uključen
            if (odabraniObveznik.obveznik.statusUnosa == 2)
            {
                // statusUnosa 2 is the unfinished-entry case this warning describes. Answering No
                // returns before the splitter or anything else changes.
                if (MessageBox.Show(
                                         "UPOZORENJE!" + "\n\n" +
                                        " Unos ovog izveštaja od strane operatera još uvek nije završen !!!" + "\n" +
                                        "Operater koji radi na unosu izveštaja je: "
                                        + odabraniObveznik.obveznik.imeKorisnika.ToUpper() + " \n\n" +
                    " Možete nastaviti unos izveštaja vodeći računa o sledećem:" + "\n\n" +
                    "   1. Nemojte započinjati unos ako operater koji je započeo unos trenutno vrši izmene nad izveštajem!\n" +
                    "    2. Sada ste u modu kontrole, pokretanje kontrole nad nekompletnim izveštajem neće dati korektne rezultate!\n"+
                    "    Za proveru ispravnosti pokrenite kontrolu tek kada kompletirate unos za podizveštaj ili ceo izveštaj.\n"+
                    "    3. Ako sada nastavite unos izveštaja on će automatski biti prebačen u mod ispravke od strane kontrolora. \n"+
                    "    OPERTATER VIŠE NEĆE IMATI PRISTUP NASTAVKU UNOSA IZVEŠTAJA IZ FORME ZA UNOS!    \n"+
                    "    4. Kada označite KRAJ obrade, izveštaj će u Registru  biti označen da je obrađen od strane kontrolora\n\n" +
                    "Da li želite da nastavite unos i kontrolu za ovaj izveštaj?"
                    
                                    ,
                                    "NASTAVAK UNOSA NEDOVRŠENOG IZVEŠTAJA ",
                               MessageBoxButtons.YesNo,
                                MessageBoxIcon.Exclamation
                                , MessageBoxDefaultButton.Button2) == DialogResult.No)
                { return; }
            }

            //WAŽNO!!!
            pomeriSpliterLevo();
            //za KONTROLU UVEK RESETUJE TEXTBOX
            txtRezultatKontrole.Font = new System.Drawing.Font(txtRezultatKontrole.Font.FontFamily, txtRezultatKontrole_defFontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                                     


            // Loads the filer's report and runs the selected check type over it, writing the
            // results to txtRezultatKontrole and setting the correction buttons.
            int r = KontrolerKI.PokreniKontroluObveznik(dgvIzvestaj,prikazaniIzvestaj,odabraniObveznik,
                                          txtRezultatKontrole,cbxVrstaKontrole, cbxVrsteIzvestaja, lblObveznik, 
                                          splitContainer1, btnIspravka, btnSaveIspravke, btnPonistiIzmene,
                                          btnIzlazIspravka,btnObrisiRed, ref ispravka_u_toku, cbxVrstaKontrole, korisnik,button1);
            
            

            // Handles success and failure the same way as the view button.
            if (r == 1)
                OmoguciPanel2();
            else
                if (!splitContainer1.Panel2.Enabled)//obavezno da bismo videli ako je puklo učitavanje 
                    //da se vratimo u prethodno stanje...
                    pomeriSpliter();

        }

        /// <summary>
        /// SelectionChangeCommitted fires only when the user picks an item, so changes the
        /// controller makes to the combo do not re-filter the grid.
        /// </summary>
        private void cbxVrsteIzvestaja_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int p4 = KontrolerKI.FiltrirajIzvestaj(cbxVrsteIzvestaja, dgvIzvestaj, prikazaniIzvestaj,
                                                    lblFinansijskiIzvestaj, ispravka_u_toku);                                          
        }
       
        #endregion

        /// <summary>
        /// The first successful load unlocks the right panel, the left strip's switch button and
        /// the splitter; later loads skip that block.
        /// </summary>
        public void OmoguciPanel2()
        {
            if (!splitContainer1.Panel2.Enabled)
            {
                splitContainer1.Panel2.Enabled = true;
                tsBtnSwitchPanelKontrole1.Enabled = true;
                splitContainer1.IsSplitterFixed = false;
            }

            // The previous-year box appears only for year, period and work-type combinations
            // listed in param_korigovanaPrethodnaGodina, and its tick comes from the flag stored
            // for this protocol.
            DataTable parametri = korigovanaPrethodna(prikazaniIzvestaj.obveznik.godina, prikazaniIzvestaj.obveznik.period, prikazaniIzvestaj.obveznik.sifraVrstePosla);
            if (parametri.Rows.Count == 0)
                checkBox1.Visible = false;
            else
            {
                checkBox1.Visible = true;
                checkBox1.Checked = provjeriDaLiJeKorigovanaPrethodna(prikazaniIzvestaj.obveznik.protokol) == "1";
            }
        }

        /// <summary>
        /// Returns the stored flag for one protocol as text. With no matching row the result stays
        /// "0", so an unknown protocol reads as unticked.
        /// </summary>
        private string provjeriDaLiJeKorigovanaPrethodna(string protokol)
        {
            string korigovana = "0";
            using (MySqlConnection konekcija = new MySqlConnection(Logika.Postavke.ConnectionString))
            {
                konekcija.Open();
                MySqlCommand upit = new MySqlCommand("SELECT korigovana_prethodna from korigovana_prethodna where protokol = @protokol", konekcija);
                // A null protocol is sent as an empty string.
                upit.Parameters.AddWithValue("@protokol", protokol ?? "");
                MySqlDataAdapter adapter = new MySqlDataAdapter(upit);
                DataTable rezultat = new DataTable();
                adapter.Fill(rezultat);
                if (rezultat.Rows.Count != 0)
                    korigovana = rezultat.Rows[0][0].ToString();
            }
            return korigovana;
        }

        /// <summary>
        /// Static lookup that returns the matching parameter rows; an empty table means the flag
        /// does not apply. Each call opens its own connection, which the using block closes.
        /// </summary>
        public static DataTable korigovanaPrethodna(string godina, string period, string vrsta_posla)
        {
            DataTable rezultat = new DataTable();
            using (MySqlConnection konekcija = new MySqlConnection(Logika.Postavke.ConnectionString))
            {
                konekcija.Open();
                MySqlCommand upit = new MySqlCommand("SELECT godina, period, vrsta_posla from param_korigovanaPrethodnaGodina where godina = @godina and period = @period and vrsta_posla = @vrsta_posla", konekcija);
                upit.Parameters.AddWithValue("@godina", godina ?? "");
                upit.Parameters.AddWithValue("@period", period ?? "");
                upit.Parameters.AddWithValue("@vrsta_posla", vrsta_posla ?? "");
                MySqlDataAdapter adapter = new MySqlDataAdapter(upit);
                adapter.Fill(rezultat);
            }
            return rezultat;
        }

        /// <summary>
        /// Writes "1" or "0" with an UPDATE, so only a protocol that already has a row in
        /// korigovana_prethodna changes. When no row matches, the table stays as it is.
        /// </summary>
        private void izmjeniKorigovanuPrethodnu(string protokol, string vrijednost)
        {
            using (MySqlConnection konekcija = new MySqlConnection(Logika.Postavke.ConnectionString))
            {
                konekcija.Open();
                MySqlCommand izmena = new MySqlCommand("update korigovana_prethodna set korigovana_prethodna = @vrijednost where protokol = @protokol", konekcija);
                izmena.Parameters.AddWithValue("@vrijednost", vrijednost ?? "");
                izmena.Parameters.AddWithValue("@protokol", protokol ?? "");
                izmena.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Re-runs the check on the report already in prikazaniIzvestaj without reloading it. The
        /// flag is passed by value, so this call cannot open or close a correction.
        /// </summary>
        private void tsBtnKontrolaIzvestaj_Click(object sender, EventArgs e)//nad celim izvestajem PRIMARNO!
        {
            if ((!dgvStanjeRegistraIndexRed.HasValue) || (dgvStanjeRegistraIndexRed.Value == -1))
            { PrikazPoruke(8); return; }

            //WAŽNO!!!
            pomeriSpliterLevo();

            int indx = dgvStanjeRegistraIndexRed.Value;

            // Repaints the right panel after the splitter move and before the check runs.
            splitContainer1.Panel2.Refresh();

            int rkk = KontrolerKI.PokreniKontroluIzvestaj(dgvIzvestaj, prikazaniIzvestaj,
                                txtRezultatKontrole, cbxVrstaKontrole, cbxVrsteIzvestaja, ispravka_u_toku);


        }

       

        #region funkcije vezane za panele tlpOdabraniIzvestaj, dgvIzvestaj, tlpKontrola, txtRezultatKontrole. btns v1-3
        /// <summary>
        /// Toggles the splitter only once the right panel is enabled, then refreshes the checkbox
        /// from the shown report so it matches what is stored.
        /// </summary>
        private void tsBtnSwitchPanelKontrole1_Click(object sender, EventArgs e)
        {
            if (splitContainer1.Panel2.Enabled)
                pomeriSpliter();

            DataTable parametri = korigovanaPrethodna(prikazaniIzvestaj.obveznik.godina, prikazaniIzvestaj.obveznik.period, prikazaniIzvestaj.obveznik.sifraVrstePosla);
            if (parametri.Rows.Count == 0)
                checkBox1.Visible = false;
            else
            {
                checkBox1.Visible = true;
                checkBox1.Checked = provjeriDaLiJeKorigovanaPrethodna(prikazaniIzvestaj.obveznik.protokol) == "1";
            }
        }

        /// <summary>
        /// Always toggles between the two splitter positions.
        /// </summary>
        private void tsBtnSwitchPanelKontrole2_Click(object sender, EventArgs e)
        {
            pomeriSpliter();
             
        }
        #endregion

        //--------------------------------
        //---------------------------------------
        //kada je u ispravci
        #region funkcije vezane za ispravku parametara eaopa u panel1 gde je ispisan obveznik, feedback kontrole i formular za prikaz
        private void btnIspravka_Click(object sender, EventArgs e)
        {

            // Lets the controller open or close the correction, then stores the checkbox state for
            // the shown protocol. The flag is written on every press, whether or not the box is
            // visible.
            KontrolerKI.IspravkaIzvestaja(dgvIzvestaj, korisnik,prikazaniIzvestaj, btnIspravka, btnSaveIspravke,
                            cbxVrsteIzvestaja, ref ispravka_u_toku, 
                           btnPonistiIzmene, btnIzlazIspravka,
                            txtRezultatKontrole, btnObrisiRed, button1);

            string oznaka = checkBox1.Checked ? "1" : "0";
            izmjeniKorigovanuPrethodnu(prikazaniIzvestaj.obveznik.protokol, oznaka);

        }


        /// <summary>
        /// Moves focus to the grid before the controller reverts the shown report's edits.
        /// </summary>
        private void btnPonistiIzmene_Click(object sender, EventArgs e)
        {
            dgvIzvestaj.Focus();
            KontrolerKI.DgvIzvestajPonistiIzmene(dgvIzvestaj,prikazaniIzvestaj);
            
        }

        /// <summary>
        /// Saving goes through the controller. The form leaves ispravka_u_toku as it is, so saving
        /// does not end the correction.
        /// </summary>
        private void btnSaveIspravke_Click(object sender, EventArgs e)
        {
            
            KontrolerKI.SacuvajIspravku(prikazaniIzvestaj,dgvIzvestaj);
        }
        /// <summary>
        /// btnObrisiRed has CausesValidation off in the designer, so pressing it does not validate
        /// the row about to be deleted. Focus returns to the grid before the delete.
        /// </summary>
        private void btnObrisiRed_Click(object sender, EventArgs e)
        {
            dgvIzvestaj.Focus();
            KontrolerKI.DgvObrisiSelectRed(dgvIzvestaj);
        }
        /// <summary>
        /// Ends the correction through the controller, which may reset ispravka_u_toku.
        /// prikazaniIzvestaj fills two of the argument positions.
        /// </summary>
        private void btnIzlazIspravka_Click(object sender, EventArgs e)
        {
           KontrolerKI.IzlazIspravka1(btnIspravka, btnSaveIspravke,btnPonistiIzmene,btnIzlazIspravka, 
              prikazaniIzvestaj,  ref ispravka_u_toku,dgvIzvestaj, btnObrisiRed, prikazaniIzvestaj, korisnik);
            
        }
        //Događaj dgvIzvestaj_CellValidating a ne CellEndEdit se ocekuje u slucaju da validacija vrati false da ide
        //i ponovno uđe u Edit ČELIJE a ne samo u Edit Reda i tada obriše prethodne korekcije u redu
        //a što nije dobro.
        private void dgvIzvestaj_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {

            //obradi se samo ako se dodaje red ili je ćelija izmenjena
            if (!dgvIzvestaj.CurrentRow.IsNewRow)
                if (!dgvIzvestaj.IsCurrentCellInEditMode) // Mono never sets IsCurrentCellDirty
                {
                    // Existing rows that are not being edited need no check; new-row placeholders
                    // always go on to the checks below.
                    return;
                }

            // The bound DataRow is read through the report's BindingSource, whose Current is the
            // row behind the grid's current position.
            System.Windows.Forms.BindingSource binding = prikazaniIzvestaj.bs_db_izvestaj;
            DataRow currentDataRow = ((DataRowView)binding.Current).Row;

            //Provera da li je Detached U TOKU DODAVANJA PRIKAZANE VREDNOSTI 
            int indexColEa = Array.IndexOf(prikazaniIzvestaj.parametriPo_VrstiPosla_Godini_Periodu.db_colNames, "aop_id_aop");
            // The aop column index comes from db_colNames, so the grid's column order must follow
            // that array.
            string prikazanaVrednostEa = "";
            if (dgvIzvestaj.CurrentRow.Cells[indexColEa].EditedFormattedValue == null)
                prikazanaVrednostEa = "";
            else
                prikazanaVrednostEa = dgvIzvestaj.CurrentRow.Cells[indexColEa].EditedFormattedValue.ToString();

            // A brand-new row with no aop and an empty value outside edit mode is left alone, so
            // moving through the placeholder row does not raise errors.
            if ((currentDataRow.RowState == DataRowState.Detached) &&
                (String.IsNullOrEmpty(prikazanaVrednostEa)) &&
                (String.IsNullOrEmpty(e.FormattedValue.ToString())) &&
                (!dgvIzvestaj.IsCurrentCellInEditMode))
            {

                Debug.WriteLine("Prazan, detached, nije edit");
                return;
            }

            // For stored rows, typing back the original text cancels the edit so the row is not
            // marked as changed; for example, retyping "100" over "100".
            if ((currentDataRow.RowState != DataRowState.Detached)&&
                (currentDataRow.RowState != DataRowState.Added))
            {
                string izvornaFormatVrednost = dgvIzvestaj.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString();
                if (e.FormattedValue.ToString() == izvornaFormatVrednost)
                {
                    Debug.WriteLine("KontrolerKI.DgvIzvestaj_validateCell:ponovljena stara vrednost - radi CAncelEdit()," +
                        "ne ide u validaciju" + ((DataRowView)prikazaniIzvestaj.bs_db_izvestaj.Current).Row.RowState.ToString());
                    dgvIzvestaj.CancelEdit();
                }
            }
            // Every other value goes to the controller. A false result sets Cancel, which keeps
            // the user in the cell.
            if (!KontrolerKI.DgvIzvestaj_validateCell(
                                                    e.ColumnIndex, e.FormattedValue.ToString(), e.RowIndex,
                                                    dgvIzvestaj, prikazaniIzvestaj))
                e.Cancel = true;

            



        }

        #region RowValidating
        /// <summary>
        /// Implementirani razlioci dve postojece validacije reda: 
        /// IsCurrentRowDirty- unet je vec postojeći red
        /// -dgvIzvestaj.CurrentRow.Index == dgvIzvestaj.NewRowIndex- da se ne validira ponovo red koji je
        /// automatski postavljen da bude Current
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="data"></param>
        private void dgvIzvestaj_RowValidating(object sender, DataGridViewCellCancelEventArgs data)
        {


           
            System.Diagnostics.Debug.WriteLine("RowValidation");

            // Special case: a detached row at index 0 while the grid holds two rows and nothing
            // has been typed. It is still validated so an empty first row cannot be left behind,
            // and a warning asks the user to fill it or delete it.
            if ( //ako je prazan prvi red i nema promene
                ((DataRowView)((System.Windows.Forms.BindingSource)dgvIzvestaj.DataSource).Current).Row.RowState == DataRowState.Detached
                &&
                data.RowIndex == 0
                && dgvIzvestaj.RowCount == 2
                && (!dgvIzvestaj.CurrentRow.IsNewRow)
                && (!dgvIzvestaj.IsCurrentRowDirty))
            {
                if (!KontrolerKI.DgvIzvestaj_rowValidate(data.RowIndex, dgvIzvestaj, prikazaniIzvestaj))
                {
                    data.Cancel = true;
                    System.Windows.Forms.MessageBox.Show("Dodat je prazan prvi red, popunite vrednosti "+
                        " ili ga obrišite", "Upozorenje", 
                              System.Windows.Forms.MessageBoxButtons.OK, 
                              System.Windows.Forms.MessageBoxIcon.Warning);
                }

            }

            // Otherwise only rows with pending edits are validated; an unchanged row passes.
            if (!dgvIzvestaj.IsCurrentRowDirty)
                return;

            if (!KontrolerKI.DgvIzvestaj_rowValidate(data.RowIndex, dgvIzvestaj, prikazaniIzvestaj))
                data.Cancel = true;
            
        }
        #endregion
        /// <summary>
        /// Runs on every selection move so a half-entered new row cannot be left without an aop.
        /// </summary>
        private void dgvIzvestaj_SelectionChanged(object sender, EventArgs e)
        {
            focusCellAopGrid();            
        }

        /// <summary>
        /// Kada je u toku ispravka a tekući red je nov (detached) i bez unetog aopa,
        /// fokus se vraća na ćeliju aopa da se red ne bi preskočio
        /// </summary>
        private void focusCellAopGrid()
        {
            //ne radi ništa ako je zatvorena ispravka

           
            if (!ispravka_u_toku)
                return;

            // With no current row or binding position there is nothing to hold.
            if (dgvIzvestaj.CurrentRow == null)
                return;
            System.Windows.Forms.BindingSource binding = prikazaniIzvestaj.bs_db_izvestaj;
           

            if ((DataRowView)binding.Current == null)
                return;
            DataRow currentDataRow = ((DataRowView)binding.Current).Row;
            
            if (((DataRowView)binding.Current).Row == null)
                return;
            // Only new, unattached rows are held; the user can leave stored rows freely.
            if (currentDataRow.RowState != DataRowState.Detached)
                return;
            int indexColEAopI_id = Array.IndexOf(prikazaniIzvestaj.parametriPo_VrstiPosla_Godini_Periodu.db_colNames, "aop_id_aop");
            // The user is already on the aop cell, so no move is needed.
            if (dgvIzvestaj.CurrentCell.ColumnIndex == indexColEAopI_id) return;

            //kad je polje aopa prazno onemoguci preskakanje reda tako što se stavi fokus opet na ćeliju aopa
            string aopaValue = "";
            if (dgvIzvestaj.CurrentRow.Cells[indexColEAopI_id].EditedFormattedValue == null)
                aopaValue = "";
            else
                aopaValue = dgvIzvestaj.CurrentRow.Cells[indexColEAopI_id].EditedFormattedValue.ToString();
            // An empty aop sends the current cell back to the aop column of the same row.
            if (String.IsNullOrEmpty(aopaValue))
            {
                DataGridViewCell celIzbora = dgvIzvestaj.CurrentRow.Cells[indexColEAopI_id];
                dgvIzvestaj.CurrentCell = celIzbora;
                dgvIzvestaj.CurrentCell.Selected = true;
            }

        }

        //Unosim samo cele brojeve
        private void dgvIzvestaj_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Remove an existing event-handler, if present, to avoid 
            // adding multiple handlers when the editing control is reused.
            dgvIzvestaj.EditingControl.KeyPress -=
                new System.Windows.Forms.KeyPressEventHandler(dgvIzvestaj_KeyPress);

            // Add the event handler. 
            dgvIzvestaj.EditingControl.KeyPress +=
                new System.Windows.Forms.KeyPressEventHandler(dgvIzvestaj_KeyPress);
        }

        /// <summary>
        /// Filters keys typed into grid cells: digits always pass; '.' passes once; ',' passes only
        /// while no '.' is present; '-' passes only into an empty cell; backspace passes; other
        /// keys are swallowed. For example, in "12.5" another '.' or ',' is dropped.
        /// </summary>
        private void dgvIzvestaj_KeyPress(object sender, KeyPressEventArgs e)
        {
            // EditedFormattedValue holds the text typed so far in the editor, not the committed
            // value.
            string textInCell = dgvIzvestaj.CurrentCell.EditedFormattedValue.ToString();
            if (e.KeyChar.CompareTo(',') ==0)
            { //da unese samo jedan .
                if (textInCell.Contains('.'))
                    e.Handled = true;
                return;
            }
            else
                if (e.KeyChar.CompareTo('.') ==0)
                { //da unese samo jedan .
                    if (textInCell.Contains(e.KeyChar))
                        e.Handled = true;
                    return;
                }
                else
                    if (e.KeyChar.CompareTo('-') ==0)
                    { //da unese samo jedan -
                       
                        // Once the cell has any text, '-' is refused, so a minus can only lead.
                        if (textInCell.Length==0)
                            return;
                        else
                            e.Handled = true;
                        return;
                    }
                    else
                        if (!char.IsDigit(e.KeyChar))
                        {
                            Keys k = (Keys)e.KeyChar;
                            if ((k != Keys.Back) && (k != Keys.Delete))
                                e.Handled = true;
                        }
        }
        #endregion

        #region funkcije vezane za kad je registar
        /////////////////////////////////
        ///
        private void dgvIzvestaj_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Called when a row is painted and gets the row index
            KontrolerKI.AutoNumberRowsForGridView(e.RowIndex, dgvIzvestaj.Rows[e.RowIndex].HeaderCell);
            // Section header rows are built only for the complete-report view. ToTable copies the
            // default view's visible rows each time a row is painted.
            if (cbxVrsteIzvestaja.SelectedItem.ToString().CompareTo("Kompletan finansijski izveštaj")==0)
                KontrolerKI.DgvIzvestaj_NapraviZaglavlje(e.RowIndex, 
                                                    prikazaniIzvestaj.dbIzvestaj.DefaultView.ToTable(), dgvIzvestaj);
        }

        /// <summary>
        /// Attached to the combo boxes. The wheel event is marked handled so scrolling over a combo
        /// does not change its selection, and if the left panel holds focus, focus moves to the
        /// register grid.
        /// </summary>
        private void onMouseWheel(object sender, MouseEventArgs e)
        {
            if (splitContainer1.Panel1.ContainsFocus)
            {
                dgvStanjeRegistra.Focus();
                Debug.WriteLine("FOKUSIRAO");
            }
            HandledMouseEventArgs handledArgs = e as HandledMouseEventArgs;
            if (handledArgs != null)
                handledArgs.Handled = true;
        }

        /// <summary>
        /// Writes running row numbers into the register's row headers.
        /// </summary>
        private void dgvStanjeRegistra_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            KontrolerKI.AutoNumberRowsForGridView(e.RowIndex, dgvStanjeRegistra.Rows[e.RowIndex].HeaderCell);
        }
        #endregion

        #region Prikaz poruka u zavisnosti od dogadjaja u aplikaciji
        /// <summary>
        /// Maps a code to a message and caption shown in an error box. A code not listed, such as
        /// 9, shows an empty box.
        /// </summary>
        private void PrikazPoruke(int signal)
        {
            string pTXT = ""; string naslov = "";
            switch (signal)
            {  
                case 1: pTXT = "NEUSPEŠNO VRAĆANJE PODATAKA BAZE U FORMU KONTROLE";
                    naslov = "GREŠKA U IZŠVRAVANJU";
                    break;
                case 2: pTXT = "NEUSPEŠNA PRETRAGA REGISTRA";
                    naslov = "GREŠKA U IZŠVRAVANJU ";
                    break;
                case 3: pTXT = "Neispravan unos protokola (minimum 11 cifara)";
                    naslov = "GREŠKA OPERATERA PRILIKOM UNOSA";
                    break;
                case 4: pTXT = "Neispravan unos šifre vrste posla (3 cifre)";
                    naslov = "GREŠKA OPERATERA PRILIKOM UNOSA";
                    break;
                case 5: pTXT = "Neispravan unos šifre delatnosti(5 cifara)";
                    naslov = "GREŠKA OPERATERA PRILIKOM UNOSA";
                    break;
                case 6:pTXT = "Neispravan unos šifre opštine (3 cifre)";
                    naslov = "GREŠKA OPERATERA PRILIKOM UNOSA";
                    break;
                case 7: pTXT = "Neispravan unos JIB-a (13 cifara)";
                    naslov = "GREŠKA OPERATERA PRILIKOM UNOSA";
                    break;
                case 8: pTXT = "Niste odabrali obveznika za kog želite pregled izveštaja"
                        +"\nDa biste odabrali obveznika kliknite na željenog obveznika "
                        + "u tabeli evidencije obveznika";
                    naslov = "GREŠKA OPERATERA ";
                    break;
                case 10: pTXT = "Neuspešno pristupanje parametrima kontrole";
                    naslov = "GREŠKA U IZŠVRAVANJU ";
                    break;
                case 11: pTXT = "Neuspešno vršenje kontrole";
                    naslov = "GREŠKA U IZŠVRAVANJU ";
                    break;
                case 12: pTXT = "Neispravan unos godine (4 cifre)";
                    naslov = "GREŠKA OPERATERA PRILIKOM UNOSA";
                    break;
                default: pTXT = ""; naslov = ""; break;
            }
            MessageBox.Show(pTXT, naslov, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }


        #endregion

        /// <summary>
        /// The change list opens only when frmIzmene finds edits made since the last save;
        /// otherwise an information box says there are none.
        /// </summary>
        private void tsBtnPregledIzmena_Click(object sender, EventArgs e)
        {
            frmIzmene izvestajIzmene = new frmIzmene(prikazaniIzvestaj);
            if (izvestajIzmene.Get_postojeIzmene())
                izvestajIzmene.ShowDialog();
            else
            { MessageBox.Show("Ne postoje nove izmene izveštaja.", 
                                 "IZMENE IZVEŠTAJA", 
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Information, 
                                 MessageBoxDefaultButton.Button3); }
        }

        /// <summary>
        /// Opens the aop listing for the shown report's work type, period and year.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            frmPregledAopa pr = new frmPregledAopa(prikazaniIzvestaj.obveznik.sifraVrstePosla, prikazaniIzvestaj.obveznik.period, prikazaniIzvestaj.obveznik.godina);
            pr.ShowDialog();
        }

        /// <summary>
        /// Handling DataError replaces the grid's own error dialog with the full exception text.
        /// </summary>
        private void dgvIzvestaj_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show(e.Exception.ToString());
        }

        /// <summary>
        /// Outside a correction the form closes without prompts.
        /// </summary>
        private void FrmKontrola_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!ispravka_u_toku)
                return;

            // If the current edit cannot be committed, closing is cancelled so the value can be
            // fixed first.
            if (!KontrolerKI.DgvIzvestajEndEdit(dgvIzvestaj,prikazaniIzvestaj))
            {
                e.Cancel = true;
                return;
            }
            // GetChanges returns null when the table holds no changes, so the correction is closed
            // without asking.
            if (prikazaniIzvestaj.dbIzvestaj.GetChanges() == null)
            { //ako nije bilo promena odmah gasi datasource
                KontrolerKI.IzlazIspravka(btnIspravka, btnSaveIspravke, btnPonistiIzmene, btnIzlazIspravka,
                                 prikazaniIzvestaj, ref ispravka_u_toku, dgvIzvestaj, btnObrisiRed, korisnik);
            }
            else
            {
                DialogResult rez = MessageBox.Show("\n\n NISTE SAČUVALI IZMENE NAČINJENE U IZVEŠTAJU!\n\n" +
                                            " Da li želite da sačuvate načinjene izmene?\n " +
                                                " Stanje izveštaja u Registru će ostati *izveštaj u stanju ispravke od strane kontrolora*! ",
                                                "IZLAZAK IZ FORME KONTROLE",
                                       MessageBoxButtons.YesNoCancel, MessageBoxIcon.Error);
                // Cancel keeps the form open. Yes goes through IzlazIspravka1, the same call the
                // exit button makes. No reverts the edits first and then closes the correction
                // through IzlazIspravka.
                if (rez == DialogResult.Cancel)
                { e.Cancel = true; return; }
                else
                    if (rez == DialogResult.Yes)
                    {
                        KontrolerKI.IzlazIspravka1(btnIspravka, btnSaveIspravke, btnPonistiIzmene, btnIzlazIspravka,
                            prikazaniIzvestaj, ref ispravka_u_toku, dgvIzvestaj, btnObrisiRed, prikazaniIzvestaj, korisnik);
                    }
                    else
                        if (rez == DialogResult.No)
                        {
                            dgvIzvestaj.Focus();
                            KontrolerKI.DgvIzvestajPonistiIzmene(dgvIzvestaj, prikazaniIzvestaj);

                            KontrolerKI.IzlazIspravka(btnIspravka, btnSaveIspravke, btnPonistiIzmene, btnIzlazIspravka,
                                prikazaniIzvestaj, ref ispravka_u_toku, dgvIzvestaj, btnObrisiRed, korisnik);
                        }

            }
            

        }

       
        //-------------------------------------
        private void btnClearFields_Click(object sender, EventArgs e)
        {
            // Resets every criterion to no filter. The combos are set to their "Svi" and "Sva"
            // items, and the municipality box is cleared only while it is enabled.
            txtProtokol.Text = "";
            txtGodina.Text = "";
            cbxPeriod.SelectedItem = "Svi";
            txtJIB.Text = "";
            txtSifraVrstePosla.Text="";
            txtSifraDelatnosti.Text= "";
            if(txtSifraOpstine.Enabled)
              txtSifraOpstine.Text= "";
            cbxStanjeIzvestaja.SelectedItem = "Sva";
        }
        //-----------------------
        private void tsBtnPrint_Click(object sender, EventArgs e)
        {
             // The print button is hidden in the designer and only shows a message here.
             MessageBox.Show("Funkcija nije implementirana");
        }


        /// <summary>
        /// Podesavanje veličine fonta td rez kontrole
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void tsBtnZoomIn_Click(object sender, EventArgs e)
        {
            // Grows the text in 0.5 pt steps while the size is below 16.5: from 8.25 that allows
            // 17 steps, the last reaching 16.75.
            if (txtRezultatKontrole.Font.Size < 16.5)
            {
                Font itemFont = new Font(txtRezultatKontrole.Font.FontFamily,
                                            (txtRezultatKontrole.Font.Size + .5f),
                                         FontStyle.Regular, GraphicsUnit.Point,
                                         ((byte)(0)));
                txtRezultatKontrole.Font = itemFont;
                txtRezultatKontrole.Refresh();
            }

        }

        private void tsBtnZoomOut_Click(object sender, EventArgs e)
        {
            // Shrinks the text in 0.5 pt steps: from 8.25, three steps reach 6.75, and the > 6.75
            // test then stops any further shrinking.
            if (txtRezultatKontrole.Font.Size > 6.75)
            {
                Font itemFont = new Font(txtRezultatKontrole.Font.FontFamily,
                                            (txtRezultatKontrole.Font.Size - .5f),
                                         FontStyle.Regular, GraphicsUnit.Point,
                                         ((byte)(0)));

                txtRezultatKontrole.Font = itemFont;
                txtRezultatKontrole.Refresh();
            }
        }
        /// <summary>
        /// Restores the size that Load and the view and check buttons use.
        /// </summary>
        private void tsBtnDefaultFontSize_Click(object sender, EventArgs e)
        {

            txtRezultatKontrole.Font = new System.Drawing.Font(txtRezultatKontrole.Font.FontFamily, txtRezultatKontrole_defFontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

        }

        /// <summary>
        /// Hidden in the designer. For each register row it selects that row, loads it as the view
        /// button would, and writes a PDF named protocol_JIB_G_year.pdf into a fixed folder;
        /// protocol P, JIB J and year Y give P_J_G_Y.pdf.
        /// </summary>
        private void tsbtnPDF_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dgvStanjeRegistra.Rows.Count; i++)
            {
                int r_ou = KontrolerKI.UzmiOdabranogObveznika(odabraniObveznik, i,
                                                          txtOdabraniIzvestaj, dgvStanjeRegistra);

                int r = KontrolerKI.PregledIzvestaja(dgvIzvestaj, prikazaniIzvestaj, odabraniObveznik,
                                          cbxVrsteIzvestaja, lblObveznik, splitContainer1, txtRezultatKontrole,
                                          Environment.NewLine + Environment.NewLine + " NIJE VRŠENA KONTROLA NAKON ODABIRA OBVEZNIKA", btnIspravka,
                                          btnSaveIspravke, btnPonistiIzmene, btnIzlazIspravka,
                                          btnObrisiRed, ispravka_u_toku, cbxVrstaKontrole, button1);

                FinansijskiIzvestajPdf pdf = new FinansijskiIzvestajPdf((FinIzvestaj)prikazaniIzvestaj, @"D:\testPDF\" + prikazaniIzvestaj.obveznik.protokol + "_" + prikazaniIzvestaj.obveznik.JIB + "_G_" + prikazaniIzvestaj.obveznik.godina + ".pdf");
                pdf.FinansijskiIzvestajVelmevanCreatePdf("");
            }
        }

        /// <summary>
        /// Opens the entity-size correction dialog for the shown report.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            frmVelicinaSubjekta frm = new frmVelicinaSubjekta((FinIzvestaj)prikazaniIzvestaj);
            frm.ShowDialog();

        }

        /// <summary>
        /// Narrows the left panel to 25 px so the report panel fills the window. It assigns only
        /// when the distance differs.
        /// </summary>
        private void pomeriSpliterLevo()
        {
            int levo = 25;
            if (!splitContainer1.SplitterDistance.Equals(levo))
                splitContainer1.SplitterDistance = levo;
        }

        /// <summary>
        /// Toggles between 25 and the screen width minus 25. On a 1920-wide screen, 25 becomes
        /// 1895, and any other distance becomes 25.
        /// </summary>
        private void pomeriSpliter()
        {
            int levo = 25;
            int desno = SystemInformation.PrimaryMonitorSize.Width - 25;
            if (!splitContainer1.SplitterDistance.Equals(levo))
                splitContainer1.SplitterDistance = levo;
            else
                splitContainer1.SplitterDistance = desno;
            Debug.WriteLine(splitContainer1.SplitterDistance);
        }

        /// <summary>
        /// Sizes the form and the splitter to the primary screen. The splitter starts at width
        /// minus 25, so the register fills almost the whole window with a 25 px strip for the
        /// report panel, and the switch button stays disabled until OmoguciPanel2.
        /// </summary>
        private void Inicijalizacija()
        {
            int sirina = SystemInformation.PrimaryMonitorSize.Width;
            int visina = SystemInformation.PrimaryMonitorSize.Height;
            // Leaves the split container 50 px shorter than the screen height.
            splitContainer1.Size = new Size(sirina, visina - 50);
            splitContainer1.SplitterDistance = SystemInformation.PrimaryMonitorSize.Width - 25;
            this.ClientSize = new Size(sirina, visina);
            tsBtnSwitchPanelKontrole1.Enabled = false;
        }
    }
}
