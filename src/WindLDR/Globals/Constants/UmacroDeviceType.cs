/*
 * Integer codes for user-macro device kinds; no code takes 7 to 9, 14 or 15, and values do not
 * follow declaration order.
 */
namespace WindLDR.Globals.Constants
{
    public class UmacroDeviceType
    {
        //Bit Device
        public const int Input = 0;
        public const int Output = 1;
        public const int InternalRelay = 2;
        public const int ShiftRegister = 3;
        public const int Timer = 4;
        /// <summary>
        /// Timer is 4 and Counter 5, but their current and preset values take 10 to 13, apart from
        /// the base codes.
        /// </summary>
        public const int TimerCurrent = 10;
        public const int TimerPreset = 11;
        public const int Counter = 5;
        public const int CounterCurrent = 12;
        public const int CounterPreset = 13;

        //Word Device
        public const int DataRegister = 6;

        //Overriding
        public const int DataRagisterBit = 16;

        //Constant
        public const int ConstantWord = 17;
        public const int ConstantInteger = 18;
        public const int ConstantDoubleW = 19;
        public const int ConstantLong = 20;
        public const int ConstantFloat = 21;

        //Error
        public const int Error = 0xFF;
    }
}
