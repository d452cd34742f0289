/*
 * Topmost wait window with one bold message. Callers show it through Show(string) and must hide or
 * close it themselves.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Velmevan
{
    /// <summary>
    /// "Please wait" window shown while something long runs (download, loading).
    /// </summary>
    public class frmStatus : Form
    {
        private Label lblPoruka;

        public frmStatus()
        {
            lblPoruka = new Label();
            SuspendLayout();
            lblPoruka.Dock = DockStyle.Fill;
            lblPoruka.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            lblPoruka.TextAlign = ContentAlignment.MiddleCenter;
            ClientSize = new Size(420, 90);
            Controls.Add(lblPoruka);
            // Without a control box, the user cannot close the window from its title bar.
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Molimo sačekajte";
            TopMost = true;
            ResumeLayout(false);
        }

        public void Show(string poruka)
        {
            lblPoruka.Text = poruka;
            // Refresh paints the message at once, so it is visible while the caller keeps the UI
            // thread busy.
            Show();
            Refresh();
        }
    }
}
