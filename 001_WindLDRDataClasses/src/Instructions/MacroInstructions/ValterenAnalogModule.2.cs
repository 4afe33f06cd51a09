using System;

namespace WindLDR.DataClasses.Instructions.MacroInstructions
{
    /// <summary>
    /// The settings of one analog module slot of the analog module setting instruction (ANST):
    /// module type, per-channel signal type, data type and range, the thermistor settings and the
    /// top data register of the module's area. ValterenAnalogModules reads them from the
    /// instruction's communication data.
    /// </summary>
    public partial class ValterenAnalogModule
    {
        /// <summary>
        /// Byte offset of parameter 04/05 (data format and signal) of channel 0 in the 128-byte
        /// expansion module setting block; each channel takes ANALOG_MODULE_CHANNEL_PARAM_04_BYTES.
        /// Parameter 07 (range) follows for 8 channels of ANALOG_MODULE_CHANNEL_PARAM_07_BYTES, up
        /// to the thermistor block at byte 70.
        /// </summary>
        public const int P_ANALOG_MODULE_PARAMETER_04_OFFSET = 6;
        public const int ANALOG_MODULE_CHANNEL_PARAM_04_BYTES = 2;
        public const int P_ANALOG_MODULE_PARAMETER_07_OFFSET = 22;
        public const int ANALOG_MODULE_CHANNEL_PARAM_07_BYTES = 6;

        private const int MAX_CHANNELS = 8;
        private const int MAX_THERMISTORS = 2;

        public enum Analog_Module_Type
        {
            FC4A_L03A1,
            FC4A_L03AP1,
            FC4A_J2A1,
            FC4A_K1A1,
            FC4A_K2C1,
            FC4A_J4CN1,
            FC4A_J8C1,
            FC4A_J8AT1,
            FC4A_K4A1,
            AD_V2_i,
            AD_V2_v,
            TC_D2
        }

        /// <summary>
        /// Module type as stored in the instruction's communication data (same numbers as
        /// Analog_Module_Type).
        /// </summary>
        public enum Analog_Module_Type_for_File
        {
            FC4A_L03A1,
            FC4A_L03AP1,
            FC4A_J2A1,
            FC4A_K1A1,
            FC4A_K2C1,
            FC4A_J4CN1,
            FC4A_J8C1,
            FC4A_J8AT1,
            FC4A_K4A1,
            AD_V2_i,
            AD_V2_v,
            TC_D2
        }

        /// <summary>
        /// Group 0 modules store 3 channels of 4 values and no data register; the others store
        /// their data register, an enabled flag and 8 channels of 6 values.
        /// </summary>
        public enum Module_Group
        {
            GROUP_AL_AD_TC = 0,
            GROUP_MULTI_CHANNEL = 1
        }

        public enum Signal_Type
        {
            NOT_USED,
            VOLTAGE_INPUT,
            CURRENT_INPUT,
            TYPE_K,
            TYPE_J,
            TYPE_T,
            PT_100,
            PT_1000,
            NI_100,
            NI_1000
        }

        public enum Data_Type
        {
            BINARY_DATA,
            OPTIONAL_RANGE,
            CELSIUS,
            FAHRENHEIT,
            RESISTANCE,
            NOT_SETTING
        }

        public enum Thermistor_Type
        {
            TYPE_A
        }

        private Analog_Module_Type moduleType = Analog_Module_Type.FC4A_L03A1;
        private bool enabled = true;
        private string drAllocation = string.Empty;
        private Signal_Type[] signalTypes = new Signal_Type[MAX_CHANNELS];
        private Data_Type[] dataTypes = new Data_Type[MAX_CHANNELS];
        private int[] minimumValues = new int[MAX_CHANNELS];
        private int[] maximumValues = new int[MAX_CHANNELS];
        private Thermistor_Type[] thermistorTypes = new Thermistor_Type[MAX_THERMISTORS];
        private int[] thermistorR0Values = new int[MAX_THERMISTORS];
        private int[] thermistorT0Values = new int[MAX_THERMISTORS];
        private int[] thermistorBValues = new int[MAX_THERMISTORS];

        public void SetModuleFileType(Analog_Module_Type_for_File fileType)
        {
            moduleType = (Analog_Module_Type)fileType;
            enabled = true;
        }

        public Analog_Module_Type GetModuleType() { return moduleType; }

        public void SetEnabled(bool isEnabled) { enabled = isEnabled; }

        public bool GetEnabled() { return enabled; }

        /// <summary>
        /// Group of the module type, which decides the layout of its stored settings.
        /// </summary>
        public Module_Group IsModuleGroup()
        {
            switch (moduleType)
            {
                case Analog_Module_Type.FC4A_L03A1:
                case Analog_Module_Type.FC4A_L03AP1:
                case Analog_Module_Type.FC4A_J2A1:
                case Analog_Module_Type.FC4A_K1A1:
                case Analog_Module_Type.FC4A_K2C1:
                    return Module_Group.GROUP_AL_AD_TC;
                default:
                    return Module_Group.GROUP_MULTI_CHANNEL;
            }
        }

        /// <summary>
        /// Whether the module type has the given channel: 3 for group 0 modules, 4 for the
        /// 4-channel modules, 8 for the others.
        /// </summary>
        public bool IsChannelValid(int channelIndex)
        {
            int channels = MAX_CHANNELS;
            if (IsModuleGroup() == Module_Group.GROUP_AL_AD_TC)
            {
                channels = 3;
            }
            else if (moduleType == Analog_Module_Type.FC4A_J4CN1 || moduleType == Analog_Module_Type.FC4A_K4A1)
            {
                channels = 4;
            }
            return channelIndex >= 0 && channelIndex < channels;
        }

        public void SetDRallocation(string allocation) { drAllocation = allocation; }

        /// <summary>
        /// Top data register of the module's area; the index is kept for the callers and not used.
        /// </summary>
        public string GetDRallocation(int index) { return drAllocation; }

        public void SetSignalType(int channelIndex, Signal_Type signalType) { signalTypes[channelIndex] = signalType; }

        public Signal_Type GetSignalType(int channelIndex) { return signalTypes[channelIndex]; }

        public void SetDataType(int channelIndex, Data_Type dataType) { dataTypes[channelIndex] = dataType; }

        public Data_Type GetDataType(int channelIndex) { return dataTypes[channelIndex]; }

        public void SetMinimumValue(int channelIndex, int value) { minimumValues[channelIndex] = value; }

        public int GetMinimumValue(int channelIndex) { return minimumValues[channelIndex]; }

        public void SetMaximumValue(int channelIndex, int value) { maximumValues[channelIndex] = value; }

        public int GetMaximumValue(int channelIndex) { return maximumValues[channelIndex]; }

        public void SetThermistorType(int index, Thermistor_Type type) { thermistorTypes[index] = type; }

        public Thermistor_Type GetThermistorType(int index) { return thermistorTypes[index]; }

        public void SetThermistorR0Value(int index, int value) { thermistorR0Values[index] = value; }

        public int GetThermistorR0Value(int index) { return thermistorR0Values[index]; }

        public void SetThermistorT0Value(int index, int value) { thermistorT0Values[index] = value; }

        public int GetThermistorT0Value(int index) { return thermistorT0Values[index]; }

        public void SetThermistorBValue(int index, int value) { thermistorBValues[index] = value; }

        public int GetThermistorBValue(int index) { return thermistorBValues[index]; }
    }
}
