/*
 * Shows the AOP rows of one table for a chosen business-type code, period and year, with a side
 * panel for changing those inputs. The three-argument constructor fills the combos. NapuniAope
 * then finds the matching parameter row in VrstePosla.db_paramVrstePosla, takes a table name from
 * it, loads that table through ObradaFiALControler.VratiSifrarnik and binds it to the grid via
 * bs_aopi; FormirajGrid then hides and relabels columns. The Prikaži button reruns NapuniAope with
 * the panel's current values. During row painting, the first row and each row whose id_izvestaja
 * differs from the row above get a grey band carrying the report name.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using FinansijskiIzvestaji.Logika;
using FinansijskiIzvestaji.Logika.Controllers;
using FinansijskiIzvestaji.Logika.ModelADO;
using FinansijskiIzvestaji.Logika.Kontrole;

namespace FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win
{
    public partial class frmPregledAopa : Form
    {
        /// <summary>
        /// Holds the most recently loaded table; it is replaced on every successful NapuniAope
        /// call.
        /// </summary>
        private Sifrarnik sifr;
        /// <summary>
        /// Static, so the copied parameter row is shared by every instance of this form and
        /// survives between calls.
        /// </summary>
        private static DataRow dr_parametri;
        private BindingSource bs_aopi;
        /// <summary>
        /// Static height of the first row including its 30-pixel band. It is computed once, on
        /// first paint, and then reused by all instances.
        /// </summary>
        private static int h2 = 0;
        private static int h = 0;

        #region konstruktor
        public frmPregledAopa()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: bs_aopi must exist before NapuniAope, because NapuniAope assigns its
        /// DataSource.
        /// </summary>
        public frmPregledAopa(string vp, string period, string godina)
        {
            InitializeComponent();
            this.txtSifraVP.Text = vp;
            this.txtGodina.Text = godina;
            this.NapuniKomboVrsteKontrole();
            this.NapuniKomboPeriodi(period);
            this.bs_aopi = new BindingSource();
            this.NapuniAope(vp, period, godina);
            this.VratiAope();
        }
        #endregion

        #region metode

        private void VratiAope()
        {
        }

        //popunjavanje komboa vrste kontrole
        public void NapuniKomboVrsteKontrole()
        {
            this.cbxVrstaKontrole.Items.Clear();
            this.cbxVrstaKontrole.Items.Add("Kontrola popunjenosti");
            this.cbxVrstaKontrole.Items.Add("Računska kontrola");
            this.cbxVrstaKontrole.Items.Add(LogickaKontrola.nazivKontrole);

        }

        //zastita apostrofa u vrednostima filtera
        private static string EscapirajVrednost(string vrednost)
        {
            // DataTable.Select filters use single-quoted literals, so each apostrophe is doubled:
            // a'b becomes a''b. A null value stays null and concatenates as empty, giving for
            // example sifra=''.
            return vrednost == null ? null : vrednost.Replace("'", "''");
        }

        //formiranje liste AOP-a za datu vrstu posla i period
        public void NapuniAope(string vp, string period, string godina)
        {
            // When the parameters are not initialized, nothing happens and the grid keeps whatever
            // it showed before.
            if (VrstePosla.bool_parametriInicijalizovani)
            {
                string filter = "sifra='" + EscapirajVrednost(vp) + "' AND period='" + EscapirajVrednost(period) + "' AND godina='" + EscapirajVrednost(godina) + "'";
                DataRow[] rows;
                try
                {
                    rows = VrstePosla.db_paramVrstePosla.Select(filter);
                    // NewRow creates a detached row that is never added to the table; the loop
                    // copies the first match into it column by column.
                    dr_parametri = VrstePosla.db_paramVrstePosla.NewRow();
                    for (int i = 0; i < VrstePosla.db_paramVrstePosla.Columns.Count; i++)
                    {
                        dr_parametri[i] = rows[0][i];
                    }
                }

                catch (Exception e)
                {
                    // The exception is recorded on the shared error stack under this method's
                    // label instead of being rethrown.
                    GeneralErrorHandler.OperationErrorStack.AddException("PregledAopa.NapuniAope()", e);
                }

                // tabelaRacunskeKontr names the table whose rows become the grid's AOP list.
                string dataTabela = dr_parametri["tabelaRacunskeKontr"].ToString();
                if (dr_parametri["tabelaRacunskeKontr"] == DBNull.Value)
                {
                    // Both bindings are cleared so the grid shows nothing rather than the previous
                    // business type's rows.
                    this.dgvPregledAopa.DataSource = null;
                    this.bs_aopi.DataSource = null;
                    MessageBox.Show("   Ne postoji tabela aop za ovu vrstu posla i period", "OBAVEŠTENJE", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    return;
                }
                sifr = new Sifrarnik(dataTabela);
                int uspesno = ObradaFiALControler.VratiSifrarnik(sifr);

                // Binding through bs_aopi, not directly, puts a BindingSource between the grid and
                // sifr.dbSifrarnik; columns exist only after this binding, so FormirajGrid must
                // run afterwards.
                this.bs_aopi.DataSource = sifr.dbSifrarnik;
                this.dgvPregledAopa.DataSource = bs_aopi;
                FormirajGrid();
            }
        }

        //popunjavanje komboa periodi
        public void NapuniKomboPeriodi(string period)
        {
            // Items come from the naziv_perioda column of IzvestajniPeriod.dtPeriodi, in row
            // order, and the passed period is then selected.
            this.cbxPeriod.Items.Clear();
            for (int i = 0; i < IzvestajniPeriod.dtPeriodi.Rows.Count; i++)
                this.cbxPeriod.Items.Add(IzvestajniPeriod.dtPeriodi.Rows[i]["naziv_perioda"]);

            this.cbxPeriod.SelectedItem = period;
        }

        public void DgvPregledAopa_NapraviZaglavlje(int red)
        {
            // Returns early for the placeholder new row, which has no id_izvestaja value.
            if (this.dgvPregledAopa.Rows[red].IsNewRow)
            {
                return;
            }

            Graphics g = this.dgvPregledAopa.CreateGraphics();
            Pen p1 = new Pen(Color.DarkGray);
            p1.Width = 3;
            Rectangle r1, r2;
            int h = this.dgvPregledAopa.Rows[0].Height;
            string text="";
            Font f = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            // Example with id_izvestaja values 1, 1, 2: a band is drawn above row 0 and above row
            // 2, but not above row 1.
            if (red == 0)
            {
                text = VrsteIzvestaja.OdrediNazivIzvestaja((int)this.dgvPregledAopa.Rows[red].Cells["id_izvestaja"].Value);
                // Row 0 gets its normal height plus 30 pixels of room for the band. The value is
                // cached in h2 so that repeated paints do not keep growing the row.
                if (h2 == 0)
                    h2 = h + 30;
                this.dgvPregledAopa.Rows[0].Height = h2;
                r1 = this.dgvPregledAopa.GetRowDisplayRectangle(red, true);
                r2 = new Rectangle(r1.X, r1.Y, r1.Width, 30);
                g.FillRectangle(Brushes.LightGray, r2);
                g.DrawRectangle(p1, r2);
                // The report name starts a third of the way across and a third of the way down the
                // 30-pixel band.
                g.DrawString(text, f, Brushes.Black, r2.X + r2.Width / 3, r2.Y + r2.Height / 3);
            }
            else
            {
                if (red > 0 && red<this.dgvPregledAopa.Rows.Count)
                {
                    if (this.dgvPregledAopa.Rows[red].Cells["id_izvestaja"].Value.ToString() != this.dgvPregledAopa.Rows[red-1].Cells["id_izvestaja"].Value.ToString())
                    {
                        text = VrsteIzvestaja.OdrediNazivIzvestaja((int)this.dgvPregledAopa.Rows[red].Cells["id_izvestaja"].Value);
                        // A group-start row is fixed at 50 pixels: 30 for the band, with the rest
                        // left for the cell text.
                        this.dgvPregledAopa.Rows[red].Height = 50;
                        r1 = this.dgvPregledAopa.GetRowDisplayRectangle(red, true);
                        r2 = new Rectangle(r1.X, r1.Y, r1.Width, 30);
                        g.FillRectangle(Brushes.LightGray, r2);
                        g.DrawRectangle(p1, r2);
                        g.DrawString(text, f, Brushes.Black, r2.X + r2.Width / 3, r2.Y + r2.Height / 3);
                    }
                }
            }
            g.Dispose(); p1.Dispose(); f.Dispose();
        }
        #endregion

        #region dogadjaji

        private void btnSifrarnikVP_Click(object sender, EventArgs e)
        {
            //pozivanje sifrarnika vrste posla
            int dx = MousePosition.X;
            int dy = MousePosition.Y;
            // The business-type picker opens at the mouse's screen position and runs modally. Only
            // a non-empty pick overwrites the code box, so closing without choosing keeps the old
            // value.
            frmSifVrstePosla sifVP = new frmSifVrstePosla(dx, dy);
            sifVP.ShowDialog();
            
            if (!string.IsNullOrEmpty(sifVP.Get_sifraVP()))
                this.txtSifraVP.Text = sifVP.Get_sifraVP();
        }

        private void txtSifraVP_Validating(object sender, CancelEventArgs e)
        {
            // An empty code is accepted without a message.
            if (this.txtSifraVP.Text.CompareTo("") == 0)
                return;

            if (this.txtSifraVP.Text.Length != 3)
            {
                MessageBox.Show("Neispravan unos šifre vrste posla (3 cifre)", "GREŠKA OPERATERA", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                this.txtSifraVP.Text = "";
                // Cancelling the validation keeps focus in the box after it is cleared.
                e.Cancel = true;
            }
            else
            {
                int number;
                // The length check alone would let through text such as 12a; TryParse rejects it.
                bool success = Int32.TryParse(this.txtSifraVP.Text, out number);
                if (!success)
                {
                    MessageBox.Show("Neispravan unos šifre vrste posla (3 cifre)", "GREŠKA OPERATERA", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    this.txtSifraVP.Text = "";
                    e.Cancel = true;
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Convert.ToString turns a missing period selection into an empty string, which the
            // filter then matches literally.
            NapuniAope(this.txtSifraVP.Text, Convert.ToString(this.cbxPeriod.SelectedItem),txtGodina.Text);
        }

        private void dgvPregledAopa_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Runs after each row is painted, so the band is drawn on top of the row's own
            // content.
            DgvPregledAopa_NapraviZaglavlje(e.RowIndex);
        }

        private void FormirajGrid()
        {
            for (int i = 0; i < this.dgvPregledAopa.Columns.Count; i++)
            {
                // Sorting is disabled so the table's row order is kept; the header bands depend on
                // adjacent rows sharing id_izvestaja.
                this.dgvPregledAopa.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;

                if (this.dgvPregledAopa.Columns[i].Name.CompareTo("id_izvestaja") == 0
                     || this.dgvPregledAopa.Columns[i].Name.CompareTo("operacija") == 0 || this.dgvPregledAopa.Columns[i].Name.CompareTo("zamena") == 0)
                {
                    this.dgvPregledAopa.Columns[i].Visible = false;
                }

                if (this.dgvPregledAopa.Columns[i].Name.CompareTo("id_aop") == 0)
                {
                    this.dgvPregledAopa.Columns[i].Visible = true;
                    this.dgvPregledAopa.Columns[i].HeaderText = "AOP";

                     this.dgvPregledAopa.Columns[i].DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
                     // This padding is set on the grid's default style, so it applies to all
                     // cells, not just the AOP column.
                     this.dgvPregledAopa.DefaultCellStyle.Padding = new Padding(13, 0, 13, 0);
                     // The AOP column sizes itself to the visible cells. The OPIS column below,
                     // set to Fill, takes the remaining width.
                     dgvPregledAopa.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                }

                if (this.dgvPregledAopa.Columns[i].Name.CompareTo("opis") == 0)
                {
                    this.dgvPregledAopa.Columns[i].Visible = true;
                    this.dgvPregledAopa.Columns[i].HeaderText = "OPIS";

                    dgvPregledAopa.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }
            }
        }
        #endregion
    }
}
