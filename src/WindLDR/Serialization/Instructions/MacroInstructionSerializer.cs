/*
 * Stores a macro instruction as its coil type, start and end points, a repeat count, and its
 * operands as length-prefixed text. These are followed by trailing type and flag fields and a
 * block of communication strings. Read rebuilds the element through the base helpers and resolves
 * each operand in the symbol table. Write emits the same sequence through the base writers.
 */
using System;
using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.Globals;

namespace WindLDR.Serialization.Instructions
{
    public class MacroInstructionSerializer : RungElementSerializer
    {
        public MacroInstructionSerializer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion)
        {
        }

        public override IRungElement Read(int coilType, BinaryReader binaryReader)
        {
            IRungElement rungElement = GetNewRungElement(coilType);

            rungElement.StartPosition = ReadPoint(binaryReader);
            rungElement.EndPosition = ReadPoint(binaryReader);

            int numRepeats = binaryReader.ReadInt32();
            int noOperands = binaryReader.ReadInt32();

            int arrayIndex = 0;

            // Operands fill indices 0 upward, in file order.
            for (int i = 0; i < noOperands; i++)
            {
                rungElement.SetOperand(arrayIndex++, ReadOperand(binaryReader));
            }

            numRepeats = binaryReader.ReadByte();
            byte repeatFlags = binaryReader.ReadByte();
            // Bit i of the flag byte becomes the repeat flag of operand i + 1. With flags 0b101
            // and three operands, operands 1 and 3 repeat and operand 2 does not. Operands past
            // the eighth always read false, because a byte has only eight bits.
            for (int i = 0; i < noOperands; i++)
            {
                bool repeatFlag = ((repeatFlags & (1 << i)) != 0);
                rungElement.SetRepeatFlag(i + 1, repeatFlag);
            }

            int dataType = binaryReader.ReadInt32();
            ReadCommunicationData(binaryReader, rungElement);
            return rungElement;
        }

        public override bool Write(IRungElement rungElement, DataBuffer buffer)
        {
            try
            {
                buffer.Add(rungElement.GetCoilType());
                WritePoint(buffer, rungElement.GetStartPosition(0));
                WritePoint(buffer, rungElement.EndPosition);
                buffer.Add(1);	//Number of repeats

                WriteAllOperands(buffer, rungElement);
                buffer.Add(GetDataTypeSerializableValue(rungElement.DataType));

                buffer.Add((byte)0);
                buffer.Add(1);	//No longer used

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
