/*
 * Numbers selectable character sets 0 to 5 in CharacterSetBinary's order, whose code for each set
 * is one larger.
 */
namespace WindLDR.Globals.Constants
{
    public class CharacterSetSelect
    {
        public const int CharSetSelectASCII = 0;
        public const int CharSetSelectUTF8 = 1;
        public const int CharSetSelectISO2022JP = 2;
        public const int CharSetSelectShiftJis = 3;

        //GB2312
        public const int CharSetSelectGB2312 = 4;

        //ISO-8859-1
        public const int CharSetSelectISO88591 = 5;
    }
}
