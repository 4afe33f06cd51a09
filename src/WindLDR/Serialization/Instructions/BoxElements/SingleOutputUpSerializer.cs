using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;

namespace WindLDR.Serialization.Instructions.BoxElements
{
    /// <summary>
    /// Provides read and write opertions for the counting up box element.
    /// </summary>
    public class SingleOutputUpSerializer : BoxElementSerializer
    {
        public SingleOutputUpSerializer( ISymbolTable symbolTable, int ladderFileVersion )
            : base( symbolTable, ladderFileVersion )
        { }

        /// <summary>
        /// Write method writes the box element into the binary file.
        /// </summary>
        /// <param name="rungElement"></param>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public override bool Write( IRungElement rungElement, DataBuffer buffer )
        {
            base.Write( rungElement, buffer );

            // Count that Read discards with ReadInt32. It must come before the communication data.
            buffer.Add( 1 );
            WriteCommunicationData( buffer, rungElement );

            return true;
        }

        /// <summary>
        /// Read method reads the box element from the binary file.
        /// </summary>
        /// <param name="binaryReader"></param>
        /// <returns></returns>
        public override IRungElement Read( int coilType, BinaryReader binaryReader )
        {
            IRungElement element = base.Read( coilType, binaryReader );
            // Versions below 8 carry no communication data for this element, so nothing more is
            // read.
            if( LadderFileVersion >= 8 )
            {
                binaryReader.ReadInt32();
                ReadCommunicationData( binaryReader, element );
            }
            return element;
        }
    }
}
