/*
 * Maps rows of the company table and of the applied-reporting-standards table onto in-memory
 * objects. Preduzece names each database column in a string constant. NapuniObveznika(DataRow)
 * walks a row's columns, matches each name against those constants and converts every non-NULL
 * value into the matching property, while NapuniObveznika(Preduzece) copies the same properties
 * from another instance. Most property setters are protected, so outside code changes those values
 * through the Set_ methods. Set_dbObveznici and Set_db_primStandardIzv take over results held by
 * the GeneralDomainObject base; the second stores them in a static table shared by every
 * PrimenjeniStandardiIzvestavanja instance.
 */
using System;
using DataAccess.ADO;
using System.Data.Common;
using System.Data;

namespace FinansijskiIzvestaji.Logika.ModelADO
{
    /// <summary>
    /// Holds one row of the preduzece table as typed properties, together with the adapter and
    /// table the row set was loaded through.
    /// </summary>
    public class Preduzece : GeneralDomainObject
    {   // naziv tabele obveznici
        /// <summary>
        /// Name of the database table whose columns the dbc constants below describe.
        /// </summary>
        public const string dbTableNameObveznici = "preduzece";
        // nazivi kolona tabele obveznici

        /// <summary>
        /// JIB preduzeca za koje se radi fi.
        /// </summary>
        public const string dbcJIB = "JIB";

        /// <summary>
        /// MB preduzeca za koje se radi fi.
        /// </summary>
        public const string dbcMB = "MB";

        /// <summary>
        /// Each dbc constant is the exact, case-sensitive column name that NapuniObveznika(DataRow)
        /// matches in its switch; if a database column is renamed without changing its constant,
        /// the property is silently left at its previous value.
        /// </summary>
        public const string dbcNaziv = "naziv";
        public const string dbcUlica = "ulica";
        public const string dbcSifraOpstine = "opstina_sif_opstine";
        public const string dbcSifraDelatnosti = "djelatnost_sif_djelat";
        /// <summary>
        /// velicina is read with an (int) cast, so this column must reach the DataRow as a 32-bit
        /// integer.
        /// </summary>
        public const string dbcVelicina = "velicina";
        public const string dbcVlasnistvo = "vlasnistvo";
        public const string dbcVecinskiVlasnici = "vecinski_vlasnik";
        public const string dbcTel = "tel";
        public const string dbcEmail = "email";
        public const string dbcWebAdresa = "web_portal"; // ul.internetska adresa
        public const string dbcOvlastenoLiceRacunovodja = "ovlas_lice";
        public const string dbcAngazmanOlRacunovodja = "vrsta_angaz_ovlas_lica";
        /// <summary>
        /// The status column may hold several comma-separated codes, which statusArray splits
        /// apart.
        /// </summary>
        public const string dbcStatus = "status";
        public const string dbcRBrFI = "red_br_izvj";
        public const string dbcStatusKontrole = "status_kontrole";
        public const string dbcStatusUnosa = "status_unosa";
        public const string dbcKomentar = "komentar";

        // 16.01.2010.
        public const string dbcVrstaPosla = "vrste_posla_sifra";
        /// <summary>
        /// With dbcVrstaPosla these columns carry the work type, year and period; their properties
        /// have public setters, unlike most others.
        /// </summary>
        public const string dbcGodina = "vrste_posla_godina";
        public const string dbcPeriod = "vrste_posla_period";

        // 17.02.2008.
        public const string dbcUserId = "korisnici_sifra";
        /// <summary>
        /// korisnici_sifra is parsed from text rather than cast, so any numeric column type whose
        /// text is an integer is accepted; datum must arrive as DateTime.
        /// </summary>
        public const string dbcDatumUnosa = "datum";
        public const string dbcVrstaIspravke = "vrsta_ispravke";
        public const string dbcProtokol = "protokol";

        /// <summary>
        /// Applied standards and the authorised accountant's licence and contact columns, all read
        /// as plain strings.
        /// </summary>
        public const string dbcStandardiIzvestavanja = "primjenjeni_standardi";
        public const string dbcLicencaOlRacunovodje = "licenca_ol";
        public const string dbcEmailOlRacunovodje = "email_ol";
        public const string dbcTelefonOlRacunovodje = "telefon_ol";
        public const string dbcFaxOlRacunovodje = "fax_ol";

