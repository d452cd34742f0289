using System;
using System.Linq;
using System.Windows.Forms;

namespace FAKTURA_FI
{
    public class Funkcije
    {
        public static bool StringIsNumber(string s)
        {
            double result;
            // The result follows double.TryParse under the current culture's number format.
            if (!double.TryParse(s, out result)) return false;
            return true;
        }

        /// <summary>
        /// The last character is the check digit. The sum of the other digits times their weights
        /// gives remainder r mod 11, and the expected digit is 11 - r. For example, "1230" gives
        /// 1*7 + 2*6 + 3*5 = 34; 34 % 11 = 1; 11 - 1 = 10, which maps to 0 and matches the last
        /// digit, so the result is true.
        /// </summary>
        public static bool ProveriKontrolniBrMod11(string broj_str, bool onException)
        {
            try
            {
                int[] broj_niz = new int[broj_str.Length];

                for (int i = 0; i < broj_str.Length; i++)
                    int.TryParse(broj_str.ToCharArray()[i].ToString(), out broj_niz[i]);

                int[] multip = { 7, 6, 5, 4, 3, 2 };
                int last_digit = broj_niz[broj_niz.Length - 1];
                int suma = 0;

                for (int i = 0, j = 0; i < broj_niz.Length - 1; i++, j++)
                {
                    // Resetting j makes the weights repeat every six positions, so a 13-digit JIB
                    // runs through the sequence twice.
                    if (j == multip.Length) j = 0;

                    suma += broj_niz[i] * multip[j];
                }
                int mod_num = 11 - suma % 11;
                // A remainder of 0 gives 11 and a remainder of 1 gives 10; both become check digit
                // 0.
                if (mod_num == 10 || mod_num == 11) mod_num = 0;

                

                if (last_digit != mod_num) return false;

                return true;
            }
            catch (Exception ex)
            {

                // An empty string fails when the last digit is indexed, and the caller's
                // onException value is returned instead.
                return(onException);
            }
        }

        public static bool ProveriKontrolniBrMod11_2(string broj_str, bool onException)
        {
            try
            {
                int[] broj_niz = new int[broj_str.Length];

                for (int i = 0; i < broj_str.Length; i++)
                    int.TryParse(broj_str.ToCharArray()[i].ToString(), out broj_niz[i]);

                // Same algorithm as ProveriKontrolniBrMod11 with a different weight list; for an
                // 8-digit MB the seven leading digits take each weight once.
                int[] multip = { 2,7, 6, 5, 4, 3, 2 };
                int last_digit = broj_niz[broj_niz.Length - 1];
                int suma = 0;

                for (int i = 0, j = 0; i < broj_niz.Length - 1; i++, j++)
                {
                    if (j == multip.Length) j = 0;

                    suma += broj_niz[i] * multip[j];
                }
                int mod_num = 11 - suma % 11;
                if (mod_num == 10 || mod_num == 11) mod_num = 0;



                if (last_digit != mod_num) return false;

                return true;
            }
            catch (Exception ex)
            {

                return (onException);
            }
        }

        public static bool jib_validate(string j, ref string greskaValidacije, bool onException)
        {
            // A JIB is accepted if it starts with a two-digit prefix from prefiksi2 or a
            // three-digit prefix from prefiksi3.
            string[] prefiksi2 = { "42", "43", "44", "45", "46", "47" };
            string[] prefiksi3 = { "494", "495", "496", "497" };
            // The length check runs first, so the Substring calls below always have at least three
            // characters.
            if (j.Length != 13)
            {
                greskaValidacije = "Validacija JIB-a: dužina nije 13 cifara.";
                return false;
            }
            if (!j.All(c => c >= '0' && c <= '9'))
            {
                greskaValidacije = "Validacija JIB-a: JIB sadrži nedozvoljene karaktere, dozvoljene su samo cifre 0-9.";
                return false;
            }

            if (!prefiksi2.Contains(j.Substring(0, 2)) &&
                !prefiksi3.Contains(j.Substring(0, 3)))
            {
                // The message shows the first three digits, even when the two-digit rule was the
                // one that failed.
                greskaValidacije = string.Concat("Validacija JIB-a: JIB ne može počinjati ciframa: ", j.Substring(0, 3));
                return false;
            }

            if (!FAKTURA_FI.Funkcije.ProveriKontrolniBrMod11(j, onException))
            {
                greskaValidacije = "Validacija JIB-a: JIB je neispravan, ne zadovoljava kontrolu po modulu 11.";
                return false;
            }

            return true;
        }

        public static bool mb_validate(string mb, ref string greskaValidacije, bool onException)
        {
            if (mb.Length != 8)
            {
                greskaValidacije = "Validacija MB-a: dužina nije 8 cifara; za sedmocifrene MB se dodaje 0 na početku broja.";
                return false;
            }
            if (!mb.All(c => c >= '0' && c <= '9'))
            {
                greskaValidacije = "Validacija MB-a: MB sadrži nedozvoljene karaktere, dozvoljene su samo cifre 0-9.";
                return false;
            }

            // Without this test the all-zero value would pass: seven zeros give sum 0 and expected
            // digit 0, which matches.
            if(mb.CompareTo(("00000000"))==0)
            {
                greskaValidacije = "Validacija MB-a: 00000000 nije validna vrednost MB-a.";
                return false;
            }
            // A leading 0 pads a seven-digit MB, so only the remaining seven characters are
            // checked with the 7..2 weights.
            if (mb[0].ToString().CompareTo("0") == 0)
            {
                if (!FAKTURA_FI.Funkcije.ProveriKontrolniBrMod11(mb.Substring(1), onException))
                {
                    greskaValidacije = "Validacija MB-a: MB je neispravan, ne zadovoljava kontrolu po modulu 11.";
                    return false;
                }
            }
            // A leading 1 checks all eight digits with the second weight list; MBs starting with
            // 2-9 skip the check-digit test.
            if (mb[0].ToString().CompareTo("1") == 0)
            {
                if (!FAKTURA_FI.Funkcije.ProveriKontrolniBrMod11_2(mb, onException))
                {
                    greskaValidacije = "Validacija MB-a: MB je neispravan, ne zadovoljava kontrolu po modulu 11.";
                    return false;
                }
            }

            return true;
        }

        public static bool brojRacuna_validate(string br_rac, ref string greskaValidacije, bool onException)
        {
            // Only an upper bound is enforced, so shorter numbers pass this step.
            if (br_rac.Length > 16)
            {
                greskaValidacije = "Validacija broja računa: dužina je veća od 16 cifara. Samo devizni račun i račun posebne namene mogu imati manji broj cifara od 16 u ostalim slučajevima dužina broja računa je tačno 16.";
                return false;
            }
            if (!StringIsNumber(br_rac))
            {
                greskaValidacije = "Validacija broja računa: Broj računa sadrži nedozvoljene karaktere, dozvoljene su samo cifre 0-9.";
                return false;
            }

            return true;
        }

        public static string AppVersion()
        {
            return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        public static string AssemblyName()
        {
            return System.Reflection.Assembly.GetExecutingAssembly().GetName().ToString();
        }

        public static string AssemblyCopyright
        {
            get
            {
                object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((System.Reflection.AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        public static string appInfo()
        {
            string info = "";
            info = AssemblyCopyright + "     Verzija: " + AppVersion();
            return info;
        }

        public static string Verzija()
        {
            string info = "";
            info =  AppVersion();
            return info;
        }
    }
}
