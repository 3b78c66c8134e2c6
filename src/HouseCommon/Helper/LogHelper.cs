using System;
using System.IO;

namespace HouseCommon.Helper
{
    /// <summary>
    /// Appends dated entries to a log file a day, whose name starts with the prefix.
    /// </summary>
    public class LogHelper
    {
        private static object _lock = new object();
        private string _prefix;

        public LogHelper(string prefix)
        {
            _prefix = prefix;
        }

        public void Error(string tag, Exception ex, string msg)
        {
            lock (_lock)
            {
                Directory.CreateDirectory(LogManager.LogPath);
                string file = Path.Combine(LogManager.LogPath, _prefix + DateTime.Now.ToString("yyyyMMdd") + ".log");
                string entry = string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} {2} {3}", DateTime.Now, tag, msg, ex);
                File.AppendAllText(file, entry.TrimEnd() + Environment.NewLine);
            }
        }
    }
}
