/*
 * Reads week programmer operands from a length-prefixed list. The first non-empty operand is
 * resolved as a D symbol and is created in the symbol table if missing. Later operands go through
 * ValidateAndAddSymbol. Writing and the other element fields come from
 * AdvancedInstructionSerializer.
 */
using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    class WeekProgrammerSerializer : AdvancedInstructionSerializer
    {
        public WeekProgrammerSerializer(ISymbolTable symbolTable, int ladderFileVersion):base(symbolTable, ladderFileVersion)
        {    
        }

        protected override void ReadAllOperands(BinaryReader binaryReader, IRungElement rungElement)
        {
            // Layout: an Int32 count, then for each operand an Int32 length followed by the name.
            int totalOperandCount = binaryReader.ReadInt32();
            int operandIndex = 0, counter = 0;
            int length = 0;
            for (; operandIndex < totalOperandCount; operandIndex++)
            {
                length = binaryReader.ReadInt32();
                if (length == 0)
                {
                    // A zero length stores an empty operand while counter still advances, keeping
                    // the slots aligned.
                    rungElement.SetOperand(counter++, new OperandStruct());
                }
                else
                {
                    string operandName = ReadString(binaryReader, length);
                    ISymbol symbol = null;

                    if (operandIndex == 0)
                    {
                        // Only the first operand is looked up as type D.
                        symbol = SymbolTable.Find(operandName, EnumOperandFieldType.D, false);
                        if (symbol == null)
                        {
                            // A missing name becomes a new D-typed symbol in the table, so later
                            // lookups of that name resolve to it.
                            symbol = new Symbol(operandName, string.Empty, operandName, true);
                            symbol.SetSymbolType(EnumOperandFieldType.D);
                            SymbolTable.Add(symbol);
                        }
                        // The symbol is marked used whether it was found or created.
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
