/*
 * Holds the parameter row of one business type for a given year and period, taken from a static
 * table shared by all instances, and derives from it a control table name and control column
 * numbers. InicijalizujParametreKontrola must run first: it loads the shared table if needed,
 * caches the key and copies the matching row into dr_parametri. The DefinisiTabeluKontrole
 * overloads then read a named column of that row and set db_paramTableName, db_colControls and the
 * two flags, catching every error instead of throwing.
 */
namespace FinansijskiIzvestaji.Logika.ModelADO
{
    using DataAccess.ADO;
    using ErrorHandler;
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Linq;
    using System.Text.RegularExpressions;

    public class VrstePosla : GeneralDomainObject
    {
        public string[] db_colNames;
        private int[] _db_colControls;
        private string _db_paramTableName;
        protected string godina_vp;
        private static DataTable _paramVrstePosla;
        protected string period_vp;
        protected string sifra_vp;
        private DataRow _dr_parametri;
        /// <summary>
        /// Starts true; each DefinisiTabeluKontrole call sets it, false when the named column is
        /// null or parsing fails.
        /// </summary>
        public bool bool_postojiKontrola = true;
        /// <summary>
        /// Starts false and becomes true only after a DefinisiTabeluKontrole call finishes without
        /// an exception.
        /// </summary>
        public bool bool_uspesnoParsiranjeParametara;
        private const string delimiterNIz = ",";
        public const string c_defColFi = "defKolonaIzvestaja";
        public const string c_FItabName = "tabelaIzvestaja";
        public const string c_godina = "godina";
        public const string c_KPtabName = "tabelaKonPop";
        public const string c_LKtabName = "tabelaLogKontr";
        public const string c_naziv_vp = "naziv";
        public const string c_period = "period";
        public const string c_RKtabName = "tabelaRacunskeKontr";
        public const string c_sifra_vp = "sifra";
        public const string db_VPParamTableName = "vrste_posla";

        /// <summary>
        /// Reads the table name from column c_imeTabele and the control column numbers from column
        /// c_colControls, parsed as comma-separated integers; "2,5,9" gives {2, 5, 9}.
        /// </summary>
        public void DefinisiTabeluKontrole(string c_imeTabele, string c_colControls)
        {
            try
            {
                // A null table name means this business type has no such control;
                // db_paramTableName and db_colControls then keep their previous values.
                if (this.dr_parametri[c_imeTabele] == DBNull.Value)
                {
                    this.bool_postojiKontrola = false;
                }
                else
                {
                    this.db_paramTableName = this.dr_parametri[c_imeTabele].ToString();
                    string input = this.dr_parametri[c_colControls].ToString();
                    string[] strArray = Regex.Split(input, ",");
                    // A non-numeric item or an empty string makes int.Parse throw; the catch then
                    // marks both flags false. A missing column or a null dr_parametri ends the
                    // same way.
                    this.db_colControls = (from x in strArray select int.Parse(x)).ToArray<int>();
                    this.bool_postojiKontrola = true;
                }
                this.bool_uspesnoParsiranjeParametara = true;
            }
            catch (Exception exception)
            {
                this.bool_uspesnoParsiranjeParametara = false;
                this.bool_postojiKontrola = false;
                GeneralErrorHandler.OperationErrorStack.AddException("OpstaKontrola.DefinisiTabeluKontrole(String c_imeTabele, String c_colControls)", exception);
                GeneralErrorHandler.OperationErrorStack.AddError("    *: OpstaKontrola- Metoda DefinisiTabeluKontrole(String c_imeTabele, String c_colControls)-Neuspešno izvršavanje!\n    Opis metode: Iz tabele parametara koja je napunjena u metodi InicijalizujParametreKontrola() parsira parametre iz baze i puni programske promenljive parametrima (ime tabele parametara kontrole//izvestaja, definicije kolona, nazivi kolona ...).\n ");
            }
        }

        /// <summary>
        /// Same as the other overload but only reads the table name and leaves db_colControls
        /// unchanged.
        /// </summary>
        public void DefinisiTabeluKontrole(string imeTabele)
        {
            try
            {
                if (this.dr_parametri[imeTabele] == DBNull.Value)
                {
                    this.bool_postojiKontrola = false;
                }
                else
                {
                    this.db_paramTableName = this.dr_parametri[imeTabele].ToString();
                    this.bool_postojiKontrola = true;
                }
                this.bool_uspesnoParsiranjeParametara = true;
            }
            catch (Exception exception)
            {
                this.bool_uspesnoParsiranjeParametara = false;
                this.bool_postojiKontrola = false;
                GeneralErrorHandler.OperationErrorStack.AddException("OpstaKontrola.DefinisiTabeluKontrole(String c_imeTabele)", exception);
                GeneralErrorHandler.OperationErrorStack.AddError("    *: OpstaKontrola- Metoda DefinisiTabeluKontrole(String c_imeTabele)-Neuspešno izvršavanje!\n    Opis metode: Iz tabele parametara koja je napunjena u metodi InicijalizujParametreKontrola() parsira parametre iz baze i puni programske promenljive parametrima (ime tabele parametara kontrole//izvestaja).\n ");
            }
        }

