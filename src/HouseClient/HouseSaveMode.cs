namespace HouseClient
{
    /// <summary>
    /// Where the user's data is kept; each mode has its own database file.
    /// </summary>
    public enum HouseSaveMode
    {
        Local,
        Net
    }
}
