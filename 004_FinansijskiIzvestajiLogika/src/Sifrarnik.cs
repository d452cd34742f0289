using DataAccess.ADO;
using System.Data;

namespace FinansijskiIzvestaji.Logika
{
    /// <summary>
    /// Generic code-list holder: the table name is fixed at construction and the contents come from
    /// the base class result table after a query.
    /// </summary>
    public class Sifrarnik : GeneralDomainObject
    {
        /// <summary>
        /// U ovu promenljivu pročitamo naziv tabele SIFRARNIK ili PRIMENJENI_STANDARDI_IZVJESTAVANJA iz baze
        /// podataka.
        /// </summary>
        private string _dbTableNameSifrarnik;
        /// <summary>
        /// Tabela koja sadrži kao kolone sve kolone iz baze podataka
        /// koje sadrže kolona SIFRA i NAZIV iz tabele SIFRARNIK u bazi podataka
        /// </summary>
        private DataTable _dbSifrarnik;
        /// <summary>
        /// Predstavlja vrednost obeležja dbTableNameSifrarnik, koja je definisana u
        /// klasi OpstijeVrednostiSifara, u okviru filea OpstaklasaDBSource.cs
        /// Ili naziv tabele ("primjenjeni_standardi_izvjestavanja").
        /// </summary>
        public string dbTableNameSifrarnik { get => _dbTableNameSifrarnik; protected set => _dbTableNameSifrarnik = value; }
        /// <summary>
        /// Predstavlja tabelu u koju se pročitaju podaci iz odgovarajuće tabele baze podataka (npr. tabela
        /// SIFRARNIK ili PRIMENJENI_STANDARDI_IZVJESTAVANJA)
        /// </summary>
        public DataTable dbSifrarnik { get => _dbSifrarnik; set => _dbSifrarnik = value; }

        #region metode ogovarajucat tabela iz baze
        /// <summary>
        /// Inicijalizuje praznu tabelu dbSifrarnik i postavlja naziv tabele iz baze podataka
        /// (npr. tabela sifrarnik ili "primjenjeni_standardi_izvjestavanja").
        /// </summary>
        /// <param name="dbTableNameSifrarnik1">Predstavlja naziva tabele iz baze podataka čije ćemo podatke 
        /// smestiti u tabelu SifrarnikAD u memoriji.</param>
        public  Sifrarnik(string dbTableNameSifrarnik1)
        {
            // Starts with an empty table so dbSifrarnik is never null before the first load; the
            // table name is stored unchanged, with no validation.
            this.dbSifrarnik = new DataTable();
            this.dbTableNameSifrarnik = dbTableNameSifrarnik1;
        }
        /// <summary>
        /// Smešta rezultat upita baze podataka u tabelu SifrarnikAD, koju inicijaluzuje kao tabelu varijablu
        /// klase Sifranik
        /// </summary>
        public void Set_dtSifrarnik()
        {
            // Replaces the empty table with the result of the last query, so this must run after
            // the select on dbTableNameSifrarnik has completed.
            this.dbSifrarnik = this.dbResultTable;
        }

        #endregion
    }


}
