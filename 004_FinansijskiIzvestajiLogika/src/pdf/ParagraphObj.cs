/*
 * Plain data holders: ParagraphObj pairs a text with a style name through read-write properties.
 * ReportStructure and ReportContent declare no members, and MyFont's fields are private with no
 * accessors.
 */
using MigraDocCore.DocumentObjectModel;

namespace FinansijskiIzvestaji.Logika.pdf
{
    public class ParagraphObj
    {
        Paragraph paragraph;

        string _text;

        public string text
        {
            get { return _text; }
            set { _text = value; }
        }
        string _styleName;

        public string styleName
        {
            get { return _styleName; }
            set { _styleName = value; }
        }
        
    }
    public class ReportStructure
    {
    }
    public class ReportContent
    {
    }

    public class MyFont
    {
       string Name;
       double Size;
       bool Bold;
       bool Italic;
       bool Underline;
       bool Subscript;
       bool Superscript;

       Colors Color;

    }
}
