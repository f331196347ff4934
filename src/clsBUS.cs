/*
 * Wraps Oracle access for the attachment module: building SQL text, running it through the shared
 * Acc_Oracle instance and returning DataTables, booleans or strings. The constructor connects
 * first and caches the user and period values that later queries use as schema prefixes.
 * GenerateID depends on FindMissingNum to reuse gaps in a numeric key. Delete builds its optional
 * filter through GetWHERE_CLAUSE, which adds bind parameters and placeholders in the same pass.
 * There are also helpers for encoding passwords with a position shift, running shell commands and
 * checking mapped drives.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;
using E00_Common;
using E00_Model;


namespace AttachFile
{
    public class clsBUS
    {
        #region External
        private string _user;
        private string _mmyy;
        private string _userMMYY;
        private string _userError;
        private string _systemError;

        Api_Common _api = new Api_Common();
        Acc_Oracle _acc = new Acc_Oracle();
        #endregion
        /// <summary>
        /// Approval status value that Get_DeNghiMuaHang_PhatHanh leaves out of its results.
        /// </summary>
        private String _maDaDuyet = "30";
        #region Constructor
        public clsBUS()
        {
            // Connects before the two getters below run, so the cached user and period are read
            // from a live connection.
            _api.KetNoi();
            _user = _acc.Get_User();
            _mmyy = _acc.Get_MMYY();
            // Schema name made of user plus period, used as the owner prefix in
            // Get_DeNghiMuaHang_PhatHanh.
            _userMMYY = _user + _mmyy;
        }
        #endregion
        /// <summary>
        /// Lists the numbers missing between MIN and MAX of the column: CONNECT BY LEVEL generates
        /// every value from min to max, and MINUS removes those present. For values 1,2,4,5 the
        /// result is 3. With no gap, or an empty table where MIN and MAX are NULL, no rows come
        /// back. The schema argument is appended directly to the user name.
        /// </summary>
        public DataTable FindMissingNum(string col, string tbl, string schema = "")
        {
            string sqlFillter = string.Format(@"SELECT min_a - 1 + level
                                         FROM ( SELECT MIN({0}) min_a
                                                       , MAX({0}) max_a
                                              FROM {1}.{2}
                                          )
                                  CONNECT BY LEVEL <= max_a - min_a + 1
                                    MINUS
                                   SELECT {0}
                                     FROM {1}.{2}",
                col.Trim(),
                _acc.Get_User() + schema,
                tbl.Trim()
                );
            return _acc.Get_Data(sqlFillter);
        }

        /// <summary>
        /// Reuses the first gap returned; with no gap it returns MAX + 1, and with an empty table
        /// it returns "1". A database error reaches the caller.
        /// </summary>
        public string GenerateID(String tbName, String colName, string schema = "")
        {
            try
            {
                var id = 0;

                using (DataTable dt = FindMissingNum(colName, tbName, schema))
                {
                    // The first gap is used only if it parses as an int; otherwise MAX + 1 is
                    // used, e.g. values 1,2,3 give "4".
                    if (dt != null && dt.Rows.Count > 0 && int.TryParse(dt.Rows[0][0].ToString(), out id))
                    {
                        return (dt.Rows[0][0].ToString());
                    }
                    else
                    {
                        string sql = string.Format("SELECT MAX({0}) FROM {1}.{2}", colName, _acc.Get_User() + schema, tbName);
                        string value = _acc.Get_Data(sql).Rows[0][0].ToString();
                        if (int.TryParse(value, out id))
                        {
                            return (++id).ToString();
                        }
                        else
                            return "1";
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #region Public Func
        public string GetMachineID()
        {
            // Returns the client IP, terminal and module from the session context, joined by '+'.
            return _acc.Get_Data("SELECT SYS_CONTEXT('USERENV','IP_ADDRESS')||'+'||Userenv('TERMINAL')||'+'||SYS_CONTEXT('USERENV','MODULE') FROM dual").Rows[0][0].ToString();
        }

        public string GetCurrentDate()
        {
            // Uses the database server clock, not the local machine's.
            return _acc.Get_Data("SELECT TO_CHAR(SYSDATE,'yyyy/MM/dd hh24:mi:ss') FROM dual").Rows[0][0].ToString();
        }

        public string DeScriptPass(string strPass)
        {
            string value = "";
            // Reverses the last step of EnScriptPass, turning each "00" back into a quote before
            // the shift is undone.
            string password = strPass.Replace("00", "'");
            if (Strings.Len(password) > 0)
            {
                // Takes the character code at position i (1-based) and subtracts i, over the fixed
                // 30-character encoded body. Trim then strips the padding left from short inputs.
                for (byte i = 1; i <= 30; i++)
                    value += Strings.Chr(Strings.Asc(Strings.Mid(password, i, 1)) - i).ToString();
                return Strings.Trim(value);
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Produces 35 characters. The first 30 are either an input character shifted up by its
        /// 1-based position or, past the input's end, the code 32 + position. Five characters with
        /// code 70 follow.
        /// </summary>
        public string EnScriptPass(string strPass)
        {
            string strPass1 = "";
            for (byte i = 1; i <= 30; i++)
            {
                if (i <= strPass.Length)
                {
                    strPass1 += Strings.Chr(Strings.Asc(Strings.Mid(strPass, i, 1)) + i).ToString();
                }
                else
                {
                    strPass1 += Strings.Chr(32 + i).ToString();
                }
            }
            for (byte i = 11; i <= 15; i++)
            {
                strPass1 += Strings.Chr(70).ToString();
            }
            // Quotes are replaced after shifting, so the stored text holds "00" where the shift
            // produced a quote.
            return strPass1.Replace("'", "00");
        }


        public void ExecuteCommand(string command, int timeout)
        {
            // The command runs through cmd /C in C:\ with no window. WaitForExit stops waiting
            // after timeout milliseconds, but Close only releases the handle and leaves a running
            // process alive.
            ProcessStartInfo procStartInfo = new ProcessStartInfo("cmd.exe", "/C " + command);
            procStartInfo.CreateNoWindow = true;
            procStartInfo.UseShellExecute = false;
            procStartInfo.WorkingDirectory = @"C:\";
            Process proc = Process.Start(procStartInfo);
            proc.WaitForExit(timeout);
            proc.Close();
        }

        public bool AccessibilityOfNetworkPath(string path)
        {
            if (String.IsNullOrEmpty(path))
                return false;

            // make sure OP contains the desired IP; the listing shows a drive as "Z:", without the
            // backslash that ends its root.
            string driveLetter = System.IO.Path.GetPathRoot(path).TrimEnd('\\');
            // A relative path has an empty root, so it is reported as not accessible.
            if (String.IsNullOrEmpty(driveLetter))
                return false;

            // Assumption: Only one share with windows credential is accessible one time.
            string driveOP;
            using (System.Diagnostics.Process p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("net", @"use")
            {
                CreateNoWindow = true,
                RedirectStandardOutput = true,
                UseShellExecute = false
            }))
            {
                driveOP = p.StandardOutput.ReadToEnd();
            }
            // A line counts as a match only if it holds both the drive text and "OK", which net
            // use shows for a connected share.
            string[] drive_msgs = driveOP.Split('\n');
            string drive_msg;
            for (int i = 0; i < drive_msgs.Length; i++)
            {
                drive_msg = drive_msgs[i];
                if (drive_msg.Contains(driveLetter) && drive_msg.Contains(@"OK"))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Returns the result of Execute_Data. On failure it returns false, with a fixed message in
        /// userError and the exception text in systemError. Without conditions the DELETE has no
        /// WHERE clause and targets every row of the table.
        /// </summary>
        public bool Delete(ref string userError, ref string systemError, string tbName, List<Tuple<string, string, string, string>> lstWhere = null, Dictionary<string, bool> dictDate4Where = null, string schema = null)
        {
            string whereClause = "";
            string strQuery = "";
            List<OracleParameter> lstParam = new List<OracleParameter>();
            try
            {
                whereClause = GetWHERE_CLAUSE(lstWhere, dictDate4Where, ref lstParam);
                // The schema text is appended directly to the user name, not separated by a dot.
                strQuery = "DELETE FROM " + _acc.Get_User() + (string.IsNullOrWhiteSpace(schema) ? "" : schema) + "." + tbName + " ";

                // A WHERE clause is added only when conditions produced text; lstParam stays empty
                // otherwise.
                if (lstWhere != null && lstWhere.Count > 0 && !string.IsNullOrWhiteSpace(whereClause))
                {
                    strQuery += " WHERE " + whereClause;
                }
            }
            catch (Exception ex)
            {
                userError = "Error while generating query!";
                systemError = ex.Message;
                return false;
            }
            try
            {
                return _acc.Execute_Data(ref userError, ref systemError, strQuery, lstParam.ToArray());
            }
            catch (Exception ex)
            {
                userError = "Error while deleting!";
                systemError = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Get dynamic where clause 
        /// </summary>
        /// <param name="dictDate4Where">Column Name - Whether include time in date format - D</param>
        /// <returns></returns>
        private string GetWHERE_CLAUSE(List<Tuple<string, string, string, string>> lstWhere, Dictionary<string, bool> dictDate4Where, ref List<OracleParameter> lstParameter)
        {
            // Each tuple gives Item1 the connector to the previous condition, ignored for the
            // first one; Item2 the column; Item3 the operator; Item4 the value.
            string whereClause = "";

            bool bIsDate4WhereNull = dictDate4Where == null || dictDate4Where.Count <= 0;
            // The copy uses a case-insensitive comparer, so date column names match lstWhere
            // columns whatever their casing.
            Dictionary<string, bool> dictDate4Where_ = new Dictionary<string, bool>();
            if (!bIsDate4WhereNull)
                dictDate4Where_ = new Dictionary<string, bool>(dictDate4Where, StringComparer.OrdinalIgnoreCase);

            if (lstWhere != null && lstWhere.Count > 0)
            {
                for (int i = 0; i < lstWhere.Count; i++)
                {
                    // Each condition binds to placeholder :i, its index. For [("","NGAY","=","x"),
                    // ("AND","ID","=","5")] with {NGAY:false} the result is
                    // "TO_CHAR(NGAY,'dd/MM/yyyy') = :0 AND ID = :1 ".
                    string whereClause_ = string.Format("{0} {1} :{2} ",
                        !bIsDate4WhereNull && dictDate4Where_.ContainsKey(lstWhere[i].Item2) ? ("TO_CHAR(" + lstWhere[i].Item2 + ",'dd/MM/yyyy" + (dictDate4Where_[lstWhere[i].Item2] ? " hh24:mi:ss')" : "')")) : (lstWhere[i].Item2),
                        lstWhere[i].Item3,
                        i.ToString());

                    if (i > 0)
                    {
                        whereClause += lstWhere[i].Item1 + " " + whereClause_;
                    }
                    else
                        whereClause += whereClause_;

                    // Parameters are added in the same order and with the same names as the
                    // placeholders, so index i always pairs with condition i.
                    lstParameter.Add(new OracleParameter(":" + i.ToString(), lstWhere[i].Item4));
                }
            }

            return whereClause;
        }

        public DataTable Get_DeNghiMuaHang_PhatHanh(string maDaPhatHanh)
        {
            // Also returns the master and detail table names as literal columns tenbang and
            // tenbangct for callers. NVL maps a NULL approval status to -1, so unapproved rows are
            // kept while rows with status 30 are dropped.
            string strQuery = string.Format(@"SELECT {2},{3} soct,{4} ngayct
                                            ,{5} sohd,{6} ||' '|| {7} diengiai,'{1}' tenbang,'{10}' tenbangct
                                        FROM {0}.{1}
                                        WHERE {8} = {9} AND NVL({11},-1) <> {12}", _userMMYY,
                                                                      cls_D_DeNghiMuaHangLL.tb_TenBang,
                                                                      cls_D_DeNghiMuaHangLL.col_ID,
                                                                      cls_D_DeNghiMuaHangLL.col_SoChungTu,
                                                                      cls_D_DeNghiMuaHangLL.col_NgayChungTu,
                                                                      cls_D_DeNghiMuaHangLL.col_SoHopDong,
                                                                      cls_D_DeNghiMuaHangLL.col_GhiChu1,
                                                                      cls_D_DeNghiMuaHangLL.col_GhiChu2,
                                                                      cls_D_DeNghiMuaHangLL.col_TrangThai,
                                                                      ":maDaPhatHanh",
                                                                      cls_D_DeNghiMuaHangCT.tb_TenBang,
                                                                      cls_D_DeNghiMuaHangLL.col_TrangThaiDuyet,
                                                                      _maDaDuyet);
            // A null status is bound as DBNull, and "= NULL" matches no rows in SQL.
            return _acc.Get_Data(strQuery, new OracleParameter[] { new OracleParameter(":maDaPhatHanh", (object)maDaPhatHanh ?? DBNull.Value) });
        }
    }
}
