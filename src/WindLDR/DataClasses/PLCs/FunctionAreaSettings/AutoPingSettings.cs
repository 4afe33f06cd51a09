/*
 * Holds the auto-ping configuration behind IAutoPingSettings: two device address strings, a retry
 * count and two intervals. All of them are read and written through plain properties with no range
 * checks. DeepClone builds a new instance and copies every field through the setters. Each field
 * is a value type or a string, so the clone and the original can then be changed independently.
 */
using System;
using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public class AutoPingSettings : IAutoPingSettings
    {
        /// <summary>
        /// Both addresses start as empty strings, not null, so string methods can be called on them
        /// before any assignment.
        /// </summary>
        private String onlineDeviceAddress = string.Empty;
        private String operationDeviceAddress = string.Empty;
        private int retry;
        /// <summary>
        /// Defaults are a ping interval of 100 and an auto-ping interval of 60000, with retry left
        /// at 0. This class does not state the units.
        /// </summary>
        private int pingInterval = 100;
        private int autoPingInterval = 60000;

        public AutoPingSettings()
        {

        }

        #region IAutoPingSettings Members
        public string OnlineDeviceAddress
        {
            get
            {
                return onlineDeviceAddress;
            }
            set
            {
                onlineDeviceAddress = value;
            }
        }

        public string OperationDeviceAddress
        {
            get
            {
                return operationDeviceAddress;
            }
            set
            {
                operationDeviceAddress = value;
            }
        }

        public int Retry
        {
            get
            {
                return retry;
            }
            set
            {
                retry = value;
            }
        }

        public int PingInterval
        {
            get
            {
                return pingInterval;
            }
            set
            {
                pingInterval = value;
            }
        }

        public int AutoPingInterval
        {
            get
            {
                return autoPingInterval;
            }
            set
            {
                autoPingInterval = value;
            }
        }
        #endregion

        #region IAutoPingSettings Members


        /// <summary>
        /// Every field goes through the public setters, so any logic later added to a setter also
        /// runs for the copy.
        /// </summary>
        public IAutoPingSettings DeepClone()
        {
            AutoPingSettings autoPingSettings = new AutoPingSettings();
            autoPingSettings.AutoPingInterval = this.autoPingInterval;
            autoPingSettings.PingInterval = this.pingInterval;
            autoPingSettings.Retry = this.retry;
            autoPingSettings.OnlineDeviceAddress = this.onlineDeviceAddress;
            autoPingSettings.OperationDeviceAddress = this.operationDeviceAddress;

            return autoPingSettings;
        }

        #endregion
    }
}
