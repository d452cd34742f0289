/*
 * Plain data holder for one company report entry: identifying data, seat and municipality, contact
 * details, the values kept with OvlastenoLice, and the report type, year and dates. Each property
 * only reads and writes its own backing field, with no validation or conversion. The one exception
 * is that SifraKorisnika and IDKorisnika share a single field. Text values stay null and numbers
 * stay 0 until they are set.
 */
using System.Windows.Forms;

namespace Velmevan.Classes
{
    class PodaciPreduzeca
    {
        /// <summary>
        /// All text fields start as null, so code that concatenates or splits them must expect null
        /// for anything never assigned.
        /// </summary>
        private string _jib;
        private string _naziv;
        private string _sjediste;
        private string _status;
        private string _sifraOpstine;
        private string _nazivOpstine;
        private string _maticniBroj;
        private string _sifraDjelatnosti;
        /// <summary>
        /// Numeric fields start at 0, and that default cannot be told apart from an explicitly
        /// assigned 0.
        /// </summary>
        private int _velicina;
        private int _vrstaPosla;
        private string _vrstaIzvjestaja;
        private int _godina;
        private string _vlasnistvo;
        /// <summary>
        /// Backing field for both SifraKorisnika and IDKorisnika, so writing either changes what
        /// the other returns. For example, setting IDKorisnika to 15 makes SifraKorisnika read 15.
        /// </summary>
        private int _korisnici_sifra;
        private string _vecinskiVlasnik;
        private string _telefon;
        private string _email;
        private string _web;
        private string _ovlastenoLice;
        private string _vrstaAngazovanjaOvlastenogLica;
        private int _vrstaIspravke;
        private string _komentar;
        private string _licencaOL;
        private string _primjenjeni_standardi;
        private string _email_ol;
        private string _telefon_ol;
        private string _fax_ol;
        /// <summary>
        /// The three date-like values are kept as strings. Their format is whatever the caller
        /// supplies, and nothing here parses or compares them.
        /// </summary>
        private string _stanjeNaDan;
        private string _datumZaprimanja;
        /// <summary>
        /// Stored as free text, like _konsolidovan. Any value is accepted, and comparisons
        /// elsewhere depend on the exact spelling the caller used.
        /// </summary>
        private string _novoosnovano;
        private string _konsolidovan;
        private string _sjedisteInostranstvo;
        private string _datumPocetkaIzvPerioda;

        public string Konsolidovan
        {
            get
            {
                return _konsolidovan;

            }
            set
            {
                _konsolidovan = value;
            }
        }
        /// <summary>
        /// Held as text, with no check that it falls before StanjeNaDan or DatumZaprimanja.
        /// </summary>
        public string DatumPocetkaIzvPerioda
        {
            get
            {
                return _datumPocetkaIzvPerioda;

            }
            set
            {
                _datumPocetkaIzvPerioda = value;
            }
        }

        public string SjedisteInostranstvo
        {
            get
            {
                return _sjedisteInostranstvo;

            }
            set
            {
                _sjedisteInostranstvo = value;
            }
        }
        public string Novoosnovano
        {
            get
            {
                return _novoosnovano;

            }
            set
            {
                _novoosnovano = value;
            }
        }

        public string DatumZaprimanja
        {
            get
            {
                return _datumZaprimanja;

            }
            set
            {
                _datumZaprimanja = value;
            }
        }
        public string StanjeNaDan
        {
            get
            {
                return _stanjeNaDan;

            }
            set
            {
                _stanjeNaDan = value;
            }
        }
        /// <summary>
        /// LicencaOL, EmailOl, TelefonOl and FaxOl are free-form strings. None of them is checked
        /// for format, length or emptiness.
        /// </summary>
        public string LicencaOL
        {
            get
            {
                return _licencaOL;

            }
            set
            {
                _licencaOL = value;
            }
        }
        public string PrimjenjeniStandardi
        {
            get
            {
                return _primjenjeni_standardi;

            }
            set
            {
                _primjenjeni_standardi = value;
            }
        }

        public string EmailOl
        {
            get
            {
                return _email_ol;

            }
            set
            {
                _email_ol = value;
            }
        }

        public string TelefonOl
        {
            get
            {
                return _telefon_ol;

            }
            set
            {
                _telefon_ol = value;
            }
        }
       
