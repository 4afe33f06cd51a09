/*
 * Stores texts keyed by id and builds a binary block from them: a fixed header, a count byte, a
 * table of two-byte offsets for ids 1 up to the highest id, and then each text encoded with the
 * character set assigned through CharacterSetString. The header goes in first with placeholder
 * offsets and jump size. The texts are then appended while a running length tracks where each one
 * starts, and the offsets and jump size are patched in afterwards. AddText stores every text
 * NUL-terminated, so the terminator is encoded along with the text.
 */
using System.Collections.Generic;
using System.Text;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Functions;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public class TextTable : ITextTable
    {
        /// <summary>
        /// These are the header field widths, which put the first offset slot at byte 2 + 2 + 3 + 1
        /// = 8.
        /// </summary>
        private const int LengthOfSPCode = 2;
        private const int LengthOfJumpSize = 2;
        private const int LengthOfInsCode = 3;
        private const int LengthOfTotalNumber = 1;
        private const int LengthOfOffser = 2;

        //--To indicate how to encode characters to binary.
        //--Assigned external when building binary data.
        private string characterSetString;

        /// <summary>
        /// Kept sorted by id, so the last key a foreach visits is the highest id.
        /// </summary>
        private SortedDictionary<int, string> textList = new SortedDictionary<int, string>();
        private List<byte> binaryCodes = new List<byte>();

        /// <summary>
        /// Copies only the texts. AddText finds the stored NUL and adds no second one, and the copy
        /// has no character set until one is assigned.
        /// </summary>
        public ITextTable DeepClone()
        {
            TextTable ret = new TextTable();
            foreach (int id in textList.Keys)
                ret.AddText(id, textList[id]);
            return ret;
        }

        public int GetNumberOfTexts()
        {
            return textList.Count;
        }

        /// <summary>
        /// Returns null when no text has that id.
        /// </summary>
        public string GetText(int id)
        {
            string text = null;
            try
            {
                foreach (int i in textList.Keys)
                {
                    if (i == id)
                    {
                        text = textList[i];
                        break;
                    }
                }
            }
            catch
            {
                text = null;
            }
            return text;
        }

        public void GenerateBinaryCodes()
        {
            int length = 0;

            binaryCodes.Clear();

            //binary codes for ins and SP are always the same
            binaryCodes.Add(0x9E);
            binaryCodes.Add(0x00);
            length += LengthOfSPCode;
            binaryCodes.Add(0x00);
            binaryCodes.Add(0x00);
            length += LengthOfJumpSize;

            //Instruction code
            binaryCodes.Add(0x00);
            binaryCodes.Add(0x00);
            binaryCodes.Add(0x00);
            length += LengthOfInsCode;

            //Number of Texts
            int totalNumber = 0;
            //Find the max id
            foreach (int id in textList.Keys)
            {
                totalNumber = id;
            }
            // The highest id sets the table size, not the number of texts: ids 1 and 3 give 3
            // slots. Values above 255 wrap in the byte cast.
            binaryCodes.Add((byte)totalNumber);
            length += LengthOfTotalNumber;
            //imm8
            for (int i = 0; i < totalNumber; i++)
            {
                binaryCodes.Add(0x00);
                binaryCodes.Add(0x00);
                length += LengthOfOffser;
            }

            // length is passed by reference so the running count stays in step with the list after
            // the call.
            GlobalFunctions.AdjustJumpSize(binaryCodes, ref length);

            //encode text
            List<int> offsetList = new List<int>(totalNumber);
            // CharacterSetString must be assigned first, because a null name makes
            // Encoding.GetEncoding throw ArgumentNullException.
            Encoding encoding = Encoding.GetEncoding(characterSetString);
            // Ids below 1 are never encoded.
            for (int i = 1; i <= totalNumber; i++)
            {
                offsetList.Add(length);
                byte[] tempBytes = null;
                try
                {
                    tempBytes = encoding.GetBytes(textList[i]);
                }
                catch
                {
                    // A missing id, such as 2 when only 1 and 3 exist, throws
                    // KeyNotFoundException, and an encoding failure ends up here too. Either way
                    // the slot stays 0 and nothing is appended.
                    offsetList[i - 1] = 0;
                    continue;
                }
                binaryCodes.AddRange(tempBytes);
                length += tempBytes.Length;

                GlobalFunctions.AdjustJumpSize(binaryCodes, ref length);
            }

            //setup offsets
            for (int i = 0; i < offsetList.Count; i++)
            {
                // The slot for id i + 1 sits at byte 8 + 2i, low byte first, and only the low 16
                // bits of the start position are kept.
                int offsetIndex = 8;
                if (offsetList[i] == 0)
                {
                    binaryCodes[offsetIndex + i * 2] = 0x00;
                    binaryCodes[offsetIndex + 1 + i * 2] = 0x00;
                }
                else
                {
                    binaryCodes[offsetIndex + i * 2] = (byte)(offsetList[i] & 0xFF);
                    binaryCodes[offsetIndex + 1 + i * 2] = (byte)((offsetList[i] & 0xFF00) >> 8);
                }
            }

            //Padding for FC6a brick
            if (GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType))
            {
                // Two extra zero bytes are appended only for the two FC6A brick PLC types.
                binaryCodes.Add(0x00);
                binaryCodes.Add(0x00);
                length += 2;
                GlobalFunctions.AdjustJumpSize(binaryCodes, ref length);
            }

            //caculate jumpsize
            int jumpSize = (binaryCodes.Count - LengthOfSPCode - LengthOfJumpSize) / 4;
            // The jump size counts 4-byte words after the SP code and jump-size field, written low
            // byte first into bytes 2 and 3.
            binaryCodes[2] = (byte)(jumpSize & 0xFF);
            binaryCodes[3] = (byte)((jumpSize & 0xFF00) >> 8);
        }

        public void AddText(int id, string text)
        {
            string str = text;
            // A text without a NUL terminator, including an empty text,
            // gets one added, and adding an id already present throws.
            if (text.Length == 0 || text[text.Length - 1] != '\0')
                str = text + '\0';

            textList.Add(id, str);
        }

        public SortedDictionary<int, string> GetTextList()
        {
            // Returns the live dictionary, so changes made through it affect later generation.
            return textList;
        }

        public void ClearAllTexts()
        {
            textList.Clear();
        }

        public void ClearText(int id)
        {
            textList.Remove(id);
        }

        public List<byte> BinaryCodes
        {
            get
            {
                return binaryCodes;
            }
        }

        public string CharacterSetString
        {
            set
            {
                characterSetString = value;
            }
        }
    }
}
