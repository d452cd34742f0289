using System.Data;
using System.Data.Common;

namespace DataAccess.ADO
{
    /// <summary>
    /// Base of the model classes: the command a system operation prepares for the broker, its
    /// parameters, and what the broker gives back.
    /// </summary>
    public class GeneralDomainObject
    {
        public string commandText { get; set; }
        public DataTable commandParamNamesAndValuesTable { get; private set; }
        public DataTable dbResultTable { get; set; }
        public DbDataAdapter dataAdapter { get; set; }
        public DbProviderFactory dbFactory { get; set; }
        public string connectionString { get; set; }
        public int afectedRowsCount { get; set; }

        public GeneralDomainObject()
        {
        }

        public void createCommandParamNamesAndvaluesTable()
        {
            commandParamNamesAndValuesTable = new DataTable();
            commandParamNamesAndValuesTable.Columns.Add("name", typeof(string));
            commandParamNamesAndValuesTable.Columns.Add("value", typeof(object));
        }

        public void addRowCommandParamNamesAndValuesTable(string name, object value)
        {
            commandParamNamesAndValuesTable.Rows.Add(name.StartsWith("@") ? name : "@" + name, value);
        }
    }
}
