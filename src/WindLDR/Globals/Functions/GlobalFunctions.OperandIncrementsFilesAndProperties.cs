/*
 * Shifts PLC operand strings and word addresses up or down by a count, and bundles general
 * helpers: fitting file names and paths to a pixel width, building per-user data folders,
 * computing block check and CRC values for serial frames, starting the update checker, copying
 * folders and writing files, splitting version numbers, and static properties that hold shared
 * editor and PLC state. The operand methods classify the string with GetOperandType and parse its
 * numeric part, through the octal conversion helpers for octal-format types. They then apply the
 * offset, clamp at zero and rebuild the text in the same notation. Setting PLCType reloads
 * configuration and behaviour objects, so ProgramType and the enhanced analog flag must already
 * hold their intended values when it is assigned.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Threading;
using System.ServiceModel;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Globalization;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.APIS;

namespace WindLDR.Globals.Functions
{
    public partial class GlobalFunctions
    {
        #region Public Static Methods

        /// <summary>
        /// Decrement the word addressof the given operand type 
        /// </summary>
        public static int DecrementWordAddress(WindLDR.Globals.Enums.EnumOperandTypes operandType, int allocationNumber, int numberOfWord)
        {
            // Moves an allocation number back by numberOfWord words, with the step per word chosen
            // by operand type; types with no case here are returned unchanged. For example, an
            // internal relay at 100 moved back 2 words gives 100 - 40 = 60.
            switch (operandType)
            {
                // Each word of these relay types spans 20 in the allocation number, so the word
                // count is scaled by 20 before subtracting.
                case WindLDR.Globals.Enums.EnumOperandTypes.InputRelay:
                case WindLDR.Globals.Enums.EnumOperandTypes.OutputRelay:
                case WindLDR.Globals.Enums.EnumOperandTypes.InternalRelay:
                    allocationNumber -= 20 * numberOfWord;
                    break;

                // Shift registers advance 16 per word.
                case WindLDR.Globals.Enums.EnumOperandTypes.ShiftRegister:
                    allocationNumber -= 16 * numberOfWord;
                    break;

                // These types are addressed per word, so the count is subtracted directly.
                case WindLDR.Globals.Enums.EnumOperandTypes.Timer:
                case WindLDR.Globals.Enums.EnumOperandTypes.Counter:
                case WindLDR.Globals.Enums.EnumOperandTypes.DataRegister:
                case WindLDR.Globals.Enums.EnumOperandTypes.IndexRegister:
                    allocationNumber -= 1 * numberOfWord;
                    break;

                // Link registers are adjusted digit by digit: the word count is split into a tens
                // part (numberOfWord / 8) and a units part (numberOfWord % 8), and negative digits
                // borrow from the next digit up.
                case WindLDR.Globals.Enums.EnumOperandTypes.LinkRegister:
                    if (allocationNumber < 1000)
                    {
                        // Below 1000 the number is split into three decimal digits that are
                        // adjusted separately and reassembled.
                        int hundreds = allocationNumber / 100;
                        int tens = (allocationNumber % 100) / 10;
                        int units = allocationNumber % 10;

                        // The tens part of the word count is itself split, so its own tens go to
                        // the hundreds digit and its units go to the tens digit.
                        hundreds -= (numberOfWord / 8) / 10;
                        tens -= (numberOfWord / 8) % 10;
                        units -= (numberOfWord % 8);

                        // The units digit borrows 8 from tens, so it stays in 0–7. For example,
                        // 120 moved back 1 word gives units -1, which borrows to make tens 1 and
                        // units 7, so the result is 117.
                        if (units < 0)
                        {
                            tens -= 1;
                            units += 8;
                        }
                        // A negative tens digit borrows one hundred and is raised by 3.
                        if (tens < 0)
                        {
                            hundreds -= 1;
                            tens += 3;
                        }
                        // If the borrow leaves hundreds negative, the result clamps to 0 instead
                        // of going negative.
                        if (hundreds < 0)
                        {
                            allocationNumber = 0;
                        }
                        else
                        {
                            allocationNumber = (hundreds * 100) + (tens * 10) + units;
                        }
                    }
                    else
                    {
                        // From 1000 up, the number is treated as a tens part and one units digit.
                        // For example, 1234 moved back 10 words gives tens 123 - 1 = 122 and units
                        // 4 - 2 = 2, so the result is 1222.
                        int tens = allocationNumber / 10;
                        int units = allocationNumber % 10;

                        tens -= (numberOfWord / 8);
                        units -= (numberOfWord % 8);
                        if (units < 0)
                        {
                            tens -= 1;
                            units += 8;
                        }
                        // A tens part under 100 would fall below 1000, so the result clamps to
                        // 1000, the bottom of this branch's range.
                        if (tens < 100)
                        {
                            allocationNumber = 1000;
                        }
                        else
                        {
                            allocationNumber = tens * 10 + units;
                        }
                    }
                    break;
            }
            return allocationNumber;
        }


        /// <summary>
        /// Function to decrement the given operand
        /// </summary>
        /// <param name="operand">Operand which needs to be decremented</param>
        /// <param name="decrementValue">decrement factor</param>
        /// <returns>Decremented value of the operand</returns>
        public static string DecrementOperand(string operand, uint decrementValue)
        {
            string result = string.Empty;
            long allocNumber;
            // The operand is classified once, and each branch below rebuilds the text in the
            // notation of that type.
            EnumOperandTypes operandType = GetOperandType(operand);

            try
            {
                // An empty operand gives an empty result.
                if (operand.Length < 1)
                    return string.Empty;
                // Special-type operands carry no shiftable address and are returned as given.
                if (operandType == EnumOperandTypes.SpecialType)
                {
                    return operand;
                }
                else if (operandType == EnumOperandTypes.Constant)
                {
                    // For a '$' hex constant, the digits after '$' are converted by HexToInt,
                    // reduced, and written back with '$' and at least four uppercase hex digits.
                    if (operand.ToCharArray()[0] == '$')
                    {
                        result = string.Format("{0:c}{1:X4}", operand.ToCharArray()[0], HexToInt(operand.Substring(1))
                            - decrementValue);
                    }
                    else if (IsWholeNumber(operand))
                    {
                        // int minus uint is computed as long, so a whole-number constant can go
                        // negative: "5" decremented by 7 gives "-2".
                        result = string.Format("{0:d}", int.Parse(operand) - decrementValue);
                    }
                    else
                    {
                        // Other constants are parsed as floating point in the current culture and
                        // rewritten through FormatValue.
                        result = FormatValue(float.Parse(operand, NumberFormatInfo.CurrentInfo) - decrementValue);
                    }

                    return result;
                }

                // Non-constant operands need a prefix and at least one digit, so a one-character
                // operand yields an empty string.
                if (operand.Length < 2)
                    return string.Empty;

                if (operandType == EnumOperandTypes.LinkRegisterBit)
                {
                    // Without a bit suffix, the number after the prefix is reduced, passed through
                    // the octal conversion helper, and written in hex.
                    if (operand.IndexOf('.') == -1)
                    {
                        allocNumber = TalviniaOctalToInteger(uint.Parse(operand.Substring(1)) - decrementValue);
                        result = string.Format("{0:c}{1:X}", operand[0], allocNumber);
                    }
                    else
                    {
                        UInt16 allocationNumber;
                        UInt16 numberofBit;
                        if (operand.IndexOf('.') < 0)
                        {
                            allocationNumber = (UInt16)GetAllocationNumberValue(operand);
                            numberofBit = 0;
                        }
                        else
                        {
                            allocationNumber = (UInt16)GetAllocationNumberValue(operand);
                            numberofBit = System.Convert.ToUInt16(operand.Substring(operand.IndexOf('.') + 1));
                        }
                        // Word and bit are flattened to word * 16 + bit so that a decrement can
                        // borrow across words: bit 3 reduced by 5 becomes bit 14 of the previous
                        // word.
                        long displayedAllocNumber = (long)TalviniaOctalToInteger(allocationNumber) * 16 + numberofBit - decrementValue;
                        // The flattened value is clamped so the first bit of the first word is the
                        // lowest result.
                        if (displayedAllocNumber < 0)
                        {
                            displayedAllocNumber = 0;
                        }
                        // The flattened value is split back into a word, converted back to octal
                        // format, and a bit number from 0 to 15.
                        result = string.Format("{0:c}{1:d}.{2:d}", operand[0], IntegerToTalviniaOctal((UInt32)displayedAllocNumber / 16), displayedAllocNumber % 16);
                    }
                }
                else if (operandType == EnumOperandTypes.DataRegisterBit)
                {
                    // Without a dot, the decimal digits after the prefix are reduced and the
                    // result is written in hex.
                    if (operand.IndexOf('.') == -1)
                    {
                        allocNumber = int.Parse(operand.Substring(1)) - decrementValue;
                        result = string.Format("{0:c}{1:X}", operand[0], allocNumber);
                    }
                    else
                    {
                        UInt32 allocationNumber; 
                        UInt16 numberofBit;
                        if (operand.IndexOf('.') < 0)
                        {
                            allocationNumber = (UInt32)GetAllocationNumberValue(operand);
                            numberofBit = 0;
                        }
                        else
                        {
                            allocationNumber = (UInt32)GetAllocationNumberValue(operand);
                            numberofBit = System.Convert.ToUInt16(operand.Substring(operand.IndexOf('.') + 1));
                        }
                        // Same flattening as for link register bits. With word 10, bit 3 and a
                        // decrement of 5: 163 - 5 = 158, written as word 9, bit 14.
                        long displayedAllocNumber = (long)allocationNumber * 16 + numberofBit - decrementValue;
                        if (displayedAllocNumber < 0)
                        {
                            displayedAllocNumber = 0;
                        }
                        result = string.Format("{0:c}{1:d}.{2:d}", operand[0], (UInt32)displayedAllocNumber / 16, displayedAllocNumber % 16);
                    }
                }
                else if (operandType == EnumOperandTypes.IndirectionDevice)
                {
                    //Decrementing the base and if base doesn't change then original operand has to be displayed
                    //so that in InsertRowOrColumn, coils and contact properties will not get updated at incorrect locations 
                    string shiftBase = string.Empty;
                    string shiftOffset = string.Empty;
                    // If the operand cannot be split into a base and an offset, it is returned
                    // unchanged.
                    if (!GetAllocationNumberSplitIndirectionDevice(operand, out shiftBase, out shiftOffset))
                    {
                        return operand;
                    }
                    // Only the base is shifted, by a recursive call that handles the base as its
                    // own operand type; the offset is joined back unchanged.
                    shiftBase = DecrementOperand(shiftBase, decrementValue);
                    return GetAllocationNumberJoinIndirectionDevice(shiftBase, shiftOffset);
                }
                else
                {
                    // nonDigitPos is the index where the digits start, and prefix is the text kept
                    // in front of the new number.
                    int nonDigitPos = 1;
                    string prefix = string.Empty;
                    EnumOperandTypes timerCounterType = GetTimerCounterType(operand);
                    // Timer and counter current or preset operands have two-character prefixes, so
                    // their digits start at index 2.
                    if (timerCounterType == EnumOperandTypes.TimerCurrent || timerCounterType == EnumOperandTypes.CounterCurrent ||
                                timerCounterType == EnumOperandTypes.TimerPreset || timerCounterType == EnumOperandTypes.CounterPreset)
                    {
                        nonDigitPos = 2;
                        prefix = operand.Substring(0, 2);
                    }
                    else
                    {
                        prefix = operand.Substring(0, 1);
                    }
                    // '#' operands also start their digits at index 2; they are formatted
                    // separately below, so prefix is not used for them.
                    if (operand[0] == '#')
                    {
                        nonDigitPos = 2;
                    }
                    // Octal-format types are converted to a plain integer, reduced, and converted
                    // back, so borrows follow that format's digit rules instead of decimal ones.
                    if (ShouldBeInTalviniaOctalFormat(operandType))
                    {
                        allocNumber = IntegerToTalviniaOctal(TalviniaOctalToInteger(uint.Parse(operand.Substring(nonDigitPos))) - decrementValue);
                        // On this one PLC type, input and output relay numbers are also mapped
                        // through their device lists by DecrementDecive.
                        if (PLCType == WindLDR.Globals.Enums.EnumPLCTypes.FT1J)
                        {
                            if (operandType == WindLDR.Globals.Enums.EnumOperandTypes.InputRelay)
                            {
                                allocNumber = DecrementDecive(inputRelayDeviceLst, allocNumber);
                            }
                            else if (operandType == WindLDR.Globals.Enums.EnumOperandTypes.OutputRelay)
                            {
                                allocNumber = DecrementDecive(outputRelayDeviceLst, allocNumber);
                            }
                        }
                    }
                    else
                    {
                        // All other types parse their digits as decimal.
                        allocNumber = int.Parse(operand.Substring(nonDigitPos)) - decrementValue;
                    }

                    // Addresses are clamped at zero; only the constant branch above can return a
                    // negative number.
                    if (allocNumber < 0)
                    {
                        allocNumber = 0;
                    }
                    //K and C value can be negative.
                    if (operand[0] == '#')
                    {
                        // '#' operands keep both leading characters and pad the number to four
                        // digits, and they return here without
                        // ConvertStringIntoAllocationNumberFormat.
                        return string.Format("{0:c}{1:c}{2:d4}", operand[0], operand[1], allocNumber);
                    }
                    else
                    {
                        // The prefix is upper-cased, so lower-case input comes back in upper case.
                        result = string.Format("{0}{1:d}", prefix.ToUpperInvariant(), allocNumber);
                    }
                }
                // Every non-'#' address result passes through this final formatting step.
                result = ConvertStringIntoAllocationNumberFormat(result);
            }
            catch (Exception excep)
            {
                // Parse and conversion errors reach the caller here, whereas IncrementOperand
                // returns its input instead.
                throw excep;
            }
            return result;
        }

        /// <summary>
        /// Function to Increment the given operand
        /// </summary>
        /// <param name="operand">Operand which needs to be Incremented</param>
        /// <param name="incrementValue">increment factor</param>
        /// <returns>Incremented value of the operand</returns>
        public static string IncrementOperand(this string operand, uint incrementValue)
        {
            // Works like DecrementOperand but adds, can be called as an extension on a string, and
            // returns the operand unchanged on any exception instead of throwing.
            string result = string.Empty;
            long allocNumber;
            try
            {
                EnumOperandTypes operandType = GetOperandType(operand);
                if (operand.Length < 1)
                    return string.Empty;
                if (operandType == EnumOperandTypes.SpecialType)
                {
                    return operand;
                }
                else if (operandType == EnumOperandTypes.Constant)
                {
                    // Constants stay in their own notation: hex with '$' and four-digit padding,
                    // whole numbers as integers, and other values through FormatValue.
                    if (operand.ToCharArray()[0] == '$')
                    {
                        result = string.Format("{0:c}{1:X4}", operand.ToCharArray()[0], HexToInt(operand.Substring(1))
                            + incrementValue);
                    }
                    else if (IsWholeNumber(operand))
                    {
                        result = string.Format("{0:d}", int.Parse(operand) + incrementValue);
                    }
                    else
                    {
                        result = FormatValue(float.Parse(operand, NumberFormatInfo.CurrentInfo) + incrementValue);
                    }

                    return result;
                }

                if (operand.Length < 2)
                    return string.Empty;
                if (operandType == EnumOperandTypes.LinkRegisterBit)
                {
                    if (operand.IndexOf('.') == -1)
                    {
                        // Without a bit suffix, the raw digits are increased, then converted by
                        // the octal helper and written in hex.
                        allocNumber = TalviniaOctalToInteger(uint.Parse(operand.Substring(1)) + incrementValue);
                        result = string.Format("{0:c}{1:X}", operand[0], allocNumber);
                    }
                    else
                    {
                        UInt16 allocationNumber;
                        UInt16 numberofBit;
                        if (operand.IndexOf('.') < 0)
                        {
                            allocationNumber = (UInt16)GetAllocationNumberValue(operand);
                            numberofBit = 0;
                        }
                        else
                        {
                            allocationNumber = (UInt16)GetAllocationNumberValue(operand);
                            numberofBit = System.Convert.ToUInt16(operand.Substring(operand.IndexOf('.') + 1));
                        }
                        // Same word * 16 + bit flattening as the decrement, so a carry past bit 15
                        // moves into the next word: bit 15 plus 1 becomes bit 0 of the following
                        // word.
                        long displayedAllocNumber = TalviniaOctalToInteger(allocationNumber) * 16 + numberofBit + incrementValue;
                        if (displayedAllocNumber < 0)
                        {
                            displayedAllocNumber = 0;
                        }
                        result = string.Format("{0:c}{1:d}.{2:d}", operand[0], IntegerToTalviniaOctal((UInt32)displayedAllocNumber / 16), displayedAllocNumber % 16);
                    }
                }
                else if (operandType == EnumOperandTypes.DataRegisterBit)
                {
                    if (operand.IndexOf('.') == -1)
                    {
                        // The no-dot data register bit case takes its number from
                        // GetAllocationNumberValue, not from parsing the substring, and casts the
                        // sum to uint.
                        allocNumber = (UInt32)(GetAllocationNumberValue(operand) + incrementValue);
                        result = string.Format("{0:}{1:X}", operand[0], allocNumber);
                    }
                    else
                    {
                        UInt32 allocationNumber;
                        UInt16 numberofBit;
                        if (operand.IndexOf('.') < 0)
                        {
                            allocationNumber = (UInt32)GetAllocationNumberValue(operand);
                            numberofBit = 0;
                        }
                        else
                        {
                            allocationNumber = (UInt32)GetAllocationNumberValue(operand);
                            numberofBit = System.Convert.ToUInt16(operand.Substring(operand.IndexOf('.') + 1));
                        }
                        // For example, word 10, bit 15 plus 1 gives 176, written as word 11, bit
                        // 0.
                        long displayedAllocNumber = allocationNumber * 16 + numberofBit + incrementValue;
                        if (displayedAllocNumber < 0)
                        {
                            displayedAllocNumber = 0;
                        }
                        result = string.Format("{0:c}{1:d}.{2:d}", operand[0], (UInt32)displayedAllocNumber / 16, displayedAllocNumber % 16);
                    }
                }
                else if (operandType == EnumOperandTypes.IndirectionDevice)
                {
                    //Incrementing the base and if base doesn't change then original operand has to be displayed
                    //so that in InsertRowOrColumn, coils and contact properties will not get updated at incorrect locations 
                    string shiftBase = string.Empty;
                    string shiftOffset = string.Empty;
                    if (!GetAllocationNumberSplitIndirectionDevice(operand, out shiftBase, out shiftOffset))
                    {
                        return operand;
                    }
                    // Only the base of an indirection device is shifted, by recursion; the offset
                    // keeps its text.
                    shiftBase = IncrementOperand(shiftBase, incrementValue);
                    return GetAllocationNumberJoinIndirectionDevice(shiftBase, shiftOffset);
                }
                else
                {
                    int nonDigitPos = 1;
                    string prefix = string.Empty;
                    //enhanced FT1A touch analog change
                    if (operandType == EnumOperandTypes.AnalogInput)
                    {
                        // Analog inputs are checked before timer and counter types and keep a
                        // two-character prefix; DecrementOperand has no such branch.
                        nonDigitPos = 2;
                        prefix = operand.Substring(0, 2);
                    }
                    else
                    {
                        // Timer and counter current or preset operands keep two-character
                        // prefixes; all other operands keep one.
                        EnumOperandTypes timerCounterType = GetTimerCounterType(operand);
                        if (timerCounterType == EnumOperandTypes.TimerCurrent || timerCounterType == EnumOperandTypes.CounterCurrent ||
                                    timerCounterType == EnumOperandTypes.TimerPreset || timerCounterType == EnumOperandTypes.CounterPreset)
                        {
                            nonDigitPos = 2;
                            prefix = operand.Substring(0, 2);
                        }
                        else
                        {
                            prefix = operand.Substring(0, 1);
                        }
                    }
                    if (operand[0] == '#')
                    {
                        nonDigitPos = 2;
                    }
                    // Octal-format types round-trip through a plain integer, so carries follow
                    // that format's digit rules.
                    if (ShouldBeInTalviniaOctalFormat(operandType))
                    {
                        allocNumber = IntegerToTalviniaOctal(TalviniaOctalToInteger(uint.Parse(operand.Substring(nonDigitPos))) + incrementValue);
                        // On this one PLC type, input and output relay numbers are further mapped
                        // through their device lists by IncrementDecive.
                        if (PLCType == WindLDR.Globals.Enums.EnumPLCTypes.FT1J)
                        {
                            if (operandType == WindLDR.Globals.Enums.EnumOperandTypes.InputRelay)
                            {
                                allocNumber = IncrementDecive(inputRelayDeviceLst, allocNumber);
                            }
                            else if (operandType == WindLDR.Globals.Enums.EnumOperandTypes.OutputRelay)
                            {
                                allocNumber = IncrementDecive(outputRelayDeviceLst, allocNumber);
                            }
                        }
                    }
                    else
                    {
                        allocNumber = int.Parse(operand.Substring(nonDigitPos)) + incrementValue;
                    }
                    if (allocNumber < 0)
                    {
                        allocNumber = 0;
                    }
                    //K and C can have negative value.
                    if (operand[0] == '#')
                    {
                        // '#' operands keep both leading characters, pad to four digits, and
                        // return here without the final formatting step.
                        return string.Format("{0:c}{1:c}{2:d4}", operand[0], operand[1], allocNumber);
                    }
                    else
                    {
                        result = string.Format("{0}{1:d}", prefix.ToUpperInvariant(), allocNumber);
                    }
                }
                // Address results other than '#' operands are normalised by
                // ConvertStringIntoAllocationNumberFormat before returning.
                result = ConvertStringIntoAllocationNumberFormat(result);
                return result;
            }
            catch (Exception)
            {
                // Any failure while parsing or converting gives back the original text, so callers
                // keep a usable operand.
                return operand;
            }
        }

        /// <summary>
        /// Method to truncate long file names to required length for displaying purpose.
        /// </summary>
        /// <param name="fullyQualifiedFileName">Name of file</param>
        /// <param name="graphics">Instance of grphics object</param>
        /// <param name="font">font used to display string</param>
        /// <param name="maxDisplayLength">maximum length to be displayed</param>
        public static string TruncateFileName(string fullyQualifiedFileName, Graphics graphics, Font font, int maxDisplayLength)
        {
            string fileName = string.Empty;
            string displayFileName = string.Empty;
            // The measuring box is maxDisplayLength wide and one line of the font high.
            Size size = new Size(maxDisplayLength, font.Height);
            Size measuredSize = new Size();
            try
            {
                // Only the part after the last directory separator is shown.
                fileName = Path.GetFileName(fullyQualifiedFileName);
            }
            catch (PathTooLongException exp)
            {
                // A path that is too long is logged and leaves fileName empty, so an empty string
                // is measured and returned.
                System.Console.WriteLine(fullyQualifiedFileName + ": " + exp.Message);
            }
            displayFileName = fileName;
            // NoPadding measures the text without side padding, so the width compares directly
            // with maxDisplayLength.
            measuredSize = TextRenderer.MeasureText(graphics, fileName, font, size, TextFormatFlags.NoPadding);
            if (measuredSize.Width > maxDisplayLength)
            {
                // A name that is too wide is shortened by TruncateString, which leaves room for
                // OMIT_SYMBOL_WIDTH, and then OMIT_SYMBOL is appended.
                displayFileName = TruncateString(displayFileName, graphics, font, maxDisplayLength) + OMIT_SYMBOL;
            }
            return displayFileName;
        }

        /// <summary>
        /// Method to truncate file path to required length for displaying purpose. 
        /// </summary>
        /// <param name="fullyQualifiedFilePath">file path</param>
        /// <param name="graphics">Instance of graphics object</param>
        /// <param name="font">font used to display the string</param>
        /// <param name="maxDisplayLength">maximum length to be displayed</param>
        public static string TruncateFilePath(string fullyQualifiedFilePath, Graphics graphics, Font font, int maxDisplayLength)
        {
            string filePath = fullyQualifiedFilePath;
            Size size = new Size(maxDisplayLength, font.Height);

            // The whole path is measured, not just the file name.
            Size measuredSize = TextRenderer.MeasureText(graphics, filePath, font, size, TextFormatFlags.NoPadding);

            if (measuredSize.Width > maxDisplayLength)
            {
                // The cut targets a fixed width of 250 passed to TruncateString, and then
                // OMIT_SYMBOL is appended.
                filePath = TruncateString(filePath, graphics, font, 250) + OMIT_SYMBOL;
            }
            return filePath;
        }

        /// <summary>
        /// Method to truncate the given string to required length
        /// </summary>
        /// <param name="originalString">String to truncate</param>
        /// <param name="graphics">System.Drawing.Graphics object reference.</param>
        /// <param name="font">Font used to display the strings to be truncated.</param>
        /// <param name="maxDisplayLength">Length of width to be allocated for displaying the string.</param>
        private static string TruncateString(string originalString, Graphics graphics, Font font, int maxDisplayLength)
        {
            Size size = new Size(maxDisplayLength, font.Height);

            string temp = string.Empty;
            // Tries prefixes from the full string downward, one character shorter each time, and
            // keeps the first one whose width plus OMIT_SYMBOL_WIDTH fits. This can take up to
            // Length + 1 measurements.
            for (int i = originalString.Length; i >= 0; i--)
            {
                temp = originalString.Substring(0, i);

                // Get the size of the text whitespace padding removed.
                Size measuredSize = TextRenderer.MeasureText(graphics, temp,
                    font, size,
                                                        TextFormatFlags.NoPadding);
                if (measuredSize.Width + OMIT_SYMBOL_WIDTH <= maxDisplayLength)
                {
                    break;
                }
            }
            // If even the empty prefix does not fit, the loop ends at i = 0 and an empty string is
            // returned.
            return temp;
        }

        /// <summary>
        /// Appends directory separator char if not present in given string.
        /// </summary>
        /// <param name="filePath">Folder Path</param>
        /// <returns>
        /// Input string with '\' appended to it.
        /// </returns>
        public static string AppendDirectorySeparator(this string filePath)
        {
            string str = filePath;

            // "C:\Data" becomes "C:\Data\"; a path that already ends in the separator is returned
            // unchanged, so repeated calls do not double it.
            if (!str.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                return filePath + Path.DirectorySeparatorChar;
            }
            else
            {
                return filePath;
            }
        }

        /// <summary>
        /// Gets the application data file path for the given file Name
        /// if file is not present, then creates a file with that name at 
        /// application data location.
        /// </summary>
        /// <param name="fileName">File Name</param>
        /// <returns>Returns application data file path</returns>
        public static string GetApplicationDataPathFor(string fileName)
        {
            XMLResourceManager resourceManager = XMLResourceManager.Default;
            IntPtr startupPath;
            string appDataFolder = string.Empty;
            // The first folder name comes from a resource string and the second from
            // GetWindLDRFolderName.
            string talviniaFolderName = resourceManager.GetMLString("Talvinia");
            string windLDRFolderName = GlobalFunctions.GetWindLDRFolderName();
            // Buffer that the shell call fills with the folder path text.
            StringBuilder _appDataFolder = new StringBuilder(1000);
            //Get application data folder
            if (API.SHGetSpecialFolderLocation(IntPtr.Zero, 0x1a, out startupPath) == 0)
            {
                // The folder location returned by the shell is turned into path text in the
                // buffer.
                API.SHGetPathFromIDList(startupPath, _appDataFolder);
            }
            else
            {
                appDataFolder = Directory.GetCurrentDirectory().ToString();
            }

            appDataFolder = _appDataFolder.ToString();
            //check if "TALVINIA" folder exists. if not, create one.
            appDataFolder += "\\" + talviniaFolderName;
            // Each level is created only when missing, so repeated calls reuse the same folders.
            if (!Directory.Exists(appDataFolder))
            {
                Directory.CreateDirectory(appDataFolder);
            }
            //check if "WindLDR" folder exists. if not, create one.
            appDataFolder += "\\" + windLDRFolderName;
            if (!Directory.Exists(appDataFolder))
            {
                Directory.CreateDirectory(appDataFolder);
            }

            // The result has the form data folder, first folder, second folder, file name, joined
            // with backslashes.
            appDataFolder += "\\" + fileName;
            //if the file doesn't exist, create one.
            if (!File.Exists(appDataFolder))
            {
                try
                {
                    // Opening and closing a StreamWriter creates an empty file; files that already
                    // exist are left untouched.
                    StreamWriter sw = new StreamWriter(appDataFolder);
                    sw.Close();
                }
                catch (Exception exp)
                {
                    // A creation failure is shown in a message box, and the path is still
                    // returned.
                    MessageBox.Show(exp.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return appDataFolder;
        }

        /// <summary>
        /// Calculate the BCC value of the given input string.
        /// </summary>
        /// <param name="commandData">Byte array from which BCC value needs to be calculated</param>
        /// <param name="length">Size of the byte array</param>
        /// <returns>BCC value</returns>
        public static uint CalculateBCC(byte[] commandData, int length)
        {
            // XOR of the first length bytes, so length must not exceed the array size. For
            // example, 0x02, 0x31, 0x03 gives 0x33 and then 0x30; a length of 0 gives 0.
            uint bcc = 0;
            for (uint i = 0; i < length; i++)
            {
                bcc ^= commandData[i];
            }

            return bcc;
        }

        /// <summary>
        /// Calculate the BCC value of the given input string.
        /// </summary>
        /// <param name="commandData">Byte array from which BCC value needs to be calculated</param>
        /// <param name="length">Size of the byte array</param>
        /// <param name="bccSettings">Settings that select the calculation algorithm</param>
        /// <returns>BCC value</returns>
        public static uint CalculateBCC(byte[] commandData, int length, BCCSettings bccSettings)
        {
            // The algorithm comes from the settings; a calculation type with no case here returns
            // 0.
            uint bcc = 0;
            BCCSettings.CalculationType calcType = bccSettings.CalcType;
            switch (calcType)
            {
                case BCCSettings.CalculationType.Xor:
                    for (uint i = 0; i < length; i++)
                    {
                        bcc ^= commandData[i];
                    }
                    break;

                // A plain 32-bit sum, not masked to a byte.
                case BCCSettings.CalculationType.Add:
                    for (uint i = 0; i < length; i++)
                    {
                        bcc += commandData[i];
                    }
                    break;

                case BCCSettings.CalculationType.AddTwoComplement:
                    for (uint i = 0; i < length; i++)
                    {
                        bcc += commandData[i];
                    }
                    // ~sum + 1 is the two's complement negation: a sum of 5 becomes 0xFFFFFFFB, so
                    // sum plus result wraps to 0.
                    bcc = ~bcc + 1;
                    break;

                case BCCSettings.CalculationType.ModBusAscii:
                    {

                        // Modbus ASCII LRC: each pair of ASCII hex characters is decoded into one
                        // byte, the bytes are summed, and the sum is negated. Each pass reads two
                        // bytes, so length is expected to be even.
                        int index = 0;
                        while (index < length)
                        {
                            byte c1 = commandData[index++];
                            // Characters below 0x40 are digits and use their low nibble; letters
                            // add 9 to theirs, so 'A' (0x41) gives 1 + 9 = 10. The first character
                            // becomes the high nibble, so "1A" decodes to 0x1A.
                            byte n = (byte)(((c1 < 0x40) ? (c1 & 0xF) : ((c1 & 0xF) + 9)) << 4);
                            byte c2 = commandData[index++];
                            byte n2 = (byte)((c2 < 0x40) ? (c2 & 0xF) : ((c2 & 0xF) + 9));

                            bcc += (uint)(n | n2);
                        }
                        bcc = ~bcc + 1;
                    }

                    break;

                case BCCSettings.CalculationType.ModBusRTU:
                    // Modbus RTU CRC-16: start from 0xFFFF, XOR in each byte, then shift right
                    // eight times, XORing 0xA001 whenever the bit shifted out is 1.
                    bcc = 0xFFFF;

                    for (int i = 0; i < length; i++)
                    {
                        bcc ^= commandData[i];

                        for (int j = 0; j < 8; j++)
                        {
                            if ((bcc & 0x0001) != 0)
                            {
                                bcc = ((bcc >> 1) ^ 0xA001);
                            }
                            else
                            {
                                bcc = bcc >> 1;
                            }
                        }
                    }

                    // Swaps the two bytes of the CRC, so 0x1234 becomes 0x3412 and the low CRC
                    // byte ends up in the high position.
                    bcc = (((bcc << 8) & 0xFF00) | ((bcc >> 8) & 0xFF));
                    break;
            }

            return bcc;
        }

        /// <summary>
        /// method to launch wind upgrade check
        /// </summary>
        public static void LaunchUpgradeCheck(bool showMessage, bool bMaintenance = false)
        {
            // Starts the update checker executable from a fixed subfolder of the application's
            // startup folder.
            string startUpPath = string.Empty;
            XMLResourceManager resourceManager = XMLResourceManager.Default;
            string cationCaption = resourceManager.GetMLString("IDS_ERROR");
            try
            {
                startUpPath = Application.StartupPath.ToString() + "\\UpdateCheck\\UpdateCheck.exe";
                string Parameters = "/CHECK /WINDLDR";
                // Maintenance mode replaces the check arguments entirely; the show-message flag is
                // then appended to whichever set was chosen.
                if (bMaintenance) Parameters = "/MAINTENANCE";
                if (showMessage) Parameters += " /SHOWMSG";
                if (File.Exists(startUpPath))
                {
                    // The process is started without waiting for it, and the returned handle is
                    // not used.
                    Process pr = Process.Start(startUpPath, Parameters);
                }
                else
                {
                    // A missing executable produces a localized error that names the expected
                    // path.
                    MessageBox.Show(string.Format(resourceManager.GetMLString("UPDATECHECK_ERROR_0"), startUpPath), cationCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch
            {
                // Any exception while starting it produces a generic installation error message.
                MessageBox.Show(resourceManager.GetMLString("INSTALLATION_ERROR_0"), cationCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Function for writing image data to a file from a byte array
        /// </summary>
        /// <param name="fileData">Image data</param>
        /// <param name="path">Image to be created to and from data</param>
        public static bool WriteDataToFile(this byte[] fileData, string path)
        {
            bool result = false;
            try
            {
                // FileMode.Create replaces any existing file at the path.
                FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write);
                // The encoding does not affect writing a byte array; the bytes are written as they
                // are.
                BinaryWriter BW = new BinaryWriter(fs, System.Text.Encoding.UTF8);
                if (BW != null)
                {
                    BW.Write(fileData);
                }
                fs.Close();
                BW.Close();
                // Returns true only if writing and closing finished without an exception.
                result = true;
            }
            catch
            {
                result = false;
                // On failure the path is logged to the console and false is returned.
                Console.WriteLine("Writing failed: File, {0}", path);
            }
            return result;
        }

        /// <summary>
        /// A function to copy all the files and subfolders of a folder to another folder.
        /// </summary>
        /// <param name="sourceFolder">Source folder path</param>
        /// <param name="destFolder">Destination folder path</param>
        public static bool CopyFolder(string sourceFolder, string destFolder)
        {
            // Copies recursively, files first and then subfolders; it stops at the first failure,
            // and anything already copied stays in place.
            bool retVal = false;
            XMLResourceManager rm = XMLResourceManager.Default;
            try
            {
                if (!Directory.Exists(destFolder))
                    Directory.CreateDirectory(destFolder);
                string[] files = Directory.GetFiles(sourceFolder);
                foreach (string file in files)
                {
                    string name = Path.GetFileName(file);
                    string dest = Path.Combine(destFolder, name);
                    // File.Copy without the overwrite flag throws if the destination exists, which
                    // the general catch turns into false.
                    File.Copy(file, dest);
                    FileInfo fi = new FileInfo(dest);
                    // The read-only attribute is cleared on each copy so the copies can be edited
                    // or deleted later.
                    if ((fi.Attributes & FileAttributes.ReadOnly) > 0)
                    {
                        fi.Attributes &= ~FileAttributes.ReadOnly;
                    }
                }

                string[] folders = Directory.GetDirectories(sourceFolder);
                foreach (string folder in folders)
                {
                    string name = Path.GetFileName(folder);
                    string dest = Path.Combine(destFolder, name);
                    // A failed subfolder returns false at once, and any remaining sibling folders
                    // are skipped.
                    if (!CopyFolder(folder, dest))
                        return false;
                }
                retVal = true;
            }
            catch (PathTooLongException pte)
            {
                // A path that is too long shows a warning and returns false.
                MessageBox.Show(pte.Message, rm.GetMLString("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch
            {
                Console.WriteLine("Error while copying directory");
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// method to get whether given instruction is single column and multi-operand 
        /// </summary>
        /// <param name="cursorType">Type of instruction</param>
        /// <returns>returns true if given instruction is single column and multi-operand, false if not</returns>
        public static bool CheckForSingleColumnMultiOperandInstruction(int cursorType)
        {
            // True only when cursorType falls in one of the two inclusive ranges below.
            bool result = false;
            //Checking cursor instruction
            if (cursorType == -1)
            {
                return result;
            }
            //Checking for Single Column and Multi operand (CM01 and 2 operand) Instructions
            if ((cursorType >= 1011 && cursorType <= 1025) ||
                (cursorType >= 1278 && cursorType <= 1284))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Bits 8–15 of a word: 0x1234 gives 0x12.
        /// </summary>
        public static byte HIBYTE(UInt16 pWord)
        {
            return (Byte)((pWord >> 8) & 0xFF);
        }

        /// <summary>
        /// The cast keeps the low 8 bits: 0x1234 gives 0x34.
        /// </summary>
        public static Byte LOWBYTE(UInt16 pWord)
        {
            return (Byte)pWord;
        }

        /// <summary>
        /// The upper 16 bits: 0x12345678 gives 0x1234.
        /// </summary>
        public static UInt16 HIWORD(UInt32 pDWord)
        {
            return (UInt16)((pDWord >> 16) & 0xFFFF);
        }

        /// <summary>
        /// The cast keeps the low 16 bits: 0x12345678 gives 0x5678.
        /// </summary>
        public static UInt16 LOWWORD(UInt32 pDWord)
        {
            return (UInt16)pDWord;
        }

        /// <summary>
        /// high is shifted into the upper half and low is added: high 0x1234 and low 0x5678 give
        /// 0x12345678. A low value outside 0–0xFFFF spills into the upper half, because the
        /// addition happens in int before the cast.
        /// </summary>
        public static UInt32 MakeLong(int low, int high)
        {
            return (uint)((high << 16) + low);
        }

        /// <summary>
        /// Get Monitor Number from addres.
        /// Other than R bit, return address value.
        /// Result range is in R bit.
        /// In the case of bCB R0 - R215 , return results are R0 - R255.
        /// Assign IEC-WinMaintenance specifications. - Ver.1.1
        /// </summary>
        public static Int64 GetMonitorNumber(string a_sOperand)
        {
            // Only link register bits are converted; every other operand returns its allocation
            // value directly.
            int i_nResult;
            // Delete spaces before and after character string.
            a_sOperand = a_sOperand.Trim();

            // When a_sOperand is the following, processing is finished.
            if (GetOperandType(a_sOperand) == WindLDR.Globals.Enums.EnumOperandTypes.LinkRegisterBit)
            {
                int i_nBrank;
                int i_nPeriodPosition;
                i_nBrank = 0;
                i_nPeriodPosition = a_sOperand.IndexOf('.');

                // With the dot at index 0, the allocation value is returned unconverted.
                if (i_nPeriodPosition == 0)
                {
                    return GetAllocationNumberValue(a_sOperand);
                }
                else
                {
                    if (i_nPeriodPosition > -1)
                    {
                        // The bit number is the text after the dot; without a dot it stays 0.
                        i_nBrank = Convert.ToInt16(a_sOperand.Substring(i_nPeriodPosition + 1));
                    }
                    // 100 is subtracted from the allocation value, and the result's hundreds count
                    // selects a further reduction below.
                    int i_nOperandNum = (int)(Convert.ToSingle(GetAllocationNumberValue(a_sOperand)) - 100);
                    int i_nDecreaseNum = i_nOperandNum / 100;
                    // For hundreds up to 6, the reduction is 70 per hundred; above that it is
                    // fixed at 690. For example, allocation 300 gives 200, minus 2 * 70 = 140, so
                    // 60 goes to the octal conversion.
                    if (i_nDecreaseNum <= 6)
                    {
                        i_nDecreaseNum = i_nDecreaseNum * 70;
                    }
                    else
                    {
                        i_nDecreaseNum = 690;
                    }
                    // The word is flattened to word * 16 + bit and then converted to octal format
                    // for the monitor number.
                    i_nResult = (int)(TalviniaOctalToInteger((uint)(i_nOperandNum - i_nDecreaseNum)) * 16 + i_nBrank);
                    return IntegerToTalviniaOctal((uint)i_nResult); // talvinia4
                }
            }
            else
            {
                // Operands that are not link register bits use their allocation value as the
                // monitor number.
                return GetAllocationNumberValue(a_sOperand); // talvinia4
            }
        }

        /// <summary>
        /// Method to handle check box and group panel
        /// depending upon check box's check state
        /// </summary>
        /// <param name="chkBox">Any check box</param>
        /// <param name="grpPanel">Group box associated with the check box</param>
        public static void HandleCheckBoxWithGroupPanel(CheckBox chkBox, GroupBox grpPanel)
        {
            // On the first call the check box is moved out of the group box, so disabling the
            // group (which disables its children) leaves the check box usable. Later calls skip
            // this because its parent has already changed.
            if (chkBox.Parent == grpPanel)
            {
                grpPanel.Parent.Controls.Add(chkBox);
                // Adding the group box's position keeps the check box at the same place on screen
                // in its new parent's coordinates.
                chkBox.Location = new System.Drawing.Point(chkBox.Left + grpPanel.Left, chkBox.Top + grpPanel.Top);
                // Brings the check box in front of the group box so it draws over the border it
                // sits on.
                chkBox.BringToFront();
            }
            // On every call, the group's enabled state follows the check state.
            grpPanel.Enabled = chkBox.Checked;
        }

        /// <summary>
        /// This method is to set the custom HTML folder path from the application data paths
        /// </summary>
        /// <param name="path">The path of application data template file.</param>
        public static void SetCustomHTMLFolderPath(string path)
        {
            if (string.IsNullOrEmpty(path))
                return;
            try
            {
                // "C:\App\template.xml" gives "C:\App\CustomHTML", with no trailing separator.
                CustomHTMLRootFolderPath = AppendDirectorySeparator(Path.GetDirectoryName(path)) + "CustomHTML";
            }
            catch (Exception e)
            {
                // Failures are only logged, and the property keeps its previous value.
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// "1.20.3" is split into "1.20" and "3". Both refs are changed only when there are at
        /// least three dot-separated parts, and any parts after the third are dropped.
        /// </summary>
        public static void DivideSystemVerAndRevision(ref string systemVerStr, ref string revisionStr)
        {
            var tempArray = systemVerStr.Split('.');

            // Fewer than three parts leaves both arguments as they were.
            if (tempArray.Length > 2)
            {
                systemVerStr = tempArray[0] + "." + tempArray[1];
                revisionStr = tempArray[2];
            }
        }

        public static void GetIntValueForSystemVerAndRevision(ref int systemVer, ref int revision)
        {
            // Formatting as hex and parsing as hex gives back the same integer.
            int tmpSysVer = Convert.ToInt32(systemVer.ToString("X4"), 16);

            // The low 12 bits are written as three hex digits and read as decimal, so 0x120
            // becomes 120. A digit from A to F makes the parse fail and sets systemVer to 0.
            int.TryParse((tmpSysVer & 0xFFF).ToString("X3"), out systemVer);
            // The top four bits of the low 16 bits, shifted right by OMIT_SYMBOL_WIDTH, become the
            // revision.
            revision = (tmpSysVer & 0xF000) >> OMIT_SYMBOL_WIDTH;
        }

        public static string GetMessageForSystemSoftwareDownloadProcess(string displayString, int revision, int systemVer, string selectedRevisionStr, int systemVerSpecified)
        {
            // Versions are shown as value / 100 with two decimals plus an optional two-digit
            // revision: 120 with revision 3 gives "1.20.03", and a revision of 0 omits the suffix.
            // The selected version omits its suffix when selectedRevisionStr is "00". "F2" uses
            // the current culture's decimal separator.
            return string.Format(displayString,
                         (revision == 0 ? ((float)systemVer / 100d).ToString("F2") : ((float)systemVer / 100d).ToString("F2") + "." + (revision).ToString("00")),
                         (selectedRevisionStr == "00" ? ((float)systemVerSpecified / 100d).ToString("F2") : ((float)systemVerSpecified / 100d).ToString("F2") + "." + selectedRevisionStr));
        }

        #endregion

        #region Public Static Properties
        /// <summary>
        /// Plain flags with no side effects on get or set.
        /// </summary>
        public static bool IsSaveCommunicationLog { get; set; }
        public static bool IsSaveAppInterfaceLog { get; set; }

        public static bool IsWNV3
        {
            get
            {
                return isWNV3;
            }
            set
            {
                isWNV3 = value;
            }
        }
        public static string TagFileNameForNV2
        {
            get
            {
                return tagFileNameForNV;
            }
            set
            {
                tagFileNameForNV = value;
            }
        }
        /// <summary>
        /// This is Invoking Application
        /// </summary>
        public static WindLDR.Globals.Enums.TALVINIAApplications ApplicationInvoker
        {
            get
            {
                return applicationInvoker;
            }
            set
            {
                applicationInvoker = value;
            }
        }
        public static string WnvIniFileName
        {
            get
            {
                return nvIniFileName;
            }
            set
            {
                nvIniFileName = value;
            }
        }
        
        /// <summary>
        /// Holds a callback delegate set by other code; the property stores and returns it without
        /// checking it or invoking it.
        /// </summary>
        public static WindLDR.Globals.Functions.GlobalFunctions.UpdateProjectWindowOperandData RefreshOperandDataFromProjectWindow
        {
            get
            {
                return refreshOperandDataFromProjectWindow;
            }
            set
            {
                refreshOperandDataFromProjectWindow = value;
            }
        }

        public static WindLDR.Globals.Functions.GlobalFunctions.UpdateCommunicationSettings RefreshCommunicationSettings
        {
            get
            {
                return refreshCommunicationSettings;
            }
            set
            {
                refreshCommunicationSettings = value;
            }
        }

        public static WindLDR.Globals.Functions.GlobalFunctions.RefreshScreen RefreshLadderScreen
        {
            get
            {
                return refreshLadderScreen;
            }
            set
            {
                refreshLadderScreen = value;
            }
        }

        /// <summary>
        /// Get or set Action to be performed on monitor and Entry Screen
        /// </summary>
        public static WindLDR.Globals.Enums.ActionType ActionType
        {
            get
            {
                return actionType;
            }
            set
            {
                actionType = value;
            }
        }
        /// Register can be enabled or disabled
        public static bool IsEnableExtraDataRegister
        {
            // The PLC type tested first always reports true, types that are not FC5A book types
            // always report false, and FC5A book types report the stored flag.
            get
            {
                if (enumPLCTypes == WindLDR.Globals.Enums.EnumPLCTypes.FC5A_D12)
                {
                    return true;
                }
                else if (!IsFC5ABook(enumPLCTypes))
                {
                    return false;
                }
                else
                {
                    return enableExtraDataRegister;
                }
            }
            // The stored value is kept only for FC5A book types; for any other PLC type it is
            // forced to false.
            set
            {
                if (IsFC5ABook(enumPLCTypes))
                {
                    enableExtraDataRegister = value;
                }
                else
                {
                    enableExtraDataRegister = false;
                }
            }
        }
        /// <summary>
        /// Whenver Endianness bit gets Reset, this property is set.
        /// </summary>
        public static bool IsEndianUpperWord
        {
            get
            {
                return GlobalFunctions.isEndianUpperWord;
            }
            set
            {
                // The changing flag is raised only on a real change and stays raised until
                // ClearStateOfIsChangingIsEndianUpperWord is called; setting the same value does
                // not lower it.
                if (value != GlobalFunctions.isEndianUpperWord)
                {
                    GlobalFunctions.isChangingEndianUpperWord = true; 
                }
                GlobalFunctions.isEndianUpperWord = value;
            }
        }
        /// <summary>
        /// Whenver Endianness bit gets set, this property can be used to know.
        /// </summary>
        public static bool IsChangingIsEndianUpperWord
        {
            get
            {
                return GlobalFunctions.isChangingEndianUpperWord;
            }
        }
        /// Whenver Endianness bit gets set, this method should be called.
        public static void ClearStateOfIsChangingIsEndianUpperWord()
        {
            // Lowers only the changing flag; the endianness value itself is left alone.
            GlobalFunctions.isChangingEndianUpperWord = false;
        }
        public static bool HasSimulationBeenRunForFirstTime
        {
            get
            {
                return GlobalFunctions.hasSimulationBeenRunForFirstTime;
            }
            set
            {
                GlobalFunctions.hasSimulationBeenRunForFirstTime = value;
            }
        }
        public static bool IsInDebugMode 
        {
            get
            {
                return GlobalFunctions.isInDebugMode;
            }
            set
            {
                GlobalFunctions.isInDebugMode = value; 
            }
        }

        public static bool IsSaveScriptIntermediateCode { get {return GlobalFunctions.isSaveScriptIntermediateCode;} set { GlobalFunctions.isSaveScriptIntermediateCode = value; } }


        /// <summary>
        ///  Don't allow R button has issue. In this case reset the flag
        /// </summary>
        public static bool IsUnnecessaryLeftClick
        {
            get
            {
                return GlobalFunctions.isUnnecessaryLeftClick;
            }
            set
            {
                GlobalFunctions.isUnnecessaryLeftClick = value;
            }
        }


        /// <summary>
        /// This flag set only when user do enalbe/disable the KV-Inline copy/cut/paste.
        /// </summary>
        public static bool IsInlineExpansionMode
        {
            get
            {
                return GlobalFunctions.isInlineExpansionMode;
            }
            set
            {
                GlobalFunctions.isInlineExpansionMode = value;
            }
        }


        #region PLC Properties
        public static WindLDR.Globals.Enums.EnumEditorMode EditorMode
        {
            get { return enumEditorMode; }

            set { enumEditorMode = value; }
        }
        public static WindLDR.Globals.Enums.EnumPLCTypes PLCType
        {
            get { return enumPLCTypes; }

            // ProgramType selects which configuration loader runs, so it must be set before
            // PLCType for the right loader to be used.
            set
            {
                if (ProgramType == WindLDR.Globals.Enums.FT1AProgramType.FunctionBlockDiagram)
                {
                    SetFBDPLCConfigurationInformation(value);
                }
                else
                {
                    SetPLCConfigurationInformation(value);
                }
                // The PLC-specific behaviour object is replaced with a new one for the new type on
                // every assignment.
                WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance = 
                    WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.CreateInstance(value);
                // For display types, the touch type is taken from
                // IsEnhancedFT1ATouchAnalogSelected at this moment; a later change to that flag
                // takes effect only when PLCType is set again.
                if (IsFT1ADisplay(value))
                {
                    WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.SetFT1ATouchType(
                        IsEnhancedFT1ATouchAnalogSelected? WindLDR.Globals.PLCTypeDependentFunctionalities.EnumFT1ATouchTypes.FT1A_X14: WindLDR.Globals.PLCTypeDependentFunctionalities.EnumFT1ATouchTypes.FT1A_X12);
                }
            }
        }

        public static WindLDR.Globals.Enums.EnumPLCTypes PLCTypeOfNV4
        {
            get { return enumPLCTypeOfNV4; }
            set { enumPLCTypeOfNV4 = value; }
        }

        public static bool IsEnhancedFT1ATouchAnalogSelected
        {
            get { return isEnhancedFT1ATouchAnalogSelected; }
            set { isEnhancedFT1ATouchAnalogSelected = value; }
        }

        public static string CurrentPLC
        {
            get { return currentPLC; }
        }

        public static string CustomHTMLRootFolderPath
        {
            get { return customHTMLRootFolderPath; }
            set { customHTMLRootFolderPath = value; }
        }

        /// <summary>
        /// Gets Tag file Name for current PLC
        /// </summary>
        public static string PLCTagRangeFileName
        {
            get
            {
                return plcTagRangeFileName;
            }
        }

        /// <summary>
        /// Gets Tag file Name for current PLC
        /// </summary>
        public static string PLCInstructionTangRangeFileName
        {
            get
            {
                return plcInstructionTangRangeFileName;
            }
        }

        /// <summary>
        /// Gets Instruction set file Name for current PLC
        /// </summary>
        public static string PLCInstructionSetFileName
        {
            get
            {
                return plcInstructionSetFileName;
            }
        }
        /// <summary>
        /// Gets Instruction set file Name for current PLC Ladder software.
        /// </summary>
        public static string PLCInstructionSetFileNameOfLadder
        {
            get
            {
                return plcInstructionSetFileNameOfLadder;
            }
        }
        /// <summary>
        /// Gets Instruction Information file Name for current PLC
        /// </summary>
        public static string PLCInstructionInfoFileName
        {
            get
            {
                return plcInstructionInfoFileName;
            }
        }
        #endregion


        #endregion

        #region Private Static Properties
        private static bool IsWindows7
        {
            get
            {
                // The OS check runs on first use only, and the nullable field caches the answer
                // after that.
                if (!isWindows7.HasValue)
                {

                    //Detect Windows 7
                    Version windowsVersion = Environment.OSVersion.Version;
                    // Windows 7 reports version 6.1; any other version reports false.
                    if (windowsVersion.Major == 6 && windowsVersion.Minor == 1)
                    {
                        isWindows7 = true;
                    }
                    else
                    {
                        isWindows7 = false;
                    }
                }

                return isWindows7.Value;
            }
        }
        #endregion
    }
}
