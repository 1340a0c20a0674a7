using System;
using System.Data;
using System.Data.SqlClient;
using OraClient = Oracle.ManagedDataAccess.Client;

namespace Rfid.Database.Oracle
{
    /// <summary>
    /// Runs queries, statements and stored procedures on the Oracle server of the setting. Each
    /// call opens and closes its own connection.
    /// </summary>
    public class OracleDbExecuter : AbstractExecuter
    {
        public OracleDbExecuter(DatabaseConfig config)
            : base(config)
        {
        }

        private string ConnectionString
        {
            get { return ((OracleDatabaseConfig)connectionConfig).ConnectionString; }
        }

        public override DataTable ExecuteQuery(string query, CommandType commandType)
        {
            try
            {
                using (OraClient.OracleConnection conn = new OraClient.OracleConnection(ConnectionString))
                using (OraClient.OracleCommand cmd = new OraClient.OracleCommand(query, conn))
                {
                    cmd.CommandType = commandType;
                    DataTable table = new DataTable();
                    new OraClient.OracleDataAdapter(cmd).Fill(table);
                    return table;
                }
            }
            catch (OraClient.OracleException err)
            {
                throw new OracleException(err.Message, err);
            }
        }

        public override bool ExecuteNonQuery(string query, CommandType commandType)
        {
            return ExecuteNonQuery(query, commandType, new SqlParameter[0]);
        }

        public override bool ExecuteNonQuery(string query, CommandType commandType, SqlParameter[] parameters)
        {
            try
            {
                using (OraClient.OracleConnection conn = new OraClient.OracleConnection(ConnectionString))
                using (OraClient.OracleCommand cmd = new OraClient.OracleCommand(query, conn))
                {
                    cmd.CommandType = commandType;
                    foreach (SqlParameter param in parameters)
                    {
                        cmd.Parameters.Add(new OraClient.OracleParameter(param.ParameterName, param.Value));
                    }
                    conn.Open();
                    cmd.ExecuteNonQuery();
                    return true;
                }
            }
            catch (OraClient.OracleException err)
            {
                throw new OracleException(err.Message, err);
            }
        }
    }
}
