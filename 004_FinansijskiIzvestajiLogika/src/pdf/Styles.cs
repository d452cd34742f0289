using System.Linq;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;

namespace FinansijskiIzvestaji.Logika.pdf
{
    public class Styles
    {
        public static void DefineStyles(Document document)
        {
            // Get the predefined style Normal.
            Style style = document.Styles["Normal"];
            // Because all styles are derived from Normal, the next line changes the 
            // font of the whole document. Or, more exactly, it changes the font of
            // all styles and paragraphs that do not redefine the font.
            style.Font.Name = "Times New Roman";
            // At 8pt this is the base size for every style that does not set its own.
            style.ParagraphFormat.Font.Size = 8;

            //Style report title
            style = document.Styles.AddStyle("pReportTitle", "Normal");
            style.Font.Name = "Times New Roman";
            style.Font.Size = 14;
            style.Font.Bold = true;
            style.Font.Color = Colors.Black;
            // Each report title starts on a new page and sits 8cm down it.
            style.ParagraphFormat.PageBreakBefore = true;
            style.ParagraphFormat.Alignment = ParagraphAlignment.Center;
            style.ParagraphFormat.SpaceAfter = "0cm";
            style.ParagraphFormat.SpaceBefore = "8cm";

            style = document.Styles.AddStyle("pReportingPeriod", "Normal");
            style.ParagraphFormat.Alignment = ParagraphAlignment.Center;

            //Style content line
            style = document.Styles.AddStyle("pContent", "Normal");
            style.Font.Size = 14;
            style.Font.Bold = true;
            style.ParagraphFormat.SpaceBefore = "5cm";

            // A plain number is taken as points here, so this is 24pt.
            style.ParagraphFormat.SpaceAfter = 24;
            style.ParagraphFormat.OutlineLevel = OutlineLevel.Level1;


            style = document.Styles.AddStyle("parLeft", "Normal");
            style.ParagraphFormat.Alignment = ParagraphAlignment.Left;

            style = document.Styles.AddStyle("parRight", "Normal");
            style.ParagraphFormat.Alignment = ParagraphAlignment.Right;

            style = document.Styles.AddStyle("parCenterB", "Normal");
            style.ParagraphFormat.Alignment = ParagraphAlignment.Center;
            style.ParagraphFormat.Font.Bold = true;

            // Heading1 to Heading9 are predefined styles with an outline level. An outline level
            // other than OutlineLevel.BodyText automatically creates the outline (or bookmarks) 
            // in PDF.
            style = document.Styles["Heading2"];
            style.Font.Size = 12;
            style.Font.Bold = true;

            style.ParagraphFormat.PageBreakBefore = false;


            style = document.Styles["Heading3"];
            style.Font.Size = 10;
            style.Font.Bold = true;
            style.Font.Italic = true;

            style = document.Styles["Header"];
            // 16cm is close to the 18cm text width, which puts right-tabbed header text near the
            // right margin.
            style.ParagraphFormat.AddTabStop("16cm", TabAlignment.Right);

            style = document.Styles["Footer"];
            // 8cm is roughly the middle of the 18cm text width.
            style.ParagraphFormat.AddTabStop("8cm", TabAlignment.Center);

            // Create a new style called TextBox based on style Normal
            style = document.Styles.AddStyle("TextBox", "Normal");
            style.ParagraphFormat.Alignment = ParagraphAlignment.Justify;
            style.ParagraphFormat.Borders.Width = 2.5;
            style.ParagraphFormat.Borders.Distance = "3pt";
            style.ParagraphFormat.Shading.Color = Colors.SkyBlue;

            // TabStop are used for generating the Table of Contents
            style = document.Styles.AddStyle("pContentTitle", "Normal");
            // Dot leaders fill the gap up to the right-aligned tab, as between a table of contents
            // entry and its page number.
            style.ParagraphFormat.AddTabStop("16cm", TabAlignment.Right, TabLeader.Dots);
            style.ParagraphFormat.Font.Color = Colors.Blue;
        }
    }
}
