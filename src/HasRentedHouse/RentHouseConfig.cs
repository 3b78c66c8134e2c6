/*
 * Stores per-user reminder and sync state in an XML file under the user path, loaded or created
 * once by the static constructor. Each setter updates the field and rewrites the whole file.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;
using HouseCommon;

namespace HouseClient.HouseManage.HasRentedHouse
{
    public class RentHouseConfig
    {
        /// <summary>
        /// 该文件中存储的最后一次提醒的时间
        /// </summary>
        private static DateTime _lastRemindTime;

        public static string UserRentHouseConfigFile
        {
            get { return Path.Combine(CityManager.UserPath, "renthouseconfig.xml"); }
        }

        static RentHouseConfig()
        {
            RemindOfMaturityAdvanceDays = new List<int> { 1, 3, 5, 7 };

            if (!File.Exists(UserRentHouseConfigFile))
            {
                // A new file starts with yesterday as the last reminder, so a reminder may show
                // today, and with the minimum version, so the first sync asks for everything since
                // it.
                _lastRemindTime = DateTime.Now.AddDays(-1);
                _ClientRentedVersion = HouseDateTime.MinValue;
                Save();
            }
            else
            {
                Parse();
            }
        }

        private static void Parse()
        {
            XmlDocument xml = new XmlDocument();
            xml.Load(UserRentHouseConfigFile);
            XmlNode xn = xml.SelectSingleNode("xml/lastremindtime");
            // The lastremindtime node is required: if it is missing, xn is null and this throws;
            // rentedVersion may be absent and then falls back to the minimum.
            _lastRemindTime = DateTime.Parse(xn.Attributes["value"].Value);
            XmlNode rv = xml.SelectSingleNode("xml/rentedVersion");
            if (rv != null)
            {                
                _ClientRentedVersion = HouseDateTime.Parse(rv.Attributes["value"].Value);
            }
            else
            {
                _ClientRentedVersion = HouseDateTime.MinValue;
            }
        }

        private static void Save()
        {
            string xml = ToXml();
            // FileMode.Create replaces any existing file, so each save writes the complete state.
            using (FileStream fs = new FileStream(UserRentHouseConfigFile, FileMode.Create))
            {
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    sw.Write(xml);
                    sw.Flush();
                    sw.Close();
                    fs.Close();
                }
            }
        }

        public static string ToXml()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("<xml>");                
            // Dates are written with their default ToString, so reading them back with Parse
            // relies on the same culture.
            sb.AppendFormat("    <lastremindtime value=\"{0}\" />", _lastRemindTime);
            sb.AppendFormat("    <rentedVersion value=\"{0}\" />", _ClientRentedVersion);
            sb.AppendFormat("</xml>");
            return sb.ToString();
        }

        /// <summary>
        /// Writing this public field directly skips Save; the property below persists the change.
        /// </summary>
        public static DateTime _ClientRentedVersion;
        public static DateTime ClientRentedVersion
        {
            get { return RentHouseConfig._ClientRentedVersion; }
            set
            {
                RentHouseConfig._ClientRentedVersion = value;
                Save();
            }
        }

        /// <summary>
        /// Set after a reminder is shown, so that none is shown again today.
        /// </summary>
        public static DateTime LastRemindTime
        {
            get { return _lastRemindTime; }
            set
            {
                _lastRemindTime = value;
                Save();
            }
        }

        public static bool HasRemindedToday
        {
            get
            {
                // Compares only the dates: last reminded at 09:00 and checked at 18:00 the same
                // day gives true.
                return _lastRemindTime.ToShortDateString() == DateTime.Now.ToShortDateString();
            }
        }

        /// <summary>
        /// Set to 1, 3, 5 and 7 in the static constructor and never stored in the file.
        /// </summary>
        public static List<int> RemindOfMaturityAdvanceDays;
    }
}
