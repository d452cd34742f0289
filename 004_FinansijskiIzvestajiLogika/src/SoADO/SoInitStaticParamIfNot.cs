/*
 * Loads three static caches on their model classes (VrsteIzvestaja.dbVrsteIzvestaja,
 * VrstePosla.db_paramVrstePosla and VPIzvestaji.db_VP_vrsteIzvestaja), querying the database only
 * for those still null. The static entry point returns at once if all three are set. Otherwise it
 * builds an instance and passes the provider and connection string to the inherited
 * opsteIzvrsenjeSO. The izvrsenjeSO override runs the three loaders in a fixed order and stops at
 * the first failure. Each loader leaves its outcome code in the inherited signal field, and the
 * two stanjeOperacije methods map those codes to pass or fail.
 */
using System;
using System.Linq;
using DataAccess.ADO;
using FinansijskiIzvestaji.Logika.ModelADO;
using GeneralErrorHandler;
using DataAccess.ADO.DBFactory;

namespace FinansijskiIzvestaji.Logika.SoADO
{
    class SoInitStaticParamIfNot:OpstaSO
    {
        #region gs
        VPIzvestaji vp;
        VrsteIzvestaja vrsteIzvestaja;
        VrstePosla parametriVrstePosla;
        #endregion

        /// <summary>
        /// Without an access modifier this constructor is private, so InitStaticParamIfNot is the
        /// only way to run the operation; it prepares one fresh model object per table.
        /// </summary>
        SoInitStaticParamIfNot() {
            this.vp = new VPIzvestaji();
            this.vrsteIzvestaja = new VrsteIzvestaja();
            this.parametriVrstePosla = new VrstePosla();
        }

        /// <summary>
        /// Returns 18 without touching the database when all three caches are non-null, and both
        /// stanjeOperacije methods treat 18 as success; otherwise it returns what opsteIzvrsenjeSO
        /// returns for a new instance.
        /// </summary>
        public static int InitStaticParamIfNot(DataProviderType dataProvider, string connectionString)
        {
            // A single null cache is enough to start a run, but each loader then skips its own
            // table if its cache is already set, so only the missing tables are queried.
            if (VrsteIzvestaja.dbVrsteIzvestaja != null && VrstePosla.db_paramVrstePosla != null && 
                VPIzvestaji.db_VP_vrsteIzvestaja!=null)
                return 18;
            else
            {
                SoInitStaticParamIfNot soIni = new SoInitStaticParamIfNot();
                return soIni.opsteIzvrsenjeSO(dataProvider, connectionString);
            }
        }

        /// <summary>
        /// Returns 1 when all three loaders succeed and 0 at the first failure. Later loaders are
        /// not run after a failure, so their caches stay null and the next call tries them again;
        /// the cause is left in signal.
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

            return 1;
        }

