/*
 * Checks that saving, deleting and syncing rentals reach both the local database and the
 * rented-data server. Each test gets a fresh server object that the constructor starts after
 * clearing the database and Dispose stops, and OnServer reads the server's full list back through
 * ServiceProxy. Records added with Db.AddRecord exist only locally, while those saved through
 * forms, HasRentedHouseRemindManager.Update or ServiceProxy.Update also reach the server, so the
 * server asserts count only those. Form flows run through Ui.Answer, with Save filling the remarks
 * and pressing save on a rental form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Gipmis.Client.Controls;
using HouseClient;
using HouseClient.HouseManage.HasRentedHouse;
using HouseClient.HouseManage.HasRentedHouse.UI;
using HouseClient.HouseManage.Rented;
using Xunit;

namespace HouseManage.Tests
{
    /// <summary>
    /// Save, delete and sync against the rented-data server stand-in, on the test settings' port.
    /// </summary>
    public class ServerTests : IDisposable
    {
        /// <summary>
        /// xUnit builds the class once per test, so each test gets its own server object.
        /// </summary>
        RentedServer.RentedServer _server = new RentedServer.RentedServer("http://127.0.0.1:8732/");

        public ServerTests()
        {
            Db.Clear();
            // Started here and stopped in Dispose, which xUnit calls after each test.
            _server.Start();
        }

        public void Dispose()
        {
            _server.Stop();
        }

        static List<RentedHouseInfo> OnServer()
        {
            // Asking for changes since the minimum version returns every record the server holds.
            return ServiceProxy.Get(new GetDataArgs { Version = HouseDateTime.MinValue }).List;
        }

        static void Save(Form info, string remarks)
        {
            // Remarks identify the saved record in later asserts.
            Ui.Get<TextBox>(info, "tb_Remarks").Text = remarks;
            Ui.Click(info, "but_Save_Click");
        }

        [Fact]
        public void AddSavesOnTheServerAndLocallyUnderTheServersGuid()
        {
            Db.AddListing("湖景三室", "翠湖花园");
            using (HasRentedHouseListForm list = new HasRentedHouseListForm())
            {
                // The picker is answered by selecting row 0, then the rental form is saved with
                // remarks 新租.
                Ui.Answer(() => Ui.Click(list, "but_Add_Click"), select => Ui.ClickCell(select, "dgv_Select", 0), info => Save(info, "新租"));
                // Each grid row's Tag holds its RentedHouseInfo; the new record is row 0.
                RentedHouseInfo saved = (RentedHouseInfo)Ui.Get<DataGridView>(list, "dgv").Rows[0].Tag;
                Assert.Equal("新租", saved.Remarks);
                RentedHouseInfo server = OnServer().Single();
                // The local record carries the same GUID as the server's copy.
                Assert.Equal(server.RentedGuid, saved.RentedGuid);
                // The server holds the record under user 7.
                Assert.Equal(7, server.UserId);
            }
        }

        [Fact]
        public void TheRowsAddIconAddsAnotherRentalOfTheListing()
        {
            int house = Db.AddListing("湖景三室", "翠湖花园");
            // This earlier rental is saved only locally, so the server starts empty.
            Db.AddRecord(house, DateTime.Today.AddYears(-1), DateTime.Today.AddDays(-1), remarks: "上一租");
            using (HasRentedHouseListForm list = new HasRentedHouseListForm())
            {
                // The row's add icon opens the rental form for the same listing, with no picker.
                Ui.Answer(() => Ui.ClickCell(list, "dgv_Add", 0), info => Save(info, "再租"));
                Assert.Equal(2, Ui.Get<DataGridView>(list, "dgv").Rows.Count);
            }
            // Only the new rental reached the server; locally the listing now has both.
            Assert.Equal(new[] { "再租" }, OnServer().Select(r => r.Remarks));
            Assert.Equal(2, DataAccess.GetRentHouseInfoListByHouseId(house).Count);
        }

        [Fact]
        public void EditIconAndDoubleClickOpenTheStoredRecordAndSaveChangesIt()
        {
            int house = Db.AddListing("湖景三室", "翠湖花园");
            Db.AddRecord(house, DateTime.Today.AddYears(-2), DateTime.Today.AddYears(-1), remarks: "旧");
            // Saved through the manager, this record reaches the server and gets a RentedGuid,
            // used below to find its row again.
            RentedHouseInfo record = new RentedHouseInfo { HouseId = house, RentTime = DateTime.Today.AddDays(-10), MaturityTime = DateTime.Today.AddDays(-10).AddMonths(6), PayCycleOfMonth = 3, Advance = 7, Remarks = "原" };
            HasRentedHouseRemindManager.Update(record);
            using (HasRentedHouseListForm list = new HasRentedHouseListForm())
            {
                // The row is found by remarks, so the test relies on no grid order.
                int row = Ui.Get<DataGridView>(list, "dgv").Rows.Cast<DataGridViewRow>().First(r => ((RentedHouseInfo)r.Tag).Remarks == "原").Index;
                string[] shown = null;
                int earlier = 0;
                Ui.Answer(() => Ui.ClickCell(list, "dgv_Update", row), info =>
                {
                    shown = new[] { Ui.Get<DateTimePicker>(info, "picker_RentTime").Value.Date.ToString("yyyy-MM-dd"), Ui.Get<DateTimePicker>(info, "picker_MaturityTime").Value.ToString("yyyy-MM-dd"),
                        Ui.Get<ComboBox>(info, "cbb_MaturityType").Text, Ui.Get<ComboBox>(info, "cbb_PayCycleOfMonth").Text, Ui.Get<ComboBox>(info, "cbb_Advance").Text, Ui.Get<TextBox>(info, "tb_Remarks").Text };
                    // The rental form's own grid lists the listing's records, both of them.
                    earlier = Ui.Get<DataGridView>(info, "dgv").Rows.Count;
                    Save(info, "改");
                });
                // Maturity six months after rent shows as the term 半年, with cycle 3 and advance 7
                // as stored.
                Assert.Equal(new[] { record.RentTime.ToString("yyyy-MM-dd"), record.MaturityTime.ToString("yyyy-MM-dd"), "半年", "3", "7", "原" }, shown);
                Assert.Equal(2, earlier);

                row = Ui.Get<DataGridView>(list, "dgv").Rows.Cast<DataGridViewRow>().First(r => ((RentedHouseInfo)r.Tag).RentedGuid == record.RentedGuid).Index;
                string remarks = null;
                // Double-clicking a row's remarks cell opens the same record; this answer only
                // reads it and closes.
                Ui.Answer(() => Ui.ClickCell(list, "dgv_Remarks", row, "dgv_CellDoubleClick"), info =>
                {
                    remarks = Ui.Get<TextBox>(info, "tb_Remarks").Text;
                    info.Close();
                });
                Assert.Equal("改", remarks);
            }
            Assert.Equal("改", DataAccess.GetRentHouseInfo(record.RentedGuid).Remarks);
            // Single: the older record never reached the server, and the edit changed the stored
            // record instead of adding one.
            Assert.Equal("改", OnServer().Single().Remarks);

            // A local record whose GUID is the text "5".
            DataAccess.UpdateRentHouseInfo(new RentedHouseInfo { RentedGuid = "5", HouseId = house, RentTime = DateTime.Today, MaturityTime = DateTime.Today.AddMonths(3), PayCycleOfMonth = 1, Remarks = "五号" });
            // The form's int argument 5 finds the record whose GUID string is "5".
            using (HasRentedHouseInfoForm info = new HasRentedHouseInfoForm(DataAccess.GetRentHouseInfo("5").HouseDataSimple, 5))
            {
                Assert.Equal("五号", Ui.Get<TextBox>(info, "tb_Remarks").Text);
            }
        }

        [Fact]
        public void DeleteIconAsksThenRemovesTheRecordOnTheServerAndLocally()
        {
            int house = Db.AddListing("湖景三室", "翠湖花园");
            RentedHouseInfo record = new RentedHouseInfo { HouseId = house, RentTime = DateTime.Today, MaturityTime = DateTime.Today.AddMonths(3), PayCycleOfMonth = 1 };
            HasRentedHouseRemindManager.Update(record);
            // These 30 are added after the first record, so it sorts last and lands alone on page
            // 2.
            for (int i = 0; i < 30; i++)
            {
                Db.AddRecord(house, DateTime.Today, DateTime.Today.AddMonths(3));
            }
            using (HasRentedHouseListForm list = new HasRentedHouseListForm())
            {
                // The oldest record is alone on page 2; once it is gone, page 1's 30 show.
                Ui.Call(Ui.Get<Pager>(list, "pgRent"), "MoveTo", 2);
                // The confirmation box is answered OK; row 0 of page 2 is the server-saved record.
                List<string> messages = Ui.Answer(() => Ui.ClickCell(list, "dgv_Delete", 0));
                Assert.Equal(new[] { "确认删除?" }, messages);
                Assert.Equal(30, Ui.Get<DataGridView>(list, "dgv").Rows.Count);
                // With 30 left, one page remains and the pager is back on page 1.
                Assert.Equal(1, Ui.Get<Pager>(list, "pgRent").PageIndex);
            }
            Assert.Empty(OnServer());
            Assert.Null(DataAccess.GetRentHouseInfo(record.RentedGuid));
        }

        [Fact]
        public void SyncAtStartSavesTheServersRecordsAndKeepsTheVersion()
        {
            int house = Db.AddListing("湖景三室", "翠湖花园");
            // Placed on the server directly, as if entered elsewhere; it is not yet in the local
            // database.
            ServiceProxy.Update(new UpdateArgs { UpdateList = { new RentedHouseInfo { HouseId = house, RentTime = DateTime.Today, MaturityTime = DateTime.Today.AddMonths(3), PayCycleOfMonth = 1, Remarks = "别处录入" } } });
            // Resetting the client's version makes the sync ask for every record.
            RentHouseConfig.ClientRentedVersion = HouseDateTime.MinValue;

            HasRentedHouseRemindManager.GetDataFromServer();

            Assert.Equal("别处录入", DataAccess.GetRentHouseInfoList().Single().Remarks);
            // After the sync the client version equals the current user's RentedVersion, and it is
            // written to the settings file.
            Assert.Equal(HouseGlobal.CurrentUser.RentedVersion, RentHouseConfig.ClientRentedVersion);
            Assert.Contains(string.Format("<rentedVersion value=\"{0}\" />", HouseGlobal.CurrentUser.RentedVersion), File.ReadAllText(RentHouseConfig.UserRentHouseConfigFile));
            // The settings file sits under TestData in a folder named after user 7.
            Assert.Equal(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TestData", "7", "renthouseconfig.xml"), RentHouseConfig.UserRentHouseConfigFile);
        }

        [Fact]
        public void OldRecordsAreUploadedSavedUnderTheirGuidsAndTheOldTableDropped()
        {
            int house = Db.AddListing("湖景三室", "翠湖花园");
            // Builds the HasRentedHouse table with two rows for ClearV1 to move.
            Db.Execute("create table HasRentedHouse (HasRentedHouseId INT, HouseId INT, RentTime DATETIME, MaturityTime DATETIME, PayCycleOfMonth INT, Advance INT, AdvanceType INT, Remarks TEXT, AddTime DATETIME, LastRemindTime DATETIME);");
            Db.Execute(string.Format("insert into HasRentedHouse values (1, {0}, '2026-01-01', '{1:yyyy-MM-dd}', 1, 1, 0, '一', '2026-01-01', '2026-01-01'), (2, {0}, '2026-02-01', '{1:yyyy-MM-dd}', 3, 7, 0, '二', '2026-02-01', '2026-02-01');", house, DateTime.Today.AddMonths(2)));

            // ClearV1 uploads these rows, saves them locally and drops the table.
            HasRentedHouseRemindManager.ClearV1();

            Assert.False(DataAccess.HasV1Table());
            var local = DataAccess.GetRentHouseInfoList().ToDictionary(r => r.Remarks, r => r.RentedGuid);
            var server = OnServer().ToDictionary(r => r.Remarks, r => r.RentedGuid);
            Assert.Equal(new[] { "一", "二" }, local.Keys.OrderBy(k => k));
            // Keyed by remarks, the local and server GUIDs match pair by pair.
            Assert.Equal(server.OrderBy(p => p.Key), local.OrderBy(p => p.Key));
        }

        [Fact]
        public void AWrongEntryShowsTheMessageAndSendsNothing()
        {
            int house = Db.AddListing("湖景三室", "翠湖花园");
            Db.AddRecord(house, DateTime.Today, DateTime.Today.AddMonths(3));
            using (HasRentedHouseListForm list = new HasRentedHouseListForm())
            {
                List<string> messages = null;
                Ui.Answer(() => Ui.ClickCell(list, "dgv_Add", 0), info =>
                {
                    // An empty pay cycle fails validation on save.
                    Ui.Get<ComboBox>(info, "cbb_PayCycleOfMonth").Text = "";
                    messages = Ui.Answer(() => Ui.Click(info, "but_Save_Click"));
                    info.Close();
                });
                // The message names the pay-cycle field, and the server receives nothing.
                Assert.Equal(new[] { "请输入正确的 [支付周期] ." }, messages);
            }
            Assert.Empty(OnServer());
        }
    }
}
