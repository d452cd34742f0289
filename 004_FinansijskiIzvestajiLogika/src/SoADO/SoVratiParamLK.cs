/*
 * Reads every row of the parameter table named by a LogickaKontrola's parametriVrstePosla and
 * hands them to the control through SetDbParametriIzvrsavanjaKontrole. VratiParametre runs the
 * inherited opsteIzvrsenjeSO with the given provider and connection string, and the izvrsenjeSO
 * override calls vratiParametre. Signal 301 marks a failure while preparing, the Select code
 * follows, and 303 marks a failure while storing.
 */
using System;
using System.Linq;

using FinansijskiIzvestaji.Logika.Kontrole;
using DataAccess.ADO.DBFactory;
using DataAccess.ADO;

namespace FinansijskiIzvestaji.Logika.SoADO
{
    public class SoVratiParamLK : OpstaSO
    {
        #region private programski interfejs
        private LogickaKontrola lk;
        /// <summary>
        /// Private; each VratiParametre call creates one instance.
        /// </summary>
        private SoVratiParamLK(LogickaKontrola lk1)
        {
            lk = lk1;
        }
        #endregion

        #region javni programski interfejs

        /// <summary>
        /// Returns the inherited run's status code; the results stay on lk1.
        /// </summary>
        public static int VratiParametre(LogickaKontrola lk1, DataProviderType dataprovider,string connectionString)
        {
            SoVratiParamLK sistemskaOperacija = new SoVratiParamLK(lk1);
            return sistemskaOperacija.opsteIzvrsenjeSO(dataprovider, connectionString);
            
        }
        #endregion

        #region izvrsenje SO
        protected override int izvrsenjeSO()
        {
            // 1 on success, 0 otherwise; signal keeps the detail.
            if (!vratiParametre(lk)) return 0;
            else return 1;
         
        }
        #endregion

        #region implementacija apstraktnih metoda bazne sistemske operacije

        private bool vratiParametre(LogickaKontrola k)
        {
            try
            {

                // The table name is read from the lk field, which holds the same object as k.
                // Without a WHERE clause the whole table is returned.
                k.commandText = "SELECT * FROM "+lk.parametriVrstePosla.db_paramTableName;
                // Created empty, since the query binds no parameters.
                k.createCommandParamNamesAndvaluesTable();

            }
            catch (Exception e)
            {

                // A null control or parameter set throws inside this try and ends as 301.
                GeneralErrorHandler.OperationErrorStack.AddException("SoVratiParamLK.vratiParametre()", e);
                signal = 301;
                return false;
            }

            signal = DBBR.Select(k);

            if (!stanjeOperacije(signal))
            {
                return false;
            }
            else
            {
                try
                {
                    // Reached only when Select returned 18; an exception here sets 303.
                    lk.SetDbParametriIzvrsavanjaKontrole();

                    

                }

                catch (Exception e)
                {
                    GeneralErrorHandler.OperationErrorStack.AddException("SoVratiParamLK.vratiParametre()", e);
                    signal = 303;
                    return false;
                }
                return true;
            }



        }
        #endregion

        #region metode za generisanje signala za neuspesno izvrsenje sistemske operacije

        /// <summary>
        /// 18 and 19 are also written to Debug output. Only 18 returns true, and 301, 303, 302 and
        /// unknown codes return false silently.
        /// </summary>
        public override bool stanjeOperacije(int signal)
        {
            switch (signal)
            {
                //uradjena operacija
                case 18:
                    System.Diagnostics.Debug.WriteLine(signal+". SoVratiParamLK:Uspesno vraceni podaci DBBR.VratiSveSlogove");
                    return true;

                // Neuspesno izvršen zahtev - nad klasom opšteg tipa
                case 19:
                    System.Diagnostics.Debug.WriteLine(signal+". SoVratiParamLK:Neuspesno vraceni podaci DBBR.VratiSveSlogove");
                    return false;

                //Neuspesna metoda: vratiParametre()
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
        /// Same true/false mapping without Debug output; 19, 301 and 303 push a message onto
        /// OperationErrorStack, while 302 and unknown codes do not.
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
                    GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ": SoVratiParamLK.vratiParametre()- Neuspešno urađena operacija DBBR.VratiSveSlogove\n");
                    return false;

                //Neuspesna metoda: vratiParametre()
                case 301:

                    GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ":SoVratiParamLK.vratiParametre()- Neuspešno punjenje parametara za vršenje upita nad bazom DBBR.VratiSveSlogove\n");
                    return false;

                //nije popunjen vektor vrednosti
                case 303:

                    GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ":SoVratiParamLK.vratiParametre()- Neuspešno punjenje rezultata upita DBBR.VratiSveSlogove\n");
                    return false;

                //Neuspesna Konekcija
                case 302: break;
            }

            return false;
        }
        #endregion

    }
}
