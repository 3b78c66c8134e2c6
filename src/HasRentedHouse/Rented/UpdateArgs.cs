using System.Collections.Generic;
using ProtoBuf;

namespace HouseClient.HouseManage.Rented
{
    /// <summary>
    /// Records for the server to store and to remove.
    /// </summary>
    [ProtoContract]
    public class UpdateArgs
    {
        [ProtoMember(1)]
        public List<RentedHouseInfo> UpdateList = new List<RentedHouseInfo>();
        [ProtoMember(2)]
        public List<RentedHouseInfo> DeleteList = new List<RentedHouseInfo>();
    }
}
