/*
 * Static controller layer between the presentation and the financial report system operations (the
 * So* classes). Each public method passes its arguments, together with the shared static
 * dataProvider and connectionString, to one system operation and gets back an integer signal. A
 * raw signal of 11 is returned as 0. Any other signal is judged by that operation's own
 * _stanjeOperacije: the method returns an even code from 100 to 134 when the check accepts it and
 * the next odd code when it rejects it. _StanjeOperacije turns these codes back into a success
 * flag and logs a description on OperationErrorStack for each failure code it knows.
 */
using FinansijskiIzvestaji.Logika.ModelADO;
using System.Diagnostics;
using DataAccess.ADO;
using FinansijskiIzvestaji.Logika.SoADO;
using GeneralErrorHandler;
using FinansijskiIzvestaji.Logika.Kontrole;


namespace FinansijskiIzvestaji.Logika.Controllers
{
    /// <summary>
    /// Holds no instance state. Every member is static, so all callers share one provider type and
    /// one connection string.
    /// </summary>
    public class ObradaFiALControler
    {

        /// <summary>
        /// Pokretanje sistemske operacije za vraćanje podataka za popunjavanje forma kontrole.
        /// </summary>
        ///<returns > signal drugim domenskim komponentama.</returns>
        public static int NapuniFormuKontrola(IzvestajniPeriod periodi, FinIzvestaj obveznici, UserObrada korisnik)
        {

            // The objects are passed to the operation by reference, so any data it loads reaches
            // the caller through them; the int only carries the state of the operation.
            int signal = SoNapuniFormuKontrola.NapuniFormuKontrola(periodi, obveznici,korisnik,dataProvider,connectionString);

            // Worked example: signal 11 returns 0. Any other signal returns 122 if
            // SoNapuniFormuKontrola._stanjeOperacije accepts it, otherwise 123.
            // _StanjeOperacije(122) is then true, while _StanjeOperacije(123) logs the
            // form-filling error and is false.
            if (signal == 11)
                return 0;
            else if(!SoNapuniFormuKontrola._stanjeOperacije(signal))
                return 123;
            else
                return 122;
        }

        /// <summary>
        /// Same pattern as NapuniFormuKontrola: 0 for signal 11, 124 for an accepted state and 125
        /// for a rejected one.
        /// </summary>
        public static int PretraziObveznike(FinIzvestaj obveznici, UserObrada korisnik)
        {

            // obveznici and korisnik go to the search operation by reference, so the search
            // results reach the caller through them, not through the return value.
            int signal = SoPretraziObveznike.PretraziObveznike(obveznici, korisnik, dataProvider, connectionString);

            // vratiti signal

            if (signal == 11)
                return 0;
            else if (!SoPretraziObveznike._stanjeOperacije(signal))
                return 125;
            else
                return 124;

        }

        /// <summary>
        /// The provider and connection are not passed as arguments here. They are attached to the
        /// report object, because SoVratiIzvestaj.VratiIzvestaj takes only fi.
        /// </summary>
        public static int VratiIzvestaj(FinIzvestaj fi)
        {
            // A new factory is built on every call from the shared provider type, and it
            // overwrites any factory fi already held.
            fi.dbFactory = DBFactory.CreateDBFactory(dataProvider);
            fi.connectionString = connectionString;

            // Codes: 0 for signal 11, 126 when SoVratiIzvestaj accepts the signal, 127 when it
            // rejects it.
            int signal = SoVratiIzvestaj.VratiIzvestaj(fi);


            // vratiti signal
            if (signal == 11)
                return 0;
            else if (!SoVratiIzvestaj._stanjeOperacije(signal))
                return 127;
            else
                return 126;
        }

        /// <summary>
        /// Passes k to SoInicijalizujKorisnika with the shared settings. Codes: 0 for signal 11,
        /// 120 for an accepted state, 121 for a rejected one.
        /// </summary>
        public static int InicijalizujKorisnika(UserObrada k)
        {

            int signal = SoInicijalizujKorisnika.InicijalizujKorisnika(k,dataProvider,connectionString);

            if (signal == 11)
                return 0;
            else if (!SoInicijalizujKorisnika._stanjeOperacije(signal))
                return 121;
            else
                return 120;
        }





