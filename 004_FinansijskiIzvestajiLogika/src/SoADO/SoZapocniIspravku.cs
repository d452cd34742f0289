/*
 * Starts a correction of a financial report. It tries to record a lock on the report's protocol
 * for the current user, finds out who holds the lock when one already exists, marks the report's
 * entry and control status as in progress, and loads the report rows. The static ZapocniIspravku
 * builds an instance and hands it to the inherited opsteIzvrsenjeSO, and the override izvrsenjeSO
 * runs the four steps in a fixed order. The steps share the izvestajJeZakljucan flag on the
 * availability object and the inherited signal field, which holds either a DB result or this
 * class's odd error code (301–311).
 */
using System;
using System.Data;
using System.Linq;
using DataAccess.ADO;
using ErrorHandler;
using FinansijskiIzvestaji.Logika.ModelADO;

namespace FinansijskiIzvestaji.Logika.SoADO
{
    class SoZapocniIspravku : OpstaSO
    {
        FinIzvestaj fi;
        UserObrada k;
        /// <summary>
        /// Captured once in the constructor. Later steps read the flag through
        /// fi.StanjeDostupnostiIzvestajaZaObradu instead, so they see what zakljucajIzvestaj set
        /// only if that property returns this same instance.
        /// </summary>
        ZakljucaniIzvestaji stanjeDosupnostiIzvestaja;
        private SoZapocniIspravku(FinIzvestaj fi1,UserObrada k1)
        {
            fi = fi1;
            k = k1;
            stanjeDosupnostiIzvestaja = fi1.StanjeDostupnostiIzvestajaZaObradu;
        }

