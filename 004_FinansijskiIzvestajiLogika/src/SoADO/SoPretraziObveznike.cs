/*
 * Searches companies by whichever filter fields of a Preduzece are filled. Each filled field
 * becomes a parameterised equality test, the tests are joined with AND, and the user's restriction
 * strings are appended. The same Preduzece carries the filters, the SQL, the parameters and,
 * through Set_dbObveznici, the result. An exception while the query is built gives signal 301. A
 * Select code other than 18 fails stanjeOperacije, and a fill exception gives 303.
 * PretraziObveznike is the entry point and searches with the report's obveznik.
 */
using System;
using System.Linq;
using System.Data;

using FinansijskiIzvestaji.Logika.ModelADO;

using DataAccess.ADO;
using DataAccess.ADO.DBFactory;
using GeneralErrorHandler;
using System.Diagnostics;

namespace FinansijskiIzvestaji.Logika.SoADO
{
    class SoPretraziObveznike : OpstaSO
    {
        private UserObrada korisnik;
        private Preduzece obveznici;

        private SoPretraziObveznike(Preduzece p, UserObrada k) {
            this.obveznici = p;
            this.korisnik = k;
        }

        /// <summary>
        /// Only fi.obveznik is taken from the report; it serves as both the filter source and the
        /// result holder.
        /// </summary>
        public static int PretraziObveznike(FinIzvestaj fi,UserObrada k, DBFactory.DataProviderType dataProvider, String connectionString)
        {
            SoPretraziObveznike soPretraziObv = new SoPretraziObveznike(fi.obveznik,k);
            return soPretraziObv.opsteIzvrsenjeSO(dataProvider,connectionString);
        }

        protected override Int32 izvrsenjeSO()
        {
            if (!vratiObveznike(obveznici,korisnik))
                return 0;

            return 1;
        }


        /// <summary>
        /// Every step from query building to SQL text sits in one try block, so any exception
        /// there, such as a missing state lookup, ends as signal 301.
        /// </summary>
        private Boolean vratiObveznike(Preduzece o, UserObrada k)
        {
            try
            {
                // Starts empty. Each filled field adds "column=@param", with " AND " placed before
                // it once uslov is non-empty. For example, protokol "A1" and JIB "123" give
                // "protokol=@protokol AND JIB=@jib" with two parameter rows.
                String uslov = "";
                String paramName;
                // The parameter table is prepared before any filter adds its row to it.
                obveznici.createCommandParamNamesAndvaluesTable();

                if (!String.IsNullOrEmpty(obveznici.protokol))
                {
                    paramName = "@protokol";
                    if (uslov == "")
                        uslov = "protokol="+paramName;
                    else
                        uslov = uslov + " AND protokol="+paramName;
                    obveznici.addRowCommandParamNamesAndValuesTable(paramName, obveznici.protokol);
                }

                if (!String.IsNullOrEmpty(obveznici.godina))
                {
                    paramName = "@godina";
                    if (uslov.CompareTo("") == 0)
                        uslov = "vrste_posla_godina="+paramName;
                    else
                        uslov = uslov + " AND vrste_posla_godina="+paramName;
                    obveznici.addRowCommandParamNamesAndValuesTable(paramName, obveznici.godina);
                }

                if (!String.IsNullOrEmpty(obveznici.period))
                    if (obveznici.period != "Svi")
                    {
                        paramName = "@period";
                        if (uslov.CompareTo("") == 0)
                            uslov = "vrste_posla_period="+paramName;
                        else
                            uslov = uslov + " AND vrste_posla_period="+paramName;
                        obveznici.addRowCommandParamNamesAndValuesTable(paramName, obveznici.period);
                    }

                if (!String.IsNullOrEmpty(obveznici.sifraVrstePosla))
                {
                    paramName = "@vrstaPosla";
                    if (uslov.CompareTo("") == 0)
                        uslov = "vrste_posla_sifra="+paramName;
                    else
                        uslov = uslov + " AND vrste_posla_sifra="+paramName;
                    obveznici.addRowCommandParamNamesAndValuesTable(paramName, obveznici.sifraVrstePosla);
                }

                if (!String.IsNullOrEmpty(obveznici.sifraDelatnosti))
                {
                    paramName = "@sifraDelatnosti";
                    if (uslov.CompareTo("") == 0)
                        uslov = "djelatnost_sif_djelat="+paramName;
                    else
                        uslov = uslov + " AND djelatnost_sif_djelat="+paramName;
                    obveznici.addRowCommandParamNamesAndValuesTable(paramName, obveznici.sifraDelatnosti);
                }

                if (!String.IsNullOrEmpty(obveznici.sifraOpstine))
                {
                    paramName = "@sifraOpstine";
                    if (uslov.CompareTo("") == 0)
                        uslov = "opstina_sif_opstine="+paramName;
                    else
                        uslov = uslov + " AND opstina_sif_opstine="+paramName;
                    obveznici.addRowCommandParamNamesAndValuesTable(paramName, obveznici.sifraOpstine);
                }

                if (!String.IsNullOrEmpty(obveznici.JIB))
                {
                    paramName = "@jib";
                    if (uslov.CompareTo("") == 0)
                        uslov = "JIB="+paramName;
                    else
                        uslov = uslov + " AND JIB="+paramName;
                    obveznici.addRowCommandParamNamesAndValuesTable(paramName, obveznici.JIB);
                }

                if (!String.IsNullOrEmpty(obveznici.stanjeIzvestajaKojeJeOdabraoKorisnik))
                    if (obveznici.stanjeIzvestajaKojeJeOdabraoKorisnik != "Sva")
                    {
                        // Builds a DataTable.Select filter expression. Single quotes are doubled
                        // so a name containing ' stays inside the literal, for example O'K becomes
                        // naziv_stanja='O''K'.
                        string uslovStanja = "naziv_stanja='" + obveznici.stanjeIzvestajaKojeJeOdabraoKorisnik.Replace("'", "''") + "'";
                        // The static state table must already be loaded and must contain the
                        // chosen name. An empty match makes parametarStanja[0] throw, which the
                        // catch turns into 301.
                        DataRow[] parametarStanja = StatusObradeFinansijskogIzvestaja.db_StanjaIzvestaja.Select(uslovStanja);
                        // The first matching row supplies ispravnost and status_unosa, parsed as
                        // Int32. The parameters below read statusKontrole and statusUnosa after
                        // these setters run.
                        obveznici.Set_ispravnost(Int32.Parse(parametarStanja[0]["ispravnost"].ToString()));
                        obveznici.Set_stanjeUnosa(Int32.Parse(parametarStanja[0]["status_unosa"].ToString()));

                        string paramIspravnost = "@ispravnost";
                        string paramStanjeObrade = "@stanjeObrade";

                        if (uslov.CompareTo("") == 0)
                            uslov = "status_kontrole="+paramIspravnost+" AND status_unosa="+paramStanjeObrade;
                        else
                            uslov = uslov + " AND status_kontrole="+paramIspravnost+" AND status_unosa="+paramStanjeObrade;
                        
                        obveznici.addRowCommandParamNamesAndValuesTable(paramIspravnost, obveznici.statusKontrole);
                        obveznici.addRowCommandParamNamesAndValuesTable(paramStanjeObrade, obveznici.statusUnosa);
                    }

                // With no filters, "0=0" keeps the WHERE clause valid and lets the restriction
                // strings still be appended.
                if (uslov.CompareTo("") == 0)
                    uslov = "0=0";
                // Parentheses keep the AND-joined filters as one group ahead of whatever the
                // restriction strings add.
                uslov = "(" + uslov + ")";
                // The restriction strings go into the SQL as text, not as parameters. Each must be
                // empty or a complete fragment that begins with a connector.
                uslov = uslov + k.uslov_restrikcije_opstine + k.uslov_restrikcije_id;
                System.Diagnostics.Debug.WriteLine("test dozvola restrikcija "+uslov);
                obveznici.commandText = "SELECT preduzece.*, korisnici.ime_prezime FROM preduzece LEFT JOIN korisnici ON korisnici_sifra=ID WHERE "+uslov;
            }
            catch (Exception e)
            {
                OperationErrorStack.AddException("SoPretraziObveznike.vratiObveznike()", e);
                signal = 301;
                return false;
            }


            // Reached only when the query was built without an exception.
            signal = DBBR.Select(obveznici);

            if (!stanjeOperacije(signal))
                return false;

            try
            {
                obveznici.Set_dbObveznici();
            }
            catch (Exception e)
            {
                OperationErrorStack.AddException("SoPretraziObveznike.vratiObveznike()", e);
                signal = 303;
                return false;
            }
            return true;

        }


