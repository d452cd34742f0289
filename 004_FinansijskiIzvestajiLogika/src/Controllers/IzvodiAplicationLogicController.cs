/*
 * Wraps database operations for financial report entry behind integer status codes, using the
 * MySQL provider and the connection string held in this class. Each public method calls one So
 * operation and maps the result to a code. So signal 11 becomes 0. A failed operation state
 * becomes a method-specific odd three-digit or four-digit code. Success becomes an even code.
 * _StanjeOperacije turns such a code into true or false, and for the failure codes it knows it
 * pushes a description onto GeneralErrorHandler.OperationErrorStack.
 * InicijalizujIzvestajZaUnosPoProtokolu chains two operations on one object: it first loads the
 * obveznik by protocol and only then loads the report.
 */
using System;
using DataAccess.ADO;
using FinansijskiIzvestaji.Logika.SoADO;
using FinansijskiIzvestaji.Logika.ModelADO;

namespace FinansijskiIzvestaji.Logika.Controllers
{
    /// <summary>
    /// The members shown here are all static, and the class keeps its own provider and connection
    /// string instead of taking them from callers.
    /// </summary>
    public class IzvodiAplicationLogicController:ObradaFiALControler
    {
        //KLIJENT//
        private static DBFactory.DataProviderType dataProvider = DBFactory.DataProviderType.MySql;
        /// <summary>
        /// A static initializer reads this once, when the class is first initialized, so a later
        /// change to Postavke.ConnectionString is not seen here. Because the field is protected
        /// static, derived controllers share the same value.
        /// </summary>
        protected static string connectionString = Postavke.ConnectionString;

        // statička metoda koja popunjava statičke parametre vrste izveštaja, vrste posla i šeme izveštaja u FI Logic
        // zanemaruje već popunjene static parametre
        public static int InicijalizujStatickeParametreZaPopunjavanjeObrazaca()
        {
            // Signal 11 is tested before the So class's own state check, so it gives 0 rather than
            // 101. Example: 11 gives 0, a signal that _stanjeOperacije rejects gives 101, and any
            // other signal gives 100.
            int signal = SoInitStaticParamZaPopunjavanjeObrazacaFI.InitStaticParamIfNot_PopunjavanjeObrasca(dataProvider, connectionString);
            if (signal == 11 ) return 0;// nisu dozvoljeni operacija

            if (!SoInitStaticParamZaPopunjavanjeObrazacaFI._stanjeOperacije(signal))
                return 101; 

            // 100 is this method's success code in _StanjeOperacije. 101 is its paired failure
            // code, which reports the InitStaticParamIfNot() message.
            return 100;
        }
        

        // metoda koja popunjava vrednosti u šifrarniku u FI logici
        // šifrarnik predstavlja set šifri obveznika kojima je dozvoljeno popunjavanje prosleđenog izveštaja
        // šifrarnik obuhvata i pravna lica i fizička lica 
        // šifrarnici baratanje "datapopunjeni" atributom 
        // atribut postavljen na false označava da podaci nisu preuzeti iz baze tako da nisu popunjeni
        public static int VratiSifrarnik(Sifrarnik sifrarnik)
        {
            // The Sifrarnik object is passed to the So operation along with the provider and
            // connection string. The outcome comes back only as a code.
            int signal = SoVratiSifrarnik.VratiSifrarnik(sifrarnik, dataProvider, connectionString);

            if (signal == 11)
            { 
                return 0;//nisu dozvoljene operacije 
            }

            // Codes 134 and 135 form a pair. _StanjeOperacije(134) returns true, while
            // _StanjeOperacije(135) adds the VratiSifrarnik() failure text and returns false.
            if (!SoVratiSifrarnik._stanjeOperacije(signal)) return 135; 

           return 134; 

        }

        
               
        // metoda koja vraća semu tj. predefnisanu strukturu i podatke o aop-ima 
        public static int VratiSemuAopa(FinansijskiIzvestaji.Logika.ModelADO.Aop aop)
        {
            // Uses the same mapping as VratiSifrarnik with the pair 136/137. In _StanjeOperacije,
            // 137 is described as a failure to load the AOP scheme.
            int signal = SoVratiSemuAopa.VratiSemuAopa(aop, dataProvider, connectionString);
            if (signal == 11)
            { 
                return 0;// nisu dozvoljene operacije 
            }

            if (!SoVratiSemuAopa._stanjeOperacije(signal)) return 137;

            return 136;

        }

