using System;
using System.Data;
using System.Linq;
using HouseClient.HouseManage.HasRentedHouse;
using ProtoBuf;

namespace HouseClient.HouseManage.Rented
{
    /// <summary>
    /// One rental of a house listing; sent to and from the rented-data server.
    /// </summary>
    [ProtoContract(SkipConstructor = true)]
    public class RentedHouseInfo
    {
        /// <summary>
        /// The client's key of a record that has no RentedGuid yet.
        /// </summary>
        [ProtoMember(1)]
        public int RentedId;
        [ProtoMember(2)]
        public string RentedGuid;
        [ProtoMember(3)]
        public int HouseId;
        [ProtoMember(4)]
        public int UserId;
        [ProtoMember(5)]
        public DateTime RentTime;
        [ProtoMember(6)]
        public DateTime MaturityTime;
        [ProtoMember(7)]
        public int PayCycleOfMonth;
        [ProtoMember(8)]
        public int Advance;
        [ProtoMember(9)]
        public AdvanceType AdvanceType;
        [ProtoMember(10)]
        public string Remarks;
        [ProtoMember(11)]
        public DateTime AddTime;
        [ProtoMember(12)]
        public DateTime LastRemindTime;
        /// <summary>
        /// The rented listing, when read from the local database.
        /// </summary>
        public HouseData HouseDataSimple;

        public RentedHouseInfo()
        {
            AddTime = DateTime.Now;
            UserId = HouseGlobal.CurrentUser.UserId;
            LastRemindTime = HouseDateTime.MinValue;
        }

        /// <summary>
        /// One row of RentedHouseInfo joined with HouseList.
        /// </summary>
        public static RentedHouseInfo Create(DataRow dr)
        {
            RentedHouseInfo info = new RentedHouseInfo();
            info.RentedGuid = dr["RentedGuid"].ToString();
            info.HouseId = Convert.ToInt32(dr["HouseId"]);
            info.UserId = Convert.ToInt32(dr["UserId"]);
            info.RentTime = HouseDateTime.Parse(Convert.ToDateTime(dr["RentTime"]));
            info.MaturityTime = HouseDateTime.Parse(Convert.ToDateTime(dr["MaturityTime"]));
            info.PayCycleOfMonth = Convert.ToInt32(dr["PayCycleOfMonth"]);
            info.Advance = Convert.ToInt32(dr["Advance"]);
            info.AdvanceType = (AdvanceType)Convert.ToInt32(dr["AdvanceType"]);
            info.Remarks = dr["Remarks"].ToString();
            info.AddTime = HouseDateTime.Parse(Convert.ToDateTime(dr["AddTime"]));
            info.LastRemindTime = HouseDateTime.Parse(Convert.ToDateTime(dr["LastRemindTime"]));
            info.HouseDataSimple = HouseData.Create(dr);
            return info;
        }

        /// <summary>
        /// 已到期: the maturity time has passed.
        /// </summary>
        public bool IsMaturity
        {
            get { return MaturityTime < DateTime.Now; }
        }

        /// <summary>
        /// Not yet expired, and days, the whole days from today to the maturity date, is within the
        /// largest of RentHouseConfig.RemindOfMaturityAdvanceDays.
        /// </summary>
        public bool IsTimeToRemindOfMaturity(out int days)
        {
            days = (MaturityTime.Date - DateTime.Today).Days;
            return !IsMaturity && days <= RentHouseConfig.RemindOfMaturityAdvanceDays.Max();
        }

        /// <summary>
        /// Rent falls due on the rent date and every PayCycleOfMonth months after it, before
        /// maturity, and is collected Advance days earlier. days is the whole days from today to the
        /// next collection day; true when that is within a week.
        /// </summary>
        public bool IsTimeToRemindOfCharge(out int days)
        {
            days = 0;
            DateTime payDay = RentTime.Date;
            for (int cycle = 1; payDay < MaturityTime.Date; cycle++)
            {
                DateTime chargeDay = payDay.AddDays(-Advance);
                if (chargeDay >= DateTime.Today)
                {
                    days = (chargeDay - DateTime.Today).Days;
                    return days <= 7;
                }
                payDay = RentTime.Date.AddMonths(cycle * Math.Max(PayCycleOfMonth, 1));
            }
            return false;
        }
    }
}
