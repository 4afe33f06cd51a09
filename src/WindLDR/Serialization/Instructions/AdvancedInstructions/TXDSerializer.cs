/*
 * Adds a communication-data block after the generic advanced-instruction layout. Write appends an
 * Int32 marker of 1 and then the communication data. Read consumes the marker and the data in the
 * same order.
 */
using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    public class TXDSerializer : AdvancedInstructionSerializer
    {
        public TXDSerializer(ISymbolTable symbolTable, int ladderFileVersion):base(symbolTable, ladderFileVersion)
        {          
        }
        public override IRungElement Read(int coilType, BinaryReader binaryReader)
        {
            IRungElement rungElement = base.Read(coilType, binaryReader);
            // This consumes the Int32 marker Write stores as 1. Unlike PIDControlExSerializer, it
            // is read regardless of the ladder file version.
            int version = binaryReader.ReadInt32();
            ReadCommunicationData(binaryReader, rungElement);
            return rungElement;
        }

        public override bool Write(IRungElement rungElement, DataBuffer buffer)
        {
            base.Write(rungElement, buffer);
            // The marker must come between the base data and the communication data, because Read
            // takes them in that order.
            buffer.Add(1);//version
            WriteCommunicationData(buffer, rungElement);
            return true;
        }
    }
}
