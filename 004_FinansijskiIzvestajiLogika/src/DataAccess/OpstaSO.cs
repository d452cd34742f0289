/*
 * Gives every system operation one pattern: the subclass's izvrsenjeSO runs against a fresh
 * DBBroker on an open connection inside one transaction. The transaction is committed only when
 * izvrsenjeSO returns 1 and is rolled back otherwise. The value handed back is the signal field
 * the subclass sets, not izvrsenjeSO's return value. The exception is the fixed 11, returned when
 * the connection or the transaction cannot be started.
 */
using System;
using System.Data.Common;
using DataAccess.ADO.DataBroker;

namespace DataAccess.ADO
{
    /// <summary>
    /// Base of the system operations: opens the connection, runs izvrsenjeSO in one transaction
    /// and returns the last signal. 11 means that no connection could be opened.
    /// </summary>
    public abstract class OpstaSO
    {
        public const int signaliOpstiUspesnoOkoncaniCiklus = 1;
        public const int signaliOpstiNeuspesnoOkoncaniCiklus = 0;
        public const int signaliOpstiUspesnoIzvrsenUpit = 20;
        public const int signaliOpstiNeuspesnoIzvrsenUpit = 21;
        public const int signaliOpstiDBBRInsertUpdateDeleteGreska = 22;
        public const int soZavrsiIspravkuDBBRPunjenjeUpitaGreska = 301;
        public const int soOtkljucajIzvestajDBBRPunjenjeUpitaGreska = 303;

        protected int signal;
        protected DBBroker DBBR;

        protected abstract int izvrsenjeSO();
        public abstract bool stanjeOperacije(int signal);

        public int opsteIzvrsenjeSO(DBFactory.DataProviderType dataProvider, string connectionString)
        {
            return opsteIzvrsenjeSO1(connectionString, DBFactory.DBFactory.CreateDBFactory(dataProvider));
        }

        public int opsteIzvrsenjeSO1(string connectionString, DbProviderFactory factory)
        {
            DbConnection connection = factory.CreateConnection();
            DbTransaction transaction;
            try
            {
                connection.ConnectionString = connectionString;
                connection.Open();
                transaction = connection.BeginTransaction();
            }
            catch (Exception ex)
            {
                GeneralErrorHandler.OperationErrorStack.AddException("OpstaSO.opsteIzvrsenjeSO()", ex);
                return 11;
            }
            try
            {
                DBBR = new DBBroker(factory, connection);
                // Commit depends on izvrsenjeSO's return value, so a subclass must return 1 for
                // its work to be kept, whatever it stores in signal.
                if (izvrsenjeSO() == signaliOpstiUspesnoOkoncaniCiklus)
                    transaction.Commit();
                else
                    transaction.Rollback();
            }
            catch (Exception ex)
            {
                GeneralErrorHandler.OperationErrorStack.AddException("OpstaSO.opsteIzvrsenjeSO()", ex);
                // A rollback failure is swallowed so the first exception stays the one on the
                // error stack; signal then returns whatever the operation had set before it threw.
                try { transaction.Rollback(); } catch (Exception) { }
            }
            finally
            {
                connection.Close();
            }
            return signal;
        }
    }
}
