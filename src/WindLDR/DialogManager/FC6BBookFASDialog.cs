/*
 * Hosts the function-area-settings dialog for an FAS_FC6A object: nine user-control tabs sit in
 * the designer's tab panels, and a side button list switches between them. On load the settings
 * are snapshotted, copied into every tab, and the tab passed to the constructor is selected. OK
 * validates the tabs in a fixed order, reads every tab back into the settings object, and then
 * copies the dialog's private Modbus table and remote host list into the caller's objects before
 * raising GetFC6AFASEvent. Cancel, or any close not made through OK or Cancel, restores the
 * snapshot, so only OK keeps edits.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using DevComponents.DotNetBar;
using WindLDR.Globals;
using WindLDR.Globals.Structures;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Constants;
using WindLDR.ConfigurationManagement;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.CommunicationManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommunicationManager;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DialogManager.FC6BBook;
using WindLDR.CommonInterfaces.TagManager;
using CommonInterfaces;

namespace WindLDR.DialogManager
{
    public partial class FC6BBookFASDialog : FASDialog
    {
        /// <summary>
        /// Called by the communication ports tab when its Bluetooth settings change; the caller
        /// must set it before that happens, or the relay in the constructor throws
        /// NotImplementedException.
        /// </summary>
        public Action NotificationUpdatingBluetoothSettings;
        #region Declarations
        /// <summary>
        /// The settings object every tab reads from in SetControlData and writes to in
        /// GetControlData; it is shared with the caller, so edits reach the caller directly and are
        /// undone by RestoreFASData.
        /// </summary>
        protected FAS_FC6A objFAS;
        /// <summary>
        /// Replaced by the provider passed to the constructor as its last step.
        /// </summary>
        private ITagProvider tagManager = new TagManager.TagProvider();
        private RunStopControlTab runStopCtrlTab = new RunStopControlTab();
        private MemoryBackupTab memoryBackupTab = new MemoryBackupTab();
        private InputConfigurationTab inputConfigurationTab = new InputConfigurationTab();
        private CommunicationPortsTab communicationPortsTab = new CommunicationPortsTab();
        private DeviceSettingsTab deviceSettingsTab = new DeviceSettingsTab();
        private ProgramProtectionTab programProtectionTab = new ProgramProtectionTab();
        private SelfDiagnosticTab selfDiagnosticTab = new SelfDiagnosticTab();
        private CalendarClockTab calendarClockTab = new CalendarClockTab();
        private UctrlAccessCtrlSettingsTab uctrlAccessCtrlSettingTab = new UctrlAccessCtrlSettingsTab();
        protected ILadder ladder;
        /// <summary>
        /// Working copy of the caller's Modbus table that the tabs edit; it only reaches
        /// htModbusInfoActual when OK succeeds.
        /// </summary>
        private Hashtable htModbusInfoLocal = new Hashtable();
        /// <summary>
        /// The caller's own Hashtable; OK refills this object in place rather than swapping the
        /// reference, so the caller sees the result through its own variable.
        /// </summary>
        private Hashtable htModbusInfoActual = new Hashtable();
        /// <summary>
        /// Set only on the OK path right before Close, so FormClosing can tell a confirmed close
        /// from closing the window.
        /// </summary>
        protected bool isBtnOKClicked = false;
        protected bool isBtnCancelClicked = false;
        /// <summary>
        /// Deep copy that the access control tab edits by reference; the caller's list in
        /// remoteHostListActual is rebuilt from it on OK.
        /// </summary>
        private IRemoteHostList remoteHostListLocal;
        private IRemoteHostList remoteHostListActual;
        /// <summary>
        /// Cleared when validation fails or memory backup data cannot be read, which keeps the
        /// dialog open; OK and Cancel set it back to true.
        /// </summary>
        protected bool canCloseBaseForm = true;
        /// <summary>
        /// Tab to show on load; the constructor overwrites it with the selectedTab argument.
        /// </summary>
        protected FASTab defaultTab = FASTab.RunStopControl;
        #endregion

        /// <summary>
        /// Raised by OK with the updated settings object after all tab data and the Modbus and host
        /// copies have been written.
        /// </summary>
        public event GetFC6AFASDelegate GetFC6AFASEvent;
        public FC6BBookFASDialog(IFunctionAreaSettings functionAreaSettings, FASTab selectedTab, Hashtable modbusInfo, ref IRemoteHostList remoteHostList, ITagProvider tagManagerProvider, global::CommonInterfaces.IProgramEditor program,bool isEmailConfigured)
        {
            InitializeComponent();

            // The settings must be an FAS_FC6A; for any other type the as-cast yields null and the
            // next line throws.
            this.objFAS = functionAreaSettings as FAS_FC6A;
            this.ladder = program as ILadder;
            objFAS.IsOpenedFromHMIModule=false;
            htModbusInfoActual = modbusInfo;
            // Hashtable.Clone is shallow, so keys and values are shared with the caller's table
            // while adding, removing or clearing entries stays local.
            htModbusInfoLocal = modbusInfo.Clone() as Hashtable;
            remoteHostListActual = remoteHostList;
            remoteHostListLocal = remoteHostList.DeepClone();
            // The tabs are created with the field initializers, so they can be placed into the
            // panels here before the Initialize calls below run.
            InitializeUserControl(functionAreaSettings, selectedTab, modbusInfo, ref remoteHostListLocal, tagManagerProvider, program,isEmailConfigured);

            MultiLanguage.Default.UpdateStrings(this);

            deviceSettingsTab.Initialize();
            inputConfigurationTab.Initialize(tagManagerProvider);
            memoryBackupTab.Initialize(tagManagerProvider);
            runStopCtrlTab.Initialize(tagManagerProvider);
            // The communication tab gets the local Modbus table, not the caller's, so a Cancel
            // leaves the caller's table untouched.
            communicationPortsTab.Initialize(tagManagerProvider, program as ILadder, objFAS, htModbusInfoLocal);
            // Relays the tab's notification to this dialog's own
            // NotificationUpdatingBluetoothSettings at call time, so a handler set after
            // construction is still used.
            communicationPortsTab.NotificationUpdatingBluetoothSettings = () =>
            {
                if(NotificationUpdatingBluetoothSettings==null)
                {
                    throw new NotImplementedException("Bluetooth configuration updates cannot be notified to the caller.");
                }

                NotificationUpdatingBluetoothSettings();
            };

            // Passed by ref, so this tab works on the same local Modbus table and host list that
            // OK later copies back.
            uctrlAccessCtrlSettingTab.Initialize(tagManagerProvider, program as ILadder, ref htModbusInfoLocal, ref remoteHostListLocal,objFAS);

            defaultTab = selectedTab;
            tagManager = tagManagerProvider;
        }

        /// <summary>
        /// Docks each tab user control into its designer panel at the panel's origin, sized to the
        /// tab control's client area, and then rebuilds the side button list.
        /// </summary>
        private void InitializeUserControl(IFunctionAreaSettings functionAreaSettings, FASTab selectedTab, Hashtable modbusInfo, ref IRemoteHostList remoteHostList, ITagProvider tagManagerProvider, global::CommonInterfaces.IProgramEditor program, bool isEmailConfigured)
        {
            Action<UserControl, TabControlPanel, string> SetUI = (uctrl, panel, name) =>
            {
                panel.Controls.Add(uctrl);

                uctrl.BackColor = System.Drawing.Color.White;
                uctrl.Location = new System.Drawing.Point(0, 0);
                uctrl.Margin = new System.Windows.Forms.Padding(0);
                uctrl.Name = name;
                uctrl.Size = this.tbcBaseDialog.ClientSize;
            };

            SetUI(runStopCtrlTab, this.tbCtrlPanelRunStop, "uctrlRunStop");
            SetUI(memoryBackupTab, this.tbCtrlPanelKeep, "uctrlKeep");
            // Called right after the memory backup tab is placed in its panel.
            this.memoryBackupTab.SetOwner();
            SetUI(this.selfDiagnosticTab, this.tbCtrlPanelSelfDiagnostic, "uctrlSelfDiagnostic");
            SetUI(this.calendarClockTab, this.tbCtrlPanelCalendarClock, "uctrlCalendarClock");
            SetUI(inputConfigurationTab, this.tbCtrlPanelSpecialInputs, "uctrlSpecialInput");
            SetUI(communicationPortsTab, this.tbCtrlPanelCommunicationGrid, "uctrlComunicationGrid");
            SetUI(deviceSettingsTab, this.tbCtrlPanelDeviceSettings, "uctrlDeviceSettings");
            SetUI(programProtectionTab, this.tbCtrlpanelProtection, "uctrlProtection");
            SetUI(uctrlAccessCtrlSettingTab, this.tbCtrlPanelAccessCtrlSetting, "uctrlAccessCtrlSetting");

            // Clearing and re-adding replaces the designer's button order, which puts Self
            // Diagnostic and Calendar & Clock after Program Protection in the side list.
            itemPanellFASTabs.Items.Clear();
            itemPanellFASTabs.Items.AddRange(
                new DevComponents.DotNetBar.BaseItem[] {
            this.btnRunStopControl,
            this.btnMemoryBackupKeep,
            this.btnSpecialInputConfiguration,
            this.btnCommunication,
            this.btnDeviceSetting,
            this.btnProtection,
            this.btnDiagnostic,
            this.btnCalendarClock,
            this.btnAccessCtrlSetting
            });
        }

        /// <summary>
        /// Sets control data from data classes.
        /// </summary>
        protected void SetControlData()
        {
            // Runs first, so every tab below reads data members that match the current settings;
            // the default button depends on this after it resets the settings.
            objFAS.FASToDataMembers();
            memoryBackupTab.SetData(objFAS);
            runStopCtrlTab.SetData(objFAS);
            this.selfDiagnosticTab.SetData(objFAS);
            this.calendarClockTab.SetData(objFAS);
            inputConfigurationTab.SetData(objFAS);
            communicationPortsTab.SetData(objFAS, this.ladder);
            deviceSettingsTab.SetData(objFAS);
            programProtectionTab.SetData(objFAS);
            uctrlAccessCtrlSettingTab.SetData(objFAS,false);
        }

        /// <summary>
        /// Gets control data to data classes.
        /// </summary>
        protected void GetControlData()
        {
            // A failed memory backup read does not stop the other tabs from being read; it only
            // keeps the dialog open after OK.
            if (!memoryBackupTab.GetData(objFAS))
            {
                this.canCloseBaseForm = false;
            }
            runStopCtrlTab.GetData(objFAS);
            this.selfDiagnosticTab.GetData(objFAS);
            this.calendarClockTab.GetData(objFAS);
            inputConfigurationTab.GetData(objFAS);
            communicationPortsTab.GetData(objFAS, this.ladder);
            deviceSettingsTab.GetData(objFAS);
            programProtectionTab.GetData(objFAS);
            uctrlAccessCtrlSettingTab.GetData(objFAS, false);
            // Runs last, after every tab has written its data members, to bring those members back
            // into the settings object.
            objFAS.DataMembersToFAS();
        }

        /// <summary>
        /// Checks data validation.
        /// </summary>
        /// <returns>Returns validation status(true/false)</returns>
        protected bool CheckDataValidation()
        {
            // Tabs are checked in this order and the first failure wins: its tab is selected, and
            // for memory backup, run/stop and protection the faulty field gets focus. The calendar
            // tab is selected without a focus call, and a failing input configuration tab returns
            // false without changing the selected tab.
            try
            {
                if (!memoryBackupTab.ValidateData())
                {
                    SelectTab(this.btnMemoryBackupKeep, this.tbpKeep);
                    memoryBackupTab.FocusError();
                    return false;
                }
                if (!runStopCtrlTab.ValidateData())
                {
                    SelectTab(this.btnRunStopControl, this.tbpRunStop);
                    runStopCtrlTab.FocusError();
                    return false;
                }
                if (!calendarClockTab.ValidateData())
                {
                    SelectTab(this.btnCalendarClock, this.tbpCalendarClock);
                    return false;
                }
                if (!inputConfigurationTab.ValidateData())
                {
                    return false;
                }
                if (!programProtectionTab.ValidateData())
                {
                    SelectTab(this.btnProtection, this.tbpProtection);
                    programProtectionTab.FocusError();
                    return false;
                }
            }
            catch (Exception)
            {
                // Any exception raised while validating is shown as one generic error and counts
                // as a failed validation.
                MessageBox.Show("Input data not correct.", XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        protected void btnDefault_Click(object sender, EventArgs e)
        {
            // store analog cartridge settings
            byte[] analogCartridgesSettings1 = new byte[16];
            byte[] analogCartridgesSettings2 = new byte[16];
            byte[] analogCartridgesSettings3 = new byte[16];
            // The getters' arrays replace the new arrays, so the values are held across
            // InitializeFASSettings only if that call assigns new arrays rather than overwriting
            // these in place.
            analogCartridgesSettings1 = objFAS.AnalogCartridgesSettings1;
            analogCartridgesSettings2 = objFAS.AnalogCartridgesSettings2;
            analogCartridgesSettings3 = objFAS.AnalogCartridgesSettings3;

            string selectedAnalogCatridgeType1 = objFAS.SelectedAnalogCatridgeType1;
            string selectedAnalogCatridgeType2 = objFAS.SelectedAnalogCatridgeType2;
            string selectedAnalogCatridgeType3 = objFAS.SelectedAnalogCatridgeType3;

            // Expansion module and auto ping data are also saved, so a reset to defaults keeps the
            // hardware layout and ping data along with the analog cartridge settings.
            byte[] buffer = objFAS.PreserveAllExpansionModules();
            byte[] autoPingData = objFAS.PreserveAutoPingData();

            // Only the local Modbus copy is emptied; the caller's table is unchanged until OK
            // copies the local one over it.
            htModbusInfoLocal.Clear();
            objFAS.InitializeFASSettings();

            // restore analog cartridge settings
            objFAS.AnalogCartridgesSettings1 = analogCartridgesSettings1;
            objFAS.AnalogCartridgesSettings2 = analogCartridgesSettings2;
            objFAS.AnalogCartridgesSettings3 = analogCartridgesSettings3;

            objFAS.SelectedAnalogCatridgeType1 = selectedAnalogCatridgeType1;
            objFAS.SelectedAnalogCatridgeType2 = selectedAnalogCatridgeType2;
            objFAS.SelectedAnalogCatridgeType3 = selectedAnalogCatridgeType3;
            // Writes the restored cartridge fields back into the settings data after
            // InitializeFASSettings has reset it.
            objFAS.WriteFC6AAnalogCartridgeToFASData();

            objFAS.RestoreAllExpansionModules(buffer);
            objFAS.RestoreAutoPingData(autoPingData);
            // Reloads every tab from the reset settings; the reset can still be undone with
            // Cancel, which restores the snapshot taken on load.
            SetControlData();
        }

        protected void btnDialogOK_Click(object sender, EventArgs e)
        {
            bool canExitDialog = false;

            if (!CheckDataValidation())
            {
                // Both tabs re-check their tag name boxes so their error state is shown while the
                // dialog stays open.
                this.memoryBackupTab.CheckTagNameAllTextBox();
                this.runStopCtrlTab.CheckTagNameAllTextBox();
                this.canCloseBaseForm = false;
            }
            else
            {
                GetControlData();
                // Runs after GetControlData, so it works on settings that already hold the values
                // read from the tabs.
                objFAS.InitializeCOMSettingsForSimulator();

                // For example, a Modbus entry removed in the dialog is absent from the local
                // table, so clearing and re-adding drops it from the caller's table too.
                htModbusInfoActual.Clear();
                foreach (DictionaryEntry de in htModbusInfoLocal)
                {
                    htModbusInfoActual.Add(de.Key, de.Value);
                }

                // The caller's list is rebuilt from the local copy, so edited hosts reach it as
                // well as added or removed ones.
                remoteHostListActual.ClearAllRemoteHosts();
                for (int i = 0; i < remoteHostListLocal.GetNumberOfRemoteHosts(); i++)
                {
                    IRemoteHost remotehost = remoteHostListLocal.GetRemoteHost(i);
                    remoteHostListActual.AddRemoteHost(remotehost.Host, remotehost.Port, remotehost.Comment, remotehost.EthernetPortNumber);
                }

                this.GetFC6AFASEvent(objFAS);
                // Marks the shared settings object as modified for the caller.
                this.objFAS.IsModified = true;
            }

            // canExitDialog stays false on every path, so the close decision rests on
            // canCloseBaseForm alone; when the dialog stays open the flag is reset so the next OK
            // starts clean.
            if (canExitDialog == false && this.canCloseBaseForm)
            {
                isBtnOKClicked = true;
                this.Close();
            }
            else
            {
                this.canCloseBaseForm = true;
            }
        }

        protected void btnDialogCancel_Click(object sender, EventArgs e)
        {
            // Rolls back the snapshot taken in Load, because the tabs may already have written
            // into the shared settings object through the default button.
            objFAS.RestoreFASData();
            isBtnCancelClicked = true;
            this.canCloseBaseForm = true;
            this.Close();
        }

        /// <summary>
        /// Picks a help id and file type from the selected tab; Communication opens the manuals,
        /// the access control tab shows no help, and an unmatched tab falls back to id 111 with the
        /// EcoStruxure help type that the variable starts with.
        /// </summary>
        protected void FC6BBookFASDialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            int helpId;
            HelpFileType helpFileType = HelpFileType.EcoStruxureHelpFiles;

            if (tbcBaseDialog.SelectedTab == tbpRunStop)
            {
                helpId = 858;
                helpFileType = HelpFileType.EcoStruxureHelpFiles;
            }
            else if (tbcBaseDialog.SelectedTab == tbpKeep)
            {
                helpId = 859;
                helpFileType = HelpFileType.EcoStruxureHelpFiles;
            }
            else if (tbcBaseDialog.SelectedTab == tbpSelfDiagnostic)
            {
                helpId = 867;
                helpFileType = HelpFileType.EcoStruxureHelpFiles;
            }
            else if (tbcBaseDialog.SelectedTab == tbpCalendarClock)
            {
                helpId = 868;
                helpFileType = HelpFileType.EcoStruxureHelpFiles;
            }
            else if (tbcBaseDialog.SelectedTab == tbpSpecialInput)
            {
                helpId = 861;
                helpFileType = HelpFileType.EcoStruxureHelpFiles;
            }
            else if (tbcBaseDialog.SelectedTab == tbpCommunicationGrid)
            {
                helpId = 862;
                helpFileType = HelpFileType.Manuals;
            }
            else if (tbcBaseDialog.SelectedTab == tbpDeviceSettings)
            {
                helpId = 865;
                helpFileType = HelpFileType.EcoStruxureHelpFiles;
            }
            else if (tbcBaseDialog.SelectedTab == tbpProtection)
            {
                helpId = 866;
                helpFileType = HelpFileType.EcoStruxureHelpFiles;
            }
            else if (tbcBaseDialog.SelectedTab == tbpAccessCtrlSetting)
            {
                return;
            }
            else
            {
                helpId = 111;
            }

            GlobalFunctions.ShowHelp(this, helpFileType, helpId);

        }

        /// <summary>
        /// The snapshot must be taken before SetControlData and before any edit, since Cancel and
        /// FormClosing restore exactly this state.
        /// </summary>
        private void FC6BBookFASDialog_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                objFAS.StoreFASData();
            }

            // Fills the base class button list in designer order, which differs from the order
            // shown in the side panel.
            FillFASTabButtonsList();
            SetControlData();
            // Goes through btnItem_Click, so the start tab is chosen the same way as a user click;
            // a FASTab value with no case selects nothing.
            SelectTab(sender, e, this.defaultTab);
        }

        protected void FillFASTabButtonsList()
        {
            this.listFASTabButtons.Add(btnRunStopControl);
            this.listFASTabButtons.Add(btnMemoryBackupKeep);
            this.listFASTabButtons.Add(btnDiagnostic);
            this.listFASTabButtons.Add(btnCalendarClock);
            this.listFASTabButtons.Add(btnSpecialInputConfiguration);
            this.listFASTabButtons.Add(btnCommunication);
            this.listFASTabButtons.Add(btnDeviceSetting);
            this.listFASTabButtons.Add(btnProtection);
            this.listFASTabButtons.Add(btnAccessCtrlSetting);
        }

        /// <summary>
        /// Maps a FASTab value to its side button and then reuses the click handler.
        /// </summary>
        protected void SelectTab(object sender, EventArgs e, FASTab tabToSelect)
        {
            switch (tabToSelect)
            {
                case FASTab.RunStopControl: this.btnItem_Click(this.btnRunStopControl, e); break;
                case FASTab.MemoryBackupKeepSettings: this.btnItem_Click(this.btnMemoryBackupKeep, e); break;
                case FASTab.SelfDiagnostic: this.btnItem_Click(this.btnDiagnostic, e); break;
                case FASTab.CalendarClock: this.btnItem_Click(this.btnCalendarClock, e); break;
                case FASTab.SpecialInputConfiguration: this.btnItem_Click(this.btnSpecialInputConfiguration, e); break;
                case FASTab.CommunicationSettings: this.btnItem_Click(this.btnCommunication, e); break;
                case FASTab.DeviceSettings: this.btnItem_Click(this.btnDeviceSetting, e); break;
                case FASTab.ProgramProtection: this.btnItem_Click(this.btnProtection, e); break;
                case FASTab.AccessCtrlSetting: this.btnItem_Click(this.btnAccessCtrlSetting, e); break;
            }
        }
        /// <summary>
        /// Matches the sender against each side button and selects the paired tab through the base
        /// class SelectTab; a sender that is not a ButtonItem, or is not one of these buttons, is
        /// ignored.
        /// </summary>
        protected void btnItem_Click(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.ButtonItem clickedBtnItem = sender as DevComponents.DotNetBar.ButtonItem;

            if (clickedBtnItem == null)
                return;

            if (object.Equals(clickedBtnItem, this.btnRunStopControl))
            {
                SelectTab(this.btnRunStopControl, this.tbpRunStop);
            }
            else if (object.Equals(clickedBtnItem, this.btnMemoryBackupKeep))
            {
                SelectTab(this.btnMemoryBackupKeep, this.tbpKeep);
            }
            else if (object.Equals(clickedBtnItem, this.btnDiagnostic))
            {
                SelectTab(this.btnDiagnostic, this.tbpSelfDiagnostic);
            }
            else if (object.Equals(clickedBtnItem, this.btnCalendarClock))
            {
                SelectTab(this.btnCalendarClock, this.tbpCalendarClock);
            }
            else if (object.Equals(clickedBtnItem, this.btnSpecialInputConfiguration))
            {
                SelectTab(this.btnSpecialInputConfiguration, this.tbpSpecialInput);
            }
            else if (object.Equals(clickedBtnItem, this.btnCommunication))
            {
                SelectTab(this.btnCommunication, this.tbpCommunicationGrid);
            }
            else if (object.Equals(clickedBtnItem, this.btnDeviceSetting))
            {
                SelectTab(this.btnDeviceSetting, this.tbpDeviceSettings);
            }
            else if (object.Equals(clickedBtnItem, this.btnProtection))
            {
                SelectTab(this.btnProtection, this.tbpProtection);
            }
            else if (object.Equals(clickedBtnItem, this.btnAccessCtrlSetting))
            {
                SelectTab(this.btnAccessCtrlSetting, this.tbpAccessCtrlSetting);
            }
        }

        /// <summary>
        /// A close through the window frame sets neither flag, so the snapshot is restored as if
        /// Cancel had been pressed.
        /// </summary>
        private void FC6BBookFASDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!(isBtnCancelClicked || isBtnOKClicked))
            {
                objFAS.RestoreFASData();
                this.canCloseBaseForm = true;
            }
        }


        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F1 runs the same help lookup as the title bar help button; it passes null for both
            // arguments, which that handler does not read, and returning true marks the key as
            // handled.
            if (keyData == Keys.F1)
            {
                FC6BBookFASDialog_HelpButtonClicked(null, null);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected void frmInvalidate(object sender, EventArgs e)
        {
            // Invalidate only queues a repaint, and Refresh then forces it to happen at once.
            this.Invalidate();
            this.Refresh();
        }

        private void FC6BBookFASDialog_Shown(object sender, EventArgs e)
        {
            // Gives the OK button focus once the dialog is first shown.
            btnDialogOK.Focus();
        }
    }
}
