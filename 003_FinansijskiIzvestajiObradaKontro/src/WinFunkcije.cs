using System;
using GeneralErrorHandler;
using System.Text.RegularExpressions;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Security.Principal;
using System.Diagnostics;
using System.Data;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

namespace FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win
{
    /// <summary>
    /// Has no fields, so no state is shared between calls; every member is static.
    /// </summary>
    public class WinFunkcije
        {
        /// <summary>
        /// Writes the 1-based row number into the header cell, e.g. indxRed 4 gives "5", and skips
        /// the write when the cell already shows that number. A non-null header value that is not
        /// integer text makes int.Parse throw, and nothing here catches it.
        /// </summary>
        public static void AutoNumberRowsForGridView(int indxRed, DataGridViewRowHeaderCell header_cell)
        {
            // A fresh header cell has a null Value, so it is filled without parsing.
            if (header_cell.Value != null)
            {
                if (int.Parse(header_cell.Value.ToString()) != (indxRed + 1))
                    header_cell.Value = ((indxRed + 1)).ToString();
            }
            else header_cell.Value = ((indxRed + 1)).ToString();
        }

        
        /// <summary>
        /// Kreira niz brojeva čiji su članovi brojevi iz prosleđenog stringa
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string[] IzvlacenjeBrojevaIzStringaUNiz(string s)
        {
            string[] br;
            try
            {
                // Splits on runs of non-digits and drops the empty pieces a leading or trailing
                // separator leaves, e.g. "ab12cd345e" gives "", "12", "345", "" and then
                // ["12","345"]. Signs and decimal points count as separators, so "-3.5" yields
                // ["3","5"].
                br = Regex.Split(s, @"\D+").Where(str => !String.IsNullOrEmpty(str)).ToArray(); // te pojedinacne brojeve stavlja u elemente niza
            }
            catch (Exception ex)
            {
                // Reached when Regex.Split throws, for example on a null s; the error is logged
                // and null is returned instead of an array.
                OperationErrorStack.AddError(
                    "    *signal #: OpstaKontrola- IzvadiBrojeve(String s)-Neuspešno izvršavanje!" +
                    "\n    Opis metode:   Iz prosleđenog stringa izdvaja brojeve i kreira niz brojeva" +
                    "\n ---->prosleđeni string : " + s + "  \n ");
                OperationErrorStack.AddException("OpstaKontrola.IzvadiBrojeve(String s)\n prosleđeni string : " + s, ex);
                return null;
            }

            return br;
        }

        /// <summary>
        /// Od prosleđenog stringa aritmetičke operacije kreira niz u kome su operandi i operatori elementi niza
        /// </summary>
        /// <param name="operacija"></param>
        /// <returns></returns>
        public static string[] AritLogExpresionToArr(string operacija)
        {
            // The array starts with one slot; each token is written into the last slot, and a new
            // slot is added only when input remains, so no empty slot is left at the end. Empty
            // input skips the loop and returns a one-element array holding null. Trace for
            // "12+3.5": "12" fills slot 0 and the array grows, "+" fills slot 1 and it grows, then
            // "3.5" fills slot 2 and the end is reached, giving ["12","+","3.5"].
            string[] result= new string[1];
            string tmp = "";
            try
            {
                int i = 0;
                while (i < operacija.Length)
                {
                    // A number token is a run of digits and dots, so "3.5" stays one token, and so
                    // would "1.2.3".
                    if (char.IsDigit(operacija[i]) || operacija[i].CompareTo('.') == 0)
                    {
                        tmp = "";
                        while (char.IsDigit(operacija[i]) || operacija[i].CompareTo('.')==0)
                        {
                            tmp += operacija[i];
                            i++;
                            // Leaving at the end of input stops operacija[i] from being read one
                            // past the last character.
                            if (i == operacija.Length) break; //znak za prekid u petlji while –
                        }
                        result[result.Length - 1] = tmp;
                        if(i<operacija.Length)
                            Array.Resize(ref result, result.Length + 1);
                    }
                    if (i == operacija.Length) break;
                    // After a number run the current character is neither digit nor dot, so this
                    // branch always takes at least one character and the outer loop keeps moving.
                    if (!char.IsDigit(operacija[i]))
                    {
                        tmp = "";
                        if (i == operacija.Length) break; //znak za prekid u petlji while –
                        // Every other character, spaces included, joins the operator token, so "1
                        // + 2" gives ["1"," + ","2"] and "3*-2" gives ["3","*-","2"]; a leading
                        // minus becomes its own token.
                        while (!char.IsDigit(operacija[i]) && operacija[i].CompareTo('.') != 0)
                        {
                            tmp += operacija[i];
                            i++;
                            if (i == operacija.Length) break; //znak za prekid u petlji while –
                        }
                        result[result.Length - 1] = tmp;
                        if (i != operacija.Length)
                            Array.Resize(ref result, result.Length + 1);
                    }
                }
                
            }
            catch (Exception ex)
            {
                // Reached on a null operacija or any exception in the scan; after logging, null is
                // returned.
                OperationErrorStack.AddError(
                    "    *signal #: OpstaKontrola- AritLogExpresionToArr(String operacija)-Neuspešno izvršavanje!" +
                    "\n    Opis metode:   Od prosleđenog stringa aritmetičke operacije kreira niz operacije" +
                    "\n ---->prosleđeni string : " + operacija + "  \n ");
                OperationErrorStack.AddException("OpstaKontrola.AritLogExpresionToArr(String operacija)\n prosleđeni string : " + operacija, ex);
                return null;
            }

            return result;
        }

