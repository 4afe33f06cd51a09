/*
 * Represents one remote host entry: a host string, port, comment, Ethernet port number and an
 * auto-ping flag, all plain properties. CompareTo treats two entries as equal when host, port,
 * comment and Ethernet port match, ignoring the auto-ping flag. GetHostType classifies the host
 * string with static checks on RemoteHostList.
 */
using System;
using WindLDR.CommonInterfaces.RungManagement;
using System.Net;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public class RemoteHost : IRemoteHost
    {
        private String host;
        private ushort port;
        private String comment;
        private bool isAutoPingSelected;
        private ushort ethernetPortNumber;

        /// <summary>
        /// The auto-ping flag is not a parameter and starts false.
        /// </summary>
        public RemoteHost(string host, ushort port, string comment, ushort ethernet)
        {
            Host = host;
            Port = port;
            Comment = comment;
            EthernetPortNumber = ethernet;
        }

        #region IRemoteHost Members
        public string Host
        {
            get
            {
                return host;
            }
            set
            {
                host = value;
            }
        }

        public ushort Port
        {
            get
            {
                return port;
            }
            set
            {
                port = value;
            }
        }

        public string Comment
        {
            get
            {
                return comment;
            }
            set
            {
                comment = value;
            }
        }

        public bool IsAutoPingSelected
        {
            get
            {
                return isAutoPingSelected;
            }
            set
            {
                isAutoPingSelected = value;
            }
        }

        public ushort EthernetPortNumber
        {
            get
            {
                return ethernetPortNumber;
            }
            set
            {
                ethernetPortNumber = value;
            }
        }

        /// <summary>
        /// Strings are compared with ordinal equality. This instance's Host and Comment, and
        /// otherRemoteHost itself, must not be null, or the call throws.
        /// </summary>
        public bool CompareTo(IRemoteHost otherRemoteHost)
        {
            bool ret = true;

            if (!(this.Host.Equals(otherRemoteHost.Host) && this.Port.Equals(otherRemoteHost.Port) && this.Comment.Equals(otherRemoteHost.Comment) && this.EthernetPortNumber.Equals(otherRemoteHost.EthernetPortNumber)))
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Checks run in order: IP address, then data register, then host name. An IP address must
        /// pass both IPAddress.TryParse and RemoteHostList.IsIPAddressString; TryParse alone also
        /// accepts short forms such as a bare number. Anything neither check accepts is treated as
        /// a host name.
        /// </summary>
        public RemoteHostType GetHostType()
        {
            RemoteHostType ret;
            IPAddress ipAdd;

            if (IPAddress.TryParse(this.Host, out ipAdd) && RemoteHostList.IsIPAddressString(this.Host))
            {
                ret = RemoteHostType.IPAddress;
            }
            else if (RemoteHostList.IsValidDataRegisterForRemoteHost(this.Host))
            {
                ret = RemoteHostType.DeviceAddress;
            }
            else
            {
                ret = RemoteHostType.HostName;
            }

            return ret;
        }
        #endregion
    }
}
