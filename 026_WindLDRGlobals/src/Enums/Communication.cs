namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// InvalidPort sits in the middle as 9, so the values after it (ModbusTCPMaster at 10, for
    /// example) depend on its position.
    /// </summary>
    public enum Communication
    {
        Maintenance,
        User,
        Modem,
        DataLinkMaster,
        DataLinkSlave,
        ModbusRTUSlave,
        ModbusASCIISlave,
        ModbusRTUMaster,
        ModbusASCIIMaster,
        InvalidPort,
        ModbusTCPMaster,
        ModbusTCPSlave,        
        USB,
        Unused
    }
}
