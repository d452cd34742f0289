/*
 * Extends the arithmetic check with Windows Forms output: prikazGresakaKontrole writes a text
 * report of the errors held in the inherited dtGreskeKontrole table into a TextBox and, when given
 * a grid, colours each faulty cell, while obojiGreskeGridIzvestaja only colours the cells. Both
 * methods read the same error table without changing it and both use the shared colour bojaGreske.
 * The report groups errors under report-name headings and ends with a total count and a short list
 * of AOP and column pairs.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using FinansijskiIzvestaji.Logika.ModelADO;
using FinansijskiIzvestaji.Logika.Kontrole;


namespace FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win
{
    /// <summary>
    /// Klasa WinRacunskaKontrola sadrzi specificne metode za rad sa finansijskim izvestajima - specificno za kontrolu izvestaja i prikaz rezultata kontrole
    /// </summary>

    public class WinRacunskaKontrola : RacunskaKontrola
    {
        /// <summary>
        /// Passes the report straight to the base class; no Windows-specific state is set up here.
        /// </summary>
        public WinRacunskaKontrola(FinIzvestaj fi)
            : base(fi)
        {
        }

        /// <summary>
        /// Appends to the text box rather than replacing it, so repeated calls add to earlier
        /// output. When signalIzvrsavanja is 4000 only the pass message is printed, whatever the
        /// error table holds. Otherwise an empty error table gives a failure message with no
        /// details, and a non-empty one lists every error row. dgvIzvestaj may be null, in which
        /// case no cells are coloured.
        /// </summary>
        public void prikazGresakaKontrole(TextBox txtRezultatKontrole, int signalIzvrsavanja, DataGridView dgvIzvestaj)
        {

            txtRezultatKontrole.AppendText(Environment.NewLine);
            txtRezultatKontrole.AppendText("-----------------------");
            txtRezultatKontrole.AppendText("*" + "Računska kontrola".ToUpper() + "*");
            txtRezultatKontrole.AppendText("-----------------------");
            txtRezultatKontrole.AppendText(Environment.NewLine);

            if (signalIzvrsavanja == 4000)
            {
                txtRezultatKontrole.AppendText(Environment.NewLine);
                txtRezultatKontrole.AppendText("IZVEŠTAJ ZADOVOLJAVA RAČUNSKU KONTROLU");
                txtRezultatKontrole.AppendText(Environment.NewLine);
            }

            else if (dtGreskeKontrole.Rows.Count == 0)
            {
                txtRezultatKontrole.AppendText(Environment.NewLine);
                txtRezultatKontrole.AppendText("IZVEŠTAJ NE ZADOVOLJAVA RAČUNSKU KONTROLU");
                txtRezultatKontrole.AppendText(Environment.NewLine);
                txtRezultatKontrole.AppendText("Nije moguć prikaz grešaka izvršene kontrole.");
            }

            else
            {

                // The first row's report id starts the grouping. Its heading is printed here, so
                // the loop's comparison at i = 0 matches and adds nothing. The cast needs the
                // column to hold a boxed int.
                int idIzv = (int)dtGreskeKontrole.Rows[0]["IdIzvestaja"];

                string nazivIzv = VrsteIzvestaja.OdrediNazivIzvestaja(idIzv);
                // Collects one compact AOP and column line per error, shown after the error count
                // at the end.
                string nazivSlideIzvestaja = "";
                txtRezultatKontrole.AppendText(Environment.NewLine + Environment.NewLine
                    + "         *" + nazivIzv.ToUpper() + "*" + Environment.NewLine);


                for (int i = 0; i < dtGreskeKontrole.Rows.Count; i++)
                {
                    // A heading is printed only when the id differs from the previous row's id, so
                    // grouping relies on rows of one report being adjacent. For example, ids 1, 2,
                    // 1 print three headings.
                    if (idIzv != (int)dtGreskeKontrole.Rows[i]["IdIzvestaja"])
                    {
                        idIzv = (int)dtGreskeKontrole.Rows[i]["IdIzvestaja"];
                        nazivIzv = VrsteIzvestaja.OdrediNazivIzvestaja(idIzv);
                        txtRezultatKontrole.AppendText(Environment.NewLine + Environment.NewLine 
                            + "         *" + nazivIzv.ToUpper() + "*");
                        txtRezultatKontrole.AppendText(Environment.NewLine);

                    }


                    // Passes the grid's aop_id_aop and id_izvjestaja column names to ObojiGrid,
                    // together with this error's aop, report id, column index and bojaGreske.
                    if (dgvIzvestaj != null)
                        FinIzvestaj.ObojiGrid(
                       dgvIzvestaj,
                       "aop_id_aop",
                       dtGreskeKontrole.Rows[i]["aop"].ToString(),
                        "id_izvjestaja",
                        dtGreskeKontrole.Rows[i]["IdIzvestaja"].ToString(),
                        (int)dtGreskeKontrole.Rows[i]["indeksKolone"],
                        bojaGreske);
                                   
                    txtRezultatKontrole.AppendText(Environment.NewLine);
                    // Numbering is 1-based and runs across all reports; it does not restart under
                    // each heading.
                    txtRezultatKontrole.AppendText((i + 1).ToString()
                        + ". Neispravan AOP:" 
                        + dtGreskeKontrole.Rows[i]["aop"].ToString()
                        + "    Kolona: " + dtGreskeKontrole.Rows[i]["nazivKolone"].ToString());

                    txtRezultatKontrole.AppendText(Environment.NewLine);
                    txtRezultatKontrole.AppendText("    Uneta vrednost: "
                        + dtGreskeKontrole.Rows[i]["unetaVrednost"].ToString());

                    txtRezultatKontrole.AppendText(Environment.NewLine);
                    txtRezultatKontrole.AppendText("    Izračunata vrednost: "
                        + dtGreskeKontrole.Rows[i]["izracunataVrednost"].ToString());

                    txtRezultatKontrole.AppendText(Environment.NewLine);
                    txtRezultatKontrole.AppendText("    Razlika: "
                        + dtGreskeKontrole.Rows[i]["razlikaOdUneteVrednosti"].ToString());

                    txtRezultatKontrole.AppendText(Environment.NewLine);
                    txtRezultatKontrole.AppendText("    Operacija: "
                        + dtGreskeKontrole.Rows[i]["operacijaZavisnihAopa"].ToString());

                    txtRezultatKontrole.AppendText(Environment.NewLine);
                    txtRezultatKontrole.AppendText("    Vrednosti aopa u operaciji: "
                        + dtGreskeKontrole.Rows[i]["vrednostAopaUOperaciji"].ToString());


                    txtRezultatKontrole.AppendText(Environment.NewLine);
                    txtRezultatKontrole.AppendText("    Opis greške: "
                        + dtGreskeKontrole.Rows[i]["opis"].ToString());

                    txtRezultatKontrole.AppendText(Environment.NewLine);
                    nazivSlideIzvestaja += Environment.NewLine + "Aop: "
                        + dtGreskeKontrole.Rows[i]["aop"].ToString()
                        + "    Kolona: " + dtGreskeKontrole.Rows[i]["nazivKolone"].ToString();
                }

                // This summary is reached only when at least one error row exists. The count is
                // the total over all reports, not per heading.
                txtRezultatKontrole.AppendText(Environment.NewLine);
                txtRezultatKontrole.AppendText("IZVEŠTAJ NE ZADOVOLJAVA RAČUNSKU KONTROLU");
                txtRezultatKontrole.AppendText(Environment.NewLine);
                txtRezultatKontrole.AppendText("Broj grešaka: " + dtGreskeKontrole.Rows.Count);
                txtRezultatKontrole.AppendText(Environment.NewLine);
                txtRezultatKontrole.AppendText(nazivSlideIzvestaja);

            }

        }

        /// <summary>
        /// Shared by both methods, so the text report's grid colouring and the colouring-only path
        /// mark errors in the same colour.
        /// </summary>
        public static readonly Color bojaGreske = Color.Brown;
        /// <summary>
        /// Colours every error cell without writing any text; an empty error table leaves the grid
        /// untouched. dgvIzvestaj is passed to ObojiGrid as is for each row, without the null check
        /// used in prikazGresakaKontrole.
        /// </summary>
        public void obojiGreskeGridIzvestaja(DataGridView dgvIzvestaj)
        {
            for (int i = 0; i < this.dtGreskeKontrole.Rows.Count; i++)
            {

                //IZVRSAVANJE KOLORISANJA AOPA, MESTI AKO SE AOP NALAZI U SAMOM GRIDU
                    FinIzvestaj.ObojiGrid(
                   dgvIzvestaj,
                   "aop_id_aop",
                   this.dtGreskeKontrole.Rows[i]["aop"].ToString(),
                    "id_izvjestaja",
                    this.dtGreskeKontrole.Rows[i]["IdIzvestaja"].ToString(),
                    (int)this.dtGreskeKontrole.Rows[i]["indeksKolone"],
                    bojaGreske);
                //IZVRSAVANJE KOLORISANJA AOPA, MESTI AKO SE AOP NALAZI U SAMOM GRIDU

            }
        }
    }
}
