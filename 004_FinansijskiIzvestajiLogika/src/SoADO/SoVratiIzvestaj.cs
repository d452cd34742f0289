/*
 * Loads the rows of one taxpayer's financial report into a FinIzvestaj. VratiIzvestaj wraps the
 * report in a one-off operation and runs the inherited opsteIzvrsenjeSO1 with the report's own
 * connection string and factory. The izvrsenjeSO override calls vratiIzvestaj, which prepares the
 * query, runs DBBR.Select and copies the result into the report. The inherited signal field
 * carries the outcome: 301 if preparing fails, then the Select code, or 303 if copying fails.
 */
using System;
using System.Linq;
using DataAccess.ADO;
using DataAccess.ADO.DBFactory;
using FinansijskiIzvestaji.Logika.ModelADO;

namespace FinansijskiIzvestaji.Logika.SoADO
{
    /// <summary>
    /// Sistemska operacija 
    /// </summary>
    class SoVratiIzvestaj : OpstaSO
    {
        #region private programski interfejs
        private FinIzvestaj fi;
        /// <summary>
        /// Private, so each call to VratiIzvestaj builds its own instance.
        /// </summary>
        private SoVratiIzvestaj(FinIzvestaj fi1)
        {
            fi = fi1;
        }
        #endregion

        #region javni programski interfejs

        /// <summary>
        /// Returns the result of opsteIzvrsenjeSO1; a null fi1 throws NullReferenceException here,
        /// before any query runs.
        /// </summary>
        public static int VratiIzvestaj(FinIzvestaj fi1)
        {
            SoVratiIzvestaj sistemskaOperacija = new SoVratiIzvestaj(fi1);
            return sistemskaOperacija.opsteIzvrsenjeSO1(fi1.connectionString,fi1.dbFactory);
           
        }

        #endregion

        #region izvrsenje SO
        protected override int izvrsenjeSO()
        {
            // Success becomes 1 and any failure 0; the reason stays in signal.
            if (!vratiIzvestaj(fi)) return 0;
            else return 1;
        }
        #endregion

        #region implementacija apstraktnih metoda bazne sistemske operacije

        private bool vratiIzvestaj(FinIzvestaj fIzvestaj)
        {
            try
            {
                // The table name comes from the report's parameter set and is concatenated in,
                // while the protocol is bound as @protokol. Rows are sorted by report id, then by
                // AOP id, both ascending.
                fIzvestaj.commandText = "SELECT * FROM " + fIzvestaj.parametriPo_VrstiPosla_Godini_Periodu.db_paramTableName + " WHERE protokol=@protokol ORDER BY id_izvjestaja ASC, aop_id_aop ASC ";
                fIzvestaj.createCommandParamNamesAndvaluesTable();
                fIzvestaj.addRowCommandParamNamesAndValuesTable("protokol", fIzvestaj.obveznik.protokol);
            }
            catch (Exception e)
            {

                // Any exception while preparing is logged with the method label and recorded as
                // 301.
                GeneralErrorHandler.OperationErrorStack.AddException(" SoVratiIzvestaj.vratiIzvestaj()", e);
                signal = 301;
                return false;
            }

            signal = DBBR.Select(fIzvestaj);

            if (!stanjeOperacije(signal))
            {
                return false;
            }

            else
            {
                try
                {
                    // These three fills run in order on the same result; if one throws, the rest
                    // are skipped and signal becomes 303.
                    fIzvestaj.SetDbIzvestaj();
                    fIzvestaj.SetDbColNames();
                    fIzvestaj.Set_db_pk();
                }
                catch (Exception e)
                {
                    GeneralErrorHandler.OperationErrorStack.AddException(" SoVratiIzvestaj.vratiIzvestaj()", e);
                    signal = 303;
                    return false;
                }
                return true;
            }
        }
        #endregion

        #region metode za generisanje signala za neuspesno izvrsenje sistemske operacije

        /// <summary>
        /// Only 18 is success; 19, 301, 303, 302 (which breaks to the final return) and any unknown
        /// code give false without logging.
        /// </summary>
        public override bool stanjeOperacije(int signal)
        {
            switch (signal)
            {
                //uradjena operacija
                case 18:
                    return true;

                // Neuspesno izvršen zahtev - nad klasom opšteg tipa
                case 19: return false;

                //Neuspesna metoda: vratiIzvestaj
                case 301:
                    return false;

                //nije popunjen vektor vrednosti
                case 303:
                    return false;

                //Neuspesna Konekcija
                case 302: break;
            }

            return false;
        }

        /// <summary>
        /// Same mapping, but 19, 301 and 303 also push a message onto OperationErrorStack; 302 and
        /// unknown codes return false silently.
        /// </summary>
        public static bool _stanjeOperacije(int signal)
        {
            switch (signal)
            {
                //uradjena operacija
                case 18:
                    return true;

                // Neuspesno izvršen zahtev - nad klasom opšteg tipa
                case 19:
                    GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ": SoVratiIzvestaj- Neuspešno urađena operacija DBBR.Select\n");
                    return false;

                //Neuspesna metoda: vratiIzvestaj()
                case 301:

                    GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ":SoVratiIzvestaj.vratiIzvestaj()- Neuspešno punjenje parametara za vršenje upita nad bazom DBBR.Select\n");
                    return false;

                //nije popunjen vektor vrednosti
                case 303:

                    GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ":SoVratiIzvestaj.vratiIzvestaj()- Neuspešno punjenje rezultata upita DBBR.Select\n");
                    return false;

                //Neuspesna Konekcija
                case 302: break;
            }

            return false;
        }
        #endregion
    }
}
