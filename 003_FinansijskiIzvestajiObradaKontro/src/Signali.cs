namespace FinansijskiIzvestaji.Kontrola
{
    /// <summary>
    /// Result of one control run as the Win*Kontrola views read it: OpstaKontrola returns 4000 when
    /// the report satisfies the control.
    /// </summary>
    public enum Signali
    {
        zadovoljilaKontrolu = 4000
    }
}

namespace FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win
{
    /// <summary>
    /// Signals that Kontrola returns. Kontrola._StanjeOperacije accepts only 4000 (satisfied) and
    /// 4001 (not satisfied): a control that does not exist for the report or its part, or a dormant
    /// report without AOPs, is satisfied; a failed control, a dormant report with AOPs or an empty
    /// report is not. OperacijaUiTransakcija is the failure of the run itself.
    /// </summary>
    public enum SignaliGreske
    {
        NemaLogickeKontrole = 4000,
        NemaKontoleBilansa = 4000,
        NemaAopZaKontoleDeoFi = 4000,
        NemaRacunskeKontroleZaDeoFi = 4000,
        IzvestajImaStanjeMirovanjaBezAop = 4000,
        NijeZadovoljenaLogickaKontrola = 4001,
        IzvestajImaStanjeMirovanjaSaAop = 4001,
        IzvestajNema_OznakuMirovanjaSaAop = 4001,
        OperacijaUiTransakcija = 4099
    }
}