        /// <summary>
        /// Returns whatever the inherited opsteIzvrsenjeSO gives back for this new instance.
        /// </summary>
        public static int ZapocniIspravku(FinIzvestaj fi1, UserObrada k1,DataAccess.ADO.DBFactory.DataProviderType dataProvider,String connectionString)
        {
            SoZapocniIspravku c = new SoZapocniIspravku(fi1,k1);
            return c.opsteIzvrsenjeSO(dataProvider, connectionString);
        }
        /// <summary>
        /// The order matters: step 1 sets the lock flag, step 2 may clear it, and steps 3 and 4
        /// read it. Any failed step returns 0 and skips the rest. The method still returns 1 when
        /// another user holds the lock, with nothing updated or loaded, so callers must check
        /// izvestajJeZakljucan to tell this case from a real start.
        /// </summary>
        protected override int izvrsenjeSO()
        {
            if (!zakljucajIzvestaj(stanjeDosupnostiIzvestaja, k)) return 0; // insert ingore into
            if (!korisnikKojiJeZakljucao(fi, k)) return 0;
            if (!promeniStanjeIzvestaja(fi)) return 0;
            if (!vratiIzvestaj(fi)) return 0;
            return 1;
        }
        /// <summary>
        /// Takes the protocol from fi.obveznik, not from the parameter object; the user id comes
        /// from the korisnik argument.
        /// </summary>
        private bool zakljucajIzvestaj(ZakljucaniIzvestaji zakljucaniIzvestaji1,UserObrada korisnik)
        {   
            try
            {
                // INSERT IGNORE skips a conflicting row instead of raising an error, so an
                // existing lock shows up only as zero affected rows.
                zakljucaniIzvestaji1.commandText="INSERT IGNORE  INTO zakljucani_izvestaji(protokol, id_korisnika) VALUES (@protokolIzvestaja,@idKorisnika)";
                zakljucaniIzvestaji1.createCommandParamNamesAndvaluesTable();
                zakljucaniIzvestaji1.addRowCommandParamNamesAndValuesTable("@protokolIzvestaja", fi.obveznik.protokol);
                zakljucaniIzvestaji1.addRowCommandParamNamesAndValuesTable("@idKorisnika", korisnik.id);
            }
            catch (Exception ex)
            {
                GeneralErrorHandler.OperationErrorStack.AddException("SoZapocniIspravku.zakljucajIzvestaj()", ex);
                signal = 301;
                return false;
            }
            System.Diagnostics.Debug.WriteLine(signal);
            // Overwrites signal with the DB result. stanjeOperacije then decides success: only 18
            // and 20 pass.
            signal = DBBR.InsertUpdateDelete(zakljucaniIzvestaji1);
            if(!stanjeOperacije(signal))
            {
                return false;
            }
            else 
            {
                System.Diagnostics.Debug.WriteLine(signal+"insret ignore");
                // Zero affected rows means the insert was ignored, which is treated as "already
                // locked". For example, if user 7 reopens a protocol that user 7 locked earlier,
                // the flag becomes true here and korisnikKojiJeZakljucao clears it again.
                if(zakljucaniIzvestaji1.afectedRowsCount==0)
                {
                    zakljucaniIzvestaji1.izvestajJeZakljucan = true; 
                }
                else zakljucaniIzvestaji1.izvestajJeZakljucan=false;

                return true;
            }
        }
        private bool korisnikKojiJeZakljucao(FinIzvestaj fizvestaj,UserObrada korisnik)
        {   
            // The lock holder is only looked up when step 1 found the report locked; otherwise
            // this step succeeds without touching the DB.
            if (fizvestaj.StanjeDostupnostiIzvestajaZaObradu.izvestajJeZakljucan)
            {
                try
                {                                                
                    // The subquery finds the locking user's id by protocol, and the outer query
                    // returns that user's name and ID.
                    fizvestaj.StanjeDostupnostiIzvestajaZaObradu.commandText = "SELECT  ime_prezime,ID FROM korisnici WHERE (ID=(SELECT id_korisnika FROM zakljucani_izvestaji WHERE protokol=@protokolIzvestaja))";
                    fizvestaj.StanjeDostupnostiIzvestajaZaObradu.createCommandParamNamesAndvaluesTable();
                    fizvestaj.StanjeDostupnostiIzvestajaZaObradu.addRowCommandParamNamesAndValuesTable("@protokolIzvestaja", fi.obveznik.protokol);
                }
                catch (Exception ex)
                {
                    GeneralErrorHandler.OperationErrorStack.AddException("SoZapocniIspravku.korisnikKojiJeZakljucao()", ex);
                    signal = 303;
                    return false;
                }
                signal = DBBR.Select(fizvestaj.StanjeDostupnostiIzvestajaZaObradu);
                if (!stanjeOperacije(signal))
                {
                    return false;
                }
                else
                {
                    try
                    {
                        // Fills the lock-holder fields from the selected row. Any exception here,
                        // including one for an empty result, is logged as 311's sibling code 305.
                        // The comparison below uses fizvestaj.ulogovaniKorisnik.id, not the
                        // korisnik argument.
                        fizvestaj.StanjeDostupnostiIzvestajaZaObradu.Set_korisnikZakljucao();
                        // ako je izvestaj zakljucao ulogovani korisnik, za njega se ne smatra zakljucanim
                        if (fizvestaj.StanjeDostupnostiIzvestajaZaObradu.IdKorisnikaKojiJeZakljucaoIzvestaj== fizvestaj.ulogovaniKorisnik.id)
                            fizvestaj.StanjeDostupnostiIzvestajaZaObradu.izvestajJeZakljucan = false;

                        return true;
                    }
                    catch (Exception ex)
                    {
                        GeneralErrorHandler.OperationErrorStack.AddException("SoZapocniIspravku.korisnikKojiJeZakljucao()", ex);
                        signal = 305;
                        return false;
                    }

                }
            }
            else return true;
        }
        private bool promeniStanjeIzvestaja(FinIzvestaj obveznik)
        {
            // The update is skipped, and true is returned, when another user holds the lock or
            // when statusUnosa is already 1. For example, a report with statusUnosa 1 causes no DB
            // write.
            if (!obveznik.StanjeDostupnostiIzvestajaZaObradu.izvestajJeZakljucan // podatak u bazi nije zakljucan nema potrebe da se azurira baza
                && obveznik.obveznik.statusUnosa != 1)
            {
                try
                {
                    obveznik.commandText = "UPDATE preduzece SET status_unosa= @stanjeUnosaIzvestaja , status_kontrole=@stanjeIspravnostiIzvestaja WHERE protokol=@protokolIzvestaja";
                    obveznik.createCommandParamNamesAndvaluesTable();
                    // Both status_unosa and status_kontrole are written as the literal 1.
                    obveznik.addRowCommandParamNamesAndValuesTable("@stanjeUnosaIzvestaja", 1);//ispravka ili vrati u toku
                    obveznik.addRowCommandParamNamesAndValuesTable("@stanjeIspravnostiIzvestaja", 1);//'U toku
                    obveznik.addRowCommandParamNamesAndValuesTable("@protokolIzvestaja", obveznik.obveznik.protokol);
                }
                catch (Exception ex)
                {
                    GeneralErrorHandler.OperationErrorStack.AddException("SoZapocniIspravku. promeniStanjeIzvestaja()", ex);
                    signal = 307;
                    return false;
                } 
                signal = DBBR.InsertUpdateDelete(obveznik);

                if (!stanjeOperacije(signal))
                {
                    return false;
                }
            }
            return true;
        }
        private bool vratiIzvestaj(FinIzvestaj f)
        {
            // When the lock belongs to someone else, no rows are loaded and the report data is
            // left as it was.
            if (f.StanjeDostupnostiIzvestajaZaObradu.izvestajJeZakljucan)
            {
                return true;
            }
            else 
            {
                try
                {
                    // The table name is concatenated because a SQL parameter cannot stand for an
                    // identifier. It comes from the work-type/year/period parameters, and the rows
                    // are ordered by report id, then by AOP id.
                    f.commandText = "SELECT * FROM " + f.parametriPo_VrstiPosla_Godini_Periodu.db_paramTableName + " WHERE protokol=@protokolIzvestaja ORDER BY id_izvjestaja ASC, aop_id_aop ASC ";
                    f.createCommandParamNamesAndvaluesTable();
                    f.addRowCommandParamNamesAndValuesTable("@protokolIzvestaja", f.obveznik.protokol); // protokol = @protokolIzvestaja
                }
                catch (Exception ex)                                                                                    
                {
                    GeneralErrorHandler.OperationErrorStack.AddException("SoZapocniIspravku. vratiIzvestaj()", ex);
                    signal = 309;
                    return false;
                }
                signal = DBBR.Select(f);
                if (!stanjeOperacije(signal))
                {
                    return false;
                }
                else
                {
                    try
                    {
                        // Runs only after a successful Select. An exception from any of the three
                        // setters is logged as 311.
                        f.SetDbIzvestaj();
                        f.SetDbColNames();
                        f.Set_db_pk();
                    }
                    catch (Exception ex)
                    {
                        GeneralErrorHandler.OperationErrorStack.AddException("SoZapocniIspravku. vratiIzvestaj()", ex);
                        signal = 311;
                        return false;
                    }
                    return true;
                }
            }
        }

