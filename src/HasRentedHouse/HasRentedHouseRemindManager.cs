/*
 * Keeps local rented-house records in step with a server and raises a once-a-day reminder for
 * houses due a charge or maturity. Init starts Do in the background, which pulls server changes,
 * uploads and drops any V1 table, then counts due houses. RentHouseConfig holds the shared sync
 * version and last reminder time.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using HouseCommon;
using HouseClient.HouseManage.Rented;

namespace HouseClient.HouseManage.HasRentedHouse
{
    public class HasRentedHouseRemindManager
    {
        public static HasRentedHouseRemindHandler HasRentedHouseRemindHandler;
        /// <summary>
        /// 为Main用
        /// </summary>
        /// <param name="handler"></param>
        public static void Init(HasRentedHouseRemindHandler handler)
        {
            RemindLogManager.Error("HasRentedHouseRemindManager.Init");
            HasRentedHouseRemindHandler = handler;

            Action action = () =>
            {
                try
                {
                    Do();
                }
                catch (Exception ex)
                {
                    RemindLogManager.Error(ex.ToString());
                }                
            };
            // Runs Do on a thread-pool thread so Init returns at once; failures only reach the
            // log.
            action.BeginInvoke(null, null);
        }
       

        private static void Do()
        {
            Thread.Sleep(60000);
            // This order lets Remind count from local data that already holds server changes and
            // migrated V1 records.
            GetDataFromServer();
            ClearV1();
            Remind();
        }

        public static void ClearV1()
        {
            if (DataAccess.HasV1Table())
            {
                List<RentedHouseInfo> list = DataAccess.GetV1List();
                Update(list);
                // Dropped only after Update returns, so a failed upload leaves the table for the
                // next run.
                DataAccess.DeleteV1Table();
            }
        }

        public static void GetDataFromServer()
        {            
            //判断更新数据
            if (HouseGlobal.CurrentUser.RentedVersion > RentHouseConfig.ClientRentedVersion)
            {
                GetDataArgs args = new GetDataArgs();
                args.Version = RentHouseConfig.ClientRentedVersion;
                // Fetches changes since the saved version, and is asked for only when the user's
                // version is newer.
                GetDataResult gdr = ServiceProxy.Get(args);

                #region 此时更新数据
                foreach (RentedHouseInfo ri in gdr.List)
                {
                    DataAccess.UpdateRentHouseInfo(ri);
                }
                #endregion

                // Advanced only after every record is written, so a throw leaves the old version
                // for a retry; the setter also saves the file.
                RentHouseConfig.ClientRentedVersion = HouseGlobal.CurrentUser.RentedVersion;
            }
        }

        /// <summary>
        /// 供内部方法在开始时判断是否提醒过。
        /// </summary>
        public static void Remind()
        {
            //当_lastRemindTime不为今日时，才提醒
            try
            {
                if (RentHouseConfig.HasRemindedToday)
                {                    
                    return;
                }

                HasRentedHouseRemind remind = new HasRentedHouseRemind();
                List<RentedHouseInfo> infoList = DataAccess.GetRentHouseInfoList();
                int days;
                foreach (RentedHouseInfo info in infoList)
                {
                    days = 0;
                    // One house can add to both counts; days is not used here.
                    if (info.IsTimeToRemindOfCharge(out days))
                        remind.ChargeCount++;

                    if (info.IsTimeToRemindOfMaturity(out days))
                        remind.MaturityCount++;
                }

                if (remind.ChargeCount + remind.MaturityCount > 0)
                {
                    HasRentedHouseRemindHandler.Invoke(remind);
                    // Set only when something was due, so a day with nothing due is checked again
                    // on later calls.
                    RentHouseConfig.LastRemindTime = DateTime.Now;
                }

            }
            catch(Exception ex)
            {
                RemindLogManager.Error(ex.ToString());
            }
        }

        public static void Update(RentedHouseInfo info)
        {
            List<RentedHouseInfo> list = new List<RentedHouseInfo>();

            list.Add(info);
            Update(list);
        }
        public static void Update(List<RentedHouseInfo> list)
        {
            UpdateResult ur = ServiceProxy.Update(new UpdateArgs { UpdateList = list });

            foreach (RentedHouseInfo ri in list)
            {
                // Each record whose RentedId equals a ClientKey takes that ServerKey as
                // RentedGuid, e.g. RentedId 5 with pair (5, g) gets g.
                foreach (RentedKeyPair keyPair in ur.AddResultList)
                {
                    if (ri.RentedId == keyPair.ClientKey)
                    {
                        ri.RentedGuid = keyPair.ServerKey;
                    }
                }
            }

            foreach (RentedHouseInfo ri in list)
            {
                DataAccess.UpdateRentHouseInfo(ri);
            }
        }
        public static void Delete(RentedHouseInfo info)
        {
            // Adds info to the DeleteList that UpdateArgs already holds; the local record is then
            // deleted by RentedGuid.
            ServiceProxy.Update(new UpdateArgs { DeleteList = { info } });
            DataAccess.DeleteRentedHouseInfo(info.RentedGuid);
        }
    }
}
