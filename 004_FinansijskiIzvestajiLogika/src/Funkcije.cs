using System;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Diagnostics;
using System.Data;
using System.Windows.Forms;
using System.Globalization;
using System.Text.RegularExpressions;
using System.IO;

namespace FinansijskiIzvestaji.Logika
{
    public class Funkcije
    {
        /// <summary>
        /// datum is parsed with dateTimePattern, where "/" stands for dateSeparator.
        /// </summary>
        public static DateTime ConvertStringToDate(string datum, string dateTimePattern, string dateSeparator)
        {
            DateTimeFormatInfo format = new DateTimeFormatInfo();
            format.FullDateTimePattern = dateTimePattern;
            format.DateSeparator = dateSeparator;

            return DateTime.ParseExact(datum, dateTimePattern, format);
        }

        public static String AppVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        public static string AssemblyCopyright
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0)
                { return ""; }
                else return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        public static String appInfo()
        {
            String info = "";

            info = AssemblyCopyright + "     Verzija: " + AppVersion();

            return info;
        }

        //METODA KOJA IZACIVA KOPIJU STAROG DATATABELA AKO VEC NE POSTOJI I NE PUNO JE REDOVIMA AKO SADRZI REDOVE KOJI SU MEU MEDJUVREMENOM IZBRISANI
        public static DataTable TrenutnoPrikazanaTabela(DataTable tabela)
        {
            // trenutno prikazana tabela je izmenjena!

            Debug.WriteLine("br erdova stare tabele" + tabela.Rows.Count);

            // GetChanges returns null when no row is added, modified or deleted. In that case the
            // same instance is returned, not a copy.
            if (tabela.GetChanges()==null)
                return tabela;
                // ne postoji izmenjena tabela, vraca se ona koju je dobila metoda

            DataTable tempDT, changed, addedDT, unchangedDT;   // izmenjena tabela novo dodati redovi, i nepromenjeni redovi

            // Each state is copied separately so the result excludes rows in the Deleted state. A
            // null GetChanges result is replaced by an empty clone with the same schema so the
            // merges below always get a table.
            if (tabela.GetChanges(DataRowState.Modified) != null)
                 changed = tabela.GetChanges(DataRowState.Modified).Copy();              
            else 
                changed = tabela.Clone();

            if (tabela.GetChanges(DataRowState.Added) != null)
                addedDT = tabela.GetChanges(DataRowState.Added).Copy();             
            else
                addedDT = tabela.Clone();

            if (tabela.GetChanges(DataRowState.Unchanged) != null)
                 unchangedDT = tabela.GetChanges(DataRowState.Unchanged).Copy();             
            else
                unchangedDT = tabela.Clone();

            //  napravi novu tabelu- novi objekat da bi sadrzao samo prikazane redove
            tempDT = tabela.Clone();

            // Merge keeps each row's RowState, so callers can still tell added from modified rows
            // in the result. Any merge exception is swallowed, and the rows merged up to that
            // point are returned.
            try
            {
                //  dopunjuje novu tabelu redovima iz svih pripadajucih tabela
                //  izmenjeni
                tempDT.Merge(changed);
                //  dodati
                tempDT.Merge(addedDT);
                //  i nepromenjeni
                tempDT.Merge(unchangedDT);

            }
            catch (Exception) { }  // ako ja tabela bez redova da se preskoci merge

            Debug.WriteLine("br erdova nove tabele" + tempDT.Rows.Count);
            // The result is always a new table when there are pending changes. Edits to it do not
            // reach the original table.
            return tempDT;
        }

