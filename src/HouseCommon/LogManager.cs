using System;
using System.IO;

namespace HouseCommon
{
    /// <summary>
    /// Base of the program's logs.
    /// </summary>
    public class LogManager
    {
        /// <summary>
        /// The folder that holds the log files.
        /// </summary>
        public static string LogPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
    }
}
