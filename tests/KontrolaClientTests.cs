using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FinansijskiIzvestaji.Logika.Kontrole;
using FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win;
using Xunit;

/// <summary>
/// 003 control client: FrmKontrola(id) as Program.Main starts it, driven through its own handlers,
/// KontrolerKI and the 004 logic against MariaDB. Business type 941 has two report parts:
/// 941 (001, 002, 003 = 001 + 002; 001 must be filled; 003 >= 0) and 942 (201, 202, 203 = 201 + 202).
/// </summary>
public class KontrolaClientTests
{
    const int Kontrolor = 9411, DrugiKontrolor = 9412, OgranicenKontrolor = 9413;

    /// <summary>
    /// A filer of type 941 entered by the first controller (state 1/1, or the operator's 2/2) with
    /// AOP rows of part 941 (kol_1) and a correct part 942 (201 = 203 = 10).
    /// </summary>
    static void Obveznik(string protokol, string opstina, int statusUnosa, params object[] aopVrednosti)
    {
        Db.Exec("DELETE FROM preduzece WHERE protokol=@p0; DELETE FROM gd_izvjestaj WHERE protokol=@p0; DELETE FROM zakljucani_izvestaji WHERE protokol=@p0;" +
            "DELETE FROM korigovana_prethodna WHERE protokol=@p0;" +
            "INSERT INTO preduzece (JIB, MB, naziv, ulica, opstina_sif_opstine, djelatnost_sif_djelat, velicina, vlasnistvo, status, vrste_posla_sifra, vrste_posla_godina," +
            " vrste_posla_period, korisnici_sifra, datum, status_unosa, status_kontrole, vrsta_ispravke, protokol, stanje_na_dan, datum_pocetka_izv_perioda," +
            " mirovanje, novoosnovano, konsolidovani, sedisteInostranstvo)" +
            " VALUES (@p1, '11111', @p2, 'Kralja Petra 1', @p3, '62010', 1, 'privatno', 'aktivno', '941', '202312', 'Godisnji', 9411, NOW(), @p4, @p5, 0, @p0," +
            " '2023-12-31', '2023-01-01', 'NE', 'DA', 'NE', 'NE');" +
            "INSERT INTO gd_izvjestaj (aop_id_aop, id_izvjestaja, protokol, preduzece_JIB, kol_1) VALUES ('201', 942, @p0, @p1, 10), ('203', 942, @p0, @p1, 10);" +
            "INSERT INTO korigovana_prethodna (protokol, korigovana_prethodna) VALUES (@p0, '0')",
            protokol, "44" + protokol, "Firma " + protokol, opstina, statusUnosa, statusUnosa == 1 ? 1 : 2);
        for (int i = 0; i < aopVrednosti.Length; i += 2)
            Db.Exec("INSERT INTO gd_izvjestaj (aop_id_aop, id_izvjestaja, protokol, preduzece_JIB, kol_1) VALUES (@p0, 941, @p1, @p2, @p3)",
                aopVrednosti[i], protokol, "44" + protokol, aopVrednosti[i + 1]);
    }

    static readonly object[] Ispravan = { "001", 100, "002", 50, "003", 150 };
    static readonly object[] Neispravan = { "002", 50, "003", -999 };

    static FrmKontrola Forma(int korisnik)
    {
        var f = new FrmKontrola(korisnik);
        f.Show();
        Application.DoEvents();
        return f;
    }

    static void Klik(FrmKontrola f, string ime)
    {
        object c = Ui.Ctl<object>(f, ime);
        if (c is Button b) b.PerformClick(); else ((ToolStripButton)c).PerformClick();
        Application.DoEvents();
    }

    static void Handler(object f, string ime, params object[] args) =>
        f.GetType().GetMethod(ime, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, args);

