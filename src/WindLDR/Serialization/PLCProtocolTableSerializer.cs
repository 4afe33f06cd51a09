/*
 * Saves and loads a list of PLC protocol tables as an Int32 count followed by each table's own
 * binary encoding. Reading stops at the first failure and returns null rather than a partial list.
 * When writing, each table regenerates its binary codes just before its bytes are copied out.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;

namespace WindLDR.Serialization
{
    class PLCProtocolTableSerializer
    {
        public List<IPLCProtocolTable> ReadPLCProtocolTable(Stream fileStream)
        {
            List<IPLCProtocolTable> tableList = new List<IPLCProtocolTable>();
            try
            {
                BinaryReader reader = new BinaryReader(fileStream);

                int count = reader.ReadInt32();
                for( int i=0; i<count; i++)
                {
                    IPLCProtocolTable protocolTable = new PLCProtocolTable();
                    protocolTable.ReadFromBinaryCodes(reader);
                    tableList.Add(protocolTable);
                }
            }
            catch
            {
                return null;
            }
            return tableList;
        }

        public void WritePLCProtocolTable(List<IPLCProtocolTable> tableList, Stream fileStream)
        {
            try
            {
                BinaryWriter writer = new BinaryWriter(fileStream);
                // BitConverter uses the machine's byte order, which on little-endian platforms
                // matches the Int32 that ReadPLCProtocolTable reads.
                writer.Write(BitConverter.GetBytes(tableList.Count));
                foreach (IPLCProtocolTable protocolTable in tableList)
                {
                    protocolTable.GenerateBinaryCodes();
                    writer.Write(protocolTable.BinaryData.ToArray());
                }
            }
            catch
            {
                throw;
            }
        }
    }
}
