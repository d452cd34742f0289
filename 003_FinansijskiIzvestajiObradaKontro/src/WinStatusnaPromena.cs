using System;
using System.Windows.Forms;
using FinansijskiIzvestaji.Logika.ModelADO;

namespace FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win
{
    /// <summary>
    /// Windows Forms helper that fills controls from the shared status change table.
    /// </summary>
    public class WinStatusnaPromena : StatusnaPromena
    {

        #region NapuniComboStatusnaPromena
        /// <summary>
        /// Metoda NapuniCombo puni combobox vrednostima iz tabele status_promena
        /// </summary>
        /// <param name="cbxStatPromena">Objekat tipa ComboBox koji se puni</param>
        /// <returns>Puni combo box vrednostima i vraca true ako je izvršavanje uspešno, a false ako nije.</returns>
        public static bool NapuniKombo(ComboBox cbxStatPromena)
        {
            try
            {
                //pamcenje podrazumevane vrednost pre ponovnog punjenja combo-a:
                string podrazumevanaStatusnaPromena = 
                    StatusnaPromena.db_statPromena.Select("id=0")[0]["naziv"].ToString();

                cbxStatPromena.Items.Clear();
                for (int i = 0; i < StatusnaPromena.db_statPromena.Rows.Count; i++)
                    cbxStatPromena.Items.Add(StatusnaPromena.db_statPromena.Rows[i]["naziv"]);

                // Setting SelectedItem after the refill selects the default by name, which only
                // works because the name was read before the list was cleared.
                cbxStatPromena.SelectedItem = podrazumevanaStatusnaPromena;
            }
            catch (Exception izuzetak)
            {
                cbxStatPromena.Items.Clear();
                GeneralErrorHandler.OperationErrorStack.AddException("StatusnaPromena.NapuniKombo()", izuzetak);
                GeneralErrorHandler.OperationErrorStack.AddError(
                    " *StatusnaPromena.NapuniKombo()- Neuspesno punjenje liste vrednosti\n");
                return false;
            }
            return true;
        }
        #endregion
    }
}