    /// <summary>Searches the register by protocol in every state and clicks the filer's row.</summary>
    static void Odaberi(FrmKontrola f, string protokol)
    {
        Ui.Ctl<TextBox>(f, "txtProtokol").Text = protokol;
        Ui.Ctl<ComboBox>(f, "cbxStanjeIzvestaja").SelectedItem = "Sva";
        Klik(f, "btnPretrazi");
        var registar = Ui.Ctl<DataGridView>(f, "dgvStanjeRegistra");
        int red = registar.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["protokol"].Value.ToString() == protokol).Index;
        Handler(f, "dgvStanjeRegistra_CellClick", registar, new DataGridViewCellEventArgs(1, red));
    }

    static DataGridView Izvestaj(FrmKontrola f) => Ui.Ctl<DataGridView>(f, "dgvIzvestaj");

    static DataGridViewRow Red(FrmKontrola f, string aop) =>
        Izvestaj(f).Rows.Cast<DataGridViewRow>().Single(r => r.Cells["aop_id_aop"].Value.ToString() == aop);

    /// <summary>
    /// Types into a report cell (kol_1) and leaves it, as a user does.
    /// </summary>
    static void Upisi(FrmKontrola f, string aop, string tekst)
    {
        var dgv = Izvestaj(f);
        dgv.CurrentCell = Red(f, aop).Cells["kol_1"];
        dgv.BeginEdit(true);
        dgv.EditingControl.Text = tekst;
        dgv.CurrentCell = Red(f, aop).Cells["aop_id_aop"];
    }

    static string Rezultat(FrmKontrola f) => Ui.Ctl<TextBox>(f, "txtRezultatKontrole").Text;

    static DataRow Preduzece(string protokol) =>
        Db.Query("SELECT status_unosa, status_kontrole, (SELECT id_korisnika FROM zakljucani_izvestaji z WHERE z.protokol=p.protokol) AS zakljucao" +
                 " FROM preduzece p WHERE protokol=@p0", protokol).Rows[0];

    static object Vrednost(string protokol, string aop) =>
        Db.Query("SELECT kol_1 FROM gd_izvjestaj WHERE protokol=@p0 AND aop_id_aop=@p1", protokol, aop).Rows.Cast<DataRow>().Select(r => r[0]).SingleOrDefault();

    /// <summary>Picks the row with the code in a code-list picker, as a double click does.</summary>
    static Action<Form> Izaberi(string sifra) => d =>
    {
        var dgv = d.Controls.OfType<DataGridView>().Single();
        dgv.CurrentCell = dgv.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == sifra).Cells[0];
        typeof(Form).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(d, new object[] { new KeyEventArgs(Keys.Enter) });
    };

    [Fact]
    public void Start_puni_korisnika_kombo_liste_i_registar_sa_restrikcijom_opstina()
    {
        Obveznik("49411000001", "023", 1, Ispravan);
        Obveznik("49411000002", "099", 1, Ispravan);

        var f = Forma(OgranicenKontrolor);

        Assert.Equal("Kontrolor: ", Ui.Ctl<Label>(f, "lblHeaderVrstaKorisnika").Text);
        Assert.Equal("9413 - KONTROLOR OPSTINSKI", Ui.Ctl<Label>(f, "lblUserName").Text);
        Assert.Equal("011, 023", Ui.Ctl<Label>(f, "lblOpstine").Text);
        Assert.Contains("Godisnji", Ui.Ctl<ComboBox>(f, "cbxPeriod").Items.Cast<object>().Select(o => o.ToString()));
        Assert.Equal("Unos u toku- KONTROLOR", Ui.Ctl<ComboBox>(f, "cbxStanjeIzvestaja").SelectedItem);
        Assert.Equal(new[] { "Sve", "Kontrola popunjenosti", "Računska kontrola", LogickaKontrola.nazivKontrole },
            Ui.Ctl<ComboBox>(f, "cbxVrstaKontrole").Items.Cast<string>());
        var protokoli = Ui.Ctl<DataGridView>(f, "dgvStanjeRegistra").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["protokol"].Value.ToString()).ToList();
        Assert.Contains("49411000001", protokoli);
        Assert.DoesNotContain("49411000002", protokoli);
        f.Dispose();
    }

    [Fact]
    public void Start_sa_nepoznatim_korisnikom_javlja_gresku_i_zatvara_formu()
    {
        Db.Exec("DELETE FROM korisnici WHERE ID=9419");
        string poruka = null;
        Ui.Dijalozi(() => Application.Run(new FrmKontrola(9419)), (Action<Form>)(d =>
        {
            poruka = d.Controls.OfType<Label>().Single().Text;
            d.Close();
        }));
        Assert.Contains("Neuspešna inicijalizacija korisnika!", poruka);
    }

    [Fact]
    public void Pretraga_po_svim_kriterijumima_nalazi_obveznika_a_godina_od_dve_cifre_se_odbija()
    {
        Obveznik("49412000001", "023", 1, Ispravan);
        Db.Exec("UPDATE preduzece SET vrste_posla_godina='2023' WHERE protokol='49412000001'");
        var f = Forma(Kontrolor);

        Ui.Ctl<TextBox>(f, "txtProtokol").Text = "49412000001";
        Ui.Ctl<TextBox>(f, "txtGodina").Text = "2023";
        Ui.Ctl<ComboBox>(f, "cbxPeriod").SelectedItem = "Godisnji";
        Ui.Ctl<TextBox>(f, "txtSifraVrstePosla").Text = "941";
        Ui.Ctl<TextBox>(f, "txtSifraDelatnosti").Text = "62010";
        Ui.Ctl<TextBox>(f, "txtSifraOpstine").Text = "023";
        Ui.Ctl<TextBox>(f, "txtJIB").Text = "4449412000001";
        Ui.Ctl<ComboBox>(f, "cbxStanjeIzvestaja").SelectedItem = "Unos u toku- KONTROLOR";
        Klik(f, "btnPretrazi");
        var registar = Ui.Ctl<DataGridView>(f, "dgvStanjeRegistra");
        Assert.Equal("49412000001", registar.Rows.Cast<DataGridViewRow>().Single().Cells["protokol"].Value);
        Assert.Equal("Broj pronadjenih obveznika: 1", Ui.Ctl<Label>(f, "lblBrojObveznika").Text);

        var godina = Ui.Ctl<TextBox>(f, "txtGodina");
        godina.Text = "23";
        var provera = new CancelEventArgs();
        Assert.Equal(new[] { "Neispravan unos godine (4 cifre)" }, Ui.Dijalozi(() => Handler(f, "txtGodina_Validating", godina, provera), "OK"));
        Assert.True(provera.Cancel);
        Assert.Equal("", godina.Text);
        f.Dispose();
    }

    [Fact]
    public void Sifrarnici_vrste_posla_delatnosti_i_opstina_upisuju_izabranu_sifru()
    {
        var f = Forma(Kontrolor);

        Ui.Dijalozi(() => Klik(f, "btnSifrarnikVrstaPosla"), Izaberi("941"));
        Ui.Dijalozi(() => Klik(f, "btnSifrarnikDelatnosti"), Izaberi("62010"));
        Ui.Dijalozi(() => Klik(f, "btnSifrarnikOpstina"), Izaberi("023"));

        Assert.Equal("941", Ui.Ctl<TextBox>(f, "txtSifraVrstePosla").Text);
        Assert.Equal("62010", Ui.Ctl<TextBox>(f, "txtSifraDelatnosti").Text);
        Assert.Equal("023", Ui.Ctl<TextBox>(f, "txtSifraOpstine").Text);
        f.Dispose();
    }

    [Fact]
    public void Odabrani_obveznik_se_pregleda_i_filtrira_po_delu_izvestaja()
    {
        Obveznik("49414000001", "011", 1, Ispravan);
        var f = Forma(Kontrolor);

        Odaberi(f, "49414000001");
        Assert.Contains("-NAZIV: Firma 49414000001", Ui.Ctl<TextBox>(f, "txtOdabraniIzvestaj").Text);
        Klik(f, "btnPregled");
        Assert.Equal(new[] { "001", "002", "003", "201", "203" }, Izvestaj(f).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["aop_id_aop"].Value.ToString()));

        var delovi = Ui.Ctl<ComboBox>(f, "cbxVrsteIzvestaja");
        delovi.SelectedItem = "Bilans uspjeha K";
        Handler(f, "cbxVrsteIzvestaja_SelectionChangeCommitted", delovi, EventArgs.Empty);
        Assert.Equal("BILANS USPJEHA K", Ui.Ctl<Label>(f, "lblFinansijskiIzvestaj").Text);
        Assert.Equal(new[] { "201", "203" }, Izvestaj(f).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["aop_id_aop"].Value.ToString()));
        f.Dispose();
    }

    [Fact]
    public void Kontrola_obveznika_zakljucava_i_boji_greske_a_odabrana_kontrola_prikazuje_samo_svoj_rezultat()
    {
        Obveznik("49415000001", "011", 1, Neispravan);
        var f = Forma(Kontrolor);
        Odaberi(f, "49415000001");

        var poruke = Ui.Dijalozi(() => Klik(f, "tsBtnKontrolaObveznik"), "Yes", "Yes");
        Assert.StartsWith("Kontrola popunjenosti je neispravna!", poruke[0]);
        Assert.StartsWith("Logička kontrola je neispravna!", poruke[1]);
        Assert.Contains("IZVEŠTAJ NE ZADOVOLJAVA RAČUNSKU KONTROLU", Rezultat(f));
        Assert.Equal(WinRacunskaKontrola.bojaGreske, Red(f, "003").Cells["kol_1"].Style.BackColor);
        Assert.Equal("Kraj ispravke", Ui.Ctl<Button>(f, "btnIspravka").Text);
        Assert.Equal(Kontrolor, Preduzece("49415000001")["zakljucao"]);

        var vrsta = Ui.Ctl<ComboBox>(f, "cbxVrstaKontrole");
        foreach (var (kontrola, naslov) in new[] { ("Kontrola popunjenosti", "*KONTROLA POPUNJENOSTI*"), ("Računska kontrola", "*RAČUNSKA KONTROLA*"), (LogickaKontrola.nazivKontrole, "*LOGIČKA KONTROLA*") })
        {
            vrsta.SelectedItem = kontrola;
            Klik(f, "tsBtnKontrolaIzvestaj");
            Assert.Contains(naslov, Rezultat(f));
            Assert.Equal(1, new[] { "*KONTROLA POPUNJENOSTI*", "*RAČUNSKA KONTROLA*", "*LOGIČKA KONTROLA*" }.Count(n => Rezultat(f).Contains(n)));
        }
        Ui.Dijalozi(() => Klik(f, "btnIzlazIspravka"));
        f.Dispose();
    }

    [Fact]
    public void Ispravka_izmena_provera_ponistavanje_cuvanje_pregled_izmena_i_izlazak()
    {
        Obveznik("49416000001", "011", 1, Ispravan);
        var f = Forma(Kontrolor);
        Odaberi(f, "49416000001");
        Klik(f, "btnPregled");
        Assert.Equal("... Nastavak ispravke", Ui.Ctl<Button>(f, "btnIspravka").Text);
        Klik(f, "btnIspravka");
        Assert.Equal(Kontrolor, Preduzece("49416000001")["zakljucao"]);

        Upisi(f, "002", "60");
        List<string> izmene = null;
        Ui.Dijalozi(() => Klik(f, "tsBtnPregledIzmena"), (Action<Form>)(d =>
        {
            izmene = d.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " " + r.Cells["kol_1"].Value).ToList();
            d.Close();
        }));
        Assert.Equal(new[] { "Pre izmene 50", "Izmenjen 60" }, izmene);
        Klik(f, "btnPonistiIzmene");
        Assert.Equal(50.0, Red(f, "002").Cells["kol_1"].Value);

        var dgv = Izvestaj(f);
        dgv.CurrentCell = Red(f, "002").Cells["aop_id_aop"];
        dgv.BeginEdit(true);
        dgv.EditingControl.Text = "02";
        Assert.Equal(new[] { "AOP nije unesen u ispravnom formatu (3 cifre):\n02" }, Ui.Dijalozi(() => dgv.CurrentCell = Red(f, "003").Cells["kol_1"], "OK"));
        Assert.Same(Red(f, "002").Cells["aop_id_aop"], dgv.CurrentCell);
        Assert.True(dgv.IsCurrentCellInEditMode);
        dgv.CancelEdit();
        dgv.CurrentCell = Red(f, "002").Cells["kol_1"];
        dgv.BeginEdit(true);
        dgv.EditingControl.Text = "60";
        Klik(f, "btnSaveIspravke");
        Assert.Equal(60.0, Vrednost("49416000001", "002"));
        dgv.ClearSelection();
        Red(f, "001").Selected = true;
        Klik(f, "btnObrisiRed");
        Assert.DoesNotContain("001", dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["aop_id_aop"].Value?.ToString()));
        Klik(f, "btnSaveIspravke");
        Assert.Null(Vrednost("49416000001", "001"));

        Klik(f, "btnIzlazIspravka");
        Assert.Equal(DBNull.Value, Preduzece("49416000001")["zakljucao"]);
        Assert.Equal("... Nastavak ispravke", Ui.Ctl<Button>(f, "btnIspravka").Text);
        f.Dispose();
    }

    [Fact]
    public void Preuzimanje_unosa_kraj_ispravke_oznaka_korigovane_prethodne_i_velicina_subjekta()
    {
        Obveznik("49416000002", "011", 2, Ispravan);
        var f = Forma(Kontrolor);
        Odaberi(f, "49416000002");
        Klik(f, "btnPregled");
        Assert.Equal("...Nastavak unosa", Ui.Ctl<Button>(f, "btnIspravka").Text);
        Assert.StartsWith("UPOZORENJE!", Ui.Dijalozi(() => Klik(f, "btnIspravka"), "Yes").Single());
        Assert.Equal(1, Preduzece("49416000002")["status_unosa"]);

        FinansijskiIzvestaji.Logika.ModelADO.Velicina.db_Velicina = null;   // the size dialog opened first in a session
        int velicine = 0;
        Assert.Equal(new[] { "Korekcija veličine subjekta" }, Ui.Dijalozi(() => Klik(f, "button1"), (Action<Form>)(d =>
        {
            velicine = d.Controls.OfType<ComboBox>().Single().Items.Count;
            d.Close();
        })));
        Assert.True(velicine > 0);
        Assert.True(FinansijskiIzvestaji.Logika.ModelADO.StatusPravnogLica.db_StatusPravnogLica.Columns.Contains("statusID"));   // loaded with the sizes, from its own table

        Ui.Ctl<CheckBox>(f, "checkBox1").Checked = true;
        var poruke = Ui.Dijalozi(() => Klik(f, "btnIspravka"), "OK");
        Assert.Contains("Izveštaj zadovoljava kontrolu.", poruke.Single());
        DataRow p = Preduzece("49416000002");
        Assert.Equal(0, p["status_unosa"]);
        Assert.Equal(0, p["status_kontrole"]);
        Assert.Equal(DBNull.Value, p["zakljucao"]);
        Assert.Equal("1", Db.Query("SELECT korigovana_prethodna FROM korigovana_prethodna WHERE protokol='49416000002'").Rows[0][0]);
        f.Dispose();
    }

    [Fact]
    public void Pregled_aopa_prikazuje_semu_vrste_posla_i_ima_svoj_sifrarnik()
    {
        Obveznik("49417000001", "011", 1, Ispravan);
        var f = Forma(Kontrolor);
        Odaberi(f, "49417000001");
        Klik(f, "btnPregled");

        List<string> aopi = null;
        string sifra = null;
        int redovi = -1;
        Ui.Dijalozi(() => Klik(f, "tsBtnAopi"), (Action<Form>)(d =>
        {
            Ui.Ctl<Button>(d, "btnPrikazi").PerformClick();   // as opened
            aopi = Ui.Ctl<DataGridView>(d, "dgvPregledAopa").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["id_aop"].Value.ToString()).ToList();
            var vp = Ui.Ctl<TextBox>(d, "txtSifraVP");
            vp.Text = "";
            Ui.Ctl<Button>(d, "btnSifrarnikVP").PerformClick();
            sifra = vp.Text;
            Ui.Ctl<ComboBox>(d, "cbxPeriod").SelectedIndex = -1;   // no period: told so, grid emptied
            try { Ui.Ctl<Button>(d, "btnPrikazi").PerformClick(); } finally { d.Close(); }
            redovi = Ui.Ctl<DataGridView>(d, "dgvPregledAopa").Rows.Count;
        }), Izaberi("941"), "OK");
        Assert.Equal(new[] { "001", "002", "003", "201", "202", "203" }, aopi);
        Assert.Equal("941", sifra);
        Assert.Equal(0, redovi);
        f.Dispose();
    }

    [Fact]
    public void Zatvaranje_forme_sa_nesacuvanom_ispravkom_pita_i_cuva_izmene()
    {
        Obveznik("49418000001", "011", 1, Ispravan);
        var f = Forma(Kontrolor);
        Odaberi(f, "49418000001");
        Klik(f, "btnPregled");
        Klik(f, "btnIspravka");
        Upisi(f, "002", "70");

        Assert.Contains("NISTE SAČUVALI IZMENE", Ui.Dijalozi(f.Close, "Yes").Single());
        Assert.Equal(70.0, Vrednost("49418000001", "002"));
        Assert.Equal(DBNull.Value, Preduzece("49418000001")["zakljucao"]);
        Assert.True(f.IsDisposed);
    }

    [Fact]
    public void Izvestaj_koji_je_zakljucao_drugi_kontrolor_ne_moze_da_se_preuzme()
    {
        Obveznik("49419000001", "011", 1, Ispravan);
        var prvi = Forma(Kontrolor);
        Odaberi(prvi, "49419000001");
        Klik(prvi, "btnPregled");
        Klik(prvi, "btnIspravka");

        var drugi = Forma(DrugiKontrolor);
        Odaberi(drugi, "49419000001");
        Klik(drugi, "btnPregled");
        Assert.StartsWith(" Ispravku nad ovim izveštajem trenutno vrši KONTROLOR PRVI", Ui.Dijalozi(() => Klik(drugi, "btnIspravka"), "OK").Single());
        Assert.False(Ui.Ctl<bool>(drugi, "ispravka_u_toku"));
        Assert.Equal(Kontrolor, Preduzece("49419000001")["zakljucao"]);

        Ui.Dijalozi(() => Klik(prvi, "btnIzlazIspravka"));
        prvi.Dispose();
        drugi.Dispose();
    }

    [Fact]
    public void Kraj_ispravke_neispravnog_izvestaja_ostavlja_ga_neispravnim()
    {
        Obveznik("49419000002", "011", 1, Neispravan);
        var f = Forma(Kontrolor);
        Odaberi(f, "49419000002");
        Klik(f, "btnPregled");
        Klik(f, "btnIspravka");

        var poruke = Ui.Dijalozi(() => Klik(f, "btnIspravka"), "No", "Yes", "OK");
        Assert.StartsWith("Kontrola popunjenosti je neispravna!", poruke[0]);
        Assert.Contains("Izveštaj nije zadovoljio kontrolu.".ToUpper(), poruke[1]);
        DataRow p = Preduzece("49419000002");
        Assert.Equal(0, p["status_unosa"]);
        Assert.Equal(4, p["status_kontrole"]);
        Assert.Equal(DBNull.Value, p["zakljucao"]);
        f.Dispose();
    }
}
