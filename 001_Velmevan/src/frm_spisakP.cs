/*
 * Lists reports whose protocols are saved in a text file on the desktop and opens the chosen one
 * for editing. On load, the window's close menu item is removed. UcitajPodatke then reads
 * comma-separated protocols from protokol.txt, binds each one as a parameter, and fills the grid
 * with matching preduzece rows whose status_kontrole is nonzero. The continue button reads JIB,
 * period, protocol and year from the selected row by column position, closes this form and opens
 * frmKreiranjeIzvestaja modally with that protocol. Those positions follow the SELECT column
 * order, so reordering the query changes which cells the button reads.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.IO;
using System.Runtime.InteropServices;
using FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win;

namespace Velmevan
{
    public partial class frm_spisakP : Form
    {

        #region otkazivanje X

        /// <summary>
        /// Win32 system-menu calls used only to remove the title bar's close item at load.
        /// </summary>
        [DllImport("User32", EntryPoint = "RemoveMenu")]
        private static extern Int32 RemoveMenu(IntPtr hMenu, Int32 nPosition, Int32 wFlags);

        [DllImport("User32", EntryPoint = "GetSystemMenu")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, Boolean bRevert);

        [DllImport("User32", EntryPoint = "GetMenuItemCount")]
        private static extern Int32 GetMenuItemCount(IntPtr hWnd);

        /// <summary>
        /// Makes RemoveMenu treat its position argument as a zero-based index rather than a command
        /// id.
        /// </summary>
        const Int32 MF_BYPOSITION = 0x400;

       
        #endregion

       
        /// <summary>
        /// Opened by SpajanjeMysql during load and again in btn_nastavi_Click; each path that ends
        /// the form closes it.
        /// </summary>
        MySqlConnection con;
        private DataTable dtSpisak;
        MySqlDataAdapter adapterSpisak = new MySqlDataAdapter();
        BindingSource bSourceSpisak = new BindingSource();
        /// <summary>
        /// Set only in btn_nastavi_Click; UcitajPodatke declares a local of the same name for the
        /// file contents.
        /// </summary>
        private string protokol;
        string connStr = FinansijskiIzvestaji.Logika.Postavke.ConnectionString;
        public string _jib;
        public string _idKorisnika;
        private string _period;
        private int _ovlastenje;
        private string _gdIzvjestaj;
        private string _godina;
       
       
        #region properties
        
        public string Godina
        {
            set { _godina = value; }
            get { return _godina; }
        }
        public int Ovlastenje
        {
            set { _ovlastenje = value; }
            get { return _ovlastenje; }
        }
      
        public string GdIzvjestajTabela
        {
            set { _gdIzvjestaj = value; }
            get { return _gdIzvjestaj; }
        }
        public string Period
        {
            set { _period = value; }
            get { return _period; }
        }
       
       
        public string idKorisnika
        {
            set { _idKorisnika = value; }
            get { return _idKorisnika; }
        }
       
        public string JIB
        {
            set { _jib = value; }
            get { return _jib; }
        }
        #endregion

        public frm_spisakP()
        {
            InitializeComponent();
        }

        private void frm_spisakP_Load(object sender, EventArgs e)
        {
            // Full-row, single selection keeps SelectedRows to one whole row, which
            // btn_nastavi_Click relies on when it reads cells by index.
            dgv_izbor.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv_izbor.MultiSelect = false;
            try
            {
                IntPtr hMenu = GetSystemMenu(Handle, false);
                Int32 nCount = GetMenuItemCount(hMenu);
                // The close item is the last system menu entry, so removing position nCount - 1
                // also removes the title bar X action.
                RemoveMenu(hMenu, nCount - 1, MF_BYPOSITION);
            }
            catch (EntryPointNotFoundException)
            {
                // No user32 system menu (Mono): the close item stays.
            }
            UcitajPodatke();
        }

        /// <summary>
        /// metoda za ucitavanje spiska za mijenjanje izvještaja
        /// </summary>
        private void UcitajPodatke()
        {
            try
            {
                SpajanjeMysql();
                dtSpisak = new DataTable();
                // The folder is created if missing, but the file inside it is not. A missing
                // protokol.txt makes the StreamReader constructor throw, and the catch then closes
                // the form.
                string docPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\VELMEVAN_finansijskiIzvestaji";
                if (!System.IO.Directory.Exists(docPath))
                {
                    System.IO.Directory.CreateDirectory(docPath);
                }
                string fileDir = (docPath + "\\protokol.txt");
                System.IO.StreamReader koji_protokol = new System.IO.StreamReader(fileDir);
                string protokol = koji_protokol.ReadToEnd();
                MySqlCommand cmdSpisak = new MySqlCommand();
                string parametri = "";
                int brojParametara = 0;
                // Each comma-separated entry is trimmed of spaces and quotes, empty entries are
                // skipped, and the rest become @p0, @p1 and so on, so no value is placed in the
                // SQL text. For example, 'A1', "B2",, yields A1 and B2 with the list "@p0,@p1".
                foreach (string dio in protokol.Split(','))
                {
                    string vrijednost = dio.Trim().Trim('\'', '"').Trim();
                    if (vrijednost.Length == 0)
                    {
                        continue;
                    }
                    string ime = "@p" + brojParametara;
                    parametri += (brojParametara > 0 ? "," : "") + ime;
                    cmdSpisak.Parameters.AddWithValue(ime, vrijednost);
                    brojParametara++;
                }
                // If the file yields no entries, the list is empty and MySQL rejects "IN ()". The
                // catch then shows its message and closes the form.
                string query = "SELECT jib,naziv,vrste_posla_period,protokol,vrste_posla_godina FROM preduzece WHERE protokol IN (" + parametri + ") and status_kontrole!=0";
                cmdSpisak.CommandText = query;
                cmdSpisak.Connection = con;
                adapterSpisak.SelectCommand = cmdSpisak;
                adapterSpisak.Fill(dtSpisak);
                // The grid's column lookup by name is exact under Mono, so the jib column is named
                // JIB before it is bound.
                dtSpisak.Columns["jib"].ColumnName = "JIB";
                // Binding generates the grid columns from the table, so headers and styles can
                // only be set after this assignment.
                dgv_izbor.DataSource = dtSpisak;
                dgv_izbor.Columns["JIB"].HeaderText = "JIB";
                dgv_izbor.Columns["protokol"].HeaderText = "Protokol";
                dgv_izbor.Columns["naziv"].HeaderText = "Naziv";
                dgv_izbor.Columns["vrste_posla_period"].HeaderText = "Period";
                dgv_izbor.Columns["vrste_posla_godina"].HeaderText = "Godina";
                dgv_izbor.Columns["JIB"].DefaultCellStyle.Font = new Font("Tahoma", 8, FontStyle.Bold);
                dgv_izbor.Columns["JIB"].DefaultCellStyle.BackColor = Color.FloralWhite;
                dgv_izbor.Columns["JIB"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dgv_izbor.Columns["protokol"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                con.Close();
            }
            catch (Exception) 
            {
                // Every failure during loading reaches this message, not only a missing file, and
                // the form closes from inside Load.
                MessageBox.Show("Doslo je do greske kod čitanja fajla, fajl sa sačuvanim izvještajima ne postoji!", "Greska", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                con.Close();
                this.Close();
            }
        }

        #region SpajanjeMysql()
        /// <summary>
        /// Opens con the same way as in frm_brisi. On failure nothing is rethrown, and con keeps an
        /// unopened connection.
        /// </summary>
        private void SpajanjeMysql()
        {

            try
            {
               con = new MySqlConnection(connStr);
                con.Open();
            }
            catch (Exception ex)
            {
                Exception o = new Exception();
                o = new Exception("Greška prilikom spajanja na server. Greška: " + ex.Message, ex);

            }
        }
        #endregion

        private void btn_nastavi_Click(object sender, EventArgs e)
        {
            // This connection is not used by the selection logic; every branch below closes it.
            SpajanjeMysql();

            try
            {
                if (dgv_izbor.SelectedRows.Count > 0)
                {
                    if (dgv_izbor.SelectedRows.Count > 1)
                    {
                        MessageBox.Show("Označite samo jedan red!!", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        // Cell indexes follow the SELECT order: 0 JIB, 1 naziv, 2 period, 3
                        // protokol, 4 godina.
                        string id = Convert.ToString(dgv_izbor.SelectedRows[0].Cells[0].Value);
                        Period = Convert.ToString(dgv_izbor.SelectedRows[0].Cells[2].Value);
                        protokol = Convert.ToString(dgv_izbor.SelectedRows[0].Cells[3].Value);
                        Godina= Convert.ToString(dgv_izbor.SelectedRows[0].Cells[4].Value);
                        // The properties are assigned before Close, so they remain readable on
                        // this form object afterwards.
                        JIB = id;
                        this.Close();

                        con.Close();
                        // frmKreiranjeIzvestaja receives only the protocol; the JIB, period and
                        // year stay on this form's properties.
                        frmKreiranjeIzvestaja frm = new frmKreiranjeIzvestaja(protokol);
                        frm.ShowDialog();
                    }

                }
                else
                {
                    MessageBox.Show("Molimo označite cijeli red za izvještaj koji želite da mijenjate ...!", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    con.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Molimo označite cijeli red za izvještaj koji želite da mijenjate ...!" + ex, "Greška", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                con.Close();
            }
        }

        public void uzmiPodatkePreduzeca(string JIB, string Naziv, string Opstina)
        {
            string jib1 = JIB;
            string naziv = Naziv;
            string opstina = Opstina;
        }

        private void btn_odustani_Click(object sender, EventArgs e)
        {
            // con was assigned during load before its open was attempted, so it is non-null here
            // even if that open failed.
            con.Close();
            this.Close();
        }

        private void dgv_izbor_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Clearing the Focus flag stops the grid from drawing a focus rectangle on the current
            // cell, leaving only the full-row highlight.
            e.PaintParts &=
                ~DataGridViewPaintParts.Focus;
        }
    }

   
}
