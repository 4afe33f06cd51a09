/*
 * Reads and writes a counter as its start points, end point and two operands, overriding the
 * two-input layout only to handle older files. Files of version 100 or below hold three start
 * points, each point stored as two single bytes. Newer files hold one point per input position in
 * the base point format. Write always emits the newer form.
 */
using System.Drawing;
using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Structures;

namespace WindLDR.Serialization.Instructions.TwoInputElements
{
    /// <summary>
    /// Provides reading and writing a Counter instruction
    /// </summary>
    internal class CounterSerializer : TwoInputElementSerializer
    {
        public CounterSerializer( ISymbolTable symbolTable, int ladderFileVersion )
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
            int noOfPos = 0;
            // Old files store three start points whatever the element's position count; newer ones
            // store one per input position.
            if( LadderFileVersion <= 100 )
            {
                noOfPos = 3;
            }
            else
            {
                noOfPos = rungElement.GetNoOfInputPositions();
            }
            for( int i = 0; i < noOfPos; i++ )
            {
                rungElement.SetStartPosition( i, ReadPoint( binaryReader ) );
            }
            rungElement.EndPosition = ReadPoint( binaryReader );

            // Exactly two operands follow, with no count in front; j always equals i.
            for( int i = 0, j = 0; i < 2; i++ )
            {
                rungElement.SetOperand( j++, ReadOperand( binaryReader ) );
            }

            return rungElement;
        }

        /// <summary>
        /// Writes the rung element into a stream
        /// </summary>
        /// <param name="binaryWriter"></param>
        /// <param name="rungElement"></param>
        /// <returns>
        /// Returns true if it is able to write else returns false
        /// </returns>

        public override bool Write( IRungElement rungElement, DataBuffer buffer )
        {
            buffer.Add( rungElement.GetCoilType() );
            // Writes one point per input position, even for an element first read from an old file
            // with three.
            for( int i = 0; i < rungElement.GetNoOfInputPositions(); i++ )
            {
                WritePoint( buffer, rungElement.GetStartPosition( i ) );
            }
            WritePoint( buffer, rungElement.EndPosition );

            for( int i = 0; i < 2; i++ )
            {
                WriteOperand( buffer, rungElement, i );
            }

            return true;
        }

        /// <summary>
        /// Coordinates are single bytes, 0 to 255, in version 100 or below; for example bytes 5 and
        /// 2 give the point (5, 2).
        /// </summary>
        protected override Point ReadPoint( BinaryReader binaryReader )
        {
            if( LadderFileVersion <= 100 )
            {
                byte x = binaryReader.ReadByte();
                int y = binaryReader.ReadByte();

                return new Point( x, y );
            }
            else
            {
                return base.ReadPoint( binaryReader );
            }
        }
    }
}
