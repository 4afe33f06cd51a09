/*
 * Keeps one shared set of PIDD monitor display preferences. The private constructor sets every
 * default. The Instance getter creates the object once under a lock, then overlays values from the
 * INI file named by LadderSerialiser.INIFilePath. Each read passes the property's current value as
 * its fallback, so the defaults must be in place before ReadIniSettings runs. Colours are stored
 * in the file as ARGB integers. Nothing shown here writes the file back, so setters change only
 * the shared object in memory.
 */
using System.Drawing;
using WindLDR.Globals.Constants;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Serialization;

namespace WindLDR.Global.PIDDMonitorSettingsPreferences
{
    /// <summary>
    /// The display preferences of the PIDD monitor: which traces the chart draws and in which
    /// colour, the Y-axis range, the number of points plotted and which rows the table shows.
    /// They are read from the [PIDDMonitorSettingsPreferences] section of WINDLDR.ini
    /// when first asked for; a missing key keeps its default.
    /// </summary>
    public class PIDDMonitorSettingsPreferences
    {
        /// <summary>
        /// Every key is read under this one section name.
        /// </summary>
        private const string section = "PIDDMonitorSettingsPreferences";

        /// <summary>
        /// Assigned only inside Instance when still null and never replaced afterwards, so every
        /// caller shares, and can change, the same object.
        /// </summary>
        private static PIDDMonitorSettingsPreferences instance;
        /// <summary>
        /// Guards both the null check and the creation, so two threads asking at once cannot each
        /// build an instance or see one before its INI values are read.
        /// </summary>
        private static readonly object instanceLock = new object();

        /// <summary>
        /// Private, so only Instance creates the object. The values set here become the fallbacks
        /// that ReadIniSettings passes for keys missing from the file.
        /// </summary>
        private PIDDMonitorSettingsPreferences()
        {
            PIDDMonitorAutoModeActiveVisible = true;
            PIDDMonitorAutoModeSelectVisible = true;
            // PIDDMonitorAutoScalling starts true like the visibility flags; the name is used as
            // spelled, matching its INIContants key.
            PIDDMonitorAutoScalling = true;
            PIDDMonitorAutoTunigGainChangedVisible = true;
            PIDDMonitorAutoTuningInProgressVisible = true;
            PIDDMonitorCascadeModeActiveVisible = true;
            PIDDMonitorCascadeModeSelectVisible = true;
            PIDDMonitorControlActionVisible = true;
            PIDDMonitorControlPeriodVisible = true;
            // The dead band area flag defaults to true and its colour to gray.
            PIDDMonitorDeadBandAreaChart = true;
            PIDDMonitorDeadBandAreaColor = Color.Gray;
            PIDDMonitorDerivativeActionExecutionMonitorVisible = true;
            PIDDMonitorDerivativeDecayVisible = true;
            PIDDMonitorDerivativeVisible = true;
            PIDDMonitorEnableAutoTuningVisible = true;
            PIDDMonitorInputDeviationVisible = true;
            PIDDMonitorKdVisible = true;
            PIDDMonitorKiHighLimitVisible = true;
            PIDDMonitorKiLowLimitVisible = true;
            PIDDMonitorKiVisible = true;
            PIDDMonitorKpDependentVisible = true;
            PIDDMonitorKpHighLimitVisible = true;
            PIDDMonitorKpLowLimitVisible = true;
            PIDDMonitorKpVisible = true;
            PIDDMonitorMVAnalogValueVisible = true;
            PIDDMonitorMVChart = true;
            // The chart trace colours default to green for MV, red for PV and blue for SP, each
            // set next to its chart flag.
            PIDDMonitorMVColor = Color.Green;
            PIDDMonitorMVDigitalValueVisible = true;
            PIDDMonitorMVHighLimitVisible = true;
            PIDDMonitorMVLowLimitVisible = true;
            PIDDMonitorManualModeActiveVisible = true;
            PIDDMonitorManualModeOutputVisible = true;
            PIDDMonitorManualModeSelectVisible = true;
            // The default range is 0.0 to 100.0. Because the fallbacks are doubles,
            // ReadIniSettings reads both limits through the double form of ReadValue.
            PIDDMonitorMaximumValue = 100.0;
            PIDDMonitorMinimumValue = 0.0;
            PIDDMonitorOutputMVVisible = true;
            PIDDMonitorPIDControlInhibitMonitorVisible = true;
            PIDDMonitorPIDInhibitVisible = true;
            PIDDMonitorPIDInihibitOutputVisible = true;
            PIDDMonitorPVChart = true;
            PIDDMonitorPVColor = Color.Red;
            PIDDMonitorPVLowerRangeVisible = true;
            PIDDMonitorPVTrackingModeVisible = true;
            PIDDMonitorPVUpperRangeVisible = true;
            PIDDMonitorPVVisible = true;
            PIDDMonitorRSPVisible = true;
            PIDDMonitorSPChart = true;
            PIDDMonitorSPColor = Color.Blue;
            PIDDMonitorSPHighLimitVisible = true;
            PIDDMonitorSPLowLimitVisible = true;
            PIDDMonitorSPMaximumValueVisible = true;
            PIDDMonitorSPMinimumValueVisible = true;
            PIDDMonitorSPVisible = true;
            PIDDMonitorSTCycleVisible = true;
            PIDDMonitorSTDeadBandVisible = true;
            PIDDMonitorSTUpdateCycleVisible = true;
            // Every flag without a colour or range value is true, so with no INI section every
            // visibility and chart flag stays true.
            PIDDMonitorStatusVisible = true;
        }

