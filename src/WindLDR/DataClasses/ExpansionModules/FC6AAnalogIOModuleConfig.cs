namespace WindLDR.DataClasses.ExpansionModules
{
    using WindLDR.Globals.Enums;

    /// <summary>
    /// Codes of an FC6A analog I/O module's settings record (function area settings): the
    /// values a channel's data type, signal data type and sampling selection are stored as,
    /// shifted down to bit 0 (the record's bits are FC6AExpansionModuleSignalDataType,
    /// FC6AExpansionModuleDataType and FC6AExpansionModuleSamplingTime).
    /// </summary>
    public static class FC6AAnalogIOModuleConfig
    {
        /// <summary>
        /// One stored code.
        /// </summary>
        public sealed class Code
        {
            public Code(int decimalValue)
            {
                DecimalValue = decimalValue;
            }

            /// <summary>
            /// The value as stored in the record.
            /// </summary>
            public int DecimalValue { get; }
        }

        /// <summary>
        /// Data type of a channel: bits 5-6 of its second byte.
        /// </summary>
        public static class DataType
        {
            public static readonly Code BinaryTransmission = new Code((int)FC6AExpansionModuleSignalDataType.BINARY_DATA >> 5);
            public static readonly Code OptionalRange = new Code((int)FC6AExpansionModuleSignalDataType.OPTIONAL_RANGE >> 5);
            public static readonly Code Celsius = new Code((int)FC6AExpansionModuleSignalDataType.CELSIUS_OHM >> 5);
            public static readonly Code Fahrenheit = new Code((int)FC6AExpansionModuleSignalDataType.FAHRENHEIT >> 5);
        }

        /// <summary>
        /// Signal data type of a channel in optional range or a temperature unit: Type1 when its
        /// values are unsigned words (bit 6 of its first byte).
        /// </summary>
        public static class SignalType
        {
            public static readonly Code Type0 = new Code((int)FC6AExpansionModuleDataType.INTEGER >> 6);
            public static readonly Code Type1 = new Code((int)FC6AExpansionModuleDataType.WORD >> 6);
        }

        /// <summary>
        /// Signal data type of a binary data channel: Current (1) when its values are unsigned
        /// words, Voltage (0) when signed.
        /// </summary>
        public static class SignalTypeForAnalogMultichannelModules
        {
            public static readonly Code Voltage = new Code((int)FC6AExpansionModuleDataType.INTEGER >> 6);
            public static readonly Code Current = new Code((int)FC6AExpansionModuleDataType.WORD >> 6);
        }

        /// <summary>
        /// Signal data type of a 16-bit binary or optional range channel, as
        /// SignalTypeForAnalogMultichannelModules.
        /// </summary>
        public static class SignalTypeForExtAnalogMultiChannelModules
        {
            public static readonly Code Voltage = new Code((int)FC6AExpansionModuleDataType.INTEGER >> 6);
            public static readonly Code Current = new Code((int)FC6AExpansionModuleDataType.WORD >> 6);
        }

        /// <summary>
        /// Input sampling selection (bit 5 of a channel's first byte): 0 the standard (first)
        /// sampling time, 1 the other.
        /// </summary>
        public enum InputSamplingValueIndex
        {
            Speed1ms = FC6AExpansionModuleSamplingTime.STANDARD >> 5,
            Speed100ms = FC6AExpansionModuleSamplingTime.NON_STANDARD >> 5,
        }

        /// <summary>
        /// Positions in the sampling time drop-down: "1ms" first in the lists that hold it,
        /// "100ms" second, and "10ms" first in the "10ms"/"100ms" list.
        /// </summary>
        public enum SamplingIndexInDropDown
        {
            Smpl1MsIndex = 0,
            Smpl100MsIndex = 1,
            Smpl50MsVIndex = 0,
        }
    }
}
