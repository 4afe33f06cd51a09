/*
 * Turns script text into integer token codes on top of the base string tokenizer. NextToken takes
 * each raw token from the base class, looks -4 tokens up case-insensitively in a keyword table
 * filled by the constructor, and joins operator characters with their following character into
 * negative codes such as -56 for "<=". It stores each result in m_tType, so PushBack can replay it
 * once and GetStrValue can render it as text. Once "RETURN" followed by '=' is seen, the text of
 * later tokens is also appended to m_sCode. IsKeywordPresent reads ahead on the live state and
 * then restores it through CopyFrom.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Windows.Forms;

namespace WindLDR.ScriptManager.ScriptCompiler
{
    public class CLexAnalyzer : CStringTokenizer
    {
        #region Variables

        /// <summary>
        /// Pushback flag: set to 1 by PushBack and cleared by the next NextToken call, which then
        /// returns m_tType instead of reading.
        /// </summary>
        private int m_bPushedBack;
        /// <summary>
        /// Code of the last token returned by NextToken; it is replayed after PushBack and is what
        /// GetStrValue switches on.
        /// </summary>
        private int m_tType;

        #region keywords
        private const string strFor = "for";
        private const string strDo = "do";
        private const string strwhile = "while";
        private const string strswitch = "switch";
        private const string strcase = "case";
        private const string strdefault = "default";
        private const string strif = "if";
        private const string strelse = "else";
        private const string strbreak = "break";
        private const string strcontinue = "continue";
        private const string strreturn = "return";
        private const string strset = "set";
        private const string strrst = "rst";
        private const string strrev = "rev";
        private const string strbin2bcd = "bin2bcd";
        private const string strbcd2bin = "bcd2bin";
        private const string strmin = "min";
        private const string strMax = "max";
        private const string strFloatToBin = "float2bin";
        private const string strBin2Float = "bin2float";
        private const string strOffset = "offset";
        private const string strSin = "sin";
        private const string strCos = "cos";
        private const string strTan = "tan";
        private const string strRoot = "root";
        private const string strExp = "exp";
        private const string strLoge = "loge";
        private const string strLog10 = "log10";
        private const string strPow = "pow";
        private const string strACos = "acos";
        private const string strASin = "asin";
        private const string strAtan = "atan";
        private const string strRad = "rad";
        private const string strDeg = "deg";
        private const string strmemcmp = "memcmp";
        private const string strmemcpy = "memcpy";
        private const string strcmp = "strcmp";
        private const string strdec2ascii = "dec2ascii";
        private const string strline = "line";
        private const string strrectangle = "rectangle";
        private const string strcircle = "circle";
        /// <summary>
        /// Maps lowercase keyword text to its negative code; aliases can share a code, e.g. "asw"
        /// and "asword" are both -77.
        /// </summary>
        private Hashtable m_Keywords = new Hashtable();
        CLexAnalyzer analyser;

        private const string line = "line";

        private const string rectangle = "rectangle";

        private const string circle = "circle";

        #endregion keywords

        #region ExtraKeywords
        private const string strascii2dec = "ascii2dec";
        private const string strcut = "strcut";
        private const string strlen = "strlen";
        private const string strcat = "strcat";
        private const string strstr = "strstr";
        private const string strBits2bits = "bits2bits";
        private const string strBits2word = "bits2word";
        private const string strWord2Bits = "word2bits";
        private const string strAsW		= "asw";
        private const string strAsI	= "asi";
        private const string strAsD	= "asd";
        private const string strAsL	= "asl";
        private const string strAsF	= "asf";
        private const string strAsWord	= "asword";
        private const string strAsInteger	= "asinteger";
        private const string strAsDobuleWord = "asdoubleword";
        private const string strAsLong	= "aslong";
        private const string strAsFloat	= "asfloat";
        #endregion ExtraKeywords
        #endregion

        /// <summary>
        /// Only the field initializer runs, so the keyword table stays empty and NextToken never
        /// turns a word into a keyword code.
        /// </summary>
        public CLexAnalyzer() { }

        public CLexAnalyzer(ref string str)
            : base(ref str)
        {
            m_bPushedBack = 0;
            // Keyword codes run from -11 to -48 and from -66 to -81, which leaves -50 to -63 to
            // the operator and brace codes that NextToken produces.
            m_Keywords = new Hashtable(100);
            LowerCaseMode(0);
            //init known key words
            InsertKeyword(strFor, -11);
            InsertKeyword(strDo, -12);
            InsertKeyword(strwhile, -13);
            InsertKeyword(strswitch, -14);
            InsertKeyword(strcase, -15);
            InsertKeyword(strdefault, -16);
            InsertKeyword(strif, -17);
            InsertKeyword(strelse, -18);
            InsertKeyword(strbreak, -19);
            InsertKeyword(strcontinue, -20);
            InsertKeyword(strreturn, -21);
            InsertKeyword(strset, -22);
            InsertKeyword(strrst, -23);
            InsertKeyword(strrev, -24);
            InsertKeyword(strbin2bcd, -25);
            InsertKeyword(strbcd2bin, -26);
            InsertKeyword(strmin, -27);
            InsertKeyword(strMax, -28);
            InsertKeyword(strFloatToBin, -29);
            InsertKeyword(strBin2Float, -30);
            InsertKeyword(strOffset, -31);
            InsertKeyword(strSin, -32);
            InsertKeyword(strCos, -33);
            InsertKeyword(strTan, -34);
            InsertKeyword(strRoot, -35);
            InsertKeyword(strExp, -36);
            InsertKeyword(strLoge, -37);
            InsertKeyword(strLog10, -38);
            InsertKeyword(strPow, -39);
            InsertKeyword(strACos, -40);
            InsertKeyword(strASin, -41);
            InsertKeyword(strAtan, -42);
            InsertKeyword(strRad, -43);
            InsertKeyword(strDeg, -44);
            InsertKeyword(strmemcmp, -45);
            InsertKeyword(strmemcpy, -46);
            InsertKeyword(strcmp, -47);
            InsertKeyword(strdec2ascii, -48);
            InsertKeyword("line", -66);
            InsertKeyword("rectangle", -67);
            InsertKeyword("circle", -68);
            #region ExtraKeywords
            InsertKeyword(strascii2dec, -69);
            InsertKeyword(strcut, -70);
            InsertKeyword(strlen, -71);
            InsertKeyword(strcat, -72);
            InsertKeyword(strstr, -73);
            // These repeat the three inserts above; the indexer writes the same code into the same
            // entry, so the table does not change.
            InsertKeyword("line", -66);
            InsertKeyword("rectangle", -67);
            InsertKeyword("circle", -68);
            InsertKeyword(strBits2bits, -74);
            InsertKeyword(strBits2word, -75);
            InsertKeyword(strWord2Bits, -76);

            // Short and long spellings get the same code, so the parser sees "asw" and "asword" as
            // one keyword.
            InsertKeyword(strAsW, -77);
            InsertKeyword(strAsI, -78);
            InsertKeyword(strAsD, -79);
            InsertKeyword(strAsL, -80);
            InsertKeyword(strAsF, -81);
            InsertKeyword(strAsWord, -77);
            InsertKeyword(strAsInteger, -78);
            InsertKeyword(strAsDobuleWord, -79);
            InsertKeyword(strAsLong, -80);
            InsertKeyword(strAsFloat, -81);
            #endregion ExtraKeywords
        }

        public override void PushBack() { m_bPushedBack = 1; }

        /// <summary>
        /// Returns fixed spellings for the joined operators and braces, m_sVal for -4, quoted
        /// strings and any other negative code such as keywords or -6, and the character itself for
        /// other codes; e.g. -56 gives "&lt;=" and 40 gives "(".
        /// </summary>
        public override string GetStrValue()
        {
            string s;

            switch (m_tType)
            {
                case -4: s = m_sVal; break;
                case 0: s = ("EOF"); break;
                case '\n': s = ("EOL"); break;
                case '"': s = m_sVal; break;
                case -53: s = ("!"); break;
                case -57: s = ("<"); break;
                case -56: s = ("<="); break;
                case -55: s = (">"); break;
                case -54: s = (">="); break;
                case -52: s = ("="); break;
                case -59: s = ("!="); break;
                case -58: s = ("=="); break;
                case -60: s = ("&&"); break;
                case -61: s = ("||"); break;
                case -50: s = ("{"); break;
                case -51: s = ("}"); break;
                case -62: s = ("<<"); break;
                case -63: s = (">>"); break;
                default: s = (m_tType < 0) ? m_sVal : Convert.ToChar(m_tType).ToString(); break;
            }

            return s;
        } // GetStrValue

        // look-ahead just one token
        public override int NextToken()
        {
            // Replays m_tType without calling the base tokenizer, so the next read goes on from
            // where the replayed token ended.
            if (0 != m_bPushedBack)
            {
                m_bPushedBack = 0;
                return m_tType;
            }

            int tKey = base.NextToken();
            string strVal = m_sVal;

            // The match is case-sensitive: only the exact text "RETURN" followed by '=' turns on
            // capture into m_sCode, and that word is returned as -4 without keyword lookup and
            // without being appended.
            if (strVal.CompareTo("RETURN") == 0)
            {
                if (this.LookupNextChar() == '=')
                {
                    m_bIsScriptForNumInputDispaly = 1;
                    return m_tType = -4;
                }
            }


            //If it is Script for NumInputDisplay, append all the data to m_sCode.
            if (m_bIsScriptForNumInputDispaly != 0)
            {
                // Codes below 1 carry their text in m_sVal, while positive codes are single
                // characters, so the character itself is appended.
                if (tKey < 1)
                {
                    m_sCode += m_sVal;
                }
                else
                {
                    m_sCode += Convert.ToChar(tKey).ToString();
                }


                // The second character of a joined operator is consumed by base.NextToken further
                // down and never passes through this block, so it is appended here; e.g. for
                // "a<=b" the '<' call appends "<" and then "=".
                if (tKey == '>')
                {
                    if (this.LookupNextChar() == '>')
                    {
                        m_sCode += Convert.ToChar(tKey).ToString();
                    }
                }
                else if (tKey == '<')
                {
                    if (this.LookupNextChar() == '<')
                    {
                        m_sCode += Convert.ToChar(tKey).ToString();
                    }
                }

                if ((tKey == '<' || tKey == '>' || tKey == '=' || tKey == '!') && this.LookupNextChar() == '=')
                {
                    m_sCode += "=";
                }
                else if ((tKey == '&' || tKey == '|') && this.LookupNextChar() == tKey)
                {
                    m_sCode += Convert.ToChar(tKey).ToString();
                }
            }

            // Only the lookup copy is lowercased, so "IF" still gives -17 while m_sVal keeps the
            // spelling the script used.
            strVal = strVal.ToLowerInvariant();
            if (tKey == -4)
            {
                if (m_Keywords.Contains(strVal))
                {
                    return m_tType = (int)m_Keywords[strVal];
                }
            } // if

            // A -4 token that is not a keyword becomes -6 when followed by '[' or '@'; otherwise
            // it is returned as -4.
            if (tKey == -4)
            {
                // This reads the character that ended an unknown identifier, without consuming it.
                // A '[' or '@' there turns the word into -6.
                char val = GetNextChar();
                if (val == '[' || val == '@')
                {
                    return m_tType = -6;//To make unknown identifier to be symbol col if followed by [
                }
            }
            else if (tKey == -2)
            {
                // A -2 token whose text does not parse as a 64-bit integer, such as one outside
                // long's range, is returned as -6.
                long a;
                if (!long.TryParse(strVal, out a))
                {
                    return m_tType = -6;//To make valid value to be symbol col
                }
            }

            if ('{' == tKey)
            {
                return m_tType = -50;
            }

            if ('}' == tKey)
            {
                return m_tType = -51;
            }

            // '=' is checked before '<', and the second character is consumed with base.NextToken
            // so it is not read again: "<=" gives -56, "<<" gives -62 and a lone "<" gives -57,
            // while "<<=" gives -62 followed by a separate '='.
            if ('<' == tKey)
            {
                if (this.LookupNextChar() == '=') { base.NextToken(); return m_tType = -56; }
                if (this.LookupNextChar() == '<') { base.NextToken(); return m_tType = -62; } // <<
                return m_tType = -57;
            }

            if ('>' == tKey)
            {
                if (this.LookupNextChar() == '=') { base.NextToken(); return m_tType = -54; }
                if (this.LookupNextChar() == '>') { base.NextToken(); return m_tType = -63; } // >>
                return m_tType = -55;
            }

            // "==" gives -58 and a lone "=" gives -52.
            if ('=' == tKey)
            {
                if (this.LookupNextChar() == '=') { tKey = base.NextToken(); return m_tType = -58; }
                return m_tType = -52;
            }

            if ('!' == tKey)
            {
                if (this.LookupNextChar() == '=') { base.NextToken(); return m_tType = -59; }
                return m_tType = -53;
            }

            // A single '&' or '|' is not joined and falls through to be returned as its own
            // character code.
            if ('&' == tKey && this.LookupNextChar() == '&')
            {
                base.NextToken(); return m_tType = -60;
            }

            if ('|' == tKey && this.LookupNextChar() == '|')
            {
                base.NextToken(); return m_tType = -61;
            }

            return m_tType = tKey;
        }
        /// <summary>
        /// Returns 1 if iKeyword turns up before a 0 token or ';' (59), otherwise 0. It reads with
        /// this lexer's own NextToken, so a pushed-back token is checked first. The match is tested
        /// before the loop condition, so passing 59 finds the ';' itself. CopyFrom(lexTemp) then
        /// restores the pushback flag, the last type and the base state that were saved before the
        /// scan.
        /// </summary>
        public int IsKeywordPresent(int iKeyword)
        {
            int iResult = 0;
            int iTokenStatus = 1;
            string a_axisString = "";
            CLexAnalyzer lexTemp = new CLexAnalyzer(ref a_axisString);
            lexTemp.CopyFrom(this);
            analyser = this;
            while (   iTokenStatus != 0 && iTokenStatus != 59)// 59 - is ';' is for inline code in switch.
            {
                iTokenStatus = NextToken();
                if (iKeyword == iTokenStatus)
                {
                    iResult = 1;
                    break;
                }
            }

            CopyFrom(lexTemp);
            return iResult;

        }
        /// <summary>
        /// The indexer adds or overwrites, so inserting a word that is already present replaces its
        /// code and does not throw.
        /// </summary>
        public void InsertKeyword(string str, int code)
        {
            m_Keywords[str] = code;
        }

        public CLexAnalyzer CopyFrom(CLexAnalyzer a_LexAnalyzer)
        {
            // Copying onto itself is skipped. Otherwise the pushback flag and the last type are
            // taken first, and base.CopyFrom copies the tokenizer state. It returns this so that
            // calls can be chained.
            if (this != a_LexAnalyzer)
            {

                m_bPushedBack = a_LexAnalyzer.m_bPushedBack;
                m_tType = a_LexAnalyzer.m_tType;
                base.CopyFrom(a_LexAnalyzer);
            }

            return this;
        } // CopyFrom

        /// <summary>
        /// Searches the table's values rather than its keys, so any code added by InsertKeyword,
        /// including shared alias codes, returns true, while operator codes such as -56 return
        /// false.
        /// </summary>
        public bool IsKeyWord(int val)
        {
            return m_Keywords.ContainsValue(val);
        }
    }
}
