namespace FinansijskiIzvestaji.Logika
{
    /// <summary>
    /// Funkcije koje se registruju u evaluatoru izraza; izrazi kontrola ih za sada ne pozivaju.
    /// </summary>
    public class EvalFunctions
    {
    }
}
