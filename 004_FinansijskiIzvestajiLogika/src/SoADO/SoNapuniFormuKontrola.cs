/*
 * Loads the lookup data a control form works from, reading the periodi, stanja_izvestaja,
 * preduzece, report-type and param_vpizvestaji tables into model objects. NapuniFormuKontrola
 * creates an instance and passes the provider and connection string to opsteIzvrsenjeSO.
 * izvrsenjeSO runs four loaders in a fixed order and stops at the first one that returns false.
 * Each loader sets a command on a model, runs DBBR.Select and checks the returned code with
 * stanjeOperacije. It then asks the model to fill itself from the result. A fill exception is
 * pushed onto OperationErrorStack and replaced by a failure code in the shared signal field, which
 * _stanjeOperacije can turn into a logged message.
 */
using System;
using System.Linq;
using System.Data;

using FinansijskiIzvestaji.Logika.ModelADO;

using DataAccess.ADO;
using DataAccess.ADO.DBFactory;
using GeneralErrorHandler;
using System.Diagnostics;

namespace FinansijskiIzvestaji.Logika.SoADO
{
    class SoNapuniFormuKontrola : OpstaSO
    {
        /// <summary>
        /// Period, company and user objects come from the caller; the loaders write their results
        /// into these same objects.
        /// </summary>
        private IzvestajniPeriod period;
        private FinIzvestaj obveznici;
        private UserObrada korisnik;
        /// <summary>
        /// These three models are created here rather than passed in, so each run fills new
        /// instances.
        /// </summary>
        private VPIzvestaji vpIzvestaji;
        private StatusObradeFinansijskogIzvestaja statusObrade;
        private VrsteIzvestaja vrsteIzvestaja;

        /// <summary>
        /// Private, so an instance can only be made through NapuniFormuKontrola.
        /// </summary>
        private SoNapuniFormuKontrola(IzvestajniPeriod period, FinIzvestaj obveznici, UserObrada korisnik) {
            this.period = period;
            this.obveznici = obveznici;
            this.korisnik = korisnik;
            vpIzvestaji = new VPIzvestaji();
            statusObrade = new StatusObradeFinansijskogIzvestaja();
            vrsteIzvestaja = new VrsteIzvestaja();
        }

        public static int NapuniFormuKontrola(IzvestajniPeriod period, FinIzvestaj obveznici, UserObrada korisnik, DBFactory.DataProviderType dataProvider, String connectionString)
        {
            SoNapuniFormuKontrola soNapuni = new SoNapuniFormuKontrola(period,obveznici, korisnik);
            return soNapuni.opsteIzvrsenjeSO(dataProvider,connectionString);
        }

        /// <summary>
        /// Returns 1 only when all four loaders succeed. On the first failure it returns 0, leaving
        /// in signal the code set by that step.
        /// </summary>
        protected override Int32 izvrsenjeSO()
        {
            if (! vratiPeriode(period))
                return 0;

            if (!vratiStanjaIzvestaja(obveznici.obveznik, korisnik, statusObrade))
                return 0;

            if (!vratiVrsteIzvestaja(vrsteIzvestaja))
                return 0;

            if (!vratiParametreIzvestajaPoVrstiPosla(vpIzvestaji))
                return 0;

            return 1;
        }

        /// <summary>
        /// Reads every row of periodi into the period model. Returns false with 303 in signal when
        /// the fill throws, or with the Select code when that code is not 18.
        /// </summary>
        private Boolean vratiPeriode(IzvestajniPeriod period)
        {
            period.commandText = "SELECT * FROM periodi";
            // No parameter row is added because the query has none; every loader in this class
            // prepares the table the same way before DBBR.Select.
            period.createCommandParamNamesAndvaluesTable();
            signal = DBBR.Select(period);

            // stanjeOperacije accepts only code 18, so any other code from Select ends this step.
            if (!stanjeOperacije(signal))
                return false;

            try
            {
                period.SetDbPeriodi();
            }
            catch (Exception e)
            {
                OperationErrorStack.AddException("SoNapuniFormuKontrola.vratiPeriode()", e);
                // Code 303 is the one stanjeOperacije and _stanjeOperacije attribute to a failed
                // fill in vratiPeriode.
                signal = 303;
                return false;

            }
            return true;
        }


