namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Communication mode byte of a port in the function area settings (the high nibble; the
    /// number is in each member's name: 0x10 user communication, 0x30 data link slave,
    /// 0x40 Modbus slave, 0x60 Modbus master; 0x00 maintenance, 0x20 data link master).
    /// </summary>
    public enum EnumCommunicationMode : byte
    {
        _016_UserCommunication = 16,
        _048_DataLinkSlave_Loop_CPU = 48,
        _064_ModbusSlave_CPU = 64,
        _096_ModbusMaster = 96,
        NoProtocol = 0,
        DataLinkMaster = 32,
        /// <summary>
        /// The other mode codes of the FC5A book ports (the MODE codes the port grid shows).
        /// </summary>
        Modem = 1,
        ModbusAsciiSlave = 80,
        ModbusAsciiMaster = 112,
        ModbusTcpMaster = 128,
        ModbusTcpSlave = 144
    }
}
