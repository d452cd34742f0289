/*
 * Binds the shared control logic to the logical-control table: the base gets the report and that
 * table's column name, and InitDbParam passes the controller's signal for loading this control's
 * parameters to the base overload.
 */
using FinansijskiIzvestaji.Logika.ModelADO;
using FinansijskiIzvestaji.Logika.Controllers;

namespace FinansijskiIzvestaji.Logika.Kontrole
{
    /// <summary>
    /// Logička kontrola: operacije iz tabele vrste posla tabelaLogKontr.
    /// </summary>
    public class LogickaKontrola : BoolKontrola
    {
        public const string nazivKontrole = "Logička kontrola";

        public LogickaKontrola(FinIzvestaj fi)
            : base(fi, VrstePosla.c_LKtabName)
        { }

        protected override int InitDbParam()
        {
            return InitDbParam(ObradaFiALControler.InicijalizujParametreLogickeKontrole(this));
        }
    }
}
