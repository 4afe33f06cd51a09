/*
 * Sends device, project and status notices over an ICom Messenger to the peer whose ID is held in
 * WindCFGHandle. The constructor creates and activates the messenger and installs Msngr_ResolveMsg
 * to map message IDs to names. Each public send method builds one IComMessage, fills Data with a
 * serialized payload (a device, a StringCDC or an IComString) when the notice needs one, sets
 * MsgID and ToAppID, and calls SendMsg. WindCFGHandle should be set first, because every message
 * is addressed with it. Two senders skip empty input; none of them checks the handle or catches
 * errors from the messenger.
 */
using ICom;
using ICom.Core;
using TCE.ICore.Data;
using TCE.ICore.Interfaces;

namespace WindLDR.CommunicationManager.TCE
{
    /// <summary>
    /// Communicator with WindCFG using WCF
    /// </summary>
    public class WCFCommunicator
    {
        /// <summary>
        /// Can be replaced through IComMessenger. Every send method reads this field at call time,
        /// so a replacement takes effect for the next message.
        /// </summary>
        private Messenger messenger = null;
        /// <summary>
        /// Empty until WindCFGHandle is set. Used as ToAppID for each outgoing message.
        /// </summary>
        private string windCFGHandle = string.Empty;

        public WCFCommunicator()
        {
            messenger = new Messenger();
            messenger.Activate("LDR");
            messenger.ResolveMsg = new ICom.Defines.ResolveMsgDelegate(Msngr_ResolveMsg);
        }

