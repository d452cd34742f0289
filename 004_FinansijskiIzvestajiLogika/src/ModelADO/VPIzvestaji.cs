/*
 * Keeps one shared table of report parameters per report, business type, year and period, and
 * answers lookups on it. Set_db_VP_vrsteIzvestaja must run after a query has filled dbResultTable;
 * until then the static methods have no data.
 */
namespace FinansijskiIzvestaji.Logika.ModelADO
{
    using DataAccess.ADO;
    using System;
    using System.Data;

    public class VPIzvestaji : GeneralDomainObject
    {
        public const string col_VPI_godina = "godina";
        public const string col_VPI_idIzvestaja = "id_izvestaja";
        public const string col_VPI_period = "period";
        public const string col_VPI_pocAop = "pocetni_aop";
        public const string col_VPI_vrsta_posla = "vrsta_posla";
        public const string col_VPI_zavAop = "zavrsni_aop";
        public const string cbxItemCeoIzv = "Kompletan finansijski izveštaj";
        public const string db_vpIzvestajiTableName = "param_vpizvestaji";
        /// <summary>
        /// Shared by all instances; replaced as a whole by Set_db_VP_vrsteIzvestaja.
        /// </summary>
        private static DataTable _VP_vrsteIzvestaja;

        public VPIzvestaji()
        {
        }

        /// <summary>
        /// Finds the row for the given report, business type, year and period and splits its start
        /// and end AOP values on semicolons; a pocetni_aop of "1;10" gives min = {"1", "10"}. With
        /// no matching row, rowArray[0] throws IndexOutOfRangeException.
        /// </summary>
        public static void OdrediMinMaxAop(ref string[] min, ref string[] max, int idIzvestaja, string godina, string period, string sifraVrstePosla)
        {
            DataRow[] rowArray = db_VP_vrsteIzvestaja.Select(string.Concat(new object[] { "id_izvestaja = '", idIzvestaja, "' AND vrsta_posla = '", sifraVrstePosla, "' AND godina='", godina, "' AND period='", period, "'" }));
            char[] separator = new char[] { ';' };
            min = rowArray[0]["pocetni_aop"].ToString().Split(separator);
            char[] chArray2 = new char[] { ';' };
            max = rowArray[0]["zavrsni_aop"].ToString().Split(chArray2);
        }

        public void Set_db_VP_vrsteIzvestaja()
        {
            db_VP_vrsteIzvestaja = base.dbResultTable;
        }

        /// <summary>
        /// Returns the report ids for the given business type, year and period, or null when the
        /// table is not loaded or nothing matches.
        /// </summary>
        public static int[] podizvestajiPoVrstiPoslaGodiniPeriodu(string sifraVrstePosla, string godina, string period)
        {
            if (db_VP_vrsteIzvestaja == null)
            {
                return null;
            }
            // LIKE matches exactly when the arguments hold no wildcards; a % in an argument widens
            // the match.
            DataRow[] rowArray = db_VP_vrsteIzvestaja.Select("vrsta_posla LIKE '" + sifraVrstePosla + "' AND godina LIKE '" + godina + "' AND period LIKE '" + period + "'");
            if (rowArray.Length == 0)
            {
                return null;
            }
            int[] numArray = new int[rowArray.Length];
            for (int i = 0; i < numArray.Length; i++)
            {
                // The unboxing cast requires id_izvestaja to hold an Int32; any other type throws
                // InvalidCastException.
                numArray[i] = (int) rowArray[i]["id_izvestaja"];
            }
            return numArray;
        }

        public static DataTable db_VP_vrsteIzvestaja
        {
            get
            {
                return _VP_vrsteIzvestaja;
            }
            protected set
            {
                _VP_vrsteIzvestaja = value;
            }
        }
    }
}
