/*
 * Turns one row of the HouseList table into a plain listing object. RentedHouseInfo.Create and
 * both HouseDbHelper lookups build their listings through Create, so any row they pass must carry
 * these HouseList columns.
 */
using System;
using System.Data;

namespace HouseClient
{
    /// <summary>
    /// One house listing, a row of HouseList.
    /// </summary>
    public class HouseData
    {
        public int DbId;
        public string Title;
        public string AreaName;
        public string HouseType;
        public double BuildArea;
        public double Price;
        public string HouseOri;
        public string HouseFloor;
        public string FitmentType;
        public string HouseAge;
        public string Status;

        /// <summary>
        /// Reads the HouseList columns of a row, which may be joined with other tables.
        /// </summary>
        public static HouseData Create(DataRow dr)
        {
            HouseData data = new HouseData();
            // Convert throws on DBNull, so a null Id, BuildArea or Price fails here, while a null
            // text column reads as an empty string.
            data.DbId = Convert.ToInt32(dr["Id"]);
            data.Title = dr["Title"].ToString();
            data.AreaName = dr["AreaName"].ToString();
            data.HouseType = dr["HouseType"].ToString();
            data.BuildArea = Convert.ToDouble(dr["BuildArea"]);
            data.Price = Convert.ToDouble(dr["Price"]);
            data.HouseOri = dr["HouseOri"].ToString();
            data.HouseFloor = dr["HouseFloor"].ToString();
            data.FitmentType = dr["FitmentType"].ToString();
            data.HouseAge = dr["HouseAge"].ToString();
            // Status is read from the HouseStatus column, the one column whose name differs from
            // its field.
            data.Status = dr["HouseStatus"].ToString();
            return data;
        }
    }
}
