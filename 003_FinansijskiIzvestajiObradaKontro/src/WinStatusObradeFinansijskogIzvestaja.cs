/*
 * Fills a Windows Forms combo box with report states from the shared table db_StanjaIzvestaja,
 * headed by an "Sva" entry, and preselects the fixed default state defaultStanjeIzv. On any
 * failure it falls back to a combo holding only "Sva", records the exception on the shared error
 * stack and shows the user an error dialog.
 */
using System;
using System.Windows.Forms;
using FinansijskiIzvestaji.Logika.ModelADO;

namespace FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win
{
    /// <summary>
    /// Klasa StatusObradeFinansijskogIzvestaja predstavlja specifičnu klasu za Forme 
    /// </summary>
    public class WinStatusObradeFinansijskogIzvestaja : StatusObradeFinansijskogIzvestaja
    {


        /// <summary>
        /// Metoda NapuniKomboStanjaIzvestaja napunja combobox vrednostima iz tabele stanje_izveštaja;
       /// </summary>
        /// <param name="cbxStanja">promenljiva tipa ComboBox koja se puni</param>
        private const string defaultStanjeIzv = "Unos u toku- KONTROLOR";
        /// <summary>
        /// Rebuilds the list on every call, giving "Sva" first and then the naziv_stanja values in
        /// table row order. The default is selected by matching its text.
        /// </summary>
        public static void NapuniKomboStanjaIzvestaja(ComboBox cbxStanja)
        {
            try
            {
                cbxStanja.Items.Clear();
                cbxStanja.Items.Add("Sva");

                for (int i = 0; i < StatusObradeFinansijskogIzvestaja.db_StanjaIzvestaja.Rows.Count; i++)
                    cbxStanja.Items.Add(StatusObradeFinansijskogIzvestaja.db_StanjaIzvestaja.Rows[i]["naziv_stanja"]);
                cbxStanja.SelectedItem = defaultStanjeIzv;
            }
            catch (Exception izuzetak)
            {
                // The fallback leaves the combo usable with only "Sva" selected. The exception is
                // recorded before the message box, because the box shows the stack's
                // exceptionDescription.
                cbxStanja.Items.Clear();
                cbxStanja.Items.Add("Sva");
                cbxStanja.SelectedItem = "Sva";
                GeneralErrorHandler.OperationErrorStack.AddException("FinIzvestaj.NapuniKomboStanjaIzvestaja()", izuzetak);
                MessageBox.Show("\n\nNeuspešno punjenje forme listom za odabir stanja unosa i ispravnosti izveštaja." +
                "\n\n Neće biti moguće pretraživanje obveznika u Registru po zadatom kriterijumu stanja izveštaja." +
                "\n\n\n\nObavestite administratora..." +
                "\n\n\n\nIzuzetak:\n" + GeneralErrorHandler.OperationErrorStack.exceptionDescription,
               "GREŠKA U IZVRŠAVANJU",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error,
                MessageBoxDefaultButton.Button1);
            }
        }

    }
}
