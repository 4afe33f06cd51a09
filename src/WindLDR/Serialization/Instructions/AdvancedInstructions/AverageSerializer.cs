/*
 * Extends the coordinate conversion layout with a trailing communication data block: Write appends
 * an Int32 1 and an Int32 0 after the base record. Read looks for that block only in files of
 * version 8 or later, so older files end at the base record.
 */
using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Structures;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    internal class AverageSerializer : CoordinateConversionInstructionSerializer
    {
        public AverageSerializer( ISymbolTable symbolTable, int ladderFileVersion )
            : base( symbolTable, ladderFileVersion )
        { }

        public override bool Write( IRungElement rungElement, DataBuffer buffer )
        {
            base.Write( rungElement, buffer );

            buffer.Add( 1 ); // 1 comm data.
            buffer.Add( 0 );

            return true;
        }

        public override IRungElement Read( int coilType, BinaryReader binaryReader )
        {
            IRungElement element = base.Read( coilType, binaryReader );
            // Versions below 8 have no block; reading one there would consume the next element's
            // bytes.
            if( LadderFileVersion >= 8 )
            {
                binaryReader.ReadInt32();
                ReadCommunicationData( binaryReader, element );
            }
            return element;
        }
    }
}
