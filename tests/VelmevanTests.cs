using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Velmevan;
using Xunit;

/// <summary>
/// 001 Velmevan: each job run through the forms as the program joins them (login -> entry form),
/// under Xvfb. User 46101 and JIBs 440004610xxxx belong to these tests.
/// </summary>
public class VelmevanTests
{
    const int Korisnik = 46101;
    const string Lozinka = "lozinka46101";
    static readonly int God = DateTime.Today.Year;

    public VelmevanTests()
    {
        Db.Exec("DELETE FROM preduzece WHERE JIB LIKE '440004610%' OR korisnici_sifra=@p0; DELETE FROM greske WHERE idKorisnika=@p0;" +
            "REPLACE INTO korisnici (ID, ime_prezime, opstina, ovlastenje, prijavljen, lozinka, opstina_operatera) VALUES (@p0, 'Velmevan Test', '002', 1, 'NE', @p1, '002');" +
            "INSERT IGNORE INTO opstina (sif_opstine, naziv) VALUES ('002', 'Banja Luka');" +
            "INSERT IGNORE INTO sifr_delatnosti_11 (sifra, naziv) VALUES ('4120', 'Izgradnja stambenih i nestambenih zgrada');" +
            "INSERT IGNORE INTO vlasnistvo (idVlasnistva, vlasnistvo) VALUES (46101, 'Privatno');" +
            "INSERT IGNORE INTO nacin_angazovanja (idNacinAng, angazovanje) VALUES (46101, 'Zaposlen');" +
            "INSERT IGNORE INTO primjenjeni_standrardi_izvjestavanja (idStandarda, primjenjeni_standard) VALUES (46101, 'MSFI');" +
            "INSERT IGNORE INTO sifr_statusna_promena2 (id, naziv) VALUES (46101, '0 - Bez statusne promjene')",
            Korisnik, Lozinka);
        foreach (string jib in new[] { "4400046101011", "4400046101029", "4400046101037", "4400046101045", "4400046101053", "4400046101061", "4400046101078", "4400046101086" })
            Db.Exec("REPLACE INTO imenik_preduzeca (jib, NAZIV, maticni_broj, Sjediste, SIFRA_DJELATNOSTI, sifra_opstine) VALUES (@p0, @p1, '11461010', 'Kralja Petra 10', '4120', '002')",
                jib, "Preduzece " + jib);
    }

    [Fact]
    public void Start_ProvjeraVerzijeSplashPrijava_OtvaraFormuUnosa()
    {
        frm_unos_izvjestaja_stecaj unos = null;
        bool splash = false, prijavljen = false;
        Db.Exec("UPDATE korisnici SET verzija_programa='1.2.3' WHERE ID=999");   // not a number: the check gives false, the start goes on
        Ui.Run(() =>
        {
            Ui.NaFormu = f =>
            {
                if (f.GetType().Name == "VELMEVAN") splash = true;
                if (f is LoginForma && f.Visible && !prijavljen) { prijavljen = true; PrijaviSe((LoginForma)f, Lozinka); }
                if (f is frm_unos_izvjestaja_stecaj && f.Visible && unos == null && !Application.OpenForms.Cast<Form>().Any(o => o.GetType().Name == "VELMEVAN"))
                {
                    unos = (frm_unos_izvjestaja_stecaj)f;
                    f.Close();
                }
            };
            typeof(LoginForma).Assembly.EntryPoint.Invoke(null, null);
        });
        Db.Exec("UPDATE korisnici SET verzija_programa='0' WHERE ID=999");
        Assert.True(splash);
        Assert.NotNull(unos);
        Assert.Equal(Korisnik, unos.Korisnik);
        Assert.True(unos.PravoUnosa); // row 999: moguc_unos_izvjestaja = 'DA'
        Assert.Equal("DA", Db.Query("SELECT prijavljen FROM korisnici WHERE ID=@p0", Korisnik).Rows[0][0]);
    }

