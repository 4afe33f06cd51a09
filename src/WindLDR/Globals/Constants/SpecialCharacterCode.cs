/*
 * Lists eight integer codes and returns them as a new array on each call, so callers may change
 * their copy freely.
 */
namespace WindLDR.Globals.Constants
{
    public class SpecialCharacterCode
    {
        /// <summary>
        /// Values step up by one. In hex each is 0xA0 followed by the name's suffix, so 41121 is
        /// 0xA0A1.
        /// </summary>
        public const int Code_0xA1 = 41121;
        public const int Code_0xA2 = 41122;
        public const int Code_0xA3 = 41123;
        public const int Code_0xA4 = 41124;
        public const int Code_0xA5 = 41125;
        public const int Code_0xA6 = 41126;
        public const int Code_0xA7 = 41127;
        public const int Code_0xA8 = 41128;

        /// <summary>
        /// Matches the length of the array GetSpecialCharacterCodeList returns.
        /// </summary>
        public const int numberOfSpecialChar = 8;

        public static int[] GetSpecialCharacterCodeList()
        {
            return new int[] {
                Code_0xA1,
                Code_0xA2,
                Code_0xA3,
                Code_0xA4,
                Code_0xA5,
                Code_0xA6,
                Code_0xA7,
                Code_0xA8
                };
        }
    }
}
