/*
 * Describes a serial transmit block built on UserCommunication, which supplies the four operand
 * slots, the prompts S1, D1 and D2, and the mnemonic and cross-reference output. The constructor
 * sets the coil type and loads the mnemonic name. The overrides give each index its monitor type,
 * data type and word count.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization.Formatters.Binary;


using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
	/// <summary>
	/// Serial transmit block; coil type is the only thing set beyond the shared base.
	/// </summary>
	[Serializable()]
	public class Transmit : UserCommunication
	{
		#region; Constructor ;

		public Transmit(Point startPosition)
			: base(startPosition)
		{
			// The coil type is set before RetrieveMnemonicSymbolNameInfo so the name lookup uses
			// this block's code.
			this.coilType = 1090;
			RetrieveMnemonicSymbolNameInfo();
		}

		#endregion; Constructor ;

		#region; Abstract Method Implementations;

		/// <summary>
		/// Replaces the base GetMonitorType, skipping its checks on the allocation number.
		/// </summary>
		public override byte GetMonitorType(int operandIndex, string allocationNumber)
		{
			// S1 at index 1 falls through to the default together with index 0, so only D1 and D2
			// report a nonzero type.
			switch (operandIndex)
			{
				case 2:
					return 1;

				case 3:
					return 14;

				case 0:
				default:
					return 0;
			}
		}

		public override WindLDR.Globals.Enums.EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
		{
			switch (operandIndex)
			{
				case 1:
				case 3:
					return EnumDataTypes.Decimal;

				case 2:
					return EnumDataTypes.Bit;
			}

			return EnumDataTypes.NoDataType;
		}

		/// <summary>
		/// S1 is typed Decimal above but counts no words here; D2 counts two and D1 one.
		/// </summary>
		public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
		{
			switch (operandIndex)
			{
				case 0:
				case 1:
					return 0;

				case 2:
					return 1;

				case 3:
					return 2;
			}
			return 0;
		}

		#endregion;
	}
}
