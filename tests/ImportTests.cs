/*
 * Checks that a tab-separated report file is imported into an entry controller. One test writes
 * the file with the controller's own export and reads it into a fresh controller for the same
 * protocol. The other writes the file by hand with an AOP code the schema lacks. Kontroler resets
 * the filer before each use and deletes its desktop save, so the imported file is the only source
 * of values. After each import the across column and the totals are checked, because they are
 * recomputed from the imported inputs.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win.Controllers;
using Xunit;

/// <summary>
/// 003 report import (frmKreiranjeIzvestaja btnImport -> frmKreiranjeIzvestajaKontrolerKI.UcitavanjeIzvestajaIzFajla):
/// schema.ini and System.Data.Odbc with the "Microsoft Text Driver", here stubs/odbc-text (install.sh).
/// </summary>
public class ImportTests
{
    /// <summary>Entry open for a filer of test type 901 with no saved rows and no local save.</summary>
    static frmKreiranjeIzvestajaKontrolerKI Kontroler(string protokol)
    {
        TestData.Obveznik(protokol, 2);
        // The control state is set to 2 after the filer is recreated, and the controller built
        // next must still allow entry, which the assert checks.
        Db.Exec("UPDATE preduzece SET status_kontrole=2 WHERE protokol=@p0", protokol);
        // The constructor loads a local save of the same protocol, so any save left from an
        // earlier run is deleted first.
        File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "VELMEVAN_finansijskiIzvestaji", protokol + ".txt"));
        var k = new frmKreiranjeIzvestajaKontrolerKI(protokol);
        Assert.True(k.dozvoljenUnos);
        return k;
    }

    /// <summary>
    /// Single fails when report 1 has no row for the AOP or more than one, so each lookup also
    /// checks that the row is there exactly once.
    /// </summary>
    static DataRow Red(frmKreiranjeIzvestajaKontrolerKI k, string aop) =>
        k.finansijskiIzvestaj.dbIzvestaj.Select("id_izvjestaja=1 AND aop_id_aop='" + aop + "'").Single();

    static string Fajl(string ime)
    {
        // The folder is fixed and is created if it is missing; a rerun overwrites a file of the
        // same name.
        string folder = Path.Combine(Path.GetTempPath(), "T7-import");
        Directory.CreateDirectory(folder);
        return Path.Combine(folder, ime);
    }

    [Fact]
    public void Uvoz_puni_izvestaj_iz_fajla_sacuvanog_lokalno()
    {
        var izvor = Kontroler("T7-IMP-1");
        Red(izvor, "001")["kol_1"] = 1500.5; Red(izvor, "001")["kol_2"] = 1200.0;
        Red(izvor, "002")["kol_1"] = 300.0;
        Red(izvor, "003")["kol_1"] = 9999.0;       // a total in the file is not read: it is recomputed
        string fajl = Fajl("T7-IMP-1.txt");
        izvor.ExportFiToCsv(fajl);

        // A second controller on the same protocol: Kontroler deleted the local save again, so its
        // values can only come from the file.
        var k = Kontroler("T7-IMP-1");
        k.UcitavanjeIzvestajaIzFajla(fajl);

        Assert.Equal(1500.5, Red(k, "001")["kol_1"]);
        Assert.Equal(1200.0, Red(k, "001")["kol_2"]);
        Assert.Equal(300.5, Red(k, "001")["kol_3"]);   // report 1: kol_3 = kol_1 - kol_2
        Assert.Equal(300.0, Red(k, "002")["kol_1"]);
        Assert.Equal(1800.5, Red(k, "003")["kol_1"]);  // 003 = 001 + 002
    }

    [Fact]
    public void Red_sa_nepostojecim_AOP_se_ne_uvozi()
    {
        var k = Kontroler("T7-IMP-2");
        string fajl = Fajl("T7-IMP-2.txt");
        // Each line is report id, AOP, kol_1, then empty columns, tab-separated and ended by CRLF;
        // the schema has no AOP 999.
        File.WriteAllText(fajl, "1\t999\t700\t\t\t\t\t\t\t\t\t\r\n1\t002\t40\t\t\t\t\t\t\t\t\t\r\n");

        k.UcitavanjeIzvestajaIzFajla(fajl);

        Assert.Empty(k.finansijskiIzvestaj.dbIzvestaj.Select("aop_id_aop='999'"));
        // The table still holds only the three schema rows 001, 002 and 003, so the unknown line
        // added no row.
        Assert.Equal(3, k.finansijskiIzvestaj.dbIzvestaj.Rows.Count);
        Assert.Equal(40.0, Red(k, "002")["kol_1"]);
        // 001 stays empty, so 003 comes from 002 alone: 0 + 40 = 40.
        Assert.Equal(40.0, Red(k, "003")["kol_1"]);
    }
}
