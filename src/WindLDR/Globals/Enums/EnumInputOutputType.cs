namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Operand positions of an instruction in the order its dialog lists them: operand 0 is the
    /// instruction itself, operand 1 (S1) its first source.
    /// </summary>
    public enum EnumInputOutputType
    {
        Source1 = 1
    }
}