        /// <summary>
        /// Runs two queries in sequence: first the stanja_izvestaja table into statusObrade, then
        /// the company list into o, filtered by the user k.
        /// </summary>
        private Boolean vratiStanjaIzvestaja(Preduzece o, UserObrada k, StatusObradeFinansijskogIzvestaja statusObrade)
        {
            statusObrade.commandText = "SELECT * FROM stanja_izvestaja";
            statusObrade.createCommandParamNamesAndvaluesTable();
            signal = DBBR.Select(statusObrade);
            try
            {
                statusObrade.SetDbStanjaIzvestaja();
            }
            catch (Exception e)
            {
                OperationErrorStack.AddException("SoNapuniFormuKontrola.vratiStanjaIzvestaja()", e);
                signal = 307;
                return false;
            }

            // Keeps only companies with status_unosa=1 and appends the user's two restriction
            // strings unchanged. Each string must therefore be empty or a complete SQL fragment
            // that begins with a connector such as AND. The LEFT JOIN keeps companies that have no
            // matching korisnici row, with a null ime_prezime.
            o.commandText = "SELECT preduzece.*, korisnici.ime_prezime FROM preduzece LEFT JOIN korisnici ON korisnici_sifra=ID WHERE status_unosa=1" + k.uslov_restrikcije_opstine + k.uslov_restrikcije_id;
            o.createCommandParamNamesAndvaluesTable();

            // This Select's code replaces the one from the stanja_izvestaja query, so only this
            // code reaches stanjeOperacije.
            signal = DBBR.Select(o);

            if (!stanjeOperacije(signal))
                return false;

            try
            {
                o.Set_dbObveznici();
            }
            catch(Exception e){
                OperationErrorStack.AddException("SoNapuniFormuKontrola.vratiStanjaIzvestaja()", e);
                // Both fill failures in this method use 307, so the code alone does not tell which
                // of the two fills failed.
                signal = 307;
                return false;
            }
            
            return true;

        }

