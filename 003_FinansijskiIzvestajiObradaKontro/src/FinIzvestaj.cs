/*
 * Extends the ADO report model with the WinForms side of a financial report: a BindingSource over
 * the report DataTable, and methods that set up a DataGridView bound to it for review, entry,
 * correction and per-part filtering. The parameterized constructor gives the obveznik and the
 * control parameters the same business-type code, period and year, then binds the table. The grid
 * methods then read parametriPo_VrstiPosla_Godini_Periodu.db_colControls, whose per-column code
 * drives visibility, alignment and editability: 1 for the AOP column, 2 for value columns,
 * anything else hidden. DgvUzmiBojeGreske copies error-colored cells into dtObojeneCelije, so
 * VratiBojeGreske can repaint them through ObojiGrid after a rebind and DgvIzvestajResetBoje2 can
 * paint them back to the default. The binding source is kept sorted by report id, then AOP, and
 * its AddingNew handler fills column defaults for rows added while a single part is shown.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using FinansijskiIzvestaji.Logika.ModelADO;
using GeneralErrorHandler;


namespace FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win
{
    /// <summary>
    /// Windows client subclass of the ADO model's FinIzvestaj; it works on the inherited report
    /// table, obveznik, control parameters and selection fields, and adds grid presentation around
    /// them.
    /// </summary>
    public class FinIzvestaj : FinansijskiIzvestaji.Logika.ModelADO.FinIzvestaj
    {
        /// <summary>
        /// The report-part item meaning the whole report (the first item of cbxVrsteIzvestaja).
        /// </summary>
        public const string cbxItem_KompletanFI = VPIzvestaji.cbxItemCeoIzv;

        /// <summary>
        /// Every grid method here binds to this binding source or re-sorts it. The setter is
        /// protected, so only this class and subclasses can swap the instance; a new instance
        /// carries no AddingNew subscription from CreateEvent_bs_db_izvestaj.
        /// </summary>
        public BindingSource bs_db_izvestaj 
        { 
            get { return bs; }
            protected set { bs = value; }
        }
        
        /// <summary>
        /// Backing field of bs_db_izvestaj; both constructors assign it.
        /// </summary>
        private BindingSource bs;


        /// <summary>
        /// Builds an empty shell: a blank table, a new WinPreduzece and VrstePosla, and an unbound
        /// binding source. Unlike the other constructor, it calls neither
        /// InicijalizujParametreKontrola nor DefinisiTabeluKontrole.
        /// </summary>
        public FinIzvestaj()
        {
            dbIzvestaj = new DataTable();
            obveznik = new WinPreduzece();
            parametriPo_VrstiPosla_Godini_Periodu = new VrstePosla();
            bs_db_izvestaj = new BindingSource();
            
        }

        public FinIzvestaj(DataTable izvestaj, String godina1, string period1, string vrstaPosla1)
        {
            dbIzvestaj = izvestaj;
            obveznik = new WinPreduzece();
            parametriPo_VrstiPosla_Godini_Periodu = new VrstePosla();


            //setuje za obveznanika
            obveznik.SetGodina(godina1);
            // Together with SetGodina above, these calls give the obveznik the same year, period
            // and business-type code that the control parameters receive below.
            obveznik.SetPeriod(period1);
            obveznik.SetSifraVP(vrstaPosla1);

            // Debug-only trace of the static VrstePosla flag before and after initialization;
            // these calls are compiled out when DEBUG is not defined.
            System.Diagnostics.Debug.WriteLine("Provera param vrste posla " + VrstePosla.bool_parametriInicijalizovani);

            //setuje za vrstu posla i godinu izveštaja
            parametriPo_VrstiPosla_Godini_Periodu.InicijalizujParametreKontrola(vrstaPosla1, period1, godina1);


            System.Diagnostics.Debug.WriteLine("Provera param vrste posla " + VrstePosla.bool_parametriInicijalizovani);
            

            
            //setuje kolone neophodne za kontrolu
            parametriPo_VrstiPosla_Godini_Periodu.DefinisiTabeluKontrole("tabelaIzvestaja", "defKolonaIzvestaja");
            
            //Setuje nizove imena kolona, pk, column position
            SetDbColNames();
            Set_db_pk();
            
            //inicijalizuje binding source i puni ga podacima o izvestaju 
            bs_db_izvestaj = new BindingSource();
            // Binding is the last step, so a grid attached afterwards sees a table whose control
            // parameters and column arrays are already set. AddingNew is not wired here; that
            // needs CreateEvent_bs_db_izvestaj.
            bs_db_izvestaj.DataSource = izvestaj;
        }

        /// <summary>
        /// Lets the base rebuild the report table, then points the binding source at whatever
        /// dbIzvestaj holds afterwards, so any grid bound to bs_db_izvestaj follows the current
        /// table.
        /// </summary>
        public override void SetDbIzvestaj()
        {
            base.SetDbIzvestaj();
            
            //osvezava bs i dgv praznim izvestajem sa promenjenim atributima polja i kolona
            bs_db_izvestaj.DataSource = dbIzvestaj;
            
        }
               
        //sefuje dgv izveštaja na istaknute kolone..
        public void SetDgvIzvestaj_IspravkaKraj(DataGridView dgvIzvestaj)
        {
            // Ends a correction session: no new rows, the whole grid read-only, and every column's
            // default background lavender, the same color the lock methods below use for locked
            // cells.
            dgvIzvestaj.AllowUserToAddRows = false;
            dgvIzvestaj.ReadOnly = true;

            for (int i = 0; i < dgvIzvestaj.Columns.Count; i++ )
             {
                 dgvIzvestaj.Columns[i].DefaultCellStyle.BackColor = Color.Lavender;
             }
        }

        //popunjava padajuću listu vrstama obveznika... 
        public Boolean NapuniKomboVrsteObveznika(ComboBox cbxVrsteObveznika)
        {
            //Lista razlicitih sifri iz tabele vrsta posla ->punjenje
            try
            {
                // Cleared first so repeated calls do not append duplicates.
                cbxVrsteObveznika.Items.Clear();
                // Takes the distinct business-type codes in the order they first appear in the
                // static db_paramVrstePosla table. Rows that repeat a code for several years or
                // periods collapse to one entry.
                object[] distSifre = (from r in VrstePosla.db_paramVrstePosla.AsEnumerable()
                                               select r["sifra"]).Distinct().ToArray();
                for (int i = 0; i < distSifre.Length; i++)
                {
                    // The combo receives the naziv of the first row with that sifra, not the code
                    // itself. Item order therefore follows the distinct codes, and a code stored
                    // under two names shows only the first name.
                    cbxVrsteObveznika.Items.Add(
                        VrstePosla.db_paramVrstePosla.Select("sifra LIKE '" + distSifre[i] + "'")[0]["naziv"]);
                }

            }
            catch (Exception exc)
            {
                // On any failure the list is emptied rather than left half-filled, the exception
                // and a message go onto OperationErrorStack, and the caller gets false.
                cbxVrsteObveznika.Items.Clear();
                GeneralErrorHandler.OperationErrorStack.AddException("FinIzvestaj.NapuniKomboVrsteObveznika()", exc);
                GeneralErrorHandler.OperationErrorStack.AddError(" *FinIzvestaj.NapuniKomboVrsteObveznika()- Neuspesno punjenje liste vrednosti\n");
                return false;
            }
            return true;
        }

        //priunjava padajucu combo box sa danim godinama... 
        public Boolean NapuniKomboDostupneGodine(ComboBox cbxGodine)
        {
            try
            {
                // Distinct years come in first-appearance order and are added back to front, so
                // the last distinct year found in the table becomes the first item. For distinct
                // values A, B, C the combo reads C, B, A.
                cbxGodine.Items.Clear();
                //Lista razlicitih godina za koje se mogu dobiti podaci iz tabele
                object[] distGodine = (from r in VrstePosla.db_paramVrstePosla.AsEnumerable()
                                       select r["godina"]).Distinct().ToArray();

                //dodavanje godina u padajuću listu komboBoxa
                for (int i = distGodine.Length - 1; i >= 0; i--)
                    cbxGodine.Items.Add(distGodine[i].ToString());
                // The first item is preselected only when at least one year exists; an empty table
                // leaves nothing selected.
                if (distGodine.Length > 0)
                    cbxGodine.SelectedItem = cbxGodine.Items[0];
            }
            catch (Exception exc)
            {
                // Same failure handling as the business-type list: clear, log to
                // OperationErrorStack, return false.
                cbxGodine.Items.Clear();
                GeneralErrorHandler.OperationErrorStack.AddError(" *FinIzvestaj.NapuniKomboDostupneGodine()- Neuspesno punjenje liste vrednosti\n");
                GeneralErrorHandler.OperationErrorStack.AddException("FinIzvestaj.NapuniKomboDostupneGodine()", exc);
                return false;
            }

            return true;
        }

        //setuje dgv za prikaz izveštaja operacije pregleda
        public void SetDgvFinIzvestaj_pregled(DataGridView dgvIzvestaj)
        {
            try
            {
                dgvIzvestaj.ReadOnly = true;

                //foreach dgu (brzi refresh dgv)
                dgvIzvestaj.DataSource = null;
                // Unbinding comes first because Rows.Clear throws on a data-bound grid. Once
                // unbound, the grid is emptied and then rebound fresh to the binding source.
                dgvIzvestaj.Rows.Clear();


                // The sort is restored before rebinding, so the review shows rows grouped by
                // report id, then AOP.
                Reset_Sort_dbIzvestaj();
                dgvIzvestaj.DataSource = bs_db_izvestaj;
                dgvIzvestaj.AllowUserToAddRows = false;
                
                dgvIzvestaj.DefaultCellStyle.BackColor = Color.Lavender;
                
                
                for (int i = 0, j = 0; i < dbIzvestaj.Columns.Count; i++)
                {

                    // Header-click sorting is off so users cannot change the order set by
                    // Reset_Sort_dbIzvestaj.
                    dgvIzvestaj.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    if (parametriPo_VrstiPosla_Godini_Periodu.db_colControls[i] == 1 ||
                        parametriPo_VrstiPosla_Godini_Periodu.db_colControls[i] == 2)
                    {
                        dgvIzvestaj.Columns[i].Visible = true;
                        dgvIzvestaj.Columns[i].DisplayIndex = j;
                        j++;
                    }
                    else
                        dgvIzvestaj.Columns[i].Visible = false;


                    // The code-1 column is drawn centered and bold; code-2 columns are
                    // right-aligned below.
                    if (parametriPo_VrstiPosla_Godini_Periodu.db_colControls[i] == 1)
                    {
                        dgvIzvestaj.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter;
                        dgvIzvestaj.Columns[i].DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
                        dgvIzvestaj.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomCenter;

                    }

                    if (parametriPo_VrstiPosla_Godini_Periodu.db_colControls[i] == 2)
                        dgvIzvestaj.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;

                }
            }
            catch (Exception e){
                // Failures are logged and shown to the user instead of propagating, so a partly
                // configured grid may stay on screen.
                OperationErrorStack.AddException("FinIzvestaj.SetDgvFinIzvestaj_pregled()", e);

                MessageBox.Show(
        "\n\n   Došlo je do greške računanja prikaza tabele izveštaja.\n" +
        "    Moguće je da nisu prikazane sve kolone izveštaja.\n\n" +
        "\n     Ako vam nije prikazan ceo izveštaj obavestite administratora..." +
        "\n\nIzuzetak:\n" + OperationErrorStack.exceptionDescription, "GREŠKA U IZVRŠAVANJU", MessageBoxButtons.OK, MessageBoxIcon.Error,
        MessageBoxDefaultButton.Button1);
            }
        }

        //setuje dgv za prikaz izveštaja operacije unosa
        public void SetDgvUnosIzvestaja(DataGridView dgvIzvestaj)
        {
            // Entry mode: cells can be edited, but the grid's shape is frozen. Unlike the review
            // setup, it does not rebind, re-sort or set display order, so the grid must already be
            // bound and have its columns; exceptions are not caught here.
            dgvIzvestaj.ReadOnly = false;
            dgvIzvestaj.AllowUserToAddRows = false;
            dgvIzvestaj.AllowUserToDeleteRows = false;
            dgvIzvestaj.AllowUserToOrderColumns = false;
            dgvIzvestaj.AllowUserToResizeColumns = false;

            for (int i = 0; i < dbIzvestaj.Columns.Count; i++ )
            {
                dgvIzvestaj.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                if (parametriPo_VrstiPosla_Godini_Periodu.db_colControls[i] == 1 ||
                    parametriPo_VrstiPosla_Godini_Periodu.db_colControls[i] == 2)
                    dgvIzvestaj.Columns[i].Visible = true;
                else
                    dgvIzvestaj.Columns[i].Visible = false;

                // Value columns get a white background as the editable area. The code-1 column
                // below is locked, titled AOP, centered bold and shaded WhiteSmoke.
                if (parametriPo_VrstiPosla_Godini_Periodu.db_colControls[i] == 2)
                {
                    dgvIzvestaj.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
                    dgvIzvestaj.Columns[i].DefaultCellStyle.BackColor = Color.White;
                }

                if (parametriPo_VrstiPosla_Godini_Periodu.db_colControls[i] == 1)
                {
                    dgvIzvestaj.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter;
                    dgvIzvestaj.Columns[i].DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
                    dgvIzvestaj.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomCenter;
                    dgvIzvestaj.Columns[i].ReadOnly = true;
                    dgvIzvestaj.Columns[i].HeaderText = "AOP";
                    dgvIzvestaj.Columns[i].DefaultCellStyle.BackColor = Color.WhiteSmoke;
                }

            }

        }


        //zakljucava kolone zbirova date 
        //ovi se aopi ne mogu ručno menjati jedino se njihove vrednosti računaju na osnovu drugih, tako su i zaključani za ručnu izmenu
        public void dgvZakljucajVertikalneZbirove(DataGridView dgvIzvestaj)
        {

            dgvIzvestaj.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

            // Each row's id_izvjestaja is compared as text, and only the first matching branch
            // applies, so a row gets at most one set of locked cells. Ids 1 and 25 lock kol_3, id
            // 6 locks kol_6 and kol_8, ids 24 and 30 lock kol_8 and kol_10. The grid must have
            // columns with exactly these names, and every row needs a non-null id.
            for (int i = 0; i < dgvIzvestaj.Rows.Count; i++)
            {
                
                if (dgvIzvestaj.Rows[i].Cells["id_izvjestaja"].Value.ToString() == "1")
                {
                    dgvIzvestaj.Rows[i].Cells["kol_3"].ReadOnly = true;
                    dgvIzvestaj.Rows[i].Cells["kol_3"].Style.BackColor = Color.Lavender;
                    dgvIzvestaj.Rows[i].Cells["kol_3"].Style.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
                }

                else if (dgvIzvestaj.Rows[i].Cells["id_izvjestaja"].Value.ToString() == "6")
                {
                    dgvIzvestaj.Rows[i].Cells["kol_6"].ReadOnly = true;
                    dgvIzvestaj.Rows[i].Cells["kol_6"].Style.BackColor = Color.Lavender;
                    dgvIzvestaj.Rows[i].Cells["kol_6"].Style.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);

                    dgvIzvestaj.Rows[i].Cells["kol_8"].ReadOnly = true;
                    dgvIzvestaj.Rows[i].Cells["kol_8"].Style.BackColor = Color.Lavender;
                    dgvIzvestaj.Rows[i].Cells["kol_8"].Style.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
                }
                else if (dgvIzvestaj.Rows[i].Cells["id_izvjestaja"].Value.ToString() == "24")
                {
                    dgvIzvestaj.Rows[i].Cells["kol_8"].ReadOnly = true;
                    dgvIzvestaj.Rows[i].Cells["kol_8"].Style.BackColor = Color.Lavender;
                    dgvIzvestaj.Rows[i].Cells["kol_8"].Style.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);

                    dgvIzvestaj.Rows[i].Cells["kol_10"].ReadOnly = true;
                    dgvIzvestaj.Rows[i].Cells["kol_10"].Style.BackColor = Color.Lavender;
                    dgvIzvestaj.Rows[i].Cells["kol_10"].Style.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
                }
                else if (dgvIzvestaj.Rows[i].Cells["id_izvjestaja"].Value.ToString() == "25")
                {
                    dgvIzvestaj.Rows[i].Cells["kol_3"].ReadOnly = true;
                    dgvIzvestaj.Rows[i].Cells["kol_3"].Style.BackColor = Color.Lavender;
                    dgvIzvestaj.Rows[i].Cells["kol_3"].Style.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
                }
                else if (dgvIzvestaj.Rows[i].Cells["id_izvjestaja"].Value.ToString() == "30")
                {
                    dgvIzvestaj.Rows[i].Cells["kol_8"].ReadOnly = true;
                    dgvIzvestaj.Rows[i].Cells["kol_8"].Style.BackColor = Color.Lavender;
                    dgvIzvestaj.Rows[i].Cells["kol_8"].Style.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);

                    dgvIzvestaj.Rows[i].Cells["kol_10"].ReadOnly = true;
                    dgvIzvestaj.Rows[i].Cells["kol_10"].Style.BackColor = Color.Lavender;
                    dgvIzvestaj.Rows[i].Cells["kol_10"].Style.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
                }
            }
        }

        /// <summary>
        /// Locks two kinds of computed cells. The first is whole rows whose AOP has an operation in
        /// the aopi definition table. The second is the fixed per-report sum columns that
        /// dgvZakljucajVertikalneZbirove also locks.
        /// </summary>
        public void DgvZakljucajZbirneAope(DataGridView dgvIzvestaj, DataTable aopi)
        {
            //locira date aopove operacionim retcima i postavlja za samo citanje
            DataRow[] drAopiOperacije = aopi.Select("operacija IS NOT NULL", "id_izvestaja,operacija ASC");
            int indOperacije = -1;

            for (int i = 0; i < drAopiOperacije.Length; i++)
            {
                
                // Finds the grid row with the same AOP and report id, comparing cell text. An AOP
                // absent from the grid, for example because the current filter hides it, yields
                // null and is skipped.
                DataGridViewRow dgvr = dgvIzvestaj.Rows.Cast<DataGridViewRow>().Where(r => r.Cells["aop_id_aop"].Value.ToString().Equals(drAopiOperacije[i]["id_aop"])).Where(r => r.Cells["id_izvjestaja"].Value.ToString().Equals(drAopiOperacije[i]["id_izvestaja"].ToString())).FirstOrDefault();
                if (dgvr != null)
                {
                    indOperacije = dgvr.Index;
                    // The whole row is locked and styled lavender and bold.
                    dgvIzvestaj.Rows[indOperacije].ReadOnly = true;
                    dgvIzvestaj.Rows[indOperacije].DefaultCellStyle.BackColor = Color.Lavender;
                    dgvIzvestaj.Rows[indOperacije].DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);

                    //napomena postavlja za citanje
                    if (dgvIzvestaj.Columns[4].Name == "napomena")
                    {
                        // When the fifth column is napomena, that one cell is reopened and painted
                        // white, so a note can still be typed on an otherwise locked row.
                        dgvIzvestaj.Rows[indOperacije].Cells[4].ReadOnly = false;
                        dgvIzvestaj.Rows[indOperacije].Cells[4].Style.BackColor = Color.White;
                    }
                }

            }


            //zakljucavanje za vertikalne zbirove

            Console.WriteLine("Vertikalno zakljucavanje "+DateTime.Now.ToLongTimeString());

             // Repeats the per-report column locks of dgvZakljucajVertikalneZbirove with one query
             // per report id. A row has a single id, so the outcome matches that method, and
             // calling both just applies the same styles twice.
             var q = dgvIzvestaj.Rows.Cast<DataGridViewRow>().Where(r => r.Cells["id_izvjestaja"].Value.ToString().Equals("1"));
            
             foreach (DataGridViewRow row in q)
            {
                var grrow = row;
                grrow.Cells["kol_3"].ReadOnly = true;
                grrow.Cells["kol_3"].Style.BackColor = Color.Lavender;
                grrow.Cells["kol_3"].Style.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
            }

            var q6 = dgvIzvestaj.Rows.Cast<DataGridViewRow>().Where(r => r.Cells["id_izvjestaja"].Value.ToString().Equals("6"));

             foreach (DataGridViewRow row in q6)
            {
                var grrow = row;
                grrow.Cells["kol_6"].ReadOnly = true;
                grrow.Cells["kol_6"].Style.BackColor = Color.Lavender;
                grrow.Cells["kol_6"].Style.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);


                grrow.Cells["kol_8"].ReadOnly = true;
                grrow.Cells["kol_8"].Style.BackColor = Color.Lavender;
                grrow.Cells["kol_8"].Style.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
            }

            var q24 = dgvIzvestaj.Rows.Cast<DataGridViewRow>().Where(r => r.Cells["id_izvjestaja"].Value.ToString().Equals("24"));

             foreach (DataGridViewRow row in q24)
            {
                var grrow = row;
                grrow.Cells["kol_8"].ReadOnly = true;
                grrow.Cells["kol_8"].Style.BackColor = Color.Lavender;
                grrow.Cells["kol_8"].Style.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);

                grrow.Cells["kol_10"].ReadOnly = true;
                grrow.Cells["kol_10"].Style.BackColor = Color.Lavender;
                grrow.Cells["kol_10"].Style.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
            }

             var q25 = dgvIzvestaj.Rows.Cast<DataGridViewRow>().Where(r => r.Cells["id_izvjestaja"].Value.ToString().Equals("25"));

             foreach (DataGridViewRow row in q25)
             {
                 var grrow = row;
                 grrow.Cells["kol_3"].ReadOnly = true;
                 grrow.Cells["kol_3"].Style.BackColor = Color.Lavender;
                 grrow.Cells["kol_3"].Style.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
             }

             var q30 = dgvIzvestaj.Rows.Cast<DataGridViewRow>().Where(r => r.Cells["id_izvjestaja"].Value.ToString().Equals("30"));

             foreach (DataGridViewRow row in q30)
             {
                 var grrow = row;
                 grrow.Cells["kol_8"].ReadOnly = true;
                 grrow.Cells["kol_8"].Style.BackColor = Color.Lavender;
                 grrow.Cells["kol_8"].Style.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);

                 grrow.Cells["kol_10"].ReadOnly = true;
                 grrow.Cells["kol_10"].Style.BackColor = Color.Lavender;
                 grrow.Cells["kol_10"].Style.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
             }

             // Text color for the whole grid is set to black once all locks are applied.
             dgvIzvestaj.ForeColor = Color.Black;
        }



        //zakljucava kolone koje nisu relevantne za kontrolisani element... 
        //omogucava unos i izmenu samo u kolonama koje su relevantne 
        public void ZakljucajCelijeKojeNePripadajuIzvestaju(DataGridView dgvIzvestaj)
        {
            //pocetni uslovi za petlju
            if (dgvIzvestaj.Rows.Count == 0 || dgvIzvestaj.Rows[0].IsNewRow)
                return;
            // The first row's report id seeds a cache, so
            // VrsteIzvestaja.VratiNaziveKolonaIzvestaja is called again only when consecutive rows
            // switch report id. This saves calls when rows are sorted by report id, as
            // Reset_Sort_dbIzvestaj leaves them. The casts require id_izvjestaja to hold a boxed
            // int.
            int id_izvestaja_Prethodni_Red = (int)dgvIzvestaj.Rows[0].Cells["id_izvjestaja"].Value;
            String[] kolone_Prethodnog_Izvestaja = VrsteIzvestaja.VratiNaziveKolonaIzvestaja(id_izvestaja_Prethodni_Red);

            for (int brRedaIzvestaja = 0; brRedaIzvestaja < dgvIzvestaj.Rows.Count; brRedaIzvestaja++)
            {
                // The placeholder new row has no report id and is skipped.
                if (dgvIzvestaj.Rows[brRedaIzvestaja].IsNewRow)
                    continue;
                if ((int)dgvIzvestaj.Rows[brRedaIzvestaja].Cells["id_izvjestaja"].Value != id_izvestaja_Prethodni_Red)
                {
                    //inicijalizacija pozicija kolona na osnovu kolona trenutnog reda  izveštaja 
                    id_izvestaja_Prethodni_Red = (int)dgvIzvestaj.Rows[brRedaIzvestaja].Cells["id_izvjestaja"].Value;
                    kolone_Prethodnog_Izvestaja = VrsteIzvestaja.VratiNaziveKolonaIzvestaja(id_izvestaja_Prethodni_Red);
                }

                //test da li kolona nije relevantna za izveštaj, ako nije menja se dodavanjem brojača relevantnih kolona, 
                // ne povećava se ako je cellControl!=2 (tu se nalaze kolone koje su relevantne izveštaju)
                int brojacRelevantnihKolona = 0;
                // For each row, the loop walks every grid column and counts the code-2 columns
                // seen so far. Once that count exceeds the number of column names of the row's
                // report, the current cell and every later one are locked and shaded. With three
                // names and codes 1,2,2,2,2,0, the fourth code-2 column and the trailing code-0
                // column are locked, while the first three value columns stay open.
                for (int brojac_Kolona_Reda_i_Kolona_Izvestaja = 0; brojac_Kolona_Reda_i_Kolona_Izvestaja < dgvIzvestaj.ColumnCount; brojac_Kolona_Reda_i_Kolona_Izvestaja++)
                {
                    if (parametriPo_VrstiPosla_Godini_Periodu.db_colControls[brojac_Kolona_Reda_i_Kolona_Izvestaja] == 2)
                        brojacRelevantnihKolona++;
                    System.Diagnostics.Debug.WriteLine("proslo zavisnih:" + brojacRelevantnihKolona
                                                        + " zakljucaj" + (kolone_Prethodnog_Izvestaja.Length < brojacRelevantnihKolona));

                    if (kolone_Prethodnog_Izvestaja.Length < brojacRelevantnihKolona)
                    {
                        dgvIzvestaj.Rows[brRedaIzvestaja].Cells[brojac_Kolona_Reda_i_Kolona_Izvestaja].Style.BackColor = SystemColors.GradientActiveCaption;
                        dgvIzvestaj.Rows[brRedaIzvestaja].Cells[brojac_Kolona_Reda_i_Kolona_Izvestaja].ReadOnly = true;
                    }
                }
            }
        }

        public void SetDgvIzvestaj_IspravkaPoc(DataGridView dgvIzvestaj, String deoIzvestaja)
        {
            try
            {
                // Opens correction: the grid becomes editable and every value column is painted
                // white.
                dgvIzvestaj.ReadOnly = false;

                //grupno oboji kolone u belo
                for (int i = 0; i < dbIzvestaj.Columns.Count; i++)
                {

                    if (parametriPo_VrstiPosla_Godini_Periodu.db_colControls[i] == 2)
                    {
                        dgvIzvestaj.Columns[i].DefaultCellStyle.BackColor = Color.White;
                    }

                }

                // The part name is compared with a fixed literal. For the whole report, the
                // defaults for protokol and id_izvjestaja are cleared, so rows created later get
                // no preset protokol or report id, and adding rows stays off.
                if (deoIzvestaja.CompareTo("Kompletan finansijski izveštaj") == 0)
                {
                    dbIzvestaj.Columns["protokol"].DefaultValue = null;

                    dbIzvestaj.Columns["id_izvjestaja"].DefaultValue = null;

                    dgvIzvestaj.AllowUserToAddRows = false;
                }
                //omoguciti dodavanje redova (aopa) ako je odabran jedan odredjeni izvestaj 
                else
                {
                    // For a single part, rows may be added, and the inherited
                    // SetDbIzvestajDefaultValues prepares column defaults for them.
                    dgvIzvestaj.AllowUserToAddRows = true;
                    SetDbIzvestajDefaultValues();
                    
                }
               
            }
            catch (Exception e)
            {
                OperationErrorStack.AddException("FinIzvestaj.SetDgvFinIzvestaj_IspravkaPoc()", e);

                MessageBox.Show(
                "\n\n   Došlo je do greške omogućavanja izmene izveštaja.\n" +
                "    Pokušajte vršenje izmena vrednosti aopa i dodavanje novih aopa," +
                " ukoliko vam je omogućena izmena i dodavanje aopa u tabelu izveštaja " +
                "ignorišite ovu grešku" +
                " u suprotnom obavestite administratora..." +
                "\n\n\nIzuzetak:\n" + OperationErrorStack.exceptionDescription, "GREŠKA U IZVRŠAVANJU", MessageBoxButtons.OK, MessageBoxIcon.Error,
                MessageBoxDefaultButton.Button1);
            }

        }

        /// <summary>
        /// Records error highlights so they can survive a rebind. Each cell whose own background
        /// equals one of the three control classes' error colors becomes a row in dtObojeneCelije:
        /// report id, AOP, column index and color. VratiBojeGreske later reads these rows back.
        /// </summary>
        public void DgvUzmiBojeGreske(DataGridView dgvIzvestaj)
        {
            //napuni dt sa kolonama da može da radi 
            if (dtObojeneCelije == null)
            {
                // The record table is created once and reused. Clear drops the previous record, so
                // only the latest call's colors are kept.
                dtObojeneCelije = new DataTable();
                dtObojeneCelije.Columns.Add("id_izvjestaja", typeof(int));
                dtObojeneCelije.Columns.Add("aop_id_aop");
                dtObojeneCelije.Columns.Add("kolona", typeof(int));
                dtObojeneCelije.Columns.Add("boja", typeof(Color));
            }
            dtObojeneCelije.Clear();

            // čita obojene ćelije iz gridova i puni dt obojenih celija da bi se ponovo setovao posle refresh
            try
            {
                for (int i = 0; i < dgvIzvestaj.Rows.Count; i++)
                    for (int j = 0; j < dgvIzvestaj.Columns.Count; j++)
                    {
                        // Style.BackColor is the cell's own setting and stays Empty when the color
                        // is only inherited, so column- or grid-level colors never count, only
                        // explicit cell colors.
                        Color boja = dgvIzvestaj.Rows[i].Cells[j].Style.BackColor;
                        if (boja.Equals(Color.Empty) != true)
                        {
                            if (boja == WinRacunskaKontrola.bojaGreske || boja == WinKontrolaPopunjenosti.bojaGreske || boja == WinLogickaKontrola.bojaGreske)
                            {
                                DataRow dtRed = dtObojeneCelije.NewRow();
                                dtRed["aop_id_aop"] = dgvIzvestaj.Rows[i].Cells["aop_id_aop"].Value;
                                dtRed["id_izvjestaja"] = dgvIzvestaj.Rows[i].Cells["id_izvjestaja"].Value;
                                dtRed["kolona"] = j;
                                // The stored value is the cell's inherited background, which
                                // equals its own non-empty style color at this point.
                                dtRed["boja"] = dgvIzvestaj.Rows[i].Cells[j].InheritedStyle.BackColor;
                                dtObojeneCelije.Rows.Add(dtRed);
                            }


                        }
                    }
            }
            catch (Exception e)
            {
                OperationErrorStack.AddException("FinIzvestaj.DgvUzmiBojeGreske", e);

                MessageBox.Show(
                "\n\n   Došlo je do greške prilikom bojenja pogrešnih vrednosti u tabeli prikazanog izveštaja.\n" +
                " Ova greška ne utiče na tačnost rezultata kontrole koji je tekstualno ispisan.\n" +
                " Prilikom ispravke izveštaja vodite se ispisanim greškama o pogrešnim vrednostima aopa zbog mogućnosti da nisu označene bojom sve pogrešne vrednosti." +
                "\n\n\nIzuzetak:\n" + OperationErrorStack.exceptionDescription, "GREŠKA U IZVRŠAVANJU", MessageBoxButtons.OK, MessageBoxIcon.Error,
                MessageBoxDefaultButton.Button1);
            }

        }

        /// <summary>
        /// Repaints the recorded cells after a rebind. Each cell whose report id still occurs in
        /// dbIzvestaj's default view is handed to ObojiGrid, which finds the row by AOP and report
        /// id and paints the recorded column.
        /// </summary>
        public void VratiBojeGreske(DataGridView dgvIzvestaj)
        {
            //postavlja sačuvane boje u grid ako postoji sme
            if (dtObojeneCelije != null)
            {

                try
                {
                    for (int i = 0; i < dtObojeneCelije.Rows.Count; i++)
                    {
                        // ToTable copies the view on every iteration. The result only decides
                        // whether to paint; cells of reports absent from the view's current rows
                        // are skipped.
                        DataRow[] celijaPripadaIzvestaju = dbIzvestaj.DefaultView.ToTable()
                        .Select("id_izvjestaja=" + dtObojeneCelije.Rows[i]["id_izvjestaja"]);
                        if (celijaPripadaIzvestaju.Length != 0)
                        {
                            System.Diagnostics.Debug.WriteLine(i + ". ^^^^^^^^^^^^^^^aop :" +
                            dtObojeneCelije.Rows[i]["aop_id_aop"] + "  id izvestaja  " +
                            dtObojeneCelije.Rows[i]["id_izvjestaja"]);

                            ObojiGrid(dgvIzvestaj, "aop_id_aop", dtObojeneCelije.Rows[i]["aop_id_aop"].ToString(),
                            "id_izvjestaja", dtObojeneCelije.Rows[i]["id_izvjestaja"].ToString(),
                            (int)dtObojeneCelije.Rows[i]["kolona"],
                            (Color)dtObojeneCelije.Rows[i]["boja"]);

                        }
                    }
                }
                catch (Exception e)
                {
                    OperationErrorStack.AddException("FinIzvestaj.VratiBojeGreske", e);

                    MessageBox.Show(
                    "\n\n   Došlo je do greške prilikom bojenja pogrešnih vrednosti u tabeli prikazanog izveštaja.\n" +
                    " Ova greška ne utiče na tačnost rezultata kontrole koji je tekstualno ispisan.\n" +
                    " Prilikom ispravke izveštaja vodite se ispisanim greškama o pogrešnim vrednostima aopa zbog mogućnosti da nisu označene bojom sve pogrešne vrednosti." +
                    "\n\n\nIzuzetak:\n" + OperationErrorStack.exceptionDescription, "GREŠKA U IZVRŠAVANJU", MessageBoxButtons.OK, MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
                }
            }
        }

        //bojenje celije gridview prema aopu i indeksu kolone za nacinu izvršavanja provere grešaka
        public static bool ObojiGrid(DataGridView dgv, String kolona1, String vrednost1, String kolona2, String vrednost2, int indxKolone, Color boja)
        {
            
            try
            {
                // The grid must be bound to a BindingSource whose DataSource is a DataTable. Any
                // other binding fails the cast, which the catch reports as false.
                DataTable dt = (DataTable)((BindingSource)dgv.DataSource).DataSource;
                
                // Values are placed into the expression without quotes: kolona1 aop_id_aop,
                // vrednost1 12, kolona2 id_izvjestaja and vrednost2 6 give "aop_id_aop=12 AND
                // id_izvjestaja=6". The grid is searched only when the view holds such a row.
                if (dt.DefaultView.ToTable().Select(kolona1 + "=" + vrednost1 + " AND " + kolona2 + "=" + vrednost2).Count<DataRow>() > 0)
                {
                    //NAĐI tačno row 
                    DataGridViewRow gvRow = dgv.Rows.Cast<DataGridViewRow>().Where(r => r.Cells[kolona1].Value.ToString().Equals(vrednost1) && r.Cells[kolona2].Value.ToString().Equals(vrednost2)).First();
                    dgv.Rows[gvRow.Index].Cells[indxKolone].Style.BackColor = boja;

                }
            }
            catch (Exception exc)
            {
                GeneralErrorHandler.OperationErrorStack.AddException(
                    "OpstaKontrola.ObojiGrid(DataGridView dgv,String kolona1,String vrednost1, String kolona2, String vrednost2, int indxKolone, Color boja))"
                    , exc);
                GeneralErrorHandler.OperationErrorStack.AddError("    *signal #: OpstaKontrola.ObojiGrid-Neuspešno izvršavanje!\n    " +
                    "Opis metode:    Na osnovu prosleđenog indexa kolone koja se kontroliše, naziva kolona primarnih ključeva" +
                    " i vrednosti u njima pronalazi kontrolisanu ćeliju i boji je prosleđenom bojom.\n");
                return false;
            }
            return true;
        }

        



        /// <summary>
        /// Switches the grid between the whole report and one named part, adjusting visible
        /// columns, headers, the row filter and, during correction, whether rows may be added.
        /// </summary>
        public void PrikaziPodIzvestaj(string podIzvestaj, DataGridView dgvIzvestaj, bool ispravka_u_toku)
        {
            //restartuje pripadnost redova izvestajima
            try
            {

                // Sort and any earlier filter are reset first, so each call starts from the full,
                // ordered table.
                Reset_Sort_dbIzvestaj();
                if (dgvIzvestaj.DataSource != null)
                    ((BindingSource)dgvIzvestaj.DataSource).Filter = null;

                // The whole report shows every value column under its own name and the code-1
                // column as AOP, with no filter.
                if (podIzvestaj.CompareTo("Kompletan finansijski izveštaj") == 0)
                {
                    //setuje vidljive kolone 
                    for (int i = 0; i < dbIzvestaj.Columns.Count; i++)
                    {
                        if (parametriPo_VrstiPosla_Godini_Periodu.db_colControls[i] == 2)
                        {
                            dgvIzvestaj.Columns[i].Visible = true;
                            dgvIzvestaj.Columns[i].HeaderText = dgvIzvestaj.Columns[i].Name;
                        }

                        else if (parametriPo_VrstiPosla_Godini_Periodu.db_colControls[i] == 1)
                        {
                            dgvIzvestaj.Columns[i].Visible = true;
                            dgvIzvestaj.Columns[i].HeaderText = "AOP";
                        }
                        else
                        {
                            dgvIzvestaj.Columns[i].Visible = false;
                            
                        }
                    }

                    //zabraniti dodavanje redova
                    if (ispravka_u_toku)
                    {
                        dgvIzvestaj.AllowUserToAddRows = false;
                    }
                    
                    // The early return keeps the single-part filter below from being applied. In
                    // this branch, adding rows is only ever switched off, never on.
                    return;
                }



                
                //nalazi odgovarajuće id izveštaja i zagalvlja
                DataRow[] drIzv = VrsteIzvestaja.dbVrsteIzvestaja.Select(VrsteIzvestaja.col_VI_nazivIzv + " = '" + podIzvestaj + "'");
                // The part is looked up by name in dbVrsteIzvestaja, and its col_VI_kolone text is
                // split on commas into header names, keeping any spaces. An unknown name leaves
                // drIzv empty, and drIzv[0] then throws into the catch.
                string[] imenaKolonaIzv = Regex.Split(drIzv[0][VrsteIzvestaja.col_VI_kolone].ToString(),
                                                    ",");

                //setuje vidljive kolone 
                for (int i = 0, j = 0; i < dgvIzvestaj.Columns.Count; i++)
                {
                    // Header names go to code-2 columns in order while names remain. With names
                    // A,B and four code-2 columns, the first two are shown titled A and B, and the
                    // other two are hidden.
                    if (parametriPo_VrstiPosla_Godini_Periodu.db_colControls[i] == 1)
                    {
                        dgvIzvestaj.Columns[i].Visible = true;
                        dgvIzvestaj.Columns[i].HeaderText = "AOP";
                    }

                    else if (parametriPo_VrstiPosla_Godini_Periodu.db_colControls[i] == 2 && j < imenaKolonaIzv.Length)
                    {
                        dgvIzvestaj.Columns[i].Visible = true;
                        dgvIzvestaj.Columns[i].HeaderText = imenaKolonaIzv[j];
                        j++;
                    }
                    else
                        dgvIzvestaj.Columns[i].Visible = false;
                }




                //filter kolona prips. redova za odabrani izvestaj
                ((BindingSource)dgvIzvestaj.DataSource).Filter = "id_izvjestaja=" + drIzv[0][VrsteIzvestaja.col_VI_idIzv];
                System.Diagnostics.Debug.WriteLine("id filter" + drIzv[0][VrsteIzvestaja.col_VI_idIzv].ToString());
                

                //omoguciti dodavanje redova (aopa)
                if (ispravka_u_toku)
                {
                    // During correction a single part allows new AOP rows; their defaults come
                    // from bs_db_izvestaj_AddingNew once CreateEvent_bs_db_izvestaj has subscribed
                    // it.
                    dgvIzvestaj.AllowUserToAddRows = true;
                    
                }
            }
            catch (Exception e )
            {
                OperationErrorStack.AddException("FinIzvestaj.PrikaziPodIzvestaj", e);

                MessageBox.Show(
                "\n\n   Došlo je do greške filtriranja izveštaja po odabranom delu izveštaja " + podIzvestaj + ".\n" +
                "     Operacije koje se obavljaju su resetovanje i ponovna dodela filtera pr" +
                "ikazu izveštaja, određivanje vidljivih kolona izveštaja, dozvoljavanje dodavanja novih redova ako je ispravka u toku.\n" +
                " Moguće je da vam izveštaj nije ispravno prikazan.\n\n" +
                " Obavestite administratora..." +
                "\n\n\nIzuzetak:\n" + OperationErrorStack.exceptionDescription, "GREŠKA U IZVRŠAVANJU", MessageBoxButtons.OK, MessageBoxIcon.Error,
                MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Puts each AOP's description and account list into its row header, looked up in dbAop by
        /// AOP id and report id.
        /// </summary>
        public void DodajOpiseAopa(DataGridView dgvIzvestaj, DataTable dbAop)
        {
            dgvIzvestaj.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomLeft;
            dgvIzvestaj.RowHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dgvIzvestaj.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.EnableResizing;
            dgvIzvestaj.RowHeadersWidth = 200;

            dgvIzvestaj.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            dgvIzvestaj.AllowUserToResizeColumns = true;
            // Column resizing is allowed briefly while the AOP column width is set to 100, then
            // turned off again.
            dgvIzvestaj.Columns["aop_id_aop"].Width = 100;
            dgvIzvestaj.AllowUserToResizeColumns = false;

            for (int i = 0; i < dgvIzvestaj.Rows.Count; i++)
            {
                DataGridViewRowHeaderCell drv = dgvIzvestaj.Rows[i].HeaderCell;

                // The same lookup runs twice, once for opis and once for konta. For opis X and
                // konta Y the header reads X, a line break, then "konto: Y".
                drv.Value = dbAop.AsEnumerable().Where(r => r["id_aop"].ToString().Equals(dgvIzvestaj.Rows[i].Cells["aop_id_aop"].Value)
                    && r["id_izvestaja"].ToString().Equals(dgvIzvestaj.Rows[i].Cells["id_izvjestaja"].Value.ToString()))
                    .FirstOrDefault()["opis"] + Environment.NewLine + "konto: " +
                    dbAop.AsEnumerable().Where(r => r["id_aop"].ToString().Equals(dgvIzvestaj.Rows[i].Cells["aop_id_aop"].Value)
                    && r["id_izvestaja"].ToString().Equals(dgvIzvestaj.Rows[i].Cells["id_izvjestaja"].Value.ToString()))
                    .FirstOrDefault()["konta"];

            }

            
            // Rows are sized once after all headers are set, so the wrapped two-line headers fit;
            // row auto-sizing is otherwise off.
            dgvIzvestaj.AutoResizeRows();

        }


        /// <summary>
        /// Does nothing unless the record table exists. Otherwise it restores the standard sort,
        /// has the binding source reset its bindings, reapplies the part filter for deoizv, and
        /// redraws the grid. For the whole report no filter is set here, so a filter already in
        /// place stays.
        /// </summary>
        public void DgvIzvestajResetBoje(DataGridView dgvIzvestaj, string deoizv)
        {
            if (dtObojeneCelije == null)
                return;

            Reset_Sort_dbIzvestaj();
            ((BindingSource)dgvIzvestaj.DataSource).ResetBindings(false);
            if (deoizv.CompareTo("Kompletan finansijski izveštaj") != 0)
                ((BindingSource)dgvIzvestaj.DataSource).Filter = "id_izvjestaja=" + VrsteIzvestaja.OdrediIdIzvestaja(deoizv);

            dgvIzvestaj.Refresh();
        }

        /// <summary>
        /// Paints every recorded cell with the grid's default background through ObojiGrid. The
        /// record itself is kept, so VratiBojeGreske can repaint the same cells later. It returns
        /// at once when no record exists or the record is empty.
        /// </summary>
        public void DgvIzvestajResetBoje2(DataGridView dgvIzvestaj)
        {
            if (dtObojeneCelije == null) 
                return;
            if (dtObojeneCelije.Rows.Count == 0) 
                return;
            for (int i = 0; i < dtObojeneCelije.Rows.Count; i++)
            {
                String aopID = dtObojeneCelije.Rows[i]["aop_id_aop"].ToString();
                String izvjestajID = dtObojeneCelije.Rows[i]["id_izvjestaja"].ToString();
                   int kolona = (int)dtObojeneCelije.Rows[i]["kolona"]; 
               Color boja = dgvIzvestaj.DefaultCellStyle.BackColor;


                ObojiGrid(dgvIzvestaj, "aop_id_aop", aopID, "id_izvjestaja", izvjestajID, kolona, boja);


                System.Diagnostics.Debug.WriteLine("Reset boje " + izvjestajID + " - " + aopID + ": "+kolona);
            }
        }
        /// <summary>
        /// ASC binds only to aop_id_aop; id_izvjestaja sorts ascending by default, so rows come
        /// ordered by report id, then AOP id.
        /// </summary>
        public void Reset_Sort_dbIzvestaj()
        {
            bs_db_izvestaj.Sort = "id_izvjestaja, aop_id_aop ASC";
        }


        /// <summary>
        /// Runs when the binding source is about to add a row. It sets no NewObject, so the row is
        /// created from the column defaults set here. The inherited defaults come first; the
        /// selected part's report id, the logged-in user's id and the current time then override
        /// three columns. These defaults stay on the columns afterwards, so later rows get them too
        /// until they are changed.
        /// </summary>
        public void bs_db_izvestaj_AddingNew(object sender, EventArgs e)
        {
            System.Diagnostics.Debug.WriteLine("--------------------------\n Pocetak AddingNew ");
            //promeni novi red
            SetDbIzvestajDefaultValues();
            dbIzvestaj.Columns["id_izvjestaja"].DefaultValue = VrsteIzvestaja.OdrediIdIzvestaja(odabrani_deoFI);
            dbIzvestaj.Columns["id_korisnika"].DefaultValue = ulogovaniKorisnik.id;
            dbIzvestaj.Columns["datum"].DefaultValue = DateTime.Now;
            
            System.Diagnostics.Debug.WriteLine("--------------------------\n .\n Kraj AddingNew \n\n");
            
        }

        /// <summary>
        /// After the base call, the standard sort is restored on the binding source.
        /// </summary>
        public override void UbaciIzvestajUPunuSemu(DataTable aopi)
        {

            base.UbaciIzvestajUPunuSemu(aopi);
            Reset_Sort_dbIzvestaj();
            
        }

      


        
        /// <summary>
        /// Each call adds another subscription, so calling it twice runs the handler twice per new
        /// row. It must be called again for any new bs_db_izvestaj instance.
        /// </summary>
        public void CreateEvent_bs_db_izvestaj()
        {
            bs_db_izvestaj.AddingNew += new AddingNewEventHandler(bs_db_izvestaj_AddingNew);
         }


        
        
    }
}
