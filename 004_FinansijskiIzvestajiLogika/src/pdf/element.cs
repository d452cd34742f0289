/*
 * Lists the kinds of PDF element: default and report title.
 */
namespace FinansijskiIzvestaji.Logika.pdf
{
    public enum element
    {
        pDefault = 0,
        pReportTitle = 1
    }
}