        private Boolean vratiVrsteIzvestaja(VrsteIzvestaja vrsteIzvestaja)
        {
            // The table name comes from the static VrsteIzvestaja.db_VrsteIzvestajaTableName and
            // is concatenated into the SQL, not passed as a parameter.
            vrsteIzvestaja.commandText = "SELECT * FROM "+VrsteIzvestaja.db_VrsteIzvestajaTableName;
            vrsteIzvestaja.createCommandParamNamesAndvaluesTable();

            signal = DBBR.Select(vrsteIzvestaja);

            if (!stanjeOperacije(signal))
                return false;

            try
            {
                vrsteIzvestaja.SetDbVrsteIzvestaja();
            }
            catch (Exception e)
            {
                OperationErrorStack.AddException("SoNapuniFormuKontrola.vratiVrsteIzvestaja()", e);
                // Code 311 is the one the messages attribute to a failed fill in
                // vratiVrsteIzvestaja.
                signal = 311;
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Loads every row of param_vpizvestaji into vpi.
        /// </summary>
        private Boolean vratiParametreIzvestajaPoVrstiPosla(VPIzvestaji vpi)
        {
            vpi.commandText = "SELECT * FROM param_vpizvestaji";
            vpi.createCommandParamNamesAndvaluesTable();

            signal = DBBR.Select(vpi);

            if (!stanjeOperacije(signal))
                return false;

            try
            {
                vpi.Set_db_VP_vrsteIzvestaja();
            }
            catch(Exception e){
                OperationErrorStack.AddException("SoNapuniFormuKontrola.vratiParametreIzvestajaPoVrstiPosla()", e);
                // Reuses 311, the same code vratiVrsteIzvestaja uses for its fill failure.
                signal = 311;
                return false;
            }
            
            return true;

        }

        /// <summary>
        /// Only 18 returns true. Code 19, the listed error codes, the warning codes and any
        /// unlisted value all return false. Only 18 and 19 write a Debug line, and nothing is
        /// logged to OperationErrorStack here.
        /// </summary>
        public override Boolean stanjeOperacije(Int32 signal)
        {
            switch (signal)
            {

                case 18: //DBBR.VratiSveSlogove
                    {
                        Debug.WriteLine(signal + "SoNapuniFormuKontrola uspesno vraceni podaci DBBR.VratiSveSlogove");
                        return true;

                    }

                case 19:
                    {
                        //GRESKA
                        Debug.WriteLine(signal + "SoNapuniFormuKontrola neuspesno vraceni podaci DBBR.VratiSveSlogove");

                        return false;
                    }

                // Greske
                case 301:
                    {
                        //SoNapuniFormuKontrola.vratiPeriode()- Neuspešno punjenje parametara za vršenje upita nad bazom - ne moze se ostvariti konekcija sa bazom ili ne postoji struktura tabele dostupna za upit iz koda
                        return false;
                    }

                case 303:
                    {
                        //SoNapuniFormuKontrola.vratiPeriode()- Neuspešno punjenje rezultata upita
                        return false;
                    }

                case 305:
                    {
                        //SoNapuniFormuKontrola.vratiStanjaIzvestaja()- Neuspešno punjenje parametara za vršenje upita nad bazom - ne moze se ostvariti konekcija sa bazom ili ne postoji struktura tabele dostupna za upit iz koda
                        return false;
                    }

                case 307:
                    {
                        //SoNapuniFormuKontrola.vratiStanjaIzvestaja()- Neuspešno punjenje rezultata upita
                        return false;
                    }

                case 309:
                    {
                        //SoNapuniFormuKontrola.vratiVrsteIzvestaja()- Neuspešno punjenje parametara za vršenje upita nad bazom - ne moze se ostvariti konekcija sa bazom ili ne postoji struktura tabele dostupna za upit iz koda
                        return false;
                    }

                case 311:
                    {
                        //SoNapuniFormuKontrola.vratiVrsteIzvestaja()- Neuspešno punjenje rezultata upita
                        return false;
                    }

                // Upozorenja

                case 302:
                    {
                        // Warning codes leave the switch through break and reach the final return
                        // false, so they count as failure too.
                        break;
                    }

                case 304:
                    {
                        break;
                    }

                case 306:
                    {
                        break;
                    }
                case 308:
                    {
                        break;
                    }
                case 310:
                    {
                        break;
                    }

            }

            return false;
        }

        /// <summary>
        /// Same mapping as stanjeOperacije, but static, and it pushes a message onto
        /// OperationErrorStack for 19 and for each error code. For example, _stanjeOperacije(307)
        /// logs the vratiStanjaIzvestaja fill message and returns false. Code 18 and the warning
        /// codes log nothing.
        /// </summary>
        public static bool _stanjeOperacije(Int32 signal)
        {
            switch (signal)
            {

                case 18: //DBBR.VratiSveSlogove
                    {
                        return true;
                    }

                case 19:
                    {
                        GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ": SoNapuniFormuKontrola- Neuspešno urađena operacija DBBR.VratiSveSlogove" + "\n");
                        return false;
                    }

                // Greske
                case 301:
                    {
                        GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ":SoNapuniFormuKontrola.vratiPeriode()- Neuspešno punjenje parametara za vršenje upita nad bazom DBBR.VratiSveSlogove" + "\n");
                        return false;
                    }

                case 303:
                    {
                        GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ":SoNapuniFormuKontrola.vratiPeriode()- Neuspešno punjenje rezultata upita DBBR.VratiSveSlogove" + "\n");
                        return false;
                    }

                case 305:
                    {
                        GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ":SoNapuniFormuKontrola.vratiStanjaIzvestaja()- Neuspešno punjenje parametara za vršenje upita nad bazom DBBR.VratiSveSlogove" + "\n");
                        return false;
                    }

                case 307:
                    {
                        GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ":SoNapuniFormuKontrola.vratiStanjaIzvestaja()- Neuspešno punjenje rezultata upita DBBR.VratiSveSlogove" + "\n");
                        return false;
                    }

                case 309:
                    {
                        GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ":SoNapuniFormuKontrola.vratiVrsteIzvestaja()- Neuspešno punjenje parametara za vršenje upita nad bazom DBBR.VratiSveSlogove" + "\n");
                        return false;
                    }

                case 311:
                    {
                        GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ":SoNapuniFormuKontrola.vratiVrsteIzvestaja()- Neuspešno punjenje rezultata upita DBBR.VratiSveSlogove" + "\n");
                        return false;
                    }

                // Upozorenja

                case 302:
                    {
                        // As in stanjeOperacije, warning codes log nothing and end in return
                        // false.
                        break;
                    }

                case 304:
                    {
                        break;
                    }

                case 306:
                    {
                        break;
                    }
                case 308:
                    {
                        break;
                    }
                case 310:
                    {
                        break;
                    }

            }

            return false;
        }




    }
}
