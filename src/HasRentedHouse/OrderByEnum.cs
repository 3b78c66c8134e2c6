namespace HouseClient.HouseManage.HasRentedHouse
{
    /// <summary>
    /// Sort key choices; the direction comes from AscOrDescEnum instead.
    /// </summary>
    public enum OrderByEnum
    {
        /// <summary>
        /// 按添加时间排序
        /// </summary>
        AddTime,
        /// <summary>
        /// 按出租时间排序
        /// </summary>
        RentTime,
        /// <summary>
        /// 按到期时间排序
        /// </summary>
        MaturityTime
    }
}
