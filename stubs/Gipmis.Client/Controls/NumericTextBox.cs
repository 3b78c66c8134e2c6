// Stand-in for the maker's Gipmis.Client.Controls library, which can't be had: a text box that
// takes numbers only.
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Gipmis.Client.Controls
{
    public class NumericTextBox : TextBox
    {
        /// <summary>
        /// How many decimals may be typed; 0 takes whole numbers only.
        /// </summary>
        public int FloatCount { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar))
            {
                string text = Text.Remove(SelectionStart, SelectionLength).Insert(SelectionStart, e.KeyChar.ToString());
                string pattern = FloatCount > 0 ? @"^\d*(\.\d{0," + FloatCount + "})?$" : @"^\d*$";
                e.Handled = !Regex.IsMatch(text, pattern);
            }
            base.OnKeyPress(e);
        }
    }
}
