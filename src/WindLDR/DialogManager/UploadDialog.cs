/*
 * Lets the user choose the transfer mode, whether operand data is read after the upload and
 * whether user web pages are uploaded, and writes each choice to the WindLDR INI file as it
 * changes. The OK button builds the connection, protocol and an empty program, then starts the
 * protocol's upload on a worker thread through a delegate's BeginInvoke. CallbackUpload records
 * the result on that thread and sets a completion flag, which a 500 ms forms timer polls on the UI
 * thread. On success the tick reads the selected operand data, records the code file name and
 * closes the dialog; on failure it shows an error and re-enables the controls. ShowUploadDialog
 * and ExecuteVerify show the dialog modally and return whether the last upload succeeded;
 * ExecuteVerify first retitles it as Compare.
 */
using DevComponents.DotNetBar;
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;

#region "WindLDR Defined Namespace"
using WindLDR.Serialization;
using CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.PLCCommunication;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses;
using WindLDR.Globals.Objects;
using FBCommonInterfaces;
#endregion

namespace WindLDR.DialogManager
{
    public partial class UploadDialog : Form
    {
        #region Private member variables

        private const int PLC = 0;
        private const int LOADER = 1;
        /// <summary>
        /// These are the values kept in programTransferMode and written to the INI file as "Program
        /// Transfer Mode". The protocol gets EnumTransferMode values instead, chosen in
        /// btnOk_Click.
        /// </summary>
        private const int UPLOAD_ASCII = 0;
        private const int UPLOAD_BINARY = 1;
        /// <summary>
        /// Set on the worker thread by CallbackUpload. It is read by the timer tick and, after the
        /// dialog closes, by ShowUploadDialog and ExecuteVerify. btnOk_Click resets it to false
        /// before each attempt.
        /// </summary>
        bool isUploadSuccessful = false;

        /// <summary>
        /// Holds the fifteen entries made by AddDefaultOperandBackups. The Setting button's dialog
        /// is given this list, and after a successful upload it is handed to the new program when
        /// the read option is checked.
        /// </summary>
        List<IOperandDataBackup> lstOperandDataBackup = new List<IOperandDataBackup>();
        /// <summary>
        /// Starts as binary, then Load replaces it with the INI value. After that the two
        /// transfer-mode radio handlers keep it in step.
        /// </summary>
        int programTransferMode = UPLOAD_BINARY;
        /// <summary>
        /// Null until OK is pressed. Each press replaces it with a new CircuitDiagram or Ladder,
        /// which UploadedLadder and UploadedCircuit expose.
        /// </summary>
        IProgramEditor programEditor;
        XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        string uploadFileName = string.Empty;
        /// <summary>
        /// Stays null until an upload succeeds, because only UploadSuccessed copies uploadFileName
        /// into it.
        /// </summary>
        string uploadedCodeFileName = null;
        int dialogHelpTopicID;
        INICollection iniCollection;
        INIFile windLDRIniFile;
        /// <summary>
        /// This is a Windows Forms timer, so its Tick runs on the UI thread. That is why the
        /// completion work is done there rather than in the worker callback.
        /// </summary>
        Timer uploadCompletionWatcher = new Timer();
        ITagProvider tagManager = new WindLDR.TagManager.TagProvider();

        // FC6A protocol and connection
        IProtocol protocol;
        /// <summary>
        /// Both are replaced on every OK press and are used afterwards by the timer tick and by
        /// CloseComPort.
        /// </summary>
        IConnection connection;

        /// <summary>
        /// Written by CallbackUpload on the worker thread and polled by the timer tick, which
        /// resets it once handled.
        /// </summary>
        bool isUploadCompleted = false;
        /// <summary>
        /// True from the OK press until the tick handles completion. While it is set, FormClosing
        /// refuses to close the dialog.
        /// </summary>
        bool isUploadInProgress = false;

        #endregion

        #region Public member functions

