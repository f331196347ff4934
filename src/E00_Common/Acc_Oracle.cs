using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;

namespace E00_Common
{
    /// <summary>Access to the hospital's Oracle database, through the "Oracle" connection string of App.config.</summary>
    public class Acc_Oracle
    {
        private static string ConnectionString
        {
            get { return ConfigurationManager.ConnectionStrings["Oracle"].ConnectionString; }
        }

        /// <summary>The schema owner: the connection's user.</summary>
        public string Get_User()
        {
            return Convert.ToString(new DbConnectionStringBuilder { ConnectionString = ConnectionString }["User Id"]);
        }

        /// <summary>This month as MMyy, the suffix of the month's schema.</summary>
        public string Get_MMYY()
        {
            return DateTime.Now.ToString("MMyy");
        }

        public DataTable Get_Data(string sql)
        {
            return Get_Data(sql, null);
        }

        public DataTable Get_Data(string sql, OracleParameter[] parameters)
        {
            using (var connection = new OracleConnection(ConnectionString))
            using (var command = new OracleCommand(sql, connection))
            using (var adapter = new OracleDataAdapter(command))
            {
                if (parameters != null) command.Parameters.AddRange(parameters);
                var table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }

        /// <summary>Reads the rows through a data reader.</summary>
        public DataTable Get_Data_Faster(string sql)
        {
            using (var connection = new OracleConnection(ConnectionString))
            using (var command = new OracleCommand(sql, connection))
            {
                connection.Open();
                var table = new DataTable();
                using (var reader = command.ExecuteReader())
                    table.Load(reader);
                return table;
            }
        }

        public bool Execute_Data(ref string userError, ref string systemError, string sql, OracleParameter[] parameters)
        {
            try
            {
                using (var connection = new OracleConnection(ConnectionString))
                using (var command = new OracleCommand(sql, connection))
                {
                    if (parameters != null) command.Parameters.AddRange(parameters);
                    connection.Open();
                    command.ExecuteNonQuery();
                    return true;
                }
            }
            catch (Exception ex)
            {
                userError = "Lỗi khi cập nhật dữ liệu!";
                systemError = ex.Message;
                return false;
            }
        }
    }
}
