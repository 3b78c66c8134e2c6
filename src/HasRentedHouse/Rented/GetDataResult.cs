/*
 * The reply to a GetDataArgs request; List starts empty, so a reply with no records leaves it
 * empty rather than null.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace HouseClient.HouseManage.Rented
{
    [ProtoContract]
    public class GetDataResult
    {
        [ProtoMember(1)]
        public List<RentedHouseInfo> List = new List<RentedHouseInfo>();
    }
}
