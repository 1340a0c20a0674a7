/*
 * Base for database executers: each one keeps the DatabaseConfig it is constructed with and must
 * implement running a query into a DataTable and running non-queries that report success as a
 * bool.
 */
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;

namespace Rfid.Database
{
    public abstract class AbstractExecuter
    {
        protected DatabaseConfig connectionConfig;

        public AbstractExecuter(DatabaseConfig config)
        {
            this.connectionConfig = config;
        }

        //Abstract method for execute result a query
        public abstract DataTable ExecuteQuery(string query, CommandType commandType);
        public abstract bool ExecuteNonQuery(string query, CommandType commandType);
        /// <summary>
        /// This overload takes SqlClient parameter objects, so callers must build SqlParameter
        /// values to use it.
        /// </summary>
        public abstract bool ExecuteNonQuery(string query, CommandType commandType, SqlParameter[] parameters);
    }
}
