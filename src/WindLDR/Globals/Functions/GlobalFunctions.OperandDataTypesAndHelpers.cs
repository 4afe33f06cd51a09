using System;using System.Collections;using System.Collections.Generic;using System.Text;using System.IO;using System.Drawing;using System.Drawing.Drawing2D;using System.Drawing.Text;using System.Text.RegularExpressions;using System.Windows.Forms;using System.Reflection;using System.Globalization;using WindLDR.Globals.ResourceManagement;using WindLDR.Globals.Enums;using WindLDR.Globals.PLCTypeDependentFunctionalities;using WindLDR.Globals.WindLDROptions;using Microsoft.Win32;

namespace WindLDR.Globals.Functions
{
    // The name this part gives to the operand setting data types.
    using EnumOperandTagNumbers = WindLDR.Globals.Enums.EnumOperandSettingDataType;

    /// <summary>
    /// Generic and frequently used functions are handled here
    /// </summary>
    public partial class GlobalFunctions
    {
        /// <summary>
        /// Show message for Invalid instructions
        /// </summary>
        public static bool showMessageForInvalidInstructionForPLC()
        {
            string PLCSpecificErrorMessage;
            // The method always returns false, so a caller can return its result directly as a
            // failed check.
            PLCSpecificErrorMessage = XMLResourceManager.Default.GetMLString("INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC");
            String strErrorTitle = XMLResourceManager.Default.GetMLString("IDS_Error", "Error");
            MessageBox.Show(PLCSpecificErrorMessage, strErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        /// <summary>
        /// Holds the check if the application is in Trial/Expired Mode
        /// </summary>
        public static bool IsApplicationModeTrial
        {
            get { return isApplicationModeTrial; }
            set { isApplicationModeTrial = value; }
        }

        /// <summary>
        /// Setting the Type of the Program which whether it is FBD program or LD program
        /// </summary>
        public static FT1AProgramType ProgramType
        {
            get { return progType; }
            // The previous value is saved in oldPrgType before the new one is stored.
            set { oldPrgType = progType; progType = value; }
        }

        public static FT1AProgramType OldProgramType
        {
            get { return oldPrgType; }
            set { oldPrgType = value; }
        }

        /// <summary>
        /// Check if the Program type is FBD or not?
        /// </summary>        
        public static bool IsFBDProgram()
        {
            // An FBD program type counts only while the current PLC is FT1A.
            if (progType == FT1AProgramType.FunctionBlockDiagram && GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Releated to the FBD program.
        /// 1. Main.prg is the program which will be stored in the Controller.
        /// 2. Sec_xx.prg are the subprograms converted from Main.prg.
        /// Sec_xx.prg are the only files that need to be downloaded to the Controller.        
        /// </summary>        
        public static FT1AProgramType GetProgramType(string fileName)
        {
            try
            {
                int offset = 10;
                if (!System.IO.File.Exists(fileName))
                {
                    throw new System.IO.FileNotFoundException("File Does not exists");
                }
                FT1AProgramType type = FT1AProgramType.LadderDiagram;
                // For non-FT1A PLCs the file is never opened and the result is always
                // LadderDiagram. The existence check above still runs first and throws
                // FileNotFoundException, which the catch below does not handle.
                if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                {
                    using (FileStream fs = File.Open(fileName, FileMode.Open,
                   FileAccess.Read))
                    {
                        // Files of 10 bytes or fewer are not read and stay LadderDiagram. Longer
                        // files always have a byte at offset 6, so ReadByte cannot return -1 here.
                        if (fs.Length > offset)
                        {
                            // Seek to the file.
                            fs.Seek(6, SeekOrigin.Begin);
                            // The program type is stored in the single byte at offset 6.
                            int programTypeByte = fs.ReadByte();
                            fs.Close();
                            // Any byte value that is neither LadderDiagram nor
                            // FunctionBlockDiagram gives UnSupportedType.
                            FT1AProgramType applicationType = (FT1AProgramType)programTypeByte;
                            switch (applicationType)
                            {
                                case FT1AProgramType.LadderDiagram:
                                    type = FT1AProgramType.LadderDiagram;
                                    break;
                                case FT1AProgramType.FunctionBlockDiagram:
                                    type = FT1AProgramType.FunctionBlockDiagram;
                                    break;
                                default:
                                    type = FT1AProgramType.UnSupportedType;
                                    break;
                            }
                        }
                    }
                }
                return type;
            }
            catch (System.IO.FileLoadException)
            {
                return FT1AProgramType.LadderDiagram;// this is default program type since old program has zero at the place where TALVINIA Stores the Program Type for newer programs
            }

        }

        /// <summary>
        /// Get the Operand data type from the localized data type string
        /// </summary>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public static EnumOperandSettingDataType GetOperandDataType(string dataType)
        {
            XMLResourceManager resMgr = XMLResourceManager.Default;
            if (resMgr.GetMLString("IDS_DECW") == dataType)
                return EnumOperandSettingDataType.DECW;
            else if (resMgr.GetMLString("IDS_DECI") == dataType)
                return EnumOperandSettingDataType.DECI;
            else if (resMgr.GetMLString("IDS_DECD") == dataType)
                return EnumOperandSettingDataType.DECD;
            else if (resMgr.GetMLString("IDS_DECF") == dataType)
                return EnumOperandSettingDataType.DECF;
            else if (resMgr.GetMLString("IDS_DECL") == dataType)
                return EnumOperandSettingDataType.DECL;
            else if (resMgr.GetMLString("IDS_HEXW") == dataType)
                return EnumOperandSettingDataType.HEXW;
            else if (resMgr.GetMLString("IDS_HEXD") == dataType)
                return EnumOperandSettingDataType.HEXD;
            else if (resMgr.GetMLString("IDS_BINB") == dataType)
                return EnumOperandSettingDataType.BINB;
            else if (resMgr.GetMLString("IDS_String") == dataType)
                return EnumOperandSettingDataType.STRING;
            // The comparisons are exact and case-sensitive. Any unmatched string, including an
            // empty one, gives EmptyField.
            return EnumOperandSettingDataType.EmptyField;
        }


        /// <summary>
        /// Returns the OperandType based on the AllocationNumber
        /// </summary>
        /// <param name="operand">Usage Example: For D13, the method returns OperandType.DataRegister for D13 , OperandType.Constant Input is 10</param>
        /// <returns></returns>
        public static EnumOperandTypes GetOperandTypeFromAllocationNumber(string operand)
        {
            // An empty string gives Undefined. A null operand throws here.
            if (operand.Length < 1)
            {
                return EnumOperandTypes.Undefined;
            }

            if (operand[0] == '?')
            {
                return EnumOperandTypes.Unused;
            }

            char firstCharacter = operand[0];
            // The numeric check runs before the prefix rules, so "10" is a Constant rather than
            // being read as an address.
            if (GlobalFunctions.IsDigitString(operand) || GlobalFunctions.IsFloatString(operand))
            {
                return EnumOperandTypes.Constant;
            }
            else if (firstCharacter == '$')
            {
                // A '$' prefix is a hex constant only when the rest is hex; otherwise the operand
                // is Undefined and never reaches the prefix rules.
                if (GlobalFunctions.IsHexString(operand.Substring(1)))
                {
                    return EnumOperandTypes.Constant;
                }
                else
                {
                    return EnumOperandTypes.Undefined;
                }
            }


            string deviceAddress, variableName;

            //First we check for the least case (contains a '.'). Then we do the function call, which is more expensive.
            if (allocationNumberPattern_IndirectionDevice.IsMatch(operand) && GlobalFunctions.GetAllocationNumberSplitIndirectionDevice(operand, out deviceAddress, out variableName))
            {
                
                EnumOperandTypes type = GlobalFunctions.GetOperandTypeFromAllocationNumber(deviceAddress);
                switch (type)
                {
                    //Check if the indirection device reference is a valid external input or register as per Peltaro specification.
                    case EnumOperandTypes.OutputRelay:
                    case EnumOperandTypes.InternalRelay:
                    case EnumOperandTypes.DataRegister:
                    case EnumOperandTypes.ShiftRegister:
                    case EnumOperandTypes.Timer:
                    case EnumOperandTypes.Counter:
                    case EnumOperandTypes.SpecialInternalRelay:
                    case EnumOperandTypes.SpecialDataRegister:
                    case EnumOperandTypes.NonRetentiveDataRegister:
                        return EnumOperandTypes.IndirectionDevice;
                }
            }

            // The prefix is upper-cased first, so a lower-case operand such as "d10" is classified
            // the same way as "D10".
            firstCharacter = firstCharacter.ToString().ToUpperInvariant()[0];
            switch (firstCharacter)
            {
                case 'I':
                case 'X':
                    return EnumOperandTypes.InputRelay;

                case 'A':
                    if (operand.Length > 1)
                    {
                        char secondCharacter = operand[1];
                        if (secondCharacter.ToString().ToUpperInvariant()[0] == 'I')
                        {
                            return EnumOperandTypes.AnalogInput;
                        }

                        // A1 to A100 are macro arguments. A0, A101 and non-numeric suffixes fall
                        // through to SpecialType.
                        if (int.TryParse(operand.Substring(1), out int int_A_xyz) && int_A_xyz >= 1 && int_A_xyz <= 100)
                        {
                            return EnumOperandTypes.UmacroArgument;
                        }
                    }

                    return EnumOperandTypes.SpecialType;

                case 'Q':
                case 'Y':
                    return EnumOperandTypes.OutputRelay;

                case 'M':
                    if (Convert.ToDouble(operand.Substring(1)) < 8000)
                    {
                        return EnumOperandTypes.InternalRelay;
                    }
                    else if (Convert.ToDouble(operand.Substring(1)) >= 8000)
                    {
                        if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) &&
                            Convert.ToDouble(operand.Substring(1)) >= 10000) // For FC6A M10000 and above are internal relays
                            return EnumOperandTypes.InternalRelay;
                        else
                            return EnumOperandTypes.SpecialInternalRelay;
                    }
                   
                    // This line is reached only when the number compares false in both tests
                    // above, as with NaN.
                    return EnumOperandTypes.InternalRelay;
                case 'T':
                    return EnumOperandTypes.Timer;
                case 'C':
                    return EnumOperandTypes.Counter;
                case 'R':
                    return EnumOperandTypes.ShiftRegister;
                case 'D':
                    /******
                 * 1. New operands - bit type.This should be handled only for the device type < 50000
                  */
                    if (operand.Length > 3 && operand.IndexOf('.') != -1)
                    {
                        return EnumOperandTypes.DataRegisterBit;
                    }
                    else if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType)) 
                    {   /*
                        Device address ranges for FT1A
                        1.    D0 ~ D999
                        2.    D1000 ~ D1999 For some removal types, based on battery backup
                         */
                        if (Convert.ToDouble(operand.Substring(1)) < 1000)
                        {
                            return EnumOperandTypes.DataRegister;
                        }
                        else if (Convert.ToDouble(operand.Substring(1)) < 2000 && Convert.ToDouble(operand.Substring(1)) >= 1000)
                        {
                            if (IsFT1AController(GlobalFunctions.PLCType))
                            {
                                return EnumOperandTypes.NonRetentiveDataRegister;
                            }
                            else
                            {
                                return EnumOperandTypes.DataRegister;
                            }
                        }
                    }
                    else if (Convert.ToDouble(operand.Substring(1)) < 2000)
                    {                           
                        return EnumOperandTypes.DataRegister;
                    }

                    if (GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType))
                    {
                        /*
                         FBAA-A24RAT/ARA1E (ER type) Brick General-purpose registers D0–D7999 (configurable)
                         Special Registers D8000 ~ D8499 D8500 ~ D8999 Configurable register area D9000 ~ D9999 AS-i Master module data area
                         D10000 ~ D55999 Configurable register area
                         * FBAA-A24RAT/ARA1E-1 (DeviceNet type) Brick NOTE
                         General-purpose registers D0–D7999 (configurable)
                         Special Registers D8000 ~ D8499 DeviceNet Master Information 
                                           D8500 ~ D8999 Configurable register area 
                                           D9000 ~ D9999 AS-i Master module data area
                         D10000 ~ D55999 Configurable register area
                         */

                        if (Convert.ToDouble(operand.Substring(1)) < 8000 && Convert.ToDouble(operand.Substring(1)) >= 2000)
                        {
                            return EnumOperandTypes.DataRegister;
                        }
                        else if (Convert.ToDouble(operand.Substring(1)) < 8500 && Convert.ToDouble(operand.Substring(1)) >= 8000)
                        {
                            return EnumOperandTypes.SpecialDataRegister;
                        }
                        else if (Convert.ToDouble(operand.Substring(1)) < 56000 && Convert.ToDouble(operand.Substring(1)) >= 10000)
                        {
                            return EnumOperandTypes.DataRegister;
                        }
                    }
                    else if (GlobalFunctions.IsFC6ABook(GlobalFunctions.PLCType))
                    {
                        /*
                     FC6A-PCP1CDRAT: Book
                     D0~D7999 Configurable register area
                     D8000~D8899 Special Registers
                     D9000~D9999 AS-i Master module data area 
                             D10000~D61999 Configurable register area
                         *FC6A-PCP1CDRAT-1: Book (DeviceNet)
                     D0~D7999 Configurable register area
                     D8000~D8499 Special Registers
                     D8500~D8899 Special Registers     
                     D9000~D9999 AS-i Master module data area 
                     D10000~D61999 Configurable register area
                         */
                        if (Convert.ToDouble(operand.Substring(1)) <= 7999)
                        {
                            return EnumOperandTypes.DataRegister;
                        }
                        else if (Convert.ToDouble(operand.Substring(1)) <= 8899)
                        {
                            return EnumOperandTypes.SpecialDataRegister;
                        }
                        else if (Convert.ToDouble(operand.Substring(1)) <= 61999 && Convert.ToDouble(operand.Substring(1)) >= 10000)
                        {
                            return EnumOperandTypes.DataRegister;
                        }
                        else if (Convert.ToDouble(operand.Substring(1)) <= 269999 && Convert.ToDouble(operand.Substring(1)) >= 70000)
                        {
                            return EnumOperandTypes.NonRetentiveDataRegister;
                        }
                    }
                    else
                    {
                        // On HGxG_V, every D address that gets this far is DataRegister, with no
                        // upper bound.
                        if (IsHGxG_V(GlobalFunctions.PLCType))
                        {
                            return EnumOperandTypes.DataRegister;
                        }
                        if (GlobalFunctions.IsFT2ATouch(GlobalFunctions.PLCType) ||
                              GlobalFunctions.IsFT1J(GlobalFunctions.PLCType))
                        /**
                            for valid register range for FT1J_IG and FT2A Special Registers D8000 ~ D8199 General-purpose registers
                                D0 ~ D7999
                                */
                        {
                            // FT2ATouch and FT1J return Undefined for D8200 and above and never
                            // reach the default ranges.
                            if (Convert.ToDouble(operand.Substring(1)) < 8000)
                            {
                                return EnumOperandTypes.DataRegister;
                            }
                            else if (Convert.ToDouble(operand.Substring(1)) < 8200
                                && Convert.ToDouble(operand.Substring(1)) >= 8000)
                            {
                                return EnumOperandTypes.SpecialDataRegister;
                            }
                            return EnumOperandTypes.Undefined;
                        }
                    }

                    // default for all the Peltaro PLCs
                    if (Convert.ToDouble(operand.Substring(1)) < 8000 && Convert.ToDouble(operand.Substring(1)) >= 2000)
                    {
                        return EnumOperandTypes.ExtendedDataRegister;
                    }
                    else if (Convert.ToDouble(operand.Substring(1)) < 10000 && Convert.ToDouble(operand.Substring(1)) >= 8000)
                    {
                        return EnumOperandTypes.SpecialDataRegister;
                    }
                    else if (Convert.ToDouble(operand.Substring(1)) < 50000)
                    {
                        return EnumOperandTypes.ExtraDataRegister;
                    }
                    return EnumOperandTypes.SpecialType;
                case 'L':
                    // Link registers use the same rule as D registers: a '.' in an operand longer
                    // than three characters makes it a bit operand.
                    if (operand.Length > 3 && operand.IndexOf('.') != -1)
                        return EnumOperandTypes.LinkRegisterBit;
                    else
                        return EnumOperandTypes.LinkRegister;
                case 'E':
                    return EnumOperandTypes.Error;
                case 'W':
                    return EnumOperandTypes.CalendarClock;
                case 'G':
                case 'g':
                    return EnumOperandTypes.ForceInputSetting;
                case 'U':
                case 'u':
                    return EnumOperandTypes.ForceOutputStatus;
                case 'J':
                case 'j':
                    return EnumOperandTypes.ForceOutputSetting;
                case 'F':
                case 'f':
                    return EnumOperandTypes.ForceInputStatus;
                case 'B':
                    return EnumOperandTypes.BlockRelay;
                case '@':
                    return EnumOperandTypes.TemporaryDevice;
                default:
                    return EnumOperandTypes.SpecialType;
            }
        }

