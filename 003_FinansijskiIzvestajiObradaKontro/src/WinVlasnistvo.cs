using System;
using System.Windows.Forms;
using FinansijskiIzvestaji.Logika.ModelADO;

namespace FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win
{
   public class WinVlasnistvo : Vlasnistvo
    {




        #region NapuniComboVlasnistvo
        /// <summary>
        /// Metoda NapuniCombo puni combobox vrednostima iz tabele vlasnistvo
        /// </summary>
        /// <param name="cbxVlasnistvo">Objekat tipa ComboBox koji se puni</param>
        /// <returns>Puni combo box vrednostima i vraca true ako je izvršavanje uspešno, a false ako nije.</returns>
        public static bool NapuniKombo(ComboBox cbxVlasnistvo)
        {

            try
            {
                cbxVlasnistvo.Items.Clear();
                for (int i = 0; i < Vlasnistvo.db_Vlasnistvo.Rows.Count; i++)
                    cbxVlasnistvo.Items.Add(Vlasnistvo.db_Vlasnistvo.Rows[i]["vlasnistvo"]);
            }
            catch (Exception izuzetak)
            {
                cbxVlasnistvo.Items.Clear();
                GeneralErrorHandler.OperationErrorStack.AddException("Vlasnistvo.NapuniKombo()", izuzetak);
                GeneralErrorHandler.OperationErrorStack.AddError(
                    " *Vlasnistvo.NapuniKombo()- Neuspesno punjenje liste vrednosti\n");
                return false;
            }

            return true;
        }
        #endregion

    }
}
