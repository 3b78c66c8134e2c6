// Stand-in for the maker's Gipmis.Client.Controls library, which can't be had: the pager under a
// list.
using System;
using System.Windows.Forms;

namespace Gipmis.Client.Controls
{
    /// <summary>
    /// Shows the total and page n of m, with buttons to the previous and the next page.
    /// </summary>
    public class Pager : UserControl
    {
        private Label _info = new Label();
        private Button _previous = new Button();
        private Button _next = new Button();
        private int _pageIndex = 1;

        /// <summary>
        /// Raised when the user moves to another page.
        /// </summary>
        public event EventHandler PageIndexChanged;

        /// <summary>
        /// Hides the buttons while there is one page at most.
        /// </summary>
        public bool AutoHideNav { get; set; }

        /// <summary>
        /// The page shown, 1-based.
        /// </summary>
        public int PageIndex
        {
            get { return _pageIndex; }
            set { _pageIndex = value; }
        }

        public Pager()
        {
            _previous.Text = "<";
            _previous.Width = 26;
            _previous.Dock = DockStyle.Right;
            _previous.Click += delegate { MoveTo(_pageIndex - 1); };
            _next.Text = ">";
            _next.Width = 26;
            _next.Dock = DockStyle.Right;
            _next.Click += delegate { MoveTo(_pageIndex + 1); };
            _info.Dock = DockStyle.Fill;
            _info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            Controls.Add(_info);
            Controls.Add(_previous);
            Controls.Add(_next);
        }

        public void SetPager(int pageCount, int totalCount)
        {
            _info.Text = string.Format("共{0}条 第{1}/{2}页", totalCount, _pageIndex, pageCount);
            _previous.Enabled = _pageIndex > 1;
            _next.Enabled = _pageIndex < pageCount;
            _previous.Visible = _next.Visible = !AutoHideNav || pageCount > 1;
        }

        private void MoveTo(int pageIndex)
        {
            _pageIndex = pageIndex;
            if (PageIndexChanged != null)
            {
                PageIndexChanged(this, EventArgs.Empty);
            }
        }
    }
}
