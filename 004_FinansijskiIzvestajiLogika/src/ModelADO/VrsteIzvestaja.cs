/*
 * Caches the report-type table statically and maps report names to ids, ids to names and ids to
 * column names. SetDbVrsteIzvestaja must have stored a query result first; before that every
 * lookup throws on the null table.
 */
namespace FinansijskiIzvestaji.Logika.ModelADO
{
    using DataAccess.ADO;
    using System;
    using System.Data;
    using System.Text.RegularExpressions;

    public class VrsteIzvestaja : GeneralDomainObject
    {
        private static DataTable _dbVrsteIzvestaja;
        public static readonly string col_VI_idIzv = "id_izvestaja";
        public static readonly string col_VI_kolone = "kolone";
        public static readonly string col_VI_nazivIzv = "naziv_izvestaja";
        public static readonly string db_VrsteIzvestajaTableName = "vrste_izvestaja";

        /// <summary>
        /// Throws IndexOutOfRangeException when no row has this name.
        /// </summary>
        public static int OdrediIdIzvestaja(string naziv)
        {
            return (int) dbVrsteIzvestaja.Select(col_VI_nazivIzv + "='" + naziv + "'")[0][col_VI_idIzv];
        }

        /// <summary>
        /// Unknown ids yield a fixed error text rather than null or an exception.
        /// </summary>
        public static string OdrediNazivIzvestaja(int id)
        {
            DataRow[] rowArray = dbVrsteIzvestaja.Select(col_VI_idIzv + "=" + id);
            if (rowArray.Length == 0)
            {
                return "NEPOSTOJEĆA OZNAKA IZVEŠTAJA - Pogrešni podaci";
            }
            return rowArray[0][col_VI_nazivIzv].ToString();
        }

        public void SetDbVrsteIzvestaja()
        {
            dbVrsteIzvestaja = base.dbResultTable;
        }

        /// <summary>
        /// Splits the kolone value on commas without trimming, so "Opis,Iznos" gives {"Opis",
        /// "Iznos"}. Returns null for an unknown id.
        /// </summary>
        public static string[] VratiNaziveKolonaIzvestaja(int id)
        {
            DataRow[] rowArray = dbVrsteIzvestaja.Select(col_VI_idIzv + "=" + id);
            if (rowArray.Length == 0)
            {
                return null;
            }
            return Regex.Split(rowArray[0][col_VI_kolone].ToString(), ",");
        }

        public static DataTable dbVrsteIzvestaja
        {
            get
            {
                return _dbVrsteIzvestaja;
            }
            set
            {
                _dbVrsteIzvestaja = value;
            }
        }
    }
}
