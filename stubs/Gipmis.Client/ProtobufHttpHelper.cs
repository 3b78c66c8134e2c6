// Stand-in for the maker's Gipmis.Client library, which can't be had: protobuf over HTTP POST,
// serialized by protobuf-net.
using System.IO;
using System.Net;
using ProtoBuf;

namespace Gipmis.Client
{
    public class ProtobufHttpHelper
    {
        /// <summary>
        /// POSTs args to url as a protobuf body and reads the reply as TResult.
        /// </summary>
        public static TResult Post<TArgs, TResult>(string url, TArgs args)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/x-protobuf";
            using (Stream body = request.GetRequestStream())
            {
                Serializer.Serialize(body, args);
            }
            using (WebResponse response = request.GetResponse())
            using (Stream stream = response.GetResponseStream())
            {
                return Serializer.Deserialize<TResult>(stream);
            }
        }
    }
}
