/*
 * Builds a modal error dialog from a message and the operation error stack, which is read once,
 * when the form is built.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win
{
    /// <summary>
    /// Error dialog: the short text for the user on top, below it the error stack of the operation
    /// (OperationErrorStack.errorDescription and exceptionDescription) for the administrator.
    /// </summary>
    public class frmException : Form
    {
        public frmException(string poruka)
        {
            Text = "GREŠKA U IZVRŠAVANJU";
            ClientSize = new Size(640, 440);
            StartPosition = FormStartPosition.CenterScreen;

            Label lblPoruka = new Label();
            lblPoruka.Dock = DockStyle.Top;
            lblPoruka.Height = 130;
            lblPoruka.Font = new Font(Font, FontStyle.Bold);
            lblPoruka.ForeColor = Color.DarkRed;
            lblPoruka.Text = poruka;

            TextBox txtOpis = new TextBox();
            txtOpis.Dock = DockStyle.Fill;
            txtOpis.Multiline = true;
            txtOpis.ReadOnly = true;
            txtOpis.ScrollBars = ScrollBars.Both;
            txtOpis.TabStop = false;
            // A multiline TextBox does not break lines on a lone \n, so every break becomes
            // Environment.NewLine. CRLF is first folded to \n so it is not doubled: "a\r\nb\nc"
            // ends as "a\r\nb\r\nc".
            txtOpis.Text = (GeneralErrorHandler.OperationErrorStack.errorDescription + "\n" +
                            GeneralErrorHandler.OperationErrorStack.exceptionDescription).Replace("\r\n", "\n").Replace("\n", Environment.NewLine);

            Button btnOk = new Button();
            btnOk.Text = "OK";
            btnOk.Dock = DockStyle.Bottom;
            btnOk.DialogResult = DialogResult.OK;
            AcceptButton = btnOk;

            // Docking is laid out from the last added control back, so the button takes the bottom
            // and the label the top. The text box, added first, fills what is left.
            Controls.Add(txtOpis);
            Controls.Add(lblPoruka);
            Controls.Add(btnOk);
        }
    }
}
