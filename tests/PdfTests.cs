/*
 * Builds a report with one bank account and, optionally, an accountant, and writes it to PDF with
 * FinansijskiIzvestajPdf. The text is then extracted with pdftotext and checked for the filer,
 * accountant and section names. Output goes to the temp folder, and each file is deleted before it
 * is written so an old file cannot pass the check.
 */
using System.Diagnostics;
using System.IO;
using FinansijskiIzvestaji.Logika.Controllers;
using FinansijskiIzvestaji.Logika.ModelADO;
using FinansijskiIzvestaji.Logika.pdf;
using Xunit;

/// <summary>
/// 004 pdf/: the report loaded as 003 loads it, written by FinansijskiIzvestajPdf, read back with
/// pdftotext (poppler-utils).
/// </summary>
public class PdfTests
{
    static FinIzvestaj Izvestaj(string protokol, bool saKnjigovodjom)
    {
        // Also clears knjigovodja and ziro_racuni for the protocol, so a rerun does not add a
        // second accountant or account.
        TestData.Obveznik(protokol, 2, "001", 1500.5, "002", 200.25, "003", 1700.75);
        Db.Exec("DELETE FROM knjigovodja WHERE protokol=@p0; DELETE FROM ziro_racuni WHERE protokol=@p0;" +
            "INSERT INTO ziro_racuni (protokol, racun, oznaka) VALUES (@p0, '555-0000000001-11', 'A')", protokol);
        if (saKnjigovodjom)
            Db.Exec("INSERT INTO knjigovodja (protokol, sertifikat, ime_prezime, jib, preduzece) VALUES (@p0, 'S-77', 'Mira Test', '4400000000099', 'Biro Knjiga d.o.o.')", protokol);
        FinIzvestaj fi = TestData.Izvestaj(protokol);
        // Loads the aop scheme for the filer's business type, year and period, which the PDF
        // writers read their rows from. The test expects status 0x88.
        fi.aopi = new Aop(fi.obveznik.sifraVrstePosla, fi.obveznik.godina, fi.obveznik.period);
        Assert.Equal(0x88, UnosIzvestajaAplicationLogicControler.VratiSemuAopa(fi.aopi));
        return fi;
    }

    static string Tekst(string pdf)
    {
        // The trailing "-" sends the text to standard output, and the quotes keep a temp path that
        // contains spaces as one argument.
        Process p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
        // Output is read before WaitForExit, because waiting first could block once the pipe
        // buffer fills.
        string tekst = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        return tekst;
    }

    [Fact]
    public void Obrazac_i_izvestaj_nose_naziv_obveznika()
    {
        FinIzvestaj fi = Izvestaj("T3-PDF", true);
        string obrazac = Path.Combine(Path.GetTempPath(), "T3-PDF.pdf"), izvestaj = Path.Combine(Path.GetTempPath(), "T3-PDF_G.pdf");
        File.Delete(obrazac); File.Delete(izvestaj);

        // The form writer's result goes through PrikazGreske, which must return true.
        Assert.True(FinansijskiIzvestajPdf.PrikazGreske(new FinansijskiIzvestajPdf(fi, obrazac).FinansijskiIzvestajObveznikCreatePdf()));
        string tekst = Tekst(obrazac);
        Assert.Contains("Test T3-PDF", tekst);
        Assert.Contains("Biro Knjiga d.o.o.", tekst);
        Assert.Contains("Ukupna aktiva", tekst);

        // The second layout is passed an empty string and is expected to return 0x8c.
        Assert.Equal(0x8c, new FinansijskiIzvestajPdf(fi, izvestaj).FinansijskiIzvestajVelmevanCreatePdf(""));
        tekst = Tekst(izvestaj);
        Assert.Contains("GODIŠNJI FINANSIJSKI IZVJEŠTAJ", tekst);
        Assert.Contains("Naziv obveznika: Test T3-PDF", tekst);
    }

    [Fact]
    public void Bez_knjigovodje_obrazac_se_upisuje()
    {
        FinIzvestaj fi = Izvestaj("T3-PDF-BK", false);
        string obrazac = Path.Combine(Path.GetTempPath(), "T3-PDF-BK.pdf");
        File.Delete(obrazac);

        // Without a knjigovodja row the form is still written, with the same 0x8c result.
        Assert.Equal(0x8c, new FinansijskiIzvestajPdf(fi, obrazac).FinansijskiIzvestajObveznikCreatePdf());
        Assert.Contains("Test T3-PDF-BK", Tekst(obrazac));
    }
}
