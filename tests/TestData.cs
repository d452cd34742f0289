/*
 * Shared seeding helpers. A module initializer loads test_data.sql once, when the test assembly
 * loads. Obveznik writes a filer and its report rows, and Izvestaj loads that filer back through
 * the entry-form controller.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using FinansijskiIzvestaji.Logika.Controllers;
using FinansijskiIzvestaji.Logika.ModelADO;
using Xunit;

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Declaring this attribute in System.Runtime.CompilerServices lets the compiler honour
    /// [ModuleInitializer] on a framework that does not ship it, since the compiler matches the
    /// attribute by name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    sealed class ModuleInitializerAttribute : Attribute { }
}

static class TestData
{
    [ModuleInitializer]
    internal static void Ucitaj()
    {
        // The script is read from the test output folder, so test_data.sql must be copied there.
        Db.Exec(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "test_data.sql")));
    }

    /// <summary>A filer of the test business type 901 with its report rows (aop, kol_1).</summary>
    public static void Obveznik(string protokol, int statusUnosa, params object[] aopVrednosti)
    {
        // Earlier rows for the protocol are removed from all three tables first, so a test can be
        // rerun and an old lock does not linger.
        Db.Exec("DELETE FROM preduzece WHERE protokol=@p0; DELETE FROM gd_izvjestaj WHERE protokol=@p0; DELETE FROM zakljucani_izvestaji WHERE protokol=@p0;" +
            "INSERT INTO preduzece (JIB, naziv, opstina_sif_opstine, velicina, vrste_posla_sifra, vrste_posla_godina, vrste_posla_period, status_unosa, status_kontrole, protokol, novoosnovano, mirovanje, stanje_na_dan, datum_pocetka_izv_perioda, datum)" +
            " VALUES ('4400000000001', @p1, '011', 0, '901', '202312', 'Godisnji', @p2, 3, @p0, 'DA', 'NE', '2023-12-31', '2023-01-01', NOW())",
            protokol, "Test " + protokol, statusUnosa);
        // Arguments come in pairs of aop code and kol_1 value: ("001", 100.0, "002", 50.0) writes
        // two rows. An odd count fails on the missing value.
        for (int i = 0; i < aopVrednosti.Length; i += 2)
            Db.Exec("INSERT INTO gd_izvjestaj (aop_id_aop, id_izvjestaja, protokol, preduzece_JIB, kol_1) VALUES (@p0, 1, @p1, '4400000000001', @p2)",
                aopVrednosti[i], protokol, aopVrednosti[i + 1]);
    }

    /// <summary>The filer's report loaded as the entry form loads it (UnosIzvestajaAplicationLogicControler).</summary>
    public static FinIzvestaj Izvestaj(string protokol)
    {
        // The static parameters must be set up before any report is loaded by protocol.
        Assert.Equal(100, UnosIzvestajaAplicationLogicControler.InicijalizujStatickeParametreZaPopunjavanjeObrazaca());
        FinIzvestaj fi = new FinIzvestaj();
        fi.obveznik.protokol = protokol;
        Assert.Equal(0x7e, UnosIzvestajaAplicationLogicControler.InicijalizujIzvestajZaUnosPoProtokolu(fi));
        return fi;
    }
}
