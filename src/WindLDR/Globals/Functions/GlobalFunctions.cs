/*
 * Static helpers that convert between text, byte arrays and numbers, sort operand text into
 * operand types, and map monitor data type codes to and from localized display strings. Error
 * handling differs by method. The byte and text helpers return null when encoding fails.
 * ConvertToUINT32 throws on bad input. The lookup methods fall back to a default value such as 0,
 * 1000, Unused or EmptyField. The monitor string lookups fetch their text from
 * XMLResourceManager.Default on every call, so they match GetMonitorDataTypeString output only
 * while the same language resources are loaded. GetCoilTypeFromCursorID also reads PLCType and
 * PLCTypeDependentFunctionality.Instance, so its result can change when the selected controller
 * type changes.
 */
using System;
using System.Text;
using System.Globalization;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using System.ServiceModel;
using WindLDR.Globals.Configuration;
using WindLDR.Globals.PLCTypeDependentFunctionalities;

namespace WindLDR.Globals.Functions
{
    public partial class GlobalFunctions
    {
        #region Methods

        /// <summary>
        /// Encodes text as 7-bit ASCII, so each character outside ASCII becomes one '?' byte rather
        /// than several bytes. A null argument makes GetBytes throw, and the catch turns that into
        /// a null result, so callers must check for null.
        /// </summary>
        public static byte[] StrToByteArray(string stringValue)
        {
            ASCIIEncoding ascii = new ASCIIEncoding();
            // Any encoding exception is swallowed here, so the caller cannot tell a null input
            // from any other failure.
            try
            {
                return ascii.GetBytes(stringValue);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same contract as StrToByteArray but encodes as UTF-8, so a non-ASCII character can take
        /// two to four bytes. For example, "é" gives two bytes. Returns null instead of throwing
        /// when GetBytes fails, for example on null input.
        /// </summary>
        public static byte[] StringToByteArray(string stringValue)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            try
            {
                return encoding.GetBytes(stringValue);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Decodes ASCII bytes and keeps only the text before the first NUL, so fixed-length
        /// zero-padded buffers such as those built by GetByteArrayFromString come back without
        /// their padding. Returns null when decoding fails, for example on a null array.
        /// </summary>
        public static string ByteArrayToString(byte[] dataBytes)
        {
            try
            {
                ASCIIEncoding ascii = new ASCIIEncoding();
                string s = ascii.GetString(dataBytes);
                // Splitting on '\0' and taking element 0 cuts the text at the first NUL. For
                // example, bytes 'A','B',0,'C' decode to "AB\0C", which splits into "AB" and "C",
                // and only "AB" is returned. A buffer with no NUL comes back whole, and an
                // all-zero buffer gives "".
                char[] charSeparators = new char[] { '\0' };
                string[] strArray = s.Split(charSeparators);
                return strArray[0];
            }
            catch
            {
                return null;
            }
        }

        public static string ConvertByteArrayToIPAddressFormat(byte[] ipAddressByteType)
        {
            string seperator = ".";
            string ipaddressstringtype = ipAddressByteType[0].ToString() + seperator + ipAddressByteType[1].ToString()
                + seperator + ipAddressByteType[2].ToString() + seperator + ipAddressByteType[3].ToString();
            return ipaddressstringtype;
        }

        /// <summary>
        /// Same dotted format as ConvertByteArrayToIPAddressFormat, but takes 16-bit parts. Each
        /// part is printed as its full decimal value, so a part above 255, such as 300, appears as
        /// "300" and is not range-checked. Fewer than four elements throw.
        /// </summary>
        public static string ConvertUShortArraryToIPAddressFormat(UInt16[] ipAddressUShortType)
        {
            string seperator = ".";
            string ipaddressstringtype = ipAddressUShortType[0].ToString() + seperator + ipAddressUShortType[1].ToString()
                + seperator + ipAddressUShortType[2].ToString() + seperator + ipAddressUShortType[3].ToString();
            return ipaddressstringtype;
        }

        /// <summary>
        /// Thin wrapper over Int32.TryParse using the current culture. On failure it returns false
        /// and sets intValue to 0, so the out value is only meaningful when the result is true.
        /// </summary>
        public static bool ConvertStringToInt32(string strData, out Int32 intValue)
        {
            return Int32.TryParse(strData, out intValue);
        }

        /// <summary>
        /// Null-tolerant accessor: a missing operand gives an empty string instead of a
        /// NullReferenceException, so callers can test for String.Empty.
        /// </summary>
        public static string GetAllocationNumberFromOperand(OperandStruct operandStuct)
        {
            if (operandStuct == null)
            {
                return String.Empty;
            }
            return operandStuct.AllocationNumber;
        }

        /// <summary>
        /// Joins the values as two-digit uppercase hex with the separator placed only between
        /// elements. For example, separator ':' with 0x0A, 0xFF gives "0A:FF". X2 is a minimum
        /// width, so a value above 0xFF prints with more digits: 0x1234 gives "1234". No arguments
        /// give an empty string.
        /// </summary>
        public static string ConvertUShortArrayToAddressForHEXFormat(char seperator, params UInt16[] ipAddressUShortType)
        {
            string ipaddressstringtype = string.Empty;
            for (int index = 0; index < ipAddressUShortType.Length; index++)
            {
                // The last element is written without a trailing separator; every earlier element
                // is followed by one.
                if (index == ipAddressUShortType.Length - 1)
                {
                    ipaddressstringtype = ipaddressstringtype + string.Format("{0:X2}", ipAddressUShortType[index]);
                }
                else
                {
                    ipaddressstringtype = ipaddressstringtype + string.Format("{0:X2}", ipAddressUShortType[index]) + seperator.ToString();
                }

            }
            return ipaddressstringtype;
        }

        /// <summary>
        /// Passes the format straight to UInt32.ToString, so "X8" on 255 gives "000000FF". An
        /// invalid format string throws FormatException to the caller.
        /// </summary>
        public static string ConvertUIntToHex(UInt32 currentValue, string format)
        {
            return currentValue.ToString(format);
        }

        /// <summary>
        /// Parses user text in the given monitor data type and returns the raw 32-bit pattern to
        /// write. Word types fill the low 16 bits. Signed types are stored as two's complement
        /// bits. Float is stored as its IEEE single-precision bits. Any parse, overflow or range
        /// failure propagates as an exception, and an unlisted data type throws "Invalid DataType".
        /// </summary>
        public static UInt32 ConvertToUINT32(string currentValue, EnumMonitorDataType dataType)
        {
            try
            {
                UInt32 newValue = 0;
                switch (dataType)
                {
                    // BIN1 accepts only 0 or 1. OR-ing with 1 and comparing with 1 rejects
                    // everything else: "1" gives 1|1 = 1 and passes, while "2" gives 2|1 = 3 > 1
                    // and throws.
                    case EnumMonitorDataType.BIN1:
                        newValue = Convert.ToUInt16(currentValue);
                        if ((newValue | 0x01) > 1)
                        {
                            throw new Exception("Not a binary value");
                        }
                        break;
                    case EnumMonitorDataType.DECW:
                        // Convert.ToUInt16 limits DECW to 0..65535; "65536" throws
                        // OverflowException and "-1" throws too.
                        newValue = Convert.ToUInt16(currentValue);
                        break;
                    // The Int16 value is sign-extended when cast to UInt32, so "-1" becomes
                    // 0xFFFFFFFF rather than 0x0000FFFF, and "100" stays 100. Input outside
                    // -32768..32767 throws OverflowException.
                    case EnumMonitorDataType.DECI:
                        newValue = (UInt32)Convert.ToInt16(currentValue);
                        break;
                    case EnumMonitorDataType.DECD:
                        newValue = Convert.ToUInt32(currentValue);
                        break;
                    // The signed 32-bit value is reinterpreted as unsigned, so "-2" becomes
                    // 0xFFFFFFFE. Input outside the Int32 range throws.
                    case EnumMonitorDataType.DECL:
                        newValue = (UInt32)Convert.ToInt32(currentValue);
                        break;
                    // The float is parsed with the current culture's decimal separator, then its
                    // four IEEE bytes are read back as an unsigned integer. For example, "1.0"
                    // gives 0x3F800000 and "-2" gives 0xC0000000.
                    case EnumMonitorDataType.DECF:
                        newValue = BitConverter.ToUInt32(BitConverter.GetBytes(float.Parse(currentValue, NumberStyles.Float)), 0);
                        break;
                    // Base-16 parse into 16 bits. "FFFF" gives 65535 and "10000" overflows and
                    // throws. Convert.ToUInt16 with base 16 also accepts a leading "0x".
                    case EnumMonitorDataType.HEXW:
                        newValue = Convert.ToUInt16(currentValue, 16);
                        break;
                    case EnumMonitorDataType.HEXD:
                        newValue = Convert.ToUInt32(currentValue, 16);
                        break;
                    // Base-2 parse into 16 bits, so at most sixteen binary digits are accepted.
                    // "101" gives 5.
                    case EnumMonitorDataType.BINW:
                        newValue = Convert.ToUInt16(currentValue, 2);
                        break;
                    case EnumMonitorDataType.ASCW:
                        // ASCW packs one or two characters into a 16-bit word. An empty string or
                        // a string of three or more characters is rejected before any encoding.
                        if (currentValue.Length < 1 || currentValue.Length > 2)
                        {
                            throw new Exception("Invalid DataType");
                        }
                        System.Text.Encoding ascii = System.Text.Encoding.ASCII;
                        // The bytes are right-aligned in a two-byte buffer, so one character is
                        // preceded by a zero byte. For example, "A" gives {0x00, 0x41} and "AB"
                        // gives {0x41, 0x42}. The two bytes are then passed to MakeWord with the
                        // second buffer byte first.
                        byte[] asciiBytes = new byte[2];
                        byte[] currentBytes = ascii.GetBytes(currentValue.ToCharArray());
                        int offset = asciiBytes.Length - currentBytes.Length;
                        Array.Copy(currentBytes, 0, asciiBytes, offset, currentBytes.Length);
                        newValue = MakeWord(asciiBytes[1], asciiBytes[0]);
                        break;
                    // ASCD right-aligns up to four ASCII bytes in a four-byte buffer and passes
                    // them to MakeDoubleWord in buffer order. For example, "AB" fills {0, 0, 'A',
                    // 'B'}. There is no explicit length check: five or more characters make the
                    // offset negative and Array.Copy throws, while an empty string copies nothing
                    // and leaves all four bytes zero.
                    case EnumMonitorDataType.ASCD:
                        System.Text.Encoding ascii1 = System.Text.Encoding.ASCII;
                        byte[] asciiBytes1 = new byte[4];
                        byte[] currentBytes1 = ascii1.GetBytes(currentValue.ToCharArray());
                        int offset1 = asciiBytes1.Length - currentBytes1.Length;
                        Array.Copy(currentBytes1, 0, asciiBytes1, offset1, currentBytes1.Length);
                        newValue = (UInt32)MakeDoubleWord(asciiBytes1[0], asciiBytes1[1], asciiBytes1[2], asciiBytes1[3]);
                        break;
                    default:
                        throw new Exception("Invalid DataType");
                }
                return newValue;
            }
            catch (Exception ex)
            {
                // Catches and throws the same exception object, so callers see the original
                // exception type and message from the parse or range check.
                throw ex;
            }
        }

        /// <summary>
        /// Converts millimetres to hundredths of an inch. The division by 25.4 is done in double,
        /// then narrowed to float, scaled by 100 and rounded by Convert.ToInt32. For example, 254
        /// mm gives 10.0 and then 1000, and 10 mm gives about 0.3937 and then 39.37, rounded to 39.
        /// </summary>
        public static Int32 ConvertMMToOneBy100OfInch(Int32 mmValue)
        {
            return (Convert.ToInt32(((float)(mmValue / 25.4)) * 100));
        }

        /// <summary>
        /// Builds a fixed-length buffer from the string, truncating longer text and zero-padding
        /// shorter text. For example, "AB" with length 4 gives 'A','B',0,0, and "ABCDE" with length
        /// 3 gives 'A','B','C'. Each character is cast to a byte, keeping only its low 8 bits, so
        /// characters above 0xFF do not survive.
        /// </summary>
        public static byte[] GetByteArrayFromString(string str, int length)
        {
            byte[] array = new byte[length];
            char[] charArray = str.ToCharArray();
            for (int index = 0; index < length; index++)
            {
                if (index < charArray.Length)
                {
                    array[index] = (byte)charArray[index];
                }
                else
                {
                    array[index] = 0x00;
                }
            }
            return array;
        }

        /// <summary>
        /// Classifies operand text by rules applied in a fixed order. Empty gives Undefined and a
        /// leading '?' gives Unused. Digit or float text gives a constant. The indirection pattern
        /// is tested next, then '$' hex constants, then the case-insensitive first letter. Because
        /// the checks run in order, an operand matching the indirection pattern is never classified
        /// by its first letter. Null input throws on the Length check.
        /// </summary>
        public static EnumOperandTypes GetOperandType(this string operand)
        {
            if (operand.Length < 1)
            {
                return EnumOperandTypes.Undefined;
            }
            if (operand[0] == '?')
            {
                return EnumOperandTypes.Unused;
            }
            char firstChar = operand[0];
            // Numeric constants are recognized before any letter rule, so text accepted by
            // IsDigitString or IsFloatString is always Constant.
            if (IsDigitString(operand) || IsFloatString(operand))
            {
                return EnumOperandTypes.Constant;
            }
            if (allocationNumberPattern_IndirectionDevice.IsMatch(operand))
            {
                return EnumOperandTypes.IndirectionDevice;
            }
            // hexadecimal constant
            if (firstChar == '$')
            {
                if (IsHexString(operand.Substring(1)))
                {
                    return EnumOperandTypes.Constant;
                }
                else
                {
                    return EnumOperandTypes.Undefined;
                }
            }

            // The first character is upper-cased with the invariant culture, so "m10" and "M10"
            // both give InternalRelay.
            firstChar = firstChar.ToString().ToUpperInvariant()[0];
            switch (firstChar)
            {
                case 'I':
                case 'X':
                    return EnumOperandTypes.InputRelay;
                case 'Q':
                case 'Y':
                    return EnumOperandTypes.OutputRelay;
                case 'M':
                    return EnumOperandTypes.InternalRelay;
                case 'T':
                    return EnumOperandTypes.Timer;
                case 'C':
                    return EnumOperandTypes.Counter;
                case 'R':
                    return EnumOperandTypes.ShiftRegister;
                // A data register operand counts as a bit reference only when it is longer than
                // three characters and contains a '.'. For example, "D10.1" gives DataRegisterBit,
                // while "D10" and the three-character "D.1" give DataRegister.
                case 'D':
                    if (operand.Length > 3 && operand.IndexOf(".") != -1)
                    {
                        return EnumOperandTypes.DataRegisterBit;
                    }
                    else
                    {
                        return EnumOperandTypes.DataRegister;
                    }
                // Link registers use the same length-and-dot rule as data registers: "L100.2"
                // gives LinkRegisterBit.
                case 'L':
                    if (operand.Length > 3 && operand.IndexOf(".") != -1)
                    {
                        return EnumOperandTypes.LinkRegisterBit;
                    }
                    else
                    {
                        return EnumOperandTypes.LinkRegister;
                    }
                case 'E':
                    return EnumOperandTypes.Error;
                case 'W':
                    return EnumOperandTypes.CalendarClock;
                case 'F':
                case 'f':
                    return EnumOperandTypes.ForceInputStatus;
                case 'G':
                case 'g':
                    return EnumOperandTypes.ForceInputSetting;
                case 'U':
                case 'u':
                    return EnumOperandTypes.ForceOutputStatus;
                case 'J':
                case 'j':
                    return EnumOperandTypes.ForceOutputSetting;
                case 'B':
                    return EnumOperandTypes.BlockRelay;
                // 'A' operands split three ways on the text after the first letter. "AI0" (second
                // letter I, any case) gives AnalogInput. "A3", where the rest parses as an
                // integer, gives UmacroArgument. Anything else, including a lone "A", falls to
                // SpecialType.
                case 'A':
                    if (operand.Length > 1)
                    {
                        char char1 = operand[1];
                        char1 = char1.ToString().ToUpperInvariant()[0];
                        if (char1 == 'I')
                        {
                            return EnumOperandTypes.AnalogInput;
                        }
                        Int32 number;
                        // Int32.TryParse also accepts a sign and surrounding whitespace, so "A-1"
                        // is treated as a macro argument as well.
                        if (Int32.TryParse(operand.Substring(1), out number))
                        {
                            // macro argument
                            return EnumOperandTypes.UmacroArgument;
                        }
                    }
                    return EnumOperandTypes.SpecialType;
                case 'P':
                    return EnumOperandTypes.IndexRegister;
                case '@':
                    return EnumOperandTypes.TemporaryDevice;
                // Any first character not listed above, such as 'S' or 'Z', is classified as
                // SpecialType rather than Undefined.
                default:
                    return EnumOperandTypes.SpecialType;
            }
        }

        /// <summary>
        /// Maps a device prefix to an operand type through ordered substring tests, so check order
        /// decides the result. "AI" and "SM" must be tested before the bare 'I' and 'M' tests, and
        /// "TC"/"TP"/"CC"/"CP" before 'T' and 'C'. Because Contains is used, letters anywhere
        /// count: "IQ" gives InputRelay. Unmatched prefixes give Unused.
        /// </summary>
        public static EnumOperandTypes GetOperandTypeFromPrefix(string prefix)
        {
            // Upper-casing happens before the empty check, so "tc" matches "TC". A null prefix
            // throws here and never reaches the IsNullOrEmpty test, which therefore only returns
            // Invalid for an empty string.
            string prefix2 = prefix.ToUpperInvariant();
            if (string.IsNullOrEmpty(prefix2))
            {
                return EnumOperandTypes.Invalid;
            }
            if (prefix2.StartsWith("AI"))
            {
                return EnumOperandTypes.AnalogInput;
            }
            else if (prefix2.StartsWith("SM"))
            {
                return EnumOperandTypes.SpecialInternalRelay;
            }
            else if (prefix2.Contains("I"))
            {
                return EnumOperandTypes.InputRelay;
            }
            else if (prefix2.Contains("Q"))
            {
                return EnumOperandTypes.OutputRelay;
            }
            else if (prefix2.Contains("M"))
            {
                return EnumOperandTypes.InternalRelay;
            }
            else if (prefix2.Contains("TC"))
            {
                return EnumOperandTypes.TimerCurrent;
            }
            else if (prefix2.Contains("TP"))
            {
                return EnumOperandTypes.TimerPreset;
            }
            else if (prefix2.Contains("T"))
            {
                return EnumOperandTypes.Timer;
            }
            else if (prefix2.Contains("CC"))
            {
                return EnumOperandTypes.CounterCurrent;
            }
            else if (prefix2.Contains("CP"))
            {
                return EnumOperandTypes.CounterPreset;
            }
            else if (prefix2.Contains("C"))
            {
                return EnumOperandTypes.Counter;
            }
            else if (prefix2.Contains("R"))
            {
                return EnumOperandTypes.ShiftRegister;
            }
            else if (prefix2.Contains("D"))
            {
                return EnumOperandTypes.DataRegister;
            }
            else if (prefix2.Contains("L"))
            {
                return EnumOperandTypes.LinkRegister;
            }
            else if (prefix2.Contains("H"))
            {
                return EnumOperandTypes.HighSpeed10MsecTimer;
            }
            else if (prefix2.Contains("F"))
            {
                return EnumOperandTypes.DigitalSwitch;
            }
            else if (prefix2.Contains("@"))
            {
                return EnumOperandTypes.TemporaryDevice;
            }
            else if (prefix2.Contains("B"))
            {
                return EnumOperandTypes.BlockRelay;
            }
            else
            {
                return EnumOperandTypes.Unused;
            }
        }

        /// <summary>
        /// Matches the parenthesized type suffix exactly and case-sensitively: "(W)" gives Word,
        /// while "(w)", "W" or "(W) " give NoDataType.
        /// </summary>
        public static EnumDataTypes GetDataTypeSymbol(string dataType)
        {
            switch (dataType)
            {
                case ("(W)"):
                    {
                        return EnumDataTypes.Word;
                    }
                case ("(I)"):
                    {
                        return EnumDataTypes.Integer;
                    }
                case ("(D)"):
                    {
                        return EnumDataTypes.Double;
                    }
                case ("(L)"):
                    {
                        return EnumDataTypes.Long;
                    }
                case ("(F)"):
                    {
                        return EnumDataTypes.Float;
                    }
                case ("(S)"):
                    {
                        return EnumDataTypes.String;
                    }
                default:
                    {
                        return EnumDataTypes.NoDataType;
                    }
            }
        }

        /// <summary>
        /// Turns a monitor data type code into its localized display name from the XML resources.
        /// The numeric monitor types use the MONITOR_DATATYPE_ keys and the string encodings use
        /// the MONITOR_TYPE_ keys. A code matching no case leaves the result null, so callers must
        /// handle null.
        /// </summary>
        public static string GetMonitorDataTypeString(int monitorDataType)
        {
            string monitorDatatypeString = null;
            XMLResourceManager ResourceManager = XMLResourceManager.Default;

            switch ((EnumMonitorDataType)monitorDataType)
            {
                case EnumMonitorDataType.ASCD:
                    monitorDatatypeString = ResourceManager.GetMLString("MONITOR_DATATYPE_ASCD");
                    break;
                case EnumMonitorDataType.ASCW:
                    monitorDatatypeString = ResourceManager.GetMLString("MONITOR_DATATYPE_ASCW");
                    break;
                case EnumMonitorDataType.BINW:
                    monitorDatatypeString = ResourceManager.GetMLString("MONITOR_DATATYPE_BINW");
                    break;
                case EnumMonitorDataType.DECD:
                    monitorDatatypeString = ResourceManager.GetMLString("MONITOR_DATATYPE_DECD");
                    break;
                case EnumMonitorDataType.DECF:
                    monitorDatatypeString = ResourceManager.GetMLString("MONITOR_DATATYPE_DECF");
                    break;
                case EnumMonitorDataType.DECI:
                    monitorDatatypeString = ResourceManager.GetMLString("MONITOR_DATATYPE_DECI");
                    break;
                case EnumMonitorDataType.DECL:
                    monitorDatatypeString = ResourceManager.GetMLString("MONITOR_DATATYPE_DECL");
                    break;
                case EnumMonitorDataType.DECW:
                    monitorDatatypeString = ResourceManager.GetMLString("MONITOR_DATATYPE_DECW");
                    break;
                case EnumMonitorDataType.HEXD:
                    monitorDatatypeString = ResourceManager.GetMLString("MONITOR_DATATYPE_HEXD");
                    break;
                case EnumMonitorDataType.HEXW:
                    monitorDatatypeString = ResourceManager.GetMLString("MONITOR_DATATYPE_HEXW");
                    break;
                case EnumMonitorDataType.BIN1:
                    monitorDatatypeString = ResourceManager.GetMLString("MONITOR_DATATYPE_BIN1");
                    break;
                case EnumMonitorDataType.STRING_ASCII:
                    monitorDatatypeString = ResourceManager.GetMLString("MONITOR_TYPE_ASCII");
                    break;
                case EnumMonitorDataType.STRING_UTF8:
                    monitorDatatypeString = ResourceManager.GetMLString("MONITOR_TYPE_UTF8");
                    break;
                case EnumMonitorDataType.STRING_SJIS:
                    monitorDatatypeString = ResourceManager.GetMLString("MONITOR_TYPE_SJIS");
                    break;
                case EnumMonitorDataType.STRING_ISO2022:
                    monitorDatatypeString = ResourceManager.GetMLString("MONITOR_TYPE_ISO2022");
                    break;
                case EnumMonitorDataType.STRING_GB2312:
                    monitorDatatypeString = ResourceManager.GetMLString("MONITOR_TYPE_GB2312");
                    break;
                case EnumMonitorDataType.STRING_ISO8859_1:
                    monitorDatatypeString = ResourceManager.GetMLString("MONITOR_TYPE_ISO8859");
                    break;


            }

            return monitorDatatypeString;
        }

        /// <summary>
        /// Case-sensitive, exact-match parse of a logging data type keyword. Both the empty string
        /// and any unknown text, such as "decw" or "BIN1", give EmptyField. A null argument throws
        /// on the first Equals call.
        /// </summary>
        public static EnumOperandSettingDataType GetLoggingDataType(string dataType)
        {
            if (!(dataType.Equals(string.Empty)))
            {
                if (dataType.Equals("DECW"))
                {
                    return EnumOperandSettingDataType.DECW;
                }
                else if (dataType.Equals("DECI"))
                {
                    return EnumOperandSettingDataType.DECI;
                }
                else if (dataType.Equals("DECD"))
                {
                    return EnumOperandSettingDataType.DECD;
                }
                else if (dataType.Equals("DECL"))
                {
                    return EnumOperandSettingDataType.DECL;
                }
                else if (dataType.Equals("DECF"))
                {
                    return EnumOperandSettingDataType.DECF;
                }
                else if (dataType.Equals("HEXW"))
                {
                    return EnumOperandSettingDataType.HEXW;
                }
                else if (dataType.Equals("HEXD"))
                {
                    return EnumOperandSettingDataType.HEXD;
                }
                else if (dataType.Equals("BINB"))
                {
                    return EnumOperandSettingDataType.BINB;
                }
                else if (dataType.Equals("STRING"))
                {
                    return EnumOperandSettingDataType.STRING;
                }
            }
            return EnumOperandSettingDataType.EmptyField;
        }

        /// <summary>
        /// Reverse-maps a localized display name to a Constants.MonitorTypes code by comparing it
        /// with each resource string in turn; the first match wins. Only the numeric types are
        /// covered, so string-encoding names and unknown text give 0.
        /// </summary>
        public static int GetMonitorTypesFromString(string monitorTypeString)
        {
            XMLResourceManager ResourceManager = XMLResourceManager.Default;
            if (monitorTypeString.Equals(ResourceManager.GetMLString("MONITOR_DATATYPE_DECD")))
            {
                return Constants.MonitorTypes.USDec4Byte;
            }
            if (monitorTypeString.Equals(ResourceManager.GetMLString("MONITOR_DATATYPE_DECF")))
            {
                return Constants.MonitorTypes.Float4Byte;
            }
            if (monitorTypeString.Equals(ResourceManager.GetMLString("MONITOR_DATATYPE_DECI")))
            {
                return Constants.MonitorTypes.SNDec2Byte;
            }
            if (monitorTypeString.Equals(ResourceManager.GetMLString("MONITOR_DATATYPE_DECL")))
            {
                return Constants.MonitorTypes.SNDec4Byte;
            }
            if (monitorTypeString.Equals(ResourceManager.GetMLString("MONITOR_DATATYPE_DECW")))
            {
                return Constants.MonitorTypes.USDec2Byte;
            }
            if (monitorTypeString.Equals(ResourceManager.GetMLString("MONITOR_DATATYPE_HEXD")))
            {
                return Constants.MonitorTypes.USHex4Byte;
            }
            if (monitorTypeString.Equals(ResourceManager.GetMLString("MONITOR_DATATYPE_HEXW")))
            {
                return Constants.MonitorTypes.USHex2Byte;
            }
            if (monitorTypeString.Equals(ResourceManager.GetMLString("MONITOR_DATATYPE_BIN1")))
            {
                return Constants.MonitorTypes.Bit;
            }
            if (monitorTypeString.Equals(ResourceManager.GetMLString("MONITOR_DATATYPE_ASCD")))
            {
                return Constants.MonitorTypes.ASCIIDoubleWord4Byte;
            }
            if (monitorTypeString.Equals(ResourceManager.GetMLString("MONITOR_DATATYPE_ASCW")))
            {
                return Constants.MonitorTypes.ASCIIWord2Byte;
            }
            if (monitorTypeString.Equals(ResourceManager.GetMLString("MONITOR_DATATYPE_BINW")))
            {
                return Constants.MonitorTypes.USBin2Byte;
            }
            return 0;
        }

        /// <summary>
        /// Reverse of GetMonitorDataTypeString: compares the display name with each localized
        /// resource string and returns the matching EnumMonitorDataType as an int. Only exact,
        /// case-sensitive matches count, and anything unmatched returns 0. Passing this method's
        /// result to GetMonitorDataTypeString gives back the same text while the language resources
        /// stay unchanged.
        /// </summary>
        public static int GetMonitorDataTypeFromString(string monitorDataTypeString)
        {
            XMLResourceManager ResourceManager = XMLResourceManager.Default;

            if (monitorDataTypeString.Equals(ResourceManager.GetMLString("MONITOR_DATATYPE_ASCD")))
            {
                return (int)EnumMonitorDataType.ASCD;
            }
            if (monitorDataTypeString.Equals(ResourceManager.GetMLString("MONITOR_DATATYPE_ASCW")))
            {
                return (int)EnumMonitorDataType.ASCW;
            }
            if (monitorDataTypeString.Equals(ResourceManager.GetMLString("MONITOR_DATATYPE_BINW")))
            {
                return (int)EnumMonitorDataType.BINW;
            }
            if (monitorDataTypeString.Equals(ResourceManager.GetMLString("MONITOR_DATATYPE_DECD")))
            {
                return (int)EnumMonitorDataType.DECD;
            }
            if (monitorDataTypeString.Equals(ResourceManager.GetMLString("MONITOR_DATATYPE_DECF")))
            {
                return (int)EnumMonitorDataType.DECF;
            }
            if (monitorDataTypeString.Equals(ResourceManager.GetMLString("MONITOR_DATATYPE_DECI")))
            {
                return (int)EnumMonitorDataType.DECI;
            }
            if (monitorDataTypeString.Equals(ResourceManager.GetMLString("MONITOR_DATATYPE_DECL")))
            {
                return (int)EnumMonitorDataType.DECL;
            }
            if (monitorDataTypeString.Equals(ResourceManager.GetMLString("MONITOR_DATATYPE_DECW")))
            {
                return (int)EnumMonitorDataType.DECW;
            }
            if (monitorDataTypeString.Equals(ResourceManager.GetMLString("MONITOR_DATATYPE_HEXD")))
            {
                return (int)EnumMonitorDataType.HEXD;
            }
            if (monitorDataTypeString.Equals(ResourceManager.GetMLString("MONITOR_DATATYPE_HEXW")))
            {
                return (int)EnumMonitorDataType.HEXW;
            }
            if (monitorDataTypeString.Equals(ResourceManager.GetMLString("MONITOR_DATATYPE_BIN1")))
            {
                return (int)EnumMonitorDataType.BIN1;
            }
            if (monitorDataTypeString.Equals(ResourceManager.GetMLString("MONITOR_TYPE_ASCII")))
            {
                return (int)EnumMonitorDataType.STRING_ASCII;
            }
            if (monitorDataTypeString.Equals(ResourceManager.GetMLString("MONITOR_TYPE_UTF8")))
            {
                return (int)EnumMonitorDataType.STRING_UTF8;
            }
            if (monitorDataTypeString.Equals(ResourceManager.GetMLString("MONITOR_TYPE_SJIS")))
            {
                return (int)EnumMonitorDataType.STRING_SJIS;
            }
            if (monitorDataTypeString.Equals(ResourceManager.GetMLString("MONITOR_TYPE_ISO2022")))
            {
                return (int)EnumMonitorDataType.STRING_ISO2022;
            }
            if (monitorDataTypeString.Equals(ResourceManager.GetMLString("MONITOR_TYPE_GB2312")))
            {
                return (int)EnumMonitorDataType.STRING_GB2312;
            }
            if (monitorDataTypeString.Equals(ResourceManager.GetMLString("MONITOR_TYPE_ISO8859")))
            {
                return (int)EnumMonitorDataType.STRING_ISO8859_1;
            }
            return 0;
        }

        /// <summary>
        /// Groups the byte codes into a monitor data type. Listed codes map to DECW, DECI, DECD,
        /// DECL, DECF or BIN1. Every unlisted code, for example 0x02 or 0xFF, falls through to the
        /// default and also gives DECW, so this method never fails.
        /// </summary>
        public static int GetMonitorDataTypeFromMonitorType(byte monitorType)
        {
            switch (monitorType)
            {
                case 0x03:
                case 0x04:
                case 0x05:
                case 0x06:
                case 0x0E:
                case 0x17:
                case 0x1B:
                    {
                        return (int)EnumMonitorDataType.DECW;
                    }
                case 0x0F:
                case 0x12:
                case 0x18:
                case 0x1C:
                    {
                        return (int)EnumMonitorDataType.DECI;
                    }
                case 0x0B:
                case 0x10:
                case 0x13:
                case 0x15:
                case 0x16:
                case 0x19:
                case 0x1D:
                    {
                        return (int)EnumMonitorDataType.DECD;
                    }
                case 0x11:
                case 0x1A:
                case 0x1E:
                    {
                        return (int)EnumMonitorDataType.DECL;
                    }
                case 0x14:
                    {
                        return (int)EnumMonitorDataType.DECF;
                    }
                case 0x01:
                    {
                        return (int)EnumMonitorDataType.BIN1;
                    }
                default:
                    {
                        return (int)EnumMonitorDataType.DECW;
                    }
            }
        }

        /// <summary>
        /// Lookup table from a cursor ID to a coil type ID. Most entries are fixed pairs, and 1600
        /// and 1500 map to themselves. Several entries depend on runtime state: PLCType,
        /// IsFC5A/IsFC6A, or capability checks on PLCTypeDependentFunctionality.Instance, all read
        /// at call time. Any ID not listed returns 1000.
        /// </summary>
        public static int GetCoilTypeFromCursorID(int cursorID)
        {
            switch (cursorID)
            {
                case 1001:
                    return 1016;
                case 1005:
                    return 1001;
                case 1006:
                    return 1002;
                case 1007:
                    return 1003;
                case 1008:
                    return 1004;
                case 1009:
                    return 1007;
                case 1010:
                    return 1008;
                case 1027:
                    return 1012;
                case 1028:
                    return 1013;
                case 1030:
                    return 1006;
                case 1029:
                    return 1005;
                case 1031:
                    return 1009;
                case 1032:
                    return 1010;
                case 1033:
                    return 1014;
                case 1169:
                    return 1052;
                case 1170:
                    return 1053;
                case 1411:
                    return 1382;
                case 1014:
                    return 1019;
                case 1278:
                    return 1320;
                case 1279:
                    return 1321;
                case 1280:
                    return 1322;
                case 1281:
                    return 1323;
                case 1013:
                    return 1022;
                case 1015:
                    return 1020;
                case 1016:
                    return 1021;
                case 1017:
                    return 1023;
                case 1018:
                    return 1033;
                case 1019:
                    return 1034;
                case 1282:
                    return 1324;
                case 1283:
                    return 1325;
                case 1284:
                    return 1326;
                case 1020:
                    return 1026;
                case 1021:
                    return 1027;
                case 1024:
                    return 1094;
                case 1025:
                    return 1095;
                case 1022:
                    return 1092;
                case 1023:
                    return 1093;
                case 1011:
                    return 1024;
                case 1012:
                    return 1025;
                case 1209:
                    return 1111;
                case 1210:
                    return 1112;
                case 1216:
                    return 1118;
                case 1215:
                    return 1117;
                case 1174:
                    return 1097;
                case 1231:
                    return 1132;
                case 1228:
                    return 1129;
                case 1229:
                    return 1130;
                case 1173:
                    return 1096;
                case 1171:
                    return 1054;
                case 1175:
                    return 1098;
                case 1176:
                    // The same cursor ID resolves differently by controller: 1176 gives 1099 only
                    // when PLCType is OpenNet, and 1273 for every other type.
                    if (PLCType == EnumPLCTypes.OpenNet)
                    {
                        return 1099;
                    }
                    return 1273;
                case 1177:
                    if (PLCType == EnumPLCTypes.OpenNet)
                    {
                        return 1100;
                    }
                    return 1274;
                case 1240:
                    return 1137;
                case 1172:
                    return 1055;
                case 1219:
                    return 1101;
                case 1267:
                    return 1050;
                case 1186:
                    return 1062;
                case 1187:
                    return 1063;
                case 1188:
                    return 1064;
                case 1189:
                    return 1065;
                case 1178:
                    // For this group of cursor IDs (1178 to 1183), a controller that supports
                    // repeat mode for compare instructions gets the 1334 to 1339 coil types. Other
                    // controllers get 1056 to 1061.
                    if (PLCTypeDependentFunctionality.Instance.SupportsRepeatModeForCMPInstructions())
                    {
                        return 1334;
                    }
                    return 1056;
                case 1179:
                    if (PLCTypeDependentFunctionality.Instance.SupportsRepeatModeForCMPInstructions())
                    {
                        return 1335;
                    }
                    return 1057;
                case 1180:
                    if (PLCTypeDependentFunctionality.Instance.SupportsRepeatModeForCMPInstructions())
                    {
                        return 1336;
                    }
                    return 1058;
                case 1181:
                    if (PLCTypeDependentFunctionality.Instance.SupportsRepeatModeForCMPInstructions())
                    {
                        return 1337;
                    }
                    return 1059;
                case 1182:
                    if (PLCTypeDependentFunctionality.Instance.SupportsRepeatModeForCMPInstructions())
                    {
                        return 1338;
                    }
                    return 1060;
                case 1183:
                    if (PLCTypeDependentFunctionality.Instance.SupportsRepeatModeForCMPInstructions())
                    {
                        return 1339;
                    }
                    return 1061;
                case 1185:
                    return 1102;
                case 1201:
                    // Cursor IDs 1201 and 1202 switch to 1312 and 1313 when the controller
                    // supports the extra bits operand for shift instructions; otherwise they give
                    // 1069 and 1070.
                    if (PLCTypeDependentFunctionality.Instance.SupportsS2_NB_BitsOperandForSFTandSFTR())
                    {
                        return 1312;
                    }
                    return 1069;
                case 1202:
                    if (PLCTypeDependentFunctionality.Instance.SupportsS2_NB_BitsOperandForSFTandSFTR())
                    {
                        return 1313;
                    }
                    return 1070;
                case 1203:
                    return 1071;
                case 1204:
                    return 1072;
                case 1205:
                    return 1108;
                case 1206:
                    return 1109;
                case 1207:
                    // The coil type depends on which dialog style the controller uses for this
                    // instruction: the FC4A style gives 1286, and any other style gives 1110.
                    if (PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForBCDLSInstruction() == EnumBCDLSDialogBoxStyleTypes.FC4AStyle)
                    {
                        return 1286;
                    }
                    return 1110;
                case 1212:
                    return 1114;
                case 1211:
                    return 1113;
                case 1213:
                    return 1115;
                case 1214:
                    return 1116;
                case 1195:
                    return 1066;
                case 1196:
                    return 1067;
                case 1197:
                    return 1068;
                case 1192:
                    return 1105;
                case 1224:
                    return 1090;
                case 1225:
                    return 1091;
                case 1232:
                    return 1133;
                case 1157:
                    return 1051;
                case 1256:
                    return 1299;
                case 1257:
                    return 1300;
                case 1258:
                    return 1301;
                case 1259:
                    return 1302;
                case 1260:
                    return 1303;
                case 1261:
                    return 1304;
                case 1254:
                    return 1297;
                case 1255:
                    return 1298;
                case 1263:
                    return 1307;
                case 1264:
                    return 1306;
                case 1262:
                    return 1305;
                case 1265:
                    return 1308;
                case 1193:
                    // Like 1176 and 1177, this entry checks PLCType directly: OpenNet gives 1106,
                    // and any other controller gives 1348.
                    if (PLCType == EnumPLCTypes.OpenNet)
                    {
                        return 1106;
                    }
                    return 1348;
                case 1226:
                    return 1078;
                case 1230:
                    return 1131;
                case 1227:
                    return 1079;
                case 1194:
                    return 1121;
                case 1268:
                    return 1261;
                case 1239:
                    // FC5A and FC6A controllers share one coil type (1310) for this cursor ID; all
                    // other controller types get 1260.
                    if (IsFC5A(PLCType) || IsFC6A(PLCType))
                    {
                        return 1310;
                    }
                    return 1260;
                case 1237:
                    return 1135;
                case 1238:
                    return 1136;
                case 1236:
                    return 1134;
                case 1241:
                    return 1268;
                case 1242:
                    return 1269;
                case 1243:
                    return 1270;
                // Identity mapping: this cursor ID is returned unchanged as its own coil type, as
                // is 1500 further down.
                case 1600:
                    return 1600;
                case 1199:
                    return 1277;
                case 1200:
                    return 1278;
                case 1217:
                    return 1275;
                case 1218:
                    return 1276;
                case 1253:
                    return 1296;
                case 1247:
                    return 1281;
                case 1245:
                    return 1279;
                case 1246:
                    return 1280;
                case 1248:
                    return 1282;
                case 1223:
                    return 1119;
                case 1221:
                    return 1120;
                case 1222:
                    return 1267;
                case 1190:
                    return 1103;
                case 1191:
                    return 1104;
                case 1198:
                    return 1107;
                case 1234:
                    return 1283;
                case 1235:
                    return 1284;
                case 1270:
                    return 1292;
                case 1269:
                    return 1291;
                case 1271:
                    return 1293;
                case 1272:
                    return 1294;
                case 1244:
                    return 1287;
                case 1208:
                    return 1272;
                case 1233:
                    return 1271;
                case 1275:
                    return 1314;
                case 1250:
                    return 1309;
                case 1274:
                    return 1290;
                case 1273:
                    return 1295;
                case 1251:
                    return 1288;
                case 1252:
                    return 1289;
                case 1249:
                    return 1285;
                case 1276:
                    return 1315;
                case 1285:
                    return 1327;
                case 1286:
                    return 1328;
                case 1287:
                    return 1329;
                case 1288:
                    return 1330;
                case 1289:
                    return 1331;
                case 1290:
                    return 1332;
                case 1123:
                    return 1340;
                case 1124:
                    return 1341;
                case 1125:
                    return 1342;
                case 1277:
                    return 1319;
                case 1097:
                    return 1333;
                case 1294:
                    return 1347;
                case 1120:
                    return 1344;
                case 1292:
                    return 1345;
                case 1293:
                    return 1346;
                case 1291:
                    return 1343;
                case 1296:
                    return 1349;
                case 1295:
                    return 1350;
                case 1297:
                    return 1351;
                case 1298:
                    return 1352;
                case 1299:
                    return 1355;
                case 1300:
                    return 1356;
                case 1302:
                    return 1359;
                case 1301:
                    return 1358;
                case 1303:
                    return 1360;
                case 1304:
                    return 1361;
                case 1306:
                    return 1363;
                case 1305:
                    return 1362;
                case 1307:
                    return 1366;
                case 1403:
                    return 1459;
                case 1404:
                    return 1368;
                case 1405:
                    return 1369;
                case 1406:
                    return 1370;
                case 1407:
                    return 1371;
                case 1408:
                    return 1372;
                case 1409:
                    return 1375;
                case 1410:
                    return 1378;
                case 1500:
                    return 1500;
                // 1000 is the fallback for every unlisted cursor ID, so callers cannot tell an
                // unknown ID from one that maps to 1000.
                default:
                    return 1000;
            }
        }

        #endregion
    }
}
