namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Display formats of a monitored macro instruction operand, by the numbers
    /// RungElement.GetMonitorType returns (the numbering of Constants.MonitorTypes). The instruction
    /// views group them alike: 14/23/27 unsigned and 15/24/28 signed one-word decimal, 16/25/29
    /// unsigned and 17/26/30 signed two-word decimal, 3/4/5 and 11/21/22 by the data type symbol,
    /// 18/19 hexadecimal, 20 float and 1 always decimal.
    /// </summary>
    public enum MonitorType
    {
        UserMacro = 1,
        FileNumber = 3,
        Data_BinValue = 4,
        Extend_RegNumber = 5,
        BCDValue = 11,
        BitinUhex = 14,
        BitinSint = 15,
        BitinSdec = 16,
        BitinIint = 17,
        BitStatus = 18,
        BitinDouble = 19,
        BitinFloat = 20,
        Data_AnalogTimerValue = 21,
        ConstantValue = 22,
        CountingOn = 23,
        CountingStep = 24,
        CountingBase = 25,
        CountingPreset = 26,
        TimingOn = 27,
        TimingStep = 28,
        TimingBase = 29,
        TimingPreset = 30
    }

    /// <summary>
    /// Indexes into a two-input element (data comparison): operands P1 (0) and P2 (1), and its
    /// monitored values, the current value (0) and the on/off state (1), as the timer view reads them.
    /// </summary>
    public enum EnumMonitorElementOperandIndex
    {
        SEGMENT_P1_ADDRESS = 0,
        SEGMENT_P2_ADDRESS = 1,
        CURRENT_VALUE = 0,
        STATE = 1
    }

    /// <summary>
    /// Coil types of the comparison instructions the data register view monitors (the only ones of
    /// the two-input family it draws): DC=, DC&gt;=, TC=, TC&gt;= (1092 to 1095) and CC=, CC&gt;=
    /// (1026, 1027). The view tests the two ranges ANDI16..DIV16 and ANDH1A..SPLH.
    /// </summary>
    public enum EnumLadderSymbol
    {
        ANDH1A = 1026,
        SPLH = 1027,
        ANDI16 = 1092,
        MUL16 = 1093,
        DIV16 = 1095
    }
}
