/*
 * Drives the data-entry workflow for a financial report. Each public method calls one or more
 * system operations from the SoADO namespace with the shared provider and connection string, then
 * turns their signals into this class's own result codes. Signal 11 from an operation always
 * becomes 0 (no connection), and a signal rejected by that operation's own _stanjeOperacije
 * becomes a method-specific error code. _StanjeOperacije maps these result codes back to true or
 * false and logs a message for each error code. KreirajIzvestajZaRacunovodju reads and writes the
 * first row of fi.obveznik.db_obveznici, so that table must already hold a row when it is called.
 */
using System;
using FinansijskiIzvestaji.Logika.ModelADO;
using FinansijskiIzvestaji.Logika.sistemskeOperacije;
using DataAccess.ADO;
using System.Data.SqlClient;
using DataAccess.ADO.enumerations;
using GeneralErrorHandler;

namespace FinansijskiIzvestaji.Logika.Controllers
{
    /// <summary>
    ///  Klasa predstavlja ucitavanje aplikacione logike za unos finansijskih izvestaja.
    /// </summary>
    public class UnosIzvesatajaAplicationLogicControler
    {


        /// <summary>
        /// Provider type used both to build every DBFactory and to pass to the system operations,
        /// so changing it switches all calls in this class together.
        /// </summary>
        private static DBFactory.DataProviderType dataProvider = DBFactory.DataProviderType.SQLServer;
      /// <summary>
      /// Single connection string shared by all methods; it is also copied onto the report object
      /// before VratiIzvestaj, which takes no separate connection argument.
      /// </summary>
      protected  static string connectionString =
                      "Server=203.0.113.10;" +
                      "Database=fi_knjigovodje;" +
                      "Connect Timeout=300000;" +
                      "Password=YOUR_PASSWORD;" +
                      "User id=YOUR_USER; ";

        /// <summary>
        /// Metoda kojom se obavlja inicijalizacija statickih parametara u klasi zaduzenoj za popunjavanje excell obrasca
        /// </summary>
        /// <returns>0 - nema konekcije; 101- greska pri inicijalizaciji; 100- sve je ok</returns>
        public static int InicijalizujStatickeParametreZaPopunjavanjeObrazaca()
        {
            // Result 11 is checked first and reported as 0; only other signals reach the
            // operation's own _stanjeOperacije, which decides between 101 and 100.
            int signal = FinansijskiIzvestaji.Logika.SoADO.SoInitStaticParamZaPopunjavanjeObrazacaFI.InitStaticParamIfNot_PopunjavanjeObrasca(dataProvider, connectionString);
            if (signal == 11)
                return 0;
            else if (!FinansijskiIzvestaji.Logika.SoADO.SoInitStaticParamZaPopunjavanjeObrazacaFI._stanjeOperacije(signal))
                return 101;
            else
                return 100;


        }

