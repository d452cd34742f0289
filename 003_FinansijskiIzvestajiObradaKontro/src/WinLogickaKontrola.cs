/*
 * Shows the result of a logical check in a results text box and colors the AOP cells of each
 * failed condition in the report grid. The check logic and its state come from LogickaKontrola.
 * prikazGresakaKontrole reads izvrsniDeoDbParametri and the failed check numbers left on the
 * instance, and it overwrites the inherited fields operacijeTrenutneProvere, kolonaProvereIzraz1
 * and kolonaProvereIzraz2 while it runs. It follows the same steps as WinKontrolaPopunjenosti,
 * with two differences: the heading uses nazivKontrole, and every operation of a failed check gets
 * its cells colored and its values printed, not only single-operation checks.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows;
using FinansijskiIzvestaji.Logika;
using FinansijskiIzvestaji.Logika.Kontrole;
using FinansijskiIzvestaji.Kontrola;
using System.Windows.Forms;


namespace FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win
{
    public class WinLogickaKontrola : LogickaKontrola
    {

        /// <summary>
        /// Fill color for the failing cells of this check; it is static and shared by all
        /// instances.
        /// </summary>
        public static readonly Color bojaGreske = Color.LightSalmon;
        /// <summary>
        /// Logička kontrola
        /// </summary>
        /// <param name="fi">Instanca kontrolisanog</param>
        public  WinLogickaKontrola(FinIzvestaj fi)
            : base(fi)
        { }

        public void prikazGresakaKontrole(DataGridView dgvIzvestaj,TextBox txtRezultatKontrole, int signalIzvrsavanja)
        {
            // The heading is appended on every call using the inherited nazivKontrole, and text
            // already in the box stays.
            txtRezultatKontrole.AppendText(Environment.NewLine);
            txtRezultatKontrole.AppendText("-----------------------");
            txtRezultatKontrole.AppendText("*" + nazivKontrole.ToUpper() + "*");
            txtRezultatKontrole.AppendText("-----------------------");
            txtRezultatKontrole.AppendText(Environment.NewLine);
            // A passing signal prints only the success line. A failure with no recorded check
            // numbers prints a notice without details. Otherwise every failed check is listed.
            if (signalIzvrsavanja == (int)Signali.zadovoljilaKontrolu)
            {
                txtRezultatKontrole.AppendText(Environment.NewLine);
                txtRezultatKontrole.AppendText("IZVEŠTAJ ZADOVOLJAVA LOGIČKU KONTROLU");
                txtRezultatKontrole.AppendText(Environment.NewLine);
            }
            else if (redniBrojeviProveraSaGreskom.Length == 0)
            {
                txtRezultatKontrole.AppendText(Environment.NewLine);
                txtRezultatKontrole.AppendText("IZVEŠTAJ NE ZADOVOLJAVA LOGIČKU KONTROLU");
                txtRezultatKontrole.AppendText(Environment.NewLine);
                txtRezultatKontrole.AppendText("Nije moguć prikaz grešaka izvršene kontrole.");
            }
            else
            {
                // Entries are check numbers (RBr); the debug line reads the first and last
                // entries, so this branch expects at least one.
                string[] arrayPomocni = this.arrayRedniBrojeviProveraSaGreskom;
                Debug.WriteLine("count:" + arrayPomocni.Length + " prva " + arrayPomocni[0] + "-" + arrayPomocni[arrayPomocni.Length - 1]);

                string prethodniNaslov = "";
                string Naslov = "";
                string ispisGreske = "";

                // Set to false after the first coloring failure, so the warning appears at most
                // once per call and later coloring is skipped while the text listing goes on.
                bool bajaAopUGridu = true;

                for (int i = 0; i < arrayPomocni.Length; i++)
                {
                    // Selects the rows of this check, ordered by PodBr, into the inherited
                    // operacijeTrenutneProvere, replacing the previous check's rows.
                    this.operacijeTrenutneProvere = izvrsniDeoDbParametri.Select("RBr=" + arrayPomocni[i], "PodBr ASC");// sada imamo podatke o operacijama trenutne provere
                    Naslov = this.OdrediNaslov(operacijeTrenutneProvere);

                    // ispis naslova provere
                    if (prethodniNaslov != Naslov)
                    {
                        // Headings are printed only when the title changes, so consecutive checks
                        // with the same title are grouped; the number (i + 1) follows the position
                        // in the list, not RBr.
                        prethodniNaslov = Naslov;
                        txtRezultatKontrole.AppendText(Environment.NewLine + Environment.NewLine + "         *" + Naslov.ToUpper() + "*");
                    }
                    // ispis rednog broja pri kršenju provere
                    txtRezultatKontrole.AppendText(Environment.NewLine + Environment.NewLine + (i + 1) + ". Nije zadovoljen uslov: " + Environment.NewLine);
                    // ispis opisa pri kršenju provere
                    for (int j = 0; j < operacijeTrenutneProvere.Length; j++)
                    {
                        // Every operation is handled the same way: its description, then coloring
                        // of both sides, then its values.
                        txtRezultatKontrole.AppendText(Environment.NewLine + operacijeTrenutneProvere[j]["opis"].ToString());
                        //ovde se pronalazi i boji pogrešna vrednost aopa u izveštaju
                        string[] _idIzv = (string[])operacijeTrenutneProvere[j]["Izraz1ZavisniAopi"];
                        // Cells are colored only when the left side names exactly one report id.
                        // The column is looked up by the name in kolona1 in the DataTable bound
                        // through the grid's BindingSource, so the grid must be bound that way for
                        // the casts to succeed.
                        string[] _id_Irv = (string[])operacijeTrenutneProvere[j]["Izraz1_idIzv"];
                        if (_id_Irv.Length == 1) // dolazimo do tačnog izveštaja koji se poredi u kontroli
                        {
                            for (int k = 0; k < _idIzv.Length; k++)
                            {
                                if (bajaAopUGridu)
                                    if (!FinIzvestaj.ObojiGrid(dgvIzvestaj, "aop_id_aop", _idIzv[k], "id_izvjestaja", _id_Irv[0], ((DataTable)((BindingSource)dgvIzvestaj.DataSource).DataSource).Columns.IndexOf(operacijeTrenutneProvere[j]["kolona1"].ToString()), bojaGreske))
                                    {
                                        bajaAopUGridu = false;

                                        MessageBox.Show("Došlo je do greške prilikom bojenja pogrešnih vrednosti u tabeli prikazanog izveštaja.\n Ova greška ne utiče na tačnost rezultata kontrole koji je tekstualno ispisan.\n Prilikom ispravke izveštaja vodite se ispisanim greškama o pogrešnim vrednostima aopa.\n \n Izvršavanje kontrole se nastavlja, a bojenje greške će biti isključeno do kraja pokrenute kontrole.", "GREŠKA U IZVRŠAVANJU", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button3);
                                        dgvIzvestaj.Refresh();
                                    }
                            }

                        }
                        // ispisGreske is reassigned here, so each operation prints only its own
                        // values; the left value comes from the column named kolona1 +
                        // "_vIz1Operacija".
                        kolonaProvereIzraz1 = operacijeTrenutneProvere[j]["kolona1"].ToString();
                        ispisGreske = BoolKontrola.formatEvaluatorOperationValueStringForShowing(operacijeTrenutneProvere[j][kolonaProvereIzraz1 + "_vIz1Operacija"].ToString());
                        // ukoliko porede aop i unetu vrednost(nepostojeci izveštaj)
                        if (operacijeTrenutneProvere[j]["Vrednost"] != DBNull.Value)
                        {
                            // With a fixed Vrednost the comparison is against that value, so the
                            // right side has no cells to color.
                            ispisGreske += BoolKontrola.formatEvaluatorOperationValueStringForShowing(operacijeTrenutneProvere[j]["Vrednost"].ToString());
                        }
                        else
                        {
                            // Otherwise the right value is read from kolona2 + "_vIz2Operacija".
                            // The right side's dependent AOPs are colored under the same
                            // single-report rule and the same failure flag.
                            kolonaProvereIzraz2 = operacijeTrenutneProvere[j]["kolona2"].ToString();

                            ispisGreske += BoolKontrola.formatEvaluatorOperationValueStringForShowing(operacijeTrenutneProvere[j][kolonaProvereIzraz2 + "_vIz2Operacija"].ToString());
                            //ovde se pronalazi i boji pogrešna vrednost aopa u izveštaju
                            _idIzv = (string[])operacijeTrenutneProvere[j]["Izraz2ZavisniAopi"];
                            _id_Irv = (string[])operacijeTrenutneProvere[j]["Izraz2_idIzv"];
                            if (_id_Irv.Length == 1) // dolazimo do tačnog izveštaja koji se poredi u kontroli
                            {
                                for (int k = 0; k < _idIzv.Length; k++)
                                {
                                    if (bajaAopUGridu)
                                        if (!FinIzvestaj.ObojiGrid(dgvIzvestaj, "aop_id_aop", _idIzv[k], "id_izvjestaja", _id_Irv[0], ((DataTable)((BindingSource)dgvIzvestaj.DataSource).DataSource).Columns.IndexOf(operacijeTrenutneProvere[j]["kolona2"].ToString()), bojaGreske))
                                        {
                                            bajaAopUGridu = false;

                                            MessageBox.Show("Došlo je do greške prilikom bojenja pogrešnih vrednosti u tabeli prikazanog izveštaja.\n Ova greška ne utiče na tačnost rezultata kontrole koji je tekstualno ispisan.\n Prilikom ispravke izveštaja vodite se ispisanim greškama o pogrešnim vrednostima aopa.\n \n Izvršavanje kontrole se nastavlja, a bojenje greške će biti isključeno do kraja pokrenute kontrole.", "GREŠKA U IZVRŠAVANJU", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button3);
                                            dgvIzvestaj.Refresh();
                                        }
                                }

                            }
                        }
                        //tačne i netačne vrednosti
                        txtRezultatKontrole.AppendText(Environment.NewLine + "   Unesene vrednosti: " + ispisGreske + Environment.NewLine);
                    }
                }
                // The count reports the failed checks, not the operations listed under them.
                txtRezultatKontrole.AppendText(Environment.NewLine);
                txtRezultatKontrole.AppendText("IZVEŠTAJ NE ZADOVOLJAVA LOGIČKU KONTROLU");
                txtRezultatKontrole.AppendText(Environment.NewLine);
                txtRezultatKontrole.AppendText("Broj nezadovoljenih uslova: " + arrayPomocni.Length);
                txtRezultatKontrole.AppendText(Environment.NewLine);
            }

        }

    }
}