        //Iz stringa numericknog izraza izdvaja brojeve u zasebne stringove i smesta ih u niz stringova koji se vraća
        public static string[] IzvlacenjeBrojevaIzStringaUNiz(String s)
        {
            // Splits on every run of non-digits, so a decimal point also splits a number: "12.5+3"
            // gives {"12","5","3"}. Empty pieces from leading or trailing separators are dropped.
            string[] t;
            try
            {
                // razdvaja se string po neciframa u niz stringova koji su rastavljeni na delove ciframa
                // i izdvajaju se samo elementi niza stringova s vrednoscu I NE PRAZAN string

                t = Regex.Split(s, @"\D+").Where(str => !string.IsNullOrEmpty(str)).ToArray<string>();
            }
            catch (Exception ex)
            {
                GeneralErrorHandler.OperationErrorStack.AddError("    *signal #: Funkcije- IzvlacenjeBrojevaIzStringaUNiz(String s)"
                            + "-Neuspešno izvršavanje!\n    Opis metode:   Iz prosleđenog stringa izdvaja "
                            + "brojeve i kreira niz brojeva\n "
                            + "---->prosleđeni string : " + s + "  \n "
                );

                GeneralErrorHandler.OperationErrorStack.AddException("Funkcije.IzvlacenjeBrojevaIzStringaUNiz(String s)\n prosleđeni string : " + s, ex);
                // Null input throws inside Regex.Split. It is logged to the error stack and the
                // caller gets null.
                return null;
            }

            return t;
        }

        //Razdvaja string matematički izraz na array stringova gde su u jednom broj i u drugom operator
        public static string[] AritLogExpresionToArr(string operacija)
        {

            // The array grows by one slot only when more input follows. A fully parsed expression
            // therefore has no empty trailing slot.
            string[] t = new string[1];

            // postupak, operacija + - => redove rastavlja u niz brojeva i znakova operacije, gde niz pocinje brojem i zavrsava brojem

            string t1 = "";
            int i = 0;

            try
            {

                // Digit runs and operator runs alternate, so "12.5+-3" gives {"12.5","+-","3"}. An
                // operator run such as "+-" is stored as one element and is not reduced here.
                while (i < operacija.Length)
                {

                    // uvek pocinje brojem tj. cifrom

                    if (Char.IsDigit(operacija[i]) || operacija[i].CompareTo('.') == 0)
                    {
                        t1 = "";
                        // The dot is part of the number, so decimals stay whole. Each index is
                        // checked against the length to stop before reading past the end.
                        while (Char.IsDigit(operacija[i]) || operacija[i].CompareTo('.') == 0)   // dok god je cifra ili tacka
                        {

                            t1 = t1 + operacija[i];     // "formira" posmatranu cifru

                            ++i;

                            if (i == operacija.Length)
                            {
                                break;
                            }
                        }

                        // Input that starts with an operator skips this block, so its first
                        // element is an operator run. Empty input returns a one-element array
                        // holding null.
                        t[t.Length - 1] = t1;            // "formirani broj" smesta u niz

                        if (i < operacija.Length) Array.Resize(ref t, t.Length + 1);    // ako pozicija nije izvan opsega
                    }

                    if (i == operacija.Length)
                    {
                        break;
                    }

                    if (!Char.IsDigit(operacija[i]))
                    {
                        t1 = "";

                        if (i == operacija.Length)
                        {
                            break;
                        }

                        // An operator run ends at a digit or a dot.
                        while (!Char.IsDigit(operacija[i]) && operacija[i].CompareTo('.') != 0) // dok god nije tacka i dok god nije cifra
                        {
                            t1 = t1 + operacija[i];      // formira posmatrani krk

                            ++i;

                            if (i == operacija.Length)
                            {
                                break;
                            }
                        }

                        t[t.Length - 1] = t1;            // "formirani krk " smesta u niz
                        if (i != operacija.Length) Array.Resize(ref t, t.Length + 1);  // ako pozicija nije izvan opsega
                    }

                }
            }
            catch (Exception ex)
            {
                GeneralErrorHandler.OperationErrorStack.AddError("    *signal #: OpstaKontrola- AritLogExpresionToArr(String operacija)"
                            + "-Neuspešno izvršavanje!\n    Opis metode:   Od prosleđenog stringa aritmetičke operacije kreira "
                            + "niz operacije\n "
                            + "---->prosleđeni string : " + operacija + "  \n "
                );

                GeneralErrorHandler.OperationErrorStack.AddException("OpstaKontrola.AritLogExpresionToArr(String operacija)\n prosleđeni string : " + operacija, ex);
                // A null string throws on Length. The error is logged and null is returned.
                return null;
            }
            return t;
        }

