/*
 * Hover highlight for DataGridView rows: entering a row saves its colors into shared static fields
 * and paints it green on white, and leaving restores them.
 */
using System.Windows.Forms;
using System.Drawing;

namespace HouseClient.HouseManage.HasRentedHouse.UI
{
    public class UICommon
    {
        /// <summary>
        /// Only one row's colors are held at a time, so each enter must be followed by the leave
        /// for the same row.
        /// </summary>
        static Color TempBackColor = Color.Empty;
        static Color TempForeColor = Color.Empty;
        public static void CellMouseEnter(DataGridView dgv, int rowIndex)
        {
            // A negative index means the header row, which is left unstyled.
            if (rowIndex < 0) { return; }
            TempBackColor = dgv.Rows[rowIndex].DefaultCellStyle.BackColor;
            TempForeColor = dgv.Rows[rowIndex].DefaultCellStyle.ForeColor;
            dgv.Rows[rowIndex].DefaultCellStyle.BackColor = Color.Green;
            dgv.Rows[rowIndex].DefaultCellStyle.ForeColor = Color.White;
        }
        public static void CellMouseLeave(DataGridView dgv, int rowIndex)
        {
            if (rowIndex < 0) { return; }
            dgv.Rows[rowIndex].DefaultCellStyle.BackColor = TempBackColor;
            dgv.Rows[rowIndex].DefaultCellStyle.ForeColor = TempForeColor;
        }
    }
}