        /// <summary>
        /// Will return the DataOperand Number based on the data type
        /// </summary>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public static int TagOperandNumberByDataType(string dataType)
        {
            if (XMLResourceManager.Default.GetMLString("IDS_DECW") == dataType)
                return (int)EnumOperandSettingDataType.DECW;
            else if (XMLResourceManager.Default.GetMLString("IDS_DECI") == dataType)
                return (int)EnumOperandSettingDataType.DECI;
            else if (XMLResourceManager.Default.GetMLString("IDS_DECD") == dataType)
                return (int)EnumOperandSettingDataType.DECD;
            else if (XMLResourceManager.Default.GetMLString("IDS_DECF") == dataType)
                return (int)EnumOperandSettingDataType.DECF;
            else if (XMLResourceManager.Default.GetMLString("IDS_DECL") == dataType)
                return (int)EnumOperandSettingDataType.DECL;
            else if (XMLResourceManager.Default.GetMLString("IDS_HEXW") == dataType)
                return (int)EnumOperandSettingDataType.HEXW;
            else if (XMLResourceManager.Default.GetMLString("IDS_HEXD") == dataType)
                return (int)EnumOperandSettingDataType.HEXD;
            else if (XMLResourceManager.Default.GetMLString("IDS_BINB") == dataType)
                return (int)EnumOperandSettingDataType.BINB;
            else if (XMLResourceManager.Default.GetMLString("IDS_String") == dataType)
                return (int)EnumOperandSettingDataType.STRING;
            // An unmatched data type gives 0.
            return 0;
        }

