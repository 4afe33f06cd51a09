/*
 * Reads and writes a single-input element as its start point, end point and one operand, with no
 * counts, data type or flags. Write begins with the coil type, which the caller has already
 * consumed when Read is called, so Read starts at the start point.
 */
using System;
using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Structures;

namespace WindLDR.Serialization.Instructions
{
    /// <summary>
    /// Provides reading and writing CoilBasic instruction
    /// </summary>
    public class SingleInputElementSerializer : RungElementSerializer
    {
        public SingleInputElementSerializer( ISymbolTable symbolTable, int ladderFileVersion )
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
            // Only input position 0 is stored, so other start positions are neither written nor
            // restored.
            rungElement.StartPosition = ReadPoint( binaryReader );
            rungElement.EndPosition = ReadPoint( binaryReader );

            // only 1 is allowed.
            rungElement.SetOperand( 0, ReadOperand( binaryReader ) );

            return rungElement;
        }

        public override bool Write( IRungElement rungElement, DataBuffer buffer )
        {
            try
            {
                buffer.Add( rungElement.GetCoilType() );
                WritePoint( buffer, rungElement.GetStartPosition( 0 ) );
                WritePoint( buffer, rungElement.EndPosition );

                // The operand is written without a count in front, so Read must read exactly one.
                WriteOperand( buffer, rungElement, 0 );

            }
            catch( Exception e )
            {
                // Rethrowing passes failures to the caller, so true is returned only when every
                // field was added.
                throw e;
            }
            return true;
        }
    }
}
