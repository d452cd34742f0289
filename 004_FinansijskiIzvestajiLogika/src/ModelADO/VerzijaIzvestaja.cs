/*
 * Keeps the report-correction table in a static field shared by all instances; Set_db_verzijaIzv
 * stores the last query result there, and only this class and subclasses may set it otherwise.
 */
namespace FinansijskiIzvestaji.Logika.ModelADO
{
    using DataAccess.ADO;
    using System.Data;

    public class VerzijaIzvestaja : GeneralDomainObject
    {
        public const string col_id = "idispravka";
        public const string col_naziv = "naziv";
        public const string db_TableNameVerzijaIzvestaja = "ispravka";
        private static DataTable _VerzijaIzvestaja;

        public VerzijaIzvestaja()
        {
        }

        public void Set_db_verzijaIzv()
        {
            db_verzijaIzv = base.dbResultTable;
        }

        public static DataTable db_verzijaIzv
        {
            get
            {
                return _VerzijaIzvestaja;
            }
            protected set
            {
                _VerzijaIzvestaja = value;
            }
        }
    }
}