        /// <summary>
        /// Redukuje aritmetički izraz da ne sadrži replicirane minuse, plus-plus, ili plus-minus, ili minus-minus u bilo kom redosledu
        /// </summary>
        /// <param name="izraz"></param>
        /// <returns></returns>
        public static string RedukujArithIzraz(string izraz)
        {  
            // Zero terms between two signs are removed first, e.g. "5+0+3" becomes "5+3" and
            // "5-0-3" becomes "5-3". Each loop repeats because one Replace pass does not catch
            // matches it creates, e.g. "+0+0+" becomes "+0+" and then "+".
            while(izraz.Contains("+0+"))
                izraz = izraz.Replace("+0+", "+");
            while (izraz.Contains("+0-"))
                izraz = izraz.Replace("+0-", "-");
            while (izraz.Contains("-0+"))
                izraz = izraz.Replace("-0+", "+");
            while (izraz.Contains("-0-"))
                izraz = izraz.Replace("-0-", "-");

            // Sign pairs are collapsed after the zero removal, so "+0-" is handled before it could
            // turn into a sign pair. Example: "4--2" becomes "4+2" and "4+-2" becomes "4-2". izraz
            // must not be null, since Contains is called on it.
            while (izraz.Contains("+-"))
                izraz = izraz.Replace("+-", "-");
            while (izraz.Contains("-+"))
                izraz = izraz.Replace("-+", "-");
            while (izraz.Contains("++"))
                izraz = izraz.Replace("++", "+");
            while (izraz.Contains("--"))
                izraz = izraz.Replace("--", "+");

            

            // An empty result and the signed or unsigned single zero all come back as "0".
            if (izraz.CompareTo("") == 0 || izraz.CompareTo("0") == 0 || izraz.CompareTo("-0") == 0 || izraz.CompareTo("+0") == 0)
                return "0";
            return izraz;
            
        }
        
        /// <summary>
        /// True only for a five-character string whose first two characters are "00", e.g. "00123";
        /// "0012" and "01234" give false. The last three characters are not checked, and a null sif
        /// lands in the catch and gives false.
        /// </summary>
        public static bool sifO_format_00sif(string sif)
        {
            try
            {
                if (sif.Length != 5)
                    return false;
                if(sif.Substring(0,2).CompareTo("00")!=0 )
                    return false;
            }
            catch( Exception)
            {
                return false;
            }
            return true;
        }

        ///procedura za prebacivanje kolona iz datatable-a u strin[] niz

