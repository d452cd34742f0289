using System.Data;
using DataAccess.ADO;

namespace FinansijskiIzvestaji.Logika.ModelADO
{
    /// <summary>
    /// Holds the loaded list of status change types for the whole application.
    /// </summary>
    public class StatusnaPromena : GeneralDomainObject
    {
        /// <summary>
        /// Ime tabele u kojoj se nalaze podaci o vrstama statusnih promena.
        /// </summary>
        public const string db_TableNameStatPromena = "sifr_statusna_promena";
        /// <summary>
        /// Ime kolone "id" u tabeli u kojoj se nalaze podaci o vrstama statusnih promena.
        /// </summary>
        public const string col_id = "id";
        /// <summary>
        /// Ime kolone "naziv" u tabeli u kojoj se nalaze podaci o vrstama statusnih promena.
        /// </summary>
        public const string col_naziv = "naziv";
        /// <summary>
        /// Static, so all instances share the last table that was loaded.
        /// </summary>
        private static DataTable _statPromena;
        
        public static DataTable db_statPromena
        {
            get { return _statPromena; }
            protected set { _statPromena = value; }
        }
        public StatusnaPromena()
        {
        }

        public void Set_db_statPromena()
        {
            // Takes the result of the last query run through this object; call it only after that
            // query has filled dbResultTable.
            db_statPromena = dbResultTable; 
        }
    }
}
