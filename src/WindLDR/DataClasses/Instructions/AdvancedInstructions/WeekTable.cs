/*
 * Week table instruction with coil type 1120 and two operands: an unprompted operand 0 and S1. Its
 * mnemonic is the instruction symbol on its own line, followed by the allocation of every operand
 * from index 1 on. Operands from index 1 up are decimal and occupy one operand each. They are
 * monitored as type 4 when their allocation starts with T or C and as 14 otherwise. Operand 0
 * reports no data type, no occupancy and monitor type 0.
 */
using System;
using System.Linq;

using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals.WindLDROptions;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
	[Serializable()]
	public class WeekTable : AdvancedInstruction
	{
		#region; Constructor ;

		public WeekTable(System.Drawing.Point startPosition)
			: base(startPosition)
		{
			// The base operands are replaced by two before the end position is computed, so the
			// element width reflects that count; dataType is also reset to no data type.
			this.operandList.Clear();

			this.operandList.Add(new WindLDR.Globals.Structures.OperandStruct());
			this.operandList.Add(new WindLDR.Globals.Structures.OperandStruct());

			dataType = EnumDataTypes.NoDataType;
			this.endPosition = new System.Drawing.Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
			this.coilType = 1120;
			RetrieveMnemonicSymbolNameInfo();
		}

		#endregion; Constructor ;

		#region; Abstract Method Implementations;

		public override String GetOperandPrompt(int operandIndex)
		{
			if (operandIndex == 0)
			{
				return string.Empty;
			}
			// Example: index 1 gives S1.
			return ("S" + operandIndex.ToString());
		}

		#region; Mnemonic requirements;

		public override Boolean AppendMnemonic(IMnemonicList mnemonicList, String LODInstruction)
		{
			// Unlike Label, the mnemonic line carries no operand, and operand 0's allocation is
			// never emitted.
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol()));

			for (int i = 1; i < GetNoOfOperands(); i++)
			{
				mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), String.Empty, GetOperand(i).AllocationNumber));
			}
			
			return (true);
		}

		#endregion; Mnemonic requirements;

		public override int GetRawMonitorType(int operandIndex, String allocationNumber)
		{
			// Empty allocations and operand 0 give 0 before the first character is inspected.
			if (allocationNumber.Length > 0
				&& 1 <= operandIndex
				&& operandIndex <= GetNoOfOperands())
			{
				if (allocationNumber[0] == 'T' || allocationNumber[0] == 'C')
				{
					return 4;
				}
				else
				{
					return 14;
				}
			}
			return 0;
		}

		public override WindLDR.Globals.Enums.EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
		{
			// Indexes past the end of the list are treated like operand 0.
			if (operandIndex == 0 || operandList.Count <= operandIndex)
			{
				return EnumDataTypes.NoDataType;
			}
			return EnumDataTypes.Decimal;
		}

		public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
		{
			if (operandIndex == 0 || operandList.Count <= operandIndex)
			{
				return 0;
			}
			return 1;
		}
		
		#endregion; Abstract Method Implementations;
	}
}