        public static string[] Dt_colNamesToArray(DataTable dt)
        {
            string[] niz_OpisKolona = null;
            try
            {
                // Returns the column names in column order; on failure, e.g. a null dt, the error
                // is logged and null is returned.
                niz_OpisKolona = (from DataColumn dc in dt.Columns.Cast<DataColumn>() select dc.ColumnName).ToArray();
            }
            catch (Exception e)
            {
                OperationErrorStack.AddException("OpstaKontrola. Dt_colNamesToArray", e);
                OperationErrorStack.AddError(
                    "    *: OpstaKontrola- Metoda Dt_colNamesToArray-Neuspešno izvršavanje!" +
                    "\n    Opis metode: Na osnovu prosleđene tabele kreira i vraća niz sa nazivima kolona te tabele.\n ");
            }

            return niz_OpisKolona;
        }

        /// <summary>
        /// Proveravam da li je ulazni string broj
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static bool StringIsNumber(string s)
        {
            double a;

            // Double.TryParse uses the current culture and accepts signs, decimal and group
            // separators and surrounding spaces, so "-12" and "1.5" can count as numbers; null or
            // empty text gives false.
            if (!Double.TryParse(s, out a))
                return false;
            else
                return true;
        }
        
        /// <summary>
        /// Metoda za racunanje kontrolnog broja po modulu 11 prema istruckiji o bodeima na linkovima:
        /// http://www.nbs.rs/export/sites/NBS_site/documents/propisi/Uputstvo_RacunaJIB.pdf
        /// i http://www.nbs.rs/export/sites/default/internet/latinica/15/15_1.html
        /// </summary>
        /// <param name="broj_str"></param>
        /// <returns></returns>
        public static bool ProveriKontrolniBrMod11(string broj_str, bool onException)
        {
            // Debug.WriteLine calls run only in DEBUG builds; mnozIspis exists only to build this
            // trace text.
            System.Diagnostics.Debug.WriteLine("pocela kontrola");
            try
            {
                int[] broj_int = new int[broj_str.Length];
                // Each character is parsed on its own; a non-digit fails TryParse and is stored as
                // 0, not rejected.
                for (int i = 0; i < broj_str.Length; i++)
                    int.TryParse((broj_str.ToCharArray()[i]).ToString(), out broj_int[i]);

                int[] mod = { 7, 6, 5, 4, 3, 2};//modifikatorski broj u odnosu na poziciju u nizu
                // The last digit is the check digit; an empty string throws
                // IndexOutOfRangeException here and returns onException.
                int kontrolni = broj_int[broj_int.Length - 1]; //kontrolna cifra tj odje kontrolni - poslednji- broj
                int zbir = 0; string mnozIspis = zbir.ToString();
                int j = 0;
                // Weights 7,6,5,4,3,2 are applied from the left and restart after six digits.
                // Example "2234564": 2*7+2*6+3*5+4*4+5*3+6*2 = 84, 84 mod 11 = 7, 11-7 = 4, which
                // matches the last digit, so the result is true.
                for (int i = 0; i < (broj_int.Length - 1); i++, j++)//ne uzima kontrolni u sabiranje
                {
                    if (j == mod.Length) j = 0;
                    System.Diagnostics.Debug.WriteLine("j: " + j + " i :" + i);
                    zbir += broj_int[i] * mod[j];
                    mnozIspis += (" +" + broj_int[i].ToString() + "*" + mod[j].ToString());
                }
                System.Diagnostics.Debug.WriteLine("mnozenje: "+mnozIspis+"\n zbir:"+zbir+" \n k: "+(11-zbir%11).ToString()+"=="+kontrolni);
                int kontr_broj = ((11 - zbir % 11));
                
                // Remainders 0 and 1 give 11 and 10, which are not single digits, so both map to
                // check digit 0; e.g. sum 77 gives 11 and so 0. A one-character input has sum 0
                // and passes only when that character parses to 0.
                if (kontr_broj == 10 || kontr_broj == 11)
                    kontr_broj = 0;

                if (kontrolni != kontr_broj)
                {
                        return false;
                }

                return true;

            }
            catch (Exception)
            {
                // Any exception, including a null broj_str, returns the caller's onException
                // instead of a check result.
                return onException;
            }

        }

