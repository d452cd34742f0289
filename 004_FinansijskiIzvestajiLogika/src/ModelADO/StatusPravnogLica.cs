using DataAccess.ADO;
using System.Data;

namespace FinansijskiIzvestaji.Logika.ModelADO
{
    /// <summary>
    /// Holds the loaded list of legal entity status types for the whole application.
    /// </summary>
    public class StatusPravnogLica : GeneralDomainObject
    {
        /// <summary>
        /// Ime tabele u kojoj se nalaze podaci o vrstama pravnih lica.
        /// </summary>
        public const string db_TableNameStatusPravnogLica = "status_pravnog_lica";
        /// <summary>
        /// Ime kolone "statusID" u tabeli u kojoj se nalaze podaci o vrstama pravnih lica.
        /// </summary>
        public const string col_id = "statusID";
        /// <summary>
        /// Ime kolone "status" u tabeli u kojoj se nalaze podaci o vrstama pravnih lica.
        /// </summary>
        public const string col_naziv = "status";
        /// <summary>
        /// Static, so all instances share the last table that was loaded.
        /// </summary>
        private static DataTable _StatusPravnogLica;

        public static DataTable db_StatusPravnogLica
        {
            get { return _StatusPravnogLica; }
            protected set { _StatusPravnogLica = value; }
        }
        public StatusPravnogLica()
        {
        }

        public void Set_db_StatusPravnogLica()
        {
            // Takes the result of the last query run through this object; call it only after that
            // query has filled dbResultTable.
            db_StatusPravnogLica = dbResultTable;
        }
    }
}
