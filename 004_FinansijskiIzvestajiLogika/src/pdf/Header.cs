using MigraDocCore.DocumentObjectModel;
using FinansijskiIzvestaji.Logika.ModelADO;

namespace FinansijskiIzvestaji.Logika.pdf
{
    /// <summary>
    /// Page header of the filer's form.
    /// </summary>
    public class Header
    {
        /// <summary>
        /// A new header (no parent yet, so it can be set as a section's primary header): the
        /// filer's name at the left and its JIB at the right tab of the "Header" style.
        /// </summary>
        public static HeaderFooter AddHeaderObveznik(Section section, FinIzvestaj fi)
        {
            HeaderFooter header = new HeaderFooter();
            Paragraph paragraph = header.AddParagraph(fi.obveznik.naziv);
            paragraph.AddTab();
            paragraph.AddText("JIB: " + fi.obveznik.JIB);
            return header;
        }
    }
}
