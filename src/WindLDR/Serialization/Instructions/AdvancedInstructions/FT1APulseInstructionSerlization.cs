namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    using System;
    using System.IO;
    using CommonInterfaces.RungManagement;
    using CommonInterfaces.TagManager;
    using WindLDR.Globals;

    /// <summary>
    /// Same layout as the pulse serializer, but with a data type value, a repeat-operand bit mask
    /// and an Int32 between the operands and the communication data.
    /// </summary>
    internal class FT1APulseInstructionSerlization : AdvancedInstructionSerializer
    {
        public FT1APulseInstructionSerlization(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion)
        { 
        }

        /// <summary>
        /// Reads an IRungElement from the memory buffer passed to it and returns it.
        /// </summary>
        /// <param name="coilType">Coil Type</param>
        /// <param name="binaryReader">BinaryReader Object.</param>
        /// <returns>IRungElement read from the memory buffer.</returns>
        public override IRungElement Read(int coilType, BinaryReader binaryReader)
        {
            IRungElement element = this.GetNewRungElement(coilType);
            element.StartPosition = this.ReadPoint(binaryReader);
            element.EndPosition = this.ReadPoint(binaryReader);
            int coilTypeVersion = binaryReader.ReadInt32();
            int operandCount = binaryReader.ReadInt32();
            byte repeatOperand;
            int sourceCount = 0;
            int index = 0;
            for (; sourceCount < operandCount; sourceCount++)
            {
                element.SetOperand(index++, this.ReadOperand(binaryReader));
            }

            // DataType
            element.DataType = GetDataTypeFromSerializableValue(binaryReader.ReadByte());
            // One bit per operand, with the lowest bit for the first operand.
            repeatOperand = binaryReader.ReadByte();
            for (int i = 0; i < operandCount; i++)
            {
                // Bit i sets the repeat flag of operand i + 1. For example, a mask of 0x05 marks
                // flags 1 and 3. A byte has only bits 0 to 7, so operands from the ninth on always
                // read as not repeated.
                bool flag = (repeatOperand & (1 << i)) != 0;
                element.SetRepeatFlag(i + 1, flag);
            }

            // Skips the Int32 that Write stores as 1 for repeated operands.
            binaryReader.ReadInt32();
            this.ReadCommunicationData(binaryReader, element);
            return element;
        }

        /// <summary>
        /// Serializes the input coil data to the given DataBuffer.
        /// </summary>
        /// <param name="rungElement">Coil to be serialzed.</param>
        /// <param name="buffer">DataBuffer instance to which the data has to written.</param>
        /// <returns>True or False.</returns>
        public override bool Write(IRungElement rungElement, DataBuffer buffer)
        {
            try
            {
                buffer.Add(rungElement.GetCoilType());
                this.WritePoint(buffer, rungElement.GetStartPosition(0));
                this.WritePoint(buffer, rungElement.EndPosition);
                buffer.Add(1); // For file version >= 7.0.0.16 we need to add 1 each time.
                this.WriteAllOperands(buffer, rungElement);
                buffer.Add(RungElementSerializer.GetDataTypeSerializableValue(rungElement.DataType));
                buffer.Add((byte)0); // FT1A does not have word opearnd
                buffer.Add(1); // For repeated operands
                this.WriteCommunicationData(buffer, rungElement);
                return true;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
    }
}
