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
}
