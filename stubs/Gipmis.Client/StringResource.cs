// Stand-in for the maker's Gipmis.Client library, which can't be had: the server's address, read
// from the settings file (App.config).
using System.Configuration;

namespace Gipmis.Client
{
    public class StringResource
    {
        /// <summary>
        /// The rented-data server's base address, ending in "/".
        /// </summary>
        public static string ServerHost
        {
            get { return ConfigurationManager.AppSettings["ServerHost"]; }
        }
    }
}
