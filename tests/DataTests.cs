/*
 * Exercises the data layer against a live database: clsBUS for numbering, password encoding,
 * server time, tuple-based deletes, the monthly purchase-request query and network-share checks,
 * and Api_Common for insert, update, search and delete. Every test starts from empty tbl_option
 * and c_dinhkem tables, because the constructor clears them and xUnit builds a new instance for
 * each test. Rows are seeded with raw SQL through Ui.Sql and read back through Ui.Rows, so each
 * assertion compares what the code under test wrote with what the database holds. Each Api_Common
 * test calls KetNoi before its first data call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Xunit;
using E00_Common;

namespace AttachFile.Tests
{
    /// <summary>clsBUS's calls and Api_Common's rules against the database.</summary>
    public class DataTests
    {
        /// <summary>
        /// These receive the messages the data calls write through their ref parameters. A failing
        /// call is expected to leave text in one of them, the user-facing one or the system one
        /// depending on the method.
        /// </summary>
        private string _userError = "", _systemError = "";

        /// <summary>
        /// Runs before every test, so no test sees rows that another test left behind. Tables in
        /// other schemas, such as the monthly purchase-request table, are cleared by the test that
        /// uses them.
        /// </summary>
        public DataTests()
        {
            Ui.Sql("DELETE FROM " + Ui.User + ".tbl_option");
            Ui.Sql("DELETE FROM " + Ui.User + ".c_dinhkem");
        }

        /// <summary>
        /// Seeds a storage-server row with moduleid SERVER, active 1 and the address as sysparaid.
        /// The values are spliced into the SQL text, so addresses passed here must not contain a
        /// single quote.
        /// </summary>
        private static void Server(int id, string address)
        {
            Ui.Sql(string.Format("INSERT INTO {0}.tbl_option (id, sysparaid, moduleid, active) VALUES ({1}, '{2}', 'SERVER', 1)", Ui.User, id, address));
        }

        [Fact]
        public void FindMissingNumGivesTheGapsAndGenerateIdReusesTheFirst()
        {
            var bus = new clsBUS();
            // On an empty table the first number handed out is 1.
            Assert.Equal("1", bus.GenerateID("TBL_OPTION", "ID"));
            foreach (var id in new[] { 1, 2, 5 }) Server(id, "/s" + id);
            // FindMissingNum returns one row for each unused number below the highest id, read
            // here from the first column. With ids 1, 2 and 5 that gives 3 and 4.
            var gaps = bus.FindMissingNum("ID", "TBL_OPTION").Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0]));
            Assert.Equal(new[] { 3, 4 }, gaps);
            // GenerateID reuses the lowest gap rather than taking max + 1.
            Assert.Equal("3", bus.GenerateID("TBL_OPTION", "ID"));
            Server(3, "/s3");
            Server(4, "/s4");
            // With 1 to 5 all taken there is no gap left, so the next number is 5 + 1 = 6.
            Assert.Equal("6", bus.GenerateID("TBL_OPTION", "ID"));
        }

        [Fact]
        public void PasswordsRoundTripThroughTheirEncoding()
        {
            var bus = new clsBUS();
            // The sample holds a single quote and a space, so the checks below show that the
            // encoded form carries no quote into SQL text.
            var encoded = bus.EnScriptPass("mat'khau 1");
            Assert.NotEqual("mat'khau 1", encoded);
            Assert.DoesNotContain("'", encoded);
            Assert.Equal("mat'khau 1", bus.DeScriptPass(encoded));
            // An empty input decodes to an empty string rather than failing.
            Assert.Equal("", bus.DeScriptPass(""));
        }

        [Fact]
        public void MachineIdAndDateComeFromTheServer()
        {
            var bus = new clsBUS();
            // The id has three '+'-separated parts: a non-empty value, then the machine name, then
            // the application domain's friendly name.
            var parts = bus.GetMachineID().Split('+');
            Assert.Equal(3, parts.Length);
            Assert.NotEmpty(parts[0]);
            Assert.Equal(Environment.MachineName, parts[1]);
            Assert.Equal(AppDomain.CurrentDomain.FriendlyName, parts[2]);
            // The date string is in yyyy/MM/dd HH:mm:ss form and must lie within one minute of the
            // local clock, so the database server and the test machine clocks have to agree.
            var now = DateTime.ParseExact(bus.GetCurrentDate(), "yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
            Assert.InRange((now - DateTime.Now).TotalMinutes, -1, 1);
        }

        [Fact]
        public void DeleteMatchesTuplesWithDatesComparedAsText()
        {
            // Rows 1 and 2 share patient A but differ in date, and rows 1 and 3 share the date but
            // differ in code, so only row 1 meets both conditions.
            Ui.Sql("INSERT INTO " + Ui.User + ".c_dinhkem (id, mabn, ngayvaovien) VALUES (1, 'A', DATE '2026-12-01'), (2, 'A', DATE '2026-12-02'), (3, 'B', DATE '2026-12-01')");
            // Each tuple is connector, column, operator, value. The first connector is empty
            // because no condition comes before it.
            var where = new List<Tuple<string, string, string, string>>
            {
                // The date is given as day/month/year text, so 01/12/2026 must match the stored 1
                // December 2026.
                Tuple.Create("", "NGAYVAOVIEN", "=", "01/12/2026"),
                Tuple.Create("AND", "MABN", "=", "A"),
            };
            // The dictionary flags ngayvaovien with false. With that flag the date column is
            // matched against the text above, and Delete returns true.
            Assert.True(new clsBUS().Delete(ref _userError, ref _systemError, "C_DINHKEM", where, new Dictionary<string, bool> { { "ngayvaovien", false } }));
            Assert.Equal(new[] { 2m, 3m }, Ui.Rows("SELECT id FROM " + Ui.User + ".c_dinhkem ORDER BY id").Rows.Cast<DataRow>().Select(r => (decimal)r[0]));
            // An unknown table makes Delete return false and report through the system-error
            // parameter.
            Assert.False(new clsBUS().Delete(ref _userError, ref _systemError, "NO_TABLE", where));
            Assert.NotEmpty(_systemError);
        }

        [Fact]
        public void IssuedPurchaseRequestsOfTheMonthLeaveOutApprovedOnes()
        {
            // The table lives in a per-month schema named by the user followed by the two-digit
            // month and two-digit year. The test clears it itself because the constructor does
            // not.
            var table = Ui.User + DateTime.Now.ToString("MMyy") + ".d_denghimuahangll";
            Ui.Sql("DELETE FROM " + table);
            // Rows 1, 2 and 4 have trangthai 2. Row 2 alone has trangthaiduyet 30, and row 3
            // differs in trangthai.
            Ui.Sql("INSERT INTO " + table + " (id, sochungtu, ghichu1, ghichu2, trangthai, trangthaiduyet) VALUES "
                + "(1, 'CT1', 'a', 'b', 2, NULL), (2, 'CT2', 'c', 'd', 2, 30), (3, 'CT3', 'e', 'f', 1, 10), (4, 'CT4', 'g', 'h', 2, 10)");
            // Asking for status 2 returns CT1 and CT4. Row 3 is filtered out by its status, and
            // row 2 is left out by its trangthaiduyet of 30, while NULL and 10 are kept.
            var rows = new clsBUS().Get_DeNghiMuaHang_PhatHanh("2");
            Assert.Equal(new[] { "CT1", "CT4" }, rows.Rows.Cast<DataRow>().Select(r => r["SOCT"].ToString()).OrderBy(s => s));
            // DIENGIAI joins ghichu1 and ghichu2 with a space, so 'a' and 'b' give 'a b'. SOCT
            // carries sochungtu.
            Assert.Equal("a b", rows.Rows.Cast<DataRow>().First(r => r["SOCT"].ToString() == "CT1")["DIENGIAI"]);
            // A null status yields a table with no rows, not a null result.
            Assert.Empty(new clsBUS().Get_DeNghiMuaHang_PhatHanh(null).Rows);
        }

        [Fact]
        public void ConnectingAShareMakesItReachable()
        {
            var share = Ui.Folder("share-connect");
            System.IO.File.Delete(Environment.GetEnvironmentVariable("HOME") + "/.net_use");
            var bus = new clsBUS();
            // Connecting the share with net use makes the next accessibility check succeed.
            bus.ExecuteCommand("net use " + share, 3000);
            Assert.True(bus.AccessibilityOfNetworkPath(share));
            // disconnectRemote returns null when the disconnect succeeds, and afterwards the share
            // is no longer reachable.
            Assert.Null(PinvokeWindowsNetworking.disconnectRemote(share));
            Assert.False(bus.AccessibilityOfNetworkPath(share));
            // Connecting a path that does not exist leaves the real share unreachable.
            bus.ExecuteCommand("net use " + share + "-missing", 3000);
            Assert.False(bus.AccessibilityOfNetworkPath(share));
            // An empty path counts as unreachable.
            Assert.False(bus.AccessibilityOfNetworkPath(""));
        }

        [Fact]
        public void InsertNumbersEmptyKeysAndRefusesDuplicates()
        {
            // KetNoi opens the connection that Api_Common uses for the later calls.
            var api = new Api_Common();
            api.KetNoi();
            Server(7, "/a");
            // ID is empty, so Insert has to number it. NOTES is empty and is stored as NULL.
            var row = new Dictionary<string, string> { { "ID", "" }, { "SYSPARAID", "/b" }, { "ACTIVE", "1" }, { "NOTES", "" } };
            // The first list names the key columns to number, and the second names the columns
            // whose values must be unique.
            Assert.True(api.Insert(ref _userError, ref _systemError, "TBL_OPTION", row, new List<string> { "ID" }, new List<string> { "SYSPARAID" }));
            var added = Ui.Rows("SELECT id, notes FROM " + Ui.User + ".tbl_option WHERE sysparaid = '/b'").Rows[0];
            // Only id 7 exists, yet the new row gets 8. Insert takes max + 1 and, unlike
            // GenerateID, does not fill the gaps 1 to 6.
            Assert.Equal(8m, added["ID"]);
            Assert.Equal(DBNull.Value, added["NOTES"]);
            row["SYSPARAID"] = "/a";
            // Reusing address /a, already held by row 7, breaks the uniqueness rule, so Insert
            // returns false.
            Assert.False(api.Insert(ref _userError, ref _systemError, "TBL_OPTION", row, new List<string> { "ID" }, new List<string> { "SYSPARAID" }));
            // The user message names both the column and the clashing value.
            Assert.Contains("SYSPARAID", _userError);
            Assert.Contains("/a", _userError);
            // The refused insert wrote nothing, so only rows 7 and 8 remain.
            Assert.Equal(2, Ui.Rows("SELECT * FROM " + Ui.User + ".tbl_option").Rows.Count);
        }

        [Fact]
        public void DatesAndNumbersAreBoundAsTheirColumnsTypes()
        {
            var api = new Api_Common();
            api.KetNoi();
            var admitted = new DateTime(2026, 3, 4, 10, 0, 0);
            // Values arrive as strings. NGAYVAOVIEN is passed as DateTime.ToString text in the
            // current culture and converted to the column's date type.
            Assert.True(api.Insert(ref _userError, ref _systemError, "C_DINHKEM",
                new Dictionary<string, string> { { "ID", "5" }, { "MABN", "26000001" }, { "NGAYVAOVIEN", admitted.ToString() } }, new List<string>(), new List<string>()));
            // Update takes the table name in lower case and an explicit schema. The where
            // dictionary picks the row by ID.
            Assert.True(api.Update(ref _userError, ref _systemError, "c_dinhkem", new Dictionary<string, string> { { "TENFILE", "b.jpg" } },
                new List<string>(), new Dictionary<string, string> { { "ID", "5" } }, Ui.User));
            var row = Ui.Rows("SELECT * FROM " + Ui.User + ".c_dinhkem").Rows[0];
            // Only the date part survives: 10:00 on the admitted day reads back as midnight of
            // that day.
            Assert.Equal(admitted.Date, row["NGAYVAOVIEN"]);
            Assert.Equal("b.jpg", row["TENFILE"]);
            // Setting the numeric ID to 'x' cannot be bound as a number, so Update returns false.
            // This call omits the schema argument.
            Assert.False(api.Update(ref _userError, ref _systemError, "c_dinhkem", new Dictionary<string, string> { { "ID", "x" } },
                new List<string>(), new Dictionary<string, string> { { "ID", "5" } }));
            Assert.NotEmpty(_systemError);
        }

        [Fact]
        public void SearchFiltersOrdersAndLimits()
        {
            var api = new Api_Common();
            api.KetNoi();
            Ui.Sql("INSERT INTO " + Ui.User + ".tbl_option (id, sysparaid, notes, moduleid, functionid, active) VALUES "
                + "(1, '/x', 'kho anh', 'SERVER', '2', 1), (2, '/y', NULL, 'SERVER', '1', 0), (3, '/anh', NULL, 'OTHER', '0', 1)");
            // moduleID keeps SERVER rows only. Empty search strings put no restriction, so row 2,
            // with NULL notes and ACTIVE 0, still appears.
            var found = api.Search(ref _userError, ref _systemError, "TBL_OPTION", moduleID: new Dictionary<string, string> { { "MODULEID", "SERVER" } },
                chuoiTim: new Dictionary<string, string> { { "SYSPARAID", "" }, { "NOTES", "" } }, sapXepTang: "FUNCTIONID");
            // Ascending by FUNCTIONID puts '1' (/y) before '2' (/x).
            Assert.Equal(new[] { "/y", "/x" }, found.Rows.Cast<DataRow>().Select(r => r["SYSPARAID"].ToString()));
            // This is the positional form with no module filter. The two search texts are matched
            // as substrings, and a match in either column is enough. So row 1 matches through
            // notes 'kho anh', and row 3 through '/anh' despite its OTHER module.
            found = api.Search(ref _userError, ref _systemError, "TBL_OPTION", null, -1, null, true, null, true,
                new Dictionary<string, string> { { "SYSPARAID", "anh" }, { "NOTES", "anh" } });
            Assert.Equal(2, found.Rows.Count);
            // With ACTIVE = 1, rows 1 and 3 qualify. Limiting the result to one row and listing
            // only the ID column leaves the single value 1.
            found = api.Search(ref _userError, ref _systemError, "TBL_OPTION", Ui.User, 1, new List<string> { "ID" }, true,
                new Dictionary<string, string> { { "ACTIVE", "1" } }, true, null, false, null, false, "ID");
            Assert.Equal(1m, found.Rows.Cast<DataRow>().Single()["ID"]);
            Assert.Single(found.Columns.Cast<DataColumn>());
            // A missing table makes Search return null and fill the user-error text, whereas
            // clsBUS.Delete above filled the system one.
            Assert.Null(api.Search(ref _userError, ref _systemError, "NO_TABLE"));
            Assert.NotEmpty(_userError);
        }

        [Fact]
        public void DeleteAndDeleteAllRemoveTheNamedRows()
        {
            var api = new Api_Common();
            api.KetNoi();
            foreach (var id in new[] { 1, 2, 3, 4 }) Server(id, "/s" + id);
            // Delete removes the row that matches the pairs in the dictionary.
            Assert.True(api.Delete(ref _userError, ref _systemError, "TBL_OPTION", new Dictionary<string, string> { { "ID", "1" } }));
            // DeleteAll takes the ids as one comma-separated string, here 2 and 4.
            Assert.True(api.DeleteAll(ref _userError, ref _systemError, "TBL_OPTION", "2,4"));
            // Of ids 1 to 4, only 3 is left.
            Assert.Equal(3m, Ui.Rows("SELECT id FROM " + Ui.User + ".tbl_option").Rows.Cast<DataRow>().Single()[0]);
        }
    }
}