        /// <summary>
        /// The preferences of the program, read from WINDLDR.ini the first time.
        /// </summary>
        public static PIDDMonitorSettingsPreferences Instance
        {
            // Every access takes the lock, even after creation. The first access builds the object
            // and reads the file before anyone else gets it.
            get
            {
                lock (instanceLock)
                {
                    if (instance == null)
                    {
                        instance = new PIDDMonitorSettingsPreferences();
                        // If this read throws, instance is already set. Later calls then return
                        // the defaults plus whatever values were read before the failure, and the
                        // file is not read again.
                        instance.ReadIniSettings(INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath));
                    }
                    return instance;
                }
            }
        }

        /// <summary>
        /// Plain auto-properties, so a change made through Instance is seen at once by every other
        /// caller that holds it.
        /// </summary>
        public bool PIDDMonitorAutoModeActiveVisible { get; set; }
        public bool PIDDMonitorAutoModeSelectVisible { get; set; }
        public bool PIDDMonitorAutoScalling { get; set; }
        public bool PIDDMonitorAutoTunigGainChangedVisible { get; set; }
        public bool PIDDMonitorAutoTuningInProgressVisible { get; set; }
        public bool PIDDMonitorCascadeModeActiveVisible { get; set; }
        public bool PIDDMonitorCascadeModeSelectVisible { get; set; }
        public bool PIDDMonitorControlActionVisible { get; set; }
        public bool PIDDMonitorControlPeriodVisible { get; set; }
        public bool PIDDMonitorDeadBandAreaChart { get; set; }
        /// <summary>
        /// Held as a Color in memory but stored in the file as the integer from ToArgb.
        /// </summary>
        public Color PIDDMonitorDeadBandAreaColor { get; set; }
        public bool PIDDMonitorDerivativeActionExecutionMonitorVisible { get; set; }
        public bool PIDDMonitorDerivativeDecayVisible { get; set; }
        public bool PIDDMonitorDerivativeVisible { get; set; }
        public bool PIDDMonitorEnableAutoTuningVisible { get; set; }
        public bool PIDDMonitorInputDeviationVisible { get; set; }
        public bool PIDDMonitorKdVisible { get; set; }
        public bool PIDDMonitorKiHighLimitVisible { get; set; }
        public bool PIDDMonitorKiLowLimitVisible { get; set; }
        public bool PIDDMonitorKiVisible { get; set; }
        public bool PIDDMonitorKpDependentVisible { get; set; }
        public bool PIDDMonitorKpHighLimitVisible { get; set; }
        public bool PIDDMonitorKpLowLimitVisible { get; set; }
        public bool PIDDMonitorKpVisible { get; set; }
        public bool PIDDMonitorMVAnalogValueVisible { get; set; }
        /// <summary>
        /// PV, SP and MV each have a chart flag and a colour, separate from their Visible flags.
        /// </summary>
        public bool PIDDMonitorMVChart { get; set; }
        public Color PIDDMonitorMVColor { get; set; }
        public bool PIDDMonitorMVDigitalValueVisible { get; set; }
        public bool PIDDMonitorMVHighLimitVisible { get; set; }
        public bool PIDDMonitorMVLowLimitVisible { get; set; }
        public bool PIDDMonitorManualModeActiveVisible { get; set; }
        public bool PIDDMonitorManualModeOutputVisible { get; set; }
        public bool PIDDMonitorManualModeSelectVisible { get; set; }
        /// <summary>
        /// Upper and lower limits of the range, both doubles and both read from their own keys.
        /// </summary>
        public double PIDDMonitorMaximumValue { get; set; }
        public double PIDDMonitorMinimumValue { get; set; }
        public bool PIDDMonitorOutputMVVisible { get; set; }
        public bool PIDDMonitorPIDControlInhibitMonitorVisible { get; set; }
        public bool PIDDMonitorPIDInhibitVisible { get; set; }
        public bool PIDDMonitorPIDInihibitOutputVisible { get; set; }
        public bool PIDDMonitorPVChart { get; set; }
        public Color PIDDMonitorPVColor { get; set; }
        public bool PIDDMonitorPVLowerRangeVisible { get; set; }
        public bool PIDDMonitorPVTrackingModeVisible { get; set; }
        public bool PIDDMonitorPVUpperRangeVisible { get; set; }
        public bool PIDDMonitorPVVisible { get; set; }
        public bool PIDDMonitorRSPVisible { get; set; }
        public bool PIDDMonitorSPChart { get; set; }
        public Color PIDDMonitorSPColor { get; set; }
        public bool PIDDMonitorSPHighLimitVisible { get; set; }
        public bool PIDDMonitorSPLowLimitVisible { get; set; }
        public bool PIDDMonitorSPMaximumValueVisible { get; set; }
        public bool PIDDMonitorSPMinimumValueVisible { get; set; }
        public bool PIDDMonitorSPVisible { get; set; }
        public bool PIDDMonitorSTCycleVisible { get; set; }
        public bool PIDDMonitorSTDeadBandVisible { get; set; }
        public bool PIDDMonitorSTUpdateCycleVisible { get; set; }
        /// <summary>
        /// Each property has a default in the constructor and a read line in ReadIniSettings, so a
        /// new property needs both to take part in the INI overlay.
        /// </summary>
        public bool PIDDMonitorStatusVisible { get; set; }

