using System;
using System.Configuration;
using System.IO;
using HouseClient;

namespace HouseCommon
{
    public class CityManager
    {
        /// <summary>
        /// The signed-in user's data folder, created when missing. The DataPath setting names the
        /// folder that holds every user's; a relative one is under the program's folder.
        /// </summary>
        public static string UserPath
        {
            get
            {
                string root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["DataPath"] ?? "Data");
                string path = Path.Combine(root, HouseGlobal.CurrentUser.UserId.ToString());
                Directory.CreateDirectory(path);
                return path;
            }
        }
    }
}
