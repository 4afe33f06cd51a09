/*
 * Base behaviour shared by the advanced ladder instructions: operand 0 is a description field,
 * every other operand is a tag or variable, the element's grid size follows the operand count, and
 * the element is treated as an output. GetMonitorType returns 0 for empty allocations and for a
 * few operand types, and otherwise defers to the virtual GetRawMonitorType, which subclasses
 * override per operand. AddSymbol finds or registers a system tag in a symbol table, and
 * DisplaySearchResult builds a one-line summary of the instruction and its operands.
 */
using System;
using System.Linq;
using System.Text;

using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Functions;
using WindLDR.Globals.WindLDROptions;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.TagManager;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
	[Serializable()]
	public class AdvancedInstruction : Instruction
	{
		#region; Constructors ;

		public AdvancedInstruction(System.Drawing.Point startPosition)
			: base(startPosition)
		{ }

		public AdvancedInstruction(System.Drawing.Point startPosition, WindLDR.Globals.Structures.OperandStruct firstOperand)
			: base(startPosition, firstOperand)
		{ }

		#endregion; Constructors ;

		#region;	Accessors 

		public void SetDataType(EnumDataTypes newDataType)
		{
			DataType = newDataType;
		}

		public EnumDataTypes GetDataType()
		{
			return (DataType);
		}

		#endregion;

		#region; Abstract Method Implementations;

		public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
		{
			// Subclasses such as UserCommunication and Label override this and treat operand 0 as
			// a tag too.
			return (operandIndex == 0) ? EnumOperandFieldType.Description : EnumOperandFieldType.Tag_Variable;
		}

		public override System.Drawing.Size GetRungElementSize()
		{
			int opCount = GetNoOfOperands();
			// A single row is used unless isRPRFixed is set and the operand count reaches
			// RPRColumnNo. In that case operands wrap into rows of RPRColumnNo - 1 columns,
			// rounding up. Example: RPRColumnNo 5 and 10 operands give 4 columns, and 10 / 4 = 2
			// remainder 2, so 3 rows.
			if (!isRPRFixed || opCount < WindLDROptionsData.LadderPreferences.RPRColumnNo)
			{
				// Max keeps an element with no operands one cell wide.
				return new System.Drawing.Size(Math.Max(1, opCount), 1);
			}

			int columnCount = WindLDROptionsData.LadderPreferences.RPRColumnNo - 1;
			int remainder;
			int rowCount = Math.DivRem(opCount, columnCount, out remainder);
			if (remainder > 0)
			{
				rowCount++;
			}
			return new System.Drawing.Size(columnCount, rowCount);
		}

		public override bool IsOutputEquivalent()
		{
			return true;
		}

		public override bool OutputMustBeConnected()
		{
			return false;
		}

		public override bool IsStandAloneCoil()
		{
			return false;
		}

		public override bool IsLODEquivalent()
		{
			return false;
		}

		#endregion;

		#region;	Monitor Type Accessors;

		public override byte GetMonitorType(int a_ithOperand, String a_sAllocationNumber)
		{
			// An empty allocation number has nothing to monitor, so 0 is returned before the
			// operand type is looked up.
			if (a_sAllocationNumber.Length == 0)
			{
				return (0);
			}

			if (GlobalFunctions.GetOperandType(a_sAllocationNumber) == EnumOperandTypes.SFC_Step)
			{
				return (0);
			}
			else if (GlobalFunctions.GetOperandType(a_sAllocationNumber) == EnumOperandTypes.SFC_ACTION)
			{
				return (0);
			}
			else if (GlobalFunctions.GetOperandType(a_sAllocationNumber) == EnumOperandTypes.RFID_Module)
			{
				return (0);
			}
			else if (GlobalFunctions.GetOperandType(a_sAllocationNumber) == EnumOperandTypes.ServerModule_INOutputs)
			{
				return (0);
			}



			// All other operands take the subclass's raw value, narrowed to a byte.
			return ((Byte)GetRawMonitorType(a_ithOperand, a_sAllocationNumber));
		}

		public override int GetRawMonitorType(int a_ithOperand, String a_sAllocationNumber)
		{
			// Default raw type for every operand; subclasses return per-operand values instead.
			return 3;
		}

		#endregion;

		#region; Helper Methods ;

		/// <summary>
		/// Returns the id of the symbol named tagName, first adding it as a system tag if the table
		/// lacks it. After Add, the id is read back from the table rather than taken from the new
		/// object.
		/// </summary>
		protected int AddSymbol(string tagName, ISymbolTable symbolTable)
		{
			ISymbol symbol = symbolTable.Find(tagName);

			if (symbol == null)
			{
				symbol = new Symbol(tagName, string.Empty, tagName, false, -1); //use id=-1 to determine system tag
				symbol.SetSymbolType(EnumOperandFieldType.SystemTag);
				symbolTable.Add(symbol);
				return symbolTable.Find(tagName).GetSymbolId();
			}
			else
			{
				return symbol.GetSymbolId();
			}
		}

		#endregion;

		#region; Search Result Methods ;

		public override string DisplaySearchResult(ISymbolTable symbolTable)
		{
			// Output looks like Name (MNEMONIC), then for each shown operand a comma, an optional
			// prompt and colon, the tag or allocation text, and an R or - repeat marker where the
			// operand has one; e.g. Name (MNEM), S1:D100 R.
			int opCount = Math.Max(0, operandList.Count);
			StringBuilder builder = new StringBuilder();

			builder.Append(GetSymbolName());
			builder.Append(" (");
			builder.Append(GetMnemonicSymbol());
			builder.Append(")");

			for (int opIndex = 0; opIndex < opCount; ++opIndex)
			{
				var fieldType = GetOperandFieldType(opIndex);
				// Description fields and operands with no allocation are left out entirely, comma
				// included.
				if (fieldType == EnumOperandFieldType.Description || GetOperand(opIndex).AllocationNumber.Equals(string.Empty))
				{
					continue;
				}
				
				string operandTagName;
				// Tag variables show the raw allocation number when the preferences hide tag
				// names; every other case asks the symbol table for the tag name.
				if (fieldType == EnumOperandFieldType.Tag_Variable && !WindLDROptionsData.LadderPreferences.CanShowTagName)
				{
					operandTagName = GetOperand(opIndex).AllocationNumber;
				}
				else
				{
					operandTagName = symbolTable.GetTagName(GetOperand(opIndex).AllocationNumber);
				}

				builder.Append(", ");
				// Operand 0 is written bare, with no prompt or repeat marker.
				if (opIndex > 0)
				{
					string operandPrompt = GetOperandPrompt(opIndex);
					// An empty prompt is skipped so no lone colon appears.
					if (!operandPrompt.Equals(String.Empty))
					{
						builder.Append(operandPrompt);
						builder.Append(":");
					}
					builder.Append(operandTagName);
					if (HasRepeatFlag(opIndex))
					{
						builder.Append(GetRepeatFlag(opIndex) ? " R" : " -");
					}
				}
				else
				{
					builder.Append(operandTagName);
				}
			}
			return (builder.ToString());
		}
		#endregion;
	}
}
