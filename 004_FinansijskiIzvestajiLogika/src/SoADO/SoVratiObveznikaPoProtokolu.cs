/*
 * Looks up the preduzece row for the protocol held in a report's obveznik. When exactly one row
 * matches, it loads that row and prepares the report's parameter set from its business kind,
 * period and year. VratiObveznikaPoProtokolu runs the inherited opsteIzvrsenjeSO with the given
 * provider and connection string, and the izvrsenjeSO override calls vratiObveznika. A failure
 * while preparing sets signal 301, the Select code comes next, and a failure while loading sets
 * 303. SoVratiIzvestaj later reads its table name from the same parameter object that this
 * operation prepares.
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
    class SoVratiObveznikaPoProtokolu : OpstaSO
    {
        #region private programski interfejs
        private FinIzvestaj fi;
        /// <summary>
        /// Private; instances come only from the static entry point.
        /// </summary>
        private SoVratiObveznikaPoProtokolu(FinIzvestaj fi1)
        {
            fi = fi1;
        }
        #endregion

        #region javni programski interfejs

        /// <summary>
        /// Returns the inherited run's status code. A null fi1 or obveznik is first touched inside
        /// the preparation try, so it ends as signal 301.
        /// </summary>
        public static int VratiObveznikaPoProtokolu(FinIzvestaj fi1,DataProviderType dataProvider, string connectionString)
        {
            SoVratiObveznikaPoProtokolu sistemskaOperacija = new SoVratiObveznikaPoProtokolu(fi1);
            return sistemskaOperacija.opsteIzvrsenjeSO(dataProvider, connectionString);
           
        }

        #endregion

        #region izvrsenje SO
        protected override int izvrsenjeSO()
        {
            if (!vratiObveznika(fi)) return 0;
            else return 1;
        }
        #endregion

        #region implementacija apstraktnih metoda bazne sistemske operacije

        private bool vratiObveznika(FinIzvestaj finansijskiIzvestaj)
        {
            try
            {
                // The command and its parameters live on the obveznik, not on the report; protokol
                // is bound as @protokol.
                finansijskiIzvestaj.obveznik.commandText = "SELECT * FROM preduzece WHERE protokol=@protokol";
                finansijskiIzvestaj.obveznik.createCommandParamNamesAndvaluesTable();
                finansijskiIzvestaj.obveznik.addRowCommandParamNamesAndValuesTable("protokol", finansijskiIzvestaj.obveznik.protokol);
            }
            catch (Exception e)
            {

                GeneralErrorHandler.OperationErrorStack.AddException(" SoVratiObveznikaPoProtokolu.vratiObveznika()", e);
                signal = 301;
                return false;
            }

            signal = DBBR.Select(finansijskiIzvestaj.obveznik);

            if (!stanjeOperacije(signal))
            {
                return false;
            }

            else
            {
                try
                {
                    // Fills db_obveznici from the result before its row count is checked.
                    finansijskiIzvestaj.obveznik.Set_dbObveznici();
                    // Only an exact single match is loaded. With 0 or 2 rows nothing is loaded,
                    // yet the method still returns true and signal stays 18.
                    if (finansijskiIzvestaj.obveznik.db_obveznici.Rows.Count == 1)
                    {
                        finansijskiIzvestaj.obveznik.NapuniObveznika(finansijskiIzvestaj.obveznik.db_obveznici.Rows[0]);
                        // Passes the obveznik's sifraVrstePosla, period and godina in that order
                        // (kind, period, year), read after NapuniObveznika has run on the row.
                        finansijskiIzvestaj.parametriPo_VrstiPosla_Godini_Periodu.InicijalizujParametreKontrola(finansijskiIzvestaj.obveznik.sifraVrstePosla, finansijskiIzvestaj.obveznik.period, finansijskiIzvestaj.obveznik.godina);
                        finansijskiIzvestaj.parametriPo_VrstiPosla_Godini_Periodu.DefinisiTabeluKontrole("tabelaIzvestaja","defKolonaIzvestaja");
                    }

                }
                catch (Exception e)
                {
                    // Any exception while loading the row or preparing the parameters is logged
                    // and recorded as 303.
                    GeneralErrorHandler.OperationErrorStack.AddException(" SoVratiObveznikaPoProtokolu.vratiObveznika()", e);
                    signal = 303;
                    return false;
                }



                return true;
            }
        }
        #endregion

        #region metode za generisanje signala za neuspesno izvrsenje sistemske operacije

        /// <summary>
        /// Only 18 is success; every other code, including 302 and unknown values, gives false
        /// without a message.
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

                //Neuspesna metoda: vratiObveznika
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
        /// Like stanjeOperacije, but 19, 301 and 303 also push a text onto OperationErrorStack; 302
        /// and unknown codes do not.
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
                    GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ": SoVratiObveznikaPoProtokolu- Neuspešno urađena operacija DBBR.Select\n");
                    return false;

                //Neuspesna metoda: vratiObveznika()
                case 301:

                    GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ":SoVratiObveznikaPoProtokolu.vratiObveznika()- Neuspešno punjenje parametara za vršenje upita nad bazom DBBR.Select\n");
                    return false;

                //nije popunjen vektor vrednosti
                case 303:

                    GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ":SoVratiObveznikaPoProtokolu.vratiObveznika()- Neuspešno punjenje rezultata upita DBBR.Select\n");
                    return false;

                //Neuspesna Konekcija
                case 302: break;
            }

            return false;
        }
        #endregion
    }
}
