namespace WindLDR.DataClasses.Online
{
    /// <summary>
    /// Memory area flags of a monitored register, combined into its MonitorOperand monitor type:
    /// BIT | HEX (3) reads a word register, HEX alone (1) its bits.
    /// </summary>
    public static class MonitorMemoryArea
    {
        public const int HEX = 1;
        public const int BIT = 2;
    }
}
