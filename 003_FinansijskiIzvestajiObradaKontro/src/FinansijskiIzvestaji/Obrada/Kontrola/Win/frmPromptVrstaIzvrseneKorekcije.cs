/*
 * A dialog that lists correction kinds in a checked list. Cancelling only shows a notice that the
 * user stays in report processing until the kinds of corrections made are reported.
 */
using System;
using System.Windows.Forms;

using FinansijskiIzvestaji.Logika;
using FinansijskiIzvestaji.Logika.Kontrole;
using FinansijskiIzvestaji.Logika.ModelADO;

namespace FinansijskiIzvestaji.Obrada.Kontrola.Win
{
    public partial class frmPromptVrstaIzvrseneKorekcije : Form
    {
        public frmPromptVrstaIzvrseneKorekcije(ref bool izvrsenaPrijava)
        {
            InitializeComponent();
        }

        /// <summary>
        /// This handler only shows the notice and does not close the form or set a DialogResult, so
        /// the dialog stays open afterwards.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Da biste mogli izaći iz obrade izveštaja (kraj ispravke ili izlazak radi naknadne korekcije)  zbog vršenih korekcija morate prijaviti vrste vršenih korekcija nad izveštajem.\n\n Odustajanjem od izmena ostajete u obradi izveštaja.", "Obavštenje");
        }
    }
}
