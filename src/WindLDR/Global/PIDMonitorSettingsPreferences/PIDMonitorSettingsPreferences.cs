/*
 * Holds the PID monitor's display preferences as one shared object. The private constructor sets
 * built-in defaults. The Instance getter then creates the object once, under a lock, and overlays
 * it with values from the INI file that LadderSerialiser.INIFilePath names. ReadIniSettings passes
 * each property's current value as the fallback, so the constructor must run before it. Colours
 * travel through the file as 32-bit ARGB integers, and every other value is read as a bool, an int
 * or a double. After that, callers read and change the public properties of that single instance.
 */
using System.Drawing;
using WindLDR.Globals.Constants;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Serialization;

namespace WindLDR.Global.PIDMonitorSettingsPreferences
{
    /// <summary>
    /// The display preferences of the PID (PIDA) monitor: which traces the chart draws and in which
    /// colour, the Y-axis range, the number of points plotted and which rows the table shows.
    /// They are read from the [PIDMonitorSettingsPreferences] section of WINDLDR.ini
    /// when first asked for; a missing key keeps its default.
    /// </summary>
    public class PIDMonitorSettingsPreferences
    {
        /// <summary>
        /// ReadIniSettings reads every key from this one section, so an entry stored under any
        /// other section name is never seen.
        /// </summary>
        private const string section = "PIDMonitorSettingsPreferences";

        /// <summary>
        /// The plot count at and above which the monitor keeps plotting and drops the oldest points.
        /// </summary>
        private const int MaximumNumberOfPlots = 10000;

        /// <summary>
        /// Stays null until the first Instance call. After that it holds the one object every
        /// caller shares, and this class never sets it back to null.
        /// </summary>
        private static PIDMonitorSettingsPreferences instance;
        /// <summary>
        /// Guards both the creation and the INI read in Instance. The lock object is private, so no
        /// outside code can take the same lock.
        /// </summary>
        private static readonly object instanceLock = new object();

        /// <summary>
        /// Private, so Instance is the only way to get an object. Every Visible and Chart flag
        /// starts true, auto-scaling starts on, the Y range starts at 0 to 100, and the plot count
        /// starts at MaximumNumberOfPlots, which is 10000.
        /// </summary>
        private PIDMonitorSettingsPreferences()
        {
            // The defaults have to be in place before ReadIniSettings runs, because each read
            // takes the property's current value as its fallback argument.
            PIDMonitorARWVisible = true;
            PIDMonitorATBiasVisible = true;
            PIDMonitorATCompleteOutputVisible = true;
            PIDMonitorATExecutionVisible = true;
            PIDMonitorAlarm3DelayTimeVisible = true;
            PIDMonitorAlarm3HysteresisVisible = true;
            PIDMonitorAlarm3OutputVisible = true;
            PIDMonitorAlarm3TypeVisible = true;
            PIDMonitorAlarm3ValueVisible = true;
            PIDMonitorAlarm4DelayTimeVisible = true;
            PIDMonitorAlarm4HysteresisVisible = true;
            PIDMonitorAlarm4OutputVisible = true;
            PIDMonitorAlarm4TypeVisible = true;
            PIDMonitorAlarm4ValueVisible = true;
            PIDMonitorAlarm5DelayTimeVisible = true;
            PIDMonitorAlarm5HysteresisVisible = true;
            PIDMonitorAlarm5OutputVisible = true;
            PIDMonitorAlarm5TypeVisible = true;
            PIDMonitorAlarm5ValueVisible = true;
            PIDMonitorAlarm6DelayTimeVisible = true;
            PIDMonitorAlarm6HysteresisVisible = true;
            PIDMonitorAlarm6OutputVisible = true;
            PIDMonitorAlarm6TypeVisible = true;
            PIDMonitorAlarm6ValueVisible = true;
            PIDMonitorAutoManualModeVisible = true;
            PIDMonitorAutoScalling = true;
            PIDMonitorControlActionVisible = true;
            PIDMonitorControlModeVisible = true;
            PIDMonitorControlOutputVisible = true;
            PIDMonitorControlPeriodVisible = true;
            PIDMonitorDVisible = true;
            PIDMonitorDerivativeGainVisible = true;
            PIDMonitorHighAlarmChart = true;
            // These are named colours for now. The INI read replaces each of them with a colour
            // rebuilt from an ARGB integer.
            PIDMonitorHighAlarmColor = Color.Orange;
            PIDMonitorHighAlarmOutputVisible = true;
            PIDMonitorHighAlarmValueVisible = true;
            PIDMonitorIntegralTimeVisible = true;
            PIDMonitorLowAlarmChart = true;
            PIDMonitorLowAlarmColor = Color.Purple;
            PIDMonitorLowAlarmOutputVisible = true;
            PIDMonitorLowAlarmValueVisible = true;
            PIDMonitorMVAnalogVisible = true;
            PIDMonitorMVChart = true;
            PIDMonitorMVColor = Color.Green;
            PIDMonitorMVLimitEnableVisible = true;
            PIDMonitorMVLowerLimitVisible = true;
            PIDMonitorMVPercentageVisible = true;
            PIDMonitorMVRateOfChangeVisible = true;
            PIDMonitorMVUpperLimitVisible = true;
            PIDMonitorMVVisible = true;
            PIDMonitorManualMVVisible = true;
            // The two bounds are set, and later read, independently of each other, so a file entry
            // can change one without the other.
            PIDMonitorMaximumValue = 100.0;
            PIDMonitorMinimumValue = 0.0;
            // The default plot count is the constant itself, 10000.
            PIDMonitorNumberOfPlot = MaximumNumberOfPlots;
            PIDMonitorOperatingStatusVisible = true;
            PIDMonitorPOffsetVisible = true;
            PIDMonitorPVChart = true;
            PIDMonitorPVColor = Color.Red;
            PIDMonitorPVVisible = true;
            PIDMonitorProportionalBandVisible = true;
            PIDMonitorSPChart = true;
            PIDMonitorSPColor = Color.Blue;
            PIDMonitorSPVisible = true;
            PIDMonitorSamplingPeriodVisible = true;
        }

