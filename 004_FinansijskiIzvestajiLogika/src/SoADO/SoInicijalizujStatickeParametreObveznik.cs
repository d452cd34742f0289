using System;
using System.Net.NetworkInformation;
using System.Data;
using DataAccess.ADO;
using DataAccess.ADO.DataBroker;
using DataAccess.ADO.DBFactory;
using GeneralErrorHandler;
using StaticData;
using FinansijskiIzvestaji.Logika;
using FinansijskiIzvestaji.Logika.ModelADO;
using System.Diagnostics;
using System.Data.Common;



namespace FinansijskiIzvestaji.Logika.SoADO
{
    /// <summary>
    /// Loads every reference code list into static fields shared by the whole process, so each list
    /// is read from the database at most once per run.
    /// </summary>
    public class SoInicijalizujStatickeParametreObveznik:OpstaSO
    {

        public static IzvestajniPeriod period;
        public static StatusnaPromena statPromena;
        public static VerzijaIzvestaja verzIzvestaja;
        public static PrimenjeniStandardiIzvestavanja standardiIzv;
        public static NacinAngazovanjaOl nacinAngOl;
        public static Velicina velicina;
        public static Vlasnistvo vlasnistvo;
        public static StatusPravnogLica statusPravLica;
        public static VrstePosla parametriVrstepPosla;
        public static DelatnostiObveznika delatnost;
        public static VPIzvestaji vpIzvestaji;
        public static VrsteIzvestaja vrsteIzvestaja;


        /// <summary>
        /// Entry point. Returns what opsteIzvrsenjeSO returns; izvrsenjeSO itself yields 1 when all
        /// lists are loaded and 0 on the first failure.
        /// </summary>
        public static int InicijalizujStatickeParametreObveznik(DBFactory.DataProviderType dataProvider, string connectionString)
        {
            #region dodavanje
            SoInicijalizujStatickeParametreObveznik so = new SoInicijalizujStatickeParametreObveznik();
            // New holder objects are built on every call, but each vrati method skips the query
            // when its static table is already set, so a repeated call does not reload data.
            period = new IzvestajniPeriod();
            statPromena = new StatusnaPromena();
            verzIzvestaja = new VerzijaIzvestaja();
            standardiIzv = new PrimenjeniStandardiIzvestavanja();
            nacinAngOl = new NacinAngazovanjaOl();
            parametriVrstepPosla = new VrstePosla();
            velicina = new Velicina();
            vlasnistvo = new Vlasnistvo();
            statusPravLica = new StatusPravnogLica();
            delatnost = new DelatnostiObveznika();
            vpIzvestaji = new VPIzvestaji();
            vrsteIzvestaja = new VrsteIzvestaja();

           
            #endregion

            // The instance is only a carrier for the base-class execution; all loaded data ends up
            // in the static tables, not in this object.
            return so.opsteIzvrsenjeSO(dataProvider, connectionString);
        }

