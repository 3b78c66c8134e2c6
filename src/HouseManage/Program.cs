/*
 * Entry point: it registers the rental reminder callback, then runs the rented-house list form on
 * the UI thread.
 */
using System;
using System.Windows.Forms;
using HouseClient.HouseManage.HasRentedHouse;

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
            Application.SetCompatibleTextRenderingDefault(false);
            // The callback is registered before the message loop starts, so reminders can arrive
            // while the list form is open.
            HasRentedHouseRemindManager.Init(ShowRemind);
            Application.Run(new HouseClient.HouseManage.HasRentedHouse.UI.HasRentedHouseListForm());
        }

        /// <summary>
        /// Called off the UI thread; shows the counts on the main window's.
        /// </summary>
        static void ShowRemind(HasRentedHouseRemind remind)
        {
            // Takes the first open form, normally the list form started in Main; BeginInvoke
            // queues the box onto its UI thread without blocking the caller.
            Form main = Application.OpenForms[0];
            main.BeginInvoke((MethodInvoker)delegate
            {
                MessageBox.Show(main, string.Format("{0}套房源需要收款，{1}套房源即将到期。", remind.ChargeCount, remind.MaturityCount), "已出租房源提醒");
            });
        }
    }
}
