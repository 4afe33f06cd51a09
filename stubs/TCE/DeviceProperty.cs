// Stands in for the tag/comment editor library (TCE): the definition of one device type
// (symbol, address ranges, browsing sections, numbering) and the device display format.
using System;
using System.Collections.Generic;

namespace TCE.ICore.Interfaces
{
    /// <summary>
    /// One device type of a controller, as read from its SIF or TagRange definition.
    /// </summary>
    public interface IDeviceProperty
    {
        string Symbol { get; set; }
        string Name { get; set; }
        string ID { get; set; }
        string DisplayText { get; set; }
        string ResourceID { get; set; }
        string Gradual { get; set; }
        string Seprator { get; set; }
        string DeviceFormatType { get; set; }
        bool IsBit { get; set; }
        bool IsReadOnly { get; set; }
        bool IsActiveRangeCombo { get; set; }
        bool TALVINIAOctet { get; set; }
        string WordBit { get; set; }
        uint Count { get; set; }
        uint Digit { get; set; }
        uint Min1 { get; set; }
        uint Max1 { get; set; }
        uint Min2 { get; set; }
        uint Max2 { get; set; }
        uint Min3 { get; set; }
        uint Max3 { get; set; }
        uint Min4 { get; set; }
        uint Max4 { get; set; }
        List<TCE.ICore.Data.DeviceRange> DeviceRanges { get; }
        List<Common.Section> Sections { get; }

        /// <summary>
        /// The number base of the addresses: 8, 10 or 16 (10 when Gradual is no number).
        /// </summary>
        int GetGradual();
    }
}

namespace TCE.ICore.Data
{
    /// <summary>
    /// A range of addresses [Min, Max] of a device type.
    /// </summary>
    public class DeviceRange
    {
        public UInt64 Min { get; set; }
        public UInt64 Max { get; set; }

        public DeviceRange()
        {
        }

        public DeviceRange(UInt64 min, UInt64 max)
        {
            this.Min = min;
            this.Max = max;
        }
    }

    /// <summary>
    /// The definition of one device type.
    /// </summary>
    public class DeviceProperty : TCE.ICore.Interfaces.IDeviceProperty
    {
        private readonly List<DeviceRange> deviceRanges = new List<DeviceRange>();
        private readonly List<Common.Section> sections = new List<Common.Section>();

        public string Symbol { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public string ID { get; set; } = string.Empty;
        public string DisplayText { get; set; } = string.Empty;
        public string ResourceID { get; set; } = string.Empty;
        public string Gradual { get; set; } = "10";
        public string Seprator { get; set; } = string.Empty;
        public string DeviceFormatType { get; set; } = string.Empty;
        public bool IsBit { get; set; }
        public bool IsReadOnly { get; set; }
        public bool IsActiveRangeCombo { get; set; }
        public bool TALVINIAOctet { get; set; }
        public string WordBit { get; set; }
        public uint Count { get; set; }
        public uint Digit { get; set; }
        public uint Min1 { get; set; }
        public uint Max1 { get; set; }
        public uint Min2 { get; set; }
        public uint Max2 { get; set; }
        public uint Min3 { get; set; }
        public uint Max3 { get; set; }
        public uint Min4 { get; set; }
        public uint Max4 { get; set; }

        public List<DeviceRange> DeviceRanges
        {
            get { return deviceRanges; }
        }

        public List<Common.Section> Sections
        {
            get { return sections; }
        }

        public int GetGradual()
        {
            int gradual;
            if (int.TryParse(Gradual, out gradual))
            {
                return gradual;
            }
            return Gradual != null && (Gradual.Contains("Octet") || Gradual == "i8") ? 8 : 10;
        }

        public override string ToString()
        {
            return DisplayText;
        }
    }

    /// <summary>
    /// How a structured device address (file, element, sub-element, 32-bit part) is shown.
    /// </summary>
    public class DeviceDisplayProperty
    {
        public string m_sDeviceFormat = string.Empty;
        public bool m_bSecondSeparatorValid;
        public bool m_bIsFileNumberPresent;
        public bool m_bIsElementNumberPresent;
        public bool m_bIsSubElementPresent;
        public bool m_bIs32BitDevicePresent;
        public string m_chSeperator1 = string.Empty;
        public string m_chSeperator2 = string.Empty;
        public string m_chSeperator3 = string.Empty;
        public int m_iTotalDigits;
        public int m_iFileNoDigit;
        public int m_iElementNoDigit;
        public int m_iSubElementNoDigit;
        public int m_i32BitDeviceDigit;
        public string m_sFileCaption = string.Empty;
        public string m_sElementCaption = string.Empty;
        public string m_sSubElementCaption = string.Empty;
        public string m_s32BitDeviceCaption = string.Empty;
        public uint m_uiFileNoMin;
        public uint m_uiFileNoMax;
        public uint m_uiElementNoMin;
        public uint m_uiElementNoMax;
        public uint m_uiSubElementNoMin;
        public uint m_uiSubElementNoMax;
        public uint m_ui32BitDeviceMin;
        public uint m_ui32BitDeviceMax;
    }
}