        /// <summary>
        /// Runs the loaders in a fixed order and stops at the first one that fails, so lists after
        /// a failure stay unloaded (null) until a later call.
        /// </summary>
        protected override int izvrsenjeSO()
        {
           
             // A list that is already loaded counts as success (signal 312), so a partial earlier
             // run can be resumed without requerying the lists it already loaded.
             if (!vratiPeriode(period))return 0;
              if (!vratiStatusnePromene(statPromena))return 0;
              if (!vratiVerzijeIzvestaja(verzIzvestaja))return 0;
            if (!vratiStandardeIzvestavanja(standardiIzv))return 0;
            if (!vratiNacinAngazovanjaOl(nacinAngOl))return 0;
            if (!vratiVelicine(velicina))
                return 0;
            
            if (!vratiVlasnistvo(vlasnistvo))
                return 0;
              if (!vratiStatusePravLica(statusPravLica))
                  return 0;
            if (!vratiVrsteIzvestaja(vrsteIzvestaja))
                return 0;
              if (!vratiVrstePosla(parametriVrstepPosla))
                  return 0;
            if (!vratiVpIzvestaji(vpIzvestaji))
                return 0;
             if (!vratiSifreDelatnosti(delatnost))
                 return 0;
            return 1;

        }
        private bool vratiPeriode(IzvestajniPeriod period)
        {
            // A non-null table means the list is already loaded. Only the table reference is
            // checked, so an empty table also counts as loaded.
            if (IzvestajniPeriod.dtPeriodi != null)
            {
                signal = 312;
                Debug.WriteLine("SoInicijalizujStatickeParametreObveznika:periodi su vec inicijalizovani");
                return true;
            }
            period.commandText = "SELECT * FROM periodi";
            period.createCommandParamNamesAndvaluesTable();
            // Select fills dbResultTable on the holder and returns a signal; stanjeOperacije
            // accepts only 18 or 312.
            signal = DBBR.Select(period);
            if (!stanjeOperacije(signal))
            {
                return false;
            }

          
            try
            {
                // Publishing the result into the static table is a separate step so that a failure
                // here is reported as signal 303 instead of a query failure.
                period.SetDbPeriodi();
            }
            catch (Exception ex)
            {
                OperationErrorStack.AddException
                    ("SoInicijalizujStatickeParametreObveznika.vratiPeriode()", ex);
                signal = 303;
                return false;
            }
            return true;
            
        }
        private bool vratiStatusnePromene(StatusnaPromena statusnaPromena)
        {
            if (StatusnaPromena.db_statPromena != null)
            {
                signal = 312;
                Debug.WriteLine("SoInicijalizujStatickeParametreObveznika:statusnePromene su vec inicijalizovane. ");
                return true;
            }
            statusnaPromena.commandText = "SELECT * FROM sifr_statusna_promena";
            statusnaPromena.createCommandParamNamesAndvaluesTable();
            signal = DBBR.Select(statusnaPromena);
            if (!stanjeOperacije(signal))
            {
                return false;
            }

            
            try
            {
                statusnaPromena.Set_db_statPromena();
            }
            catch (Exception ex)
            {
                OperationErrorStack.AddException
                    ("SoInicijalizujStatickeParametreObveznika.vratiStatusnePromene()", ex);
                signal = 303;
                return false;
            }
            return true;
        }

        private bool vratiVerzijeIzvestaja(VerzijaIzvestaja verzijaIzvestaja)
        {
            if (VerzijaIzvestaja.db_verzijaIzv != null)
            {
                signal = 312;
                Debug.WriteLine("SoInicijalizujStatickeParametreObveznika:verzijeIzvestaja su vec inicijalizovane. ");
                return true;
            }
            // Reads the same table as vratiStatusePravLica, so both static lists hold rows from
            // "ispravka".
            verzijaIzvestaja.commandText = "SELECT * FROM ispravka";
            verzijaIzvestaja.createCommandParamNamesAndvaluesTable();
            signal = DBBR.Select(verzijaIzvestaja);
            if (!stanjeOperacije(signal))
            {
                return false;
            }

            
            try
            {
                verzijaIzvestaja.Set_db_verzijaIzv();
            }
            catch (Exception ex)
            {
                OperationErrorStack.AddException
                    ("SoInicijalizujStatickeParametreObveznika.vratiVerzijeIzvestaja()", ex);
                signal = 303;
                return false;
            }
            return true;
        }

        private bool vratiStandardeIzvestavanja(PrimenjeniStandardiIzvestavanja primenjeniStandardi)
        {
            if (PrimenjeniStandardiIzvestavanja.db_primStandardIzv != null)
            {
                signal = 312;
                Debug.WriteLine("SoInicijalizujStatickeParametreObveznika:primenjeniStandardiIzvestavanja su vec inicijalizovane. ");
                return true;
            }
            primenjeniStandardi.commandText = "SELECT * FROM primjenjeni_standrardi_izvjestavanja";
            primenjeniStandardi.createCommandParamNamesAndvaluesTable();
            signal = DBBR.Select(primenjeniStandardi);
            if (!stanjeOperacije(signal))
            {
                return false;
            }

            
            try
            {
                primenjeniStandardi.Set_db_primStandardIzv();
            }
            catch (Exception ex)
            {
                OperationErrorStack.AddException
                    ("SoInicijalizujStatickeParametreObveznika.vratiStandardeIzvestavanja()", ex);
                signal = 303;
                return false;
            }
            return true;
        }

