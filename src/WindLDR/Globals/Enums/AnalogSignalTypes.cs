namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Signal type of an analog input or output: bits 0-3 of its type byte in the function area settings
    /// (0 0-10 V, 1 4-20 mA, 2 not used).
    /// </summary>
    public enum SignalTypes
    {
        Voltage = 0,
        Current = 1,
        NotEnabled = 2
    }

    /// <summary>
    /// Data type of an analog input or output: bits 4-5 of its type byte (0 binary data of the
    /// voltage/current signal).
    /// </summary>
    public enum AnalogDataTypes
    {
        Voltage_Current = 0
    }
}
