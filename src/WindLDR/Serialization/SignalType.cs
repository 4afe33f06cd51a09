namespace WindLDR.Serialization
{
    /// <summary>
    /// Signal type of an analog input of the FT2A Touch / FT1J settings (bits 0-3 of the input's
    /// type byte, FAS GetSignalTypeForAIn).
    /// </summary>
    public enum SignalType
    {
        Analog0to10VDC = 0,
        Analog4to20mADC = 1,
        Digital = 2
    }
}
