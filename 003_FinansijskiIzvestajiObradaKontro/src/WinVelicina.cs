using System;
using System.Windows.Forms;
using FinansijskiIzvestaji.Logika.ModelADO;

namespace FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win
{
    public class WinVelicina : Velicina
    {





        #region NapuniComboVelicina
        /// <summary>
        /// Metoda NapuniCombo puni combobox vrednostima iz tabele velicina
        /// </summary>
        /// <param name="cbxVelicina">Objekat tipa ComboBox koji se puni</param>
        /// <returns>Puni combo box vrednostima i vraca true ako je izvršavanje uspešno, a false ako nije.</returns>
        public static bool NapuniKombo(ComboBox cbxVelicina)
        {

            try
            {
                cbxVelicina.Items.Clear();
                for (int i = 0; i < Velicina.db_Velicina.Rows.Count; i++)
                    cbxVelicina.Items.Add(Velicina.db_Velicina.Rows[i]["velicina"]);
            }
            catch (Exception izuzetak)
            {
                cbxVelicina.Items.Clear();
                GeneralErrorHandler.OperationErrorStack.AddException("Velicina.NapuniKombo()", izuzetak);
                GeneralErrorHandler.OperationErrorStack.AddError(
                    " *Velicina.NapuniKombo()- Neuspesno punjenje liste vrednosti\n");
                return false;
            }

            return true;
        }
        #endregion

    }
}
