/*
 * Turns one row of the korisnici table, left in the inherited dbResultTable by a query, into typed
 * user properties. NapuniKorisnika reads only the first row and fills the name, user_id, opstina
 * list and ovlastenje; the other properties keep their defaults. All setters are protected, so
 * only this class and its subclasses change them.
 */
using DataAccess.ADO;
using DataAccess.ADO.DataBroker;
using GeneralErrorHandler;
using StaticData;

namespace FinansijskiIzvestaji.Logika.ModelADO
{
    public class User : GeneralDomainObject
    {
        #region konstante
        /// <summary>
        /// Kad se u korisnik_opstine unese samo "000" ovo oznacava da to lice mogu da vide podaci iz svih opstina
        /// </summary>
        public const string sveOpstine = "000";
        //korisnici
        public const string db_usersTableName = "korisnici";
        /// <summary>
        /// Column names looked up in the result row; they must match the column names the query
        /// returns.
        /// </summary>
        public const string col_usr_id = "ID";
        public const string col_usr_ime = "ime_prezime";
        public const string col_usr_opstine = "opstina";
        public const string col_usr_ovlastenje = "ovlastenje";
        public const string col_usr_prijavljen = "prijavljen";
        public const string col_usr_vreme = "vrijeme";
        public const string col_usr_napomena = "Napomena";
        public const string col_usr_lozinka = "lozinka";
        #endregion //konstante
        #region atributi
        private int _id;
        private int _user_id;
        private string _usr_ime;
        private string[] _usr_opstine;
        private int _ovlastenje;
        private string _uslov_restrikcije_id;
        private string _uslov_restrikcije_opstine;
        private string _ispis_vrsteKorisnika;
        private string _ispis_ovlastenja;
        #endregion //atributi

        #region konstruktori
        public User()
        {

        }
        #endregion //konstruktori

        #region prop
        /// <summary>
        /// NapuniKorisnika does not assign this, so it stays 0 after loading; the row's ID goes to
        /// user_id.
        /// </summary>
        public int id
        {
            get { return _id; }
            protected set { _id = value; }
        }
        public int user_id
        {
            get { return _user_id; }
            protected set { _user_id = value; }
        }
        public string usr_ime
        {
            get { return _usr_ime; }
            protected set { _usr_ime = value; }
        }
        public string[] usr_opstine
        {
            get { return _usr_opstine; }
            protected set { _usr_opstine = value; }
        }
        public int ovlastenje
        {
            get { return _ovlastenje; }
            protected set { _ovlastenje = value; }
        }
        public string uslov_restrikcije_id
        {
            get { return _uslov_restrikcije_id; }
            protected set { _uslov_restrikcije_id = value; }
        }
        public string uslov_restrikcije_opstine
        {
            get { return _uslov_restrikcije_opstine; }
            protected set { _uslov_restrikcije_opstine = value; }
        }
        public string ispis_vrsteKorisnika
        {
            get { return _ispis_vrsteKorisnika; }
            protected set { _ispis_vrsteKorisnika = value; }
        }
        public string ispis_ovlastenja
        {
            get { return _ispis_ovlastenja; }
            protected set { _ispis_ovlastenja = value; }
        }
        #endregion //prop

        #region metode


        /// <summary>
        /// Rows[0] throws IndexOutOfRangeException on an empty result, so the query must have
        /// returned the wanted user first; any extra rows are ignored.
        /// </summary>
        public void NapuniKorisnika()
        {
            // Unboxing cast: the ID column must hold an int, and DBNull or another numeric type
            // throws InvalidCastException.
            user_id = (int)dbResultTable.Rows[0][col_usr_id];
            usr_ime = dbResultTable.Rows[0][col_usr_ime].ToString();
            // A DBNull opstina becomes an empty string before
            // Funkcije.IzvlacenjeBrojevaIzStringaUNiz runs, and its returned array is stored as
            // returned.
            usr_opstine = Funkcije.IzvlacenjeBrojevaIzStringaUNiz(dbResultTable.Rows[0][col_usr_opstine].ToString());

            // Parsed via ToString, so the column may be numeric or text; empty or non-numeric text
            // throws FormatException after the three fields above are already set.
            ovlastenje = int.Parse(dbResultTable.Rows[0][col_usr_ovlastenje].ToString());
        }

        #endregion //metode



    }//class
}
