namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Run/stop selection at power up, as stored in the function area settings: 0 keeps the
    /// state at power down, 1 runs (M8000 on), 2 stops (M8000 off).
    /// </summary>
    public enum RunStopOption : byte
    {
        LastStatusOption = 0,
        RunOption = 1,
        StopOption = 2
    }
}
