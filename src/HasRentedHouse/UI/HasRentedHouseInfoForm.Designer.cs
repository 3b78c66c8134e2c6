namespace HouseClient.HouseManage.HasRentedHouse.UI
{
    public partial class HasRentedHouseInfoForm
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbb_MaturityType = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tb_Remarks = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbb_Advance = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbb_PayCycleOfMonth = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.picker_MaturityTime = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.picker_RentTime = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lab_AreaName = new System.Windows.Forms.Label();
            this.lab_HouseType = new System.Windows.Forms.Label();
            this.lab_BuildArea = new System.Windows.Forms.Label();
            this.lab_Price = new System.Windows.Forms.Label();
            this.lab_HouseOri = new System.Windows.Forms.Label();
            this.lab_HouseFloor = new System.Windows.Forms.Label();
            this.lab_FitmentType = new System.Windows.Forms.Label();
            this.lab_HouseAge = new System.Windows.Forms.Label();
            this.lab_Status = new System.Windows.Forms.Label();
            this.lab_Title = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dgv = new HouseClient.UI.Controls.DevDataGridView();
            this.dgv_RentTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_MaturityTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_PayCycleOfMonth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_Advance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_Remarks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.but_Save = new Gipmis.Client.Controls.ButtonXP();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.but_Save);
            this.groupBox1.Controls.Add(this.cbb_MaturityType);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.tb_Remarks);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cbb_Advance);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cbb_PayCycleOfMonth);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.picker_MaturityTime);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.picker_RentTime);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(715, 193);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "出租信息";
            // 
            // cbb_MaturityType
            // 
            this.cbb_MaturityType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_MaturityType.FormattingEnabled = true;
            this.cbb_MaturityType.Location = new System.Drawing.Point(313, 17);
            this.cbb_MaturityType.Name = "cbb_MaturityType";
            this.cbb_MaturityType.Size = new System.Drawing.Size(70, 20);
            this.cbb_MaturityType.TabIndex = 26;
            this.cbb_MaturityType.SelectedIndexChanged += new System.EventHandler(this.cbb_MaturityType_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(367, 52);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 25;
            this.label7.Text = "天";
            // 
            // tb_Remarks
            // 
            this.tb_Remarks.Location = new System.Drawing.Point(90, 76);
            this.tb_Remarks.Multiline = true;
            this.tb_Remarks.Name = "tb_Remarks";
            this.tb_Remarks.Size = new System.Drawing.Size(610, 79);
            this.tb_Remarks.TabIndex = 23;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(43, 79);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 22;
            this.label6.Text = "备注：";
            // 
            // cbb_Advance
            // 
            this.cbb_Advance.FormattingEnabled = true;
            this.cbb_Advance.Location = new System.Drawing.Point(313, 47);
            this.cbb_Advance.Name = "cbb_Advance";
            this.cbb_Advance.Size = new System.Drawing.Size(53, 20);
            this.cbb_Advance.TabIndex = 20;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(247, 50);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 19;
            this.label5.Text = "提前收款：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(142, 51);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 18;
            this.label4.Text = "月";
            // 
            // cbb_PayCycleOfMonth
            // 
            this.cbb_PayCycleOfMonth.FormattingEnabled = true;
            this.cbb_PayCycleOfMonth.Location = new System.Drawing.Point(90, 47);
            this.cbb_PayCycleOfMonth.Name = "cbb_PayCycleOfMonth";
            this.cbb_PayCycleOfMonth.Size = new System.Drawing.Size(46, 20);
            this.cbb_PayCycleOfMonth.TabIndex = 17;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 16;
            this.label3.Text = "支付周期：";
            // 
            // picker_MaturityTime
            // 
            this.picker_MaturityTime.Location = new System.Drawing.Point(389, 17);
            this.picker_MaturityTime.Name = "picker_MaturityTime";
            this.picker_MaturityTime.Size = new System.Drawing.Size(117, 21);
            this.picker_MaturityTime.TabIndex = 15;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(247, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 14;
            this.label2.Text = "到期时间：";
            // 
            // picker_RentTime
            // 
            this.picker_RentTime.Location = new System.Drawing.Point(90, 16);
            this.picker_RentTime.Name = "picker_RentTime";
            this.picker_RentTime.Size = new System.Drawing.Size(117, 21);
            this.picker_RentTime.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "出租时间：";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lab_AreaName);
            this.groupBox2.Controls.Add(this.lab_HouseType);
            this.groupBox2.Controls.Add(this.lab_BuildArea);
            this.groupBox2.Controls.Add(this.lab_Price);
            this.groupBox2.Controls.Add(this.lab_HouseOri);
            this.groupBox2.Controls.Add(this.lab_HouseFloor);
            this.groupBox2.Controls.Add(this.lab_FitmentType);
            this.groupBox2.Controls.Add(this.lab_HouseAge);
            this.groupBox2.Controls.Add(this.lab_Status);
            this.groupBox2.Controls.Add(this.lab_Title);
            this.groupBox2.Location = new System.Drawing.Point(12, 326);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(715, 124);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "房源信息";
            // 
            // lab_AreaName
            // 
            this.lab_AreaName.AutoSize = true;
            this.lab_AreaName.Location = new System.Drawing.Point(14, 47);
            this.lab_AreaName.Name = "lab_AreaName";
            this.lab_AreaName.Size = new System.Drawing.Size(77, 12);
            this.lab_AreaName.TabIndex = 11;
            this.lab_AreaName.Text = "lab_AreaName";
            // 
            // lab_HouseType
            // 
            this.lab_HouseType.AutoSize = true;
            this.lab_HouseType.Location = new System.Drawing.Point(14, 72);
            this.lab_HouseType.Name = "lab_HouseType";
            this.lab_HouseType.Size = new System.Drawing.Size(83, 12);
            this.lab_HouseType.TabIndex = 10;
            this.lab_HouseType.Text = "lab_HouseType";
            // 
            // lab_BuildArea
            // 
            this.lab_BuildArea.AutoSize = true;
            this.lab_BuildArea.Location = new System.Drawing.Point(14, 97);
            this.lab_BuildArea.Name = "lab_BuildArea";
            this.lab_BuildArea.Size = new System.Drawing.Size(83, 12);
            this.lab_BuildArea.TabIndex = 9;
            this.lab_BuildArea.Text = "lab_BuildArea";
            // 
            // lab_Price
            // 
            this.lab_Price.AutoSize = true;
            this.lab_Price.Location = new System.Drawing.Point(472, 72);
            this.lab_Price.Name = "lab_Price";
            this.lab_Price.Size = new System.Drawing.Size(59, 12);
            this.lab_Price.TabIndex = 8;
            this.lab_Price.Text = "lab_Price";
            // 
            // lab_HouseOri
            // 
            this.lab_HouseOri.AutoSize = true;
            this.lab_HouseOri.Location = new System.Drawing.Point(225, 47);
            this.lab_HouseOri.Name = "lab_HouseOri";
            this.lab_HouseOri.Size = new System.Drawing.Size(77, 12);
            this.lab_HouseOri.TabIndex = 7;
            this.lab_HouseOri.Text = "lab_HouseOri";
            // 
            // lab_HouseFloor
            // 
            this.lab_HouseFloor.AutoSize = true;
            this.lab_HouseFloor.Location = new System.Drawing.Point(225, 72);
            this.lab_HouseFloor.Name = "lab_HouseFloor";
            this.lab_HouseFloor.Size = new System.Drawing.Size(89, 12);
            this.lab_HouseFloor.TabIndex = 6;
            this.lab_HouseFloor.Text = "lab_HouseFloor";
            // 
            // lab_FitmentType
            // 
            this.lab_FitmentType.AutoSize = true;
            this.lab_FitmentType.Location = new System.Drawing.Point(225, 97);
            this.lab_FitmentType.Name = "lab_FitmentType";
            this.lab_FitmentType.Size = new System.Drawing.Size(95, 12);
            this.lab_FitmentType.TabIndex = 5;
            this.lab_FitmentType.Text = "lab_FitmentType";
            // 
            // lab_HouseAge
            // 
            this.lab_HouseAge.AutoSize = true;
            this.lab_HouseAge.Location = new System.Drawing.Point(472, 97);
            this.lab_HouseAge.Name = "lab_HouseAge";
            this.lab_HouseAge.Size = new System.Drawing.Size(77, 12);
            this.lab_HouseAge.TabIndex = 4;
            this.lab_HouseAge.Text = "lab_HouseAge";
            // 
            // lab_Status
            // 
            this.lab_Status.AutoSize = true;
            this.lab_Status.Location = new System.Drawing.Point(472, 47);
            this.lab_Status.Name = "lab_Status";
            this.lab_Status.Size = new System.Drawing.Size(65, 12);
            this.lab_Status.TabIndex = 3;
            this.lab_Status.Text = "lab_Status";
            // 
            // lab_Title
            // 
            this.lab_Title.AutoSize = true;
            this.lab_Title.Location = new System.Drawing.Point(14, 22);
            this.lab_Title.Name = "lab_Title";
            this.lab_Title.Size = new System.Drawing.Size(59, 12);
            this.lab_Title.TabIndex = 0;
            this.lab_Title.Text = "lab_Title";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dgv);
            this.groupBox3.Location = new System.Drawing.Point(13, 211);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(714, 109);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "该房源的所有出租信息";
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
            this.dgv_RentTime,
            this.dgv_MaturityTime,
            this.dgv_PayCycleOfMonth,
            this.dgv_Advance,
            this.dgv_Remarks});
            this.dgv.Location = new System.Drawing.Point(15, 20);
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersVisible = false;
            this.dgv.RowTemplate.Height = 23;
            this.dgv.Size = new System.Drawing.Size(684, 83);
            this.dgv.TabIndex = 294;
            // 
            // dgv_RentTime
            // 
            this.dgv_RentTime.FillWeight = 50.14499F;
            this.dgv_RentTime.HeaderText = "出租时间";
            this.dgv_RentTime.Name = "dgv_RentTime";
            this.dgv_RentTime.ReadOnly = true;
            // 
            // dgv_MaturityTime
            // 
            this.dgv_MaturityTime.FillWeight = 50.14499F;
            this.dgv_MaturityTime.HeaderText = "到期时间";
            this.dgv_MaturityTime.Name = "dgv_MaturityTime";
            this.dgv_MaturityTime.ReadOnly = true;
            // 
            // dgv_PayCycleOfMonth
            // 
            this.dgv_PayCycleOfMonth.FillWeight = 50.14499F;
            this.dgv_PayCycleOfMonth.HeaderText = "支付周期(月)";
            this.dgv_PayCycleOfMonth.Name = "dgv_PayCycleOfMonth";
            this.dgv_PayCycleOfMonth.ReadOnly = true;
            // 
            // dgv_Advance
            // 
            this.dgv_Advance.FillWeight = 50F;
            this.dgv_Advance.HeaderText = "提前付款(天)";
            this.dgv_Advance.Name = "dgv_Advance";
            this.dgv_Advance.ReadOnly = true;
            // 
            // dgv_Remarks
            // 
            this.dgv_Remarks.HeaderText = "备注";
            this.dgv_Remarks.Name = "dgv_Remarks";
            this.dgv_Remarks.ReadOnly = true;
            // 
            // but_Save
            // 
            this.but_Save.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.but_Save.DefaultScheme = true;
            this.but_Save.DialogResult = System.Windows.Forms.DialogResult.None;
            this.but_Save.Hint = "";
            this.but_Save.Location = new System.Drawing.Point(637, 161);
            this.but_Save.Name = "but_Save";
            this.but_Save.Scheme = Gipmis.Client.Controls.ButtonXP.Schemes.Blue;
            this.but_Save.Size = new System.Drawing.Size(63, 23);
            this.but_Save.TabIndex = 27;
            this.but_Save.Text = "保存";
            this.but_Save.UseVisualStyleBackColor = false;
            this.but_Save.Click += new System.EventHandler(this.but_Save_Click);
            // 
            // HasRentedHouseInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(739, 464);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "HasRentedHouseInfoForm";
            this.Text = "HasRentedHouseInfoFrom";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lab_AreaName;
        private System.Windows.Forms.Label lab_HouseType;
        private System.Windows.Forms.Label lab_BuildArea;
        private System.Windows.Forms.Label lab_Price;
        private System.Windows.Forms.Label lab_HouseOri;
        private System.Windows.Forms.Label lab_HouseFloor;
        private System.Windows.Forms.Label lab_FitmentType;
        private System.Windows.Forms.Label lab_HouseAge;
        private System.Windows.Forms.Label lab_Status;
        private System.Windows.Forms.Label lab_Title;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker picker_MaturityTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker picker_RentTime;
        private System.Windows.Forms.ComboBox cbb_PayCycleOfMonth;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbb_Advance;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tb_Remarks;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbb_MaturityType;
        private System.Windows.Forms.GroupBox groupBox3;
        private HouseClient.UI.Controls.DevDataGridView dgv;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_RentTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_MaturityTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_PayCycleOfMonth;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_Advance;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_Remarks;
        private Gipmis.Client.Controls.ButtonXP but_Save;

    }
}