        // reducuje numericki aritmeticki izraz
        public static string RedukujArithIzraz(string izraz)
        {
            // razresava 0 u izrazu
            while (izraz.Contains("+0+"))
                izraz = izraz.Replace("+0+", "+");
            // Zero terms are removed before the sign runs are folded, so the "±0±" patterns still
            // see single signs: "5+0-3" becomes "5-3". The patterns need a sign on both sides, so
            // a zero at the start or end of the expression stays.
            while (izraz.Contains("+0-"))
                izraz = izraz.Replace("+0-", "-");
            while (izraz.Contains("-0+"))
                izraz = izraz.Replace("-0+", "+");
            while (izraz.Contains("-0-"))
                izraz = izraz.Replace("-0-", "-");

           // razresava znakove,, ++ => +, = => -, = -
            while (izraz.Contains("+-"))
                izraz = izraz.Replace("+-", "-");
            // Each rule repeats until no match remains, so long runs collapse: "+-+" goes through
            // "--" to "+".
            while (izraz.Contains("-+"))
                izraz = izraz.Replace("-+", "-");
            while (izraz.Contains("++"))
                izraz = izraz.Replace("++", "+");
            // Two minus signs become a plus: "5--3" becomes "5+3".
            while (izraz.Contains("--"))
                izraz = izraz.Replace("--", "+");
            // Commas become dots last, so a decimal comma never takes part in the sign patterns.
            while (izraz.Contains(","))
                izraz = izraz.Replace(",", ".");


            // The empty string and signed zero are all normalised to "0".
            if (izraz.CompareTo("") == 0 || izraz.CompareTo("0") == 0 || izraz.CompareTo("-0") == 0 || izraz.CompareTo("+0") == 0)
                izraz = "0";

           return izraz;
                
        }