        /// <summary>
        /// Get the Operand data type from the datatype string used in Mnemonics files of instructions
        /// </summary>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public static EnumOperandSettingDataType GetOperandDataTypeForMnemonics(string dataType)
        {
            if (EnumOperandSettingDataType.DECW.ToString() == dataType)
                return EnumOperandSettingDataType.DECW;
            else if (EnumOperandSettingDataType.DECL.ToString() == dataType)
                return EnumOperandSettingDataType.DECL;
            else if (EnumOperandSettingDataType.DECI.ToString() == dataType)
                return EnumOperandSettingDataType.DECI;
            else if (EnumOperandSettingDataType.DECD.ToString() == dataType)
                return EnumOperandSettingDataType.DECD;
            else if (EnumOperandSettingDataType.DECF.ToString() == dataType)
                return EnumOperandSettingDataType.DECF;
            else if (EnumOperandSettingDataType.HEXD.ToString() == dataType)
                return EnumOperandSettingDataType.HEXD;
            else if (EnumOperandSettingDataType.HEXW.ToString() == dataType)
                return EnumOperandSettingDataType.HEXW;
            else if (EnumOperandSettingDataType.BINB.ToString() == dataType)
                return EnumOperandSettingDataType.BINB;
            else if (EnumOperandSettingDataType.STRING.ToString() == dataType)
                return EnumOperandSettingDataType.STRING;
            // Mnemonic names must match the enum names exactly.
            return EnumOperandSettingDataType.EmptyField;
        }

