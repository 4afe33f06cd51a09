/*
 * Reads and writes a two-input element as one start point per input position, the end point and
 * exactly two operands, with no count fields. Read follows the order Write uses, after the caller
 * has consumed the coil type that Write puts first.
 */
using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Structures;

namespace WindLDR.Serialization.Instructions.TwoInputElements
{
    internal class TwoInputElementSerializer : RungElementSerializer
    {
        public TwoInputElementSerializer( ISymbolTable symbolTable, int ladderFileVersion )
            : base( symbolTable, ladderFileVersion )
        { }

        public override IRungElement Read( int coilType, BinaryReader binaryReader )
        {
            IRungElement rungElement = GetNewRungElement( coilType );
            // The element's input position count, fixed by its coil type, tells how many start
            // points follow.
            for( int i = 0; i < rungElement.GetNoOfInputPositions(); i++ )
            {
                rungElement.SetStartPosition( i, ReadPoint( binaryReader ) );
            }
            rungElement.EndPosition = ReadPoint( binaryReader );

            // only 2 is allowed.
            for( int i = 0, j = 0; i < 2; i++ )
            {
                // Both operand slots are always read, since Write always writes two.
                rungElement.SetOperand( j++, ReadOperand( binaryReader ) );
            }

            return rungElement;
        }

        public override bool Write( IRungElement rungElement, DataBuffer buffer )
        {
            buffer.Add( rungElement.GetCoilType() );
            for( int i = 0; i < rungElement.GetNoOfInputPositions(); i++ )
            {
                WritePoint( buffer, rungElement.GetStartPosition( i ) );
            }
            WritePoint( buffer, rungElement.EndPosition );

            // Always writes operands 0 and 1, matching the fixed two that Read expects.
            for( int i = 0; i < 2; i++ )
            {
                WriteOperand( buffer, rungElement, i );
            }

            return true;
        }
    }
}
