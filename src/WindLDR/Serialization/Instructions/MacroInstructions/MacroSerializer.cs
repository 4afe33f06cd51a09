/*
 * Reads a macro instruction record: one start point, the end point, a skipped count, the operand
 * count and operands, a skipped data type byte, a repeat flag byte, another skipped count and the
 * communication data. Only Read is overridden here.
 */
using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.Serialization.Instructions.MacroInstructions
{
    /// <summary>
    /// Provides reading and writing macro instructions
    /// </summary>
    public class MacroSerializer : MacroInstructionSerializer
    {
        public MacroSerializer( ISymbolTable symbolTable, int ladderFileVersion )
            : base( symbolTable, ladderFileVersion )
        { }

        /// <summary>
        /// Reads the rung element
        /// </summary>
        /// <param name="binaryReader"></param>
        /// <returns>
        /// Returns the rung element read
        /// </returns>

        public override IRungElement Read( int coilType, BinaryReader binaryReader )
        {
            IRungElement rungElement = GetNewRungElement( coilType );
            rungElement.StartPosition = ReadPoint( binaryReader );
            rungElement.EndPosition = ReadPoint( binaryReader );
            // Skips the count stored before the operands.
            binaryReader.ReadInt32();
            int operandCount = binaryReader.ReadInt32();
            for( int i = 0, noOfValidOperands = 0; i < operandCount; i++ )
            {
                rungElement.SetOperand( noOfValidOperands++, ReadOperand( binaryReader ) );
            }
            // Skips the data type byte; DataType is left as GetNewRungElement set it.
            binaryReader.ReadByte();
            byte value = binaryReader.ReadByte();
            //Get repeat flags for all operands
            for( int i = 0; i < operandCount; i++ )
            {
                // Bit i becomes the flag for index i + 1; with a one-byte field, operands beyond
                // the eighth get false.
                bool flag = ( ( value & ( 1 << i ) ) != 0 );
                rungElement.SetRepeatFlag( i + 1, flag );
            }

            // Skips the count stored before the communication data, which ReadCommunicationData
            // then consumes.
            binaryReader.ReadInt32();
            ReadCommunicationData( binaryReader, rungElement );

            return rungElement;
        }
    }
}