        /// <summary>
        /// Will return the tag number for the logging purpose.
        /// </summary>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public static int GetTagOperandForLogging(string dataType)
        {
            if (EnumOperandSettingDataType.DECW.ToString() == dataType)
                return (int)EnumOperandTagNumbers.DECW;
            else if (EnumOperandSettingDataType.DECL.ToString() == dataType)
                return (int)EnumOperandTagNumbers.DECL;
            else if (EnumOperandSettingDataType.DECI.ToString() == dataType)
                return (int)EnumOperandTagNumbers.DECI;
            else if (EnumOperandSettingDataType.DECD.ToString() == dataType)
                return (int)EnumOperandTagNumbers.DECD;
            else if (EnumOperandSettingDataType.DECF.ToString() == dataType)
                return (int)EnumOperandTagNumbers.DECF;
            else if (EnumOperandSettingDataType.HEXD.ToString() == dataType)
                return (int)EnumOperandTagNumbers.HEXD;
            else if (EnumOperandSettingDataType.HEXW.ToString() == dataType)
                return (int)EnumOperandTagNumbers.HEXW;
            else if (EnumOperandSettingDataType.BINB.ToString() == dataType)
                return (int)EnumOperandTagNumbers.BINB;
            else if (EnumOperandSettingDataType.STRING.ToString() == dataType)
                return(int)EnumOperandTagNumbers.STRING;
            // An unmatched data type gives 0.
            return 0;
        }
        /// <summary>
        /// Will return the operand number based on the property name
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public static int GetOperandNumberPropertyName(string propertyName)
        {
            string strOperandNumber = System.String.Empty;
            int intOperandNumber = 0;
            if (propertyName.Contains("TagName_"))
            {
                // "TagName_" is tested before "Point_". The number is taken from just after the
                // prefix length, so "Point_3" gives 3. Text that does not parse as a number gives
                // -1.
                strOperandNumber = propertyName.Substring(("TagName_").Length);
            }
            else if (propertyName.Contains("Point_"))
            {
                strOperandNumber = propertyName.Substring(("Point_").Length);
            }
            if (Int32.TryParse(strOperandNumber, out intOperandNumber))
            {
                return intOperandNumber;
            }
            return -1;
        }