        /// <summary>
        /// stanje_na_dan and datum_zaprimanja are cast directly to DateTime; datum_zaprimanja maps
        /// to a nullable property and stays null if the column is NULL and nothing else set it.
        /// </summary>
        public const string dbcStanjeNaDan = "stanje_na_dan";
        public const string dbcKonsolidovani = "konsolidovani";
        public const string dbcDatumZaprimanja = "datum_zaprimanja";

        /// <summary>
        /// These three flags are kept as strings whatever their database type, because each is read
        /// through ToString().
        /// </summary>
        public const string dbcNovoosnovano = "novoosnovano";
        public const string dbcSedisteInostranstvo = "sedisteInostranstvo";
        public const string dbcMirovanje = "mirovanje";

        /// <summary>
        /// Cast directly to DateTime; a NULL leaves the property at DateTime.MinValue on a fresh
        /// instance.
        /// </summary>
        public const string dbcDatumPocetkaIzvPerioda = "datum_pocetka_izv_perioda";
        /// <summary>
        /// Oznacava da li je rec o statusnoj promeni za preduzece, ili izvestaj treba da se prilaze u standardizovanoj formi.
        /// 0 -nema staus.promene
        /// 1 - preduzece je nastalo (osnivanjem ili iskajanjem u drugo preduzece)
        /// 2 - preduzece je prestalo da postoji usled statusne promene (2)
        /// </summary>
        public const string dbcStatusnaPromena = "statusna_promena";

        // podaci o obveznicima
        // tabela podataka o obveznicima za koje se radi fi.
        public DbDataAdapter dataAdapterDbObveznici;

        /// <summary>
        /// Starts as the empty table made in the constructor and is replaced wholesale by
        /// Set_dbObveznici.
        /// </summary>
        private DataTable _dbObveznici;
        private string _jib;
        private string _mb;
        private string _naziv;
        private string _ulica;
        private string _sifraOpstine;
        private string _sifraDelatnosti;
        /// <summary>
        /// Integer fields default to 0 when their column is NULL or absent, which cannot be told
        /// apart from a stored 0.
        /// </summary>
        private int _velicina;
        private string _vlasnistvo;
        private string _vecinskiVl;
        private string _telefon;
        private string _email;
        private string _webPortal;
        private string _ovlastenoLice;
        private string _vrstaAngazmanaOvlL;
        private string _status;
        /// <summary>
        /// Like _velicina, these counters and status codes come from Int32 columns and default to
        /// 0.
        /// </summary>
        private int _rBrFi;
        private int _statusKontrole;
        private int _statusUnosa;
        private string _komentar;
        private string _sifraVrstePosla;
        private string _godina;
        private string _period;
        private int _idKorisnik;
        private DateTime _datumUnosa;
        private int _vrstaIspravke;
        private string _protokol;
        private string _primenjeniStandardi;
        private string _licencaOl;
        private string _emailOl;
        private string _telefonOl;
        private string _faxOl;
        /// <summary>
        /// Non-nullable DateTime fields hold DateTime.MinValue until a value is loaded.
        /// </summary>
        private DateTime _stanjeNaDan;
        private string _konsolidovani;
        /// <summary>
        /// The only nullable date, so a missing receipt date can be expressed as null.
        /// </summary>
        private DateTime? _datumZaprimanja;
        private string _novoosnovano;
        private string _sedisteInostranstvo;
        private string _mirovanje;
        private DateTime _datumPocetkaIzvPerioda;
        private int _statusnaPromena;
        // ime korisnika za krajnje cuvanje ukratko..
        private string _imeKorisnika;
        // da li je korisnik odabrao unos stanja na dan taj i taj, a nije je precizirao, a to nije trebalo..
        private string _stanjeIzvestajaKojeJeOdabraoKorisnik;

        // racun..
        private Racun _racuni;

