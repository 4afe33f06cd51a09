/*
 * Describes an in-place negate rung element. Slot 1 is both the source and the destination, and
 * slot 0 carries no operand. The constructor builds the two slots with W as the starting type.
 * AppendMnemonic writes the symbol with its data type suffix, followed by the operand and its
 * repeat marker. Monitor style and occupied count are defined only for slot 1, and the style is
 * chosen from the instruction's data type.
 */
#region USING DIRECTIVES

using System;
using System.Drawing;

using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.TagManager;

#endregion USING DIRECTIVES

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// In-place negate with one operand slot, S/D, which is both the source and the destination.
    /// </summary>
    [Serializable]
    public class Negate : AdvancedInstruction
    {
        #region CONSTRUCTOR
        public Negate(Point startPosition)
            : base(startPosition)
        {
            operandList.Clear();

            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            // W is the starting type; GetRawMonitorType reads it back through GetDataType for slot
            // 1.
            dataType = EnumDataTypes.Word;

            endPosition = new Point(this.GetStartPosition(0).X + this.GetRungElementSize().Width,
                this.GetEndPosition(0).Y);

            coilType = (int)EnumRungElementType.NEG_INSTRUCTION;

            RetrieveMnemonicSymbolNameInfo();
        }
        #endregion CONSTRUCTOR

        #region OVERRIDDEN METHODS
        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                    return "S/D";
                default:
                    return string.Empty;
            }
        }

        public override Boolean AppendMnemonic(IMnemonicList mnemonicList, String LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0),
                this.GetMnemonicSymbol() + this.GetDataTypeSymbol()));
            // The operand entry carries 'R' when its repeat flag is set and '-' otherwise, and no
            // REP count is appended after it.
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0),
                string.Empty, this.GetOperand(1).AllocationNumber, this.GetRepeatFlag(1) ? 'R' : '-'));

            return true;
        }

        public override int GetRawMonitorType(int operandIndex, String allocationNumber)
        {
            // Slot 0 is never monitored. Indices above 1 fall through to the final NoMonitoring.
            switch (operandIndex)
            {
                case 0:
                    return (int)EnumOnlineMonitorStyle.NoMonitoring;
                case 1:
                    // The monitor style follows the instruction data type, so W and DW show as
                    // unsigned and D and DD as signed.
                    switch (this.GetDataType())
                    {
                        case EnumDataTypes.Word: // Unsigned
                            return (int)EnumOnlineMonitorStyle.EightHexDigits;
                        case EnumDataTypes.D: // Signed
                            return (int)EnumOnlineMonitorStyle.DoubleWordSigned;
                        case EnumDataTypes.DW: // Unsigned
                            return (int)EnumOnlineMonitorStyle.EightDigitedUnsigned;
                        case EnumDataTypes.DD: // Signed
                            return (int)EnumOnlineMonitorStyle.EightDigitedSigned;
                        default:
                            return (int)EnumOnlineMonitorStyle.NoMonitoring;
                    }
            }

            return (int)EnumOnlineMonitorStyle.NoMonitoring;
        }

        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            // Only the S/D operand occupies a register, exactly one. Slot 0 and any other index
            // report zero.
            switch (operandIndex)
            {
                case 0:
                    return 0;
                case 1:
                    return 1;
                default:
                    return 0;
            }
        }
        #endregion OVERRIDDEN METHODS
	}
}
