/*
 * Binds the shared control logic to the fill-completeness table: the base gets the report and that
 * table's column name, and InitDbParam hands the controller's load signal to the base overload.
 */
using FinansijskiIzvestaji.Logika.ModelADO;
using FinansijskiIzvestaji.Logika.Controllers;

namespace FinansijskiIzvestaji.Logika.Kontrole
{
    /// <summary>
    /// Kontrola popunjenosti: operacije iz tabele vrste posla tabelaKonPop.
    /// </summary>
    public class KontrolaPopunjenosti : BoolKontrola
    {
        public KontrolaPopunjenosti(FinIzvestaj fi)
            : base(fi, VrstePosla.c_KPtabName)
        { }

        protected override int InitDbParam()
        {
            return InitDbParam(ObradaFiALControler.InicijalizujParametreKontrolePopunjenosti(this));
        }
    }
}
