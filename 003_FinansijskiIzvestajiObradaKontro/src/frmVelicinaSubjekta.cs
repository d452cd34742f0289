/*
 * Shows a fixed dialog for one report's filer with a combo of the legal-entity sizes and
 * preselects the filer's current size. On save it writes the chosen size id to the preduzece row
 * matched by protokol, then into the in-memory obveznik. The combo's positions map to rows of
 * Velicina.db_Velicina, which the constructor and the save handler both read, so that table must
 * stay the same while the dialog is open. DialogResult becomes OK only after the update succeeds;
 * Odustani or a failed update leaves the caller's obveznik as it was.
 */
using System;
using System.Windows.Forms;
using FinansijskiIzvestaji.Logika;
using FinansijskiIzvestaji.Logika.Controllers;
using FinansijskiIzvestaji.Logika.ModelADO;
using MySql.Data.MySqlClient;

namespace FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win
{
    /// <summary>
    /// Korekcija veličine subjekta: the size is picked from velicina_pravnog_lica
    /// (Velicina.db_Velicina) and stored in obveznik.velicina and in the filer's preduzece row.
    /// </summary>
    public class frmVelicinaSubjekta : Form
    {
        private FinIzvestaj izvestaj;
        private ComboBox cbxVelicina = new ComboBox();

        public frmVelicinaSubjekta(FinIzvestaj fi)
        {
            izvestaj = fi;
            Text = "Korekcija veličine subjekta";
            ClientSize = new System.Drawing.Size(330, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;

            Label lblObveznik = new Label { Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(306, 15), Text = fi.obveznik.protokol + " - " + fi.obveznik.naziv };
            Label lblVelicina = new Label { Location = new System.Drawing.Point(12, 40), Size = new System.Drawing.Size(60, 15), Text = "Veličina:" };
            cbxVelicina.Location = new System.Drawing.Point(78, 37);
            cbxVelicina.Size = new System.Drawing.Size(240, 21);
            cbxVelicina.DropDownStyle = ComboBoxStyle.DropDownList;
            Button btnSacuvaj = new Button { Location = new System.Drawing.Point(116, 75), Size = new System.Drawing.Size(98, 23), Text = "Sačuvaj" };
            Button btnOdustani = new Button { Location = new System.Drawing.Point(220, 75), Size = new System.Drawing.Size(98, 23), Text = "Odustani", DialogResult = DialogResult.Cancel };
            btnSacuvaj.Click += btnSacuvaj_Click;
            Controls.AddRange(new Control[] { lblObveznik, lblVelicina, cbxVelicina, btnSacuvaj, btnOdustani });
            AcceptButton = btnSacuvaj;
            CancelButton = btnOdustani;

            // The combo lists the rows of Velicina.db_Velicina in order, so an item's index is
            // its row there.
            if (Velicina.db_Velicina == null)
                ObradaFiALControler.InicijalizujStatickeParametreObveznik();
            WinVelicina.NapuniKombo(cbxVelicina);
            // Walks every item and selects the one whose row id equals the filer's size. The loop
            // does not stop at a match, so if ids repeat, the last match is selected.
            for (int i = 0; i < cbxVelicina.Items.Count; i++)
                if ((int)Velicina.db_Velicina.Rows[i][Velicina.col_id] == fi.obveznik.velicina)
                    cbxVelicina.SelectedIndex = i;
        }

        private void btnSacuvaj_Click(object sender, EventArgs e)
        {
            // With no choice there is nothing to store, so the dialog stays open and DialogResult
            // is left as it is.
            if (cbxVelicina.SelectedIndex < 0)
                return;
            int velicina = (int)Velicina.db_Velicina.Rows[cbxVelicina.SelectedIndex][Velicina.col_id];
            try
            {
                // The update runs on its own connection, outside any OpstaSO transaction, and the
                // using block closes it even when ExecuteNonQuery throws.
                using (MySqlConnection connection = new MySqlConnection(Postavke.ConnectionString))
                {
                    connection.Open();
                    MySqlCommand cmd = new MySqlCommand("UPDATE preduzece SET velicina = @velicina WHERE protokol = @protokol", connection);
                    cmd.Parameters.AddWithValue("@velicina", velicina);
                    cmd.Parameters.AddWithValue("@protokol", izvestaj.obveznik.protokol);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Neuspešna korekcija veličine subjekta.\n\n" + ex.Message, "Greška", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Reached only when the update threw nothing, so a failed write leaves the filer's
            // size in memory unchanged. Setting DialogResult then closes the modal dialog.
            izvestaj.obveznik.Set_velicina(velicina);
            DialogResult = DialogResult.OK;
        }
    }
}
