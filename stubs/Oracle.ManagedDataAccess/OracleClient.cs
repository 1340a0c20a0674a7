// Stand-in for Oracle's managed client (Oracle.ManagedDataAccess.Client), which can't be had here.
// It keeps only the members Rfid.Database.Oracle.OracleDbExecuter calls and forwards them to a
// local PostgreSQL through Npgsql: the connect descriptor's HOST, PORT and SID or SERVICE_NAME
// name the server and database, the Oracle SQL is rewritten by OracleSql, stored procedures run
// as CALL with named arguments, and numeric columns come back as decimal, as Oracle's NUMBER
// does. Every error surfaces as OracleException.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using Npgsql;

namespace Oracle.ManagedDataAccess.Client
{
    public class OracleException : Exception
    {
        public OracleException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    public sealed class OracleConnection : IDisposable
    {
        internal readonly NpgsqlConnection Connection;

        public OracleConnection(string connectionString)
        {
            Connection = new NpgsqlConnection(ToNpgsql(connectionString));
        }

        private static string ToNpgsql(string connectionString)
        {
            NpgsqlConnectionStringBuilder builder = new NpgsqlConnectionStringBuilder();
            builder.Host = Match(connectionString, @"\(HOST=([^)]*)\)");
            builder.Port = int.Parse(Match(connectionString, @"\(PORT=([^)]*)\)"));
            builder.Database = Match(connectionString, @"\((?:SID|SERVICE_NAME)=([^)]*)\)");
            builder.Username = Match(connectionString, @"User Id=([^;]*)");
            builder.Password = Match(connectionString, @"Password=([^;]*)");
            // The timeout is fixed at five seconds whatever the string says; ODP.NET reads
            // Connection Timeout from it and defaults to 15.
            builder.Timeout = 5;
            return builder.ConnectionString;
        }

        private static string Match(string text, string pattern)
        {
            return Regex.Match(text, pattern, RegexOptions.IgnoreCase).Groups[1].Value;
        }

        public void Open()
        {
            try
            {
                // Opening an already open connection does nothing in this stub, unlike ODP.NET,
                // which throws InvalidOperationException.
                if (Connection.State != ConnectionState.Open)
                {
                    Connection.Open();
                }
            }
            catch (Exception err)
            {
                throw new OracleException(err.Message, err);
            }
        }

        public void Dispose()
        {
            Connection.Dispose();
        }
    }

    public sealed class OracleParameter
    {
        public readonly string ParameterName;
        public readonly object Value;

        public OracleParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }
    }

    public sealed class OracleParameterCollection : List<OracleParameter>
    {
    }

    public sealed class OracleCommand : IDisposable
    {
        private readonly string commandText;
        private readonly OracleConnection connection;
        private readonly OracleParameterCollection parameters = new OracleParameterCollection();

        public CommandType CommandType { get; set; }

        public OracleParameterCollection Parameters
        {
            get { return parameters; }
        }

        public OracleCommand(string commandText, OracleConnection connection)
        {
            this.commandText = commandText;
            this.connection = connection;
            CommandType = CommandType.Text;
        }

        public int ExecuteNonQuery()
        {
            return Run(cmd => cmd.ExecuteNonQuery());
        }

        internal T Run<T>(Func<NpgsqlCommand, T> action)
        {
            connection.Open();
            try
            {
                using (NpgsqlCommand cmd = new NpgsqlCommand(OracleSql.Rewrite(commandText), connection.Connection))
                {
                    List<string> arguments = new List<string>();
                    for (int i = 0; i < parameters.Count; i++)
                    {
                        arguments.Add(parameters[i].ParameterName + " => @p" + i);
                        cmd.Parameters.AddWithValue("p" + i, parameters[i].Value ?? DBNull.Value);
                    }
                    if (CommandType == CommandType.StoredProcedure)
                    {
                        cmd.CommandText = "CALL " + commandText + "(" + string.Join(", ", arguments) + ")";
                    }
                    return action(cmd);
                }
            }
            catch (Exception err)
            {
                throw new OracleException(err.Message, err);
            }
        }

        /// <summary>
        /// Empty in this stub; the real command releases its resources here.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public sealed class OracleDataAdapter
    {
        private readonly OracleCommand command;

        public OracleDataAdapter(OracleCommand command)
        {
            this.command = command;
        }

        /// <summary>
        /// This stub adds a column for every field without looking at the table's existing columns
        /// and leaves the connection open. The real adapter maps onto existing columns and closes a
        /// connection it opened itself.
        /// </summary>
        public int Fill(DataTable table)
        {
            return command.Run(cmd =>
            {
                using (NpgsqlDataReader reader = cmd.ExecuteReader())
                {
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        Type type = reader.GetFieldType(i);
                        bool number = type == typeof(short) || type == typeof(int) || type == typeof(long) || type == typeof(double) || type == typeof(float);
                        table.Columns.Add(reader.GetName(i), number ? typeof(decimal) : type);
                    }
                    object[] values = new object[reader.FieldCount];
                    int count = 0;
                    while (reader.Read())
                    {
                        reader.GetValues(values);
                        table.Rows.Add(values);
                        count++;
                    }
                    return count;
                }
            });
        }
    }
}
