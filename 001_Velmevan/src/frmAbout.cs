/*
 * About box with two centered labels and an OK button. The title is fixed, while the second label
 * gets its text from FAKTURA_FI.Funkcije.appInfo when the form loads.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Velmevan
{
    /// <summary>
    /// "O programu": name, copyright and version of the program.
    /// </summary>
    public class frmAbout : Form
    {
        private Label lblNaziv;
        private Label lblInfo;
        private Button btnOk;

        public frmAbout()
        {
            lblNaziv = new Label();
            lblInfo = new Label();
            btnOk = new Button();
            SuspendLayout();
            lblNaziv.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold);
            lblNaziv.Location = new Point(12, 15);
            lblNaziv.Size = new Size(376, 30);
            lblNaziv.Text = "VELMEVAN - Finansijski izvještaji";
            lblNaziv.TextAlign = ContentAlignment.MiddleCenter;
            lblInfo.Location = new Point(12, 55);
            lblInfo.Size = new Size(376, 40);
            lblInfo.TextAlign = ContentAlignment.MiddleCenter;
            // When the form is shown with ShowDialog, clicking OK or pressing Enter (AcceptButton)
            // closes it with DialogResult.OK.
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Location = new Point(157, 105);
            btnOk.Size = new Size(86, 28);
            btnOk.Text = "OK";
            AcceptButton = btnOk;
            ClientSize = new Size(400, 145);
            Controls.Add(lblNaziv);
            Controls.Add(lblInfo);
            Controls.Add(btnOk);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            // CenterParent takes effect when the form is shown with an owner, as with ShowDialog.
            StartPosition = FormStartPosition.CenterParent;
            Text = "O programu";
            // The text is filled on Load rather than in the constructor, so it is fetched when the
            // form is first shown, not when it is created.
            Load += delegate { lblInfo.Text = FAKTURA_FI.Funkcije.appInfo(); };
            ResumeLayout(false);
        }
    }
}
