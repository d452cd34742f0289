/*
 * Adds to the form a fixed MySQL connection string, a data adapter and a nested helper that
 * returns one randomly chosen character of a string.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Data.OleDb;
using Microsoft.Office.Interop.Excel;
using FinansijskiIzvestaji.Obrada;
using Velmevan.Classes;
using Excel = Microsoft.Office.Interop.Excel;

namespace Velmevan
{
    public partial class frm_unos_izvjestaja_stecaj1 : Form
    {
        string connStr = "host=203.0.113.10;Connect Timeout=300000;user=db_user;password=DB_PASSWORD;database=fi_knjigovodje;";
        MySqlDataAdapter da = new MySqlDataAdapter();

        private sealed class RandomCharPicker
        {
            public Random random;

            /// <summary>
            /// random must be assigned before the first call. For "abc" the index is 0, 1 or 2. For
            /// an empty string, Next(0) returns 0 and s[0] throws IndexOutOfRangeException.
            /// </summary>
            public char PickChar(string s)
            {
                return s[random.Next(s.Length)];
            }
        }
    }
}
