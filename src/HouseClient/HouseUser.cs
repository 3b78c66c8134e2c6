using System;

namespace HouseClient
{
    /// <summary>
    /// The signed-in user.
    /// </summary>
    public class HouseUser
    {
        public int UserId;
        public string Password;
        public HouseSaveMode SaveModel;
        /// <summary>
        /// The server's version of the user's rented records.
        /// </summary>
        public DateTime RentedVersion;
    }
}