        /// <summary>
        /// This will return true if the input operand type is in the category of 
        /// Data Register
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool IsDataRegister(EnumOperandTypes type)
        {
            bool isDataRegister = false;
            switch (type)
            {
                case EnumOperandTypes.DataRegister:
                case EnumOperandTypes.SpecialDataRegister:
                case EnumOperandTypes.ExtendedDataRegister:
                case EnumOperandTypes.AsiDataRegister:
                case EnumOperandTypes.ExtraDataRegister:
                case EnumOperandTypes.NonRetentiveDataRegister:
                    isDataRegister = true;
                    break;

            }
            return isDataRegister;

        }

        /// <summary>
        /// The function sets the value of the instruction index map
        /// </summary>
        /// <param name="coilType"></param>
        public static void SetNumberOfInstructionIndex(int coilType)
        {
            List<int> count = new List<int>();
            // Each call appends the list's current count, so repeated calls for one coil type
            // build 0, 1, 2 and so on.
            if (mapInsructionIndex.ContainsKey(coilType))
            {
                mapInsructionIndex.TryGetValue(coilType, out count);
                count.Add(count.Count);
            }
            else
            {
                count.Add(count.Count);
                mapInsructionIndex.Add(coilType, count);
            }
        }

        /// <summary>
        /// The function checks the count based on the coiltype and increments the count before return it.
        /// The count is used for setting the instruction number which is coil-type based.
        /// For Each coil-type there is an instruction number
        /// </summary>
        /// <param name="coilType"></param>
        /// <returns></returns>
        public static string GetNumberOfInstructionIndex(int coilType)
        {
            List<int> count;
            // Values are taken from the front of the list, so they come back in the order they
            // were added. An unknown or exhausted coil type gives "0".
            mapInsructionIndex.TryGetValue(coilType, out count);
            if (count != null && count.Count > 0)
            {
                int instructionCount = count[0];
                count.RemoveAt(0);
                return instructionCount.ToString();
            }
            return "0";
        }

        /// <summary>
        /// The function clears the instruction number map.
        /// </summary>
        public static void ClearMapInstructionIndex()
        {
            mapInsructionIndex.Clear();
        }
        /// <summary>
        /// Adjust the size of the jump
        /// </summary>
        /// <param name="data"></param>
        /// <param name="length"></param>
        public static void AdjustJumpSize(ArrayList data, int length)
        {
            // The data is padded with zero bytes up to a multiple of 4. For example, a length of
            // 10 leaves a remainder of 2, so 2 bytes are added. This overload does not update the
            // length.
            int remain = length % 4;
            if (remain != 0)
            {
                for (int i = 0; i < 4 - remain; i++)
                {
                    data.Add((byte)0);
                }
            }
        }
        public static void AdjustJumpSize(List<byte> data, ref int length)
        {
            int remain = length % 4;
            if (remain != 0)
            {
                // Here the length is also raised, for example from 10 to 12, so it stays in step
                // with the padded data.
                length = length + (4 - remain);
                for (int i = 0; i < 4 - remain; i++)
                {
                    data.Add(0);
                }
            }
        }

        /// <summary>
        /// Finds if the passed year is leap year or not
        /// </summary>
        /// <param name="year"></param>
        /// <returns></returns>
        public static bool isLeapYear(int year)
        {
            // Gregorian rule: 1900 is not a leap year, while 2000 and 2024 are.
            return ((((year % 4) == 0) &&
                       ((year % 100) != 0)) ||
                       ((year % 400) == 0));
        }

