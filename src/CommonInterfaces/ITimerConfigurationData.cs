namespace CommonInterfaces
{
    // NOTE: be careful, cz by default all interface members are 'public abstract'
    /// <summary>
    /// interface for configuration of Timer instruction
    /// </summary>
    public interface ITimerConfigurationData : IRungElementConfiguration
    {
        /// <summary>
        /// If in TimerConfigurationDialog the "pulse out" option is checked, we have to cancle caching if we run auto tegisterization for other programs
        /// </summary>
        bool IsPulseOutChecked { get; set; }
        /// <summary>
        /// If in TimerConfigurationDialog the "Use data register" checkbox is checked.
        /// </summary>
        bool IsDataRegisterCheck { get; set; }

        /// <summary>
        /// gives total number of parameter tab of timer
        /// </summary>
        int NumberOfParameterTabs { get; }
    }
}
