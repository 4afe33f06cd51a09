using System;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;

namespace WindLDR.DataClasses.Instructions.MacroInstructions
{
    /// <summary>
    /// Helpers of the analog expansion modules that build the operands of the instructions their
    /// macros expand into (the run access RUNA, moves of settings).
    /// </summary>
    public partial class ValterenAnalogModule
    {
        private const string STR_READ_ACCESS = "READ";
        private const string STR_WRITE_ACCESS = "WRITE";
        private const int ACCESS_WRITE = 1;

        /// <summary>
        /// The operand for the given text: the symbol of that tag or allocation number, added to
        /// the symbol table under its own text when it is not there yet. Empty text gives an empty
        /// operand.
        /// </summary>
        public static OperandStruct GetOperandStruct(string operandString, ISymbolTable symbolTable)
        {
            OperandStruct operandStruct = new OperandStruct();

            if (String.IsNullOrEmpty(operandString))
            {
                return operandStruct;
            }

            ISymbol symbol = symbolTable.Find(operandString);
            if (symbol == null)
            {
                symbol = new Symbol(operandString, String.Empty, operandString, true);
                symbolTable.Add(symbol);

                operandStruct.AllocationNumber = operandString;
            }
            else
            {
                operandStruct.AllocationNumber = symbol.GetAllocationNumber();
            }

            operandStruct.EnumOperandFieldType = symbol.GetSymbolType();

            return operandStruct;
        }

        /// <summary>
        /// Fills the operands of a run access instruction (RUNA): access mode, source, destination,
        /// slot, data block, a reserved zero and the data size, then its data type.
        /// </summary>
        public static void SetParamaterOfRUNA(RungElement runa,
            int nInstMode,                // Instruction mode 0:Read (from expansion) 1:Write (to expansion)
            EnumDataTypes nDataType,
            string strS1Operand,          // Source (operand to copy from)
            string strD1Operand,          // Destination (operand to write to)
            int nRepeat,                  // Repeat flag.  Zero - off, Non-Zero - On
            int nSlotNo,                  // Slot number of expansion module
            int nDataBlock,               // Data block number to access on expansion module
            int nDataSize,                // Specify the number of byte to be read or written
            ISymbolTable symbolTable)
        {
            const int FIELD_INDEX_INSTRUCTION = 0;
            const int FIELD_INDEX_SOURCE = 1;
            const int FIELD_INDEX_DESTINATION = 2;
            const int FIELD_INDEX_SLOT = 3;
            const int FIELD_INDEX_DATABLOCK = 4;
            const int FIELD_INDEX_RESERVED = 5;
            const int FIELD_INDEX_DATASIZE = 6;

            OperandStruct operand = GetOperandStruct(nInstMode == ACCESS_WRITE ? STR_WRITE_ACCESS : STR_READ_ACCESS, symbolTable);
            operand.EnumOperandFieldType = nInstMode == ACCESS_WRITE ? EnumOperandFieldType.WRITE_ACCESS : EnumOperandFieldType.READ_ACCESS;
            runa.SetOperand(FIELD_INDEX_INSTRUCTION, operand);
            runa.SetOperand(FIELD_INDEX_SOURCE, GetOperandStruct(strS1Operand, symbolTable));
            if (nInstMode == ACCESS_WRITE)
            {
                // Only a write access repeats its source.
                runa.SetRepeatFlag(FIELD_INDEX_SOURCE, (nRepeat != 0));
            }
            runa.SetOperand(FIELD_INDEX_DESTINATION, GetOperandStruct(strD1Operand, symbolTable));
            runa.SetOperand(FIELD_INDEX_SLOT, GetOperandStruct(nSlotNo.ToString(), symbolTable));
            runa.SetOperand(FIELD_INDEX_DATABLOCK, GetOperandStruct(nDataBlock.ToString(), symbolTable));
            runa.SetOperand(FIELD_INDEX_RESERVED, GetOperandStruct("0", symbolTable));
            runa.SetOperand(FIELD_INDEX_DATASIZE, GetOperandStruct(nDataSize.ToString(), symbolTable));
            runa.DataType = nDataType;
        }
    }
}
