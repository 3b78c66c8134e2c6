using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using HouseClient.HouseManage.HasRentedHouse;
using HouseClient.Tools;

namespace HouseClient
{
    /// <summary>
    /// The house listings (table HouseList), kept in the same database file as the rented records.
    /// </summary>
    public class HouseDbHelper
    {
        /// <summary>
        /// Rows on one page of a list.
        /// </summary>
        public const int PageSize = 30;

        private static DBOperator dbOperator = new DBOperator(DataAccess.DBFileFullName, false);

        /// <summary>
        /// Listings are entered by the house module; this creates the table when it is missing.
        /// </summary>
        public static void CreateTable(DBOperator db)
        {
            if (db.ContainsTable("HouseList")) { return; }
            db.ExecuteNonQuery(@"
    CREATE TABLE [HouseList] (
      [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
      [UserId] INT,
      [DataType] INT,
      [RootType] INT,
      [Title] TEXT,
      [AreaName] TEXT,
      [ShortPy] TEXT,
      [Py] TEXT,
      [UserDefineCode] TEXT,
      [HouseType] TEXT,
      [RoomCount] INT,
      [BuildArea] DOUBLE,
      [Price] DOUBLE,
      [HouseOri] TEXT,
      [HouseFloor] TEXT,
      [FitmentType] TEXT,
      [HouseAge] TEXT,
      [HouseStatus] TEXT);");
        }

        /// <summary>
        /// Page pageIndex (1-based) of the user's listings that match where (a condition without
        /// WHERE); totalCount gets the number of all matches.
        /// </summary>
        public static List<HouseData> GetLocalHouseData(int userId, string where, int pageIndex, ref int totalCount)
        {
            string from = " from HouseList where [UserId]=@UserId and (" + where + ")";
            totalCount = Convert.ToInt32(dbOperator.ExecuteQuery("select count(*)" + from + ";", CreateParms(userId, pageIndex)).Tables[0].Rows[0][0]);
            DataTable dt = dbOperator.ExecuteQuery("select *" + from + " order by [Id] limit @PageSize offset @Offset;", CreateParms(userId, pageIndex)).Tables[0];
            List<HouseData> list = new List<HouseData>();
            foreach (DataRow dr in dt.Rows)
            {
                list.Add(HouseData.Create(dr));
            }
            return list;
        }

        private static DbParameter[] CreateParms(int userId, int pageIndex)
        {
            return new DbParameter[] {
                    new SQLiteParameter("@UserId", userId),
                    new SQLiteParameter("@PageSize", PageSize),
                    new SQLiteParameter("@Offset", (pageIndex - 1) * PageSize),
                };
        }

        /// <summary>
        /// One listing, or null when there is none with that id.
        /// </summary>
        public static HouseData GetHouseData(int id)
        {
            DbParameter[] parms = new DbParameter[] {
                    new SQLiteParameter("@Id", id),
                };
            DataTable dt = dbOperator.ExecuteQuery("select * from HouseList where [Id]=@Id;", parms).Tables[0];
            return dt.Rows.Count == 0 ? null : HouseData.Create(dt.Rows[0]);
        }
    }
}
