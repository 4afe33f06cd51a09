/*
 * Loads device definitions and device display formats from a text config file whose path is set
 * through ConfigFile. Read scans the file for bracketed headers that name entries of
 * ReadableDeviceProps. Through AddDevice, it turns each tab-separated data line under such a
 * header into a DeviceProperty and adds it to the caller's dictionary, and CreateSections then
 * splits each device's address ranges into INTERVAL-sized sections. ReadDeviceDisplayData instead
 * loads the same file as an INI profile and builds DeviceDisplayProperty entries from its DEVICE
 * TYPE and DEVICE DISPLAY sections. Both paths swallow exceptions, so a bad file yields partial
 * results rather than an error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using TCE.ICore.Data;
using TCE.ICore.Interfaces;

using Config.Interfaces;
using Common;
using Common.Defines;
using Common.ConfigurationReader;

namespace Config.Core
{
    public class SIFReader : IReader
    {
        #region Variables

        #region private variables
        /// <summary>
        /// The caller's dictionary from the latest Read call. AddDevice inserts into it, so parsed
        /// devices land directly in the caller's object.
        /// </summary>
        private Dictionary<string, IDeviceProperty> devices;
        /// <summary>
        /// Section names to read. Read matches a header when the header starts with one of these
        /// names in square brackets; callers fill the list through ReadableDeviceProps before
        /// calling Read.
        /// </summary>
        private List<string> readableDeviceProps;
        private const int FILE_NUMBER_INDEX = 1;
        private const int ELEMENT_NUMBER_INDEX = 2;
        private const int SUBELEMENT_NUMBER_INDEX = 3;
        private const int BIT_DEVICE_INDEX = 4;
        #endregion

        #region protected Variables
        /// <summary>
        /// Filled by FetchSifData and returned by ReadDeviceDisplayData; it is set to null when the
        /// profile has no DEVICE TYPE section.
        /// </summary>
        private Dictionary<string, DeviceDisplayProperty> deviceDisplay = new Dictionary<string, DeviceDisplayProperty>();
        /// <summary>
        /// Full path of the config file. Read opens it directly, and ReadDeviceDisplayData passes
        /// it to FetchSifData.
        /// </summary>
        private string cfgFile = string.Empty;
        #endregion
        #endregion

        #region Constructors & Destructor
        public SIFReader()
        {
            this.readableDeviceProps = new List<string>();
        }
        #endregion

        /// <summary>
        /// Read device from Config file
        /// </summary>
        /// <param name="DeviceProps">
        /// refrence dictionary of device with file name key  and IDeviceProperty stucture.
        /// </param>
        public void Read(Dictionary<string, IDeviceProperty> DeviceProps)
        {
            // The file is read line by line. nextHeader carries a header found while a section was
            // being consumed, so the outer loop examines that header instead of reading a fresh
            // line. Without it, a readable section that directly follows another would be skipped.
            string line = string.Empty;
            string nextHeader = null;
            bool readableDevice = false;

            try
            {
                // Stored in the field so that AddDevice, which receives only the line, can insert
                // into the caller's dictionary.
                this.devices = DeviceProps;

                using (TextReader tr = new StreamReader(cfgFile))
                {
                    while ((line = nextHeader ?? tr.ReadLine()) != null)
                    {
                        nextHeader = null;
                        readableDevice = false;
                        foreach (string device in readableDeviceProps)
                        {
                            // This is a prefix match, so a header made of the name in brackets
                            // followed by more text also counts. Lines outside readable sections
                            // are skipped one at a time by the continue below.
                            if (line.StartsWith(string.Format("[{0}]", device)))
                            {
                                readableDevice = true;
                                break;
                            }
                        }

                        if (!readableDevice)
                        continue;

                        // Device lines run until the next line starting with "[". That header is
                        // kept, so the outer loop tests it before reading on.
                        while ((line = tr.ReadLine()) != null)
                        {
                            if (line.StartsWith("["))
                            {
                                nextHeader = line;
                                break;
                            }

                            // Blank lines and lines that begin with a semicolon are skipped. Every
                            // other line is parsed as one device, and a line that fails to parse
                            // is dropped inside AddDevice without stopping the read.
                            if (line != "" && !line.StartsWith(";"))
                            {
                                //reding data from PLCSIF files which are text format files
                                AddDevice(line);
                            }//end if
                        }//end while
                    }//end while
                }//end using
            }//end try
            catch
            {
                // Any failure, such as a missing or empty file path, ends reading silently. The
                // finally block still runs, so sections are built for whatever devices were added
                // before the failure.
                return;
            }//end catch
            finally
            {
                CreateSections(DeviceProps);
            }
        }

        /// <summary>
        /// Read the custom config data , that is Device types , device display format.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, DeviceDisplayProperty> ReadDeviceDisplayData()
        {
            //Fill device 
            FetchSifData(cfgFile);
            // Returns the shared field, which is null if the profile had no DEVICE TYPE section.
            return deviceDisplay;
        }

        /// <summary>
        /// Call this method to fetch SIF data , this method validates the INI profile and sets it.
        /// if profile is not set , variables will not get populated
        /// </summary>
        /// <param name="file"></param>
        public void FetchSifData(string file)
        {
            try
            {
                // Profiles are keyed by the bare file name, so two files with the same name in
                // different folders share one profile entry. If SetProfileInfo reports no profile,
                // nothing is read and deviceDisplay keeps its current contents.
                bool profileExist = Configuration.Default.SetProfileInfo(ConfigType.SIF, Path.GetFileName(file));
                if (profileExist)
                {
                    // The profile's Name is pointed at the full path, and File.Exists and Read
                    // then use that path. Its sections are cleared just before Read.
                    Configuration.Default.Profiles[Path.GetFileName(file)].Name = file;
                    if (File.Exists(Configuration.Default.Profiles[Path.GetFileName(file)].Name))
                    {
                        Configuration.Default.Profiles[Path.GetFileName(file)].Sections.Clear();
                        Configuration.Default.Profiles[Path.GetFileName(file)].Read();

                        // The new IniFile is replaced at once by the stored profile, and all reads
                        // below go through that stored profile.
                        IProfile profile = new IniFile();
                        profile = Configuration.Default.Profiles[Path.GetFileName(file)];

                        if (profile.GetSection("DEVICE TYPE") != null)
                        {
                            List<string> deviceTypes = new List<string>();
                            // Items gives the number of device types, which are listed under the
                            // keys 1 to Items; with Items=3 the names come from keys 1, 2 and 3 in
                            // that order. A missing key or a non-numeric count throws and ends the
                            // whole method through the outer catch.
                            int ItemCount = Convert.ToInt32(profile.GetSection("DEVICE TYPE").KeyValueItem["Items"]);
                            for (int i = 1; i <= ItemCount; i++)
                            {
                                string key = i.ToString();
                                deviceTypes.Add(profile.GetSection("DEVICE TYPE").KeyValueItem[key]);
                            }

                            for (int i = 0; i < ItemCount; i++)
                            {
                                DeviceDisplayProperty ddp = new DeviceDisplayProperty();
                                ddp.m_sDeviceFormat = deviceTypes[i];
                                // Each type's DEVICE DISPLAY value is cut at every '[' and empty
                                // pieces are dropped. Each piece is then read on its own for a
                                // field code, its tokens and, at positions 1 to 3, a separator.
                                string[] retRec = profile.GetSection("DEVICE DISPLAY").KeyValueItem[ddp.m_sDeviceFormat].Split("[".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                                // More than three pieces sets m_bSecondSeparatorValid: four pieces
                                // give 4 - 1 = 3, which is greater than 2, while three pieces do
                                // not.
                                if (retRec.Length - 1 > 2)
                                {
                                    ddp.m_bSecondSeparatorValid = true;
                                }
                                for (int k = 0; k < retRec.Length; k++)
                                {
                                    string line = retRec[k];
                                    string[] tokens = line.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                                    int iCount = tokens.Length;
                                    int current = 0;
                                    // A piece needs at least two comma tokens to carry a field.
                                    // Its first token is then the field code, 1 to 4, matching the
                                    // file number, element, sub-element and 32-bit device flags.
                                    // With a single token, current stays 0 and the token loop
                                    // below sets nothing.
                                    if (iCount > 1)
                                    {
                                        current = Convert.ToInt32(tokens[0]);
                                        switch (current)
                                        {
                                            case 1:
                                                ddp.m_bIsFileNumberPresent = true;
                                                break;
                                            case 2:
                                                ddp.m_bIsElementNumberPresent = true;
                                                break;
                                            case 3:
                                                ddp.m_bIsSubElementPresent = true;
                                                break;
                                            case 4:
                                                ddp.m_bIs32BitDevicePresent = true;
                                                break;
                                        }
                                    }
                                    // Each separator is the last character of the raw piece and is
                                    // chosen by the position k, whatever the field code; piece 0
                                    // never sets a separator.
                                    switch (k)
                                    {
                                        case 1:
                                            ddp.m_chSeperator1 = line.Substring(line.Length - 1);
                                            break;
                                        case 2:
                                            ddp.m_chSeperator2 = line.Substring(line.Length - 1);
                                            break;
                                        case 3:
                                            ddp.m_chSeperator3 = line.Substring(line.Length - 1);
                                            break;
                                    }
                                    // Token positions after the code are the same for every field:
                                    // 1 is the digit pattern, whose length gives the digit count,
                                    // 2 is the caption, and 3 and 4 are the minimum and maximum as
                                    // decimal unsigned numbers. Token 0 is the code itself and
                                    // matches no case. For a file field with the tokens 1, 999,
                                    // File, 0, 255, this gives 3 digits, the caption File and the
                                    // range 0 to 255.
                                    for (int j = 0; j < iCount; j++)
                                    {
                                        string val = tokens[j];
                                        switch (current)
                                        {
                                            case 0:
                                                continue;
                                            case 1:
                                                switch (j)
                                                {
                                                    case 1:
                                                        // For the file field only, the first character of
                                                        // the digit token also sets m_iTotalDigits. With 999
                                                        // that gives 9, while a non-digit first character
                                                        // makes ToInt32 throw and ends the method through
                                                        // the outer catch.
                                                        ddp.m_iFileNoDigit = val.Length;
                                                        string x = val[0].ToString();
                                                        ddp.m_iTotalDigits = Convert.ToInt32(x);
                                                        break;
                                                    case 2:
                                                        ddp.m_sFileCaption = val;
                                                        break;
                                                    case 3:
                                                        ddp.m_uiFileNoMin = Convert.ToUInt32(val);
                                                        break;
                                                    case 4:
                                                        ddp.m_uiFileNoMax = Convert.ToUInt32(val);
                                                        break;
                                                }

                                                break;
                                            case 2:
                                                switch (j)
                                                {
                                                    case 1:
                                                        ddp.m_iElementNoDigit = val.Length;
                                                        break;
                                                    case 2:
                                                        ddp.m_sElementCaption = val;
                                                        break;
                                                    case 3:
                                                        ddp.m_uiElementNoMin = Convert.ToUInt32(val);
                                                        break;
                                                    case 4:
                                                        ddp.m_uiElementNoMax = Convert.ToUInt32(val);
                                                        break;
                                                }
                                                break;
                                            case 3:
                                                switch (j)
                                                {
                                                    case 1:
                                                        ddp.m_iSubElementNoDigit = val.Length;
                                                        break;
                                                    case 2:
                                                        ddp.m_sSubElementCaption = val;
                                                        break;
                                                    case 3:
                                                        ddp.m_uiSubElementNoMin = Convert.ToUInt32(val);
                                                        break;
                                                    case 4:
                                                        ddp.m_uiSubElementNoMax = Convert.ToUInt32(val);
                                                        break;
                                                }
                                                break;
                                            case 4:
                                                switch (j)
                                                {
                                                    case 1:
                                                        ddp.m_i32BitDeviceDigit = val.Length;
                                                        break;
                                                    case 2:
                                                        ddp.m_s32BitDeviceCaption = val;
                                                        break;
                                                    case 3:
                                                        ddp.m_ui32BitDeviceMin = Convert.ToUInt32(val);
                                                        break;
                                                    case 4:
                                                        ddp.m_ui32BitDeviceMax = Convert.ToUInt32(val);
                                                        break;
                                                }
                                                break;
                                        }
                                    }
                                }
                                // Keyed by format name, so a type listed twice under DEVICE TYPE
                                // throws here, and the outer catch stops processing the remaining
                                // types.
                                deviceDisplay.Add(ddp.m_sDeviceFormat, ddp);
                            }
                        }
                        else
                        {
                            // Without a DEVICE TYPE section, the result becomes null rather than
                            // an empty dictionary.
                            deviceDisplay = null;
                        }
                    }
                }
            }
            catch (Exception)
            { }
        }

        #region  Methods
        /// <summary>
        /// Parses one tab-separated device line into a DeviceProperty and adds it to devices under
        /// its display text. Any exception, whether from too few fields, a bad number or a
        /// duplicate display text, is logged through Debugger.Log and the line is dropped, while
        /// entries already in the dictionary stay unchanged.
        /// </summary>
        void AddDevice(string lineDevice)
        {
            try
            {
                string[] strArray;
                char[] delimiterChars = { '\t' };
                string str = string.Empty;
                string strCount = string.Empty;
                // Spaces next to tabs, and a comma right after a tab, are removed before
                // splitting, so a field written as tab, comma, value splits the same way as tab,
                // value. Empty entries are dropped, so consecutive tabs do not create empty
                // fields.
                lineDevice = lineDevice.Replace(" \t", "\t");
                lineDevice = lineDevice.Replace("\t ", "\t");
                lineDevice = lineDevice.Replace("\t,", "\t");

                strArray = lineDevice.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);

                IDeviceProperty device = new DeviceProperty();
                // Starts from the global auto-hide setting. CreateSections may later set this flag
                // to true for devices whose ranges span more than INTERVAL.
                device.IsActiveRangeCombo = ConfigManager.Instance.TceDispSettting.INTERVALCOMBOAUTOHIDE;

                //Device Name
                device.Name = GetDeviceString(strArray[2]);
                //Device Symbol
                device.Symbol = GetDeviceString(strArray[3]);
                // Fields 2 to 6 sit at the same positions for every line length: name, symbol, ID,
                // the word/bit type, and R for a read-only device.
                device.ID = GetString(strArray[4]);

                if (GetString(strArray[5]).Contains("Word") == true)
                    device.IsBit = true;
                else
                    device.IsBit = false;

                // WordBit is set only when field 5 contains Word or CONST.BIT; otherwise it keeps
                // the DeviceProperty default.
                if (GetString(strArray[5]).Contains("Word") == true)
                {
                    device.WordBit = "Word";
                }
                else if (GetString(strArray[5]).Contains(CONST.BIT) == true)
                {
                    device.WordBit = CONST.BIT;
                }
                if (GetString(strArray[6]) == "R")
                    device.IsReadOnly = true;
                else
                    device.IsReadOnly = false;

                // From here on, field positions depend on line length. A line with 20 or more
                // fields has two extra fields, so each index moves up by 2; for example, the first
                // minimum is read from index 10 instead of 8. Field 18 or 16 holds the gradual
                // value that sets the number base.
                str = GetString(strArray[strArray.Length >= 20 ? 18 : 16]);
                string gradualStr = GetString(str);
                device.Gradual = gradualStr;
                device.Digit = Convert.ToUInt32(GetString(strArray[strArray.Length >= 20 ? 9 : 7]), 10);
                // GetGradual's result is the radix passed to Convert.ToUInt32, which accepts only
                // 2, 8, 10 or 16, so any other value throws and the device is dropped. With base
                // 16, a field of 1FFh becomes 1FF after GetString and parses to 511. Digit is
                // always parsed as decimal.
                int a_point = device.GetGradual();
                strCount = strArray[strArray.Length >= 20 ? 10 : 8].Replace(",", string.Empty).Trim();
                device.Min1 = Convert.ToUInt32(GetString(strCount), a_point);
                strCount = strArray[strArray.Length >= 20 ? 11 : 9].Replace(",", string.Empty).Trim();
                device.Max1 = Convert.ToUInt32(GetString(strCount), a_point);

                // Each of the four min/max pairs is added to DeviceRanges in order unless
                // CheckRangeDataExist reports it as redundant, so ranges keep file order and a
                // repeated pair appears once.
                if (!CheckRangeDataExist(device.Min1, device.Max1, device))
                    device.DeviceRanges.Add(new DeviceRange(device.Min1, device.Max1));

                strCount = strArray[strArray.Length >= 20 ? 12 : 10].Replace(",", string.Empty).Trim();
                device.Min2 = Convert.ToUInt32(GetString(strCount), a_point);
                strCount = strArray[strArray.Length >= 20 ? 13 : 11].Replace(",", string.Empty).Trim();
                device.Max2 = Convert.ToUInt32(GetString(strCount), a_point);
                if (!CheckRangeDataExist(device.Min2, device.Max2, device))
                    device.DeviceRanges.Add(new DeviceRange(device.Min2, device.Max2));

                strCount = strArray[strArray.Length >= 20 ? 14 : 12].Replace(",", string.Empty).Trim();
                device.Min3 = Convert.ToUInt32(GetString(strCount), a_point);
                strCount = strArray[strArray.Length >= 20 ? 15 : 13].Replace(",", string.Empty).Trim();
                device.Max3 = Convert.ToUInt32(GetString(strCount), a_point);
                if (!CheckRangeDataExist(device.Min3, device.Max3, device))
                    device.DeviceRanges.Add(new DeviceRange(device.Min3, device.Max3));

                strCount = strArray[strArray.Length >= 20 ? 16 : 14].Replace(",", string.Empty).Trim();
                device.Min4 = Convert.ToUInt32(GetString(strCount), a_point);
                strCount = strArray[strArray.Length >= 20 ? 17 : 15].Replace(",", string.Empty).Trim();
                device.Max4 = Convert.ToUInt32(GetString(strCount), a_point);
                if (!CheckRangeDataExist(device.Min4, device.Max4, device))
                    device.DeviceRanges.Add(new DeviceRange(device.Min4, device.Max4));

                device.DisplayText = device.Symbol + " (" + device.Name + ")";
                // The count is parsed in the device's base, except that a count of exactly 16 on a
                // base-16 device is read as decimal 16 rather than as hex, which would give 22.
                device.Count = "16" == a_point.ToString() && GetString(strArray[strArray.Length >= 20 ? 19 : 17]) == "16" ?
                                            Convert.ToUInt32(GetString(strArray[strArray.Length >= 20 ? 19 : 17])): Convert.ToUInt32(GetString(strArray[strArray.Length >= 20 ? 19 : 17]), a_point);
                // The format type is optional and is read only when the line has a field at index
                // 20 or 18, one past the count.
                if (strArray.Length > (strArray.Length >= 20 ? 20 : 18))
                    device.DeviceFormatType = GetString(strArray[strArray.Length >= 20 ? 20 : 18]);
                device.Seprator = " ";
                // The key is the symbol followed by the name in parentheses. A second line with
                // the same symbol and name throws on Add and is dropped by the catch.
                devices.Add(device.DisplayText, device);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debugger.Log(1, string.Empty, ex.Message);
            }
        }

        /// <summary>
        /// Returns true when a min/max pair should not be added: a 0 to 0 pair once the device
        /// already has a range, or a pair equal to an existing range. A 0 to 0 pair is therefore
        /// kept only as the first range; after 0 to 999, a later 0 to 0 is skipped.
        /// </summary>
        private bool CheckRangeDataExist(uint min, uint max, IDeviceProperty device)
        {

            if (min == 0 && max == 0)
            {
                if (device.DeviceRanges.Count > 0)
                {
                    return true;
                }
            }

            // check if range data already exists
            foreach (DeviceRange range in device.DeviceRanges)
            {
                if (!((min == range.Min) && (max == range.Max)))
                    continue;

                return true;
            }
            return false;
        }

        #region Utitlity Functions
        /// <summary>
        /// To Remove the comma from Config file
        /// </summary>
        /// <param name="commaString">String to be changed</param>
        /// <returns></returns>
        string GetString(string commaString)
        {
            // Commas become spaces and the ends are trimmed. An empty result becomes 0, so blank
            // numeric fields parse as zero.
            if (commaString.Contains(","))
                commaString = commaString.Replace(',', ' ').Trim();

            if (string.IsNullOrEmpty(commaString))
                commaString = "0";

            string tempData = commaString;

            try
            {
                char[] delimiter = new char[] { 'h', 'H' };
                int indexNo = commaString.IndexOfAny(delimiter);

                // A trailing h or H marks a hex number and is cut off, so 1FFh gives 1FF. It is
                // cut only when the first h or H is also the last character: FFh is trimmed, but
                // 0hh is left as it is.
                if (indexNo != -1 && indexNo == commaString.Length - 1)
                {
                    commaString = commaString.Split(delimiter)[0];
                }

            }
            catch
            {
                commaString = tempData;
            }

            return commaString.Trim();
        }

        /// <summary>
        /// Same comma and empty-string handling as GetString, but without the hex-suffix step, so
        /// device names and symbols that end in h keep it.
        /// </summary>
        string GetDeviceString(string commaString)
        {
            if (commaString.Contains(","))
                commaString = commaString.Replace(',', ' ').Trim();

            if (string.IsNullOrEmpty(commaString))
                commaString = "0";

            return commaString.Trim();
        }

        /// <summary>
        /// Walks the whole dictionary passed in, not only the devices added by this Read, and adds
        /// to each device's Sections without clearing them first.
        /// </summary>
        private void CreateSections(Dictionary<string, IDeviceProperty> DeviceProps)
        {
            //Interval Divide Algoritham.
            foreach (KeyValuePair<string, IDeviceProperty> pair in DeviceProps)
            {
                IDeviceProperty device = pair.Value;
                UInt64 allMax = 0;
                if (pair.Value.DeviceRanges.Count > 0)
                {
                    // A device whose ranges span more than INTERVAL, measured from the first
                    // range's Min to the last range's Max, gets IsActiveRangeCombo set; otherwise
                    // it keeps the value set in AddDevice. With INTERVAL 100 and the ranges 0-50
                    // and 200-260, the span is 260, so the flag is set.
                    if (pair.Value.DeviceRanges[pair.Value.DeviceRanges.Count - 1].Max - pair.Value.DeviceRanges[0].Min > ConfigManager.Instance.TceDispSettting.INTERVAL)
                    {
                        pair.Value.IsActiveRangeCombo = true;
                    }
                }
                else
                {
                    if (pair.Value.DeviceRanges[0].Max - pair.Value.DeviceRanges[0].Min > ConfigManager.Instance.TceDispSettting.INTERVAL)
                    {
                        pair.Value.IsActiveRangeCombo = true;
                    }
                }

                foreach (DeviceRange dr in device.DeviceRanges)
                {
                    // A range no longer than INTERVAL becomes one section. Longer ones are cut into
                    // INTERVAL-sized sections, the last ending at Max. With INTERVAL 100, range 0
                    // to 250 gives 0-100, 100-200 and 200-250, and neighbours share a boundary.
                    // Numbers continue across ranges because each section takes the current
                    // Sections count.
                    if (dr.Max - dr.Min <= ConfigManager.Instance.TceDispSettting.INTERVAL)
                    {
                        device.Sections.Add(new Common.Section(device.Sections.Count, (UInt64)dr.Min, (UInt64)dr.Max));
                        continue;
                    }
                    UInt64 jj = dr.Min;
                    UInt64 ddd = jj + ConfigManager.Instance.TceDispSettting.INTERVAL;
                    UInt64 z = 0;
                    z = jj;
                    // When INTERVAL is zero, this loop never runs, so a range whose Max exceeds
                    // its Min adds no sections. Only ranges whose Min equals their Max still get
                    // one section, from the branch above.
                    while (ddd < dr.Max && ConfigManager.Instance.TceDispSettting.INTERVAL != 0)
                    {
                        if (jj + ConfigManager.Instance.TceDispSettting.INTERVAL > dr.Max)
                        {
                            ddd = dr.Max;
                        }
                        else ddd = (z + ConfigManager.Instance.TceDispSettting.INTERVAL);

                        device.Sections.Add(new Common.Section(device.Sections.Count, jj, ddd));
                        z = ddd;
                        jj = ddd;
                    }
                }
                allMax = 0;
                for (int i = 0; i < device.Sections.Count; i++)
                {
                    allMax = allMax + (device.Sections[i].Max - device.Sections[i].Min);
                }
            }
        }
        #endregion
        #endregion

        #region Properties

        /// <summary>
        /// Must be set before Read or ReadDeviceDisplayData is called, since both use it as the
        /// file path.
        /// </summary>
        public string ConfigFile
        {
            get
            {
                return cfgFile;
            }
            set
            {
                cfgFile = value;
            }
        }

        /// <summary>
        /// Returns the live list, so callers add section names to it rather than assigning a new
        /// list.
        /// </summary>
        public List<string> ReadableDeviceProps
        {
            get { return this.readableDeviceProps; }
        }
        #endregion Properties
    }
}
