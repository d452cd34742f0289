/*
 * Holds the legal-entity size table in a static field shared by all instances; Set_db_Velicina
 * copies the last query result into it, and the public setter lets any code replace it.
 */
namespace FinansijskiIzvestaji.Logika.ModelADO
{
    using DataAccess.ADO;
    using System.Data;

    public class Velicina : GeneralDomainObject
    {
        public const string col_id = "idVelicina";
        public const string col_naziv = "velicina";
        public const string db_TableNameVelicina = "velicina_pravnog_lica";
        private static DataTable _Velicina;

        public Velicina()
        {
        }

        public void Set_db_Velicina()
        {
            db_Velicina = base.dbResultTable;
        }

        public static DataTable db_Velicina
        {
            get
            {
                return _Velicina;
            }
            set
            {
                _Velicina = value;
            }
        }
    }
}
