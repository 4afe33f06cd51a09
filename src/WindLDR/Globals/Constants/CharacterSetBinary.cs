/*
 * Codes each character encoding from 1 to 6; for the same encoding, every code here is one more
 * than in CharacterSetSelect.
 */
namespace WindLDR.Globals.Constants
{
    public class CharacterSetBinary
    {
        public const int EncodeStringASCIIBinary = 1;
        public const int EncodeStringUTF8Binary = 2;
        public const int EncodeStringISO2022JPBinary = 3;
        public const int EncodeStringShiftJisBinary = 4;

        //GB2312
        public const int EncodeStringGB2312Binary = 5;

        //ISO-8859-1
        public const int EncodeStringISO88591Binary = 6;
    }
}
