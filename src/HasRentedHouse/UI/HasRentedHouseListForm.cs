/*
 * Shows rented-house records in a paged grid, filtered by a keyword and two date ranges and sorted
 * by one of three time fields. Most actions end in LoadData, which builds search arguments from
 * the pager, the filter controls and the shared orderByArgs field, fetches one page, fills the
 * grid, then updates the pager and the sort buttons. The keyword box, the search button and the
 * four date pickers built in code all run through but_Search_Click, so they share one rule for
 * resetting the page. The charge and maturity buttons skip paging: they fetch the whole list,
 * filter it in memory and show the result as a single page. Add and edit dialogs reload the grid
 * only when they return OK, and deletes reload only after the user confirms.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using HouseClient.Common;
using HouseClient.HouseManage.Rented;
using HouseClient.UI.Controls;
using Gipmis.Client.Controls;
using HouseManageCommon;

namespace HouseClient.HouseManage.HasRentedHouse.UI
{
    public partial class HasRentedHouseListForm : BaseForm
    {
        /// <summary>
        /// Exposes the docked main panel, which holds every control on the form, including the date
        /// pickers added at runtime.
        /// </summary>
        public Panel MainPanel
        {
            get { return pnlMain; }
        }
        /// <summary>
        /// Sort state shared by the sort buttons and every search. ChangeOrderbyArgs changes it,
        /// and GetSearchArgs attaches it to each request, so a chosen sort stays in effect for
        /// later searches and page changes.
        /// </summary>
        private OrderByArgs orderByArgs = new OrderByArgs();

        /// <summary>
        /// Bounds of the rent-date filter. GetSearchArgs sets a bound only when its picker's value
        /// is non-null and its text is non-empty, so an empty picker leaves that side of the range
        /// open.
        /// </summary>
        private DevAgeDateTime time_RentTimeStart = new DevAgeDateTime();
        private DevAgeDateTime time_RentTimeEnd = new DevAgeDateTime();
        /// <summary>
        /// Bounds of the maturity-date filter, read under the same rule as the rent-date bounds.
        /// </summary>
        private DevAgeDateTime time_MaturityTimeStart = new DevAgeDateTime();
        private DevAgeDateTime time_MaturityTimeEnd = new DevAgeDateTime();

        /// <summary>
        /// InitializeComponent has to run first because InitTimeControl reads label positions and
        /// adds controls to pnlMain. The first LoadData then fills the grid using the default page
        /// and sort.
        /// </summary>
        public HasRentedHouseListForm()
        {
            InitializeComponent();
            HouseHelper.SetDoubleBuffered(dgv,true);
            BackColor = Color.White;
            InitTimeControl();
            LoadData();
        }
        /// <summary>
        /// Places each start picker 65px right of its label and each end picker 185px right of it,
        /// both 5px higher. With the rent label at X=221, the start picker spans 286 to 391 and the
        /// end picker starts at 406, which leaves the "-" label at 393 between them. The maturity
        /// label at 539 gives 604 to 709 and 724, around the "-" at 712.
        /// </summary>
        private void InitTimeControl()
        {
            time_RentTimeStart = new DevAgeDateTime();            
            time_RentTimeStart.Width = 105;
            time_RentTimeStart.Location = new Point(lab_RentTime.Location.X + 65, lab_RentTime.Location.Y - 5);
            // A date change reruns the search through the same handler as the search button.
            time_RentTimeStart.ValueChangedHandler = new EventHandler(but_Search_Click);
            pnlMain.Controls.Add(time_RentTimeStart);

            time_RentTimeEnd = new DevAgeDateTime();
            time_RentTimeEnd.Width = 105;
            time_RentTimeEnd.Location = new Point(lab_RentTime.Location.X + 185, lab_RentTime.Location.Y - 5);
            time_RentTimeEnd.ValueChangedHandler = new EventHandler(but_Search_Click);
            pnlMain.Controls.Add(time_RentTimeEnd);

            time_MaturityTimeStart = new DevAgeDateTime();
            time_MaturityTimeStart.Width = 105;
            time_MaturityTimeStart.Location = new Point(lab_MaturityTime.Location.X + 65, lab_MaturityTime.Location.Y - 5);
            time_MaturityTimeStart.ValueChangedHandler = new EventHandler(but_Search_Click);
            pnlMain.Controls.Add(time_MaturityTimeStart);

            time_MaturityTimeEnd = new DevAgeDateTime();
            time_MaturityTimeEnd.Width = 105;
            time_MaturityTimeEnd.BringToFront();
            time_MaturityTimeEnd.Location = new Point(lab_MaturityTime.Location.X + 185, lab_MaturityTime.Location.Y - 5);
            time_MaturityTimeEnd.ValueChangedHandler = new EventHandler(but_Search_Click);
            pnlMain.Controls.Add(time_MaturityTimeEnd);
        }
        private void LoadData()
        {
            GetRentHouseInfoListSearchArgs searchArgs = GetSearchArgs();
            // searchArgs goes in by ref so the call can fill in TotalCount, from which TotalPage
            // follows; the pager reads them only after the call returns.
            List<RentedHouseInfo> list = DataAccess.GetRentHouseInfoList(ref searchArgs);
            // A delete can leave the page shown past the last page; the last page with rows shows.
            if (searchArgs.PageIndex > searchArgs.TotalPage && searchArgs.TotalPage > 0)
            {
                // GetSearchArgs reads the page from pgRent, so the pager must be updated before
                // the recursive call. For example, page 5 of a list that now has 4 pages reloads
                // as page 4. The return stops the stale, empty result from being drawn.
                pgRent.PageIndex = searchArgs.TotalPage;
                LoadData();
                return;
            }
            SetDgv(list);
            pgRent.SetPager(searchArgs.TotalPage, searchArgs.TotalCount);
            SetOrderbyControl(searchArgs.OrderByArgs);
        }
        /// <summary>
        /// Resets all three buttons to the unselected look, then highlights only the one matching
        /// OrderBy. Any other OrderBy value leaves all three unselected.
        /// </summary>
        private void SetOrderbyControl(OrderByArgs orderByArgs)
        {
            SetOrderbyControl(button_Orderby_AddTime, false, "添加时间", AscOrDescEnum.Desc);
            SetOrderbyControl(button_Orderby_RentTime, false, "出租时间", AscOrDescEnum.Desc);
            SetOrderbyControl(button_Orderby_MaturityTime, false, "到期时间", AscOrDescEnum.Desc);
            switch (orderByArgs.OrderBy)
            {
                case OrderByEnum.AddTime:
                    SetOrderbyControl(button_Orderby_AddTime, true, "添加时间", orderByArgs.AscOrDesc);
                    break;
                case OrderByEnum.RentTime:
                    SetOrderbyControl(button_Orderby_RentTime, true, "出租时间", orderByArgs.AscOrDesc);
                    break;
                case OrderByEnum.MaturityTime:
                    SetOrderbyControl(button_Orderby_MaturityTime, true, "到期时间", orderByArgs.AscOrDesc);
                    break;
            }
        }
        private static Color selectedFontColor = Color.Red;
        private static Color selectedBackColor = Color.Yellow;
        private static Color unSelectedFontColor = Color.Black;
        private static Color unSelectedBackColor = Color.White;
        /// <summary>
        /// A selected button shows red on yellow with an up arrow for Asc and a down arrow
        /// otherwise. An unselected button always shows a down arrow, matching the Desc direction
        /// ChangeOrderbyArgs gives a newly chosen column.
        /// </summary>
        private void SetOrderbyControl(ButtonXP buttonXP, bool selected, string text, AscOrDescEnum ascOrDesc)
        {
            if (selected)
            {
                buttonXP.Text = string.Format("{0}{1}", text, ascOrDesc == AscOrDescEnum.Asc ? "↑" : "↓");
                buttonXP.TextColor = selectedFontColor;
                buttonXP.BackColor = selectedBackColor;
            }
            else
            {
                buttonXP.Text = text + "↓";
                buttonXP.TextColor = unSelectedFontColor;
                buttonXP.BackColor = unSelectedBackColor;
            }
        }
        /// <summary>
        /// Rebuilds the grid from scratch, one row per item. Each row's Tag holds its
        /// RentedHouseInfo, and every click handler reads the record back from there.
        /// </summary>
        private void SetDgv(List<RentedHouseInfo> list)
        {
            dgv.Rows.Clear();
            foreach (RentedHouseInfo item in list)
            {
                DataGridViewRow dr = dgv.Rows[dgv.Rows.Add()];
                dr.Cells["dgv_Title"].Value = item.HouseDataSimple.Title;
                dr.Cells["dgv_AreaName"].Value = item.HouseDataSimple.AreaName;
                dr.Cells["dgv_HouseType"].Value = item.HouseDataSimple.HouseType.ToString();
                dr.Cells["dgv_RentTime"].Value = item.RentTime.ToString("yyyy-MM-dd");
                dr.Cells["dgv_MaturityTime"].Value = item.MaturityTime.ToString("yyyy-MM-dd");
                dr.Cells["dgv_PayCycleOfMonth"].Value = item.PayCycleOfMonth;
                dr.Cells["dgv_Advance"].Value = item.Advance;
                dr.Cells["dgv_HouseData"].Value = "查看";
                // An expired lease shows only "已到期". Otherwise the maturity reminder comes first
                // and the charge reminder follows. For example, maturity in 3 days plus a charge
                // due today gives "距到期还有3天" and "今天需要收款" on separate lines. A day count of 0
                // selects the "today" wording.
                string msg = string.Empty;
                int day = 0;
                if (item.IsMaturity)
                {
                    msg = "已到期";
                }
                else
                {
                    if (item.IsTimeToRemindOfMaturity(out day))//快到期时
                    {
                        if (day == 0)
                        {
                            msg = "今天到期";
                        }
                        else
                        {
                            msg = "距到期还有" + day.ToString() + "天";
                        }
                    }
                    // The line break is added whenever a maturity message exists, before the
                    // charge check has run.
                    if (!string.IsNullOrEmpty(msg))
                    {
                        msg += " \r\n";
                    }
                    if (item.IsTimeToRemindOfCharge(out day))//快到收款时
                    {
                        if (day == 0)
                        {
                            msg += "今天需要收款";
                        }
                        else
                        {
                            msg += "距收费还有" + day.ToString() + "天";
                        }
                    }
                }
                // Rows with no message leave the cell empty and its style unchanged.
                if (!string.IsNullOrEmpty(msg))
                {
                    dr.Cells["dgv_Msg"].Style.ForeColor = Color.Red;
                    dr.Cells["dgv_Msg"].Value = msg;
                }
                dr.Cells["dgv_Remarks"].Value = item.Remarks;
                // Icons for the three action columns. dgv_CellContentClick tells them apart by
                // column name, not by the image.
                dr.Cells["dgv_Add"].Value = ResourceManager.GetImage("Images.btn_add_user_account.gif");
                dr.Cells["dgv_Update"].Value = ResourceManager.GetImage("Images.btn_edit_user_account.gif");
                dr.Cells["dgv_Delete"].Value = ResourceManager.GetImage("Images.btn_del_user_account.gif");
                dr.Tag = item;
            }
        }
        /// <summary>
        /// Returns true at the first item that is expired or due a charge or maturity reminder. A
        /// null or empty list gives false. Because of short-circuiting, the later reminder checks
        /// do not run once an earlier one is true.
        /// </summary>
        private bool NeedMsgColumn(List<RentedHouseInfo> list)
        {
            if (list != null)
            {
                int day = 0, day2 = 0;
                foreach (RentedHouseInfo item in list)
                {
                    day = 0;
                    day2 = 0;
                    if (item.IsMaturity || item.IsTimeToRemindOfCharge(out day) || item.IsTimeToRemindOfMaturity(out day2))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Copies the page index from the pager and the raw keyword text, then parses each
        /// non-empty date picker with DateTime.Parse. If a value's text does not parse, Parse
        /// throws, and the event handlers catch and log the error.
        /// </summary>
        private GetRentHouseInfoListSearchArgs GetSearchArgs()
        {
            GetRentHouseInfoListSearchArgs args = new GetRentHouseInfoListSearchArgs();
            args.PageIndex = pgRent.PageIndex;
            args.Key = tb_Key.Text;
            if (time_RentTimeStart.Value != null && !string.IsNullOrEmpty(time_RentTimeStart.Value.ToString()))
            {
                args.RentTimeStart = DateTime.Parse(time_RentTimeStart.Value.ToString());
            }
            if (time_RentTimeEnd.Value != null && !string.IsNullOrEmpty(time_RentTimeEnd.Value.ToString()))
            {
                args.RentTimeEnd = DateTime.Parse(time_RentTimeEnd.Value.ToString());
            }
            if (time_MaturityTimeStart.Value != null && !string.IsNullOrEmpty(time_MaturityTimeStart.Value.ToString()))
            {
                args.MaturityTimeStart = DateTime.Parse(time_MaturityTimeStart.Value.ToString());
            }
            if (time_MaturityTimeEnd.Value != null && !string.IsNullOrEmpty(time_MaturityTimeEnd.Value.ToString()))
            {
                args.MaturityTimeEnd = DateTime.Parse(time_MaturityTimeEnd.Value.ToString());
            }
            args.OrderByArgs = orderByArgs;
            return args;
        }
        /// <summary>
        /// Adding takes two steps. The user first picks a source house; cancelling, or getting a
        /// null selection, ends the action. The info form then opens with an empty second argument,
        /// where the edit path passes the record's RentedGuid. Errors are logged, not shown.
        /// </summary>
        private void but_Add_Click(object sender, EventArgs e)
        {
            try
            {
                HouseData selectHousedata = null;
                using (SelectRentHouseFrom form = new SelectRentHouseFrom())//选择原房源
                {
                    form.Icon = this.Icon;
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        selectHousedata = form.SelectHouseData;
                    }
                }
                if (selectHousedata != null)
                {
                    using (HasRentedHouseInfoForm form = new HasRentedHouseInfoForm(selectHousedata, ""))
                    {
                        form.Icon = this.Icon;
                        if (form.ShowDialog(this) == DialogResult.OK)
                        {
                            LoadData();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                RemindLogManager.Error(ex.ToString());
            }

        }

        private void dgv_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dgv_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Dispatches on the clicked column's name. Clicks on any other column, including the text
        /// columns, do nothing.
        /// </summary>
        private void dgv_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                string name = dgv.Columns[e.ColumnIndex].Name;
                if (name == "dgv_HouseData")
                {
                    RentedHouseInfo rentedHouseInfo = dgv.Rows[e.RowIndex].Tag as RentedHouseInfo;
                    // The grid row holds only the simple house data, so the full record is fetched
                    // by HouseId. A null result opens nothing. The editor is shown read-only and
                    // disposed after its modal dialog closes.
                    HouseData houseData = HouseDbHelper.GetHouseData(rentedHouseInfo.HouseId);
                    if (houseData != null)
                    {
                        HouseEdit edit = new HouseEdit();
                        edit.BindHouseData(houseData);
                        edit.Icon = this.Icon;
                        edit.Text = houseData.Title;
                        edit.SetReadonly();
                        edit.ShowDialog();
                        edit.Dispose();
                    }
                }
                else if (name == "dgv_Add")
                {
                    RentedHouseInfo rentedHouseInfo = dgv.Rows[e.RowIndex].Tag as RentedHouseInfo;
                    // Opens the info form for the row's house with an empty second argument, the
                    // same call but_Add_Click makes after a house is chosen.
                    using (HasRentedHouseInfoForm form = new HasRentedHouseInfoForm(rentedHouseInfo.HouseDataSimple, ""))
                    {
                        form.Icon = this.Icon;
                        if (form.ShowDialog(this) == DialogResult.OK)
                        {
                            LoadData();
                        }
                    }
                }
                else if (name == "dgv_Update")
                {
                    RentedHouseInfo rentedHouseInfo = dgv.Rows[e.RowIndex].Tag as RentedHouseInfo;
                    // Passing the row's RentedGuid opens that existing record for editing.
                    using (HasRentedHouseInfoForm form = new HasRentedHouseInfoForm(rentedHouseInfo.HouseDataSimple, rentedHouseInfo.RentedGuid))
                    {
                        form.Icon = this.Icon;
                        if (form.ShowDialog(this) == DialogResult.OK)
                        {
                            LoadData();
                        }
                    }
                }
                else if (name == "dgv_Delete")
                {
                    // Deletes only after OK. The reload can step back a page if the deleted row
                    // was the last one on the final page.
                    if (DialogResult.OK == MessageBox.Show("确认删除?", "确认删除", MessageBoxButtons.OKCancel))
                    {
                        RentedHouseInfo rentedHouseInfo = dgv.Rows[e.RowIndex].Tag as RentedHouseInfo;
                        HasRentedHouseRemindManager.Delete(rentedHouseInfo);
                        LoadData();
                    }
                }
            }
            catch (Exception ex)
            {
                RemindLogManager.Error(ex.ToString());
            }
        }

        /// <summary>
        /// A new search starts at page 1; only the pager's own page change keeps its PageIndex.
        /// </summary>
        private void but_Search_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender != pgRent)
                {
                    pgRent.PageIndex = 1;
                }
                LoadData();
            }
            catch (Exception ex)
            {
                RemindLogManager.Error(ex.ToString());
            }
        }

        /// <summary>
        /// Fetches the full list with no arguments, so keyword, date filters, sort and paging are
        /// all ignored. Only items that IsTimeToRemindOfCharge are kept, and the pager shows them
        /// as a single page. The next search or page change returns to the normal paged view.
        /// </summary>
        private void but_Charge_Click(object sender, EventArgs e)
        {
            try
            {
                List<RentedHouseInfo> showList = new List<RentedHouseInfo>();
                List<RentedHouseInfo> list = DataAccess.GetRentHouseInfoList();
                int day = 0;
                foreach (RentedHouseInfo item in list)
                {
                    day = 0;
                    if (item.IsTimeToRemindOfCharge(out day))//一周内需收费
                    {
                        showList.Add(item);
                    }
                }
                SetDgv(showList);
                pgRent.SetPager(1, showList.Count);
            }
            catch (Exception ex)
            {
                RemindLogManager.Error(ex.ToString());
            }
        }

        /// <summary>
        /// Same flow as the charge view, but keeps the items that IsTimeToRemindOfMaturity.
        /// </summary>
        private void but_Maturity_Click(object sender, EventArgs e)
        {
            try
            {
                List<RentedHouseInfo> showList = new List<RentedHouseInfo>();
                List<RentedHouseInfo> list = DataAccess.GetRentHouseInfoList();
                int day = 0;
                foreach (RentedHouseInfo item in list)
                {
                    day = 0;
                    if (item.IsTimeToRemindOfMaturity(out day))//一周内到期
                    {
                        showList.Add(item);
                    }
                }
                SetDgv(showList);
                pgRent.SetPager(1, showList.Count);
            }
            catch (Exception ex)
            {
                RemindLogManager.Error(ex.ToString());
            }
        }

        /// <summary>
        /// Runs the bulk delete only after confirmation. The reload then applies the last-page
        /// check in LoadData.
        /// </summary>
        private void but_DeleteOld_Click(object sender, EventArgs e)
        {
            try
            {
                if (DialogResult.OK == MessageBox.Show("您确认要删除已过期的房源吗?", "确认删除", MessageBoxButtons.OKCancel))
                {
                    DataAccess.DeleteOldRentHouseInfo();
                    LoadData();
                }
            }
            catch (Exception ex)
            {
                RemindLogManager.Error(ex.ToString());
            }

        }

        /// <summary>
        /// Reloads with the current keyword, dates, sort and page, so filters typed earlier stay in
        /// effect. This undoes only the charge and maturity views.
        /// </summary>
        private void but_All_Click(object sender, EventArgs e)
        {
            try
            {
                LoadData();
            }
            catch (Exception ex)
            {
                RemindLogManager.Error(ex.ToString());
            }
        }

        /// <summary>
        /// RowIndex -1 is the header row and is skipped. A body row opens the same edit form as the
        /// update icon.
        /// </summary>
        private void dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1)
                {
                    RentedHouseInfo rentedHouseInfo = dgv.Rows[e.RowIndex].Tag as RentedHouseInfo;
                    using (HasRentedHouseInfoForm form = new HasRentedHouseInfoForm(rentedHouseInfo.HouseDataSimple, rentedHouseInfo.RentedGuid))
                    {
                        form.Icon = this.Icon;
                        if (form.ShowDialog(this) == DialogResult.OK)
                        {
                            LoadData();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                RemindLogManager.Error(ex.ToString());
            }
        }

        /// <summary>
        /// Every keystroke reruns the search. The null sender is never the pager, so each change
        /// starts again at page 1.
        /// </summary>
        private void tb_Key_TextChanged(object sender, EventArgs e)
        {
            but_Search_Click(null, null);
        }

        private void button_Orderby_AddTime_Click(object sender, EventArgs e)
        {
            ChangeOrderbyArgs(OrderByEnum.AddTime);
        }

        private void button_Orderby_RentTime_Click(object sender, EventArgs e)
        {
            ChangeOrderbyArgs(OrderByEnum.RentTime);
        }

        private void button_Orderby_MaturityTime_Click(object sender, EventArgs e)
        {
            ChangeOrderbyArgs(OrderByEnum.MaturityTime);
        }
        /// <summary>
        /// Clicking the active column flips its direction; clicking another column selects it in
        /// Desc. For example, RentTime Desc clicked again becomes RentTime Asc, and clicking
        /// AddTime then gives AddTime Desc. The reload keeps the current page index.
        /// </summary>
        private void ChangeOrderbyArgs(OrderByEnum orderByEnum)
        {
            if (orderByArgs.OrderBy == orderByEnum)
            {
                orderByArgs.AscOrDesc = orderByArgs.AscOrDesc == AscOrDescEnum.Desc ? AscOrDescEnum.Asc : AscOrDescEnum.Desc;
            }
            else
            {
                orderByArgs.OrderBy = orderByEnum;
                orderByArgs.AscOrDesc = AscOrDescEnum.Desc;
            }
            this.LoadData();
        }

        /// <summary>
        /// Forwards the pager as sender, so but_Search_Click keeps the page the user chose instead
        /// of resetting to 1.
        /// </summary>
        private void pgRent_PageIndexChanged(object sender, EventArgs e)
        {
            but_Search_Click(sender, e);
        }
    }
}
