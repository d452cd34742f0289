/*
 * Loads one user's record from the korisnici table as a system operation. The static
 * InicijalizujKorisnika wraps the UserObrada in a new instance and hands control to the inherited
 * opsteIzvrsenjeSO with the provider and connection string. The overriding izvrsenjeSO runs
 * vratiKorisnika, which prepares a parameterised query on k, runs it through DBBR.Select and then
 * fills k from the result. Outcomes travel as integer signals: 18 means success, while 301 and 303
 * mark failures in preparing the query or filling the result.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DataAccess.ADO;
using ErrorHandler;
using FinansijskiIzvestaji.Logika.ModelADO;

namespace FinansijskiIzvestaji.Logika.SoADO
{
    class SoInicijalizujKorisnika : OpstaSO
    {
        UserObrada k;

        #region konstrukcija
        /// <summary>
        /// Private, so instances are created only through InicijalizujKorisnika.
        /// </summary>
        private SoInicijalizujKorisnika(UserObrada k1)
        {
            this.k = k1;
        }
        #endregion

        #region ponašanja
        public static int InicijalizujKorisnika(UserObrada k1, DataAccess.ADO.DBFactory.DataProviderType dataProvider, string connectionString)
        {
            SoInicijalizujKorisnika sik = new SoInicijalizujKorisnika(k1);
            return sik.opsteIzvrsenjeSO(dataProvider, connectionString);
        }

        protected override int izvrsenjeSO()
        {
            // Returns 1 on success and 0 on any failure, leaving the cause in signal.
            if (!vratiKorisnika(this.k))
                return 0;

            return 1;
        }

        private bool vratiKorisnika(UserObrada k)
        {
            Exception grska;
            try
            {
                // The user id is supplied as a parameter value from k.id rather than joined into
                // the SQL text.
                k.commandText = "SELECT ID, ime_prezime, opstina, ovlastenje FROM korisnici WHERE ID=@idKorisnika";
                k.createCommandParamNamesAndvaluesTable();
                k.addRowCommandParamNamesAndValuesTable("idKorisnika", k.id);
            }
            catch (Exception ex)
            {
                grska = ex;
                GeneralErrorHandler.OperationErrorStack.AddException("SoInicijalizujKorisnika()", grska);
                signal = 301;
                return false;
            }

            signal = this.DBBR.Select(k);

            // Only signal 18 counts as success; any other value from Select stops here before k is
            // filled.
            if (!stanjeOperacije(signal))
            {
                return false;
            }

            // 5. Punjenje parametra k sa rezultatom iz baze.
            try
            {
                k.NapuniKorisnika();
            }
            catch (Exception ex)
            {
                grska = ex;
                GeneralErrorHandler.OperationErrorStack.AddException("SoInicijalizujKorisnika()", grska);
                signal = 303;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Instance check used by vratiKorisnika; unlike _stanjeOperacije it records no error
        /// message.
        /// </summary>
        public override bool stanjeOperacije(int signal)
        {
            switch (signal)
            {
                // Signali koji znace OK:
                case 18:
                    return true;
            }
            return false;
        }
        public static bool _stanjeOperacije(int signal)
        {
            // Static variant that also writes a message to the error stack for 19, 301 and 303;
            // any unlisted signal returns false silently.
            switch (signal)
            {
                // Signali koji znace OK:
                case 18:
                    return true;

                // Signali koji znace NOK (Not OK) - unapred:
                case 19:
                    GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ":SoInicijalizujKorisnika.vratiKorisnika()- Neuspešno urađena operacija DBBR.VratiKoloneUslov.\n");
                    return false;
                case 301:
                    GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ": SoInicijalizujKorisnika- Neuspešno punjenje parametara za vršenje upita nad bazom DBBR.VratiKoloneUslov.\n");
                    return false;
                case 303:
                    GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ": SoInicijalizujKorisnika- Neuspešno punjenje rezultata upita DBBR.VratiKoloneUslov.\n");
                    return false;

                // Signali za koje ne znamo da li su OK ili NOK:
                case 302:
                    // 302 returns false without adding an error message.
                    return false;
            }
            return false;
        }
        #endregion
    }
}
