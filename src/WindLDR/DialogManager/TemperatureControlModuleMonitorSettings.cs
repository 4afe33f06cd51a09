using System.Drawing;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// How the temperature control module dialog monitors its two channels: which of PV, SP and MV
    /// are drawn and in which colour, the Y-axis range or auto scaling, the polling interval in
    /// seconds and how many samples the chart holds. The monitor settings dialog edits it.
    /// </summary>
    public class TemperatureControlModuleMonitorSettings
    {
        /// <summary>
        /// The length of the chart: 600, 9000 or 27000 samples, or the whole run, scrolling once
        /// the chart is full.
        /// </summary>
        public enum MonitorSteps
        {
            X600,
            X9000,
            X27000,
            EntireProgram
        }

        public TemperatureControlModuleMonitorSettings()
        {
            Ch0PVMonitorEnabled = Ch0SPMonitorEnabled = Ch0MVMonitorEnabled = true;
            Ch1PVMonitorEnabled = Ch1SPMonitorEnabled = Ch1MVMonitorEnabled = true;
            Ch0PVMonitorColor = Color.Red;
            Ch0SPMonitorColor = Color.Blue;
            Ch0MVMonitorColor = Color.Green;
            Ch1PVMonitorColor = Color.Magenta;
            Ch1SPMonitorColor = Color.DarkCyan;
            Ch1MVMonitorColor = Color.Orange;
            EnableAutoScaling = true;
            UpperLimit = 1000;
            LowerLimit = 0;
            MonitorInterval = 1;
            StepsToMonitor = MonitorSteps.X600;
        }

        public bool Ch0PVMonitorEnabled { get; set; }
        public bool Ch0SPMonitorEnabled { get; set; }
        public bool Ch0MVMonitorEnabled { get; set; }
        public bool Ch1PVMonitorEnabled { get; set; }
        public bool Ch1SPMonitorEnabled { get; set; }
        public bool Ch1MVMonitorEnabled { get; set; }
        public Color Ch0PVMonitorColor { get; set; }
        public Color Ch0SPMonitorColor { get; set; }
        public Color Ch0MVMonitorColor { get; set; }
        public Color Ch1PVMonitorColor { get; set; }
        public Color Ch1SPMonitorColor { get; set; }
        public Color Ch1MVMonitorColor { get; set; }
        public bool EnableAutoScaling { get; set; }
        public short UpperLimit { get; set; }
        public short LowerLimit { get; set; }

        /// <summary>
        /// Seconds between two reads of the module.
        /// </summary>
        public int MonitorInterval { get; set; }

        public MonitorSteps StepsToMonitor { get; set; }
    }
}
