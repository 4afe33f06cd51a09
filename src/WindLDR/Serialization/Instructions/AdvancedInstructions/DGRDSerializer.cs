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
    /// DGRD Serializer class.
    /// </summary>
    internal class DGRDSerializer : InterfaceSerializer
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the DGRDSerializer class.
        /// </summary>
        /// <param name="symbolTable">Symbol Table.</param>
        /// <param name="ladderFileVersion">Ladder File version number.</param> 
        public DGRDSerializer(ISymbolTable symbolTable, int ladderFileVersion)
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
            // In files before version 8 the element ends after the base fields. Reading the
            // trailer from such a file would consume bytes of the next element.
            if (this.LadderFileVersion >= 8)
            {
                // Skips the Int32 written as 1 before the communication data.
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
            int numOfOperands = binaryReader.ReadInt32();
            int operandsCount = 0;
            int operandLength = 0;

            // Zero-length operands become empty OperandStructs, so the operand indexes match the
            // stored order.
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
                if (count == 0)
                {
                    // The first operand takes its field type from its prefix: text starting with
                    // "BCD" becomes a BCD device, and anything else becomes decimal. StartsWith
                    // here compares using the current culture.
                    EnumOperandFieldType operandFieldType = operandString.StartsWith("BCD") ? EnumOperandFieldType.BCDDevice : EnumOperandFieldType.Decimal;
                    symbol = this.SymbolTable.Find(operandString, operandFieldType, false);
                    // A missing symbol is created from the operand text with the chosen type and
                    // added to the table. It is then marked used, just like a found one.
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
