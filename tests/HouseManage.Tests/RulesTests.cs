/*
 * Tests the date rules behind the rental list: when a record counts as matured, when maturity and
 * collection reminders apply and how many days they report, the message each grid row shows, and
 * how DataAccess pages and filters the records. The rule tests build RentedHouseInfo objects in
 * memory through Record; the list and search tests seed the database, which the constructor
 * clears.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using HouseClient.HouseManage.HasRentedHouse;
using HouseClient.HouseManage.HasRentedHouse.UI;
using HouseClient.HouseManage.Rented;
using Xunit;

namespace HouseManage.Tests
{
    /// <summary>
    /// The rules that the list rests on: reminders, paging and the search.
    /// </summary>
    public class RulesTests
    {
        public RulesTests()
        {
            Db.Clear();
        }

        static RentedHouseInfo Record(DateTime rentTime, DateTime maturityTime, int payCycle = 1, int advance = 0)
        {
            // Only the fields the rules read are set, and the record is never saved.
            return new RentedHouseInfo { RentTime = rentTime, MaturityTime = maturityTime, PayCycleOfMonth = payCycle, Advance = advance };
        }

        [Fact]
        public void MaturityReminderRunsFromAWeekAheadUntilTheTimeHasPassed()
        {
            int days;
            // Maturity one minute ago: the record has matured, and no maturity reminder remains.
            RentedHouseInfo expired = Record(DateTime.Today.AddMonths(-3), DateTime.Now.AddMinutes(-1));
            Assert.True(expired.IsMaturity);
            Assert.False(expired.IsTimeToRemindOfMaturity(out days));
            // The last tick of today has not passed, so the record has not matured and the
            // reminder reports 0 days.
            RentedHouseInfo endOfToday = Record(DateTime.Today.AddMonths(-3), DateTime.Today.AddDays(1).AddTicks(-1));
            Assert.False(endOfToday.IsMaturity);
            Assert.True(endOfToday.IsTimeToRemindOfMaturity(out days));
            Assert.Equal(0, days);
            Assert.True(Record(DateTime.Today.AddMonths(-3), DateTime.Today.AddDays(7)).IsTimeToRemindOfMaturity(out days));
            Assert.Equal(7, days);
            // Eight days is one past the week, so no reminder, though days is still set to 8.
            Assert.False(Record(DateTime.Today.AddMonths(-3), DateTime.Today.AddDays(8)).IsTimeToRemindOfMaturity(out days));
            Assert.Equal(8, days);
        }

        [Fact]
        public void ChargeReminderCountsToTheNextCollectionDayBeforeMaturity()
        {
            int days;
            // Pay days: the rent date, then every cycle; collected Advance days before.
            Assert.True(Record(DateTime.Today.AddMonths(-1).AddDays(2), DateTime.Today.AddMonths(6)).IsTimeToRemindOfCharge(out days));
            Assert.Equal(2, days);
            // Three-month cycle, rent three months less 9 days ago: the next pay day is 9 days
            // ahead and, collected 3 days early, the reminder falls 6 days ahead.
            Assert.True(Record(DateTime.Today.AddMonths(-3).AddDays(9), DateTime.Today.AddMonths(6), 3, 3).IsTimeToRemindOfCharge(out days));
            Assert.Equal(6, days);
            // A future rent date is itself the first pay day, 3 days away.
            Assert.True(Record(DateTime.Today.AddDays(3), DateTime.Today.AddMonths(6)).IsTimeToRemindOfCharge(out days));
            Assert.Equal(3, days);
            // Eight days to collection gives no reminder, yet days is still 8.
            Assert.False(Record(DateTime.Today.AddMonths(-1).AddDays(8), DateTime.Today.AddMonths(6)).IsTimeToRemindOfCharge(out days));
            Assert.Equal(8, days);
            // The next pay day would fall on the maturity date: nothing more to collect.
            Assert.False(Record(DateTime.Today.AddMonths(-1).AddDays(2), DateTime.Today.AddDays(2)).IsTimeToRemindOfCharge(out days));
        }

        [Fact]
        public void TheListWritesTheReminderTexts()
        {
            int house = Db.AddListing("房", "区");
            // Remarks serve as each record's key when the grid's texts are read back.
            Db.AddRecord(house, DateTime.Today.AddYears(-1), DateTime.Today.AddDays(-1), remarks: "expired");
            Db.AddRecord(house, DateTime.Today.AddMonths(-1), DateTime.Today.AddDays(1).AddTicks(-1), remarks: "today");
            Db.AddRecord(house, DateTime.Today.AddMonths(-1), DateTime.Today.AddMonths(6), remarks: "collect");
            // With a 12-month cycle no collection is near, so only the 3-day maturity text shows.
            Db.AddRecord(house, DateTime.Today.AddMonths(-1).AddDays(10), DateTime.Today.AddDays(3), 12, remarks: "soon");
            Db.AddRecord(house, DateTime.Today.AddMonths(-1).AddDays(5), DateTime.Today.AddMonths(6), remarks: "charge");
            Db.AddRecord(house, DateTime.Today.AddMonths(-1).AddDays(20), DateTime.Today.AddMonths(6), remarks: "none");
            using (HasRentedHouseListForm form = new HasRentedHouseListForm())
            {
                // Rows are keyed by remarks, so each remarks value must be unique here.
                var texts = Ui.Get<DataGridView>(form, "dgv").Rows.Cast<DataGridViewRow>()
                    .ToDictionary(r => (string)r.Cells["dgv_Remarks"].Value, r => Convert.ToString(r.Cells["dgv_Msg"].Value));
                Assert.Equal("已到期", texts["expired"]);
                // Maturity texts end with a space and CRLF; charge texts do not.
                Assert.Equal("今天到期 \r\n", texts["today"]);
                // Rent exactly one month ago makes today the pay day.
                Assert.Equal("今天需要收款", texts["collect"]);
                Assert.Equal("距到期还有3天 \r\n", texts["soon"]);
                Assert.Equal("距收费还有5天", texts["charge"]);
                // The next collection is 20 days ahead and maturity six months ahead, so no text.
                Assert.Equal("", texts["none"]);
            }
        }

        [Fact]
        public void SearchPagesAndBoundsTheRecords()
        {
            int sun = Db.AddListing("阳光两室", "阳光小区");
            int lake = Db.AddListing("湖景", "翠湖花园");
            // Sixty records rented at 10:00 on one day, plus one lake record the next day, 61 in
            // all.
            for (int i = 0; i < 60; i++)
            {
                Db.AddRecord(sun, new DateTime(2026, 6, 1, 10, 0, 0), DateTime.Today.AddMonths(3));
            }
            Db.AddRecord(lake, new DateTime(2026, 6, 2), DateTime.Today.AddMonths(3));
            GetRentHouseInfoListSearchArgs args = new GetRentHouseInfoListSearchArgs();
            // At 30 a page, 61 records make pages of 30, 30 and 1, so page 3 holds one and
            // TotalPage is 3.
            args.PageIndex = 3;
            Assert.Single(DataAccess.GetRentHouseInfoList(ref args));
            Assert.Equal(61, args.TotalCount);
            Assert.Equal(3, args.TotalPage);

            args = new GetRentHouseInfoListSearchArgs { PageIndex = 1, Key = "阳光" };
            // An end bound at midnight of that day still takes in the records rented at 10:00, so
            // the bound covers the whole day: 60 match, and page 1 shows 30.
            args.RentTimeEnd = new DateTime(2026, 6, 1);
            Assert.Equal(30, DataAccess.GetRentHouseInfoList(ref args).Count);
            Assert.Equal(60, args.TotalCount);
            args = new GetRentHouseInfoListSearchArgs { PageIndex = 1, Key = "翠湖", RentTimeEnd = new DateTime(2026, 6, 1) };
            // The lake record was rented the following day, past the bound, so key and bound
            // together leave nothing.
            Assert.Empty(DataAccess.GetRentHouseInfoList(ref args));
        }
    }
}
