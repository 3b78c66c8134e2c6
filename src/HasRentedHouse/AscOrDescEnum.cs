/*
 * Defines the two sort directions: ascending and descending.
 */
namespace HouseClient.HouseManage.HasRentedHouse
{
    public enum AscOrDescEnum
    {
        Asc,
        Desc
    }
}
