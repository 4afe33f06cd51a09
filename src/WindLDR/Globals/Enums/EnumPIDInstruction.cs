namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Operands of the PID instruction that its monitor reads from: S1 (PVI) holds the control
    /// registers, S3 (ATDIGITF) the relays.
    /// </summary>
    public enum EnumPIDInstruction
    {
        PVI = 1,
        ATDIGITF = 3
    }

    /// <summary>
    /// Analog/digital selection of a built-in FT1A analog channel (AnalogDigitalSetting[n].selection,
    /// IsAnalogOutputSettingTouchOnly[n]): 0 and 64 are the analog selections.
    /// </summary>
    public enum EnumBaseAxisPulseMode
    {
        PULSE = 0,
        CW_CCW_POSITIVE_LOGIC = 64
    }

    /// <summary>
    /// Function area settings index of the first byte of each FT1A analog cartridge slot.
    /// </summary>
    public enum EnumAnalogCartridgeSlots1AndSlots2
    {
        Slot1 = 288,
        Slot2 = 304
    }

    /// <summary>
    /// Offsets from a cartridge slot's first byte of its channels' signal type and scaling limits,
    /// as PLC reads them (channel 0: +2, +4, +6; 1: +3, +10, +12; 2: +18, +20, +22; 3: +19, +26, +28).
    /// </summary>
    public enum EnumAnalogCartridgeOffSetConstants
    {
        Input0SignalType = 2,
        Input1SignalType = 3,
        Input0ScalingLow = 4,
        Input0ScalingHigh = 6,
        Input1ScalingLow = 10,
        Input1ScalingHigh = 12,
        Output0SignalType = 18,
        Output1SignalType = 19,
        Output0ScalingLow = 20,
        Output0ScalingHigh = 22,
        Output1ScalingLow = 26,
        Output1ScalingHigh = 28
    }
}