        public UploadDialog()
        {
            // Must run first, because every following step touches the designer's controls.
            InitializeComponent();

            AddDefaultOperandBackups();

            iniCollection = INICollection.Instance;
            // Cached here for the handlers that save settings. GetUploadSettings looks up the same
            // file again by the same path.
            windLDRIniFile = iniCollection.GetINIFile(LadderSerialiser.INIFilePath);

            MultiLanguage.Default.UpdateStrings(this);

            //Initialize Timer
            uploadCompletionWatcher.Tick += new EventHandler(UploadCompletionWatcher_Tick);
            // Completion is noticed within about half a second of the worker finishing.
            uploadCompletionWatcher.Interval = 500;

            // For FBD projects the web-page options are hidden. btnOk_Click checks this visibility
            // as well, so a hidden checkbox never requests web pages, even if its INI value is 1.
            uploadUserWebPageItemContainer.Visible = itemContainerUploadWebPage.Visible = !WindLDR.Globals.Functions.GlobalFunctions.IsFBDProgram();

        }

        #endregion

        #region Public event handlers

        /// <summary>
        /// Runs whenever the form gains focus. This includes after Load, which calls Activate(),
        /// and after the communication settings dialog closes. So the binary option is re-evaluated
        /// against the current connection settings and the checkboxes are reloaded from the
        /// "Program Upload Dialog" section.
        /// </summary>
        private void UploadDialog_Activated(object sender, EventArgs e)
        {
            EnableOrDisableBinaryOption();
            // Reads the "Operand Write" key, which chkUploadOperandBackupData_Click writes.
            // Because Activated follows Load, this value replaces the one Load read from "Operand
            // Read After Upload".
            chkUploadOperandBackupData.Checked = GetUploadSettings("Operand Write", 0);
            btnReadDeviceData.Enabled = chkUploadOperandBackupData.Checked;
            // Detached so that loading Checked from the INI file does not write the same value
            // straight back; it is reattached at the end.
            chkUploadUserWebPage.CheckedChanged -= new CheckBoxChangeEventHandler(chkUploadUserWebPage_CheckedChanged);
            chkUploadUserWebPage.Enabled = true;
            chkUploadUserWebPage.Checked = GetUploadSettings("UploadWeb", 1);
            // The model radios and the target list are usable only when web-page upload is
            // checked. The list also needs "FC6A Plus" to be selected.
            rbtnCategoryFC5A6ABrick.Enabled = rbtnCategoryFC6ABook.Enabled = cmbTargetUpload.Enabled = chkUploadUserWebPage.Checked;
            if (chkUploadUserWebPage.Checked)
            {
                cmbTargetUpload.Enabled = rbtnCategoryFC6ABook.Checked;
            }
            chkUploadUserWebPage.CheckedChanged += new CheckBoxChangeEventHandler(chkUploadUserWebPage_CheckedChanged);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The protocol may raise this from the upload's worker thread. In that case the call is
        /// re-sent through Invoke, which runs this same method synchronously on the UI thread. The
        /// return then stops the worker from also setting the value. Only percent is shown.
        /// </summary>
        void protocol_ProgressControlEvent(int percent, int bytesTransfered)
        {
            // If the control has different thread then we need to invoke it.
            if (pbUploadProgress.InvokeRequired)
            {
                SetProgressBar del = new SetProgressBar(protocol_ProgressControlEvent);
                this.Invoke(del, percent, bytesTransfered);
                return;
            }

            pbUploadProgress.Value = percent;
        }

        private void btnCommParam_Click(object sender, EventArgs e)
        {
            CommunicationSettingsDialog commSettingDlg = new CommunicationSettingsDialog();
            commSettingDlg.ShowDialog();
            // Re-activating the upload dialog raises Activated, so a changed connection type is
            // reflected in the binary option.
            Activate();
        }

        private void UploadDialog_HelpButtonClicked(object sender, CancelEventArgs e)    
        {
            ShowHelp();
        }

        private void UploadDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                ShowHelp();
            }
        }

        private void btnReadDeviceData_Click(object sender, EventArgs e)
        {
            // The editor dialog is given the same list object that UploadSuccessed later hands to
            // the program.
            UploadOperandBackupData operandDataBackup = new UploadOperandBackupData(lstOperandDataBackup);
            operandDataBackup.ShowDialog();
        }

        private void chkUploadOperandBackupData_Click(object sender, EventArgs e)
        {
            // Saves to the key that Activated reads, and enables the Setting button only when the
            // option is checked.
            windLDRIniFile.WriteValue("Program Upload Dialog", "Operand Write", chkUploadOperandBackupData.Checked ? "1" : "0");
            btnReadDeviceData.Enabled = chkUploadOperandBackupData.Checked;
        }