    [Fact]
    public void Prijava_PogresnaLozinka_Odbijena()
    {
        Ui.Run(() =>
        {
            var login = new LoginForma();
            login.Show();
            PrijaviSe(login, "pogresna");
            Assert.Contains("Pogrešan korisnik ili lozinka!", Ui.Poruke);
            Assert.False(Application.OpenForms.OfType<frm_unos_izvjestaja_stecaj>().Any());
            login.Close();
        });
        Assert.Equal("NE", Db.Query("SELECT prijavljen FROM korisnici WHERE ID=@p0", Korisnik).Rows[0][0]);
    }

    [Fact]
    public void FormaUnosa_PuniSifarnike()
    {
        Ui.Run(() =>
        {
            var f = Prijava();
            Assert.Contains("2 - VELIKO", Stavke(Ui.Ctl<ComboBox>(f, "cmbVelicina")));
            Assert.Contains("Privatno", Stavke(Ui.Ctl<ComboBox>(f, "cmbVlasnistvo")));
            Assert.Contains("Zaposlen", Stavke(Ui.Ctl<ComboBox>(f, "cmbAngazovanjeOL")));
            Assert.Contains("MSFI", Stavke(Ui.Ctl<ComboBox>(f, "cmbOkviriFP")));
            Assert.Contains("0 - Bez statusne promjene", Stavke(Ui.Ctl<ComboBox>(f, "cmbStatusmaPromjena")));
            f.Close();
        });
    }

    [Fact]
    public void Jib_13Cifara_PuniPodatkePreduzeca()
    {
        Ui.Run(() =>
        {
            var f = Prijava();
            Ui.Ctl<TextBox>(f, "txt_jib").Text = "4400046101011";
            Assert.Equal("Preduzece 4400046101011", Ui.Ctl<TextBox>(f, "txt_nazivPreduzeca").Text);
            Assert.Equal("11461010", Ui.Ctl<TextBox>(f, "txt_maticni").Text);
            Assert.Equal("Kralja Petra 10", Ui.Ctl<TextBox>(f, "txt_sjediste").Text);
            Assert.Equal("4120", Ui.Ctl<TextBox>(f, "txt_sifraDjelatnosti").Text);
            Assert.Equal("002", Ui.Ctl<TextBox>(f, "txt_sifraOpstine").Text);
            Assert.Equal("Banja Luka", Ui.Ctl<TextBox>(f, "txt_nazivOpstine").Text);
            f.Close();
        });
    }

    [Fact]
    public void Jib_PogresneDuzine_NistaNePuni()
    {
        Ui.Run(() =>
        {
            var f = Prijava();
            Ui.Ctl<TextBox>(f, "txt_jib").Text = "440004610101";
            Assert.Equal("", Ui.Ctl<TextBox>(f, "txt_nazivPreduzeca").Text);
            Assert.Equal("", Ui.Ctl<TextBox>(f, "txt_sifraOpstine").Text);
            f.Close();
        });
    }

