using System;
using System.Windows.Forms;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.Rendering;
using FinansijskiIzvestaji.Logika.ModelADO;

namespace FinansijskiIzvestaji.Logika.pdf
{
    /// <summary>
    /// Writes a report's PDF to the given path. The create methods return 0x8c when the file is
    /// written and 0x8d when it is not (the exception goes to the error stack).
    /// </summary>
    public class FinansijskiIzvestajPdf
    {
        FinIzvestaj fi;
        string path;

        public FinansijskiIzvestajPdf(FinIzvestaj fi, string path)
        {
            this.fi = fi;
            this.path = path;
        }

        /// <summary>
        /// The filer's form: sections I-IV and, unless the filer is dormant, the balance tables.
        /// </summary>
        public int FinansijskiIzvestajObveznikCreatePdf()
        {
            return Sacuvaj(() => ObveznikObrazac.CreateObrazacObveznik(fi), "FinansijskiIzvestajObveznikCreatePdf");
        }

        /// <summary>
        /// The statement document: cover, contents and one table per statement type; an empty lang
        /// gives local-language texts, any other English.
        /// </summary>
        public int FinansijskiIzvestajVelmevanCreatePdf(string lang)
        {
            return Sacuvaj(() =>
            {
                Document document = new Document();
                document.DefaultPageSetup.LeftMargin = "1.5cm";
                document.DefaultPageSetup.RightMargin = "1.5cm";
                Styles.DefineStyles(document);
                // Cover writes into the last section, so it must exist first.
                document.AddSection();
                Cover.DefineCover(document, fi);
                TableOfContents.DefineTableOfContents(document, fi, lang);
                new Tables().DefineTables(document, fi, lang);
                return document;
            }, "FinansijskiIzvestajVelmevanCreatePdf");
        }

        int Sacuvaj(Func<Document> kreirajDokument, string metoda)
        {
            try
            {
                PdfDocumentRenderer renderer = new PdfDocumentRenderer(true);
                renderer.Document = kreirajDokument();
                renderer.RenderDocument();
                renderer.PdfDocument.Save(path);
                return 0x8c;
            }
            catch (Exception ex)
            {
                GeneralErrorHandler.OperationErrorStack.AddException("FinansijskiIzvestajPdf." + metoda, ex);
                return 0x8d;
            }
        }

        /// <summary>
        /// True when the PDF was written; otherwise shows the failure and returns false.
        /// </summary>
        public static bool PrikazGreske(int signal)
        {
            if (signal == 0x8c) return true;
            MessageBox.Show("\n\nNeuspešno kreiranje PDF izveštaja!\n\n    Obavestite administratora!", "GREŠKA", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }
    }
}
