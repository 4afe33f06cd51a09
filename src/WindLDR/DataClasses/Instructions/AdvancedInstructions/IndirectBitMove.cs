/*
 * Describes an instruction with bit operands S1 and D1, word operands S2 and D2, and a REP count,
 * and builds its cross-reference entries. When S2 (source side) or D1 (destination side) is an
 * address register, ProcessRungElement shifts the paired base operand by that register's number.
 * It records the shifted range under pseudo-indices -1 and -2, which GetDataTypeOfEachOperand maps
 * to AllDataTypes. A set repeat flag widens the range by REP, converted from bits to whole
 * registers of 16 bits when the base is not a bit device.
 */
using System.Drawing;

using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Online;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [System.Serializable]
    public class IndirectBitMove : AdvancedInstruction
    {
        public IndirectBitMove(Point startPosition) 
            : base(startPosition)
        {
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            
            dataType = EnumDataTypes.Word;
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = 1099;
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
                case 4:
                    return "D2";
                case 5:
                    return "REP";
                default:
                    return string.Empty;
            }
        }
        
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            // Emits the symbol with data-type suffix, then S1, S2, D1 and D2 in order.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(4).AllocationNumber));

            return true;
        }

        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            // A 'T' or 'C' allocation in a word slot, S2 or D2, is monitored as TIMER_CNTR_RAW; in
            // a bit slot it falls through to BIT_RAW.
            if(allocationNumber.Length > 0 && ((allocationNumber[0] == 'T') || (allocationNumber[0] == 'C')))
            {
                if(operandIndex == 2 || operandIndex == 4)
                    return (int)EnumMonitorType.TIMER_CNTR_RAW;
            }
            
            switch (operandIndex)
            {
                case 0: // instruction needs no raw monitor modes here
                    break;
                case 1:
                case 3:
                    return (int)EnumMonitorType.BIT_RAW;
                case 2:
                case 4:
                    return (int)EnumMonitorType.WORD_RAW;
            }
            return (int)EnumMonitorType.INVALID_TYPE;
        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                // -1 and -2 are the pseudo-indices ProcessRungElement uses for the shifted source
                // and destination ranges, which may hold any data type.
                case -2:
                case -1:
                    return EnumDataTypes.AllDataTypes;
                case 1:
                case 3:
                    return EnumDataTypes.Bit;
                case 2:
                case 4:
                    return EnumDataTypes.Word;
                case 5:
                    return EnumDataTypes.NoDataType;
            }
            return EnumDataTypes.NoDataType;
        }

        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch (operandIndex)
            {
                case 0: // na
                    break;
                case 1: // S1
                case 2: // S2
                case 3: // D1
                case 4: // D2
                    return 1;
                case 5: // rep
                    break;
            }
            return 0;
        }
        
        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            // Cleared first so the returned information covers only this call's operands.
            crossReferenceInfo.Clear();

            string source = GetOperand(2).AllocationNumber;
            string dest = GetOperand(1).AllocationNumber;
            MonitorOperand moOp = new MonitorOperand(source);
            MonitorOperand address;
            
            // S2 chooses the source mode: as an address register its number is the offset applied
            // to S1; otherwise S1 is recorded plainly as a bit at index 1.
            if(moOp.OperandType == EnumOperandTypes.AddressRegister)
            {
                string src = GetOperand(1).AllocationNumber;
                if (!src.Equals(string.Empty))
                {
                    address = new MonitorOperand(src);
                    int bitOffsetOrRegOffset = moOp.AllocationNumber;
                    int numberOfRegisters = 1;

                    if (GetOperand(1).RepeatFlag)
                    {
                        // A failed parse sets numberOfRegisters to 0, not 1.
                        int.TryParse(GetOperand(5).AllocationNumber, out numberOfRegisters);
                    }
                    if(!GlobalFunctions.IsBitDevice(address.OperandString))
                    {
                        // For a word-based S1 the bit offset and bit count become a register
                        // offset and register count. E.g. offset 20 with count 15 covers bits
                        // 20–34: 20/16 = 1 and 34/16 = 2, so the offset becomes 1 and the count 2.
                        int regOffset = bitOffsetOrRegOffset / 16;
                        int regDistance = (bitOffsetOrRegOffset + numberOfRegisters - 1) / 16;
                        bitOffsetOrRegOffset = regOffset; 
                        numberOfRegisters = regDistance - regOffset + 1;
                    }
                    address.IncrementOperand((uint)bitOffsetOrRegOffset);
                    ProcessOperand(-1, 1, numberOfRegisters, EnumDataTypes.AllDataTypes, address.OperandString, symbolTable);
                    // When the shifted text differs from S2's text, S1's own text is also recorded
                    // as a bit under -1.
                    if(source != address.OperandString)
                        ProcessOperand(-1, 1, 1, EnumDataTypes.Bit, dest, symbolTable);
                }
            }
            else
            {
                ProcessOperand(1, 1, 1, EnumDataTypes.Bit, dest, symbolTable);              
            }

            // S2 is recorded as a word at index 2 in both modes.
            ProcessOperand(2, 1, 1, EnumDataTypes.Word, source, symbolTable);

            //destination
            string destination = GetOperand(4).AllocationNumber;
            string dstIndex = GetOperand(3).AllocationNumber;

            moOp = new MonitorOperand(dstIndex);
            address = new MonitorOperand(destination);
            // The destination side mirrors the source with roles swapped: D1 supplies the offset,
            // and D2 is the base that is shifted and recorded under -2.
            if(EnumOperandTypes.AddressRegister == moOp.OperandType)
            {
                if (!dstIndex.Equals(string.Empty))
                {
                    int bitOffsetOrRegOffset = moOp.AllocationNumber;
                    int numberOfRegisters = 1;

                    if (GetOperand(4).RepeatFlag)
                    {
                        // REP is read with Convert.ToInt32 here, so non-numeric text throws
                        // FormatException instead of falling back as the source side's TryParse
                        // does.
                        numberOfRegisters = System.Convert.ToInt32(GetOperand(5).AllocationNumber);
                    }

                    if(!GlobalFunctions.IsBitDevice(address.OperandString))
                    {
                        int regOffset = bitOffsetOrRegOffset / 16;
                        int regDistance = (bitOffsetOrRegOffset + numberOfRegisters - 1) / 16;
                        bitOffsetOrRegOffset = regOffset; 
                        numberOfRegisters = regDistance - regOffset + 1;
                    }

                    address.IncrementOperand((uint)bitOffsetOrRegOffset);
                    ProcessOperand(-2, 1, numberOfRegisters, EnumDataTypes.AllDataTypes, address.OperandString, symbolTable);
                    // If shifting changed D2's text, D2's unshifted text is recorded as a bit at
                    // index 3.
                    if(destination != address.OperandString)
                        ProcessOperand(3, 1, 1, EnumDataTypes.Bit, destination, symbolTable);
                }
            }
            else
            {
                // Without an address register, D1 is recorded as a plain bit at index 3.
                ProcessOperand(3, 1, 1, EnumDataTypes.Bit, dstIndex, symbolTable);
            }

            // D2 is recorded as a word at index 4 in both modes.
            ProcessOperand(4, 1, 1, EnumDataTypes.Word, destination, symbolTable);

            return crossReferenceInfo;
        }
    }
}
