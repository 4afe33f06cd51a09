/*
 * Describes a two-source float instruction with S1, S2 and destination D1 after the index-0 slot.
 * All three operands share the instruction's dataType, count as one occupied operand each and are
 * monitored as REGISTER_MODE_MASK. AppendMnemonic emits the symbol with data-type suffix, then S1,
 * S2 and D1 in order.
 */
using System.Drawing;

using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Online;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [System.Serializable]
    public class Power : AdvancedInstruction
    {
        public Power(Point startPosition) 
            : base(startPosition)
        {
            // Replaces the base's operand list with four slots, index 0 plus S1, S2 and D1, and
            // defaults to Float.
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            
            dataType = EnumDataTypes.Float;
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            // The coil type is set before RetrieveMnemonicSymbolNameInfo, the same order Exponent,
            // LOG10 and LOGE use.
            coilType = 1308;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                    return "S1";
                case 2:
                    return "S2";
                case 3:
                    return "D1";
                default:
                    return string.Empty;
            }
        }
        
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));

            return true;
        }

        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {      
            // Index 0 breaks out to INVALID_TYPE, as does any index past D1.
            switch (operandIndex)
            {
                case 0: // instruction needs no raw monitor modes here
                    break;
                case 1:
                case 2:
                case 3:
                    return (int)EnumMonitorType.REGISTER_MODE_MASK;
            }

            return (int)EnumMonitorType.INVALID_TYPE;
        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            // The sources and the destination follow dataType together, so retyping the
            // instruction retypes all three.
            switch (operandIndex)
            {
                case 0:
                    break;
                case 1:
                case 2:
                case 3:
                    return dataType;
            }
            return EnumDataTypes.NoDataType;
        }
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            // Each operand covers one location; index 0 and out-of-range indices report 0.
            switch (operandIndex)
            {
                case 0:
                    break;
                case 1: // S1
                case 2: // S2
                case 3: // D1
                    return 1;
            }
            return 0;
        }
    }
}
