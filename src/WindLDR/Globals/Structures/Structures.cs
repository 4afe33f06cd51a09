using System;
using System.Windows.Forms;
using WindLDR.Globals.Enums;

namespace WindLDR.Globals.Structures
{
    /// <summary>
    /// One operand slot of an instruction: what kind of field it is, the device or constant
    /// written in it and whether the repeat option is set for it.
    /// </summary>
    public class OperandStruct
    {
        /// <summary>
        /// An empty field with no allocation number and no repeat.
        /// </summary>
        public OperandStruct()
            : this(EnumOperandFieldType.EmptyField, false, string.Empty)
        {
        }

        public OperandStruct(EnumOperandFieldType fieldType, bool repeatFlag, string allocationNumber)
        {
            EnumOperandFieldType = fieldType;
            RepeatFlag = repeatFlag;
            AllocationNumber = allocationNumber;
        }

        public string AllocationNumber { get; set; }

        public EnumOperandFieldType EnumOperandFieldType { get; set; }

        public bool RepeatFlag { get; set; }

        /// <summary>
        /// Position of the operand in its instruction.
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// In a user-defined macro program: the number of the macro argument this operand is bound
        /// to, or -1 when it is bound to none (as on a mnemonic).
        /// </summary>
        public int ArgNoOfUserDefinedMacro { get; set; } = -1;

        /// <summary>
        /// The real device the bound macro argument stands for (shown and monitored instead).
        /// </summary>
        public string ArgNoOfUmacroRealDevice { get; set; } = string.Empty;

        /// <summary>
        /// A copy of this operand, to be edited without touching the original.
        /// </summary>
        public OperandStruct Clone()
        {
            return new OperandStruct(EnumOperandFieldType, RepeatFlag, AllocationNumber) { Index = Index, ArgNoOfUserDefinedMacro = ArgNoOfUserDefinedMacro, ArgNoOfUmacroRealDevice = ArgNoOfUmacroRealDevice };
        }
    }

    /// <summary>
    /// A device address used by a setting outside the ladder (script, e-mail, recipe ...), with
    /// where it is used, for the cross reference.
    /// </summary>
    public class UsedDeviceAddress
    {
        public UsedDeviceAddress(string location, string allocationNo, EnumDataTypes dataType, string lineNo)
        {
            Location = location;
            AllocationNo = allocationNo;
            DataType = dataType;
            LineNo = lineNo;
        }

        public string Location { get; set; }

        public string AllocationNo { get; set; }

        public EnumDataTypes DataType { get; set; }

        public string LineNo { get; set; }
    }

    /// <summary>
    /// The old and the new value of a changed property.
    /// </summary>
    public class Change<T>
    {
        public Change()
        {
        }

        public Change(T oldValue, T newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public T OldValue { get; set; }

        public T NewValue { get; set; }

        /// <summary>
        /// True when the new value differs from the old one.
        /// </summary>
        public bool IsValid
        {
            get { return !Equals(OldValue, NewValue); }
        }
    }

    /// <summary>
    /// An operand typed into an instruction dialog: its number in the instruction, the device
    /// or tag, its repeat setting and the text box it came from (to focus it on an error).
    /// </summary>
    public class TagOperand
    {
        public TagOperand()
        {
            AllocationNumber = string.Empty;
        }

        public TagOperand(int operandNumber, string allocationNumber, bool isRepeatChecked, int repeatCount)
            : this(operandNumber, allocationNumber, isRepeatChecked, repeatCount, null)
        {
        }

        public TagOperand(int operandNumber, string allocationNumber, bool isRepeatChecked, int repeatCount, TextBox tagNameTextBox)
        {
            OperandNumber = operandNumber;
            AllocationNumber = allocationNumber;
            IsRepeatChecked = isRepeatChecked;
            RepeatCount = repeatCount;
            TagNameTextBox = tagNameTextBox;
        }

        public int OperandNumber { get; set; }

        public string AllocationNumber { get; set; }

        public bool IsRepeatChecked { get; set; }

        public int RepeatCount { get; set; }

        public TextBox TagNameTextBox { get; set; }
    }

    /// <summary>
    /// How the block check code of a message is calculated, converted and how many digits it has.
    /// </summary>
    public struct BCCSettings
    {
        public enum CalculationType
        {
            Xor,
            Add,
            AddTwoComplement,
            ModBusAscii,
            ModBusRTU
        }

        public enum ConversionType
        {
            BinaryToAscii,
            NoConversion
        }

        public enum Digits
        {
            One,
            Two
        }

        /// <summary>
        /// Position of the first character included in the calculation.
        /// </summary>
        public int StartPosition;

        public CalculationType CalcType;

        public ConversionType ConvType;

        public Digits Digs;
    }
}
