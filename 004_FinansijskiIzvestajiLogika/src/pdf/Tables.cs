/*
 * Turns a financial report's data into one MigraDoc table per report type, each in its own
 * section. DefineTables pivots the raw report rows into a display table keyed by report id and
 * AOP. It then reads each report type's layout (column names, widths, styles, header orientation,
 * page orientation) from VrsteIzvestaja.dbVrsteIzvestaja and passes each table to AddReportTable.
 * The heading texts for the obligor, bank accounts and date are stored in instance fields that
 * AddReportTable reads, so DefineTables must run first on the same instance or those headings stay
 * unset. A database lookup decides whether "previous year" column headers are shown as corrected.
 */
using System;
using System.Collections.Generic;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using FinansijskiIzvestaji.Logika.ModelADO;
using System.Linq;
using System.Data;
using MySql.Data.MySqlClient;

namespace FinansijskiIzvestaji.Logika.pdf
{
    public class Tables {

        /// <summary>
        /// Layout of one rendered column: width is in centimeters (see Unit.FromCentimeter when
        /// columns are added), and a headerTextOrientation of zero means a plain header paragraph
        /// rather than a rotated text frame.
        /// </summary>
        public class ReportColumn
        {
            public int indx;
            public string name;
            public double width;
            public string style;
            public MigraDocCore.DocumentObjectModel.Shapes.TextOrientation headerTextOrientation;
        }
        /// <summary>
        /// Data holds this report type's rows from the display table; its first column,
        /// id_izvestaja, is skipped when cells are rendered.
        /// </summary>
        public class ReportTable
        {
            public int Id;
            public string Title;
            public List<ReportColumn> Columns;
            public DataTable Data;
            public Orientation PageOrientation;
        }

        /// <summary>
        /// These fields are set by DefineTables and read by AddReportTable for every table's
        /// heading rows.
        /// </summary>
        string HeadingLeftData;
        string HeadingRightData;
        string HeadingTitleOtherText;

