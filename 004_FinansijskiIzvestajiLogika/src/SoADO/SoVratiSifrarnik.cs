/*
 * Reads every row of the table named by a Sifrarnik's dbTableNameSifrarnik and stores them on it
 * through Set_dtSifrarnik. VratiSifrarnik runs the inherited opsteIzvrsenjeSO with the given
 * provider and connection string, and the izvrsenjeSO override calls vratiSifr. Signal 301 marks a
 * failure while preparing the command, the DBBR.Select code follows, and 303 marks a failure while
 * storing the rows.
 */
using System;
using System.Linq;
using System.Data;
using DataAccess.ADO.DBFactory;
using DataAccess.ADO;


namespace FinansijskiIzvestaji.Logika.SoADO
{
    /// <summary>
    /// Sistemska operacija 
    /// </summary>
    public class SoVratiSifrarnik : OpstaSO
    {
        #region private programski interfejs
        private Sifrarnik sifrarnik;

        /// <summary>
        /// Private; each VratiSifrarnik call gets its own instance.
        /// </summary>
        private SoVratiSifrarnik(Sifrarnik s1)
        {
            sifrarnik = s1;
        }
        #endregion

        #region javni programski interfejs

        /// <summary>
        /// Returns the inherited run's status code; the rows remain on sifrarnik1.
        /// </summary>
        public static int VratiSifrarnik(Sifrarnik sifrarnik1, DataProviderType dataProvider, string connectionString)
        {
            SoVratiSifrarnik sistemskaOperacija = new SoVratiSifrarnik(sifrarnik1);
            return sistemskaOperacija.opsteIzvrsenjeSO(dataProvider, connectionString);
      
        }
        #endregion


        #region izvrsenje SO
        protected override int izvrsenjeSO()
        {
            // 1 on success and 0 on failure, with the reason left in signal.
            if (!vratiSifr(sifrarnik)) return 0;
            else return 1;
          
        }
        #endregion

        #region implementacija apstraktnih metoda bazne sistemske operacije

        private bool vratiSifr(Sifrarnik s)
        {
            try
            {

                // The table name is concatenated as given and there is no WHERE clause, so the
                // whole table is read.
                s.commandText = "SELECT * FROM "+s.dbTableNameSifrarnik;
                // Left empty, as there is nothing to bind.
                s.createCommandParamNamesAndvaluesTable();

            }
            catch (Exception e)
            {

                // A null Sifrarnik throws inside this try and ends as 301.
                GeneralErrorHandler.OperationErrorStack.AddException("SoVratiSifrarnik.vratiSifr()", e);
                signal = 301;
                return false;
            }

            signal = DBBR.Select(s);

            if (!stanjeOperacije(signal))
            {
                return false;
            }
            else
            {
                try
                {
                    // Reached only after Select returned 18; a throw here sets 303.
                    s.Set_dtSifrarnik();

                   

                }

                catch (Exception e)
                {
                    GeneralErrorHandler.OperationErrorStack.AddException("SoVratiSifrarnik.vratiSifr()", e);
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
        /// unknown codes return false without output.
        /// </summary>
        public override bool stanjeOperacije(int signal)
        {
            switch (signal)
            {
                //uradjena operacija
                case 18:
                    System.Diagnostics.Debug.WriteLine(signal + ". SoVratiSifrarnik:Uspesno vraceni podaci DBBR.VratiSveSlogove");
                    return true;

                // Neuspesno izvršen zahtev - nad klasom opšteg tipa
                case 19:
                    System.Diagnostics.Debug.WriteLine(signal + ". SoVratiSifrarnik:Neuspesno vraceni podaci DBBR.VratiSveSlogove");
                    return false;

                //Neuspesna metoda: VratiSifr()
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
        /// Same mapping; 19, 301 and 303 push a message onto OperationErrorStack, while 302 and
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
                    GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ": SoVratiSifrarnik.vratiSifr()- Neuspešno urađena operacija DBBR.VratiSveSlogove\n");
                    return false;

                //Neuspesna metoda: vratiSifr()
                case 301:

                    GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ":SoVratiSifrarnik.vratiSifr()- Neuspešno punjenje parametara za vršenje upita nad bazom DBBR.VratiSveSlogove\n");
                    return false;

                //nije popunjen vektor vrednosti
                case 303:

                    GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ":SoVratiSifrarnik.vratiSifr())- Neuspešno punjenje rezultata upita DBBR.VratiSveSlogove\n");
                    return false;

                //Neuspesna Konekcija
                case 302: break;
            }

            return false;
        }
        #endregion

    }
}
