using System;
using System.Linq;
using System.Data;
using DataAccess.ADO;
using System.Diagnostics;
using MySql.Data.MySqlClient;
using System.Windows.Forms;
using System.Data.Common;
using GeneralErrorHandler;

namespace FinansijskiIzvestaji.Logika.ModelADO
{
    public class FinIzvestaj : GeneralDomainObject
    {
        #region metode i promenljive
        #region promenljive izveštaja
        /// <summary>  Naziv kolone koja predstavlja aop u tabelama sa izveštajima.
        /// Derivat prvog loga</summary>
        public const string col_FI_aop = "aop_id_aop";

        /// <summary>  Naziv kolone o jib-u obveznika.
        /// Derivat prvog loga</summary>
        public const string col_FI_jib = "preduzece_JIB";

        /// <summary>Naziv kolone o brojku odluke AA.
        /// Derivat prvog loga</summary>
        public const string col_FI_protokol = "protokol";

        /// <summary>  Naziv kolone vrednosti id-a izveštaja tabele sa izveštajima.
        /// Derivat prvog loga</summary>
        public const string col_FI_idIzv = "id_izvjestaja";

        /// <summary>  Naziv kolone id korisnika.
        /// </summary>
        public const string col_FI_idKorisnika = "id_korisnika";

        /// <summary>  Naziv kolone datum.</summary>
        public const string col_FI_datum = "datum";

        /// <summary> Signalne vrednost za određivanje metoda i parametara za validaciju Fiksnih kolona izveštaja</summary>
        public const int c_fiksna = 0;

        /// <summary> Signalne vrednost za određivanje metoda i parametara za validaciju Kontrolne kolona izveštaja</summary>
        public const int c_kontrolna = 1;

        /// <summary> Signalne vrednost za određivanje metoda i parametara za validaciju ID kolona izveštaja</summary>
        public const int c_idIzv = 4;

        /// <summary> Signalne vrednost za određivanje metoda i parametara za validaciju kolone protokola izveštaja</summary>
        public const int c_protokol = 5;

        /// <summary> Signalne vrednost za određivanje metoda i parametara za validaciju Zavisnih kolona izveštaja</summary>
        public const int c_zavisna = 2;

        /// <summary> Signalne vrednost za određivanje metoda i parametara za validaciju Kolona koje ukazuju na operaciju zavisnosti izveštaja</summary>
        public const int c_operacijaZavisnosti = 3;

        /// <summary>  Indikator na kog je korisnika otključan odabrani deo izveštaja</summary>
        public ZakljucaniIzvestaji StanjeDostupnostiIzvestajaZaObradu;

        /// <summary>  Referenca na ulogovanog korisnika, da bi se uvek znao njegov id</summary>
        public UserObrada ulogovaniKorisnik;

        /// <summary>  Referenca sa podacima o preduzecu čiji izveštaj se obrađuje</summary>
        public Preduzece obveznik;

        /// <summary>  Referenca sa parametrima vrste posla u periodu za godinu</summary>
        public VrstePosla parametriPo_VrstiPosla_Godini_Periodu;

        /// <summary>
        /// Referenca na Aop objekat, koji sadrži na koje aop ide promet.
        /// </summary>
        public Aop aopi;

        /// <summary>
        /// Objekat koji sadrži obojene polja izveštaja.
        /// </summary>
        public DataTable dtObojeneCelije;

        #endregion

        #region promenljive baze
        /// <summary>  tabela u koju se ubacuju podaci iz baze za izabrani izvestaj preduzeća- redukovana i sređena</summary>
        public DataTable dt_odabraniDeoFi;

        public string odabrani_deoFI = "Kompletan finansijski izveštaj";

        /// <summary>  Tabela koja čuva celokupnu strukturu finansijskog izveštaja bez obzira šta korisnik odabere.
        /// //Tabela u koju se ubacuju podaci iz baze za celokupan izvestaj preduzeća.</summary>
        public DataTable dbIzvestaj;

