/*
 * Sends device updates to a peer application over an ICom Messenger, and stores the peer handle,
 * temporary folder path and save file names that other code sets and reads. The constructor
 * creates and activates the messenger and installs Msngr_ResolveMsg as its resolver for message
 * IDs. AddDevice copies a cross-reference device into a plain Device by reflection and drops it if
 * it has no allocation or address. Otherwise it rewrites the allocation prefix, serializes the
 * device, sends it to the ID held in NV2Handle, and logs the send. NV2Handle should be set before
 * AddDevice runs, because its value becomes the message's target ID.
 */
using CommonClasses.DataClasses.ErrorLogHandler;
using ICom;
using ICom.Core;
using System.Collections.Generic;
using System.Reflection;
using TCE.ICore.Data;
using TCE.ICore.Interfaces;
using WindLDR.CommunicationManager.TCE;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace CommunicationManager.TCE
{
    /// <summary>
    /// Communicator with NV2 using WCF
    /// </summary>
    public class NV2Communicator
    {
        /// <summary>
        /// Created in the constructor. The FileExchangePath setter and AddDevice act on whichever
        /// instance is current, so a messenger assigned later through IComMessenger does not get an
        /// exchange path that was set earlier.
        /// </summary>
        private Messenger messenger = null;
        /// <summary>
        /// Target ID for the message AddDevice sends. It stays empty until NV2Handle is set.
        /// </summary>
        private string nv2Handle = string.Empty;
        private string tempFolderPath = string.Empty;

        public NV2Communicator()
        {
            messenger = new Messenger();
            messenger.Activate("LDR");
            // From here on, the messenger resolves message IDs through Msngr_ResolveMsg.
            messenger.ResolveMsg = new ICom.Defines.ResolveMsgDelegate(Msngr_ResolveMsg);
        }

        /// <summary>
        /// Turns a numeric message ID into its name for the messenger. For example,
        /// WM_UPDATE_DEVICE_WLR (WM_USER + 6001) yields "WM_UPDATE_DEVICE_WLR". IDs that are not
        /// listed, such as WM_ADD_DEVICE, yield an empty string.
        /// </summary>
        private string Msngr_ResolveMsg(int MsgID)
        {
            string returnValue = string.Empty;

            switch (MsgID)
            {
                case WindLDRMessages.WM_PARENT_HWND:
                    returnValue = "WM_PARENT_HWND";
                    break;
                case WindLDRMessages.WM_TEMP_FOLDER_PATH:
                    returnValue = "WM_TEMP_FOLDER_PATH";
                    break;

                case WindLDRMessages.WM_CREATE_PROJECT:
                    returnValue = "WM_CREATE_PROJECT";
                    break;
                case WindLDRMessages.WM_OPEN_PROJECT:
                    returnValue = "WM_OPEN_PROJECT";
                    break;
                case WindLDRMessages.WM_NV_SAVE_PROJECT:
                    returnValue = "WM_SAVE_PROJECT";
                    break;
                case WindLDRMessages.WM_COMPILE_PROJECT:
                    returnValue = "WM_COMPILE_PROJECT";
                    break;
                case WindLDRMessages.WM_COMPILE_PROJECT_STATUS:
                    returnValue = "WM_COMPILE_PROJECT_STATUS";
                    break;
                case WindLDRMessages.WM_CLOSE_PROJECT:
                    returnValue = "WM_CLOSE_PROJECT";
                    break;
                case WindLDRMessages.WM_CLOSE_PROJECT_STATUS:
                    returnValue = "WM_CLOSE_PROJECT_STATUS";
                    break;
                case WindLDRMessages.WM_EXIT_PROJECT_STATUS:
                    returnValue = "WM_EXIT_PROJECT_STATUS";
                    break;

                case WindLDRMessages.WM_UPDATE_DEVICE:
                    returnValue = "WM_UPDATE_DEVICE";
                    break;

                case WindLDRMessages.WM_SHOW_LDR:
                    returnValue = "WM_SHOW_LDR";
                    break;
                case WindLDRMessages.WM_UPDATE_DEVICE_WLR:
                    returnValue = "WM_UPDATE_DEVICE_WLR";
                    break;
                case WindLDRMessages.WM_MONITOR_FUNCTION:
                    returnValue = "WM_MONITOR_FUNCTION";
                    break;
                case WindLDRMessages.WM_MONITOR_FUNCTION_STATUS:
                    returnValue = "WM_MONITOR_FUNCTION_STATUS";
                    break;
                case WindLDRMessages.WM_CHANGED_TYPE:
                    returnValue = "WM_CHANGED_TYPE";
                    break;

                default:
                    returnValue = string.Empty;
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// Refreshes the LDR device
        /// </summary>
        /// <param name="srcDevice">Data of the new device</param>
        public void AddDevice(IDevice_CrossREF srcDevice)
        {
            // Each property declared directly on IDevice, except CrossRefList, is copied by name
            // from the source. IDevice_CrossREF must have a property with each of those names. If
            // one is missing, Find returns null, the GetValue call throws, and nothing is sent.
            IDevice dstDevice = new Device();

            var dstDeviceProperties = typeof(IDevice).GetProperties();
            var srcDeviceProperties = new List<PropertyInfo>(typeof(IDevice_CrossREF).GetProperties());

            foreach (var dstInfo in dstDeviceProperties)
            {
                // CrossRefList keeps the new Device's default value.
                if (dstInfo.Name == "CrossRefList")
                    continue;

                PropertyInfo sourceProperty = srcDeviceProperties.Find(item => item.Name == dstInfo.Name);
                dstInfo.SetValue(dstDevice, sourceProperty.GetValue(srcDevice, null), null);
            }

            // This check must run before AllocationNo is rewritten below. After the rewrite the
            // value starts with "#", so it is never empty and this check would always pass.
            if (IsTagIsUnallocated(dstDevice))
            {
                // if the tag used to update is unallocated, do not 
                // send the update to NV.
                return;
            }

            IComMessage msg = new IComMessage();
            dstDevice.Originator = "WLR";
            // The operand type is derived from the current allocation number. AllocationNo is then
            // replaced by "#" followed by whatever GetOperandTypePrefix returns for that type.
            EnumOperandTypes prefix = GlobalFunctions.GetOperandTypeFromPrefix(dstDevice.AllocationNo);
            dstDevice.AllocationNo = "#" + GlobalFunctions.GetOperandTypePrefix(prefix);
            // The cast requires Device to implement IComSerialize. The serialized copy becomes the
            // message payload.
            msg.Data = ((IComSerialize)dstDevice).Serialize();
            msg.Tag = string.Empty;
            msg.MsgID = WindLDRMessages.WM_UPDATE_DEVICE_WLR;
            msg.ToAppID = nv2Handle.ToString();
            this.messenger.SendMsg(msg);

            // The log entry is written only after SendMsg returns. If SendMsg throws, nothing is
            // logged.
            ErrorLogHandler.Instance.AddSentAppInterfaceLog("WindO/I-NV3",
                                                            "WM_UPDATE_DEVICE_WLR");
        }

        /// <summary>
        /// A device counts as unallocated when AllocationNo or DeviceAddress is exactly
        /// string.Empty. A null value does not equal string.Empty, so a null is not treated as
        /// unallocated here.
        /// </summary>
        private bool IsTagIsUnallocated(IDevice device)
        {
            if (device.AllocationNo == string.Empty || device.DeviceAddress == string.Empty)
            {
                return true;
            }
            return false;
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
        /// Returns or sets the handle of the NV2
        /// </summary>
        public string NV2Handle
        {
            get
            {
                return nv2Handle;
            }
            set
            {
                nv2Handle = value;
            }
        }

        /// <summary>
        /// Sets the communication exchange path
        /// </summary>
        public string FileExchangePath
        {
            set
            {
                // The path goes straight to the current messenger and is not kept in this class.
                // That is why there is no getter, and the path must be set again after
                // IComMessenger is replaced.
                messenger.FileXChangePath = value;
            }
        }

        /// <summary>
        /// Returns or sets the temporary folder path of NV3
        /// </summary>
        public string TemporaryFolderPath
        {
            get
            {
                return tempFolderPath;
            }
            set
            {
                tempFolderPath = value;
            }
        }

        /// <summary>
        /// These defaults apply until a caller sets ProjectFileName, CodeFileName or
        /// CommentFileName. This class only stores the three names.
        /// </summary>
        string projectFileName = "Control.pjw";
        /// <summary>
        /// Get or Set the Project Filename used in Save
        /// </summary>
        public string ProjectFileName
        {
            get
            {
                return projectFileName;
            }
            set
            {
                projectFileName = value;
            }
        }

        string codeFileName = "Control.cod";
        /// <summary>
        /// Get or Set the Code Filename used in Save
        /// </summary>
        public string CodeFileName
        {
            get
            {
                return codeFileName;
            }
            set
            {
                codeFileName = value;
            }
        }

        string commentFileName = "Control.cmt";
        /// <summary>
        /// Get or Set the Comment Filename used in Save
        /// </summary>
        public string CommentFileName
        {
            get
            {
                return commentFileName;
            }
            set
            {
                commentFileName = value;
            }
        }

    }
}