        /// <summary>
        /// The preferences of the program, read from WINDLDR.ini the first time.
        /// </summary>
        public static PIDMonitorSettingsPreferences Instance
        {
            get
            {
                // The lock is taken on every call, not only the first, so each read of Instance
                // briefly serializes with other threads that read it.
                lock (instanceLock)
                {
                    // Only the first caller builds and loads the object. A thread that was waiting
                    // on the lock finds the field already set and returns it without reading the
                    // file again.
                    if (instance == null)
                    {
                        instance = new PIDMonitorSettingsPreferences();
                        // The read runs inside the lock and before the return, so no caller ever
                        // receives an instance that still holds only the constructor defaults.
                        instance.ReadIniSettings(INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath));
                    }
                    return instance;
                }
            }
        }

        /// <summary>
        /// Each property is a plain auto-property with a public setter. Assigning one changes the
        /// shared instance for every later reader of Instance.
        /// </summary>
        public bool PIDMonitorARWVisible { get; set; }
        public bool PIDMonitorATBiasVisible { get; set; }
        public bool PIDMonitorATCompleteOutputVisible { get; set; }
        public bool PIDMonitorATExecutionVisible { get; set; }
        public bool PIDMonitorAlarm3DelayTimeVisible { get; set; }
        public bool PIDMonitorAlarm3HysteresisVisible { get; set; }
        public bool PIDMonitorAlarm3OutputVisible { get; set; }
        public bool PIDMonitorAlarm3TypeVisible { get; set; }
        public bool PIDMonitorAlarm3ValueVisible { get; set; }
        public bool PIDMonitorAlarm4DelayTimeVisible { get; set; }
        public bool PIDMonitorAlarm4HysteresisVisible { get; set; }
        public bool PIDMonitorAlarm4OutputVisible { get; set; }
        public bool PIDMonitorAlarm4TypeVisible { get; set; }
        public bool PIDMonitorAlarm4ValueVisible { get; set; }
        public bool PIDMonitorAlarm5DelayTimeVisible { get; set; }
        public bool PIDMonitorAlarm5HysteresisVisible { get; set; }
        public bool PIDMonitorAlarm5OutputVisible { get; set; }
        public bool PIDMonitorAlarm5TypeVisible { get; set; }
        public bool PIDMonitorAlarm5ValueVisible { get; set; }
        public bool PIDMonitorAlarm6DelayTimeVisible { get; set; }
        public bool PIDMonitorAlarm6HysteresisVisible { get; set; }
        public bool PIDMonitorAlarm6OutputVisible { get; set; }
        public bool PIDMonitorAlarm6TypeVisible { get; set; }
        public bool PIDMonitorAlarm6ValueVisible { get; set; }
        public bool PIDMonitorAutoManualModeVisible { get; set; }
        /// <summary>
        /// The name is used as it stands. Its INI key constant has the same spelling, so renaming
        /// only one of the two changes which entry is read.
        /// </summary>
        public bool PIDMonitorAutoScalling { get; set; }
        public bool PIDMonitorControlActionVisible { get; set; }
        public bool PIDMonitorControlModeVisible { get; set; }
        public bool PIDMonitorControlOutputVisible { get; set; }
        public bool PIDMonitorControlPeriodVisible { get; set; }
        public bool PIDMonitorDVisible { get; set; }
        public bool PIDMonitorDerivativeGainVisible { get; set; }
        public bool PIDMonitorHighAlarmChart { get; set; }
        /// <summary>
        /// Each colour property is stored in the file as the int from ToArgb and rebuilt with
        /// Color.FromArgb, so the alpha channel is kept along with red, green and blue.
        /// </summary>
        public Color PIDMonitorHighAlarmColor { get; set; }
        public bool PIDMonitorHighAlarmOutputVisible { get; set; }
        public bool PIDMonitorHighAlarmValueVisible { get; set; }
        public bool PIDMonitorIntegralTimeVisible { get; set; }
        public bool PIDMonitorLowAlarmChart { get; set; }
        public Color PIDMonitorLowAlarmColor { get; set; }
        public bool PIDMonitorLowAlarmOutputVisible { get; set; }
        public bool PIDMonitorLowAlarmValueVisible { get; set; }
        public bool PIDMonitorMVAnalogVisible { get; set; }
        public bool PIDMonitorMVChart { get; set; }
        public Color PIDMonitorMVColor { get; set; }
        public bool PIDMonitorMVLimitEnableVisible { get; set; }
        public bool PIDMonitorMVLowerLimitVisible { get; set; }
        public bool PIDMonitorMVPercentageVisible { get; set; }
        public bool PIDMonitorMVRateOfChangeVisible { get; set; }
        public bool PIDMonitorMVUpperLimitVisible { get; set; }
        public bool PIDMonitorMVVisible { get; set; }
        public bool PIDMonitorManualMVVisible { get; set; }
        /// <summary>
        /// These are the Y-axis bounds as doubles, and their defaults are 0.0 and 100.0.
        /// </summary>
        public double PIDMonitorMaximumValue { get; set; }
        public double PIDMonitorMinimumValue { get; set; }
        /// <summary>
        /// The plot count is an int, and ReadIniSettings accepts whatever int the file holds.
        /// </summary>
        public int PIDMonitorNumberOfPlot { get; set; }
        public bool PIDMonitorOperatingStatusVisible { get; set; }
        public bool PIDMonitorPOffsetVisible { get; set; }
        public bool PIDMonitorPVChart { get; set; }
        public Color PIDMonitorPVColor { get; set; }
        public bool PIDMonitorPVVisible { get; set; }
        public bool PIDMonitorProportionalBandVisible { get; set; }
        public bool PIDMonitorSPChart { get; set; }
        public Color PIDMonitorSPColor { get; set; }
        public bool PIDMonitorSPVisible { get; set; }
        public bool PIDMonitorSamplingPeriodVisible { get; set; }

