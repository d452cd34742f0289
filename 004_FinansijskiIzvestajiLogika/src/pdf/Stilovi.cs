/*
 * Groups a style name, its font and a predefined flag in one value.
 */
namespace FinansijskiIzvestaji.Logika.pdf
{
    internal struct Stilovi
    {
        private bool predefinisani;
        private string styleName;
        private MyFont myFont;
    }
}
