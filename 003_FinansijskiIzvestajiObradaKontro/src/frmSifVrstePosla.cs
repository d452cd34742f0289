using System.Data;
using FinansijskiIzvestaji.Logika.Controllers;
using FinansijskiIzvestaji.Logika.ModelADO;

namespace FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win
{
    /// <summary>
    /// Picker of the kinds of work: each code of the vrste_posla parameters once, with its name.
    /// </summary>
    public class frmSifVrstePosla : frmSifrarnik
    {
        public frmSifVrstePosla(int x, int y)
            : base(x, y, "ŠIFRARNIK VRSTA POSLA", VrstePosla.c_sifra_vp)
        {
            if (!VrstePosla.bool_parametriInicijalizovani)
            {
                int rez = ObradaFiALControler.InicijalizujParametreVrstePosla();
                if (!ObradaFiALControler._StanjeOperacije(rez))
                {
                    new frmException("\n    Neuspešno preuzimanje šifrarnika vrsta posla!").ShowDialog();
                    return;
                }
            }
            Prikazi(new DataView(VrstePosla.db_paramVrstePosla, "", VrstePosla.c_sifra_vp, DataViewRowState.CurrentRows)
                        .ToTable(true, VrstePosla.c_sifra_vp, VrstePosla.c_naziv_vp));
        }

        /// <summary>
        /// The code picked, or an empty string when the picker was closed without a choice.
        /// </summary>
        public string Get_sifraVP()
        {
            return odabranaSifra;
        }
    }
}
