namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Slot of a module in a node's module list: the CPU module is at 0, so slot N is list index N
    /// (the cartridge slots 1 and 2 and the HMI slot 3 of AnalogCartridgesSettings1..3).
    /// </summary>
    public enum FC6AModuleSlotNo
    {
        No1 = 1,
        No2 = 2,
        No3 = 3
    }

    /// <summary>
    /// Index of the HMI module in the module list of node 0.
    /// </summary>
    public enum FC6AHMIModuleSlotNo
    {
        No0 = 0
    }

    /// <summary>
    /// Index of a node in the expansion module list (node 0 is the CPU's own line).
    /// </summary>
    public enum FC6AModulePosition
    {
        Node0 = 0
    }

    /// <summary>
    /// Index in the analog cartridge list of the cartridges set by AnalogCartridgesSettings1, 2 and 3.
    /// </summary>
    public enum FC6ACartridgePosition
    {
        Node2Main = 0,
        Node2Sub = 1,
        Node2Front = 2
    }

    /// <summary>
    /// FC4A compatible module code in bits 0-6 of byte 5 of an analog module's settings, as the
    /// analog module configuration dialog writes it: J2A1 0x01, J4CN1 0x03, J8C1 0x05, J8AT1 0x07,
    /// K1A1 0x09, K2C1 0x0B, K4A1 0x0D, L03A1 0x0F, L03AP1 0x11.
    /// </summary>
    public enum FC6AExpansionModuleSynchronizationFilterSettings
    {
        HARDWAREINPUT_1 = 0x01,
        HARDWAREINPUT_2 = 0x03,
        HARDWAREINPUT_3 = 0x05,
        HARDWAREINPUT_4 = 0x07,
        HARDWAREINPUT_5 = 0x09,
        HARDWAREINPUT_6 = 0x0B,
        HARDWAREINPUT_7 = 0x0D,
        HARDWAREINPUT_8 = 0x0F,
        HARDWAREINPUT_9 = 0x11
    }
}
