namespace WindLDR.DialogManager
{
    /// <summary>
    /// Bits of a port's format byte that a Modbus master mode sets or clears (the layout of
    /// MODE): RTU and TCP masters send eight data bits, an ASCII master seven.
    /// </summary>
    public enum EnumFCOMFormatBitMap : byte
    {
        RTU = 0x20
    }
}
