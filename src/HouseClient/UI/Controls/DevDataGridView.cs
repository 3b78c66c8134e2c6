using System.Drawing;
using System.Windows.Forms;

namespace HouseClient.UI.Controls
{
    /// <summary>
    /// A DataGridView that can show an image in the middle of its background.
    /// </summary>
    public class DevDataGridView : DataGridView
    {
        public Image BgImage { get; set; }

        protected override void PaintBackground(Graphics graphics, Rectangle clipBounds, Rectangle gridBounds)
        {
            base.PaintBackground(graphics, clipBounds, gridBounds);
            if (BgImage != null)
            {
                graphics.DrawImage(BgImage, gridBounds.X + (gridBounds.Width - BgImage.Width) / 2, gridBounds.Y + (gridBounds.Height - BgImage.Height) / 2);
            }
        }
    }
}
