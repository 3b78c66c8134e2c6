/*
 * Edits one rental record of a house, lists every rental record of that house, and shows the
 * house's own fields as labels. The string constructor runs Init before the loaders, so the combo
 * boxes already hold their items when LoadHasRentedData sets their text and picks a maturity type.
 * Choosing a maturity type drives the maturity picker: a preset locks it to the rent time plus 3,
 * 6 or 12 months, and the custom choice unlocks it. Saving builds a new RentedHouseInfo with
 * TryGetRentHouseInfo, passes it to HasRentedHouseRemindManager.Update and closes the form with
 * OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using HouseClient.HouseManage.Rented;

namespace HouseClient.HouseManage.HasRentedHouse.UI
{
    public partial class HasRentedHouseInfoForm : BaseForm
    {
        public HasRentedHouseInfoForm()
        {
            InitializeComponent();
            // Double buffering reduces flicker when the grid repaints.
            HouseHelper.SetDoubleBuffered(dgv, true);
        }
       
        private string _rentedGuid;
        private HouseData _houseData;

        /// <summary>
        /// The numeric id is turned into its decimal string and stored the same way as a string id.
        /// </summary>
        public HasRentedHouseInfoForm(HouseData houseData, int rentedGuid)
            : this(houseData, rentedGuid.ToString())
        { }
        public HasRentedHouseInfoForm(HouseData houseData, string rentedGuid)
            : this()
        {
            _houseData = houseData;
            _rentedGuid = rentedGuid;
            // Init must come first, because setting SelectedIndex in InitMaturityType already
            // fires the maturity handler, which would otherwise overwrite the loaded maturity
            // time.
            Init();
            LoadHasRentedData();
            LoadAllHasRentedData();
            LoadRentData();
        }

        #region 初始化
        private void Init()
        {
            this.Text = "已出租房源管理 - " + _houseData.Title;
            picker_RentTime.Format = DateTimePickerFormat.Custom;
            picker_RentTime.CustomFormat = "yyyy-MM-dd";
            picker_MaturityTime.Format = DateTimePickerFormat.Custom;
            picker_MaturityTime.CustomFormat = "yyyy-MM-dd";
            InitMaturityType();
            InitPayCycleOfMonth();
            InitAdvance();
        }
        private void InitMaturityType()
        {
            cbb_MaturityType.Items.Clear();
            cbb_MaturityType.Items.Add("3个月");
            cbb_MaturityType.Items.Add("半年");
            cbb_MaturityType.Items.Add("一年");
            cbb_MaturityType.Items.Add("自定义");
            // This fires cbb_MaturityType_SelectedIndexChanged, so the maturity picker starts
            // disabled at the rent picker's value plus three months.
            cbb_MaturityType.SelectedIndex = 0;
        }
        private void InitPayCycleOfMonth()
        {
            cbb_PayCycleOfMonth.Items.Clear();
            cbb_PayCycleOfMonth.Items.Add("1");
            cbb_PayCycleOfMonth.Items.Add("3");
            cbb_PayCycleOfMonth.Items.Add("6");
            cbb_PayCycleOfMonth.Items.Add("12");
            cbb_PayCycleOfMonth.SelectedIndex = 0;
        }
        private void InitAdvance()
        {
            cbb_Advance.Items.Clear();
            cbb_Advance.Items.Add("0");
            cbb_Advance.Items.Add("1");
            cbb_Advance.Items.Add("7");
            cbb_Advance.Items.Add("30");
            // The default advance is the second item, 1 day.
            cbb_Advance.SelectedIndex = 1;
        }
        #endregion

        #region 加载

        /// <summary>
        /// 加载出租信息
        /// </summary>
        private void LoadHasRentedData()
        {
            RentedHouseInfo info = DataAccess.GetRentHouseInfo(_rentedGuid);
            // If no record matches the guid, the controls keep the defaults set by Init.
            if (info != null)
            {
                picker_RentTime.Value = info.RentTime;
                picker_MaturityTime.Value = info.MaturityTime;
                cbb_PayCycleOfMonth.Text = info.PayCycleOfMonth.ToString();
                cbb_Advance.Text = info.Advance.ToString();
                tb_Remarks.Text = info.Remarks;
                // Called after the pickers are set, so the maturity type can be matched against
                // the loaded dates.
                LoadMaturityTime(info.RentTime, info.MaturityTime);
            }
        }

        /// <summary>
        /// 加载该房源的所有的出租信息
        /// </summary>
        private void LoadAllHasRentedData()
        {
            List<RentedHouseInfo> infoList = DataAccess.GetRentHouseInfoListByHouseId(_houseData.DbId);
            // Clearing first means a repeated call does not duplicate rows.
            dgv.Rows.Clear();
            DataGridViewRow r;
            foreach (RentedHouseInfo info in infoList)
            {
                r = dgv.Rows[dgv.Rows.Add()];
                r.Cells["dgv_RentTime"].Value = info.RentTime.ToString("yyyy-MM-dd");
                r.Cells["dgv_MaturityTime"].Value = info.MaturityTime.ToString("yyyy-MM-dd");
                r.Cells["dgv_PayCycleOfMonth"].Value = info.PayCycleOfMonth;
                r.Cells["dgv_Advance"].Value = info.Advance;
                r.Cells["dgv_Remarks"].Value = info.Remarks;
                // The row keeps its whole record in Tag, not only the formatted cells.
                r.Tag = info;
            }
        }

        /// <summary>
        /// 加载房源信息
        /// </summary>
        private void LoadRentData()
        {
            lab_Title.Text = "标题：" + _houseData.Title;
            lab_AreaName.Text = "小区：" + _houseData.AreaName;
            lab_HouseType.Text = "房型：" + _houseData.HouseType;
            lab_BuildArea.Text = "面积：" + _houseData.BuildArea;
            lab_Price.Text = "价格：" + _houseData.Price;
            lab_HouseOri.Text = "朝向：" + _houseData.HouseOri;
            lab_HouseFloor.Text = "楼层：" + _houseData.HouseFloor;
            lab_FitmentType.Text = "装修：" + _houseData.FitmentType;
            lab_HouseAge.Text = "房龄：" + _houseData.HouseAge;
            lab_Status.Text = "状态：" + _houseData.Status;
        }

        /// <summary>
        /// 加载到期时间
        /// </summary>
        /// <param name="rentTime"></param>
        /// <param name="maturityTime"></param>
        private void LoadMaturityTime(DateTime rentTime, DateTime maturityTime)
        {
            // Round-tripping through the current culture's short date string drops the time of
            // day. A rent at 14:30 and a maturity at 09:00 exactly three months later still match
            // the first case.
            DateTime startTime = DateTime.Parse(rentTime.ToShortDateString());
            DateTime endTime = DateTime.Parse(maturityTime.ToShortDateString());
            // AddMonths clamps to the month's last day, so a rent on the 31st matches a maturity
            // on the 30th or on the last day of February.
            if (startTime.AddMonths(3) == endTime)
            {
                cbb_MaturityType.SelectedIndex = 0;
            }
            else if (startTime.AddMonths(6) == endTime)
            {
                cbb_MaturityType.SelectedIndex = 1;
            }
            else if (startTime.AddMonths(12) == endTime)
            {
                cbb_MaturityType.SelectedIndex = 2;
            }
            else
            {
                cbb_MaturityType.SelectedIndex = 3;
            }
            // Changing SelectedIndex above fires the handler, which overwrites the picker with a
            // computed date, or with the current time for the custom choice. This line restores
            // the stored date, now at midnight.
            picker_MaturityTime.Value = endTime;
        }
        #endregion


        private bool TryGetRentHouseInfo(out RentedHouseInfo info)
        {
            info = new RentedHouseInfo();
            // The record reuses the form's guid, so Update applies to the record that was loaded.
            info.RentedGuid = _rentedGuid;
            info.HouseId = _houseData.DbId;
            // Equal rent and maturity times are rejected as well.
            if (picker_RentTime.Value >= picker_MaturityTime.Value)
            {
                MessageBox.Show("[出租时间] [到期时间] 不正确, 请重新输入.");
                return false;
            }
            // If the custom choice is picked and the picker is not touched, it holds the time of
            // selection. That time is already past when saving, so the save is refused.
            if (picker_MaturityTime.Value <= DateTime.Now)
            {
                MessageBox.Show("[到期时间] 不正确, 请重新输入.");
                return false;
            }
            info.RentTime = picker_RentTime.Value;
            info.MaturityTime = picker_MaturityTime.Value;
            int result = 0;
            // Both combo boxes accept typed text, so the value is parsed rather than trusted. The
            // pay cycle must be at least 1 month.
            if (!int.TryParse(cbb_PayCycleOfMonth.Text, out result) || result < 1)
            {
                MessageBox.Show("请输入正确的 [支付周期] .");
                return false;
            }
            info.PayCycleOfMonth = result;
            // Any integer is accepted as the advance, including 0 and negative values.
            if (!int.TryParse(cbb_Advance.Text, out result))
            {
                MessageBox.Show("请输入正确的 [提前收款天数] .");
                return false;
            }
            info.Advance = result;
            info.Remarks = tb_Remarks.Text;
            return true;
        }

        private void but_Save_Click(object sender, EventArgs e)
        {
            try
            {
                RentedHouseInfo info = null;
                // On a validation failure a message has already been shown, and the form stays
                // open for correction.
                if (TryGetRentHouseInfo(out info))
                {
                    HasRentedHouseRemindManager.Update(info);
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // On an exception the full text is logged, a generic message is shown, and the
                // form stays open.
                RemindLogManager.Error(ex.ToString());
                MessageBox.Show("操做失败，请联系管理员.");
            }
        }

        private void cbb_MaturityType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int months = 0;
            switch (cbb_MaturityType.SelectedIndex)
            {
                case 0:
                    months = 3;
                    picker_MaturityTime.Enabled = false;
                    // Each preset measures from the rent picker's value at the moment the
                    // selection changes.
                    picker_MaturityTime.Value = picker_RentTime.Value.AddMonths(months);
                    break;
                case 1:
                    months = 6;
                    picker_MaturityTime.Enabled = false;
                    picker_MaturityTime.Value = picker_RentTime.Value.AddMonths(months);
                    break;
                case 2:
                    months = 12;
                    picker_MaturityTime.Enabled = false;
                    picker_MaturityTime.Value = picker_RentTime.Value.AddMonths(months);
                    break;
                case 3:
                    picker_MaturityTime.Enabled = true;
                    // Starts the custom date at the current time. LoadMaturityTime replaces it
                    // with the stored date when it loads a record.
                    picker_MaturityTime.Value = DateTime.Now;
                    break;
            }
        }
    }
}
