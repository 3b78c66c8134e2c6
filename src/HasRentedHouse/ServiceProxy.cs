using System.Configuration;
using System.Web;
using HouseClient.HouseManage.Rented;

using Gipmis.Client;
using Partner.Common;

namespace HouseClient.HouseManage.HasRentedHouse
{
    /// <summary>
    /// 用于与服务器通讯
    /// </summary>
    public class ServiceProxy
    {
        /// <summary>
        /// Server URL
        /// </summary>
        public static string ServiceUrl = StringResource.ServerHost + "Handler/RentedServiceHandler.ashx?o={0}&c={1}";

        /// <summary>
        /// The key the credential is encrypted with. Read once, with ServiceUrl: under Mono the
        /// settings read empty once HttpUtility has loaded System.Web's configuration.
        /// </summary>
        private static string CredentialKey = ConfigurationManager.AppSettings["CredentialKey"];

        /// <summary>
        /// 访问凭证
        /// </summary>
        public static string Credential
        {
            get
            {
                // Built fresh on every read, so it always reflects the user logged in at call
                // time.
                string c = string.Format("u={0}&p={1}", HouseGlobal.CurrentUser.UserId, HouseGlobal.CurrentUser.Password);
                c = AESHelper.Encode(c, CredentialKey);
                // URL-encoded after encryption so the encrypted text survives intact as the c
                // query parameter.
                c = HttpUtility.UrlEncode(c);
                return c;
            }
        }

        /// <param name="updateArgs"></param>
        /// <returns></returns>
        public static UpdateResult Update(UpdateArgs updateArgs)
        {
            // {0} in ServiceUrl takes the operation name and {1} the credential.
            string url = string.Format(ServiceUrl, "update", Credential);
            // The arguments are posted as a protobuf body and the reply is read back as
            // UpdateResult.
            return ProtobufHttpHelper.Post<UpdateArgs, UpdateResult>(url, updateArgs);
        }

        /// <param name="getDataArgs"></param>
        /// <returns></returns>
        public static GetDataResult Get(GetDataArgs getDataArgs)
        {
            string url = string.Format(ServiceUrl, "get", Credential);
            return ProtobufHttpHelper.Post<GetDataArgs, GetDataResult>(url, getDataArgs);
        }
    }
}
