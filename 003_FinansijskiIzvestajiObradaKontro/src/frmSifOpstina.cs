using FinansijskiIzvestaji.Logika;
using FinansijskiIzvestaji.Logika.Controllers;

namespace FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win
{
    /// <summary>
    /// Picker of the municipalities (table opstina: sif_opstine, naziv).
    /// </summary>
    public class frmSifOpstina : frmSifrarnik
    {
        public frmSifOpstina(int x, int y)
            : base(x, y, "ŠIFRARNIK OPŠTINA", "sif_opstine")
        {
            Sifrarnik opstine = new Sifrarnik("opstina");
            int rez = ObradaFiALControler.VratiSifrarnik(opstine);
            if (!ObradaFiALControler._StanjeOperacije(rez))
            {
                new frmException("\n    Neuspešno preuzimanje šifrarnika opština!").ShowDialog();
                return;
            }
            Prikazi(opstine.dbSifrarnik);
        }

        /// <summary>
        /// The code picked, or an empty string when the picker was closed without a choice.
        /// </summary>
        public string GetSifraOpstine()
        {
            return odabranaSifra;
        }
    }
}
