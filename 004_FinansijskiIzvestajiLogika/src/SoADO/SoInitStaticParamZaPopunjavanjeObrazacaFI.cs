/*
 * Extends the caching scheme of SoInitStaticParamIfNot to seven static tables: the same three plus
 * IzvestajniPeriod.dtPeriodi, Velicina.db_Velicina, StatusnaPromena.db_statPromena and
 * VerzijaIzvestaja.db_verzijaIzv. InitStaticParamIfNot_PopunjavanjeObrasca returns 312 when all
 * seven are non-null; otherwise it hands a new instance to the inherited opsteIzvrsenjeSO.
 * izvrsenjeSO runs seven loaders in a fixed order and stops at the first failure. Each loader
 * skips its table if the cache is set; otherwise it queries with DBBR.Select and stores the rows,
 * using its own pair of error codes in signal. The caches are the same static fields the other
 * initializer checks, so a cache filled by either class is skipped by both.
 */
using System;
using System.Linq;
using DataAccess.ADO;
using FinansijskiIzvestaji.Logika.ModelADO;
using GeneralErrorHandler;

using DataAccess.ADO.DBFactory;
using System.Diagnostics;


namespace FinansijskiIzvestaji.Logika.SoADO
{
    /// <summary>
    /// The constructor has no access modifier and so is private, leaving the static entry point as
    /// the only way to create an instance.
    /// </summary>
    class SoInitStaticParamZaPopunjavanjeObrazacaFI:OpstaSO
    {
        #region gs
        /// <summary>
        /// Each cached table gets one model object. It carries the command into DBBR.Select and is
        /// then asked to store the rows in its class's static field.
        /// </summary>
        VPIzvestaji vp;
        VrsteIzvestaja vrsteIzvestaja;
        VrstePosla parametriVrstePosla;
        IzvestajniPeriod izvestajniPeriod;
        Velicina velicina;
        StatusnaPromena statusnaPromena;
        VerzijaIzvestaja verzijaIzvestaja;
        #endregion

        SoInitStaticParamZaPopunjavanjeObrazacaFI() {
            this.vrsteIzvestaja = new VrsteIzvestaja();
            this.vp =new VPIzvestaji();
            this.parametriVrstePosla = new VrstePosla();
            this.izvestajniPeriod = new IzvestajniPeriod();
            this.velicina = new Velicina();
            this.statusnaPromena = new StatusnaPromena();
            this.verzijaIzvestaja = new VerzijaIzvestaja();
        }

        /// <summary>
        /// Returns 312 at once when all seven caches are non-null, where the shorter initializer
        /// returns 18; stanjeOperacije passes both codes. Otherwise it returns what
        /// opsteIzvrsenjeSO gives for a fresh instance.
        /// </summary>
        public static int InitStaticParamIfNot_PopunjavanjeObrasca(DataProviderType dataProvider, string connectionString)
        {
            // One null cache is enough to start a full run. For example, if only
            // StatusnaPromena.db_statPromena is null, the first five loaders each set signal to
            // 312 and return true. vratiStatusnePromene is then the only one that queries, and
            // vratiVerzijeIzvestaja sets 312 again, so izvrsenjeSO returns 1 with signal at 312.
            if (VrsteIzvestaja.dbVrsteIzvestaja != null && VrstePosla.db_paramVrstePosla != null 
                && VPIzvestaji.db_VP_vrsteIzvestaja != null 
                && IzvestajniPeriod.dtPeriodi!=null
                && Velicina.db_Velicina!=null
                && StatusnaPromena.db_statPromena!=null
                && VerzijaIzvestaja.db_verzijaIzv!=null)
                return 312;
            else
            {
                SoInitStaticParamZaPopunjavanjeObrazacaFI soIni = new SoInitStaticParamZaPopunjavanjeObrazacaFI();
                return soIni.opsteIzvrsenjeSO(dataProvider, connectionString);
            }
        }