        private void chkUploadUserWebPage_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            // Saves "1" or "0" under "UploadWeb", then applies the same enabling rule as
            // Activated.
            windLDRIniFile.WriteValue("Program Upload Dialog", "UploadWeb", chkUploadUserWebPage.Checked ? 1.ToString() : 0.ToString());
            rbtnCategoryFC5A6ABrick.Enabled = rbtnCategoryFC6ABook.Enabled = cmbTargetUpload.Enabled = chkUploadUserWebPage.Checked;
            if (chkUploadUserWebPage.Checked)
            {
                cmbTargetUpload.Enabled = rbtnCategoryFC6ABook.Checked;
            }
        }

        private void UploadDialog_Load(object sender, EventArgs e)
        {
            // The integer default applies when the key is missing, so a first run starts in
            // binary. EnableOrDisableBinaryOption may then force ASCII.
            programTransferMode = windLDRIniFile.ReadValue("Program Upload Settings", "Program Transfer Mode", UPLOAD_BINARY);
            EnableOrDisableBinaryOption();

            string uploadOperand = windLDRIniFile.ReadValue("Program Upload Settings", "Operand Read After Upload", "0");
            chkUploadOperandBackupData.Checked = (uploadOperand.Equals("1") ? true : false);

            // The CheckedChanged handler is attached by the designer, so this assignment also
            // writes the value back and updates the enabled states.
            chkUploadUserWebPage.Checked = GetUploadSettings("UploadWeb", 1);
            string ftpd = windLDRIniFile.ReadValue("Program Upload Settings", "UploadUserWebPageSelectedPLC", "0");
            // "0" selects the All-in-One model and any other value selects FC6A Plus. Setting
            // these radios also runs their handlers, which save the choice and mirror each other.
            rbtnCategoryFC5A6ABrick.Checked = (ftpd.Equals("0") ? true : false);
            cmbTargetUpload.Enabled = rbtnCategoryFC6ABook.Checked = !rbtnCategoryFC5A6ABrick.Checked;
            // The saved target is stored as an index into this list, so these four entries must
            // keep this order.
            cmbTargetUpload.Items.Add(xmlResourceManager.GetMLString("DOWNLOAD_TO_HMI_0", "HMI Module"));
            cmbTargetUpload.Items.Add(xmlResourceManager.GetMLString("DOWNLOAD_TO_CPU_0", "CPU Module"));
            cmbTargetUpload.Items.Add(xmlResourceManager.GetMLString("DOWNLOAD_TO_CPU_1", "CPU Module (High-speed and Non-retentive)"));
            cmbTargetUpload.Items.Add(xmlResourceManager.GetMLString("DOWNLOAD_TO_CPU_2", "CPU Module (SD Memory Card)"));
            int selectedIndex = 1;
            // int.TryParse sets selectedIndex to 0 when it fails, so the default of 1 only applies
            // through the INI default string. A missing key gives "1", which selects CPU Module. A
            // value such as "abc" gives 0, which selects HMI Module. Setting SelectedIndex raises
            // SelectedIndexChanged, which saves the index again.
            int.TryParse(windLDRIniFile.ReadValue("Program Upload Settings", "UploadUserWebPageTarget", 1.ToString()), out selectedIndex);
            cmbTargetUpload.SelectedIndex = selectedIndex;

            Activate();
        }

        private void UploadDialog_Shown(object sender, EventArgs e)
        {
            this.btnOk.Focus();
        }

        private void UploadDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While the worker is running, every close attempt is refused, including the title-bar
            // button and Esc through CancelButton.
            if(isUploadInProgress)
            {
                e.Cancel = true;
                return;
            }

            // A Retry result keeps the dialog open. The operand option is still saved below.
            if (this.DialogResult == DialogResult.Retry)
            {
                e.Cancel = true;
            }

            if (chkUploadOperandBackupData.Checked)
            {
                windLDRIniFile.WriteValue("Program Upload Settings", "Operand Read After Upload", "1");
            }
            else
            {
                windLDRIniFile.WriteValue("Program Upload Settings", "Operand Read After Upload", "0");
            }
        }

        private void rbtnModeBinary_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            // Toggling the pair can raise both handlers. Each one derives the same mode from its
            // own state, so the result does not depend on their order. Choosing ASCII gives 0 from
            // both. This also means that when EnableOrDisableBinaryOption forces ASCII, the INI
            // value becomes 0.
            programTransferMode = (((CheckBoxItem)sender).Checked)
                                                                    ? UPLOAD_BINARY : UPLOAD_ASCII;
            windLDRIniFile.WriteValue("Program Upload Settings", "Program Transfer Mode", programTransferMode.ToString());
        }

        private void rbtnModeAscii_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            programTransferMode = !(((CheckBoxItem)sender).Checked)
                                                                    ? UPLOAD_BINARY : UPLOAD_ASCII;
            windLDRIniFile.WriteValue("Program Upload Settings", "Program Transfer Mode", programTransferMode.ToString());
        }

        /// <summary>
        /// Runs on the UI thread, so closing the connection, showing the message and closing the
        /// form all happen away from the worker.
        /// </summary>
        private void UploadCompletionWatcher_Tick(object sender, EventArgs e)
        {
            if (isUploadCompleted)
            {
                uploadCompletionWatcher.Stop();
                // Must be cleared before this.Close() below, otherwise FormClosing would cancel
                // the close.
                isUploadInProgress = false; 

                if (isUploadSuccessful)
                {
                    UploadSuccessed(protocol, connection);
                    connection.Close();
                    this.Close();
                }
                else
                {
                    // Shown for any failed result, including an exception caught in
                    // CallbackUpload. The timer is stopped and the controls are re-enabled, so the
                    // user can press OK again.
                    MessageBox.Show(xmlResourceManager.GetMLString("IDS_UploadCableDisconnected", "The PLC is not responding. Check the cabling and the communication settings. After checking, try again. Program not uploaded."), 
                                        xmlResourceManager.GetMLString("IDS_ProgramUpload", "Upload Program"), 
                                        MessageBoxButtons.OK, 
                                        MessageBoxIcon.Error);

                    connection.Close();
                    EnableControls(true);
                    this.Cursor = Cursors.Default;
                }

                // Reset so that later ticks do nothing until the next upload completes.
                isUploadCompleted = false;

                
            }
        }

        private void rbtnCategoryFC5A6ABrick_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            if(rbtnCategoryFC5A6ABrick.Checked)
            {
                // Only the radio that becomes checked saves its choice, so the unchecking call
                // from the other handler writes nothing.
                windLDRIniFile.WriteValue("Program Upload Settings", "UploadUserWebPageSelectedPLC", "0");
            }
            // Keeps the pair exclusive by hand. The target list is usable only for FC6A Plus.
            rbtnCategoryFC6ABook.Checked = !rbtnCategoryFC5A6ABrick.Checked;
            cmbTargetUpload.Enabled = !rbtnCategoryFC5A6ABrick.Checked;
        }

        private void rbtnCategoryFC6ABook_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            if(rbtnCategoryFC6ABook.Checked)
            {
                windLDRIniFile.WriteValue("Program Upload Settings", "UploadUserWebPageSelectedPLC", "1");
            }


            rbtnCategoryFC5A6ABrick.Checked = !rbtnCategoryFC6ABook.Checked;
            cmbTargetUpload.Enabled = rbtnCategoryFC6ABook.Checked;
        }

        private void cmbTargetUpload_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saves the position in the list filled by Load, from 0 for HMI Module to 3 for the SD
            // memory card.
            windLDRIniFile.WriteValue("Program Upload Settings", "UploadUserWebPageTarget", cmbTargetUpload.SelectedIndex.ToString());
        }
        #endregion

        #region Public Properties

        public bool ShowUploadDialog()
        {
            // The help topic must be set before showing, because F1 and the help button read it.
            dialogHelpTopicID = (int)Globals.Enums.HelpFileTopicIDs.Upload;
            this.ShowDialog();
            // ShowDialog blocks until the dialog closes, so this is the outcome of the last
            // attempt.
            return isUploadSuccessful ;
        }


        public DialogResult ExecuteVerify()
        {
            //Sets up UploadDialog title, buttons, progressbar as per verify
            SetUpDialogForVerify();
            this.ShowDialog();

            // Only success and cancel are reported; the reason for a failure is not passed on.
            if (isUploadSuccessful)
                return DialogResult.OK;
            else
                return DialogResult.Cancel;
        }

        void EnableControls(bool isEnable)
        {
            // The whole option panel and all buttons are disabled together for the duration of an
            // upload.
            this.btnCancel.Enabled = this.UploadFormItemPanel.Enabled = isEnable;
            this.btnOk.Enabled = this.btnCommParam.Enabled = isEnable;
        }

        void CloseComPort()
        {
            // Closes only an existing, open port, so it does nothing before the first OK press.
            if (connection != null && connection.IsPortOpen)
            {
                connection.Close();
            }
        }

        void ShowHelp()
        {
            GlobalFunctions.ShowHelp(this, HelpFileType.ProductionDesign, dialogHelpTopicID);
        }

        void SetUpDialogForVerify()
        {
            // Turns the same dialog into Compare. Hiding the operand-read container does not clear
            // chkUploadOperandBackupData, which UploadSuccessed still checks.
            this.Text = XMLResourceManager.Default.GetMLString("COMPARE_0", "Compare");
            this.dialogHelpTopicID = (int)HelpFileTopicIDs.Verify;
            this.ReadReceiveData_ItemContainer.Visible = false;
            chkUploadUserWebPage.Checked = GetUploadSettings("UploadWeb", 1);
            // Shrinks the panel and the form to account for the hidden row.
            this.UploadFormItemPanel.Height = 170;
            this.Height = 255;
            this.dialogHelpTopicID = (int)HelpFileTopicIDs.Verify;            
        }

        void ReadOperandDataFromPLC(IProtocol protocol, IProgramEditor program)
        {
            // Keeps the protocol it was given in the field.
            this.protocol = protocol;

            // Workaround for first-gen MICROs, sending the Stop command again when checking operand data requires us to wait a little...
            if (WindLDR.Globals.Functions.GlobalFunctions.PLCType == Globals.Enums.EnumPLCTypes.PLCTYPE_MICRO)
                System.Threading.Thread.Sleep(2000);

            // After UploadSuccessed, this is the dialog's own list of fifteen entries.
            List<IOperandDataBackup> selDataBackup = program.LstOperandDataBackup;

            int operandListCount = selDataBackup.Count;

            for (int cnt = 0; cnt < operandListCount; cnt++)
            {
                IOperandDataBackup selData = selDataBackup[cnt];
                // A null entry ends the loop, so entries after it are not read.
                if (selData == null)
                    break;

                // Reads only entries that are both enabled and selected; other entries keep their
                // current values.
                if (selData.Enabled && selData.Selected)
                {
                    protocol.ReadOperandDataFromPLC(selData);
                }
            }
        }

        bool GetUploadSettings(string key, int defaultval)
        {
            // Returns true only when the stored integer is exactly 1. For example, 2 reads as
            // false, and a missing key uses defaultval.
            return WindLDR.Globals.INIFileHandler.INICollection.Instance.GetINIFile(WindLDR.Serialization.LadderSerialiser.INIFilePath).ReadValue("Program Upload Dialog", key, defaultval) == 1;
        }

        void AddDefaultOperandBackups()
        {
            // Names are "upload_", then the index as two upper-case hex digits, then 'b'. Index 10
            // gives "upload_0Ab" and index 14 gives "upload_0Eb". Each entry starts with a single
            // zero value.
            int backupCount = 15;
            string strDataName = "upload_";
            for (int cnt = 0; cnt < backupCount; cnt++)
            {
                lstOperandDataBackup.Add(new OperandDataBackup());
                lstOperandDataBackup[cnt].DataName = strDataName + cnt.ToString("X2") + 'b';
                lstOperandDataBackup[cnt].BackupData = new List<long>();
                lstOperandDataBackup[cnt].BackupData.Add(0);
            }
        }

        void EnableOrDisableBinaryOption()
        {
            // Binary stays available unless one of the rules below turns it off.
            bool transferModeOption = true;

            // A phone connection always forces ASCII. FT1A controllers skip the connection checks
            // below, so binary is allowed for them.
            if (GlobalFunctions.IsPhoneConnected())
                transferModeOption = false;
            else if (!GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                CommunicationSettings.ConnectionType currentConnectionType = Globals.Objects.GlobalObjects.CommSettings.SelectedConnectionType;

                switch (currentConnectionType)
                {
                    case CommunicationSettings.ConnectionType.Serial:
                        {
                            // && binds tighter than ||, so binary is off over serial in three
                            // cases. The first is USB CDC on a PLC that is neither FC6ABRICK nor
                            // FC6A. The second is passthrough. The third is an FC6A without USB
                            // CDC. For example, an FC6A over USB CDC without passthrough keeps
                            // binary, while an FC6A on a plain serial port loses it.
                            if (Globals.Objects.GlobalObjects.CommSettings.SerialComm.IsUSBCdcUsed
                                && !GlobalFunctions.PLCType.Equals(EnumPLCTypes.PLCTYPE_FC6ABRICK) && !GlobalFunctions.IsFC6A(GlobalFunctions.PLCType)
                                || Globals.Objects.GlobalObjects.CommSettings.IsPassthrough
                                || GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && !Globals.Objects.GlobalObjects.CommSettings.SerialComm.IsUSBCdcUsed)
                            {
                                transferModeOption = false;
                            }
                            break;
                        }
                    case CommunicationSettings.ConnectionType.Ethernet:
                        {
                            // Over Ethernet, binary is kept only for FC6ABRICK or FC6A PLCs
                            // without passthrough. A MICRO over Ethernet therefore gets ASCII.
                            // Other connection types keep binary.
                            if (!GlobalFunctions.PLCType.Equals(EnumPLCTypes.PLCTYPE_FC6ABRICK) && !GlobalFunctions.IsFC6A(GlobalFunctions.PLCType)
                                || Globals.Objects.GlobalObjects.CommSettings.IsPassthrough)
                            {
                                transferModeOption = false;
                            }
                            break;
                        }
                }
            }


            if (transferModeOption == true)
            {
                this.rbtnModeBinary.Enabled = true;
                // When binary is allowed, the user's saved mode is restored; otherwise ASCII is
                // forced, and the ASCII handler saves that choice.
                if (programTransferMode.Equals(UPLOAD_BINARY))
                    rbtnModeBinary.Checked = true;
                else
                    rbtnModeAscii.Checked = true;
            }
            else
            {
                this.rbtnModeBinary.Enabled = false;
                rbtnModeAscii.Checked = true;
            }
        }
        #region FC6A Upload

        public void CallbackUpload(IAsyncResult result)
        {
            // The delegate was passed as AsyncState so that EndInvoke can be called on it. This
            // callback runs on the worker thread, not the UI thread.
            DelUploadProgram del = (DelUploadProgram)result.AsyncState;
            try
            {
                // EndInvoke returns the protocol's result, or rethrows an exception from
                // UploadProgram, which counts as a failure.
                isUploadSuccessful = del.EndInvoke(result);
            }
            catch (Exception)
            {
                isUploadSuccessful = false;
            }
            // Set after the result, so the polling tick never sees completion without the outcome.
            isUploadCompleted = true;
        }

        private void UploadSuccessed(IProtocol protocol, IConnection connection)
        {
            if (chkUploadOperandBackupData.Checked)
            {
                // Replaces the new program's backup list with the dialog's list before reading.
                programEditor.LstOperandDataBackup = lstOperandDataBackup;

                ReadOperandDataFromPLC(protocol, programEditor);
            }

            

            // Recording the name here means UploadedCodeFileName is set only after a successful
            // upload.
            uploadedCodeFileName = uploadFileName;
            
        }

        private bool VerifyProgrammingMethod(FT1AProgramType programmingMethod)
        {
            bool verify = true;

            switch (programmingMethod)
            {
                case FT1AProgramType.LadderDiagram:
                    // Returns false when a ladder program is offered to an FBD project, or an FBD
                    // program to a ladder project. Any other value returns true.
                    if (GlobalFunctions.IsFBDProgram())
                        verify = false;
                    break;

                case FT1AProgramType.FunctionBlockDiagram:
                    if (!GlobalFunctions.IsFBDProgram())
                        verify = false;                    
                    break;
            }

            return verify;
        }

        private void UploadFailProcess()
        {
            this.Cursor = Cursors.Default;
            // Closes the port only if it is open, then restores the cursor, the controls and the
            // closing rule.
            CloseComPort();
            EnableControls(true);
            isUploadInProgress = false;
        }

        #endregion
        #endregion

        #region UploadProperties
        public ILadder UploadedLadder
        {
            // Exactly one of these two properties is non-null after OK, depending on the kind of
            // editor btnOk_Click created; both are null before that.
            get { return this.programEditor as ILadder; }
        }
        
        public ICircuitDiagram UploadedCircuit
        {
            get { return this.programEditor as ICircuitDiagram; }
        }
        
        /// <summary>
        /// This is being used after Both Upload and Verify for checking opened file is same as uploaded file
        /// </summary>
        public string UploadedCodeFileName
        {
            get { return uploadedCodeFileName; }
        }

        #endregion        

        #region Class members
        /// <summary>
        /// Matches protocol_ProgressControlEvent so that the handler can re-invoke itself on the UI
        /// thread.
        /// </summary>
        delegate void SetProgressBar(int percentage, int bytesTransfered);
        /// <summary>
        /// Matches protocol.UploadProgram and is used to run it asynchronously with BeginInvoke.
        /// </summary>
        delegate bool DelUploadProgram(WindLDR.DataClasses.UploadSettings uploadSetting);
        #endregion
    }
}

