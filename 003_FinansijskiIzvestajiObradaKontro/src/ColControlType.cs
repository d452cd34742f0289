namespace FinansijskiIzvestaji.Obrada.Kontrola
{
    /// <summary>
    /// Kind of a report column as coded in vrste_posla.defKolonaIzvestaja (db_colControls);
    /// the values are those of FinIzvestaj.c_*.
    /// </summary>
    public enum ColControlType
    {
        /// <summary>Column into which an amount is entered (FinIzvestaj.c_zavisna).</summary>
        InputDecimal = FinansijskiIzvestaji.Logika.ModelADO.FinIzvestaj.c_zavisna
    }
}
