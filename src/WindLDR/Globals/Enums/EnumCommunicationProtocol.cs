namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Protocol byte (byte 3) of a port's communication parameters, as the communication port
    /// settings read it: Modbus RTU slave 0x40, ASCII slave 0x50, RTU master 0x60, ASCII master 0x70.
    /// </summary>
    public enum EnumCommunicationProtocol
    {
        MODBUS_SLAVE_RTU = 0x40,
        MODBUS_SLAVE_ASCII = 0x50,
        MODBUS_MASTER_RTU = 0x60,
        MODBUS_MASTER_ASCII = 0x70
    }
}
