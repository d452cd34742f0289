using System;
using System.Windows.Forms;
using FinansijskiIzvestaji.Logika.ModelADO;


namespace FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win
{
    public class WinStatusPravnogLica : StatusPravnogLica
    {



        #region NAPUNI DataGridView SA POSTOJECIM STATUSIMA PRAVNIH LICA
        /// <summary>
        /// Metoda NapuniDgvStatusiPravLica() puni dgv sa svim statusima pravnih lica
        /// </summary>
        /// <param name="dgvStatusi"></param>
        /// <returns>Vraca true ako je izvršavanje bez greške, a false ako dođe do greške</returns>
        public static bool NapuniDgvStatusiPravLica(DataGridView dgvStatusi)
        {

            try
            {

                dgvStatusi.DataSource = StatusPravnogLica.db_StatusPravnogLica;

                // Add a CheckBox column.
                DataGridViewCheckBoxColumn colCheck = new DataGridViewCheckBoxColumn();
                colCheck.DataPropertyName = "Odabir";
                colCheck.HeaderText = "Odabir";
                dgvStatusi.Columns.Add(colCheck);
                // Put the CheckBox column at the end.

                dgvStatusi.Columns["statusID"].Visible = false;
                dgvStatusi.Columns["statusID"].ReadOnly = true;
                dgvStatusi.Columns["status"].ReadOnly = true;
                dgvStatusi.Columns["status"].SortMode = DataGridViewColumnSortMode.NotSortable;

               dgvStatusi.RowHeadersVisible = false;

            }
            catch (Exception izuzetak)
            {
                GeneralErrorHandler.OperationErrorStack.AddError(
                    " *StatusPravnogLica.NapuniDgvStatusiPravLica() - Neuspesno punjenje liste vrednosti\n");
                GeneralErrorHandler.OperationErrorStack.AddException("StatusPravnogLica.NapuniDgvStatusiPravLica()", izuzetak);
                return false;
            }

            return true;
        }
        #endregion

    }
}