    [Fact]
    public void Jib_DvoklikPrazanClipboard_NePrekida_KopiraniJibSeLijepi()
    {
        Ui.Run(() =>
        {
            var f = Prijava();
            var jib = Ui.Ctl<TextBox>(f, "txt_jib");
            var dvoklik = typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance);
            Clipboard.Clear();
            dvoklik.Invoke(jib, new object[] { EventArgs.Empty });
            Assert.Equal("", jib.Text);
            Clipboard.SetText("4400046101011");
            dvoklik.Invoke(jib, new object[] { EventArgs.Empty });
            Assert.Equal("Preduzece 4400046101011", Ui.Ctl<TextBox>(f, "txt_nazivPreduzeca").Text);
            f.Close();
        });
    }

    [Fact]
    public void SifraDjelatnosti_IzTabele2011_OmogucavaVrstuPosla()
    {
        Ui.Run(() =>
        {
            var f = Prijava();
            Ui.Ctl<TextBox>(f, "txt_jib").Text = "4400046101011";
            var rb = Ui.Ctl<RadioButton>(f, "rb_preduzeca");
            Assert.False(rb.Enabled);
            Ui.Pump(() => rb.Enabled);
            Assert.True(rb.Enabled);
            Assert.Equal("Izgradnja stambenih i nestambenih zgrada",
                Ui.Ctl<ErrorProvider>(f, "errorProvider1").GetError(Ui.Ctl<TextBox>(f, "txt_sifraDjelatnosti")));

            // A five-character code missing from the 2010 table keeps its error and colour.
            var sifra = Ui.Ctl<TextBox>(f, "txt_sifraDjelatnosti");
            sifra.Text = "99999";
            Ui.Pump(() => Ui.Ctl<ErrorProvider>(f, "errorProvider1").GetError(sifra).Contains("2010"));
            Assert.Equal("Ne postoji u tabeli djelatnosti iz 2010 godine!", Ui.Ctl<ErrorProvider>(f, "errorProvider1").GetError(sifra));
            Assert.Equal(System.Drawing.Color.Khaki, sifra.BackColor);
            f.Close();
        });
    }

    [Fact]
    public void UnosUStecaju_UpisujePreduzeceIProtokol()
    {
        Ui.Run(() =>
        {
            var f = Prijava();
            Popuni(f, "4400046101029");
            Ui.Ctl<Button>(f, "button1").PerformClick();
            f.Close();
        });
        var red = Db.Query("SELECT protokol, status_unosa, status_kontrole, mirovanje, vrste_posla_sifra, vrste_posla_period FROM preduzece WHERE JIB='4400046101029'");
        Assert.Equal(1, red.Rows.Count);
        string protokol = (string)red.Rows[0]["protokol"];
        Assert.StartsWith("750" + Korisnik + "1111" + "002", protokol);
        Assert.Contains("Uspješno unijet izvještaj! PROTOKOL: " + protokol, Ui.Poruke);
        Assert.Equal(0, red.Rows[0]["status_unosa"]);
        Assert.Equal(0, red.Rows[0]["status_kontrole"]);
        Assert.Equal("DA", red.Rows[0]["mirovanje"]);
        Assert.Equal("Van perioda", red.Rows[0]["vrste_posla_period"]);
    }

    [Fact]
    public void UnosUStecaju_LicencaIzvanGodina_NeUpisuje()
    {
        Ui.Run(() =>
        {
            var f = Prijava();
            Popuni(f, "4400046101078");
            Ui.Ctl<MaskedTextBox>(f, "txt_LicencaOL").Text = "SRT1234" + ((God - 5) % 100).ToString("00");
            Ui.Ctl<Button>(f, "button1").PerformClick();
            f.Close();
        });
        Assert.Contains("Licenca nije pravilno unesena!", Ui.Poruke);
        Assert.Equal(0, Db.Query("SELECT * FROM preduzece WHERE JIB='4400046101078'").Rows.Count);
    }

    [Fact]
    public void UnosUStecaju_IstiPeriodIGodina_NeUpisujeDvaput()
    {
        Ui.Run(() =>
        {
            var f = Prijava();
            Popuni(f, "4400046101037");
            Ui.Ctl<Button>(f, "button1").PerformClick();
            Popuni(f, "4400046101037");
            Ui.Ctl<Button>(f, "button1").PerformClick();
            f.Close();
        });
        Assert.Equal(1, Db.Query("SELECT * FROM preduzece WHERE JIB='4400046101037'").Rows.Count);
    }

    [Fact]
    public void VanPerioda_PreduzeceIBudzetskiKorisnik()
    {
        Ui.Run(() =>
        {
            var f = Prijava();
            Popuni(f, "4400046101029");
            Ui.Ctl<Button>(f, "button1").PerformClick();
            Popuni(f, "4400046101045");
            Ui.Ctl<Button>(f, "bt_otvori_unos").PerformClick();
            Popuni(f, "4400046101053");
            Ui.Ctl<RadioButton>(f, "rb_budkorisnici").Checked = true;
            Ui.Ctl<Button>(f, "bt_otvori_unos").PerformClick();
            f.Close();
        });
        var pred = Db.Query("SELECT vrste_posla_sifra, vrste_posla_period, status_kontrole FROM preduzece WHERE JIB='4400046101045'");
        Assert.Equal("750", pred.Rows[0][0]);
        Assert.Equal("Van perioda", pred.Rows[0][1]);
        Assert.Equal(2, pred.Rows[0][2]);
        var bud = Db.Query("SELECT vrste_posla_sifra, vrste_posla_period FROM preduzece WHERE JIB='4400046101053'");
        Assert.Equal("630", bud.Rows[0][0]);
        Assert.Equal("Van perioda", bud.Rows[0][1]);
        Assert.Contains(Ui.Poruke, p => p.StartsWith("Uspješno unijet izvještaj! UNOS NASTAVITE IZ FORME KONTROLE."));
        SvakiSvojProtokol("4400046101029", "4400046101045", "4400046101053");
        // the stored time is on a 24-hour clock
        Assert.True(Math.Abs((DateTime.Now - (DateTime)Db.Query("SELECT datum FROM preduzece WHERE JIB='4400046101045'").Rows[0][0]).TotalMinutes) < 5);
    }

    [Fact]
    public void ImportBezProtokola_UpisujePreduzeceSProtokolom()
    {
        Ui.Run(() =>
        {
            var f = Prijava();
            Popuni(f, "4400046101037");
            Ui.Ctl<Button>(f, "button1").PerformClick();
            Popuni(f, "4400046101061");
            Ui.Ctl<ToolStripMenuItem>(f, "importIzvjestajaBezProtokolaUNOSNOVOGToolStripMenuItem").PerformClick();
            Popuni(f, "4400046101086");
            Ui.Ctl<RadioButton>(f, "rb_budkorisnici").Checked = true;
            Ui.Ctl<ToolStripMenuItem>(f, "importIzvjestajaBezProtokolaUNOSNOVOGToolStripMenuItem").PerformClick();
            f.Close();
        });
        var red = Db.Query("SELECT protokol, status_kontrole FROM preduzece WHERE JIB='4400046101061'");
        Assert.StartsWith("750" + Korisnik + "1111002", (string)red.Rows[0][0]);
        Assert.Equal(2, red.Rows[0][1]);
        Assert.Equal("630", Db.Query("SELECT vrste_posla_sifra FROM preduzece WHERE JIB='4400046101086'").Rows[0][0]);
        Assert.Contains(Ui.Poruke, p => p.StartsWith("Uspješno unijet izvještaj!"));
        Assert.DoesNotContain("Preduzeće vec postoji u bazi!", Ui.Poruke);
        SvakiSvojProtokol("4400046101037", "4400046101061", "4400046101086");
    }

    /// <summary>Each saved row has a protocol of its own (not NULL, not empty, not shared).</summary>
    static void SvakiSvojProtokol(params string[] jibovi)
    {
        var protokoli = jibovi.Select(j => Db.Query("SELECT protokol FROM preduzece WHERE JIB=@p0", j).Rows[0][0] as string).ToList();
        Assert.All(protokoli, p => Assert.False(string.IsNullOrEmpty(p)));
        Assert.Equal(jibovi.Length, protokoli.Distinct().Count());
    }

    [Fact]
    public void NastavakUnosa_ProtokolIzFajla_OtvaraKreiranjeIzvjestaja()
    {
        const string protokol = "4610190123121";
        Db.Exec("INSERT INTO preduzece (JIB, naziv, opstina_sif_opstine, velicina, vrste_posla_sifra, vrste_posla_godina, vrste_posla_period, korisnici_sifra, status_unosa, status_kontrole, protokol, novoosnovano, mirovanje, stanje_na_dan, datum_pocetka_izv_perioda, datum)" +
            " VALUES ('4400046101094', 'Nastavak Test', '002', 0, '901', '202312', 'Godisnji', @p1, 2, 2, @p0, 'NE', 'NE', '2023-12-31', '2023-01-01', NOW())", protokol, Korisnik);
        string dir = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "/VELMEVAN_finansijskiIzvestaji";
        string fajl = dir + "/protokol.txt";
        Directory.CreateDirectory(dir);
        string staro = File.Exists(fajl) ? File.ReadAllText(fajl) : null;
        File.WriteAllText(fajl, "'" + protokol + "'");
        string otvoren = null;
        bool izabran = false;
        try
        {
            Ui.Run(() =>
            {
                var f = Prijava();
                Ui.NaFormu = d =>
                {
                    if (d is frm_spisakP && d.Visible && !izabran)
                    {
                        izabran = true;
                        d.BeginInvoke((Action)(() => Ui.Ctl<Button>(d, "btn_nastavi").PerformClick()));
                    }
                    if (d.GetType().Name == "frmKreiranjeIzvestaja" && d.Visible)
                    {
                        otvoren = d.Controls.Find("lblObveznik", true).Select(c => c.Text).FirstOrDefault();
                        d.Close();
                    }
                };
                Ui.Ctl<Button>(f, "btnNastavi").PerformClick();
                Ui.Ctl<TextBox>(f, "txt_jib").Text = "4400046101011";
                Assert.Equal("Preduzece 4400046101011", Ui.Ctl<TextBox>(f, "txt_nazivPreduzeca").Text);
                f.Close();
            });
        }
        finally
        {
            if (staro == null) File.Delete(fajl); else File.WriteAllText(fajl, staro);
            File.Delete(dir + "/" + protokol + ".txt"); // written by frmKreiranjeIzvestaja
        }
        Assert.True(otvoren != null, string.Join(" | ", Ui.Poruke));
        Assert.StartsWith("oznaka: " + protokol, otvoren);
    }

    [Fact]
    public void PretragaOProgramuGreskaIzlaz_SaOdjavom()
    {
        bool oProgramu = false;
        Ui.Run(() =>
        {
            var f = Prijava();
            Ui.NaFormu = d => { if (d is frmAbout && d.Visible) { oProgramu = true; d.Close(); } };
            Ui.Ctl<Button>(f, "bt_pretraga").PerformClick();
            Assert.Equal("002", f.OpstinaPretraga);
            Ui.Ctl<ToolStripMenuItem>(f, "oProgramuToolStripMenuItem").PerformClick();
            Ui.Ctl<ToolStripMenuItem>(f, "provjeraF1ToolStripMenuItem").PerformClick();
            Ui.Ctl<ToolStripMenuItem>(f, "iZLAZToolStripMenuItem1").PerformClick();
        });
        Assert.True(oProgramu);
        Assert.Contains("Greška prilikom komunikacije sa bazom!", Ui.Poruke);
        Assert.NotEmpty(Db.Query("SELECT * FROM greske WHERE idKorisnika=@p0", Korisnik).Rows);
        Assert.Contains("Da li ste sigurni da želite da izađete?", Ui.Poruke);
        Assert.Equal("NE", Db.Query("SELECT prijavljen FROM korisnici WHERE ID=@p0", Korisnik).Rows[0][0]);
    }

    static void PrijaviSe(LoginForma login, string lozinka)
    {
        Ui.Ctl<TextBox>(login, "txtKorisnik").Text = Korisnik.ToString();
        Ui.Ctl<TextBox>(login, "txtLozinka").Text = lozinka;
        Ui.Ctl<Button>(login, "btnPrijava").PerformClick();
    }

    /// <summary>Logs in as the test user; the login opens the entry form.</summary>
    static frm_unos_izvjestaja_stecaj Prijava()
    {
        var login = new LoginForma();
        login.Show();
        PrijaviSe(login, Lozinka);
        return Application.OpenForms.OfType<frm_unos_izvjestaja_stecaj>().Single();
    }

    /// <summary>Fills the entry form as an operator would for a company in the register.</summary>
    static void Popuni(frm_unos_izvjestaja_stecaj f, string jib)
    {
        Ui.Ctl<TextBox>(f, "txt_jib").Text = jib;
        Ui.Pump(() => Ui.Ctl<RadioButton>(f, "rb_preduzeca").Enabled);
        Ui.Ctl<TextBox>(f, "txt_vecinskiV").Text = "Vlasnik Test";
        Ui.Ctl<ComboBox>(f, "cmbVelicina").Text = "2 - VELIKO";
        Ui.Ctl<ComboBox>(f, "cmbVlasnistvo").Text = "Privatno";
        Ui.Ctl<ComboBox>(f, "cmbOkviriFP").Text = "MSFI";
        Ui.Ctl<ComboBox>(f, "cmbStatusmaPromjena").SelectedValue = "0 - Bez statusne promjene";
        Ui.Ctl<MaskedTextBox>(f, "txt_pocetakIzvPer1").Text = "0101" + God;
        Ui.Ctl<MaskedTextBox>(f, "txt_stanjeNaDan").Text = "3112" + (God - 1);
        Ui.Ctl<MaskedTextBox>(f, "txt_datumZaprimanja1").Text = "1001" + God;
        Ui.Ctl<RadioButton>(f, "rb_godisnji").Checked = true;
        Ui.Ctl<TextBox>(f, "txt_ovlastenoL").Text = "Marko Markovic";
        Ui.Ctl<ComboBox>(f, "cmbAngazovanjeOL").Text = "Zaposlen";
        Ui.Ctl<MaskedTextBox>(f, "txt_LicencaOL").Text = "SRT1234" + ((God - 1) % 100).ToString("00");
        Ui.Ctl<CheckedListBox>(f, "chkStatus").SetItemChecked(1, true);
    }

    static List<string> Stavke(ComboBox c)
    {
        return c.Items.Cast<object>().Select(c.GetItemText).ToList();
    }
}

