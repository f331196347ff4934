// Stand-in for the Oracle server and System.Data.OracleClient: no Oracle server can be had here,
// so these classes hand the project's SQL on to PostgreSQL through Npgsql, rewriting the Oracle
// forms that the SQL uses. oracle_setup.sql adds dual, to_date on a date, sys_context and userenv.
using System.Collections.Generic;
using System.Data.Common;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

namespace System.Data.OracleClient
{
    public sealed class OracleConnection : IDisposable
    {
        internal readonly NpgsqlConnection Connection;

        public OracleConnection(string connectionString)
        {
            // Oracle's "Data Source=host:port/service" names the server, its port and the database.
            var oracle = new DbConnectionStringBuilder { ConnectionString = connectionString };
            var source = Regex.Match(Convert.ToString(oracle["Data Source"]), @"^([^:/]+)(?::(\d+))?/(.+)$");
            Connection = new NpgsqlConnection(new NpgsqlConnectionStringBuilder
            {
                Host = source.Groups[1].Value,
                Port = source.Groups[2].Success ? int.Parse(source.Groups[2].Value) : 5432,
                Database = source.Groups[3].Value,
                Username = Convert.ToString(oracle["User Id"]),
                Password = Convert.ToString(oracle["Password"]),
                ApplicationName = AppDomain.CurrentDomain.FriendlyName,
            }.ConnectionString);
        }

        public void Open()
        {
            Connection.Open();
            // userenv('TERMINAL') reads the client's machine name from this setting.
            using (var command = new NpgsqlCommand("SELECT set_config('oracle.terminal', @terminal, false)", Connection))
            {
                command.Parameters.AddWithValue("terminal", Environment.MachineName);
                command.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            Connection.Dispose();
        }
    }

    public sealed class OracleParameter
    {
        public OracleParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    public sealed class OracleCommand : IDisposable
    {
        private static readonly Regex QuotedText = new Regex(@"('(?:[^']|'')*'|""[^""]*"")");
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;

        public OracleCommand(string commandText, OracleConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        public OracleConnection Connection { get; set; }
        public List<OracleParameter> Parameters { get; } = new List<OracleParameter>();

        public int ExecuteNonQuery()
        {
            using (var command = ToNpgsql())
                return command.ExecuteNonQuery();
        }

        public IDataReader ExecuteReader()
        {
            var table = new DataTable();
            new OracleDataAdapter(this).Fill(table);
            return table.CreateDataReader();
        }

        public void Dispose()
        {
        }

        internal NpgsqlCommand ToNpgsql()
        {
            if (Connection.Connection.State == ConnectionState.Closed) Connection.Open();
            var command = new NpgsqlCommand(Translate(CommandText), Connection.Connection);
            foreach (var parameter in Parameters)
            {
                // Oracle stores '' as NULL; text goes untyped so the server converts it to the
                // column's type, as Oracle does.
                var value = parameter.Value ?? DBNull.Value;
                if (value is string && ((string)value).Length == 0) value = DBNull.Value;
                var npgsqlParameter = new NpgsqlParameter("p_" + parameter.ParameterName.TrimStart(':'), value);
                if (value is string || value == DBNull.Value) npgsqlParameter.NpgsqlDbType = NpgsqlDbType.Unknown;
                command.Parameters.Add(npgsqlParameter);
            }
            return command;
        }

        /// <summary>Rewrites the Oracle forms outside quoted text into PostgreSQL's.</summary>
        internal static string Translate(string sql)
        {
            var parts = QuotedText.Split(sql);
            for (int i = 0; i < parts.Length; i += 2)
            {
                var part = parts[i];
                // "FROM (subquery) CONNECT BY LEVEL <= n" generates the rows 1..n of LEVEL.
                part = Regex.Replace(part, @"\)\s*CONNECT\s+BY\s+LEVEL\s*<=\s*(.+?)(?=\bMINUS\b|\bUNION\b|\bORDER\b|$)",
                    ") connect_by, generate_series(1, CAST($1 AS INTEGER)) AS level ", Options);
                part = Regex.Replace(part, @"\bMINUS\b", "EXCEPT", Options);
                part = Regex.Replace(part, @"\bNVL\s*\(", "COALESCE(", Options);
                part = Regex.Replace(part, @"\bSYSDATE\b", "LOCALTIMESTAMP(0)", Options);
                part = Regex.Replace(part, @"(?<!:):(\w+)", "@p_$1");
                parts[i] = part;
            }
            sql = string.Concat(parts);
            // Oracle hands the rows of a MINUS back sorted; EXCEPT does not.
            if (Regex.IsMatch(sql, @"\bEXCEPT\b", Options) && !Regex.IsMatch(sql, @"\bORDER\s+BY\b", Options))
                sql += " ORDER BY 1";
            return sql;
        }
    }

    public sealed class OracleDataAdapter : IDisposable
    {
        private readonly OracleCommand _selectCommand;

        public OracleDataAdapter(OracleCommand selectCommand)
        {
            _selectCommand = selectCommand;
        }

        public int Fill(DataTable dataTable)
        {
            using (var command = _selectCommand.ToNpgsql())
            using (var adapter = new NpgsqlDataAdapter(command))
                return adapter.Fill(dataTable);
        }

        public void Dispose()
        {
        }
    }
}
