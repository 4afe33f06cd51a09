namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Device types of a user-defined macro argument, in the numbering of
    /// GlobalFunctions.GetUserDefinedMacrArgumentString: the constants (W) 17, (I) 18, (D) 19,
    /// (L) 20 and (F) 21. _countMax is one past the last type and stands for "no type".
    /// </summary>
    public enum EnumUserDefinedMacroArgumentDeviceTypes
    {
        _uint16 = 17,
        _sint16 = 18,
        _uint32 = 19,
        _sint32 = 20,
        _fp32 = 21,
        _countMax = 22
    }
}
