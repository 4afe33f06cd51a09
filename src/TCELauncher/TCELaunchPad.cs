namespace TCELauncher
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;
    using DevComponents.AdvTree;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Rendering;
    using global::Common;
    using global::Common.Multilang;
    using ICom;
    using ICom.Core;
    using ICom.Defines;
    using TCE;
    using TCE.Controls;
    using TCE.ICore.Data;
    using TCE.ICore.EvtArgs;
    using TCE.ICore.Interfaces;

    public class TCELaunchPad : Office2007Form
    {
        private const int SW_HIDE = 0;
        private const int SW_SHOWNORMAL = 1;
        private const int SW_SHOWMINIMIZED = 2;
        private const int SW_SHOWMAXIMIZED = 3;
        private const int SW_SHOWNOACTIVATE = 4;
        private const int SW_RESTORE = 9;

        /// <summary>
        /// Flag to decide if the app is shut down
        /// </summary>
        private bool isShutDown;

        /// <summary>
        /// ShutDownCounter.
        /// Used to decide when to close down.
        /// If ihe ICom does not connected with no anything else and reaches 100,
        /// the TCE will shutdown.
        /// </summary>
        private int ShutDownCounter;

        /// <summary>
        /// ICom.Messenger for communication between NV and TCE.
        /// </summary>
        private Messenger msngr;

        /// <summary>
        /// The application updater.
        /// </summary>
        private System.Windows.Forms.Timer AppUpdater;

        /// <summary>
        /// The window updater.
        /// </summary>
        private System.Windows.Forms.Timer WindowUpdater;

        /// <summary>
        /// The nv proc ID.
        /// </summary>
        private uint NVProcID;
        private Mutex tceMutex;
        private bool isTopMost;
        private bool isHWNDSet;

        private System.ComponentModel.IContainer components;
        private TCE.Controls.TCEContainer TCECont;

        /// <summary>
        /// Initializes a new instance of the TCELaunchPad class.
        /// </summary>
        public TCELaunchPad()
        {
            TCEMutex = new Mutex(false, "TCE");
            TCEMutex.WaitOne();
        }

        /// <summary>
        /// Initializes a new instance of the TCELaunchPad class.
        /// </summary>
        /// <param name="hwndFilePath"> The HWND file path to use. </param>
        public TCELaunchPad(string hwndFilePath)
        {
            // The mutex name is built from the argument's file name without extension, so two
            // launch pads given the same hwnd file start one at a time. WaitOne blocks until the
            // other instance releases it at the end of its Load handler.
            TCEMutex = new Mutex(false, "TCE" + Path.GetFileNameWithoutExtension(hwndFilePath));
            TCEMutex.WaitOne();

            this.HwndFilePath = hwndFilePath;

            this.InitializeComponent();
            DevComponents.DotNetBar.RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(this, eOffice2007ColorScheme.Black);

            TCEManager.Instance.DeviceChanged += this.Instance_DeviceUpdated;
            TCEManager.Instance.ReplaceDevice += this.Instance_DeviceReplace;
            TCEManager.Instance.RefreshCRWMessage += this.Instance_RefreshCRWMessage;
            TCEManager.Instance.TCEAlwaysOnTop += this.TCEOnTop;

            this.FormClosing += this.TCELaunchPad_FormClosing;
            TCEManager.Instance.ABTagFileUpdated += this.Instance_ABTagFileUpdated;
            TCEManager.Instance.ABTagRenamed += this.Instance_ABTagFileRenamed;
            TCEManager.Instance.ABTagDeleteConfirmation += this.Instance_ABTagDeleteConfirmation;
            // English until the starter sends its language.
            TCEManager.Instance.SetLanguage("English");
            this.Text = ResourceManager.Instance.GetString("TAG_COMMENT_EDITOR_0");
        }

        /// <summary>
        /// TCE Mutex
        /// </summary>
        /// <value> The TCE mutex. </value>
        private Mutex TCEMutex { get => this.tceMutex; set => this.tceMutex = value; }

        /// <summary>
        /// Gets or sets a value indicating whether this IsTopMost
        /// </summary>
        /// <value> True if this is top most, false if not. </value>
        private bool IsTopMost { get => this.isTopMost; set => this.isTopMost = value; }

        /// <summary>
        /// Gets or sets the ActiveMessenger.
        /// </summary>
        private ICom.Messenger ActiveMessenger
        {
            get { return this.msngr; }

            set { this.msngr = value; }
        }

        /// <summary>
        /// Gets or sets the HWND file path.
        /// </summary>
        private string HwndFilePath { get; set; } = string.Empty;

        /// <summary>
        /// Declrartion for using the unmanaged function SetForegroundWindow.
        /// To bring a window to the top.
        /// </summary>
        /// <param name="hWnd"> Window hWnd. </param>
        /// <returns> True on success. </returns>
        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Declaration for using the unmanaged function ShowWindowAsync.
        /// To show a window.
        /// </summary>
        /// <param name="hWnd"> Window hWnd. </param>
        /// <param name="nCmdShow"> Show commands. </param>
        /// <returns> True on success. </returns>
        [DllImport("user32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// Declaration for using the unmanaged function IsIconic.
        /// Checks whether a window is iconic (not shown).
        /// </summary>
        /// <param name="hWnd"> Window hWnd. </param>
        /// <returns> Returns true if window is iconic. </returns>
        [DllImport("user32.dll")]
        private static extern bool IsIconic(IntPtr hWnd);

        /// <summary>
        /// Declaration for using the unmanaged function GetForegroundWindow.
        /// </summary>
        /// <returns> Returns active window handle. </returns>
        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);

        /// <summary>
        /// Msngrs the error.
        /// </summary>
        /// <param name="ex"> The ex. </param>
        private void Msngr_Error(Exception ex)
        {
            MessageBox.Show(
                ex.Message,
                ResourceManager.Instance.GetString("TAG_COMMENT_EDITOR_0"),
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
        }

        /// <summary>
        /// Resolves the msg by delegate function.
        /// </summary>
        /// <param name="MsgID"> The msg ID. </param>
        /// <returns> </returns>
        private string Msngr_ResolveMsg(int MsgID)
        {
            string msg = string.Empty;
            // This maps IDs to names for the messenger's diagnostics. IDs not listed, including
            // WM_SHOW_TCE, give an empty string.
            switch (MsgID)
            {
                case MessageIDs.WM_UPDATE_DEVICE:
                    msg = "WM_UPDATE_DEVICE";
                    break;
                case MessageIDs.WM_SET_PATH:
                    msg = "WM_SET_PATH";
                    break;
                case MessageIDs.WM_SET_WORKING_PATH:
                    msg = "WM_SET_WORKING_PATH";
                    break;
                case MessageIDs.WM_SAVE_PROJECT:
                    msg = "WM_SAVE_PROJECT";
                    break;
                case MessageIDs.WM_CLOSE_PROJECT:
                    msg = "WM_CLOSE_PROJECT";
                    break;
                case MessageIDs.WM_ADD_FILE:
                    msg = "WM_ADD_FILE";
                    break;
                case MessageIDs.WM_REMOVE_FILE:
                    msg = "WM_REMOVE_FILE";
                    break;
                case MessageIDs.WM_PARENT_HWND:
                    msg = "WM_PARENT_HWND";
                    break;
                case MessageIDs.WM_ADD_DEVICE:
                    msg = "WM_ADD_DEVICE";
                    break;
                case MessageIDs.WM_REMOVE_DEVICE:
                    msg = "WM_REMOVE_DEVICE";
                    break;
                case MessageIDs.WM_OPEN_PROJECT:
                    msg = "WM_OPEN_PROJECT";
                    break;
                case MessageIDs.WM_SHUTDOWN:
                    msg = "WM_SHUTDOWN";
                    break;
                case MessageIDs.WM_CAPTION:
                    msg = "WM_CAPTION";
                    break;
                case MessageIDs.WM_TCE_STATE:
                    msg = "WM_TCE_STATE";
                    break;
                case MessageIDs.WM_ASSOCIATE_TAG_FILE:
                    msg = "WM_ASSOCIATE_TAG_FILE";
                    break;
                case MessageIDs.WM_DISASSOCIATE_TAG_FILE:
                    msg = "WM_DISASSOCIATE_TAG_FILE";
                    break;
                case MessageIDs.WM_SET_LANGUAGE:
                    msg = "WM_SET_LANGUAGE";
                    break;
                case MessageIDs.WM_REPLACE_DEVICE:
                    msg = "WM_REPLACE_DEVICE";
                    break;
                case MessageIDs.WM_SHOW_DEVICE_TYPE:
                    msg = "WM_SHOW_DEVICE_TYPE";
                    break;
                case MessageIDs.WM_REFRESH_OPERAND_COMBO:
                    msg = "WM_REFRESH_OPERAND_COMBO";
                    break;
                case MessageIDs.WM_TCE_HIDE_COLUMN:
                    msg = "WM_TCE_HIDE_COLUMN";
                    break;
                case MessageIDs.WM_TCE_ADDRESS_READONLY:
                    msg = "WM_TCE_ADDRESS_READONLY";
                    break;
                case MessageIDs.WM_TCE_SHOW_ON_TOP:
                    msg = "WM_TCE_SHOW_ON_TOP";
                    break;
                case MessageIDs.WM_REFRESH_CRW:
                    msg = "WM_REFRESH_CRW";
                    break;
                case MessageIDs.WM_NV_MINIMIZED_OR_MAXIMIZED:
                    msg = "WM_NV_MINIMIZED_OR_MAXIMIZED";
                    break;
                case MessageIDs.WM_IMPORT_FILE:
                    msg = "WM_IMPORT_FILE";
                    break;
                case MessageIDs.WM_SAVE_ABTAG_INFO:
                    msg = "WM_SAVE_ABTAG_INFO";
                    break;
                case MessageIDs.WM_ABTAG_FILE_UPDATED:
                    msg = "WM_ABTAG_FILE_UPDATED";
                    break;
                case MessageIDs.WM_ABTAG_RENAMED:
                    msg = "WM_ABTAG_RENAMED";
                    break;
                case MessageIDs.WM_SAVE_ABTAGPROJECT:
                    msg = "WM_SAVE_ABTAGPROJECT";
                    break;
                case MessageIDs.WM_CLEAR_ABTAG_FILE:
                    msg = "WM_CLEAR_ABTAG_FILE";
                    break;
                case MessageIDs.WM_SAVEAS_ABTAGPROJECT:
                    msg = "WM_SAVEAS_ABTAGPROJECT";
                    break;
                case MessageIDs.WM_ABTAG_DELETE_CONFIRMATION:
                    msg = "WM_ABTAG_DELETE_CONFIRMATION";
                    break;
                default:
                    msg = string.Empty;
                    break;
            }

            return msg;
        }

        /// <summary>
        /// Registers the I com.
        /// </summary>
        private void RegisterICom()
        {
            try
            {
                this.ActiveMessenger = new Messenger();
                this.ActiveMessenger.Activate("TCE");
                this.ActiveMessenger.ResolveMsg = new ResolveMsgDelegate(this.Msngr_ResolveMsg);
                this.ActiveMessenger.MsgrError = new IComErrorHandlerDelegate(this.Msngr_Error);

                if (!string.IsNullOrEmpty(this.HwndFilePath))
                {
                    // This runs only after Activate, so the file gets the handle of the live
                    // messenger window. The parent reads it from there to reach this process.
                    this.WriteHwndFile(this.ActiveMessenger.Hwnd.ToString());
                }
            }
            catch (Exception more)
            {
                MessageBox.Show(more.Message, ResourceManager.Instance.GetString("TAG_COMMENT_EDITOR_0"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // These subscriptions sit outside the try, so they run even when the messenger setup
            // above has failed and shown its message box.
            this.ActiveMessenger.SubscribeMsg(MessageIDs.WM_ADD_FILE, this.OnAddFile, typeof(ProgramFile));
            this.ActiveMessenger.SubscribeMsg(MessageIDs.WM_REMOVE_FILE, this.OnRemoveFile, typeof(IComData));
            this.ActiveMessenger.SubscribeMsg(MessageIDs.WM_CLOSE_PROJECT, this.OnCloseFile, typeof(IComData));
            this.ActiveMessenger.SubscribeMsg(MessageIDs.WM_SET_PATH, this.OnSetPath, typeof(IComString));
            this.ActiveMessenger.SubscribeMsg(MessageIDs.WM_SET_WORKING_PATH, this.OnSetWorkingPath, typeof(IComString));
            this.ActiveMessenger.SubscribeMsg(MessageIDs.WM_SAVE_PROJECT, this.OnSave, typeof(IComData));
            // The raw ID 6028 is routed to the same save handler as WM_SAVE_PROJECT.
            this.ActiveMessenger.SubscribeMsg(6028, this.OnSave, typeof(IComData));
            this.ActiveMessenger.SubscribeMsg(MessageIDs.WM_PARENT_HWND, this.OnParentHwnd, typeof(IComString));
            this.ActiveMessenger.SubscribeMsg(MessageIDs.WM_ADD_DEVICE, this.OnAddDevice, typeof(IComData));
            this.ActiveMessenger.SubscribeMsg(MessageIDs.WM_REMOVE_DEVICE, this.OnRemoveDevice, typeof(IComData));
            this.ActiveMessenger.SubscribeMsg(MessageIDs.WM_SHUTDOWN, this.OnShutDown, typeof(IComData));
            this.ActiveMessenger.SubscribeMsg(MessageIDs.WM_CAPTION, this.OnSetCaption, typeof(IComString));
            this.ActiveMessenger.SubscribeMsg(MessageIDs.WM_TCE_STATE, this.OnTCEState, typeof(IComString));
            this.ActiveMessenger.SubscribeMsg(MessageIDs.WM_ASSOCIATE_TAG_FILE, this.OnAssociatetagFile, typeof(IComData));
            this.ActiveMessenger.SubscribeMsg(MessageIDs.WM_DISASSOCIATE_TAG_FILE, this.OnDisAssociatetagFile, typeof(IComData));
            this.ActiveMessenger.SubscribeMsg(MessageIDs.WM_SET_LANGUAGE, this.OnSetLanguage, typeof(IComString));
            this.ActiveMessenger.SubscribeMsg(MessageIDs.WM_REFRESH_CRW, this.OnRefreshCRWData, typeof(IComString));
            this.ActiveMessenger.SubscribeMsg(MessageIDs.WM_SHOW_TCE, this.OnShowTCE, typeof(IComString));
            this.ActiveMessenger.SubscribeMsg(MessageIDs.WM_SHOW_DEVICE_TYPE, this.OnShowDeviceTypeInTCE, typeof(Device));
            this.ActiveMessenger.SubscribeMsg(MessageIDs.WM_UPDATE_DEVICE, this.OnUpdateDevice, typeof(Device));
            this.ActiveMessenger.SubscribeMsg(MessageIDs.WM_TCE_SHOW_ON_TOP, this.OnTCEShowOnTop, typeof(IComString));
            this.ActiveMessenger.SubscribeMsg(MessageIDs.WM_REFRESH_OPERAND_COMBO, this.OnRefreshOperandCombo, typeof(IComString));
            this.ActiveMessenger.SubscribeMsg(MessageIDs.WM_TCE_HIDE_COLUMN, this.OnHideColumn, typeof(IComString));
            this.ActiveMessenger.SubscribeMsg(MessageIDs.WM_TCE_ADDRESS_READONLY, this.OnReadOnlyDeviceAddress, typeof(IComString));
            this.ActiveMessenger.SubscribeMsg(MessageIDs.WM_NV_MINIMIZED_OR_MAXIMIZED, this.OnNVMinimizeOrMaximized, typeof(IComString));
            this.ActiveMessenger.SubscribeMsg(MessageIDs.WM_IMPORT_FILE, this.OnImportFile, typeof(ProgramFile));
            this.ActiveMessenger.SubscribeMsg(MessageIDs.WM_SAVE_ABTAGPROJECT, this.OnSaveABTagProject, typeof(IComString));
            this.ActiveMessenger.SubscribeMsg(MessageIDs.WM_SAVE_ABTAG_INFO, this.OnCloseFileForAbTag, typeof(IComString));
            this.ActiveMessenger.SubscribeMsg(MessageIDs.WM_CLEAR_ABTAG_FILE, this.OnClearABtagFile, typeof(IComString));
            this.ActiveMessenger.SubscribeMsg(MessageIDs.WM_SAVEAS_ABTAGPROJECT, this.OnSaveAsABTagProject, typeof(IComString));
            this.ActiveMessenger.SubscribeMsg(MessageIDs.WM_ABTAG_DELETE_CONFIRMATION, this.OnABTagDeleteConfirmation, typeof(IComString));
        }

        /// <summary>
        /// Called when [hide column].
        /// Message has no functionality now
        /// </summary>
        /// <param name="Data"></param>
        /// <param name="Tag"></param>
        /// <returns></returns>
        public bool OnHideColumn(ref IComSerialize Data, ref IComSerialize Tag)
        {
            try
            {
                // The cast is the only work here, so the handler returns false only for a wrong
                // message type.
                IComString data = (IComString)Data;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Called when [read only device address].
        /// </summary>
        /// <param name="Data"> The data. </param>
        /// <param name="Tag"> The tag. </param>
        /// <returns> </returns>
        public bool OnReadOnlyDeviceAddress(ref IComSerialize Data, ref IComSerialize Tag)
        {
            try
            {
                IComString data = (IComString)Data;
                // The flag is set to true whatever the message contains. The cast only fails on a
                // wrong message type.
                TCEManager.Instance.IsDeviceAddreesEditable = true;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Called when [nv minimize or maximized].
        /// </summary>
        /// <param name="Data"> The data. </param>
        /// <param name="Tag"> The tag. </param>
        /// <returns> </returns>
        public bool OnNVMinimizeOrMaximized(ref IComSerialize Data, ref IComSerialize Tag)
        {
            try
            {
                IComString data = (IComString)Data;
                // bool.Parse accepts "True" or "False" in any case. Other text throws, is logged,
                // and returns false to the sender.
                bool minimized = bool.Parse(data.Value);
                if (minimized)
                {
                    this.WindowState = FormWindowState.Minimized;
                }
                else
                {
                    this.WindowState = FormWindowState.Normal;
                }

                return true;
            }
            catch (Exception ex)
            {
                Logger.Default.Log(WCFLogLevel.ERR, ex.Message);
                return false;
            }
        }

        public bool OnRefreshCRWData(ref IComSerialize Data, ref IComSerialize Tag)
        {
            TCEManager.Instance.RefreshCRWData();
            return true;
        }

        public bool OnSaveABTagProject(ref IComSerialize Data, ref IComSerialize Tag)
        {
            TCEManager.Instance.SaveABTagProject();
            return true;
        }

        public bool OnSaveAsABTagProject(ref IComSerialize Data, ref IComSerialize Tag)
        {
            var data = (IComString)Data;
            TCEManager.Instance.SaveAsABTagProject(data.Value);
            return true;
        }

        public bool OnABTagDeleteConfirmation(ref IComSerialize Data, ref IComSerialize Tag)
        {
            var data = (IComString)Data;
            bool OK = Convert.ToBoolean(data.Value);
            // The parent's answer to WM_ABTAG_DELETE_CONFIRMATION is passed in as text.
            // Convert.ToBoolean accepts "True" or "False" in any case and throws on anything else.
            TCEManager.Instance.TCEMain.DeleteABTagNode(OK);
            return true;
        }

        /// <summary>
        /// Called when [show TCE].
        /// </summary>
        /// <param name="Data"> The data. </param>
        /// <param name="Tag"> The tag. </param>
        /// <returns> </returns>
        public bool OnShowTCE(ref IComSerialize Data, ref IComSerialize Tag)
        {
            this.TCECont.UpdateView();
            this.BringToFront();
            this.ShowTCEWindow();
            // TopMost is set and then cleared again unless always-on-top is chosen. This raises
            // the window above others once without keeping it pinned.
            this.TopMost = true;
            if (!this.IsTopMost)
            {
                this.TopMost = false;
            }

            this.Activate();
            // Any tree selection is dropped when the window is shown. The three commands that act
            // on a selected node are disabled along with it.
            if (TCEManager.Instance.TCEMain.TCETreeView.SelectedNode != null)
            {
                TCEManager.Instance.TCEMain.TCETreeView.SelectedNode = null;
                TCEManager.Instance.TCEMain.mnuDelete.Enabled = false;
                TCEManager.Instance.TCEMain.btnEditABTag.Enabled = false;
                TCEManager.Instance.TCEMain.Delete.Enabled = false;
            }

            this.Show();
            return true;
        }

        public bool OnShowDeviceTypeInTCE(ref IComSerialize Data, ref IComSerialize Tag)
        {
            this.TCECont.UpdateView();
            this.BringToFront();
            this.ShowTCEWindow();
            // This uses the same raise sequence as OnShowTCE, then sets the header from the device
            // in the message. The selection is not cleared here.
            this.TopMost = true;
            if (!this.IsTopMost)
            {
                this.TopMost = false;
            }

            this.Activate();
            Device data = (Device)Data;
            TCEManager.Instance.UpdateTCEHeader(data);
            this.Show();
            return true;
        }

        /// <summary>
        /// Associatetag files the specified data.
        /// </summary>
        /// <param name="Data"> The data. </param>
        /// <param name="Tag"> The tag. </param>
        /// <returns> </returns>
        public bool OnAssociatetagFile(ref IComSerialize Data, ref IComSerialize Tag)
        {
            IComData data = (IComData)Data;
            // The data must carry "ProgramFile" and "TagFile" keys. Here "TagFile" must be a
            // TagFile object, while the disassociate message carries it as a string.
            string prgFile = data.AssociatedData["ProgramFile"].ToString();
            TagFile tagFile = (TagFile)data.AssociatedData["TagFile"];
            TCEManager.Instance.LinkTagFile(prgFile, tagFile);
            return true;
        }

        /// <summary>
        /// Disassociatetag files the specified data.
        /// </summary>
        /// <param name="Data"> The data. </param>
        /// <param name="Tag"> The tag. </param>
        /// <returns> </returns>
        public bool OnDisAssociatetagFile(ref IComSerialize Data, ref IComSerialize Tag)
        {
            IComData data = (IComData)Data;
            string prgFile = data.AssociatedData["ProgramFile"].ToString();
            string tagFile = data.AssociatedData["TagFile"].ToString();
            TCEManager.Instance.DeLinkTagFile(prgFile, tagFile);
            return true;
        }

        /// <summary>
        /// Called when [set language].
        /// </summary>
        /// <param name="Data"> The data. </param>
        /// <param name="Tag"> The tag. </param>
        /// <returns> </returns>
        public bool OnSetLanguage(ref IComSerialize Data, ref IComSerialize Tag)
        {
            // The window is hidden before the language change, and the caption is reread even when
            // the key is not "Language".
            this.Hide();
            IComString data = (IComString)Data;
            if (data.Key == "Language")
            {
                string lang = data.Value;
                TCEManager.Instance.SetLanguage(lang);
            }

            this.Text = ResourceManager.Instance.GetString("TAG_COMMENT_EDITOR_0");
            return true;
        }

        /// <summary>
        /// Called when [parent hwnd].
        /// </summary>
        /// <param name="Data"> The data. </param>
        /// <param name="Tag"> The tag. </param>
        /// <returns> </returns>
        public bool OnParentHwnd(ref IComSerialize Data, ref IComSerialize Tag)
        {
            // The flag is set before the key is checked. Any WM_PARENT_HWND stops the start-up
            // countdown. If the key is not "Parent", ParentHwnd stays unset and the next parent
            // check finds process ID 0 and exits.
            this.isHWNDSet = true;
            this.Hide();
            IComString data = (IComString)Data;
            if (data.Key == "Parent")
            {
                // The handle comes as a decimal string, for example "132456", which becomes IntPtr
                // 132456. Its owning process ID is cached for the foreground checks in
                // UpdateWindowPropery.
                int iParentHwnd = int.Parse(data.Value, System.Globalization.NumberStyles.Integer);
                TCEManager.Instance.ParentHwnd = new IntPtr(iParentHwnd);
                this.NVProcID = this.GetWindowProcessIDByHwnd(TCEManager.Instance.ParentHwnd);
            }

            return true;
        }

        /// <summary>
        /// Called when [add device].
        /// </summary>
        /// <param name="Data"> The data. </param>
        /// <param name="Tag"> The tag. </param>
        /// <returns> </returns>
        public bool OnAddDevice(ref IComSerialize Data, ref IComSerialize Tag)
        {
            TCEManager.Instance.AddDevice(Data);
            return true;
        }

        /// <summary>
        /// Called when [remove device].
        /// </summary>
        /// <param name="Data"> The data. </param>
        /// <param name="Tag"> The tag. </param>
        /// <returns> </returns>
        public bool OnRemoveDevice(ref IComSerialize Data, ref IComSerialize Tag)
        {
            TCEManager.Instance.RemoveDevice(Data, Tag);
            return true;
        }

        /// <summary>
        /// Called when [add file].
        /// </summary>
        /// <param name="Data"> The data. </param>
        /// <param name="Tag"> The tag. </param>
        /// <returns> </returns>
        public bool OnAddFile(ref IComSerialize Data, ref IComSerialize Tag)
        {
            TCEManager.Instance.AddProgramFile(Data);
            return true;
        }

        /// <summary>
        /// Called when [import File].
        /// </summary>
        /// <param name="Data"> The data. </param>
        /// <param name="Tag"> The tag. </param>
        /// <returns> </returns>
        public bool OnImportFile(ref IComSerialize Data, ref IComSerialize Tag)
        {
            TCEManager.Instance.ImportProgramFile(Data, false);
            return true;
        }

        /// <summary>
        /// Called when [update device].
        /// </summary>
        /// <param name="Data"> The data. </param>
        /// <param name="Tag"> The tag. </param>
        /// <returns> </returns>
        public bool OnUpdateDevice(ref IComSerialize Data, ref IComSerialize Tag)
        {
            bool returnValue = false;
            try
            {
                // Keys of "D" devices arrive with a five-character first segment and get a "0"
                // after the "D". For example, "D1234.5" becomes "D01234.5". Instance_DeviceUpdated
                // removes it again before a key is sent back. Change both places together.
                if (((Device)Data).Key.StartsWith("D"))
                {
                    // Only the part before the first dot is measured. Keys whose first segment is
                    // any other length pass through unchanged.
                    if (((Device)Data).Key.Split(new char[] { '.' }).GetValue(0).ToString().Length == 5)
                    {
                        ((Device)Data).Key = ((Device)Data).Key.Insert(1, "0");
                    }
                }

                TCEManager.Instance.UpdateDevice(Data);
                returnValue = true;
            }
            catch
            {
                return false;
            }

            return returnValue;
        }

        /// <summary>
        /// Called when [remove file].
        /// </summary>
        /// <param name="Data"> The data. </param>
        /// <param name="Tag"> The tag. </param>
        /// <returns> </returns>
        public bool OnRemoveFile(ref IComSerialize Data, ref IComSerialize Tag)
        {
            TCEManager.Instance.RemoveProgramFile(Data);
            return true;
        }

        /// <summary>
        /// Called when [TCE Show on top].
        /// </summary>
        /// <param name="Data"> The data. </param>
        /// <param name="Tag"> The tag. </param>
        /// <returns> </returns>
        public bool OnTCEShowOnTop(ref IComSerialize Data, ref IComSerialize Tag)
        {
            try
            {
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Called when [Operand Refresh].
        /// </summary>
        /// <param name="Data"> The data. </param>
        /// <param name="Tag"> The tag. </param>
        /// <returns> </returns>
        public bool OnRefreshOperandCombo(ref IComSerialize Data, ref IComSerialize Tag)
        {
            try
            {
                IComString data = (IComString)Data;
                TCEManager.Instance.RefreshOperandCombo(Convert.ToBoolean(data.Value), data.Key);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Called when [set caption].
        /// </summary>
        /// <param name="Data"> The data. </param>
        /// <param name="Tag"> The tag. </param>
        /// <returns> </returns>
        public bool OnSetCaption(ref IComSerialize Data, ref IComSerialize Tag)
        {
            IComString data = (IComString)Data;
            // Only the "Caption" key is acted on. Other keys are acknowledged with true and
            // ignored.
            if (data.Key == "Caption")
            {
                string caption = data.Value;
                TCEManager.Instance.ChangeHeaderPrgFileCaption(caption);
            }

            return true;
        }

        /// <summary>
        /// Called when [TCE state].
        /// </summary>
        /// <param name="Data"> The data. </param>
        /// <param name="Tag"> The tag. </param>
        /// <returns> </returns>
        public bool OnTCEState(ref IComSerialize Data, ref IComSerialize Tag)
        {
            IComString data = (IComString)Data;
            if (data.Key == "TCEState")
            {
                string TCEState = data.Value;
                // The value is parsed and then discarded, so this handler only rejects text that
                // is not a boolean. That throws out of the handler.
                bool.Parse(TCEState);
            }

            return true;
        }

        /// <summary>
        /// Called when [close file].
        /// </summary>
        /// <param name="Data"> The data. </param>
        /// <param name="Tag"> The tag. </param>
        /// <returns> </returns>
        public bool OnCloseFile(ref IComSerialize Data, ref IComSerialize Tag)
        {
            TCEManager.Instance.Close();
            return true;
        }

        public bool OnCloseFileForAbTag(ref IComSerialize Data, ref IComSerialize Tag)
        {
            TCEManager.Instance.CloseABTag();
            return true;
        }

        public bool OnClearABtagFile(ref IComSerialize Data, ref IComSerialize Tag)
        {
            var data = (IComString)Data;
            TCEManager.Instance.OnClearABtagFile(data.Value);
            return true;
        }

        /// <summary>
        /// Called when [set path].
        /// </summary>
        /// <param name="Data"> The data. </param>
        /// <param name="Tag"> The tag. </param>
        /// <returns> </returns>
        public bool OnSetPath(ref IComSerialize Data, ref IComSerialize Tag)
        {
            IComString data = (IComString)Data;
            // Only the "ConfigPath" key is applied. Any other key still returns true.
            if (data.Key == "ConfigPath")
            {
                string path = data.Value;
                TCEManager.Instance.SetConfigPath(path);
            }

            return true;
        }

        /// <summary>
        /// Called when [save].
        /// </summary>
        /// <param name="Data"> The data. </param>
        /// <param name="Tag"> The tag. </param>
        /// <returns> </returns>
        public bool OnSave(ref IComSerialize Data, ref IComSerialize Tag)
        {
            // This is the only handler that returns the real outcome, here the result of the save.
            return TCEManager.Instance.Save();
        }

        /// <summary>
        /// Called when [set working path].
        /// </summary>
        /// <param name="Data"> The data. </param>
        /// <param name="Tag"> The tag. </param>
        /// <returns> </returns>
        public bool OnSetWorkingPath(ref IComSerialize Data, ref IComSerialize Tag)
        {
            IComString data = (IComString)Data;
            // Only the "WorkingPath" key is applied. Any other key still returns true.
            if (data.Key == "WorkingPath")
            {
                string path = data.Value;
                TCEManager.Instance.SetWorkingPath(path);
            }

            return true;
        }

        /// <summary>
        /// Called when [shut down].
        /// </summary>
        /// <param name="Data"> The data. </param>
        /// <param name="Tag"> The tag. </param>
        /// <returns> </returns>
        public bool OnShutDown(ref IComSerialize Data, ref IComSerialize Tag)
        {
            // Window settings are saved before the manager shuts down, while the form still has
            // its size and position.
            this.isShutDown = true;
            this.SaveDefaultSettings();
            TCEManager.Instance.Shutdown();
            Application.Exit();
            return true;
        }

        /// <summary>
        /// TCEs the on top.
        /// </summary>
        /// <param name="status"> The status. </param>
        private void TCEOnTop(bool status)
        {
            // TopMost applies now. IsTopMost keeps the choice so UpdateWindowPropery and the show
            // handlers can restore it after clearing TopMost.
            this.TopMost = status;
            this.IsTopMost = status;
        }

        /// <summary>
        /// Handles the Load event of the TCELaunchPad control.
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> The <see cref="T:EventArgs" /> instance containing the event data. </param>
        private void TCELaunchPad_Load(object sender, EventArgs e)
        {
            this.RegisterICom();

            // Initialize Window Related Monitoring Engine
            this.AppUpdater = new System.Windows.Forms.Timer();
            this.WindowUpdater = new System.Windows.Forms.Timer();

            // Restore the User Settings
            this.Width = Properties.Settings.Default.LastWidth;
            // LastX stores Top and LastY stores Left, both here and in SaveDefaultSettings. Change
            // the two places together or the position will swap on every run.
            this.Top = Properties.Settings.Default.LastX;
            this.Left = Properties.Settings.Default.LastY;
            this.Height = Properties.Settings.Default.LastHeight;

            // If User Settings Are Past the Display Area, Then Position Them at the Top Left
            if ((this.Top + this.Height < 0) & (this.Left + this.Width < 0))
            {
                this.Left = 0;
                this.Top = 0;
            }

            // Hide the TCE Form
            this.Hide();
            TCEManager.Instance.IsTCEForWNV = true;
            // The start-up mutex is released only after the messenger is active and the hwnd file
            // is written. A second instance waiting on the same name then starts with this one
            // fully registered.
            this.TCEMutex.ReleaseMutex();

            // Register timer event handler for Application Status.
            this.AppUpdater.Tick += this.AppUpdater_Tick;
            // There are 100 ticks at 2 s each, so the no-parent deadline is about 200 s.
            this.AppUpdater.Interval = 2000; // 2 Seconds
            this.AppUpdater.Start();

            // Register timer event handler for User Interface Status.
            this.WindowUpdater.Tick += this.WindowUpdater_Tick;
            this.WindowUpdater.Interval = 500; // 500 ms
            this.WindowUpdater.Start();
        }

        /// <summary>
        /// Updates the window updater.
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> The <see cref="T:EventArgs" /> instance containing the event data. </param>
        private void WindowUpdater_Tick(object sender, EventArgs e)
        {
            this.UpdateWindowPropery();
        }

        /// <summary>
        /// Updates the application updater.
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> The <see cref="T:EventArgs" /> instance containing the event data. </param>
        private void AppUpdater_Tick(object sender, EventArgs e)
        {
            // The parent announces itself with WM_PARENT_HWND. Until then, each 2-second tick
            // counts toward the start-up deadline instead of checking a parent process.
            if (!this.isHWNDSet)
            {
                // The deadline is tested only when the count equals exactly 100, about 200 seconds
                // after load. If the hwnd file is missing at that tick, the count moves past 100
                // and this branch is not reached again.
                if (this.ShutDownCounter == 100)
                {
                    if (File.Exists(this.HwndFilePath))
                    {
                        // The hwnd file is deleted before exit so the parent does not find a
                        // handle to a window that is gone.
                        File.Delete(this.HwndFilePath);

                        this.isShutDown = true;
                        Application.Exit();
                        return;
                    }
                }

                this.ShutDownCounter++;
                return;
            }

            // to check Neuron View process still running, if not kill the TCE process
            bool isParentApplicationRunning = true;
            // The stored handle goes through its string form and int.Parse. A handle value outside
            // the Int32 range throws here.
            int parentHwnd = int.Parse(TCEManager.Instance.ParentHwnd.ToString());
            uint neuronProcessId = this.GetWindowProcessIDByHwnd(new IntPtr(parentHwnd));
            // GetWindowThreadProcessId leaves the process ID at 0 when the handle no longer names
            // a window. This is the normal sign that the parent has closed.
            if (neuronProcessId == 0)
            {
                isParentApplicationRunning = false;
            }

            try
            {
                Process pNeuronView;
                // GetProcessById throws when no process has that ID. The catch below treats that
                // as a dead parent. An ID of 0 also counts as dead.
                pNeuronView = Process.GetProcessById((int)neuronProcessId);
                if (pNeuronView.Id == 0)
                {
                    isParentApplicationRunning = false;
                }
            }
            catch
            {
                isParentApplicationRunning = false;
            }

            if (!isParentApplicationRunning)
            {
                // Exit runs without setting isShutDown or saving the window settings. Only
                // OnShutDown saves them.
                Application.Exit();
            }
        }

        /// <summary>
        /// Writes the hwnd file.
        /// </summary>
        /// <param name="hwnd"> The hwnd. </param>
        private void WriteHwndFile(string hwnd)
        {
            try
            {
                string leadString = "/EXEPATH: ";
                // The argument arrives with a fixed ten-character prefix that is cut off by
                // length, not by matching. For example, "/EXEPATH: C:\t\h.txt" becomes
                // "C:\t\h.txt". From here on, HwndFilePath holds the bare path that
                // AppUpdater_Tick later deletes.
                this.HwndFilePath = this.HwndFilePath.Substring(leadString.Length);
                // The file is written only when its folder already exists. Otherwise nothing is
                // written and no error is shown.
                if (Directory.Exists(Path.GetDirectoryName(this.HwndFilePath)))
                {
                    if (File.Exists(this.HwndFilePath))
                    {
                        // Any old file is removed first so the file holds only the current handle.
                        File.Delete(this.HwndFilePath);
                    }

                    StreamWriter sw = new StreamWriter(this.HwndFilePath);
                    sw.Write(hwnd);
                    sw.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Gets the window process ID by hwnd.
        /// </summary>
        /// <param name="hWnd"> The h WND. </param>
        private uint GetWindowProcessIDByHwnd(IntPtr hWnd)
        {
            uint processId = 0;
            try
            {
                GetWindowThreadProcessId(hWnd, out processId);
            }
            catch (TypeLoadException)
            {
                // Without user32 (DllNotFound or EntryPointNotFound) the parent window's process is
                // the one whose messages come in (the parent is the only sender), and 0 once it has
                // ended, as for a window that is gone.
                int sender = this.ActiveMessenger.SenderProcessId;
                processId = Array.Exists(Process.GetProcesses(), process => process.Id == sender) ? (uint)sender : 0;
            }

            return processId;
        }

        /// <summary>
        /// Instances the device updated.
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> The <see cref="TCE.ICore.EvtArgs.DeviceEventArgs" /> instance containing the event data. </param>
        private void Instance_DeviceUpdated(object sender, DeviceEventArgs e)
        {
            IComMessage comMsg = new IComMessage();

            // This undoes the padding added in OnUpdateDevice, for example "D01234.5" becomes
            // "D1234.5". It removes the character after "D" whenever it is "0", whatever the key's
            // length. The device object is changed in place, so the key also stays shortened
            // locally. A key that is exactly "D" throws here.
            if (e.ChangedDevice.Key.StartsWith("D"))
            {
                if (e.ChangedDevice.Key[1].ToString() == "0")
                {
                    e.ChangedDevice.Key = e.ChangedDevice.Key.Remove(1, 1);
                }
            }

            comMsg.Data = e.ChangedDevice.Serialize();
            comMsg.Tag = string.Empty;
            comMsg.MsgID = MessageIDs.WM_UPDATE_DEVICE;
            comMsg.ToAppID = TCEManager.Instance.ParentHwnd.ToString();
            this.ActiveMessenger.SendMsg(comMsg);
        }

        /// <summary>
        /// Instances the device replace.
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> The <see cref="TCE.ICore.EvtArgs.DeviceEventArgs" /> instance containing the event data. </param>
        private void Instance_DeviceReplace(object sender, DeviceEventArgs e)
        {
            IComMessage comMsg = new IComMessage();
            // Both devices serialize with their own XML declaration. These are removed so the
            // combined message has a single declaration with one ReplaceDevice root. The new
            // device is written first and the old one second, and the receiver depends on that
            // order.
            comMsg.Data = "<?xml version=\"1.0\" encoding=\"utf-16\"?>";
            comMsg.Data += "\n\r <ReplaceDevice>\r\n";
            comMsg.Data += e.ChangedDevice.Serialize().Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", string.Empty);
            comMsg.Data += "\r\n" + e.OldDevice.Serialize().Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", string.Empty);
            comMsg.Data += "</ReplaceDevice>";
            comMsg.Tag = string.Empty;
            comMsg.MsgID = MessageIDs.WM_REPLACE_DEVICE;
            comMsg.ToAppID = TCEManager.Instance.ParentHwnd.ToString();
            this.ActiveMessenger.SendMsg(comMsg);
        }

        /// <summary>
        /// Handles the FormClosing event of the TCELaunchPad control.
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> The <see cref="System.Windows.Forms.FormClosingEventArgs"/> instance containing the event data. </param>
        private void TCELaunchPad_FormClosing(object sender, FormClosingEventArgs e)
        {
            // WM_CLOSE_TCE is sent with a timeout. An answer means the parent is alive, so closing
            // turns into hiding. No answer, or the shutdown the parent asked for, lets the close go ahead and end the process.
            if (!this.isShutDown && this.IsParentApplicationAlive())
            {
                // Hide this Form
                e.Cancel = true;
                // The parent is told the window was hidden so its own state for this window stays
                // in step.
                this.Hide();

                // Send Request to NV to Hide TCE
                this.HideTCE();
            }
        }

        /// <summary>
        /// Instances the RefreshCRW message.
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> The <see cref="T:EventArgs" /> instance containing the event data. </param>
        private void Instance_RefreshCRWMessage(object sender, EventArgs e)
        {
            // The selected program file's name is moved onto the working path, for example
            // "C:\work" and "D:\a\P1.prg" give "C:\work\P1.prg".
            string newPrgFileName = TCEManager.Instance.WorkingPath + "\\" + Path.GetFileName(TCEManager.Instance.SelectedProgramFile);
            IComMessage comMsg = new IComMessage();
            IComString comString = new IComString();
            comString.Value = newPrgFileName;
            comString.Key = "TCE";
            comMsg.Data = comString.Serialize();
            comMsg.Tag = string.Empty;
            comMsg.MsgID = MessageIDs.WM_REFRESH_CRW;
            comMsg.ToAppID = TCEManager.Instance.ParentHwnd.ToString();
            this.ActiveMessenger.SendMsg(comMsg);
        }

        private void Instance_ABTagFileUpdated(object sender, EventArgs e)
        {
            IComMessage comMsg = new IComMessage();
            IComString comString = new IComString();
            string[] temp;
            // The tag file name is sent without its extension. For example, "C:\p\Main.tag"
            // gives "C:\p\Main"; a name without an extension is sent whole.
            temp = TCEManager.Instance.DocMgr.ActiveDocument.TagFileName.Split('.');
            if (!TCEManager.Instance.DocMgr.ActiveDocument.ABTagTCEImportedFile)
            {
                comString.Value = Path.ChangeExtension(TCEManager.Instance.DocMgr.ActiveDocument.TagFileName, null);
            }
            else
            {
                // Imported files append the imported file after a "|" separator, so the receiver
                // must split on "|".
                comString.Value = Path.ChangeExtension(TCEManager.Instance.DocMgr.ActiveDocument.TagFileName, null) + "|" + TCEManager.Instance.DocMgr.ActiveDocument.ABTagImportedFile;
            }

            comString.Key = "TCE";
            comMsg.Data = comString.Serialize();
            comMsg.Tag = string.Empty;
            comMsg.MsgID = MessageIDs.WM_ABTAG_FILE_UPDATED;
            comMsg.ToAppID = TCEManager.Instance.ParentHwnd.ToString();
            this.ActiveMessenger.SendMsg(comMsg);
        }

        private void Instance_ABTagFileRenamed(object sender, EventArgs e)
        {
            IComMessage comMsg = new IComMessage();
            IComString comString = new IComString();
            string[] temp;
            temp = TCEManager.Instance.DocMgr.ActiveDocument.TagFileName.Split('.');
            int oldtagFileNamePathLenght = temp.Length - 2;
            string prfFile = Path.ChangeExtension(TCEManager.Instance.DocMgr.ActiveDocument.TagFileName, null);
            // The value is three "|"-separated fields in this order: program part of the tag file
            // name, old tag name, new tag name.
            comString.Value = prfFile + "|" + TCEManager.Instance.DocMgr.ActiveDocument.oldTagName + "|" + TCEManager.Instance.DocMgr.ActiveDocument.newTagName;
            comString.Key = "TCE";
            comMsg.Data = comString.Serialize();
            comMsg.Tag = string.Empty;
            comMsg.MsgID = MessageIDs.WM_ABTAG_RENAMED;
            comMsg.ToAppID = TCEManager.Instance.ParentHwnd.ToString();
            this.ActiveMessenger.SendMsg(comMsg);
        }

        private void Instance_ABTagDeleteConfirmation(object sender, EventArgs e)
        {
            IComMessage comMsg = new IComMessage();
            IComString comString = new IComString();
            string[] temp;
            temp = TCEManager.Instance.DocMgr.ActiveDocument.TagFileName.Split('.');
            int oldtagFileNamePathLenght = temp.Length - 2;
            string prfFile = Path.ChangeExtension(TCEManager.Instance.DocMgr.ActiveDocument.TagFileName, null);
            // A node must be selected in the tree, because SelectedNode is read without a null
            // check. Only the first ";"-separated part of its full path is sent.
            comString.Value = prfFile + "|" + TCEManager.Instance.TCEMain.TCETreeView.SelectedNode.FullPath.Split(';').GetValue(0).ToString();
            comString.Key = "TCE";
            comMsg.Data = comString.Serialize();
            comMsg.Tag = string.Empty;
            comMsg.MsgID = MessageIDs.WM_ABTAG_DELETE_CONFIRMATION;
            comMsg.ToAppID = TCEManager.Instance.ParentHwnd.ToString();
            this.ActiveMessenger.SendMsg(comMsg);
        }

        /// <summary>
        /// Saves the default settings.
        /// </summary>
        private void SaveDefaultSettings()
        {
            // Save the User Settings
            Properties.Settings.Default.LastWidth = this.Width;
            Properties.Settings.Default.LastHeight = this.Height;
            Properties.Settings.Default.LastState = this.WindowState;
            Properties.Settings.Default.LastX = this.Top;
            Properties.Settings.Default.LastY = this.Left;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Shows the TCE window.
        /// </summary>
        private void ShowTCEWindow()
        {
            Process currentProcess = Process.GetCurrentProcess();
            IntPtr windowHandle = currentProcess.MainWindowHandle;
            // The process's main window handle is restored with SW_RESTORE only while minimized. A
            // normal or maximized window keeps its state.
            try
            {
                if (IsIconic(windowHandle))
                {
                    // SW_RESTORE
                    ShowWindowAsync(windowHandle, 9);
                }
            }
            catch (TypeLoadException)
            {
                // Without user32 MakeTop below restores a minimized window.
            }

            FormHelper.MakeTop(this);
        }

        /// <summary>
        /// Tells NV to hide the TCE
        /// </summary>
        private void HideTCE()
        {
            IComMessage comMsg = new IComMessage();
            IComString comString = new IComString();
            comString.Value = string.Empty;
            comMsg.Data = comString.Serialize();
            comMsg.Tag = string.Empty;
            comMsg.MsgID = MessageIDs.WM_HIDE_TCE;
            comMsg.ToAppID = TCEManager.Instance.ParentHwnd.ToString();
            this.ActiveMessenger.SendMsg(comMsg);
        }

        /// <summary>
        /// Check the Neuron View is alive or not
        /// </summary>
        /// <returns> </returns>
        private bool IsParentApplicationAlive()
        {
            IComMessage comMsg = new IComMessage();
            IComString comString = new IComString();
            comString.Value = false.ToString();
            comMsg.Data = comString.Serialize();
            comMsg.Tag = string.Empty;
            comMsg.MsgID = MessageIDs.WM_CLOSE_TCE;
            comMsg.ToAppID = TCEManager.Instance.ParentHwnd.ToString();
            // The result is whether SendMsgTimeOut reports delivery within its timeout. It is not
            // the content of any reply.
            return this.ActiveMessenger.SendMsgTimeOut(comMsg);
        }

        /// <summary>
        /// Updates the state of the window property.
        /// </summary>
        private void UpdateWindowPropery()
        {
            // This runs every 500 ms and does nothing while the form is hidden.
            if (this.Visible)
            {
                try
                {
                    IntPtr activeWindowHwnd = GetForegroundWindow();
                    uint activeProcessId;
                    GetWindowThreadProcessId(activeWindowHwnd, out activeProcessId);
                    Process proc;
                    // The lookup is only for its exception. If the foreground process has exited,
                    // the catch skips this tick.
                    proc = Process.GetProcessById((int)activeProcessId);
                    // When the parent is in front, the saved always-on-top choice is applied
                    // again. If it is on, the form is restored so it shows above the parent.
                    if (activeProcessId == this.NVProcID)   // if currently Neuron View is selecting
                    {
                        this.TopMost = this.isTopMost;
                        if (this.TopMost)
                        {
                            this.WindowState = FormWindowState.Normal; // if is alway top engineering so we need to displayed the TCE Lancher windows
                        }
                    }
                    else if (activeProcessId == Process.GetCurrentProcess().Id)
                    {
                        // if currently TCE is actively selecting (let in normal state)
                        return;
                    }
                    else
                    {
                        // When another program is in front, a top-most form is minimized and loses
                        // TopMost. This keeps it from floating over unrelated windows. The next
                        // time the parent is in front, TopMost comes back.
                        if (this.TopMost)
                        {
                            this.WindowState = FormWindowState.Minimized;
                            this.TopMost = false;
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Dispose Method
        /// </summary>
        /// <param name="disposing"> The disposing. </param>
        protected override void Dispose(bool disposing)
        {
            // The messenger is released before the components, so no further messages arrive while
            // the form is torn down.
            this.ActiveMessenger.Release();
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TCELaunchPad));
            this.TCECont = new TCE.Controls.TCEContainer();
            this.SuspendLayout();

            //
            // TCECont
            //
            this.TCECont.BackColor = System.Drawing.Color.LightBlue;
            this.TCECont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TCECont.Location = new System.Drawing.Point(0, 0);
            this.TCECont.Name = "TCECont";
            this.TCECont.Size = new System.Drawing.Size(320, 378);
            this.TCECont.TabIndex = 0;

            //
            // TCELaunchPad
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 378);
            this.Controls.Add(this.TCECont);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(200, 386);
            this.Name = "TCELaunchPad";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tag Comment Editor";
            this.FormClosing += this.TCELaunchPad_FormClosing;
            this.Load += this.TCELaunchPad_Load;
            this.ResumeLayout(false);
        }
    }
}