        // metoda koja proverava da li sifra obveznika (parametar)ispunjava kriterijume da bi se smatrala obveznikom koji vrsi odredjenu nadzornu proceduru 
        // (u vecini slucajeva pocinje ciframa "00")
        public static Boolean sifO_format_00sif(string sif)
        {
            // Null input throws on Length and is reported as false.
            try
            {
                // Accepts exactly five characters whose first two are "00". The other three are
                // not checked.
                if (sif.Length != 5)
                    return false;

                if (sif.Substring(0, 2).CompareTo("00") != 0)
                    return false;


            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        public static string[] Dt_colNamesToArray(DataTable dt)
        {
            string[] colNames = null;

            try
            {
                // Column names in schema order. Null dt is logged, and null is returned.
                colNames = dt.Columns.Cast<DataColumn>().Select(dc => dc.ColumnName).ToArray();
            }
            catch (Exception ex)
            {
                GeneralErrorHandler.OperationErrorStack.AddException("OpstaKontrola. Dt_colNamesToArray", ex);
                GeneralErrorHandler.OperationErrorStack.AddError("    *: OpstaKontrola- Metoda Dt_colNamesToArray"
                            + "-Neuspešno izvršavanje!\n    Opis metode: Na osnovu prosleđene tabele kreira i vraća niz sa "
                            + "nazivima kolona te tabele.\n "
                );
            }
            return colNames;
        }

        public static Boolean StringIsNumber(string s)
        {
            Double result;
            // Accepts anything Double.TryParse accepts under the current culture. That includes
            // signs, a decimal separator and exponent notation, not only the digits 0-9.
            if (!Double.TryParse(s, out result))
            {
                return false;
            }
            return true;
        }

        //Ako je obveznikova matična šifra u drugom modelu: MB=7 cifara+0+1 kontrolna cifra mnoze se tezinskim 
        //vrednostima 7,6,5,4,3,2,7,6 i zbir se deli sa 11 (modul 11) ,cifra ostatka se oduzima od 11. 
        //Dobijena razlika predstavlja kontrolnu cifru. Ako je razlika 10 ili 11 kontrolna cifra je 0.
        
        //za JIB i MB iz prvog modela gde:
        //- JIB i MB iz prvog se validira po algoritmu Modula 11 
        //- ProveriKontrolniBrMod11 se poziva u smislu da broj sadrzi 7 cifara i da se jedna koristi za kontrolnu

        //za drugi model MB
        //- ovaj model ukljucuje po jednu popunu 0 na pocetku i rezultata i vektora tezina
        public static Boolean ProveriKontrolniBrMod11(string broj_str, Boolean onException)
        {
            Debug.WriteLine("pocela kontrola");
            try
            {
                // A non-digit character fails TryParse and counts as 0. The last character is the
                // check digit, and all the others are weighted.
                int[] x = new int[broj_str.Length];

                for (int i = 0; i < broj_str.Length; i++)
                    int.TryParse(broj_str.ToCharArray()[i].ToString(), out x[i]);

                int[] y = new int[] { 7, 6, 5, 4, 3, 2 };

                int k = x[x.Length - 1];

                int s = 0;
                string textxc = s.ToString();

                // The weights repeat when there are more than six weighted digits. A 12-digit body
                // uses 7,6,5,4,3,2,7,6,5,4,3,2.
                for (int i = 0, j = 0; i < x.Length - 1; i++, j++)
                {

                    if (j == y.Length)
                        j = 0;

                    Debug.WriteLine("j: " + j + " i :" + i);

                    s += (x[i] * y[j]);
                    textxc += (" +" + x[i].ToString() + "*" + y[j].ToString());
                }

                Debug.WriteLine("mnozenje: " + textxc + "\n zbir:" + s + " \n k: " + (11 - s % 11).ToString() + "==" + k);

                // Example: "1234560" gives 1*7+2*6+3*5+4*4+5*3+6*2 = 77. 77 % 11 = 0, the
                // difference is 11, so the check digit is 0 and the number passes.
                int razlika = (11 - s % 11);
                if (razlika == 10 || razlika == 11)
                    razlika = 0;

                if (k != razlika)
                    return false;

                return true;
            }
            catch (Exception)
            {
                // Empty input fails on x[-1]. The outcome on any exception is chosen by the caller
                // through onException.
                return onException;
            }

        }

        /// <summary>
        /// Same scheme as ProveriKontrolniBrMod11, but with the weight cycle 2,7,6,5,4,3,2. It is
        /// used on eight-character MB numbers starting with 1, where the first seven digits are
        /// weighted.
        /// </summary>
        public static Boolean ProveriKontrolniBrMod11_2(string broj_str, Boolean onException)
        {
            Debug.WriteLine("pocela kontrola");
            try
            {
                int[] x = new int[broj_str.Length];

                for (int i = 0; i < broj_str.Length; i++)
                    int.TryParse(broj_str.ToCharArray()[i].ToString(), out x[i]);

                int[] y = new int[] { 2, 7, 6, 5, 4, 3, 2 };

                int k = x[x.Length - 1];

                int s = 0;
                string textxc = s.ToString();

                for (int i = 0, j = 0; i < x.Length - 1; i++, j++)
                {

                    if (j == y.Length)
                        j = 0;

                    Debug.WriteLine("j: " + j + " i :" + i);

                    s += (x[i] * y[j]);
                    textxc += (" +" + x[i].ToString() + "*" + y[j].ToString());
                }

                Debug.WriteLine("mnozenje: " + textxc + "\n zbir:" + s + " \n k: " + (11 - s % 11).ToString() + "==" + k);

                int razlika = (11 - s % 11);
                if (razlika == 10 || razlika == 11)
                    razlika = 0;

                if (k != razlika)
                    return false;

                return true;
            }
            catch (Exception)
            {
                return onException;
            }

        }

        /// <summary>
        /// j must not be null, because Length is read outside any try. Order of checks: length 13,
        /// numeric, prefix (42–47 or 494–496), then the checksum over the first 12 digits.
        /// </summary>
        public static Boolean jib_validate(string j, ref String greskaValidacije, Boolean onException)
        {
            string[] lista = { "42", "43", "44", "45", "46", "47" };
            string[] lista2 = { "494", "495", "496" };

            string[] lista_jib = lista;
            string[] lista_3_jib = lista2;

            //   Provera da li je JIB sastavljen samo od brojeva i da li je dužine 13
            if (j.Length != 13)
            {
                greskaValidacije = "Validacija JIB-a: dužina nije 13 cifara.";
                Debug.WriteLine("Validacija JIB-a: duzina nije 13 cifara.");
                return false;
            }

            if (!j.All(c => c >= '0' && c <= '9'))
            {
                greskaValidacije = "Validacija JIB-a: JIB sadrži nedozvoljene karaktere, dozvoljene su samo cifre 0-9.";
                Debug.WriteLine("Validacija JIB-a: JIB sadrzi nedozvoljene karaktere, dozvoljene su samo cifre 0-9.");
                return false;
            }

            //   Provera prvih 2 cifre JIB-a ili prvih 3
            if (!lista_jib.Contains(j.Substring(0, 2)) &&
                !lista_3_jib.Contains(j.Substring(0, 3)))
            {
                // The message always shows the first three characters, even when the two-digit
                // prefix was the one tested.
                greskaValidacije = "Validacija JIB-a: JIB ne može počinjati ciframa: " + j.Substring(0, 3);

                return false;
            }

            // Provera JIB-a preko kontrolnog broja
            if (!ProveriKontrolniBrMod11(j, onException))
            {
                greskaValidacije = "Validacija JIB-a: JIB je neispravan, ne zadovoljava kontrolu po modulu 11.";
                Debug.WriteLine("Validacija JIB-a: JIB je neispravan, ne zadovoljava kontrolu po modulu 11.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// mb must not be null. An eight-character MB starting with 0 is checked over its last
        /// seven digits with the first scheme. One starting with 1 is checked over all eight with
        /// the second scheme. Any other first digit passes without a checksum.
        /// </summary>
        public static Boolean mb_validate(string mb, ref String greskaValidacije, Boolean onException)
        {
            //   Provera da li je MB sastavljen samo od brojeva i da li je dužine 8
            if (mb.Length != 8)
            {
                greskaValidacije = "Validacija MB-a: dužina nije 8 cifara; za sedmocifrene MB se dodaje 0 na početku broja.";
                Debug.WriteLine("Validacija MB-a: duzina nije 8 cifara; za sedmocifrene MB se dodaje 0 na pocetku broja.");
                return false;
            }

            if (!mb.All(c => c >= '0' && c <= '9'))
            {
                greskaValidacije = "Validacija MB-a: MB sadrži nedozvoljene karaktere, dozvoljene su samo cifre 0-9.";
                Debug.WriteLine("Validacija MB-a: MB sadrzi nedozvoljene karaktere, dozvoljene su samo cifre 0-9.");
                return false;
            }

            // Rejected explicitly, because "0000000" passes the checksum: the sum 0 gives 11,
            // which maps to check digit 0.
            if (mb.CompareTo("00000000") == 0)
            {
                greskaValidacije = "Validacija MB-a: nije validna vrednost MB-a.";
                Debug.WriteLine("Validacija MB-a: 00000000 nije validna vrednost MB-a.");
                return false;
            }

            if (mb[0].ToString().CompareTo("0") == 0)
                if (!ProveriKontrolniBrMod11(mb.Substring(1), onException))
                {
                    greskaValidacije = "Validacija MB-a: MB je neispravan, ne zadovoljava kontrolu po modulu 11.";
                    Debug.WriteLine("Validacija MB-a: MB je neispravan, ne zadovoljava kontrolu po modulu 11.");
                    return false;
                }

            if (mb[0].ToString().CompareTo("1") == 0)
                if (!ProveriKontrolniBrMod11_2(mb, onException))
                {
                    greskaValidacije = "Validacija MB-a: MB je neispravan, ne zadovoljava kontrolu po modulu 11.";
                    Debug.WriteLine("Validacija MB-a: MB je neispravan, ne zadovoljava kontrolu po modulu 11.");
                    return false;
                }
            return true;

        }

        /// <summary>
        /// Only the upper bound on length is enforced. Shorter numbers are accepted, and the empty
        /// string fails only because it is not numeric.
        /// </summary>
        public static Boolean brojRacuna_validate(string br_rac, ref String greskaValidacije, Boolean onException)
        {
            //   Provera da li je Broj računa sastavljen samo od brojeva i da li je dužine najviše 16
            if (br_rac.Length > 16)
            {
                greskaValidacije = "Validacija broja računa: dužina je veća od 16 cifara. Samo devizni račun i " +
                    "račun posebne namene mogu imati manji broj cifara od 16 u ostalim slučajevima dužina broja " +
                    "računa je tačno 16.";
                Debug.WriteLine("Validacija broja računa: dužina je veća od 16 cifara. Samo devizni račun i račun posebne" +
                    " namene mogu imati manji broj cifara od 16 u ostalim slučajevima dužina broja računa je tačno 16.");
                return false;
            }

            if (!StringIsNumber(br_rac))
            {
                greskaValidacije = "Validacija broja računa: Broj računa sadrži nedozvoljene karaktere, dozvoljene su samo cifre 0-9.";
                Debug.WriteLine("Validacija broja računa: Broj računa sadrži nedozvoljene karaktere, dozvoljene su samo cifre 0-9.");
                return false;
            }
            return true;
        }

        //Exporting data type DataTable to Exel cells
        public static Boolean WriteDataTable_toXML(DataTable dt, String fileName)
        {

            try
            {
                // false means an existing file is overwritten.
                StreamWriter swriter = new StreamWriter(fileName,false, Encoding.GetEncoding("utf-8"));//utf-8

                // Writes Excel 2003 SpreadsheetML. Header cells use style s27, and every value is
                // written as a String cell, so numbers and dates arrive in Excel as text.
                swriter.WriteLine(@"<?xml version=""1.0""?>");
                swriter.WriteLine(@"<?mso-application progid=""Excel.Sheet""?>");
                swriter.WriteLine(@"<Workbook  xmlns:x=""urn:schemas-microsoft-com:office:excel""  xmlns=""urn:schemas-microsoft-com:office:spreadsheet""  xmlns:ss=""urn:schemas-microsoft-com:office:spreadsheet"">");
                swriter.WriteLine(@"<Styles> <Style ss:ID=""Default"" ss:Name=""Normal"">  <Alignment ss:Vertical=""Bottom""/>  <Borders/>  <Font/>  <Interior/>  <NumberFormat/>  <Protection/> </Style> <Style ss:ID=""s27"">  <Font x:Family=""Swiss"" ss:Color=""#0000FF"" ss:Bold=""1""/> </Style> <Style ss:ID=""s21"">  <NumberFormat ss:Format=""yyyy\-mm\-dd""/> </Style> <Style ss:ID=""s22"">  <NumberFormat ss:Format=""yyyy\-mm\-dd\hh:mm:ss""/> </Style> <Style ss:ID=""s23"">  <NumberFormat ss:Format=""hh:mm:ss""/> </Style></Styles>");
                swriter.WriteLine(@"<Worksheet ss:Name=""Sheet1"">");
                swriter.WriteLine(@"<ss:Table>");
                swriter.WriteLine(@"<ss:Row>");

            //Column Header

                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    swriter.WriteLine("<ss:Cell  ss:StyleID=\"s27\"><Data ss:Type=\"String\">" + System.Security.SecurityElement.Escape(dt.Columns[j].ColumnName) + "</Data></ss:Cell>");
                }

                swriter.WriteLine(@"</ss:Row>");

            //Rows Data

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    swriter.WriteLine(@"<ss:Row>");

                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        // Values are XML-escaped. DBNull becomes an empty cell.
                        swriter.WriteLine("<ss:Cell><Data ss:Type=\"String\">" + System.Security.SecurityElement.Escape(dt.Rows[i][j].ToString()) + "</Data></ss:Cell>");
                    }

                    swriter.WriteLine(@"</ss:Row>");
                }
                swriter.WriteLine(@"</ss:Table>");
                swriter.WriteLine(@"</Worksheet>");
                swriter.WriteLine(@"</Workbook>");
                swriter.Close();
            }
            catch (Exception ex)
            {
                Debug.WriteLine("DataTable to XML/excel "+ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// DBNull values count together as one distinct value. colName must exist, or the indexer
        /// throws.
        /// </summary>
        public static int CountDistinctDataTableCol_val(DataTable dt, string colName)
        {
            object[] listINewColumn = (from r in dt.AsEnumerable()
                                       select r[colName]).Distinct().ToArray();

            return listINewColumn.Length;
        }

    }
}
