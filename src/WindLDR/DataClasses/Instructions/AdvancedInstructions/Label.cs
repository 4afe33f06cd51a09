/*
 * Label instruction with a single tag operand and coil type 1132. It compiles to one mnemonic line
 * carrying operand 0's allocation number. It counts as a stand-alone coil and an output, may not
 * follow a LOD instruction, and reports raw monitor type 3 for its operand and 0 for any other
 * index.
 */
using System;

using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals.WindLDROptions;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.TagManager;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
	[Serializable()]
	public class Label : AdvancedInstruction
	{
		#region; Constructor ;

		public Label(System.Drawing.Point startPosition)
			: base(startPosition)
		{
			// The operands created by the base are replaced by exactly one, and only then is the
			// end position derived from the element size, which depends on that count.
			this.operandList.Clear();
			this.operandList.Add(new WindLDR.Globals.Structures.OperandStruct());

			this.endPosition = new System.Drawing.Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
			this.coilType = 1132;
			RetrieveMnemonicSymbolNameInfo();
		}

		#endregion; Constructor ;


		#region; Abstract Method Implementations;

		public override WindLDR.Globals.Enums.EnumOperandFieldType GetOperandFieldType(int operandIndex)
		{
			return EnumOperandFieldType.Tag_Variable;
		}

		#region; Mnemonic requirements;

		public override Boolean AppendMnemonic(IMnemonicList mnemonicList, String LODInstruction)
		{
			// LODInstruction is not used; the single line pairs the mnemonic with operand 0's
			// allocation.
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol(), GetOperand(0).AllocationNumber));
			return (true);
		}

		#endregion; Mnemonic requirements;

		public override Boolean MustNotFollowLOD()
		{
			return (true);
		}

		public override Boolean IsStandAloneCoil()
		{
			return (true);
		}

		public override Boolean IsOutputEquivalent()
		{
			return true;
		}

		public override int GetRawMonitorType(int operandIndex, String allocationNumber)
		{
			if (operandIndex == 0)
			{
				return 3;
			}
			return 0;
		}

		#endregion; Abstract Method Implementations;
	}
}
