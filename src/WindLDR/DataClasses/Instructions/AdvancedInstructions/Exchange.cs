/*
 * Describes an instruction with two operands of one shared data type, D1 and D2, and reports how
 * they are emitted and monitored. Both operands take their type from the instruction-wide
 * dataType, so changing it retypes both. The mnemonic symbol carries the data-type suffix. The
 * monitor type depends first on whether an operand's allocation number starts with 'T' or 'C' and
 * then on the data type.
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
    public class Exchange : AdvancedInstruction
    {
        public Exchange(Point startPosition) 
            : base(startPosition)
        {
            // The full constructor rebuilds three slots, index 0 plus D1 and D2, and defaults to
            // Word.
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            
            dataType = EnumDataTypes.Word;
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = 1101;
            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// This overload hands firstOperand to the base constructor and does not rebuild the
        /// operand list, dataType or endPosition; it only sets the coil type and reloads mnemonic
        /// info.
        /// </summary>
        public Exchange(Point startPosition, OperandStruct firstOperand) 
            : base(startPosition, firstOperand)
        {
            coilType = 1101;
            RetrieveMnemonicSymbolNameInfo();
        }

        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                    return "D1";
                case 2:
                    return "D2";
                default:
                    return string.Empty;
            }
        }
        
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {      
            // The length check keeps an empty allocation number from being indexed. For 'T' or 'C'
            // allocations, D1 maps to TIMER_CNTR_RAW or COUNTER_RAW and D2 to the matching ACCUM
            // variant. Word and Integer select the first of each pair and Double and Long the
            // second; any other data type gives INVALID_TYPE.
            if(allocationNumber.Length > 0 && ((allocationNumber[0] == 'T') || (allocationNumber[0] == 'C')))
            {
                switch (operandIndex)
                {
                    case 1:
                        switch(GetDataType())
                        {
                           case EnumDataTypes.Word:
                           case EnumDataTypes.Integer:
                               return (int)EnumMonitorType.TIMER_CNTR_RAW;
                           case EnumDataTypes.Double:
                           case EnumDataTypes.Long:   
                               return (int)EnumMonitorType.COUNTER_RAW;
                           default:
                               return (int)EnumMonitorType.INVALID_TYPE;
                        }
                    case 2:
                        switch(GetDataType())
                        {
                           case EnumDataTypes.Word:
                           case EnumDataTypes.Integer:
                               return (int)EnumMonitorType.TIMER_CNTR_ACCUM_RAW;
                           case EnumDataTypes.Double:
                           case EnumDataTypes.Long:   
                               return (int)EnumMonitorType.COUNTER_ACCUM_RAW;
                           default:
                               return (int)EnumMonitorType.INVALID_TYPE;
                        }
                }
            }
                      
            // Other operands map from the data type alone, e.g. Long gives LONG_RAW for either D1
            // or D2; index 0 and unlisted types give INVALID_TYPE.
            switch (operandIndex)
            {
                case 1:
                case 2:
                    switch(GetDataType())
                    {
                        case EnumDataTypes.Word:
                            return (int)EnumMonitorType.WORD_RAW;
                        case EnumDataTypes.Integer:
                            return (int)EnumMonitorType.INTEGER_RAW;
                        case EnumDataTypes.Double:
                            return (int)EnumMonitorType.DOUBLE_WORD_RAW;
                        case EnumDataTypes.Long:
                            return (int)EnumMonitorType.LONG_RAW;
                        default:
                            return (int)EnumMonitorType.INVALID_TYPE;
                    }
            }

            return (int)EnumMonitorType.INVALID_TYPE;
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            // Emits three mnemonics: the symbol with data-type suffix and no operand, then D1 and
            // D2 in that order.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            
            return true;
        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int nthOperand)
        {
            switch (nthOperand)
            {
                case 0:
                    return EnumDataTypes.NoDataType;
                case 1: // D1
                case 2: // D2
                    return dataType;
            }
            return EnumDataTypes.NoDataType;
        }

        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch (operandIndex)
            {
                // D1 and D2 each count as one occupied operand whatever the data type.
                case 0: // na
                    break;
                case 1: // D1
                case 2: // D2
                    return 1;
            }
            return 0;
        }
    }
}
