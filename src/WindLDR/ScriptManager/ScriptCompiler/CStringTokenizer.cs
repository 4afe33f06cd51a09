/*
 * Splits script text into tokens, one per NextToken call. A table of 256 entries gives each
 * character code class bits for whitespace, digit, word, quote and comment. NextToken reads the
 * text through GetChar and keeps one character of lookahead in m_peekc. It returns a token type
 * and leaves the token text in m_sVal and any numeric value in m_dVal. Line numbers come from the
 * attached RichTextBox, and PushBack makes the next call return the same type again without
 * reading.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace WindLDR.ScriptManager.ScriptCompiler
{
    public class CStringTokenizer
    {

        /// <summary>
        /// The script text with a NUL appended by the constructor; GetChar also returns '\0' past
        /// the end, so NUL serves as the end-of-input marker.
        /// </summary>
        private string m_sString;

        /// <summary>
        /// Class bits indexed by character code 0-255: 1 whitespace, 2 digit, 4 word, 8 quote, 16
        /// comment. NextToken treats codes above 255 as word characters.
        /// </summary>
        private byte[] m_ctType = new byte[256];

        /// <summary>
        /// Nonzero makes a "//" sequence skip the rest of the line.
        /// </summary>
        private int m_bSlSlComments;

        /// <summary>
        /// Only checked together with m_bSlSlComments, to decide whether a '/' is examined for a
        /// following '/'.
        /// </summary>
        private int m_bSlStComments;

        /// <summary>
        /// Nonzero makes NextToken return 10 at each line break instead of skipping it.
        /// </summary>
        private int m_bEolIsSignificant;

        /// <summary>
        /// Nonzero lowercases word tokens with the invariant culture before they are returned.
        /// </summary>
        private int m_bForceLower;

        /// <summary>
        /// Set by PushBack; the next NextToken call clears it and returns m_tType unchanged.
        /// </summary>
        private int m_bPushedBack;

        /// <summary>
        /// The first character of the next token, already read by the previous call. A space is
        /// stored when nothing was read ahead, because space is whitespace and is simply skipped; 0
        /// means the end was reached.
        /// </summary>
        private int m_peekc;

        /// <summary>
        /// Current line, starting at 1, refreshed from textScript whenever a line break is skipped.
        /// </summary>
        private int m_iLineNo;

        public int m_bIsScriptForNumInputDispaly;

        public string m_sCode;

        /// <summary>
        /// Type of the last token. The values are 0 for end of input and 10 for end of line.
        /// Numbers give -2 without a dot or exponent and -3 with one. Words give -4 and hexadecimal
        /// values -5. Anything else gives the character code itself, which for quoted strings is
        /// the quote mark.
        /// </summary>
        private int m_tType;

        /// <summary>
        /// Text of the last word, number or quoted string; cleared at the start of every NextToken
        /// call that reads.
        /// </summary>
        public string m_sVal;

        /// <summary>
        /// Numeric value of the last number or hexadecimal token.
        /// </summary>
        protected double m_dVal;

        /// <summary>
        /// Index in m_sString of the character GetChar returns next.
        /// </summary>
        protected int m_iChar;

        /// <summary>
        /// Must be assigned before text with line breaks is tokenized, because NextToken reads it
        /// to turn the read position into a line number.
        /// </summary>
        public RichTextBox textScript;

        /// <summary>
        /// Leaves every field at its default; m_peekc is 0, so NextToken on such an instance
        /// returns 0 at once.
        /// </summary>
        public CStringTokenizer()
        {
        }
        
        /// <summary>
        /// Sets the default syntax. Letters, codes 160-255, '[', ']' and '@' are word characters,
        /// and '"' and '\'' start strings. Codes 0-32 are whitespace and '0'-'9' are digits. "//"
        /// comments are on and line ends are not significant. m_peekc starts as a space, so the
        /// first NextToken call skips whitespace and then reads the first real character.
        /// </summary>
        public CStringTokenizer(ref string @string)
        {
            this.m_bPushedBack = 0;
            this.m_bEolIsSignificant = 0;
            this.m_bSlSlComments = 1;
            this.m_bSlStComments = 1;
            this.m_iLineNo = 1;
            this.m_iChar = 0;
            this.m_peekc = 32;
            this.m_sString = @string;
            // The NUL lets the scanning loops stop on c == 0; the line-number arithmetic in
            // NextToken subtracts 1 from the length to leave it out.
            this.m_sString += "\0";
            // The table is cleared first because WordChars, WhiteSpaceChars and ParseNumbers OR
            // their bits into the existing entries.
            this.ResetSyntax();
            this.WordChars(97, 122);
            this.WordChars(65, 90);
            this.WordChars(160, 255);
            this.WordChars(91, 91);
            this.WordChars(93, 93);
            this.WordChars(64, 64);
            this.QuoteChar(34);
            this.QuoteChar(39);
            this.WhiteSpaceChars(0, 32);
            this.ParseNumbers();
            this.m_bIsScriptForNumInputDispaly = 0;
            this.m_sCode = "";
        }

        /// <summary>
        /// Returns the next character and advances the position. At the end it returns '\0' without
        /// advancing, so repeated calls keep returning '\0'.
        /// </summary>
        private char GetChar()
        {
            char cReturn = '\0';

            if (this.m_iChar < this.m_sString.Length)
            {
                cReturn = this.m_sString[this.m_iChar];
                this.m_iChar++;
            }
            else
            {
                Console.WriteLine("");
            }

            return cReturn;
        }

        /// <summary>
        /// Steps the position back one and returns the character there, so the next GetChar returns
        /// it again; at position 0 the index is -1 and it throws.
        /// </summary>
        private char GetPreviousChar()
        {
            return (this.m_sString[--this.m_iChar]);
        }

        /// <summary>
        /// Copies the scanning position, lookahead, flags and last token so this instance resumes
        /// where the other one stands. The class table and textScript are not copied, so this
        /// instance keeps its own.
        /// </summary>
        public CStringTokenizer CopyFrom(CStringTokenizer a_StringTokenizer)
        {
            if (this != a_StringTokenizer)
            {
                this.m_bPushedBack = a_StringTokenizer.m_bPushedBack;
                this.m_bEolIsSignificant = a_StringTokenizer.m_bEolIsSignificant;
                this.m_bSlSlComments = a_StringTokenizer.m_bSlSlComments;
                this.m_bSlStComments = a_StringTokenizer.m_bSlStComments;
                this.m_iLineNo = a_StringTokenizer.m_iLineNo;
                this.m_iChar = a_StringTokenizer.m_iChar;
                this.m_peekc = a_StringTokenizer.m_peekc;
                this.m_sString = a_StringTokenizer.m_sString;
                this.m_bIsScriptForNumInputDispaly = a_StringTokenizer.m_bIsScriptForNumInputDispaly;
                this.m_sCode = a_StringTokenizer.m_sCode;
                this.m_bForceLower = a_StringTokenizer.m_bForceLower;
                this.m_tType = a_StringTokenizer.m_tType;
                this.m_sVal = a_StringTokenizer.m_sVal;
                this.m_dVal = a_StringTokenizer.m_dVal;
            }
            return this;
        }

        /// <summary>
        /// Peeks at the first non-space character at or after the read position without moving it.
        /// Only the space character is skipped, not tabs or line breaks, and the trailing NUL stops
        /// the scan at the end.
        /// </summary>
        protected char LookupNextChar()
        {
            char chReturn;
            int iIndex = this.m_iChar;
            chReturn = this.m_sString[iIndex];
            while (chReturn == ' ')
            {
                chReturn = this.m_sString[iIndex];
                iIndex++;
            }
            return chReturn;
        }

        /// <summary>
        /// The same peek, but it starts at the character GetChar returned last; at position 0 the
        /// index is -1 and it throws.
        /// </summary>
        protected char GetNextChar()
        {
            char chReturn;
            int iIndex = this.m_iChar - 1;
            chReturn = this.m_sString[iIndex];
            while (chReturn == ' ')
            {
                chReturn = this.m_sString[iIndex];
                iIndex++;
            }
            return chReturn;
        }
        
        public double GetNumValue()
        {
            return this.m_dVal;
        }

        /// <summary>
        /// Describes the last token as text. End markers give "EOF" and "EOL", and words and
        /// double-quoted strings give their stored text. Both numeric types give the number, and
        /// any other type gives the character in single quotes, so a '+' token gives "'+'".
        /// </summary>
        public virtual string GetStrValue()
        {
            string sReturn;
            switch (this.m_tType)
            {
                case 0:
                    sReturn = "EOF";
                    break;
                case 10:
                    sReturn = "EOL";
                    break;
                case -4:
                    sReturn = this.m_sVal;
                    break;
                case 34:
                    sReturn = this.m_sVal;
                    break;
                case -3:
                case -2:
                    sReturn = string.Format("{0}", this.m_dVal);
                    break;
                default:
                    sReturn = string.Format("'{0}'", (char)this.m_tType);
                    break;
            }
            return sReturn;
        }

        /// <summary>
        /// Assigns instead of ORing, so the code loses any other class bits it had.
        /// </summary>
        public void QuoteChar(int ch)
        {
            this.m_ctType[ch] = 8;
        }
        
        public int LineNo()
        {
            return this.m_iLineNo;
        }

        /// <summary>
        /// Only the type is replayed; m_sVal and m_dVal also stay as they were, because the next
        /// call returns before clearing them.
        /// </summary>
        public virtual void PushBack()
        {
            this.m_bPushedBack = 1;
        }

        public void LowerCaseMode(int bFlag)
        {
            this.m_bForceLower = bFlag;
        }

        public void SlSlComments(int bFlag)
        {
            this.m_bSlSlComments = bFlag;
        }

        public void SlStComments(int bFlag)
        {
            this.m_bSlStComments = bFlag;
        }

        public void EolIsSignificant(int bFlag)
        {
            this.m_bEolIsSignificant = bFlag;
        }

        /// <summary>
        /// Only '0'-'9' get the digit bit, so a '-' or '.' starts a number only if it is given that
        /// bit separately.
        /// </summary>
        public void ParseNumbers()
        {
            for (int i = '0'; i <= '9'; ++i)
            {
                this.m_ctType[i] |= 2;
            }
        }
        
        public void ResetSyntax()
        {
            for (int i = 0; i <= 255; i++)
            {
                this.m_ctType[i] = 0;
            }
        }

        /// <summary>
        /// Clamps the range to 0-255 and ORs in the word bit; a range with cLow above cHi changes
        /// nothing.
        /// </summary>
        public void WordChars(int cLow, int cHi)
        {
            if (cLow < 0)
            {
                cLow = 0;
            }
            if (cHi > 255)
            {
                cHi = 255;
            }
            while (cLow <= cHi)
            {
                this.m_ctType[cLow++] |= 4;
            }
        }

        /// <summary>
        /// Uses the same clamping as WordChars, but ORs in the whitespace bit.
        /// </summary>
        public void WhiteSpaceChars(int cLow, int cHi)
        {
            if (cLow < 0)
            {
                cLow = 0;
            }
            if (cHi > 255)
            {
                cHi = 255;
            }
            while (cLow <= cHi)
            {
                this.m_ctType[cLow++] |= 1;
            }
        }

        public void OrdinaryChars(int cLow, int cHi)
        {
            if (cLow < 0)
            {
                cLow = 0;
            }
            if (cHi > 255)
            {
                cHi = 255;
            }
            while (cLow <= cHi)
            {
                this.m_ctType[cLow++] |= 0x00;
            }
        }

        /// <summary>
        /// Clears every bit for the code, so NextToken returns that character as a token of its
        /// own.
        /// </summary>
        public void OrdinaryChar(int ch)
        {
            this.m_ctType[ch] = 0;
        }

        /// <summary>
        /// Assigns the comment bit alone; NextToken then skips from that character to the end of
        /// the line.
        /// </summary>
        public void CommentChar(int ch)
        {
            this.m_ctType[ch] = 16;
        }

        /// <summary>
        /// Returns 1 for codes 48-57, 65-70 and 97-102, which are 0-9, A-F and a-f, and 0 for
        /// anything else.
        /// </summary>
        public int IsHex(int c)
        {
            int ch;
            if ((97 == c) || (65 == c) ||
                (98 == c) || (66 == c) ||
                (99 == c) || (67 == c) ||
                (100 == c) || (68 == c) ||
                (101 == c) || (69 == c) ||
                (102 == c) || (70 == c))
                ch = 1;
            else if ((c >= 48) && (c <= 57))
                ch = 1;
            else ch = 0;
            return ch;

        }

        /// <summary>
        /// Works from the last character toward the first, and each digit is weighted by 16 raised
        /// to its distance from the end. Example: "1A" gives 10 + 1*16 = 26. After uppercasing, any
        /// character outside 0-9 and A-F makes the whole result 0.0, so a trailing 'H' must be
        /// removed first. An empty string gives 0.0.
        /// </summary>
        public double HexToDec(ref string sInputStr)
        {
            double dbResult = 0.0;
            char ch;

            string sUpperStr = sInputStr.ToUpperInvariant();
            int iLength = sUpperStr.Length;
            for (int i = iLength - 1; i >= 0; --i)
            {
                ch = sUpperStr[i];
                if (ch >= '0' && ch <= '9')
                {
                    ch = (char)(ch - '0');
                }
                else if (ch >= 'A' && ch <= 'F')
                {
                    ch = System.Convert.ToChar(ch - 'A' + 10);
                }
                else
                {
                    dbResult = 0.0;
                    break;
                }
                // ch now holds the digit value 0-15, not a character.
                dbResult += ch * System.Math.Pow(16.0, iLength - (i + 1));
            }
            return dbResult;
        }

        /// <summary>
        /// Returns the index in m_sString of the next '\n' at or after the read position, or -1 if
        /// there is none. This is an index into the string, not a count from the start of the line.
        /// </summary>
        public int GetColumnNo()
        {
            return m_sString.IndexOf('\n', m_iChar);
        }

        /// <summary>
        /// Reads one token, starting from the lookahead in m_peekc, and returns its type, which is
        /// also stored in m_tType. The steps run in a fixed order. Whitespace is skipped first,
        /// counting lines. Then the code tries a number, a word, a comment character, a quoted
        /// string and a '/' comment start. If none applies, it returns the character itself. Each
        /// branch leaves the first unconsumed character in m_peekc for the next call.
        /// </summary>
        public virtual int NextToken()
        {
            int ret;
            String str;
            if (this.m_bPushedBack != 0)
            {
                this.m_bPushedBack = 0;
                return this.m_tType;
            }
            int c = this.m_peekc;

            this.m_sVal = "";
            str = "";

            // A NUL lookahead means the end was already reached; m_peekc is left as it is, so
            // every later call returns 0 again.
            if (c == 0)
            {
                this.m_tType = ret = c;
                return ret;
            }

            {
                int ctype;
                // Codes above 255 have no table entry and are classed as word characters.
                if (c < 256)
                {
                    ctype = this.m_ctType[c];
                }
                else
                {
                    ctype = 0x04;
                }

                while ((ctype & (0x01)) != 0)
                {
                    if (c == '\r')
                    {
                        // Treats m_sString, without its NUL, as the last part of the box's text,
                        // so the string starts at box index TextLength - (Length - 1). Example: a
                        // box of 50 characters, a string of 21 (20 plus the NUL) and m_iChar 5
                        // give box index 50 - 20 + 5 = 35.
                        this.m_iLineNo = this.textScript.GetLineFromCharIndex(this.textScript.TextLength - (this.m_sString.Length - 1) + this.m_iChar) + 1;
                        c = this.GetChar();
                        // A "\r\n" pair counts as one line break.
                        if (c == '\n')
                        {
                            c = this.GetChar();
                        }
                        // The character after the break is kept as lookahead, so the next call
                        // resumes there.
                        if (this.m_bEolIsSignificant != 0)
                        {
                            this.m_peekc = c;
                            this.m_tType = ret = 10;
                            return ret;
                        }
                        if (c == 0)
                        {
                            this.m_tType = ret = c;
                            return ret;
                        }
                    }
                    else
                    {
                        // For a bare '\n' the break itself is already consumed and nothing after
                        // it has been read, so the lookahead becomes a space.
                        if (c == '\n')
                        {
                            m_iLineNo = this.textScript.GetLineFromCharIndex(this.textScript.TextLength - (this.m_sString.Length - 1) + this.m_iChar) + 1;
                            if (this.m_bEolIsSignificant != 0)
                            {
                                this.m_peekc = ' ';
                                this.m_tType = ret = 10;
                                return ret;
                            }
                        }
                        c = this.GetChar();
                    }

                    // End of input inside whitespace returns 0 and leaves m_peekc unchanged.
                    if (c == 0)
                    {
                        this.m_tType = ret = c;
                        return ret;
                    }

                    if (c < 256)
                    {
                        ctype = m_ctType[c];
                    }
                    else
                    {
                        ctype = 0x04;
                    }

                }

                // Entered only when the current character has the digit bit.
                if ((ctype & 2) != 0)
                {
                    int bNegative = 0;
                    // A '-' followed by neither '.' nor a digit is returned as a '-' token, and
                    // the character after it is kept as lookahead.
                    if (c == '-')
                    {

                        c = this.GetChar();
                        if (c != '.')
                        {
                            if (c < '0' || c > '9')
                            {
                                this.m_peekc = c;
                                this.m_tType = ret = '-';
                                return ret;
                            }
                        }
                        bNegative = 1;
                    }

                    // dbAfterDecimalValue collects every digit as one integer and ignores the dot.
                    // iDotValue counts the digits after the dot. iDotPoint, iChar and iHex record
                    // a dot, an exponent letter and a hex marker.
                    double dbAfterDecimalValue = 0;
                    int iDotValue = 0;
                    int iDotPoint = 0;
                    int iHex = 0;
                    int iChar = 0;

                    while (true)
                    {
                        // If the current character is a something then make note of that
                        // and add it to the numerator of the double, otherwise multiply
                        // the current value by 10 to reflect whatever the last character
                        // was.
                        if (c == '.' && iDotPoint == 0)
                        {
                            // Only the first dot is taken here; a second one reaches the last else
                            // below and ends the number.
                            iDotPoint = 1;
                            m_sVal = m_sVal + (char)c;
                        }
                        else
                        {
                            if (iChar == 0)
                            {
                                // Only the first 'e' or 'E' counts as an exponent; a later one is
                                // handled as a hex letter further down.
                                if (c == 'e' || c == 'E') // for float
                                {
                                    iChar = 1;
                                    m_sVal = m_sVal + (char)c;
                                    goto next;
                                }
                            }

                            if (iChar == 1)
                            {
                                // Once an exponent has been seen, one '+' or '-' is accepted at
                                // any later point in the number, as long as m_sVal holds no sign
                                // yet.
                                if (this.m_sVal.IndexOf('+') == -1 && this.m_sVal.IndexOf('-') == -1)
                                {
                                    if (c == '+' || c == '-')
                                    {
                                        this.m_sVal = this.m_sVal + (char)c;
                                        goto next;
                                    }
                                }
                            }

                            // 16 진수를 위함 
                            if ((iHex == 0) && (c == 'X') || (c == 'x'))
                            {
                                // 'x' or 'X' only sets the hex flag and is not added to m_sVal, so
                                // "0x1A" leaves "01A" there.
                                iHex = 1;
                            }
                            else if ((c >= '0' && c <= '9'))
                            {
                                // Each digit is added to the text and to the running integer, and
                                // each digit after the dot raises iDotValue. Example: "12.5" gives
                                // 125 with iDotValue 1.
                                m_sVal = m_sVal + (char)c;
                                dbAfterDecimalValue = dbAfterDecimalValue * 10 + (c - '0');
                                iDotValue += iDotPoint;

                            }
                            else if ((c == 'h') || (c == 'H'))
                            {
                                // A trailing 'h' or 'H' also marks hex and is not stored either.
                                iHex = 1;
                            }
                            else if (IsHex(c) == 1)
                            {
                                // Hex letters are stored in the text but do not change the decimal
                                // total.
                                m_sVal = m_sVal + (char)c;
                            }
                            else
                            {
                                // Any other character ends the number and becomes the lookahead.
                                break;
                            }
                        }

                    next:
                        c = GetChar();
                    }

                    this.m_peekc = c;

                    // There was a '.' in the input so we may have something like 0.45 in which
                    // case we need to calculate the decimal point and add it to the value. The
                    // larger the number after the decimal point (like 545), the smaller it will
                    // be in the end.
                    if (iDotValue != 0)
                    {
                        // Example: "3.25" collects 325 with two digits after the dot, so th
                        // becomes 100 and the value is 3.25.
                        double th = 10;

                        iDotValue--;
                        for (; iDotValue > 0; iDotValue--)
                        {
                            th *= 10;
                        }
                        dbAfterDecimalValue /= th;
                    }

                    int bParsed = 0;
                    // Numbers with a dot or an exponent and no hex marker are parsed from m_sVal
                    // with the invariant culture, which is how exponent forms get their value.
                    // When that parse succeeds, the total collected above is not used.
                    if (iDotPoint == 1 || iChar == 1)
                    {
                        if (iHex != 1)
                        {
                            this.m_peekc = c;

                            if (double.TryParse(m_sVal, NumberStyles.Float, CultureInfo.InvariantCulture, out m_dVal))
                            {
                                bParsed = 1;
                            }
                            else
                            {
                                float floatVal = 0;
                                if (float.TryParse(m_sVal, out floatVal))
                                {
                                    bParsed = 1;
                                }
                                else
                                {
                                    // If neither parse succeeds, the token is still returned as
                                    // -3.
                                    this.m_tType = ret = -3;
                                    return ret;
                                }
                            }
                        }
                    }
                    // Without a successful parse, hex text goes through HexToDec and other numbers
                    // use the collected total, negated when a '-' led the number.
                    if (bParsed == 0)
                    {
                        if (iHex == 1)
                        {
                            m_dVal = HexToDec(ref m_sVal);
                        }
                        else
                        {
                            m_dVal = bNegative == 0 ? dbAfterDecimalValue : -dbAfterDecimalValue;
                        }
                    }

                    // The hex marker decides the type even when a dot or an exponent was seen.
                    if (iHex == 1)
                    {
                        this.m_tType = ret = -5;
                        return ret;
                    }

                    // If there's no '.' due to the +, - check above then this is an integer
                    // otherwise it's a float
                    if (iDotPoint == 0 && iChar != 1)
                    {
                        this.m_tType = ret = -2;
                        return ret;
                    }

                    this.m_tType = ret = -3;
                    return ret;
                }

                if ((ctype & 4) != 0)
                {
                    int iFound = 0;
                    int bChk = 1;
                    // A lone ']' is returned as its own token and does not start a word.
                    if (c == ']')
                    {
                        this.m_peekc = ' ';
                        this.m_tType = ret = c;
                        return ret;
                    }
                    // A word that starts with '[' runs to the matching ']'. Inside the brackets it
                    // may also contain spaces, tabs, '-', ',', '_', ':', '/', '.' and nested
                    // brackets.
                    int squareBracket = System.Convert.ToInt32((c == '['));

                    // Bracket depth, starting at 1 for the opening '['. When it reaches 0 bracket
                    // mode ends, and ordinary word rules apply to the characters after it.
                    int iSquareCount = 1;


                    this.m_sVal = "";

                    // Word and digit characters both continue a word, so "D100" is a single token.
                    do 
                    {
                        this.m_sVal = this.m_sVal + (char)c;
                        // Each time the character just added is 'h' or 'H', the text so far is
                        // uppercased and its first 'H' removed. If every remaining character is a
                        // hex digit, the word is taken as hex and its value stored in m_dVal.
                        // Example: "FFh" gives 255 and type -5. A later character that is not 'h'
                        // resets iFound, so "FFhx" stays a word.
                        if ((c == 'h') || (c == 'H'))
                        {
                            str = this.m_sVal;
                            str = str.ToUpperInvariant();
                            str = str.Remove(str.IndexOf('H'), 1);
                            if (!string.IsNullOrEmpty(str))
                            {
                                for (int j = 0; j < str.Length; j++)
                                {
                                    if (IsHex(str[j]) == 0)
                                    {
                                        bChk = 0;
                                    }
                                }
                            }
                            if (bChk != 0)
                            {
                                m_dVal = HexToDec(ref str);
                                iFound = 1;
                            }

                        }
                        else
                        {
                            iFound = 0;
                        }

                        c = this.GetChar();
                        if (c != 0)
                        {
                            if (c < 256)
                            {

                                ctype = m_ctType[c];

                            }
                            else
                            {
                                ctype = 0x04;
                            }
                        }
                        else
                        {
                            // At the end of input ctype is forced to whitespace, so the loop stops
                            // and NUL becomes the lookahead.
                            ctype = 0x01;
                        }
                        if (squareBracket != 0)
                        {
                            if (c == '[')
                            {
                                iSquareCount++;
                            }
                            else if (c == ']')
                            {
                                iSquareCount--;
                                if (iSquareCount == 0)
                                {
                                    squareBracket = 0;
                                }
                            }
                            else
                            {
                                switch (c)
                                {
                                    case 0x20:
                                    case '\t':
                                    case '-':
                                    case ',':
                                    case '_':
                                    case ':':
                                    case '/':
                                    case '.':
                                        ctype = 4;
                                        break;
                                }
                            }
                        }
                    } while ((ctype & 0x06) != 0);


                    this.m_peekc = c;
                    // Lowercasing happens after the hex check, so it never changes m_dVal.
                    if (this.m_bForceLower != 0)
                        this.m_sVal = this.m_sVal.ToLowerInvariant();
                    if (1 == iFound)
                    {
                        this.m_tType = ret = -5;
                        return ret;
                    }
                    else
                    {
                        this.m_tType = ret = -4;
                        return ret;
                    }
                }

                // Skips to the line break, keeps it as lookahead and calls NextToken again, so the
                // whitespace loop counts that line.
                if ((ctype & 16) != 0)
                {
                    do
                    {
                        c = this.GetChar();
                    } while (c != '\n' && c != '\r' && c > 0);
                    this.m_peekc = c;
                    return this.NextToken();
                }

                // The quote character becomes the token type. The text up to the matching quote, a
                // line break or the end goes into m_sVal without the quotes. Lookahead is reset to
                // a space because the closing character is consumed.
                if ((ctype & 8) != 0)
                {
                    this.m_sVal = "";
                    this.m_tType = c;
                    this.m_peekc = ' ';
                    while (((c = this.GetChar()) > 0) && c != this.m_tType && c != '\n' && c != '\r')
                    {
                        // The letters a, b, f, n, r, t and v map to control codes. Any other
                        // character after the backslash is kept as itself, so a backslash before a
                        // quote adds the quote without ending the string.
                        if (c == '\\')
                        {
                            c = this.GetChar();

                            switch (c)
                            {
                                case 'a':
                                    c = 0x7;
                                    break;
                                case 'b':
                                    c = '\b';
                                    break;
                                case 'f':
                                    c = 0xC;
                                    break;
                                case 'n':
                                    c = '\n';
                                    break;
                                case 'r':
                                    c = '\r';
                                    break;
                                case 't':
                                    c = '\t';
                                    break;
                                case 'v':
                                    c = 0xB;
                                    break;
                                // Up to three octal digits form one code: "\101" gives 1*64 + 0*8
                                // + 1 = 65.
                                case '0':
                                case '1':
                                case '2':
                                case '3':
                                case '4':
                                case '5':
                                case '6':
                                case '7':
                                    c = c - '0';
                                    {
                                        int c2 = GetChar();
                                        int ctype2;
                                        if (c2 < 256)
                                        {
                                            ctype2 = m_ctType[c2];
                                        }
                                        else
                                        {
                                            ctype2 = 0x04;
                                        }

                                        // When the character after the digit is a quote mark of
                                        // either kind, the value so far is added and the call
                                        // returns with the string ended.
                                        if (((ctype2) & (8)) != 0)
                                        {
                                            this.m_sVal = this.m_sVal + (char)c;
                                            return this.m_tType;
                                        }
                                        else if ('0' <= c2 && c2 <= '7')
                                        {

                                            c = (c << 3) + c2 - '0';
                                            c2 = GetChar();
                                            if (c2 < 256)
                                            {
                                                ctype2 = m_ctType[c2];
                                            }
                                            else
                                            {
                                                ctype2 = 0x04;
                                            }

                                            if (((ctype2) & (8)) != 0)
                                            {
                                                this.m_sVal = this.m_sVal + (char)c;
                                                return this.m_tType;
                                            }
                                            else if ('0' <= c2 && c2 <= '7')
                                            {

                                                c = (c << 3) + (c2 - '0');
                                            }
                                            else
                                            {
                                                this.m_sVal = this.m_sVal + (char)c;
                                                c = c2;
                                            }
                                        }
                                        else
                                        {
                                            // A non-octal character after the escape digits is
                                            // added after the escaped value, by the line below the
                                            // switch.
                                            this.m_sVal = this.m_sVal + (char)c;
                                            c = c2;

                                        }
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }

                        this.m_sVal = this.m_sVal + (char)c;
                    }

                    return this.m_tType;
                }

                // With either comment flag on, a '/' is checked for a second '/'. "//" skips the
                // rest of the line and calls NextToken again; any other follower is kept as
                // lookahead and '/' is returned. With both flags off, '/' is returned as an
                // ordinary character.
                if (c == '/')
                {
                    if (this.m_bSlSlComments != 0 || m_bSlStComments != 0)
                    {
                        c = this.GetChar();

                        if ((c == '/') && (this.m_bSlSlComments != 0))
                        {
                            do
                            {
                                c = this.GetChar();
                            } while (c != '\n' && c != '\r' && c > 0);

                            this.m_peekc = c;
                            return NextToken();
                        }
                        else
                        {
                            this.m_peekc = c;
                            this.m_tType = ret = '/';
                            return ret;
                        }
                    }
                }

                // Any other character is a token of its own; nothing after it has been read, so
                // the lookahead is a space.
                this.m_peekc = ' ';
                this.m_tType = ret = c;
                return ret;
            }

        }
        
    }
}
