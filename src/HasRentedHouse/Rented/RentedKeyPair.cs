using ProtoBuf;

namespace HouseClient.HouseManage.Rented
{
    /// <summary>
    /// An added record's RentedId on the client and its new RentedGuid on the server.
    /// </summary>
    [ProtoContract]
    public class RentedKeyPair
    {
        [ProtoMember(1)]
        public int ClientKey;
        [ProtoMember(2)]
        public string ServerKey;
    }
}
