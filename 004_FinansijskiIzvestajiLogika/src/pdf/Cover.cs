/*
 * Writes the cover of a financial report PDF into the document's last section. It adds a bold
 * centered title chosen by the taxpayer's reporting period, then a line with the reporting date
 * range and a note saying it is a register extract.
 */
using System;

using FinansijskiIzvestaji.Logika.ModelADO;
using FinansijskiIzvestaji.Logika.pdf;


using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.Rendering;
using PdfSharpCore.Pdf;
using PdfSharpCore.Pdf.IO;
using MigraDocCore.DocumentObjectModel.Shapes;
using DataAccess.ADO;

namespace FinansijskiIzvestaji.Logika.pdf
{
    public class Cover
    {
        /// <summary>
        /// The document must already contain a section, because all content is appended to
        /// LastSection.
        /// </summary>
        public static void DefineCover(MigraDocCore.DocumentObjectModel.Document document,FinIzvestaj fi)
        {


            Paragraph paragraph = new Paragraph();


            Section section = document.LastSection;
            HeaderFooter footer ;

                

            // The period is matched case-insensitively through ToUpper against three values. For
            // any other value no title is added, and the formatting below is applied to the
            // detached paragraph created above.
            switch (fi.obveznik.period.ToUpper())
            {
                case "GODISNJI":
                    {
                        paragraph = section.AddParagraph("GODIŠNJI FINANSIJSKI IZVJEŠTAJ");
                        break;
                    }
                case "POLUGODISNJI":
                    {
                        paragraph = section.AddParagraph("POLUGODIŠNJI FINANSIJSKI IZVJEŠTAJ");
                        break;
                    }
                case "VAN PERIODA":
                    {
                        paragraph = section.AddParagraph("FINANSIJSKI IZVJEŠTAJ NA DAN STATUSNE PROMJENE");
                        break;
                    }
            }

            paragraph.Format.Font.Color = Colors.Black;
            paragraph.Format.Font.Size = 14;
            paragraph.Format.Font.Bold = true;
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.SpaceAfter = "0cm";
            // The 8cm space before pushes the title well down the page, and the line break adds an
            // empty line before the period text.
            paragraph.Format.SpaceBefore = "8cm";
            paragraph.AddLineBreak();

            // Produces text of the form "Izvještajni period: dd.MM.yyyy. - dd.MM.yyyy.  godine",
            // using the period start date and stanjeNaDan.
            paragraph = section.AddParagraph("Izvještajni period: " + fi.obveznik.datumPocetkaIzvPerioda.ToString("dd.MM.yyyy") + ". - " + fi.obveznik.stanjeNaDan.ToString("dd.MM.yyyy") + ".  godine");
            paragraph.Format.Alignment = ParagraphAlignment.Center;


            paragraph = section.AddParagraph("(izvod iz Registra finansijskih izvještaja)");
            paragraph.Format.Alignment = ParagraphAlignment.Center;

            footer = section.Footers.Primary;

        }
    }
}