        /// <summary>
        /// Builds a new table on every read, so changes to the result never reach dbIzvestaj. A row
        /// is kept only if at least one column marked c_zavisna holds a value. With nothing
        /// entered, the result is an empty table with the same columns.
        /// </summary>
        public DataTable dtRedukovaniIzvestaj
        {
            get
            {
                if (this == null)
                    return null;

                if (dbIzvestaj == null)
                    return null;

                DataTable dt = dbIzvestaj.Clone();
                int[] indxkontrola = parametriPo_VrstiPosla_Godini_Periodu.db_colControls;

                DataRow rowAop;
                for (int i = 0; i < dbIzvestaj.Rows.Count; i++)
                {
                    bool unetoNestoUaop = false;
                    rowAop = dt.NewRow();
                    // Only the first db_colControls.Length columns are copied, so the control
                    // array must follow the column order of dbIzvestaj.
                    for (int j = 0; j < indxkontrola.Length; j++)
                    {
                        rowAop[j] = dbIzvestaj.Rows[i][j];
                        if (indxkontrola[j] == FinIzvestaj.c_zavisna)
                            if (dbIzvestaj.Rows[i][j] != DBNull.Value)
                            {
                                unetoNestoUaop = true;
                                System.Diagnostics.Debug.WriteLine(dbIzvestaj.Rows[i][FinIzvestaj.col_FI_aop].ToString() + " ima vrednsot");
                            }
                    }
                    // Rows whose dependent columns are all DBNull are dropped, and row order is
                    // preserved.
                    if (unetoNestoUaop == true)
                        dt.Rows.Add(rowAop);
                }
                return dt;
            }
        }

        public DbDataAdapter dataAdapterDbIzvestaj;
        //Kolona u tabeli pk aop
        public static int indx_pk_col_aop { get; protected set; }
        public static int indx_pk_col_idIzv { get; protected set; }
        public static int indx_pk_col_protokol { get; protected set; }
        public static int indx_fi_col_idKorisnik { get; protected set; }
        #endregion
        #endregion

        #region konstruktori
        /// <summary>
        /// This constructor does not call InicijalizujParametreKontrola, so the control parameters
        /// are not initialized here.
        /// </summary>
        public FinIzvestaj()
        {
            dbIzvestaj = new DataTable();
            obveznik = new Preduzece();
            parametriPo_VrstiPosla_Godini_Periodu = new VrstePosla();
        }

        /// <summary>
        /// The order matters here: the control parameters must be initialized before SetDbColNames
        /// and Set_db_pk read them.
        /// </summary>
        public FinIzvestaj(DataTable izvestaj, string godina1, string period1, string vrstaPosla1)
        {
            dbIzvestaj = izvestaj;
            obveznik = new Preduzece();
            parametriPo_VrstiPosla_Godini_Periodu = new VrstePosla();


            obveznik.SetGodina(godina1);
            obveznik.SetPeriod(period1);
            obveznik.SetSifraVP(vrstaPosla1);

            Debug.WriteLine("Provera param vrste posla " + VrstePosla.bool_parametriInicijalizovani);
            parametriPo_VrstiPosla_Godini_Periodu.InicijalizujParametreKontrola(vrstaPosla1, period1, godina1);
            Debug.WriteLine("Provera param vrste posla " + VrstePosla.bool_parametriInicijalizovani);

            parametriPo_VrstiPosla_Godini_Periodu.DefinisiTabeluKontrole("tabelaIzvestaja", "defKolonaIzvestaja");

            SetDbColNames();
            Set_db_pk();
        }
        #endregion

        #region Metode
        public virtual void SetDbIzvestaj()
        {
            // Replaces dbIzvestaj without refreshing db_colNames or the static key indexes.
            dataAdapterDbIzvestaj = this.dataAdapter;
            dbIzvestaj = this.dbResultTable;
        }

        public void Set_db_pk()
        {
            //za ovo moze  regularan pristup preko automatskog pronasalzenja indeksa i podudaranja sa parametrom primary key u ovom slusaju mi to raditi manuelno

            try
            {
                // Array.IndexOf gives -1 when a marker is absent. It throws only if db_colControls
                // is null, and that exception is logged while the indexes keep their earlier
                // values.
                indx_pk_col_aop = Array.IndexOf<int>(parametriPo_VrstiPosla_Godini_Periodu.db_colControls, FinIzvestaj.c_kontrolna);
                indx_pk_col_idIzv = Array.IndexOf<int>(parametriPo_VrstiPosla_Godini_Periodu.db_colControls, FinIzvestaj.c_idIzv);
                indx_pk_col_protokol = Array.IndexOf<int>(parametriPo_VrstiPosla_Godini_Periodu.db_colControls, FinIzvestaj.c_protokol);
            }
            catch (Exception ex)
            {
                OperationErrorStack.AddException("FinIzvestaj.Set_db_pk()", ex);
                OperationErrorStack.AddError("    *: FinIzvestaj- Metoda Set_db_pk-Neuspešno izvršavanje!\n"
                + "    Opis metode: dodeljuje vrednost promenljivim koje su nazivi i indexi kolona primarnih ključeva tabele izveštaja. Pre pozivanja mora biti inicijalizivan kontrolni niz definicija kolona izveštaja i niz sa nazivima kolona tabele.\n ");
            }
        }

