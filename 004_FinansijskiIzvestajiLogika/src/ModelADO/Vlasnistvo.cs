/*
 * Keeps the ownership table in a static field shared by all instances; Set_db_Vlasnistvo stores
 * the last query result there, and only this class and subclasses may set it otherwise.
 */
namespace FinansijskiIzvestaji.Logika.ModelADO
{
    using DataAccess.ADO;
    using System.Data;

    public class Vlasnistvo : GeneralDomainObject
    {
        public const string col_id = "idVlasnistva";
        public const string col_naziv = "vlasnistvo";
        public const string db_TableNameVlasnistvo = "vlasnistvo";
        private static DataTable _Vlasnistvo;

        public Vlasnistvo()
        {
        }

        public void Set_db_Vlasnistvo()
        {
            db_Vlasnistvo = base.dbResultTable;
        }

        public static DataTable db_Vlasnistvo
        {
            get
            {
                return _Vlasnistvo;
            }
            protected set
            {
                _Vlasnistvo = value;
            }
        }
    }
}
