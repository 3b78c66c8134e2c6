/*
 * Checks the form for choosing a listing to rent out, and its handoff to the rental form. Listings
 * are seeded with Db.AddListing, the form is built directly, filter controls are set through their
 * private fields, and the grid's titles are read back after each change. The last test starts from
 * the rented list's add button and answers the two modal windows that follow with Ui.Answer.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Gipmis.Client.Controls;
using HouseClient.HouseManage.HasRentedHouse.UI;
using Xunit;

namespace HouseManage.Tests
{
    public class SelectRentHouseTests
    {
        public SelectRentHouseTests()
        {
            Db.Clear();
        }

        static string[] Titles(Form form)
        {
            // Titles come back in row order, so the equality asserts also check that order.
            return Ui.Get<DataGridView>(form, "dgv").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["dgv_Title"].Value)).ToArray();
        }

        [Fact]
        public void FiltersNarrowTheUsersListings()
        {
            Db.AddListing("一室小户", "阳光小区", 1, 40, 1500);
            Db.AddListing("两室", "翠湖花园", 2, 90, 3000, "已租");
            Db.AddListing("五室大宅", "翠湖花园", 5, 200, 9000);
            // Owned by user 8, this listing never appears, so only user 7's listings are offered.
            Db.AddListing("别人的房", "翠湖花园", 2, 90, 3000, userId: 8);
            using (SelectRentHouseFrom form = new SelectRentHouseFrom())
            {
                // Titles show in insertion order, and the 已租 listing is included before any status
                // is picked.
                Assert.Equal(new[] { "一室小户", "两室", "五室大宅" }, Titles(form));
                // The area text matches part of the area name and stays in force while the combo
                // boxes below change.
                Ui.Get<TextBox>(form, "txtRentArea").Text = "翠湖";
                Assert.Equal(new[] { "两室", "五室大宅" }, Titles(form));
                // Index 4 leaves only the 5-room listing and index 2 only the 2-room one; index 0
                // then lifts the room filter.
                Ui.Get<ComboBox>(form, "cbRentHouseType").SelectedIndex = 4;
                Assert.Equal(new[] { "五室大宅" }, Titles(form));
                Ui.Get<ComboBox>(form, "cbRentHouseType").SelectedIndex = 2;
                Assert.Equal(new[] { "两室" }, Titles(form));
                Ui.Get<ComboBox>(form, "cbRentHouseType").SelectedIndex = 0;
                // Status index 0 keeps the listing with the default status 有效, and index 3 the one
                // marked 已租.
                Ui.Get<ComboBox>(form, "cbRentStatus").SelectedIndex = 0;
                Assert.Equal(new[] { "五室大宅" }, Titles(form));
                Ui.Get<ComboBox>(form, "cbRentStatus").SelectedIndex = 3;
                Assert.Equal(new[] { "两室" }, Titles(form));
                // This filter empties the list while the area and status filters still apply.
                Ui.Get<ComboBox>(form, "cbHouseRentType").SelectedIndex = 1;
                Assert.Empty(Titles(form));
            }
        }

        [Fact]
        public void SizeAndPriceBoundsNarrowTheListings()
        {
            Db.AddListing("小", "区", 1, 40, 1500);
            Db.AddListing("中", "区", 2, 90, 3000);
            Db.AddListing("大", "区", 3, 200, 9000);
            using (SelectRentHouseFrom form = new SelectRentHouseFrom())
            {
                // Sizes 50 to 199 keep the 90 listing; 40 and 200 fall outside.
                Ui.Get<NumericTextBox>(form, "txtRentStartSize").Text = "50";
                Ui.Get<NumericTextBox>(form, "txtRentEndAreaSize").Text = "199";
                Assert.Equal(new[] { "中" }, Titles(form));
                Ui.Get<NumericTextBox>(form, "txtRentEndAreaSize").Text = "";
                // With no upper size, a start price of 3001 leaves only the 9000 listing.
                Ui.Get<NumericTextBox>(form, "txtRentStartPrice").Text = "3001";
                Assert.Equal(new[] { "大" }, Titles(form));
                // An end price of 8000 is below 9000, so nothing remains.
                Ui.Get<NumericTextBox>(form, "txtRentEndPrice").Text = "8000";
                Assert.Empty(Titles(form));
                Ui.Get<NumericTextBox>(form, "txtRentStartPrice").Text = "";
                // A decimal bound is accepted: prices up to 3000.5 admit 1500 and 3000, but the
                // size start of 50 still drops the 40-size listing, leaving 中.
                Ui.Get<NumericTextBox>(form, "txtRentEndPrice").Text = "3000.5";
                Assert.Equal(new[] { "中" }, Titles(form));
            }
        }

        [Fact]
        public void ThePagerMovesThroughTheListings()
        {
            // Thirty-one listings are one more than a page of 30.
            for (int i = 1; i <= 31; i++)
            {
                Db.AddListing("房" + i, "区");
            }
            using (SelectRentHouseFrom form = new SelectRentHouseFrom())
            {
                Assert.Equal(30, Titles(form).Length);
                Ui.Call(Ui.Get<Pager>(form, "pgRent"), "MoveTo", 2);
                // The listing added last sits alone on page 2.
                Assert.Equal(new[] { "房31" }, Titles(form));
            }
        }

        [Fact]
        public void AddPicksAListingAndTheRentalFormSetsAndChecksTheTerm()
        {
            Db.AddListing("湖景三室", "翠湖花园");
            using (HasRentedHouseListForm list = new HasRentedHouseListForm())
            {
                string title = null;
                DateTime rent = DateTime.MinValue;
                DateTime[] maturities = new DateTime[3];
                string[] messages = null;
                DialogResult result = DialogResult.None;
                // The first modal window is the listing picker, answered by clicking its select
                // cell on row 0; the second is the rental form.
                Ui.Answer(() => Ui.Click(list, "but_Add_Click"),
                    select => Ui.ClickCell(select, "dgv_Select", 0),
                    info =>
                    {
                        title = info.Text;
                        ComboBox term = Ui.Get<ComboBox>(info, "cbb_MaturityType");
                        DateTimePicker maturity = Ui.Get<DateTimePicker>(info, "picker_MaturityTime");
                        rent = Ui.Get<DateTimePicker>(info, "picker_RentTime").Value;
                        for (int i = 0; i < 3; i++)
                        {
                            // Each of the first three terms sets the maturity from the rent time;
                            // the values are kept to compare with 3, 6 and 12 months later.
                            term.SelectedIndex = i;
                            maturities[i] = maturity.Value;
                        }
                        // Index 3 lets the maturity be set by hand, here one day before the rent
                        // time.
                        term.SelectedIndex = 3;
                        maturity.Value = rent.AddDays(-1);
                        // The nested Answer catches the validation message box; the outer timer
                        // stays stopped while this answer runs.
                        messages = Ui.Answer(() => Ui.Click(info, "but_Save_Click")).ToArray();
                        result = info.DialogResult;
                        info.Close();
                    });
                Assert.Equal("已出租房源管理 - 湖景三室", title);
                Assert.Equal(new[] { rent.AddMonths(3), rent.AddMonths(6), rent.AddMonths(12) }, maturities);
                Assert.Equal(new[] { "[出租时间] [到期时间] 不正确, 请重新输入." }, messages);
                // DialogResult stays None, so the rental form is not accepted and the test closes
                // it itself.
                Assert.Equal(DialogResult.None, result);
            }
        }
    }
}
