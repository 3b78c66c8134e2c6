/*
 * Shows one listing's fields as a two-column grid of labels and text boxes. The constructor sets
 * up the empty panel, BindHouseData fills it from a HouseData, and SetReadonly locks the boxes.
 * SetReadonly changes only the boxes that already exist, so it must follow BindHouseData, and a
 * later BindHouseData builds new boxes that can be edited again.
 */
using System.Windows.Forms;
using HouseClient;

namespace HouseManageCommon
{
    /// <summary>
    /// The house module's listing form: shows one listing's fields.
    /// </summary>
    public class HouseEdit : BaseForm
    {
        private TableLayoutPanel _panel = new TableLayoutPanel();

        public HouseEdit()
        {
            _panel.Dock = DockStyle.Fill;
            _panel.ColumnCount = 2;
            _panel.Padding = new Padding(10);
            // The first column is a fixed 60 pixels for the labels, and the second takes the rest
            // of the width for the boxes.
            _panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60));
            _panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            Controls.Add(_panel);
            ClientSize = new System.Drawing.Size(420, 320);
            StartPosition = FormStartPosition.CenterParent;
        }

        public void BindHouseData(HouseData data)
        {
            // Clearing first lets the form be bound again without adding a second set of rows.
            _panel.Controls.Clear();
            AddField("标题：", data.Title);
            AddField("小区：", data.AreaName);
            AddField("房型：", data.HouseType);
            AddField("面积：", data.BuildArea.ToString());
            AddField("价格：", data.Price.ToString());
            AddField("朝向：", data.HouseOri);
            AddField("楼层：", data.HouseFloor);
            AddField("装修：", data.FitmentType);
            AddField("房龄：", data.HouseAge);
            AddField("状态：", data.Status);
        }

        private void AddField(string name, string value)
        {
            // With ColumnCount at 2, the label fills the first cell and the box fills the second,
            // so each call adds one row.
            _panel.Controls.Add(new Label { Text = name, AutoSize = true, Anchor = AnchorStyles.Left });
            _panel.Controls.Add(new TextBox { Text = value, Dock = DockStyle.Fill });
        }

        /// <summary>
        /// The fields can be read but not changed.
        /// </summary>
        public void SetReadonly()
        {
            foreach (Control control in _panel.Controls)
            {
                TextBox box = control as TextBox;
                if (box != null)
                {
                    box.ReadOnly = true;
                }
            }
        }
    }
}
