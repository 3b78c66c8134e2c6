/*
 * Carries filter, sort and paging input into GetRentHouseInfoList and brings the total match count
 * back. The constructor switches every date bound off with HouseDateTime.MinValue and sets the
 * default sort and page size.
 */
using System;

using Gipmis.Client.Controls;

namespace HouseClient.HouseManage.HasRentedHouse
{
    
    public class GetRentHouseInfoListSearchArgs
    {
        public string Key;
        public DateTime RentTimeStart;
        public DateTime RentTimeEnd;
        public DateTime MaturityTimeStart;
        public DateTime MaturityTimeEnd;
        public OrderByArgs OrderByArgs;
        public int PageSize;
        public int PageIndex;
        public int TotalCount;
        public int Offset
        {
            get
            {
               
                 // PageIndex counts from 1: page 1 gives offset 0, page 3 with size 20 gives 40.
                 return  (this.PageIndex - 1) * PageSize;
            }
        }
        public int TotalPage
        {
            get
            {
                // Ceiling division over HouseDbHelper.PageSize: 45 matches at size 20 give 2 full
                // pages plus a remainder of 5, so 3.
                int total = TotalCount / HouseDbHelper.PageSize;
                if (TotalCount % HouseDbHelper.PageSize > 0)
                {
                    total++;
                }
                return total;
            }
        }
        public GetRentHouseInfoListSearchArgs()
        {
            this.Key = string.Empty;
            this.RentTimeStart = HouseDateTime.MinValue;
            this.RentTimeEnd = HouseDateTime.MinValue;
            this.MaturityTimeStart = HouseDateTime.MinValue;
            this.MaturityTimeEnd = HouseDateTime.MinValue;
            this.OrderByArgs = new OrderByArgs();
            this.PageSize = HouseDbHelper.PageSize;
        }
    }
}
