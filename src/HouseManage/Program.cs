using System;
using System.Windows.Forms;

namespace HouseManage
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, and the STAThread attribute is needed for
            // Windows Forms.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new HouseClient.HouseManage.HasRentedHouse.UI.HasRentedHouseListForm());
        }
    }
}