        public string FaxOl
        {
            get
            {
                return _fax_ol;

            }
            set
            {
                _fax_ol = value;
            }
        }

        public string VrstaAngazovanjaOvlastenogLica
        {
            get
            {
                return _vrstaAngazovanjaOvlastenogLica;

            }
            set
            {
                _vrstaAngazovanjaOvlastenogLica = value;
            }
        }
        /// <summary>
        /// An int like VrstaPosla and Godina, so it reads 0 when never set.
        /// </summary>
        public int VrstaIspravke
        {
            get
            {
                return _vrstaIspravke;

            }
            set
            {
                _vrstaIspravke = value;
            }
        }
        public string OvlastenoLice
        {
            get
            {
                return _ovlastenoLice;

            }
            set
            {
                _ovlastenoLice = value;
            }
        }
        public string Komentar
        {
            get
            {
                return _komentar;

            }
            set
            {
                _komentar = value;
            }
        }

        public string Web
        {
            get
            {
                return _web;
            }
            set
            {
                _web = value;
            }
        }
        public string Email
        {
            get
            {
                return _email;

            }
            set
            {
                _email = value;
            }
        }
        public string Telefon
        {
            get
            {
                return _telefon;

            }
            set
            {
                _telefon = value;
            }
        }
        public string VecinskiVlasnik
        {
            get
            {
                return _vecinskiVlasnik;
            }
            set
            {
                _vecinskiVlasnik = value;
            }
        }
        /// <summary>
        /// Reads and writes the same storage as IDKorisnika further down, so the two names are
        /// interchangeable.
        /// </summary>
        public int SifraKorisnika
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
        /// <summary>
        /// Not checked for length or digits; any string, including an empty one, is stored as
        /// given.
        /// </summary>
        public string Jib
        {
            get
            {
                return _jib;
            }
            set
            {
                _jib = value;
            }
        }
        /// <summary>
        /// NazivOpstine and SifraOpstine are independent fields, and nothing keeps the name
        /// consistent with the code.
        /// </summary>
        public string NazivOpstine
        {
            get
            {
                return _nazivOpstine;
            }
            set
            {
                _nazivOpstine = value;
            }
        }
        public string Naziv
        {
            get
            {
                return _naziv;
            }
            set
            {
                _naziv = value;
            }
        }
        public string Sjediste
        {
            get
            {
                return _sjediste;
            }
            set
            {
                _sjediste = value;
            }
        }
        public string Status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
            }
        }
        public string SifraOpstine
        {
            get
            {
                return _sifraOpstine;
            }
            set
            {
                _sifraOpstine = value;
            }
        }
        public string MaticniBroj
        {
            get
            {
                return _maticniBroj;
            }
            set
            {
                _maticniBroj = value;
            }
        }
        public string SifraDjelatnosti
        {
            get
            {
                return _sifraDjelatnosti;
            }
            set
            {
                _sifraDjelatnosti = value;
            }
        }
        public int Velicina
        {
            get
            {
                return _velicina;
            }
            set
            {
                _velicina = value;
            }
        }
        public string Vlasnistvo
        {
            get
            {
                return _vlasnistvo;
            }
            set
            {
                _vlasnistvo = value;
            }
        }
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


        /// <summary>
        /// An int here, while FormirajProtokol keeps its VrstaPosla as a string. Moving a value
        /// between them needs a conversion, so 3 becomes "3".
        /// </summary>
        public int VrstaPosla
        {
            get
            {
                return _vrstaPosla;
            }
            set
            {
                _vrstaPosla = value;
            }
        }
        /// <summary>
        /// Text, unlike the numeric VrstaPosla; nothing ties the two values together.
        /// </summary>
        public string VrstaIzvjestaja
        {
            get
            {
                return _vrstaIzvjestaja;
            }
            set
            {
                _vrstaIzvjestaja = value;
            }
        }
        /// <summary>
        /// Whole year as an int, such as 2023. FormirajProtokol instead expects a string of at
        /// least four characters in VrstaPoslaGodina, and 2023.ToString() meets that.
        /// </summary>
        public int Godina
        {
            get
            {
                return _godina;
            }
            set
            {
                _godina = value;
            }
        }

    }
}
