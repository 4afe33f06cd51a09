namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Hardware input code written into byte 5 of an analog module's settings imported from an
    /// FC4A analog module (one code per FC4A module type: J2A1, J4CN1, J8C1, J8AT1, K1A1, K2C1,
    /// K4A1, L03A1, L03AP1).
    /// </summary>
    public enum FC6AExpansionModuleSynchronizationFilterSettings
    {
        HARDWAREINPUT_1 = 1,
        HARDWAREINPUT_2 = 2,
        HARDWAREINPUT_3 = 3,
        HARDWAREINPUT_4 = 4,
        HARDWAREINPUT_5 = 5,
        HARDWAREINPUT_6 = 6,
        HARDWAREINPUT_7 = 7,
        HARDWAREINPUT_8 = 8,
        HARDWAREINPUT_9 = 9
    }
}