        private bool vratiNacinAngazovanjaOl(NacinAngazovanjaOl angazovanjaOvlastenogLica)
        {
            if (NacinAngazovanjaOl.db_nacinAngazovanja != null)
            {
                signal = 312;
                Debug.WriteLine("SoInicijalizujStatickeParametreObveznika:naciniAngazovanjaOL su vec inicijalizovane. ");
                return true;
            }
            angazovanjaOvlastenogLica.commandText = "SELECT * FROM nacin_angazovanja";
            angazovanjaOvlastenogLica.createCommandParamNamesAndvaluesTable();
            signal = DBBR.Select(angazovanjaOvlastenogLica);
            if (!stanjeOperacije(signal))
            {
                return false;
            }

            
            try
            {
                angazovanjaOvlastenogLica.Set_db_nacinAngazovanja();
            }
            catch (Exception ex)
            {
                OperationErrorStack.AddException
                    ("SoInicijalizujStatickeParametreObveznika.vratiNacinAngazovanjaOl()", ex);
                signal = 303;
                return false;
            }
            return true;
        }

        private bool vratiVelicine(Velicina velicinaObveznika)
        {
            if (Velicina.db_Velicina != null)
            {
                signal = 312;
                Debug.WriteLine("SoInicijalizujStatickeParametreObveznika:velicine su vec inicijalizovane. ");
                return true;
            }
            velicinaObveznika.commandText = "SELECT * FROM velicina_pravnog_lica";
            velicinaObveznika.createCommandParamNamesAndvaluesTable();


            signal = DBBR.Select(velicinaObveznika);
            if (!stanjeOperacije(signal))
            {
                return false;
            }

            
            try
            {
                velicinaObveznika.Set_db_Velicina();
            }
            catch (Exception ex)
            {
                OperationErrorStack.AddException
                    ("SoInicijalizujStatickeParametreObveznika.vratiVelicine()", ex);
                signal = 303;
                return false;
            }
            return true;
        }

        private bool vratiVlasnistvo(Vlasnistvo vlasnistvo1)
        {

            if (Vlasnistvo.db_Vlasnistvo != null)
            {
                signal = 312;
                Debug.WriteLine("SoInicijalizujStatickeParametreObveznika:vlasnistvo su vec inicijalizovane. ");
                return true;
            }
            vlasnistvo1.commandText = "SELECT * FROM vlasnistvo";
            vlasnistvo1.createCommandParamNamesAndvaluesTable();
            signal = DBBR.Select(vlasnistvo1);
            if (!stanjeOperacije(signal))
            {
                return false;
            }

            
            try
            {
                vlasnistvo1.Set_db_Vlasnistvo();
            }
            catch (Exception ex)
            {
                OperationErrorStack.AddException
                    ("SoInicijalizujStatickeParametreObveznika.vratiVlasnistvo()", ex);
                signal = 303;
                return false;
            }
            return true;
        }

        private bool vratiStatusePravLica(StatusPravnogLica statusPravnogLica)
        {

            if (StatusPravnogLica.db_StatusPravnogLica != null)
            {
                signal = 312;
                Debug.WriteLine("SoInicijalizujStatickeParametreObveznika:statusiPravnogLica su vec inicijalizovane. ");
                return true;
            }
            statusPravnogLica.commandText = "SELECT * FROM status_pravnog_lica";
            statusPravnogLica.createCommandParamNamesAndvaluesTable();
            signal = DBBR.Select(statusPravnogLica);
            if (!stanjeOperacije(signal))
            {
                return false;
            }

            
            try
            {
                statusPravnogLica.Set_db_StatusPravnogLica();
            }
            catch (Exception ex)
            {
                OperationErrorStack.AddException
                    ("SoInicijalizujStatickeParametreObveznika.vratiStatusePravLica()", ex);
                signal = 303;
                return false;
            }
            return true;
        }

        private bool vratiVrstePosla(VrstePosla vrstePosla1)
        {
            if (VrstePosla.db_paramVrstePosla != null)
            {
                signal = 312;
                Debug.WriteLine("SoInicijalizujStatickeParametreObveznika:param vrste posla su vec inicijalizovane. ");
                return true;
            }
            vrstePosla1.commandText = "SELECT * FROM vrste_posla";
            vrstePosla1.createCommandParamNamesAndvaluesTable();
            signal = DBBR.Select(vrstePosla1);
            if (!stanjeOperacije(signal))
            {
                return false;
            }

            
            try
            {
                vrstePosla1.Set_db_paramVrstePosla();
            }
            catch (Exception ex)
            {
                OperationErrorStack.AddException
                    ("SoInitParamKontrola.vratiVrstePosla()", ex);
                signal = 303;
                return false;
            }
            return true;
        }

