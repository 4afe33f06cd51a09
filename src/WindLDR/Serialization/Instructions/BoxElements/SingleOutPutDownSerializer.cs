using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;

namespace WindLDR.Serialization.Instructions.BoxElements
{
    /// <summary>
    /// Provides read and write opertions for the ECDN instruction.
    /// </summary>
    public class SingleOutPutDownSerializer : BoxElementSerializer
    {
        public SingleOutPutDownSerializer( ISymbolTable symbolTable, int ladderFileVersion )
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

            // Count of communication data blocks. Read skips it as an Int32 before reading the
            // data itself.
            buffer.Add( 1 );
            // There is no repeat flags for this element. 

            WriteCommunicationData(buffer, rungElement);

            return true;
        }

        /// <summary>
        /// Read method reads the box element from the binary file.
        /// </summary>
        /// <param name="binaryReader"></param>
        /// <returns></returns>
        public override IRungElement Read( int coilType, BinaryReader binaryReader )
        {
            IRungElement element  = base.Read( coilType, binaryReader );
            // Files before version 8 end after the base fields; no count or communication data
            // follows.
            if( LadderFileVersion >= 8 )
            {
                binaryReader.ReadInt32();
                ReadCommunicationData( binaryReader, element );
            }
            return element;
        }
    }
}