        /// <summary>
        /// Returns 1 only when all seven loaders return true, and 0 at the first false. The order
        /// is VrsteIzvestaja, VrstePosla, VPIzvestaji, IzvestajniPeriod, Velicina, StatusnaPromena,
        /// VerzijaIzvestaja. A failure leaves every later cache null for the next call to retry.
        /// </summary>
        protected override int izvrsenjeSO()
        {
            if (!vratiVrsteIzvestaja(this.vrsteIzvestaja))
            {
                return 0;
            }
            else if (!vratiVrstePosla(this.parametriVrstePosla))
                return 0;
            else if (!vratiVpIzvestaji(this.vp))
                return 0;
            else if (!vratiPeriode(this.izvestajniPeriod))
                return 0;
            else if (!vratiVelicine(this.velicina))
                return 0;
            else if (!vratiStatusnePromene(this.statusnaPromena))
                return 0;
            else if (!vratiVerzijeIzvestaja(this.verzijaIzvestaja))
                return 0;

            // After success, signal holds 312 if the last loader found its cache set; otherwise it
            // holds the code that loader's DBBR.Select returned.
            return 1;
        }

        /// <summary>
        /// Sets 312 when dbVrsteIzvestaja is already set, 305 when preparing the query throws, and
        /// 307 when SetDbVrsteIzvestaja throws. A DBBR.Select code that stanjeOperacije rejects
        /// stays in signal as returned.
        /// </summary>
        private bool vratiVrsteIzvestaja(VrsteIzvestaja izv) {
            if (VrsteIzvestaja.dbVrsteIzvestaja != null)
            {
                signal = 312;
                return true;
            }
            try
            {
                // Reads VrsteIzvestajaPrevodi filtered on jezik, not the table named by
                // db_VrsteIzvestajaTableName that the other initializer uses. The skip check above
                // only tests for null, so this query is not run once the other initializer has set
                // dbVrsteIzvestaja.
                izv.commandText = "SELECT * FROM VrsteIzvestajaPrevodi WHERE jezik like 'sr_lat'";
                izv.createCommandParamNamesAndvaluesTable();
            }
            catch (Exception ex)
            {
                OperationErrorStack.AddException("SoInitStaticParamZaPopunjavanjeObrazacaFI.vratiVrsteIzvestaja()", ex);
                signal = 305;
                return false;
            }
            // The DBBR.Select return code replaces signal. stanjeOperacije passes 18 and 312 and
            // rejects 19 and any unlisted value, and the loader then returns false without storing
            // anything.
            this.signal = DBBR.Select(izv);
            if (!stanjeOperacije(signal)){
                return false;
            }
            try
            {
                izv.SetDbVrsteIzvestaja();
            }
            catch (Exception ex)
            {
                OperationErrorStack.AddException("SoInitStaticParamZaPopunjavanjeObrazacaFI.vratiVrsteIzvestaja()", ex);
                signal = 307;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Follows the same steps for VrstePosla.db_paramVrstePosla, with 301 for a failed query
        /// setup and 303 for a failed Set_db_paramVrstePosla.
        /// </summary>
        private bool vratiVrstePosla(VrstePosla vrstePosla1)
        {
            if (VrstePosla.db_paramVrstePosla != null)
            {
                signal = 312;
                return true;
            }
            try
            {
                vrstePosla1.commandText = "SELECT * FROM vrste_posla";
                vrstePosla1.createCommandParamNamesAndvaluesTable();
            }
            catch (Exception ex)
            {
                OperationErrorStack.AddException("SoInitStaticParamZaPopunjavanjeObrazacaFI.vratiVrstePosla()", ex);
                signal = 301;
                return false;
            }

            this.signal = DBBR.Select(vrstePosla1);
            if (!stanjeOperacije(signal))
            {
                return false;
            }
            try
            {
                vrstePosla1.Set_db_paramVrstePosla();
            }
            catch (Exception ex)
            {
                OperationErrorStack.AddException("SoInitStaticParamZaPopunjavanjeObrazacaFI.vratiVrstePosla()", ex);
                signal = 303;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Follows the same steps for VPIzvestaji.db_VP_vrsteIzvestaja with codes 309 and 311.
        /// Unlike the other initializer, the skip writes no debug line.
        /// </summary>
        private bool vratiVpIzvestaji(VPIzvestaji vpi) {
            if (VPIzvestaji.db_VP_vrsteIzvestaja != null){
                signal = 312;
                return true;
            }
            try
            {
                vpi.commandText = "SELECT * FROM param_vpizvestaji";
                vpi.createCommandParamNamesAndvaluesTable();
            }
            catch (Exception ex)
            {
                OperationErrorStack.AddException("SoInitStaticParamZaPopunjavanjeObrazacaFI.vratiVpIzvestaji()", ex);
                signal = 309;
                return false;
            }

            signal = DBBR.Select(vpi);
            if (!stanjeOperacije(signal)){
                return false;
            }
            try
            {
                vpi.Set_db_VP_vrsteIzvestaja();
            }
            catch (Exception ex)
            {
                OperationErrorStack.AddException("SoInitStaticParamZaPopunjavanjeObrazacaFI.vratiVpIzvestaji()", ex);
                signal = 311;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Loads IzvestajniPeriod.dtPeriodi from periodi: 313 when preparing the query throws, 315
        /// when SetDbPeriodi throws.
        /// </summary>
        private bool vratiPeriode(IzvestajniPeriod period) {
            if (IzvestajniPeriod.dtPeriodi != null)
            {
                signal = 312;
                return true;
            }
            try
            {
                period.commandText = "SELECT * FROM periodi";
                period.createCommandParamNamesAndvaluesTable();
            }
            catch (Exception ex)
            {
                OperationErrorStack.AddException("SoInitStaticParamZaPopunjavanjeObrazacaFI.vratiPeriode()", ex);
                signal = 313;
                return false;
            }

            signal = DBBR.Select(period);
            if (!stanjeOperacije(signal)){
                return false;
            }
            try
            {
                period.SetDbPeriodi();
            }
            catch (Exception ex)
            {
                OperationErrorStack.AddException("SoInitStaticParamZaPopunjavanjeObrazacaFI.vratiPeriode()", ex);
                signal = 315;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Loads Velicina.db_Velicina from velicina_pravnog_lica: 317 for a failed query setup, 319
        /// for a failed Set_db_Velicina.
        /// </summary>
        private bool vratiVelicine(Velicina velicina1)
        {
            if (Velicina.db_Velicina != null)
            {
                signal = 312;
                return true;
            }
            try
            {
                velicina1.commandText = "SELECT * FROM velicina_pravnog_lica";
                velicina1.createCommandParamNamesAndvaluesTable();
            }
            catch (Exception ex)
            {
                OperationErrorStack.AddException("SoInitStaticParamZaPopunjavanjeObrazacaFI.vratiVelicine()", ex);
                signal = 317;
                return false;
            }

            this.signal = DBBR.Select(velicina1);
            if (!stanjeOperacije(signal))
            {
                return false;
            }
            try
            {
                velicina1.Set_db_Velicina();
            }
            catch (Exception ex)
            {
                OperationErrorStack.AddException("SoInitStaticParamZaPopunjavanjeObrazacaFI.vratiVelicine()", ex);
                signal = 319;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Loads StatusnaPromena.db_statPromena from sifr_statusna_promena, with 321 and 323
        /// following the same setup/store split.
        /// </summary>
        private bool vratiStatusnePromene(StatusnaPromena statusnaPromena1)
        {
            if (StatusnaPromena.db_statPromena != null)
            {
                signal = 312;
                return true;
            }
            try
            {
                statusnaPromena1.commandText = "SELECT * FROM sifr_statusna_promena";
                statusnaPromena1.createCommandParamNamesAndvaluesTable();
            }
            catch (Exception ex)
            {
                OperationErrorStack.AddException("SoInitStaticParamZaPopunjavanjeObrazacaFI.vratiStatusnePromene()", ex);
                signal = 321;
                return false;
            }

            this.signal = DBBR.Select(statusnaPromena1);
            if (!stanjeOperacije(signal))
            {
                return false;
            }
            try
            {
                statusnaPromena1.Set_db_statPromena();
            }
            catch (Exception ex)
            {
                OperationErrorStack.AddException("SoInitStaticParamZaPopunjavanjeObrazacaFI.vratiStatusnePromene())", ex);
                signal = 323;
                return false;
            }
            return true;
        }

        /// <summary>
        /// The last loader in the chain fills VerzijaIzvestaja.db_verzijaIzv from ispravka, with
        /// codes 325 and 327.
        /// </summary>
        private bool vratiVerzijeIzvestaja(VerzijaIzvestaja verzijeIzvestaja1)
        {
            if (VerzijaIzvestaja.db_verzijaIzv != null)
            {
                signal = 312;
                return true;
            }
            try
            {
                verzijeIzvestaja1.commandText = "SELECT * FROM ispravka";
                verzijeIzvestaja1.createCommandParamNamesAndvaluesTable();
            }
            catch (Exception ex)
            {
                OperationErrorStack.AddException("SoInitStaticParamZaPopunjavanjeObrazacaFI.vratiVerzijeIzvestaja()", ex);
                signal = 325;
                return false;
            }

            this.signal = DBBR.Select(verzijeIzvestaja1);
            if (!stanjeOperacije(signal))
            {
                return false;
            }
            try
            {
                // This runs only after the Select code has passed stanjeOperacije, so an exception
                // here means the query returned but Set_db_verzijaIzv threw.
                verzijeIzvestaja1.Set_db_verzijaIzv();
            }
            catch (Exception ex)
            {
                OperationErrorStack.AddException("SoInitStaticParamZaPopunjavanjeObrazacaFI.vratiVerzijeIzvestaja()", ex);
                signal = 327;
                return false;
            }
            return true;
        }

        #region IOpstaOperacija Members

        /// <summary>
        /// Within this class, this is only called with DBBR.Select results. It writes only to the
        /// debug output, never to OperationErrorStack, and returns true only for 18 and 312.
        /// </summary>
        public override bool stanjeOperacije(int signal)
        {
            switch (signal)
            {
                // The debug text here carries the SoInitStaticParamIfNot label, so success lines
                // from both initializers read the same.
                case 18:
                    System.Diagnostics.Debug.WriteLine("   *signal " + signal + ": SoInitStaticParamIfNot" +
                        "- Uspešno urađena operacija DBBR.VratiSveSlogove\n");
                    return true;
                case 19:
                    System.Diagnostics.Debug.WriteLine(signal + "Neuspesno vraceni podaci select *");
                    return false;
                case 301:
                    return false;
                case 303:
                    return false;
                case 305:
                    return false;
                case 307:
                    return false;
                case 309:
                    return false;
                case 311:
                    return false;
                case 312:
                    return true;
                // Codes 313 to 327 belong to the four loaders this class adds. The loaders set
                // them directly rather than passing them through this check.
                case 313:
                    return false;
                case 315:
                    return false;
                case 317:
                    return false;
                case 319:
                    return false;
                case 321:
                    return false;
                case 323:
                    return false;
                case 325:
                    return false;
                case 327:
                    return false;
                
            }

            // Any unlisted code, 0 included, fails.
            return false;
        }


        /// <summary>
        /// Gives the same true/false answers as the instance check. It also pushes a message to
        /// OperationErrorStack for 19 and for each loader failure code, naming the loader that set
        /// it; 18 and 312 add nothing.
        /// </summary>
        public static bool _stanjeOperacije(int signal)
        {
            switch (signal)
            {
                case 18:
                    return true;
                case 19:
                    OperationErrorStack.AddError("signal: " + signal + ". SoInitStaticParamZaPopunjavanjeObrazacaFI- " +
                        "Neuspešno urađena operacija DBBR.Select");
                    return false;
                // Failure codes come in pairs per loader: the lower one marks a failed query
                // setup, and the one two above it marks a failed store of the results.
                case 301:
                    OperationErrorStack.AddError("   *signal " + signal + ":SoInitStaticParamZaPopunjavanjeObrazacaFI.vratiVrstePosla()" +
                        "- Neuspešno punjenje parametara za vršenje upita nad bazom DBBR.Select\n");
                    return false;
                case 303:
                    OperationErrorStack.AddError("   *signal " + signal + ":SoInitStaticParamZaPopunjavanjeObrazacaFI.vratiVrstePosla()" +
                        "- Neuspešno punjenje rezultata upita DBBR.Select\n");
                    return false;
                case 305:
                    OperationErrorStack.AddError("  *signal " + signal + ":SoInitStaticParamZaPopunjavanjeObrazacaFI.vratiVrsteIzvestaja()" +
                        "- Neuspešno punjenje parametara za vršenje upita nad bazom DBBR.Select\n");
                    return false;
                case 307:
                    OperationErrorStack.AddError("   *signal " + signal + ":SoInitStaticParamZaPopunjavanjeObrazacaFI.vratiVrsteIzvestaja()" +
                        "- Neuspešno punjenje rezultata upita DBBR.Select\n");
                    return false;
                case 309:
                    OperationErrorStack.AddError("  *signal " + signal + ":SoInitStaticParamZaPopunjavanjeObrazacaFI.vratiVpIzvestaji()" +
                        "- Neuspešno punjenje parametara za vršenje upita nad bazom DBBR.Select\n");
                    return false;
                case 311:
                    OperationErrorStack.AddError("   *signal " + signal + ":SoInitStaticParamZaPopunjavanjeObrazacaFI.vratiVpIzvestaji()" +
                        "- Neuspešno punjenje rezultata upita DBBR.Select\n");
                    return false;
                case 312:
                    return true;
                case 313:
                    OperationErrorStack.AddError("  *signal " + signal + ":SoInitStaticParamZaPopunjavanjeObrazacaFI.vratiPeriode()" +
                        "- Neuspešno punjenje parametara za vršenje upita nad bazom DBBR.Select\n");
                    return false;
                case 315:
                    OperationErrorStack.AddError("   *signal " + signal + ":SoInitStaticParamZaPopunjavanjeObrazacaFI.vratiPeriode()" +
                        "- Neuspešno punjenje rezultata upita DBBR.Select\n");
                    return false;
                case 317:
                    OperationErrorStack.AddError("  *signal " + signal + ":SoInitStaticParamZaPopunjavanjeObrazacaFI.vratiVelicine()" +
                        "- Neuspešno punjenje parametara za vršenje upita nad bazom DBBR.Select\n");
                    return false;
                case 319:
                    OperationErrorStack.AddError("   *signal " + signal + ":SoInitStaticParamZaPopunjavanjeObrazacaFI.vratiVelicine()" +
                        "- Neuspešno punjenje rezultata upita DBBR.Select\n");
                    return false;
                case 321:
                    OperationErrorStack.AddError("  *signal " + signal + ":SoInitStaticParamZaPopunjavanjeObrazacaFI.vratiStatusnePromene()" +
                        "- Neuspešno punjenje parametara za vršenje upita nad bazom DBBR.Select\n");
                    return false;
                case 323:
                    OperationErrorStack.AddError("   *signal " + signal + ":SoInitStaticParamZaPopunjavanjeObrazacaFI.vratiStatusnePromene()" +
                        "- Neuspešno punjenje rezultata upita DBBR.Select\n");
                    return false;
                case 325:
                    OperationErrorStack.AddError("  *signal " + signal + ":SoInitStaticParamZaPopunjavanjeObrazacaFI.vratiVerzijeIzvestaja()" +
                        "- Neuspešno punjenje parametara za vršenje upita nad bazom DBBR.Select\n");
                    return false;
                case 327:
                    OperationErrorStack.AddError("   *signal " + signal + ":SoInitStaticParamZaPopunjavanjeObrazacaFI.vratiVerzijeIzvestaja()" +
                        "- Neuspešno punjenje rezultata upita DBBR.Select\n");
                    return false;
                
            }

            // Any code outside the listed ones returns false without adding an error entry, so a
            // failing DBBR.Select code other than 19 leaves no message.
            return false;
        }
        #endregion
        

    }
}
