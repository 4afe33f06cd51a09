/*
 * Reads a display instruction from a binary ladder buffer and turns each operand's text into a
 * symbol from the shared symbol table. Read lets the inherited reader build the element. Then,
 * only when LadderFileVersion is 10 or later, it passes over one Int32 and reads the communication
 * data; older files have neither after the operands. Writing is inherited from
 * InterfaceSerializer, which always appends that Int32 and the communication data. ReadAllOperands
 * gives operands 0 and 3 fixed symbol types and sends every other operand through
 * ValidateAndAddSymbol, which fills the table as operands are read.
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
    /// Display Serializer class.
    /// </summary>
    internal class DisplaySerializer : InterfaceSerializer
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the DisplaySerializer class.
        /// </summary>
        /// <param name="symbolTable">Symbol Table.</param>
        /// <param name="ladderFileVersion">Ladder File version number.</param> 
        public DisplaySerializer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion)
        {
        }

        #endregion

        #region Public

        /// <summary>
        /// Reads an IRungElement from the memory buffer passed to it and returns it.
        /// </summary>
        /// <param name="coilType">Coil Type.</param>
        /// <param name="binaryReader">BinaryReader Object.</param>
        /// <returns>IRungElement read from the memory buffer.</returns>
        public override IRungElement Read(int coilType, BinaryReader binaryReader)
        {
            IRungElement element = base.Read(coilType, binaryReader);
            // Files at version 9 or lower carry no communication block for this instruction, so
            // nothing more is read for them and the stream is left at the next element's bytes.
            if (this.LadderFileVersion >= 10)
            {
                // Passes over the Int32 that InterfaceSerializer.Write puts before the
                // communication data; its value is not checked.
                binaryReader.ReadInt32();
                this.ReadCommunicationData(binaryReader, element);
            }

            return element;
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
            // The layout is an Int32 operand count, then for each operand an Int32 length followed
            // by that many bytes of text.
            int numOfOperands = binaryReader.ReadInt32();
            int operandsCount = 0;
            int operandLength = 0;

            for (int count = 0; count < numOfOperands; count++)
            {
                operandLength = binaryReader.ReadInt32();
                // A zero length still fills its slot with an empty OperandStruct, so later
                // operands keep their positions; operandsCount and count rise together on every
                // path.
                if (operandLength == 0)
                {
                    rungElement.SetOperand(operandsCount++, new OperandStruct());
                    continue;
                }

                string operandString = this.ReadString(binaryReader, operandLength);
                ISymbol symbol = null;
                if (count == 0)
                {
                    // Operand 0 is typed as a BCD device when its text starts with "BCD", as in
                    // "BCD4", and as a decimal constant otherwise, as in "25"; that type is used
                    // both to look the name up and to create it.
                    EnumOperandFieldType operandFieldType = operandString.StartsWith("BCD") ? EnumOperandFieldType.BCDDevice : EnumOperandFieldType.Decimal;
                    symbol = this.SymbolTable.Find(operandString, operandFieldType, false);
                    // A name not yet in the table under that type is added as a new symbol, with
                    // the text as its first and third arguments; it is marked used whether found
                    // or created.
                    if (symbol == null)
                    {
                        symbol = new Symbol(operandString, string.Empty, operandString, true, -1);
                        symbol.SetSymbolType(operandFieldType);
                        this.SymbolTable.Add(symbol);
                    }

                    symbol.SetIsUsed(true);
                }
                else if (count == 3)
                {
                    // Operand 3 is always treated as a word device, whatever its text, and is
                    // added under that type when missing.
                    symbol = this.SymbolTable.Find(operandString, EnumOperandFieldType.WordDevice, false);
                    if (symbol == null)
                    {
                        symbol = new Symbol(operandString, string.Empty, operandString, true, -1);
                        symbol.SetSymbolType(EnumOperandFieldType.WordDevice);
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
