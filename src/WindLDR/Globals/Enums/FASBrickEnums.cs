namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Special input combo index of an FC4A / FC5A brick group, read from the group's byte:
    /// 0x80 special function, then 0x40 high-speed counter, 0x04 catch input, else interrupt.
    /// </summary>
    public enum EnumSpecialInputFunction
    {
        NormalInput = 0,
        HSCMode1_4 = 1,
        CounterMode = 2,
        QuadratureMode = 3
    }

    /// <summary>
    /// Bits of the user program protection mode byte (write 0x01, read 0x02, read with copy
    /// prohibition 0x06, download from an external device 0x80).
    /// </summary>
    public enum EnumUserProgramProtectionMode : byte
    {
        EnableProtection_Write = 0x01,
        EnableProtection_Read = 0x02,
        ReadProtectionCopyProhibition = 0x06,
        UserProtectionMask = 0x07,
        EnableDownloadFromExternalDevice = 0x80
    }

    /// <summary>
    /// Items of the write protection combo.
    /// </summary>
    public enum EnumUserProgramProtection_ProtectType
    {
        Enum_DisableProtect = 0,
        Enum_EnableProtect = 1
    }

    /// <summary>
    /// Items of the read protection combo.
    /// </summary>
    public enum EnumUserProgramProtection_ReadProtection
    {
        Enum_DisableProtect = 0,
        Enum_EnableProtect = 1,
        Enum_CopyProtection = 2
    }

    /// <summary>
    /// Items of the FC5A port 2 communication combo up to the data link slave (then the Modbus
    /// modes); EnumModbus_DataLink is the entry shown for a mode byte with a low nibble (modem).
    /// </summary>
    public enum EnumFAS_CommMode_Selection
    {
        EnumMaintenanceProtocol = 0,
        EnumUserProtocol = 1,
        EnumModbus_DataLink = 2,
        EnumDataLinkMaster = 3,
        EnumDataLinkSlave = 4
    }

    /// <summary>
    /// Input filter combo item of a group with no filter (stored as 0).
    /// </summary>
    public enum EnumFilterValue
    {
        NONE = 0
    }

    /// <summary>
    /// Bits of the AS-Interface master byte of the FC5A brick settings (bit 0 is the AS-Interface
    /// master itself).
    /// </summary>
    public enum EnumASInterfaceMaster : byte
    {
        RunLEDSetting = 0x08,
        UseMainDataRegisters = 0x10,
        UseClockCartridge = 0x40,
        EnableExtraDataRegisters = 0x80
    }

    /// <summary>
    /// Items of the data storage (word order) combo: the 0x10 bit set selects Unit.
    /// </summary>
    public enum EnumDataStorage
    {
        Unit = 0,
        Core = 1
    }

    /// <summary>
    /// Run LED bit of the AS-Interface master byte shifted down.
    /// </summary>
    public enum EnumRunLEDSettings : byte
    {
        Disable = 0,
        Enable = 1
    }

    /// <summary>
    /// Results of TagValidator.ValidateAllocationNumberByPLCRange the settings dialogs test.
    /// </summary>
    public enum EnumError
    {
        NoErrors = 1,
        NotOctal = 2
    }
}
