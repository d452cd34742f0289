/*
 * Holds a single integer user identifier in IDKorisnika, backed by one private field, with no
 * behaviour of its own.
 */
using System.Data.OleDb;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Velmevan.Classes
{
    class uzmiID
    {
        private int _korisnici_sifra;
        public int IDKorisnika
        {
            get
            {
                return _korisnici_sifra;
            }
            set
            {
                _korisnici_sifra = value;
            }
        }

    }
}
