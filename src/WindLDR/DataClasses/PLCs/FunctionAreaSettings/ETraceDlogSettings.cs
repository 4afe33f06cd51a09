namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// Which DLOG or TRACE file an e-mail attaches, as the byte after the folder name in the
    /// e-mail table holds it: 0 is the file whose name equals the one given (0001.csv).
    /// </summary>
    public enum ETraceDlogSettings : byte
    {
        Equal = 0
    }
}