        /// <summary>
        /// Pokretanje sistemske operacije za za omogućavanje pristupa izmeni izveštaja od strane korisnika.
        /// Ova operacija pokreće sistemske operacije za: 
        /// -zaključavanje izveštaja(omogućavanje pristupa jednom korisniku ),
        /// -priprema izveštaja za izmenu(promena stanja izmene u polju eksternog izveštaja u bazi podataka),
        /// -vraćanje poslednjeg sačuvanog izveštaja iz baze.
        /// </summary>
        ///<returns> signal stanja izvršavanja operacije</returns>
        public static int ZapocniIspravku(FinIzvestaj fi, UserObrada k)
        {
            // Only the factory is attached to fi here. The provider type and connection string are
            // also handed to the operation directly as arguments.
            fi.dbFactory = DBFactory.CreateDBFactory(dataProvider);

            int signal = SoZapocniIspravku.ZapocniIspravku(fi, k, dataProvider, connectionString);

             // Codes: 0 for signal 11, 102 for an accepted state, 103 for a rejected one.
             if (signal == 11)
                return 0;
             else if (!SoZapocniIspravku._stanjeOperacije(signal))
                return 103;
            else
                return 102;

        }

        /// <summary>
        /// Pokretanje sistemske operacije za za čuvanje podataka iz izveštaja.
        /// </summary>
        ///<returns> signal stanja izvršavanja operacije</returns>
        public static int SacuvajIspravkuIzvestaja(FinIzvestaj fi)
        {
            // SoSacuvajIzmenuIzvestaja receives only fi, so the factory is put on fi before the
            // call. fi.connectionString is not assigned here, so fi keeps whatever value was set
            // earlier, for example by VratiIzvestaj.
            fi.dbFactory = DBFactory.CreateDBFactory(dataProvider);

            // Codes: 0 for signal 11, 106 for an accepted state, 107 for a rejected one.
            int signal = SoSacuvajIzmenuIzvestaja.SacuvajIzmenuIzvestaja(fi);

            // vratiti signal

            if (signal == 11)
                return 0;
            else if (!SoSacuvajIzmenuIzvestaja._stanjeOperacije(signal))
                return 107;
            else
                return 106;
           
        }


        /// <summary>
        /// Pokretanje sistemske operacije za označavanje kraja ispravke izveštaja.
        /// Sistemska operacija bira izvestaje podobne za završnu kontrolu. 
        /// Ova operacija pokreće sistemske operacije za:
        /// -završnu kontrolu izveštaja, 
        /// -ažuriranje stanja izveštaja u registru, 
        /// -otključavanje izveštaja nakon izvršene kontrole.
        /// </summary>
        ///<returns> signal stanja izvršavanja operacije</returns>
        public static int ZavrsiIspravku(FinIzvestaj fi)
        {

  
             // fi.dbFactory is left untouched; the provider and connection are passed to the
             // operation directly. Codes: 0, 110 or 111.
             int signal=SoZavrsiIspravku.ZavrsiIspravku(fi, dataProvider, connectionString);

            // vratiti signal

             if (signal == 11)
                 return 0;
             else if (!SoZavrsiIspravku._stanjeOperacije(signal))
                 return 111;
             else
                 return 110;
        }


        /// <summary>
        /// Delegates to SoVratiObveznikaPoProtokolu with the shared settings. Codes: 0 for signal
        /// 11, 132 for an accepted state, 133 for a rejected one.
        /// </summary>
        public static int VratiObveznika(FinIzvestaj fi)
        {

             int signal=SoVratiObveznikaPoProtokolu.VratiObveznikaPoProtokolu(fi, dataProvider, connectionString);

            if (signal == 11)
                return 0;
                else
            {
                // Writes the raw non-11 signal to debug output. Debug.WriteLine is conditional on
                // the DEBUG symbol, so release builds drop this line.
                Debug.WriteLine("aaaaaa "+signal);
                if (!SoVratiObveznikaPoProtokolu._stanjeOperacije(signal))
                    return 133;
                else
                    return 132;
                
            }
           
        }



