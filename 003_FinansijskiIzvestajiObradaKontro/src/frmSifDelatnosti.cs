using System.Data;
using FinansijskiIzvestaji.Logika.Controllers;
using FinansijskiIzvestaji.Logika.ModelADO;

namespace FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win
{
    /// <summary>
    /// Picker of the activities: the rows of every activity code list (sifr_delatnosti_10, _11)
    /// that the filer's static code lists hold.
    /// </summary>
    public class frmSifDelatnosti : frmSifrarnik
    {
        public frmSifDelatnosti(int x, int y)
            : base(x, y, "ŠIFRARNIK DELATNOSTI", DelatnostiObveznika.col_id)
        {
            if (DelatnostiObveznika.Get_dsSifrDelatnosti() == null)
            {
                int rez = ObradaFiALControler.InicijalizujStatickeParametreObveznik();
                if (!ObradaFiALControler._StanjeOperacije(rez))
                {
                    new frmException("\n    Neuspešno preuzimanje šifrarnika delatnosti!").ShowDialog();
                    return;
                }
            }
            DataTable sifre = new DataTable();
            foreach (DataTable t in DelatnostiObveznika.Get_dsSifrDelatnosti().Tables)
                sifre.Merge(t.DefaultView.ToTable(false, DelatnostiObveznika.col_id, DelatnostiObveznika.col_naziv));
            Prikazi(sifre);
        }

        /// <summary>
        /// The code picked, or an empty string when the picker was closed without a choice.
        /// </summary>
        public string Get_sifraDelatnosti()
        {
            return odabranaSifra;
        }
    }
}
