/*
 * Fills a combo box with the engagement types held in the inherited table db_nacinAngazovanja.
 */
using System;
using FinansijskiIzvestaji.Logika.ModelADO;
using System.Windows.Forms;

namespace FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win
{
    public class WinNacinAngazovanjaOl:NacinAngazovanjaOl
    {
        #region metode
        public WinNacinAngazovanjaOl():base()
        {     }

        /// <summary>
        /// Returns true once every row's angazovanje value has been added. On any exception the box
        /// is emptied, so no partial list remains, the error is recorded on
        /// GeneralErrorHandler.OperationErrorStack and false is returned.
        /// </summary>
        public static bool NapuniKombo(ComboBox cbxNacinAng)
        {
            try
            {
              cbxNacinAng.Items.Clear();

              for (int i = 0; i < db_nacinAngazovanja.Rows.Count; i++)
                  cbxNacinAng.Items.Add(db_nacinAngazovanja.Rows[i]["angazovanje"]);

            }
            catch (Exception greska)
            {
                cbxNacinAng.Items.Clear();
                GeneralErrorHandler.OperationErrorStack.AddException("NacinAngazovanjaOl.NapuniKombo()", greska);
                GeneralErrorHandler.OperationErrorStack.AddError(" *NacinAngazovanjaOl.NapuniKombo()- Neuspesno punjenje liste vrednosti\n");

                return false;
            }

            return true;
        }

        #endregion


        
    }
}
