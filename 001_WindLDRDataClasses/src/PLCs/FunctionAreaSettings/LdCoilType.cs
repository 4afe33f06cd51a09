namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// Coil types (instruction ids) that the system version checks of the FC6A Book settings
    /// name, in the numbering of GlobalFunctions.GetCoilTypeFromCursorID: the data log (DLOG 1359)
    /// and the pulse profile RAMP instruction (1270, whose setting 10 selects the S-shaped curve).
    /// </summary>
    public static class LdCoilType
    {
        public const int DataLog = 1359;
        public const int Profile = 1270;
    }
}
