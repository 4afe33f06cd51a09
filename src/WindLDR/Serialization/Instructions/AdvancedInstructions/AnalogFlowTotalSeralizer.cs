/*
 * Stores a flow-total instruction in a shorter layout than the base class: one start point, the
 * end point, a fixed count of 1, the operands and then the communication data. There are no data
 * type or repeat flag bytes. Read consumes the fields in the same order Write emits them.
 */
using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Structures;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    internal class AnalogFlowTotalSeralizer : AdvancedInstructionSerializer
    {
        public AnalogFlowTotalSeralizer( ISymbolTable symbolTable, int ladderFileVersion )
            : base( symbolTable, ladderFileVersion ) { }

        public override bool Write( IRungElement rungElement, DataBuffer buffer )
        {
            try
            {
                buffer.Add( rungElement.GetCoilType() );
                // Only input position 0 is stored, and Read puts it back through StartPosition.
                WritePoint( buffer, rungElement.GetStartPosition( 0 ) );
                WritePoint( buffer, rungElement.EndPosition );

                // Read skips this value without checking it.
                buffer.Add( 1 );
                WriteAllOperands( buffer, rungElement );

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
            binaryReader.ReadInt32();
            int operandCount = binaryReader.ReadInt32();
            // noOfValidOperands always equals i here, so each operand returns to the slot it was
            // read from, empty ones included.
            for( int i = 0, noOfValidOperands = 0; i < operandCount; i++ )
            {
                rungElement.SetOperand( noOfValidOperands++, ReadOperand( binaryReader ) );
            }
            // The communication data follows the operands directly, in the order
            // WriteCommunicationData used.
            ReadCommunicationData( binaryReader, rungElement );
            return rungElement;
        }
    }
}
