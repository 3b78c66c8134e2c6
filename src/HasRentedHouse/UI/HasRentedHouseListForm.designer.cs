using Gipmis.Client.Controls;
using HouseClient.UI.Controls;
namespace HouseClient.HouseManage.HasRentedHouse.UI
{
    partial class HasRentedHouseListForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.dgv = new DevDataGridView();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_Orderby_RentTime = new Gipmis.Client.Controls.ButtonXP();
            this.button_Orderby_MaturityTime = new Gipmis.Client.Controls.ButtonXP();
            this.button_Orderby_AddTime = new Gipmis.Client.Controls.ButtonXP();
            this.lab_Orderby = new System.Windows.Forms.Label();
            this.but_Search = new Gipmis.Client.Controls.ButtonXP();
            this.but_Add = new Gipmis.Client.Controls.ButtonXP();
            this.but_Charge = new Gipmis.Client.Controls.ButtonXP();
            this.but_Maturity = new Gipmis.Client.Controls.ButtonXP();
            this.but_All = new Gipmis.Client.Controls.ButtonXP();
            this.but_DeleteOld = new Gipmis.Client.Controls.ButtonXP();
            this.pgRent = new Pager();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lab_MaturityTime = new System.Windows.Forms.Label();
            this.lab_RentTime = new System.Windows.Forms.Label();
            this.tb_Key = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dgv_Msg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_AreaName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_HouseType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_RentTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_MaturityTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_PayCycleOfMonth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_Advance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_Remarks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_HouseData = new System.Windows.Forms.DataGridViewLinkColumn();
            this.dgv_Add = new System.Windows.Forms.DataGridViewImageColumn();
            this.dgv_Update = new System.Windows.Forms.DataGridViewImageColumn();
            this.dgv_Delete = new System.Windows.Forms.DataGridViewImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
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
            this.dgv_Msg,
            this.dgv_Title,
            this.dgv_AreaName,
            this.dgv_HouseType,
            this.dgv_RentTime,
            this.dgv_MaturityTime,
            this.dgv_PayCycleOfMonth,
            this.dgv_Advance,
            this.dgv_Remarks,
            this.dgv_HouseData,
            this.dgv_Add,
            this.dgv_Update,
            this.dgv_Delete});
            this.dgv.Location = new System.Drawing.Point(20, 112);
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersVisible = false;
            this.dgv.RowTemplate.Height = 23;
            this.dgv.Size = new System.Drawing.Size(1236, 446);
            this.dgv.TabIndex = 293;
            this.dgv.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellContentClick);
            this.dgv.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellDoubleClick);
            this.dgv.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellMouseEnter);
            this.dgv.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellMouseLeave);
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.White;
            this.pnlMain.Controls.Add(this.panel1);
            this.pnlMain.Controls.Add(this.but_Search);
            this.pnlMain.Controls.Add(this.but_Add);
            this.pnlMain.Controls.Add(this.but_Charge);
            this.pnlMain.Controls.Add(this.but_Maturity);
            this.pnlMain.Controls.Add(this.but_All);
            this.pnlMain.Controls.Add(this.but_DeleteOld);
            this.pnlMain.Controls.Add(this.pgRent);
            this.pnlMain.Controls.Add(this.label5);
            this.pnlMain.Controls.Add(this.label4);
            this.pnlMain.Controls.Add(this.lab_MaturityTime);
            this.pnlMain.Controls.Add(this.lab_RentTime);
            this.pnlMain.Controls.Add(this.tb_Key);
            this.pnlMain.Controls.Add(this.label1);
            this.pnlMain.Controls.Add(this.dgv);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1268, 596);
            this.pnlMain.TabIndex = 295;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.button_Orderby_RentTime);
            this.panel1.Controls.Add(this.button_Orderby_MaturityTime);
            this.panel1.Controls.Add(this.button_Orderby_AddTime);
            this.panel1.Controls.Add(this.lab_Orderby);
            this.panel1.Location = new System.Drawing.Point(20, 73);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(343, 33);
            this.panel1.TabIndex = 317;
            // 
            // button_Orderby_RentTime
            // 
            this.button_Orderby_RentTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.button_Orderby_RentTime.DefaultScheme = true;
            this.button_Orderby_RentTime.DialogResult = System.Windows.Forms.DialogResult.None;
            this.button_Orderby_RentTime.Hint = "";
            this.button_Orderby_RentTime.Location = new System.Drawing.Point(152, 4);
            this.button_Orderby_RentTime.Name = "button_Orderby_RentTime";
            this.button_Orderby_RentTime.Scheme = Gipmis.Client.Controls.ButtonXP.Schemes.Orange;
            this.button_Orderby_RentTime.Size = new System.Drawing.Size(78, 23);
            this.button_Orderby_RentTime.TabIndex = 320;
            this.button_Orderby_RentTime.Text = "出租时间";
            this.button_Orderby_RentTime.UseVisualStyleBackColor = false;
            this.button_Orderby_RentTime.Click += new System.EventHandler(this.button_Orderby_RentTime_Click);
            // 
            // button_Orderby_MaturityTime
            // 
            this.button_Orderby_MaturityTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.button_Orderby_MaturityTime.DefaultScheme = true;
            this.button_Orderby_MaturityTime.DialogResult = System.Windows.Forms.DialogResult.None;
            this.button_Orderby_MaturityTime.Hint = "";
            this.button_Orderby_MaturityTime.Location = new System.Drawing.Point(235, 4);
            this.button_Orderby_MaturityTime.Name = "button_Orderby_MaturityTime";
            this.button_Orderby_MaturityTime.Scheme = Gipmis.Client.Controls.ButtonXP.Schemes.Orange;
            this.button_Orderby_MaturityTime.Size = new System.Drawing.Size(78, 23);
            this.button_Orderby_MaturityTime.TabIndex = 319;
            this.button_Orderby_MaturityTime.Text = "到期时间";
            this.button_Orderby_MaturityTime.UseVisualStyleBackColor = false;
            this.button_Orderby_MaturityTime.Click += new System.EventHandler(this.button_Orderby_MaturityTime_Click);
            // 
            // button_Orderby_AddTime
            // 
            this.button_Orderby_AddTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.button_Orderby_AddTime.DefaultScheme = true;
            this.button_Orderby_AddTime.DialogResult = System.Windows.Forms.DialogResult.None;
            this.button_Orderby_AddTime.Hint = "";
            this.button_Orderby_AddTime.Location = new System.Drawing.Point(70, 4);
            this.button_Orderby_AddTime.Name = "button_Orderby_AddTime";
            this.button_Orderby_AddTime.Scheme = Gipmis.Client.Controls.ButtonXP.Schemes.Orange;
            this.button_Orderby_AddTime.Size = new System.Drawing.Size(78, 23);
            this.button_Orderby_AddTime.TabIndex = 318;
            this.button_Orderby_AddTime.Text = "添加时间";
            this.button_Orderby_AddTime.UseVisualStyleBackColor = false;
            this.button_Orderby_AddTime.Click += new System.EventHandler(this.button_Orderby_AddTime_Click);
            // 
            // lab_Orderby
            // 
            this.lab_Orderby.AutoSize = true;
            this.lab_Orderby.Location = new System.Drawing.Point(7, 9);
            this.lab_Orderby.Name = "lab_Orderby";
            this.lab_Orderby.Size = new System.Drawing.Size(53, 12);
            this.lab_Orderby.TabIndex = 318;
            this.lab_Orderby.Text = "默认排序";
            // 
            // but_Search
            // 
            this.but_Search.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.but_Search.DefaultScheme = true;
            this.but_Search.DialogResult = System.Windows.Forms.DialogResult.None;
            this.but_Search.Hint = "";
            this.but_Search.Location = new System.Drawing.Point(876, 43);
            this.but_Search.Name = "but_Search";
            this.but_Search.Scheme = Gipmis.Client.Controls.ButtonXP.Schemes.Orange;
            this.but_Search.Size = new System.Drawing.Size(61, 23);
            this.but_Search.TabIndex = 316;
            this.but_Search.Text = "搜索";
            this.but_Search.UseVisualStyleBackColor = false;
            this.but_Search.Click += new System.EventHandler(this.but_Search_Click);
            // 
            // but_Add
            // 
            this.but_Add.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.but_Add.DefaultScheme = true;
            this.but_Add.DialogResult = System.Windows.Forms.DialogResult.None;
            this.but_Add.Hint = "";
            this.but_Add.Location = new System.Drawing.Point(20, 9);
            this.but_Add.Name = "but_Add";
            this.but_Add.Scheme = Gipmis.Client.Controls.ButtonXP.Schemes.Orange;
            this.but_Add.Size = new System.Drawing.Size(127, 23);
            this.but_Add.TabIndex = 315;
            this.but_Add.Text = "添加已出租房源";
            this.but_Add.UseVisualStyleBackColor = false;
            this.but_Add.Click += new System.EventHandler(this.but_Add_Click);
            // 
            // but_Charge
            // 
            this.but_Charge.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.but_Charge.DefaultScheme = true;
            this.but_Charge.DialogResult = System.Windows.Forms.DialogResult.None;
            this.but_Charge.Hint = "";
            this.but_Charge.Location = new System.Drawing.Point(153, 9);
            this.but_Charge.Name = "but_Charge";
            this.but_Charge.Scheme = Gipmis.Client.Controls.ButtonXP.Schemes.Orange;
            this.but_Charge.Size = new System.Drawing.Size(127, 23);
            this.but_Charge.TabIndex = 314;
            this.but_Charge.Text = "查看一周内付费房源";
            this.but_Charge.UseVisualStyleBackColor = false;
            this.but_Charge.Click += new System.EventHandler(this.but_Charge_Click);
            // 
            // but_Maturity
            // 
            this.but_Maturity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.but_Maturity.DefaultScheme = true;
            this.but_Maturity.DialogResult = System.Windows.Forms.DialogResult.None;
            this.but_Maturity.Hint = "";
            this.but_Maturity.Location = new System.Drawing.Point(286, 9);
            this.but_Maturity.Name = "but_Maturity";
            this.but_Maturity.Scheme = Gipmis.Client.Controls.ButtonXP.Schemes.Orange;
            this.but_Maturity.Size = new System.Drawing.Size(127, 23);
            this.but_Maturity.TabIndex = 313;
            this.but_Maturity.Text = "查看一周内到期房源";
            this.but_Maturity.UseVisualStyleBackColor = false;
            this.but_Maturity.Click += new System.EventHandler(this.but_Maturity_Click);
            // 
            // but_All
            // 
            this.but_All.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.but_All.DefaultScheme = true;
            this.but_All.DialogResult = System.Windows.Forms.DialogResult.None;
            this.but_All.Hint = "";
            this.but_All.Location = new System.Drawing.Point(419, 9);
            this.but_All.Name = "but_All";
            this.but_All.Scheme = Gipmis.Client.Controls.ButtonXP.Schemes.Orange;
            this.but_All.Size = new System.Drawing.Size(96, 23);
            this.but_All.TabIndex = 312;
            this.but_All.Text = "查看全部房源";
            this.but_All.UseVisualStyleBackColor = false;
            this.but_All.Click += new System.EventHandler(this.but_All_Click);
            // 
            // but_DeleteOld
            // 
            this.but_DeleteOld.BackColor =  System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.but_DeleteOld.DefaultScheme = true;
            this.but_DeleteOld.DialogResult = System.Windows.Forms.DialogResult.None;
            this.but_DeleteOld.Hint = "";
            this.but_DeleteOld.Location = new System.Drawing.Point(521, 9);
            this.but_DeleteOld.Name = "but_DeleteOld";
            this.but_DeleteOld.Scheme = Gipmis.Client.Controls.ButtonXP.Schemes.Orange;
            this.but_DeleteOld.Size = new System.Drawing.Size(105, 23);
            this.but_DeleteOld.TabIndex = 311;
            this.but_DeleteOld.Text = "删除已过期房源";
            this.but_DeleteOld.UseVisualStyleBackColor = false;
            this.but_DeleteOld.Click += new System.EventHandler(this.but_DeleteOld_Click);
            // 
            // pgRent
            // 
            this.pgRent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pgRent.AutoHideNav = true;
            this.pgRent.BackColor = System.Drawing.Color.White;
            this.pgRent.Font = new System.Drawing.Font("SimSun", 9F);
            this.pgRent.Location = new System.Drawing.Point(20, 561);
            this.pgRent.Margin = new System.Windows.Forms.Padding(0);
            this.pgRent.Name = "pgRent";
            this.pgRent.PageIndex = 1;
            this.pgRent.Size = new System.Drawing.Size(217, 26);
            this.pgRent.TabIndex = 306;
            this.pgRent.PageIndexChanged += new System.EventHandler(this.pgRent_PageIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(712, 46);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 303;
            this.label5.Text = "-";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(393, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(11, 12);
            this.label4.TabIndex = 300;
            this.label4.Text = "-";
            // 
            // lab_MaturityTime
            // 
            this.lab_MaturityTime.AutoSize = true;
            this.lab_MaturityTime.Location = new System.Drawing.Point(539, 47);
            this.lab_MaturityTime.Name = "lab_MaturityTime";
            this.lab_MaturityTime.Size = new System.Drawing.Size(65, 12);
            this.lab_MaturityTime.TabIndex = 298;
            this.lab_MaturityTime.Text = "到期时间：";
            // 
            // lab_RentTime
            // 
            this.lab_RentTime.AutoSize = true;
            this.lab_RentTime.Location = new System.Drawing.Point(221, 47);
            this.lab_RentTime.Name = "lab_RentTime";
            this.lab_RentTime.Size = new System.Drawing.Size(65, 12);
            this.lab_RentTime.TabIndex = 297;
            this.lab_RentTime.Text = "出租时间：";
            // 
            // tb_Key
            // 
            this.tb_Key.Location = new System.Drawing.Point(85, 43);
            this.tb_Key.Name = "tb_Key";
            this.tb_Key.Size = new System.Drawing.Size(114, 21);
            this.tb_Key.TabIndex = 296;
            this.tb_Key.TextChanged += new System.EventHandler(this.tb_Key_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 12);
            this.label1.TabIndex = 295;
            this.label1.Text = "标题/小区：";
            // 
            // dgv_Msg
            // 
            this.dgv_Msg.FillWeight = 6F;
            this.dgv_Msg.HeaderText = "";
            this.dgv_Msg.MinimumWidth = 100;
            this.dgv_Msg.Name = "dgv_Msg";
            this.dgv_Msg.ReadOnly = true;
            // 
            // dgv_Title
            // 
            this.dgv_Title.FillWeight = 20.05698F;
            this.dgv_Title.HeaderText = "标题";
            this.dgv_Title.MinimumWidth = 200;
            this.dgv_Title.Name = "dgv_Title";
            this.dgv_Title.ReadOnly = true;
            // 
            // dgv_AreaName
            // 
            this.dgv_AreaName.FillWeight = 13F;
            this.dgv_AreaName.HeaderText = "小区";
            this.dgv_AreaName.Name = "dgv_AreaName";
            this.dgv_AreaName.ReadOnly = true;
            // 
            // dgv_HouseType
            // 
            this.dgv_HouseType.FillWeight = 13F;
            this.dgv_HouseType.HeaderText = "房型";
            this.dgv_HouseType.Name = "dgv_HouseType";
            this.dgv_HouseType.ReadOnly = true;
            // 
            // dgv_RentTime
            // 
            this.dgv_RentTime.FillWeight = 13F;
            this.dgv_RentTime.HeaderText = "出租时间";
            this.dgv_RentTime.Name = "dgv_RentTime";
            this.dgv_RentTime.ReadOnly = true;
            // 
            // dgv_MaturityTime
            // 
            this.dgv_MaturityTime.FillWeight = 13F;
            this.dgv_MaturityTime.HeaderText = "到期时间";
            this.dgv_MaturityTime.Name = "dgv_MaturityTime";
            this.dgv_MaturityTime.ReadOnly = true;
            // 
            // dgv_PayCycleOfMonth
            // 
            this.dgv_PayCycleOfMonth.FillWeight = 13F;
            this.dgv_PayCycleOfMonth.HeaderText = "支付周期(月)";
            this.dgv_PayCycleOfMonth.Name = "dgv_PayCycleOfMonth";
            this.dgv_PayCycleOfMonth.ReadOnly = true;
            // 
            // dgv_Advance
            // 
            this.dgv_Advance.FillWeight = 13F;
            this.dgv_Advance.HeaderText = "提前付款(天)";
            this.dgv_Advance.Name = "dgv_Advance";
            this.dgv_Advance.ReadOnly = true;
            // 
            // dgv_Remarks
            // 
            this.dgv_Remarks.FillWeight = 13F;
            this.dgv_Remarks.HeaderText = "备注";
            this.dgv_Remarks.Name = "dgv_Remarks";
            this.dgv_Remarks.ReadOnly = true;
            // 
            // dgv_HouseData
            // 
            this.dgv_HouseData.FillWeight = 7F;
            this.dgv_HouseData.HeaderText = "原房源";
            this.dgv_HouseData.Name = "dgv_HouseData";
            // 
            // dgv_Add
            // 
            this.dgv_Add.FillWeight = 7F;
            this.dgv_Add.HeaderText = "";
            this.dgv_Add.Name = "dgv_Add";
            this.dgv_Add.ReadOnly = true;
            // 
            // dgv_Update
            // 
            this.dgv_Update.FillWeight = 7F;
            this.dgv_Update.HeaderText = "";
            this.dgv_Update.Name = "dgv_Update";
            this.dgv_Update.Resizable =  System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dgv_Delete
            // 
            this.dgv_Delete.FillWeight = 7F;
            this.dgv_Delete.HeaderText = "";
            this.dgv_Delete.Name = "dgv_Delete";
            this.dgv_Delete.Resizable =  System.Windows.Forms.DataGridViewTriState.True;
            // 
            // HasRentedHouseListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1268, 596);
            this.Controls.Add(this.pnlMain);
            this.Name = "HasRentedHouseListForm";
            this.Text = "HasRentedHouseListForm";
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevDataGridView dgv;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lab_MaturityTime;
        private System.Windows.Forms.Label lab_RentTime;
        private System.Windows.Forms.TextBox tb_Key;
        private System.Windows.Forms.Label label1;
        private Pager pgRent;
        private Gipmis.Client.Controls.ButtonXP but_DeleteOld;
        private Gipmis.Client.Controls.ButtonXP but_All;
        private Gipmis.Client.Controls.ButtonXP but_Maturity;
        private Gipmis.Client.Controls.ButtonXP but_Add;
        private Gipmis.Client.Controls.ButtonXP but_Charge;
        private Gipmis.Client.Controls.ButtonXP but_Search;
        private System.Windows.Forms.Panel panel1;
        private Gipmis.Client.Controls.ButtonXP button_Orderby_MaturityTime;
        private Gipmis.Client.Controls.ButtonXP button_Orderby_AddTime;
        private System.Windows.Forms.Label lab_Orderby;
        private Gipmis.Client.Controls.ButtonXP button_Orderby_RentTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_Msg;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_Title;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_AreaName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_HouseType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_RentTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_MaturityTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_PayCycleOfMonth;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_Advance;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_Remarks;
        private System.Windows.Forms.DataGridViewLinkColumn dgv_HouseData;
        private System.Windows.Forms.DataGridViewImageColumn dgv_Add;
        private System.Windows.Forms.DataGridViewImageColumn dgv_Update;
        private System.Windows.Forms.DataGridViewImageColumn dgv_Delete;
    }
}
