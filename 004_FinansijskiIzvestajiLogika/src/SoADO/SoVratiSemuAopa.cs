/*
 * Reads the whole parameter table named by an Aop's parametriPo_VrstiPosla_Godini_Periodu and
 * stores the result on the Aop through SetDbAop. VratiSemuAopa runs the inherited opsteIzvrsenjeSO
 * with the given provider and connection string, and the izvrsenjeSO override calls vratiAope. The
 * inherited signal ends as 301 if preparing the command throws, as the DBBR.Select code otherwise,
 * or as 303 if storing the result throws.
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
    /// Vraca semu AOP-ova iz tabele parametara za vrstu posla, period i godinu.
    /// </summary>
    class SoVratiSemuAopa : OpstaSO
    {
        #region private programski interfejs
        private Aop aop;
        /// <summary>
        /// Private; each VratiSemuAopa call builds one instance.
        /// </summary>
        private SoVratiSemuAopa(Aop aop1)
        {
            aop = aop1;
        }
        #endregion

        #region javni programski interfejs

        /// <summary>
        /// Returns the inherited run's status code; the loaded rows stay on aop1.
        /// </summary>
        public static int VratiSemuAopa(Aop aop1, DataProviderType dataProvider, string connectionString)
        {
            SoVratiSemuAopa sistemskaOperacija = new SoVratiSemuAopa(aop1);
            return sistemskaOperacija.opsteIzvrsenjeSO(dataProvider, connectionString);
            
        }
        #endregion


        #region izvrsenje SO
        protected override int izvrsenjeSO()
        {
            // 1 on success, 0 on failure; signal keeps the reason.
            if (!vratiAope(aop)) return 0;
            else return 1;
        }
        #endregion

        #region implementacija apstraktnih metoda bazne sistemske operacije

        /// <summary>
        /// aop1 is the aop field, passed in by izvrsenjeSO.
        /// </summary>
        private bool vratiAope(Aop aop1)
        {
            try
            {

                // There is no WHERE clause, so every row is read. The parameter set must already
                // name its table; a null set throws here and becomes 301.
                aop1.commandText = "SELECT * FROM "+aop1.parametriPo_VrstiPosla_Godini_Periodu.db_paramTableName;
                // Left empty because the query has no placeholders.
                aop1.createCommandParamNamesAndvaluesTable();
               

            }
            catch (Exception e)
            {

                GeneralErrorHandler.OperationErrorStack.AddException("SoVratiSemuAopa.vratiAope()", e);
                signal = 301;
                return false;
            }

            // Only a returned 18 lets the result be stored.
            signal = DBBR.Select(aop1);

            if (!stanjeOperacije(signal))
            {
                return false;
            }
            else
            {
                try
                {
                    

                    // A throw while storing becomes 303.
                    aop1.SetDbAop();

                  
                }

                catch (Exception e)
                {
                    GeneralErrorHandler.OperationErrorStack.AddException("SoVratiSemuAopa.vratiAope()", e);
                    signal = 303;
                    return false;
                }
                return true;
            }



        }
        #endregion

        #region metode za generisanje signala za neuspesno izvrsenje sistemske operacije

        /// <summary>
        /// 18 and 19 are also written to Debug output. Only 18 gives true, and 301, 303, 302 and
        /// unknown codes give false silently.
        /// </summary>
        public override bool stanjeOperacije(int signal)
        {
            switch (signal)
            {
                //uradjena operacija
                case 18:
                    System.Diagnostics.Debug.WriteLine(signal + ". SoVratiSemuAopa:Uspesno vraceni podaci DBBR.Select");
                    return true;

                // Neuspesno izvršen zahtev - nad klasom opšteg tipa
                case 19:
                    System.Diagnostics.Debug.WriteLine(signal + ". SoVratiSemuAopa:Neuspesno vraceni podaci DBBR.Select");
                    return false;

                //Neuspesna metoda: VratiAope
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
        /// Same true/false mapping; 19, 301 and 303 push a message onto OperationErrorStack, while
        /// 302 and unknown codes return false with none.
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
                    GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ":SoVratiSemuAopa.vratiAope()- Neuspešno urađena operacija DBBR.VratiKolone\n");
                    return false;

                //Neuspesna metoda: vratiAope()
                case 301:

                    GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ":SoVratiSemuAopa.vratiAope()- Neuspešno punjenje parametara za vršenje upita nad bazom DBBR.VratiKolone\n");
                    return false;

                //nije popunjen vektor vrednosti
                case 303:

                    GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ":SoVratiSemuAopa.vratiAope()- Neuspešno punjenje rezultata upita DBBR.VratiKolone\n");
                    return false;

                //Neuspesna Konekcija
                case 302: break;
            }

            return false;
        }
        #endregion

    }
}
