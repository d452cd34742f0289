using System.Data;
using DataAccess.ADO;


namespace FinansijskiIzvestaji.Logika
{
    namespace ModelADO
    {
        public class StatusObradeFinansijskogIzvestaja : GeneralDomainObject
        {
            /// <summary>
            /// Ime tabele u kojoj se nalaze podaci o mogućim stanjima finansijskih izveštaja.
            /// </summary>
            public const string db_StanjeIzvestajaTableName = "stanja_izvestaja";
            /// <summary>
            /// Ime kolone "id_stanja" u tabeli u kojoj se nalaze podaci o mogućim stanjima izveštaja.
            /// </summary>
            public const string col_SI_idStanja = "id_stanja";
            /// <summary>
            /// Ime kolone "naziv_stanja" u tabeli u kojoj se nalaze podaci o mogućim stanjima izveštaja.
            /// </summary>
            public const string col_SI_nazivStanja = "naziv_stanja";
            /// <summary>
            /// Ime kolone "ispravnost" u tabeli u kojoj se nalaze podaci o mogućim stanjima izveštaja.
            /// </summary>
            public const string col_SI_ispravnost = "ispravnost";
            /// <summary>
            /// Ime kolone "status_unosa" u tabeli u kojoj se nalaze podaci o mogućim stanjima izveštaja.
            /// </summary>
            public const string col_SI_statusUnosa = "status_unosa";
            /// <summary>
            /// Entry states stored in status_unosa: 0 marks the entry as finished; 1 and 2 are the
            /// controller and operator states.
            /// </summary>
            public const int unos_zavrsen = 0;
                       
            public const int unos_kontroler = 1;
            public const int unos_operater = 2;
            /// <summary>
            /// Vrednost koju kolona col_SI_ispravnost ima ukoliko je finansijski izveštaj ispravan.
            /// </summary>
            public const int ispravnost_ispravan = 0;
            /// <summary>
            /// Correctness codes use 3, 4 and 5 and leave 1 and 2 unused; the stored values must
            /// match these constants exactly.
            /// </summary>
            public const int ispravnost_neispravanKontrolisan = 4;
            public const int ispravnost_neispravanNekontrolisan = 3;
            public const int ispravnost_neodredjen = 5;
            
            /// <summary>
            /// Prvi item comboboxboxa sa tabelom koja sadrzi vrste statusa finansijskih izvestaja.
            /// </summary>
            public const string cbxItemSvaStanjaIzvestaja = "Sva";
            
            /// <summary>
            /// Static cache of the possible statement states, shared by every instance.
            /// </summary>
            private static DataTable _db_DataTableStanjaIzvestaja;
            /// <summary>
            /// Tabela u kojoj se nalaze podaci o mogućim stanjima izveštaja.
            /// </summary>
            public static DataTable db_StanjaIzvestaja
            {
                get { return _db_DataTableStanjaIzvestaja; }
                private set { _db_DataTableStanjaIzvestaja = value; }
            }

            public void SetDbStanjaIzvestaja()
            {
                // Copies the table from the last query run on this instance; it stays null until
                // this is called.
                db_StanjaIzvestaja = dbResultTable;
            }

        }
    }
}
