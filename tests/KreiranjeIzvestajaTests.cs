using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win;
using FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win.Controllers;
using Xunit;

/// <summary>
/// 003 report entry for one protocol: frmKreiranjeIzvestaja(protokol) with its
/// frmKreiranjeIzvestajaKontrolerKI, shown as 001 shows it, driven through its own handlers.
/// Business type 905: balance sheet 25 (Neto kol_3 = Bruto kol_1 - Ispravka kol_2 across,
/// 003 = 001 + 002 down) and income statement 9502 (203 = 201 + 202; 204 employees).
/// </summary>
public class KreiranjeIzvestajaTests
{
    static string LokalniFajl(string protokol) =>
        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "VELMEVAN_finansijskiIzvestaji", protokol + ".txt");

    /// <summary>A filer of type 905 with two bank accounts and a bookkeeper, nothing saved.</summary>
    static void Obveznik(string protokol, int velicina = 3, int statusUnosa = 2, string mirovanje = "NE")
    {
        Db.Exec("DELETE FROM preduzece WHERE protokol=@p0; DELETE FROM gd_izvjestaj WHERE protokol=@p0; DELETE FROM ziro_racuni WHERE protokol=@p0;" +
            "DELETE FROM knjigovodja WHERE protokol=@p0; DELETE FROM korigovana_prethodna WHERE protokol=@p0;" +
            "INSERT INTO preduzece (JIB, MB, naziv, ulica, opstina_sif_opstine, djelatnost_sif_djelat, velicina, vlasnistvo, vrste_posla_sifra, vrste_posla_godina," +
            " vrste_posla_period, status_unosa, status_kontrole, protokol, novoosnovano, mirovanje, konsolidovani, sedisteInostranstvo, stanje_na_dan," +
            " datum_pocetka_izv_perioda, datum, statusna_promena, vrsta_ispravke, status)" +
            " VALUES ('4401234560005', '01234567', @p1, 'Kralja Petra I 12', '011', '16.10', @p2, 'Privatno', '905', '202312', 'Godisnji', @p3, 2, @p0," +
            " 'NE', @p4, 'NE', 'NE', '2023-12-31', '2023-01-01', NOW(), 0, 0, 'Aktivno');" +
            "INSERT INTO ziro_racuni (protokol, racun, oznaka) VALUES (@p0, '555-000-00012345-67', '1'), (@p0, '562-099-00000987-11', '2');" +
            "INSERT INTO knjigovodja (protokol, sertifikat, ime_prezime, jib, preduzece) VALUES (@p0, 'SR-1234', 'Jelena Jovic', '4409876540001', 'Biro Racun d.o.o.')",
            protokol, "Drvo " + protokol, velicina, statusUnosa, mirovanje);
        File.Delete(LokalniFajl(protokol));
    }

    static void Klik(Form f, string dugme) => Ui.Ctl<Button>(f, dugme).PerformClick();

    /// <summary>Shown as 001 frm_spisakP shows it; Load runs here. Dialogs are answered by Dijalozi.</summary>
    static frmKreiranjeIzvestaja Forma(string protokol)
    {
        var f = new frmKreiranjeIzvestaja(protokol);
        f.Show();
        Application.DoEvents();
        return f;
    }

    static frmKreiranjeIzvestajaKontrolerKI Kontroler(frmKreiranjeIzvestaja f) => Ui.Ctl<frmKreiranjeIzvestajaKontrolerKI>(f, "kontroler");

    static DataRow Red(frmKreiranjeIzvestaja f, string aop) =>
        Kontroler(f).finansijskiIzvestaj.dbIzvestaj.Select("aop_id_aop='" + aop + "'").Single();

    /// <summary>Types into a grid cell and leaves it, as a user does (the edit ends in CellValidating).</summary>
    static void Upisi(frmKreiranjeIzvestaja f, string aop, string kolona, string tekst)
    {
        var dgv = Ui.Ctl<DataGridView>(f, "dgvIzvestaj");
        var red = dgv.Rows.Cast<DataGridViewRow>().First(r => r.Cells["aop_id_aop"].Value.ToString() == aop);
        dgv.CurrentCell = red.Cells[kolona];
        dgv.BeginEdit(true);
        dgv.EditingControl.Text = tekst;
        dgv.CurrentCell = red.Cells["aop_id_aop"];
    }

    /// <summary>The values of a small company (size MIKRO from param_velicina: assets 120000, income 310000, 4 employees).</summary>
    static void UpisiIzvestaj(frmKreiranjeIzvestaja f)
    {
        Upisi(f, "001", "kol_1", "100000"); Upisi(f, "001", "kol_2", "20000"); Upisi(f, "001", "kol_4", "70000");
        Upisi(f, "002", "kol_1", "50000"); Upisi(f, "002", "kol_4", "40000");
        Upisi(f, "201", "kol_1", "300000"); Upisi(f, "202", "kol_1", "10000"); Upisi(f, "204", "kol_1", "4");
    }

    /// <summary>Answers Mono's Save As: its form's owner holds the file-name box and the Save button.</summary>
    static Action<Form> Sacuvaj(string fajl) => d =>
    {
        object dijalog = PoljeBaze(d, "owner");
        ((ComboBox)PoljeBaze(dijalog, "fileNameComboBox")).Text = fajl;
        ((Button)PoljeBaze(dijalog, "openSaveButton")).PerformClick();
    };

    /// <summary>Picks the size with the item index in the size dialog and saves it.</summary>
    static Action<Form> Velicina(int indeks) => d =>
    {
        d.Controls.OfType<ComboBox>().Single().SelectedIndex = indeks;
        d.Controls.OfType<Button>().Single(b => b.Text == "Sačuvaj").PerformClick();
    };

    static object PoljeBaze(object o, string ime)
    {
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo fi = t.GetField(ime, BindingFlags.Instance | BindingFlags.NonPublic);
            if (fi != null) return fi.GetValue(o);
        }
        return null;
    }

    [Fact]
    public void Otvaranje_ucitava_obveznika_racune_i_punu_semu_aopa()
    {
        Obveznik("T5-OTV");
        var f = Forma("T5-OTV");
        var k = Kontroler(f);

        Assert.True(k.dozvoljenUnos);
        Assert.Equal("Drvo T5-OTV", k.finansijskiIzvestaj.obveznik.naziv);
        Assert.Equal(2, k.finansijskiIzvestaj.obveznik.Racuni.DbRacuni.Rows.Count);
        Assert.Equal(7, Ui.Ctl<DataGridView>(f, "dgvIzvestaj").Rows.Count);   // 3 + 4 AOPs of the two parts
        Assert.Equal(new[] { "Kompletan finansijski izveštaj", "Bilans stanja - aktiva", "Bilans uspjeha" },
            Ui.Ctl<ComboBox>(f, "cbxVrsteIzvestaja").Items.Cast<string>());
        Assert.True(Ui.Ctl<CheckBox>(f, "checkBox1").Visible);                 // param_korigovanaPrethodnaGodina has 905
        f.Dispose();
    }

    [Fact]
    public void Protokol_sa_sacuvanim_izvestajem_se_odbija()
    {
        Obveznik("T5-ODB");
        Db.Exec("INSERT INTO gd_izvjestaj (aop_id_aop, id_izvjestaja, protokol, preduzece_JIB, kol_1) VALUES ('001', 25, 'T5-ODB', '4401234560005', 1)");
        frmKreiranjeIzvestaja f = null;
        DialogResult rezultat = DialogResult.None;

        var poruke = Ui.Dijalozi(() => { f = new frmKreiranjeIzvestaja("T5-ODB"); rezultat = f.ShowDialog(); }, "OK");

        Assert.Contains("je već kreiran", poruke.Single());
        Assert.False(Kontroler(f).dozvoljenUnos);
        Assert.Equal(DialogResult.Cancel, rezultat);   // closed in Load, nothing shown
    }

    [Fact]
    public void Obveznik_u_mirovanju_se_otvara_samo_za_citanje()
    {
        Obveznik("T5-MIR", mirovanje: "DA");
        var f = Forma("T5-MIR");

        Assert.False(Ui.Ctl<DataGridView>(f, "dgvIzvestaj").Enabled);
        Assert.False(Ui.Ctl<Button>(f, "btnPokreniKontrolu").Enabled);
        Assert.True(Ui.Ctl<Button>(f, "btnKreiranjeIzvestaja").Enabled);
        Assert.Contains("stanju mirovanja", Ui.Ctl<TextBox>(f, "txtRezultatKontrole").Text);
        f.Dispose();
    }

    [Fact]
    public void Unos_proverava_celiju_i_racuna_zbirove_vodoravno_i_uspravno()
    {
        Obveznik("T5-UNOS");
        var f = Forma("T5-UNOS");

        var poruke = Ui.Dijalozi(() => Upisi(f, "001", "kol_1", "-5"), "OK");
        Assert.Contains("Dozvoljen je samo unos pozitivnih vrednosti", poruke.Single());
        Ui.Ctl<DataGridView>(f, "dgvIzvestaj").CancelEdit();
        Assert.Equal(DBNull.Value, Red(f, "001")["kol_1"]);
        poruke = Ui.Dijalozi(() => Upisi(f, "001", "kol_1", "abc"), "OK");
        Assert.StartsWith("UNESITE BROJ!", poruke.Single());
        Ui.Ctl<DataGridView>(f, "dgvIzvestaj").CancelEdit();

        Upisi(f, "001", "kol_1", "100000"); Upisi(f, "001", "kol_2", "20000"); Upisi(f, "002", "kol_1", "50000");

        Assert.Equal(80000.0, Red(f, "001")["kol_3"]);    // Neto = Bruto - Ispravka
        Assert.Equal(150000.0, Red(f, "003")["kol_1"]);   // 003 = 001 + 002
        Assert.Equal(130000.0, Red(f, "003")["kol_3"]);
        f.Dispose();
    }

    [Fact]
    public void Filter_prikazuje_samo_odabrani_deo_izvestaja()
    {
        Obveznik("T5-FLT");
        var f = Forma("T5-FLT");
        var cbx = Ui.Ctl<ComboBox>(f, "cbxVrsteIzvestaja");
        var dgv = Ui.Ctl<DataGridView>(f, "dgvIzvestaj");

        cbx.SelectedItem = "Bilans uspjeha";
        f.GetType().GetMethod("cbxVrsteIzvestaja_SelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { cbx, EventArgs.Empty });

        Assert.Equal(new[] { "201", "202", "203", "204" }, dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["aop_id_aop"].Value.ToString()));
        Assert.Equal("Tekuca godina", dgv.Columns["kol_1"].HeaderText);
        Assert.False(dgv.Columns["kol_3"].Visible);
        Assert.Equal("BILANS USPJEHA", Ui.Ctl<Label>(f, "lblFinansijskiIzvestaj").Text);
        f.Dispose();
    }

    [Fact]
    public void Kontrola_unetog_izvestaja_prolazi_sve_kontrole()
    {
        Obveznik("T5-KON");
        var f = Forma("T5-KON");
        UpisiIzvestaj(f);

        Klik(f, "btnPokreniKontrolu");

        string rezultat = Ui.Ctl<TextBox>(f, "txtRezultatKontrole").Text;
        Assert.Contains("IZVEŠTAJ JE VALIDAN", rezultat);
        Assert.Contains("IZVEŠTAJ ZADOVOLJAVA KONTROLU POPUNJENOSTI", rezultat);
        Assert.Contains("IZVEŠTAJ ZADOVOLJAVA LOGIČKU KONTROLU", rezultat);
        Assert.Contains("IZVEŠTAJ ZADOVOLJAVA RAČUNSKU KONTROLU", rezultat);
        Assert.True(Kontroler(f).kontrola.zadovoljenaKontrola);
        f.Dispose();
    }

    [Fact]
    public void Lokalno_sacuvan_izvestaj_se_ucitava_pri_sledecem_otvaranju()
    {
        Obveznik("T5-LOK");
        var f = Forma("T5-LOK");
        Upisi(f, "001", "kol_1", "100000"); Upisi(f, "002", "kol_1", "50000");

        Klik(f, "btnSaveIspravke");
        f.Dispose();

        Assert.Contains("25\t001\t100000\t", File.ReadAllLines(LokalniFajl("T5-LOK"))[0]);
        var ponovo = Forma("T5-LOK");
        Assert.Equal(100000.0, Red(ponovo, "001")["kol_1"]);
        Assert.Equal(150000.0, Red(ponovo, "003")["kol_1"]);
        ponovo.Dispose();
    }

    [Fact]
    public void Kreiranje_cuva_izvestaj_menja_stanje_i_pise_pdf()
    {
        Obveznik("T5-KRE");
        string pdf = Path.Combine(Path.GetTempPath(), "T5-KRE.pdf");
        File.Delete(pdf);
        var vlasnik = new Form();   // 001's list, which shows the form modally
        vlasnik.Show();
        var f = new frmKreiranjeIzvestaja("T5-KRE");
        f.Shown += delegate
        {
            UpisiIzvestaj(f);
            Ui.Ctl<CheckBox>(f, "checkBox1").Checked = true;
            Ui.Dijalozi(() => Klik(f, "btnKreiranjeIzvestaja"), Sacuvaj(pdf));
            if (f.DialogResult == DialogResult.None) f.Close();   // not closed by the job: the asserts below fail
        };

        f.ShowDialog(vlasnik);

        Assert.True(vlasnik.Enabled);
        vlasnik.Dispose();
        Assert.Equal(7L, Db.Query("SELECT COUNT(*) FROM gd_izvjestaj WHERE protokol='T5-KRE'").Rows[0][0]);
        Assert.Equal(150000.0, Db.Query("SELECT kol_1 FROM gd_izvjestaj WHERE protokol='T5-KRE' AND aop_id_aop='003'").Rows[0][0]);
        var stanje = Db.Query("SELECT status_unosa, status_kontrole FROM preduzece WHERE protokol='T5-KRE'").Rows[0];
        Assert.Equal(new object[] { 0, 0 }, stanje.ItemArray);
        Assert.Equal("1", Db.Query("SELECT korigovana_prethodna FROM korigovana_prethodna WHERE protokol='T5-KRE'").Rows[0][0]);
        Assert.StartsWith("%PDF", File.ReadAllText(pdf));
    }

    [Fact]
    public void Kontrola_zaustavlja_kreiranje_izvestaja_sa_pogresnim_zbirom()
    {
        Obveznik("T5-ZBIR");
        string pdf = Path.Combine(Path.GetTempPath(), "T5-ZBIR.pdf");
        File.Delete(pdf);
        var f = Forma("T5-ZBIR");
        UpisiIzvestaj(f);
        Red(f, "203")["kol_1"] = 999.0;                    // 201 + 202 = 310000

        var poruke = Ui.Dijalozi(() => Klik(f, "btnKreiranjeIzvestaja"), Sacuvaj(pdf), "OK");

        Assert.Contains("Izveštaj ne zadovoljava propisana pravila kontrole", poruke[1]);
        Assert.Contains("Neispravan AOP:203", Ui.Ctl<TextBox>(f, "txtRezultatKontrole").Text);
        Assert.False(f.IsDisposed);
        Assert.Equal(0L, Db.Query("SELECT COUNT(*) FROM gd_izvjestaj WHERE protokol='T5-ZBIR'").Rows[0][0]);
        Assert.Equal(2, Db.Query("SELECT status_unosa FROM preduzece WHERE protokol='T5-ZBIR'").Rows[0][0]);
        Assert.False(File.Exists(pdf));
        Assert.Equal(0L, Db.Query("SELECT COUNT(*) FROM korigovana_prethodna WHERE protokol='T5-ZBIR'").Rows[0][0]);   // no report, no flag
        f.Dispose();
    }

    [Fact]
    public void Pogresna_velicina_subjekta_se_ispravlja_u_dijalogu()
    {
        Obveznik("T5-VEL", velicina: 0);                 // MALO, the values give MIKRO
        var f = Forma("T5-VEL");
        UpisiIzvestaj(f);
        Upisi(f, "204", "kol_1", "6");                   // over one MIKRO limit, within the other two

        var poruke = Ui.Dijalozi(() => Klik(f, "btnKreiranjeIzvestaja"), "OK");
        Assert.Contains("Unesena veličina: MALO\nIzračunata veličina: MIKRO", poruke.Single());

        Ui.Dijalozi(() => Klik(f, "button1"), Velicina(3));

        Assert.Equal(3, Kontroler(f).finansijskiIzvestaj.obveznik.velicina);
        Assert.Equal(3, Db.Query("SELECT velicina FROM preduzece WHERE protokol='T5-VEL'").Rows[0][0]);
        f.Dispose();
    }
}
