/*
 * Base type for report controls, built on GeneralDomainObject. It defines the result codes 4000 to
 * 4007 and keeps the business-type parameters (VrstePosla) and loading flags. It also exposes a
 * parameter DataTable taken from the inherited dbResultTable. PozivanjeKontrole gates a run: it
 * checks that the control exists and its parameters were loaded and parsed, then calls the virtual
 * IzvrsenjeKontrole that derived controls override. The static StanjeOperacijeKontrole maps a
 * result code to a description and a flag, and _StanjeOperacije and StanjeOperacije do the same
 * for codes 400 to 403.
 */
using FinansijskiIzvestaji.Logika.ModelADO;
using DataAccess.ADO;
using System.Data;
using GeneralErrorHandler;



namespace FinansijskiIzvestaji.Logika.Kontrole
{
    /// <summary>
    /// Derived controls override InitDbParam, SetTabelaOpsteZavisnostiParametara, ZameniVrednosti
    /// and IzvrsenjeKontrole. The base versions only return neutral defaults.
    /// </summary>
    public class OpstaKontrola : GeneralDomainObject
    {

        

        #region signals

        /// <summary>
        /// 4000 and 4001 both mean the control ran to completion; they differ only in the verdict
        /// on the report.
        /// </summary>
        public const int kontrolaIspravna = 4000; // fi ispravan

        public const int kontrolaNeispravna = 4001; // fi neispravan

        public const int greskaKontrolisanja = 4002; // greška u kontroiisanju: nepostojeća konta,nema barem jedan parametar potreban za kontrolu, parsiranje i sl.

        public const int greskaUzimanjaVrednosti = 4003; // greška uzimanja vrednosti aopa

        public const int greskaPunjenjaParametara = 4004; // greška uzimanja vrsta izvštaja, frekvencija posla, pripadajuće kontrole

        /// <summary>
        /// Returned by PozivanjeKontrole when the business type has no such control.
        /// StanjeOperacijeKontrole gives it the generic unexpected-state text.
        /// </summary>
        public const int kontrolaNePostoji = 4005;

        public const int ne_initOpstiParam = 4006;

        public const int ne_fi_parseOpstiParam = 4007;



        #endregion



        public VrstePosla parametriVrstePosla;
        


        /// <summary>
        /// Starts false and is not set in this class. While it stays false, PozivanjeKontrole
        /// returns greskaPunjenjaParametara without running the control.
        /// </summary>
        public bool uspesnoPunjenjeParametara=false;

        public bool bool_postojiDeoIzvestaja = false;
        public bool bool_postojiKontrolaDeoFi = false;

       

           int vrednostSignala;
            

        /// <summary>
        /// Anyone can read it, but only this class and derived controls can set it.
        /// </summary>
        public int signal
        {
            get { return vrednostSignala; }
            protected set { vrednostSignala = value; }
        }



        DataTable tabelaParametara;
        public DataTable dbParametriIzvrsavanjaKontrole
        {
            get { return tabelaParametara; }
            protected set { tabelaParametara = value; }

        }

        /// <summary>
        /// Creates parametriVrstePosla up front, so PozivanjeKontrole can read its flags on a
        /// freshly built control without meeting null.
        /// </summary>
        public OpstaKontrola() 
        {
            parametriVrstePosla = new VrstePosla();

        }


        /// <summary>
        /// Takes whatever dbResultTable references at the moment of the call. Reassigning
        /// dbResultTable afterwards does not change this property.
        /// </summary>
        public void SetDbParametriIzvrsavanjaKontrole()
        {
            dbParametriIzvrsavanjaKontrole = dbResultTable;
        }

       
  


        /// <summary>
        /// The base version returns 0 and does nothing.
        /// </summary>
        protected virtual int InitDbParam()
        {
            return 0;
        }
        protected virtual bool SetTabelaOpsteZavisnostiParametara(string deoFI)
        { return true; }


        /// <summary>
        /// The base version returns 0 and leaves fi unchanged.
        /// </summary>
        protected virtual int ZameniVrednosti(FinIzvestaj fi)
        { return 0; }
         



        /// <summary>
        /// Metoda proverava da li postoji konkretna kontrola za konkretnu vrstu posla.
        /// Ako postoji i ako su parametri uspešno preuzeti i parsirani, izvršava kontrolu nad izveštajem.
        /// </summary>
        /// <param name="ok"></param>
        /// <param name="fi"></param>
        /// <returns></returns>

        public virtual int PozivanjeKontrole(OpstaKontrola ok, FinIzvestaj fi)
        {

            // Reads the flags from ok, not from this, and runs ok's override. Trace: if
            // bool_postojiKontrola is false, the result is 4005. If it is true but either
            // bool_uspesnoParsiranjeParametara or uspesnoPunjenjeParametara is false, the result
            // is 4004. Otherwise the result is whatever IzvrsenjeKontrole returns.
            if (ok.parametriVrstePosla.bool_postojiKontrola)
            {

                if (ok.parametriVrstePosla.bool_uspesnoParsiranjeParametara == false || ok.uspesnoPunjenjeParametara==false)
                    return greskaPunjenjaParametara;




                int rez = ok.IzvrsenjeKontrole(fi);
                return rez;



                
            }
            else
            {
                return kontrolaNePostoji;
            }
        }




