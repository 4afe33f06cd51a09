using System;
using WindLDR.Serialization.Instructions.AdvancedInstructions;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using System.IO;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Serialization.Instructions;

namespace Serialization.Instructions.AdvancedInstructions.Pulse
{
    class JOGSerializer : AdvancedInstructionSerializer
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="symbolTable">reference of symbol table</param>
        public JOGSerializer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion)
        {
        }


        /// <summary>
        /// Reads the data and formulate a rung element to return
        /// </summary>
        /// <param name="coilType">type of coil to formulate</param>
        /// <param name="binaryReader">binary reader to read from</param>
        /// <returns>rung element formulated</returns>
        public override IRungElement Read(int coilType, BinaryReader binaryReader)
        {
            // Unlike the timer and ramp layouts, no coil type version follows the points.
            IRungElement rungElenent = GetNewRungElement(coilType);

            rungElenent.StartPosition = ReadPoint(binaryReader);
            rungElenent.EndPosition = ReadPoint(binaryReader);

            int noOfOperand = binaryReader.ReadInt32();
            for (int i = 0, j = 0; i < noOfOperand; i++)
            {
                rungElenent.SetOperand(j++, ReadOperand(binaryReader));
            }

            // Forces operand 0 to input type. At least one operand is needed, otherwise indexing
            // the list throws.
            rungElenent.GetOperandList()[0].EnumOperandFieldType = EnumOperandFieldType.OPERAND_INPUT;

            // The single byte between the operands and the communication data is the data type.
            rungElenent.DataType = GetDataTypeFromSerializableValue(binaryReader.ReadByte());

            ReadCommunicationData(binaryReader, rungElenent);

            //Return rung element
            return rungElenent;
        }

        /// <summary>
        /// Writes a rung element to in buffer
        /// </summary>
        /// <param name="rungElement">the rung element to be written</param>
        /// <param name="buffer">buffer to write</param>
        /// <returns>true if succeeds in writing</returns>
        public override bool Write(IRungElement rungElement, DataBuffer buffer)
        {
            try
            {
                int coilType = rungElement.GetCoilType();
                buffer.Add(coilType);

                WritePoint(buffer, rungElement.GetStartPosition(0));
                WritePoint(buffer, rungElement.EndPosition);

                WriteAllOperands(buffer, rungElement);

                // Written between the operands and the communication data, where Read takes one
                // byte.
                buffer.Add(RungElementSerializer.GetDataTypeSerializableValue(rungElement.DataType));

                WriteCommunicationData(buffer, rungElement);

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
