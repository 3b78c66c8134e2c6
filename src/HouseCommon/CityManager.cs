using System;
using System.Configuration;
using System.IO;
using HouseClient;

namespace HouseCommon
{
    public class CityManager
    {
        /// <summary>
        /// Read once: under Mono the settings read empty once HttpUtility has loaded System.Web's
        /// configuration.
        /// </summary>
        private static string DataPath = ConfigurationManager.AppSettings["DataPath"] ?? "Data";

        /// <summary>
        /// The signed-in user's data folder, created when missing. The DataPath setting names the
        /// folder that holds every user's; a relative one is under the program's folder.
        /// </summary>
        public static string UserPath
        {
            get
            {
                string root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DataPath);
                string path = Path.Combine(root, HouseGlobal.CurrentUser.UserId.ToString());
                Directory.CreateDirectory(path);
                return path;
            }
        }
    }
}
