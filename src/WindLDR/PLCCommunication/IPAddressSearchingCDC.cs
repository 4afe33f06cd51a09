/*
 * Holds one unit found by a network search: its IP address, MAC address, type name, port, subnet
 * mask and firmware version. Each setter stores a value only when it differs from the current one
 * and then raises PropertyChanged with the property's name, so assigning an unchanged value raises
 * nothing. The constructors and Clone write the fields directly and raise no events. Clone goes
 * through the copy constructor, so the copy starts with no event subscribers of its own.
 */
using System;
using System.ComponentModel;

namespace WindLDR.PLCCommunication
{
    #region Class IPAddressSearchingCDC
    /// <summary>
    /// Class IPAddressSearchingCDC
    /// </summary>
    public class IPAddressSearchingCDC : ICloneable
    {
        #region Members
        private string strIPAddress;
        private string strMACAddress;
        private string strTypeNumber;
        /// <summary>
        /// Port number kept as an int; 0 after the parameterless constructor.
        /// </summary>
        private int strTargetPortNumber;
        private string strSubnetMask;
        /// <summary>
        /// Firmware version kept as an int; SearchMICROIManager fills it from two response bytes
        /// and rejects units whose value is below 102.
        /// </summary>
        private int strVersion;
        #endregion Members

        #region Properties
        /// <summary>
        /// IP address
        /// </summary>
        public string IPAddress
        {
            get { return strIPAddress; }
            set
            {
                // The inequality test keeps a repeated assignment from raising PropertyChanged;
                // string != compares by value, so an equal but separate string also raises
                // nothing.
                if (value != strIPAddress)
                {
                    strIPAddress = value;
                    NotifyPropertyChanged("IPAddress");
                }
            }

        }
        /// <summary>
        /// MAC address
        /// </summary>
        public string MACAddress
        {
            get { return strMACAddress; }
            set
            {
                if (value != strMACAddress)
                {
                    strMACAddress = value;
                    NotifyPropertyChanged("MACAddress");
                }
            }
        }
        /// <summary>
        /// Type number
        /// </summary>
        public string TypeNumber
        {
            get { return strTypeNumber; }
            set
            {
                if (value != strTypeNumber)
                {
                    strTypeNumber = value;
                    NotifyPropertyChanged("TypeNumber");
                }
            }
        }
        /// <summary>
        /// Port number
        /// </summary>
        public int TargetPortNumber
        {
            get { return strTargetPortNumber; }
            set
            {
                if (value != strTargetPortNumber)
                {
                    strTargetPortNumber = value;
                    NotifyPropertyChanged("TargetPortNumber");
                }
            }
        }

        public string SubnetMask
        {
            get
            {
                return strSubnetMask;
            }
            set
            {
                if (value != strSubnetMask)
                {
                    strSubnetMask = value;
                    NotifyPropertyChanged("SubnetMask");
                }
            }
        }

        /// <summary>
        /// Firmware version number, used to restrict operation
        /// </summary>
        public int Version
        {
            get
            {
                return strVersion;
            }
            set
            {
                if (value != strVersion)
                {
                    strVersion = value;
                    NotifyPropertyChanged("Version");
                }
            }
        }
        #endregion Properties

        #region Private Methods
        /// <summary>
        /// Private Method : Notify Property Changed
        /// </summary>
        /// <param name="info">Property name</param>
        protected void NotifyPropertyChanged(String info)
        {
            // The event is raised only when at least one handler is attached; with none the call
            // does nothing.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion Private Methods
        #region Events
        /// <summary>
        /// PropertyChanged-Event
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion Events
        #region Methods
        /// <summary>
        /// Starts every string as empty rather than null and both numbers at 0.
        /// </summary>
        public IPAddressSearchingCDC()
        {
            strIPAddress = string.Empty;
            strMACAddress = string.Empty;
            strTypeNumber = string.Empty;
            strSubnetMask = string.Empty;
            strTargetPortNumber = 0;
            strVersion = 0;
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="iPAddressSearchingInfo">IPAddressSearchingInfo</param>
        public IPAddressSearchingCDC(IPAddressSearchingCDC iPAddressSearchingInfo)
        {
            // A null argument leaves every field at its default, so here the strings stay null,
            // unlike the parameterless constructor, which sets them to empty.
            if (iPAddressSearchingInfo != null)
            {
                // Reads through the getters but writes the fields, so the new object raises no
                // PropertyChanged while it is filled.
                this.strIPAddress = iPAddressSearchingInfo.IPAddress;
                this.strMACAddress = iPAddressSearchingInfo.MACAddress;
                this.strTypeNumber = iPAddressSearchingInfo.TypeNumber;
                this.strSubnetMask = iPAddressSearchingInfo.SubnetMask;
                this.strTargetPortNumber = iPAddressSearchingInfo.TargetPortNumber;
                this.strVersion = iPAddressSearchingInfo.Version;
            }
        }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Instance of IPAddressSearchingInfo (clone of this object)</returns>
        public virtual object Clone()
        {
            // Every field is an int or an immutable string, so nothing later changed on the copy
            // reaches this object or the other way round.
            return new IPAddressSearchingCDC(this);
        }
        #endregion Methods
    }

    #endregion Class IPAddressSearchingCDC
}
