using System.Reflection;
using System.Windows.Forms;

namespace HouseClient
{
    public class HouseHelper
    {
        /// <summary>
        /// Turns double buffering of a control on or off, which stops large grids from flickering.
        /// </summary>
        public static void SetDoubleBuffered(Control control, bool value)
        {
            PropertyInfo property = typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            property.SetValue(control, value, null);
        }
    }
}
