/*
 * Base for single-source float instructions with index 0, S1 and D1, emitted as the symbol with
 * data-type suffix followed by S1 and D1. The constructor sets no coil type; Exponent, LOG10 and
 * LOGE each assign one and then call RetrieveMnemonicSymbolNameInfo. LOGE overrides per-operand
 * typing and occupancy, while Exponent and LOG10 use AdvancedInstruction's.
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
    public class Logarithm : AdvancedInstruction
    {
        public Logarithm(Point startPosition) 
            : base(startPosition)
        {
            // Clears the base's operands, installs three slots and defaults the data type to
            // Float.
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            
            dataType = EnumDataTypes.Float;
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
        }

        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1: // S1
                    return "S1";
                case 2: // Dst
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
            
            return true;
        }

        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {      
            // S1 and D1 are monitored with REGISTER_MODE_MASK; index 0 and anything else get
            // INVALID_TYPE.
            switch (operandIndex)
            {
                case 0: // instruction needs no raw monitor modes here
                    break;
                case 1:
                case 2:
                    return (int)EnumMonitorType.REGISTER_MODE_MASK;
            }
            return (int)EnumMonitorType.INVALID_TYPE;
        }
    }
}