        /// <summary>
        /// Must run after the constructor has assigned the defaults, because every ReadValue call
        /// receives the property's current value as its fallback. C# picks the ReadValue overload
        /// from the type of that fallback, so each flag is read through the bool overload, the
        /// bounds through the double one, and the count and colours through the int one.
        /// </summary>
        private void ReadIniSettings(INIFile iniFile)
        {
            PIDMonitorARWVisible = iniFile.ReadValue(section, INIContants.PIDMonitorARWVisible, PIDMonitorARWVisible);
            PIDMonitorATBiasVisible = iniFile.ReadValue(section, INIContants.PIDMonitorATBiasVisible, PIDMonitorATBiasVisible);
            PIDMonitorATCompleteOutputVisible = iniFile.ReadValue(section, INIContants.PIDMonitorATCompleteOutputVisible, PIDMonitorATCompleteOutputVisible);
            PIDMonitorATExecutionVisible = iniFile.ReadValue(section, INIContants.PIDMonitorATExecutionVisible, PIDMonitorATExecutionVisible);
            PIDMonitorAlarm3DelayTimeVisible = iniFile.ReadValue(section, INIContants.PIDMonitorAlarm3DelayTimeVisible, PIDMonitorAlarm3DelayTimeVisible);
            PIDMonitorAlarm3HysteresisVisible = iniFile.ReadValue(section, INIContants.PIDMonitorAlarm3HysteresisVisible, PIDMonitorAlarm3HysteresisVisible);
            PIDMonitorAlarm3OutputVisible = iniFile.ReadValue(section, INIContants.PIDMonitorAlarm3OutputVisible, PIDMonitorAlarm3OutputVisible);
            PIDMonitorAlarm3TypeVisible = iniFile.ReadValue(section, INIContants.PIDMonitorAlarm3TypeVisible, PIDMonitorAlarm3TypeVisible);
            PIDMonitorAlarm3ValueVisible = iniFile.ReadValue(section, INIContants.PIDMonitorAlarm3ValueVisible, PIDMonitorAlarm3ValueVisible);
            PIDMonitorAlarm4DelayTimeVisible = iniFile.ReadValue(section, INIContants.PIDMonitorAlarm4DelayTimeVisible, PIDMonitorAlarm4DelayTimeVisible);
            PIDMonitorAlarm4HysteresisVisible = iniFile.ReadValue(section, INIContants.PIDMonitorAlarm4HysteresisVisible, PIDMonitorAlarm4HysteresisVisible);
            PIDMonitorAlarm4OutputVisible = iniFile.ReadValue(section, INIContants.PIDMonitorAlarm4OutputVisible, PIDMonitorAlarm4OutputVisible);
            PIDMonitorAlarm4TypeVisible = iniFile.ReadValue(section, INIContants.PIDMonitorAlarm4TypeVisible, PIDMonitorAlarm4TypeVisible);
            PIDMonitorAlarm4ValueVisible = iniFile.ReadValue(section, INIContants.PIDMonitorAlarm4ValueVisible, PIDMonitorAlarm4ValueVisible);
            PIDMonitorAlarm5DelayTimeVisible = iniFile.ReadValue(section, INIContants.PIDMonitorAlarm5DelayTimeVisible, PIDMonitorAlarm5DelayTimeVisible);
            PIDMonitorAlarm5HysteresisVisible = iniFile.ReadValue(section, INIContants.PIDMonitorAlarm5HysteresisVisible, PIDMonitorAlarm5HysteresisVisible);
            PIDMonitorAlarm5OutputVisible = iniFile.ReadValue(section, INIContants.PIDMonitorAlarm5OutputVisible, PIDMonitorAlarm5OutputVisible);
            PIDMonitorAlarm5TypeVisible = iniFile.ReadValue(section, INIContants.PIDMonitorAlarm5TypeVisible, PIDMonitorAlarm5TypeVisible);
            PIDMonitorAlarm5ValueVisible = iniFile.ReadValue(section, INIContants.PIDMonitorAlarm5ValueVisible, PIDMonitorAlarm5ValueVisible);
            PIDMonitorAlarm6DelayTimeVisible = iniFile.ReadValue(section, INIContants.PIDMonitorAlarm6DelayTimeVisible, PIDMonitorAlarm6DelayTimeVisible);
            PIDMonitorAlarm6HysteresisVisible = iniFile.ReadValue(section, INIContants.PIDMonitorAlarm6HysteresisVisible, PIDMonitorAlarm6HysteresisVisible);
            PIDMonitorAlarm6OutputVisible = iniFile.ReadValue(section, INIContants.PIDMonitorAlarm6OutputVisible, PIDMonitorAlarm6OutputVisible);
            PIDMonitorAlarm6TypeVisible = iniFile.ReadValue(section, INIContants.PIDMonitorAlarm6TypeVisible, PIDMonitorAlarm6TypeVisible);
            PIDMonitorAlarm6ValueVisible = iniFile.ReadValue(section, INIContants.PIDMonitorAlarm6ValueVisible, PIDMonitorAlarm6ValueVisible);
            PIDMonitorAutoManualModeVisible = iniFile.ReadValue(section, INIContants.PIDMonitorAutoManualModeVisible, PIDMonitorAutoManualModeVisible);
            PIDMonitorAutoScalling = iniFile.ReadValue(section, INIContants.PIDMonitorAutoScalling, PIDMonitorAutoScalling);
            PIDMonitorControlActionVisible = iniFile.ReadValue(section, INIContants.PIDMonitorControlActionVisible, PIDMonitorControlActionVisible);
            PIDMonitorControlModeVisible = iniFile.ReadValue(section, INIContants.PIDMonitorControlModeVisible, PIDMonitorControlModeVisible);
            PIDMonitorControlOutputVisible = iniFile.ReadValue(section, INIContants.PIDMonitorControlOutputVisible, PIDMonitorControlOutputVisible);
            PIDMonitorControlPeriodVisible = iniFile.ReadValue(section, INIContants.PIDMonitorControlPeriodVisible, PIDMonitorControlPeriodVisible);
            PIDMonitorDVisible = iniFile.ReadValue(section, INIContants.PIDMonitorDVisible, PIDMonitorDVisible);
            PIDMonitorDerivativeGainVisible = iniFile.ReadValue(section, INIContants.PIDMonitorDerivativeGainVisible, PIDMonitorDerivativeGainVisible);
            PIDMonitorHighAlarmChart = iniFile.ReadValue(section, INIContants.PIDMonitorHighAlarmChart, PIDMonitorHighAlarmChart);
            // The colour goes out through ToArgb as an int fallback and comes back through
            // FromArgb. Even when the key is missing, the property ends up as an ARGB-built colour
            // rather than the named Color.Orange. Color equality compares more than the ARGB
            // value, so == against Color.Orange is false afterwards.
            PIDMonitorHighAlarmColor = Color.FromArgb(iniFile.ReadValue(section, INIContants.PIDMonitorHighAlarmColor, PIDMonitorHighAlarmColor.ToArgb()));
            PIDMonitorHighAlarmOutputVisible = iniFile.ReadValue(section, INIContants.PIDMonitorHighAlarmOutputVisible, PIDMonitorHighAlarmOutputVisible);
            PIDMonitorHighAlarmValueVisible = iniFile.ReadValue(section, INIContants.PIDMonitorHighAlarmValueVisible, PIDMonitorHighAlarmValueVisible);
            // The key constant is PIDMonitorIVisible, not one named after IntegralTimeVisible.
            // Renaming the constant or the property on its own therefore changes which stored
            // entry sets this flag.
            PIDMonitorIntegralTimeVisible = iniFile.ReadValue(section, INIContants.PIDMonitorIVisible, PIDMonitorIntegralTimeVisible);
            PIDMonitorLowAlarmChart = iniFile.ReadValue(section, INIContants.PIDMonitorLowAlarmChart, PIDMonitorLowAlarmChart);
            PIDMonitorLowAlarmColor = Color.FromArgb(iniFile.ReadValue(section, INIContants.PIDMonitorLowAlarmColor, PIDMonitorLowAlarmColor.ToArgb()));
            PIDMonitorLowAlarmOutputVisible = iniFile.ReadValue(section, INIContants.PIDMonitorLowAlarmOutputVisible, PIDMonitorLowAlarmOutputVisible);
            PIDMonitorLowAlarmValueVisible = iniFile.ReadValue(section, INIContants.PIDMonitorLowAlarmValueVisible, PIDMonitorLowAlarmValueVisible);
            PIDMonitorMVAnalogVisible = iniFile.ReadValue(section, INIContants.PIDMonitorMVAnalogVisible, PIDMonitorMVAnalogVisible);
            PIDMonitorMVChart = iniFile.ReadValue(section, INIContants.PIDMonitorMVChart, PIDMonitorMVChart);
            PIDMonitorMVColor = Color.FromArgb(iniFile.ReadValue(section, INIContants.PIDMonitorMVColor, PIDMonitorMVColor.ToArgb()));
            PIDMonitorMVLimitEnableVisible = iniFile.ReadValue(section, INIContants.PIDMonitorMVLimitEnableVisible, PIDMonitorMVLimitEnableVisible);
            PIDMonitorMVLowerLimitVisible = iniFile.ReadValue(section, INIContants.PIDMonitorMVLowerLimitVisible, PIDMonitorMVLowerLimitVisible);
            PIDMonitorMVPercentageVisible = iniFile.ReadValue(section, INIContants.PIDMonitorMVPercentageVisible, PIDMonitorMVPercentageVisible);
            PIDMonitorMVRateOfChangeVisible = iniFile.ReadValue(section, INIContants.PIDMonitorMVRateOfChangeVisible, PIDMonitorMVRateOfChangeVisible);
            PIDMonitorMVUpperLimitVisible = iniFile.ReadValue(section, INIContants.PIDMonitorMVUpperLimitVisible, PIDMonitorMVUpperLimitVisible);
            PIDMonitorMVVisible = iniFile.ReadValue(section, INIContants.PIDMonitorMVVisible, PIDMonitorMVVisible);
            PIDMonitorManualMVVisible = iniFile.ReadValue(section, INIContants.PIDMonitorManualMVVisible, PIDMonitorManualMVVisible);
            // Because the fallback is a double, the double overload reads this entry, and the same
            // holds for the minimum on the next line.
            PIDMonitorMaximumValue = iniFile.ReadValue(section, INIContants.PIDMonitorMaximumValue, PIDMonitorMaximumValue);
            PIDMonitorMinimumValue = iniFile.ReadValue(section, INIContants.PIDMonitorMinimumValue, PIDMonitorMinimumValue);
            // The count is taken as read, and it is not compared here with MaximumNumberOfPlots or
            // with zero.
            PIDMonitorNumberOfPlot = iniFile.ReadValue(section, INIContants.PIDMonitorNumberOfPlot, PIDMonitorNumberOfPlot);
            PIDMonitorOperatingStatusVisible = iniFile.ReadValue(section, INIContants.PIDMonitorOperatingStatusVisible, PIDMonitorOperatingStatusVisible);
            PIDMonitorPOffsetVisible = iniFile.ReadValue(section, INIContants.PIDMonitorPOffsetVisible, PIDMonitorPOffsetVisible);
            PIDMonitorPVChart = iniFile.ReadValue(section, INIContants.PIDMonitorPVChart, PIDMonitorPVChart);
            PIDMonitorPVColor = Color.FromArgb(iniFile.ReadValue(section, INIContants.PIDMonitorPVColor, PIDMonitorPVColor.ToArgb()));
            PIDMonitorPVVisible = iniFile.ReadValue(section, INIContants.PIDMonitorPVVisible, PIDMonitorPVVisible);
            // This flag is read from the key PIDMonitorPVisible, whose name does not follow the
            // property name ProportionalBandVisible, so the two have to be kept in step by hand.
            PIDMonitorProportionalBandVisible = iniFile.ReadValue(section, INIContants.PIDMonitorPVisible, PIDMonitorProportionalBandVisible);
            PIDMonitorSPChart = iniFile.ReadValue(section, INIContants.PIDMonitorSPChart, PIDMonitorSPChart);
            PIDMonitorSPColor = Color.FromArgb(iniFile.ReadValue(section, INIContants.PIDMonitorSPColor, PIDMonitorSPColor.ToArgb()));
            PIDMonitorSPVisible = iniFile.ReadValue(section, INIContants.PIDMonitorSPVisible, PIDMonitorSPVisible);
            PIDMonitorSamplingPeriodVisible = iniFile.ReadValue(section, INIContants.PIDMonitorSamplingPeriodVisible, PIDMonitorSamplingPeriodVisible);
        }
    }
}
