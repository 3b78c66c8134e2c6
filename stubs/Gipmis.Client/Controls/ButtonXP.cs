// Stand-in for the maker's Gipmis.Client.Controls library, which can't be had: a button with a
// colour scheme and a tooltip.
using System.Drawing;
using System.Windows.Forms;

namespace Gipmis.Client.Controls
{
    public class ButtonXP : Button
    {
        public enum Schemes
        {
            Blue,
            Orange
        }

        private static ToolTip _toolTip = new ToolTip();
        private Schemes _scheme;
        private bool _defaultScheme;
        private string _hint;

        public ButtonXP()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public Schemes Scheme
        {
            get { return _scheme; }
            set { _scheme = value; ApplyScheme(); }
        }

        /// <summary>
        /// Draws the button in its scheme's colours; otherwise it is a plain button.
        /// </summary>
        public bool DefaultScheme
        {
            get { return _defaultScheme; }
            set { _defaultScheme = value; ApplyScheme(); }
        }

        /// <summary>
        /// The tooltip.
        /// </summary>
        public string Hint
        {
            get { return _hint; }
            set { _hint = value; _toolTip.SetToolTip(this, value); }
        }

        public Color TextColor
        {
            get { return ForeColor; }
            set { ForeColor = value; }
        }

        private void ApplyScheme()
        {
            FlatStyle = _defaultScheme ? FlatStyle.Flat : FlatStyle.Standard;
            FlatAppearance.BorderColor = _scheme == Schemes.Blue ? Color.SteelBlue : Color.DarkOrange;
        }
    }
}
