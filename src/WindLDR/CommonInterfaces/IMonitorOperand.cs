/*
 * Describes one operand watched during monitoring: its type, allocation and bit number, text form,
 * last read value, comment, and whether the read succeeded. Methods step the operand by a value or
 * by words, split a word address from its bit, check a range for a data type, and pack constants
 * into 16 or 32 bits for a given data type.
 */
using WindLDR.Globals.Enums;

namespace WindLDR.CommonInterfaces
{
	/// <summary>
	/// Interface that has MonitorOperand Properties
	/// </summary>
    public interface IMonitorOperand
    {
        EnumOperandTypes OperandType { get; set; }
        
		int MonitorType { get; set; }

        int AllocationNumber { get; set; }

        int BitNumber { get; set; }

		string OperandString { get; set; }

        uint OperandCurrentValue { get; set; }

        string DeviceComment { get; set; }

		bool IsReadSucceeded { get; set; }

        EnumOperandTypes GetTimCntType(EnumOperandTypes tc_type);

        ushort Get16bitBinaryConstantData(EnumDataTypes dataType);

        uint Get32bitBinaryConstantData(EnumDataTypes dataType);

        void IncrementOperand(uint incrementValue);

        void DecrementOperand(uint decrementValue);

		bool ShouldBeInTalviniaOctalFormat();

        bool IsBitTypeOperand();
        void IncrementWordAddress(int nWord);
        void DecrementWordAddress(int nWord);
		bool IsValidOperandRange(EnumDataTypes dataType, int offset);
		char GetOperandChar();
        int GetBitAddressOfWordOperand();
        void SeparateWordAndBitAddress(ref string wordAddress, ref int bitAddress);

		int GetMonitorNumber();
    }
}
