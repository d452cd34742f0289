/*
 * Executes a domain object's SQL on a connection given from outside, copying the object's
 * name/value rows into command parameters. Select fills the object's result table and keeps the
 * adapter on it; InsertUpdateDelete stores the affected row count. Both methods record a failure
 * on the error stack instead of throwing.
 */
using System;
using System.Data;
using System.Data.Common;

namespace DataAccess.ADO.DataBroker
{
    /// <summary>
    /// Runs a domain object's command on the connection of the running system operation.
    /// Select gives 18 (ok) or 19 (failed); InsertUpdateDelete gives 20 (ok) or 21 (failed).
    /// MySQL runs the commands in the connection's open transaction.
    /// </summary>
    public class DBBroker
    {
        private DbProviderFactory factory;
        /// <summary>
        /// The broker never opens or closes this connection; the caller owns it.
        /// </summary>
        private DbConnection connection;

        public DBBroker(DbProviderFactory factory, DbConnection connection)
        {
            this.factory = factory;
            this.connection = connection;
        }

        private DbCommand PripremiKomandu(GeneralDomainObject gdo)
        {
            DbCommand cmd = factory.CreateCommand();
            cmd.Connection = connection;
            cmd.CommandText = gdo.commandText;
            if (gdo.commandParamNamesAndValuesTable != null)
                foreach (DataRow r in gdo.commandParamNamesAndValuesTable.Rows)
                {
                    DbParameter p = cmd.CreateParameter();
                    // Names arrive already prefixed with "@" by
                    // addRowCommandParamNamesAndValuesTable.
                    p.ParameterName = (string)r["name"];
                    p.Value = r["value"];
                    cmd.Parameters.Add(p);
                }
            return cmd;
        }

        public int Select(GeneralDomainObject gdo)
        {
            try
            {
                DbDataAdapter adapter = factory.CreateDataAdapter();
                adapter.SelectCommand = PripremiKomandu(gdo);
                // The adapter is kept on the object to save its edits later.
                DbCommandBuilder builder = factory.CreateCommandBuilder();
                builder.DataAdapter = adapter;
                DataTable table = new DataTable();
                adapter.Fill(table);
                // The adapter and table are assigned only after Fill succeeds, so on failure the
                // object keeps whatever results it had before.
                gdo.dataAdapter = adapter;
                gdo.dbResultTable = table;
                return 18;
            }
            catch (Exception ex)
            {
                GeneralErrorHandler.OperationErrorStack.AddException("DBBroker.Select()", ex);
                return 19;
            }
        }

        public int InsertUpdateDelete(GeneralDomainObject gdo)
        {
            try
            {
                // ExecuteNonQuery needs the connection to be open already; on failure
                // afectedRowsCount keeps its earlier value.
                gdo.afectedRowsCount = PripremiKomandu(gdo).ExecuteNonQuery();
                return 20;
            }
            catch (Exception ex)
            {
                GeneralErrorHandler.OperationErrorStack.AddException("DBBroker.InsertUpdateDelete()", ex);
                return 21;
            }
        }
    }
}
