namespace HouseClient.HouseManage.Rented
{
    /// <summary>
    /// The unit of RentedHouseInfo.Advance.
    /// </summary>
    public enum AdvanceType
    {
        Day
    }
}