/// <summary>
/// Runs a test's forms on their own UI thread and answers what they show modally: message boxes
/// are recorded and confirmed (Yes/OK); other forms go to NaFormu.
/// </summary>
static class Ui
{
    public static List<string> Poruke = new List<string>();
    public static Action<Form> NaFormu;

    public static void Run(Action test)
    {
        Poruke = new List<string>();
        NaFormu = null;
        Exception greska = null;
        var t = new Thread(() =>
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate { Odgovori(); };
            timer.Start();
            try { test(); }
            catch (Exception e) { greska = e; }
            finally
            {
                timer.Stop();
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            }
        });
        t.SetApartmentState(ApartmentState.STA);
        t.Start();
        Assert.True(t.Join(TimeSpan.FromMinutes(1)), "UI test timed out");
        if (greska != null) throw new Exception("UI test failed", greska is TargetInvocationException ? greska.InnerException : greska);
    }

    static void Odgovori()
    {
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
        {
            if (f.GetType().Name == "MessageBoxForm")
            {
                if (!f.Visible || f.DialogResult != DialogResult.None) continue;
                var tekst = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Poruke.Add((string)tekst.GetValue(f));
                bool daNe = f.Controls.OfType<Button>().Any(b => b.Text == "Yes");
                f.DialogResult = daNe ? DialogResult.Yes : DialogResult.OK;
            }
            else
            {
                NaFormu?.Invoke(f);
            }
        }
    }

    /// <summary>Lets the form's timers run until the condition holds (at most 10 s).</summary>
    public static void Pump(Func<bool> gotovo)
    {
        var kraj = DateTime.Now.AddSeconds(10);
        while (!gotovo() && DateTime.Now < kraj)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    /// <summary>
    /// Answers the modal windows the action opens, in order, and returns their texts. A message box
    /// gets a DialogResult name; any other window is handed to the next Action&lt;Form&gt;.
    /// </summary>
    public static List<string> Dijalozi(Action radnja, params object[] odgovori)
    {
        var tekstovi = new List<string>();
        var red = new Queue<object>(odgovori);
        var tajmer = new System.Windows.Forms.Timer { Interval = 100 };
        tajmer.Tick += (s, e) =>
        {
            Form d = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal && x.Tag as string != "odgovoreno");
            if (d == null) return;
            d.Tag = "odgovoreno";
            // an unexpected window is closed and fails the test below instead of hanging it
            object odgovor = red.Count > 0 ? red.Dequeue() : "Cancel";
            FieldInfo poruka = d.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            tekstovi.Add(poruka != null ? (string)poruka.GetValue(d) : d.Text);
            if (odgovor is string ime)
                d.DialogResult = (DialogResult)Enum.Parse(typeof(DialogResult), ime);
            else
                d.BeginInvoke((Action<Form>)odgovor, d);
        };
        tajmer.Start();
        try { radnja(); }
        finally { tajmer.Dispose(); }
        Assert.Empty(red);
        Assert.Equal(odgovori.Length, tekstovi.Count);
        return tekstovi;
    }

    public static T Ctl<T>(object forma, string ime)
    {
        return (T)forma.GetType().GetField(ime, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(forma);
    }
}
