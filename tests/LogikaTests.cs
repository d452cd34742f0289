using System.Linq;
using FinansijskiIzvestaji.Logika;
using FinansijskiIzvestaji.Logika.Controllers;
using FinansijskiIzvestaji.Logika.Kontrole;
using FinansijskiIzvestaji.Logika.ModelADO;
using Xunit;

/// <summary>
/// 004 through ObradaFiALControler / UnosIzvestajaAplicationLogicControler into the system
/// operations, the DataAccess.ADO broker and MariaDB.
/// </summary>
public class LogikaTests
{
    class Korisnik : UserObrada
    {
        public Korisnik(int id) { this.id = id; }
    }

    class DrugaBaza : ObradaFiALControler
    {
        public static string Postavi(string cs) { string stara = connectionString; connectionString = cs; return stara; }
    }

    [Fact]
    public void InicijalizujKorisnika_puni_korisnika_iz_baze()
    {
        Db.Exec("DELETE FROM korisnici WHERE ID=9101; INSERT INTO korisnici (ID, ime_prezime, opstina, ovlastenje) VALUES (9101, 'Ana Test', '011,023', 2)");
        Korisnik k = new Korisnik(9101);

        Assert.Equal(120, ObradaFiALControler.InicijalizujKorisnika(k));
        Assert.Equal("Ana Test", k.usr_ime);
        Assert.Equal(2, k.ovlastenje);
        Assert.Equal(new[] { "011", "023" }, k.usr_opstine);
        Assert.Equal("Ana Test", ((User)k).usr_ime);   // the same user through a User reference
    }

    [Fact]
    public void VratiSifrarnik_vraca_redove_a_neuspela_naredba_kod_greske()
    {
        Sifrarnik periodi = new Sifrarnik("periodi");
        Assert.Equal(134, ObradaFiALControler.VratiSifrarnik(periodi));
        Assert.Contains("Van perioda", periodi.dbSifrarnik.Rows.Cast<System.Data.DataRow>().Select(r => r["naziv_perioda"].ToString()));

        Assert.Equal(135, ObradaFiALControler.VratiSifrarnik(new Sifrarnik("nema_te_tabele")));
    }

    [Fact]
    public void Bez_konekcije_kontroler_vraca_0()
    {
        string stara = DrugaBaza.Postavi("Server=127.0.0.1;Port=1;Database=fi_knjigovodje;User id=fi_user;Password=fi_pass;");
        try
        {
            Assert.Equal(0, ObradaFiALControler.InicijalizujKorisnika(new Korisnik(9101)));
        }
        finally
        {
            DrugaBaza.Postavi(stara);
        }
    }

    [Fact]
    public void ZapocniIspravku_dvaput_zakljucava_jednom()
    {
        TestData.Obveznik("T2-LOCK", 0, "001", 100.0, "002", 50.0, "003", 150.0);
        Db.Exec("DELETE FROM korisnici WHERE ID=9102; INSERT INTO korisnici (ID, ime_prezime, opstina, ovlastenje) VALUES (9102, 'Kontrolor Test', '000', 2)");
        Korisnik k = new Korisnik(9102);
        ObradaFiALControler.InicijalizujKorisnika(k);
        FinIzvestaj fi = TestData.Izvestaj("T2-LOCK");
        // as FrmKontrola prepares the shown report
        fi.StanjeDostupnostiIzvestajaZaObradu = new ZakljucaniIzvestaji();
        fi.ulogovaniKorisnik = k;

        Assert.Equal(102, ObradaFiALControler.ZapocniIspravku(fi, k));
        Assert.Equal(102, ObradaFiALControler.ZapocniIspravku(fi, k));

        Assert.False(fi.StanjeDostupnostiIzvestajaZaObradu.izvestajJeZakljucan);
        Assert.Equal(1, Db.Query("SELECT * FROM zakljucani_izvestaji WHERE protokol='T2-LOCK' AND id_korisnika=9102").Rows.Count);
        Assert.Equal(1, (int)Db.Query("SELECT status_unosa FROM preduzece WHERE protokol='T2-LOCK'").Rows[0][0]);
        Assert.Equal(3, fi.dbIzvestaj.Rows.Count);
    }

    [Fact]
    public void Racunska_kontrola_prijavljuje_pogresan_zbir_a_propusta_tacan()
    {
        TestData.Obveznik("T3-RK-OK", 2, "001", 2000000000.0, "002", 500000000.0, "003", 2500000000.0);
        TestData.Obveznik("T3-RK-NOK", 2, "001", 100.0, "002", 50.0, "003", 160.0);

        FinIzvestaj ok = TestData.Izvestaj("T3-RK-OK");
        ok.Set_odabrDeoIzvestaja_1id();
        RacunskaKontrola rk = new RacunskaKontrola(ok);
        Assert.Equal(OpstaKontrola.kontrolaIspravna, rk.PozivanjeKontrole(rk, ok));

        FinIzvestaj nok = TestData.Izvestaj("T3-RK-NOK");
        nok.Set_odabrDeoIzvestaja_1id();
        rk = new RacunskaKontrola(nok);
        Assert.Equal(OpstaKontrola.kontrolaNeispravna, rk.PozivanjeKontrole(rk, nok));
        Assert.Equal("003", rk.dtGreskeKontrole.Rows[0][RacunskaKontrola.dtGreske_colAop].ToString());
    }

    [Fact]
    public void Logicka_kontrola_prijavljuje_prekrseno_pravilo_a_propusta_postovano()
    {
        TestData.Obveznik("T3-LK-OK", 2, "001", 10.0, "002", 5.0, "003", 15.0);
        TestData.Obveznik("T3-LK-NOK", 2, "001", -20.0, "002", 5.0, "003", -15.0);

        FinIzvestaj ok = TestData.Izvestaj("T3-LK-OK");
        LogickaKontrola lk = new LogickaKontrola(ok);
        Assert.True(BoolKontrola.StanjeOperacije(lk.signal));
        Assert.Equal(OpstaKontrola.kontrolaIspravna, lk.PozivanjeKontrole(lk, ok));

        FinIzvestaj nok = TestData.Izvestaj("T3-LK-NOK");
        lk = new LogickaKontrola(nok);
        Assert.Equal(OpstaKontrola.kontrolaNeispravna, lk.PozivanjeKontrole(lk, nok));
        Assert.Equal(new[] { "1" }, lk.arrayRedniBrojeviProveraSaGreskom);
        Assert.Equal("Ukupna aktiva ne moze biti negativna", lk.dbParametriIzvrsavanjaKontrole.Select("RBr=1")[0]["opis"]);
    }

    [Fact]
    public void Kontrola_popunjenosti_prijavljuje_nepopunjenu_vrednost()
    {
        TestData.Obveznik("T3-KP-NOK", 2, "002", 5.0, "003", 5.0);

        FinIzvestaj fi = TestData.Izvestaj("T3-KP-NOK");
        KontrolaPopunjenosti kp = new KontrolaPopunjenosti(fi);
        Assert.Equal(OpstaKontrola.kontrolaNeispravna, kp.PozivanjeKontrole(kp, fi));
        Assert.Equal(new[] { "1" }, kp.arrayRedniBrojeviProveraSaGreskom);
    }
}
