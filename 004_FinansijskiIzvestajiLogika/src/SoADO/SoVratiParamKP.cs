/*
 * Reads every row of the parameter table named by a KontrolaPopunjenosti's parametriVrstePosla and
 * stores them on that control. VratiParametre runs the inherited opsteIzvrsenjeSO with the given
 * provider and connection string. The izvrsenjeSO override calls vratiParametre, which sets the
 * command, runs DBBR.Select and calls SetDbParametriIzvrsavanjaKontrole. A failure while preparing
 * gives signal 301, the Select code follows, and a failure while storing gives 303.
 */
using System;
using System.Linq;
using FinansijskiIzvestaji.Logika.Kontrole;
using DataAccess.ADO.DBFactory;
using DataAccess.ADO;

namespace FinansijskiIzvestaji.Logika.SoADO
{
    class SoVratiParamKP : OpstaSO
    {
        #region private programski interfejs
        //kp- generalna kontrola nad kojom se vrši sistemska operacija
        private KontrolaPopunjenosti kp;
        /// <summary>
        /// Private; each VratiParametre call gets its own instance holding kp.
        /// </summary>
        private SoVratiParamKP(KontrolaPopunjenosti kp1)
        {
            kp = kp1;
        }
        #endregion

        #region javni programski interfejs

        /// <summary>
        /// Returns the inherited run's status code; the loaded rows reach the caller through kp1.
        /// </summary>
        public static int VratiParametre(KontrolaPopunjenosti kp1, DataProviderType dataProvider, string connectionString)
        {
            SoVratiParamKP sistemskaOperacija = new SoVratiParamKP(kp1);
            return sistemskaOperacija.opsteIzvrsenjeSO(dataProvider, connectionString);
       
        }
        #endregion


        #region izvrsenje SO
        protected override int izvrsenjeSO()
        {
            // 1 on success, 0 on any failure; signal keeps the reason.
            if (!vratiParametre(kp)) return 0;
            else return 1;
          
        }
        #endregion

        #region implementacija apstraktnih metoda bazne sistemske operacije

        private bool vratiParametre(KontrolaPopunjenosti kontrPopunjenosti)
        {
            try
            {

                // There is no WHERE clause, so all rows are read. The table name is taken from the
                // kp field, which is the same object as the argument here.
                kontrPopunjenosti.commandText = "SELECT * FROM "+ kp.parametriVrstePosla.db_paramTableName;
                // The parameter table is created but left empty, as the query has no placeholders.
                kontrPopunjenosti.createCommandParamNamesAndvaluesTable();

            }
            catch (Exception e)
            {

                // A null kp or a missing parameter set lands here as 301.
                GeneralErrorHandler.OperationErrorStack.AddException("SoVratiParamKP.vratiParametre()", e);
                signal = 301;
                return false;
            }

            signal = DBBR.Select(kontrPopunjenosti);

            if (!stanjeOperacije(signal))
            {
                return false;
            }
            else
            {
                try
                {
                     // Runs only after a Select that returned 18; an exception here becomes 303.
                     kp.SetDbParametriIzvrsavanjaKontrole();

                  
                }

                catch (Exception e)
                {
                    GeneralErrorHandler.OperationErrorStack.AddException("SoVratiParamKP.vratiParametre()", e);
                    signal = 303;
                    return false;
                }
                return true;
            }



        }
        #endregion

        #region metode za generisanje signala za neuspesno izvrsenje sistemske operacije

        /// <summary>
        /// 18 is success and 19 failure, each also written to Debug output; 301, 303, 302 and
        /// unknown codes return false silently.
        /// </summary>
        public override bool stanjeOperacije(int signal)
        {
            switch (signal)
            {
                //uradjena operacija
                case 18:
                    System.Diagnostics.Debug.WriteLine(signal + ". SoVratiParamKP:Uspesno vraceni podaci DBBR.VratiSlogoveUslov");
                    return true;

                // Neuspesno izvršen zahtev - nad klasom opšteg tipa
                case 19:
                    System.Diagnostics.Debug.WriteLine(signal + ". SoVratiParamKP:Neuspesno vraceni podaci DBBR.VratiSlogoveUslov");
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
        /// Same mapping. 18 writes to Debug output, while 19, 301 and 303 push a message onto
        /// OperationErrorStack, and 302 or unknown codes return false with no message.
        /// </summary>
        public static bool _stanjeOperacije(int signal)       
        {

            switch (signal)
            {
                //uradjena operacija
                case 18:
                    System.Diagnostics.Debug.WriteLine(signal + ". SoVratiParamKP:Uspesno vraceni podaci DBBR.VratiSlogoveUslov");
                    return true;

                // Neuspesno izvršen zahtev - nad klasom opšteg tipa
                case 19:
                    GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal+ ": SoVratiParamKP.vratiParametre()- Neuspešno urađena operacija DBBR.VratiSveSlogove\n");
                    return false;

                //Neuspesna metoda: vratiParametre()
                case 301:

                    GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ":SoVratiParamKP.vratiParametre()- Neuspešno punjenje parametara za vršenje upita nad bazom DBBR.VratiSveSlogove\n");
                    return false;

                //nije popunjen vektor vrednosti
                case 303:

                    GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ":SoVratiParamKP.vratiParametre()- Neuspešno punjenje rezultata upita DBBR.VratiSveSlogove\n");
                    return false;

                //Neuspesna Konekcija
                case 302: break;
            }

            return false;
        }
        #endregion

        

    }
}
