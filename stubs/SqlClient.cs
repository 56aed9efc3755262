// Stand-in for System.Data.SqlClient: SQL Server cannot be had on this machine, so these few
// classes hand the program's SQL to PostgreSQL through Npgsql. Only the members the program calls.
using System.Data;
using System.Data.Common;
using Npgsql;
using NpgsqlTypes;

namespace System.Data.SqlClient
{
    internal class SqlConnection : IDisposable
    {
        internal readonly NpgsqlConnection Npgsql;

        public SqlConnection(string connectionString)
        {
            Npgsql = new NpgsqlConnection(connectionString);
        }

        public void Open()
        {
            try
            {
                Npgsql.Open();
            }
            catch (Exception e) when (e is NpgsqlException || e is Net.Sockets.SocketException)
            {
                throw new SqlException(e.Message, e);
            }
        }

        public void Close() { Npgsql.Close(); }

        public void Dispose() { Npgsql.Dispose(); }
    }

    internal class SqlCommand : IDisposable
    {
        internal readonly NpgsqlCommand Npgsql;

        public SqlCommand(string text, SqlConnection connection)
        {
            Npgsql = new NpgsqlCommand(text, connection.Npgsql);
            Parameters = new SqlParameterCollection(Npgsql.Parameters);
        }

        public CommandType CommandType
        {
            get { return Npgsql.CommandType; }
            set { Npgsql.CommandType = value; }
        }

        public SqlParameterCollection Parameters { get; }

        public int ExecuteNonQuery() { return Npgsql.ExecuteNonQuery(); }

        public SqlDataReader ExecuteReader() { return new SqlDataReader(Npgsql.ExecuteReader()); }

        public void Dispose() { Npgsql.Dispose(); }
    }

    internal class SqlParameter
    {
        internal readonly NpgsqlParameter Npgsql;

        internal SqlParameter(NpgsqlParameter parameter) { Npgsql = parameter; }

        public object Value
        {
            get { return Npgsql.Value; }
            set { Npgsql.Value = value; }
        }
    }

    internal class SqlParameterCollection
    {
        private readonly NpgsqlParameterCollection parameters;

        internal SqlParameterCollection(NpgsqlParameterCollection parameters) { this.parameters = parameters; }

        /// <summary>
        /// Text goes to the server untyped, so that PostgreSQL converts it to the column's type as
        /// SQL Server does with a string compared to or stored in a number column. A null value
        /// (not DBNull) leaves the parameter unset, and the command fails as with SQL Server.
        /// </summary>
        public SqlParameter AddWithValue(string name, object value)
        {
            NpgsqlParameter p = new NpgsqlParameter(name, value);
            if (value is string) p.NpgsqlDbType = NpgsqlDbType.Unknown;
            parameters.Add(p);
            return new SqlParameter(p);
        }

        public SqlParameter Add(string name, SqlDbType type)
        {
            NpgsqlParameter p = new NpgsqlParameter(name, type == SqlDbType.SmallDateTime ? NpgsqlDbType.Timestamp : NpgsqlDbType.Unknown);
            parameters.Add(p);
            return new SqlParameter(p);
        }
    }

    internal class SqlDataReader : IDisposable
    {
        private readonly DbDataReader reader;

        internal SqlDataReader(DbDataReader reader) { this.reader = reader; }

        public object this[int i] { get { return reader[i]; } }

        public bool Read() { return reader.Read(); }

        public void Close() { reader.Close(); }

        public void Dispose() { reader.Dispose(); }
    }

    internal class SqlDataAdapter : IDisposable
    {
        public SqlCommand SelectCommand { get; set; }

        /// <summary>
        /// Opens a closed connection itself and closes it again, as the real adapter does.
        /// </summary>
        public int Fill(DataTable table)
        {
            using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(SelectCommand.Npgsql))
                return adapter.Fill(table);
        }

        public void Dispose() { }
    }

    internal class SqlException : Exception
    {
        public SqlException(string message, Exception inner) : base(message, inner) { }
    }
}