namespace WindLDR.DialogManager
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using WindLDR.CommonInterfaces;
    using WindLDR.DataClasses;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.Objects;
    using WindLDR.PLCCommunication;
    using WindLDR.TagManager;

    public partial class UploadDialog
    {
        /// <summary>
        /// Name of the code file the program is uploaded into, in the upload's working folder.
        /// </summary>
        private const string UploadCodeFileName = "Upload.cod";

        /// <summary>
        /// Connects to the controller of the communication settings and uploads its program into a
        /// code file of a new working folder on a worker thread; the completion watcher finishes it.
        /// The uploaded program goes into a new program of the project's kind (UploadedLadder or
        /// UploadedCircuit), which the caller reads the code file into.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // A new connection and protocol are made on each press, using the current
            // communication settings and PLC type.
            IConnectionManager connectionManager = new ConnectionManager();
            connection = connectionManager.GetConnection(GlobalObjects.CommSettings.SelectedConnectionType);
            protocol = connectionManager.GetProtocol(GlobalFunctions.PLCType);
            // The protocol may raise this from the worker thread; protocol_ProgressControlEvent
            // marshals it to the UI thread.
            protocol.ProgressControlEvent += protocol_ProgressControlEvent;

            // A folder of its own, so that the uploaded web pages (CustomHTML beside the code file) are
            // not mixed with the project's.
            string folder = new WindLDR.Globals.ArchiveManager().CreateWorkingDirectory(Path.GetTempPath());
            // The code file's path is passed to the protocol and later exposed through
            // UploadedCodeFileName.
            uploadFileName = Path.Combine(folder, UploadCodeFileName);
            if (GlobalFunctions.IsFBDProgram())
            {
                programEditor = new FBDDataClasses.CircuitDiagram(new SymbolTable(-1));
            }
            else
            {
                programEditor = new Ladder();
            }
            // The new program is tied to the current PLC type before anything is uploaded into it.
            programEditor.SetPlc(GlobalFunctions.PLCType);

            UploadSettings uploadSettings = new UploadSettings();
            uploadSettings.UploadFileName = uploadFileName;
            // Checking Enabled as well means a disabled binary option always sends ASCII, whatever
            // Checked says.
            uploadSettings.TransferMode = rbtnModeBinary.Enabled && rbtnModeBinary.Checked ? (int)EnumTransferMode.BinaryCode : (int)EnumTransferMode.ASCII;
            uploadSettings.UploadUserWebPages = uploadUserWebPageItemContainer.Visible && chkUploadUserWebPage.Checked;

            // All state is set before BeginInvoke, so the callback cannot report completion before
            // the flags are reset.
            EnableControls(false);
            Cursor = Cursors.WaitCursor;
            isUploadSuccessful = false;
            isUploadCompleted = false;
            // From here on, FormClosing refuses to close the dialog until the timer tick clears
            // this flag.
            isUploadInProgress = true;
            DelUploadProgram upload = new DelUploadProgram(protocol.UploadProgram);
            // The delegate is also passed as the state object so that CallbackUpload can call
            // EndInvoke on it.
            upload.BeginInvoke(uploadSettings, new AsyncCallback(CallbackUpload), upload);
            // The timer starts after the worker so that its ticks find the flags already reset.
            uploadCompletionWatcher.Start();
        }
    }
}
