/*
 * Shows a paged, filterable list of locally stored houses and lets the user pick one, handed back
 * through SelectHouseData with DialogResult.OK. Every filter control and the pager route to
 * but_Search_Click, which decides whether to reset the page and then calls LoadData. LoadData
 * turns the controls into a SearchArgs via GetSearchArgs, renders that to a SQL condition with
 * ToSql, and asks HouseDbHelper for one page plus the total match count. Each grid row carries its
 * HouseData in Tag, which the select button column returns to the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Data.SQLite;

using Gipmis.Client;
using Gipmis.Client.Controls;
using HouseClient.UI.Controls;
using HouseCommon;
using HouseManageCommon;

namespace HouseClient.HouseManage.HasRentedHouse.UI
{
    /// <summary>
    /// 选择已出租房源
    /// </summary>
    public class SelectRentHouseFrom : BaseForm
    {
        /// <summary>
        /// Assigned only when a row's select button is clicked; it stays null if the dialog is
        /// closed any other way, so callers should check DialogResult first.
        /// </summary>
        HouseData _selectHouseData = null;
        /// <summary>
        /// 选择的房源
        /// </summary>
        public HouseData SelectHouseData
        {
            get
            {
                return _selectHouseData;
            }
        }

        /// <summary>
        /// InitializeComponent must run first because LoadData reads the filter controls and the
        /// pager. Index 0 selects the first category and "全部" for room count; the status list gets
        /// no selection, so its Text is empty and no status condition is added.
        /// </summary>
        public SelectRentHouseFrom()
        {
            InitializeComponent();

            HouseHelper.SetDoubleBuffered(this.dgv, true);

            cbHouseRentType.SelectedIndex = 0;
            cbRentHouseType.SelectedIndex = 0;

            LoadData();
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void but_Search_Click(object sender, EventArgs e)
        {
            // A new search or filter starts at page 1; only the pager's own page change keeps it.
            if (sender != pgRent)
            {
                pgRent.PageIndex = 1;
            }
            LoadData();
        }

        /// <summary>
        /// 从本地数据库获取指定条件的房源数据
        /// </summary>
        private void LoadData()
        {
            try
            {
                SearchArgs searchArgs = GetSearchArgs();

                int totalCount = 0;
                // Returns only the rows of the requested page and writes the full match count into
                // totalCount, which is what the pager is sized from.
                var houseList = HouseDbHelper.GetLocalHouseData(HouseGlobal.CurrentUser.UserId, searchArgs.ToSql(), pgRent.PageIndex, ref totalCount);
                // Ceiling division: if PageSize were 20, 45 matches give 45 / 20 = 2, the
                // remainder 5 adds one, so 3 pages; 0 matches give 0 pages.
                int pageCount = totalCount / HouseDbHelper.PageSize;
                if ((totalCount % HouseDbHelper.PageSize) > 0)
                {
                    pageCount++;
                }
                pgRent.SetPager(pageCount, totalCount);

                //绑定列表
                dgv.Rows.Clear();
                // The grid was cleared just above, so it holds only the current page.
                foreach (HouseData data in houseList)
                {
                    AddRow(data);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a failed query leaves the dialog open
                // with whatever the grid holds at that point.
                RemindLogManager.Error(ex.ToString());
            }
        }

        /// <summary>
        /// 添加某一个结点到列表
        /// </summary>
        /// <param name="data"></param>
        private void AddRow(HouseData data)
        {
            // Rows.Add() with no arguments appends an empty row and returns its index, which is
            // used to fetch the row and fill cells by column name.
            DataGridViewRow newRow = dgv.Rows[dgv.Rows.Add()];
            newRow.Cells["dgv_Title"].Value = data.Title;
            newRow.Cells["dgv_AreaName"].Value = data.AreaName;
            newRow.Cells["dgv_HouseType"].Value = data.HouseType.ToString();
            newRow.Cells["dgv_BuildArea"].Value = data.BuildArea.ToString();
            newRow.Cells["dgv_Price"].Value = data.Price;
            newRow.Cells["dgv_HouseOri"].Value = data.HouseOri;
            newRow.Cells["dgv_HouseFloor"].Value = data.HouseFloor;
            newRow.Cells["dgv_FitmentType"].Value = data.FitmentType;
            newRow.Cells["dgv_HouseAge"].Value = data.HouseAge;
            newRow.Cells["dgv_Status"].Value = data.Status;
            newRow.Cells["dgv_Select"].Value = "选择";
            // Keeping the HouseData in Tag lets the select click return the exact object without
            // another query.
            newRow.Tag = data;
        }

        /// <summary>
        /// 获取查询条件
        /// </summary>
        /// <returns></returns>
        private SearchArgs GetSearchArgs()
        {
            // A blank or unparsable number box yields 0, because TryParse writes 0 on failure, and
            // ToSql skips any bound of 0, so an empty box means no limit. Reusing num and price is
            // fine since every TryParse overwrites them. The price boxes take two decimals.
            SearchArgs searchArgs = new SearchArgs();
            // ToSql does not use PageIndex; LoadData passes pgRent.PageIndex to the query
            // separately.
            searchArgs.PageIndex = pgRent.PageIndex;
            // The raw index of the category list becomes RootType in ToSql, so the first entry
            // gives RootType=0.
            searchArgs.SubType = cbHouseRentType.SelectedIndex;
            searchArgs.HouseStatus = cbRentStatus.Text;
            searchArgs.AreaName = txtRentArea.Text;
            // Index 0 ("全部") adds no room filter in ToSql, 1 to 3 match that exact room count, and
            // 4 ("四室以上") matches four or more.
            searchArgs.HouseType = cbRentHouseType.SelectedIndex;
            int num = 0;
            int.TryParse(this.txtRentStartSize.Text, out num);
            searchArgs.StartSize = num;
            int.TryParse(this.txtRentEndAreaSize.Text, out num);
            searchArgs.EndSize = num;
            decimal price = 0;
            // Parsing with InvariantCulture means "12.5" reads the same on any locale, matching
            // the invariant formatting ToSql uses when it writes the price back out.
            decimal.TryParse(this.txtRentStartPrice.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out price);
            searchArgs.StartPrice = price;
            decimal.TryParse(this.txtRentEndPrice.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out price);
            searchArgs.EndPrice = price;
            return searchArgs;
        }

        private void dgv_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            UICommon.CellMouseEnter(this.dgv, e.RowIndex);
        }

        private void dgv_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            UICommon.CellMouseLeave(this.dgv, e.RowIndex);
        }

        private void dgv_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Comparing the column name limits the action to the select button column; clicks
                // on any other cell do nothing.
                string colName = this.dgv.Columns[e.ColumnIndex].Name;

                if (colName == dgv_Select.Name)
                {
                    _selectHouseData = dgv.Rows[e.RowIndex].Tag as HouseData;
                    // Setting DialogResult and closing ends a modal ShowDialog, after which the
                    // caller reads SelectHouseData.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch
            {
            }
        }

        #region 控件事件

        private void cbHouseRentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Passing a null sender, not the pager, is what makes but_Search_Click jump back to
            // page 1 before reloading.
            this.but_Search_Click(null, null);
        }

        private void txtRentArea_TextChanged(object sender, EventArgs e)
        {
            this.but_Search_Click(null, null);
        }

        private void cbRentHouseType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.but_Search_Click(null, null);
        }

        private void txtRentStartSize_TextChanged(object sender, EventArgs e)
        {
            this.but_Search_Click(null, null);
        }

        private void txtRentEndAreaSize_TextChanged(object sender, EventArgs e)
        {
            this.but_Search_Click(null, null);
        }

        private void txtRentStartPrice_TextChanged(object sender, EventArgs e)
        {
            this.but_Search_Click(null, null);
        }

        private void txtRentEndPrice_TextChanged(object sender, EventArgs e)
        {
            this.but_Search_Click(null, null);
        }

        /// <summary>
        /// Mono raises no TextChanged when a DropDownList's selection changes, so the selection
        /// drives the reload there too.
        /// </summary>
        private void cbRentStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.but_Search_Click(null, null);
        }

        /// <summary>
        /// The status list is DropDownList, so its text changes only with the selection.
        /// </summary>
        private void cbRentStatus_TextChanged(object sender, EventArgs e)
        {
            this.but_Search_Click(null, null);
        }

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this wires each filter control's change event to a reload and connects
        /// the pager's PageIndexChanged directly to but_Search_Click, with the pager as sender.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbHouseRentType = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtRentEndPrice = new Gipmis.Client.Controls.NumericTextBox();
            this.txtRentStartPrice = new Gipmis.Client.Controls.NumericTextBox();
            this.txtRentEndAreaSize = new Gipmis.Client.Controls.NumericTextBox();
            this.txtRentStartSize = new Gipmis.Client.Controls.NumericTextBox();
            this.cbRentHouseType = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtRentArea = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.cbRentStatus = new System.Windows.Forms.ComboBox();
            this.pgRent = new Pager();
            this.dgv = new DevDataGridView();
            this.dgv_Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_AreaName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_HouseType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_BuildArea = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_HouseOri = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_HouseFloor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_FitmentType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_HouseAge = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_Select = new System.Windows.Forms.DataGridViewButtonColumn();
            this.but_Search = new Gipmis.Client.Controls.ButtonXP();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // cbHouseRentType
            // 
            this.cbHouseRentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHouseRentType.FormattingEnabled = true;
            this.cbHouseRentType.Items.AddRange(new object[] {
            "普通住宅",
            "别墅",
            "商铺",
            "写字楼",
            "厂房",
            "仓库",
            "土地",
            "车位"});
            this.cbHouseRentType.Location = new System.Drawing.Point(73, 13);
            this.cbHouseRentType.Name = "cbHouseRentType";
            this.cbHouseRentType.Size = new System.Drawing.Size(80, 20);
            this.cbHouseRentType.TabIndex = 288;
            this.cbHouseRentType.SelectedIndexChanged += new System.EventHandler(this.cbHouseRentType_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(11, 17);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 12);
            this.label14.TabIndex = 287;
            this.label14.Text = "房源分类：";
            // 
            // txtRentEndPrice
            // 
            this.txtRentEndPrice.FloatCount = 2;
            this.txtRentEndPrice.Location = new System.Drawing.Point(639, 13);
            this.txtRentEndPrice.MaxLength = 11;
            this.txtRentEndPrice.Name = "txtRentEndPrice";
            this.txtRentEndPrice.Size = new System.Drawing.Size(41, 21);
            this.txtRentEndPrice.TabIndex = 284;
            this.txtRentEndPrice.TextChanged += new System.EventHandler(this.txtRentEndPrice_TextChanged);
            // 
            // txtRentStartPrice
            // 
            this.txtRentStartPrice.FloatCount = 2;
            this.txtRentStartPrice.Location = new System.Drawing.Point(585, 13);
            this.txtRentStartPrice.MaxLength = 11;
            this.txtRentStartPrice.Name = "txtRentStartPrice";
            this.txtRentStartPrice.Size = new System.Drawing.Size(41, 21);
            this.txtRentStartPrice.TabIndex = 283;
            this.txtRentStartPrice.TextChanged += new System.EventHandler(this.txtRentStartPrice_TextChanged);
            // 
            // txtRentEndAreaSize
            // 
            this.txtRentEndAreaSize.FloatCount = 0;
            this.txtRentEndAreaSize.Location = new System.Drawing.Point(505, 13);
            this.txtRentEndAreaSize.MaxLength = 11;
            this.txtRentEndAreaSize.Name = "txtRentEndAreaSize";
            this.txtRentEndAreaSize.Size = new System.Drawing.Size(31, 21);
            this.txtRentEndAreaSize.TabIndex = 286;
            this.txtRentEndAreaSize.TextChanged += new System.EventHandler(this.txtRentEndAreaSize_TextChanged);
            // 
            // txtRentStartSize
            // 
            this.txtRentStartSize.FloatCount = 0;
            this.txtRentStartSize.Location = new System.Drawing.Point(461, 13);
            this.txtRentStartSize.MaxLength = 11;
            this.txtRentStartSize.Name = "txtRentStartSize";
            this.txtRentStartSize.Size = new System.Drawing.Size(31, 21);
            this.txtRentStartSize.TabIndex = 285;
            this.txtRentStartSize.TextChanged += new System.EventHandler(this.txtRentStartSize_TextChanged);
            // 
            // cbRentHouseType
            // 
            this.cbRentHouseType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRentHouseType.FormattingEnabled = true;
            this.cbRentHouseType.Items.AddRange(new object[] {
            "全部",
            "一室",
            "二室",
            "三室",
            "四室以上"});
            this.cbRentHouseType.Location = new System.Drawing.Point(343, 13);
            this.cbRentHouseType.Name = "cbRentHouseType";
            this.cbRentHouseType.Size = new System.Drawing.Size(73, 20);
            this.cbRentHouseType.TabIndex = 282;
            this.cbRentHouseType.SelectedIndexChanged += new System.EventHandler(this.cbRentHouseType_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(627, 17);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(11, 12);
            this.label7.TabIndex = 277;
            this.label7.Text = "-";
            // 
            // txtRentArea
            // 
            this.txtRentArea.Location = new System.Drawing.Point(234, 13);
            this.txtRentArea.MaxLength = 50;
            this.txtRentArea.Name = "txtRentArea";
            this.txtRentArea.Size = new System.Drawing.Size(59, 21);
            this.txtRentArea.TabIndex = 281;
            this.txtRentArea.TextChanged += new System.EventHandler(this.txtRentArea_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(545, 17);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 276;
            this.label8.Text = "价格：";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(493, 17);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(11, 12);
            this.label10.TabIndex = 275;
            this.label10.Text = "-";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(420, 17);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 12);
            this.label11.TabIndex = 280;
            this.label11.Text = "面积：";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(302, 17);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(41, 12);
            this.label12.TabIndex = 279;
            this.label12.Text = "房型：";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(159, 17);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(77, 12);
            this.label13.TabIndex = 278;
            this.label13.Text = "小区或编码：";
            // 
            // cbRentStatus
            // 
            this.cbRentStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRentStatus.FormattingEnabled = true;
            this.cbRentStatus.Items.AddRange(new object[] {
            "有效",
            "无效",
            "暂不租",
            "已租",
            "重点推荐",
            "推荐"});
            this.cbRentStatus.Location = new System.Drawing.Point(700, 13);
            this.cbRentStatus.Name = "cbRentStatus";
            this.cbRentStatus.Size = new System.Drawing.Size(73, 20);
            this.cbRentStatus.TabIndex = 290;
            this.cbRentStatus.SelectedIndexChanged += new System.EventHandler(this.cbRentStatus_SelectedIndexChanged);
            this.cbRentStatus.TextChanged += new System.EventHandler(this.cbRentStatus_TextChanged);
            // 
            // pgRent
            // 
            this.pgRent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pgRent.AutoHideNav = true;
            this.pgRent.BackColor = System.Drawing.Color.LightGray;
            this.pgRent.Font = new System.Drawing.Font("SimSun", 9F);
            this.pgRent.Location = new System.Drawing.Point(13, 388);
            this.pgRent.Margin = new System.Windows.Forms.Padding(0);
            this.pgRent.Name = "pgRent";
            this.pgRent.PageIndex = 1;
            this.pgRent.Size = new System.Drawing.Size(217, 26);
            this.pgRent.TabIndex = 291;
            this.pgRent.PageIndexChanged += new System.EventHandler(this.but_Search_Click);
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv.BackgroundColor = System.Drawing.Color.White;
            this.dgv.BgImage = null;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgv_Title,
            this.dgv_AreaName,
            this.dgv_HouseType,
            this.dgv_BuildArea,
            this.dgv_Price,
            this.dgv_HouseOri,
            this.dgv_HouseFloor,
            this.dgv_FitmentType,
            this.dgv_HouseAge,
            this.dgv_Status,
            this.dgv_Select});
            this.dgv.Location = new System.Drawing.Point(12, 45);
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersVisible = false;
            this.dgv.RowTemplate.Height = 23;
            this.dgv.Size = new System.Drawing.Size(895, 340);
            this.dgv.TabIndex = 292;
            this.dgv.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellContentClick);
            this.dgv.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellMouseEnter);
            this.dgv.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellMouseLeave);
            // 
            // dgv_Title
            // 
            this.dgv_Title.FillWeight = 93.90303F;
            this.dgv_Title.HeaderText = "标题";
            this.dgv_Title.Name = "dgv_Title";
            this.dgv_Title.ReadOnly = true;
            // 
            // dgv_AreaName
            // 
            this.dgv_AreaName.FillWeight = 42.25636F;
            this.dgv_AreaName.HeaderText = "小区";
            this.dgv_AreaName.Name = "dgv_AreaName";
            this.dgv_AreaName.ReadOnly = true;
            // 
            // dgv_HouseType
            // 
            this.dgv_HouseType.FillWeight = 37.56122F;
            this.dgv_HouseType.HeaderText = "房型";
            this.dgv_HouseType.Name = "dgv_HouseType";
            this.dgv_HouseType.ReadOnly = true;
            // 
            // dgv_BuildArea
            // 
            this.dgv_BuildArea.FillWeight = 40.37831F;
            this.dgv_BuildArea.HeaderText = "面积";
            this.dgv_BuildArea.Name = "dgv_BuildArea";
            this.dgv_BuildArea.ReadOnly = true;
            // 
            // dgv_Price
            // 
            this.dgv_Price.FillWeight = 28.17091F;
            this.dgv_Price.HeaderText = "价格";
            this.dgv_Price.Name = "dgv_Price";
            this.dgv_Price.ReadOnly = true;
            // 
            // dgv_HouseOri
            // 
            this.dgv_HouseOri.FillWeight = 28.17091F;
            this.dgv_HouseOri.HeaderText = "朝向";
            this.dgv_HouseOri.Name = "dgv_HouseOri";
            this.dgv_HouseOri.ReadOnly = true;
            // 
            // dgv_HouseFloor
            // 
            this.dgv_HouseFloor.FillWeight = 28.17091F;
            this.dgv_HouseFloor.HeaderText = "楼层";
            this.dgv_HouseFloor.Name = "dgv_HouseFloor";
            this.dgv_HouseFloor.ReadOnly = true;
            // 
            // dgv_FitmentType
            // 
            this.dgv_FitmentType.FillWeight = 37.56122F;
            this.dgv_FitmentType.HeaderText = "装修";
            this.dgv_FitmentType.Name = "dgv_FitmentType";
            this.dgv_FitmentType.ReadOnly = true;
            // 
            // dgv_HouseAge
            // 
            this.dgv_HouseAge.FillWeight = 28.17091F;
            this.dgv_HouseAge.HeaderText = "房龄";
            this.dgv_HouseAge.Name = "dgv_HouseAge";
            this.dgv_HouseAge.ReadOnly = true;
            // 
            // dgv_Status
            // 
            this.dgv_Status.FillWeight = 37.29055F;
            this.dgv_Status.HeaderText = "状态";
            this.dgv_Status.Name = "dgv_Status";
            this.dgv_Status.ReadOnly = true;
            this.dgv_Status.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dgv_Select
            // 
            this.dgv_Select.FillWeight = 21.47777F;
            this.dgv_Select.HeaderText = "";
            this.dgv_Select.Name = "dgv_Select";
            // 
            // but_Search
            // 
            this.but_Search.BackColor = System.Drawing.Color.FromArgb(0, 240, 240, 240);
            this.but_Search.DefaultScheme = true;
            this.but_Search.DialogResult = System.Windows.Forms.DialogResult.None;
            this.but_Search.Hint = "";
            this.but_Search.Location = new System.Drawing.Point(838, 8);
            this.but_Search.Name = "but_Search";
            this.but_Search.Scheme = default(Gipmis.Client.Controls.ButtonXP.Schemes);
            this.but_Search.Size = new System.Drawing.Size(69, 25);
            this.but_Search.TabIndex = 293;
            this.but_Search.Text = "刷新";
            this.but_Search.UseVisualStyleBackColor = false;
            this.but_Search.Click += new System.EventHandler(this.but_Search_Click);
            // 
            // SelectRentHouseFrom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(919, 423);
            this.Controls.Add(this.but_Search);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.pgRent);
            this.Controls.Add(this.cbRentStatus);
            this.Controls.Add(this.cbHouseRentType);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtRentEndPrice);
            this.Controls.Add(this.txtRentStartPrice);
            this.Controls.Add(this.txtRentEndAreaSize);
            this.Controls.Add(this.txtRentStartSize);
            this.Controls.Add(this.cbRentHouseType);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtRentArea);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label13);
            this.Name = "SelectRentHouseFrom";
            this.Text = "选择已出租房源";
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cbHouseRentType;
        private System.Windows.Forms.Label label14;
        private Gipmis.Client.Controls.NumericTextBox txtRentEndPrice;
        private Gipmis.Client.Controls.NumericTextBox txtRentStartPrice;
        private Gipmis.Client.Controls.NumericTextBox txtRentEndAreaSize;
        private Gipmis.Client.Controls.NumericTextBox txtRentStartSize;
        private System.Windows.Forms.ComboBox cbRentHouseType;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtRentArea;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cbRentStatus;
        private Pager pgRent;
        private DevDataGridView dgv;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_Title;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_AreaName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_HouseType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_BuildArea;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_HouseOri;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_HouseFloor;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_FitmentType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_HouseAge;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_Status;
        private System.Windows.Forms.DataGridViewButtonColumn dgv_Select;
        private Gipmis.Client.Controls.ButtonXP but_Search;

        #endregion
    }

    /// <summary>
    /// Holds the filter values read from the form and renders them with ToSql into a condition
    /// string for HouseDbHelper.GetLocalHouseData.
    /// </summary>
    public class SearchArgs
    {
        /// <summary>
        /// 0出租 1求租
        /// </summary>
        public int SubType = 0;
        /// <summary>
        /// 房源状态
        /// </summary>
        public string HouseStatus = null;
        /// <summary>
        /// 页码
        /// </summary>
        public int PageIndex;

        /// <summary>
        /// 小区
        /// </summary>
        public string AreaName;

        /// <summary>
        /// 户型
        /// </summary>
        public int HouseType;

        /// <summary>
        /// 户型
        /// </summary>
        public int HouseTypeRoom;

        /// <summary>
        /// 最小面积
        /// </summary>
        public int StartSize;

        /// <summary>
        /// 最大面积
        /// </summary>
        public int EndSize;

        /// <summary>
        /// 最小价格
        /// </summary>
        public decimal StartPrice;

        /// <summary>
        /// 最大价格
        /// </summary>
        public decimal EndPrice;

        public string ToSql()
        {
            StringBuilder sb = new StringBuilder(128);

            // Because the builder starts with this fixed term, sb.Length is above zero at every
            // later check, so each added condition is joined with " AND ".
            sb.Append(" DataType = 1 ");

            sb.Append(" AND RootType=" + SubType.ToString());

            if (!string.IsNullOrEmpty(HouseStatus))
            {
                // Single quotes are removed so the value cannot end the quoted literal early; an
                // empty or null status adds nothing.
                sb.Append(" AND HouseStatus='" + HouseStatus.Replace("'", "") + "'");
            }

            // AreaName is overwritten with its trimmed, quote-free form; for example "  Park "
            // becomes "Park" and is matched as a substring against AreaName, ShortPy, Py and
            // UserDefineCode.
            AreaName = AreaName.Trim().Replace("'", "");
            if (!string.IsNullOrEmpty(AreaName))
            {
                if (sb.Length > 0)
                {
                    sb.Append(" AND ");
                }

                sb.Append("(AreaName LIKE '%" + AreaName
                                   + "%' OR [ShortPy] LIKE '%" + AreaName
                                   + "%' OR [Py] LIKE '%" + AreaName
                                   + "%' OR UserDefineCode LIKE '%" + AreaName
                                   + "%' )");
            }

            if (HouseType > 0)
            {
                if (sb.Length > 0)
                {
                    sb.Append(" AND ");
                }

                // HouseType 2 gives " RoomCount = 2"; HouseType 4, or HouseTypeRoom 4, gives the
                // open-ended " RoomCount >= 4".
                if (HouseTypeRoom == 4 || HouseType >= 4)
                {
                    sb.Append(" RoomCount >= 4");
                }
                else
                {
                    sb.Append(" RoomCount = " + HouseType);
                }
            }

            if (StartSize > 0)
            {
                if (sb.Length > 0)
                {
                    sb.Append(" AND ");
                }

                // The two area bounds are independent: StartSize 60 with EndSize 0 yields only "
                // BuildArea >= 60".
                sb.Append(" BuildArea >= " + StartSize.ToString());
            }

            if (EndSize > 0)
            {
                if (sb.Length > 0)
                {
                    sb.Append(" AND ");
                }

                sb.Append(" BuildArea <= " + EndSize.ToString());
            }

            if (StartPrice > 0)
            {
                if (sb.Length > 0)
                {
                    sb.Append(" AND ");
                }
                // Invariant formatting keeps '.' as the decimal separator on every locale, so
                // 1500.50 is written as "1500.50".
                sb.Append(" Price >= " + StartPrice.ToString(CultureInfo.InvariantCulture));
            }

            if (EndPrice > 0)
            {
                if (sb.Length > 0)
                {
                    sb.Append(" AND ");
                }

                sb.Append(" Price <= " + EndPrice.ToString(CultureInfo.InvariantCulture));
            }

            // With SubType 0, status "有效" and every other filter empty or 0, the result is "
            // DataType = 1  AND RootType=0 AND HouseStatus='有效'".
            return sb.ToString();
        }
    }

}
