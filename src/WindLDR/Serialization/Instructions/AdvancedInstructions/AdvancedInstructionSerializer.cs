/*
 * Reads and writes the shared binary record of advanced instructions. The record holds start
 * points for each input position, the end point, an Int32 communication data count, the operand
 * count and operands, a data type byte and a repeat flag byte. Write emits the coil type first,
 * while Read takes it as an argument, so the caller has consumed it before Read starts. Many
 * subclasses reuse both methods unchanged; others override Read, Write or ReadAllOperands to
 * change how operands become symbols.
 */
using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Structures;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Basic serializer for all advanced instructions
    /// </summary>
    public class AdvancedInstructionSerializer : RungElementSerializer
    {
        public AdvancedInstructionSerializer( ISymbolTable symbolTable, int ladderFileVersion )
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
            // The new element's type decides how many start points follow, so it is created before
            // any point is read.
            IRungElement rungElement = GetNewRungElement( coilType );
            for( int i = 0; i < rungElement.GetNoOfInputPositions(); i++ )
            {
                rungElement.SetStartPosition( i, ReadPoint( binaryReader ) );
            }
            rungElement.EndPosition = ReadPoint( binaryReader );
            // Skips the communication data count that Write stores as 1; the value is not kept.
            binaryReader.ReadInt32();

            // Reads the operand count and then the operands; subclasses override this step to map
            // certain operand texts to their own symbol types.
            ReadAllOperands( binaryReader, rungElement );

            // DataType 
            rungElement.DataType = GetDataTypeFromSerializableValue( binaryReader.ReadByte() );

            // RepeatFlag 
            byte flagValues = binaryReader.ReadByte();

            //Get repeat flags for all operands
            for( int i = 0; i < rungElement.GetNoOfOperands(); i++ )
            {
                // Bit i of the flag byte is the flag for operand index i + 1, so flags are
                // numbered from 1; with one byte, only flags 1 through 8 can be set.
                bool flag = ( ( flagValues & ( 1 << i ) ) != 0 );
                rungElement.SetRepeatFlag( i + 1, flag );
            }

            return rungElement;
        }

        public override bool Write( IRungElement rungElement, DataBuffer buffer )
        {
            int noOfCommData = 1;
            byte repeatFlags = 0;

            buffer.Add( rungElement.GetCoilType() );

            for( int i = 0; i < rungElement.GetNoOfInputPositions(); i++ )
            {
                WritePoint( buffer, rungElement.GetStartPosition( i ) );
            }
            WritePoint( buffer, rungElement.EndPosition );

            buffer.Add( noOfCommData );

            int noOfOperands = rungElement.GetNoOfOperands();
            buffer.Add( noOfOperands );

            for( int i = 0; i < noOfOperands; i++ )
            {
                WriteOperand( buffer, rungElement, i );
                // Flag i goes into bit i - 1, the same bit Read takes flag i from, so a write and
                // read keep each flag in place.
                if( rungElement.GetRepeatFlag( i ) == true )
                {
                    repeatFlags |= ( byte )( 1 << ( i - 1 ) );
                }
            }
            // write dataType
            buffer.Add( GetDataTypeSerializableValue( rungElement.DataType ) );

            // RepeatFlag
            buffer.Add( repeatFlags );

            return true;
        }
    }
}
