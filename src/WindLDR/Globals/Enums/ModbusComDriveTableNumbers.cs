namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Keys of the FC5A Modbus request tables (the program's Modbus information): a serial master
    /// table is keyed by its port number (1 to 7; ports 6 and 7 exist on the book types only), and
    /// the Modbus TCP client tables of the Ethernet type follow from key 8.
    /// </summary>
    public enum ModbusMasterComDriveTableNumbers
    {
        MODBUS_RTU2_CLIENT6_TABLE = 6,
        MODBUS_RTU2_CLIENT7_TABLE = 7,
        MODBUS_MASTER6_TABLE = 8,
        MODBUS_MASTER7_TABLE = 9,
        MODBUS_MASTER8_TABLE = 10,

        /// <summary>
        /// Key of the first client table, taken off a client key to give its connection index.
        /// </summary>
        NUMBER_OF_BYTES_USED_BY_MODBUS_PARAMETER = 8
    }

    /// <summary>
    /// Keys of the FC6A book Modbus master tables: from port 3 on they are one higher than on
    /// FC5A, as the book's ports 3 to 6 become ports 4 to 7.
    /// </summary>
    public enum ModbusClientComDriveTableNumbersFC6A
    {
        MODBUS_CLIENT2_TABLE = 3
    }

    /// <summary>
    /// Key of the first Modbus client (connection) table of an FC6A model.
    /// </summary>
    public enum ExtraREGAddrFC6A
    {
        NoneOfModbusClient = 0,
        EnableDisableModbusTable = 10
    }
}
