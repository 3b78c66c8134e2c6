/*
 * Carries counts of rented houses due a charge or maturity reminder.
 */
using HouseCommon;

namespace HouseClient.HouseManage.HasRentedHouse
{
    public class HasRentedHouseRemind
    {
        public int ChargeCount=0;
        public int MaturityCount=0;
    }
}