        // metoda vraca obveznika iz baze na osnovu protokola
        public static int InicijalizujIzvestajZaUnosPoProtokolu(FinansijskiIzvestaji.Logika.ModelADO.FinIzvestaj fi)
        {
            // A null or empty protocol returns 1270 before any factory is created or the database
            // is used. 1270 has no case in _StanjeOperacije, so it evaluates to false there and
            // adds no message.
            if (String.IsNullOrEmpty(fi.obveznik.protokol)) return 1270;

            // The obveznik gets its own factory for the configured provider before the lookup by
            // protocol.
            fi.obveznik.dbFactory = DBFactory.CreateDBFactory(dataProvider);

            // The whole report object is passed in, and the result of the lookup is then read from
            // fi.obveznik below.
            int signal = SoVratiObveznikaPoProtokolu.VratiObveznikaPoProtokolu(fi, dataProvider, connectionString);

            if(signal==11) return 0; // nisu dozvoljene operacije

            if (!SoVratiObveznikaPoProtokolu._stanjeOperacije(signal)) return 1271;

            // Zero or several matching rows end the method here with 126, the same code a
            // completed load returns, and the report is not loaded.
            if(fi.obveznik.db_obveznici.Rows.Count != 1) return 126;

            // An obveznik whose mirovanje is exactly "DA" (a case-sensitive comparison) also
            // returns 126 without the report being loaded.
            if(fi.obveznik.mirovanje=="DA") return 126;
            
            //postavljanje inicijalizacije FI.logic tabele za popunjavanje obrazaca
            fi.dbFactory=DBFactory.CreateDBFactory(dataProvider);
            // SoVratiIzvestaj.VratiIzvestaj receives only fi, so the factory and the connection
            // string must be stored on it first. Calling it before these two assignments would run
            // it with whatever the fields held earlier.
            fi.connectionString = connectionString;

            // The signal variable is reused here, which overwrites the value from the obveznik
            // lookup.
            signal = SoVratiIzvestaj.VratiIzvestaj(fi);

            if (signal == 11) return 0; // nisu dozvoljene operacije

            if (!SoVratiIzvestaj._stanjeOperacije(signal)) return 1272;

            // 126 is this method's success code, and _StanjeOperacije(126) returns true.
            return 126;

        }


