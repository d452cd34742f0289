using System.Windows.Forms;

namespace FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win
{
    /// <summary>
    /// The report grid of the control and entry forms; the forms use only DataGridView's own members.
    /// </summary>
    public class GridDodatak : DataGridView
    {
    }
}