        /// <summary>
        /// Metoda kojom se obavlja inicijalizacija izvestaja za unos.
        /// </summary>
        /// <returns>0 - nema konekcije; 1270, 1271, 1272, 1273 - greska pri inicijalizaciji; 126 - zavrseno</returns>
        public static int InicijalizujIzvestajZaUnosPoProtokolu(FinIzvestaj fi)
        {
            // A null or empty protocol stops the method before any database call with 1270; fi and
            // fi.obveznik themselves must not be null, since they are dereferenced here.
            if (String.IsNullOrEmpty(fi.obveznik.protokol))
                return 1270;
            // Each system operation gets a newly created factory on the object it works on, set
            // just before that call.
            fi.obveznik.dbFactory = DBFactory.CreateDBFactory(dataProvider);
            int signal = FinansijskiIzvestaji.Logika.SoADO.SoVratiObveznikaPoProtokolu.VratiObveznikaPoProtokolu(fi, dataProvider, connectionString);

            if (signal == 11)
                return 0;
            else if (!FinansijskiIzvestaji.Logika.SoADO.SoVratiObveznikaPoProtokolu._stanjeOperacije(signal))
                return 1271;

            // A lookup that does not give exactly one taxpayer row ends here with 126, and so does
            // a taxpayer whose mirovanje is "DA". This is the same code as full success, so
            // accounts and report are not loaded. Example: zero rows found returns 126 without
            // creating Racuni.
            if ((fi.obveznik.db_obveznici.Rows.Count != 1))
                return 126;
            if (fi.obveznik.mirovanje == "DA")
                return 126;

            // A new Racun object carrying the taxpayer's protocol is the object handed to the
            // accounts lookup.
            fi.obveznik.Racuni = new Racun();
            fi.obveznik.Racuni.Protokol = fi.obveznik.protokol;

            fi.obveznik.dbFactory = DBFactory.CreateDBFactory(dataProvider);
            // An accounts lookup failure maps to 1273, even though this step runs before the
            // report lookup, which maps to 1272.
            signal = FinansijskiIzvestaji.Logika.SoADO.SoVratiRacunePoProtokolu.VratiRacunePoProtokolu(fi.obveznik.Racuni, dataProvider,connectionString);

            if (signal == 11)
                return 0;
            else if (!FinansijskiIzvestaji.Logika.SoADO.SoVratiRacunePoProtokolu._stanjeOperacije(signal))
                return 1273;


            // VratiIzvestaj takes only the report object, so its factory and connection string are
            // stored on fi first.
            fi.dbFactory = DBFactory.CreateDBFactory(dataProvider);
            fi.connectionString = connectionString;
            signal = FinansijskiIzvestaji.Logika.SoADO.SoVratiIzvestaj.VratiIzvestaj(fi);

            if (signal == 11)
                return 0;
            else if (!FinansijskiIzvestaji.Logika.SoADO.SoVratiIzvestaj._stanjeOperacije(signal))
                return 1272;

            return 126;


        }


        /// <summary>
        /// Metoda kojom se vraca semu AOP-a.
        /// </summary>
        /// <returns>0 - nema konekcije; 137- greska pri ucitavanju; 136 - uspesno ucitano</returns>
        public static int VratiSemuAopa(Aop aop)
        {
            // Unlike the other methods, this one sets no factory on the caller's aop; provider and
            // connection string are passed directly to the operation.
            int signal = FinansijskiIzvestaji.Logika.SoADO.SoVratiSemuAopa.VratiSemuAopa(aop,dataProvider, connectionString);
            if (signal == 11)
                return 0;
            else if (!FinansijskiIzvestaji.Logika.SoADO.SoVratiSemuAopa._stanjeOperacije(signal))
                return 137;

            return 136;



        }

        /// <summary>
        /// Metoda kojom se cuvaju podaci o izvestaju i menjaju stanje u bazi
        /// </summary>
        /// <returns>0 - nema konekcije; 129 - greska pri sačuvanju; 128 - uspesno sačuvano</returns>
        public static int KreirajIzvestajZaRacunovodju(FinIzvestaj finansijskiIzvestaj)
        {
            // The save runs first, and the status reset below happens only if its signal is
            // accepted; a failed save therefore leaves the in-memory taxpayer row unchanged.
            finansijskiIzvestaj.dbFactory = DBFactory.CreateDBFactory(dataProvider);
            int signal = FinansijskiIzvestaji.Logika.SoADO.SoSacuvajIzmenuIzvestaja.SacuvajIzmenuIzvestaja(finansijskiIzvestaj);

            if (signal == 11)
                return 0;
            else if (!FinansijskiIzvestaji.Logika.SoADO.SoSacuvajIzmenuIzvestaja._stanjeOperacije(signal))
            {
                return 129;
            }
            else
            {
                // Resets entry and control status to 0 on the first taxpayer row and marks the
                // object as not filled and not valid. These lines sit outside the try block, so
                // Rows[0] must exist or the indexer throws to the caller.
                finansijskiIzvestaj.obveznik.db_obveznici.Rows[0]["status_unosa"] = 0;
                finansijskiIzvestaj.obveznik.db_obveznici.Rows[0]["status_kontrole"] = 0;
                finansijskiIzvestaj.obveznik.Set_stanjeUnosa((int)enums.statusiObveznika.NijePopunjen);
                finansijskiIzvestaj.obveznik.Set_ispravnost((int)enums.statusiIspravnostiUnosa.Neispravna);
                try
                {
                    // Writes the changed row back through the taxpayer data adapter. An exception
                    // is logged and reported as 129 even though the report save above already
                    // succeeded. 128 is returned whatever row count Update reports.
                    signal = finansijskiIzvestaj.obveznik.dataAdapterDbObveznici.Update(finansijskiIzvestaj.obveznik.db_obveznici);



                }
                catch (Exception e)
                {
                    OperationErrorStack.AddException("UnosIzvestajaAplicationLogicKontroler()", e);
                    return 129;
                }



                return 128;
            }
        }

