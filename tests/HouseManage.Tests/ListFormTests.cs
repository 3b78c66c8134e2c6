using System;
using System.Windows.Forms;
using HouseClient.HouseManage.HasRentedHouse;
using HouseClient.HouseManage.HasRentedHouse.UI;
using Xunit;

namespace HouseManage.Tests
{
    public class ListFormTests
    {
        public ListFormTests()
        {
            Db.Clear();
        }

        [Fact]
        public void DeleteOldAsksThenRemovesExpired()
        {
            int house = Db.AddListing("老房", "旧区");
            Db.AddRecord(house, DateTime.Today.AddYears(-1), DateTime.Today.AddDays(-1));
            Db.AddRecord(house, DateTime.Today.AddMonths(-1), DateTime.Today.AddMonths(5));
            using (HasRentedHouseListForm form = new HasRentedHouseListForm())
            {
                var messages = Ui.Answer(() => Ui.Click(form, "but_DeleteOld_Click"));
                Assert.Equal(new[] { "您确认要删除已过期的房源吗?" }, messages);
                Assert.Equal(1, Ui.Get<DataGridView>(form, "dgv").Rows.Count);
            }
            Assert.Single(DataAccess.GetRentHouseInfoList());
        }
    }
}
