/*
 * Drives the rented-house list form against seeded records and checks its grid, paging, key and
 * date search, sort buttons, reminder filters, bulk delete of expired records and the listing
 * link. Each test seeds listings and records through Db, builds the form, then invokes handlers by
 * name and reads the grid back through Ui.Get and Column. Windows the form opens are answered with
 * Ui.Answer, and the form is disposed at the end of each using block.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Gipmis.Client.Controls;
using HouseClient.HouseManage.HasRentedHouse;
using HouseClient.HouseManage.HasRentedHouse.UI;
using HouseClient.UI.Controls;
using HouseCommon;
using Xunit;

namespace HouseManage.Tests
{
    public class ListFormTests
    {
        public ListFormTests()
        {
            // xUnit builds the class anew for each test, so each test starts from an empty
            // database.
            Db.Clear();
        }

        static string[] Column(HasRentedHouseListForm form, string column)
        {
            // Convert.ToString turns a null cell into an empty string, so empty cells compare as
            // "".
            return Ui.Get<DataGridView>(form, "dgv").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToArray();
        }

        static long LogLength()
        {
            // Today's log is hm_ plus the date as yyyyMMdd; a missing file counts as length 0 so
            // before and after can be compared.
            FileInfo log = new FileInfo(Path.Combine(LogManager.LogPath, "hm_" + DateTime.Now.ToString("yyyyMMdd") + ".log"));
            return log.Exists ? log.Length : 0;
        }

        [Fact]
        public void StartsWithAnEmptyDatabaseAndLogsNothing()
        {
            long before = LogLength();
            using (HasRentedHouseListForm form = new HasRentedHouseListForm())
            {
                Assert.Empty(Column(form, "dgv_Title"));
                // Equal lengths mean building the form on an empty database wrote nothing to the
                // log.
                Assert.Equal(before, LogLength());
            }
        }

        [Fact]
        public void ShowsRecordsThirtyToAPageAndThePagerMoves()
        {
            int house = Db.AddListing("阳光小区两室", "阳光小区");
            int lake = Db.AddListing("湖景三室", "翠湖花园");
            // This first record has pay cycle 3, advance 7 and remarks, and its maturity carries
            // 12 extra hours that the grid's yyyy-MM-dd text drops.
            Db.AddRecord(house, DateTime.Today.AddMonths(-1), DateTime.Today.AddMonths(2).AddHours(12), 3, 7, "押一付三");
            for (int i = 0; i < 30; i++)
            {
                // Five of these 30 belong to the lake listing; with the record above that makes
                // 31, so page 1 is full and one is left for page 2.
                Db.AddRecord(i < 5 ? lake : house, DateTime.Today.AddMonths(-2), DateTime.Today.AddMonths(10));
            }
            using (HasRentedHouseListForm form = new HasRentedHouseListForm())
            {
                Assert.Equal(30, Column(form, "dgv_Title").Length);
                // The pager's private MoveTo takes a page number.
                Ui.Call(Ui.Get<Pager>(form, "pgRent"), "MoveTo", 2);
                // Single asserts page 2 has one row, and the expected cells show it is the first
                // record added, so the list puts earlier additions last.
                DataGridViewRow row = Ui.Get<DataGridView>(form, "dgv").Rows.Cast<DataGridViewRow>().Single();
                string[] cells = "dgv_Title dgv_AreaName dgv_HouseType dgv_RentTime dgv_MaturityTime dgv_PayCycleOfMonth dgv_Advance dgv_Remarks dgv_Msg"
                    .Split(' ').Select(c => Convert.ToString(row.Cells[c].Value)).ToArray();
                // The message cell is empty: the next pay day, three months after rent, falls on
                // the maturity date two months off, so neither reminder applies.
                Assert.Equal(new[] { "阳光小区两室", "阳光小区", "两室", DateTime.Today.AddMonths(-1).ToString("yyyy-MM-dd"), DateTime.Today.AddMonths(2).ToString("yyyy-MM-dd"), "3", "7", "押一付三", "" }, cells);
                Assert.Equal(2, Ui.Get<Pager>(form, "pgRent").PageIndex);

                // A search made on page 2 shows its matches from page 1.
                Ui.Get<TextBox>(form, "tb_Key").Text = "翠湖";
                // Setting Text alone reruns the search, and the five lake records appear even
                // though the pager was on page 2.
                Assert.Equal(5, Column(form, "dgv_Title").Length);
            }
        }

        [Fact]
        public void KeyAndDateBoxesFilterAndClearingDropsTheBound()
        {
            int sun = Db.AddListing("阳光两室", "阳光小区");
            int lake = Db.AddListing("湖景三室", "翠湖花园");
            // The two rent times lie on either side of the date later put in the rent-time end
            // box; maturities are 6 and 9 months ahead.
            Db.AddRecord(sun, new DateTime(2026, 3, 1), DateTime.Today.AddMonths(6));
            Db.AddRecord(lake, new DateTime(2026, 9, 1), DateTime.Today.AddMonths(9));
            using (HasRentedHouseListForm form = new HasRentedHouseListForm())
            {
                Ui.Get<TextBox>(form, "tb_Key").Text = "翠湖";
                Assert.Equal(new[] { "湖景三室" }, Column(form, "dgv_Title"));
                Ui.Get<TextBox>(form, "tb_Key").Text = "";
                Assert.Equal(2, Column(form, "dgv_Title").Length);

                DevAgeDateTime rentEnd = Ui.Get<DevAgeDateTime>(form, "time_RentTimeEnd");
                // An end bound between the two rent times leaves only the earlier rental.
                rentEnd.Value = new DateTime(2026, 6, 1);
                Assert.Equal(new[] { "阳光两室" }, Column(form, "dgv_Title"));
                // A null value clears the bound, and both records show again.
                rentEnd.Value = null;
                Assert.Equal(2, Column(form, "dgv_Title").Length);
                // A maturity start 7 months ahead keeps the 9-month rental and drops the 6-month
                // one.
                Ui.Get<DevAgeDateTime>(form, "time_MaturityTimeStart").Value = DateTime.Today.AddMonths(7);
                Assert.Equal(new[] { "湖景三室" }, Column(form, "dgv_Title"));
            }
        }

        [Fact]
        public void SortButtonsSortAndASecondClickFlipsTheActiveOne()
        {
            int house = Db.AddListing("房", "区");
            // By rent time the order is a, c, b from earliest; by maturity it is b, c, a;
            // insertion order is a, b, c.
            Db.AddRecord(house, new DateTime(2026, 1, 1), DateTime.Today.AddMonths(3), remarks: "a");
            Db.AddRecord(house, new DateTime(2026, 5, 1), DateTime.Today.AddMonths(1), remarks: "b");
            Db.AddRecord(house, new DateTime(2026, 3, 1), DateTime.Today.AddMonths(2), remarks: "c");
            using (HasRentedHouseListForm form = new HasRentedHouseListForm())
            {
                Ui.Click(form, "button_Orderby_RentTime_Click");
                // The first click sorts by rent time, latest first; the active button shows ↓ in
                // red and the add-time button goes back to black.
                Assert.Equal(new[] { "b", "c", "a" }, Column(form, "dgv_Remarks"));
                ButtonXP rentButton = Ui.Get<ButtonXP>(form, "button_Orderby_RentTime");
                Assert.Equal("出租时间↓", rentButton.Text);
                Assert.Equal(System.Drawing.Color.Red, rentButton.TextColor);
                Assert.Equal("添加时间↓", Ui.Get<ButtonXP>(form, "button_Orderby_AddTime").Text);
                Assert.Equal(System.Drawing.Color.Black, Ui.Get<ButtonXP>(form, "button_Orderby_AddTime").TextColor);

                Ui.Click(form, "button_Orderby_RentTime_Click");
                // A second click on the active button flips to earliest first and shows ↑.
                Assert.Equal(new[] { "a", "c", "b" }, Column(form, "dgv_Remarks"));
                Assert.Equal("出租时间↑", rentButton.Text);

                Ui.Click(form, "button_Orderby_MaturityTime_Click");
                // Maturity sort, latest first, gives a (3 months), c (2), b (1).
                Assert.Equal(new[] { "a", "c", "b" }, Column(form, "dgv_Remarks"));
                Ui.Click(form, "button_Orderby_AddTime_Click");
                // Add-time sort puts the last-added record, c, first.
                Assert.Equal(new[] { "c", "b", "a" }, Column(form, "dgv_Remarks"));
            }
        }

        [Fact]
        public void ChargeMaturityAndAllButtonsPickTheirRecords()
        {
            int house = Db.AddListing("房", "区");
            // Rent one month ago plus 3 days puts the next monthly collection 3 days ahead.
            Db.AddRecord(house, DateTime.Today.AddMonths(-1).AddDays(3), DateTime.Today.AddMonths(6), remarks: "charge");
            // A 12-month cycle keeps the next collection far off, while maturity falls five and a
            // half days ahead, inside the week before maturity.
            Db.AddRecord(house, DateTime.Today.AddMonths(-5).AddDays(-10), DateTime.Today.AddDays(5).AddHours(12), 12, remarks: "maturity");
            // Rent one month and 10 days ago puts the next collection about 20 days ahead, outside
            // both filters.
            Db.AddRecord(house, DateTime.Today.AddMonths(-1).AddDays(-10), DateTime.Today.AddMonths(6), remarks: "none");
            using (HasRentedHouseListForm form = new HasRentedHouseListForm())
            {
                Ui.Click(form, "but_Charge_Click");
                Assert.Equal(new[] { "charge" }, Column(form, "dgv_Remarks"));
                Ui.Click(form, "but_Maturity_Click");
                Assert.Equal(new[] { "maturity" }, Column(form, "dgv_Remarks"));
                Ui.Click(form, "but_All_Click");
                // All lifts the filter and shows every record.
                Assert.Equal(3, Column(form, "dgv_Remarks").Length);
            }
        }

        [Fact]
        public void DeleteOldAsksThenRemovesExpired()
        {
            int house = Db.AddListing("老房", "旧区");
            // Maturity yesterday makes this record expired; the other runs five more months.
            Db.AddRecord(house, DateTime.Today.AddYears(-1), DateTime.Today.AddDays(-1));
            Db.AddRecord(house, DateTime.Today.AddMonths(-1), DateTime.Today.AddMonths(5));
            using (HasRentedHouseListForm form = new HasRentedHouseListForm())
            {
                // The confirmation box is answered with OK and its text recorded.
                var messages = Ui.Answer(() => Ui.Click(form, "but_DeleteOld_Click"));
                Assert.Equal(new[] { "您确认要删除已过期的房源吗?" }, messages);
                Assert.Single(Column(form, "dgv_Title"));
            }
            // Checked after the form is disposed: the expired record is gone from the database,
            // not just from the grid.
            Assert.Single(DataAccess.GetRentHouseInfoList());
        }

        [Fact]
        public void TheLinkOpensTheListingReadOnly()
        {
            int house = Db.AddListing("湖景三室", "翠湖花园");
            Db.AddRecord(house, DateTime.Today, DateTime.Today.AddMonths(3));
            using (HasRentedHouseListForm form = new HasRentedHouseListForm())
            {
                TextBox[] boxes = null;
                string title = null;
                // The link opens one modal window; the answer reads it and closes it so the click
                // can return.
                Ui.Answer(() => Ui.ClickCell(form, "dgv_HouseData", 0), edit =>
                {
                    title = edit.Text;
                    // The text boxes are children of the window's first control.
                    boxes = edit.Controls[0].Controls.OfType<TextBox>().ToArray();
                    edit.Close();
                });
                Assert.Equal("湖景三室", title);
                // The first two boxes hold the listing's title and area.
                Assert.Equal(new[] { "湖景三室", "翠湖花园" }, boxes.Take(2).Select(b => b.Text));
                Assert.All(boxes, b => Assert.True(b.ReadOnly));
            }
        }
    }
}
