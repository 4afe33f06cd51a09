/*
 * Reads and writes a scale instruction: one start point, the end point, a count of 1, the
 * operands, a data type byte, a zero repeat flag byte, a second count of 1 and the communication
 * data. Write derives the data type byte from communication data 0 instead of the element's
 * DataType. Read skips that byte, so the choice is carried only by the communication data.
 */
using WindLDR.CommonInterfaces.TagManager;
using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    internal class ScaleSeralizer : AdvancedInstructionSerializer
    {
        public ScaleSeralizer( ISymbolTable symbolTable, int ladderFileVersion )
            : base( symbolTable, ladderFileVersion )
        { }

        public override bool Write( IRungElement rungElement, DataBuffer buffer )
        {
            try
            {
                buffer.Add( rungElement.GetCoilType() );
                WritePoint( buffer, rungElement.GetStartPosition( 0 ) );
                WritePoint( buffer, rungElement.EndPosition );
                buffer.Add( 1 );
                WriteAllOperands( buffer, rungElement );
                // Communication data 0 picks the stored type: "0" writes Word's value, and any
                // other text, such as "1", writes Float's.
                EnumDataTypes dataType = EnumDataTypes.Float;
                if( rungElement.GetCommunicationData( 0 ) == "0" )
                    dataType = EnumDataTypes.Word;
                buffer.Add( GetDataTypeSerializableValue( dataType ) );
                // Repeat flags are always written as 0 here, though Read still decodes the byte.
                buffer.Add( (byte)0 );
                buffer.Add( 1 );
                WriteCommunicationData( buffer, rungElement );
            }
            catch( System.Exception e )
            {
                throw e;
            }
            return true;
        }

        public override IRungElement Read( int coilType, BinaryReader binaryReader )
        {
            IRungElement rungElement = GetNewRungElement( coilType );
            rungElement.StartPosition = ReadPoint( binaryReader );
            rungElement.EndPosition = ReadPoint( binaryReader );
            // Skips the count of 1 written before the operands.
            binaryReader.ReadInt32();
            int operandCount = binaryReader.ReadInt32();
            for( int i = 0, noOfValidOperands = 0; i < operandCount; i++ )
            {
                rungElement.SetOperand( noOfValidOperands++, ReadOperand( binaryReader ) );
            }
            // Skips the data type byte; the element's DataType is not set from it.
            binaryReader.ReadByte();
            byte value = binaryReader.ReadByte();
            //Get repeat flags for all operands
            for( int i = 0; i < operandCount; i++ )
            {
                // Bit i sets the flag for index i + 1; operands past the eighth always read as
                // false because the byte has 8 bits.
                bool flag = ( ( value & ( 1 << i ) ) != 0 );
                rungElement.SetRepeatFlag( i + 1, flag );
            }

            // Skips the second count of 1, which comes before the communication data.
            binaryReader.ReadInt32();
            ReadCommunicationData( binaryReader, rungElement );

            return rungElement;
        }
    }
}
