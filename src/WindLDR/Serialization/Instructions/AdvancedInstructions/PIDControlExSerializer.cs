/*
 * Adds a communication-data block after the standard PID control layout. Write always appends an
 * Int32 marker of 1 followed by the communication data. Read consumes the marker and data only
 * when the ladder file version is at least 10, so older files without the block still load.
 */
using CommonInterfaces;
using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    public class PIDControlExSerializer : PIDControlSerializer
    {
        public PIDControlExSerializer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion)
 		{    
        }
        
        public override IRungElement Read(int coilType, BinaryReader binaryReader)
        {
            IRungElement rungElement = base.Read(coilType, binaryReader);
            // Files below version 10 end the element right after the base PID data, so nothing
            // more is read.
            if (LadderFileVersion >= 10)
            {
                // This consumes the Int32 marker that Write stores as 1 before the communication
                // data.
                int CommVersion = binaryReader.ReadInt32();
                ReadCommunicationData(binaryReader, rungElement);
            }

            return rungElement;
        }

        public override bool Write(IRungElement rungElement, DataBuffer buffer)
        {
            base.Write(rungElement, buffer);
            // This marker sits between the base PID data and the communication data, matching what
            // Read skips over.
            buffer.Add(1);
            WriteCommunicationData(buffer, rungElement);
            return true;
        }
    }
}
