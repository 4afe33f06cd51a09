/*
 * Maps each kind of operand to the short prefix that starts its address text, such as "D" for a
 * data register.
 */
namespace WindLDR.Globals.Constants
{
	public class OperandTypePrefix
	{
		public const string InputRelay = "I";
		public const string OutputRelay = "Q";
		public const string InternalRelay = "M";
		public const string TimerContact = "T";
		/// <summary>
		/// "TC" and "TP" start with the timer prefix "T", as "CC" and "CP" do with "C", so matching
		/// by prefix must try the two-letter forms first.
		/// </summary>
		public const string TimerCurrent = "TC";
		public const string TimerPreset = "TP";
		public const string CounterContact = "C";
		public const string CounterCurrent = "CC";
		public const string CounterPreset = "CP";
		public const string ShiftRegister = "R";
		public const string DataRegister = "D";
		public const string LinkRegister = "L";
		public const string HighSpeedTimer = "H";
		public const string DigitalSwitch = "F";
		public const string Unallocated = "U";
		public const string InputRelay_Japanese = "X";
		public const string OutputRelay_Japanese = "Y";
		public const string BlockRelay = "B";
		public const string AnalogInput = "AI";
		public const string TemporaryDevice = "@";
		public const string SpecialInternalRelay = "SM";
		public const string UmacroArgument = "A";
		/// <summary>
		/// This is the same "@" as TemporaryDevice, so the prefix alone cannot tell these two
		/// apart.
		/// </summary>
		public const string UmacroLocalDevice = "@";
        public const string IndexRegister = "P";
    }
}
