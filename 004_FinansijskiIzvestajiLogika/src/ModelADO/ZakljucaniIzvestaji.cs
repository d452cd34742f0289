/*
 * Describes a lock on a report identified by its protocol and records which user holds it.
 * Set_korisnikZakljucao fills the user's id and name from the first row of the last query result,
 * so a query must have run first.
 */
namespace FinansijskiIzvestaji.Logika.ModelADO
{
    using DataAccess.ADO;
    using System.Runtime.CompilerServices;

    public class ZakljucaniIzvestaji : GeneralDomainObject
    {
        /// <summary>
        /// Starts true for every new instance; no member of this class changes it.
        /// </summary>
        public bool izvestajJeZakljucan = true;
        private string _imeKorisnika;
        private int _idKorisnika;
        private string _protokolIzvestaja;
        public const string dataBaseTableName = "zakljucani_izvestaji";
        public const string dbColumnIDKorisnikaKojiJeZakjucaoIzvestaj = "id_korisnika";
        public const string dbColumnProtokol = "protokol";

        public ZakljucaniIzvestaji()
        {
        }

        public ZakljucaniIzvestaji(string protokolIzvestaja1)
        {
            this.protokolIzvestaja = protokolIzvestaja1;
        }

        public void Set_korisnikZakljucao()
        {
            // Throws when the result has no rows, lacks the ID or ime_prezime column, or ID does
            // not parse as an integer; the name is not set if the id fails.
            this.IdKorisnikaKojiJeZakljucaoIzvestaj = int.Parse(base.dbResultTable.Rows[0]["ID"].ToString());
            this.imeKorisnikaKojiJeZakljucaoIzvestaj = base.dbResultTable.Rows[0]["ime_prezime"].ToString();
        }

        public string imeKorisnikaKojiJeZakljucaoIzvestaj
        {
            get
            {
                return this._imeKorisnika;
            }
            protected set
            {
                this._imeKorisnika = value;
            }
        }

        public int IdKorisnikaKojiJeZakljucaoIzvestaj
        {
            get
            {
                return this._idKorisnika;
            }
            protected set
            {
                this._idKorisnika = value;
            }
        }

        public string protokolIzvestaja
        {
            get
            {
                return this._protokolIzvestaja;
            }
            protected set
            {
                this._protokolIzvestaja = value;
            }
        }
    }
}
