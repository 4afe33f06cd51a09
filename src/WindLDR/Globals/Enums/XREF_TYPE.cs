namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// How an operand is used in the cross reference; the value is the number of operands the
    /// instruction element occupies for that entry (one read operand).
    /// </summary>
    public enum XREF_TYPE
    {
        OPERAND_READ = 1
    }
}
