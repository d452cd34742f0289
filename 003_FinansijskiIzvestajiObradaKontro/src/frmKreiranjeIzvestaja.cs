#region Using directives
using System;
using System.Data;
using System.Windows.Forms;
using FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win.Controllers;
using FinansijskiIzvestaji.Logika;
using System.Diagnostics;

using MySql.Data.MySqlClient;
using FinansijskiIzvestaji.Logika.ModelADO;
using FinansijskiIzvestaji.Obrada.Kontrola.Win;
using System.Drawing;
#endregion

namespace FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win
{
    public partial class frmKreiranjeIzvestaja : Form
    {
        #region Properties
        
        private int signal;
        private Boolean uspesanInit = true;
        private frmKreiranjeIzvestajaKontrolerKI kontroler;
        private float txtRezultatKontrole_defFontSize = 8.25f;
        private int aopDgvColIndx = -1, idIzvestajaDgvColIndx = -1;
        private bool uValidaciji;
        #endregion Properties

        public frmKreiranjeIzvestaja(string protokol1)
        {
            InitializeComponent();

            button1.Visible = false;
            button2.Visible = false;

            kontroler = new frmKreiranjeIzvestajaKontrolerKI(protokol1);
            
            if (!frmKreiranjeIzvestajaKontrolerKI.StanjeOperacije(kontroler.signalKI, true))
            {
                uspesanInit = false;
                return;
            }
            // The AOP and report-id column positions are looked up only for editable, non-dormant
            // reports. Otherwise they stay -1.
            if (kontroler.dozvoljenUnos && kontroler.finansijskiIzvestaj.obveznik.mirovanje != "DA")
            {
                aopDgvColIndx = Array.IndexOf(kontroler.finansijskiIzvestaj.parametriPo_VrstiPosla_Godini_Periodu.db_colNames, "aop_id_aop");
                idIzvestajaDgvColIndx = Array.IndexOf(kontroler.finansijskiIzvestaj.parametriPo_VrstiPosla_Godini_Periodu.db_colNames, "id_izvjestaja");
            }
        }

        private void frmKreiranjeIzvestaja_Load(object sender, EventArgs e)
        {
            
            // A failed controller init or a report without entry permission closes the form before
            // anything is shown.
            if (!uspesanInit || !kontroler.dozvoljenUnos)
            {
                Close(); // Dispose() inside Load made Show/ShowDialog throw ObjectDisposedException
                return;
            }
            // A dormant obligor ("DA") gets a read-only form. Only report creation stays
            // available.
            if (kontroler.finansijskiIzvestaj.obveznik.mirovanje == "DA")
            {
                dgvIzvestaj.Enabled = false;
                btnImport.Enabled = false;
                btnPokreniKontrolu.Enabled = false;
                btnSaveIspravke.Enabled = false;
                cbxVrstaKontrole.Enabled = false;
                cbxVrsteIzvestaja.Enabled = false;
                txtRezultatKontrole.AppendText(Environment.NewLine+" -Obveznik je u stanju mirovanja (ne postoje promene u odnosu na prethodni izveštajni period)." + Environment.NewLine + Environment.NewLine + " -Unos AOP-a za ovaj izveštaj nije omogućen." + Environment.NewLine + Environment.NewLine + " -Za kreiranja izveštaja sa osnovnim podacima o obvezniku kliknite na dugme KREIRANJE IZVEŠTAJA.");

            }
            else
            {
                // The "previous year corrected" checkbox appears only when
                // param_korigovanaPrethodna has a row for this year, period and business-type
                // code.
                DataTable korp = korigovanaPrethodna(kontroler.finansijskiIzvestaj.obveznik.godina, kontroler.finansijskiIzvestaj.obveznik.period, kontroler.finansijskiIzvestaj.obveznik.sifraVrstePosla);
                if(korp.Rows.Count == 0)
                {
                    checkBox1.Visible = false;
                }
                else
                    checkBox1.Visible = true;
                signal = kontroler.InicijalizujFormuVrednostimaIzvestaja(cbxVrstaKontrole, cbxVrsteIzvestaja, dgvIzvestaj, lblObveznik, lblFinansijskiIzvestaj);   
                if (!frmKreiranjeIzvestajaKontrolerKI.StanjeOperacije(signal, true))
                    this.Close();
            }     
        }

