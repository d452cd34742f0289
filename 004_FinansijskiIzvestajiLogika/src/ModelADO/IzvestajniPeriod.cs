/*
 * Keeps the rows of the periodi table in one static DataTable shared by every instance, and
 * answers name-by-id and id-by-name lookups from it. SetDbPeriodi must run after a query has
 * filled dbResultTable; until then both lookups fail on the null table.
 */
using System;
using DataAccess.ADO;
using DataAccess.ADO.QMBuilder;
using DataAccess.ADO.DataBroker;
using System.Data;
using System.Windows.Forms;


namespace FinansijskiIzvestaji.Logika.ModelADO
{
    public class IzvestajniPeriod:GeneralDomainObject
    {
        #region Konstante
        public const string dataBaseTableName = "periodi";
        public const string dbColumnlID = "id_period";
        public const string dbColumnNaziv = "naziv_perioda";
        public const string cbxItemSviPeriodi = "Svi";
        #endregion
        #region Atributi
        private string naziv;
        private int id;

        private static DataTable dtPeriodi1;
        #endregion
        #region Konstruktori
        public IzvestajniPeriod()
        {
        }
        #endregion
        #region Property
        public static DataTable dtPeriodi
        {
            get { return dtPeriodi1; }
            protected set { dtPeriodi1 = value; }
        }
        #endregion
        #region Metode
        public void SetDbPeriodi()
        {
            // Overwrites the shared table with this instance's last query result, so every later
            // lookup from any instance sees it.
            IzvestajniPeriod.dtPeriodi = dbResultTable;
        }
        #endregion
        public static string getNazivPeriodaPoID(int id)
        {
            DataRow[] drs = IzvestajniPeriod.dtPeriodi.Select(dbColumnlID + "=" + id);
            // A missing id yields a message instead of an exception, e.g. id 7 gives "Nepostojeca
            // sifra perioda: 7".
            if (drs.Length == 0)
                return "Nepostojeca sifra perioda: " + id;
            return drs[0][dbColumnNaziv].ToString();
        }
        public static int getIdPeriodaPoNazivu(string naziv)
        {
            // Quotes are doubled so a name like a'b becomes 'a''b' in the filter; null is matched
            // as an empty name.
            DataRow[] drs = IzvestajniPeriod.dtPeriodi.Select(dbColumnNaziv + "='" + (naziv == null ? "" : naziv.Replace("'", "''")) + "'");
            if (drs.Length == 0)
                return -1;
            // The unboxing cast needs the id column to hold an int; the -1 above means no row
            // matched.
            return (int)drs[0][dbColumnlID];
        }
    }
}