        /// <summary>
        /// Metoda za racunanje kontrolnog broja po modulu 11 prema istruckiji o bodeima na linkovima:
        /// http://www.nbs.rs/export/sites/NBS_site/documents/propisi/Uputstvo_RacunaJIB.pdf
        /// i http://www.nbs.rs/export/sites/default/internet/latinica/15/15_1.html
        /// </summary>
        /// <param name="broj_str"></param>
        /// <returns></returns>
        public static bool ProveriKontrolniBrMod11_2(string broj_str, bool onException)
        {
            System.Diagnostics.Debug.WriteLine("pocela kontrola");
            try
            {
                int[] broj_int = new int[broj_str.Length];
                for (int i = 0; i < broj_str.Length; i++)
                    int.TryParse((broj_str.ToCharArray()[i]).ToString(), out broj_int[i]);

                // Same scheme as ProveriKontrolniBrMod11, but the weight cycle is 2,7,6,5,4,3,2
                // and restarts after seven digits.
                int[] mod = { 2,7, 6, 5, 4, 3, 2};//modifikatorski broj u odnosu na poziciju u nizu
                int kontrolni = broj_int[broj_int.Length - 1]; //kontrolna cifra tj odje kontrolni - poslednji- broj
                int zbir = 0; string mnozIspis = zbir.ToString();
                int j = 0;
                for (int i = 0; i < (broj_int.Length - 1); i++, j++)//ne uzima kontrolni u sabiranje
                {
                    if (j == mod.Length) j = 0;
                    System.Diagnostics.Debug.WriteLine("j: " + j + " i :" + i);
                    // Example "10000009": only the first digit counts, 1*2 = 2, 2 mod 11 = 2 and
                    // 11-2 = 9, which matches the last digit.
                    zbir += broj_int[i] * mod[j];
                    mnozIspis += (" +" + broj_int[i].ToString() + "*" + mod[j].ToString());
                }
                System.Diagnostics.Debug.WriteLine("mnozenje: " + mnozIspis + "\n zbir:" + zbir + " \n k: " + (11 - zbir % 11).ToString() + "==" + kontrolni);
                int kontr_broj = ((11 - zbir % 11));
                
                if (kontr_broj == 11 || kontr_broj == 10)
                    kontr_broj = 0;

                if (kontrolni != kontr_broj)
                {
                    return false;
                }

                return true;

            }
            catch (Exception)
            {
                return onException;
            }

        }
        
