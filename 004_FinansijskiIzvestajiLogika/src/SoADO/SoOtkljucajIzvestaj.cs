/*
 * Removes a report lock by deleting the zakljucani_izvestaji rows that match the report company's
 * protokol and the given user's id. OtkljucajIzvestaj builds the instance and passes the provider
 * and connection string to opsteIzvrsenjeSO. izvrsenjeSO returns 1 when the delete's code passes
 * stanjeOperacije and 0 otherwise. Only code 20 counts as success.
 */
using System;
using FinansijskiIzvestaji.Logika.ModelADO;
using GeneralErrorHandler;
using System.Diagnostics;
using DataAccess.ADO;
using DataAccess.ADO.DBFactory;




namespace FinansijskiIzvestaji.Logika.SoADO
{
    class SoOtkljucajIzvestaj : OpstaSO
    {
        private ZakljucaniIzvestaji zakljucaniIzvestaji;
        private UserObrada korisnikKojiJeZakljucaoIzvestaj;
        private FinIzvestaj finansijskiIzvestaj; 
        
        private SoOtkljucajIzvestaj(FinIzvestaj fi, UserObrada k)
        {
            this.finansijskiIzvestaj = fi;
            // The lock model is taken from the report's StanjeDostupnostiIzvestajaZaObradu, so the
            // delete command is set on that same object.
            this.zakljucaniIzvestaji = fi.StanjeDostupnostiIzvestajaZaObradu;
            this.korisnikKojiJeZakljucaoIzvestaj = k;
        }

        public static Int32 OtkljucajIzvestaj(FinIzvestaj fi, UserObrada korisnik, DBFactory.DataProviderType dataProvider, String connectionString)
        {
            SoOtkljucajIzvestaj soOtkljucaj = new SoOtkljucajIzvestaj(fi, korisnik);
            return soOtkljucaj.opsteIzvrsenjeSO(dataProvider, connectionString);
        }

        protected override Int32 izvrsenjeSO()
        {
            if (!otkljucajIzvestaj(zakljucaniIzvestaji, finansijskiIzvestaj, korisnikKojiJeZakljucaoIzvestaj))
                return 0;

            return 1;
        }

        public Boolean otkljucajIzvestaj(ZakljucaniIzvestaji zakljucaniIzvestaji, FinIzvestaj fi, UserObrada korisnikKojiJeZakljucaoIzvestaj)
        {
            // With LIKE, any % or _ inside protokol acts as a wildcard; without them the test is
            // an exact match. The id_korisnika condition limits the delete to the lock rows of
            // this user.
            zakljucaniIzvestaji.commandText = "DELETE FROM zakljucani_izvestaji WHERE protokol LIKE @paramProtokol AND id_korisnika=@paramIdKorisnika";
            zakljucaniIzvestaji.createCommandParamNamesAndvaluesTable();
            zakljucaniIzvestaji.addRowCommandParamNamesAndValuesTable("paramProtokol", fi.obveznik.protokol);
            zakljucaniIzvestaji.addRowCommandParamNamesAndValuesTable("paramIdKorisnika", korisnikKojiJeZakljucaoIzvestaj.user_id);

            signal = DBBR.InsertUpdateDelete(zakljucaniIzvestaji);

            if (!stanjeOperacije(signal))
                return false;

            return true;
        }


        /// <summary>
        /// Code 20 returns true. Codes 21 and 301 and any unlisted code return false, with a Debug
        /// line only for 20 and 21.
        /// </summary>
        public override Boolean stanjeOperacije(Int32 signal)
        {
            switch (signal)
            {

                case 20://DBBR.Delete
                    {
                        Debug.WriteLine(signal + ". SoOtkljucajIzvestaj: Uspesno uradjen DBBR.Delete");
                        return true;

                    }

                case 21:
                    {
                        //GRESKA...
                        Debug.WriteLine(signal + ". SoOtkljucajIzvestaj: Neuspesno uradjen DBBR.Delete");

                        return false;
                    }

                // GRESKE
                case 301:
                    {
                        return false;
                    }

            }

            return false;
        }

        /// <summary>
        /// Static twin of stanjeOperacije that also pushes a message onto OperationErrorStack for
        /// 21 and 301.
        /// </summary>
        public static bool _stanjeOperacije(Int32 signal)
        {
            switch (signal)
            {

                case 20://DBBR.Delete
                    {
                        return true;
                    }
                case 21:
                    {
                        GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ": SoOtkljucajIzvestaj- Neuspešno urađena operacija DBBR.Delete" + "\n");
                        return false;
                    }
               // GRESKE
                case 301:
                    {
                        GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ": SoOtkljucajIzvestaj- Neuspešno punjenje parametara za vršenje upita nad bazom DBBR.Delete" + "\n");
                        return false;
                    }
            }

            return false;
        }




    }
}
