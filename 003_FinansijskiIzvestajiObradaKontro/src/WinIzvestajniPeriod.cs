using System;
using System.Windows.Forms;
using GeneralErrorHandler;
using FinansijskiIzvestaji.Logika.ModelADO;

namespace FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win
{
    /// <summary>
    /// Klasa koja sadrzi metode za punjenje kontrola tipa combobox opstim periodima za upitnike
    /// </summary>
     public class WinIzvestajniPeriod : IzvestajniPeriod
    {
        /// <summary>
        /// Ovde se definise koja vrednost je default postavljena
        /// </summary>
        public static string cbxPeriodDefaultItem = "Svi";
        /// <summary>
        /// Procedura za popunjavanje padajuceg menija za izbor perioda prilikom dohvatanja podataka upitnika fin izv aplikaicje iz registra
        /// a preporucljivo je udkinuti prosirivanje kontrole, i ne postavljati selektovanu vrednost. Prvi period u spisku je labela koloma perioda nula (radi punjenja, ukoliko je nacet pogresno - broj kolona, a samim tim i broj string labela, samim tim i izostanak pravog poravnavanja podataka, 
        /// odmah posle napunjenosti liste da se postavi selektovanom vrednost perioda u tabeli kao i selektovanom vrednošcu padajuceg menija za period
        /// </summary>
        /// <param name="cbxPeriod"></param>
        /// <returns></returns>
        public static bool NapuniKombo(System.Windows.Forms.ComboBox cbxPeriod)
        {
            try
            {
                cbxPeriod.Items.Clear();

                //svi = nula, prvi ide davno poslednji je najaktuelniji
                cbxPeriod.Items.Add("Svi");

                // Index 0 is always the "Svi" entry, so period rows start at index 1 and keep the
                // order of dtPeriodi.
                for (int i = 0; i < IzvestajniPeriod.dtPeriodi.Rows.Count; i++)
                {
                    cbxPeriod.Items.Add(IzvestajniPeriod.dtPeriodi.Rows[i]["naziv_perioda"]);
                }
                // Selection only succeeds if cbxPeriodDefaultItem equals an item that was added.
                // Otherwise nothing is selected.
                cbxPeriod.SelectedItem = cbxPeriodDefaultItem;
            }
            catch (Exception ex)
            {
                // On failure the list is reduced to just "Svi", so the control stays usable with
                // the all-periods choice.
                cbxPeriod.Items.Clear();
                //inicijalizuj labelu
                cbxPeriod.Items.Add("Svi");
                cbxPeriod.SelectedItem = "Svi";

                OperationErrorStack.AddException("Periodi.NapuniKombo()", ex);
                MessageBox.Show(
                    "\n\nNeuspešno punjenje forme listom za odabir perioda za pretragu obveznika u Registru." +
                    "\n\n Neće biti moguće pretraživanje obveznika u Registru po zadatom kriterijumu perioda." +
                    "\n\n\n\nObavestite administratora..." +
                    "\n\n\n\nIzuzetak:\n" +
                    OperationErrorStack.exceptionDescription,
                    "GREŠKA U IZVRŠAVANJU",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Ova procedura je za pretragu aplikacija koje su poslate drugaciju od broja (svi)
        /// jer svi znak default vrednost ali  nema svi u bazi nego NULL !!!---IzvestajniPeriod.idPerioda=="" zbog SQL-a kasnije i stored proceduralo poziva
        /// </summary>
        /// <param name="cbxPeriod"></param>
        /// <returns></returns>
        public static bool NapuniKombo2(System.Windows.Forms.ComboBox cbxPeriod)
        {
            try
            {//labela je "" tj postavljanjem ove da bude sa praznim stringom pretraga za sve onda je moguća
                //znaci stringovi labele i comboxa u ovome ne trbaju da budu isti

                cbxPeriod.Items.Clear();

                //svi = "", prvi ide davno poslednji je najaktualniji
                cbxPeriod.Items.Add("");

                for (int i = 0; i < IzvestajniPeriod.dtPeriodi.Rows.Count; i++)
                {
                    cbxPeriod.Items.Add(IzvestajniPeriod.dtPeriodi.Rows[i]["naziv_perioda"]);
                }
                cbxPeriod.SelectedItem = "";
            }
            catch (Exception ex)
            {
                // Unlike NapuniKombo, the list is left empty on failure, and no message is shown.
                cbxPeriod.Items.Clear();

                GeneralErrorHandler.OperationErrorStack.AddException(
                        "Periodi.NapuniKombo2()", ex);
                GeneralErrorHandler.OperationErrorStack.AddError(
                "" + " *Periodi.NapuniKombo2()" + "- Neuspesno punjenje liste vrednosti" + "\n");
                
                return false;
            }

            return true;
        }
   
    }
    
}
