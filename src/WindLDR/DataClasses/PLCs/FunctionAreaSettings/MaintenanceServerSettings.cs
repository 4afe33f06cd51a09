/*===========================================================================
//  File Name: MaintenanceServerSettings.cs
//
//  Description:
//      FC6A Maintenance Server Settings Data Class
//
//  20/06/2012:
//    - Initial Version
===========================================================================*/

using System;

using WindLDR.Globals;
using WindLDR.Globals.Objects;
using WindLDR.Globals.Functions;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// Maintenance Server Function Area Data Class
    /// </summary>
    public class MaintenanceServerSettings
    {
        /// <summary>
        /// Length in bytes of the block GetBinaryData returns. Bytes not covered by the offsets
        /// below stay zero.
        /// </summary>
        public const int MaintenanceServerSettingsSize = 30;

        /// <summary>
        /// Byte offsets in the block: two option bytes at 0 and 1, receive timeout at 2,
        /// auto-disconnect at 3, port at 4 and 5, and three four-byte IP filters at 6, 12 and 18.
        /// Two zero bytes follow each of the first two filters.
        /// </summary>
        private const int optionsAddress = 0x00;
        private const int timeoutAddress = 0x02;
        private const int autoDisconnectAddress = 0x03;
        private const int portNumberAddress = 0x04;
        private const int ipFilter1Address = 0x06;
        private const int ipFilter2Address = 0x0C;
        private const int ipFilter3Address = 0x12;
        /// <summary>
        /// Length of one IP filter address. It sizes the field arrays and is the count for every
        /// copy between them and the block.
        /// </summary>
        private const int ipAddressLength = 0x04;

        private bool accessControlEnabled;
        private bool portOpenAtStartUp;
        private bool sslEnabled;
        /// <summary>
        /// GetBinaryData encodes only the two lowest bits of this count, so only 0 to 3 come back
        /// unchanged through SetBinaryData.
        /// </summary>
        private byte numberOfConnections;
        private byte receiveTimeout;
        private byte autoDisconnectTimeout;
        private ushort localHostPort;

        /// <summary>
        /// Replaced by Initialize, which the constructor calls. SetIpAddress also replaces them,
        /// storing the caller's array itself.
        /// </summary>
        private byte[] allowedIpAddress1 = new byte[4];
        private byte[] allowedIpAddress2 = new byte[4];
        private byte[] allowedIpAddress3 = new byte[4];

        #region Constructor

        public MaintenanceServerSettings()
        {
            Initialize();
        }

        #endregion

        #region Class Methods

        //Supports deep clone
        public MaintenanceServerSettings DeepClone()
        {
            // The new instance already holds the defaults from Initialize, and every field is then
            // overwritten.
            MaintenanceServerSettings msSettings = new MaintenanceServerSettings();
            msSettings.accessControlEnabled = this.accessControlEnabled;
            msSettings.portOpenAtStartUp = this.portOpenAtStartUp;
            msSettings.sslEnabled = this.sslEnabled;
            msSettings.numberOfConnections = this.numberOfConnections;
            msSettings.receiveTimeout = this.receiveTimeout;
            msSettings.autoDisconnectTimeout = this.autoDisconnectTimeout;
            msSettings.localHostPort = this.localHostPort;

            // The arrays are copied element by element, so the clone does not share them with this
            // instance. Each source array must hold at least four bytes, or Array.Copy throws.
            Array.Copy(this.allowedIpAddress1, 0, msSettings.allowedIpAddress1, 0, ipAddressLength);
            Array.Copy(this.allowedIpAddress2, 0, msSettings.allowedIpAddress2, 0, ipAddressLength);
            Array.Copy(this.allowedIpAddress3, 0, msSettings.allowedIpAddress3, 0, ipAddressLength);
           
            return msSettings;
        }

        /// <summary>
        /// SetBinaryData calls this first, so any setting absent from the block keeps its default.
        /// Fresh zero-filled arrays replace the filters, so arrays handed out earlier by
        /// GetIpAddress are no longer linked to this instance.
        /// </summary>
        public void Initialize()
        {
            accessControlEnabled = false;
            portOpenAtStartUp = true;
            sslEnabled = false;
            numberOfConnections = 3;
            receiveTimeout = 50;
            autoDisconnectTimeout = 10;
            localHostPort = 2101;

            allowedIpAddress1 = new byte[ipAddressLength];
            allowedIpAddress2 = new byte[ipAddressLength];
            allowedIpAddress3 = new byte[ipAddressLength];
        }

        //Compiler Generated Data
        public byte[] GetBinaryData()
        {
            // The block starts all zero, so the code below only sets option bits and never clears
            // them. The filter bytes stay zero while access control is off.
            byte[] data = new byte[MaintenanceServerSettingsSize];

            //enable switch
            if (accessControlEnabled)
            {
                // Each filter is copied at the length of its stored array. Arrays created by
                // Initialize are four bytes long.
                data[0x01] |= 0x2C;
                Array.Copy(GetIpAddress(0x00), 0, data, ipFilter1Address, GetIpAddress(0x00).Length);
                Array.Copy(GetIpAddress(0x01), 0, data, ipFilter2Address, GetIpAddress(0x01).Length);
                Array.Copy(GetIpAddress(0x02), 0, data, ipFilter3Address, GetIpAddress(0x02).Length);
            }

            // The connection count is split across two bytes: bit 0 maps to 0x80 of byte 0 and bit
            // 1 to 0x01 of byte 1. The default 3 sets both; a count of 2 sets only 0x01 in byte 1.
            if ((numberOfConnections & 0x01) == 0x01)
                data[0x00] |= 0x80;

            if ((numberOfConnections & 0x02) == 0x02)
                data[0x01] |= 0x01;

            if (portOpenAtStartUp)
                data[0x00] |= 0x04;

            if (sslEnabled)
                data[0x00] |= 0x01;

            data[0x02] = receiveTimeout;
            data[0x03] = autoDisconnectTimeout;
            // The port is written low byte first: the default 2101 (0x0835) puts 0x35 at offset 4
            // and 0x08 at offset 5.
            data[0x04] = (byte)(localHostPort & 0xFF);
            data[0x05] = (byte)((localHostPort >> 8) & 0xFF);

            return data;
        }

        //Read from Compiler Pane
        public void SetBinaryData(byte[] binaryData)
        {
            //initialize to default
            Initialize();

            // Access control counts as on when bit 0x04 or 0x08 of byte 1 is set. Only then are
            // the filters read; otherwise they keep the zero arrays from Initialize. binaryData
            // needs at least 6 bytes, and 22 when the filters are read.
            accessControlEnabled = (binaryData[0x01] & 0x0C) != 0x00;
            if (accessControlEnabled)
            {
                Array.Copy(binaryData, ipFilter1Address, allowedIpAddress1, 0, ipAddressLength);
                Array.Copy(binaryData, ipFilter2Address, allowedIpAddress2, 0, ipAddressLength);
                Array.Copy(binaryData, ipFilter3Address, allowedIpAddress3, 0, ipAddressLength);
            }

            // Rebuilds the count from the two bits GetBinaryData wrote, so the result is 0 to 3.
            byte connections = 0x00;

            if ((binaryData[optionsAddress] & 0x80) == 0x80)
                connections += 0x01;

            if ((binaryData[optionsAddress + 0x01] & 0x01) == 0x01)
                connections += 0x02;

            numberOfConnections = connections;

            portOpenAtStartUp = (binaryData[optionsAddress] & 0x04) == 0x04;

            sslEnabled = (binaryData[optionsAddress] & 0x01) == 0x01;

            receiveTimeout = binaryData[timeoutAddress];
            autoDisconnectTimeout = binaryData[autoDisconnectAddress];
            // The port is combined from the bytes at offsets 4 and 5 by GlobalFunctions.MakeWord.
            localHostPort = GlobalFunctions.MakeWord(binaryData[portNumberAddress], binaryData[portNumberAddress + 0x01]);
        }

        #endregion

        #region Properties and Indexers

        public byte Timeout
        {
            get { return receiveTimeout; }
            set { receiveTimeout = value; }
        }

        public byte DisconnectTimeout
        {
            get { return autoDisconnectTimeout; }
            set { autoDisconnectTimeout = value; }
        }

        public ushort PortNumber
        {
            get { return localHostPort; }
            set { localHostPort = value; }
        }

        public byte NumberOfConnections
        {
            get { return numberOfConnections; }
            set { numberOfConnections = value; }
        }

        public bool SSLEnabled
        {
            get { return sslEnabled; }
            set { sslEnabled = value; }
        }

        public bool AccessControlEnabled
        {
            get { return accessControlEnabled; }
            set { accessControlEnabled = value; }
        }

        /// <summary>
        /// Returns the stored array itself, not a copy, so writes by the caller change this
        /// instance. Any index other than 0, 1 or 2 gives null.
        /// </summary>
        public byte[] GetIpAddress(int index)
        {
            byte[] ipAddress = new byte[ipAddressLength];
            switch (index)
            {
                case 0:
                    ipAddress = allowedIpAddress1;
                    break;
                case 1:
                    ipAddress = allowedIpAddress2;
                    break;
                case 2:
                    ipAddress = allowedIpAddress3;
                    break;
                default:
                    ipAddress = null;
                    break;
            }

            return ipAddress;
        }

        /// <summary>
        /// Stores the caller's array by reference and ignores other indices without error.
        /// GetBinaryData copies the array at its own length, and DeepClone needs at least four
        /// bytes in it.
        /// </summary>
        public void SetIpAddress(int index, byte[] data)
        {
            switch (index)
            {
                case 0:
                    allowedIpAddress1 = data;
                    break;
                case 1:
                    allowedIpAddress2 = data;
                    break;
                case 2:
                    allowedIpAddress3 = data;
                    break;
                default:
                    break;
            }
        }

        #endregion
    }
}
