/*
 * Describes an instruction with a BCD operand at index 0 plus input-device, output-device and
 * destination operands, and tells the editor, compiler and monitor how to treat each slot. The
 * constructor fills four operand slots and one communication-data entry. AppendMnemonic emits four
 * mnemonics in operand order and attaches that entry as register data when it is non-empty.
 * Operand 0's allocation number sets how many output devices count as occupied.
 */
using System;
using System.Drawing;

using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Online;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable]
    public class DigitalRead : AdvancedInstruction
    {
        public DigitalRead(Point startPosition) 
            : base(startPosition)
        {
            // Drops whatever the base constructor listed, so index 0 is the BCD operand and
            // indices 1–3 are input, output and destination.
            operandList.Clear();
            // The mnemonic variant starts at one BCD digit, and the register data empty.
            operandList.Add(new OperandStruct(EnumOperandFieldType.BCD, false, "BCD1"));
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            // Gives communicationData an index 0, which AppendMnemonic reads directly.
            communicationData.Add(string.Empty);
            
            dataType = EnumDataTypes.NoDataType;
            // Spans one rung element to the right of the start point and keeps the base's end Y.
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = 1079;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override string GetOperandPrompt(int operandIndex)
        {
            // Input and output prompts come from the PLC-type-dependent device symbols, so they
            // follow the selected PLC type; the destination prompt is fixed.
            switch (operandIndex)
            {
                case 1:
                    return PLCTypeDependentFunctionality.Instance.GetSymbolOfInputDevice();
                case 2:
                    return PLCTypeDependentFunctionality.Instance.GetSymbolOfOutputDevice();
                case 3:
                    return "D1";
                default:
                    return string.Empty;
            }
        }
        
        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            // Every index, 0 included, reports NUMERIC; the BCD field type set in the constructor
            // is read from GetOperand(0) directly, as in GetNumberOfOcupiedOperands.
            return EnumOperandFieldType.NUMERIC;
        }
        
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            Mnemonic mnemonic = new Mnemonic(GetStartPosition(0), GetMnemonicSymbol(), GetOperand(0).AllocationNumber);
            // With the empty entry from the constructor, the first mnemonic goes out without
            // register data.
            if (communicationData[0].Length > 0)
            {
                mnemonic.SetRegisterData(communicationData[0]);
            }
            mnemonicList.AddMnemonic(mnemonic);
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));

            return true;
        }
        
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {      
            switch (operandIndex)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                    return (int)EnumMonitorType.WORD_RAW;
            }

            return (int)EnumMonitorType.INVALID_TYPE;
        }
        
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0:
                    break;
                case 1:
                case 2:
                    return EnumDataTypes.AllDataTypes;
                case 3:
                    return EnumDataTypes.Word;
            }

            return EnumDataTypes.NoDataType;
        }
        
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch (operandIndex)
            {
                case 0:
                    break;
                // The input device occupies four slots, whatever operand 0 holds.
                case 1: // input device
                    return 4;
                
                case 2: // output device
                {
                    // A blank operand 0 counts one device; otherwise the fourth character of its
                    // allocation number is the count, so it needs at least four characters.
                    // Convert.ToInt32 on a char gives its character code, so subtracting '0'
                    // yields the digit: "BCD3" gives '3' minus '0' = 3.
                    int numberOfOutputDevices = 1;

                    if (GetOperand(0).EnumOperandFieldType != EnumOperandFieldType.Blank)
                        numberOfOutputDevices = Convert.ToInt32(GetOperand(0).AllocationNumber[3]) - Convert.ToInt32('0');
                    
                    return numberOfOutputDevices;
                }
				
                case 3: // Dst
                    return 1;
            }

            return 0;
        }
        
        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            // Only operand 0 needs the edit dialog; slots 1–3 are typed inline.
            switch (operandIndex)
            {
                case 1: // T1
                case 2: // T2
                case 3: // dst
                    return true;
                default:
                    return false;
            }
        }
    }
}