        /// <summary>
        /// Replaces the shared table for all instances with the last query result.
        /// </summary>
        public void Set_db_paramVrstePosla()
        {
            db_paramVrstePosla = base.dbResultTable;
        }

        public static DataTable Get_db_paramVrstePosla()
        {
            return db_paramVrstePosla;
        }

        /// <summary>
        /// Returns 400 when dr_parametri holds the row for the given business type, period and
        /// year, 0 when loading the shared table yields signal 0, and 0x191 on any other failure.
        /// </summary>
        public int InicijalizujParametreKontrola(string vrsta_posla, string period, string godina)
        {
            // Fast path: the shared table is loaded and the same key was already resolved, so
            // nothing is looked up again.
            if (((bool_parametriInicijalizovani && (this.dr_parametri != null)) && (vrsta_posla.CompareTo(this.sifra_vp) == 0)) && ((period.CompareTo(this.period_vp) == 0) && (godina.CompareTo(this.godina_vp) == 0)))
            {
                return 400;
            }
            // The shared table is loaded once for all instances; once it is non-null this branch
            // is skipped.
            if (!bool_parametriInicijalizovani)
            {
                Debug.WriteLine("Vrste posla  parametri nisu inicijalizovani");
                int num = Logika.Controllers.ObradaFiALControler.InicijalizujParametreVrstePosla();
                if (num == 0)
                {
                    return 0;
                }
                if (!Logika.Controllers.ObradaFiALControler._StanjeOperacije(num))
                {
                    return 0x191;
                }
            }
            // The key fields are updated before the lookup; a failed lookup clears the business
            // type so the next call repeats the lookup.
            if (((vrsta_posla.CompareTo(this.sifra_vp) != 0) || (period.CompareTo(this.period_vp) != 0)) || (godina.CompareTo(this.godina_vp) != 0))
            {
                this.sifra_vp = vrsta_posla;
                this.period_vp = period;
                this.godina_vp = godina;
                Debug.WriteLine("Promenjeni parametri");
                string filterExpression = "sifra='" + vrsta_posla + "' AND period='" + period + "' AND godina='" + godina + "'";
                try
                {
                    DataRow[] rowArray = db_paramVrstePosla.Select(filterExpression);
                    // NewRow gives a detached row with the table's schema, so replacing the shared
                    // table later does not change dr_parametri.
                    this.dr_parametri = db_paramVrstePosla.NewRow();
                    for (int i = 0; i < db_paramVrstePosla.Columns.Count; i++)
                    {
                        // With no matching row, rowArray[0] throws IndexOutOfRangeException and
                        // the catch returns 0x191; dr_parametri has already been replaced by the
                        // empty new row at that point.
                        this.dr_parametri[i] = rowArray[0][i];
                        Debug.WriteLine(this.dr_parametri[i]);
                    }
                }
                catch (Exception exception)
                {
                    GeneralErrorHandler.OperationErrorStack.AddException("OpstaKontrola.InicijalizujParametreKontrola()", exception);
                    this.sifra_vp = null;
                    return 0x191;
                }
            }
            return 400;
        }

        /// <summary>
        /// Static: true for every instance once a non-null parameter table has been stored.
        /// </summary>
        public static bool bool_parametriInicijalizovani
        {
            get
            {
                return db_paramVrstePosla != null;
            }
        }

        public static DataTable db_paramVrstePosla
        {
            get
            {
                return _paramVrstePosla;
            }
            protected set
            {
                _paramVrstePosla = value;
            }
        }

        public string db_paramTableName
        {
            get
            {
                return this._db_paramTableName;
            }
            protected set
            {
                this._db_paramTableName = value;
            }
        }

        public int[] db_colControls
        {
            get
            {
                return this._db_colControls;
            }
            protected set
            {
                this._db_colControls = value;
            }
        }

        /// <summary>
        /// Detached copy of the matched parameter row; null until InicijalizujParametreKontrola
        /// first reaches the lookup.
        /// </summary>
        public System.Data.DataRow dr_parametri
        {
            get
            {
                return this._dr_parametri;
            }
            protected set
            {
                this._dr_parametri = value;
            }
        }
    }
}
