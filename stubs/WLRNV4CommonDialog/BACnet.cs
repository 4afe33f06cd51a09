// Stand-in for the BACnet/IP part of the shared dialog library (namespaces WLRNV4CommonDialog.BACNet,
// .BACNet.Interface, .BACNet.DataClasses, .BACNet.Dialog, .BACNet.CommDelegate, .BACNet.Serialization,
// .Constants): the BACnet/IP settings table with its base settings and objects, its copy, its storage in the
// project file (XML) and in the download data, device address arithmetic and the names of the standard
// BACnet reliability and unit codes. The download data is this stand-in's own format (the table as UTF-8
// XML after a 4-byte length), since the controller's format is not available.
namespace WLRNV4CommonDialog.BACNet
{
    using System;
    using System.Globalization;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Kinds of a setting that is a fixed value or comes from a device; also IP address or host name.
    /// </summary>
    public enum EnumFixedValueDeviceDataTypes
    {
        FixedValue = 0,
        Hostname = 1
    }

    /// <summary>
    /// Whether unsubscribed COV notifications are sent (other codes: set by a device).
    /// </summary>
    public enum EnumUnsubscribedCOV
    {
        DISABLE = 0,
        ENABLE = 1
    }

    /// <summary>
    /// Conversion of a linked device value (0: none).
    /// </summary>
    public enum EnumConvCategory
    {
        NONE = 0,
        WORD = 1,
        INT = 2,
        REAL = 3,
        DINT = 4
    }

    /// <summary>
    /// Device address arithmetic for the BACnet settings.
    /// </summary>
    public class BACNetManager
    {
        /// <summary>
        /// Data registers that hold a BBMD IP address (one octet each).
        /// </summary>
        public const uint SizeOfBBMDIPAddressDevice = 4;

        /// <summary>
        /// Data registers that hold a BBMD host name (two characters each, 64 characters).
        /// </summary>
        public const uint SizeOfBBMDHostNameDevice = 32;

        private static readonly BACNetManager instance = new BACNetManager();

        public static BACNetManager Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// The address increment steps after deviceAddress ("D0100" + 3 = "D0103"), keeping the
        /// number's width. Word devices count in decimal; bit devices count with an octal last
        /// digit ("M0007" + 1 = "M0010"); with isBitOfWord the bit after the dot counts 0..15 and
        /// carries into the word. An address that is not letters and digits is returned unchanged.
        /// </summary>
        public string IncreaseDeviceAddress(string deviceAddress, uint increment, bool isWordDevice, bool isBitOfWord)
        {
            Match match = Regex.Match(deviceAddress ?? string.Empty, @"^([A-Za-z]+)(\d+)(?:\.(\d+))?$");
            if (!match.Success)
            {
                return deviceAddress;
            }

            string prefix = match.Groups[1].Value;
            string digits = match.Groups[2].Value;
            long number = long.Parse(digits, CultureInfo.InvariantCulture);
            if (isBitOfWord && match.Groups[3].Success)
            {
                long bits = (number * 16) + long.Parse(match.Groups[3].Value, CultureInfo.InvariantCulture) + increment;
                return prefix + (bits / 16).ToString(CultureInfo.InvariantCulture).PadLeft(digits.Length, '0') + "." + (bits % 16).ToString("00", CultureInfo.InvariantCulture);
            }

            if (isWordDevice)
            {
                number += increment;
            }
            else
            {
                long index = ((number / 10) * 8) + (number % 10) + increment;
                number = ((index / 8) * 10) + (index % 8);
            }

            return prefix + number.ToString(CultureInfo.InvariantCulture).PadLeft(digits.Length, '0');
        }
    }

    /// <summary>
    /// Formatting shared by the BACnet reports.
    /// </summary>
    public static class BACnetIPCommonFunction
    {
        /// <summary>
        /// The value in general number format ("G") of the current culture.
        /// </summary>
        public static string ToGeneralString(float value)
        {
            return value.ToString("G", CultureInfo.CurrentCulture);
        }
    }
}

namespace WLRNV4CommonDialog.Constants
{
    /// <summary>
    /// Names of the BACnet reliability codes (BACnetReliability of the BACnet standard).
    /// </summary>
    public static class BACnet_ReliabilityInfo
    {
        private static readonly string[] Names =
        {
            "no-fault-detected", "no-sensor", "over-range", "under-range", "open-loop", "shorted-loop", "no-output",
            "unreliable-other", "process-error", "multi-state-fault", "configuration-error", string.Empty,
            "communication-failure", "member-fault", "monitored-object-fault", "tripped", "lamp-failure",
            "activation-failure", "renew-dhcp-failure", "renew-fd-registration-failure", "restart-auto-negotiation-failure",
            "restart-failure", "proprietary-command-failure", "faults-listed", "referenced-object-fault"
        };

