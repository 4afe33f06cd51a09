using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.Globals.Functions
{
    /// <summary>
    /// Operand parsing and formatting, number conversions, the current-PLC state the PLCType
    /// setter fills in, and the small feature queries used across the program.
    /// </summary>
    public static partial class GlobalFunctions
    {
        #region CURRENT PLC STATE

        private static EnumPLCTypes enumPLCTypes = EnumPLCTypes.Undefined;
        private static EnumPLCTypes connectedPLC = EnumPLCTypes.Undefined;
        private static string currentPLC = string.Empty;
        private static string plcInstructionSetFileName = string.Empty;
        private static string plcInstructionSetFileNameOfLadder = string.Empty;
        private static string plcInstructionInfoFileName = string.Empty;
        private static string plcTagRangeFileName = string.Empty;
        private static string plcInstructionTangRangeFileName = string.Empty;
        private static string fbdPlcTagRangeFileName = string.Empty;
        private static UpdateProjectWindowOperandData refreshOperandDataFromProjectWindow;
        private static UpdateCommunicationSettings refreshCommunicationSettings;
        private static RefreshScreen refreshLadderScreen;
        private static ActionType actionType;
        private static int SelectedScriptID;
        private static int SelectedTextID;
        private static int SelectedGroupID;

        /// <summary>
        /// Appended to a text cut to fit its space.
        /// </summary>
        private const string OMIT_SYMBOL = "...";

        /// <summary>
        /// Room kept for OMIT_SYMBOL when a text is cut; also the shift of the revision nibble
        /// (bits 12 to 15) of a system version word.
        /// </summary>
        private const int OMIT_SYMBOL_WIDTH = 12;

        /// <summary>
        /// Key of the encryption of stored passwords.
        /// </summary>
        private static readonly byte[] passwordKey = new SHA256Managed().ComputeHash(Encoding.UTF8.GetBytes("WindLDR.Globals.PasswordKey"));

        #endregion

        #region PROPERTIES

        /// <summary>
        /// WINDLDR.ini of the application folder, opened on first use.
        /// </summary>
        public static INIFile WindLDRIni
        {
            get
            {
                if (windLDRIni == null)
                {
                    windLDRIni = new INIFile(Path.Combine(Application.StartupPath, Constant.WindLDRIniFileName));
                }
                return windLDRIni;
            }
            set { windLDRIni = value; }
        }

        /// <summary>
        /// The application information file (CurrentWindLDRAppliInfoFileName) of the application
        /// folder, opened on first use.
        /// </summary>
        public static INIFile WindLDRApplicationIni
        {
            get
            {
                if (windLDRApplicationIni == null)
                {
                    windLDRApplicationIni = new INIFile(Path.Combine(Application.StartupPath, CurrentWindLDRAppliInfoFileName));
                }
                return windLDRApplicationIni;
            }
            set { windLDRApplicationIni = value; }
        }

        public static ENUM_WEBPAGE_TARGET_DRIVE WebPagesTargetDrive
        {
            get { return webPagesTargetDrive; }
            set { webPagesTargetDrive = value; }
        }

        /// <summary>
        /// Description attribute of the entry assembly (empty when it has none).
        /// </summary>
        public static string GetAssemblyDescription
        {
            get
            {
                if (string.IsNullOrEmpty(getAssemblyDescription))
                {
                    Assembly assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
                    object[] attributes = assembly.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                    getAssemblyDescription = attributes.Length == 0 ? string.Empty : ((AssemblyDescriptionAttribute)attributes[0]).Description;
                }
                return getAssemblyDescription;
            }
        }

        #endregion

        #region ALLOCATION NUMBERS

        /// <summary>
        /// The number of an operand: the digits after its prefix ("D0010.05" gives 10, "TC12"
        /// gives 12, the base of "D10:P0" gives 10); a plain number gives itself. -1 when there is
        /// no number. A signed plain number gives itself ("-3" gives -3), a hex constant its value ("$00FF" gives 255).
        /// </summary>
        public static int GetAllocationNumberValue(this string allocationNumber)
        {
            if (string.IsNullOrEmpty(allocationNumber))
            {
                return -1;
            }
            string text = allocationNumber.Trim();
            int value;
            if (IsWindLDRHexString(text))
            {
                return HexToInt(text.Substring(1));
            }
            if (int.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }
            int start = 0;
            while (start < text.Length && !char.IsDigit(text[start]))
            {
                if (text[start] == '.' || text[start] == ':' || text[start] == '-')
                {
                    return -1;
                }
                start++;
            }
            int end = start;
            while (end < text.Length && char.IsDigit(text[end]))
            {
                end++;
            }
            if (end == start || !int.TryParse(text.Substring(start, end - start), NumberStyles.None, CultureInfo.InvariantCulture, out value))
            {
                return -1;
            }
            return value;
        }

        /// <summary>
        /// Writes a device address in its standard form: upper case, the number with at least
        /// four digits and a bit number with two ("d10.5" gives "D0010.05", "m17" gives "M0017");
        /// an indirection device has both parts formatted ("D10:P1" gives "D0010:P0001"). "0" when
        /// the text is no device address.
        /// </summary>
        public static string ConvertStringIntoAllocationNumberFormat(this string allocationNumber)
        {
            if (string.IsNullOrEmpty(allocationNumber))
            {
                return "0";
            }
            string text = allocationNumber.Trim();
            string body, index;
            if (GetAllocationNumberSplitIndirectionDevice(text, out body, out index))
            {
                string formattedBody = ConvertStringIntoAllocationNumberFormat(body);
                string formattedIndex = ConvertStringIntoAllocationNumberFormat(index);
                return (formattedBody == "0" || formattedIndex == "0") ? "0" : GetAllocationNumberJoinIndirectionDevice(formattedBody, formattedIndex);
            }
            System.Text.RegularExpressions.Match match = allocationNumberPattern_UMACRO.Match(text);
            if (!match.Success)
            {
                return "0";
            }
            string prefix = match.Groups["OperandPrefix"].Value.ToUpperInvariant();
            long number;
            if (!long.TryParse(match.Groups["DeviceAddress"].Value, NumberStyles.None, CultureInfo.InvariantCulture, out number))
            {
                return "0";
            }
            string result = prefix + number.ToString("D4", CultureInfo.InvariantCulture);
            if (match.Groups["BitNumber"].Success)
            {
                int bit = int.Parse(match.Groups["BitNumber"].Value.Substring(1), CultureInfo.InvariantCulture);
                result += "." + bit.ToString("D2", CultureInfo.InvariantCulture);
            }
            return result;
        }

        /// <summary>
        /// True when the text is a device address (a known prefix, a number, and for data
        /// registers a bit number 0 to 15), with relays in octal digits where the device needs it.
        /// </summary>
        public static bool IsValidAllocationNumber(string allocationNumber)
        {
            if (string.IsNullOrEmpty(allocationNumber))
            {
                return false;
            }
            string text = allocationNumber.Trim();
            // A model with user macros also has their arguments (A), index registers (P) and local devices (@).
            if (!(IsEnableUserDefinedMacro(PLCType) ? allocationNumberPattern_UMACRO : allocationNumberPattern).IsMatch(text))
            {
                return false;
            }
            EnumOperandTypes operandType = GetOperandType(text);
            if (text.Contains(".") && operandType != EnumOperandTypes.DataRegister && operandType != EnumOperandTypes.DataRegisterBit
                && operandType != EnumOperandTypes.LinkRegister && operandType != EnumOperandTypes.LinkRegisterBit)
            {
                return false;
            }
            return !ShouldBeInTalviniaOctalFormat(operandType) || IsInTalviniaOctalFormat(text);
        }

        /// <summary>
        /// True when the text is an indirection device "device:Pn".
        /// </summary>
        public static bool IsValidIndirectionAllocationNumber(string allocationNumber)
        {
            return !string.IsNullOrEmpty(allocationNumber) && allocationNumberPattern_IndirectionDevice.IsMatch(allocationNumber.Trim());
        }

        /// <summary>
        /// Splits an indirection device "D10:P0" into the device "D10" and its index register
        /// "P0". False (both parts empty) when the text is no indirection device.
        /// </summary>
        public static bool GetAllocationNumberSplitIndirectionDevice(string allocationNumber, out string deviceData, out string indexRegister)
        {
            deviceData = string.Empty;
            indexRegister = string.Empty;
            if (string.IsNullOrEmpty(allocationNumber))
            {
                return false;
            }
            System.Text.RegularExpressions.Match match = allocationNumberPattern_IndirectionDevice.Match(allocationNumber.Trim());
            if (!match.Success)
            {
                return false;
            }
            deviceData = match.Groups["DeviceData"].Value;
            indexRegister = match.Groups["IndexRegister"].Value;
            return true;
        }

        /// <summary>
        /// Joins a device and its index register into an indirection device "device:Pn".
        /// </summary>
        public static string GetAllocationNumberJoinIndirectionDevice(string deviceData, string indexRegister)
        {
            return deviceData + ":" + indexRegister;
        }

        /// <summary>
        /// A data register written with its type "D10(W)"; the same register with a number of
        /// words before it "2D10(W)" is a data block.
        /// </summary>
        public static bool IsValidataRegisterWithTypePattern(string allocationNumber)
        {
            return !string.IsNullOrEmpty(allocationNumber) && dataRegisterWithTypePattern.IsMatch(allocationNumber.Trim());
        }

        public static bool IsvalidDataBlock(string text)
        {
            return !string.IsNullOrEmpty(text) && dataBlockPattern.IsMatch(text.Trim());
        }

        public static bool IsValidServerConnectionString(string connection)
        {
            return !string.IsNullOrEmpty(connection) && serverConnectionPattern.IsMatch(connection);
        }

        public static bool IsValidClientConnectionString(string connection)
        {
            return !string.IsNullOrEmpty(connection) && clientConnectionPattern.IsMatch(connection);
        }

        /// <summary>
        /// True when the operand starts with a device prefix the language in use writes
        /// (X/Y for Japanese, I/Q otherwise; user macros also take A, P and @).
        /// </summary>
        public static bool IsTypeCharacterValid(string operand)
        {
            if (string.IsNullOrEmpty(operand))
            {
                return false;
            }
            string prefix = GetOperandPrefix(operand.Trim().ToUpperInvariant());
            if (prefix.Length == 0)
            {
                return false;
            }
            System.Text.RegularExpressions.Regex prefixPattern = IsJapaneseAllocationNumberStyle() ? japaneseOperandPrefix : englishOperandPrefix;
            System.Text.RegularExpressions.Match match = prefixPattern.Match(prefix);
            return (match.Success && match.Value == prefix) || OperandPrefix_UMACRO.Match(prefix).Value == prefix;
        }

        /// <summary>
        /// Japanese writes inputs and outputs as X and Y, the other languages as I and Q.
        /// </summary>
        private static bool IsJapaneseAllocationNumberStyle()
        {
            return XMLResourceManager.Default.GetMLString("IDS_INPUT_PREFIX", "I") == "X";
        }

        private static string GetOperandPrefix(string operand)
        {
            int length = 0;
            while (length < operand.Length && char.IsLetter(operand[length]))
            {
                length++;
            }
            return operand.Substring(0, length);
        }

        /// <summary>
        /// The address in the spelling of the language in use: inputs and outputs become X and Y
        /// for Japanese, I and Q otherwise.
        /// </summary>
        public static string ConvertToLanguageSpecificAllocationNumber(string allocationNumber)
        {
            if (string.IsNullOrEmpty(allocationNumber))
            {
                return allocationNumber;
            }
            bool japanese = IsJapaneseAllocationNumberStyle();
            char first = char.ToUpperInvariant(allocationNumber[0]);
            if (allocationNumber.Length > 1 && char.IsDigit(allocationNumber[1]))
            {
                if (japanese && first == 'I') return "X" + allocationNumber.Substring(1);
                if (japanese && first == 'Q') return "Y" + allocationNumber.Substring(1);
                if (!japanese && first == 'X') return "I" + allocationNumber.Substring(1);
                if (!japanese && first == 'Y') return "Q" + allocationNumber.Substring(1);
            }
            return allocationNumber;
        }

        /// <summary>
        /// The address in the stored spelling, whatever the language: X and Y become I and Q.
        /// </summary>
        public static string ConvertToLanguageInvariantAllocationNumber(string allocationNumber)
        {
            if (string.IsNullOrEmpty(allocationNumber) || allocationNumber.Length < 2 || !char.IsDigit(allocationNumber[1]))
            {
                return allocationNumber;
            }
            char first = char.ToUpperInvariant(allocationNumber[0]);
            if (first == 'X') return "I" + allocationNumber.Substring(1);
            if (first == 'Y') return "Q" + allocationNumber.Substring(1);
            return allocationNumber;
        }

        /// <summary>
        /// A hexadecimal constant written "$1F" as the allocation number shown; with
        /// isFloat the text stays a float constant.
        /// </summary>
        public static string GetHexaAllocationNumber(string allocationNumber, bool isFloat)
        {
            if (string.IsNullOrEmpty(allocationNumber) || !IsWindLDRHexString(allocationNumber) || isFloat)
            {
                return allocationNumber;
            }
            return "$" + allocationNumber.Substring(1).ToUpperInvariant();
        }

        /// <summary>
        /// Moves a bit address (word number and bit 0 to 15) on by a number of bits; relays count
        /// their words in octal.
        /// </summary>
        public static void IncrementBitAddress(EnumOperandTypes operandType, ref int allocationNumber, ref int bitNumber, int increment)
        {
            bool octal = ShouldBeInTalviniaOctalFormat(operandType);
            long word = octal ? TalviniaOctalToInteger((uint)allocationNumber) : allocationNumber;
            long bits = word * 16 + bitNumber + increment;
            if (bits < 0)
            {
                bits = 0;
            }
            allocationNumber = (int)(octal ? IntegerToTalviniaOctal((uint)(bits / 16)) : bits / 16);
            bitNumber = (int)(bits % 16);
        }

        /// <summary>
        /// Moves a word address on by a number of words, the counterpart of DecrementWordAddress:
        /// relays step 20 per word, shift registers 16, timers, counters, data and index
        /// registers 1; link registers carry their octal units digit (and below 1000 a tens digit
        /// that wraps at 3) into the next digit. Other operand types come back unchanged.
        /// </summary>
        public static int IncrementWordAddress(EnumOperandTypes operandType, int allocationNumber, int numberOfWord)
        {
            switch (operandType)
            {
                case EnumOperandTypes.InputRelay:
                case EnumOperandTypes.OutputRelay:
                case EnumOperandTypes.InternalRelay:
                    allocationNumber += 20 * numberOfWord;
                    break;

                case EnumOperandTypes.ShiftRegister:
                    allocationNumber += 16 * numberOfWord;
                    break;

                case EnumOperandTypes.Timer:
                case EnumOperandTypes.Counter:
                case EnumOperandTypes.DataRegister:
                case EnumOperandTypes.IndexRegister:
                    allocationNumber += numberOfWord;
                    break;

                case EnumOperandTypes.LinkRegister:
                    if (allocationNumber < 1000)
                    {
                        int hundreds = allocationNumber / 100 + (numberOfWord / 8) / 10;
                        int tens = (allocationNumber % 100) / 10 + (numberOfWord / 8) % 10;
                        int units = allocationNumber % 10 + numberOfWord % 8;
                        if (units > 7)
                        {
                            tens += 1;
                            units -= 8;
                        }
                        if (tens > 2)
                        {
                            hundreds += tens / 3;
                            tens %= 3;
                        }
                        allocationNumber = (hundreds * 100) + (tens * 10) + units;
                    }
                    else
                    {
                        int tens = allocationNumber / 10 + numberOfWord / 8;
                        int units = allocationNumber % 10 + numberOfWord % 8;
                        if (units > 7)
                        {
                            tens += 1;
                            units -= 8;
                        }
                        allocationNumber = tens * 10 + units;
                    }
                    break;
            }
            return allocationNumber;
        }

        #endregion

        #region OCTAL DEVICE NUMBERS

        /// <summary>
        /// Inputs, outputs and internal relays count their last digit in octal (0 to 7).
        /// </summary>
        public static bool ShouldBeInTalviniaOctalFormat(EnumOperandTypes operandType)
        {
            switch (operandType)
            {
                case EnumOperandTypes.InputRelay:
                case EnumOperandTypes.OutputRelay:
                case EnumOperandTypes.InternalRelay:
                case EnumOperandTypes.SpecialInternalRelay:
                case EnumOperandTypes.ReadOnlySpecialInternalRelay:
                case EnumOperandTypes.InputRelayReal:
                case EnumOperandTypes.OutputRelayReal:
                case EnumOperandTypes.TemporaryInternalRelay:
                case EnumOperandTypes.TemporaryOutputRelay:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// True when the number of the address (or a plain number) has no digit 8 or 9 in its
        /// last place.
        /// </summary>
        public static bool IsInTalviniaOctalFormat(string allocationNumber)
        {
            int value = GetAllocationNumberValue(allocationNumber);
            return value >= 0 && value % 10 < 8;
        }

        /// <summary>
        /// A relay number whose last digit counts 0 to 7 turned into its position: 17 gives 15,
        /// 20 gives 16.
        /// </summary>
        public static uint TalviniaOctalToInteger(uint octalNumber)
        {
            return (octalNumber / 10) * 8 + (octalNumber % 10);
        }

        /// <summary>
        /// A position turned into a relay number whose last digit counts 0 to 7: 15 gives 17.
        /// </summary>
        public static uint IntegerToTalviniaOctal(uint number)
        {
            return (number / 8) * 10 + (number % 8);
        }

        #endregion

        #region OPERAND KINDS

        /// <summary>
        /// A bit device address or prefix (I, Q, M, R, X, Y, L with a bit, D with a bit).
        /// </summary>
        public static bool IsBitDevice(string device)
        {
            if (string.IsNullOrEmpty(device))
            {
                return false;
            }
            string text = device.Trim().ToUpperInvariant();
            if (text.Contains(".") && (text[0] == 'D' || text[0] == 'L'))
            {
                return true;
            }
            string prefix = GetOperandPrefix(text);
            return prefix == "I" || prefix == "Q" || prefix == "M" || prefix == "R" || prefix == "X" || prefix == "Y";
        }

        public static bool IsBitTypeOperand(EnumOperandTypes operandType)
        {
            switch (operandType)
            {
                case EnumOperandTypes.InputRelay:
                case EnumOperandTypes.OutputRelay:
                case EnumOperandTypes.InternalRelay:
                case EnumOperandTypes.SpecialInternalRelay:
                case EnumOperandTypes.ReadOnlySpecialInternalRelay:
                case EnumOperandTypes.ShiftRegister:
                case EnumOperandTypes.Timer:
                case EnumOperandTypes.Counter:
                case EnumOperandTypes.DataRegisterBit:
                case EnumOperandTypes.LinkRegisterBit:
                case EnumOperandTypes.InputRelayReal:
                case EnumOperandTypes.OutputRelayReal:
                case EnumOperandTypes.BlockRelay:
                case EnumOperandTypes.TemporaryInternalRelay:
                case EnumOperandTypes.TemporaryOutputRelay:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// A bit device the program may both read and write: outputs, internal relays, shift
        /// registers and data register bits, but not inputs, timer and counter contacts or the
        /// read-only special relays.
        /// </summary>
        public static bool CheckForReadWriteBitDevice(string device)
        {
            if (!IsBitDevice(device))
            {
                return false;
            }
            EnumOperandTypes operandType = GetOperandType(device.Trim());
            return operandType != EnumOperandTypes.InputRelay && operandType != EnumOperandTypes.ReadOnlySpecialInternalRelay
                && operandType != EnumOperandTypes.Timer && operandType != EnumOperandTypes.Counter;
        }

        /// <summary>
        /// Comments can be edited for devices, not for constants or unknown text.
        /// </summary>
        public static bool IsEnableTxtComment(EnumOperandTypes operandType)
        {
            return operandType != EnumOperandTypes.Constant && operandType != EnumOperandTypes.ConstantFloat
                && operandType != EnumOperandTypes.Undefined && operandType != EnumOperandTypes.Invalid && operandType != EnumOperandTypes.Unused;
        }

        /// <summary>
        /// Double word, long and float monitor types take two words.
        /// </summary>
        public static bool IsLongMonitorDataType(EnumMonitorDataType dataType)
        {
            return dataType == EnumMonitorDataType.DECD || dataType == EnumMonitorDataType.DECL || dataType == EnumMonitorDataType.DECF
                || dataType == EnumMonitorDataType.HEXD || dataType == EnumMonitorDataType.ASCD;
        }

        #endregion

        #region TEXT TESTS

        public static bool IsDigit(char character)
        {
            return character >= '0' && character <= '9';
        }

        /// <summary>
        /// One or more decimal digits with an optional sign.
        /// </summary>
        public static bool IsDigitString(string text)
        {
            return !string.IsNullOrEmpty(text) && integerPattern.IsMatch(text[0] == '-' || text[0] == '+' ? text.Substring(1) : text);
        }

        /// <summary>
        /// Digits with one decimal point (".5", "1.25", "3"), with a sign or an exponent as the dialogs
        /// write a float constant ("-1.5", "5E-1", "1.234568E7": HelperFunctions.GetFormattedFloatValue).
        /// </summary>
        public static bool IsFloatString(string text)
        {
            double value;
            return !string.IsNullOrEmpty(text) && (!notPositivePattern.IsMatch(text) && positivePattern.IsMatch(text)
                || char.IsDigit(text[text.Length - 1]) && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value));
        }

        /// <summary>
        /// A decimal number with an optional sign.
        /// </summary>
        public static bool IsWindLDRDigit(string text)
        {
            return !string.IsNullOrEmpty(text) && signedIntegerPattern.IsMatch(text.Trim());
        }

        public static bool IsWholeNumber(string text)
        {
            return !string.IsNullOrEmpty(text) && !notIntegerPattern.IsMatch(text);
        }

        public static bool IsInteger(string text)
        {
            return IsWholeNumber(text);
        }

        public static bool IsNaturalNumber(string text)
        {
            return IsWholeNumber(text) && text.TrimStart('0').Length > 0;
        }

        public static bool IsAlphabetic(string text)
        {
            return !string.IsNullOrEmpty(text) && !notWholePattern.IsMatch(text);
        }

        public static bool IsAlphaNumericString(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }
            foreach (char character in text)
            {
                if (!(IsDigit(character) || (character >= 'A' && character <= 'Z') || (character >= 'a' && character <= 'z')))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Only printable ASCII characters (space to '~').
        /// </summary>
        public static bool IsPrintableAsciiString(string text)
        {
            if (text == null)
            {
                return false;
            }
            foreach (char character in text)
            {
                if (character < 0x20 || character > 0x7E)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// "name@domain" of printable ASCII without spaces, with a dot in the domain.
        /// </summary>
        public static bool IsValidEmailString(string text)
        {
            if (string.IsNullOrEmpty(text) || !IsPrintableAsciiString(text) || text.Contains(" "))
            {
                return false;
            }
            int at = text.IndexOf('@');
            return at > 0 && at == text.LastIndexOf('@') && text.IndexOf('.', at) > at + 1 && !text.EndsWith(".");
        }

        public static bool IsHexChar(char character)
        {
            return IsDigit(character) || (character >= 'A' && character <= 'F') || (character >= 'a' && character <= 'f');
        }

        public static bool IsHexString(string text)
        {
            return !string.IsNullOrEmpty(text) && hexString.IsMatch(text);
        }

        /// <summary>
        /// A hexadecimal constant as the editor writes it: "$" and hex digits.
        /// </summary>
        public static bool IsWindLDRHexString(string text)
        {
            return !string.IsNullOrEmpty(text) && windLDRHexString.IsMatch(text.Trim());
        }

        /// <summary>
        /// A decimal (optionally signed, with a fraction in the culture's notation) number.
        /// </summary>
        public static bool IsNumericValue(string text)
        {
            double value;
            return !string.IsNullOrEmpty(text) && double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value);
        }

        /// <summary>
        /// 0 to 65535.
        /// </summary>
        public static bool IsWordValue(string text)
        {
            ushort value;
            return ushort.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>
        /// -32768 to 32767.
        /// </summary>
        public static bool IsIntegerValue(string text)
        {
            short value;
            return short.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>
        /// 0 to 4294967295.
        /// </summary>
        public static bool IsDoubleWordValue(string text)
        {
            uint value;
            return uint.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>
        /// -2147483648 to 2147483647.
        /// </summary>
        public static bool IsLongValue(string text)
        {
            int value;
            return int.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out value);
        }

        public static bool IsOddValue(string text)
        {
            long value;
            return long.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out value) && value % 2 != 0;
        }

        /// <summary>
        /// Neither NaN nor infinite nor denormalized: a value the controller's float instructions
        /// accept.
        /// </summary>
        public static bool IsValidFloatValue(float value)
        {
            return !IsNan(value) && !IsInfinity(value) && !IsDenormalized(value);
        }

        public static bool IsNan(float value)
        {
            return float.IsNaN(value);
        }

        public static bool IsInfinity(float value)
        {
            return float.IsInfinity(value);
        }

        /// <summary>
        /// Exponent bits all zero with a non-zero fraction.
        /// </summary>
        public static bool IsDenormalized(float value)
        {
            int bits = BitConverter.ToInt32(BitConverter.GetBytes(value), 0);
            return (bits & 0x7F800000) == 0 && (bits & 0x007FFFFF) != 0;
        }

        /// <summary>
        /// True when the value fits into T (a signed or unsigned integer type).
        /// </summary>
        public static bool WithinValidRange<T>(long value) where T : struct, IConvertible
        {
            try
            {
                Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
                return true;
            }
            catch (OverflowException)
            {
                return false;
            }
        }

        /// <summary>
        /// The text as a short, or defaultValue when it is none.
        /// </summary>
        public static short ReturnInt16DefaultValue(string text, short defaultValue)
        {
            short value;
            return short.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        /// <summary>
        /// The value of a numeric constant ("$1F" hexadecimal, otherwise decimal); 0 when it is
        /// none.
        /// </summary>
        public static double GetDoubleConstant(string constant)
        {
            if (IsWindLDRHexString(constant))
            {
                return HexToInt(constant.Trim().Substring(1));
            }
            double value;
            return double.TryParse(constant, NumberStyles.Float, CultureInfo.CurrentCulture, out value) ? value : 0;
        }

        #endregion

        #region CONVERSIONS

        /// <summary>
        /// One word of its low and its high byte, the low first (as MAKEWORD): the callers pass
        /// a bit operand's bytes in the order received (low first) and swap a word operand's.
        /// </summary>
        public static ushort MakeWord(byte low, byte high)
        {
            return (ushort)((high << 8) | low);
        }

        /// <summary>
        /// Four bytes, the highest first, as one value.
        /// </summary>
        public static long MakeDoubleWord(byte byte3, byte byte2, byte byte1, byte byte0)
        {
            return ((long)byte3 << 24) | ((long)byte2 << 16) | ((long)byte1 << 8) | byte0;
        }

        /// <summary>
        /// The word of an operand out of a value read from its word address onward: a bit
        /// device starting inside its word is shifted down by its bit position ("M0012" starts at
        /// bit 10 of word M0000).
        /// </summary>
        public static ushort GetWordValue(uint value, string operand)
        {
            return (ushort)(value >> GetBitOffsetInWord(operand));
        }

        /// <summary>
        /// The double word of an operand out of a value read from its word address onward, shifted
        /// like GetWordValue.
        /// </summary>
        public static uint GetDoubleWordValue(uint value, string operand)
        {
            return value >> GetBitOffsetInWord(operand);
        }

        private static int GetBitOffsetInWord(string operand)
        {
            if (string.IsNullOrEmpty(operand))
            {
                return 0;
            }
            EnumOperandTypes operandType = GetOperandType(operand);
            int number = GetAllocationNumberValue(operand);
            if (number < 0 || !IsBitTypeOperand(operandType) || operandType == EnumOperandTypes.Timer || operandType == EnumOperandTypes.Counter
                || operandType == EnumOperandTypes.DataRegisterBit || operandType == EnumOperandTypes.LinkRegisterBit)
            {
                return 0;
            }
            long position = ShouldBeInTalviniaOctalFormat(operandType) ? TalviniaOctalToInteger((uint)number) : number;
            return (int)(position % 16);
        }

        public static int HexToInt(string hex)
        {
            return int.Parse(hex.Trim(), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
        }

        public static string IntToHex(int value)
        {
            return value.ToString("X", CultureInfo.InvariantCulture);
        }

        public static string UintToHexString(uint value)
        {
            return value.ToString("X", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A value as BCD digits (4 or 8): 1234 gives 0x1234. -1 when the value has more decimal
        /// digits than that.
        /// </summary>
        public static int HexToBCD(uint value, int digits)
        {
            uint result = 0;
            for (int digit = 0; digit < digits; digit++)
            {
                result |= (value % 10) << (digit * 4);
                value /= 10;
            }
            return value == 0 ? unchecked((int)result) : -1;
        }

        /// <summary>
        /// BCD digits (4 or 8) back to their value: 0x1234 gives 1234. -1 when a digit is above 9
        /// or the value has more digits.
        /// </summary>
        public static int BCDToHex(uint value, int digits)
        {
            uint result = 0;
            uint weight = 1;
            for (int digit = 0; digit < digits; digit++)
            {
                uint nibble = value & 0xF;
                if (nibble > 9)
                {
                    return -1;
                }
                result += nibble * weight;
                weight *= 10;
                value >>= 4;
            }
            return value == 0 ? (int)result : -1;
        }

        /// <summary>
        /// A float as the editor shows it: up to seven significant digits, in the culture's
        /// notation.
        /// </summary>
        public static string FormatValue(float value)
        {
            return value.ToString("G7", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Decimal commas of the culture in use turned into points (the stored form).
        /// </summary>
        public static string ConvertToCultureInvariantString(string text)
        {
            string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            return (string.IsNullOrEmpty(text) || separator == ".") ? text : text.Replace(separator, ".");
        }

        /// <summary>
        /// Decimal points turned into the separator of the culture in use (the shown form).
        /// </summary>
        public static string ConvertToCultureSpecificString(string text)
        {
            string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            return (string.IsNullOrEmpty(text) || separator == ".") ? text : text.Replace(".", separator);
        }

        /// <summary>
        /// A line of count copies of one character.
        /// </summary>
        public static string GetStringPattern(char character, int count)
        {
            return new string(character, count);
        }

        /// <summary>
        /// The encoding of files written for the language in use (Shift-JIS for Japanese,
        /// the system's ANSI code page otherwise).
        /// </summary>
        public static Encoding GetCurrentEncoding()
        {
            return Encoding.GetEncoding(CultureInfo.CurrentUICulture.TextInfo.ANSICodePage);
        }

        #endregion

        #region PASSWORDS

        /// <summary>
        /// Encrypts a password for storing in project and comment data (AES, 16 to 48 bytes for
        /// passwords up to 47 characters). DecryptString reverses it.
        /// </summary>
        public static byte[] EncryptString(string text)
        {
            using (Aes aes = CreatePasswordCipher())
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                byte[] plain = Encoding.UTF8.GetBytes(text ?? string.Empty);
                return encryptor.TransformFinalBlock(plain, 0, plain.Length);
            }
        }

        /// <summary>
        /// Decrypts what EncryptString wrote; an empty string for data it did not write.
        /// </summary>
        public static string DecryptString(byte[] data)
        {
            if (data == null || data.Length == 0)
            {
                return string.Empty;
            }
            try
            {
                using (Aes aes = CreatePasswordCipher())
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
                }
            }
            catch (CryptographicException)
            {
                return string.Empty;
            }
        }

        private static Aes CreatePasswordCipher()
        {
            Aes aes = Aes.Create();
            aes.Key = passwordKey;
            byte[] iv = new byte[16];
            Array.Copy(passwordKey, 8, iv, 0, 16);
            aes.IV = iv;
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            return aes;
        }

        #endregion

        #region PLC TYPES

        /// <summary>
        /// The model code a controller reports and a code file carries (PLCExtensionType);
        /// PLCExtensionType.Invalid for a model without one.
        /// </summary>
        public static int GetPLCExtensionTypeCode(EnumPLCTypes plcType)
        {
            FieldInfo field = typeof(PLCExtensionType).GetField(plcType.ToString(), BindingFlags.Public | BindingFlags.Static);
            if (field != null)
            {
                return (int)field.GetValue(null);
            }
            return plcType == EnumPLCTypes.FT1J ? PLCExtensionType.FTXJ : PLCExtensionType.Invalid;
        }

        /// <summary>
        /// The model of a model code (the inverse of GetPLCExtensionTypeCode); Undefined for an
        /// unknown code.
        /// </summary>
        public static EnumPLCTypes GetEnumPLCTypeFromPLCTypeCode(uint typeCode)
        {
            foreach (EnumPLCTypes plcType in Enum.GetValues(typeof(EnumPLCTypes)))
            {
                if (plcType != EnumPLCTypes.Undefined && GetPLCExtensionTypeCode(plcType) == typeCode)
                {
                    return plcType;
                }
            }
            return EnumPLCTypes.Undefined;
        }

        /// <summary>
        /// The model of the type byte of a controller's status reply.
        /// </summary>
        public static EnumPLCTypes GetEnumPLCFromPLCTypeCharacter(int typeCharacter)
        {
            return GetEnumPLCTypeFromPLCTypeCode((uint)typeCharacter);
        }

        /// <summary>
        /// The name of the model of a model code; empty for an unknown code.
        /// </summary>
        public static string GetPLCTypeName(int typeCode)
        {
            EnumPLCTypes plcType = GetEnumPLCTypeFromPLCTypeCode((uint)typeCode);
            return plcType == EnumPLCTypes.Undefined ? string.Empty : PLCTypeDependentFunctionality.GetPLCNames(plcType);
        }

        /// <summary>
        /// The model of a model name ("FC6A-C16XXXE"); Undefined for an unknown name.
        /// </summary>
        public static EnumPLCTypes GetEnumPLCTypeFromPLCName(string plcName)
        {
            foreach (EnumPLCTypes plcType in Enum.GetValues(typeof(EnumPLCTypes)))
            {
                try
                {
                    if (string.Equals(PLCTypeDependentFunctionality.GetPLCNames(plcType), plcName, StringComparison.OrdinalIgnoreCase))
                    {
                        return plcType;
                    }
                }
                catch (Exception)
                {
                    // A type without a name is no model to pick.
                }
            }
            return EnumPLCTypes.Undefined;
        }

        /// <summary>
        /// The FC6A/FC6B book (slim) and brick types built on the FC6A book type functions.
        /// </summary>
        public static bool IsUnderFC6ABook(EnumPLCTypes plcType)
        {
            return IsFC6ABook(plcType);
        }

        public static bool SupportsRS485FourWire(EnumPLCTypes plcType)
        {
            return IsFC6A(plcType) || plcType == EnumPLCTypes.FT2A_TOUCH;
        }

        public static bool IsEnableRecipe(EnumPLCTypes plcType)
        {
            return PLCTypeDependentFunctionality.GetInstance(plcType).SupportsRecipe();
        }

        public static bool IsEnableScript(EnumPLCTypes plcType)
        {
            return PLCTypeDependentFunctionality.GetInstance(plcType).SupportsScript();
        }

        public static bool IsEnableEmail(EnumPLCTypes plcType)
        {
            return PLCTypeDependentFunctionality.GetInstance(plcType).SupportsEmailSettingsForFAS();
        }

        public static bool IsEnableRemoteHost(EnumPLCTypes plcType)
        {
            return PLCTypeDependentFunctionality.GetInstance(plcType).SupportsRemoteHostListForCommentsToDownload();
        }

        public static bool IsEnableFTP(EnumPLCTypes plcType)
        {
            return IsFC6A(plcType);
        }

        public static bool IsEnablePIDModule(EnumPLCTypes plcType)
        {
            return PLCTypeDependentFunctionality.GetInstance(plcType).SupportsPIDMonitor() && IsFC6A(plcType);
        }

        public static bool IsEnableProjectPassword(EnumPLCTypes plcType)
        {
            return PLCTypeDependentFunctionality.GetInstance(plcType).SupportsProjectPassword();
        }

        /// <summary>
        /// The comment data version from which the model stores the project password; 0 when it
        /// stores none.
        /// </summary>
        public static int IsSupportedProjectPassword(EnumPLCTypes plcType)
        {
            return IsEnableProjectPassword(plcType) ? 1 : 0;
        }

        public static bool IsEnableWebServerSSLTLS(EnumPLCTypes plcType)
        {
            return PLCTypeDependentFunctionality.GetInstance(plcType).SupportsSSLTLSToConnectForWebServerForFAS();
        }

        public static bool IsEnableTimeZoneSettingsOnCalendarClock(EnumPLCTypes plcType)
        {
            return IsFC6A(plcType);
        }

        public static bool IsUsedUTCFormat(EnumPLCTypes plcType)
        {
            return IsFC6A(plcType);
        }

        public static bool IsEnableDeviceUsageCountCrossRef(EnumPLCTypes plcType)
        {
            return IsFC6A(plcType) || IsFT2ATouch(plcType) || IsFT1J(plcType);
        }

        /// <summary>
        /// Instructions (by cursor ID) a user-defined macro may hold: all but the jumps, labels,
        /// subroutine calls, END and other macros.
        /// </summary>
        public static bool isEnableInstructionForUserDefineMacro(int cursorID)
        {
            switch (cursorID)
            {
                case CursorTypes.JMP:
                case CursorTypes.JEND:
                case CursorTypes.END:
                case CursorTypes.MCS:
                case CursorTypes.MCR:
                case CursorTypes.LJMP:
                case CursorTypes.LCAL:
                case CursorTypes.LABEL:
                case CursorTypes.LRET:
                case CursorTypes.UMACRO:
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// A modem line is connected.
        /// </summary>
        public static bool IsPhoneConnected()
        {
            return GlobalObjects.ModemCall != null;
        }

        #endregion

        #region USER INTERFACE

        /// <summary>
        /// The part of a control's Tag "TXT=key;DATA=value;..." named by textPart (empty when the
        /// tag has no such part).
        /// </summary>
        public static string GetTextPart(this string tag, TextPart textPart)
        {
            if (string.IsNullOrEmpty(tag))
            {
                return string.Empty;
            }
            string name = GetTextPartName(textPart) + "=";
            foreach (string part in tag.Split(';'))
            {
                if (part.StartsWith(name, StringComparison.Ordinal))
                {
                    return part.Substring(name.Length);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The Tag with the part named by textPart set to value (added when missing).
        /// </summary>
        public static string SetTextPart(this string tag, string value, TextPart textPart)
        {
            string name = GetTextPartName(textPart) + "=";
            StringBuilder result = new StringBuilder();
            bool found = false;
            foreach (string part in (tag ?? string.Empty).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (part.StartsWith(name, StringComparison.Ordinal))
                {
                    result.Append(name).Append(value).Append(';');
                    found = true;
                }
                else
                {
                    result.Append(part).Append(';');
                }
            }
            if (!found)
            {
                result.Append(name).Append(value).Append(';');
            }
            return result.ToString();
        }

        private static string GetTextPartName(TextPart textPart)
        {
            switch (textPart)
            {
                case TextPart.DISPLAY_TEXT: return "TXT";
                case TextPart.CURSORNAME_TEXT: return "CUR";
                case TextPart.DATA_TEXT: return "DATA";
                default: return "TIP";
            }
        }

        /// <summary>
        /// The localised text of a key, with its default when the resources lack it.
        /// </summary>
        public static string StrRM(string key, string defaultText)
        {
            return XMLResourceManager.Default.GetMLString(key, defaultText);
        }

        public static XMLResourceManager GetResourceManager()
        {
            return XMLResourceManager.Default;
        }

        /// <summary>
        /// Opens the topic of a help file (Help\&lt;file type&gt;.chm of the application folder);
        /// nothing happens when the file is not installed.
        /// </summary>
        public static void ShowHelp(Control parent, HelpFileType helpFileType, long topicId)
        {
            string helpFile = Path.Combine(Path.Combine(Application.StartupPath, "Help"), helpFileType + ".chm");
            if (File.Exists(helpFile))
            {
                Help.ShowHelp(parent, helpFile, HelpNavigator.TopicId, topicId.ToString(CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Opens a manual (Help\&lt;name&gt;.pdf of the application folder) in the PDF viewer.
        /// </summary>
        public static void ShowPDFInHelpMenu(string manualName)
        {
            string manual = Path.Combine(Path.Combine(Application.StartupPath, "Help"), manualName.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase) ? manualName : manualName + ".pdf");
            if (File.Exists(manual))
            {
                System.Diagnostics.Process.Start(manual);
            }
        }

        /// <summary>
        /// Puts the comment into each comment box whose tag box (the key) shows the tag name.
        /// </summary>
        public static void ManageComments(string tagName, string comment, IDictionary tagCommentControls)
        {
            foreach (DictionaryEntry entry in tagCommentControls)
            {
                Control tagControl = entry.Key as Control;
                Control commentControl = entry.Value as Control;
                if (tagControl != null && commentControl != null && string.Equals(tagControl.Text.Trim(), tagName, StringComparison.OrdinalIgnoreCase))
                {
                    commentControl.Text = comment;
                }
            }
        }

        /// <summary>
        /// Handles a key press of a text box limited to maxLength characters: true (the key is
        /// dropped) when a printable character would make the text longer.
        /// </summary>
        public static bool ValidateTextboxTextLength(object sender, KeyPressEventArgs e, int maxLength)
        {
            TextBoxBase textBox = sender as TextBoxBase;
            if (textBox == null || char.IsControl(e.KeyChar))
            {
                return false;
            }
            return textBox.TextLength - textBox.SelectionLength >= maxLength;
        }

        /// <summary>
        /// The point lies on one of the screens.
        /// </summary>
        public static bool IsValidDialogPosition(System.Drawing.Point location)
        {
            foreach (Screen screen in Screen.AllScreens)
            {
                if (screen.WorkingArea.Contains(location))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A dialog's position and size stored as "x,y,width,height" in WINDLDR.ini; null when not
        /// stored.
        /// </summary>
        public static int[] ReadDialogStateFromIniFile(string section, string key)
        {
            string text = WindLDRIni.ReadValue(section, key, string.Empty);
            string[] parts = text.Split(',');
            if (parts.Length != 4)
            {
                return null;
            }
            int[] state = new int[4];
            for (int index = 0; index < 4; index++)
            {
                if (!int.TryParse(parts[index], NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out state[index]))
                {
                    return null;
                }
            }
            return state;
        }

        public static void WriteDialogStateToIniFile(string section, string key, int[] state)
        {
            WindLDRIni.WriteValue(section, key, string.Join(",", Array.ConvertAll(state, value => value.ToString(CultureInfo.InvariantCulture))));
        }

        #endregion
    }
}
