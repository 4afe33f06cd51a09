/*
 * Extends TXDSerializer so that the first operand is resolved against a communication symbol type
 * that depends on the PLC model. Operands are stored as an Int32 count followed by length-prefixed
 * names. The first non-empty operand is looked up, or created and registered, as a communication
 * symbol. Every later operand goes through ValidateAndAddSymbol.
 */
using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    public class ETXDSerializer : TXDSerializer
    {
        /// <summary>
        /// Set once in the constructor, it picks the communication symbol type for the first
        /// operand.
        /// </summary>
        private EnumPLCTypes PLCType;
        public ETXDSerializer(ISymbolTable symbolTable, int ladderFileVersion, EnumPLCTypes plcType)
            : base(symbolTable, ladderFileVersion)
        {
            PLCType = plcType;
        }

        protected override void ReadAllOperands(BinaryReader binaryReader, IRungElement rungElement)
        {
            // Layout: an Int32 operand count, then for each operand an Int32 name length followed
            // by the name, where a length of 0 marks an empty operand.
            int totalOperandCount = binaryReader.ReadInt32();
            int operandIndex = 0, counter = 0;
            int length = 0;
            for (; operandIndex < totalOperandCount; operandIndex++)
            {
                length = binaryReader.ReadInt32();
                if (length == 0)
                {
                    // An empty operand still takes a slot, so counter stays equal to operandIndex
                    // and later operands keep their positions.
                    rungElement.SetOperand(counter++, new OperandStruct());
                }
                else
                {
                    string operandName = ReadString(binaryReader, length);
                    ISymbol symbol = null;

                    if (operandIndex == 0)
                    {
                        // For example, an FT1A PLC looks the name up as ECommunication, and any
                        // other model uses EXECommunication.
                        EnumOperandFieldType operandType = GlobalFunctions.IsFT1A(PLCType) ? EnumOperandFieldType.ECommunication : EnumOperandFieldType.EXECommunication;
                        symbol = SymbolTable.Find(operandName, operandType, false);
                        if (symbol == null)
                        {
                            // When the name is missing, a new symbol with the chosen communication
                            // type is added to the table, so a later lookup of the same name finds
                            // it.
                            symbol = new Symbol(operandName, string.Empty, operandName, true);
                            symbol.SetSymbolType(operandType);
                            SymbolTable.Add(symbol);
                        }
                        // The symbol is marked used whether it was found or just created.
                        symbol.SetIsUsed(true);
                    }
                    else
                    {
                        symbol = ValidateAndAddSymbol(operandName, SymbolTable);
                    }
                    rungElement.SetOperand(counter++, RungElementSerializer.CreateOperandStruct(symbol));
                }
            }
        }
    }
}