        public int Set_OdabrDeoIzvestaja_viseId(int[] nizIdIzv)
        {
            int signal;
            DataRow[] drs;
            string uslov = "";

            try
            {
                // Only this exact text means the whole report. In that case nizIdIzv is ignored
                // and the table is copied in its stored order.
                if (this.odabrani_deoFI.CompareTo("Kompletan finansijski izveštaj") != 0)
                {
                    // For example, {1, 3} gives "id_izvjestaja=1 OR id_izvjestaja=3". An empty
                    // array leaves the filter empty, and Select then returns every row.
                    for (int i = 0; i < nizIdIzv.Length; i++)
                    {
                        if (uslov.CompareTo("") == 0)
                            uslov = string.Concat(uslov, "id_izvjestaja=", nizIdIzv[i]);
                        else
                            uslov = string.Concat(uslov, " OR id_izvjestaja=", nizIdIzv[i]);
                    }

                    // # primena filtera izveštaja sa odabranim id-om
                    drs = dbIzvestaj.Select(uslov, "id_izvjestaja, aop_id_aop ASC");
                    // CopyToDataTable throws on an empty sequence, so Clone supplies an empty
                    // table with the same schema instead.
                    if (drs.Count() > 0)
                        dt_odabraniDeoFi = drs.CopyToDataTable();
                    else
                        dt_odabraniDeoFi = dbIzvestaj.Clone();
                }
                else
                    dt_odabraniDeoFi = dbIzvestaj.Copy();
            }
            catch (Exception ex)
            {
                // The caller turns 502 or 503 into true or false through StanjeOperacije or
                // _StanjeOperacije.
                signal = 503; // errDeoOdIzvestajaId
                OperationErrorStack.AddException("FinIzvestaj.Set_OdabrDeoIzvestaja_viseId(int[] nizIdIzv)", ex);
                return signal;
            }
            signal = 502; // okDeoOdIzvestajaId
            return signal;
        }

        public int Set_odabrDeoIzvestaja_1id()
        {
            int signal;

            try
            {
                // As in the multi-id version, the whole-report text copies everything. Any other
                // text selects the single id looked up from the part name.
                if (this.odabrani_deoFI.CompareTo("Kompletan finansijski izveštaj") != 0)
                {
                    int idOdabIzv = VrsteIzvestaja.OdrediIdIzvestaja(this.odabrani_deoFI);
                    // # primena filtera izveštaja sa odabranim id-om
                    DataRow[] drs = dbIzvestaj.Select("id_izvjestaja=" + idOdabIzv, "id_izvjestaja, aop_id_aop ASC");
                    if (drs.Count() > 0)
                    {
                        dt_odabraniDeoFi = drs.CopyToDataTable();
                    }
                    else
                    {
                        dt_odabraniDeoFi = dbIzvestaj.Clone();
                    }
                }
                else
                    dt_odabraniDeoFi = dbIzvestaj.Copy();
            }
            catch (Exception ex)
            {
                // A failure returns 505 and success returns 504; _StanjeOperacije holds the
                // matching error text.
                signal = 505;
                OperationErrorStack.AddException("FinIzvestaj.Set_OdabrDeoIzvestaja_1Id()", ex);
                return signal;
            }
            signal = 504;
            return signal;
        }

        /// <summary> Postavlja nazive kolona tabele izveštaja u parametre vrste posla</summary>
        public void SetDbColNames()
        {
            // The names follow the current column order of dbIzvestaj, so call this again after
            // dbIzvestaj is replaced.
            parametriPo_VrstiPosla_Godini_Periodu.db_colNames = dbIzvestaj.Columns.Cast<DataColumn>().Select(dc => dc.ColumnName).ToArray();
        }

        //Postavljanje default-a za kolone protokola i JIB-a u tabelu izveštaja
        public void SetDbIzvestajDefaultValues()
        {
            // Default values apply only to rows created later with NewRow. A missing column name
            // makes Columns[...] null and throws.
            dbIzvestaj.Columns[FinIzvestaj.col_FI_protokol].DefaultValue = obveznik.protokol;
            dbIzvestaj.Columns[FinIzvestaj.col_FI_jib].DefaultValue = obveznik.JIB;
        }

