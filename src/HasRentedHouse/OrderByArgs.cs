/*
 * Sort column and direction for rental lists; newest AddTime first by default.
 */
namespace HouseClient.HouseManage.HasRentedHouse
{
    public class OrderByArgs
    {
        public OrderByEnum OrderBy;
        public AscOrDescEnum AscOrDesc;
        public OrderByArgs()
        {
            OrderBy = OrderByEnum.AddTime;
            AscOrDesc = AscOrDescEnum.Desc;
        }
    }
}
