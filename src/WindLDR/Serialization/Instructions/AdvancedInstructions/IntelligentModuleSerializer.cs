/*
 * Reads the operands of an intelligent module instruction from a binary ladder buffer and turns
 * each operand's text into a symbol. Reading and writing of the rest of the element are inherited
 * from AdvancedInstructionSerializer. Operand 0 is a direction keyword kept as a Read or Write
 * symbol, and every other operand goes through ValidateAndAddSymbol, which may add it to the
 * table.
 */
using System;
using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Intelligent Module serializer class.
    /// </summary>
    internal class IntelligentModuleSerializer : AdvancedInstructionSerializer
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the IntelligentModuleSerializer class.
        /// </summary>
        /// <param name="symbolTable">Symbol Table.</param>
        /// <param name="ladderFileVersion">Ladder File version number.</param>
        public IntelligentModuleSerializer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion)
        {
        }

        #endregion

        #region Protected

        /// <summary>
        /// Reads all the operands from the memoey buffer.
        /// </summary>
        /// <param name="binaryReader">BinaryReader object.</param>
        /// <param name="rungElement">IInstruction object.</param>
        protected override void ReadAllOperands(BinaryReader binaryReader, IRungElement rungElement)
        {
            // The layout is an Int32 operand count, then for each operand an Int32 length and that
            // many bytes of text.
            int numOfOperands = binaryReader.ReadInt32();
            int operandsCount = 0;
            int operandLength = 0;

            for (int count = 0; count < numOfOperands; count++)
            {
                operandLength = binaryReader.ReadInt32();
                // An empty operand keeps its slot as a blank OperandStruct, so positions stay
                // aligned with count.
                if (operandLength == 0)
                {
                    rungElement.SetOperand(operandsCount++, new OperandStruct());
                    continue;
                }

                string operandString = this.ReadString(binaryReader, operandLength);
                ISymbol symbol = null;
                if (count == 0)
                {
                    // Only the exact text "READ" gives the Read type; any other text, lower-case
                    // "read" or "WRITE" alike, becomes Write.
                    EnumOperandFieldType operandFieldType = operandString.Equals("READ") ? EnumOperandFieldType.Read : EnumOperandFieldType.Write;
                    symbol = this.SymbolTable.Find(operandString, operandFieldType, false);
                    // The symbol is created and added only when none exists under that type; it is
                    // marked used in both cases.
                    if (symbol == null)
                    {
                        symbol = new Symbol(operandString, string.Empty, operandString, true, -1);
                        symbol.SetSymbolType(operandFieldType);
                        this.SymbolTable.Add(symbol);
                    }

                    symbol.SetIsUsed(true);
                }
                else
                {
                    symbol = this.ValidateAndAddSymbol(operandString, this.SymbolTable);
                }

                rungElement.SetOperand(operandsCount++, RungElementSerializer.CreateOperandStruct(symbol));
            }
        }

        #endregion
    }
}
