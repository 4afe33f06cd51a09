/*
 * Collects the options for sending a program, comments, custom web pages or system software to the
 * PLC, checks them, and starts the transfer. The constructor picks the unit and capacity labels by
 * PLC type before it localizes the form, and it wires a 500 ms UI timer. btnOk_Click runs a chain
 * of checks that each return early, then disables the controls and calls DownloadProgram. A false
 * result or an exception makes it close the caution dialog and the connection and re-enable the
 * controls. Completion is reported through the isDownloadCompleted flag, which
 * DownloadCompletionWatcher_Tick polls to either close the dialog or restore it, while the
 * checkbox and combo handlers save choices to the INI file and refresh the size labels.
 */
#region Using Directives

using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

using DevComponents.DotNetBar;

using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.PLCCommunication;
using WindLDR.Globals.PLCTypeDependentFunctionalities;

using WindLDR.Serialization;

using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.TagManager;

using WindLDR.DataClasses;

#endregion

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Dialog for downloading the program to the PLC.
    /// </summary>
    public partial class DownloadDialog : Form    
    {
        #region Private Members

        const int PLC = 0;
        const int LOADER = 1;
        const int DOWNLOAD_ASCII = 0;
        const int DOWNLOAD_BINARY = 1;
        
        /// <summary>
        /// Added to the comment download dialog's DelConvertCircuitToCodeFile in the FBD branch of
        /// btnCommentDnlSettings_Click. If it is still null at that point, the += combines nothing
        /// and no handler is attached.
        /// </summary>
        DelCircuitToCodeFile delConvertCircuitToCode = null;
        private System.ComponentModel.IContainer components;

        #region Designer Controls
        private DevComponents.DotNetBar.ItemPanel pnlMain;
        private DevComponents.DotNetBar.ItemContainer TransferMode_ItemContainer;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem19;
        private DevComponents.DotNetBar.LabelItem lblDownloadOptions;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.CheckBoxItem cbxAutoStart;
        private DevComponents.DotNetBar.CheckBoxItem cbxKeepOputDuringDownload;
        private DevComponents.DotNetBar.CheckBoxItem cbxSuspendIO;
        private DevComponents.DotNetBar.CheckBoxItem cbxOperandClear;
        private DevComponents.DotNetBar.CheckBoxItem chkWriteTemperatureModuleParams;
        private DevComponents.DotNetBar.ItemContainer OperandDataFileTransfer_ItemContainer;
        private DevComponents.DotNetBar.CheckBoxItem cbxOperandDataFileTransfer;
        private DevComponents.DotNetBar.ItemContainer DownloadwithComments_ItemContainer;
        private DevComponents.DotNetBar.CheckBoxItem cbxDownloadwithComments;
        private DevComponents.DotNetBar.ItemContainer downloadUserWebPageItemContainer;
        private DevComponents.DotNetBar.CheckBoxItem chkDownloadUserWebPage;
        private DevComponents.DotNetBar.ItemContainer downloadUserProgramItemContainer;
        private DevComponents.DotNetBar.CheckBoxItem chkDownloadUserProgram;
        private DevComponents.DotNetBar.LabelItem lblItemsToDownload;
        private DevComponents.DotNetBar.ItemContainer itemContainerItemsToDownload;
        private DevComponents.DotNetBar.LabelItem lblProgramInformation;
        private DevComponents.DotNetBar.ItemContainer CommentSize_ItemContainer;
        private DevComponents.DotNetBar.ItemContainer Total_ItemContainer;
        private DevComponents.DotNetBar.ItemContainer customHTMLSize_ItemContainer;
        private DevComponents.DotNetBar.ButtonX btnOperandDataSettings;
        private DevComponents.DotNetBar.ButtonX btnCommentDnlSettings;
        private DevComponents.DotNetBar.ItemContainer ProgramSize_ItemContainer;
        private DevComponents.DotNetBar.LabelX lblProgramsize;
        private DevComponents.DotNetBar.LabelX lblprogramsizeValue;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.ComboBoxItem comboBoxItem1;
        private DevComponents.DotNetBar.LabelX lblTotal;
        private DevComponents.DotNetBar.LabelX lblCommentSize;
        private DevComponents.DotNetBar.LabelX lblTotalValue;
        private DevComponents.DotNetBar.LabelX lblTotalBytes;
        private DevComponents.DotNetBar.LabelX lblCustomHTMLSize;
        private DevComponents.DotNetBar.LabelX lblTotalCustomHTMLSize;
        private DevComponents.DotNetBar.LabelX lblCustomHTMLBytes;
        private DevComponents.DotNetBar.LabelX lblProgramSizeBytes;
        private DevComponents.DotNetBar.LabelX lblCommentSizeValue;
        private DevComponents.DotNetBar.LabelX lblCommentSizeBytes;
        private DevComponents.DotNetBar.CheckBoxItem rbtnBinary;
        private DevComponents.DotNetBar.CheckBoxItem rbtnAscii;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem6;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBarX1;
        private DevComponents.DotNetBar.ProgressBarItem pbDownloadProgress;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnCommSettings;
        private DevComponents.DotNetBar.LabelItem lblTransferMode;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem5;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem4;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem9;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem8;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem2;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem12;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem11;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem10;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem15;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem14;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem1;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem16;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem17;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem18;
        private DevComponents.DotNetBar.LabelItem Dummy1;
        private DevComponents.DotNetBar.ItemContainer DownloadSystemProg_ItemContainer;
        private DevComponents.DotNetBar.CheckBoxItem cbxDownloadSystemProgram;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbSystemPrograms;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem3;
        private DevComponents.DotNetBar.ControlContainerItem controlContainer_targetToDownload;
        private DevComponents.DotNetBar.ButtonX btnSystemProgramDetail;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem7;
        private DevComponents.DotNetBar.CheckBoxItem chkSynchronizePlcClock;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbTargetToDownload;
        #endregion

        /// <summary>
        /// Its directory, not the file itself, is passed to CustomHtmlData as the base folder for
        /// converting custom HTML.
        /// </summary>
        private string m_sDownloadFileName;

        ILadder ladderProgram = null;
        FBCommonInterfaces.ICircuitDiagram circuitDiagram = null;
        global::CommonInterfaces.IProgramEditor programEditor;

        bool autoStopBeforeDownload = true;

        public LadderCompiler.LadderCompiler compile;
        ISymbolTable symbolTable = null;
        INICollection iniCollection;
        INIFile windLDRIniFile;
        
        private GlobalFunctions.InformationWindow refreshErrorMessages;

        /// <summary>
        /// Closed on the Ethernet failure paths. btnOk_Click uses ?. so a dialog that was never
        /// created is skipped, and the timer also checks IsDisposed before closing it.
        /// </summary>
        private DownloadCautionDialog downloadCautionDialog = null;

        /// <summary>
        /// Chosen by the caller. For FC6A, RecoverFromSDCard makes the constructor show the
        /// 72000-byte capacity item whatever the device settings are.
        /// </summary>
        private WindLDR.Globals.Enums.DownloadDialogType dialogType;
        bool isDownloadSuccessful = false;

        /// <summary>
        /// Both fields are set to null after a failed attempt in btnOk_Click, so a retry does not
        /// reuse a port from the earlier try.
        /// </summary>
        WindLDR.CommonInterfaces.IConnection connection = null;
        WindLDR.CommonInterfaces.IProtocol protocol = null;

        // Retreive System Program Version.
        WindLDR.Globals.SystemUpdateInfo.SystemUpdateInfo systemProgramInfo = WindLDR.Globals.SystemUpdateInfo.SystemUpdateInfo.Instance;
        List<String> systemVersions = new List<string>();
        XMLResourceManager xmlResourceManager;

        // FC6A
        const int UploadAscii = 0;
        const int UploadBinary = 1;
        /// <summary>
        /// Starts as UploadBinary (1), not UploadAscii (0).
        /// </summary>
        int programTransferMode = UploadBinary;
        /// <summary>
        /// When true, a download that finishes without success closes the dialog with
        /// DialogResult.Cancel instead of leaving it open for another try.
        /// </summary>
        public bool isAutoDownload = false;
        /// <summary>
        /// Polled by DownloadCompletionWatcher_Tick. The tick resets it to false after handling a
        /// failure, so a later download can signal completion again.
        /// </summary>
        bool isDownloadCompleted = false;
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so the tick handler can close forms
        /// and change controls without Invoke.
        /// </summary>
        System.Windows.Forms.Timer downloadCompletionWatcher = new System.Windows.Forms.Timer();
        /// <summary>
        /// Cleared by the tick handler once completion is seen, whether or not the download
        /// succeeded.
        /// </summary>
        bool isDownloadInProgress = false;

        #region web page size Constants
        long webPageSize4G = 4294967296;
        long webPageSize5M = 5242880; 
        long webPageSize4M = 4718592; 
        long webPageSize3M = 3145728; 
        long webPageSize2M = 2621440; 
        #endregion
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DownloadDialog"/> class.
        /// </summary>
        public DownloadDialog(GlobalFunctions.InformationWindow refreshInformation, string downloadFileName, 
            global::CommonInterfaces.IProgramEditor programEditor, ISymbolTable symbolTable, DownloadDialogType dialogType)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Kept for btnOk_Click, which takes its directory for the custom HTML conversion.
            m_sDownloadFileName = downloadFileName;
            this.programEditor = programEditor;
            this.symbolTable = symbolTable;
            iniCollection = INICollection.Instance;
            // Handlers below write the user's choices into this file under the section "Program
            // Download Dialog".
            windLDRIniFile = iniCollection.GetINIFile(LadderSerialiser.INIFilePath);
            refreshErrorMessages = refreshInformation;

            this.dialogType = dialogType; // Program Download \ Project Download \Recover from SD card

            // For FC4A the program, comment and total unit labels all get the WORDS_0 text key.
            // Like every other Tag change in this constructor, this happens before
            // MultiLanguage.Default.UpdateStrings(this) is called.
            if (GlobalFunctions.IsFC4A(GlobalFunctions.PLCType))
            {
                lblProgramSizeBytes.Tag = lblCommentSizeBytes.Tag = lblTotalBytes.Tag = "TXT=WORDS_0;";
            }

            #region FC6A Dynamic Semantics
            // Selects the capacity item shown in the program-size unit label. Recovery from SD
            // card gives the 72000 item. Book Standard gives 800000 and other Book types give
            // 72000. For other types with Is128kbEnabled, BrickCAN gives 640000, BrickStandard
            // gives 384000 and the rest give 72000. Without Is128kbEnabled the result is 72000.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                string programMsg = XMLResourceManager.Default.GetMLString("FC6A_PROGRAM_CAPACITY_72000BYTES");
                string capacitySettingItem = string.Empty;
                // For recovery from an SD card the device settings are not read at all, so
                // GetPlc() is not called on this path.
                if (dialogType != DownloadDialogType.RecoverFromSDCard)
                {
                    if (GlobalFunctions.IsFC6ABook(GlobalFunctions.PLCType))
                    {
                        if(GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
                        {
                            capacitySettingItem = XMLResourceManager.Default.GetMLString("DEVICE_SETTING_COMBOITEM_800000_BYTES_04");
                        
                        }
                        else
                        {
                            capacitySettingItem = XMLResourceManager.Default.GetMLString("DEVICE_SETTING_COMBOITEM_72000_BYTES_01");
                        }
                       
                    }
                    else if (programEditor.GetPlc().GetFunctionAreaSettings().Is128kbEnabled)
                    {
                        if (GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType))
                        {
                            capacitySettingItem = XMLResourceManager.Default.GetMLString("DEVICE_SETTING_COMBOITEM_640000_BYTES_03");
                        }
                        else if (GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType))
                        {
                            capacitySettingItem = XMLResourceManager.Default.GetMLString("DEVICE_SETTING_COMBOITEM_384000_BYTES_02");
                        }
                        else
                        {
                            capacitySettingItem = XMLResourceManager.Default.GetMLString("DEVICE_SETTING_COMBOITEM_72000_BYTES_01");
                        }
                    }
                    else
                    {
                        capacitySettingItem = XMLResourceManager.Default.GetMLString("DEVICE_SETTING_COMBOITEM_72000_BYTES_01");
                    }
                }
                else
                {
                    capacitySettingItem = XMLResourceManager.Default.GetMLString("DEVICE_SETTING_COMBOITEM_72000_BYTES_01");
                }

                // This label's Tag is cleared and its Text is built here from the format string
                // and the capacity item. The other unit labels are given TXT= keys in Tag instead.
                lblProgramSizeBytes.Tag = null;
                //Program capacity depends on device setting
                lblProgramSizeBytes.Text =String.Format(programMsg, capacitySettingItem);
                // The Book standard types have the larger comment file (1048576 bytes, not 32768).
                lblCommentSizeBytes.Tag = GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType) ? "TXT=FC6A_COMMENT_FILE_BYTES_1" : "TXT=FC6A_COMMENT_FILE_BYTES_0";

                // The total row is hidden for FC6A. Every other PLC type shows it.
                Total_ItemContainer.Visible = false;
            }
            #endregion
            else
            {
                Total_ItemContainer.Visible = true;
            }
            // Called after all Tag assignments above, so those keys are already in place when the
            // form's strings are updated.
            MultiLanguage.Default.UpdateStrings(this);
            // Reading the Multi Language Utility
            xmlResourceManager = XMLResourceManager.Default;
            // The timer is only wired and given its interval here; it is not started in the
            // constructor. Each tick after it starts checks the completion flag twice a second.
            downloadCompletionWatcher.Tick += new EventHandler(DownloadCompletionWatcher_Tick);
            downloadCompletionWatcher.Interval = 500;
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles the Click event of the btnCancel control.
        /// </summary>
        /// <param name="sender">sender </param>
        /// <param name="e">Event Arg</param>
        /// <returns>void</returns>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Handles the Click event of the btnOk control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Each check below returns before EnableControls(false), so a rejected request leaves
            // the dialog fully usable and opens no connection.
            bool bRetVal = false;

            #region FT1A Checking for Pass through
            // Custom web pages are refused over pass-through, and over serial unless USB CDC is in
            // use. For example, Serial with IsUSBCdcUsed false shows CUSTOM_HTML_PT_ERROR_0 and
            // stops. This check comes first, so when both apply its message wins over the FT1A
            // one.
            if (downloadUserWebPageItemContainer.Visible && chkDownloadUserWebPage.Checked)
            {
                if (GlobalObjects.CommSettings.IsPassthrough || (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Serial && !GlobalObjects.CommSettings.SerialComm.IsUSBCdcUsed))
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("CUSTOM_HTML_PT_ERROR_0"),
                        xmlResourceManager.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // For FT1A the same connection conditions block the whole download, not just the web
            // pages.
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                if (GlobalObjects.CommSettings.IsPassthrough || (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Serial && !GlobalObjects.CommSettings.SerialComm.IsUSBCdcUsed))
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("DOWNLOAD_PASS_THROUGH_UNSUPPORTED_ERROR"),
                        xmlResourceManager.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            #endregion

            #region EXDR Download validation
            // A duplicated extended data register only warns. Answering Yes continues with the
            // download, and No returns.
            if (CheckDuplicationOfExDataRegister())
            {
                string message = xmlResourceManager.GetMLString("EXTENDED_DATA_REGISTER_DUPLICATED");
                if (DialogResult.No == MessageBox.Show(message,
                    xmlResourceManager.GetMLString("IDS_Warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                {
                    return;
                }
            }
            #endregion
            // Writing temperature module parameters is refused when the Ethernet maintenance link
            // runs over Modbus TCP.
            if (chkWriteTemperatureModuleParams.Checked && GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet && GlobalObjects.CommSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP)
            {
                MessageBox.Show(xmlResourceManager.GetMLString("TEMP_MODULE_ERROR_MESSAGE_FOR_COMMUNICATION_0"),
                xmlResourceManager.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The combo's visible text is compared with localized strings, with English defaults
            // used as fallbacks, to set the global web page target drive. Text that matches none
            // of them falls back to DATA_FILES, the same drive as the HMI choice. This block runs
            // whenever the combo is visible, whatever the state of the web page checkbox.
            if (cmbTargetToDownload.Visible)
            {
                if (cmbTargetToDownload.Text == XMLResourceManager.Default.GetMLString("DOWNLOAD_TO_HMI_0", "HMI Module"))
                {
                    GlobalFunctions.WebPagesTargetDrive = ENUM_WEBPAGE_TARGET_DRIVE.DATA_FILES;
                }
                else if (cmbTargetToDownload.Text == XMLResourceManager.Default.GetMLString("DOWNLOAD_TO_CPU_0", "CPU Module"))
                {
                    GlobalFunctions.WebPagesTargetDrive = ENUM_WEBPAGE_TARGET_DRIVE.USER_ROM;
                }
                else if (cmbTargetToDownload.Text == XMLResourceManager.Default.GetMLString("DOWNLOAD_TO_CPU_1", "CPU Module (High-speed and Non-retentive)"))
                {
                    GlobalFunctions.WebPagesTargetDrive = ENUM_WEBPAGE_TARGET_DRIVE.SPEED_RAM;
                }
                else if (cmbTargetToDownload.Text == XMLResourceManager.Default.GetMLString("DOWNLOAD_TO_CPU_2", "CPU Module (SD Memory Card)"))
                {
                    GlobalFunctions.WebPagesTargetDrive = ENUM_WEBPAGE_TARGET_DRIVE.SD_CARD;
                }
                else
                {
                    GlobalFunctions.WebPagesTargetDrive = ENUM_WEBPAGE_TARGET_DRIVE.DATA_FILES;
                }
                // Converts the custom HTML using the project folder and the PLC's function area
                // settings. A false result returns here without any message from this method.
                CustomHtmlData htmlLoader = CustomHtmlData.Instance;
                htmlLoader.SetRequiredParameters(Path.GetDirectoryName(m_sDownloadFileName), programEditor.GetPlc().GetFunctionAreaSettings());
                if (!htmlLoader.ConvertCustomHTML())
                {
                    return;
                }
            }
            

            // This runs after the HTML conversion above, so the conversion has already happened
            // when the user is told nothing was selected.
            if (!chkDownloadUserProgram.Checked && !cbxDownloadwithComments.Checked &&
               !chkDownloadUserWebPage.Checked && !cbxDownloadSystemProgram.Checked)
            {
                MessageBox.Show(xmlResourceManager.GetMLString("ITEMS_TO_DOWNLOAD_IS_NOT_SELECTED_0"),
                xmlResourceManager.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            #region Project\BacNet IP setting Checking
            // The BACnet warning appears only when the user program is part of the download and
            // BACnet IP is enabled in the settings. Any answer other than OK cancels.
            if (PLCTypeDependentFunctionality.Instance.SupportsBACnetIPSettingsForEthernetPort1FAS())
            {
                IFunctionAreaSettings faSettings = programEditor.GetPlc().GetFunctionAreaSettings();
                if (chkDownloadUserProgram.Checked && faSettings.IsEnableBACnetIPSetting())
                {
                    if (MessageBox.Show(xmlResourceManager.GetMLString("DOWNLOAD_WARNING_BACNET_MAY_RESET_SYSTEM_0"),
                        xmlResourceManager.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                    {
                        return;
                    }
                }
            }
            #endregion


            bRetVal = false;
            try
            {
                // Controls are disabled before the transfer starts. When DownloadProgram returns
                // true, nothing here re-enables them or closes the connection; in the shown code
                // that is done by DownloadCompletionWatcher_Tick.
                EnableControls(false);
                bRetVal = DownloadProgram(false);
            }
            catch(Exception ex)
            {
                // An exception is turned into a failed result. Only its message goes to the
                // console, and the cleanup in finally then runs.
                bRetVal = false;
                Console.WriteLine(ex.Message);
            }
            finally
            {
                if (bRetVal == false)
                {
                    // Over Ethernet the caution dialog may be open; ?. skips it when it was never
                    // created.
                    if (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet)
                    {
                        downloadCautionDialog?.Close();
                    }

                    // The port is closed only if it was opened, so a failure before connecting
                    // does not call Close.
                    if (connection != null && connection.IsPortOpen)
                    {
                        connection.Close();  
                    }
                    EnableControls(true);
                    // Dropping both references makes the next click start from a fresh connection
                    // and protocol.
                    protocol = null;
                    connection = null;
                }
            }
        }

        /// <summary>
        /// FC6A::Download::Download Status Check
        /// This handler monitors if the download of the complete set is finished 
        /// and closes the dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DownloadCompletionWatcher_Tick(object sender, EventArgs e)
        {
            // Does nothing until the flag is set, so ticks during a transfer only cost a check.
            if (isDownloadCompleted)
            {
                // Stopping first means a single completion is handled once, even if another tick
                // comes due while the dialog is closing.
                downloadCompletionWatcher.Stop();
                isDownloadInProgress = false;
                // On success the dialog closes and returns. The connection close and flag reset at
                // the end of this method are therefore reached only on failure.
                if (IsDownloadSuccessful)
                {
                    DownloadSucceeded();
                    this.Close();
                    return;
                }
                else
                {
                    // The caution dialog is closed only over Ethernet and outside Verification
                    // mode, and only if it exists and is not already disposed.
                    if (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet && GlobalFunctions.EditorMode != EnumEditorMode.Verification)
                    {
                        if (downloadCautionDialog != null && !downloadCautionDialog.IsDisposed)
                        {
                            downloadCautionDialog.Close();
                        }
                    }
                    
                    // On failure over serial or USB the connection is closed here. The check after
                    // this block closes it for every connection type.
                    if(GlobalObjects.CommSettings.SelectedConnectionType != CommunicationSettings.ConnectionType.Ethernet && connection != null)
                    {
                      connection.Close();
                    }
                    EnableControls(true);
                    this.Cursor = Cursors.Default;

                    // With automatic download the caller gets Cancel and the dialog closes.
                    // Otherwise it stays open with its controls enabled so the user can try again.
                    if (isAutoDownload)
                    {
                        this.DialogResult = DialogResult.Cancel;
                        this.Close();
                    }
                }
                // Reached only on failure, because the success path returns above.
                if (connection != null)
                {
                    this.connection.Close();
                }

                // Resetting the flag stops later ticks from handling the same completion again.
                isDownloadCompleted = false;
            }
        }

        /// <summary>
        /// Handles the ProgressControlEvent event of the protocol control.
        /// </summary>
        /// <remarks>
        /// This is the delegate method called by protocol whenever they are 
        /// ready to send a new block of data across the port. The protocol 
        /// charecterises the amount of data that is being sent and depending 
        /// on the protocol also indicates the type of data being sent.
        /// </remarks>
        /// <param name="l_ipercent">Percentage of the transfer completed.</param>
        /// <param name="l_ibytesTransfered">Number of bytes transferred.</param>
        private void protocol_ProgressControlEvent(int l_ipercent, int l_ibytesTransfered)
        {
            // The protocol may report from a worker thread. In that case the method calls itself
            // again on the UI thread through Invoke, which blocks the caller until the bar is
            // updated. Only the percentage is shown; the byte count is passed along but not
            // displayed.
            if (this.pbDownloadProgress.InvokeRequired)
            {
                SetProgressBar step = new SetProgressBar(protocol_ProgressControlEvent);
                this.Invoke(step, new object[] { l_ipercent, l_ibytesTransfered });
            }
            else
            {
                this.pbDownloadProgress.Value = l_ipercent;
            }
        }

        private void btnCommentDnlSettings_Click(object sender, EventArgs e)
        {
            // Ladder and FBD programs take different routes to the comment download settings.
            if (!GlobalFunctions.IsFBDProgram())
            {
                // For ladder, the settings dialog opens only if ConvertLadder(false, false)
                // succeeds; on failure nothing is shown.
                if (ConvertLadder(false, false))
                {
                    CommentDownloadDialog commentDownload = new CommentDownloadDialog((ILadder)programEditor, symbolTable);
                    if (commentDownload.ShowDialog() == DialogResult.OK)
                    {
                        // Sizes are recalculated only when the settings dialog returns OK.
                        UpdateCommentAndTotalSize();
                    }
                }
            }
            else
            {
                // The FBD path converts nothing beforehand; instead it passes
                // delConvertCircuitToCode to the dialog so the dialog can request the conversion
                // itself.
                CommentDownloadDialog commentDownload = new CommentDownloadDialog((FBCommonInterfaces.ICircuitDiagram)programEditor, symbolTable);
                //For secondary program tabs, programEditor program does not get compiled automatically
                //The events seem to be broken and hence there is no auto compile program on tab with focus.
                commentDownload.DelConvertCircuitToCodeFile += delConvertCircuitToCode;
                if(commentDownload.ShowDialog() == DialogResult.OK)
                {
                    UpdateCommentAndTotalSize();
                }
            }
        }
        #endregion

        #region Methods

        private void cbxDownloadwithComments_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            // The settings button follows the checkbox, and the same state is passed to the editor
            // before the comment and total sizes are recalculated.
            btnCommentDnlSettings.Enabled = ((DevComponents.DotNetBar.CheckBoxItem)sender).Checked;
            programEditor.SetDownloadCommentStatus(((DevComponents.DotNetBar.CheckBoxItem)sender).Checked);
            UpdateCommentAndTotalSize();
        }

        private void cmbTargetToDownload_SelectedIndexChanged(object sender, EventArgs e)
        {

            // For FC6A Book, the maximum web page size shown depends on the target, so the label
            // is rebuilt from getStrWebPageMaxSizeForFC6ABook on every change.
            if (GlobalFunctions.IsFC6ABook(GlobalFunctions.PLCType))
            {
                String strWebPageMaxSizeForFC6ABook = String.Empty;
                strWebPageMaxSizeForFC6ABook = getStrWebPageMaxSizeForFC6ABook();
                
                lblCustomHTMLBytes.Text = String.Format(xmlResourceManager.GetMLString("CUSTOM_HTML_SIZE_IN_BYTES_1", "bytes (Max: {0} bytes)"),
                    strWebPageMaxSizeForFC6ABook);
            }

            // The choice is saved only when there is more than one target to choose from.
            if (cmbTargetToDownload.Items.Count > 1)
            {
                // Saved indexes: HMI is 0, CPU is 1, high-speed non-retentive CPU is 2 and SD card
                // is 3. For example, choosing the SD card item writes "3". Text that matches none
                // of them keeps the starting value 1, the CPU Module index.
                int iSelectedIndex = 1; // default
                if (cmbTargetToDownload.SelectedItem.ToString() == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("DOWNLOAD_TO_HMI_0", "HMI Module"))
                {
                    iSelectedIndex = 0;
                }
                else if (cmbTargetToDownload.SelectedItem.ToString() == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("DOWNLOAD_TO_CPU_0", "CPU Module"))
                {
                    iSelectedIndex = 1;
                }
                else if (cmbTargetToDownload.SelectedItem.ToString() == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("DOWNLOAD_TO_CPU_1", "CPU Module (High-speed and Non-retentive)"))
                {
                    iSelectedIndex = 2;
                }
                else if (cmbTargetToDownload.SelectedItem.ToString() == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("DOWNLOAD_TO_CPU_2", "CPU Module (SD Memory Card)"))
                {
                    iSelectedIndex = 3;
                }
                // Saved as text under the key "Target to download web page".
                windLDRIniFile.WriteValue("Program Download Dialog", "Target to download web page", iSelectedIndex.ToString());
            }
        }


        private void cbxDownloadSystemProgram_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            // The version combo can be used only while system program download is checked.
            cmbSystemPrograms.Enabled = ((DevComponents.DotNetBar.CheckBoxItem)sender).Checked;

            // The checkbox state is saved as "1" or "0", and only when system software download is
            // enabled.
            if (GlobalFunctions.IsSystemSoftwareDownloadEnabled())
            {
                windLDRIniFile.WriteValue("Program Download Dialog", "Download System Program", ((DevComponents.DotNetBar.CheckBoxItem)sender).Checked ? "1" : "0");
            }
            // Downloading system software turns off and unchecks the keep-output, suspend-I/O and
            // operand-clear options. Unchecking it enables them again but does not restore their
            // earlier checked states.
            if (cbxDownloadSystemProgram.Checked)
            {
                cbxKeepOputDuringDownload.Enabled = cbxSuspendIO.Enabled = cbxOperandClear.Enabled = false;

                cbxKeepOputDuringDownload.Checked = cbxSuspendIO.Checked = cbxOperandClear.Checked = false;
            }
            else
            {
                cbxKeepOputDuringDownload.Enabled = cbxSuspendIO.Enabled = cbxOperandClear.Enabled = true;
            }
        }

        private void cmbSystemPrograms_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The INI key depends on the PLC type, and the stored value is the selected item's
            // display text.
            string SelectedPlcNameinIni = systemProgramInfo.GetIniKeyForSelectedSystemProgram(GlobalFunctions.PLCType);
            windLDRIniFile.WriteValue("Program Download Dialog", SelectedPlcNameinIni, cmbSystemPrograms.SelectedItem.ToString());
            // For FC6A the detail button is disabled when the "Upgrade all modules (Latest)" item
            // is chosen and enabled for any other item.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                if (cmbSystemPrograms.SelectedItem.ToString() == XMLResourceManager.Default.GetMLString("SYSTEM_DOWNLOAD_UPGRADE_ALL_0", "Upgrade all modules (Latest)"))
                {
                    btnSystemProgramDetail.Enabled = false;
                }
                else
                {
                    btnSystemProgramDetail.Enabled = true;
                }
            }
        }

        private void btnSystemProgramDetail_Click(object sender, EventArgs e)
        {
            // The detail dialog is disposed when the using block ends, even if ShowDialog throws.
            using (DownloadSystemProgramDialog SoftwareDetail = new DownloadSystemProgramDialog(programEditor, false))
            {
                if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                { 
                    // For FC6A the chosen version text is saved under "Selected Version" before
                    // the dialog opens, and the dialog is set to cover all modules.
                    windLDRIniFile.WriteValue("Program Download Dialog", "Selected Version", cmbSystemPrograms.SelectedItem.ToString());
                    SoftwareDetail.ModuleName = "All";
                }
                SoftwareDetail.ShowDialog();
            }

            // Runs only after the detail dialog has closed and been disposed.
            SetSystemProgramComboBoxIndex();
        }

        #endregion
    }
}
