using System;

namespace HouseClient
{
    /// <summary>
    /// Dates as the program stores them; MinValue stands for "not set".
    /// </summary>
    public class HouseDateTime
    {
        public static readonly DateTime MinValue = new DateTime(1900, 1, 1);

        /// <summary>
        /// A stored date; anything earlier than MinValue is "not set".
        /// </summary>
        public static DateTime Parse(DateTime value)
        {
            return value < MinValue ? MinValue : value;
        }

        public static DateTime Parse(string value)
        {
            DateTime result;
            return DateTime.TryParse(value, out result) ? Parse(result) : MinValue;
        }
    }
}
