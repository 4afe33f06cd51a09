using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The data type conversion instruction (CVDT, coil type 1296): operand 0 is the conversion
    /// (such as "WTOF", word to float: the source type at its first and the destination type at its
    /// fourth letter), operand 1 the source S1 and operand 2 the destination D1.
    /// </summary>
    [Serializable()]
    public class CVDT : AdvancedInstruction
    {
        public CVDT(Point startPosition)
            : base(startPosition)
        {
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);

            this.coilType = 1296;
            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// The symbol table the compiler gives the instruction for its conversion operand.
        /// </summary>
        public ISymbolTable SymbolTable { get; set; }

        /// <summary>
        /// The data type of the source (operand 1) or of the destination (operand 2), read from
        /// the conversion; no data type for the conversion operand itself.
        /// </summary>
        public EnumDataTypes GetOperandDataSymbol(int operandIndex)
        {
            string conversion = GlobalFunctions.GetAllocationNumberFromOperand(GetOperand(0));
            if (string.IsNullOrEmpty(conversion) || operandIndex < 1)
            {
                return EnumDataTypes.NoDataType;
            }

            switch (operandIndex == 1 ? conversion[0] : conversion[conversion.Length - 1])
            {
                case 'W': return EnumDataTypes.Word;
                case 'I': return EnumDataTypes.Integer;
                case 'D': return EnumDataTypes.Double;
                case 'L': return EnumDataTypes.Long;
                case 'F': return EnumDataTypes.Float;
                default: return EnumDataTypes.NoDataType;
            }
        }

        /// <summary>
        /// Appends the instruction with its conversion, then the source and the destination, as
        /// the code generator reads them.
        /// </summary>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol(), GetOperand(0).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            return true;
        }
    }
}
