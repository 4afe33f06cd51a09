/*
 * Describes a week-timer block with five operand slots: a parameter operand at index 0, then S1,
 * S2, S3 and D1. The constructor creates the slots, clears the data type, sizes the element from
 * the operand count and loads the mnemonic name for its coil type. The other overrides map each
 * index to a prompt, monitor type, data type, word count and edit rule, and AppendMnemonic emits
 * all five slots in order.
 */
using System;

using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals.WindLDROptions;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
	/// <summary>
	/// Week timer block; its operand handling matches WeekCompare, and only the coil type differs.
	/// </summary>
	[Serializable()]
	public class WeekTimer : AdvancedInstruction
	{
		#region; Constructor ;

		public WeekTimer(System.Drawing.Point startPosition)
			: base(startPosition)
		{
			this.operandList.Clear();

			// The operation type (an index into the sheet's three WKTIM entries) starts at the first.
			this.operandList.Add(new WindLDR.Globals.Structures.OperandStruct(EnumOperandFieldType.PARAMETER, false, "0"));
			// S1 to S3 and D1 start as default operand structs with nothing assigned.
			this.operandList.Add(new WindLDR.Globals.Structures.OperandStruct());
			this.operandList.Add(new WindLDR.Globals.Structures.OperandStruct());
			this.operandList.Add(new WindLDR.Globals.Structures.OperandStruct());
			this.operandList.Add(new WindLDR.Globals.Structures.OperandStruct());

			dataType = EnumDataTypes.NoDataType;
			// GetRungElementSize reads the operand count, so it runs only after all five slots
			// exist. With RPR fixing off the element is a single row.
			this.endPosition = new System.Drawing.Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
			// Assigned before RetrieveMnemonicSymbolNameInfo so the lookup resolves this block's
			// mnemonic rather than an inherited one.
			this.coilType = 1267;
			RetrieveMnemonicSymbolNameInfo();
		}

		#endregion; Constructor ;

		#region; Abstract Method Implementations;

		/// <summary>
		/// Only indexes 1 to 4 have prompts. The parameter at index 0 and any other index return an
		/// empty string.
		/// </summary>
		public override String GetOperandPrompt(int operandIndex)
		{
			switch (operandIndex)
			{
				case 1:
					return "S1";

				case 2:
					return "S2";

				case 3:
					return "S3";

				case 4:
					return "D1";

				default:
					return String.Empty;
			}
		}

		/// <summary>
		/// Every index, including the parameter slot at 0, is reported as a tag field here,
		/// whatever field type its struct was built with.
		/// </summary>
		public override WindLDR.Globals.Enums.EnumOperandFieldType GetOperandFieldType(int operandIndex)
		{
			return EnumOperandFieldType.Tag_Variable;
		}

		#region; Mnemonic requirements;

		public override Boolean AppendMnemonic(IMnemonicList mnemonicList, String LODInstruction)
		{
			// The opening line joins the mnemonic with the data type symbol and carries operand 0.
			// Four more lines follow for S1 to D1, so the five slots must be present.
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol(), GetOperand(0).AllocationNumber));
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), String.Empty, GetOperand(1).AllocationNumber));
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), String.Empty, GetOperand(2).AllocationNumber));
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), String.Empty, GetOperand(3).AllocationNumber));
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), String.Empty, GetOperand(4).AllocationNumber));
			return (true);
		}

		#endregion; Mnemonic requirements;

		/// <summary>
		/// T and C allocations in S1 to S3 give type 4; other S operands give 14, and D1 gives 1.
		/// </summary>
		public override int GetRawMonitorType(int operandIndex, String allocationNumber)
		{
			// An empty allocation skips the prefix test and goes straight to the switch. A
			// C-prefixed allocation at S3 returns 4 before the switch is reached.
			if (allocationNumber.Length > 0)
			{
				if (allocationNumber[0] == 'T' || allocationNumber[0] == 'C')
				{
					if (1 <= operandIndex && operandIndex <= 3)
					{
						return 4;
					}
				}
			}
			// This is reached for non-T/C sources and for D1, which gives 1 even when its
			// allocation starts with T or C.
			switch (operandIndex)
			{
				case 1:
				case 2:
				case 3:
					return 14;

				case 4:
					return 1;
			}
			return 0;
		}

		/// <summary>
		/// S1 to S3 are Decimal and D1 is a Bit. The parameter slot and unknown indexes give
		/// NoDataType.
		/// </summary>
		public override WindLDR.Globals.Enums.EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
		{
			switch (operandIndex)
			{
				case 1:
				case 2:
				case 3:
					return EnumDataTypes.Decimal;

				case 4:
					return EnumDataTypes.Bit;
			}

			return EnumDataTypes.NoDataType;
		}

		/// <summary>
		/// One word each for indexes 1 to 4; the parameter slot counts none.
		/// </summary>
		public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
		{
			switch (operandIndex)
			{
				case 1:
				case 2:
				case 3:
				case 4:
					return 1;
			}
			return 0;
		}

		#region; Edit Dialog Interactions;

		/// <summary>
		/// The parameter slot at index 0 is excluded, so it can only be changed through the edit
		/// dialog.
		/// </summary>
		public override Boolean CanEditWithoutEditDialog(int operandIndex)
		{
			switch (operandIndex)
			{
				case 1:
				case 2:
				case 3:
				case 4:
					return (true);
			}
			return (false);
		}
		#endregion;


		#endregion; Abstract Method Implementations;
	}
}
