using System;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Fields;
using MigraDocCore.Rendering;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.DocumentObjectModel.Shapes;
using PdfSharpCore;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;
using FinansijskiIzvestaji.Logika.ModelADO;
using MySql.Data.MySqlClient;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Data;
using FinansijskiIzvestaji.Logika.DataAcessObj;

namespace FinansijskiIzvestaji.Logika.pdf
{
    public class ObveznikObrazac
    {

         /// <summary>
         /// Static, so one field is shared by all calls in the process; OsnovniPodaciObveznik
         /// overwrites it with the new first-section header on each run.
         /// </summary>
         static HeaderFooter header = null;
         /// <summary>
         /// Also a shared static; after CreateObrazacObveznik's loop it refers to the last
         /// section's primary footer, and KreirajPotpisFooter overwrites it too.
         /// </summary>
         static HeaderFooter footer = null;
        /// <summary>
        /// Returns the document unrendered; the caller renders it to get a PDF. fi and fi.obveznik
        /// must be non-null, since the JIB is read for the title before anything else.
        /// </summary>
        public static MigraDocCore.DocumentObjectModel.Document CreateObrazacObveznik(FinIzvestaj fi)
         {
             MigraDocCore.DocumentObjectModel.Document document = new MigraDocCore.DocumentObjectModel.Document();

             // PDF metadata title, e.g. JIB 123 gives "JIB obveznika: 123"; a null JIB leaves just
             // the prefix, because concatenation treats null as empty.
             document.Info.Title = "JIB obveznika: " + fi.obveznik.JIB;
             document.Info.Subject = "FINANSIJSKI IZVJESTAJ";

             // A4 is 21 cm wide, so these margins leave 21 − 1.5 − 1.5 = 18 cm of width for body
             // text and tables.
             document.DefaultPageSetup.LeftMargin = "1.5cm";
             document.DefaultPageSetup.RightMargin = "1.5cm";
             document.DefaultPageSetup.PageFormat = PageFormat.A4;
             document.DefaultPageSetup.TopMargin = "1.7cm";
             // FooterDistance is measured up from the page's bottom edge, so the page-number
             // footer sits 0.5 cm up, inside the 1 cm bottom margin.
             document.DefaultPageSetup.FooterDistance = "0.5cm";
             document.DefaultPageSetup.BottomMargin = "1cm";
             Debug.WriteLine("AAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA "+document.DefaultPageSetup.BottomMargin);
             
             // Sets Normal to Times New Roman 8 pt, which all table text built here inherits, and
             // adjusts the heading, header and footer styles.
             Styles.DefineStyles(document);

             // Adds the first section; the only code here that can add later sections is
             // DefineTables.
             OsnovniPodaciObveznik(document,fi);
             // Ordinal, case-sensitive comparison: only the exact text "NE" adds the financial
             // tables, while "DA", "ne", null or empty leave just the general-data section.
             if (fi.obveznik.mirovanje == "NE")
             {
                 Tables tables = new Tables();
                 tables.DefineTables(document,fi,"");
             }

            
             // Runs after every section exists, so each one, including any that DefineTables
             // added, gets the same header, footer and signature; moving this loop before the
             // tables step would leave those sections without them.
             foreach (Section section in document.Sections)
             {                 
                 // Replaces the header OsnovniPodaciObveznik already set on the first section with
                 // a new one built by the same call.
                 section.Headers.Primary = Header.AddHeaderObveznik(section, fi);
                 // The static field is reassigned for each section and ends the loop pointing at
                 // the last section's footer.
                 footer = section.Footers.Primary;
                 Paragraph paraFooter = footer.AddParagraph();
                 // The page and page-count fields are resolved at render time, giving e.g. "3 / 7"
                 // on page three of seven.
                 paraFooter.AddPageField();                
                 paraFooter.AddText(" / ");
                 paraFooter.AddNumPagesField();
                 paraFooter.Format.Alignment = ParagraphAlignment.Center;
                
                 // Appended to the section body, not the footer, so the signature lines appear
                 // once, after that section's content, rather than on every page.
                 KreirajPotpis(section);
             }

             // Added after the loop, so in the last section it follows that section's signature
             // block.
             Paragraph napomena = document.LastSection.AddParagraph();
             napomena.AddText("*Napomena: Finansijski izvještaj je urađen korišćenjem VELMEVAN-ove aplikacija FIA i zadovoljava propisanu formalno-pravnu, računsku i logičku kontrolu.");
             napomena.Format.SpaceBefore = "1cm";
             // 6.5 pt, smaller than the 8 pt Normal style.
             napomena.Format.Font.Size = 6.5;

             return document;
         }
         /// <summary>
         /// Adds one section and fills four tables in a fixed order. Each numbered row always
         /// appears with its label in column 0; column 1 is filled only when the source value is
         /// non-empty, so the numbering never shifts. The code lookups (vrsta posla, veličina,
         /// statusna promjena, verzija) expect a matching DataTable row; with none, indexing [0]
         /// throws IndexOutOfRangeException and no document is returned.
         /// </summary>
         private static void OsnovniPodaciObveznik(Document document, FinIzvestaj fi)
         {
             //CREIRANJE DOKUMENTA
             Section section = document.AddSection();

             // The assignment's value is the header itself, which is also stored in the static
             // header field; CreateObrazacObveznik later replaces this section's header.
             header = section.Headers.Primary = Header.AddHeaderObveznik(section, fi);

             Paragraph paragraph = section.AddParagraph();
             // The top border draws a rule across the text width above the title, and the line
             // break adds space below that rule.
             paragraph.Format.Borders.Top.Visible = true;
             paragraph.AddLineBreak();
             paragraph.AddText("Opšti podaci");
             // The bookmark and the Heading1 style, which has an outline level, make this title an
             // entry in the PDF outline.
             paragraph.AddBookmark("Opšti podaci");
             paragraph.Style = "Heading1";
             paragraph.Format.Alignment = ParagraphAlignment.Center;
             paragraph.Format.Font.Bold = true;
             paragraph.Format.SpaceAfter = "0.5cm";

             paragraph = section.AddParagraph();
             paragraph.AddText("Oznaka: " + fi.obveznik.protokol);
             paragraph.Format.SpaceAfter = "0.5cm";
             paragraph.Format.Alignment = ParagraphAlignment.Right;
             // The columns total 8 + 10.3 = 18.3 cm; all four tables use the same pair of widths,
             // so their columns line up.
             Table table = section.AddTable();
             table.Borders.Width = 0.7;
             table.AddColumn(Unit.FromCentimeter(8));
             table.AddColumn(Unit.FromCentimeter(10.3));
             table.Borders.Visible = true;

             //HEADER
             Row row = table.AddRow();
             // HeadingFormat makes MigraDoc repeat this row at the top of each page when the table
             // breaks across pages.
             row.HeadingFormat = true;
             row.Format.Alignment = ParagraphAlignment.Center;
             row.VerticalAlignment = VerticalAlignment.Center;
             row.Format.Font.Bold = true;
             row.Height = "0.7cm";
             Cell cell = row.Cells[0];
             // MergeRight = 1 spans the title across both columns.
             cell.MergeRight = 1;
             cell.AddParagraph("I - Podaci o obvezniku predaje finansijskog izvještaja:");

             //1
             row = table.AddRow();
             row.Height = "0.5cm";
             cell = row.Cells[0];
             cell.AddParagraph(" 1. Vrsta obveznika: ");
             if (!String.IsNullOrEmpty(fi.obveznik.sifraVrstePosla))
             {
                 // DataTable.Select filters the in-memory table by code, e.g. code 01 builds the
                 // filter sifra='01', and the cell shows that row's name as "naziv (šifra: 01)".
                 string vrstaPosla = VrstePosla.db_paramVrstePosla.Select("sifra='" + fi.obveznik.sifraVrstePosla + "'")[0]["naziv"].ToString();
                 cell = row.Cells[1];
                 cell.AddParagraph(vrstaPosla + " (šifra: " + fi.obveznik.sifraVrstePosla + ")");
             }

             //2
             row = table.AddRow();
             row.Height = "0.5cm";
             cell = row.Cells[0];
             cell.AddParagraph("2. Novoosnovani obveznik (obveznik koji nije bio osnovan u prethodnom periodu predaje FI):");
             if (!String.IsNullOrEmpty(fi.obveznik.novoosnovano))
             {
                 cell = row.Cells[1];
                 cell.AddParagraph(fi.obveznik.novoosnovano);
             }
             //3
             row = table.AddRow();
             row.Height = "0.5cm";
             cell = row.Cells[0];
             cell.AddParagraph("3. Naziv pravnog lica: ");
             if (!String.IsNullOrEmpty(fi.obveznik.naziv))
             {
                 cell = row.Cells[1];
                 cell.AddParagraph(fi.obveznik.naziv);
             }
             //4
             row = table.AddRow();
             row.Height = "0.5cm";
             cell = row.Cells[0];
             cell.AddParagraph(" 4. JIB: ");
             if (!String.IsNullOrEmpty(fi.obveznik.JIB))
             {
                 cell = row.Cells[1];
                 cell.AddParagraph(fi.obveznik.JIB);
             }
             //5
             row = table.AddRow();
             row.Height = "0.5cm";
             cell = row.Cells[0];
             cell.AddParagraph(" 5. Matični broj: ");
             if (!String.IsNullOrEmpty(fi.obveznik.MB))
             {
                 cell = row.Cells[1];
                 cell.AddParagraph(fi.obveznik.MB);
             }
             //6
             row = table.AddRow();
             row.Height = "0.5cm";
             cell = row.Cells[0];
             cell.AddParagraph(" 6. Opština: ");
             if (!String.IsNullOrEmpty(fi.obveznik.sifraOpstine))
             {
                 cell = row.Cells[1];
                 // The raw municipality code is printed; no lookup to a name is done.
                 cell.AddParagraph(fi.obveznik.sifraOpstine);
             }
             //7
             row = table.AddRow();
             row.Height = "0.5cm";
             cell = row.Cells[0];
             cell.AddParagraph(" 7. Adresa: ");
             if (!String.IsNullOrEmpty(fi.obveznik.ulica))
             {
                 cell = row.Cells[1];
                 cell.AddParagraph(fi.obveznik.ulica);
             }
             //8
             row = table.AddRow();
             row.Height = "0.5cm";
             cell = row.Cells[0];
             cell.AddParagraph(" 8. Obveznik sa sjedištem u inostranstvu: ");
             if (!String.IsNullOrEmpty(fi.obveznik.sedisteInostranstvo))
             {
                 cell = row.Cells[1];
                 cell.AddParagraph(fi.obveznik.sedisteInostranstvo);
             }
             //9
             row = table.AddRow();
             row.Height = "0.5cm";
             cell = row.Cells[0];
             cell.AddParagraph(" 9. Ime(na) i prezime(na), ime firme većinskog vlasnika i procenat učešća u vlasništvu: ");
             if (!String.IsNullOrEmpty(fi.obveznik.vecinskiVl))
             {
                 cell = row.Cells[1];
                 cell.AddParagraph(fi.obveznik.vecinskiVl);
             }
             //10
             row = table.AddRow();
             row.Height = "0.5cm";
             cell = row.Cells[0];
             cell.AddParagraph(" 10. Veličina: ");
             // A numeric filter with no quotes, e.g. idVelicina=3; the velicina column of the
             // first matching row is printed.
             if (!String.IsNullOrEmpty(fi.obveznik.velicina.ToString()))
             {
                 string vel = Velicina.db_Velicina.Select("idVelicina=" + fi.obveznik.velicina)[0]["velicina"].ToString();
                 cell = row.Cells[1];
                 cell.AddParagraph(vel);
             }
             //11
             row = table.AddRow();
             row.Height = "0.5cm";
             cell = row.Cells[0];
             cell.AddParagraph(" 11. Vlasništvo: ");
             if (!String.IsNullOrEmpty(fi.obveznik.vlasnistvo))
             {
                 cell = row.Cells[1];
                 cell.AddParagraph(fi.obveznik.vlasnistvo);
             }
             //12
             row = table.AddRow();
             row.Height = "0.5cm";
             cell = row.Cells[0];
             cell.AddParagraph(" 12. Šifra djelatnosti: ");
             if (!String.IsNullOrEmpty(fi.obveznik.sifraDelatnosti))
             {
                 cell = row.Cells[1];
                 cell.AddParagraph(fi.obveznik.sifraDelatnosti);
             }
             //13
             row = table.AddRow();
             row.Height = "0.5cm";
             cell = row.Cells[0];
             cell.AddParagraph(" 13. Telefon: ");
             if (!String.IsNullOrEmpty(fi.obveznik.telefon))
             {
                 cell = row.Cells[1];
                 cell.AddParagraph(fi.obveznik.telefon);
             }
             //14
             row = table.AddRow();
             row.Height = "0.5cm";
             cell = row.Cells[0];
             cell.AddParagraph(" 14. e mail: ");
             if (!String.IsNullOrEmpty(fi.obveznik.email))
             {
                 cell = row.Cells[1];
                 cell.AddParagraph(fi.obveznik.email);
             }
             //15
             row = table.AddRow();
             row.Height = "0.5cm";
             cell = row.Cells[0];
             cell.AddParagraph("15. Web adresa: ");
             if (!String.IsNullOrEmpty(fi.obveznik.web_portal))
             {
                 cell = row.Cells[1];
                 cell.AddParagraph(fi.obveznik.web_portal);
             }
             //16
             row = table.AddRow();
             row.Height = "0.5cm";
             cell = row.Cells[0];
             cell.AddParagraph(" 16. Status pravnog lica: ");
             if (!String.IsNullOrEmpty(fi.obveznik.status))
             {
                 cell = row.Cells[1];
                 cell.AddParagraph(fi.obveznik.status);
             }
             //II podaci
             table = section.AddTable();
             table.Borders.Width = 0.7;
             table.AddColumn(Unit.FromCentimeter(8));
             table.AddColumn(Unit.FromCentimeter(10.3));
             table.Borders.Visible = true;

             //HEADER
             row = table.AddRow();
             row.HeadingFormat = true;
             row.Format.Alignment = ParagraphAlignment.Center;
             row.VerticalAlignment = VerticalAlignment.Center;
             row.Format.Font.Bold = true;
             row.Height = "0.7cm";
             cell = row.Cells[0];
             cell.MergeRight = 1;
             cell.AddParagraph(" II - Podaci o finansijskom izvještaju:");

             //1
             row = table.AddRow();
             row.Height = "0.5cm";
             cell = row.Cells[0];
             cell.AddParagraph(" 1. Izvještajna godina: ");
             if (!String.IsNullOrEmpty(fi.obveznik.godina))
             {
                 cell = row.Cells[1];
                 cell.AddParagraph(fi.obveznik.godina);
             }
             //2
             row = table.AddRow();
             row.Height = "0.5cm";
             cell = row.Cells[0];
             cell.AddParagraph(" 2. Izvještajni period: ");
             if (!String.IsNullOrEmpty(fi.obveznik.period))
             {
                 cell = row.Cells[1];
                 // Prints the period followed by the start and end dates as dd.MM.yyyy, separated
                 // by a hyphen inside parentheses; the dates are shown only when period is
                 // non-empty.
                 cell.AddParagraph(fi.obveznik.period + " ( " + fi.obveznik.datumPocetkaIzvPerioda.ToString("dd.MM.yyyy") + "-" + fi.obveznik.stanjeNaDan.ToString("dd.MM.yyyy") + " )");
             }
             //3
             row = table.AddRow();
             row.Height = "0.5cm";
             cell = row.Cells[0];
             cell.AddParagraph(" 3. Statusna promjena (popunjava se samo izvještaje van perioda): ");
             if (!String.IsNullOrEmpty(fi.obveznik.statusnaPromena.ToString()))
             {
                 string str = "";
                 // Zero means no status change and prints "X"; any other value is looked up by id
                 // in the status-change table.
                 if (fi.obveznik.statusnaPromena == 0)
                     str = "X";
                 else
                     str = StatusnaPromena.db_statPromena.Select("id=" + fi.obveznik.statusnaPromena)[0]["naziv"].ToString();
                 cell = row.Cells[1];
                 cell.AddParagraph(str);
             }
             //4
             row = table.AddRow();
             row.Height = "0.5cm";
             cell = row.Cells[0];
             cell.AddParagraph(" 4. Verzija izvještaja (redovan, ispravka revizija): ");
             if (!String.IsNullOrEmpty(fi.obveznik.vrstaIspravke.ToString()))
             {
                 string ver = "";
                 // Zero is the regular submission; any other value is resolved through the
                 // idispravka column.
                 if (fi.obveznik.vrstaIspravke == 0)
                     ver = "Redovna predaja";
                 else
                     ver = VerzijaIzvestaja.db_verzijaIzv.Select("idispravka=" + fi.obveznik.vrstaIspravke)[0]["naziv"].ToString();
                 cell = row.Cells[1];
                 cell.AddParagraph(ver);
             }
             //5
             row = table.AddRow();
             row.Height = "0.5cm";
             cell = row.Cells[0];
             cell.AddParagraph(" 5. Konsolidovani izvještaj: ");
             if (!String.IsNullOrEmpty(fi.obveznik.konsolidovani))
             {
                 cell = row.Cells[1];
                 cell.AddParagraph(fi.obveznik.konsolidovani);
             }
             //6
             row = table.AddRow();
             row.Height = "0.5cm";
             cell = row.Cells[0];
             cell.AddParagraph(" 6. Primjenjeni okviri finansijskog izvještavanja: ");
             if (!String.IsNullOrEmpty(fi.obveznik.primenjeniStandardi))
             {
                 cell = row.Cells[1];
                 cell.AddParagraph(fi.obveznik.primenjeniStandardi);
             }
             //7
             row = table.AddRow();
             row.Height = "0.5cm";
             cell = row.Cells[0];
             cell.AddParagraph(" 7. Obveznik je u stanju mirovanja (ne postoje promjene u odnosu na prethodni izvještajni period): ");
             // This is the same mirovanje value that CreateObrazacObveznik compares with "NE" to
             // decide whether the financial tables follow.
             if (!String.IsNullOrEmpty(fi.obveznik.mirovanje))
             {
                 cell = row.Cells[1];
                 cell.AddParagraph(fi.obveznik.mirovanje);
             }
             //III podaci
             table = section.AddTable();
             table.Borders.Width = 0.7;
             table.AddColumn(Unit.FromCentimeter(8));
             table.AddColumn(Unit.FromCentimeter(10.3));
             table.Borders.Visible = true;

             //HEADER
             row = table.AddRow();
             row.HeadingFormat = true;
             row.Format.Alignment = ParagraphAlignment.Center;
             row.VerticalAlignment = VerticalAlignment.Center;
             row.Format.Font.Bold = true;
             row.Height = "0.7cm";
             cell = row.Cells[0];
             cell.MergeRight = 1;

             // The remote lookup runs while section III is being built, and its results fill row 3
             // here and section IV. If no bookkeeper row matches the protocol, those cells stay
             // empty.
             ObveznikObrazac.knjigovodja knjigovodja = podaciKnjigovodja(fi.obveznik.protokol);
             cell.AddParagraph(" III - Podaci o licu ovlaštenom za vođenje poslovnih knjiga i sastavljanje finansijskih izvještaja:");

             //1
             row = table.AddRow();
             row.Height = "0.5cm";
             cell = row.Cells[0];
             cell.AddParagraph(" 1. Ime i prezime: ");
             // Name, licence, e-mail, phone and fax come from fi.obveznik; only the certificate in
             // row 3 comes from the database lookup.
             if (!String.IsNullOrEmpty(fi.obveznik.ovlastenoLice))
             {
                 cell = row.Cells[1];
                 cell.AddParagraph(fi.obveznik.ovlastenoLice);
             }
             //2
             row = table.AddRow();
             row.Height = "0.5cm";
             cell = row.Cells[0];
             cell.AddParagraph(" 2. Broj licence: ");
             if (!String.IsNullOrEmpty(fi.obveznik.licencaOl))
             {
                 cell = row.Cells[1];
                 cell.AddParagraph(fi.obveznik.licencaOl);
             }
             //3
             row = table.AddRow();
             row.Height = "0.5cm";
             cell = row.Cells[0];
             cell.AddParagraph(" 3. Broj sertifikata: ");
             // A missing bookkeeper row leaves this property null and a NULL column gives an empty
             // string; either way the cell stays blank.
             if (!String.IsNullOrEmpty(knjigovodja.sertifikat))
             {
                 cell = row.Cells[1];
                 cell.AddParagraph(knjigovodja.sertifikat);
             }
             //4
             row = table.AddRow();
             row.Height = "0.5cm";
             cell = row.Cells[0];
             cell.AddParagraph(" 4. e mail: ");
             if (!String.IsNullOrEmpty(fi.obveznik.emailOl))
             {
                 cell = row.Cells[1];
                 cell.AddParagraph(fi.obveznik.emailOl);
             }
             //5
             row = table.AddRow();
             row.Height = "0.5cm";
             cell = row.Cells[0];
             cell.AddParagraph(" 5. Telefon:");
             if (!String.IsNullOrEmpty(fi.obveznik.telefonOl))
             {
                 cell = row.Cells[1];
                 cell.AddParagraph(fi.obveznik.telefonOl);
             }
             //6
             row = table.AddRow();
             row.Height = "0.5cm";
             cell = row.Cells[0];
             cell.AddParagraph(" 6. Fax: ");
             if (!String.IsNullOrEmpty(fi.obveznik.faxOl))
             {
                 cell = row.Cells[1];
                 cell.AddParagraph(fi.obveznik.faxOl);
             }

             // Exact, case-sensitive match: with "radni odnos" the engagement row goes here as row
             // 7 of part III, and any other value, null included, puts it in part IV as row 3, so
             // it appears once in either case.
             if (fi.obveznik.vrstaAngazmanaOvlL == "radni odnos")
             {
                 
                 //7
                 row = table.AddRow();
                 row.Height = "0.5cm";
                 cell = row.Cells[0];
                 cell.AddParagraph(" 7. Način angažovanja: ");
                 if (!String.IsNullOrEmpty(fi.obveznik.vrstaAngazmanaOvlL))
                 {
                     cell = row.Cells[1];
                     cell.AddParagraph(fi.obveznik.vrstaAngazmanaOvlL);
                 }
             }
            
             //IV podaci
             table = section.AddTable();
             table.Borders.Width = 0.7;
             table.AddColumn(Unit.FromCentimeter(8));
             table.AddColumn(Unit.FromCentimeter(10.3));
             table.Borders.Visible = true;

             //HEADER
             row = table.AddRow();
             row.HeadingFormat = true;
             row.Format.Alignment = ParagraphAlignment.Center;
             row.VerticalAlignment = VerticalAlignment.Center;
             row.Format.Font.Bold = true;
             row.Height = "0.7cm";
             cell = row.Cells[0];
             cell.MergeRight = 1;
             cell.AddParagraph(" IV - Podaci o pravnom licu/preduzetniku registrovanom za pružanje knjigovodstvenih i računovodstvenih usluga:");

             //1
             row = table.AddRow();
             row.Height = "0.5cm";
             cell = row.Cells[0];
             cell.AddParagraph(" 1. JIB: ");
             // The bookkeeping firm's JIB and name come only from the database lookup, not from
             // fi.obveznik.
             if (!String.IsNullOrEmpty(knjigovodja.jib))
             {
                 cell = row.Cells[1];
                 cell.AddParagraph(knjigovodja.jib);
             }
             //2
             row = table.AddRow();
             row.Height = "0.5cm";
             cell = row.Cells[0];
             cell.AddParagraph(" 2. Naziv: ");
             if (!String.IsNullOrEmpty(knjigovodja.preduzece))
             {
                 cell = row.Cells[1];
                 cell.AddParagraph(knjigovodja.preduzece);
             }

             // The opposite of the test in part III: null or empty values also land here and give
             // a labelled row with a blank value cell.
             if (fi.obveznik.vrstaAngazmanaOvlL != "radni odnos")
             {
                 
                 //3
                 row = table.AddRow();
                 row.Height = "0.5cm";
                 cell = row.Cells[0];
                 cell.AddParagraph(" 3. Način angažovanja: ");
                 if (!String.IsNullOrEmpty(fi.obveznik.vrstaAngazmanaOvlL))
                 {
                     cell = row.Cells[1];
                     cell.AddParagraph(fi.obveznik.vrstaAngazmanaOvlL);
                 }
             }

             
        }
        /// <summary>
        /// Holds one row read by podaciKnjigovodja; each property stays null until that method
        /// copies a matching row in.
        /// </summary>
        public class knjigovodja
        {
            string _sertifikat;

