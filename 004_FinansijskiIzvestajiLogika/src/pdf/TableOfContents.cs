/*
 * Builds a contents page after a page break at the end of the document's last section. It takes
 * the distinct report ids from fi.dbIzvestaj, sorts them ascending and maps each to a title. Each
 * title becomes a hyperlink followed by a tab and a page-number field. Both the link and the field
 * target the title string itself, so they resolve only if a bookmark of exactly that name exists,
 * such as the one Tables.AddReportTable puts on each table heading.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using FinansijskiIzvestaji.Logika.ModelADO;
using System.Linq;
namespace FinansijskiIzvestaji.Logika.pdf
{
    public class TableOfContents
    {
        public static void DefineTableOfContents(Document document, FinIzvestaj fi,string lang="")
        {
            List<int> ids = fi.dbIzvestaj.AsEnumerable().Select(r => (int)r["id_izvjestaja"]).Distinct().OrderBy(id => id).ToList();
            string text_Sadrzaj = "Sadržaj:"; if (!string.IsNullOrEmpty(lang)) text_Sadrzaj = "Content:";
            List<string> text_pContentTitles = new List<string>();
            ids.ForEach(id => {
                text_pContentTitles.Add(VrsteIzvestaja.OdrediNazivIzvestaja(id));
                Console.WriteLine(id.ToString() + "  " + VrsteIzvestaja.OdrediNazivIzvestaja(id)); });
         
            Section specialPageSection = document.LastSection;
            specialPageSection.AddPageBreak();
            Paragraph p = specialPageSection.AddParagraph();
            p.Style = "pContent";

            var paragraph = specialPageSection.AddParagraph();
            paragraph.Style = "pContentTitle";

            p.AddText(text_Sadrzaj);
            // All entries go into the single "pContentTitle" paragraph, separated by line breaks,
            // while p holds only the heading text.
            for (int i = 0; i < ids.Count; i ++)
            {
                // Add a paragraph with direct hyperlink (page reference and name) to the bookmark into the text.
                MigraDocCore.DocumentObjectModel.Hyperlink hyperlink = paragraph.AddHyperlink(text_pContentTitles[i]);
                hyperlink.AddText(text_pContentTitles[i] + "\t");

                hyperlink.AddPageRefField(text_pContentTitles[i]);
                paragraph.AddLineBreak();
            }

        }

       


        }

}
