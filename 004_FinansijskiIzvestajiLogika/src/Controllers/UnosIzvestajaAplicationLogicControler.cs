/*
 * Offers static entry points for report entry that each call one or more system operations and
 * return an integer signal. Each system operation result is checked the same way: 11 becomes 0,
 * and any result rejected by that operation's own _stanjeOperacije becomes a failure code for the
 * method. The caller passes the returned signal to _StanjeOperacije, which says whether it means
 * success and logs a message for failures. The database provider and connection string are static
 * fields shared by every method.
 */
namespace FinansijskiIzvestaji.Logika.Controllers
{
    using DataAccess.ADO;
    using ErrorHandler;
    using FinansijskiIzvestaji.Logika.ModelADO;
    using FinansijskiIzvestaji.Logika.SoADO;
    using MySql.Data.MySqlClient;
    using System;
    using System.Runtime.CompilerServices;

    public class UnosIzvestajaAplicationLogicControler
    {
        /// <summary>
        /// Every DB factory created here is for MySQL; no method changes this value.
        /// </summary>
        private static DBFactory.DataProviderType dataProvider = DBFactory.DataProviderType.MYSQL;
        /// <summary>
        /// Read from Postavke once, when the class is first initialized, so a later change to
        /// Postavke.ConnectionString is not seen here; KreirajIzvestajZaRacunovodju reads Postavke
        /// directly instead.
        /// </summary>
        protected static string connectionString = Postavke.ConnectionString;

        /// <summary>
        /// Loads the taxpayer, its accounts and the report for fi.obveznik.protokol into fi, in
        /// that order, stopping at the first failure. Returns 0x7e when all three loads succeed.
        /// </summary>
        public static int InicijalizujIzvestajZaUnosPoProtokolu(FinIzvestaj fi)
        {
            int num;
            // Without a protocol none of the lookups can run, so the method stops before touching
            // the database.
            if (string.IsNullOrEmpty(fi.obveznik.protokol))
            {
                return 0x4ee;
            }
            // A fresh factory is assigned before each system operation; the taxpayer and account
            // lookups read it from fi.obveznik, the report lookup from fi.
            fi.obveznik.dbFactory = DBFactory.CreateDBFactory(dataProvider);
            if ((num = SoVratiObveznikaPoProtokolu.VratiObveznikaPoProtokolu(fi, dataProvider, connectionString)) == 11)
            {
                return 0;
            }
            if (!SoVratiObveznikaPoProtokolu._stanjeOperacije(num))
            {
                return 0x4ef;
            }
            // Zero or several matching rows, or a taxpayer whose mirovanje is "DA", end the method
            // here with 0x7e, the same signal as full success, and the accounts and report are not
            // loaded.
            if (fi.obveznik.db_obveznici.Rows.Count != 1)
            {
                return 0x7e;
            }
            if (fi.obveznik.mirovanje == "DA")
            {
                return 0x7e;
            }
            // A new Racun carrying the same protocol receives the accounts, replacing any accounts
            // fi.obveznik already held.
            fi.obveznik.Racuni = new Racun();
            fi.obveznik.Racuni.Protokol = fi.obveznik.protokol;
            fi.obveznik.dbFactory = DBFactory.CreateDBFactory(dataProvider);
            if ((num = SoVratiRacunePoProtokolu.VratiRacunePoProtokolu(fi.obveznik.Racuni, dataProvider, connectionString)) == 11)
            {
                return 0;
            }
            if (!SoVratiRacunePoProtokolu._stanjeOperacije(num))
            {
                return 0x4f1;
            }
            // The report lookup takes its factory and connection string from fi itself rather than
            // from parameters.
            fi.dbFactory = DBFactory.CreateDBFactory(dataProvider);
            fi.connectionString = connectionString;
            if ((num = SoVratiIzvestaj.VratiIzvestaj(fi)) == 11)
            {
                return 0;
            }
            if (!SoVratiIzvestaj._stanjeOperacije(num))
            {
                return 0x4f0;
            }
            return 0x7e;
        }

        public static int InicijalizujStatickeParametreZaPopunjavanjeObrazaca()
        {
            int num = SoInitStaticParamZaPopunjavanjeObrazacaFI.InitStaticParamIfNot_PopunjavanjeObrasca(dataProvider, connectionString);
            if (num == 11)
            {
                return 0;
            }
            if (SoInitStaticParamZaPopunjavanjeObrazacaFI._stanjeOperacije(num))
            {
                return 100;
            }
            return 0x65;
        }

