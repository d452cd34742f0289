using System;
using System.Windows.Forms;
using FinansijskiIzvestaji.Logika.ModelADO;

namespace FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win
{
    public class WinVerzijaIzvestaja : VerzijaIzvestaja
    {




        #region NapuniComboVerzijaIzv()
        /// <summary>
        /// Metoda NapuniCombo puni combobox vrednostima iz tabele verzija_izveštaja
        /// </summary>
        /// <param name="cbxVerzijaIzv">Objekat tipa ComboBox koji se puni</param>
        /// <returns>Puni combo box vrednostima i vraca true ako je izvršavanje uspešno, a false ako nije.</returns>
        public static bool NapuniKombo(ComboBox cbxVerzijaIzv)
        {

            try
            {
                //zbog ponovnog učitavanja combo-a pamtimo selektovani item:
                string podrazumevanaVerzijaIzv =
                    VerzijaIzvestaja.db_verzijaIzv.Select("idispravka=0")[0]["naziv"].ToString();

                cbxVerzijaIzv.Items.Clear();
                for (int i = 0; i < VerzijaIzvestaja.db_verzijaIzv.Rows.Count; i++)
                    cbxVerzijaIzv.Items.Add(VerzijaIzvestaja.db_verzijaIzv.Rows[i]["naziv"]);

                // Selecting by name must come after the refill, since Clear removes the items the
                // selection points to.
                cbxVerzijaIzv.SelectedItem = podrazumevanaVerzijaIzv;
            }
            catch (Exception izuzetak)
            {
                cbxVerzijaIzv.Items.Clear();
                GeneralErrorHandler.OperationErrorStack.AddException("VerzijaIzvestaja.NapuniKombo()", izuzetak);
                GeneralErrorHandler.OperationErrorStack.AddError(
                    " *VerzijaIzvestaja.NapuniKombo()- Neuspesno punjenje liste vrednosti\n");
                return false;
            }

            return true;
        }
        #endregion
        
    }
}