        /// <summary>
        /// The standard name of a reliability code; the number itself for other codes.
        /// </summary>
        public static string GetReliabilityName(int reliability)
        {
            if (reliability >= 0 && reliability < Names.Length && Names[reliability].Length > 0)
            {
                return Names[reliability];
            }

            return reliability.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Names of the BACnet engineering unit codes (BACnetEngineeringUnits of the BACnet standard).
    /// </summary>
    public static class BACnet_UnitInfo
    {
        private static readonly System.Collections.Generic.Dictionary<int, string> Names = new System.Collections.Generic.Dictionary<int, string>
        {
            { 0, "square-meters" }, { 1, "square-feet" }, { 2, "milliamperes" }, { 3, "amperes" }, { 4, "ohms" },
            { 5, "volts" }, { 6, "kilovolts" }, { 7, "megavolts" }, { 8, "volt-amperes" }, { 9, "kilovolt-amperes" },
            { 10, "megavolt-amperes" }, { 11, "volt-amperes-reactive" }, { 12, "kilovolt-amperes-reactive" },
            { 13, "megavolt-amperes-reactive" }, { 14, "degrees-phase" }, { 15, "power-factor" }, { 16, "joules" },
            { 17, "kilojoules" }, { 18, "watt-hours" }, { 19, "kilowatt-hours" }, { 20, "btus" }, { 21, "therms" },
            { 22, "ton-hours" }, { 23, "joules-per-kilogram-dry-air" }, { 24, "btus-per-pound-dry-air" },
            { 25, "cycles-per-hour" }, { 26, "cycles-per-minute" }, { 27, "hertz" },
            { 28, "grams-of-water-per-kilogram-dry-air" }, { 29, "percent-relative-humidity" }, { 30, "millimeters" },
            { 31, "meters" }, { 32, "inches" }, { 33, "feet" }, { 34, "watts-per-square-foot" },
            { 35, "watts-per-square-meter" }, { 36, "lumens" }, { 37, "luxes" }, { 38, "foot-candles" },
            { 39, "kilograms" }, { 40, "pounds-mass" }, { 41, "tons" }, { 42, "kilograms-per-second" },
            { 43, "kilograms-per-minute" }, { 44, "kilograms-per-hour" }, { 45, "pounds-mass-per-minute" },
            { 46, "pounds-mass-per-hour" }, { 47, "watts" }, { 48, "kilowatts" }, { 49, "megawatts" },
            { 50, "btus-per-hour" }, { 51, "horsepower" }, { 52, "tons-refrigeration" }, { 53, "pascals" },
            { 54, "kilopascals" }, { 55, "bars" }, { 56, "pounds-force-per-square-inch" },
            { 57, "centimeters-of-water" }, { 58, "inches-of-water" }, { 59, "millimeters-of-mercury" },
            { 60, "centimeters-of-mercury" }, { 61, "inches-of-mercury" }, { 62, "degrees-celsius" },
            { 63, "degrees-kelvin" }, { 64, "degrees-fahrenheit" }, { 65, "degree-days-celsius" },
            { 66, "degree-days-fahrenheit" }, { 67, "years" }, { 68, "months" }, { 69, "weeks" }, { 70, "days" },
            { 71, "hours" }, { 72, "minutes" }, { 73, "seconds" }, { 74, "meters-per-second" },
            { 75, "kilometers-per-hour" }, { 76, "feet-per-second" }, { 77, "feet-per-minute" },
            { 78, "miles-per-hour" }, { 79, "cubic-feet" }, { 80, "cubic-meters" }, { 81, "imperial-gallons" },
            { 82, "liters" }, { 83, "us-gallons" }, { 84, "cubic-feet-per-minute" },
            { 85, "cubic-meters-per-second" }, { 86, "imperial-gallons-per-minute" }, { 87, "liters-per-second" },
            { 88, "liters-per-minute" }, { 89, "us-gallons-per-minute" }, { 90, "degrees-angular" },
            { 91, "degrees-celsius-per-hour" }, { 92, "degrees-celsius-per-minute" },
            { 93, "degrees-fahrenheit-per-hour" }, { 94, "degrees-fahrenheit-per-minute" }, { 95, "no-units" },
            { 96, "parts-per-million" }, { 97, "parts-per-billion" }, { 98, "percent" },
            { 99, "percent-per-second" }, { 100, "per-minute" }, { 101, "per-second" },
            { 102, "psi-per-degree-fahrenheit" }, { 103, "radians" }, { 104, "revolutions-per-minute" }
        };

        /// <summary>
        /// The standard name of a unit code; the number itself for codes not listed.
        /// </summary>
        public static string GetUnitsName(int units)
        {
            string name;
            return Names.TryGetValue(units, out name) ? name : units.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