        /// <summary>
        /// Reads each value under the section, passing the value already in the property as the
        /// fallback. A key missing from the file therefore leaves the constructor's default, for
        /// example an absent PV colour stays red. It is called only from Instance, on a fresh
        /// object.
        /// </summary>
        private void ReadIniSettings(INIFile iniFile)
        {
            PIDDMonitorAutoModeActiveVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorAutoModeActiveVisible, PIDDMonitorAutoModeActiveVisible);
            PIDDMonitorAutoModeSelectVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorAutoModeSelectVisible, PIDDMonitorAutoModeSelectVisible);
            PIDDMonitorAutoScalling = iniFile.ReadValue(section, INIContants.PIDDMonitorAutoScalling, PIDDMonitorAutoScalling);
            PIDDMonitorAutoTunigGainChangedVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorAutoTunigGainChangedVisible, PIDDMonitorAutoTunigGainChangedVisible);
            PIDDMonitorAutoTuningInProgressVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorAutoTuningInProgressVisible, PIDDMonitorAutoTuningInProgressVisible);
            PIDDMonitorCascadeModeActiveVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorCascadeModeActiveVisible, PIDDMonitorCascadeModeActiveVisible);
            PIDDMonitorCascadeModeSelectVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorCascadeModeSelectVisible, PIDDMonitorCascadeModeSelectVisible);
            PIDDMonitorControlActionVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorControlActionVisible, PIDDMonitorControlActionVisible);
            PIDDMonitorControlPeriodVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorControlPeriodVisible, PIDDMonitorControlPeriodVisible);
            // The dead band area flag is read from the INIContants.PIDDMonitorSTDeadBand key and
            // its colour from PIDDMonitorSTDeadBandColor; PIDDMonitorSTDeadBandVisible further
            // down reads its own key.
            PIDDMonitorDeadBandAreaChart = iniFile.ReadValue(section, INIContants.PIDDMonitorSTDeadBand, PIDDMonitorDeadBandAreaChart);
            // The colour goes in as ToArgb of the current value, gray by default. FromArgb turns
            // the stored or fallback integer back into a Color, using all four bytes, alpha
            // included.
            PIDDMonitorDeadBandAreaColor = Color.FromArgb(iniFile.ReadValue(section, INIContants.PIDDMonitorSTDeadBandColor, PIDDMonitorDeadBandAreaColor.ToArgb()));
            PIDDMonitorDerivativeActionExecutionMonitorVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorDerivativeActionExecutionMonitorVisible, PIDDMonitorDerivativeActionExecutionMonitorVisible);
            PIDDMonitorDerivativeDecayVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorDerivativeDecayVisible, PIDDMonitorDerivativeDecayVisible);
            PIDDMonitorDerivativeVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorDerivativeVisible, PIDDMonitorDerivativeVisible);
            PIDDMonitorEnableAutoTuningVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorEnableAutoTuningVisible, PIDDMonitorEnableAutoTuningVisible);
            PIDDMonitorInputDeviationVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorInputDeviationVisible, PIDDMonitorInputDeviationVisible);
            PIDDMonitorKdVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorKdVisible, PIDDMonitorKdVisible);
            PIDDMonitorKiHighLimitVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorKiHighLimitVisible, PIDDMonitorKiHighLimitVisible);
            PIDDMonitorKiLowLimitVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorKiLowLimitVisible, PIDDMonitorKiLowLimitVisible);
            PIDDMonitorKiVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorKiVisible, PIDDMonitorKiVisible);
            PIDDMonitorKpDependentVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorKpDependentVisible, PIDDMonitorKpDependentVisible);
            PIDDMonitorKpHighLimitVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorKpHighLimitVisible, PIDDMonitorKpHighLimitVisible);
            PIDDMonitorKpLowLimitVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorKpLowLimitVisible, PIDDMonitorKpLowLimitVisible);
            PIDDMonitorKpVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorKpVisible, PIDDMonitorKpVisible);
            PIDDMonitorMVAnalogValueVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorMVAnalogValueVisible, PIDDMonitorMVAnalogValueVisible);
            PIDDMonitorMVChart = iniFile.ReadValue(section, INIContants.PIDDMonitorMVChart, PIDDMonitorMVChart);
            // Same ARGB round trip as the dead band colour; the fallback is green unless changed
            // before the read.
            PIDDMonitorMVColor = Color.FromArgb(iniFile.ReadValue(section, INIContants.PIDDMonitorMVColor, PIDDMonitorMVColor.ToArgb()));
            PIDDMonitorMVDigitalValueVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorMVDigitalValueVisible, PIDDMonitorMVDigitalValueVisible);
            PIDDMonitorMVHighLimitVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorMVHighLimitVisible, PIDDMonitorMVHighLimitVisible);
            PIDDMonitorMVLowLimitVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorMVLowLimitVisible, PIDDMonitorMVLowLimitVisible);
            PIDDMonitorManualModeActiveVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorManualModeActiveVisible, PIDDMonitorManualModeActiveVisible);
            PIDDMonitorManualModeOutputVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorManualModeOutputVisible, PIDDMonitorManualModeOutputVisible);
            PIDDMonitorManualModeSelectVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorManualModeSelectVisible, PIDDMonitorManualModeSelectVisible);
            // The double fallbacks select the double form of ReadValue, so a missing key leaves
            // 100.0 and 0.0.
            PIDDMonitorMaximumValue = iniFile.ReadValue(section, INIContants.PIDDMonitorMaximumValue, PIDDMonitorMaximumValue);
            PIDDMonitorMinimumValue = iniFile.ReadValue(section, INIContants.PIDDMonitorMinimumValue, PIDDMonitorMinimumValue);
            PIDDMonitorOutputMVVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorOutputMVVisible, PIDDMonitorOutputMVVisible);
            PIDDMonitorPIDControlInhibitMonitorVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorPIDControlInhibitMonitorVisible, PIDDMonitorPIDControlInhibitMonitorVisible);
            PIDDMonitorPIDInhibitVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorPIDInhibitVisible, PIDDMonitorPIDInhibitVisible);
            PIDDMonitorPIDInihibitOutputVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorPIDInihibitOutputVisible, PIDDMonitorPIDInihibitOutputVisible);
            PIDDMonitorPVChart = iniFile.ReadValue(section, INIContants.PIDDMonitorPVChart, PIDDMonitorPVChart);
            // Same ARGB round trip; the fallback is the red set in the constructor.
            PIDDMonitorPVColor = Color.FromArgb(iniFile.ReadValue(section, INIContants.PIDDMonitorPVColor, PIDDMonitorPVColor.ToArgb()));
            PIDDMonitorPVLowerRangeVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorPVLowerRangeVisible, PIDDMonitorPVLowerRangeVisible);
            PIDDMonitorPVTrackingModeVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorPVTrackingModeVisible, PIDDMonitorPVTrackingModeVisible);
            PIDDMonitorPVUpperRangeVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorPVUpperRangeVisible, PIDDMonitorPVUpperRangeVisible);
            PIDDMonitorPVVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorPVVisible, PIDDMonitorPVVisible);
            PIDDMonitorRSPVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorRSPVisible, PIDDMonitorRSPVisible);
            PIDDMonitorSPChart = iniFile.ReadValue(section, INIContants.PIDDMonitorSPChart, PIDDMonitorSPChart);
            // Same ARGB round trip; the fallback is the blue set in the constructor.
            PIDDMonitorSPColor = Color.FromArgb(iniFile.ReadValue(section, INIContants.PIDDMonitorSPColor, PIDDMonitorSPColor.ToArgb()));
            PIDDMonitorSPHighLimitVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorSPHighLimitVisible, PIDDMonitorSPHighLimitVisible);
            PIDDMonitorSPLowLimitVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorSPLowLimitVisible, PIDDMonitorSPLowLimitVisible);
            PIDDMonitorSPMaximumValueVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorSPMaximumValueVisible, PIDDMonitorSPMaximumValueVisible);
            PIDDMonitorSPMinimumValueVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorSPMinimumValueVisible, PIDDMonitorSPMinimumValueVisible);
            PIDDMonitorSPVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorSPVisible, PIDDMonitorSPVisible);
            PIDDMonitorSTCycleVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorSTCycleVisible, PIDDMonitorSTCycleVisible);
            PIDDMonitorSTDeadBandVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorSTDeadBandVisible, PIDDMonitorSTDeadBandVisible);
            PIDDMonitorSTUpdateCycleVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorSTUpdateCycleVisible, PIDDMonitorSTUpdateCycleVisible);
            // Each line touches only its own property, so the order of these reads does not change
            // the result.
            PIDDMonitorStatusVisible = iniFile.ReadValue(section, INIContants.PIDDMonitorStatusVisible, PIDDMonitorStatusVisible);
        }
    }
}