        /// <summary>
        /// provera algoritma za jib, proverava samo da li je dobar jib a ne da li postoji fizicko lice sa tim jibom
        /// </summary>
        /// <param name="j"></param>
        /// <param name="greskaValidacije"></param>
        /// <returns></returns>
        public static bool jib_validate(string j,ref string greskaValidacije, bool onException)
        {
            // Allowed prefixes: the first two digits from the first list or the first three from
            // the second.
            string[] AU_mestima_prebivalista = new string[] { "42", "43", "44", "45", "46", "47" };
            string[] AK_mestima_prebivalista = new string[] {"494","495","496" };
                
            // Length is checked first so the Substring calls below always have at least three
            // characters; a null j throws here, since there is no catch in this method.
            if (j.Length != 13)
            {
                greskaValidacije = "Validacija JIB-a: dužina nije 13 cifara.";
                System.Diagnostics.Debug.WriteLine("Validacija JIB-a: duzina nije 13 cifara.");
                return false;
            }
            // Only ASCII 0-9 pass; this is stricter than char.IsDigit, which also accepts other
            // Unicode digits.
            if (!j.All(c => c >= '0' && c <= '9'))
            {
                greskaValidacije = "Validacija JIB-a: JIB sadrži nedozvoljene karaktere, dozvoljene su samo cifre 0-9.";
                System.Diagnostics.Debug.WriteLine("Validacija JIB-a: JIB sadrzi nedozvoljene karaktere, dozvoljene su samo cifre 0-9.");
                return false;
            }
   
            // The error text shows the first three characters even when only the two-digit prefix
            // was being checked.
            if ( !AU_mestima_prebivalista.Contains(j.Substring(0, 2)) && !AK_mestima_prebivalista.Contains(j.Substring(0, 3)))
            {
                greskaValidacije = "Validacija JIB-a: JIB ne može počinjati ciframa: " + j.Substring(0, 3);

                return false;
            }
     
            // All twelve leading digits are weighted 7..2 twice over, and the thirteenth is the
            // check digit.
            if ( !(ProveriKontrolniBrMod11(j,onException)) )
            {
                greskaValidacije = "Validacija JIB-a: JIB je neispravan, ne zadovoljava kontrolu po modulu 11.";
                System.Diagnostics.Debug.WriteLine("Validacija JIB-a: JIB je neispravan, ne zadovoljava kontrolu po modulu 11.");
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// vrsi validaciju matbrooja ustanove, fizickog lica i org. dela pravosudnih organa
        /// </summary>
        /// <param name="mb"></param>
        /// <param name="greskaValidacije"></param>
        /// <returns></returns>
        public static bool mb_validate(string mb, ref string greskaValidacije, bool onException)
        {
            if (mb.Length != 8)
            {
                greskaValidacije = "Validacija MB-a: dužina nije 8 cifara; za sedmocifrene MB se dodaje 0 na početku broja.";
                System.Diagnostics.Debug.WriteLine("Validacija MB-a: duzina nije 8 cifara; za sedmocifrene MB se dodaje 0 na pocetku broja.");
                return false;
            }
            if (!mb.All(c => c >= '0' && c <= '9'))
            {
                greskaValidacije = "Validacija MB-a: MB sadrži nedozvoljene karaktere, dozvoljene su samo cifre 0-9.";
                System.Diagnostics.Debug.WriteLine("Validacija MB-a: MB sadrzi nedozvoljene karaktere, dozvoljene su samo cifre 0-9.");
                return false;
            }
            // Eight zeros pass the length and digit checks, so they are rejected on their own.
            if (mb.CompareTo("00000000") == 0)
            {
                greskaValidacije = "Validacija MB-a: nije validna vrednost MB-a.";
                System.Diagnostics.Debug.WriteLine("Validacija MB-a: 00000000 nije validna vrednost MB-a.");
                return false;
            }
            // A leading 0 is only padding, so the weights 7..2 run over the remaining seven
            // characters. Example "01234560": 1*7+2*6+3*5+4*4+5*3+6*2 = 77, check 0, which
            // matches.
            if (mb[0].ToString().CompareTo("0") == 0)
            { //stara kontrolacija
                if (!ProveriKontrolniBrMod11(mb.Substring(1), onException))
                {
                    greskaValidacije = "Validacija MB-a: MB je neispravan, ne zadovoljava kontrolu po modulu 11.";
                    System.Diagnostics.Debug.WriteLine("Validacija MB-a: MB je neispravan, ne zadovoljava kontrolu po modulu 11.");
                    return false;
                }
            }

            // A leading 1 takes the 2,7,6,5,4,3,2 weights over all eight characters, e.g.
            // "10000009" passes.
            if (mb[0].ToString().CompareTo("1") == 0)//nova kontrola
            {
                if (!ProveriKontrolniBrMod11_2(mb, onException))
                {
                    greskaValidacije = "Validacija MB-a: MB je neispravan, ne zadovoljava kontrolu po modulu 11.";
                    System.Diagnostics.Debug.WriteLine("Validacija MB-a: MB je neispravan, ne zadovoljava kontrolu po modulu 11.");
                    return false;
                }
            }
            
            // A first digit from 2 to 9 gets no check-digit test and is accepted after the format
            // checks.
            return true;
        }

        /// <summary>
        /// vrši validaciju broja računa
        /// </summary>
        /// <param name="br_rac"></param>
        /// <param name="greskaValidacije"></param>
        /// <returns></returns>
        public static bool brojRacuna_validate(string br_rac, ref string greskaValidacije, bool onException)
        {
            // Only an upper length bound exists; shorter numbers pass this test, and a null br_rac
            // throws here.
            if (br_rac.Length > 16)
            {
                greskaValidacije = "Validacija broja računa: dužina je veća od 16 cifara. Samo devizni račun i račun posebne namene mogu imati manji broj cifara od 16 u ostalim slučajevima dužina broja računa je tačno 16.";
                System.Diagnostics.Debug.WriteLine("Validacija broja računa: dužina je veća od 16 cifara. Samo devizni račun i račun posebne namene mogu imati manji broj cifara od 16 u ostalim slučajevima dužina broja računa je tačno 16.");
                return false;
            }
            // StringIsNumber parses as a double, so any text it accepts in the current culture
            // passes here, and empty text fails.
            if (!StringIsNumber(br_rac))
            {
                greskaValidacije = "Validacija broja računa: Broj računa sadrži nedozvoljene karaktere, dozvoljene su samo cifre 0-9.";
                System.Diagnostics.Debug.WriteLine("Validacija broja računa: Broj računa sadrži nedozvoljene karaktere, dozvoljene su samo cifre 0-9.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// procedura prebacuje dataTable u xml fajl pogodan za otvaranje u excel-u kao .xls fajl
        /// fileName bi trebao da su tipa (path+"prebacenDt.xls") gde je path = Application.StartupPath
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool WriteDataTable_toXML(DataTable dt, string fileName)
        {
            try
            {
                // The file is opened with append set to false, so an existing file is overwritten;
                // the writer must reach Close for the buffered content to be flushed.
                StreamWriter sw = new StreamWriter(fileName, false, Encoding.GetEncoding("utf-8"));

                sw.WriteLine(@"<?xml version=""1.0""?>"); //U UTF-8

                sw.WriteLine(@"<?mso-application progid=""Excel.Sheet""?>"); //U UTF-8

                sw.WriteLine(@"<Workbook  xmlns:x=""urn:schemas-microsoft-com:office:excel""  xmlns=""urn:schemas-microsoft-com:office:spreadsheet""  xmlns:ss=""urn:schemas-microsoft-com:office:spreadsheet"">");

                //Styles
                sw.WriteLine(@"<Styles> <Style ss:ID=""Default"" ss:Name=""Normal"">  <Alignment ss:Vertical=""Bottom""/>  <Borders/>  <Font/>  <Interior/>  <NumberFormat/>  <Protection/> </Style> <Style ss:ID=""s27"">  <Font x:Family=""Swiss"" ss:Color=""#0000FF"" ss:Bold=""1""/> </Style> <Style ss:ID=""s21"">  <NumberFormat ss:Format=""yyyy\-mm\-dd""/> </Style> <Style ss:ID=""s22"">  <NumberFormat ss:Format=""yyyy\-mm\-dd\hh:mm:ss""/> </Style> <Style ss:ID=""s23"">  <NumberFormat ss:Format=""hh:mm:ss""/> </Style></Styles>");

                // Porta da to bude sve unutar Worksheet i ss:Name je ime radnog lista unutar file-a
                sw.WriteLine(@"<Worksheet ss:Name=""Sheet1"">");

                // A header row comes first, then one row per DataRow, with columns in the table's
                // order.
                sw.WriteLine(@"<ss:Table>");
                //HEADER

                sw.WriteLine(@"<ss:Row>");

                //NAZIVI KOLONA
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    // SecurityElement.Escape replaces the characters &, <, >, quote and apostrophe
                    // with entities so names containing them keep the XML well formed; header
                    // cells use style s27.
                    sw.WriteLine(@"<ss:Cell  ss:StyleID=""s27""><Data ss:Type=""String"">" + System.Security.SecurityElement.Escape(dt.Columns[i].ColumnName) + "</Data></ss:Cell>");
                }
                sw.WriteLine(@"</ss:Row>");

                //DETAILS
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    sw.WriteLine(@"<ss:Row>");
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        // Every value is written as String type from ToString(), so numbers and
                        // dates arrive in Excel as text and DBNull becomes an empty cell.
                        sw.WriteLine(@"<ss:Cell><Data ss:Type=""String"">" + System.Security.SecurityElement.Escape(dt.Rows[i][j].ToString()) + "</Data></ss:Cell>");
                    }
                    sw.WriteLine(@"</ss:Row>");
                }
                sw.WriteLine(@"</ss:Table>");
                sw.WriteLine(@"</Worksheet>");
                sw.WriteLine(@"</Workbook>");
                sw.Close();
            }
            catch (Exception e)
            {
                // Any failure is only written to the debug output, and the caller learns of it
                // through the false result.
                Debug.WriteLine("DataTable to XML/excel " + e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// procedura prebacuje količinu različitih unikatnih vrednosti prosleđene kolone prosleđene tabele
        /// i vraća ih u obliku Int32
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="colName"></param>
        /// <returns></returns>
        public static int CountDistinctDataTableCol_val(DataTable dt, string colName)
        {
            // Distinct compares the boxed values with Equals, so all DBNull cells count as one
            // value; an empty table gives 0, and an unknown colName throws from the row indexer.
            return (dt.AsEnumerable().Select(r => r[colName]).Distinct()).ToArray().Length;
        }

        // PROCEDURE ZA PROVERU VERZIJE APPAS

        /// <summary>
        /// Ispisuje verziju aplikacije kao String u obliku "1.0.0.0"
        /// </summary>
        /// <returns></returns>
        public static string AppVersion()
        {
            // GetExecutingAssembly is the assembly that holds this code, so the version is that
            // assembly's version, in the form major.minor.build.revision.
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// Vraca copyright informaciju iz Assembly informacija
        /// </summary>
        public static string AssemblyCopyright

        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0) return "";

                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        /// <summary>
        /// Vraca copyright i verziju aplikacije kao string
        /// </summary>
        public static string appInfo()
        {
            string st = "";
            st =
            AssemblyCopyright
            + "     Verzija: " + AppVersion()
                + ""
                ;
            return st;
        }

        /// <summary>
        /// Prosleđuje rezultat provere da li je trenutni korisnik administrator
        /// Procedura za proveru da li je aplikacija startovana u administratorskom modu
        /// </summary>
        /// <returns></returns>
        public static bool userIsAdmin()
        {
            try
            {
                // Under UAC, a process that is not elevated runs with a filtered token without the
                // Administrators group, so this returns false even for an administrator account
                // until the program is restarted elevated.
                var user = WindowsIdentity.GetCurrent();
                WindowsPrincipal wp = new WindowsPrincipal(user);
                Debug.WriteLine("id "+user.ImpersonationLevel + " " + user.Name);
                string name = @"BUILTIN\Administrators";
                bool isInRole = wp.IsInRole(name);

                return isInRole;
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Nije moguce odrediti privilegije korisnika. Programska greska u metodi userIsAdmin(). Exception:" + ex.Message);
                // Failing to read the identity is treated as not being an administrator.
                return false;
            }
        }
       
        /// <summary>
        /// Ponovo startuje aplikaciju sa administratorskim privilegijama i gasi trenutnu instancu
        /// </summary>
        public static bool changeUserPermisionToAdmin()
        {
            ProcessStartInfo procInfo = new ProcessStartInfo();
            // The "runas" verb is only honored when UseShellExecute is true; together they make
            // Windows show the elevation prompt. Arguments is left unset, so the new instance
            // starts without command-line arguments.
            procInfo.UseShellExecute = true;
            procInfo.WorkingDirectory = Environment.CurrentDirectory;
            procInfo.FileName = Application.ExecutablePath;
            procInfo.Verb = "runas";

            try
            {
                // If the user declines the prompt, Process.Start throws and the method returns
                // false, leaving the current instance running.
                Process.Start(procInfo);
            }
            catch 
            {
                //znaci da ne može da nove privilegije
                return false;
            }

            // Application.Exit closes the forms and ends the message loops of this instance; the
            // method still returns true to its caller before the loop unwinds.
            Application.Exit();  // Quit itself
            return true;
        }

    }



}