        private bool vratiVrsteIzvestaja(VrsteIzvestaja vrsteIzvestaja1)
        {

            if (VrsteIzvestaja.dbVrsteIzvestaja != null)
            {
                signal = 312;
                Debug.WriteLine("SoInicijalizujStatickeParametreObveznik: vrsteIzvestaja su vec inicijalizovane");
                return true;
            }
            // The table name comes from a constant on VrsteIzvestaja instead of a literal.
            vrsteIzvestaja1.commandText = "SELECT * FROM " + VrsteIzvestaja.db_VrsteIzvestajaTableName;
            vrsteIzvestaja1.createCommandParamNamesAndvaluesTable();
            signal = DBBR.Select(vrsteIzvestaja1);
            if (!stanjeOperacije(signal))
            {
                return false;
            }
            
            try
            {
                vrsteIzvestaja1.SetDbVrsteIzvestaja();
            }
            catch (Exception ex)
            {
                OperationErrorStack.AddException
                    ("SoInitStaticParamIfNot.vratiVrsteIzvestaja()", ex);
                // Uses 307 instead of 303, so the static reporter logs a message naming
                // vratiVrsteIzvestaja.
                signal = 307;
                return false;
            }
            return true;
        }

        private bool vratiVpIzvestaji(VPIzvestaji vpi)
        {
            if (VPIzvestaji.db_VP_vrsteIzvestaja != null)
            {
                signal = 312;
                Debug.WriteLine("SoInicijalizujStatickeParametreObveznika:vo vrste izvestaja su vec inicijalizovane. ");
                return true;
            }
            vpi.commandText = "SELECT * FROM param_vpizvestaji";
            vpi.createCommandParamNamesAndvaluesTable();
            signal = DBBR.Select(vpi);
            if (!stanjeOperacije(signal))
            {
                return false;
            }

            
            try
            {
                vpi.Set_db_VP_vrsteIzvestaja();
            }
            catch (Exception ex)
            {
                OperationErrorStack.AddException
                    ("SoNapuniFormuKontrola.vratiVpIzvestaji()", ex);
                // Signal 311 makes the static reporter log a message naming vratiVpIzvestaji.
                signal = 311;
                return false;
            }
            return true;
        }