            public string sertifikat
            {
                get { return _sertifikat; }
                set { _sertifikat = value; }
            }
            string _ime_prezime;

            public string ime_prezime
            {
                get { return _ime_prezime; }
                set { _ime_prezime = value; }
            }
            string _jib;

            public string jib
            {
                get { return _jib; }
                set { _jib = value; }
            }
            string _preduzece;

            public string preduzece
            {
                get { return _preduzece; }
                set { _preduzece = value; }
            }
        }
        /// <summary>
        /// Reads the bookkeeper linked to the given protocol. A null protocol is queried as an
        /// empty string. If there is no match, the returned fields stay null; if
        /// there are several matches, only the first is used.
        /// </summary>
        public static knjigovodja podaciKnjigovodja(string protokol)
        {
            // A new instance is returned even when nothing matches, so callers can read its
            // properties without checking the object for null.
            knjigovodja knjig = new knjigovodja();
            MySqlConnection connection;
            string connectionString = Postavke.ConnectionString;
            // The using block disposes of the connection whether the query ends normally or
            // throws; connection or query errors are not caught here and leave
            // CreateObrazacObveznik without returning a document.
            using (connection = new MySqlConnection())
            {
            connection.ConnectionString = connectionString;
            connection.Open();
            string knjigovodstvo = "SELECT sertifikat, ime_prezime, jib,preduzece from knjigovodja where protokol = @protokol";
            using (MySqlCommand komanda = new MySqlCommand(knjigovodstvo, connection))
            using (MySqlDataAdapter daknjigovodja = new MySqlDataAdapter(komanda))
            {
            komanda.Parameters.AddWithValue("@protokol", protokol ?? "");
            DataTable dtknjigovodja = new DataTable();
            // Fill runs the query on the connection opened above and loads every matching row into
            // the table.
            daknjigovodja.Fill(dtknjigovodja);
            if (dtknjigovodja.Rows.Count > 0)
            {
            // Columns are read by position, so indexes 0 to 3 must follow the SELECT order:
            // sertifikat, ime_prezime, jib, preduzece. A NULL value becomes an empty string
            // through DBNull.ToString.
            knjig.sertifikat = dtknjigovodja.Rows[0][0].ToString();
            knjig.ime_prezime = dtknjigovodja.Rows[0][1].ToString();
            knjig.jib = dtknjigovodja.Rows[0][2].ToString();
            knjig.preduzece = dtknjigovodja.Rows[0][3].ToString();
            }
            }
            }
            return knjig;
        }
        /// <summary>
        /// Appends the two signature lines, right-aligned with 0.5 cm above them; the two line
        /// breaks leave one blank line between the lines.
        /// </summary>
        static Paragraph KreirajPotpis(Section section)
        {

            Paragraph paraPotpis = section.AddParagraph();
            paraPotpis.AddText("Lice sa licencom:___________________________");
            paraPotpis.AddLineBreak();
            paraPotpis.AddLineBreak();
            paraPotpis.AddText("Lice ovlašteno za zastupanje:___________________________");
            paraPotpis.Format.Alignment = ParagraphAlignment.Right;
            paraPotpis.Format.SpaceBefore = "0.5cm";
            return paraPotpis;
        }
        /// <summary>
        /// Builds the same block as KreirajPotpis but in the section's primary footer, which
        /// MigraDoc repeats on every page of that section; it also overwrites the static footer
        /// field.
        /// </summary>
        static Paragraph KreirajPotpisFooter(Section section)
        {
            footer = section.Footers.Primary;
            Paragraph paraPotpis = footer.AddParagraph();
            paraPotpis.AddText("Lice sa licencom:___________________________");
            paraPotpis.AddLineBreak();
            paraPotpis.AddLineBreak();
            paraPotpis.AddText("Lice ovlašteno za zastupanje:___________________________");
            paraPotpis.Format.Alignment = ParagraphAlignment.Right;
            paraPotpis.Format.SpaceBefore = "0.5cm";
            return paraPotpis;
        }
    }
}
