// Stand-in for the sign-in: the real program fills CurrentUser when the user signs in at the
// server, which is not rebuilt here. This reads the user from the settings file (App.config).
using System;
using System.Configuration;

namespace HouseClient
{
    public class HouseGlobal
    {
        public static HouseUser CurrentUser = SignIn();

        private static HouseUser SignIn()
        {
            HouseUser user = new HouseUser();
            user.UserId = Convert.ToInt32(ConfigurationManager.AppSettings["UserId"]);
            user.Password = ConfigurationManager.AppSettings["Password"];
            user.SaveModel = (HouseSaveMode)Enum.Parse(typeof(HouseSaveMode), ConfigurationManager.AppSettings["SaveModel"]);
            // The server's sign-in reply carries this; the time of start makes each start pull what
            // changed on the server since the last sync.
            user.RentedVersion = DateTime.Now;
            return user;
        }
    }
}
