using System.Configuration;

namespace FinansijskiIzvestaji.Logika
{
    /// <summary>
    /// The one connection setting of all parts: the program's .config entry "fi_knjigovodje",
    /// else the database on this machine.
    /// </summary>
    public static class Postavke
    {
        public static string ConnectionString
        {
            get
            {
                ConnectionStringSettings s = ConfigurationManager.ConnectionStrings["fi_knjigovodje"];
                return s != null ? s.ConnectionString : "Server=localhost;Database=fi_knjigovodje;User id=fi_user;Password=fi_pass;";
            }
        }
    }
}