        /// <summary>
        /// Properties with protected setters can be changed only within this class hierarchy;
        /// outside callers go through NapuniObveznika or the Set_ methods.
        /// </summary>
        public DataTable db_obveznici { get => _dbObveznici; protected set => _dbObveznici = value; }
        public string JIB { get => _jib; protected set => _jib = value; }
        public string MB { get => _mb; protected set => _mb = value; }
        public string naziv { get => _naziv; protected set => _naziv = value; }
        public string ulica { get => _ulica; protected set => _ulica = value; }
        public string sifraOpstine { get => _sifraOpstine; protected set => _sifraOpstine = value; }
        public string sifraDelatnosti { get => _sifraDelatnosti; protected set => _sifraDelatnosti = value; }
        /// <summary>
        /// velicina, sifraVrstePosla, godina, period, protokol, mirovanje and Racuni have public
        /// setters and may be assigned directly.
        /// </summary>
        public int velicina { get => _velicina; set => _velicina = value; }
        public string vlasnistvo { get => _vlasnistvo; protected set => _vlasnistvo = value; }
        public string vecinskiVl { get => _vecinskiVl; protected set => _vecinskiVl = value; }
        public string telefon { get => _telefon; protected set => _telefon = value; }
        public string email { get => _email; protected set => _email = value; }
        public string web_portal { get => _webPortal; protected set => _webPortal = value; }
        public string ovlastenoLice { get => _ovlastenoLice; protected set => _ovlastenoLice = value; }
        public string vrstaAngazmanaOvlL { get => _vrstaAngazmanaOvlL; protected set => _vrstaAngazmanaOvlL = value; }
        public string status { get => _status; protected set => _status = value; }
        public string[] statusArray
        {
            get
            {
                // Splits on commas with no trimming or dropping of empties: "1,3" gives ["1","3"],
                // "1, 3" gives ["1"," 3"], "1," gives ["1",""]. Null or empty status yields null,
                // not an empty array, so callers must check for null; each read builds a new
                // array.
                if(string.IsNullOrEmpty(status))
                    return null;
                else
                    return status.Split(',');
            }
        }
        public int rBrFi { get => _rBrFi; protected set => _rBrFi = value; }
        public int statusKontrole { get => _statusKontrole; protected set => _statusKontrole = value; }
        public int statusUnosa { get => _statusUnosa; protected set => _statusUnosa = value; }
        public string komentar { get => _komentar; protected set => _komentar = value; }
        public string sifraVrstePosla { get => _sifraVrstePosla; set => _sifraVrstePosla = value; }
        public string godina { get => _godina; set => _godina = value; }
        public string period { get => _period; set => _period = value; }
        public int idKorisnik { get => _idKorisnik; protected set => _idKorisnik = value; }
        public DateTime datumUnosa { get => _datumUnosa; protected set => _datumUnosa = value; }
        /// <summary>
        /// Da li su podaci osnovni izvestaj=0 
        /// ili je to uticaj-ispravka tog izvestaja=1.
        /// </summary>
        public int vrstaIspravke { get => _vrstaIspravke; protected set => _vrstaIspravke = value; }
        /// <summary>
        /// Standardizovana sifra, koja predstavlja realan rbr i
        /// sifru (predmeta izveštavanja) koji je podnet u opst.
        ///  uprav. poreza...
        /// </summary>
        public string protokol { get => _protokol; set => _protokol = value; }
        public string primenjeniStandardi { get => _primenjeniStandardi; protected set => _primenjeniStandardi = value; }
        public string licencaOl { get => _licencaOl; protected set => _licencaOl = value; }
        public string emailOl { get => _emailOl; protected set => _emailOl = value; }
        public string telefonOl { get => _telefonOl; protected set => _telefonOl = value; }
        public string faxOl { get => _faxOl; protected set => _faxOl = value; }
        public DateTime stanjeNaDan { get => _stanjeNaDan; protected set => _stanjeNaDan = value; }
        public string konsolidovani { get => _konsolidovani; protected set => _konsolidovani = value; }
        public DateTime? datumZaprimanja { get => _datumZaprimanja; protected set => _datumZaprimanja = value; }

        public string novoosnovano { get => _novoosnovano; protected set => _novoosnovano = value; }
        public string sedisteInostranstvo { get => _sedisteInostranstvo; protected set => _sedisteInostranstvo = value; }
        public string mirovanje { get => _mirovanje; set => _mirovanje = value; }

        // !!! DODATO ZA FI (XML), SEP 2017 - 11. .. 
        public DateTime datumPocetkaIzvPerioda { get => _datumPocetkaIzvPerioda; protected set => _datumPocetkaIzvPerioda = value; }
        /// <summary>
        /// Da li je preduzeće nastalo spajanjem ili se spojilo... (restruktuiranjem ili u likvidaciju otišlo)
        /// </summary>
        public int statusnaPromena { get => _statusnaPromena; protected set => _statusnaPromena = value; }
        public string imeKorisnika { get => _imeKorisnika; protected set => _imeKorisnika = value; }
        /// <summary>
        /// No code in this class assigns it, and neither NapuniObveznika overload copies it.
        /// </summary>
        public string stanjeIzvestajaKojeJeOdabraoKorisnik { get => _stanjeIzvestajaKojeJeOdabraoKorisnik; protected set => _stanjeIzvestajaKojeJeOdabraoKorisnik = value; }
        /// <summary>
        /// Not filled by either NapuniObveznika overload, so callers must set it themselves.
        /// </summary>
        public Racun Racuni { get => _racuni; set => _racuni = value; }
        #region metode ogovarajucat tabela iz baze
        /// <summary>
        /// Izvrsava k-konstrukciju
        /// </summary>
        public Preduzece()
        {
            // An empty table keeps db_obveznici non-null before Set_dbObveznici supplies a result.
            db_obveznici = new DataTable();
        }

