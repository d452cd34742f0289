using DataAccess.ADO;
using System.Data;

namespace FinansijskiIzvestaji.Logika.ModelADO
{
    /// <summary>
    /// Žiro računi obveznika (tabela ziro_racuni) za jedan protokol.
    /// </summary>
    public class Racun : GeneralDomainObject
    {
        public string Protokol { get; set; }
        public DataTable DbRacuni { get; private set; }

        public void SetDbRacuni()
        {
            DbRacuni = dbResultTable;
        }
    }
}
