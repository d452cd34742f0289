/*
 * Opens a dialog listing the shown report's unsaved changes, taken from the report table's
 * GetChanges(). The constructor turns each changed row into one or two display rows in a new
 * table, each led by an "izmena" label column, and binds that table to a read-only grid.
 * Get_postojeIzmene tells whether any change was found.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win
{
    /// <summary>
    /// The changes of the shown report not yet saved in the Register (dbIzvestaj.GetChanges()):
    /// one row per added or deleted AOP row, and for a changed row its values before and after.
    /// </summary>
    public class frmIzmene : Form
    {
        /// <summary>
        /// Holds GetChanges()' result, which is null when nothing was added, changed or deleted;
        /// Get_postojeIzmene reads it.
        /// </summary>
        private DataTable izmene;

        public frmIzmene(FinIzvestaj fi)
        {
            Text = "IZMENE IZVEŠTAJA";
            ClientSize = new Size(900, 500);
            StartPosition = FormStartPosition.CenterScreen;

            Button btnZatvori = new Button();
            btnZatvori.Text = "Zatvori";
            btnZatvori.Dock = DockStyle.Bottom;
            btnZatvori.DialogResult = DialogResult.Cancel;
            CancelButton = btnZatvori;

            izmene = fi.dbIzvestaj.GetChanges();
            // With no changes the constructor stops here, before any grid or button is added to
            // the form.
            if (izmene == null)
                return;

            // Column 0 is the change label, so every source column sits one position to the right.
            DataTable prikaz = new DataTable();
            prikaz.Columns.Add("izmena");
            foreach (DataColumn c in izmene.Columns)
                prikaz.Columns.Add(c.ColumnName, c.DataType);
            foreach (DataRow r in izmene.Rows)
            {
                // A deleted row has no Current version and an added row has no Original version,
                // so each case reads the one version it has.
                if (r.RowState == DataRowState.Added)
                    DodajRed(prikaz, r, "Dodat", DataRowVersion.Current);
                else if (r.RowState == DataRowState.Deleted)
                    DodajRed(prikaz, r, "Obrisan", DataRowVersion.Original);
                else
                {
                    // A modified row gives two display rows, Original first, so its before and
                    // after values sit next to each other.
                    DodajRed(prikaz, r, "Pre izmene", DataRowVersion.Original);
                    DodajRed(prikaz, r, "Izmenjen", DataRowVersion.Current);
                }
            }

            DataGridView dgvIzmene = new DataGridView();
            dgvIzmene.Dock = DockStyle.Fill;
            dgvIzmene.ReadOnly = true;
            dgvIzmene.AllowUserToAddRows = false;
            dgvIzmene.DataSource = prikaz;
            // The grid is added before the button, so the bottom-docked button is laid out first
            // and the grid fills the space left above it.
            Controls.Add(dgvIzmene);
            Controls.Add(btnZatvori);
        }

        private static void DodajRed(DataTable prikaz, DataRow r, string izmena, DataRowVersion verzija)
        {
            DataRow novi = prikaz.NewRow();
            novi[0] = izmena;
            for (int i = 0; i < r.Table.Columns.Count; i++)
                novi[i + 1] = r[i, verzija];
            prikaz.Rows.Add(novi);
        }

        /// <summary>
        /// False when the report has no added, changed or deleted rows.
        /// </summary>
        public bool Get_postojeIzmene()
        {
            return izmene != null;
        }
    }
}
