namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Coil types of the PID instructions whose maximum quantities (ConfigurationManager.GetMaxQuantity)
    /// make up the PID loop totals, in the numbering of GlobalFunctions.GetCoilTypeFromCursorID:
    /// the PID touch instruction 1459, PIDA 1375, PID 1260 (the families other than FC5A and FC6A,
    /// so it is left out on FC6A), PID of FC5A and FC6A 1310, and PIDD 1378 (the instruction view
    /// asks for the PIDD total on coil type 1378).
    /// </summary>
    public enum EnumOperandsType
    {
        ET1ATOUCHPIDLOOP = 1459,
        RLYPIDPIDLOOP = 1375,
        NLYPIDPIDLOOP = 1260,
        FCPIDGENERALPURPOSEPIDLOOP = 1310,
        FC4APIDDPIDAPIDDLOOP = 1378
    }
}
