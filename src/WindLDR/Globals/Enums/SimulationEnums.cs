namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// User program execution error codes (written to D8006) raised by the advanced instructions
    /// in the simulator. Division errors share code 3.
    /// </summary>
    public enum EnumATSpecialFunctionErrorCodes
    {
        INVALID_OPERAND_RANGE = 1,
        DIVISION_BY_ZERO = 3,
        DIVISION_OVERFLOW = 3,
        REAL_DIVISION_BY_ZERO = 3,
        HEX_TO_BCD_ERROR = 5,
        BCD_TO_HEX_ERROR = 6,
        NO_LABEL_FOUND = 14,
        NO_CALLING_ROUTINE_FOUND = 15,
        EXCEED_MAX_NESTING = 15,
        UPPER_LIMIT_SMALLER_THAN_LOWER_LIMIT = 18,
        NOT_A_NUMBER = 19
    }

    /// <summary>
    /// Client/server mixed communication mode of a connection (D8107.. or D8350..): 0 is unused;
    /// every mode from 1 up to SERVER_MODE uses the IP address set for the connection.
    /// </summary>
    public enum EnumClientServerMixedCommState
    {
        CLIENT_MODE1 = 1,
        CLIENT_MODE2 = 2,
        CLIENT_MODE3 = 3,
        SERVER_MODE1 = 4,
        SERVER_MODE2 = 5,
        SERVER_MODE3 = 6,
        SERVER_MODE = 7
    }
}

namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Fixed allocation numbers the monitor reads or writes: the force execute byte of the save
    /// relay area and the data register holding the battery voltage (in units of 10 mV).
    /// </summary>
    public enum EnumAllocationNumber
    {
        ExecuteForForceOperation = 0,
        PlcBatteryVoltage = 8056
    }
}