        /// <summary>
        /// Names each ID the messenger asks about. For example, WM_REFRESH_CRW (WM_USER + 5020)
        /// yields "WM_REFRESH_CRW". Any ID that is not listed yields an empty string.
        /// </summary>
        private string Msngr_ResolveMsg(int MsgID)
        {
            string returnValue = string.Empty;

            switch (MsgID)
            {
                case WindLDRMessages.WM_CREATE_PROJECT:
                    returnValue = "WM_CREATE_PROJECT";
                    break;
                case WindLDRMessages.WM_UPDATE_DEVICE:
                    returnValue = "WM_UPDATE_DEVICE";
                    break;
                case WindLDRMessages.WM_SAVE_PROJECT:
                    returnValue = "WM_SAVE_PROJECT";
                    break;
                case WindLDRMessages.WM_CLOSE_PROJECT:
                    returnValue = "WM_CLOSE_PROJECT";
                    break;
                case WindLDRMessages.WM_ADD_DEVICE:
                    returnValue = "WM_ADD_DEVICE";
                    break;
                case WindLDRMessages.WM_REMOVE_DEVICE:
                    returnValue = "WM_REMOVE_DEVICE";
                    break;
                case WindLDRMessages.WM_OPEN_PROJECT:
                    returnValue = "WM_OPEN_PROJECT";
                    break;
                case WindLDRMessages.WM_GET_TAG_FILES:
                    returnValue = "WM_GET_TAG_FILES";
                    break;
                case WindLDRMessages.WM_GET_MODEL_TYPE:
                    returnValue = "WM_GET_MODEL_TYPE";
                    break;
                case WindLDRMessages.WM_LDR_PROGRAM_FILE_MODIFIED:
                    returnValue = "WM_LDR_PROGRAM_FILE_MODIFIED";
                    break;
                case WindLDRMessages.WM_SHOW_TCE:
                    returnValue = "WM_SHOW_TCE";
                    break;
                case WindLDRMessages.WM_UPDATE_PROGRAM_FILE:
                    returnValue = "WM_UPDATE_PROGRAM_FILE";
                    break;
                case WindLDRMessages.WM_REPLACE_DEVICE:
                    returnValue = "WM_REPLACE_DEVICE";
                    break;
                case WindLDRMessages.WM_APPLICATION_LAUNCH:
                    returnValue = "WM_APPLICATION_LAUNCH";
                    break;
                case WindLDRMessages.WM_COMPONENT_TYPE_CHANGED:
                    returnValue = "WM_COMPONENT_TYPE_CHANGED";
                    break;
                case WindLDRMessages.WM_REFRESH_CRW:
                    returnValue = "WM_REFRESH_CRW";
                    break;

                case WindLDRMessages.WM_AUTOSAVE_PROJECT:
                    returnValue = "WM_AUTOSAVE_PROJECT";
                    break;

                case WindLDRMessages.WM_SET_AUTOSAVE_BACKUP_PATH:
                    returnValue = "WM_SET_AUTOSAVE_BACKUP_PATH ";
                    break;

                default:
                    returnValue = string.Empty;
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// Add a new Device
        /// </summary>
        /// <param name="srcDevice">Data of the new device</param>
        public void AddDevice(IDevice_CrossREF srcDevice)
        {
            // Each property declared directly on IDevice is copied from the source by matching
            // name, skipping CrossRefList. If IDevice_CrossREF lacks one of those names, Find
            // returns null and the copy throws before anything is sent. Unlike the copy in
            // NV2Communicator, this one has no allocation check and no prefix rewrite before
            // sending.
            IDevice dstDevice = new global::TCE.ICore.Data.Device();

            var dstDeviceProperties = typeof(IDevice).GetProperties();
            var srcDeviceProperties = new System.Collections.Generic.List<System.Reflection.PropertyInfo>(typeof(IDevice_CrossREF).GetProperties());

            foreach (var dstInfo in dstDeviceProperties)
            {
                if (dstInfo.Name == "CrossRefList")
                    continue;

                System.Reflection.PropertyInfo sourceProperty = srcDeviceProperties.Find(item => item.Name == dstInfo.Name);
                dstInfo.SetValue(dstDevice, sourceProperty.GetValue(srcDevice, null), null);
            }

            IComMessage msg = new IComMessage();
            // The cast requires Device to implement IComSerialize. The copy goes out as
            // WM_ADD_DEVICE.
            msg.Data = ((IComSerialize)dstDevice).Serialize();
            msg.Tag = string.Empty;
            msg.MsgID = WindLDRMessages.WM_ADD_DEVICE;
            msg.ToAppID = windCFGHandle.ToString();
            messenger.SendMsg(msg);
        }

        /// <summary>
        /// Update an existing device
        /// </summary>
        /// <param name="device">Data of the Device</param>
        public void UpdateDevice(IDevice device)
        {
            IComMessage msg = new IComMessage();
            // The caller's device is serialized as it is, without copying. It must implement
            // IComSerialize, or the cast throws InvalidCastException.
            msg.Data = ((IComSerialize)device).Serialize();
            msg.Tag = string.Empty;
            msg.MsgID = WindLDRMessages.WM_UPDATE_DEVICE;
            msg.ToAppID = windCFGHandle.ToString();
            messenger.SendMsg(msg);
        }

        public Messenger IComMessenger
        {
            get
            {
                return messenger;
            }
            set
            {
                messenger = value;
            }
        }

        /// <summary>
        /// Refrsh Cross Reference Data List
        /// </summary>
        public void RefreshCRWData()
        {
            // This message carries only an ID and a target. Data and Tag keep whatever defaults
            // IComMessage gives them.
            IComMessage msg = new IComMessage();
            msg.MsgID = WindLDRMessages.WM_REFRESH_CRW;
            msg.ToAppID = windCFGHandle.ToString();
            messenger.SendMsg(msg);
        }

        public void SendSaveNotification(string projectFilePath)
        {
            // A null or empty path sends nothing.
            if (!string.IsNullOrEmpty(projectFilePath))
            {
                // The path travels as the Value of a StringCDC payload.
                DataClasses.CommunicationManager.StringCDC comData = new DataClasses.CommunicationManager.StringCDC();
                comData.Value = projectFilePath;

                IComMessage msg = new IComMessage();
                msg.MsgID = WindLDRMessages.WM_LDR_PROGRAM_FILE_MODIFIED;
                msg.ToAppID = windCFGHandle.ToString();
                msg.Tag = string.Empty;
                msg.Data = comData.Serialize();
                messenger.SendMsg(msg);
            }
        }

        /// <summary>
        /// refereshes the operand combo box
        /// </summary>
        /// <param name="tagFileName"></param>
        public void RefreshOperandCombo(string tagFileName)
        {
            // A null or empty tag file name sends nothing.
            if (!string.IsNullOrEmpty(tagFileName))
            {
                IComMessage msg = new IComMessage();
                IComString data = new IComString();
                // Key carries the tag file name. Value carries the text form of
                // IsEnableExtraDataRegister, read at the moment of sending.
                data.Key = tagFileName;
                data.Value = Globals.Functions.GlobalFunctions.IsEnableExtraDataRegister.ToString();

                msg.Data = data.Serialize();
                msg.Tag = string.Empty;
                msg.MsgID = WindLDRMessages.WM_REFRESH_OPERAND_COMBO;
                msg.ToAppID = windCFGHandle.ToString();
                messenger.SendMsg(msg);
            }
        }

        /// <summary>
        /// supplies windld's pipe name(PID)
        /// </summary>
        /// <param name="information"></param>
        public void SupplyHandleInformationToWCF(string information)
        {
            // This message is sent even when information is null or empty, unlike the save and
            // combo notices.
            IComMessage msg = new IComMessage();
            DataClasses.CommunicationManager.StringCDC data = new DataClasses.CommunicationManager.StringCDC();
            data.Value = information;
            msg.Data = data.Serialize();
            msg.Tag = string.Empty;
            msg.MsgID = WindLDRMessages.WM_APPLICATION_LAUNCH;
            msg.ToAppID = windCFGHandle.ToString();
            messenger.SendMsg(msg);
        }


        /// <summary>
        /// Notify To WindCFG to Monitoring or Simulation Status
        /// </summary>
        /// <param name="isON">true : ON, false : OFF</param>
        /// <param name="filePath">project path</param>
        public void NotifyMonitoringSimulationToWCF(bool isON, string filePath)
        {
            IComMessage msg = new IComMessage();
            DataClasses.CommunicationManager.StringCDC data = new DataClasses.CommunicationManager.StringCDC();
            data.Value = filePath;
            msg.Data = data.Serialize();
            msg.Tag = string.Empty;
            // One method covers both states. true sends WM_MONITORING_OR_SIMULATING_MODE_ON and
            // false sends WM_MONITORING_OR_SIMULATING_MODE_OFF, each with the project path as
            // payload.
            msg.MsgID = isON ? WindLDRMessages.WM_MONITORING_OR_SIMULATING_MODE_ON : WindLDRMessages.WM_MONITORING_OR_SIMULATING_MODE_OFF;
            msg.ToAppID = windCFGHandle.ToString();
            messenger.SendMsg(msg);
        }

        /// <summary>
        /// Property for handle of Wind Cfg
        /// </summary>
        public string WindCFGHandle
        {
            set
            {
                windCFGHandle = value;
            }
            get
            {
                return windCFGHandle;
            }
        }
    }
}