        public void DefineTables(Document document, FinansijskiIzvestaji.Logika.ModelADO.FinIzvestaj fi,string lang="")
        {
            
            List<ReportTable> ReportTables = new List<ReportTable>();

            // Unlike the contents page, these ids are not sorted, so tables follow the order in
            // which ids first appear in dbIzvestaj. Cast<int> throws if the column does not hold
            // ints.
            int[] VrsteIzvestajaIds = 
                fi.dbIzvestaj.AsEnumerable().Select(r => r["id_izvjestaja"]).Distinct().Cast<int>().ToArray();

            DataTable dbCurrentIzvestaj = KreirajTabeluPrikazaIzvestaja(fi.dbIzvestaj,fi);

            HeadingLeftData = PrikazObveznik(fi,lang);
            HeadingRightData = PrikazRacuni(fi,lang);
            HeadingTitleOtherText = PrikazStanjeNaDan(fi,lang);

            for(int q = 0; q < VrsteIzvestajaIds.Length;q++)
            {
                ReportTable table = new ReportTable();
                table.Id = VrsteIzvestajaIds[q];
                table.Title = VrsteIzvestaja.OdrediNazivIzvestaja(VrsteIzvestajaIds[q]);
                // CopyToDataTable throws when no row matches. The display table's rows come from
                // fi.aopi.dbAop, so a report id with no AOP definitions fails here.
                table.Data = dbCurrentIzvestaj.Select("id_izvestaja=" + VrsteIzvestajaIds[q]).CopyToDataTable();
                
                // Indexing [0] requires at least one layout row for this report type.
                DataRow vrs = VrsteIzvestaja.dbVrsteIzvestaja.Select(VrsteIzvestaja.col_VI_idIzv + " = " + VrsteIzvestajaIds[q])[0];
                
                // Fixed text column names come first, followed by the value column names. For
                // example, "Konta,Pozicija,AOP" plus "K1,K2" gives five names. colWidths and
                // colStyles need at least that many entries, or the loop below throws.
                string[] columns = (vrs["fixTextKolone"].ToString() + "," + vrs[VrsteIzvestaja.col_VI_kolone].ToString()).Split(',');

                // The invariant culture makes "2.5" parse as 2.5 regardless of the machine's
                // locale.
                double[] colWidths = vrs["colWidth"].ToString().Split(',').Select(str => double.Parse(str, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
                string[] colStyles = vrs["colStyles"].ToString().Split(',');

               int[] headerTextOrientation = vrs["HeaderTextOrientation"].ToString().Split(',').Select(str => int.Parse(str)).ToArray();

                table.Columns = new List<ReportColumn>();
                // A single orientation value applies to every column. For example, "0" gives all
                // columns 0, while "0,0,0,90,90" sets each column separately.
                for (int i = 0; i < columns.Length;i++)table.Columns.Add( 
                    new ReportColumn { indx = i, name = columns[i], width = colWidths[i], style = colStyles[i] , headerTextOrientation = 
                        (MigraDocCore.DocumentObjectModel.Shapes.TextOrientation)((headerTextOrientation.Length == 1) ? headerTextOrientation[0] : headerTextOrientation[i])
                        });

                // Only the exact value "p" gives portrait; anything else, including an empty
                // value, gives landscape.
                string PageOrientation = vrs["pageOrientation"].ToString();

                if (PageOrientation == "p")
                    table.PageOrientation = Orientation.Portrait;

                else
                    table.PageOrientation = Orientation.Landscape;

                ReportTables.Add(table);
            }

            foreach (ReportTable rt in ReportTables)
                AddReportTable(document, rt, fi);
        }
        /// <summary>
        /// A null or empty lang selects local-language labels, and any other value selects English;
        /// the other heading helpers and the contents page follow the same rule.
        /// </summary>
        private string PrikazObveznik(FinIzvestaj fi, string lang)
        {
            string HeadingLeftData = ""; 
            if (string.IsNullOrEmpty(lang))
            {
                HeadingLeftData += "Naziv obveznika: " + fi.obveznik.naziv + "\n";
                HeadingLeftData += "Maticni broj: " + fi.obveznik.MB + "\n";
                HeadingLeftData += "JIB: " + fi.obveznik.JIB + "\n";
                HeadingLeftData += "Šifra djelatnosti: " + fi.obveznik.sifraDelatnosti + "\n";
                HeadingLeftData += "Sjedište: " + fi.obveznik.ulica + "\n";
            }
            else
            {
                HeadingLeftData += "Name of the subject: " + fi.obveznik.naziv + "\n";
                HeadingLeftData += "Registration number: " + fi.obveznik.MB + "\n";
                HeadingLeftData += "Unique ID number (JIB): " + fi.obveznik.JIB + "\n";
                HeadingLeftData += "Activity code: " + fi.obveznik.sifraDelatnosti + "\n";
                HeadingLeftData += "Seat: " + fi.obveznik.ulica + "\n";
            }


            return HeadingLeftData;
        }
        /// <summary>
        /// Lists at most four accounts sorted by oznaka. The break runs after the row with index 3
        /// has been appended, so with six accounts only rows 0 to 3 appear. Setting
        /// DefaultView.Sort changes the default view of the shared DbRacuni table.
        /// </summary>
        private string PrikazRacuni(FinIzvestaj fi, string lang)
        {
            string HeadingRightData = "";
            if (string.IsNullOrEmpty(lang)) HeadingRightData = "Žiro racuni kod poslovnih banaka:\n"; else HeadingRightData = "Gyro accounts with commercial banks:\n";
            if (fi.obveznik.Racuni != null)
               if (fi.obveznik.Racuni.DbRacuni != null)
                    if (fi.obveznik.Racuni.DbRacuni.Rows.Count > 0) {
                        fi.obveznik.Racuni.DbRacuni.DefaultView.Sort = "oznaka asc";
                        DataTable dt = fi.obveznik.Racuni.DbRacuni.DefaultView.ToTable();
                         
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            HeadingRightData += dt.Rows[i]["racun"].ToString() + " (" + dt.Rows[i]["oznaka"].ToString()+")\n";
                            if (i == 3)
                            {
                                break;
                            }
                     
                        }
                    }
            return HeadingRightData;
        }
        private string PrikazStanjeNaDan(FinIzvestaj fi, string lang)
        {
            string HeadingTitleOtherText = "";
            if (string.IsNullOrEmpty(lang)) HeadingTitleOtherText = "na dan " + fi.obveznik.stanjeNaDan.ToString("dd.MM.yyyy"); else HeadingTitleOtherText = "date " + fi.obveznik.stanjeNaDan.ToString("dd.MM.yyyy");
            return HeadingTitleOtherText;
        }
        /// <summary>
        /// Groups thousands, keeps at least one integer digit and up to four decimals, using the
        /// current culture's separators; under the invariant culture 1234.5 becomes "1,234.5".
        /// </summary>
        string doubleFormat = "#,0.####";

        /// <summary>
        /// Creates one row per AOP definition in fi.aopi.dbAop, then fills value columns from the
        /// report rows that match on report id and AOP. AOP rows with no report data keep null
        /// values. Report rows with no matching AOP are logged and skipped.
        /// </summary>
        private DataTable KreirajTabeluPrikazaIzvestaja(DataTable fi_izvestaj, FinIzvestaj fi)
        {
            // Counts entries equal to 2 in db_colControls; for example, [1,1,2,2,2] gives 3 value
            // columns.
            int kolTip2_count = fi.parametriPo_VrstiPosla_Godini_Periodu.db_colControls.Select((value, index) => new { value, index }).Where(z => z.value == 2).Select(z => z.index).ToList().Count;

            DataTable dtResult = new DataTable();

           

            // When the parameters include "napomena", a Napomena column is added and one fewer
            // kol_ column follows it, so both branches produce the same total column count.
            if (!fi.parametriPo_VrstiPosla_Godini_Periodu.db_colNames.Contains("napomena"))
            {
                // Column order matters because AddReportTable reads cells by position starting
                // after id_izvestaja, so these columns must line up with the layout's column list.
                dtResult.Columns.Add("id_izvestaja", typeof(Int32));
                dtResult.Columns.Add("Konta", typeof(string));
                dtResult.Columns.Add("Pozicija", typeof(string));
                dtResult.Columns.Add("AOP", typeof(string));
                for (int i = 0; i < kolTip2_count; i++)
                    dtResult.Columns.Add("kol_" + (i + 1).ToString(), typeof(string));

                



                for (int i = 0; i < fi.aopi.dbAop.Rows.Count; i++)
                {
                    DataRow dr = dtResult.NewRow();
                    dr["Konta"] = fi.aopi.dbAop.Rows[i]["konta"];
                    dr["id_izvestaja"] = fi.aopi.dbAop.Rows[i]["id_izvestaja"];
                    dr["Pozicija"] = fi.aopi.dbAop.Rows[i]["opis"];
                    dr["AOP"] = fi.aopi.dbAop.Rows[i]["id_aop"];

                    dtResult.Rows.Add(dr);
                }

                for (int i = 0; i < fi_izvestaj.Rows.Count; i++)
                {

                    // Izdvajamo row u zavisnosti da li je id_izvestaja isti

                    DataRow[] dr = dtResult.Select("id_izvestaja=" + fi_izvestaj.Rows[i]["id_izvjestaja"].ToString() + " AND AOP=" + fi_izvestaj.Rows[i]["aop_id_aop"].ToString());

                    if (dr.Length == 0)
                    {
                        System.Diagnostics.Debug.WriteLine("Nedostaje id: " + fi_izvestaj.Rows[i]["id_izvjestaja"].ToString() + "AOP " + fi_izvestaj.Rows[i]["aop_id_aop"].ToString());
                        continue;
                    }

                    // Columns run from kol_1 to kol_N. DBNull is copied as is, and any other value
                    // is cast to double (which throws if it is not a double) and then formatted.
                    for (int col = 1; col < kolTip2_count + 1; col++)
                    {
                        if (fi_izvestaj.Rows[i]["kol_" + col.ToString()] == System.DBNull.Value)
                            dr[0]["kol_" + col.ToString()] = fi_izvestaj.Rows[i]["kol_" + col.ToString()];
                        else
                            dr[0]["kol_" + col.ToString()] = ((double)fi_izvestaj.Rows[i]["kol_" + col.ToString()]).ToString(doubleFormat);
                    }
                }
            }

            else
            {
                dtResult.Columns.Add("id_izvestaja", typeof(Int32));
                dtResult.Columns.Add("Konta", typeof(string));
                dtResult.Columns.Add("Pozicija", typeof(string));
                dtResult.Columns.Add("AOP", typeof(string));
                dtResult.Columns.Add("Napomena", typeof(string));
                for (int i = 0; i < kolTip2_count - 1; i++)
                    dtResult.Columns.Add("kol_" + (i + 1).ToString(), typeof(string));





                for (int i = 0; i < fi.aopi.dbAop.Rows.Count; i++)
                {
                    DataRow dr = dtResult.NewRow();
                    dr["Konta"] = fi.aopi.dbAop.Rows[i]["konta"];
                    dr["id_izvestaja"] = fi.aopi.dbAop.Rows[i]["id_izvestaja"];
                    dr["Pozicija"] = fi.aopi.dbAop.Rows[i]["opis"];
                    dr["AOP"] = fi.aopi.dbAop.Rows[i]["id_aop"];

                    dtResult.Rows.Add(dr);
                }

                for (int i = 0; i < fi_izvestaj.Rows.Count; i++)
                {

                    // Izdvajamo row u zavisnosti da li je id_izvestaja isti

                    DataRow[] dr = dtResult.Select("id_izvestaja=" + fi_izvestaj.Rows[i]["id_izvjestaja"].ToString() + " AND AOP=" + fi_izvestaj.Rows[i]["aop_id_aop"].ToString());

                    if (dr.Length == 0)
                    {
                        System.Diagnostics.Debug.WriteLine("Nedostaje id: " + fi_izvestaj.Rows[i]["id_izvjestaja"].ToString() + "AOP " + fi_izvestaj.Rows[i]["aop_id_aop"].ToString());
                        continue;
                    }


                    // DataRow lookup by name falls back to a case-insensitive match, so "napomena"
                    // reaches the Napomena column. A non-null note is also cast to double and
                    // formatted.
                    if (fi_izvestaj.Rows[i]["napomena"] == System.DBNull.Value)
                        dr[0]["napomena"] = fi_izvestaj.Rows[i]["napomena"];
                    else
                        dr[0]["napomena"] = ((double)fi_izvestaj.Rows[i]["napomena"]).ToString(doubleFormat);

                    // Stops one short of kolTip2_count, matching the reduced set of kol_ columns
                    // created in this branch.
                    for (int col = 1; col < kolTip2_count; col++)
                    {
                        if (fi_izvestaj.Rows[i]["kol_" + col.ToString()] == System.DBNull.Value)
                            dr[0]["kol_" + col.ToString()] = fi_izvestaj.Rows[i]["kol_" + col.ToString()];
                        else
                            dr[0]["kol_" + col.ToString()] = ((double)fi_izvestaj.Rows[i]["kol_" + col.ToString()]).ToString(doubleFormat);
                    }
                }
            }

            return dtResult;
        }
        /// <summary>
        /// Returns the first column of the first matching row as a string, or "0" when no row
        /// matches; a null protokol is sent as an empty string. A connection is opened on each
        /// call, once per rendered table.
        /// </summary>
        private string provjeriDaLiJeKorigovanaPrethodna(string protokol)
        {
            string s = "0";

            MySqlConnection con;
            string serverconnectionBilans = Postavke.ConnectionString;
            using (con = new MySqlConnection())
            {
            con.ConnectionString = serverconnectionBilans;
            con.Open();
            string commandString = "SELECT korigovana_prethodna from korigovana_prethodna where protokol = @protokol";
            using (MySqlCommand commandMySql = new MySqlCommand(commandString, con))
            {
            commandMySql.Parameters.AddWithValue("@protokol", protokol ?? "");
            using (MySqlDataAdapter adapter = new MySqlDataAdapter(commandMySql))
            {
            DataTable tableMySQL = new DataTable(); adapter.Fill(tableMySQL);

            if (tableMySQL.Rows.Count != 0)
            {
                s = tableMySQL.Rows[0][0].ToString();
            }
            }
            }
            }
            return s;
        }
        public void AddReportTable(Document document, List <ReportTable> ReportTables, FinansijskiIzvestaji.Logika.ModelADO.FinIzvestaj fi)
        {
                foreach (ReportTable rt in ReportTables)
                    AddReportTable(document, rt, fi);
        }
        /// <summary>
        /// The new section starts each table on a new page, with that table's own orientation.
        /// </summary>
        public void AddReportTable(Document document, ReportTable reportTable, FinansijskiIzvestaji.Logika.ModelADO.FinIzvestaj fi)
        {
            document.AddSection();

            document.LastSection.PageSetup.Orientation = reportTable.PageOrientation;


            Table table = new Table();

            // Before you can add a row, you must define the columns


            table.Borders.Width = 0.7;
            table.TopPadding = 2;
            table.BottomPadding = 2;
            foreach(ReportColumn rc in reportTable.Columns)
            {
                Column column = table.AddColumn(MigraDocCore.DocumentObjectModel.Unit.FromCentimeter(rc.width));
                column.Style = rc.style;
            }

            // Create the header of the table

            for (int i = 0; i < 4; i++)
            {
                var row = table.AddRow();
                row.HeadingFormat = true;
            }


            Row row0 = table.Rows[0];
            row0.Borders.Visible = false;
 
            foreach (Cell cell in row0.Cells)
                cell.Borders.Visible = false;
            Row row1 = table.Rows[1];
            foreach (Cell cell in row1.Cells)
                cell.Borders.Visible = false;
            row1.Borders.Visible = false;

            Row row2 = table.Rows[2];
            foreach (Cell cell in row2.Cells)
                cell.Borders.Visible = false;
            row2.Borders.Visible = false;

            Row row3 = table.Rows[3];
            row0.Borders.Top.Visible = true;
            row0.Borders.Top.Width = 0.8;
            row0.TopPadding = 5;
                // Cells 0–1 form the left block, and cell 2 merges to the last column. With 6
                // columns, MergeRight = 6-1-2 = 3 covers cells 2 to 5, so at least three columns
                // are needed.
                row0.Cells[0].MergeRight = 1;
            row0.Cells[2].MergeRight = table.Columns.Count - 1 - 2;

            Cell cell_Heading = row0.Cells[0];
            Paragraph paragraph = null;
            paragraph = cell_Heading.AddParagraph();
            paragraph.AddText(HeadingLeftData);
            cell_Heading = row0.Cells[2];
            paragraph = cell_Heading.AddParagraph();
            paragraph.AddText(HeadingRightData);
            paragraph.Format.Alignment = ParagraphAlignment.Right;
            paragraph.Format.Font.Underline = Underline.Single;

            row2.Cells[0].MergeRight = table.Columns.Count-1;
            cell_Heading = row2.Cells[0];
            paragraph = cell_Heading.AddParagraph("-KM");
            paragraph.Format.Alignment = ParagraphAlignment.Right;
            row1.Cells[0].MergeRight = table.Columns.Count-1;

            cell_Heading = row1.Cells[0];
            Paragraph paragraph_heading = cell_Heading.AddParagraph(reportTable.Title);
            // The bookmark name equals the title, which is what the contents page's hyperlinks and
            // page-number fields target.
            paragraph_heading.AddBookmark(reportTable.Title);
            paragraph_heading.Style = "Heading2";
            paragraph_heading.Format.Alignment = ParagraphAlignment.Center;
            paragraph_heading.Format.SpaceAfter = 0;

            Paragraph paragraph2 = cell_Heading.AddParagraph();
            
            paragraph2.AddText(HeadingTitleOtherText);
            paragraph2.Format.Alignment = ParagraphAlignment.Center;
            paragraph_heading.Format.SpaceBefore = 0;
            paragraph2.Format.SpaceAfter = "0.1cm";

            row3.Shading.Color = MigraDocCore.DocumentObjectModel.Colors.LightGray;

            row3.Format.Alignment = ParagraphAlignment.Center;
            row3.VerticalAlignment = VerticalAlignment.Center;
            row3.Format.Font.Bold = true;
            

            // A stored value of "1" relabels any "Prethodna godina" or "Previous year" header as
            // corrected, in both header styles below.
            string justImplement = provjeriDaLiJeKorigovanaPrethodna(fi.obveznik.protokol);
            for (int i = 0; i < reportTable.Columns.Count; i++)
            {
                cell_Heading = row3.Cells[i];

                if (reportTable.Columns[i].headerTextOrientation == 0)
                {
                    if(justImplement == "1" && reportTable.Columns[i].name.Contains("Prethodna godina"))
                    {
                        string s = reportTable.Columns[i].name.Replace("Prethodna godina", "Prethodna godina - korigovana");
                        cell_Heading.AddParagraph(s);
                    }
                    else if(justImplement == "1" && reportTable.Columns[i].name.Contains("Previous year"))
                    {
                        string s = reportTable.Columns[i].name.Replace("Previous year", "Previous year - corrected");
                        cell_Heading.AddParagraph(s);
                    }

                    else
                    {
                        cell_Heading.AddParagraph(reportTable.Columns[i].name);
                    }
                }
                else
                {
                    // Non-zero orientations use a text frame sized to the column width so the
                    // header text can be rotated.
                    MigraDocCore.DocumentObjectModel.Shapes.TextFrame frame = cell_Heading.AddTextFrame();
                    frame.Orientation = reportTable.Columns[i].headerTextOrientation;
                    if (justImplement == "1" && reportTable.Columns[i].name.Contains("Prethodna godina"))
                    {
                        string s = reportTable.Columns[i].name.Replace("Prethodna godina", "Prethodna godina - korigovana");
                        Paragraph paragraphFrame = frame.AddParagraph(s);
                        frame.Height = row3.Height;
                        frame.Width = table.Columns[i].Width;
                        paragraphFrame.Format.Font.Bold = true;
                    }
                    else if(justImplement == "1" && reportTable.Columns[i].name.Contains("Previous year"))
                    {
                        string s = reportTable.Columns[i].name.Replace("Previous year", "Previous year - corrected");
                        Paragraph paragraphFrame = frame.AddParagraph(s);
                        frame.Height = row3.Height;
                        frame.Width = table.Columns[i].Width;
                        paragraphFrame.Format.Font.Bold = true;
                    }
                    else
                    {
                    Paragraph paragraphFrame = frame.AddParagraph(reportTable.Columns[i].name);
                    frame.Height = row3.Height;
                    frame.Width = table.Columns[i].Width;
                    paragraphFrame.Format.Font.Bold = true;
                    }
                }
                }

            // Cell j takes Data column j+1, so Data needs at least one more column than the layout
            // defines; DBNull renders as an empty string.
            for (int i = 0; i < reportTable.Data.Rows.Count; i++)
            {
                var row = table.AddRow();
                row.VerticalAlignment = VerticalAlignment.Center;

                for (int j = 0; j < table.Columns.Count; j++)
                {

                    cell_Heading = row.Cells[j];
                    cell_Heading.AddParagraph(reportTable.Data.Rows[i][j + 1].ToString());
                }
            }
            // Starting at row 4, the first data row, every column from index 3 onward is
            // right-aligned, so the numeric columns line up.
            for (int i = 4; i < table.Rows.Count; i++)
                for (int j = 3; j < table.Columns.Count; j++)
                {
                    table.Rows[i].Cells[j].Format.Alignment = ParagraphAlignment.Right;
                }

            // The table goes into the section added at the start of this method.
            document.LastSection.Add(table);
        }
    }
}
