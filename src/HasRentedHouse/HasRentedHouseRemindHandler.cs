namespace HouseClient.HouseManage.HasRentedHouse
{
    /// <summary>
    /// 已提醒
    /// </summary>
    /// <param name="remind">已提醒对象</param>
    public delegate void HasRentedHouseRemindHandler(HasRentedHouseRemind remind);
}