        private void tsBtnZoomIn_Click(object sender, EventArgs e)
        {
            // The font size stays between 6.75 and 16.5 points in 0.5-point steps. For example,
            // 16.25 may still grow to 16.75, after which growing stops.
            if (txtRezultatKontrole.Font.Size < 16.5)
            {
                txtRezultatKontrole.Font = new Font(txtRezultatKontrole.Font.FontFamily, txtRezultatKontrole.Font.Size + 0.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                txtRezultatKontrole.Refresh();
            }

        }

        private void tsBtnZoomOut_Click(object sender, EventArgs e)
        {
            if (txtRezultatKontrole.Font.Size > 6.75)
            {
                txtRezultatKontrole.Font = new Font(txtRezultatKontrole.Font.FontFamily, txtRezultatKontrole.Font.Size - 0.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                txtRezultatKontrole.Refresh();
            }
        }

        private void tsBtnDefaultFontSize_Click(object sender, EventArgs e)
        {
            // Restores the designer font size of 8.25 points.
            txtRezultatKontrole.Font = new Font(txtRezultatKontrole.Font.FontFamily, txtRezultatKontrole_defFontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        }     
        /// <summary>
        /// Headers are drawn only for the complete report view. Errors during painting are
        /// swallowed so that repainting does not raise repeated exceptions.
        /// </summary>
        private void dgvIzvestaj_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                if((cbxVrsteIzvestaja.SelectedItem.ToString()).CompareTo("Kompletan finansijski izveštaj")==0)
                    KontrolerKI.DgvIzvestaj_NapraviZaglavlje(e.RowIndex, kontroler.finansijskiIzvestaj.dbIzvestaj.DefaultView.ToTable(), dgvIzvestaj);
            }
            catch
            { // greška pri podešavanju REGION-a
            }
        }

        private void cbxVrsteIzvestaja_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            signal = kontroler.FiltrirajIzvestaj(cbxVrsteIzvestaja, dgvIzvestaj, lblFinansijskiIzvestaj);
            frmKreiranjeIzvestajaKontrolerKI.StanjeOperacije(signal, true);
            Cursor.Current = Cursors.Arrow; 
        }

        /// <summary>
        /// Runs only for edited cells. An unchanged value cancels the edit, an invalid one keeps
        /// the cell in edit mode, and a valid one is committed and recalculated.
        /// </summary>
        private void dgvIzvestaj_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (!dgvIzvestaj.IsCurrentCellInEditMode || uValidaciji) // Mono never sets IsCurrentCellDirty
                return;

            // These depend on the column indices found in the constructor. The grid is disabled
            // whenever they stay -1.
            string aopRedaBr = dgvIzvestaj.CurrentRow.Cells[aopDgvColIndx].Value.ToString();
            int id_izvestaj = (int)dgvIzvestaj.CurrentRow.Cells[idIzvestajaDgvColIndx].Value;

            int colIndx = e.ColumnIndex;

            if (e.FormattedValue.ToString() == dgvIzvestaj.CurrentCell.FormattedValue.ToString())
                dgvIzvestaj.CancelEdit();
            else if (!kontroler.validacijaUneseneVrednostIzvestaja(e.FormattedValue.ToString(), aopRedaBr, id_izvestaj, colIndx))
            {
                e.Cancel = true;
            }
            else
            {
                // The edit is committed before recalculation so that the recalculation works on
                // the new value. Vertical recalculation runs before horizontal, so row totals are
                // built from updated column sums.
                uValidaciji = true; // Mono raises CellValidating again from CommitEdit
                dgvIzvestaj.CommitEdit(DataGridViewDataErrorContexts.Commit);
                uValidaciji = false;
                signal = kontroler.RekalkulacijaAopaVertikalno(aopRedaBr, id_izvestaj, e.ColumnIndex);
                signal = kontroler.RekalkulacijaAopaHorizontalno(aopRedaBr, id_izvestaj, e.ColumnIndex);
                dgvIzvestaj.Refresh();
            }
        }