        private bool vratiSifreDelatnosti(DelatnostiObveznika del)
        {
            // Checks the stored DataSet, not a single table, because activity codes come from
            // several tables.
            if (DelatnostiObveznika.Get_dsSifrDelatnosti() != null)
            {
                signal = 312;
                Debug.WriteLine("SoInicijalizujStatickeParametreObveznika:delatnosti su vec inicijalizovane. ");
                return true;
            }
            // Collects one result table per name in db_TableNamesSifrDelatnosti, in array order,
            // so table indexes in the DataSet match that array.
            DataSet ds = new DataSet();
            int i = 0;
            while (i < DelatnostiObveznika.db_TableNamesSifrDelatnosti.Length)
            {
                try
                {
                    // Signal 301 is used only when building the query fails, to tell it apart from
                    // a failure while filling the results.
                    del.commandText = "SELECT * FROM " + DelatnostiObveznika.db_TableNamesSifrDelatnosti[i];
                    del.createCommandParamNamesAndvaluesTable();
                }
                catch (Exception ex)
                {
                    OperationErrorStack.AddException
                        ("SoInicijalizujStatickeParametreObveznika.vratiSifreDelatnosti()", ex);
                    signal = 301;
                    return false;
                }
                signal = DBBR.Select(del);
                if (!stanjeOperacije(signal))
                {
                    return false;
                }
                // The same holder is reused for every query. Each result table is added as-is,
                // which relies on Select supplying a new dbResultTable on each call; otherwise
                // Tables.Add would throw.
                ds.Tables.Add(del.dbResultTable);
                i++;
            }
            try
            {
                del.Set_ds_SifrDel(ds);
                // Indexes tables 0 and 1, so with fewer than two names this line throws and the
                // catch turns it into signal 303.
                Debug.WriteLine("Vratis sifre del " + ds.Tables[0].Rows.Count+""+ds.Tables[1].Rows.Count);
            }
            catch (Exception ex)
            {
                OperationErrorStack.AddException
                    ("SoInicijalizujStatickeParametreObveznika.vratiSifreDelatnosti()", ex);
                signal = 303;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Maps a signal to success or failure: only 18 (rows returned) and 312 (already loaded)
        /// pass. Any unknown signal fails.
        /// </summary>
        public override bool stanjeOperacije(int signal)
        {
            switch (signal)
            {
                case 18:
                    {
                        Debug.WriteLine(signal + "SoInicijalizujStatickeParametreObveznika uspesno vraceni podaci " +
                            "DBBR.VratiSveSlogove");
                        return true;
                    };
                case 19:
                    {
                        Debug.WriteLine(signal + "SoInicijalizujStatickeParametreObveznika neuspesno vraceni podaci " +
                         "DBBR.VratiSveSlogove");
                        return false;
                    };

                case 301:
                    {
                        return false;
                    }
                case 303:
                    {
                        return false;
                    }
                case 305:
                    {
                        return false;
                    }
                case 307:
                    {
                        return false;
                    }
                case 309:
                    {
                        return false;
                    }
                case 311:
                    {
                        return false;
                    }
                case 312:
                    {
                        return true;
                    }


                default:
                    break;
            }
            return false;
        }
        /// <summary>
        /// Static version that also writes a readable error to OperationErrorStack for each failure
        /// signal. 312 still counts as success here.
        /// </summary>
        public static bool _stanjeOperacije(int signal)
        {
            switch (signal)
            {
                case 18:
                    {
                        return true;
                    }
                case 19:
                    {
                        GeneralErrorHandler.OperationErrorStack.AddError("" +
                        "   *signal " + signal + ": SoInicijalizujStatickeParametreObveznika" +
                            "- Neuspešno urađena operacija DBBR.VratiSveSlogove" + "\n");
                        return false;
                    }
                

                case 301:
                    {
                        GeneralErrorHandler.OperationErrorStack.AddError(
                            "   *signal " + signal + ":SoInicijalizujStatickeParametreObveznika.vratiSifrarnik_x()" +
                            "- Neuspešno punjenje parametara za vršenje upita nad bazom " + "DBBR.VratiSveSlogove" + "\n");
                        return false;
                    }
                case 303:
                    {
                        GeneralErrorHandler.OperationErrorStack.AddError(
                            "   *signal " + signal + ":SoInicijalizujStatickeParametreObveznika.vratiSifrarnik_x()" +
                            "- Neuspešno punjenje rezultata upita " + "DBBR.VratiSveSlogove" + "\n");
                        return false;
                    }
                case 305:
                    {
                        GeneralErrorHandler.OperationErrorStack.AddError(
                            "   *signal " + signal + ":SoInicijalizujStatickeParametreObveznika.vratiVrsteIzvestaja()" +
                            "- Neuspešno punjenje parametara za vršenje upita nad bazom " + "DBBR.VratiSveSlogove" + "\n");
                        return false;
                    }
                case 307:
                    {
                        GeneralErrorHandler.OperationErrorStack.AddError(
                            "   *signal " + signal + ":SoInicijalizujStatickeParametreObveznika.vratiVrsteIzvestaja()" +
                            "- Neuspešno punjenje rezultata upita " + "DBBR.VratiSveSlogove" + "\n");
                        return false;
                    }
                  
                case 309:
                    {
                        GeneralErrorHandler.OperationErrorStack.AddError(
                            "   *signal " + signal + ":SoInicijalizujStatickeParametreObveznika.vratiVpIzvestaji()" +
                            "- Neuspešno punjenje parametara za vršenje upita nad bazom " + "DBBR.VratiSveSlogove" + "\n");
                        return false;
                    }
                case 311:
                    {
                        GeneralErrorHandler.OperationErrorStack.AddError(
                            "   *signal " + signal + ":SoInicijalizujStatickeParametreObveznika.vratiVpIzvestaji()" +
                            "- Neuspešno punjenje rezultata upita " + "DBBR.VratiSveSlogove" + "\n");
                        return false;
                    }
                    
                case 312:
                    {
                        Debug.WriteLine("SoInicijalizujStatickeparametre - parametri su vec inicijalizovani");
                        return true;
                    }
                default:
                    break;
            }
            return false;
        }

       
    }
}
