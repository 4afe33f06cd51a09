/*
 * Ethernet transmit variant of the user communication instruction, identified by coil type 1355,
 * with the same operand field types, data types and occupied counts as EthernetReceive.
 */
using System;
using System.Drawing;


using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
	[Serializable()]
	public class EthernetTransmit : UserCommunication
	{
		#region; Constructor ;

		public EthernetTransmit(Point startPosition)
			: base(startPosition)
		{
			this.coilType = 1355;
			RetrieveMnemonicSymbolNameInfo();
		}

		#endregion; Constructor ;

		#region; Abstract Method Implementations;

		public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
		{
			if (operandIndex == 1 || operandIndex == 2 || operandIndex == 3)
			{
				return EnumOperandFieldType.Tag_Variable;
			}
			return EnumOperandFieldType.Operand;
		}

		/// <summary>
		/// This overrides GetMonitorType itself, so the base checks on empty allocations and the
		/// listed operand types do not apply. The result depends only on the operand index: 1 for
		/// D1, 14 for D2 and 0 otherwise.
		/// </summary>
		public override byte GetMonitorType(int operandIndex, string allocationNumber)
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
