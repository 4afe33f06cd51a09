/*
 * Receive variant of the user communication instruction, with coil type 1091. It does not override
 * GetOperandFieldType, so all four operands, operand 0 included, stay tag variables as in
 * UserCommunication. Data types, occupied counts and raw monitor types match EthernetReceive: S1
 * and D2 are decimal and D1 is bit, D1 occupies one operand and D2 two, and the raw types are 1
 * and 14.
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
	public class Receive : UserCommunication
	{
		#region; Constructor ;

		public Receive(Point startPosition)
			: base(startPosition)
		{
			this.coilType = 1091;
			RetrieveMnemonicSymbolNameInfo();
		}

		#endregion; Constructor ;


		#region; Abstract Method Implementations;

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

		/// <summary>
		/// Raw values reach callers through the base GetMonitorType, which returns 0 first for
		/// empty allocations and the screened operand types.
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
