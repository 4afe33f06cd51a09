namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Operator ids (coil types) of the pulse output instructions, in the numbering of
    /// GlobalFunctions.GetCoilTypeFromCursorID: PULS 1268, PWM 1269, RAMP 1270, ZRN 1287.
    /// </summary>
    public enum OperatorIdentifier
    {
        ID_PLS = 1268,
        ID_PWM = 1269,
        ID_RAMP = 1270,
        ID_ZRN = 1287
    }
}
