namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Mnemonic commands that the compiler writes around an expanded user macro; the member names
    /// are the command texts.
    /// </summary>
    public enum EnumMnemonicCommand
    {
        UMSTART,
        UMEND
    }

    /// <summary>
    /// Value data type of an analog input (bit 6 of an expansion module channel's first byte, and
    /// the PID instruction's PV data type): 0 is integer data, 1 is work data, read unsigned.
    /// </summary>
    public enum EnumWorkDataTypeForAnalogExpansionModule
    {
        Integer = 0,
        Work = 1
    }

    /// <summary>
    /// Results of the protocol's read calls (IProtocol.ReadNBytesWrapper returns 1 when the read
    /// succeeded and -1 on an error). Constants, because the callers compare them with int results.
    /// </summary>
    public static class TRESULT
    {
        public const int OK = 1;
    }

    /// <summary>
    /// Instruction mode of the expansion module access (RUNA) instruction: 0 reads from the module,
    /// 1 writes to it. Constants, because the mode is passed as an int.
    /// </summary>
    public static class BlockInstruction
    {
        public const int ACCESS_READ = 0;
        public const int ACCESS_WRITE = 1;
    }
}
