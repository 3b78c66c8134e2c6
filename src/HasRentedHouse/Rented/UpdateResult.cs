using System.Collections.Generic;
using ProtoBuf;

namespace HouseClient.HouseManage.Rented
{
    [ProtoContract]
    public class UpdateResult
    {
        /// <summary>
        /// The guids that the server gave the added records.
        /// </summary>
        [ProtoMember(1)]
        public List<RentedKeyPair> AddResultList = new List<RentedKeyPair>();
    }
}
