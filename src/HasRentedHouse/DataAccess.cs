/*
 * Static data layer over a per-user SQLite file of rental records, sharing one DBOperator across
 * every method. The static constructor picks the file name from the current user's save mode,
 * opens it and creates the RentedHouseInfo table and HouseDbHelper's tables before any member
 * runs. The V1 members read the older HasRentedHouse table so callers can move its unexpired rows
 * across and then drop it. The remaining members upsert, look up, filter and page, and delete
 * RentedHouseInfo rows keyed by RentedGuid or HouseId, joining HouseList for reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.Common;
using System.Data.SQLite;
using System.Data;
using System.IO;

using HouseClient.HouseManage.Rented;
using HouseCommon;
using HouseClient.Tools;

namespace HouseClient.HouseManage.HasRentedHouse
{
    public class DataAccess
    {
        /// <summary>
        /// Evaluated on each read, but the static constructor reads it only once, so a later change
        /// of save mode does not switch the open file.
        /// </summary>
        public static string DBFileName
        {
            get
            {
                if (HouseGlobal.CurrentUser.SaveModel == HouseSaveMode.Net)
                {
                    return ("nethousedb.s3db");
                }
                else
                {
                    return ("housedb.s3db");
                }
            }
        }
        /// <summary>
        /// Set once by the static constructor to the chosen file name under CityManager.UserPath.
        /// </summary>
        public static string DBFileFullName;
        /// <summary>
        /// Shared by every method in this class; it is created in the static constructor.
        /// </summary>
        private static DBOperator dbOperator = null;
        static DataAccess()
        {
            DBFileFullName = Path.Combine(CityManager.UserPath, DBFileName);
            if (dbOperator!=null)
            {
                dbOperator.Dispose();
            }
             dbOperator = new DBOperator(DBFileFullName, false);
            // Running table creation here lets every public method assume RentedHouseInfo exists;
            // CreateTable returns early when the table is already there.
            CreateTable();
            HouseDbHelper.CreateTable(dbOperator);
        }
        /// <summary>
        /// 判断v1.0的表是否存在
        /// </summary>
        /// <returns></returns>
        public static bool HasV1Table()
        {
            return dbOperator.ContainsTable("HasRentedHouse");
        }
        /// <summary>
        /// 获取v1.0的数据
        /// </summary>
        /// <returns></returns>
        public static List<RentedHouseInfo> GetV1List()
        {
            List<RentedHouseInfo> infoList = new List<RentedHouseInfo>();
            // Only rows whose MaturityTime is now or later come back, so expired V1 records are
            // left out of the result.
            string sqlQuery = "select * from HasRentedHouse where [MaturityTime]>=@p1;";
            DbParameter[] parms = new DbParameter[] {
                    new SQLiteParameter("@p1", DateTime.Now),
                };
            DataTable dt = dbOperator.ExecuteQuery(sqlQuery, parms).Tables[0];
            RentedHouseInfo info=null;
            foreach (DataRow dr in dt.Rows)
            {
                info = new RentedHouseInfo();
                info.RentedId = Convert.ToInt32(dr["HasRentedHouseId"]);
                info.HouseId = Convert.ToInt32(dr["HouseId"]);
                // Convert.ToDateTime throws on a NULL column value, so every date column must be
                // filled for the row to map.
                info.RentTime = HouseDateTime.Parse(Convert.ToDateTime(dr["RentTime"]));
                info.MaturityTime = HouseDateTime.Parse(Convert.ToDateTime(dr["MaturityTime"]));
                info.PayCycleOfMonth = Convert.ToInt32(dr["PayCycleOfMonth"]);
                info.Advance = Convert.ToInt32(dr["Advance"]);
                // Enum.Parse accepts either the member name or its numeric text; any other text
                // throws and stops the whole read.
                info.AdvanceType = (AdvanceType)Enum.Parse(typeof(AdvanceType), dr["AdvanceType"].ToString());
                info.Remarks = dr["Remarks"].ToString();
                info.AddTime = HouseDateTime.Parse(Convert.ToDateTime(dr["AddTime"]));
                info.LastRemindTime = HouseDateTime.Parse(Convert.ToDateTime(dr["LastRemindTime"]));

                infoList.Add(info);
            }
            return infoList;
        }
        /// <summary>
        /// 删除V1.0表
        /// </summary>
        public static void DeleteV1Table()
        {
            // Irreversible; the V1 rows should be read with GetV1List and stored before this runs.
            string sqlQuery = @"drop table HasRentedHouse";
            dbOperator.ExecuteNonQuery(sqlQuery);
        }

        public static void CreateTable()
        {
            // Because the indexes are created only together with the table, an existing table
            // keeps whatever indexes it already has.
            if (dbOperator.ContainsTable("RentedHouseInfo")){return;}
            // The unique index on RentedGuid is what makes the insert or replace in
            // UpdateRentHouseInfo behave as an upsert keyed by guid.
            string sqlCmd = @"

    CREATE TABLE [RentedHouseInfo] (
      [RentedGuid] VARCHAR(50) NOT NULL, 
      [HouseId] INT, 
      [UserId] INT, 
      [RentTime] DATETIME, 
      [MaturityTime] DATETIME, 
      [PayCycleOfMonth] INT, 
      [Advance] INT, 
      [AdvanceType] INT, 
      [Remarks] TEXT, 
      [AddTime] DATETIME, 
      [LastRemindTime] DATETIME);

    CREATE UNIQUE INDEX [IDX_RentedHouseInfo_RentedGuid] ON [RentedHouseInfo] ([RentedGuid]);

    CREATE INDEX [IDX_RentedHouseInfo_MaturityTime] ON [RentedHouseInfo] ([MaturityTime]);

    CREATE INDEX [IDX_RentedHouseInfo_RentTime] ON [RentedHouseInfo] ([RentTime]);

                                  ";
            dbOperator.ExecuteNonQuery(sqlCmd);
        }

        public static void UpdateRentHouseInfo(RentedHouseInfo info)
        {
            // Records without a guid are ignored silently, since the guid is the only key the
            // upsert can match on.
            if (string.IsNullOrEmpty(info.RentedGuid)) { return; }
            // On a guid conflict SQLite deletes the old row and inserts this one, so every column
            // is taken from info; a field left unset on info overwrites the stored value.
            string cmdText = @"insert or replace into RentedHouseInfo ([RentedGuid], [HouseId], [UserId], [RentTime], [MaturityTime], [PayCycleOfMonth], [Advance], [AdvanceType], [Remarks], [LastRemindTime], [AddTime]) 
                           values 
                           (@RentedGuid, @HouseId, @UserId, @RentTime, @MaturityTime, @PayCycleOfMonth, @Advance, @AdvanceType, @Remarks, @LastRemindTime, @AddTime);";
            DbParameter[] parms = new DbParameter[] {
                    new SQLiteParameter("@RentedGuid",info.RentedGuid), 
                    new SQLiteParameter("@HouseId",info.HouseId), 
                    new SQLiteParameter("@UserId",info.UserId), 
                    new SQLiteParameter("@RentTime",info.RentTime), 
                    new SQLiteParameter("@MaturityTime",info.MaturityTime), 
                    new SQLiteParameter("@PayCycleOfMonth",info.PayCycleOfMonth), 
                    new SQLiteParameter("@Advance",info.Advance), 
                    new SQLiteParameter("@AdvanceType",info.AdvanceType), 
                    new SQLiteParameter("@Remarks",info.Remarks), 
                    new SQLiteParameter("@LastRemindTime",info.LastRemindTime), 
                    new SQLiteParameter("@AddTime",info.AddTime), 
                };
            dbOperator.ExecuteNonQuery(cmdText, parms);
        }

        public static RentedHouseInfo GetRentHouseInfo(string rentedHouseId)
        {
            RentedHouseInfo info = null;
            // The inner join means a record whose HouseId has no HouseList row is not found.
            string sqlQuery = "select * from RentedHouseInfo r join HouseList h on r.[HouseId]=h.[Id] where r.[rentedGuid]=@p1;";
            DbParameter[] parms = new DbParameter[] {
                    new SQLiteParameter("@p1", rentedHouseId),
                };
            DataTable dt = dbOperator.ExecuteQuery(sqlQuery, parms).Tables[0];
            // Keeps the last joined row; returns null when nothing matches.
            foreach (DataRow dr in dt.Rows)
            {
                info = RentedHouseInfo.Create(dr);
            }
            return info;
        }
        public static List<RentedHouseInfo> GetRentHouseInfoList()
        {
            GetRentHouseInfoListSearchArgs args = new GetRentHouseInfoListSearchArgs();
            // A very large page size puts all matching rows on one page; TotalCount is filled as
            // well but is discarded here.
            args.PageSize=999999;
            return GetRentHouseInfoList(ref args);
        }
        /// <summary>
        /// args is passed by ref so TotalCount can be written back to the caller.
        /// </summary>
        public static List<RentedHouseInfo> GetRentHouseInfoList(ref GetRentHouseInfoListSearchArgs args)
        {
            List<RentedHouseInfo> infoList = new List<RentedHouseInfo>();
            StringBuilder sb = new StringBuilder();
            // The always-true condition lets each optional filter below start with " and".
            sb.Append(" where 1=1");
            string likeKey = null;
            if (!string.IsNullOrEmpty(args.Key))
            {
                // Wrapping the key in % gives a substring match; the single @key parameter serves
                // both the Title and the AreaName test.
                likeKey = "%" + args.Key + "%";
                sb.Append(" and (h.[Title] like @key or h.[AreaName] like @key)");
            }
            // HouseDateTime.MinValue means that bound is off; bounds compare as yyyy-MM-dd
            // strings, and an end bound takes in its whole day.
            if (args.RentTimeStart!=HouseDateTime.MinValue)
            {
                sb.Append(" and r.[RentTime]>='" + args.RentTimeStart.ToString("yyyy-MM-dd") + "'");
            }
            if (args.RentTimeEnd!=HouseDateTime.MinValue)
            {
                sb.Append(" and date(r.[RentTime])<='" + args.RentTimeEnd.ToString("yyyy-MM-dd") + "'");
            }
            if (args.MaturityTimeStart!=HouseDateTime.MinValue)
            {
                sb.Append(" and r.[MaturityTime]>='" + args.MaturityTimeStart.ToString("yyyy-MM-dd") + "'");
            }
            if (args.MaturityTimeEnd!=HouseDateTime.MinValue)
            {
                sb.Append(" and date(r.[MaturityTime])<='" + args.MaturityTimeEnd.ToString("yyyy-MM-dd") + "'");
            }
            // The enum member names become the SQL text, e.g. the defaults give " ORDER BY
            // r.AddTime Desc ", so OrderByEnum names must match RentedHouseInfo column names.
            string orderStr = string.Format(" ORDER BY r.{0} {1} ", args.OrderByArgs.OrderBy.ToString(), args.OrderByArgs.AscOrDesc.ToString());
            // Paging comes from args, e.g. PageSize 20 with PageIndex 3 gives limit 20 offset 40.
            string sqlQuery = "select * from RentedHouseInfo r join HouseList h on r.[HouseId]=h.[Id] " + sb.ToString() + orderStr + " limit " + args.PageSize.ToString() + " offset  " + args.Offset.ToString() + ";";
            // Same filters without ordering or paging, so the count covers every match, not just
            // the current page.
            string sqlQueryCount = "select count(*) from RentedHouseInfo r join HouseList h on r.[HouseId]=h.[Id] " + sb.ToString() + ";";
            DataTable dt=null;
            // A separate parameter array is built for each of the two queries.
            dt = dbOperator.ExecuteQuery(sqlQueryCount, CreateKeyParms(likeKey)).Tables[0];
            foreach (DataRow dr in dt.Rows)
            {
                args.TotalCount = Convert.ToInt32(dr[0]);
            }
            dt = dbOperator.ExecuteQuery(sqlQuery, CreateKeyParms(likeKey)).Tables[0];
            foreach (DataRow dr in dt.Rows)
            {
                infoList.Add(RentedHouseInfo.Create(dr));
            }
            return infoList;
        }

        private static DbParameter[] CreateKeyParms(string likeKey)
        {
            // With no key the SQL contains no @key placeholder, so the query runs without
            // parameters.
            if (likeKey == null) { return null; }
            return new DbParameter[] {
                    new SQLiteParameter("@key", likeKey),
                };
        }

        public static List<RentedHouseInfo> GetRentHouseInfoListByHouseId(int houseId)
        {
            List<RentedHouseInfo> infoList = new List<RentedHouseInfo>();
            // Returns every record for the house, newest AddTime first; houses without a HouseList
            // row give an empty list.
            string sqlQuery = "select * from RentedHouseInfo r join HouseList h on r.[HouseId]=h.[Id] where r.[HouseId]=" + houseId.ToString() + " ORDER BY AddTime DESC;";
            DataTable dt = dbOperator.ExecuteQuery(sqlQuery).Tables[0];
            foreach (DataRow dr in dt.Rows)
            {
                infoList.Add(RentedHouseInfo.Create(dr));
            }
            return infoList;
        }
        /// <summary>
        /// Removes the single record with this guid.
        /// </summary>
        public static void DeleteRentedHouseInfo(string rentedGuid)
        {
            string sqlQuery = "delete from RentedHouseInfo where [RentedGuid]=@p1;";
            SQLiteParameter[] parms = new SQLiteParameter[] { 
                new SQLiteParameter("@p1",rentedGuid),
            };
            dbOperator.ExecuteNonQuery(sqlQuery, parms);
        }
        /// <summary>
        /// Removes every rental record attached to the house, whatever its dates.
        /// </summary>
        public static void DeleteRentHouseInfo(int houseId)
        {
            string sqlQuery = "delete from RentedHouseInfo where [HouseId]=@p1;";
            SQLiteParameter[] parms = new SQLiteParameter[] { 
                new SQLiteParameter("@p1",houseId),
            };
            dbOperator.ExecuteNonQuery(sqlQuery, parms);
        }
        public static void DeleteOldRentHouseInfo()
        {
            // Removes records already expired, using the same now-based cutoff that GetV1List
            // applies to the old table.
            string cmdText = "delete from RentedHouseInfo where [MaturityTime]<@p1;";
            DbParameter[] parms = new DbParameter[]{
                new SQLiteParameter("@p1",DateTime.Now),
            };
            dbOperator.ExecuteNonQuery(cmdText, parms);
        }
    }
}
