// Stand-in for the shared dialog library's helper functions (namespace WLRNV4CommonDialog.Functions):
// text checks used by the dialogs and the monitor, and the error codes the operand checks return.
namespace WLRNV4CommonDialog.Functions
{
    using System;
    using System.Globalization;

    /// <summary>
    /// Text checks shared by the dialogs.
    /// </summary>
    public static class CommonGlobalFunctions
    {
        /// <summary>
        /// True when the text is a finite single-precision number in the current culture's format.
        /// </summary>
        public static bool IsFloatingPointValue(string value)
        {
            float result;
            return !string.IsNullOrEmpty(value)
                && float.TryParse(value, NumberStyles.Float, NumberFormatInfo.CurrentInfo, out result)
                && !float.IsInfinity(result) && !float.IsNaN(result);
        }

        /// <summary>
        /// True when every character is a half-width (ASCII) letter, digit or symbol; a space counts
        /// only when allowSpace is true. An empty text is false.
        /// </summary>
        public static bool IsHalfAlphaNumericSymbolsString(string value, bool allowSpace)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }

            foreach (char c in value)
            {
                if (!(c > ' ' && c <= '~') && !(allowSpace && c == ' '))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// True when the text is a host name: dot-separated labels of 1 to 63 letters, digits and
        /// hyphens that neither start nor end with a hyphen, 253 characters at most.
        /// </summary>
        public static bool IsValidHostNameString(string value)
        {
            if (string.IsNullOrEmpty(value) || value.Length > 253)
            {
                return false;
            }

            foreach (string label in value.Split('.'))
            {
                if (label.Length == 0 || label.Length > 63 || label[0] == '-' || label[label.Length - 1] == '-')
                {
                    return false;
                }

                foreach (char c in label)
                {
                    if (!((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '-'))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// The MQTT payload text of a timestamp: seconds or milliseconds since 1970-01-01 of
        /// datetime, the controller clock in the zone timeZone hours from UTC. UTC takes the zone
        /// off; LocalTime counts the clock reading as it is.
        /// </summary>
        public static string PayloadFormatTimestamp(int timeZone, MQTT.DataClasses.MQTTPayloadData.Timestamp.Format format,
            MQTT.DataClasses.MQTTPayloadData.Timestamp.Unit unit, DateTime datetime)
        {
            DateTime stamp = (format == MQTT.DataClasses.MQTTPayloadData.Timestamp.Format.UTC) ? datetime.AddHours(-timeZone) : datetime;
            TimeSpan span = stamp - new DateTime(1970, 1, 1);
            return ((long)((unit == MQTT.DataClasses.MQTTPayloadData.Timestamp.Unit.Millisecond) ? span.TotalMilliseconds : span.TotalSeconds)).ToString(CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Results of the operand and setting checks (NONE: no error). The numbers are those the
    /// program's callers pass as literals (3 a device out of range, 4 not octal, 6 a blank operand,
    /// 7 no repeat number, 9 no preset, 15 an invalid preset, 16 a least digit that is not 0, 17
    /// an invalid device, 2 a constant out of range) and those of the operand validator's results
    /// (EnumValidationResult), which share one numbering.
    /// </summary>
    public static class CommonErrorCodes
    {
        public const int NONE = 0;
        public const int ALLOCATIONNUMBER = 1;
        public const int CONSTANTOUTOFRANGE = 2;
        public const int HEXALLOCATIONNUMBER = 3;
        public const int OCTALALLOCATIONNUMBER = 4;
        public const int INVALIDATALLOCATIONTYPE = 5;
        public const int OPERANDNOTASSIGNED = 6;
        public const int REPEATNUMBERISNOTASSIGNED = 7;
        public const int ALLOCATION_NUMBER_S2_MUST_BE_GREATER_THAN_S1 = 8;
        public const int PRESETVALUENOTASSIGNED = 9;
        public const int INVALIDREPEATSETTING = 10;
        public const int INVALID_OPERAND = 11;
        public const int UMACRO_USER_DEFINED_MACRO_NOT_REGISTERED = 13;
        public const int DEVICE_TYPE_MUST_BE_SAME = 14;
        public const int INVALID_PRESET_VALUE = 15;
        public const int LEAST_ALLOCATION_NUMBER_ZERO = 16;
        public const int INVALIDALLOCATIONNUMBER1 = 17;
        public const int EXTRADATAREGDISABLED = 18;
        public const int TAGNAMENOTREGISTERED = 19;
        public const int DUPLICATETAGNAME = 20;
        public const int INVALIDTAGNAME = 21;
        public const int ANALOG_SELECTION_MODE_FOR_I_OR_D_W = 22;
        public const int BCC_MULTIPLE_USE = 23;
        public const int FolderName_Empty = 24;
        public const int INVALID_FOLDER_NAME = 25;
    }
}
