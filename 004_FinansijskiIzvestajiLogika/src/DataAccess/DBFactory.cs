using System.Data.Common;
using MySql.Data.MySqlClient;

namespace DataAccess.ADO.DBFactory
{
    /// <summary>
    /// Provider names as the callers spell them. All the SQL of the program is MySQL's, so every
    /// value but OleDb reaches MySQL.
    /// </summary>
    public enum DataProviderType { SqlServer, SQLServer, MySql, MYSQL, OleDb }

    /// <summary>
    /// Creates the provider factory for a DataProviderType. The controllers reach it as
    /// DBFactory.DataProviderType and DBFactory.CreateDBFactory through a project-wide alias.
    /// </summary>
    public class DBFactory
    {
        /// <summary>
        /// The provider type as the controllers name it; converts to and from the namespace-level enum.
        /// </summary>
        public struct DataProviderType
        {
            private global::DataAccess.ADO.DBFactory.DataProviderType tip;

            public static readonly DataProviderType SqlServer = global::DataAccess.ADO.DBFactory.DataProviderType.SqlServer;
            public static readonly DataProviderType SQLServer = global::DataAccess.ADO.DBFactory.DataProviderType.SQLServer;
            public static readonly DataProviderType MySql = global::DataAccess.ADO.DBFactory.DataProviderType.MySql;
            public static readonly DataProviderType MYSQL = global::DataAccess.ADO.DBFactory.DataProviderType.MYSQL;
            public static readonly DataProviderType OleDb = global::DataAccess.ADO.DBFactory.DataProviderType.OleDb;

            public static implicit operator DataProviderType(global::DataAccess.ADO.DBFactory.DataProviderType t)
            {
                return new DataProviderType { tip = t };
            }
            public static implicit operator global::DataAccess.ADO.DBFactory.DataProviderType(DataProviderType t)
            {
                return t.tip;
            }
        }

        public static DbProviderFactory CreateDBFactory(global::DataAccess.ADO.DBFactory.DataProviderType dataProvider)
        {
            if (dataProvider == global::DataAccess.ADO.DBFactory.DataProviderType.OleDb)
                return System.Data.OleDb.OleDbFactory.Instance;
            return MySqlClientFactory.Instance;
        }
    }
}