        public void ResetDbIzvestajDefaultValues()
        {
            // This also clears id_izvjestaja, id_korisnika and datum, which
            // SetDbIzvestajDefaultValues never sets.
            dbIzvestaj.Columns[FinIzvestaj.col_FI_protokol].DefaultValue = null;
            dbIzvestaj.Columns[FinIzvestaj.col_FI_idIzv].DefaultValue = null;
            dbIzvestaj.Columns[FinIzvestaj.col_FI_jib].DefaultValue = null;
            Debug.WriteLine("+++++++++++++++++++++++++++ " + obveznik.JIB);
            dbIzvestaj.Columns[FinIzvestaj.col_FI_idKorisnika].DefaultValue = null;
            dbIzvestaj.Columns[FinIzvestaj.col_FI_datum].DefaultValue = null;
        }

            /// <summary>
            /// Adds one row for each (id_izvestaja, id_aop) pair in the full layout that dbIzvestaj
            /// lacks. Rows that already exist keep their values.
            /// </summary>
            public virtual void UbaciIzvestajUPunuSemu(DataTable aopi)
        {
            DataRow dbRow;
            DataRow[] dbRowProvera;

            for (int i = 0; i < aopi.Rows.Count ; i++)
            {
                // NewRow picks up any column defaults set earlier. An unused row is never added to
                // the table.
                dbRow = dbIzvestaj.NewRow();
                
                // Select also sees rows added in earlier iterations, so a pair repeated in aopi is
                // inserted only once.
                dbRowProvera = dbIzvestaj.Select("id_izvjestaja="+aopi.Rows[i]["id_izvestaja"]+" AND aop_id_aop='"+ aopi.Rows[i]["id_aop"] +"'");

                if (dbRowProvera.Length == 0)
                {
                    dbRow[col_FI_idIzv] = aopi.Rows[i]["id_izvestaja"];
                    dbRow[col_FI_aop] = aopi.Rows[i]["id_aop"];
                    dbRow[col_FI_protokol] = obveznik.protokol;
                    dbRow[col_FI_jib] = obveznik.JIB;
                    // This uses local time.
                    dbRow[col_FI_datum] = DateTime.Now;
                    dbIzvestaj.Rows.Add(dbRow);
                }
            }
        }

        #region Signali za Metode obrade i izbora izveštaja

        /// <summary> Referentni brojevi metoda za određivanje postupka </summary>
        public static bool _StanjeOperacije(int signal)
        {
            // Unknown codes return false without logging anything.
            switch (signal)
            {
                case 502: // okDeoOdIzvestajaId
                    return true;

                case 503: // errDeoOdIzvestajaId
                    // The error text is logged only here; StanjeOperacije returns the same results
                    // silently.
                    OperationErrorStack.AddError(string.Concat("    *signal ", signal, ": FinIzvestaj- Set_OdabrDeoIzvestaja_viseId()-",
                     "Neuspešno izvršavanje!\n    Opis metode:    Inicijalizuje promenljivu dt_odabraniDeoFi tako što u nju smešta delove izveštaja koji ulaze u kontrolu na osnovu prosleđenih id-ova izveštaja.\n         "));
                    return false;

                case 504: // okDeoOdIzvestajaId
                    return true;

                case 505: // errDeoOdIzvestajaId
                    OperationErrorStack.AddError(string.Concat("    *signal ", signal, ": FinIzvestaj- Set_OdabrDeoIzvestaja_1Id()-"
                    , "Neuspešno izvršavanje!\n    Opis metode:    Inicijalizuje promenljivu dt_odabraniDeoFi tako što u nju smešta deo izveštaja koji ulazi u kontrolu na osnovu odabranog dela izveštaja od strane korisnika\n         "));
                    return false;

                default:
                    return false;
            }
        }

        /// <summary>
        /// This uses the same code-to-result mapping as _StanjeOperacije, without adding anything
        /// to OperationErrorStack.
        /// </summary>
        public static bool StanjeOperacije(int signal)
        {
            switch (signal)
            {
                case 502: // okDeoOdIzvestajaId
                    return true;

                case 503: // errDeoOdIzvestajaId
                    return false;

                case 504: // okDeoOdIzvestajaId
                    return true;

                case 505: // errDeoOdIzvestajaId
                    return false;

                default:
                    return false;
            }
        }
        #endregion
        #endregion
    }
}
