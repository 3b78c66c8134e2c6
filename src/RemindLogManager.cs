/*
 * Error logging for reminders: every overload funnels into one LogHelper created with the "hm_"
 * prefix in the static constructor.
 */
using System;

using HouseCommon;
using HouseCommon.Helper;

namespace HouseClient.HouseManage
{
    public class RemindLogManager : LogManager
    {
        static LogHelper _remindLog = null;
        static RemindLogManager()
        {
            _remindLog = new LogHelper("hm_");
        }

        public static void Error(string tag, Exception ex)
        {
            Error(tag, ex, null);
        }
        public static void Error(string msg)
        {
            // The message goes in as the tag, with no exception and no separate message.
            Error(msg, null);
        }
        public static void Error(string tag, Exception ex, string msg)
        {
            _remindLog.Error(tag, ex, msg);
        }
    }
}
