/*
 * Saves and loads the web access settings as an Int32 entry count followed by one record per
 * entry. Each record is an Int32 authority and a URL path in BinaryWriter's length-prefixed string
 * format. Reading returns null instead of a partial table on any failure.
 */
using System;
using System.Collections.Generic;
using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;

namespace WindLDR.Serialization
{
    class WebAccessSettingTableSerializer
    {
        public IWebAccessSettingTable ReadWebAccessTable(Stream fileStream)
        {
            IWebAccessSettingTable webAccessTable = new WebAccessSettingTable();
            try
            {
                BinaryReader reader = new BinaryReader(fileStream);
                int count = reader.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    int authority = reader.ReadInt32();
                    // ReadString expects the 7-bit encoded length prefix that
                    // BinaryWriter.Write(string) produces.
                    string urlPath = reader.ReadString();
                    webAccessTable.AddWebAccessInfo(urlPath, authority);
                }
            }
            catch
            {
                return null;
            }
            return webAccessTable;
        }

        public void WriteWebAccessTable(IWebAccessSettingTable webAccessTable, Stream fileStream)
        {
            try
            {
                List<IWAInfo> waInfoList = webAccessTable.GetWebAccessList();
                BinaryWriter writer = new BinaryWriter(fileStream);
                writer.Write(waInfoList.Count);
                foreach (IWAInfo waInfo in waInfoList)
                {
                    // Authority is written before the path, the same order in which
                    // ReadWebAccessTable reads them back; swapping them would misread every entry.
                    writer.Write(waInfo.Authority);
                    writer.Write(waInfo.UrlPath);
                }
            }
            catch
            {
                throw;
            }
        }
    }
}
