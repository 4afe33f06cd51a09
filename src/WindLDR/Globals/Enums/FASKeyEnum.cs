namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Byte positions in the function area settings array: the required system version sits at
    /// 92, where the settings check writes the version it works out.
    /// </summary>
    public enum FASKeyEnum
    {
        SystemVersion = 92
    }
}