        /// <summary>
        /// Pokretanje sistemske operacije za prekid ispravke izveštaja.
        /// Ova operacija pokreće sistemske operacije za:
        /// -otključavanje izveštaja nakon završetka ispravke izveštaja.
        /// </summary>
        ///<returns > signal- kod svih mogućnosti stanja izvršavanja operacije. </returns>
        public static int OtkljucajIzvestaj(FinIzvestaj zakljucaniIzvestaj, UserObrada korisnik)
        {

            // Codes: 0 for signal 11, 108 for an accepted state, 109 for a rejected one.
            int signal = SoOtkljucajIzvestaj.OtkljucajIzvestaj(zakljucaniIzvestaj, korisnik, dataProvider, connectionString);


            // return signal
            if (signal == 11)
                return 0;
            else if (!SoOtkljucajIzvestaj._stanjeOperacije(signal))
                return 109;
            else
                return 108;

        }



        /// <summary>
        /// Runs SoInitStaticParamIfNot with the shared settings; it takes no object argument.
        /// Codes: 0, 100 or 101.
        /// </summary>
        public static int InitStaticParamIfNot()
        {

            int signal = SoInitStaticParamIfNot.InitStaticParamIfNot(dataProvider, connectionString);

            //vratiti signal
                 if (signal == 11)
                return 0;
            else if (!SoInitStaticParamIfNot._stanjeOperacije(signal))
                 return 101;
            else
                 return 100;



        }




        /// <summary>
        /// Takes no object argument and returns only a code: 0, 130 or 131.
        /// </summary>
        public static int InicijalizujStatickeParametreObveznik()
        {

            int signal = SoInicijalizujStatickeParametreObveznik.InicijalizujStatickeParametreObveznik( dataProvider, connectionString);

            //vratiti signal
            if (signal == 11)
                return 0;
            else if (!SoInicijalizujStatickeParametreObveznik._stanjeOperacije(signal))
                return 131;
            else
                return 130;
        }


        /// <summary>
        /// Unlike every other method here, it ignores the shared provider and connection string and
        /// reads the code list over OleDb, using a fixed ACE connection string to a local Access
        /// database file. Codes: 0, 128 or 129.
        /// </summary>
        public static int VratiSifrarnik_oledb(Sifrarnik sifrarnik)
        {

            int signal = SoVratiSifrarnik.VratiSifrarnik(sifrarnik, DBFactory.DataProviderType.OleDb, "Provider=Microsoft.ACE.OLEDB.12.0;data source=C:\\Access\\Imenik preduzeca_2010.accdb;Persist Security Info=False;");

            //vratiti signal
            if (signal == 11)
                return 0;
            else if (!SoVratiSifrarnik._stanjeOperacije(signal))
                return 129;
            else
                return 128;
        }

        /// <summary>
        /// Same operation as VratiSifrarnik_oledb but with the shared settings. It has its own
        /// codes, 134 and 135, so callers and the error log can tell the two sources apart.
        /// </summary>
        public static int VratiSifrarnik(Sifrarnik sifrarnik)
        {

            int signal = SoVratiSifrarnik.VratiSifrarnik(sifrarnik, dataProvider, connectionString);

            //vratiti signal
            if (signal == 11)
                return 0;
            else if (!SoVratiSifrarnik._stanjeOperacije(signal))
                return 135;
            else
                return 134;
        }


        public static int InicijalizujParametreVrstePosla()
        {


            // Called with no object argument, so nothing it loads comes back through this method;
            // the caller gets only 0, 112 or 113.
            int signal = SoVratiVrstePosla.VratiVrstePosla(dataProvider, connectionString);
            // vratiti signal

            if (signal == 11)
                return 0;
            else if (!SoVratiVrstePosla._stanjeOperacije(signal))
                return 113;
            else
                return 112;
        }

        /// <summary>
        /// Passes k to SoVratiParamKP.VratiParametre. Codes: 0, 114 or 115.
        /// </summary>
        public static int InicijalizujParametreKontrolePopunjenosti(KontrolaPopunjenosti k)
        {

            int signal = SoVratiParamKP.VratiParametre(k, dataProvider, connectionString);

            if (signal == 11)
                return 0;
            else if (!SoVratiParamKP._stanjeOperacije(signal))
                return 115;
            else
                return 114;
        }