        /// <summary>
        /// Critical Error message
        /// </summary>
        public static void ReInstallApplicationError()
        {
            XMLResourceManager resMgr = XMLResourceManager.Default;

            string strErrorMessageForDefPara = resMgr.GetMLString("OPERATION_FAILED_DEFAULT_PARA_0");
            String strErrorTitle = resMgr.GetMLString("IDS_Error", "Error");

            MessageBox.Show(strErrorMessageForDefPara, strErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Verifies whether a given date is valid or not
        /// </summary>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <param name="day"></param>
        /// <returns></returns>
        public static bool IsValidDate(int year, int month, int day)
        {
            bool IsValid = true;
            // The date string is parsed with the current culture. An impossible day fails, for
            // example 2023/2/29.
            string strDate = year.ToString() + "/" + month.ToString() + "/" + day.ToString();
            try
            {
                DateTime.Parse(strDate);
            }
            catch
            {
                IsValid = false;
            }
            return IsValid;
        }

        /// <summary>
        /// This function will check whether the PLC's are the same family or not,
        /// GlobalFunctions.IsFT1A , the full name of the function IsFT1A means the passed PLC is FT1A series,
        /// Now, using this function call one can know the passed 2 PLC's are FT1A series
        /// This function can be extended for any other multiple-serieses are necessary
        /// </summary>
        /// <param name="lhs"></param>
        /// <param name="rhs"></param>
        /// <returns></returns>
        public static bool IsSamePLCSeries(EnumPLCTypes lhs, EnumPLCTypes rhs)
        {
            IPLCTypeDependentFunctionality corPLCTypeFunc = PLCTypeDependentFunctionality.GetInstance(lhs);
            IPLCTypeDependentFunctionality dorPLCTypeFunc = PLCTypeDependentFunctionality.GetInstance(rhs);
            bool retstatus = false;
            // The two PLCs match when both report the same series from their own type-specific
            // instance.
            if (corPLCTypeFunc.GetPLCSeries() == dorPLCTypeFunc.GetPLCSeries())
            {
                retstatus = true;
            }
            return retstatus;
        }
        /// <summary>
        /// returns the character set based on the language selected.
        //  For example, if the character set is Japanese, then the language should be 'Shift_JIS'
        //  Similarly if the language selected is English, then the character set should be 'iso-8859-1'
        /// </summary>
        //WARNING!!: DO NOT CHANGE THE VALUE OF THE CHARACTER SET. THE VALUE OF THE CHARACTER SET IS UNIVERSAL.
        public static string CharacterSetString(CharacterSet charSet)
        {
            // An unlisted character set falls back to iso-8859-1, the same as European.
            string strCharSet = string.Empty;
            switch (charSet)
            {
                case CharacterSet.European:
                    strCharSet = "iso-8859-1";
                    break;
                case CharacterSet.Japanese:
                    strCharSet = "Shift_JIS";
                    break;
                case CharacterSet.Chinese:
                    strCharSet = "gb2312";
                    break;
                case CharacterSet.Cyrillic:
                    strCharSet = "windows-1251";
                    break;
                default:
                    strCharSet = "iso-8859-1";
                    break;
            }
            return strCharSet;
        }
        /// <summary>
        /// To Set the Selected Script ID for Double Click event
        /// </summary>
        /// <param name="ScriptID"></param>
        public static void SetSelectedScriptID(int ScriptID)
        {
            SelectedScriptID = ScriptID;
        }

        /// <summary>
        /// To Get the Selected Script ID for Double Click event
        /// </summary>
        public static int GetSelectedScriptID()
        {
            return SelectedScriptID;
        }



        /// <summary>
        /// To Set the Selected Text ID for the part
        /// </summary>
        /// <param name="TextID"></param>
        public static void SetSelectedTextID(int TextID)
        {
            SelectedTextID = TextID;
        }

        /// <summary>
        /// To Get the Selected Text ID for the Part
        /// </summary>
        public static int GetSelectedTextID()
        {
            return SelectedTextID;
        }

        /// <summary>
        /// To Set the Selected Group ID for the part
        /// </summary>
        /// <param name="GroupID"></param>
        public static void SetSelectedGroupID( int GroupID )
        {
            SelectedGroupID = GroupID;
        }

        /// <summary>
        /// To Get the Selected GroupID 
        /// </summary>
        /// <returns></returns>
        public static int GetSelectedGroupID()
        {
            return SelectedGroupID;
        }

        #region HMI Code

        /// <summary>
        /// Added to clear the special character from the Array Data
        /// </summary>
        /// <param name="low"></param>
        /// <param name="high"></param>
        /// <returns></returns>
        public static bool IsSpecialCharacter(byte low, byte high)
        {
            // Only the eight values A0A1 to A0A8 formed by MakeWord are flagged.
            int hex_Value = MakeWord(low, high);

            bool isSpecialCharacter = false;

            if (hex_Value == 0XA0A1 || hex_Value == 0XA0A2 ||

                hex_Value == 0XA0A3 || hex_Value == 0XA0A4 ||

                hex_Value == 0XA0A5 || hex_Value == 0XA0A6 ||

                hex_Value == 0XA0A7 || hex_Value == 0XA0A8
                )
            {
                isSpecialCharacter = true;
            }

            return isSpecialCharacter;
        }

        #endregion HMI Code

        /// <summary>
        /// Method:GetSystemDateFormat()
        /// Purpose:This function return the OS System Date TimeFormat.
        /// </summary>        
        public static string GetSystemDateFormat()
        {
            return CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
        }

        /// <summary>
        /// Method:GetSystemTimeFormat()
        /// Purpose:This function return the OS System Time TimeFormat.
        /// </summary>        
        public static string GetSystemTimeFormat()
        {
            WindLDROptionsData WLDR = WindLDROptionsData.Instance;
            string format = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            // Only these two exact patterns are reported as 12 hour. Every other pattern is
            // reported as 24 hour.
            if ((format == "h:mm:ss tt") || (format == "hh:mm:ss tt"))
            {
                format = "12 hour";
            }
            else
            {
                format = "24 hour";
            }

            return format;
        }
        /// <summary>
        /// Method:SetSystemTimeFormat()
        /// Purpose:This function Set the OS System Time TimeFormat.
        /// </summary>        
        public static string SetSystemTimeFormat()
        {
            WindLDROptionsData WLDR = WindLDROptionsData.Instance;
            CultureInfo culture = CultureInfo.CurrentCulture;
            string format = culture.DateTimeFormat.LongTimePattern;
            // The pattern has already been read before the cache is cleared, so this call uses the
            // cached culture. Later reads pick up the refreshed settings.
            culture.ClearCachedData();
            if ((format == "h:mm:ss tt") || (format == "hh:mm:ss tt"))
            {
                return "tt hh:mm:ss"; 
            }
            else if ((format == "H:mm:ss") || (format == "HH:mm:ss"))
            {
                return "HH:mm:ss"; 
            }

            // Patterns other than the four listed are returned unchanged.
            return format;
        }

        /// <summary>
        /// To return based on the application invoked.
        /// </summary>

        public static string GetWindLDRFolderName()
        {
            string fileLocation = "WindLDR.NET.V703"; 
            if (GlobalFunctions.applicationInvoker == TALVINIAApplications.WindOINV2)
            {
                fileLocation = "WindLDR.TOUCH"; 
            } 
             else if (GlobalFunctions.applicationInvoker == TALVINIAApplications.WindOINV4)
            {
                fileLocation = "WindLDR.NET.HGxG"; 
            } 
             else if (GlobalFunctions.applicationInvoker == TALVINIAApplications.WindOINV4ForFT2ATouch || GlobalFunctions.applicationInvoker == TALVINIAApplications.WindOINV4ForFT1J)
            {
                fileLocation = "WindLDR.NET.FTXJ"; 
            }
            return fileLocation;
        }

        /// <summary>
        /// Denotes if the simulation is started from Programming IDE
        /// </summary>
        public static bool IsSimulationRunning
        {
            get { return isSimulationRunning; }
            set { isSimulationRunning = value;
            // Stopping the simulation also clears the association flag. Starting it leaves that
            // flag as it was.
            if (!value)
            {
                isAssociationSimulation = false;
            }
            }
        }
        /// <summary>
        /// Gets the OperatingSystem Name
        /// </summary>
        /// <returns></returns>
        public static string GetOSVersionName()
        {
            string sOSName = "Unknown";
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                int OSMajorVersion = Environment.OSVersion.Version.Major;
                // Versions not listed here return "Unknown".
                switch (OSMajorVersion)
                {
                    case 3:
                        return "Windows NT 3.51";

                    case 4:
                        return "Windows NT 4.0";

                    case 5:
                        switch (Environment.OSVersion.Version.Minor)
                        {
                            case 0:
                                return "Windows 2000";

                            case 1:
                                return "Windows XP";

                            case 2:
                                return "Windows 2003";
                        }
                        break;

                    case 6:
                        switch (Environment.OSVersion.Version.Minor)
                        {
                            case 0:
                                return "Windows Vista";

                            case 1:
                                return "Windows 2008";

                            case 2:
                                return "Windows 7";
                        }

                        break;
                }
            }
            return sOSName;
        }

        /// <summary>
        /// Gets or Sets If the user input is from enter from the Dialog
        /// </summary>
        public static bool IsValueChangedFromDialog
        {
            get
            {
                return isValueChangedFromDialog;
            }
            set
            {
                isValueChangedFromDialog = value;
            }
        }

        /// <summary>
        ///  To get the Enum based on String
        /// </summary>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public static EnumDataTypes GetEnumDataTypeFromStrings(string dataType)
        {
            EnumDataTypes instDataType = EnumDataTypes.NoDataType;
            // The data type is taken from the last three characters. Shorter strings give
            // NoDataType, and a null string throws.
            if (!dataType.Equals(String.Empty) && dataType.Length - 3 >= 0)
            {
                instDataType = GlobalFunctions.GetDataTypeSymbol(dataType.Substring(dataType.Length - 3, 3));
            }
            return instDataType;
        }

        /// <summary>
        /// Checks for a valid Constant range for PLCWindow or Computer Window
        /// </summary>
        /// <param name="allocationNumber"></param>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public static bool IsValidConstantRange(string allocationNumber, EnumDataTypes dataType)
        {
            //To handle 0.1111
            bool isValidRange = false;
            try
            {
                switch (dataType)
                {
                    case EnumDataTypes.Integer:
                        // Convert throws OverflowException or FormatException for values outside
                        // the type or with a fraction, such as "0.5" for Integer. The catch shows
                        // the same message, so the range tests after a successful conversion
                        // always pass.
                        short sData = Convert.ToInt16(allocationNumber);
                        if (sData >= -32768 && sData <= 32767)
                        {
                            isValidRange = true;
                        }
                        break;
                    case EnumDataTypes.Word:
                        UInt16 uData = Convert.ToUInt16(allocationNumber);
                        if (uData >= 0 && uData <= 65535)
                        {
                            isValidRange = true;
                        }
                        break;
                    // Double is checked as an unsigned 32-bit value, and Long as a signed 32-bit
                    // value.
                    case EnumDataTypes.Double:
                        UInt32 duData = Convert.ToUInt32(allocationNumber);
                        if (duData >= UInt32.MinValue && duData <= UInt32.MaxValue)
                        {
                            isValidRange = true;
                        }
                        break;
                    case EnumDataTypes.Long:
                        Int32 dData = Convert.ToInt32(allocationNumber);
                        if (dData >= Int32.MinValue && dData <= Int32.MaxValue)
                        {
                            isValidRange = true;
                        }
                        break;
                    case EnumDataTypes.Float:
                        float fData = Convert.ToSingle(allocationNumber);
                        if (fData >= float.MinValue && fData <= float.MaxValue)
                        {
                            isValidRange = true;
                        }
                        break;
                    default:
                        isValidRange = false;
                        break;
                }
                if (!isValidRange)
                {
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_CONSTANT_OUTOF_RANGE",
                            "Constant out of range"), XMLResourceManager.Default.GetMLString("IDS_Error", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return isValidRange;
            }
            catch (Exception)
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_CONSTANT_OUTOF_RANGE",
                            "Constant out of range"), XMLResourceManager.Default.GetMLString("IDS_Error", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Logic to validate if the block can be dropped on the diagram 
        /// </summary>
        /// <param name="diagramRectangle"></param>
        /// <param name="blockRectangle"></param>
        /// <returns></returns>
        public static bool IsFunctionBlockContained(Rectangle diagramRectangle, Rectangle blockRectangle)
        {
            Int32 iBlockWidth = blockRectangle.Width;
            Int32 iBlockHeight = blockRectangle.Height;

            //Left Corner point of rectangle
            Point pLeftCorner = new Point(blockRectangle.X, blockRectangle.Y);
            //Top Right corner of the rectangle
            Point pRightCorner = new Point(pLeftCorner.X + iBlockWidth, pLeftCorner.Y);
            //Bottom Left corner of the rectangle
            Point pBottomCorner = new Point(pLeftCorner.X, pLeftCorner.Y + iBlockHeight);
            //Bottom Right corner of the rectangle
            Point pBottomRightCorner = new Point(pLeftCorner.X + iBlockWidth, pLeftCorner.Y + iBlockHeight);

            bool isBlockdropped = false;
            //Check if the end points are contained and also if it intersects the child diagram
            if (diagramRectangle.Contains(pLeftCorner) || diagramRectangle.Contains(pRightCorner) || diagramRectangle.Contains(pBottomCorner) || diagramRectangle.Contains(pBottomRightCorner))
            {
                isBlockdropped = true;
            }
            else if (diagramRectangle.IntersectsWith(blockRectangle))
            {
                isBlockdropped = true;
            }
            return isBlockdropped;
        }

        /// <summary>
        ///  Check if the Wire is Completely contained or not
        /// </summary>
        /// <param name="diagramRectangle"></param>
        /// <param name="path"></param>
        public static bool IsWireContained(Rectangle diagramRectangle, GraphicsPath path)
        {
            bool isWireContained = false;
            for (int point = 0; point < path.PointCount; point++)
            {
                // Path coordinates are truncated to integers before the containment test.
                Point pWire = new Point((int)path.PathPoints[point].X, (int)path.PathPoints[point].Y);
                if (diagramRectangle.Contains(pWire))
                {
                    isWireContained = true;
                    break;
                }
            }
            //Just to check if the path's of wire intersects with the diagram rectangle
            if (!isWireContained)
            {
                // This second pass catches wires that cross the rectangle without any point inside
                // it. A segment counts only when its first point is left of or above the rectangle
                // and its second point is right of or below it.
                for (int point = 0; point < path.PointCount - 1; point++)
                {
                    Point pWire1 = new Point((int)path.PathPoints[point].X, (int)path.PathPoints[point].Y);
                    Point pWire2 = new Point((int)path.PathPoints[point + 1].X, (int)path.PathPoints[point + 1].Y);
                    if (pWire1.X <= diagramRectangle.X && diagramRectangle.X + diagramRectangle.Width <= pWire2.X && diagramRectangle.Y <= pWire1.Y && pWire2.Y <= diagramRectangle.Y + diagramRectangle.Height)
                    {
                        isWireContained = true;
                        break;
                    }
                    else if (diagramRectangle.X <= pWire1.X && pWire2.X <= diagramRectangle.X + diagramRectangle.Width && pWire1.Y <= diagramRectangle.Y && diagramRectangle.Y + diagramRectangle.Height <= pWire2.Y)
                    {
                        isWireContained = true;
                        break;
                    }
                }
            }
            return isWireContained;
        }

        /// <summary>
        /// To set and get the Current Connected PLC
        /// </summary>
        public static EnumPLCTypes CurrentConnectedPLC
        {
            get
            {
                return connectedPLC;
            }
            set
            {
                connectedPLC = value;
            }
        }
    }
}
