/*
 * Communication and port protocol kinds in two groups. The first runs 0–13 in declaration order,
 * and the second runs without gaps from Port = 256 to RemoteSlave = 288, so the groups never
 * overlap.
 */
namespace WindLDR.Globals.Enums
{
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
        /// <summary>
        /// InvalidPort is 9 and sits inside the first group, between ModbusASCIIMaster 8 and
        /// ModbusTCPMaster 10, so inserting a member above it shifts it and each later implicit
        /// value.
        /// </summary>
        InvalidPort,
        ModbusTCPMaster,
        ModbusTCPSlave,        
        USB,
        Unused,
        /// <summary>
        /// Port protocols of the other controller families' settings; they follow the ones above.
        /// </summary>
        Port = 256,
        NoPort = 257,
        MEWTOCOLSlave = 258,
        SxSocket = 259,
        Client = 260,
        BACnetRS485 = 261,
        BACnetTcp = 262,
        FileTransfer = 263,
        Serial = 264,
        ModbusSlave = 265,
        ModbusSlaveMaintenance = 266,
        ModbusMaster = 267,
        ModbusMasterMaintenance = 268,
        OMRON_Master = 269,
        OMRON_Slave = 270,
        RAD_Master = 271,
        RAD_Slave = 272,
        ModbusRTUSerial = 273,
        ModbusASCIISerial = 274,
        ModbusRTUSlaveRS232C = 275,
        ModbusASCIISlaveRS232C = 276,
        ModbusRTUSlaveRS485 = 277,
        ModbusASCIISlaveRS485 = 278,
        ModbusRTUSlaveRS485FourWire = 279,
        Ethernet = 280,
        RS232C = 281,
        RS232CandRS485 = 282,
        ELCOM3_MASTER = 283,
        ELCOM3_MASTER_ROM = 284,
        MBUSSLV = 285,
        /// <summary>
        /// PLC protocol over Ethernet, and the remote I/O master/slave ports.
        /// </summary>
        PLC_PROTOCOL_ETHER = 286,
        /// <summary>
        /// RemoteMaster 287 and RemoteSlave 288 are the last values, so a new member here takes
        /// 289.
        /// </summary>
        RemoteMaster = 287,
        RemoteSlave = 288
    }
}
