/*
 * Loads device address ranges from an XML file into a caller's dictionary of device properties
 * keyed by display text, then cuts each device's ranges into sections. Read treats each DataSet
 * table as one device: the first row gives its attributes and first range, and later rows add
 * ranges. For two resource IDs, each row instead becomes its own device. ConfigManager's display
 * settings supply the starting IsActiveRangeCombo and the INTERVAL that CreateSections splits by.
 * CreateSections runs in a finally block, so it also runs when reading fails part way.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TCE.ICore.Data;
using TCE.ICore.Interfaces;
using Common;
using Common.Multilang;
using Config.Interfaces;
using System.Data;

namespace Config.Core
{
    public class TagRangeReader: Reader
    {
        #region Constructor
        public TagRangeReader()
        {
            // Starts empty, and nothing in this class adds to it.
            readableDeviceProps = new List<string>();
        }
        #endregion

        #region Variables
        /// <summary>
        /// Column names looked up in each table's rows. StartRange and EndRange hold the address
        /// range as text.
        /// </summary>
        private const string STARTRANGE = "StartRange";
        private const string ENDRANGE = "EndRange";
        private const string BITMIN = "BitMinimum";
        private const string BITMAX = "BitMaximum";
        private const string WORDMIN = "WordMinimum";
        private const string WORDMAX = "WordMaximum";
        private const string LONGMIN = "LongMinimum";
        private const string LONGMAX = "LongMaximum";
        private const string BITDEV = "isBitDevice";
        private const string OCTET = "isTalviniaOctetNumber";
        private const string RESOURCEID = "ResourceID";
        private const string ID = "ID";
        private const string DIGIT = "Digit";
        private const string WORDBIT = "WordBit";
        #endregion

        #region Public Functions
        /// <summary>
        /// Adds to the caller's dictionary rather than replacing it. A DisplayText already present
        /// as a key makes Dictionary.Add throw ArgumentException.
        /// </summary>
        public override void Read(Dictionary<string, IDeviceProperty> DeviceProps)
        {
            DataSet myDataSet = new DataSet();
            IDeviceProperty device;
            // Range text is parsed in base 10 for every device, whatever its Gradual value.
            int formatbase = 10;
            string value=string.Empty;
            try
            {
                // Reads from cfgFile, from the Reader base. Each table produced by ReadXml is
                // handled as one device and each of its rows as one address range.
                myDataSet.ReadXml(cfgFile);
             
                for (int count = 0; count < myDataSet.Tables.Count; count++)
                {
                    device = new DeviceProperty();
                    // Only a starting value: CreateSections may later set it to true when the
                    // device's ranges span more than INTERVAL.
                    device.IsActiveRangeCombo = ConfigManager.Instance.TceDispSettting.INTERVALCOMBOAUTOHIDE;
                    for (int i = 0; i < myDataSet.Tables[count].Rows.Count; i++)
                    {
                        DeviceRange deviceRange = new DeviceRange();
                        // Row 0 supplies the device's attributes. Min1 and Max1 hold only this
                        // row's range, while DeviceRanges collects the range of every row.
                        if (i == 0)
                        {
                            device.Name = myDataSet.Tables[count].TableName;
                            device.ID = myDataSet.Tables[count].Rows[i][ID].ToString();
                            // Convert.ToBoolean accepts "True" or "False" in any case. Other text
                            // throws FormatException, which leaves Read.
                            device.IsBit = System.Convert.ToBoolean(myDataSet.Tables[count].Rows[i][BITDEV].ToString());
                            // IsBit tells a word whose bits are addressed; WordBit, where given, whether the device is a bit or a word.
                            device.WordBit = myDataSet.Tables[count].Columns.Contains(WORDBIT) ? myDataSet.Tables[count].Rows[i][WORDBIT].ToString() : null;
                            device.Gradual = GetGradual(myDataSet.Tables[count].Rows[i][OCTET].ToString());
                            device.ResourceID = myDataSet.Tables[count].Rows[i][RESOURCEID].ToString();
                            // DisplayText is taken from this description and later becomes the
                            // dictionary key.
                            value = ResourceManager.Instance.GetDescription(device.ResourceID);
                            device.Symbol = ResourceManager.Instance.GetString(device.ResourceID);
                            try
                            {
                                // Text such as "100.0" fails the base-10 parse, so the catch keeps
                                // the part before the first '.', giving 100. Text that still
                                // fails, such as empty or negative values, throws out of Read.
                                device.Min1 = Convert.ToUInt32(myDataSet.Tables[count].Rows[i][STARTRANGE].ToString(), formatbase);
                            }
                            catch
                            {
                                device.Min1 = Convert.ToUInt32(myDataSet.Tables[count].Rows[i][STARTRANGE].ToString().Split('.')[0], formatbase);
                            }
                            try
                            {
                                device.Max1 = Convert.ToUInt32(myDataSet.Tables[count].Rows[i][ENDRANGE].ToString(), formatbase);
                            }
                            catch
                            {
                                device.Max1 = Convert.ToUInt32(myDataSet.Tables[count].Rows[i][ENDRANGE].ToString().Split('.')[0], formatbase);
                            }
                            try
                            {
                                deviceRange.Min = Convert.ToUInt32(myDataSet.Tables[count].Rows[i][STARTRANGE].ToString(), formatbase);
                            }
                            catch
                            {
                                string startValue = myDataSet.Tables[count].Rows[i][STARTRANGE].ToString().Split('.').GetValue(0).ToString();
                                deviceRange.Min = Convert.ToUInt32(startValue, formatbase);
                            }
                            try
                            {
                                deviceRange.Max = Convert.ToUInt32(myDataSet.Tables[count].Rows[i][ENDRANGE].ToString(), formatbase);
                            }
                            catch
                            {
                                string endValue = myDataSet.Tables[count].Rows[i][ENDRANGE].ToString().Split('.').GetValue(0).ToString();
                                deviceRange.Max = Convert.ToUInt32(endValue, formatbase);
                            }
                           
                            device.DisplayText = value;
                            // Digit is read only when the column exists and the cell is not empty.
                            if (myDataSet.Tables[count].Columns.Contains(DIGIT) && !string.IsNullOrEmpty(myDataSet.Tables[count].Rows[i][DIGIT].ToString()))
                            {
                                device.Digit = myDataSet.Tables[count].Rows[i][DIGIT] != null? Convert.ToUInt32(myDataSet.Tables[count].Rows[i][DIGIT].ToString()):4;
                            }
                            // A Digit of 0 is replaced by 4.
                            device.Digit = device.Digit != 0 ? device.Digit : 4;

                            // For these two resource IDs in a table with more than one row, row 0
                            // keeps its own device with one range, and each later row becomes a
                            // separate device.
                            if ((myDataSet.Tables[count].Rows[i][RESOURCEID].ToString() == "Tagcomment_DataRegister_Lower" || myDataSet.Tables[count].Rows[i][RESOURCEID].ToString() == "Tagcomment_InternalRelay_Lower") && myDataSet.Tables[count].Rows.Count > 1)
                            {
                                device.DeviceRanges.Add(deviceRange);
                                device.Seprator = "";
                                // This entry is added before the rows below are read. The code
                                // after the loops then adds the last device built in the loop with
                                // its range.
                                DeviceProps.Add(device.DisplayText, device);

                                // Moves to the second row. Each later row gets its own device,
                                // keyed by that row's own DisplayText.
                                i++;
                                for (; i < myDataSet.Tables[count].Rows.Count; i++)
                                {
                                    device = new DeviceProperty();
                                    device.IsActiveRangeCombo = ConfigManager.Instance.TceDispSettting.INTERVALCOMBOAUTOHIDE;
                                    deviceRange = new DeviceRange();


                                    device.Name = myDataSet.Tables[count].TableName;
                                    device.ID = myDataSet.Tables[count].Rows[i][ID].ToString();
                                    device.IsBit = System.Convert.ToBoolean(myDataSet.Tables[count].Rows[i][BITDEV].ToString());
                                    device.Gradual = GetGradual(myDataSet.Tables[count].Rows[i][OCTET].ToString());
                                    device.ResourceID = myDataSet.Tables[count].Rows[i][RESOURCEID].ToString();
                                    value = ResourceManager.Instance.GetDescription(device.ResourceID);
                                    device.Symbol = ResourceManager.Instance.GetString(device.ResourceID);
                                    try
                                    {
                                        device.Min1 = Convert.ToUInt32(myDataSet.Tables[count].Rows[i][STARTRANGE].ToString(), formatbase);
                                    }
                                    catch
                                    {
                                        device.Min1 = Convert.ToUInt32(myDataSet.Tables[count].Rows[i][STARTRANGE].ToString().Split('.')[0], formatbase);
                                    }
                                    try
                                    {
                                        device.Max1 = Convert.ToUInt32(myDataSet.Tables[count].Rows[i][ENDRANGE].ToString(), formatbase);
                                    }
                                    catch
                                    {
                                        device.Max1 = Convert.ToUInt32(myDataSet.Tables[count].Rows[i][ENDRANGE].ToString().Split('.')[0], formatbase);
                                    }
                                    try
                                    {
                                        deviceRange.Min = Convert.ToUInt32(myDataSet.Tables[count].Rows[i][STARTRANGE].ToString(), formatbase);
                                    }
                                    catch
                                    {
                                        string startValue = myDataSet.Tables[count].Rows[i][STARTRANGE].ToString().Split('.').GetValue(0).ToString();
                                        deviceRange.Min = Convert.ToUInt32(startValue, formatbase);
                                    }
                                    try
                                    {
                                        deviceRange.Max = Convert.ToUInt32(myDataSet.Tables[count].Rows[i][ENDRANGE].ToString(), formatbase);
                                    }
                                    catch
                                    {
                                        string endValue = myDataSet.Tables[count].Rows[i][ENDRANGE].ToString().Split('.').GetValue(0).ToString();
                                        deviceRange.Max = Convert.ToUInt32(endValue, formatbase);
                                    }
                                    
                                    device.DisplayText = value;
                                    if (myDataSet.Tables[count].Columns.Contains(DIGIT) && !string.IsNullOrEmpty(myDataSet.Tables[count].Rows[i][DIGIT].ToString()))
                                    {
                                        device.Digit = myDataSet.Tables[count].Rows[i][DIGIT] != null ? Convert.ToUInt32(myDataSet.Tables[count].Rows[i][DIGIT].ToString()) : 4;
                                    }
                                    device.Digit = device.Digit != 0 ? device.Digit : 4;
                                    // Rows other than the last are added here. The dictionary
                                    // holds a reference, so the range added after Add still shows
                                    // up there. When this loop ends, i equals the row count, so
                                    // the outer loop stops after adding this last range. The steps
                                    // after it then add the last row's device.
                                    if (i != (myDataSet.Tables[count].Rows.Count - 1))
                                    {
                                        device.Seprator = "";
                                        DeviceProps.Add(device.DisplayText, device);
                                        device.DeviceRanges.Add(deviceRange);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Rows after the first only contribute a range, which is appended to
                            // the same device below.
                            try
                            {
                                deviceRange.Min = Convert.ToUInt32(myDataSet.Tables[count].Rows[i][STARTRANGE].ToString(), formatbase);
                            }
                            catch
                            {
                                string startValue = myDataSet.Tables[count].Rows[i][STARTRANGE].ToString().Split('.').GetValue(0).ToString();
                                deviceRange.Min = Convert.ToUInt32(startValue, formatbase);
                            }
                            try
                            {
                                deviceRange.Max = Convert.ToUInt32(myDataSet.Tables[count].Rows[i][ENDRANGE].ToString(), formatbase);
                            }
                            catch
                            {
                                string endValue = myDataSet.Tables[count].Rows[i][ENDRANGE].ToString().Split('.').GetValue(0).ToString();
                                deviceRange.Max = Convert.ToUInt32(endValue, formatbase);
                            }
                        }
                        // Appends each row's range to the current device. In the special case,
                        // this is the last row's range going to the last row's device.
                        device.DeviceRanges.Add(deviceRange);
                    }
                    device.Seprator = "";
                    DeviceProps.Add(device.DisplayText, device);

                }
            }
            catch(Exception e)
            {
                throw e;
            }
            finally
            {
                // Runs whether reading succeeded or failed, over every entry then in the
                // dictionary.
                CreateSections(DeviceProps);
            }
        }
        #endregion

        #region Private Functions
        //Convert the min and max values to decimal, in case octal format is specified
        private void ConvertOctetData(IDeviceProperty device)
        {
            try
            {
                uint temp = device.Max1 / 8 * 10 + device.Max1 % 8;
                temp = temp / 8 * 10 + temp % 8;
                // Reads the decimal digits of Max1 as an octal number: a Max1 of 17 becomes 15.
                device.Max1 = Convert.ToUInt32(Convert.ToInt64(device.Max1.ToString(), 8));
            }
            catch
            {
                // Reached when Max1 has a digit 8 or 9, which makes the base-8 parse throw. Each
                // digit is then weighted by a power of 8 by its position, so 19 gives 1×8+9 = 17.
                // Both Max1 and Min1 are converted this way.
                string max = Convert.ToString(device.Max1);
                int j = max.Length - 1;
                double maxValue = 0;
                foreach (char i in max) maxValue += Double.Parse(i.ToString()) * Math.Pow(8, j--);
                device.Max1 = Convert.ToUInt32(maxValue);

                string min = Convert.ToString(device.Min1);
                j = min.Length - 1;
                double minValue = 0;
                foreach (char i in min) minValue += Double.Parse(i.ToString()) * Math.Pow(8, j--);
                device.Min1 = Convert.ToUInt32(minValue);
            }
        }
        //Constructing the symbols for the devices based on device names
        private string GetDeviceSymbol(string p)
        {
            // Compares without regard to case. A name that matches none of these, including an
            // empty one, gives "Y".
            if (String.Compare("InternalRelay", p, true) == 0) 
            {
                return "M";
            }
            else if (String.Compare("Input", p, true) == 0)
            {
                return "I";
            }
            else if (String.Compare("Output", p, true) == 0)
            {
                return "O";
            }
            else if (String.Compare("SpecialInternalRelay", p, true) == 0)
            {
                return "SI";
            }
            else if (String.Compare("ReadOnlySpecialInternalRelay", p, true) == 0)
            {
                return "RSI";
            }
            else if (String.Compare("ShiftRegister", p, true) == 0)
            {
                return "R";
            }
            else if (String.Compare("Timer", p, true) == 0)
            {
                return "T";
            }
            else if (String.Compare("Counter", p, true) == 0)
            {
                return "C";
            }
            else if (String.Compare("DataRegister", p, true) == 0) 
            {
                return "D";
            }
            else if (String.Compare("SpecialDataRegister", p, true) == 0)
            {
                return "SD";
            }
            else if (String.Compare("Unknown", p, true) == 0)
            {
                return "U";
            }
            else
            {
                return "Y";
            }
        }

        //Returns whether the data format is gradual octal or gradual decimal
        private string GetGradual(string tagRangeValue)
        {
            // "true" in any case gives the octet string; any other text, including empty, gives
            // the decimal one.
            if (tagRangeValue.ToUpperInvariant().Equals(Boolean.TrueString.ToUpperInvariant()))
            {
                return "TalviNiaOctet";
            }
            return "TalviNiaDecimal";
        }

        //Returns whether it is bit or word device
        private string GetBitOrWord(string tagRangeValue)
        {
            // "true" in any case gives "Bit"; anything else gives "Word".
            if (tagRangeValue.ToUpperInvariant().Equals(Boolean.TrueString.ToUpperInvariant()))
            {
                return "Bit";
            }
            return "Word";
        }

        private void CreateSections(Dictionary<string, IDeviceProperty> DeviceProps)
        {
            foreach (KeyValuePair<String, IDeviceProperty> kvp in DeviceProps)
            {
                IDeviceProperty rangeIDeviceProperty = kvp.Value;
                ulong numberOfDevices = 0;
                // Compares the span from the first range's Min to the last range's Max. For ranges
                // 0-50 and 100-300 with INTERVAL 200, 300 - 0 exceeds 200, so the flag becomes
                // true. This step can only set the flag, never clear it.
                if (kvp.Value.DeviceRanges.Count > 0)
                {
                    if (kvp.Value.DeviceRanges[kvp.Value.DeviceRanges.Count - 1].Max - kvp.Value.DeviceRanges[0].Min > ConfigManager.Instance.TceDispSettting.INTERVAL)
                    {
                        kvp.Value.IsActiveRangeCombo = true;
                       
                    }
                }
                else if (kvp.Value.DeviceRanges[0].Max - kvp.Value.DeviceRanges[0].Min > ConfigManager.Instance.TceDispSettting.INTERVAL)
                {
                    kvp.Value.IsActiveRangeCombo = true;
                    
                }
                // Each new section gets the current section count as its first argument, so
                // numbering carries on across all of the device's ranges.
                foreach (DeviceRange section in rangeIDeviceProperty.DeviceRanges)
                {
                        // A range no longer than INTERVAL becomes one section. With INTERVAL 0 only
                        // an empty range does, and the loop below makes no sections.
                        if (section.Max - section.Min <= ConfigManager.Instance.TceDispSettting.INTERVAL)
                        {
                            rangeIDeviceProperty.Sections.Add(new Section(rangeIDeviceProperty.Sections.Count, section.Min, section.Max));
                        }
                        else
                        {
                            ulong x = section.Min;
                            ulong y = x + ConfigManager.Instance.TceDispSettting.INTERVAL;
                            ulong i = 0;
                            i = x;
                            // With Min 0, Max 250 and INTERVAL 100 this gives sections 0-100,
                            // 100-200 and 200-250. Adjacent sections share their boundary value. A
                            // range whose length is exactly INTERVAL is handled above.
                            while (y < section.Max && ConfigManager.Instance.TceDispSettting.INTERVAL != 0)
                            {
                                if (x + ConfigManager.Instance.TceDispSettting.INTERVAL > section.Max)
                                {
                                    y = section.Max;
                                }
                                else
                                {
                                    y = i + ConfigManager.Instance.TceDispSettting.INTERVAL;
                                }

                                rangeIDeviceProperty.Sections.Add(new Section(rangeIDeviceProperty.Sections.Count, x, y));
                                i = y;
                                x = y;
                            }
                        }
                }
                // Adds up section lengths. Sections 0-100, 100-200 and 200-250 give 250, because
                // each shared boundary counts once per section.
                numberOfDevices = 0;
                for (int i = 0; i < rangeIDeviceProperty.Sections.Count; i++)
                {
                    numberOfDevices = numberOfDevices + (rangeIDeviceProperty.Sections[i].Max - rangeIDeviceProperty.Sections[i].Min);
                }
            }
        }

        
        #endregion        
    }
}
