using DataAccess.ADO;
using DataAccess.ADO.DataBroker;
using GeneralErrorHandler;
using StaticData;

namespace FinansijskiIzvestaji.Logika.ModelADO
{
    /// <summary>
    /// Redeclares every constant, field and property of User with new. NapuniKorisnika fills
    /// User's fields too, so code that sees this object through a User reference reads the same user.
    /// </summary>
    public class UserObrada : User
    {
        #region konstante
        /// <summary>
        /// Kad se u korisnik_opstine unese samo "000" ovo oznacava da to lice mogu da vide podaci iz svih opstina
        /// </summary>
        public new const string sveOpstine = "000";
        //korisnici
        public new const string db_usersTableName = "korisnici";
        public new const string col_usr_id = "ID";
        public new const string col_usr_ime = "ime_prezime";
        public new const string col_usr_opstine = "opstina";
        public new const string col_usr_ovlastenje = "ovlastenje";
        public new const string col_usr_prijavljen = "prijavljen";
        public new const string col_usr_vreme = "vrijeme";
        public new const string col_usr_napomena = "Napomena";
        public new const string col_usr_lozinka = "lozinka";
        #endregion //konstante
        #region atributi
        private  int _id;
        private  int _user_id;
        private  string _usr_ime;
        private  string[] _usr_opstine;
        private  int _ovlastenje;
        private  string _uslov_restrikcije_id;
        private  string _uslov_restrikcije_opstine;
        private string _ispis_vrsteKorisnika;
        private string _ispis_ovlastenja;
        #endregion //atributi

        #region konstruktori
        public UserObrada()
        {

        }
        #endregion //konstruktori

        #region prop
        public new int id
        {
            get { return _id; }
            protected set { _id = value; }
        }
        public new int user_id
        {
            get { return _user_id; }
            protected set { _user_id = value; }
        }
        public new string usr_ime
        {
            get { return _usr_ime; }
            protected set { _usr_ime = value; }
        }
        public new string[] usr_opstine
        {
            get { return _usr_opstine; }
            protected set { _usr_opstine = value; }
        }
        public new int ovlastenje
        {
            get { return _ovlastenje; }
            protected set { _ovlastenje = value; }
        }
        public new string uslov_restrikcije_id
        {
            get { return _uslov_restrikcije_id; }
            protected set { _uslov_restrikcije_id = value; }
        }
        public new string uslov_restrikcije_opstine
        {
            get { return _uslov_restrikcije_opstine; }
            protected set { _uslov_restrikcije_opstine = value; }
        }
        public new string ispis_vrsteKorisnika
        {
            get { return _ispis_vrsteKorisnika; }
            protected set { _ispis_vrsteKorisnika = value; }
        }
        public new string ispis_ovlastenja
        {
            get { return _ispis_ovlastenja; }
            protected set { _ispis_ovlastenja = value; }
        }
        #endregion //prop

        #region metode
        /// <summary>
        /// u dbresultTable se prosledi ceo jedan red iz tabele korisnika i ona se napuni u ovaj atribut
        /// </summary>
        public new void NapuniKorisnika()
        {
            base.NapuniKorisnika();
            // The cast needs an Int32, non-null ID column, and Rows[0] needs at least one row.
            user_id = (int)dbResultTable.Rows[0][col_usr_id];
            usr_ime = dbResultTable.Rows[0][col_usr_ime].ToString();
            usr_opstine = Funkcije.IzvlacenjeBrojevaIzStringaUNiz(dbResultTable.Rows[0][col_usr_opstine].ToString());

            // Throws FormatException if the access-level text is not a whole number.
            ovlastenje = int.Parse(dbResultTable.Rows[0][col_usr_ovlastenje].ToString());
        }

        #endregion //metode


    }//class
}
