/*
 * Describes a read-or-write instruction. Operand 0 selects the access mode, and the other operands
 * give data, status, slot, address and byte-count values, with an extra block operand, and on some
 * types a node operand, for one PLC family. The global PLC type sizes the operand list at
 * construction and is checked again on each prompt, mnemonic, data-type and repeat-count call to
 * pick indices, so these stay aligned only while the PLC type is unchanged. IsWriteAccess reads
 * operand 0's field type to switch repeat flags, mnemonic flag characters, monitor types and the
 * DATA repeat count.
 */
using System;
using System.Drawing;

using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Online;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable]
    public class IntelligentModule : AdvancedInstruction
    {
        protected enum EnumInstructionType
        {
            Read = 0,
            Write = 1
        };

        /// <summary>
        /// Mirrors operand 0's access mode. GetOperandFieldType(0) rewrites it as a side effect,
        /// and anything other than IntelligentReadAccess counts as Write.
        /// </summary>
        protected EnumInstructionType instructionType = EnumInstructionType.Write;
        
        public IntelligentModule(Point startPosition) 
            : base(startPosition)
        {
            operandList.Clear();
            // A new one starts at READ, the mode its code is read back as when none is chosen.
            operandList.Add(new OperandStruct(EnumOperandFieldType.MESSAGE_READ, false, "READ"));
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            // A PLC family check adds an eighth slot at index 6, and a narrower check a ninth at
            // index 7; the count is fixed here even if the PLC type changes later.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                operandList.Add(new OperandStruct());

                if (GlobalFunctions.IsFC6ABook(GlobalFunctions.PLCType))
                    operandList.Add(new OperandStruct());
            }
            
            dataType = EnumDataTypes.Word;
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
        }

        public override string GetOperandPrompt(int operandIndex)
        {
            // The extended layout inserts BLOCK at 4, which moves ADDRESS and BYTE to 5 and 6 and
            // adds NODE at 7.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                switch (operandIndex)
                {
                    case 1:
                        return "DATA";
                    case 2:
                        return "STATUS";
                    case 3:
                        return "SLOT";
                    case 4:
                        return "BLOCK";
                    case 5:
                        return "ADDRESS";
                    case 6:
                        return "BYTE";
                    case 7:
                        return "NODE";
                    default:
                        return string.Empty;
                }
            }
            
            switch (operandIndex)
            {
                case 1:
                    return "DATA";
                case 2:
                    return "STATUS";
                case 3:
                    return "SLOT";
                case 4:
                    return "ADDRESS";
                case 5:
                    return "BYTE";
                default:
                    return string.Empty;
            }
        }

        public override bool HasRepeatFlag(int operandIndex)
        {
            // Only DATA on a write access carries a repeat flag; reads and every other index
            // report false.
            switch (operandIndex)
            {
                case 1:
                    if (IsWriteAccess())
                        return true;

                    break;
                
                case 2:
                case 3:
                case 4:
                case 5:
                    break;
                default:
                    return false;
            }

            return false;
        }
        
        private bool IsWriteAccess()
        {
            // Reads operand 0 directly rather than the cached instructionType, so it is current
            // even if GetOperandFieldType(0) has not run.
            return GetOperand(0).EnumOperandFieldType == EnumOperandFieldType.IntelligentWriteAccess;
        }

        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0: // intelligent module access type
                    
                    OperandStruct operand = GetOperand(0);
                    
                    if (operand.EnumOperandFieldType == EnumOperandFieldType.IntelligentReadAccess)
                        instructionType = EnumInstructionType.Read;
                    else
                        instructionType = EnumInstructionType.Write;
                    
                    return operand.EnumOperandFieldType;

                default: // rest of the operands
                    
                    // Other indices report the field type stored on the operand itself.
                    return GetOperand(operandIndex).EnumOperandFieldType;
            }
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            // Operand 0's allocation number travels on the first mnemonic together with the symbol
            // and data-type suffix.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol(), 
                GetOperand(0).AllocationNumber));

            // A write's DATA mnemonic carries 'R' when repeated and '-' otherwise; a read's
            // carries no flag character.
            if(IsWriteAccess())
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber,
                    GetRepeatFlag(1) ? 'R' : '-'));
            else
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));

            // The remaining operands follow in index order: 4–6 on the extended family, plus 7
            // when a further PLC check passes, otherwise 4 and 5.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(4).AllocationNumber));
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(5).AllocationNumber));
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(6).AllocationNumber));

                if(GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(7).AllocationNumber));
            }
            else
            {
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(4).AllocationNumber));
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(5).AllocationNumber));
            }

            return true;
        }

        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            // A 'T' or 'C' allocation in DATA is monitored as TIMER_CNTR_RAW for writes and
            // TIMER_CNTR_ACCUM_RAW for reads; the length check keeps an empty string from being
            // indexed.
            if (allocationNumber.Length > 0 && ((allocationNumber[0] == 'T') || (allocationNumber[0] == 'C')))
            {
                if (operandIndex == 1)
                {
                    if (this.IsWriteAccess())
                        return (int)EnumMonitorType.TIMER_CNTR_RAW;
                    else
                        return (int)EnumMonitorType.TIMER_CNTR_ACCUM_RAW;
                }
            }

            // Otherwise DATA is REGISTER_RAW, STATUS is WORD_RAW, and every other index, including
            // the extended-layout operands, is INVALID_TYPE.
            switch (operandIndex)
            {
                case 1:
                    return (int)EnumMonitorType.REGISTER_RAW;
                case 2:
                    return (int)EnumMonitorType.WORD_RAW;
                case 0:
                case 5:
                default:
                    return (int)EnumMonitorType.INVALID_TYPE;
            }
        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            // Only DATA, STATUS and, on the extended layout, BLOCK at index 4 are typed Word; on
            // the standard layout index 4 is ADDRESS and gets NoDataType.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                switch (operandIndex)
                {
                    case 0:
                        break;
                    case 1: // dat
                    case 2: // status
                    case 4: // block
                       return EnumDataTypes.Word;
                    case 3: // slot
                        break;
                    case 5: // address
                        break;
                    case 6: // byte
                        break;
                    case 7: // node
                        break;
                }

                return EnumDataTypes.NoDataType;
            }
            
            switch (operandIndex)
            {
                case 0:
                    break;
                case 1: // dat
                case 2: // status
                    return EnumDataTypes.Word;
                case 3: // slot
                    break;
                case 4: // address
                    break;
                case 5: // byte
                    break;
            }

            return EnumDataTypes.NoDataType;
        }

        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            // Every index, 0 included, counts as one occupied operand.
            return 1;
        }

        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            crossReferenceInfo.Clear();
            int noOfOperands = GetNoOfOperands();
            
            // Starts at 1 so the access-mode operand is not cross-referenced. Each other operand
            // is recorded with the repeat count from GetRepeatCount, which is 0 past STATUS.
            for (int i = 1; i < noOfOperands; i++)
            {
                int repeatCount = GetRepeatCount(i);
                ProcessOperand(i, GetNumberOfOcupiedOperands(i, symbolTable), repeatCount, GetDataTypeOfEachOperand(i),
                    GetOperand(i).AllocationNumber, symbolTable);
            }

            return crossReferenceInfo;
        }

        /// <summary>
        /// DATA spans half the count given in the BYTE operand, rounded up. For example, 5 gives 3 and 4
        /// gives 2. This applies to reads and to flagged writes. An unflagged write spans 1.
        /// </summary>
        public override int GetRepeatCount(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1: // dat
                {
                    int numberOfRegisters = 1;
                    // BYTE sits at index 6 on the extended layout and at 5 otherwise. TryParse
                    // overwrites the initial 1, so an empty or non-numeric BYTE yields 0 and a
                    // read then gets a repeat count of 0.
                    Int32.TryParse(GetOperand(GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) ? 6 : 5).AllocationNumber, out numberOfRegisters);
        
                    int repeatCount = 1;

                    if ((IsWriteAccess() && GetOperand(1).RepeatFlag) || !IsWriteAccess()) // we have repetitions
                    {
                        repeatCount = numberOfRegisters / 2;

                        if (numberOfRegisters % 2 != 0)
                            ++repeatCount; 
                    }

                    return repeatCount;
                }
                        
                case 2: // stat
                    return 1;
                default:
                    return 0;
            }
        }
        
        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            // Indices 1–5 edit inline. On the extended layout that covers DATA through ADDRESS,
            // while BYTE (6) and NODE (7) need the dialog.
            switch (operandIndex)
            {
                case 1: // dat
                case 2: // stat
                case 3: // slot
                case 4: // address in main module
                case 5: // byte
                    return true;
                default:
                    return false;
            }
        }
    
        public override bool IsOperandEditable(int operandIndex)
        {
            // Operand 0, the access mode, is the only operand that cannot be edited.
            return operandIndex != 0;
        }
    }
}
