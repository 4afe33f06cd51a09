/*
 * Ethernet receive variant of the user communication instruction, identified by coil type 1356. It
 * keeps the four operands set up by UserCommunication but marks only operands 1 to 3 as tag
 * variables. S1 and D2 are typed as decimal and D1 as bit, D1 occupies one operand and D2 two, and
 * the raw monitor types are 1 for D1 and 14 for D2.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization.Formatters.Binary;

using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.Instructions;
using WindLDR.Globals.WindLDROptions;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.TagManager;
using WindLDR.LadderCompiler;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
	[Serializable()]
	public class EthernetReceive : UserCommunication
	{
		#region; Constructor ;

		public EthernetReceive(Point startPosition)
			: base(startPosition)
		{
			this.coilType = 1356;
			RetrieveMnemonicSymbolNameInfo();
		}

		#endregion; Constructor ;


		#region; Abstract Method Implementations;

		public override WindLDR.Globals.Enums.EnumOperandFieldType GetOperandFieldType(int operandIndex)
		{
			// Operand 0 becomes a plain operand field, unlike the all-tag rule inherited from
			// UserCommunication.
			if (operandIndex == 1 || operandIndex == 2 || operandIndex == 3)
			{
				return WindLDR.Globals.Enums.EnumOperandFieldType.Tag_Variable;
			}
			return EnumOperandFieldType.Operand;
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
		/// These counts match the sizes UserCommunication passes to ProcessOperand for D1 and D2.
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

		/// <summary>
		/// The base GetMonitorType still returns 0 first for empty allocations and the screened
		/// operand types.
		/// </summary>
		public override int GetRawMonitorType(int operandIndex, string allocationNumber)
		{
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
		#endregion;
	}
}