    // metoda prilikom poziva proverava da li je Kontrola vrednosti prosleđenog signala primenljiva i u slučaju da nije šalje iza odgovarajuću poruku
        public static Boolean _StanjeOperacije(int signal)
        {
            // Codes 100 to 137 come in pairs. The even code of each pair returns true. The odd
            // code pushes a text naming the failing method and returns false. 0 is reported as a
            // failed connection, and it is also what the methods above return for So signal 11.
            switch (signal)
            {
                case 0: GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- Neuspešna konekcija.\n");
                    return false;
                case 100: return true;
                case 101: GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- Metoda InitStaticParamIfNot()" +
                                                 "-Neuspešno izvršavanje!\n    Opis metode: poziva sistemske operacije za punjenje parametarskih statičkih promenljivih.\n ");
                                                 return false;
                case 102: return true;
                case 103: GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- Metoda ZapocniIspravku()" +
                                                 "-Neuspešno izvršavanje!\n    Opis metode: poziva sistemske operacije zadužene za omogućavanje pristupa" +
                                                 " izmeni izveštaja od strane korisnika- zaključavanje, promenu stanja unosa, vraćanje najnovijeg izveštaja.\n ");
                                                 return false;
                case 104: return true;
                case 105: GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- Metoda ZakljucajIzvestaj()" +
                                                 "-Neuspešno izvršavanje!\n    Opis metode: poziva sistemske operacije zadužene za omogućavanje pristupa" +
                                                 " izmeni izveštaja od strane korisnika- zaključavanje, vraćanje najnovijeg izveštaja.\n ");
                                                 return false;
                case 106: return true;
                case 107: GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- Metoda SacuvajIspravkuIzvestaja()" +
                                                 "- Neuspešno izvršavanje!\n    Opis metode: poziva sistemske operacije zadužene za označavanje kraja ispravke" +
                                                 " izveštaja- čuvanje izmena, završna kontrola, ažuriranje stanja izveštaja, otključavanje.\n");
                                                 return false;
                case 108: return true;
                case 109: GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- Metoda OtkljucajIzvestaj()" +
                                                 "- Neuspešno izvršavanje!\n    Opis metode: poziva sistemske operacije zadužene za otključavanje" +
                                                 " izveštaja- omogućavanje pristupa izveštaju od strane drugog korisnika. \n  ");
                                                 return false;
                case 110: return true;
                case 111: GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- Metoda ZavrsiIspravku()" +
                                                 "- Neuspešno izvršavanje!\n    Opis metode: poziva sistemske operacije zadužene za ažuriranje " +
                                                 "stanja izveštaja u Registru na kraju ispravke- promena stanja unosa i ispravnosti izveštaja, otključavanje.\n");
                                                 return false;
                case 112: return true;
                case 113: GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- InicijalizujParametreVrstePosla()" +
                                                 "- Neuspešno izvršavanje!\n    Opis metode: poziva sistemske operacije zadužene za preuzimanje opštih " +
                                                 "parametara svih izveštaja i parametara svih kontrola.\n");
                                                 return false;
                case 114: return true;
                case 115: GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- InicijalizujParametreKontrolePopunjenosti()" +
                                                 "- Neuspešno izvršavanje!\n    Opis metode: poziva sistemske operacije zadužene za preuzimanje parametara" +
                                                 " koji definišu operacije kontrole poopunjenosti.\n");
                                                 return false;
                case 116: return true;
                case 117: GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- InicijalizujParametreLogickeKontrole()" +
                                                 "- Neuspešno izvršavanje!\n    Opis metode: poziva sistemske operacije zadužene za preuzimanje parametara" +
                                                 " koji definišu operacije logičke kontrole.\n");
                                                 return false;
                case 118: return true;
                case 119: GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- InicijalizujParametreRacunskeKontrole()" +
                                                 "- Neuspešno izvršavanje!\n    Opis metode: poziva sistemske operacije zadužene za preuzimanje parametara" +
                                                 " koji definišu operacije računske kontrole.\n");
                                                 return false;
                case 120: return true;
                case 121: GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- InicijalizujKorisnika()" +
                                                 "- Neuspešno izvršavanje!\n    Opis metode: poziva sistemske operacije potrebne za vraćanje podataka iz baze" +
                                                 " o ulogovanom korisniku na osnovu prosleđenog ID-a korisnika.\n");
                                                 return false;
                case 122: return true;
                case 123: GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- NapuniFormuKontrola()" +
                                                 "- Neuspešno izvršavanje!\n    Opis metode: Poziva sistemske operacije potrebne za vraćanje podataka" +
                                                 " iz baze kojima se puni forma kontrole (vrste perioda, vrste izveštaja, stanja izveštaja, tabela obveznika..)\n");
                                                 return false;
                case 124: return true;
                case 125: GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- PretraziObveznike()" +
                                                 "- Neuspešno izvršavanje!\n    Opis metode: Poziva sistemske operacije potrebne za vraćanje podataka koji su" +
                                                 " rezultat pretrage obveznika u Registru. \n");
                                                 return false;
                case 126: return true;
                case 127: GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- VratiIzvestaj()" +
                                                 "- Neuspešno izvršavanje!\n    Opis metode: Poziva sistemske operacije potrebne za preuzimanje" +
                                                 " finansijskog izveštaja iz baze Registra. \n");
                                                 return false;
                case 128: return true;
                // 129 names VratiSifrarnik_oledb. VratiSifrarnik in this class returns 135
                // instead.
                case 129: GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- VratiSifrarnik_oledb()" +
                                                 "- Neuspešno izvršavanje!\n    Opis metode: Poziva sistemske operacije potrebne za preuzimanje" +
                                            " šifrarnika iz lokalne baze. \n");
                                                 return false;
                case 130: return true;
                case 131: GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- InicijalizujStatickeParametreObveznik()" +
                                                 "- Neuspešno izvršavanje!\n    Opis metode: Poziva sistemske operacije potrebne za inicijalizivanje " +
                                                 "statičkih promenljiv koje cuvaju parametre potrebne za validaciju i određivanje strukture izveštaja. \n");
                                                 return false;
                case 132: return true;
                case 133: GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- VratiObveznika()" +
                                                 "- Neuspešno izvršavanje!\n    Opis metode: Poziva sistemske operacije potrebne za preuzimanje" +
                                                 " osnovnih podataka o obvezniku iz baze Registra. \n");
                                                 return false;
                case 134: return true;
                case 135: GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- VratiSifrarnik()" +
                                                 "- Neuspešno izvršavanje!\n    Opis metode: Poziva sistemske operacije potrebne za preuzimanje" +
                                                 " šifrarnika iz baze. \n");
                                                 return false;
                case 136: return true;
                case 137: GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": KontrolerAL- VratiSemuAopa()" +
                                                 "- Neuspešno izvršavanje!\n    Opis metode: Poziva sistemske operacije potrebne za preuzimanje" +
                                                 " šeme AOP-a iz baze. \n");
                                                 return false;


            }
          
            // Any code without a case returns false without adding anything to the error stack,
            // for example 11, 1270, 1271, 1272 or any negative value.
            return false;

        }

    }
}
