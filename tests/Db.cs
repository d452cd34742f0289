using System.Collections.Generic;
using System.Data;
using FinansijskiIzvestaji.Logika;
using MySql.Data.MySqlClient;
using Xunit;

// The tests share one database and the forms' static state: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Test data in the test database, through the program's one connection setting.</summary>
static class Db
{
    /// <summary>Runs the statements; @p0, @p1, ... take the values.</summary>
    public static void Exec(string sql, params object[] values)
    {
        using (var c = new MySqlConnection(Postavke.ConnectionString))
        {
            c.Open();
            var cmd = new MySqlCommand(sql, c);
            for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
            cmd.ExecuteNonQuery();
        }
    }

    public static DataTable Query(string sql, params object[] values)
    {
        using (var c = new MySqlConnection(Postavke.ConnectionString))
        {
            var cmd = new MySqlCommand(sql, c);
            for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
            var t = new DataTable();
            new MySqlDataAdapter(cmd).Fill(t);
            return t;
        }
    }
}
