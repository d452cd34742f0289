/*
 * Loads the rules for the calculation control. It selects id_izvestaja, id_aop, operacija and
 * zamena from the parameter table whose name comes from rk.parametriVrstePosla.db_paramTableName,
 * then fills rk through SetDbParametriIzvrsavanjaKontrole. VratiAope creates the instance and
 * hands the provider and connection string to opsteIzvrsenjeSO. izvrsenjeSO returns 1 on success
 * and 0 otherwise. A failure while building the command gives 301, a Select code other than 18
 * fails stanjeOperacije, and a fill exception gives 303.
 */
using System;
using System.Linq;
using System.Data;

using FinansijskiIzvestaji.Logika.Kontrole;

using DataAccess.ADO;
using DataAccess.ADO.DBFactory;
using GeneralErrorHandler;
using System.Diagnostics;

namespace FinansijskiIzvestaji.Logika.SoADO
{
    public class SoVratiParametreRacunskeKontrole : OpstaSO
    {
        /// <summary>
        /// The same RacunskaKontrola carries the command, its parameter table and the loaded
        /// result.
        /// </summary>
        private RacunskaKontrola rk;

        private SoVratiParametreRacunskeKontrole(RacunskaKontrola rk)
        {
            this.rk = rk;
        }

        public static Int32 VratiAope(RacunskaKontrola rk, DBFactory.DataProviderType dataProvider, String connectionString)
        {
            SoVratiParametreRacunskeKontrole soVratiAope = new SoVratiParametreRacunskeKontrole(rk);
            return soVratiAope.opsteIzvrsenjeSO(dataProvider, connectionString);
        }

        protected override Int32 izvrsenjeSO()
        {
            if (!vratiAope(rk))
                return 0;

            return 1;
        }

        private Boolean vratiAope(RacunskaKontrola racKontrola)
        {

            try
            {
                // Built inside try, so a failure while reading the table name, such as a null
                // parametriVrstePosla, becomes 301 instead of an exception. CHAR_LENGTH(operacija)
                // > 0 leaves out rows whose operacija is empty or NULL, so only rows that define
                // an operation are loaded.
                racKontrola.commandText = "SELECT id_izvestaja , id_aop , operacija , zamena FROM " + racKontrola.parametriVrstePosla.db_paramTableName + "  WHERE (CHAR_LENGTH(operacija)> 0)";
                racKontrola.createCommandParamNamesAndvaluesTable();
            }
            catch (Exception e)
            {
                OperationErrorStack.AddException("SoVratiParametreRacunskeKontrole.vratiAope()", e);
                signal = 301;
                return false;
            }

            // Reached only after the command was built; the code is then checked, and only 18 lets
            // the fill run.
            signal = DBBR.Select(racKontrola);

            if (!stanjeOperacije(signal))
                return false;

            try
            {
                racKontrola.SetDbParametriIzvrsavanjaKontrole();
            }
            catch (Exception e)
            {
                OperationErrorStack.AddException("SoVratiParametreRacunskeKontrole.vratiAope()", e);
                signal = 303;
                return false;
            }

            return true;
        }



        /// <summary>
        /// Returns true only for 18. Codes 19, 301 and 303, the warning 302 and any unlisted value
        /// return false, with a Debug line for 18 and 19 only.
        /// </summary>
        public override Boolean stanjeOperacije(Int32 signal)
        {
            switch (signal)
            {

                case 18: //DBBR.VratiKoloneUslov
                    {
                        Debug.WriteLine(signal + ". SoVratiParametreRacunskeKontrole: Uspesno vraceni podaci DBBR.VratiKoloneUslov");
                        return true;

                    }


                case 19:
                    {
                        //GRESKA...
                        Debug.WriteLine(signal + ". SoVratiParametreRacunskeKontrole: Neuspesno vraceni podaci DBBR.VratiKoloneUslov");

                        return false;
                    }

                // Greske
                case 301:
                    {
                        //SoVratiParametreRacunskeKontrole.vratiAope()- Neuspešno punjenje parametara za vršenje upita nad bazom - ne moze se ostvariti konekcija sa bazom ili ne postoji struktura tabele dostupna za upit iz koda.
                        return false;
                    }

 
                case 303:
                    {
                        //SoVratiParametreRacunskeKontrole.vratiAope()- Neuspešno punjenje rezultata upita

                        return false;
                    }

      

                // Upozorenja

                case 302:
                    {
                        break;
                    }

            }

            return false;
        }

        /// <summary>
        /// Static twin that pushes a message onto OperationErrorStack for 19, 301 and 303. Only 18
        /// returns true; 302 and unlisted codes return false without a message.
        /// </summary>
        public static bool _stanjeOperacije(Int32 signal)
        {
            switch (signal)
            {

                case 18: //DBBR.VratiKoloneUslov
                    {
                        return true;
                    }

                case 19:
                    {
                        GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ":SoVratiParametreRacunskeKontrole.vratiAope()- Neuspešno urađena operacija DBBR.VratiKoloneUslov" + "\n");
                        return false;
                    }

                // Greske

                case 301:
                    {
                        GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ":SoVratiParametreRacunskeKontrole.vratiAope()- Neuspešno punjenje parametara za vršenje upita nad bazom DBBR.VratiKoloneUslov" + "\n");
                        return false;
                    }

                case 303:
                    {
                        GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ":SoVratiParametreRacunskeKontrole.vratiAope()- Neuspešno punjenje rezultata upita DBBR.VratiKoloneUslov" + "\n");
                        return false;
                    }

  
                // Upozorenja

                case 302:
                    {
                        break;
                    }

            }

            return false;
        }

    }
}