        /// <summary>
        ///  Vrši postvlajnje vrednosti atributa obveznika klase Obveznik na vrednosti iz parmetra "obveznik".
        /// </summary>
        /// <param name="obveznik">Objekat koji predstavlja skup vrednosti koje se redom postavljaju za vrednosti odgovarajucih obeležja klase Obveznik.</param>
        public void NapuniObveznika(Preduzece obveznik)
        {
            // Overwrites every mapped property with obveznik's value, including nulls;
            // db_obveznici, dataAdapterDbObveznici, Racuni and
            // stanjeIzvestajaKojeJeOdabraoKorisnik are not copied and keep this instance's values.
            // A null obveznik throws NullReferenceException here before anything is assigned.
            this.JIB = obveznik.JIB;
            this.MB = obveznik.MB;
            this.naziv = obveznik.naziv;
            this.ulica = obveznik.ulica;
            this.sifraOpstine = obveznik.sifraOpstine;
            this.sifraDelatnosti = obveznik.sifraDelatnosti;
            this.velicina = obveznik.velicina;
            this.vlasnistvo = obveznik.vlasnistvo;
            this.vecinskiVl = obveznik.vecinskiVl;
            this.telefon = obveznik.telefon;
            this.email = obveznik.email;
            this.web_portal = obveznik.web_portal;
            this.ovlastenoLice = obveznik.ovlastenoLice;
            this.vrstaAngazmanaOvlL = obveznik.vrstaAngazmanaOvlL;
            this.status = obveznik.status;
            this.rBrFi = obveznik.rBrFi;
            this.statusKontrole = obveznik.statusKontrole;
            this.statusUnosa = obveznik.statusUnosa;
            this.komentar = obveznik.komentar;

            this.sifraVrstePosla = obveznik.sifraVrstePosla;
            this.godina = obveznik.godina;
            this.period = obveznik.period;

            // 17.02.2008.
            this.idKorisnik = obveznik.idKorisnik;
            this.datumUnosa = obveznik.datumUnosa;
            this.vrstaIspravke = obveznik.vrstaIspravke;
            this.protokol = obveznik.protokol;

            this.primenjeniStandardi = obveznik.primenjeniStandardi;
            this.licencaOl = obveznik.licencaOl;
            this.emailOl = obveznik.emailOl;
            this.telefonOl = obveznik.telefonOl;
            this.faxOl = obveznik.faxOl;

            this.stanjeNaDan = obveznik.stanjeNaDan;
            this.konsolidovani = obveznik.konsolidovani;
            // A null datumZaprimanja is copied as null, whereas the DataRow overload leaves the
            // old value in place when the column is NULL.
            this.datumZaprimanja = obveznik.datumZaprimanja;

            this.novoosnovano = obveznik.novoosnovano;
            this.sedisteInostranstvo = obveznik.sedisteInostranstvo;
            this.mirovanje = obveznik.mirovanje;

            this.datumPocetkaIzvPerioda = obveznik.datumPocetkaIzvPerioda;
            this.statusnaPromena = obveznik.statusnaPromena;
            // imeKorisnika has no column constant, so this overload is the only one shown that
            // fills it.
            this.imeKorisnika = obveznik.imeKorisnika;
        }