        /// <summary>
        /// Sets signal to 312 and skips the query if the cache is already set. Otherwise 305 means
        /// setting commandText threw, 307 means SetDbVrsteIzvestaja threw, and a rejected
        /// DBBR.Select code stays in signal as returned.
        /// </summary>
        private bool vratiVrsteIzvestaja(VrsteIzvestaja izv) {
            if (VrsteIzvestaja.dbVrsteIzvestaja != null)
            {
                signal = 312;
                return true;
            }
            try
            {
                // The table name is read from the static
                // VrsteIzvestaja.db_VrsteIzvestajaTableName. No
                // createCommandParamNamesAndvaluesTable call follows here, unlike the other two
                // loaders.
                izv.commandText = "SELECT * FROM " +
                    VrsteIzvestaja.db_VrsteIzvestajaTableName;
            }
            catch (Exception ex)
            {
                OperationErrorStack.AddException("SoInitStaticParamIfNot.vratiVrsteIzvestaja()", ex);
                signal = 305;
                return false;
            }
            // The DBBR.Select return code replaces signal. stanjeOperacije passes 18 and 312, and
            // fails 19 and any unlisted value.
            this.signal = DBBR.Select(izv);
            if (!stanjeOperacije(signal))
            {
                return false;
            }
            try
            {
                izv.SetDbVrsteIzvestaja();
            }
            catch (Exception ex)
            {
                OperationErrorStack.AddException("SoInitStaticParamIfNot.vratiVrsteIzvestaja()", ex);
                signal = 307;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Follows the same steps for VrstePosla.db_paramVrstePosla: 312 when the cache is set, 301
        /// when preparing the query throws, and 303 when Set_db_paramVrstePosla throws.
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
                // This call sits in the same try as commandText, so a throw here is also reported
                // as 301.
                vrstePosla1.createCommandParamNamesAndvaluesTable();
            }
            catch (Exception ex)
            {
                OperationErrorStack.AddException("SoInitStaticParamIfNot.vratiVrstePosla()", ex);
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
                OperationErrorStack.AddException("SoInitStaticParamIfNot.vratiVrstePosla()", ex);
                signal = 303;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Follows the same steps for VPIzvestaji.db_VP_vrsteIzvestaja with codes 309 and 311. Its
        /// exceptions go to the error stack under the SoNapuniFormuKontrola.vratiVpIzvestaji label.
        /// </summary>
        private bool vratiVpIzvestaji(VPIzvestaji vpi) {
            if (VPIzvestaji.db_VP_vrsteIzvestaja != null){
                signal = 312;
                System.Diagnostics.Debug.WriteLine("SoInicijalizujStatickeParametreObveznika:vo vrste izvestaja su vec inicijalizovane. ");
                return true;
            }
            try
            {
                vpi.commandText = "SELECT * FROM param_vpizvestaji";
                vpi.createCommandParamNamesAndvaluesTable();
            }
            catch (Exception ex)
            {
                OperationErrorStack.AddException("SoNapuniFormuKontrola.vratiVpIzvestaji()", ex);
                signal = 309;
                return false;
            }

            signal = DBBR.Select(vpi);
            if (!stanjeOperacije(signal))
            {
                return false;
            }
            try
            {
                vpi.Set_db_VP_vrsteIzvestaja();
            }
            catch (Exception ex)
            {
                OperationErrorStack.AddException("SoNapuniFormuKontrola.vratiVpIzvestaji()", ex);
                signal = 311;
                return false;
            }
            return true;
        }

        #region IOpstaOperacija Members

        /// <summary>
        /// The loaders call this after each DBBR.Select. It only writes debug output, for 18 and
        /// 19, and never adds to OperationErrorStack; only 18 and 312 return true.
        /// </summary>
        public override bool stanjeOperacije(int signal)
        {
            switch (signal)
            {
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
                
            }

            // Any unlisted code, including 0, counts as failure.
            return false;
        }


        /// <summary>
        /// Gives the same true/false answers as the instance check. It also adds a message to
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
                    OperationErrorStack.AddError("signal: " + signal + ". SoInitStaticParamIfNot- " +
                        "Neuspešno urađena operacija DBBR.vratiSveSlogove");
                    return false;
                case 301:
                    OperationErrorStack.AddError("   *signal " + signal + ":SoInitStaticParamIfNot.vratiVrstePosla()" +
                        "- Neuspešno punjenje parametara za vršenje upita nad bazom DBBR.VratiSveSlogove\n");
                    return false;
                case 303:
                    OperationErrorStack.AddError("   *signal " + signal + ":SoInitStaticParamIfNot.vratiVrstePosla()" +
                        "- Neuspešno punjenje rezultata upita DBBR.VratiSveSlogove\n");
                    return false;
                case 305:
                    OperationErrorStack.AddError("  *signal " + signal + ":SoInitStaticParamIfNot.vratiVrsteIzvestaja()" +
                        "- Neuspešno punjenje parametara za vršenje upita nad bazom DBBR.VratiSveSlogove\n");
                    return false;
                case 307:
                    OperationErrorStack.AddError("   *signal " + signal + ":SoInitStaticParamIfNot.vratiVrsteIzvestaja()" +
                        "- Neuspešno punjenje rezultata upita DBBR.VratiSveSlogove\n");
                    return false;
                case 309:
                    OperationErrorStack.AddError("  *signal " + signal + ":SoInitStaticParamIfNot.vratiVpIzvestaji()" +
                        "- Neuspešno punjenje parametara za vršenje upita nad bazom DBBR.VratiSveSlogove\n");
                    return false;
                case 311:
                    OperationErrorStack.AddError("   *signal " + signal + ":SoInitStaticParamIfNot.vratiVpIzvestaji()" +
                        "- Neuspešno punjenje rezultata upita DBBR.VratiSveSlogove\n");
                    return false;
                case 312:
                    return true;
               
            }

            return false;
        }
        #endregion

    }
}
