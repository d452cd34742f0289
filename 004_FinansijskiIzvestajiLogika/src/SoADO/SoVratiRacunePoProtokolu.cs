/*
 * Loads the ziro_racuni rows for one protocol into a Racun. VratiRacunePoProtokolu runs the
 * inherited opsteIzvrsenjeSO with the given provider and connection string. The izvrsenjeSO
 * override calls vratiRacune, which binds the protocol, runs DBBR.Select and fills the Racun
 * through SetDbRacuni. Signal 301 marks a preparation failure, the Select code follows, and 303
 * marks a failure while filling.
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
    class SoVratiRacunePoProtokolu : OpstaSO
    {
        #region private programski interfejs
        private Racun racun;
        /// <summary>
        /// Private; one instance per VratiRacunePoProtokolu call.
        /// </summary>
        private SoVratiRacunePoProtokolu(Racun racun1)
        {
            racun = racun1;
        }
        #endregion

        #region javni programski interfejs

        /// <summary>
        /// Returns the inherited run's status code; the rows are left on racun1.
        /// </summary>
        public static int VratiRacunePoProtokolu(Racun racun1,DataProviderType dataProvider, string connectionString)
        {
            SoVratiRacunePoProtokolu sistemskaOperacija = new SoVratiRacunePoProtokolu(racun1);
            return sistemskaOperacija.opsteIzvrsenjeSO(dataProvider, connectionString);
           
        }

        #endregion

        #region izvrsenje SO
        protected override int izvrsenjeSO()
        {
            // 1 on success, 0 on failure; signal holds the reason.
            if (!vratiRacune(racun)) return 0;
            else return 1;
        }
        #endregion

        #region implementacija apstraktnih metoda bazne sistemske operacije

        /// <summary>
        /// The parameter shadows the racun field but receives the same object from izvrsenjeSO.
        /// </summary>
        private bool vratiRacune(Racun racun)
        {
            try
            {
                // Only rows whose protokol equals racun.Protokol are read; the value is bound as
                // @protokol rather than concatenated.
                racun.commandText = "SELECT * FROM ziro_racuni WHERE protokol=@protokol";
                racun.createCommandParamNamesAndvaluesTable();
                racun.addRowCommandParamNamesAndValuesTable("protokol", racun.Protokol);
               
            }
            catch (Exception e)
            {

                // A null racun throws inside this try and ends as 301.
                GeneralErrorHandler.OperationErrorStack.AddException(" SoVratiRacunePoProtokolu.vratiObveznika()", e);
                signal = 301;
                return false;
            }

            // DBBR.Select reports its outcome as a code, which stanjeOperacije then judges.
            signal = DBBR.Select(racun);

            if (!stanjeOperacije(signal))
            {
                return false;
            }

            else
            {
                try
                {
                     // Reached only when Select returned 18; a throw here sets 303.
                     racun.SetDbRacuni();
                  
                }
                catch (Exception e)
                {
                    GeneralErrorHandler.OperationErrorStack.AddException(" SoVratiRacunePoProtokolu.vratiObveznika()", e);
                    signal = 303;
                    return false;
                }
                return true;
            }
        }
        #endregion

        #region metode za generisanje signala za neuspesno izvrsenje sistemske operacije

        /// <summary>
        /// Only 18 is success; 19, 301, 303, 302 (which breaks to the final return) and unknown
        /// codes give false without any message.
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

                //Neuspesna metoda: vratiRacune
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
        /// Same mapping, but 19, 301 and 303 push a message onto OperationErrorStack; 302 and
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
                    GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ": SoVratiRacunePoProtokolu- Neuspešno urađena operacija DBBR.Select\n");
                    return false;

                //Neuspesna metoda: vratiRacune()
                case 301:

                    GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ":SoVratiRacunePoProtokolu.vratiObveznika()- Neuspešno punjenje parametara za vršenje upita nad bazom DBBR.Select\n");
                    return false;

                //nije popunjen vektor vrednosti
                case 303:

                    GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ":SoVratiRacunePoProtokolu.vratiObveznika()- Neuspešno punjenje rezultata upita DBBR.Select\n");
                    return false;

                //Neuspesna Konekcija
                case 302: break;
            }

            return false;
        }
        #endregion
    }
}
