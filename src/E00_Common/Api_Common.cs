using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;
using System.Globalization;
using System.Linq;

namespace E00_Common
{
    /// <summary>
    /// Reads and writes one table of the database. Values arrive as text and are bound as their
    /// column's type; empty text is NULL. Errors come back in userError and systemError.
    /// </summary>
    public class Api_Common
    {
        private Acc_Oracle _acc;

        /// <summary>Binds the calls to the database of App.config.</summary>
        public void KetNoi()
        {
            _acc = new Acc_Oracle();
        }

        /// <summary>
        /// The rows of the table (of the user's schema when schema is null), at most soLuong of
        /// them (-1: all), with the columns cols (null: all), whose columns equal the values of
        /// moduleID and, of chuoiTim, any column contains its text; ordered by sapXepTang. The
        /// flags and dieuKien show no meaning in any caller.
        /// </summary>
        public DataTable Search(ref string userError, ref string systemError, string tableName, string schema = null, int soLuong = -1,
            List<string> cols = null, bool flag1 = true, Dictionary<string, string> moduleID = null, bool flag2 = true,
            Dictionary<string, string> chuoiTim = null, bool flag3 = true, Dictionary<string, string> dieuKien = null, bool flag4 = true,
            string sapXepTang = null, bool flag5 = true)
        {
            try
            {
                var table = TableName(schema, tableName);
                var parameters = new List<OracleParameter>();
                var where = new List<string>();
                if (moduleID != null && moduleID.Count > 0)
                    where.AddRange(Equalities(parameters, Columns(table), moduleID));
                if (chuoiTim != null && chuoiTim.Count > 0)
                    where.Add("(" + string.Join(" OR ", chuoiTim.Select(item => item.Key + " LIKE " + Bind(parameters, null, item.Key, "%" + item.Value + "%"))) + ")");
                var sql = "SELECT " + (cols == null || cols.Count == 0 ? "*" : string.Join(", ", cols)) + " FROM " + table
                    + (where.Count > 0 ? " WHERE " + string.Join(" AND ", where) : "")
                    + (string.IsNullOrWhiteSpace(sapXepTang) ? "" : " ORDER BY " + sapXepTang);
                var result = _acc.Get_Data(sql, parameters.ToArray());
                while (soLuong >= 0 && result.Rows.Count > soLuong)
                    result.Rows.RemoveAt(soLuong);
                return result;
            }
            catch (Exception ex)
            {
                userError = "Lỗi khi tìm kiếm dữ liệu!";
                systemError = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Adds a row. A key column sent empty gets the next number (MAX + 1); a value already in
        /// a unique column refuses the row.
        /// </summary>
        public bool Insert(ref string userError, ref string systemError, string tableName, Dictionary<string, string> values,
            List<string> keys, List<string> uniques, string schema = null)
        {
            try
            {
                var table = TableName(schema, tableName);
                var columns = Columns(table);
                var row = new Dictionary<string, string>(values);
                foreach (var key in keys.Where(key => row.ContainsKey(key) && string.IsNullOrEmpty(row[key])))
                    row[key] = Convert.ToString(_acc.Get_Data("SELECT NVL(MAX(" + key + "), 0) + 1 FROM " + table).Rows[0][0]);
                foreach (var unique in uniques.Where(row.ContainsKey))
                {
                    var parameters = new List<OracleParameter>();
                    var sql = "SELECT COUNT(*) FROM " + table + " WHERE " + unique + " = " + Bind(parameters, columns, unique, row[unique]);
                    if (Convert.ToInt32(_acc.Get_Data(sql, parameters.ToArray()).Rows[0][0]) > 0)
                    {
                        userError = string.Format("{0} \"{1}\" đã tồn tại!", unique, row[unique]);
                        systemError = string.Empty;
                        return false;
                    }
                }
                var insertParameters = new List<OracleParameter>();
                var insert = "INSERT INTO " + table + " (" + string.Join(", ", row.Keys) + ") VALUES ("
                    + string.Join(", ", row.Select(item => Bind(insertParameters, columns, item.Key, item.Value))) + ")";
                return _acc.Execute_Data(ref userError, ref systemError, insert, insertParameters.ToArray());
            }
            catch (Exception ex)
            {
                userError = "Lỗi khi thêm dữ liệu!";
                systemError = ex.Message;
                return false;
            }
        }

        /// <summary>Sets the values on the rows whose columns equal those of where; no caller gives the list a meaning.</summary>
        public bool Update(ref string userError, ref string systemError, string tableName, Dictionary<string, string> values,
            List<string> list, Dictionary<string, string> where, string schema = null)
        {
            try
            {
                var table = TableName(schema, tableName);
                var columns = Columns(table);
                var parameters = new List<OracleParameter>();
                var sql = "UPDATE " + table + " SET " + string.Join(", ", Equalities(parameters, columns, values))
                    + Where(parameters, columns, where);
                return _acc.Execute_Data(ref userError, ref systemError, sql, parameters.ToArray());
            }
            catch (Exception ex)
            {
                userError = "Lỗi khi sửa dữ liệu!";
                systemError = ex.Message;
                return false;
            }
        }

        /// <summary>Removes the rows whose columns equal those of where.</summary>
        public bool Delete(ref string userError, ref string systemError, string tableName, Dictionary<string, string> where)
        {
            try
            {
                var table = TableName(null, tableName);
                var parameters = new List<OracleParameter>();
                var sql = "DELETE FROM " + table + Where(parameters, Columns(table), where);
                return _acc.Execute_Data(ref userError, ref systemError, sql, parameters.ToArray());
            }
            catch (Exception ex)
            {
                userError = "Lỗi khi xóa dữ liệu!";
                systemError = ex.Message;
                return false;
            }
        }

        /// <summary>Removes the rows whose ID is in the comma-separated list.</summary>
        public bool DeleteAll(ref string userError, ref string systemError, string tableName, string danhSachID)
        {
            try
            {
                var table = TableName(null, tableName);
                var columns = Columns(table);
                var parameters = new List<OracleParameter>();
                var sql = "DELETE FROM " + table + " WHERE ID IN ("
                    + string.Join(", ", danhSachID.Split(',').Select(id => Bind(parameters, columns, "ID", id.Trim()))) + ")";
                return _acc.Execute_Data(ref userError, ref systemError, sql, parameters.ToArray());
            }
            catch (Exception ex)
            {
                userError = "Lỗi khi xóa dữ liệu!";
                systemError = ex.Message;
                return false;
            }
        }

        private string TableName(string schema, string tableName)
        {
            return (string.IsNullOrWhiteSpace(schema) ? _acc.Get_User() : schema) + "." + tableName;
        }

        /// <summary>The table's columns and their types, without rows.</summary>
        private DataTable Columns(string table)
        {
            return _acc.Get_Data("SELECT * FROM " + table + " WHERE 1 = 0");
        }

        private static string Where(List<OracleParameter> parameters, DataTable columns, Dictionary<string, string> where)
        {
            return where == null || where.Count == 0 ? "" : " WHERE " + string.Join(" AND ", Equalities(parameters, columns, where));
        }

        /// <summary>"column = :n" for each pair, its value bound as the next parameter.</summary>
        private static IEnumerable<string> Equalities(List<OracleParameter> parameters, DataTable columns, Dictionary<string, string> pairs)
        {
            return pairs.Select(item => item.Key + " = " + Bind(parameters, columns, item.Key, item.Value));
        }

        /// <summary>
        /// Adds the value as the next parameter and returns its name. With columns given, the text
        /// is converted to the column's type (a date as the current culture writes it).
        /// </summary>
        private static string Bind(List<OracleParameter> parameters, DataTable columns, string column, string text)
        {
            var name = ":" + parameters.Count;
            object value = text;
            if (string.IsNullOrEmpty(text))
                value = DBNull.Value;
            else if (columns != null)
                value = Convert.ChangeType(text, columns.Columns[column].DataType, CultureInfo.CurrentCulture);
            parameters.Add(new OracleParameter(name, value));
            return name;
        }
    }
}
