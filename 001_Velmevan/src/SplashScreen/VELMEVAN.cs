/*
 * Splash window shown by Splasher: a borderless steel-blue box with the program title and one
 * status line, which Splasher fills through SetStatusInfo.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SplashScreen
{
    /// <summary>
    /// Splash form of the program: name and a status line.
    /// </summary>
    public class VELMEVAN : Form, ISplashForm
    {
        private Label lblNaziv;
        private Label lblStatus;

        public VELMEVAN()
        {
            lblNaziv = new Label();
            lblStatus = new Label();
            SuspendLayout();
            lblNaziv.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold);
            lblNaziv.ForeColor = Color.White;
            lblNaziv.Location = new Point(10, 40);
            lblNaziv.Size = new Size(380, 70);
            lblNaziv.Text = "VELMEVAN\nFinansijski izvještaji";
            lblNaziv.TextAlign = ContentAlignment.MiddleCenter;
            lblStatus.ForeColor = Color.White;
            lblStatus.Location = new Point(10, 150);
            lblStatus.Size = new Size(380, 20);
            lblStatus.TextAlign = ContentAlignment.MiddleCenter;
            BackColor = Color.SteelBlue;
            ClientSize = new Size(400, 200);
            Controls.Add(lblNaziv);
            Controls.Add(lblStatus);
            // No border, no taskbar entry and TopMost keep the splash above other windows and out
            // of the taskbar while startup runs.
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            Name = "VELMEVAN";
            ResumeLayout(false);
        }

        public void SetStatusInfo(string NewStatusInfo)
        {
            // Refresh repaints the label at once, so the new text shows even while the UI thread
            // is busy and not handling paint messages.
            lblStatus.Text = NewStatusInfo;
            lblStatus.Refresh();
        }
    }
}
