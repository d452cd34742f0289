/*
 * Holds the nacin_angazovanja rows in a static DataTable shared by all instances; after a select
 * has filled the inherited dbResultTable, Set_db_nacinAngazovanja puts that table into the shared
 * slot.
 */
using System.Data;
using DataAccess.ADO;
using DataAccess.ADO.DataBroker;

namespace FinansijskiIzvestaji.Logika.ModelADO
{
    public class NacinAngazovanjaOl : GeneralDomainObject
    {
        #region Konstante
        public const string db_TableNameNacinAngazovanjaOl = "nacin_angazovanja";
        public const string col_id = "idNacinAng";
        public const string col_naziv = "angazovanje";
        #endregion
        #region Atributi
        private static DataTable _db_nacinAngazovanja;
        #endregion
        #region Konstruktori
        public NacinAngazovanjaOl()
        { }

        #endregion
        #region Property
        public static DataTable db_nacinAngazovanja
        {
            get { return _db_nacinAngazovanja; }
            protected set { _db_nacinAngazovanja = value; }
        }
        #endregion
        #region Metode
        public void Set_db_nacinAngazovanja()
        {
            // Each call replaces the shared table, so the instance that calls it last decides what
            // every reader sees.
            NacinAngazovanjaOl.db_nacinAngazovanja = dbResultTable;
        }

        #endregion

    }
}
