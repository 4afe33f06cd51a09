using System;
using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Structures;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Serializer class for Pulse Input And FlowTotal.
    /// </summary>
    public class PulseFlowTotalSeralizer : AdvancedInstructionSerializer
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the PulseFlowTotalSeralizer class.
        /// </summary>
        /// <param name="symbolTable">Symbol Table.</param>
        /// <param name="ladderFileVersion">Ladder File version number.</param>
        public PulseFlowTotalSeralizer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion)
        {
        }

        #endregion

        #region Public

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
                WritePoint(buffer, rungElement.GetStartPosition(0));
                WritePoint(buffer, rungElement.EndPosition);
                buffer.Add(1); // For file version >= 7.0.0.16 we need to add 1 each time.
                // Read expects an Int32 operand count followed by that many operands at this
                // point, then the communication data. The order of these calls must stay matched
                // to Read.
                WriteAllOperands(buffer, rungElement);
                WriteCommunicationData(buffer, rungElement);
                return true;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Reads an IRungElement from the memory buffer passed to it and returns it.
        /// </summary>
        /// <param name="binaryReader">BinaryReader Object to read the data from.</param>
        /// <returns>IRungElement read from the memory buffer.</returns>
        public override IRungElement Read(int coilType, BinaryReader binaryReader)
        {
            // Reading starts after the coil type. Write puts it first, and the caller has already
            // consumed it and passes it in as coilType.
            IRungElement element = GetNewRungElement(coilType);
            element.StartPosition = ReadPoint(binaryReader);
            element.EndPosition = ReadPoint(binaryReader);
            // Skips the per-element version field, which Write always stores as 1. Its value does
            // not change how the rest is parsed.
            int coilTypeVersion = binaryReader.ReadInt32();
            int operandCount = binaryReader.ReadInt32();
            int sourceCount = 0;
            int index = 0;
            // The Int32 operand count comes from the file. A count of zero or less reads no
            // operands and goes straight to the communication data.
            for (; sourceCount < operandCount; sourceCount++)
            {
                element.SetOperand(index++, this.ReadOperand(binaryReader));
            }

            ReadCommunicationData(binaryReader, element);
            return element;
        }

        #endregion
    }
}
