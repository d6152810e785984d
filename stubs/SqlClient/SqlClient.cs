// Stand-in for SQL Server's client (System.Data.SqlClient). SQL Server cannot run here, so these
// plain classes take SQL Server connection strings and hand each call on to Npgsql, against the
// PostgreSQL server that stubs/start-db.sh starts. Only the members the project calls are here.
using System.Collections.Generic;
using System.Data.Common;
using Npgsql;
using NpgsqlTypes;

namespace System.Data.SqlClient
{
    public class SqlConnection : IDisposable
    {
        internal readonly NpgsqlConnection Connection;

        public SqlConnection(string connectionString)
        {
            DbConnectionStringBuilder given = new DbConnectionStringBuilder { ConnectionString = connectionString };
            NpgsqlConnectionStringBuilder pg = new NpgsqlConnectionStringBuilder();
            foreach (string key in given.Keys)
            {
                string value = given[key].ToString();
                // Only server, database, user and password keys are carried over. Any other key,
                // such as Integrated Security, is silently dropped here, whereas SqlClient would
                // use it or throw for an unsupported keyword.
                switch (key.ToLowerInvariant())
                {
                    case "data source":
                    case "server":
                        // SqlClient reads "." and "(local)" as the local default instance. Here
                        // they become localhost, and only an exact match counts, so ".\name" stays
                        // as the host unchanged.
                        pg.Host = value == "." || value.ToLowerInvariant() == "(local)" ? "localhost" : value;
                        break;
                    case "initial catalog":
                    case "database":
                        pg.Database = value;
                        break;
                    case "uid":
                    case "user id":
                        pg.Username = value;
                        break;
                    case "pwd":
                    case "password":
                        pg.Password = value;
                        break;
                }
            }
            Connection = new NpgsqlConnection(pg.ConnectionString);
        }

        public void Open()
        {
            SqlException.Run(() => { Connection.Open(); return 0; });
        }

        public SqlTransaction BeginTransaction()
        {
            return new SqlTransaction(SqlException.Run(() => Connection.BeginTransaction()));
        }

        public void Dispose()
        {
            Connection.Dispose();
        }
    }

    public class SqlParameter
    {
        private readonly string name;
        private readonly object value;

        public SqlParameter(string parameterName, object value)
        {
            this.name = parameterName;
            this.value = value;
        }

        internal NpgsqlParameter ToNpgsql()
        {
            NpgsqlParameter p = new NpgsqlParameter(name, value);
            // sent untyped, so that the server converts it to the column's type as SQL Server does
            if (value is string)
                p.NpgsqlDbType = NpgsqlDbType.Unknown;
            return p;
        }
    }

    public class SqlCommand : IDisposable
    {
        private readonly string text;
        private readonly SqlConnection connection;

        public SqlCommand(string cmdText, SqlConnection connection)
        {
            this.text = cmdText;
            this.connection = connection;
        }

        public CommandType CommandType { get; set; } = CommandType.Text;

        public List<SqlParameter> Parameters { get; } = new List<SqlParameter>();

        public SqlTransaction Transaction { get; set; }

        internal NpgsqlCommand ToNpgsql()
        {
            NpgsqlCommand cmd = new NpgsqlCommand(text, connection.Connection, Transaction?.Transaction);
            cmd.CommandType = CommandType;
            foreach (SqlParameter p in Parameters)
                cmd.Parameters.Add(p.ToNpgsql());
            return cmd;
        }

        public int ExecuteNonQuery()
        {
            return SqlException.Run(() => ToNpgsql().ExecuteNonQuery());
        }

        public object ExecuteScalar()
        {
            return SqlException.Run(() => ToNpgsql().ExecuteScalar());
        }

        public SqlDataReader ExecuteReader(CommandBehavior behavior)
        {
            return new SqlDataReader(SqlException.Run(() => ToNpgsql().ExecuteReader(behavior)));
        }

        public void Dispose()
        {
        }
    }

    public class SqlDataAdapter : IDisposable
    {
        public SqlDataAdapter(string selectCommandText, string selectConnectionString)
            : this(selectCommandText, new SqlConnection(selectConnectionString))
        {
        }

        public SqlDataAdapter(string selectCommandText, SqlConnection selectConnection)
        {
            SelectCommand = new SqlCommand(selectCommandText, selectConnection);
        }

        public SqlCommand SelectCommand { get; }

        public int Fill(DataTable dataTable)
        {
            return SqlException.Run(() => new NpgsqlDataAdapter(SelectCommand.ToNpgsql()).Fill(dataTable));
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            return SqlException.Run(() => new NpgsqlDataAdapter(SelectCommand.ToNpgsql()).Fill(dataSet, srcTable));
        }

        public void Dispose()
        {
        }
    }

    public class SqlTransaction
    {
        internal readonly NpgsqlTransaction Transaction;

        internal SqlTransaction(NpgsqlTransaction transaction)
        {
            Transaction = transaction;
        }

        public void Commit()
        {
            SqlException.Run(() => { Transaction.Commit(); return 0; });
        }

        public void Rollback()
        {
            SqlException.Run(() => { Transaction.Rollback(); return 0; });
        }
    }

    public class SqlDataReader : IDisposable
    {
        private readonly NpgsqlDataReader reader;

        internal SqlDataReader(NpgsqlDataReader reader)
        {
            this.reader = reader;
        }

        public object this[string name] => reader[name];

        public bool Read()
        {
            return SqlException.Run(() => reader.Read());
        }

        public void Close()
        {
            reader.Close();
        }

        public void Dispose()
        {
            reader.Dispose();
        }
    }

    /// <summary>
    /// Every error of the server or the connection surfaces as this, as with SQL Server.
    /// </summary>
    public class SqlException : Exception
    {
        private SqlException(NpgsqlException inner) : base(inner.Message, inner)
        {
        }

        internal static T Run<T>(Func<T> call)
        {
            try
            {
                return call();
            }
            catch (NpgsqlException e)
            {
                throw new SqlException(e);
            }
        }
    }
}
