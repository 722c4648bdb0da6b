/*
 * Base for the company connection and the add-on database connection. Both read their settings
 * from one connection string of key=value pairs and run SQL through ExecuteNonQuery.
 */
using System;
using System.Data.Common;
using System.Transactions;

namespace Fensanix.Foundation.Data.Sbo
{
    public abstract class TordeniaDbConnection : IDisposable
    {
        private readonly DbConnectionStringBuilder m_settings = new DbConnectionStringBuilder();

        protected TordeniaDbConnection(string connectionString)
        {
            m_settings.ConnectionString = connectionString;
        }

        /// <summary>
        /// Keys are the connection-string keywords, such as Server or DbUserName.
        /// </summary>
        protected string GetSetting(string key)
        {
            return (string)m_settings[key];
        }

        public abstract void Open();

        public abstract void ExecuteNonQuery(string sql);

        public abstract void Dispose();

        /// <summary>
        /// RequiresNew starts a transaction of its own even inside an existing ambient scope.
        /// </summary>
        public static TransactionScope GetNewTransactionScope()
        {
            return new TransactionScope(TransactionScopeOption.RequiresNew);
        }
    }
}