        /// <summary>
        /// Only 18 returns true. Codes 19, 301, 303, the warning 302 and any unlisted code return
        /// false.
        /// </summary>
        public override Boolean stanjeOperacije(Int32 signal)
        {
            switch (signal)
            {

                case 18: //DBBR.VratiSlogoveUslovJoin
                    {
                        Debug.WriteLine(signal + ". SoPretraziObveznike: Uspesno vraceni podaci DBBR.VratiSlogoveUslovJoin");
                        return true;

                    }
                case 19:
                    {
                        //GRESKA
                        Debug.WriteLine(signal + ". SoPretraziObveznike: Neuspesno vraceni podaci DBBR.VratiSlogoveUslovJoin");

                        return false;
                    }


                // Greske
                case 301:
                    {
                        //SoPretraziObveznike.vratiObveznike()- Neuspešno punjenje parametara za vršenje upita nad bazom - ne moze se ostvariti konekcija sa bazom ili ne postoji struktura tabele dostupna za upit iz koda.
                        return false;
                    }

                case 303:
                    {
                        //SoPretraziObveznike.vratiObveznike()- Neuspešno punjenje rezultata upita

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
        /// Static twin that pushes a message onto OperationErrorStack for 19, 301 and 303, and
        /// returns true only for 18.
        /// </summary>
        public static bool _stanjeOperacije(Int32 signal)
        {
            switch (signal)
            {

                case 18: //DBBR.VratiSlogoveUslovJoin
                    {
                        return true;
                    }

                case 19:
                    {
                        GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ":SoPretraziObveznike.vratiObveznike()- Neuspešno urađena operacija DBBR.VratiSlogoveUslovJoin." + "\n");
                        return false;
                    }

                // Greske

                case 301:
                    {
                        GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ":SoPretraziObveznike.vratiObveznike()- Neuspešno punjenje parametara za vršenje upita nad bazom DBBR.VratiSlogoveUslovJoin." + "\n");
                        return false;
                    }

                case 303:
                    {
                       
                        GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ":SoPretraziObveznike.vratiObveznike()- Neuspešno punjenje rezultata upita DBBR.VratiSlogoveUslovJoin." + "\n");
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