        /// <summary>
        ///  Vrši postvlajnje vrednosti atributa obveznika klase Obveznik na vrednosti iz parmetra "drObvenik", 
        ///  koji pripada tabeli varijabli klase BazaObveznika.
        /// </summary>
        /// <param name="drObveznik">Red sa vrednostima jednog obveznika koji pripada tabeli varijabli klase BazaObveznika.</param>
        public void NapuniObveznika(DataRow drObveznik)
        {
            object vrednost;

            // Only columns present in the row's table are visited; properties whose column is
            // missing keep their current values, so a partial SELECT gives a partly filled object.
            foreach (DataColumn dc in drObveznik.Table.Columns)
            {
                vrednost = drObveznik[dc.ColumnName];
                // NULL cells are skipped, not written, so the property keeps its earlier value, or
                // its default on a fresh instance, instead of becoming null or 0.
                if (vrednost == DBNull.Value)
                    continue;

                // Column names that match no constant fall through the switch and are ignored.
                switch (dc.ColumnName)
                {
                    case dbcJIB:
                        this.JIB = vrednost.ToString();
                        break;
                    case dbcMB:
                        this.MB = vrednost.ToString();
                        break;
                    case dbcNaziv:
                        this.naziv = vrednost.ToString();
                        break;
                    case dbcUlica:
                        this.ulica = vrednost.ToString();
                        break;
                    case dbcSifraOpstine:
                        this.sifraOpstine = vrednost.ToString();
                        break;
                    case dbcSifraDelatnosti:
                        this.sifraDelatnosti = vrednost.ToString();
                        break;
                    case dbcVelicina:
                        // (int) unboxes and needs a boxed Int32 exactly: a value delivered as
                        // Int64, Int16 or decimal throws InvalidCastException, stopping the fill
                        // part-way with earlier columns already assigned.
                        this.velicina = (int)vrednost;
                        break;
                    case dbcVlasnistvo:
                        this.vlasnistvo = vrednost.ToString();
                        break;
                    case dbcVecinskiVlasnici:
                        this.vecinskiVl = vrednost.ToString();
                        break;
                    case dbcTel:
                        this.telefon = vrednost.ToString();
                        break;
                    case dbcEmail:
                        this.email = vrednost.ToString();
                        break;
                    case dbcWebAdresa:
                        this.web_portal = vrednost.ToString();
                        break;
                    case dbcOvlastenoLiceRacunovodja:
                        this.ovlastenoLice = vrednost.ToString();
                        break;
                    case dbcAngazmanOlRacunovodja:
                        this.vrstaAngazmanaOvlL = vrednost.ToString();
                        break;
                    case dbcStatus:
                        this.status = vrednost.ToString();
                        break;
                    case dbcRBrFI:
                        // Same Int32 requirement as velicina applies to this and the next two
                        // columns.
                        this.rBrFi = (int)vrednost;
                        break;
                    case dbcStatusKontrole:
                        this.statusKontrole = (int)vrednost;
                        break;
                    case dbcStatusUnosa:
                        this.statusUnosa = (int)vrednost;
                        break;
                    case dbcKomentar:
                        this.komentar = vrednost.ToString();
                        break;
                    case dbcVrstaPosla:
                        this.sifraVrstePosla = vrednost.ToString();
                        break;
                    case dbcGodina:
                        this.godina = vrednost.ToString();
                        break;
                    case dbcPeriod:
                        this.period = vrednost.ToString();
                        break;
                    case dbcUserId:
                        // Parsed from the value's text, so a boxed Int64 5 becomes "5" and then 5;
                        // non-integer text throws FormatException and a value beyond Int32 throws
                        // OverflowException.
                        this.idKorisnik = int.Parse(vrednost.ToString());
                        break;
                    case dbcDatumUnosa:
                        // Direct cast, so the column must arrive as DateTime or an
                        // InvalidCastException is thrown.
                        this.datumUnosa = (DateTime)vrednost;
                        break;
                    case dbcVrstaIspravke:
                        this.vrstaIspravke = (int)vrednost;
                        break;
                    case dbcProtokol:
                        this.protokol = vrednost.ToString();
                        break;
                    case dbcStandardiIzvestavanja:
                        this.primenjeniStandardi = vrednost.ToString();
                        break;
                    case dbcLicencaOlRacunovodje:
                        this.licencaOl = vrednost.ToString();
                        break;
                    case dbcEmailOlRacunovodje:
                        this.emailOl = vrednost.ToString();
                        break;
                    case dbcTelefonOlRacunovodje:
                        this.telefonOl = vrednost.ToString();
                        break;
                    case dbcFaxOlRacunovodje:
                        this.faxOl = vrednost.ToString();
                        break;
                    case dbcStanjeNaDan:
                        this.stanjeNaDan = (DateTime)vrednost;
                        break;
                    case dbcKonsolidovani:
                        this.konsolidovani = vrednost.ToString();
                        break;
                    case dbcDatumZaprimanja:
                        // The cast DateTime is wrapped into the nullable property, so after a
                        // non-NULL cell it always has a value.
                        this.datumZaprimanja = (DateTime)vrednost;
                        break;
                    case dbcNovoosnovano:
                        this.novoosnovano = vrednost.ToString();
                        break;
                    case dbcSedisteInostranstvo:
                        this.sedisteInostranstvo = vrednost.ToString();
                        break;
                    case dbcMirovanje:
                        this.mirovanje = vrednost.ToString();
                        break;
                    case dbcDatumPocetkaIzvPerioda:
                        this.datumPocetkaIzvPerioda = (DateTime)vrednost;
                        break;
                    case dbcStatusnaPromena:
                        // Expected values are 0, 1 or 2 per the dbcStatusnaPromena summary, but no
                        // range check is made here.
                        this.statusnaPromena = (int)vrednost;
                        break;
                }
            }
        }
        #endregion
        #region property-ji

