using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using DataAccess.ADO;

namespace FinansijskiIzvestaji.Logika.ModelADO
{
    /// <summary> Predstavlja sifarnik definsiajni delatnost obveznika</summary>
    public class DelatnostiObveznika : GeneralDomainObject
    {
        /// <summary> Naziv kolone sifra</summary>
        public const string col_id = "sifra";

        /// <summary> Naziv kolone naziv</summary>
        public const string col_naziv = "naziv";

        /// <summary>  Odnosi se na sifarnik delatnosti u zavregnom racunu za period X, nedostatak je sto se ne zna za koji period vezuje</summary>
        private static DataSet dsSifrDelatnosti;

        /// <summary>  Naziv tabela u kojima se cuvaju podaci za delatnosti i sifre po godinama</summary>
        public static readonly string[] db_TableNamesSifrDelatnosti = new string[2] { "sifr_delatnosti_10", "sifr_delatnosti_11" };

        public DelatnostiObveznika()
        { }

        /// <summary>
        /// This instance method writes a static field, so every DelatnostiObveznika shares the
        /// DataSet that was set last.
        /// </summary>
        public void Set_ds_SifrDel(DataSet ds)
        {
            dsSifrDelatnosti = ds;
        }

        /// <summary>
        /// Returns null until Set_ds_SifrDel has been called on some instance.
        /// </summary>
        public static DataSet Get_dsSifrDelatnosti()
        { return dsSifrDelatnosti; }
    }
}
