namespace WindLDR.DialogManager
{
    /// <summary>
    /// Codes of a serial port's settings as the communication grid reads them: the mode byte
    /// (the codes UctrlCommunicationPorts writes and FAS_FC6A.GetCommunicationPrt and the FC5A/FC4A
    /// port combos read; the modem protocol is 0x01) and the bit fields of the format byte (the layout CommunicationParameterSettingsDialog
    /// writes: bits 0-2 baud code, bits 3-4 parity, bit 5 eight data bits, bit 6 two stop bits).
    /// </summary>
    public static class MODE
    {
        public const int K0 = 0x00;
        public const int M0 = 0x01;
        public const int U0 = 0x10;
        public const int LI = 0x20;
        public const int LO = 0x30;
        public const int RS_SLVE = 0x40;
        public const int AS_SLVE = 0x50;
        public const int RM_MSTR = 0x60;
        public const int AM_MSTR = 0x70;
        public const int TM_MSTR = 0x80;
        public const int TS_SLVE = 0x90;

        public const int CM_BAUDRATE = 0x07;
        public const int CM_PARITY = 0x18;
        public const int P_NONE = 0x00;
        public const int P_ODD = 0x08;
        public const int P_EVEN = 0x10;
        public const int CM_DATA = 0x20;
        public const int CM_STOP = 0x40;
    }

    /// <summary>
    /// Baud codes in bits 0-2 of a port's format byte (the index of the rate in the 1200-115200 list).
    /// </summary>
    public enum BAUDRATE : byte
    {
        B1200 = 0,
        B2400 = 1,
        B4800 = 2,
        B9600 = 3,
        B19200 = 4,
        B38400 = 5,
        B57600 = 6,
        B115200 = 7
    }

    /// <summary>
    /// Row of a port in the communication option bytes (the grid row, port number less one): the
    /// FT1A keeps option words for ports 2 and 3 only.
    /// </summary>
    public enum EnumCommunicationOptionPortNumber
    {
        DSUB_PORT1 = 1,
        DSUB_PORT2 = 2
    }

    /// <summary>
    /// Byte of a port's option word: the low byte first.
    /// </summary>
    public enum EnumCommunicationOptionByteNumber
    {
        FIRST_BYTE = 0,
        SECOND_BYTE = 1
    }
}
