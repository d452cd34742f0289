/*
 * Shows a code list in a read-only grid near the mouse and records the code of the row the user
 * picks. Subclasses call the base constructor, load their data, then pass it to Prikazi. The
 * picked code is read from the column named kolonaSifre, so every table passed to Prikazi must
 * contain that column.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win
{
    /// <summary>
    /// Code-list picker shown at the mouse position (x, y in screen coordinates): a double click or
    /// Enter on a row takes its code, Esc or closing the window leaves the code empty.
    /// </summary>
    public class frmSifrarnik : Form
    {
        /// <summary>
        /// Stays empty unless Odaberi runs, so an empty string means no row was picked.
        /// </summary>
        protected string odabranaSifra = "";
        protected DataGridView dgvSifrarnik = new DataGridView();
        private string kolonaSifre;

        public frmSifrarnik(int x, int y, string naslov, string kolonaSifre)
        {
            this.kolonaSifre = kolonaSifre;
            Text = naslov;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(520, 400);
            // At the mouse, but kept on the screen.
            Rectangle ekran = Screen.PrimaryScreen.WorkingArea;
            // Clamps the form to the working area, for example x = 1800 in a 1920-wide area gives
            // Left = 1920 − Width, so the whole form stays on screen.
            Location = new Point(Math.Max(ekran.Left, Math.Min(x, ekran.Right - Width)), Math.Max(ekran.Top, Math.Min(y, ekran.Bottom - Height)));
            // KeyPreview lets the form's KeyDown handler see Enter and Esc even while the grid has
            // focus.
            KeyPreview = true;

            dgvSifrarnik.Dock = DockStyle.Fill;
            dgvSifrarnik.ReadOnly = true;
            dgvSifrarnik.AllowUserToAddRows = false;
            dgvSifrarnik.AllowUserToDeleteRows = false;
            dgvSifrarnik.RowHeadersVisible = false;
            dgvSifrarnik.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvSifrarnik.MultiSelect = false;
            dgvSifrarnik.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // RowIndex is −1 for a double click on the column header, which must not pick
            // anything.
            dgvSifrarnik.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Odaberi(e.RowIndex); };
            KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter && dgvSifrarnik.CurrentRow != null)
                { e.Handled = true; Odaberi(dgvSifrarnik.CurrentRow.Index); }
                else if (e.KeyCode == Keys.Escape)
                    Close();
            };
            Controls.Add(dgvSifrarnik);
        }

        protected void Prikazi(DataTable sifre)
        {
            dgvSifrarnik.DataSource = sifre;
        }

        private void Odaberi(int red)
        {
            // Setting DialogResult closes the form when it is shown with ShowDialog.
            odabranaSifra = dgvSifrarnik.Rows[red].Cells[kolonaSifre].Value.ToString();
            DialogResult = DialogResult.OK;
        }
    }
}