        /// <summary>
        /// SetProtokol, SetPeriod, SetSifraVP and SetGodina have the same effect as assigning the
        /// public property directly.
        /// </summary>
        public void SetProtokol(string p)
        {
            this.protokol = p;
        }

        public void SetPeriod(string p)
        {
            this.period = p;
        }

        public void SetSifraVP(string vp)
        {
            this.sifraVrstePosla = vp;
        }

        public void SetGodina(string g)
        {
            this.godina = g;
        }

        /// <summary>
        /// Postavlja ispravnost za konkretno preduzece.
        /// </summary>
        /// <param name="ispr">1-je ok, 0-nije ok</param>
        public void Set_ispravnost(int ispr)
        {
            // statusKontrole has a protected setter, so this is the public way to change it; the
            // value is stored without checking that it is 0 or 1.
            this.statusKontrole = ispr;
        }

        /// <summary>
        /// Postavlja stanje unosa, 3-je ok.
        /// </summary>
        /// <param name="su"></param>
        public void Set_stanjeUnosa(int su)
        {
            // statusUnosa also has a protected setter; the value is stored as given, with no range
            // check.
            this.statusUnosa = su;
        }

        /// <summary>
        /// Postavlja velicinu preduzeca, (s,m,b).
        /// </summary>
        /// <param name="vel"></param>
        public void Set_velicina(int vel)
        {
            // Same effect as assigning velicina, whose setter is public.
            this.velicina = vel;
        }

        /// <summary>
        /// Posatvlja vrednosti tabele koju dobijamo upitom ka bazi podataka 
        /// objekta obveznici.
        /// </summary>
        public virtual void Set_dbObveznici()
        {
            // Stores the base's dataAdapter and dbResultTable as they are at the moment of the
            // call, replacing the empty table from the constructor; being virtual, a derived class
            // can change what is kept.
            this.dataAdapterDbObveznici = dataAdapter;
            this.db_obveznici = dbResultTable;
        }

        #endregion
    }

    /// <summary>
    /// Lookup class for the applied-reporting-standards table, whose rows have an idStandarda key
    /// and a primjenjeni_standard name.
    /// </summary>
    public class PrimenjeniStandardiIzvestavanja : GeneralDomainObject
    {
        public const string db_TableNamePrimStandardiIzv = "primjenjeni_standrardi_izvjestavanja";

        //kolone tabele pStandradi
        public const string col_id = "idStandarda";
        public const string col_naziv = "primjenjeni_standard";

        // "primjenjeni_standrardi_izvjestavanja" - tabela zbog obeležja u tabeli obveznici

        /// <summary>
        /// Tabela koja sadrži podatke o sifri, nazivu primjenjenih standarda.
        /// </summary>
        private static DataTable _dbPrimStandardIzv;

        /// <summary>
        /// Tabela koja sadrži podatke o sifri, nazivu primjenjenih standarda.
        /// </summary>
        public static DataTable db_primStandardIzv { get => _dbPrimStandardIzv; protected set => _dbPrimStandardIzv = value; }

        #region metode ogovarajucat tabela iz baze

        /// <summary>
        /// Vrši izvršenje k-konstrukcije.
        /// </summary>
        public PrimenjeniStandardiIzvestavanja()
        { }

        /// <summary>
        /// Posatvlja vrednosti tabele koju dobijamo upitom ka bazi podataka 
        /// objekta obveznici.
        /// </summary>
        public void Set_db_primStandardIzv()
        {
            // Writes a static property, so every instance of the class sees the new table and the
            // last call wins.
            db_primStandardIzv = dbResultTable;
        }
        #endregion
    }
}