        /// <summary>
        /// Static, and hides the base member with new. It uses the same pass set as the override
        /// (18 and 20) but logs nothing. The listed even codes 302–310 fall through to default and
        /// return false.
        /// </summary>
        public new static bool _stanjeOperacije(int signal)
        {
            switch (signal)
            {
                case 18: return true;
                case 19: return false;
                case 20: return true;
                case 21: return false;
                case 301: return false;
                case 303: return false;
                case 305: return false;
                case 307: return false;
                case 309: return false;
                case 311: return false;
                case 302:
                case 304:
                case 306:
                case 308:
                case 310:
                default: return false;
            }
        }
        /// <summary>
        /// For this class's own codes it pushes a message onto the operation error stack before
        /// returning false. 19 and 21 return false without a message, and any unlisted signal also
        /// returns false silently.
        /// </summary>
        public override bool stanjeOperacije(int signal)
        {
            switch (signal)
            {
                case 301: GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ": SoZapocniIspravku.zakljucajIzvestaj- Neuspešno punjenje parametara za vršenje upita nad bazom DBBR.InsertIgnore\n"); return false;
                case 303: GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ": SoZapocniIspravku.korisnikKojijeZakljucao- Neuspešno punjenje parametara za vršenje upita nad bazom DBBR.vratiKoloneUslov\n"); return false;
                case 305: GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ": SoZapocniIspravku.korisnikKojijeZakljucao- Neuspešno punjenje rezultata upita DBBR.vratiKoloneUslov\n"); return false;
                case 307: GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ": SoZapocniIspravku.promeniStanjeIzvestaja- Neuspešno punjenje parametara za vršenje upita nad bazom DBBR.Update\n"); return false;
                case 309: GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ": SoZapocniIspravku.vratiIzvestaj- Neuspešno punjenje parametara za vršenje upita nad bazom DBBR.VratiSlogoveUslov\n"); return false;
                case 311: GeneralErrorHandler.OperationErrorStack.AddError("   *signal " + signal + ": SoZapocniIspravku.vratiIzvestaj- Neuspešno punjenje rezultata upita DBBR.VratiSlogoveUslov\n"); return false;
                case 18: return true;
                case 19: return false;
                case 20: return true;
                case 21: return false;
                case 302:
                case 304:
                case 306:
                case 308:
                case 310:
                default: return false;
            }
        }
    }
}
