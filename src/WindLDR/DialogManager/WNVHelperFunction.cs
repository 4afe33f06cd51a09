using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CommonClasses;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Provide helping functions.
    /// </summary>
    public static class WNVHelperFunction
    {
        /// <summary>
        /// Const value for float not a number.
        /// </summary>
        public const string FLOAT_NAN = "NAN";

        /// <summary>
        /// Const value for float infinity.
        /// </summary>
        public const string FLOAT_INF = "INF";

        /// <summary>
        /// Character range of ASCII code. Higher bound:126 ,Lower bound:32.
        /// </summary>
        public const String ASCII_RANGE = @"[ -~]";

        /// <summary>
        /// The last selected off image ID.
        /// </summary>
        private static ushort lastSelectedOffImageID;

        /// <summary>
        /// The last selected on image ID.
        /// </summary>
        private static ushort lastSelectedOnImageID;

        /// <summary>
        /// Max font size for Windows WinForm.
        /// </summary>
        private const int SELECTABLE_MAX_WINDOWS_FONT_SIZE = 72;

        /// <summary>
        /// Main window of the program.
        /// </summary>
        private static Form mainForm;

        /// <summary>
        /// Invalid character.
        /// </summary>
        private const char INVALID_CHARACTER = '?';

        /// <summary>
        /// Main window name of the program.
        /// </summary>
        private const string MAIN_FORM_NAME = "MainForm";

        /// <summary>
        /// New line header - \r
        /// </summary>
        private const char NEW_LINE_HEADER = '\r';

        /// <summary>
        /// New line character - \n
        /// </summary>
        private const char NEW_LINE_CHARACTER = '\n';

        /// <summary>
        /// Gets or sets the last selected off image ID.
        /// </summary>
        public static ushort LastSelectedOffImageID
        {
            get { return lastSelectedOffImageID; }
            set { lastSelectedOffImageID = value; }
        }

        /// <summary>
        /// Gets or sets the last selected on image ID.
        /// </summary>
        public static ushort LastSelectedOnImageID
        {
            get { return lastSelectedOnImageID; }
            set { lastSelectedOnImageID = value; }
        }

        /// <summary>
        /// Gets or sets the ghost lines.
        /// </summary>
        public static List<Point[]> GhostLines { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the ghost is drawn.
        /// </summary>
        public static bool IfDrawGhost { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the object is grouped object.
        /// </summary>
        public static bool IsGroupedObject { get; set; }

        /// <summary>
        /// Gets or sets group rectangle.
        /// The rectangle for group objects.
        /// </summary>
        public static Rectangle GroupRectangle { get; set; }

        /// <summary>
        /// Get octal number.
        /// </summary>
        /// <param name="decNum">The number as decimal.</param>
        /// <param name="valueCnt">Number of digits to output.</param>
        /// <returns>The number converted from decimal to octal.</returns>
        public static int GetOctalNumber(int decNum, int valueCnt)
        {
            // Treats the decimal digits of decNum as an octal digit string and normalises it: a
            // digit 8 becomes 0 with a carry into the next higher digit, and a digit 9 becomes 7.
            // For example 18 with valueCnt 2 gives "20", so the result is 20.
            string strDec = Convert.ToString(decNum);
            // valueCnt must be at least the number of decimal digits, because the loop walks
            // exactly valueCnt characters from the right. Negative input puts '-' into the array,
            // and Convert.ToInt32 throws on it.
            strDec = strDec.PadLeft(valueCnt, '0');
            char[] charArray = new char[valueCnt];
            charArray = strDec.ToCharArray();
            bool carryFlag = false;
            for (int i = valueCnt - 1; i >= 0; i--)
            {
                int temp;
                if (carryFlag)
                {
                    carryFlag = false;
                    temp = Convert.ToInt32(charArray[i].ToString()) + 1;
                }
                else
                {
                    temp = Convert.ToInt32(charArray[i].ToString());
                }

                // A carry can turn a 7 into 8, which carries again. A carry out of the leftmost
                // digit is dropped, so 8 with valueCnt 1 returns 0.
                if (temp == 8)
                {
                    carryFlag = true;
                    temp = 0;
                }
                else if (temp == 9)
                {
                    temp = 7;
                }

                charArray[i] = temp.ToString().ToCharArray()[0];
            }

            strDec = string.Empty;
            strDec = new string(charArray);
            // The all-zero string is not trimmed, because trimming it would leave an empty string
            // that Convert.ToInt32 rejects.
            if (Convert.ToInt32(strDec) != 0)
            {
                strDec = strDec.TrimStart(new char[] { '0' });
            }

            return Convert.ToInt32(strDec);
        }

        /// <summary>
        /// Convert integer value to hexa decimal.
        /// </summary>
        /// <param name="intValue">An integer value to convert.</param>
        /// <param name="dataType">The valid values of "dataType" is 16 or 32. <br/>
        /// The hexa decimal value is displayed with Upper case character. <br/>
        /// The displayed value will be PadLeft withd '0' character based on "dataType". <br/>
        /// For example, if "dataType" is 16, the dislayed hexa decimal integer value
        /// will be "00FFh" not "FFh".</param>
        /// <returns>The hexadecimal string with suffix "h".</returns>
        public static string ConvertIntToHexadecimal(int intValue, int dataType)
        {
            int pad = 0;
            // Any dataType other than 16 pads to 8 digits. Negative values always give 8 digits
            // from the two's complement form, even when dataType is 16.
            if (dataType == 16)
            {
                pad = 4;
            }
            else
            {
                pad = 8;
            }

            return Convert.ToString(intValue, 16).ToUpperInvariant().PadLeft(pad, '0') + "h";
        }

        /// <summary>
        /// Converts hexadecimal string to binary string with space seperator for each 2 bytes.
        /// </summary>
        /// <param name="hexstring">Hexsdecimal string.</param>
        /// <param name="dataType">The valid values of "dataType" is 16 or 32.</param>
        /// <returns>A binary string with space seperator for each 2 bytes.</returns>
        public static string ConvertHexToBinary(string hexstring, int dataType)
        {
            int bitCount = 0;
            int strindex = 0;
            char[] cArray = null;
            string returnvalue = string.Empty;

            // Expands each hex character into 4 bits. A character that is not a hex digit makes
            // Convert.ToInt32 throw. For example "1F" gives "00011111".
            cArray = string.Join(string.Empty, hexstring.Select(c => Convert.ToString(Convert.ToInt32(c.ToString(), 16), 2).PadLeft(4, '0'))).ToCharArray();
            strindex = cArray.Count();
            if (dataType == 16)
            {
                bitCount = 16;
            }
            else
            {
                bitCount = 32;
            }

            // Left-pads the bit string to bitCount with zeros and adds a space after every odd
            // position, which is every 2 bits. For example "1F" with dataType 16 gives "00 00 00
            // 00 00 01 11 11 ".
            for (int loopcount = 0; loopcount < bitCount; loopcount++)
            {
                // When the zeros run out, the bits are copied in the inner loop, and that loop
                // also advances loopcount so the spacing stays aligned. The break then ends the
                // outer loop. If the input has more bits than bitCount, every bit is still copied
                // and nothing is truncated.
                if (loopcount > (bitCount - strindex) - 1)
                {
                    for (int index = 0; index < strindex; index++)
                    {
                        returnvalue += cArray[index].ToString();
                        if (loopcount % 2 == 1)
                        {
                            returnvalue += " ";
                        }

                        loopcount++;
                    }

                    break;
                }
                else
                {
                    returnvalue += "0";
                    if (loopcount % 2 == 1)
                    {
                        returnvalue += " ";
                    }
                }
            }

            return returnvalue;
        }

        /// <summary>
        /// Converts integer value to binary string with space seperator for each 2 bytes.
        /// </summary>
        /// <param name="intValue">Integer value.</param>
        /// <param name="dataType">The valid values of "dataType" is 16 or 32.</param>
        /// <returns>A binary string with space seperator for each 2 bytes.</returns>
        public static string ConvertIntToBinary(int intValue, int dataType)
        {
            int bitCount = 0;
            int strindex = 0;
            char[] cArray = null;
            string returnvalue = string.Empty;

            // Negative values give all 32 bits of the two's complement form, so with dataType 16
            // the output is longer than 16 bits.
            cArray = Convert.ToString(intValue, 2).ToCharArray();
            strindex = cArray.Count();
            if (dataType == 16)
            {
                bitCount = 16;
            }
            else
            {
                bitCount = 32;
            }

            // This uses the same padding and spacing as ConvertHexToBinary. For example 5 with
            // dataType 16 gives "00 00 00 00 00 00 01 01 ".
            for (int loopcount = 0; loopcount < bitCount; loopcount++)
            {
                if (loopcount > (bitCount - strindex) - 1)
                {
                    for (int index = 0; index < strindex; index++)
                    {
                        returnvalue += cArray[index].ToString();
                        if (loopcount % 2 == 1)
                        {
                            returnvalue += " ";
                        }

                        loopcount++;
                    }

                    break;
                }
                else
                {
                    returnvalue += "0";
                    if (loopcount % 2 == 1)
                    {
                        returnvalue += " ";
                    }
                }
            }

            return returnvalue;
        }

        /// <summary>
        /// Converting signed int to signed 4 byte BCD.
        /// </summary>
        /// <param name="intValue">The int to be converted to BCD.</param>
        /// <returns>The BCD string of the number contains of 4 characters PLUS additional character"-"
        /// if the number is a negative one.</returns>
        public static string ConvertIntToBCD4(int intValue)
        {
            // The input is expected to have BCD digits stored as hex nibbles, so hex formatting
            // prints the decimal digits. A leading F nibble marks a negative number.
            String retString = "????"; // Invalid BCD number
            int i = 0;

            // Convert signed int to hex string 4 digit
            retString = intValue.ToString("X4");

            // Is 16bit number? special handle case FFFFh
            if (retString.StartsWith("F"))
            {
                // Skips the zero nibbles after the leading F. The scan stops one short of the end
                // so at least one digit is kept.
                for (i = 1; i < retString.Length - 1; i++)
                {
                    if (retString[i] != '0')
                    {
                        // Found first Non zero
                        break;
                    }
                }

                // Removes the zeros found, then drops the F and puts "-" in its place. For example
                // 0xF012 gives "F012", then "F12", then "-12".
                retString = retString.Remove(1, i - 1);

                // Relativly clear the first two chars
                retString = retString.Remove(0, 1);

                // Add "-" charator to replace "0"
                retString = retString.Insert(0, "-");
            }

            return retString;
        }

        /// <summary>
        /// Converting signed int to signed 8 byte BCD.
        /// </summary>
        /// <param name="intValue">The int to be converted to BCD.</param>
        /// <returns>The BCD string of the number contains of 8 characters PLUS additional character"-"
        /// if the number is a negative one.</returns>
        public static string ConvertIntToBCD8(int intValue)
        {
            // Same scheme as ConvertIntToBCD4 with 8 nibbles. A negative int always formats as 8
            // digits starting with F here.
            String retString = "????"; // Invalid BCD number
            int i = 0;

            // Convert signed int to hex string 8 digit
            retString = intValue.ToString("X8");

            // Special handle case starting with F
            if (retString.StartsWith("F"))
            {
                for (i = 1; i < retString.Length - 1; i++)
                {
                    if (retString[i] != '0')
                    {
                        // Found first Non zero
                        break;
                    }
                }

                // For example 0xF0000123 gives "F0000123", then "F123", then "-123".
                retString = retString.Remove(1, i - 1);

                // Relativly clear the first two chars
                retString = retString.Remove(0, 1);

                // Add "-" charator to replace "0"
                retString = retString.Insert(0, "-");
            }

            return retString;
        }

        /// <summary>
        /// Converting signed 4 byte BCD to int.
        /// </summary>
        /// <param name="bcdNumber">The BCD-string of the number contains of 4 characters, in which additionally "-" is indicationg a neagtive number.</param>
        /// <param name="result"> The integer of the BCD string of the number when the return value is true.</param>
        /// <returns>True if the BCD string representes a signed 16 bit number; or false if not. </returns>
        public static bool ConvertBCD4ToInt(string bcdNumber, out int result)
        {
            bool succeeded = false;

            // An empty string returns false with result 0. A null string throws at StartsWith.
            if (bcdNumber == string.Empty)
            {
                result = 0;
            }
            else
            {
                // Reverses ConvertIntToBCD4: the "-" becomes the F nibble, and the digits are
                // zero-padded to 3 so the total is 4 hex digits. For example "-12" becomes "F012"
                // and parses to 0xF012.
                if (bcdNumber.StartsWith("-"))
                {
                    // Relative chars to "-"
                    bcdNumber = bcdNumber.Remove(0, 1);

                    // bring back the "0"; And pad BCD number to 4
                    bcdNumber = bcdNumber.PadLeft(3, '0');
                    bcdNumber = "F" + bcdNumber;
                }

                // TryParse with HexNumber allows no sign and reads the digits as hex, so digits A
                // to F are also accepted. A string longer than 8 hex digits fails on overflow.
                succeeded = int.TryParse(bcdNumber, NumberStyles.HexNumber, null, out result);
            }

            return succeeded;
        }

        /// <summary>
        /// Converting signed 8 byte BCD to int.
        /// </summary>
        /// <param name="bcdNumber">The BCD-string of the number contains of 8 characters, in which additionally "-" is indicationg a neagtive number.</param>
        /// <param name="result"> The integer of the BCD string of the number when the return value is true.</param>
        /// <returns>True if the BCD string representes a signed 32 bit number; or false if not. </returns>
        public static bool ConvertBCD8ToInt(string bcdNumber, out int result)
        {
            bool succeeded = false;

            // Same as ConvertBCD4ToInt but padded to 8 hex digits. "-123" becomes "F0000123",
            // which parses as a negative int because the top bit is set.
            if (bcdNumber == string.Empty)
            {
                result = 0;
            }
            else
            {
                if (bcdNumber.StartsWith("-"))
                {
                    // Relative chars to "-"
                    bcdNumber = bcdNumber.Remove(0, 1);

                    // bring back the "0"; And pad BCD number to 8
                    bcdNumber = bcdNumber.PadLeft(7, '0');
                    bcdNumber = "F" + bcdNumber;
                }

                succeeded = int.TryParse(bcdNumber, NumberStyles.HexNumber, null, out result);
            }

            return succeeded;
        }

        /// <summary>
        /// Convert integer to floating point.
        /// </summary>
        /// <param name="intValue">To be converted.</param>
        /// <returns>Converted float number.</returns>
        public static string ConvertIntToFloat(int intValue)
        {
            // Reinterprets the 32 bits of the int as an IEEE single, not as a numeric cast. For
            // example 0x3F800000 gives "1.0" in a culture that uses a dot.
            return FormatValue(BitConverter.ToSingle(BitConverter.GetBytes(intValue), 0));
        }

        /// <summary>
        /// Transform the float value to its string representation.
        /// </summary>
        /// <param name="value">The float value should be handled.</param>
        /// <returns>The string representation of the value of this instance.
        /// This string uses the formatting convention of the current culture.
        /// </returns>
        public static string FormatValue(float value)
        {
            string returnValue = "????";
            try
            {
                // These checks run before formatting so the output is always the fixed text,
                // whatever the culture prints for NaN or infinity.
                if (Single.IsInfinity(value))
                {
                    return FLOAT_INF;
                }

                if (Single.IsNaN(value))
                {
                    return FLOAT_NAN;
                }

                returnValue = value.ToString();

                // Remove the Exponential and make sure the original
                // string got a decimal point
                if (!returnValue.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) &&
                    !returnValue.Contains("E") &&
                    !returnValue.Equals(FLOAT_NAN) &&
                    !returnValue.Equals(FLOAT_INF))
                {
                    returnValue += CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0";
                }
            }
            catch
            {
                return FLOAT_NAN;
            }

            // This value should be displayed with Upper case character!
            return returnValue.ToUpperInvariant();
        }

        /// <summary>
        /// To determine whether the character is invalid for username input.
        /// Please see "http://msdn.microsoft.com/zh-tw/library/az24scfc(printer).aspx"
        ///  for regular expression.
        /// </summary>
        /// <param name="character">Character to be validated.</param>
        /// <returns>True if the character is invalid.</returns>
        public static bool IsInvalidCharacterForUserName(char character)
        {
            bool result;
            // A character is valid only if it is printable ASCII (space to '~') and is none of " *
            // / : < > ? \ | or '.'. The regexes are rebuilt on every call.
            Regex regularExpression = new Regex(ASCII_RANGE, RegexOptions.CultureInvariant);
            Regex regularExpressionUserName = new Regex(@"[""*/:<>?\\|.]", RegexOptions.CultureInvariant);
            if (regularExpression.IsMatch(character.ToString()) && !regularExpressionUserName.IsMatch(character.ToString()))
            {
                result = false;
            }
            else
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// To determine whether the character is invalid for password input.
        /// Please see "http://msdn.microsoft.com/zh-tw/library/az24scfc(printer).aspx"
        ///  for regular expression.
        /// </summary>
        /// <param name="character">Character to be validated.</param>
        /// <returns>True if the character is invalid.</returns>
        public static bool IsInvalidCharacterForPassword(char character)
        {
            bool result = false;
            // Passwords allow printable ASCII without the space, '!' to '~'.
            Regex regularExpression = new Regex("[!-~]", RegexOptions.CultureInvariant);
            if (regularExpression.IsMatch(character.ToString()))
            {
                result = false;
            }
            else
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// To determine whether the character is outside the ASCII range.
        /// Please see "http://msdn.microsoft.com/zh-tw/library/az24scfc(printer).aspx"
        ///  for regular expression.
        /// </summary>
        /// <param name="character">Character to be validated.</param>
        /// <returns>True if the character is invalid.</returns>
        public static bool IsInvalidCharacterForASCIIRANGE(char character)
        {
            bool result = false;
            // Space to '~' inclusive is valid. Control characters, including tab and newline, are
            // invalid.
            Regex regularExpression = new Regex(ASCII_RANGE);
            if (regularExpression.IsMatch(character.ToString()))
            {
                result = false;
            }
            else
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Return a string remvoe all invalid character for ASCIIRANGE.
        /// </summary>
        /// <param name="originalString">Original string.</param>
        /// <returns>Converted text.</returns>
        public static string RegulateTextForASCIIRANGE(string originalString)
        {
            StringBuilder regulatedString = new StringBuilder();
            // A null string throws here. An empty string returns empty.
            for (int i = 0; i < originalString.Length; i++)
            {
                if (!IsInvalidCharacterForASCIIRANGE(originalString[i]))
                {
                    regulatedString.Append(originalString[i]);
                }
            }

            return regulatedString.ToString();
        }

        /// <summary>
        /// Return a string remove all invalid userName.For example --> char '"'
        /// </summary>
        /// <param name="originalString">  Character to be validated. </param>
        /// <returns> string so far processed.</returns>
        public static string RegulateTextForUserName(string originalString)
        {
            StringBuilder regulatedString = new StringBuilder();
            for (int i = 0; i < originalString.Length; i++)
            {
                if (!IsInvalidCharacterForUserName(originalString[i]))
                {
                    regulatedString.Append(originalString[i]);
                }
            }

            return regulatedString.ToString();
        }

        /// <summary>
        /// Return a string remove all inValid char for password.
        /// </summary>
        /// <param name="originalString">Character to be validated. </param>
        /// <returns> string so far processed.</returns>
        public static string RegulateTextForPassword(string originalString)
        {
            StringBuilder regulatedString = new StringBuilder();
            for (int i = 0; i < originalString.Length; i++)
            {
                if (!IsInvalidCharacterForPassword(originalString[i]))
                {
                    regulatedString.Append(originalString[i]);
                }
            }

            return regulatedString.ToString();
        }

        /// <summary>
        /// Return a string remove all inValid char for email.
        /// </summary>
        /// <param name="originalString">Character to be validated. </param>
        /// <returns> string so far processed.</returns>
        public static string RegulateTextForEmail(string originalString)
        {
            StringBuilder regulatedString = new StringBuilder();
            // Only filters to printable ASCII without the space. It does not check the address
            // format; IsValidEmailString does that.
            Regex regularExpression = new Regex("[!-~]");
            for (int i = 0; i < originalString.Length; i++)
            {
                if (regularExpression.IsMatch(originalString[i].ToString()))
                {
                    regulatedString.Append(originalString[i]);
                }
            }

            return regulatedString.ToString();
        }

        /// <summary>
        /// Return a string remove all inValid char for FTP location.
        /// </summary>
        /// <param name="originalString">Character to be validated. </param>
        /// <returns> string so far processed.</returns>
        public static string RegulateTextForFTPLocation(string originalString)
        {
            StringBuilder regulatedString = new StringBuilder();
            Regex regularExpression = new Regex(ASCII_RANGE);
            // Drops characters outside space to '~', and the Windows path characters listed here.
            // The slashes '/' and '\' are kept so paths survive.
            char[] badChars = new char[] { ';', ':', '*', '?', '"', '<', '>', '|' };
            for (int i = 0; i < originalString.Length; i++)
            {
                if (regularExpression.IsMatch(originalString[i].ToString()))
                {
                    if (!badChars.Any(chr => chr == originalString[i]))
                    {
                        regulatedString.Append(originalString[i]);
                    }
                }
            }

            return regulatedString.ToString();
        }

        /// <summary>
        /// Calculate the LOGFONT size by the fontHeight and hdc.
        /// Referenced from http://www.winehq.com/hq/39445/APIDiff/
        /// </summary>
        ///  <param name="fontHeight"> Font height form DrawObject.</param>
        ///  <returns> Selectable Max Windows Font Size.</returns>
        public static int GetWindowsLogFontSizeByHeight(int fontHeight)
        {
            // Scales by 72 points per inch against the screen's vertical DPI, and negates the
            // result for a LOGFONT character height. For example height 16 at 96 DPI gives
            // MulDiv(16, 72, 96) = 12, which is returned as -12.
            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
            {
                IntPtr hdc = graphics.GetHdc();
                try
                {
                    return -Win32.MulDiv(fontHeight, SELECTABLE_MAX_WINDOWS_FONT_SIZE, Win32.GetDeviceCaps(hdc,
                        Win32.LOGPIXELSY));
                }
                finally
                {
                    graphics.ReleaseHdc(hdc);
                }
            }
        }

        /// <summary>
        /// Calculate the font height by LOGFONT size and hdc.
        /// Referenced from http://www.winehq.com/hq/39445/APIDiff/
        /// </summary>
        ///  <param name="fontSize"> Font size.</param>
        ///  <returns> Max Font height.</returns>
        public static int GetWindowsLogFontHeightBySize(int fontSize)
        {
            // The inverse of the method above. Size 12 at 96 DPI gives MulDiv(12, 96, 72) = 16,
            // which is returned as -16.
            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
            {
                IntPtr hdc = graphics.GetHdc();
                try
                {
                    return -Win32.MulDiv(fontSize, Win32.GetDeviceCaps(hdc, Win32.LOGPIXELSY),
                         SELECTABLE_MAX_WINDOWS_FONT_SIZE);
                }
                finally
                {
                    graphics.ReleaseHdc(hdc);
                }
            }
        }

        /// <summary>
        /// Compares IList objects through given function using generics.
        /// </summary>
        /// <param name="sourceList">Source list.</param>
        /// <param name="compareList">Compare list.</param>
        /// <param name="compareFunc">Compare function.</param>
        /// <returns>True: list equals. False: list not equals.</returns>
        public static bool ListEquals(IList sourceList, IList compareList, Func<object, object, bool> compareFunc)
        {
            bool result = true;
            // The lists must have equal counts and compareFunc must hold for each pair at the same
            // index, so order matters. Either list being null throws.
            if (sourceList.Count == compareList.Count)
            {
                for (int i = 0; i < sourceList.Count; i++)
                {
                    if (!compareFunc(sourceList[i], compareList[i]))
                    {
                        result = false;
                        break;
                    }
                }
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Get file hash code.
        /// </summary>
        ///  <param name="filePath"> file path.</param>
        ///  <returns> 256 bit hash code.</returns>
        public static string GetFileHashCode(string filePath)
        {
            // The output is uppercase hex bytes joined by '-', 95 characters for the 32-byte hash.
            // The file is opened read-only, and a missing file throws.
            SHA256 sha256 = SHA256.Create();
            FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);

            byte[] hashBytes = sha256.ComputeHash(fileStream);

            fileStream.Close();
            return BitConverter.ToString(hashBytes);
        }

        /// <summary>
        /// Get integer part of double value.
        /// </summary>
        /// <param name="dValue">Double value.</param>
        /// <param name="formatValue">Output format, none: default output format.</param>
        /// <returns>Integer part of double value string.</returns>
        public static string GetIntegerPartOfDouble(double dValue, string formatValue)
        {
            // Uses the absolute value, so the sign is dropped: -3.7 gives "3".
            return (Math.Floor(Math.Abs(dValue))).ToString(formatValue);
        }

        /// <summary>
        /// Check and transform not support characters to '?'
        /// </summary>
        ///  <param name="encodingText"> encodingText.</param>
        ///  <param name="fontIndex"> selected font name.</param>
        ///  <param name="textEncoding"> selected textEncoding.</param>
        ///  <returns>convertStr.</returns>
        public static string CheckAndTransformNotSupportCharacters(string encodingText, int fontIndex, Encoding textEncoding)
        {
            StringBuilder convertStr = new StringBuilder();
            for (int i = 0; i < encodingText.Length; i++)
            {
                // A "\r\n" pair and a lone '\n' are copied through unchecked. A lone '\r', or one
                // at the very end, falls through to the encoding check.
                if (encodingText[i] == NEW_LINE_HEADER
                    && i < encodingText.Length - 1)
                {
                    if (encodingText[i + 1] == NEW_LINE_CHARACTER)
                    {
                        convertStr.Append(encodingText.Substring(i, 2));
                        i += 1;
                        continue;
                    }
                }
                else if (encodingText[i] == NEW_LINE_CHARACTER)
                {
                    convertStr.Append(encodingText.Substring(i, 1));
                    continue;
                }

                // Each character is encoded alone. Characters from a surrogate pair are encoded
                // separately.
                byte[] characterCode = textEncoding.GetBytes(encodingText[i].ToString());
                // CheckIfNotSupported returns true when the character is supported, despite its
                // name. Supported characters are kept as they are.
                if (CheckIfNotSupported(fontIndex, characterCode))
                {
                    convertStr.Append(encodingText[i]);
                }
                else
                {
                    // An unsupported character is replaced by one '?' per encoded byte, so the
                    // encoded byte length does not change.
                    for (int j = 0; j < characterCode.Length; j++)
                    {
                        convertStr.Append(INVALID_CHARACTER);
                    }
                }
            }

            return convertStr.ToString();
        }

        /// <summary>
        /// Check the supported character.
        /// output result is true means this character is supported.
        /// </summary>
        ///  <param name="fontIndex"> selected font name.</param>
        ///  <param name="characterCode"> selected characterCode.</param>
        ///  <returns> output result is true means this character is supported.</returns>
        private static bool CheckIfNotSupported(int fontIndex, byte[] characterCode)
        {
            bool returnResult = false;

            if (characterCode.Length > 1)
            {
                returnResult = CheckIfNotSupportedForTwoBytesChar(fontIndex, characterCode);
            }
            else if (characterCode.Length == 1)
            {
                returnResult = CheckIfNotSupportedForOneByteChar(fontIndex, characterCode);
            }
            else
            {
                // An encoding that yields zero bytes counts as supported.
                returnResult = true;
            }

            return returnResult;
        }

        /// <summary>
        /// Check the supported character for two bytes char.
        /// output -true means this character supported.
        /// </summary>
        /// <param name="fontIndex"> selected font name.</param>
        /// <param name="characterCode"> selected characterCode.</param>
        /// <returns> output result.</returns>
        private static bool CheckIfNotSupportedForTwoBytesChar(int fontIndex, byte[] characterCode)
        {
            bool returnResult = false;
            switch (fontIndex)
            {
                // Lead bytes 129-159 or 224-252, trail bytes 64-252 except 127.
                case 1:   // FONT_JAPANESE_SHIFT_JIS = 1
                    if (((characterCode[0] >= FontRange.NO_129 && characterCode[0] <= FontRange.NO_159)
                        || (characterCode[0] >= FontRange.NO_224 && characterCode[0] <= FontRange.NO_252))
                        && ((characterCode[1] >= FontRange.NO_64 && characterCode[1] != FontRange.NO_127 && characterCode[1] <= FontRange.NO_252)))
                    {
                        returnResult = true;
                    }
                    break;
                case 4: // FONT_KOREAN_WANSUNG = 4
                    if ((characterCode[0] >= FontRange.NO_161 && characterCode[0] <= FontRange.NO_172
                        || characterCode[0] >= FontRange.NO_176 && characterCode[0] <= FontRange.NO_200)
                        && (characterCode[1] >= FontRange.NO_161 && characterCode[1] <= FontRange.NO_254))
                    {
                        returnResult = true;
                    }
                    break;
                case 3: // FONT_CHINESE_BIG5 = 3
                    // The shared trail-byte ranges are 64-126 and 161-254. Lead 163 accepts trail
                    // bytes only up to 191. Lead 198 accepts only 64-126.
                    if ((characterCode[0] >= FontRange.NO_161 && characterCode[0] <= FontRange.NO_162
                        || characterCode[0] >= FontRange.NO_164 && characterCode[0] <= FontRange.NO_197
                        || characterCode[0] >= FontRange.NO_201 && characterCode[0] <= FontRange.NO_249)
                        && (characterCode[1] >= FontRange.NO_64 && characterCode[1] <= FontRange.NO_126
                        || characterCode[1] >= FontRange.NO_161 && characterCode[1] <= FontRange.NO_254))
                    {
                        returnResult = true;
                    }

                    if (FontRange.NO_163 == characterCode[0]
                        && (characterCode[1] >= FontRange.NO_64 && characterCode[1] <= FontRange.NO_126
                        || characterCode[1] >= FontRange.NO_161 && characterCode[1] <= FontRange.NO_191))
                    {
                        returnResult = true;
                    }

                    if (characterCode[0] == FontRange.NO_198 && characterCode[1] >= FontRange.NO_64 && characterCode[1] <= FontRange.NO_126)
                    {
                        returnResult = true;
                    }

                    break;
                case 2: // FONT_CHINESE_GB = 2
                    if ((characterCode[0] >= FontRange.NO_161 && characterCode[0] <= FontRange.NO_169
                        || characterCode[0] >= FontRange.NO_176 && characterCode[0] <= FontRange.NO_247)
                        && (characterCode[1] >= FontRange.NO_161 && characterCode[1] <= FontRange.NO_254))
                    {
                        returnResult = true;
                    }
                    break;
                default: // Others
                    // Other font indexes accept every two-byte code.
                    returnResult = true;
                    break;
            }

            return returnResult;
        }

        /// <summary>
        /// Check the supported character for one bytes char.
        /// output -true means this character supported.
        /// </summary>
        /// <param name="fontIndex"> selected font name.</param>
        /// <param name="characterCode"> selected characterCode.</param>
        /// <returns> output result.</returns>
        private static bool CheckIfNotSupportedForOneByteChar(int fontIndex, byte[] characterCode)
        {
            bool returnResult = false;
            switch (fontIndex)
            {
                // An index not listed here returns false, so every one-byte character of that font
                // is replaced.
                case 0:
                case 9:
                       returnResult = (characterCode[0] >= FontRange.NO_32 && characterCode[0] <= FontRange.NO_126)
                           || (characterCode[0] >= FontRange.NO_160 && characterCode[0] <= FontRange.NO_255);
                    break;
                case 1:
                       returnResult = (characterCode[0] >= FontRange.NO_32 && characterCode[0] <= FontRange.NO_126)
                           || (characterCode[0] >= FontRange.NO_161 && characterCode[0] <= FontRange.NO_223);
                    break;
                case 2:
                case 3:
                case 4:
                    returnResult = (characterCode[0] >= FontRange.NO_32 && characterCode[0] <= FontRange.NO_126);
                    break;
                case 5:
                       returnResult = (characterCode[0] >= FontRange.NO_32 && characterCode[0] <= FontRange.NO_126)
                          || (characterCode[0] >= FontRange.NO_128
                          && characterCode[0] <= FontRange.NO_255 && characterCode[0] != FontRange.NO_129
                          && characterCode[0] != FontRange.NO_131 && characterCode[0] != FontRange.NO_136
                          && characterCode[0] != FontRange.NO_144 && characterCode[0] != FontRange.NO_152);
                    break;
                case 6:
                       returnResult = (characterCode[0] >= FontRange.NO_32 && characterCode[0] <= FontRange.NO_126)
                          || (characterCode[0] >= FontRange.NO_128
                          && characterCode[0] <= FontRange.NO_255 && characterCode[0] != FontRange.NO_129
                          && characterCode[0] != FontRange.NO_131 && characterCode[0] != FontRange.NO_136
                          && characterCode[0] != FontRange.NO_138 && characterCode[0] != FontRange.NO_140
                          && characterCode[0] != FontRange.NO_144 && characterCode[0] != FontRange.NO_152
                          && characterCode[0] != FontRange.NO_154 && characterCode[0] != FontRange.NO_156
                          && characterCode[0] != FontRange.NO_159 && characterCode[0] != FontRange.NO_161
                          && characterCode[0] != FontRange.NO_165);
                    break;
                case 7:
                       returnResult = (characterCode[0] >= FontRange.NO_32 && characterCode[0] <= FontRange.NO_126)
                          || (characterCode[0] >= FontRange.NO_128
                          && characterCode[0] <= FontRange.NO_255 && characterCode[0] != FontRange.NO_152);
                    break;
                case 8:
                       // Only control bytes 0-31 and 127 are rejected for this index.
                       returnResult = (characterCode[0] < FontRange.NO_0 || characterCode[0] > FontRange.NO_31)
                          && FontRange.NO_127 != characterCode[0];
                    break;
            }

            return returnResult;
        }

        /// <summary>
        /// Gets WindLDR mainform.
        /// </summary>
        /// <returns>Returns WindLDR mainform.</returns>
        public static Form GetMainForm()
        {
            // The first form named "MainForm" is cached. If none is open yet, the method returns
            // null and searches again on the next call. A cached form is returned even after it
            // closes.
            if (mainForm == null && Application.OpenForms.Count > 0)
            {
                foreach (Form opengForm in Application.OpenForms)
                {
                    if (string.Equals(opengForm.Name, MAIN_FORM_NAME))
                    {
                        mainForm = opengForm;
                        break;
                    }
                }
            }

            return mainForm;
        }

        /// <summary>
        /// Check whether it is valid email string.
        /// </summary>
        /// <param name="emailString">The email string.</param>
        /// <returns>True for valid email string. False for invalid email string.</returns>
        public static bool IsValidEmailString(string emailString)
        {
            Regex regularValidEmail = new Regex(@"([A-Z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[A-Z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:"
                                          + @"[A-Z0-9](?:[A-Z0-9-]*[A-Z0-9])?\.)+[A-Z0-9](?:[A-Z0-9-]*[A-Z0-9])?)");
            // The string is valid when removing every match leaves nothing. The string is
            // upper-cased first because the pattern lists only capital letters. Several addresses
            // joined with no separator also pass, and an empty string returns true.
            return regularValidEmail.Replace(emailString.ToUpperInvariant(), string.Empty) == string.Empty;
        }

        /// <summary>
        /// To determine whether the character is invalid for input.
        /// Please see "http://msdn.microsoft.com/zh-tw/library/az24scfc(printer).aspx"
        ///  for regular expression.
        /// </summary>
        /// <param name="character">Character to be validated.</param>
        /// <param name="acceptableChar">Acceptable character.</param>
        /// <returns>True if the character is invalid.</returns>
        public static bool IsInvalidCharacter(char character, string acceptableChar)
        {
            bool result = false;
            // acceptableChar is a regex pattern, not a literal list. The character is valid if it
            // contains any match.
            Regex regularExpression = new Regex(acceptableChar);
            if (regularExpression.IsMatch(character.ToString()))
            {
                result = false;
            }
            else
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Check whether string is ASCII characters.
        /// </summary>
        /// <param name="name">The string to be checked.</param>
        /// <returns>True for valid(inside ASCII characters). False for invalid(outside ASCII characters).</returns>
        public static bool IsAsciiCharacters(string name)
        {
            string acceptableASCIIRange = ASCII_RANGE;
            bool isAscii = true;
            // An empty name returns true, and a null name throws.
            char[] nameChar = name.ToCharArray();
            foreach (char element in nameChar)
            {
                if (IsInvalidCharacter(element, acceptableASCIIRange))
                {
                    isAscii = false;
                    break;
                }
            }

            return isAscii;
        }
    }
}
