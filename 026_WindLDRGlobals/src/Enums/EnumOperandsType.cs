namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Instruction ids (coil types) whose MaxQuantity in the controller's instruction file gives
    /// the number of PID loops of each kind (ConfigurationManager.GetMaxQuantity). None of the
    /// instruction files of configurationData has these PID loop instructions; the ids lie above
    /// every instruction id there, so their quantity is read as 0, as for any unknown coil.
    /// </summary>
    public enum EnumOperandsType
    {
        RLYPIDPIDLOOP = 30001,
        NLYPIDPIDLOOP,
        FCPIDGENERALPURPOSEPIDLOOP,
        FC4APIDDPIDAPIDDLOOP,
        ET1ATOUCHPIDLOOP
    }
}
