/*
 * Signs a user in: the typed ID and password are matched against a row of korisnici, and that row
 * is marked logged in. On success the entry form frm_unos_izvjestaja_stecaj opens with the row's
 * ID, opstina and ovlastenje, plus the entry right fixed in the constructor. Reading and updating
 * share one connection, and the UPDATE runs only after the reader is closed. Any failure leaves
 * this form open. On success the form hides and closes itself when the entry form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using FinansijskiIzvestaji.Logika;

namespace Velmevan
{
    /// <summary>
    /// Login: checks the user's ID and password against korisnici, marks the user logged in and
    /// opens the entry form for that user. With the constructor taking the input flag
    /// (korisnici row 999, moguc_unos_izvjestaja) the entry right follows that flag; without it,
    /// input is allowed.
    /// </summary>
    public class LoginForma : Form
    {
        private Label lblKorisnik;
        private Label lblLozinka;
        private TextBox txtKorisnik;
        private TextBox txtLozinka;
        private Button btnPrijava;
        private Button btnOdustani;
        /// <summary>
        /// Set once in the constructor and passed to the entry form as PravoUnosa; this form never
        /// reads it from the database.
        /// </summary>
        private bool pravoUnosa;

        public LoginForma() : this("DA")
        {
        }

        public LoginForma(string mogucUnos)
        {
            // The match is exact and case-sensitive: "DA" gives true, while "da", "NE", an empty
            // string or null give false.
            pravoUnosa = mogucUnos == "DA";
            lblKorisnik = new Label();
            lblLozinka = new Label();
            txtKorisnik = new TextBox();
            txtLozinka = new TextBox();
            btnPrijava = new Button();
            btnOdustani = new Button();
            SuspendLayout();
            lblKorisnik.Location = new Point(20, 24);
            lblKorisnik.Size = new Size(100, 20);
            lblKorisnik.Text = "Korisnik (ID):";
            txtKorisnik.Location = new Point(125, 21);
            txtKorisnik.Name = "txtKorisnik";
            txtKorisnik.Size = new Size(170, 20);
            lblLozinka.Location = new Point(20, 58);
            lblLozinka.Size = new Size(100, 20);
            lblLozinka.Text = "Lozinka:";
            txtLozinka.Location = new Point(125, 55);
            txtLozinka.Name = "txtLozinka";
            txtLozinka.PasswordChar = '*';
            txtLozinka.Size = new Size(170, 20);
            btnPrijava.Location = new Point(125, 95);
            btnPrijava.Name = "btnPrijava";
            btnPrijava.Size = new Size(80, 28);
            btnPrijava.Text = "Prijava";
            btnPrijava.Click += new EventHandler(btnPrijava_Click);
            // The Close handler closes the form whether or not it was shown modally; CancelButton
            // below also sends Esc to this button.
            btnOdustani.DialogResult = DialogResult.Cancel;
            btnOdustani.Location = new Point(215, 95);
            btnOdustani.Name = "btnOdustani";
            btnOdustani.Size = new Size(80, 28);
            btnOdustani.Text = "Odustani";
            btnOdustani.Click += delegate { Close(); };
            // Enter in either text box runs btnPrijava_Click.
            AcceptButton = btnPrijava;
            CancelButton = btnOdustani;
            ClientSize = new Size(320, 140);
            Controls.Add(lblKorisnik);
            Controls.Add(txtKorisnik);
            Controls.Add(lblLozinka);
            Controls.Add(txtLozinka);
            Controls.Add(btnPrijava);
            Controls.Add(btnOdustani);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "LoginForma";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "VELMEVAN - Prijava";
            ResumeLayout(false);
            PerformLayout();
        }

        private void btnPrijava_Click(object sender, EventArgs e)
        {
            int id;
            string opstina, ovlastenje;
            try
            {
                using (MySqlConnection con = new MySqlConnection(Postavke.ConnectionString))
                {
                    con.Open();
                    MySqlCommand cmd = new MySqlCommand("SELECT ID, opstina, ovlastenje FROM korisnici WHERE ID = @id AND lozinka = @lozinka", con);
                    // The ID is trimmed but the password is sent exactly as typed, so leading or
                    // trailing spaces in it must match the stored value.
                    cmd.Parameters.AddWithValue("@id", txtKorisnik.Text.Trim());
                    cmd.Parameters.AddWithValue("@lozinka", txtLozinka.Text);
                    using (MySqlDataReader dr = cmd.ExecuteReader())
                    {
                        // A wrong ID and a wrong password both return no row, so the user gets one
                        // message for either, and only the password box is cleared.
                        if (!dr.Read())
                        {
                            MessageBox.Show("Pogrešan korisnik ili lozinka!", "Prijava", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtLozinka.Clear();
                            txtLozinka.Focus();
                            return;
                        }
                        // The values are copied out here because the reader must be closed before
                        // the same connection can run the UPDATE.
                        id = Convert.ToInt32(dr["ID"]);
                        opstina = dr["opstina"].ToString();
                        ovlastenje = dr["ovlastenje"].ToString();
                    }
                    // Uses the numeric ID from the row, not the typed text.
                    cmd = new MySqlCommand("UPDATE korisnici SET prijavljen = 'DA' WHERE ID = @id", con);
                    cmd.Parameters.AddWithValue("@id", id);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Greška prilikom spajanja na server!\n" + ex.Message, "Prijava", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Reached only when the try block finished, so id, opstina and ovlastenje are all
            // assigned.
            frm_unos_izvjestaja_stecaj frm = new frm_unos_izvjestaja_stecaj();
            frm.Korisnik = id;
            frm.Opstina = opstina;
            frm.OvlastenjeKorisnika = ovlastenje;
            frm.PravoUnosa = pravoUnosa;
            frm.PokupiIDKorisnika(id);
            // Hide rather than Close keeps this form alive while the entry form runs; this handler
            // closes it once the entry form closes.
            frm.FormClosed += delegate { Close(); };
            Hide();
            frm.Show();
        }
    }
}
