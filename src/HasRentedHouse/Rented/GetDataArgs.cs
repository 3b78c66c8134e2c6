using System;
using ProtoBuf;

namespace HouseClient.HouseManage.Rented
{
    /// <summary>
    /// Asks the server for the records changed after Version.
    /// </summary>
    [ProtoContract]
    public class GetDataArgs
    {
        [ProtoMember(1)]
        public DateTime Version;
    }
}
