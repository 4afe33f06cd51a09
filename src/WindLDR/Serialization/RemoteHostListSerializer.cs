/*
 * Reads and writes a list of remote hosts as a count-prefixed sequence of binary records. Each
 * record holds the host and comment as length-prefixed strings, a port, an Ethernet port number
 * and an auto-ping flag. The reader skips fields that older file versions lack. The writer always
 * emits every field, so saved data is in the newest layout.
 */
using System;
using System.IO;

using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;

namespace WindLDR.Serialization
{
    internal class RemoteHostListSerializer
    {

        /// <summary>
        /// Returns null if anything fails, and the hosts read so far are discarded. Example: for
        /// fileVersion 800 each record is host, port, comment and flag, and the Ethernet port
        /// number stays 1. Below 800 the flag is not read either.
        /// </summary>
        public IRemoteHostList ReadRemoteHostList(Stream fileStream, int fileVersion)
        {
            IRemoteHostList remoteHostList = new RemoteHostList();

            try
            {
                BinaryReader reader = new BinaryReader(fileStream);

                // A count of zero or less skips the loop and yields an empty list.
                int numberOfRemoteHosts = reader.ReadInt32();

                for (int remoteHostIndex = 0; remoteHostIndex < numberOfRemoteHosts; ++remoteHostIndex)
                {
                    string host = reader.ReadString();
                    ushort port = reader.ReadUInt16();
                    string comment = reader.ReadString();
                    // the Ethernet port number is only stored from file version 860 on
                    ushort ethernetPortNumber =1;
                    if(fileVersion >= 860)
                    {
                        ethernetPortNumber = reader.ReadUInt16(); 
                    }
                    IRemoteHost remoteHost = new RemoteHost(host, port, comment,ethernetPortNumber);

                    if (fileVersion >= 800)
                    {
                        bool isAutoPingSelected = reader.ReadBoolean();
                        remoteHost.IsAutoPingSelected = isAutoPingSelected;

                    }
                    remoteHostList.AddRemoteHost(remoteHost);
                }
            }
            catch (Exception)
            {
                return null;
            }

            return remoteHostList;
        }

        /// <summary>
        /// The field order here must match what the reader expects for version 860 and later.
        /// </summary>
        public void WriteRemoteHostList(IRemoteHostList remoteHostList, Stream fileStream)
        {
            try
            {
                int numberOfRemoteHosts = remoteHostList.GetNumberOfRemoteHosts();

                BinaryWriter writer = new BinaryWriter(fileStream);

                writer.Write(numberOfRemoteHosts);

                for (int remoteHostIndex = 0; remoteHostIndex < numberOfRemoteHosts; ++remoteHostIndex)
                {
                    IRemoteHost remoteHost = remoteHostList.GetRemoteHost(remoteHostIndex);
                    writer.Write(remoteHost.Host);
                    writer.Write(remoteHost.Port);
                    writer.Write(remoteHost.Comment);
                    writer.Write(remoteHost.EthernetPortNumber);
                    writer.Write(remoteHost.IsAutoPingSelected);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
