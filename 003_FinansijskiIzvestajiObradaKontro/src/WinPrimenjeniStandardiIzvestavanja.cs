/*
 * Fills a ComboBox with the primjenjeni_standard value of each row of the inherited static table
 * db_primStandardIzv, in row order, and returns whether that succeeded.
 */
using FinansijskiIzvestaji.Logika.ModelADO;
using System;
using System.Windows.Forms;

namespace FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win
{
    public class WinPrimenjeniStandardiIzvestavanja : PrimenjeniStandardiIzvestavanja
    {
        public static Boolean NapuniKombo(ComboBox cbxStandard)
        {
            try
            {
                cbxStandard.Items.Clear();
                for (int i = 0; i < db_primStandardIzv.Rows.Count; i++)
                {
                    cbxStandard.Items.Add(db_primStandardIzv.Rows[i]["primjenjeni_standard"]);
                }
            }
            catch (Exception ex)
            {
                // Clearing again leaves an empty list rather than a partial one before the error
                // is recorded and false returned.
                cbxStandard.Items.Clear();
                GeneralErrorHandler.OperationErrorStack.AddException("PrimenjeniStandardiIzvestavanja.NapuniKombo()", ex);
                GeneralErrorHandler.OperationErrorStack.AddError(" *PrimenjeniStandardiIzvestavanja.NapuniKombo()- Neuspesno punjenje liste vrednosti\n");
                return false;
            }
            return true;
        }
    }// class WinPrimenjeniStandardiIzvestavanja : PrimenjeniStandardiIzvestavanja
}
