/*
 * Provides a form that writes a selected part of a ladder code file to the PLC. The constructor
 * copies a PartWriteInformation into private fields and shows the loading size. Clicking Download
 * then runs these steps in order: optional Ethernet caution and IP dialogs, a PLC status read that
 * may require protection removal, the firmware check in CheckPlcSystemVersion, payload assembly in
 * MakeDataArray, and finally protocol.PartialProgramDownload. Protocol progress events drive the
 * progress bar. A successful download sets IsDownloadSuccessful and closes the form, while failed
 * checks add entries to the shared message list or show a message dialog.
 */
#region Using directives

using System;
using DevComponents.DotNetBar.Controls;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.IO;
using System.Collections.Generic;

using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;
using WindLDR.MessageHandler;
using WindLDR.ConfigurationManagement;

using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using DevComponents.DotNetBar;

using WindLDR.Globals.ResourceManagement;
using WindLDR.Serialization;

#endregion Using directives

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Dialog for the partial program download.
    /// </summary>
    public class ProgramPartWrite : Form
    {
        #region Private Members

        /// <summary>
        /// About Load Settings
        /// </summary>
        private string codefileName = string.Empty;
        /// <summary>
        /// Loading mode passed unchanged to PartialProgramDownload; like the offsets and sizes
        /// below, it is filled only by ExtractDownloadInfo.
        /// </summary>
        private PartialDownloadLoadingMode mode = PartialDownloadLoadingMode.None;
        /// <summary>
        /// Number of program-area bytes that MakeDataArray skips, counted from the end of the
        /// header sections, before it starts copying.
        /// </summary>
        private int startOffset = 0;
        /// <summary>
        /// Number of program-area bytes to send; a value above zero also sets bit 0x20 of the
        /// selection word.
        /// </summary>
        private int loadingSize = 0;
        /// <summary>
        /// Passed through to the protocol call and not used for building the payload.
        /// </summary>
        private int originalOffset = 0;
        private int newOffset = 0;
        private int movingSize = 0;
        /// <summary>
        /// Each of these three flags decides whether its header section is copied into the payload,
        /// and sets its own bit in the selection word.
        /// </summary>
        private bool timerSet = false;
        private bool counterSet = false;
        private bool labelSet = false;
        /// <summary>
        /// Becomes true only when the protocol reports success; it keeps its earlier value when no
        /// payload could be built.
        /// </summary>
        private bool isDownloadSuccessful = false;
        
        /// <summary>
        /// Checked for null at the start of every download attempt, which then does nothing.
        /// </summary>
        private IProtocol protocol;
        private IConnection connection = null;
        private ILadder ladder = null;
        
        private ISymbolTable symbolTable = null;
        /// <summary>
        /// Called with true when the firmware check fails, before the error dialog is shown.
        /// </summary>
        private GlobalFunctions.InformationWindow refreshInfoWindow = null;
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        /// <summary>
        /// Created only for Ethernet connections outside edit mode; other paths leave it null.
        /// </summary>
        private DownloadCautionDialog downloadCautionDialog = null;

        #endregion Private Members

        /// <summary>
        /// ExtractDownloadInfo must run after InitializeComponent because it writes lblProgramSize,
        /// which exists only once the controls are created.
        /// </summary>
        public ProgramPartWrite(IConnection connection, IProtocol protocol, ILadder ladder, ISymbolTable symbolTable, string codeFile, PartWriteInformation downloadInfo, GlobalFunctions.InformationWindow refreshInformation)
        {
            InitializeComponent();
            codefileName = codeFile;
            this.ladder = ladder;
            this.symbolTable = symbolTable;
            this.connection = connection;
            this.protocol = protocol;
            this.refreshInfoWindow = refreshInformation;
            this.ExtractDownloadInfo(downloadInfo);
            MultiLanguage.Default.UpdateStrings(this);
        }

        /// <summary>
        /// Set to true inside btnDownload_Click only in the case that also closes the form.
        /// </summary>
        public bool IsDownloadSuccessful
        {
            get { return isDownloadSuccessful; }
            set { isDownloadSuccessful = value; }
        }

        #region Private Methods

        /// <summary>
        /// Method to extract download informarion
        /// </summary>
        /// <param name="downloadInfo"></param>
        private void ExtractDownloadInfo(PartWriteInformation downloadInfo)
        {
            // Copies each value once; none of these fields change again while the form is open.
            mode = downloadInfo.LoadingMode;
            startOffset = downloadInfo.StartOffset;
            loadingSize = downloadInfo.LoadingSize;
            originalOffset = downloadInfo.OriginalOffset;
            newOffset = downloadInfo.NewOffset;
            movingSize = downloadInfo.MovingSize;
            timerSet = downloadInfo.IsTimerSet;
            counterSet = downloadInfo.IsCounterSet;
            labelSet = downloadInfo.IsLabelSet;
            // The label shows loadingSize, the number of program-area bytes, not the total payload
            // length.
            lblProgramSize.Text = loadingSize.ToString();
        }

        /// <summary>
        /// Handler for Download event.
        /// Checks whether the program is protected and if its protected take appropriate step.
        /// Downloads the selected program parts to the plc.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDownload_Click(object sender, System.EventArgs e)
        {
            // Without a protocol nothing can be sent, so the click is ignored without any message.
            if (protocol == null)
                return;

            // The caution and IP dialogs are shown only for Ethernet connections when the editor
            // is not in edit mode.
            if (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet && GlobalFunctions.EditorMode != EnumEditorMode.Edit)
            {
                downloadCautionDialog = new DownloadCautionDialog(this);
                // Shown modelessly so the steps below keep running while it stays open; DoEvents
                // lets it paint before the blocking calls.
                downloadCautionDialog.Show(this);
                Application.DoEvents();

                if (!GlobalObjects.CommSettings.EthernetComm.AlwaysUseSelectedIP)
                {
                    IPAddressSettings ipAddSettings = new IPAddressSettings(true)
                    {
                        StartPosition = FormStartPosition.CenterScreen
                    };
                    // Cancelling the IP dialog ends the attempt and closes the caution dialog
                    // first.
                    if (ipAddSettings.ShowDialog(this) == DialogResult.Cancel)
                    {
                        downloadCautionDialog.Close();
                        return;
                    }
                }

                Application.DoEvents();
                // Returns focus to the caution dialog after the modal IP dialog has closed.
                downloadCautionDialog.Focus();
            }

            byte[] statusData = new byte[50];
            // A return value of zero from the status read ends the attempt without a message.
            if (protocol.ReadPLCOperatingStatusWrapper(ref statusData) == 0)
                return;

            // The array is passed by ref and may come back replaced, so an empty result skips the
            // protection test instead of indexing it.
            if (statusData.Length != 0)
            {
                // When the byte at index 2 matches any of these three values, the protection
                // dialog must end with OK before the download continues.
                if (statusData[2] == 49 ||
                    statusData[2] == 51 ||
                    statusData[2] == 53)
                {
                    ProtectErrorDialog protectErrorDialog = new ProtectErrorDialog(connection, protocol, ladder.GetPlc(), ProtectionRemovalMode.NORMAL);
                    DialogResult protectErrorDlgResult = protectErrorDialog.InvokeDialog();
                    protectErrorDialog.Dispose();
                    Application.DoEvents();
                    // DoEvents and Refresh repaint this form after the protection dialog has been
                    // disposed.
                    this.Refresh();

                    if (protectErrorDlgResult != DialogResult.OK)
                        return;
                }
            }

            // Progress and cursor are reset before the file check, so each click starts from zero.
            pbDownloadProgress.Value = 0;
            this.Cursor = Cursors.WaitCursor;

            if (System.IO.File.Exists(codefileName))
            {
                // Removing the handler before adding it keeps exactly one subscription, even when
                // Download is clicked several times.
                protocol.ProgressControlEvent -= new ProgressControl(protocol_ProgressControlEvent);
                protocol.ProgressControlEvent += new ProgressControl(protocol_ProgressControlEvent);

                int systemVer = 0;
                // A false result means the firmware read failed or the program uses features the
                // firmware does not support; details were added to the message list.
                if (!this.CheckPlcSystemVersion(out systemVer))
                {
                    if (refreshInfoWindow != null)
                        refreshInfoWindow(true);
                    CommunicationMessageDialog commMsg = new CommunicationMessageDialog();
                    commMsg.InvokeCommunicationMessageDialog((xmlResourceManager.GetMLString("IDS_DownloadFailed")), (xmlResourceManager.GetMLString("IDS_SYSTEM_VER_ERROR")), string.Empty, false, "Error3D-32bits-32.png");
                    this.Cursor = Cursors.Default;
                    return;
                }

                // The base value 0x18 is always present. Example: timer and label selected with
                // loadingSize 100 gives 0x18 | 0x01 | 0x04 | 0x20 = 0x3D.
                ushort selection = 0x0018;  //24
                if (timerSet)
                    selection |= 0x0001;    //1
                if (counterSet)
                    selection |= 0x0002;    //2
                if (labelSet)
                    selection |= 0x0004;    //4
                if(loadingSize > 0)
                    selection |= 0x0020;    //32

                // The payload order must match the selection bits built above, because both come
                // from the same three flags and loadingSize.
                byte[] dataArray = MakeDataArray();
                if (dataArray != null)
                {
                    this.isDownloadSuccessful = protocol.PartialProgramDownload(mode, startOffset, loadingSize, originalOffset, newOffset, movingSize, selection, dataArray);
                }
                this.Cursor = Cursors.Default;

                // Only a successful download closes the form; on failure it stays open so the user
                // can try again.
                if (this.isDownloadSuccessful)
                    this.Close();
            }
        }

        /// <summary>
        /// Builds the payload from the code file by walking its sections in a fixed order: timer,
        /// counter and label information, then checksum, then function area settings, then the
        /// program area. Unselected sections only move the read position forward. Checksum and
        /// function area bytes are always copied. Returns null when the file is missing or cannot
        /// be read.
        /// </summary>
        private byte[] MakeDataArray()
        {
            byte[] data = null;
            List<byte> list = new List<byte>();
            IPlc plc = ladder.GetPlc();

            if (System.IO.File.Exists(codefileName))
            {
                data = LadderSerialiser.ReadFile(codefileName);
            }

            if (data != null)
            {
                int count = 0;
                // length is the running end of the current section, and count is the read position
                // within data.
                int length = plc.GetTimerInformationSize();

                if (timerSet)
                {
                    for (; count < length; count++)
                    {
                        list.Add(data[count]);
                    }
                }
                else
                {
                    // Skips the timer bytes so that count lines up with the start of the counter
                    // section.
                    count += plc.GetTimerInformationSize();
                }
                // Each section end is built up step by step, so the section sizes the PLC reports
                // set every boundary in the file.
                length += plc.GetCounterInformationSize();

                if (counterSet)
                {
                    for (; count < length; count++)
                    {
                        list.Add(data[count]);
                    }
                }
                else
                {
                    count += plc.GetCounterInformationSize();
                }
                length += plc.GetLabelAdressInformationSize();

                if (labelSet)
                {
                    for (; count < length; count++)
                    {
                        list.Add(data[count]);
                    }
                }
                else
                {
                    count += plc.GetLabelAdressInformationSize();
                }
                length += plc.GetCheckSumSize();

                // The checksum bytes are copied whatever flags are set.
                for (; count < length; count++)
                {
                    list.Add(data[count]);
                }
                length += plc.GetFunctionAreaSettingsSize();

                // The function area settings are also always copied; after this loop count equals
                // length, which is the end of the header.
                for (; count < length; count++)
                {
                    list.Add(data[count]);
                }

                // Example: section sizes 10, 8, 4, 2 and 100 with only counter set, startOffset 50
                // and loadingSize 20 copy bytes 10 to 17, 22 to 123 and 174 to 193, giving 130
                // bytes.
                if (loadingSize > 0)
                {
                    if (startOffset > 0)
                    {
                        // Jumps both markers past startOffset bytes of the program area; when
                        // startOffset is zero the copy starts right after the header.
                        count = length = length + startOffset;
                    }

                    length += loadingSize;
                    // The file must hold at least header plus startOffset plus loadingSize bytes
                    // for this loop to stay inside data.
                    for (; count < length; count++)
                    {
                        list.Add(data[count]);
                    }
                }

                return list.ToArray();
            }

            return null;
        }
        /// <summary>
        /// Method to handle the percentage progress and provide on screen display
        /// </summary>
        /// <param name="percentComplete"></param>
        /// <param name="bytesTransfered"></param>
        private void protocol_ProgressControlEvent(int percentComplete, int bytesTransfered)
        {
            // percentComplete is assigned directly, so it must stay within the progress bar's
            // range.
            pbDownloadProgress.Value = percentComplete;
        }

        /// <summary>
        /// Returns true and leaves systemVer at 0 for PLCs that are not MicroSmart. Otherwise it
        /// reads the firmware version and checks every uncommented rung, plus, for FC5A, the port
        /// and function area settings. Each failed check adds messages to the current message list
        /// and makes the result false.
        /// </summary>
        public bool CheckPlcSystemVersion(out int systemVer)
        {
            bool returnValue = true;
            systemVer = 0;
            if (!ladder.GetPlc().IsMicroSmart())
            {
                return true;
            }
            systemVer = protocol.ReadPlcFirmwareVersionWrapper();
            // A value of -1 means the read failed; this returns false without adding any message.
            if (systemVer == -1)
            {
                //Read PLC firmware version failed
                return false;
            }

            // Reads the hex digits as a decimal number, for example 0x105 (261) becomes "105" and
            // then 105. If the hex text contains A to F, TryParse fails and systemVer becomes 0.
            Int32.TryParse(systemVer.ToString("X3"), out systemVer);

            //Remove all week count and year count before checking to reduce error
            ladder.GetPlc().ClearWeekYearCount();


            int rungCount = ladder.GetRungCount();
            // &= keeps the loop going after a failure, so every uncommented rung still adds its
            // own messages.
            for (int count = 0; count < rungCount; count++)
            {
                IRung tmpRung = ladder.GetRung(count);
                if (!tmpRung.IsRungCommented())
                {
                    returnValue &= tmpRung.CheckPlcSystemVersion(ladder.GetPlc(), symbolTable, systemVer);
                }
            }

            // Both version limits below apply only to FC5A; a version under 105 goes through both
            // blocks.
            if (ladder.GetPlc().IsFc5a())
            {
                if (systemVer < 105)
                {
                    //with FAS_CONV
                    IFunctionAreaSettings functionAreaSettings = ladder.GetPlc().GetFunctionAreaSettings();
                    if (functionAreaSettings != null)
                    {
                        // Port 2 fails only when it is a Modbus master and its custom list has at
                        // least three entries starting with 0xfffe; that adds two messages.
                        if (functionAreaSettings.GetCommunicationPrt(2) == Communication.ModbusRTUMaster || functionAreaSettings.GetCommunicationPrt(2) == Communication.ModbusASCIIMaster)
                        {
                            Hashtable modbusInfo = ladder.GetModbusInfo();
                            if (modbusInfo.ContainsKey(2))
                            {
                                List<ushort> custom = (List<ushort>)modbusInfo[2];
                                if (custom != null)
                                {
                                    if (custom.Count >= 3 && custom[0] == 0xfffe)
                                    {
                                        string errMsg = xmlResourceManager.GetMLString("IDS_FAS_CONV_ERR") + " " + xmlResourceManager.GetMLString("IDS_MODBUS_VERSION_ERROR_04");
                                        IError error = new WindLDR.MessageHandler.Error();
                                        error.RungIndex = -1;
                                        error.ErrorPositionOnRung = new Point(-1, -1);
                                        error.ErrorMessage = errMsg;
                                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);

                                        string tmpMsg = string.Format(xmlResourceManager.GetMLString("IDS_MODBUS_VERSION_ERROR_05"), 110);
                                        errMsg = xmlResourceManager.GetMLString("IDS_FAS_CONV_ERR") + " " + tmpMsg;
                                        error = new WindLDR.MessageHandler.Error();
                                        error.RungIndex = -1;
                                        error.ErrorPositionOnRung = new Point(-1, -1);
                                        error.ErrorMessage = errMsg;
                                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);

                                        returnValue = false;
                                    }
                                }
                            }
                        }


                        // Every port from 3 up to the returned count must match these exact
                        // maintenance defaults as strings; the first port that differs adds three
                        // messages and stops the loop.
                        int portCount = ConfigurationManager.Instance.GetNoOfCommPorts(1090);
                        int commPrt = 3;
                        for (; commPrt <= portCount; commPrt++)
                        {
                            functionAreaSettings.GetPortParity(commPrt);
                            functionAreaSettings.GetPortRetryCycle(commPrt);
                            if (functionAreaSettings.GetCommunicationPrt(commPrt) != Communication.Maintenance
                                || !functionAreaSettings.GetPortBaudRate(commPrt).Equals("9600")
                                || !functionAreaSettings.GetPortDataBits(commPrt).Equals("7")
                                || !functionAreaSettings.GetPortParity(commPrt).Equals(xmlResourceManager.GetMLString("IDS_EVEN"))
                                || !functionAreaSettings.GetPortStopBit(commPrt).Equals("1")
                                || !functionAreaSettings.GetPortTimeout(commPrt).Equals("500")
                                || !functionAreaSettings.GetPortCommunicationDevice(commPrt).Equals("0")
                                || !functionAreaSettings.GetPortRetryCycle(commPrt).Equals(xmlResourceManager.GetMLString("IDS_M97FASMessage_021")))
                            {
                                //comm port setting error
                                string errMsg = xmlResourceManager.GetMLString("IDS_FAS_CONV_ERR") + " " + xmlResourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0009");
                                IError error = new WindLDR.MessageHandler.Error();
                                error.RungIndex = -1;
                                error.ErrorPositionOnRung = new Point(-1, -1);
                                error.ErrorMessage = errMsg;
                                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);

                                string tmpMsg = string.Format(xmlResourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0010"), portCount);
                                errMsg = xmlResourceManager.GetMLString("IDS_FAS_CONV_ERR") + " " + tmpMsg;
                                error = new WindLDR.MessageHandler.Error();
                                error.RungIndex = -1;
                                error.ErrorPositionOnRung = new Point(-1, -1);
                                error.ErrorMessage = errMsg;
                                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);

                                tmpMsg = string.Format(xmlResourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0011"), 110);
                                errMsg = xmlResourceManager.GetMLString("IDS_FAS_CONV_ERR") + " " + tmpMsg;
                                error = new WindLDR.MessageHandler.Error();
                                error.RungIndex = -1;
                                error.ErrorPositionOnRung = new Point(-1, -1);
                                error.ErrorMessage = errMsg;
                                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                                returnValue = false;
                                break;
                            }
                        }
                    }

                    // Bit 4 (mask 0x10) of function area byte 0x57 fails this check; unlike the
                    // check below, this array is not tested for null.
                    var faSetting = ladder.GetPlc().GetFunctionAreaSettings().GetFunctionAreaByteArray();
                    byte merkerSetting = faSetting[0x57];
                    if ((merkerSetting & 0x10) // 0x57 bit 4
                       != 0)
                    {
                        string tmpMsg = string.Format(xmlResourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0013"), 110);
                        string errMsg = xmlResourceManager.GetMLString("IDS_FAS_CONV_ERR") + " " + tmpMsg;
                        IError error = new WindLDR.MessageHandler.Error();
                        error.RungIndex = -1;
                        error.ErrorPositionOnRung = new Point(-1, -1);
                        error.ErrorMessage = errMsg;
                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                        returnValue = false;
                    }
                }

                // The error paths here all add messages with rung index -1 and position (-1, -1)
                // instead of a rung location.
                if (systemVer < 200)
                {
                    var faSetting = ladder.GetPlc().GetFunctionAreaSettings().GetFunctionAreaByteArray();
                    // Bit 3 (mask 0x08) of byte 0x57 fails this check on firmware below 200.
                    if (faSetting != null && (byte)(faSetting[0x57] & 0x08) > 0)
                    {
                        string tmpMsg = string.Format(xmlResourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0014"), 200);
                        string errMsg = xmlResourceManager.GetMLString("IDS_FAS_CONV_ERR") + " " + tmpMsg;
                        IError error = new WindLDR.MessageHandler.Error();
                        error.RungIndex = -1;
                        error.ErrorPositionOnRung = new Point(-1, -1);
                        error.ErrorMessage = errMsg;
                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                        returnValue = false;
                    }
                }
            }
            return returnValue;
        }

        private void ProgramPartWrite_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Opens programmer help at topic 300; sender and event arguments are not used, which
            // lets ProcessCmdKey pass nulls.
            GlobalFunctions.ShowHelp(this, HelpFileType.PROGRAMMER_HELP, 300);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F1 is handled here so help opens wherever focus is; returning true stops further
            // processing of the key.
            if (keyData == Keys.F1)
            {
                ProgramPartWrite_HelpButtonClicked(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion Private Methods

        #region Constructor and Destructor

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so the null check skips it
            // here.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgramPartWrite));
            this.pbDownloadProgress = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.btnDownload = new DevComponents.DotNetBar.ButtonX();
            this.label1 = new DevComponents.DotNetBar.LabelX();
            this.lblProgramSize = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // pbDownloadProgress
            // 
            resources.ApplyResources(this.pbDownloadProgress, "pbDownloadProgress");
            this.pbDownloadProgress.Name = "pbDownloadProgress";
            this.pbDownloadProgress.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.Tag = "TXT=CLOSE_0;";
            this.btnClose.ThemeAware = true;
            // 
            // btnDownload
            // 
            this.btnDownload.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDownload.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnDownload, "btnDownload");
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Tag = "TXT=DOWNLOAD_1;";
            this.btnDownload.ThemeAware = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.Name = "label1";
            this.label1.Tag = "TXT=PROGRAM_SIZE_0;";
            this.label1.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.label1.WordWrap = true;
            // 
            // lblProgramSize
            // 
            resources.ApplyResources(this.lblProgramSize, "lblProgramSize");
            this.lblProgramSize.BackColor = System.Drawing.SystemColors.Control;
            this.lblProgramSize.Name = "lblProgramSize";
            this.lblProgramSize.Tag = "";
            this.lblProgramSize.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.lblProgramSize.WordWrap = true;
            // 
            // ProgramPartWrite
            // 
            this.AcceptButton = this.btnDownload;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.lblProgramSize);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pbDownloadProgress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgramPartWrite";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Tag = "TXT=PARTIAL_PROGRAM_DOWNLOAD_0;";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.ProgramPartWrite_HelpButtonClicked);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The designer controls below are created in InitializeComponent; ExtractDownloadInfo and
        /// the progress handler both rely on them existing.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Controls.ProgressBarX pbDownloadProgress;
        private DevComponents.DotNetBar.ButtonX btnClose;
        private DevComponents.DotNetBar.ButtonX btnDownload;
        private DevComponents.DotNetBar.LabelX label1;
        private DevComponents.DotNetBar.LabelX lblProgramSize;

        #endregion Windows Form Designer generated code
    }
}
