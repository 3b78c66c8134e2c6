/*
 * Checks the rent reminder: which records count as due for collection or maturity, and that it is
 * shown at most once a day. The constructor swaps the manager's handler for one that collects each
 * reminder into _shown, and sets the last reminder time to yesterday so the first Remind is not
 * held back.
 */
using System;
using System.Collections.Generic;
using HouseClient.HouseManage.HasRentedHouse;
using Xunit;

namespace HouseManage.Tests
{
    public class RemindTests
    {
        List<HasRentedHouseRemind> _shown = new List<HasRentedHouseRemind>();

        public RemindTests()
        {
            Db.Clear();
            HasRentedHouseRemindManager.HasRentedHouseRemindHandler = remind => _shown.Add(remind);
            RentHouseConfig.LastRemindTime = DateTime.Now.AddDays(-1);
        }

        [Fact]
        public void ShowsTheCountsWhenHousesAreDueAndNothingWhenNone()
        {
            int house = Db.AddListing("房", "区");
            // The next collection is 10 days away, beyond the window, so nothing is shown.
            Db.AddRecord(house, DateTime.Today.AddMonths(-1).AddDays(10), DateTime.Today.AddMonths(6));
            HasRentedHouseRemindManager.Remind();
            Assert.Empty(_shown);

            Db.AddRecord(house, DateTime.Today.AddMonths(-1).AddDays(2), DateTime.Today.AddMonths(6));
            Db.AddRecord(house, DateTime.Today.AddMonths(-1).AddDays(-10), DateTime.Today.AddDays(3));
            Db.AddRecord(house, DateTime.Today.AddMonths(-1).AddDays(1), DateTime.Today.AddDays(5));
            HasRentedHouseRemindManager.Remind();
            // Charges: the records 2 and 1 days from collection; maturities: those 3 and 5 days
            // from maturity; the last record counts in both, giving 2 and 2.
            HasRentedHouseRemind shown = Assert.Single(_shown);
            Assert.Equal(2, shown.ChargeCount);
            Assert.Equal(2, shown.MaturityCount);
        }

        [Fact]
        public void RemindsOnceADay()
        {
            int house = Db.AddListing("房", "区");
            Db.AddRecord(house, DateTime.Today.AddMonths(-1).AddDays(2), DateTime.Today.AddMonths(6));
            HasRentedHouseRemindManager.Remind();
            Assert.True(RentHouseConfig.HasRemindedToday);
            // The reminder time is also saved to the settings file, with today's short date in the
            // lastremindtime element.
            Assert.Contains(string.Format("<lastremindtime value=\"{0:d}", DateTime.Now), System.IO.File.ReadAllText(RentHouseConfig.UserRentHouseConfigFile));
            HasRentedHouseRemindManager.Remind();
            Assert.Single(_shown);

            // Moving the stored time back a day lets the next call remind again.
            RentHouseConfig.LastRemindTime = DateTime.Now.AddDays(-1);
            HasRentedHouseRemindManager.Remind();
            Assert.Equal(2, _shown.Count);
        }
    }
}
