/*
 * Edits the function area settings of an FC5A or FC6A PLC in a tabbed form, working on copies so
 * that the caller's data changes only when OK is accepted. The constructor picks the Book or Brick
 * settings object by PLC type, takes working copies of the Modbus table and remote host list, and
 * creates one helper object per tab, each given this form. Load snapshots the settings, wires
 * group-change and grid events, has each helper build its tab, copies settings into the controls
 * and opens the requested tab. OK validates, may ask for confirmation, writes the controls back,
 * raises GetFC5ABookFASEvent and copies the working copies into the caller's objects. Cancel, or
 * closing any other way, restores the snapshot; canCloseBaseForm tells OK whether to close.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using WindLDR.TagManager;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
namespace WindLDR.DialogManager
{
    public partial class RestFC5ADialog : Form,
                                          IFASBaseTabs,
                                          IFASCommunicationGridTab,
                                          IFASKeyMatrixTab,
                                          IFASExternalDevicesTab,
                                          IFASProtectionTab,
                                          IFASDeviceSettingsTab,
                                          IFASSelfDiagnosticTab,
                                          IFASNetworkSettingsTab,
                                          IFASEmailSettingsTab,
                                          IFASNetworkManagementTab,
                                          IFASConnectionsTab,
                                          IFASWebServerTabCode
    {
        Utility utility = new Utility();
        bool canCloseBaseForm = true;
        List<ButtonItem> listFASTabButtons = new List<ButtonItem>();
        ITagProvider tagManager = new TagProvider();
        XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        byte[] arrInputFunction = new byte[4];
        byte[] arrHscOutput = new byte[4];
        /// <summary>
        /// Built from an array of four null entries, so the list starts with Count 4 and every
        /// element null until one is assigned.
        /// </summary>
        List<byte[]> listHscParameters = new List<byte[]>(new byte[4][]);
        byte[] arrCommSelectInput = new byte[9];
        byte[] arrCommTimeOver = new byte[9];
        byte[] arrCommFormat = new byte[9];
        byte[] arrCommMode = new byte[9];
        byte[] arrCommDevice = new byte[9];
        byte[] arrSlaves = new byte[31];
        byte[,] arrCommOptions = new byte[8, 2];
        List<ushort> modbusInfo = new List<ushort>();
        /// <summary>
        /// The local table is the working copy edited by the dialog. The actual table is the
        /// caller's and is rewritten only by OK; the constructor replaces both of these initial
        /// empty tables.
        /// </summary>
        Hashtable htModbusInfoLocal = new Hashtable();
        Hashtable htModbusInfoActual = new Hashtable();
        TagValidator tagValidator = TagValidator.Instance;
        private bool repeatFlag = true;
        /// <summary>
        /// Replaced by the constructor's selectedTab argument and used by Load to choose the first
        /// tab shown.
        /// </summary>
        FASTab defaultTab = FASTab.CommGridTab;
        string buttonName = String.Empty;
        private int symbolTableID = -1;
        MaintenanceServerSettings maintenanceServer = new MaintenanceServerSettings();
        /// <summary>
        /// Elements start as null. On an FC6A CR4 PLC, OK reads a property of every server
        /// connection, so all eight entries must be assigned before OK is clicked.
        /// </summary>
        ConnectionSettings[] clientConnections = new ConnectionSettings[3];
        ConnectionSettings[] serverConnections = new ConnectionSettings[8];

        DataGridViewX selectedGrid = new DataGridViewX();
        bool repeatFlagConnection = true;

        /// <summary>
        /// OK raises this with the updated settings object, so a handler must be attached before
        /// the user can accept the dialog.
        /// </summary>
        public event GetFC5ABookFASDelegate GetFC5ABookFASEvent;

        #region
        public RestFC5ADialog(IFunctionAreaSettings functionAreaSettings, FASTab selectedTab, Hashtable modbusInfo, ref IRemoteHostList remoteHostList,
                              bool isEmailConfigured, ITagProvider tagManagerProvider, IProgramEditor program)
        {
            // Must run first, because every following line uses controls that the designer code
            // creates.
            InitializeComponent();

            txtRelayEndRange.SetCtrlAutoCompListAdd(this);
            txtRelayStartRange.SetCtrlAutoCompListAdd(this);
            txtShiftRegStartRange.SetCtrlAutoCompListAdd(this);
            txtShiftRegEndRange.SetCtrlAutoCompListAdd(this);
            txtCounterEndRange.SetCtrlAutoCompListAdd(this);
            txtCounterStartRange.SetCtrlAutoCompListAdd(this);
            txtDataRegStartRange.SetCtrlAutoCompListAdd(this);
            txtDataRegEndRange.SetCtrlAutoCompListAdd(this);

            // Translates control text before the combos are filled, so the entries added below
            // keep the text they were given.
            MultiLanguage.Default.UpdateStrings(this);
            // Cleared for every PLC type, so the redirect combo stays empty unless the FC6A CR4
            // branch fills it.
            cmbRedirectTarget.Items.Clear();
            // The cast has to match the PLC family. Passing a Brick settings object for a Book
            // PLC, or the reverse, throws InvalidCastException here.
            if (PLC.IsFc5aBook(GlobalFunctions.PLCType))
            {
                objFAS = (FAS_FC5A_Book)functionAreaSettings;
                if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC6A_PLCTYPE_CR4))
                {
                    FillRedirectLocationCombo();
                    FillLanguageCombo();
                }
            }
            else
            {
                objFAS = (FAS_FC5A_Brick)functionAreaSettings;
            }
            // The caller's table is kept for OK to write into. Hashtable.Clone is shallow: keys
            // and values are shared, but adding or removing entries in the local copy leaves the
            // caller's table unchanged.
            htModbusInfoActual = modbusInfo;
            htModbusInfoLocal = (Hashtable)modbusInfo.Clone();

            // Same split for remote hosts. The deep clone lets edits to single hosts stay local
            // until OK copies them back.
            remoteHostListActual = remoteHostList;
            remoteHostListLocal = remoteHostList.DeepClone();

            // Replaces the default TagProvider from the field initializer. This must happen before
            // the key matrix and email helpers are built, since they receive it.
            tagManager = tagManagerProvider;
            fasBaseTabsCode = new FASBaseTabsCode(this);
            fasCommunicationGridTabCode = new FASCommunicationGridTabCode(this);
            fasKeyMatrixTabCode = new FASKeyMatrixTabCode(this, tagManager);
            fasExternalDevicesTabCode = new FASExternalDevicesTabCode(this);
            fasDeviceSettingsTabCode = new FASDeviceSettingsTabCode(this);
            fasProtectionTabCode = new FASProtectionTabCode(this);
            fasSelfDiagnosticTabCode = new FASSelfDiagnosticTabCode(this);
            fasNetworkSettingsTabCode = new FASNetworkSettingsTabCode(this);
            fasEmailSettingsTabCode = new FASEmailSettingsTabCode(this, tagManager);
            fasNetworkManagementTabCode = new FASNetworkManagementTabCode(this);
            fasConnectionsTabCode = new FASConnectionsTabCode(this);
            fasWebServerTabCode = new FASWebServerTabCode(this);

            // The indexes are looked up from the column objects, so later code does not depend on
            // the designer's column order. A column that is not in the grid gives -1.
            colConnectionNumber = dgvServerConnections.Columns.IndexOf(colServerConnectionNo);
            colConnectionCommunicationType = dgvServerConnections.Columns.IndexOf(colServerConnectionProtocolType);
            colConnectionTcpType = dgvServerConnections.Columns.IndexOf(colServerConnectionTcp);
            colConnectionConfiguration = dgvServerConnections.Columns.IndexOf(colServerConnectionConfigure);

            SubscribeEvents();
            this.isEmailConfigured = isEmailConfigured;
            // Throws InvalidCastException if the program editor passed in does not implement
            // ILadder.
            this.ladder = (ILadder)program;

            ShowHideAutoAdjustmentTimeSettings(false);
            defaultTab = selectedTab;
        }

        private void ShowHideAutoAdjustmentTimeSettings(bool showHideFlag)
        {
            controlContainerItem70.Visible = false;
            controlContainerItem71.Visible = false;
            controlContainerItem72.Visible = false;
            controlContainerItem73.Visible = false;
        }

        #endregion

        private void RestFC5ADialog_Load(object sender, EventArgs e)
        {
            // Snapshot taken before anything is changed; Cancel and FormClosing call
            // RestoreFASData to return to it.
            objFAS.StoreFASData();
            FillFASTabButtonsList();
            // Only the FC5A C24R2 uses its own group-change handlers. Because they are attached in
            // Load, the form's helpers must not be reused for a second Load.
            if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_PLCTYPE_C24R2)
            {
                fasBaseTabsCode.OnBtnChangeGroup1ClickEvent += OnBtnChangeGroup1ClickMethodForFC5AC24R2;
                fasBaseTabsCode.OnBtnChangeGroup2ClickEvent += OnBtnChangeGroup2ClickMethodForFC5AC24R2;
                fasBaseTabsCode.OnBtnChangeGroup3ClickEvent += OnBtnChangeGroup3ClickMethodForFC5AC24R2;
                fasBaseTabsCode.OnBtnChangeGroup4ClickEvent += OnBtnChangeGroup4ClickMethodForFC5AC24R2;
            }
            else
            {
                fasBaseTabsCode.OnBtnChangeGroup1ClickEvent += OnBtnChangeGroup1ClickMethod;
                fasBaseTabsCode.OnBtnChangeGroup2ClickEvent += OnBtnChangeGroup2ClickMethod;
                fasBaseTabsCode.OnBtnChangeGroup3ClickEvent += OnBtnChangeGroup3ClickMethod;
                fasBaseTabsCode.OnBtnChangeGroup4ClickEvent += OnBtnChangeGroup4ClickMethod;
            }
            fasCommunicationGridTabCode.OnGridComboSelectedIndexChangedEvent += CommGridOthers12Dialog_OnGridComboSelectedIndexChangedEvent;
            fasCommunicationGridTabCode.OnGridConfigureButtonClickEvent += CommGridOthers12Dialog_OnGridConfigureButtonClickEvent;
            
            // Base controls are set up first, then each helper builds its own tab. The settings
            // are copied into the controls only afterwards, once every tab exists.
            fasBaseTabsCode.InitialiseFormControls(sender, e);
            fasCommunicationGridTabCode.SetCommunicationGridTab();
            fasKeyMatrixTabCode.SetKeyMatrixTab();
            fasExternalDevicesTabCode.SetExternalDevicesTab();
            fasDeviceSettingsTabCode.SetDeviceSettingsTab();
            fasProtectionTabCode.SetProtectionTab();
            fasSelfDiagnosticTabCode.SetSelfDiagnosticTab();
            fasNetworkSettingsTabCode.SetNetworkSettingsTab();
            fasEmailSettingsTabCode.SetEmailSettingsTab();
            fasNetworkManagementTabCode.SetNetworkManagementTab();
            fasConnectionsTabCode.SetConnectionsTab(false);
            //For FC6A controller show the network, email and network management tabs
            bool fc6aControllerFlag = (GlobalFunctions.PLCType == EnumPLCTypes.FC6A_PLCTYPE_CR4);
            btnNetwork.Visible = fc6aControllerFlag;
            btnEmail.Visible = fc6aControllerFlag;
            btnNetworkManagement.Visible = fc6aControllerFlag;
            btnConnections.Visible = fc6aControllerFlag;
            btnWebServer.Visible = fc6aControllerFlag;
            if (fc6aControllerFlag)
            {
                // The second argument is the English fallback used when the resource key has no
                // translation.
                chkClearDRsForSlaveAddress.Text = xmlResourceManager.GetMLString("CLEAR_DR_FOR_SLAVE_ADDRESS_LONG_FC5AD12X1E_PLC", "Clear slave numbers (D8100 and D8040 to D8044) and IP address (D8303 to D8323) when the program is downloaded.");
            }
            // A change to a grid combo and a change of communication mode both go to the same
            // handler.
            fasConnectionsTabCode.OnConnectionGridComboSelectedIndexChangedEvent += connectionGrid_OnGridComboSelectedIndexChangedEvent;
            fasConnectionsTabCode.OnConnectionGridConfigureButtonClickEvent += connectionGrid_OnGridConfigureButtonClickEvent;
            fasConnectionsTabCode.OnCommunicationModeChangedEvent += connectionGrid_OnGridComboSelectedIndexChangedEvent;
            // Runs after the connection handlers are attached but before the key matrix grid
            // handlers. Loading values into the key matrix therefore does not fire its change
            // handlers.
            FunctionAreaSettingsDataToDialogData();
            dgvKeyMatrixSettings.Paint += fasKeyMatrixTabCode.dgvKeyMatrixSettings_Paint;
            dgvKeyMatrixSettings.CurrentCellDirtyStateChanged += fasKeyMatrixTabCode.dgvKeyMatrixSettings_CurrentCellDirtyStateChanged;
            dgvKeyMatrixSettings.CellValueChanged += fasKeyMatrixTabCode.dgvKeyMatrixSettings_CellValueChanged;
            dgvKeyMatrixSettings.EditingControlShowing += fasKeyMatrixTabCode.dgvKeyMatrixSettings_EditingControlShowing;
            dgvKeyMatrixSettings.CellEnter += fasKeyMatrixTabCode.dgvKeyMatrixSettings_CellEnter;
            dgvKeyMatrixSettings.CellLeave += fasKeyMatrixTabCode.dgvKeyMatrixSettings_CellLeave;
            dgvKeyMatrixSettings.CellClick += fasKeyMatrixTabCode.dgvKeyMatrixSettings_CellClick;
            // Selected last, so the requested tab opens fully populated.
            SelectTab(sender, e, defaultTab);
        }

        private void RestFC5ADialog_Shown(object sender, EventArgs e)
        {
            // Runs once the form is visible, so Enter accepts the dialog by default.
            btnDialogOK.Focus();
        }

        public void frmInvalidate(object sender, EventArgs e)
        {
            // Invalidate only marks the form for repaint; Refresh forces the repaint to happen
            // now.
            Invalidate();
            Refresh();
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            // Only the working copy is cleared. The caller's Modbus table stays untouched unless
            // OK is clicked.
            htModbusInfoLocal.Clear();            
            // Resets the settings object itself. The Load snapshot is still there, so Cancel after
            // Default restores the original values.
            objFAS.InitializeFunctionAreaSetting();            
            fasCommunicationGridTabCode.SetCommunicationGridTab();
            // Emptied before reloading, so text boxes that get no value from the defaults do not
            // keep their old text.
            ClearAllTextBoxes();
            FunctionAreaSettingsDataToDialogData();
            // These defaults are applied after the reload, so they override whatever
            // FunctionAreaSettingsDataToDialogData put in these controls.
            ChkDataRegMonitoring.Checked = true;
            NudMonitoringInterval.Value = 1000;
            if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC6A_PLCTYPE_CR4))
            {
                // Index 1 is the second fixed entry added by FillRedirectLocationCombo, the same
                // entry it selects at startup.
                cmbRedirectTarget.SelectedIndex = 1;
                NudTrendMonitorInterval.Value = 3;
                if (cmbLanguage.Items.Count > 0)
                {
                    WindLDROptionsData windLDROptions = WindLDROptionsData.Instance;
                    // If the startup language is not in the list, index 0 (Japanese, the first
                    // language added) is used.
                    int index = cmbLanguage.FindStringExact(windLDROptions.StartupLanguage);
                    cmbLanguage.SelectedIndex = index == -1 ? 0 : index;
                }
            }
        }

        public void btnDialogOK_Click(object sender, EventArgs e)
        {
            // Text boxes are trimmed before validation, so surrounding spaces are not validated or
            // saved.
            if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC6A_PLCTYPE_CR4))
            {
                TrimTextBoxData();
            }
            // On failure the flag is cleared so the end of this method skips Close; it then sets
            // the flag back to true for the next attempt.
            if (!IsAllInputedDatasOk())
                canCloseBaseForm = false;
            else
            {
                // Asks only when extra data registers are being turned on in this session.
                // Answering No returns with the dialog open and nothing written.
                if (!isExtraDataRegisterAlreadySelected && chkEnableDataRegisters.Checked)
                {
                    DialogResult dialogResult = MessageBox.Show(xmlResourceManager.GetMLString("IDS_FC5A_FAS_WARNING_D10000"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                    canCloseBaseForm = true;
                    if (dialogResult != DialogResult.Yes)
                        return;
                }

                // The warning appears only when the program capacity combo has just been moved to
                // index 1. No leaves the dialog open.
                if (!isProgramCapacity128kbAlreadySelected && cmbProgramCapacity.SelectedIndex == 1)
                {
                    DialogResult dialogResult = MessageBox.Show(xmlResourceManager.GetMLString("IDS_FC5A_FAS_WARNING_127800BYTES"),
                                                                this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    canCloseBaseForm = true;
                    if (dialogResult != DialogResult.Yes)
                        return;
                }
                // Each of the eight server connections is checked against row 1 of the port
                // communication mode grid, numbered from 1. For example, if the third connection
                // has PT over Modbus RTU enabled and row 1 is not in Modbus RTU master mode, the
                // message shows 3, the communication tab opens with that cell selected, and the
                // dialog stays open.
                if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC6A_PLCTYPE_CR4))
                {
                    int controllerConnection = 1;
                    int commModeRow = 1;
                    foreach (ConnectionSettings connection in serverConnections)
                    {
                        if (connection.PTOverModbusRTUEnabled && dgvPortCommunicationMode.Rows[commModeRow].Cells["Col_Mode"].Value.ToString() != xmlResourceManager.GetMLString("IDS_MODBUS_RTU_MASTER"))
                        {
                            string message = string.Format(xmlResourceManager.GetMLString("SERVER_CONNECTION_ETHERNET_PT_OVER_MODBUS_RTU_COM_ERROR"), controllerConnection);
                            string formCaption = xmlResourceManager.GetMLString("IDS_ERROR", "Error");
                            MessageBox.Show(message, formCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            SelectTab(btnCommunication, tbpCommunicationGrid);
                            dgvPortCommunicationMode.Rows[commModeRow].Cells["Col_Mode"].Selected = true;
                            canCloseBaseForm = true;
                            return;
                        }
                        controllerConnection++;
                    }
                }
                
                // Commit order: the controls go into the settings object, the event passes that
                // object on, then the simulator COM settings are set up and the object is marked
                // modified.
                DialogDataToFunctionAreaSettingsData();
                GetFC5ABookFASEvent(objFAS);
                objFAS.InitializeCOMSettingsForSimulator();
                objFAS.IsModified = true;
                // The caller's table is cleared and refilled entry by entry instead of being
                // replaced. Anyone holding that same Hashtable instance therefore sees the new
                // entries.
                htModbusInfoActual.Clear();
                foreach (DictionaryEntry entry in htModbusInfoLocal)
                {
                    htModbusInfoActual.Add(entry.Key, entry.Value);
                }
                // Likewise, the caller's remote host list is emptied and rebuilt from the local
                // copy, copying host, port, comment and Ethernet port number.
                remoteHostListActual.ClearAllRemoteHosts();
                for (int i = 0; i < remoteHostListLocal.GetNumberOfRemoteHosts(); i++)
                {
                    IRemoteHost remoteHost = remoteHostListLocal.GetRemoteHost(i);
                    remoteHostListActual.AddRemoteHost(remoteHost.Host, remoteHost.Port, remoteHost.Comment, remoteHost.EthernetPortNumber);
                }
            }
            if (canCloseBaseForm)
            {
                isBtnOKClicked = true;
                this.Close();
            }
            else
                canCloseBaseForm = true;
        }

        private void btnDialogCancel_Click(object sender, EventArgs e)
        {
            // Restores the Load snapshot, then resets the global extra data register flag to
            // isExtraDataRegisterAlreadySelected.
            objFAS.RestoreFASData();
            GlobalFunctions.IsEnableExtraDataRegister = isExtraDataRegisterAlreadySelected;
            // Set before Close so FormClosing sees the dialog was cancelled and does not restore
            // the snapshot a second time.
            isBtnCancelClicked = true;
            canCloseBaseForm = true;
            this.Close();
        }

        private void RestFC5ADialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            GlobalFunctions.ShowHelp(this, HelpFileType.WindLDR, 111);
        }

        private void RestFC5ADialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close other than OK or Cancel, such as the title bar button, also restores the
            // snapshot, so the edits are dropped.
            if (!isBtnCancelClicked && !(isBtnOKClicked))
            {
                objFAS.RestoreFASData();
                canCloseBaseForm = true;
            }
        }

        #region Rest FC5A/FC5A Method

        private void FillRedirectLocationCombo()
        {
            // The two fixed entries come first: index 0 disables the redirect and index 1 is the
            // system top page. File entries therefore start at index 2.
            cmbRedirectTarget.Items.AddRange(new string[] { xmlResourceManager.GetMLString("DISABLE_REDIRECT"), xmlResourceManager.GetMLString("SYSTEM_WEB_TOP_PAGE") });
            //Get folder path
            string directoryPath = GlobalFunctions.AppendDirectorySeparator(GlobalFunctions.CustomHTMLRootFolderPath) + "user";
            //Get all files
            string[] extensionSearchStrings = new string[] { "*.htm", "*.mht", "*.html", "*.mhtml" };
            // Windows matches a three-letter extension pattern against longer extensions too, so
            // "*.htm" also finds .html files and "*.mht" finds .mhtml files. Distinct below
            // removes the duplicates this produces.
            var allFiles = new List<string>();
            foreach (string extensionSearchString in extensionSearchStrings)
            {
                // Searches all subfolders. Directory.GetFiles throws DirectoryNotFoundException if
                // the user folder does not exist, which would stop the constructor.
                var files = Directory.GetFiles(directoryPath, extensionSearchString, SearchOption.AllDirectories);
                for (int i = 0; i < files.Length; i++)
                {
                    files[i] = files[i].Substring(directoryPath.Length);
                }
                allFiles.AddRange(files);
            }

            cmbRedirectTarget.Items.AddRange(allFiles.Distinct().ToArray());

            // Selects the system top page as the initial redirect target.
            cmbRedirectTarget.SelectedIndex = 1;
        }

        private void FillLanguageCombo()
        {
            cmbLanguage.Items.Clear();
            WindLDROptionsData windLDROptions = WindLDROptionsData.Instance;
            // Fixed order with Japanese at index 0, which both fallback paths depend on.
            cmbLanguage.Items.Add(Languages.Japanese.ToString());
            cmbLanguage.Items.Add(Languages.English.ToString());
            cmbLanguage.Items.Add(Languages.French.ToString());
            cmbLanguage.Items.Add(Languages.German.ToString());
            cmbLanguage.Items.Add(Languages.Italian.ToString());
            if (!String.IsNullOrEmpty(windLDROptions.StartupLanguage))
            {
                // FindStringExact ignores case. A saved language that is not in the list falls
                // back to index 0.
                int index = cmbLanguage.FindStringExact(windLDROptions.StartupLanguage);
                cmbLanguage.SelectedIndex = index == -1 ? 0 : index;
            }
            else
            {
                if (cmbLanguage.Items.Count > 0)
                {
                    // With no saved startup language, Japanese is selected by name; it is also
                    // index 0.
                    cmbLanguage.SelectedIndex = cmbLanguage.FindStringExact(Languages.Japanese.ToString());
                }
            }
        }
        #endregion
    }
}
