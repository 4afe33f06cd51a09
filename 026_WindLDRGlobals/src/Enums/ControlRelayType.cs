namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// The values are implicit and follow declaration order. Only channel 0 has an ExternalSP
    /// member, while ExternalPV has members for both channels.
    /// </summary>
    public enum ControlRelayType
    {
        AlwaysOn,
        ModuleToRam,
        RomToRam,
        RamToModule,
        WriteBlock2,
        WriteBlock3,
        WriteBlock4,
        WriteBlock5,
        WriteProgramBlockCh0,
        WriteProgramBlockCh1,
        AutoTuningMonitorCh0,
        AutoTuningControlCh0,
        AutoTuningMonitorCh1,
        AutoTuningControlCh1,
        ControlCh0,
        ControlCh1,
        ManualModeCh0,
        ManualModeCh1,
        ExternalSPCh0,
        ProgramModeCh0,
        ProgramModeCh1,
        HoldProgramModeCh0,
        HoldProgramModeCh1,
        AdvanceNextCh0,
        AdvanceNextCh1,
        AdvancePreviousCh0,
        AdvancePreviousCh1,
        InitializePulse,
        ExternalPVCh0,
        ExternalPVCh1
    };
}
