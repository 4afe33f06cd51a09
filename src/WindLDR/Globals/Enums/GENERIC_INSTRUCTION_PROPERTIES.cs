namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Coil types (instruction ids) of instructions that several controller families share, in the
    /// numbering of GlobalFunctions.GetCoilTypeFromCursorID: PULS (cursor 1241) 1268, PWM (1242)
    /// 1269, RAMP (1243) 1270, ZRN (1244) 1287, MOVC (1411) 1382, PID touch (1403) 1459 and PID
    /// approximation (PIDA, 1409) 1375.
    /// </summary>
    public enum GENERIC_INSTRUCTION_PROPERTIES
    {
        PULS_2 = 1268,
        PWM_2 = 1269,
        RAMP = 1270,
        ZRN_1 = 1287,
        STR_1 = 1382,
        PIDApprox = 1375,
        PIDTouch = 1459
    }
}