        /// <summary>
        /// Saves the report's changes, then resets the entry and control status to 0 in memory and
        /// in the preduzece table. Returns 0x80 on success, 0 when the save reports 11, and 0x81 on
        /// any other failure.
        /// </summary>
        public static int KreirajIzvestajZaRacunovodju(FinIzvestaj finansijskiIzvestaj)
        {
            int num;
            finansijskiIzvestaj.dbFactory = DBFactory.CreateDBFactory(dataProvider);
            if ((num = SoSacuvajIzmenuIzvestaja.SacuvajIzmenuIzvestaja(finansijskiIzvestaj)) == 11)
            {
                return 0;
            }
            if (!SoSacuvajIzmenuIzvestaja._stanjeOperacije(num))
            {
                return 0x81;
            }
            // The in-memory status is reset before the UPDATE runs, so if the UPDATE throws,
            // memory already shows 0 while the database keeps its old values.
            finansijskiIzvestaj.obveznik.db_obveznici.Rows[0]["status_unosa"] = 0;
            finansijskiIzvestaj.obveznik.db_obveznici.Rows[0]["status_kontrole"] = 0;
            finansijskiIzvestaj.obveznik.Set_stanjeUnosa(0);
            finansijskiIzvestaj.obveznik.Set_ispravnost(0);
            try
            {
                string str = Postavke.ConnectionString;
                using (MySqlConnection connection1 = new MySqlConnection())
                {
                    connection1.ConnectionString = str;
                    connection1.Open();
                    int num2 = 0;
                    int num3 = 0;
                    // Parameters keep the protocol out of the SQL text; every preduzece row with
                    // this protocol is updated.
                    using (MySqlCommand command = new MySqlCommand("UPDATE preduzece set status_unosa = @status_unosa, status_kontrole = @status_kontrole WHERE protokol = @protokol", connection1) { Parameters = { new MySqlParameter("@status_unosa", num2), new MySqlParameter("@status_kontrole", num3), new MySqlParameter("@protokol", finansijskiIzvestaj.obveznik.protokol) } })
                    {
                        command.ExecuteNonQuery();
                    }
                }
                num = 1;
            }
            catch (Exception exception)
            {
                // Any exception from opening the connection or running the UPDATE is logged and
                // reported as 0x81; the report changes saved above stay saved.
                GeneralErrorHandler.OperationErrorStack.AddException("UnosIzvestajaAplicationLogicKontroler()", exception);
                return 0x81;
            }
            return 0x80;
        }

        /// <summary>
        /// Loads the AOP scheme into aop; returns 0x88 on success, 0x89 on failure and 0 when the
        /// system operation reports 11.
        /// </summary>
        public static int VratiSemuAopa(Aop aop)
        {
            int num;
            if ((num = SoVratiSemuAopa.VratiSemuAopa(aop, dataProvider, connectionString)) == 11)
            {
                return 0;
            }
            if (!SoVratiSemuAopa._stanjeOperacije(num))
            {
                return 0x89;
            }
            return 0x88;
        }

        /// <summary>
        /// Maps a signal from this class to success or failure. Success signals are 100, 0x7e, 0x80
        /// and 0x88; signal 0 and each known failure code add a message to the shared error stack
        /// first. Any unlisted signal, including 11, returns false without logging.
        /// </summary>
        public static bool _StanjeOperacije(int signal)
        {
            switch (signal)
            {
                case 0:
                    GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": UnosIzvestajaAplicationLogicControler- Neuspešna konekcija.\n");
                    return false;

                case 100:
                    return true;

                case 0x65:
                    GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": UnosIzvestajaAplicationLogicControler- Metoda InicijalizujStatickeParametreZaPopunjavanjeObrazaca()\n    Opis metode: poziva sistemske operacije za punjenje  statičkih parametara.\n ");
                    return false;

                case 0x4ee:
                    GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": UnosIzvestajaAplicationLogicControler- InicijalizujIzvestajZaUnosPoProtokolu()\n    Opis metode: Poziva sistemske operacije potrebne za definisanje objekta izvestaja na osnovu protokola .\n Greška: Nije prosleđen protokol.");
                    return false;

                case 0x4ef:
                    GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": UnosIzvestajaAplicationLogicControler- InicijalizujIzvestajZaUnosPoProtokolu()\n    Opis metode: Poziva sistemske operacije potrebne za definisanje objekta izvestaja na osnovu protokola .\n Greška: Neuspešno vraćanje podataka o obvezniku na osnovu protokola.");
                    return false;

                case 0x4f0:
                    GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": UnosIzvestajaAplicationLogicControler- InicijalizujIzvestajZaUnosPoProtokolu()\n    Opis metode: Poziva sistemske operacije potrebne za definisanje objekta izvestaja na osnovu protokola .\n Greška: Neuspešno vraćanje tabele izveštaja na osnovu protokola.");
                    return false;

                case 0x4f1:
                    GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": UnosIzvestajaAplicationLogicControler- InicijalizujIzvestajZaUnosPoProtokolu()\n    Opis metode: Poziva sistemske operacije potrebne za definisanje objekta izvestaja na osnovu protokola .\n Greška: Neuspešno vraćanje tabele racuna na osnovu protokola.");
                    return false;

                case 0x7e:
                    return true;

                case 0x80:
                    return true;

                case 0x81:
                    GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": UnosIzvestajaAplicationLogicControler- KreirajIzvestajZaRacunovodju()\n    Opis metode: Poziva sistemske operacije potrebne za čuvanje izveštaja i promenu statusa unosa uu bazi. \n");
                    return false;

                case 0x88:
                    return true;

                case 0x89:
                    GeneralErrorHandler.OperationErrorStack.AddError("    *signal " + signal + ": UnosIzvestajaAplicationLogicControler- VratiSemuAopa()\n    Opis metode: Poziva sistemske operacije potrebne za preuzimanje šeme AOP-a iz baze. \n");
                    return false;
            }
            return false;
        }
    }
}
