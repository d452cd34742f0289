/*
 * Reads the whole vrste_posla table into a VrstePosla object that the operation creates for
 * itself. VratiVrstePosla takes no input object; it builds the operation and runs the inherited
 * opsteIzvrsenjeSO with the given provider and connection string. The izvrsenjeSO override calls
 * vratiParametreVrstePosla, which sets a fixed query, runs DBBR.Select and calls
 * Set_db_paramVrstePosla. Signal 301 marks a preparation failure, the Select code follows, and 303
 * marks a failure while storing.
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
    class SoVratiVrstePosla : OpstaSO
    {
        #region private programski interfejs
        /// <summary>
        /// Created in the constructor, so it is never null when izvrsenjeSO runs.
        /// </summary>
        private VrstePosla parametriVrstePosla;
        private SoVratiVrstePosla()
        {
            parametriVrstePosla = new VrstePosla();
        }
        #endregion

        #region javni programski interfejs

        /// <summary>
        /// Returns only the status code; no reference to the filled VrstePosla is handed back.
        /// </summary>
        public static int VratiVrstePosla(DataProviderType dataProvider, string connectionString)
        {
            SoVratiVrstePosla sistemskaOperacija = new SoVratiVrstePosla();
            return sistemskaOperacija.opsteIzvrsenjeSO(dataProvider, connectionString);
      
        }
        #endregion


        #region izvrsenje SO
        protected override int izvrsenjeSO()
        {
            // 1 on success, 0 on failure; signal holds the reason.
            if (!vratiParametreVrstePosla(parametriVrstePosla)) return 0;
            else return 1;
        }
        #endregion

        #region implementacija apstraktnih metoda bazne sistemske operacije

        private bool vratiParametreVrstePosla(VrstePosla param)
        {
            try
            {

                 // The table name is fixed and there is no WHERE clause, so every row is read.
                 param.commandText = "SELECT * FROM vrste_posla";
                // Created empty; the query binds nothing.
                param.createCommandParamNamesAndvaluesTable();

            }
            catch (Exception e)
            {

                // Any exception here is logged and recorded as 301.
                GeneralErrorHandler.OperationErrorStack.AddException("SoVratiVrstePosla.vratiParametreVrstePosla()", e);
                signal = 301;
                return false;
            }

            signal = DBBR.Select(param);

            if (!stanjeOperacije(signal))
            {
                return false;
            }
            else
            {
                try
                {
                    // Reached only when Select returned 18; a throw here sets 303.
                    param.Set_db_paramVrstePosla();

                

                }

                catch (Exception e)
                {
                    GeneralErrorHandler.OperationErrorStack.AddException("SoVratiVrstePosla.vratiParametreVrstePosla()", e);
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
                    System.Diagnostics.Debug.WriteLine("   *signal " + signal + ": SoVratiVrstePosla- Uspešno urađena operacija DBBR.VratiSveSlogove\n");
                    return true;

                // Neuspesno izvršen zahtev - nad klasom opšteg tipa
                case 19:
                    System.Diagnostics.Debug.WriteLine("   *signal " + signal + ": SoVratiVrstePosla- Neuspešno urađena operacija DBBR.VratiSveSlogove\n");
                    return false;

                //Neuspesna metoda: vratiParametreVrstePosla()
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
        /// Same mapping without Debug output; 19, 301 and 303 push a message onto
        /// OperationErrorStack, while 302 and unknown codes return false with none.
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
                    GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ": SoVratiVrstePosla- Neuspešno urađena operacija DBBR.VratiSveSlogove\n");
                    return false;

                //Neuspesna metoda: vratiParametreVrstePosla()
                case 301:

                    GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ":SoVratiVrstePosla.vratiParametreVrstePosla()- Neuspešno punjenje parametara za vršenje upita nad bazom DBBR.VratiSveSlogove\n");
                    return false;

                //nije popunjen vektor vrednosti
                case 303:

                    GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ":SoVratiVrstePosla.vratiParametreVrstePosla()- Neuspešno punjenje rezultata upita DBBR.VratiSveSlogove\n");
                    return false;

                //Neuspesna Konekcija
                case 302: break;
            }

            return false;
        }
        #endregion


    }
}