        /// <summary>
        /// The base version returns 0, which StanjeOperacijeKontrole reports as a failed server
        /// connection. A derived control that does not override this method therefore yields that
        /// message.
        /// </summary>
        public virtual int IzvrsenjeKontrole(FinIzvestaj fi)
        {
            return 0;

        
        }



        public static bool StanjeOperacijeKontrole(int rezultat, ref string opis)
        {

            // true means the control produced a verdict, including 4001 for a report that fails
            // it; false means no verdict was reached. Every path assigns opis before returning.
            switch (rezultat)
            {
                case 0:

                    opis = "Neuspešna konekcija na server";
                    return false;

                case 4000:

                    opis = "Izveštaj zadovoljava kontrolu";
                    return true;

                case 4001:


                    opis = "Izveštaj ne zadovoljava kontrolu";
                    return true;

                case 4002:

                    opis = "Došlo je do greške u izvršavanju algoritma kontrole";
                    return false;

                case 4003:

                    opis = "Došlo je do greške prilikom uzimanja vrednosti AOP-a iz izveštaja";
                    return false;

                case 4004:

                    opis = "Došlo je do greške prilikom uzimanja parametara za vršenje kontrole izveštaja iz konkretne parametarske tabele za konkretnu kontrolu.\n\n Neuspesno preuzimanje parametara iz baze ili njihovo  parsiranje";
                    return false;


                case 4006:

                    opis = "Neuspešno vraćanje podataka iz baze.\n\nDošlo je do greške prilikom uzimanja opštih parametara za inicijalizaciju tabele izveštaja i tabele parametara kontrole po vrsti posla - (tabela vrsta_posla)\n\n Pokušajte ponovo kroz kraći period u slučaju da je server nedostupan\n\n Obavestite administartora! ";
                    return false;


                case 4007:
                    opis = "Došlo je do greške prilikom parsiranja parametara,  za određivanje strukture izveštaja prema vrsti posla ili za određivanje operacija kontrole\n\n Proveriti da li su u bazi parametri uneseni u ispravnom formatu\n\n Obavestite administratora! ";
                    return false;

                        

                case 4005:

                    // 4005 leaves the switch and falls through to the same generic
                    // unexpected-state text and false result as default.
                    break;



                default:


                    opis = "Nepredvidjeno stanje operacije vršenja kontrole \n metoda na osnovu preosledjenog signala nakon izvrsenja kontrole odredjuje rezultat kontrole \n\nObradjeni slucajevi su fi ispravan, fi neispravan, greska u algoritmu kontrole, greska uzimanja vrednosti i greska uzimanja parametara\n\n neobradjeni rezultatima vrednost: " + rezultat;
                    return false;


            }


            opis = "Nepredvidjeno stanje operacije vršenja kontrole \n metoda na osnovu preosledjenog signala nakon izvrsenja kontrole odredjuje rezultat kontrole \n\nObradjeni slucajevi su fi ispravan, fi neispravan, greska u algoritmu kontrole, greska uzimanja vrednosti i greska uzimanja parametara\n\n neobradjeni rezultatima vrednost: " + rezultat;
            return false;

        }


        /// <summary>
        /// Na osnovu prosledjenog signala- rezultata operacije metoda određuje ostvarenost istog i daje opis stanja operacije koji se izlistava u prezentacionom sloju.
        /// </summary>
        /// <param name="signal"></param>
        /// <returns></returns>
        public static bool _StanjeOperacije(int signal)
        {
            {
                // 400 and 402 return true. 401 logs its description on OperationErrorStack and
                // returns false. 403 and every other value return false silently.
                switch (signal)
                {

                    case 400:

                        return true;

                    case 401:

                        OperationErrorStack.AddError("    *signal " + signal + ": OpstaKontrola- InicijalizujParametreKontrola-Neuspešno izvršavanje!\n    Opis metode: vrši operacije potrebne za punjenje statičke promenljive tabele vrste_posla koja sadrži parametre prema kojima se odredjuju tabele kontrola, tabele izveštaja i definicije strukture izveštaja ako već nije napunjena jer se inicijalizuje samo jednom pošto sadrži konstantne vrednosti.\n        Nakon provere da li je napunjena statička tabela parametara i njenog eventualnog punjena, na osnovu prosleđenog perioda i vrste posla uzima parametre za konkretan izveštaj i kontrole. Takođe se ovde vrši provera da li su period i šifra vrste posla jednaki prethodnim, ako jesu koriste se stari parametri. ");

                        return false;

                    case 402:

                        return true;

                    case 403:

                        return false;



                    default:

                        return false;


                }
 

            }
        }


        /// <summary>
        /// Metoda na osnovu prosledjenog stanja operacije vraća status konkretne operacije
        /// </summary>
        /// <param name="signal"></param>
        /// <returns></returns>
        public static bool StanjeOperacije(int signal)
        {
            // Gives the same verdicts as _StanjeOperacije but never writes to OperationErrorStack.
            switch (signal)
            {


                case (400): return true;

                case (401): return false;

                case (402): return true;

                case (403): return false;

                default: return false;


            }

        }





    }
}
