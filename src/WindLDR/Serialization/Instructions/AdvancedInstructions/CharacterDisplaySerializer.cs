namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    using System;
    using System.IO;
    using CommonInterfaces.RungManagement;
    using CommonInterfaces.TagManager;
    using WindLDR.Globals;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Structures;
    using WindLDR.TagManager;

    /// <summary>
    /// CharcaterDisplay Serializer class.
    /// </summary>
    internal class CharacterDisplaySerializer : InterfaceSerializer
    {
        /// <summary>
        /// Initializes a new instance of the CharacterDisplaySerializer class.
        /// </summary>
        /// <param name="symbolTable">Symbol Table.</param>
        /// <param name="ladderFileVersion">Ladder File version number.</param>
        public CharacterDisplaySerializer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion)
        {
        }

        /// <summary>
        /// Reads an IRungElement from the memory buffer passed to it and returns it.
        /// </summary>
        /// <param name="coilType">COil Type.</param>
        /// <param name="binaryReader">BinaryReader Object.</param>
        /// <returns>IRungElement read from the memory buffer.</returns>
        public override IRungElement Read(int coilType, BinaryReader binaryReader)
        {
            // After the base fields come an Int32, which Write always stores as 1, and then the
            // communication data. This reader reads both unconditionally, unlike the version-gated
            // display readers.
            IRungElement element = base.Read(coilType, binaryReader);
            binaryReader.ReadInt32();
            this.ReadCommunicationData(binaryReader, element);
            return element;
        }

        /// <summary>
        /// Reads all the operands from the memoey buffer.
        /// </summary>
        /// <param name="binaryReader">BinaryReader object.</param>
        /// <param name="rungElement">IInstruction object.</param>
        protected override void ReadAllOperands(BinaryReader binaryReader, IRungElement rungElement)
        {
            int numOfOperands = binaryReader.ReadInt32();
            int operandsCount = 0;
            int operandLength = 0;

            // Each operand is an Int32 length followed by its text. A zero length keeps the slot
            // with an empty operand, so indexes stay aligned.
            for (int count = 0; count < numOfOperands; count++)
            {
                operandLength = binaryReader.ReadInt32();
                if (operandLength == 0)
                {
                    rungElement.SetOperand(operandsCount++, new OperandStruct());
                    continue;
                }

                string operandString = this.ReadString(binaryReader, operandLength);
                ISymbol symbol = null;

                // The fourth operand (index 3) is always a word device. It is looked up, or
                // created with that type when absent, instead of going through
                // ValidateAndAddSymbol.
                if (count == 3)
                {
                    symbol = this.SymbolTable.Find(operandString, EnumOperandFieldType.WordDevice, false);
                    if (symbol == null)
                    {
                        symbol = new Symbol(operandString, string.Empty, operandString, true, -1);
                        symbol.SetSymbolType(EnumOperandFieldType.WordDevice);
                        this.SymbolTable.Add(symbol);
                    }

                    // Set for found and newly created symbols alike.
                    symbol.SetIsUsed(true);
                }
                else
                {
                    symbol = this.ValidateAndAddSymbol(operandString, this.SymbolTable);
                }

                rungElement.SetOperand(operandsCount++, RungElementSerializer.CreateOperandStruct(symbol));
            }
        }
    }
}