        /// <summary>
        /// Metoda kojom se definiše stanje operacija na osnovu signala koje smo dobili od sistemskih operacija
        /// </summary>
        /// <param name="signal"></param>
        /// <returns></returns>
        public static bool _StanjeOperacije(Int32 signal)
        {


            // Success codes 100, 126, 136 and 128 return true with no logging. Code 0 and each
            // listed error code push a message naming the method onto OperationErrorStack and
            // return false.
            switch (signal)
            {
                case 0:
                    {
                        OperationErrorStack.AddError("    *signal " + signal + ": UnosIzvestajaAplicationLogicControler- Neuspešna konekcija.\n");
                        return false;
                    }
                case 100:
                    return true;
                case 101:
                    {

                        OperationErrorStack.AddError("    *signal " + signal + ": UnosIzvestajaAplicationLogicControler- Metoda InicijalizujStatickeParametreZaPopunjavanjeObrazaca()\n" +
                                                     "    Opis metode: poziva sistemske operacije za punjenje  statičkih parametara.\n ");
                        return false;
                    }
                // 126 also comes back when the taxpayer lookup does not give a single row or
                // mirovanje is "DA", so true here does not mean the report was loaded.
                case 126:
                    return true;
                case 1270:
                    {

                        OperationErrorStack.AddError("    *signal " + signal + ": UnosIzvestajaAplicationLogicControler- InicijalizujIzvestajZaUnosPoProtokolu()\n" +
                                                     "    Opis metode: Poziva sistemske operacije potrebne za definisanje objekta izvestaja na osnovu protokola .\n" +
                                                     " Greška: Nije prosleđen protokol.");
                        return false;
                    }
                case 1271:
                    {

                        OperationErrorStack.AddError("    *signal " + signal + ": UnosIzvestajaAplicationLogicControler- InicijalizujIzvestajZaUnosPoProtokolu()\n" +
                                                     "    Opis metode: Poziva sistemske operacije potrebne za definisanje objekta izvestaja na osnovu protokola .\n" +
                                                     " Greška: Neuspešno vraćanje podataka o obvezniku na osnovu protokola.");
                        return false;
                    }
                case 1272:
                    {

                        OperationErrorStack.AddError("    *signal " + signal + ": UnosIzvestajaAplicationLogicControler- InicijalizujIzvestajZaUnosPoProtokolu()\n" +
                                                     "    Opis metode: Poziva sistemske operacije potrebne za definisanje objekta izvestaja na osnovu protokola .\n" +
                                                     " Greška: Neuspešno vraćanje tabele izveštaja na osnovu protokola.");
                        return false;
                    }
                case 1273:
                    {

                        OperationErrorStack.AddError("    *signal " + signal + ": UnosIzvestajaAplicationLogicControler- InicijalizujIzvestajZaUnosPoProtokolu()\n" +
                                                     "    Opis metode: Poziva sistemske operacije potrebne za definisanje objekta izvestaja na osnovu protokola .\n" +
                                                     " Greška: Neuspešno vraćanje tabele racuna na osnovu protokola.");
                        return false;
                    }
                   
                case 136:
                    return true;
                case 137:
                    {

                        OperationErrorStack.AddError("    *signal " + signal + ": UnosIzvestajaAplicationLogicControler- VratiSemuAopa()\n" +
                                                     "    Opis metode: Poziva sistemske operacije potrebne za preuzimanje šeme AOP-a iz baze. \n");
                        return false;
                    }
                case 128:
                    return true;
                case 129:
                    {

                        OperationErrorStack.AddError("    *signal " + signal + ": UnosIzvestajaAplicationLogicControler- KreirajIzvestajZaRacunovodju()\n" +
                                                     "    Opis metode: Poziva sistemske operacije potrebne za čuvanje izveštaja i promenu statusa unosa uu bazi. \n");
                        return false;
                    }

                // Any unlisted code returns false without logging, including a raw signal 11 from
                // a system operation.
                default:
                    return false;
            }

        }//kraj metode
    }//kraj klase
}