        /// <summary>
        /// Mono parses the typed value before CellValidating; a value it cannot parse is answered
        /// here by the same check, and the cell stays in edit mode.
        /// </summary>
        private void dgvIzvestaj_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            kontroler.validacijaUneseneVrednostIzvestaja(dgvIzvestaj.CurrentCell.EditedFormattedValue.ToString(), dgvIzvestaj.CurrentRow.Cells[aopDgvColIndx].Value.ToString(),
                (int)dgvIzvestaj.CurrentRow.Cells[idIzvestajaDgvColIndx].Value, e.ColumnIndex);
        }

        private void btnPokreniKontrolu_Click(object sender, EventArgs e)
        {
            
            Cursor.Current = Cursors.WaitCursor;                           //indikacija početka rada
            int signal = kontroler.KontrolaIzvestaja(dgvIzvestaj, txtRezultatKontrole, cbxVrstaKontrole.SelectedItem.ToString(), cbxVrsteIzvestaja.SelectedItem.ToString());
            frmKreiranjeIzvestajaKontrolerKI.StanjeOperacije(signal, true);
            Cursor.Current = Cursors.Arrow;
        }

        /// <summary>
        /// Any error while loading the file is logged under a fixed key and reported to the user.
        /// The grid may then hold partly imported values.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            openFileDialog.Filter = "Text Files (*.txt, *.csv) | *.txt; *.csv";
            openFileDialog.FilterIndex = 1;
            openFileDialog.Multiselect = false;
            openFileDialog.RestoreDirectory = true;

            DialogResult result = openFileDialog.ShowDialog();

            String filepath = "";
            if (result == DialogResult.OK)
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;

                    filepath = openFileDialog.FileName;

                    kontroler.UcitavanjeIzvestajaIzFajla(filepath);

                    Cursor.Current = Cursors.Arrow;
                }
                catch (Exception ex)
                {
                    GeneralErrorHandler.OperationErrorStack.AddException("frmKreiranjeIzvestaja.Import.UcitavanjeIzvestaja", ex);
                    frmException f1 = new frmException("Neuspešno učitavanje podataka");
                    f1.ShowDialog();
                }
            }

            
        }

        private void btnSaveIspravke_Click(object sender, EventArgs e)
        {
            try
            {
                kontroler.SacuvajIzvestajNaLocal();
            }
            catch (Exception ex)
            {
                GeneralErrorHandler.OperationErrorStack.AddException("SacuvajIzvestajNaLocal", ex);
                frmException f1 = new frmException("Neuspešno čuvanje izmena izveštaja");
                f1.ShowDialog();
            }
        }

        /// <summary>
        /// Rebuilds the full report view before export, so that the size check and the PDF work on
        /// the complete report rather than on a filtered part of it.
        /// </summary>
        private void btnKreiranjeIzvestaja_Click(object sender, EventArgs e)
        {
            if (kontroler.finansijskiIzvestaj.obveznik.mirovanje=="NE")
            {
                var deoIzvestaja = "Kompletan finansijski izveštaj";
                kontroler.finansijskiIzvestaj.odabrani_deoFI = deoIzvestaja.ToString(); // trazi se kompletan izvestaj
                lblFinansijskiIzvestaj.Text = deoIzvestaja.ToString().ToUpper();
                kontroler.finansijskiIzvestaj.PrikaziPodIzvestaj(deoIzvestaja, dgvIzvestaj, false);
                kontroler.finansijskiIzvestaj.DgvZakljucajZbirneAope(dgvIzvestaj, kontroler.finansijskiIzvestaj.aopi.dbAop);
                if (deoIzvestaja.ToString() == "Kompletan finansijski izveštaj")
                    kontroler.finansijskiIzvestaj.ZakljucajCelijeKojeNePripadajuIzvestaju(dgvIzvestaj);
                kontroler.finansijskiIzvestaj.VratiBojeGreske(dgvIzvestaj); // ako je ispravljan izveštaj koji je bio loš pa su na njemu ostale crvene ćelije -> vrati im bele boje.
                kontroler.finansijskiIzvestaj.DodajOpiseAopa(dgvIzvestaj, kontroler.finansijskiIzvestaj.aopi.dbAop);
                cbxVrsteIzvestaja.SelectedIndex = 0;
            }
            // The size check applies only to non-dormant, not newly founded obligors with an
            // annual period, a year of 2016 or later, and a business-type code outside the listed
            // ones. A mismatch shows the warning and stops before export.
            if(kontroler.finansijskiIzvestaj.obveznik.mirovanje == "NE" && kontroler.finansijskiIzvestaj.obveznik.novoosnovano == "NE" && kontroler.finansijskiIzvestaj.obveznik.sifraVrstePosla != "580" && kontroler.finansijskiIzvestaj.obveznik.sifraVrstePosla != "851" && kontroler.finansijskiIzvestaj.obveznik.sifraVrstePosla != "852" && kontroler.finansijskiIzvestaj.obveznik.sifraVrstePosla != "250" && kontroler.finansijskiIzvestaj.obveznik.sifraVrstePosla != "251" && kontroler.finansijskiIzvestaj.obveznik.sifraVrstePosla != "252" && kontroler.finansijskiIzvestaj.obveznik.sifraVrstePosla != "753" && kontroler.finansijskiIzvestaj.obveznik.sifraVrstePosla != "630" && kontroler.finansijskiIzvestaj.obveznik.period == "Godisnji" && Convert.ToInt32(kontroler.finansijskiIzvestaj.obveznik.godina) >= 2016)
            {
                button1.Visible = true;
                button2.Visible = true;
               if (!izracunajVelicinu(kontroler.finansijskiIzvestaj.obveznik.velicina, kontroler.finansijskiIzvestaj.obveznik.sifraVrstePosla, kontroler.finansijskiIzvestaj.obveznik.godina, kontroler.finansijskiIzvestaj.obveznik.period, dgvIzvestaj))
               {
                    DialogResult dialog = MessageBox.Show("Izračunata veličina subjekta ne odgovara unesenoj veličini!\n\nUnesena veličina: " + Velicina1 + "\nIzračunata veličina: " + IzracunataVel + "\nIzvještaj ne zadovoljava kontrolu veličine subjekta!\n\nVeličinu subjeka možete provjeriti klikom na dugme Provjera veličine subjekta koje se nalazi pri vrhu prozora!\n\nKorekciju veličine subjekta možete uraditi klikom na dugme Korekcija veličine subjekta koje se nalazi pri vrhu prozora!", "Greška", MessageBoxButtons.OK,MessageBoxIcon.Warning);

                    return;
               }
            }

            String filepath = "";
            bool izvestajKreiran = false;
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = "Save As";
            saveFileDialog.Filter = "Pdf file (*.pdf)|*.pdf";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.RestoreDirectory = true;
            
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    filepath = saveFileDialog.FileName;

                    Cursor.Current = Cursors.WaitCursor;
                    signal = kontroler.KreirajIzvestaj(filepath, dgvIzvestaj, txtRezultatKontrole);
                    Cursor.Current = Cursors.Arrow;

                    Debug.WriteLine(signal);

                    // The form closes only when the export signal is successful and the control
                    // passed. Otherwise it stays open so the user can correct the report.
                    if (frmKreiranjeIzvestajaKontrolerKI.StanjeOperacije(signal, true) && kontroler.kontrola.zadovoljenaKontrola)
                    {
                        izvestajKreiran = true;
                        Close();

                    }
                }
                catch (Exception ex) 
                {
                    Debug.WriteLine("izvodPDF ex: " + ex.Message + "\n" + ex.InnerException + "\n" + ex.Source + "\n" + ex.StackTrace);
                    MessageBox.Show(" Neuspešno kreiranje izvoda." +
                               "\n\nDošlo je do nepredviđenog izvršavanja aplikacije." + ex.ToString(), "OBAVEŠTENJE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Runs only for a created report, so the flag holds the checkbox as it was at creation.
            // It is written at most once per protokol, because an existing row blocks later inserts.
            if(izvestajKreiran && provjeriDaLiJeUpisanaKorigovanaPrethodna(kontroler.finansijskiIzvestaj.obveznik.protokol) != true)
            {
                if(checkBox1.Checked)
                {
                    unesiKorigovanuPrethodnu(kontroler.finansijskiIzvestaj.obveznik.protokol, "1");
                }
                else
                {
                    unesiKorigovanuPrethodnu(kontroler.finansijskiIzvestaj.obveznik.protokol, "0");
                }
            }
        }

        /// <summary>
        /// Saves the report locally on every close, including the Dispose paths. Save errors are
        /// ignored so that closing is never blocked.
        /// </summary>
        private void frmKreiranjeIzvestaja_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                kontroler.SacuvajIzvestajNaLocal();
            }
            catch
            { 
            }
        }
        private string Velicina1
        {
            get { return _velicina; }
            set { _velicina = value; }
        }
        string _velicina;
        private string IzracunataVel
        {
            get { return _izracunataVelicina; }
            set { _izracunataVelicina = value; }
        }
        string _izracunataVelicina;
        /// <summary>
        /// Compares the declared size code (0 MALO, 1 SREDNJE, 2 VELIKO, 3 MIKRO) with one computed
        /// from grid values, storing both labels in Velicina1 and IzracunataVel for the warning
        /// text. Returns true only when the two codes are equal.
        /// </summary>
        private bool izracunajVelicinu(int veli, string vrstaPoslaSifra, string godina, string period, GridDodatak dgvIzvestaj)
        {
            int velicina = veli;
            // A code outside 0..3 leaves Velicina1 unchanged from any earlier call.
            if (velicina == 0)
            {
                Velicina1 = "MALO";
            }
            else if (velicina == 1)
            {
                Velicina1 = "SREDNJE";
            }
            else if (velicina == 2)
            {
                Velicina1 = "VELIKO";
            }
            else if (velicina == 3)
            {
                Velicina1 = "MIKRO";
            }
             var constring = Postavke.ConnectionString;
            MySqlConnection connection;
            connection = new MySqlConnection(constring);
            connection.Open();
            string myQuery = "SELECT aop_prosjek_radnici, aop_prosjek_imovina, aop_ukupan_prihod from param_velicina where sifra = @sifra and godina = @godina and period = @period ";
            MySqlCommand cmd = new MySqlCommand(myQuery, connection);
            cmd.Parameters.AddWithValue("@sifra", vrstaPoslaSifra);
            cmd.Parameters.AddWithValue("@godina", godina);
            cmd.Parameters.AddWithValue("@period", period);
            MySqlDataAdapter dataAdapter = new MySqlDataAdapter(cmd);
            DataTable resultsTable = new DataTable();
            dataAdapter.Fill(resultsTable);
            connection.Close();
            // Requires at least one param_velicina row for this sifra, godina and period; with
            // none, Rows[0] throws. Only the first row is used.
            string aop_prosjek_radnici = resultsTable.Rows[0][0].ToString();
            string aop_prosjek_imovina = resultsTable.Rows[0][1].ToString();
            string aop_ukupan_prihod = resultsTable.Rows[0][2].ToString();
            Debug.WriteLine(dgvIzvestaj.Rows[3].Cells[0].Value.ToString());
            string godisnjiBroj = "";
            string godisnjiBroj1 = "";
            string godisnjiUlaganja = "";
            string ukupanPrihodPoslPrihPrihIzvan = "";
            // Column 0 of each row holds the AOP code matched against the three codes read from
            // param_velicina. Column positions shift by one when a "napomena" column is present,
            // so the indices in each branch must move together with the grid layout.
            for (int i = 0; i < dgvIzvestaj.Rows.Count; i++)
            {
                if (aop_prosjek_imovina == dgvIzvestaj.Rows[i].Cells[0].Value.ToString())
                {
                    if (dgvIzvestaj.Columns.Contains("napomena"))
                    {
                        godisnjiBroj = dgvIzvestaj.Rows[i].Cells[7].Value.ToString();
                        godisnjiBroj1 = dgvIzvestaj.Rows[i].Cells[8].Value.ToString();
                    }
                    else
                    {
                        godisnjiBroj = dgvIzvestaj.Rows[i].Cells[6].Value.ToString();
                        godisnjiBroj1 = dgvIzvestaj.Rows[i].Cells[7].Value.ToString();
                    }
                }
                if (aop_ukupan_prihod == dgvIzvestaj.Rows[i].Cells[0].Value.ToString())
                {
                    if (dgvIzvestaj.Columns.Contains("napomena"))
                    {
                        godisnjiUlaganja = dgvIzvestaj.Rows[i].Cells[5].Value.ToString();
                    }
                    else
                    {
                        godisnjiUlaganja = dgvIzvestaj.Rows[i].Cells[4].Value.ToString();
                    }
                }
                // The loop stops at the aop_prosjek_radnici row, so the other two codes are found
                // only if their rows come at or before it; otherwise their strings stay empty and
                // count as 0.
                if (aop_prosjek_radnici == dgvIzvestaj.Rows[i].Cells[0].Value.ToString())
                {
                    if (dgvIzvestaj.Columns.Contains("napomena"))
                    {
                        ukupanPrihodPoslPrihPrihIzvan = dgvIzvestaj.Rows[i].Cells[5].Value.ToString();
                    }
                    else
                    {
                        ukupanPrihodPoslPrihPrihIzvan = dgvIzvestaj.Rows[i].Cells[4].Value.ToString();
                    }
                    break;
                }
            }
            double? temp1;
            double? temp2;
            double? temp3;
            double? temp4;
            if (String.IsNullOrEmpty(godisnjiBroj))
            {
                temp1 = 0;
            }
            else
            {
                temp1 = Convert.ToDouble(godisnjiBroj);
            }
            if(String.IsNullOrEmpty(godisnjiBroj1))
            {
                temp2 = 0;
            }
            else
            {
                temp2 = Convert.ToDouble(godisnjiBroj1);
            }
            if (String.IsNullOrEmpty(godisnjiUlaganja))
            {
                temp3 =0;
            }
            else
            {
                temp3= Convert.ToDouble(godisnjiUlaganja);
            }
            if (String.IsNullOrEmpty(ukupanPrihodPoslPrihPrihIzvan))
            {
                temp4 = 0;
            }
            else
            {
                temp4 = Convert.ToDouble(ukupanPrihodPoslPrihPrihIzvan);
            }
            // The two values from the aop_prosjek_imovina row are averaged. For example, 300000
            // and 500000 give 400000.
            double? godisnjiBrojRadnika = (temp1 + temp2);
            double? godisnjiProsBrojRadnika = (godisnjiBrojRadnika / 2);
            int velicinaIzracunata = -1;
            // Tiers are tested from smallest to largest, and each tier passes when at least two of
            // the three measures are within its limits. For example, temp4 = 6, an average of
            // 400000 and temp3 = 100000 fail the first test because 6 > 5 and 400000 > 250000.
            // They then meet 400000 <= 1000000 and 6 <= 50, which gives code 0.
            if ((temp4 <= 5 && godisnjiProsBrojRadnika <= 250000) || (temp4 <= 5 && temp3 <= 500000) || (godisnjiProsBrojRadnika <= 250000 && temp3 <= 500000))
            {
                velicinaIzracunata = 3;
            }
            else if (temp4 > 5 || godisnjiProsBrojRadnika > 250000 || temp3 > 500000)
            {
                if ((godisnjiProsBrojRadnika <= 1000000 && temp4 <= 50) || (godisnjiProsBrojRadnika <= 1000000 && temp3 <= 2000000) || (temp4 <= 50 && temp3 <= 2000000))
                {
                    velicinaIzracunata = 0;
                }
                else if ((godisnjiProsBrojRadnika > 1000000 && temp4 > 50) || (godisnjiProsBrojRadnika > 1000000 && temp3 > 2000000) || (temp4 > 50 && temp3 > 2000000))
                {
                    if (godisnjiProsBrojRadnika <= 4000000 && temp4 <= 250 || godisnjiProsBrojRadnika <= 4000000 && temp3 <= 8000000 || temp4 <= 250 && temp3 <= 8000000)
                    {
                        velicinaIzracunata = 1;
                    }
                    else if ((godisnjiProsBrojRadnika > 4000000 && temp4 > 250) || godisnjiProsBrojRadnika > 4000000 && temp3 > 8000000 || temp4 > 250 && temp3 > 8000000)
                    {
                        velicinaIzracunata = 2;
                    }
                }
            }

            // If no branch set a code, velicinaIzracunata stays -1. IzracunataVel then keeps its
            // earlier value and the method returns false.
            if (velicinaIzracunata == 0)
            {
                IzracunataVel = "MALO";
            }
            else if (velicinaIzracunata == 1)
            {
                IzracunataVel = "SREDNJE";
            }
              else if (velicinaIzracunata == 2)
            {
                IzracunataVel = "VELIKO";
            }
            else if (velicinaIzracunata == 3)
            {
                IzracunataVel = "MIKRO";
            }

            if (velicinaIzracunata != velicina)
                return false;
            return true;
        }
        private void button2_Click(object sender, EventArgs e)
        {
            ProcessStartInfo sInfo = new ProcessStartInfo("http://www.registar.example/index.php/bs/?option=com_jumi&view=application&fileid=7");

            Process.Start(sInfo);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            frmVelicinaSubjekta f = new frmVelicinaSubjekta((FinIzvestaj)kontroler.finansijskiIzvestaj);
            f.ShowDialog();
        }
        /// <summary>
        /// Returns the matching param_korigovanaPrethodna rows. An empty table means the correction
        /// option does not apply.
        /// </summary>
        public static DataTable korigovanaPrethodna(string godina, string period, string vrsta_posla)
        {
            var constring = Postavke.ConnectionString;
            MySqlConnection connection;
            connection = new MySqlConnection(constring);
            connection.Open();
            string myQuery = "SELECT godina, period, vrsta_posla from param_korigovanaPrethodnaGodina where godina = @godina and period = @period and vrsta_posla = @vrsta_posla";
            MySqlCommand cmd = new MySqlCommand(myQuery, connection);
            cmd.Parameters.AddWithValue("@godina", godina);
            cmd.Parameters.AddWithValue("@period", period);
            cmd.Parameters.AddWithValue("@vrsta_posla", vrsta_posla);
            MySqlDataAdapter dataAdapter = new MySqlDataAdapter(cmd);
            DataTable resultsTable = new DataTable();
            dataAdapter.Fill(resultsTable);
            connection.Close();
            return resultsTable;
        }
        /// <summary>
        /// Stores the correction flag as "1" or "0" for the given protokol.
        /// </summary>
        public void unesiKorigovanuPrethodnu(string protokol, string korigovana)
        {
            var constring = Postavke.ConnectionString;
            MySqlConnection connection;
            connection = new MySqlConnection(constring);
            connection.Open();
            string myQuery = "insert into korigovana_prethodna (protokol, korigovana_prethodna) values (@protokol, @korigovana)";
            MySqlCommand cmd = new MySqlCommand(myQuery, connection);
            cmd.Parameters.AddWithValue("@protokol", protokol);
            cmd.Parameters.AddWithValue("@korigovana", korigovana);
            cmd.Connection = connection;
            cmd.ExecuteNonQuery();
            connection.Close();
        }
        /// <summary>
        /// True when any korigovana_prethodna row exists for the protokol, whatever its value.
        /// </summary>
        private bool provjeriDaLiJeUpisanaKorigovanaPrethodna(string protokol)
        {
            bool jeUpisana = false;
            var constring = Postavke.ConnectionString;
            MySqlConnection connection;
            connection = new MySqlConnection(constring);
            connection.Open();
            string myQuery = "SELECT korigovana_prethodna from korigovana_prethodna where protokol = @protokol";
            MySqlCommand cmd = new MySqlCommand(myQuery, connection);
            cmd.Parameters.AddWithValue("@protokol", protokol);
            MySqlDataAdapter dataAdapter = new MySqlDataAdapter(cmd);
            DataTable resultsTable = new DataTable();
            dataAdapter.Fill(resultsTable);
            connection.Close();
            if(resultsTable.Rows.Count != 0)
            {
                jeUpisana = true;
            }
            else
            {
                jeUpisana = false;
            }
            return jeUpisana;
        }
       }
}