        /// <summary>
        /// Passes k to SoVratiParamLK.VratiParametre. Codes: 0, 116 or 117.
        /// </summary>
        public static int InicijalizujParametreLogickeKontrole(LogickaKontrola k)
        {

            int signal = SoVratiParamLK.VratiParametre(k, dataProvider, connectionString);

            if (signal == 11)
                return 0;
            else if (!SoVratiParamLK._stanjeOperacije(signal))
                return 117;
            else
                return 116;
        }


        /// <summary>
        /// The racunska kontrola parameters are loaded through VratiAope into rk. Codes: 0, 118 or
        /// 119.
        /// </summary>
        public static int InicijalizujParametreRacunskeKontrole(RacunskaKontrola rk)
        {
            int signal = SoVratiParametreRacunskeKontrole.VratiAope(rk, dataProvider, connectionString);

            if (signal == 11)
                return 0;
            else if (!SoVratiParametreRacunskeKontrole._stanjeOperacije(signal))
                return 119;
            else
                return 118;
        }


        /// <summary>
        /// Na osnovu prosledjenog signala metoda definiše svako stanje operacije i predstavlja opis istog. Prikazuje se msgbox u prezentacionom sloju.
        /// </summary>
        /// <param name="signal"></param>
        /// <returns> odredjuje rezultat operacije: ostvaren ili nije</returns>
        public static bool _StanjeOperacije(int signal)
        {


            // Even codes from 100 to 136 are successes and return true without logging. Odd codes
            // from 101 to 137 push a message naming the failed controller method onto
            // OperationErrorStack and return false. This differs from each operation's lowercase
            // _stanjeOperacije, which judges the raw signal.
            switch (signal)
            {

                // 0 is what every method above returns for raw signal 11, so a call whose
                // operation reported 11 is logged here as a failed connection and counted as
                // failed.
                case 0:


                    OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- Neuspešna konekcija.\n");

                    return false;

                case 100:

                    return true;


                case 101:

                    OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- Metoda InitStaticParamIfNot()-Neuspešno izvršavanje!\n    Opis metode: poziva sistemske operacije za punjenje parametarskih statičkih promenljivih.\n ");

                    return false;

                case 102:

                    return true;

                case 103:

                    OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- Metoda ZapocniIspravku()-Neuspešno izvršavanje!\n    Opis metode: poziva sistemske operacije zadužene za omogućavanje pristupa izmeni izveštaja od strane korisnika- zaključavanje, promenu stanja unosa, vraćanje najnovijeg izveštaja.\n ");
                    return false;

                case 104:

                    return true;
                
                case 105:

                    OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- Metoda ZakljucajIzvestaj()-Neuspešno izvršavanje!\n    Opis metode: poziva sistemske operacije zadužene za omogućavanje pristupa izmeni izveštaja od strane korisnika- zaključavanje, vraćanje najnovijeg izveštaja.\n ");
                    

                    return false;

                case 106:

                    return true;


                case 107:
                    OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- Metoda SacuvajIspravkuIzvestaja()- Neuspešno izvršavanje!\n    Opis metode: poziva sistemske operacije zadužene za označavanje kraja ispravke izveštaja- čuvanje izmena, završna kontrola, ažuriranje stanja izveštaja, otključavanje.\n");

                    return false;

                case 108:

                    return true;



                case 109:
                    OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- Metoda OtkljucajIzvestaj()- Neuspešno izvršavanje!\n    Opis metode: poziva sistemske operacije zadužene za otključavanje izveštaja- omogućavanje pristupa izveštaju od strane drugog korisnika. \n  ");

                    return false;

                case 110:

                    return true;

                case 111:

                    OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- Metoda ZavrsiIspravku()- Neuspešno izvršavanje!\n    Opis metode: poziva sistemske operacije zadužene za ažuriranje stanja izveštaja u Registru na kraju ispravke- promena stanja unosa i ispravnosti izveštaja, otključavanje.\n");

                    return false;

                case 112:
                    return true;

                case 113:

                    OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- InicijalizujParametreVrstePosla()- Neuspešno izvršavanje!\n    Opis metode: poziva sistemske operacije zadužene za preuzimanje opštih parametara svih izveštaja i parametara svih kontrola.\n");
                    
                    return false;

                case 114:
                    return true;

                case 115:
                    OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- InicijalizujParametreKontrolePopunjenosti()- Neuspešno izvršavanje!\n    Opis metode: poziva sistemske operacije zadužene za preuzimanje parametara koji definišu operacije kontrole poopunjenosti.\n");

                    return false;

                case 116:
                    return true;

                case 117:

                    OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- InicijalizujParametreLogickeKontrole()- Neuspešno izvršavanje!\n    Opis metode: poziva sistemske operacije zadužene za preuzimanje parametara koji definišu operacije logičke kontrole.\n");

                    return false;

                case 118:
                    return true;

                case 119:

                    OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- InicijalizujParametreRacunskeKontrole()- Neuspešno izvršavanje!\n    Opis metode: poziva sistemske operacije zadužene za preuzimanje parametara koji definišu operacije računske kontrole.\n");

                    return false;

                case 120:
                    return true;

                case 121:

                    OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- InicijalizujKorisnika()- Neuspešno izvršavanje!\n    Opis metode: poziva sistemske operacije potrebne za vraćanje podataka iz baze o ulogovanom korisniku na osnovu prosleđenog ID-a korisnika.\n");

                    return false;

                case 122:

                    return true;

                case 123:
                    OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- NapuniFormuKontrola()- Neuspešno izvršavanje!\n    Opis metode: Poziva sistemske operacije potrebne za vraćanje podataka iz baze kojima se puni forma kontrole (vrste perioda, vrste izveštaja, stanja izveštaja, tabela obveznika..)\n");

                    return false;

                case 124:
                    return true;

                case 125:
                    OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- PretraziObveznike()- Neuspešno izvršavanje!\n    Opis metode: Poziva sistemske operacije potrebne za vraćanje podataka koji su rezultat pretrage obveznika u Registru. \n");

                    return false;

                case 126:
                    return true;

                case 127:
                    OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- VratiIzvestaj()- Neuspešno izvršavanje!\n    Opis metode: Poziva sistemske operacije potrebne za preuzimanje finansijskog izveštaja iz baze Registra. \n");

                    return false;


                case 128:
                    return true;

                case 129:
                    OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- VratiSifrarnik_oledb()- Neuspešno izvršavanje!\n    Opis metode: Poziva sistemske operacije potrebne za preuzimanje šifrarnika iz lokalne baze. \n");

                    return false;


                case 130:
                    return true;

                case 131:
                    OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- InicijalizujStatickeParametreObveznik()- Neuspešno izvršavanje!\n    Opis metode: Poziva sistemske operacije potrebne za inicijalizivanje statičkih promenljiv koje cuvaju parametre potrebne za validaciju i određivanje strukture izveštaja. \n");

                    return false;

                case 132:
                    return true;

                case 133:
                    OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- VratiObveznika()- Neuspešno izvršavanje!\n    Opis metode: Poziva sistemske operacije potrebne za preuzimanje osnovnih podataka o obvezniku iz baze Registra. \n");

                    return false;


                case 134:
                    return true;

                case 135:

                    OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- VratiSifrarnik()- Neuspešno izvršavanje!\n    Opis metode: Poziva sistemske operacije potrebne za preuzimanje šifrarnika iz baze. \n");

                    return false;

                case 136:
                    return true;

                case 137:

                    OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- VratiSemuAopa()- Neuspešno izvršavanje!\n    Opis metode: Poziva sistemske operacije potrebne za preuzimanje šeme AOP-a iz baze. \n");

                    return false;


            }
                // Any code not listed, including negative values and anything above 137, returns
                // false without adding an error, so no description reaches the presentation layer.
                return false;

            


        }


        /// <summary>
        /// Shared by every method except VratiSifrarnik_oledb. It is protected, so derived
        /// controllers can read or replace it.
        /// </summary>
        protected static DBFactory.DataProviderType dataProvider = DBFactory.DataProviderType.SqlServer;

        /// <summary>
        /// Read from Postavke.ConnectionString when the class is first initialised. A later change
        /// to Postavke.ConnectionString does not reach this field unless the field is reassigned.
        /// </summary>
        protected static string connectionString = Postavke.ConnectionString;
    }
}
