using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Function area settings of the FT1A: the run/stop control and special input pages, whose
    /// logic is FASBaseTabsCodeForFT1A over IFASBaseTabsForFT1A, and the device settings, program
    /// protection and self diagnostic pages (FASDeviceSettingsTabCode, FASProtectionTabCode,
    /// FASSelfDiagnosticTabCode). The pages are filled from the FAS_FT1A given to the constructor and written back into it on
    /// OK; Cancel leaves it unchanged.
    /// </summary>
    public partial class FT1ADialog
    {
        #region Declarations
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        private FASBaseTabsCodeForFT1A fasBaseTabsCode;
        private FASDeviceSettingsTabCode fasDeviceSettingsTabCode;
        private FASSelfDiagnosticTabCode fasSelfDiagnosticTabCode;
        private FASProtectionTabCode fasProtectionTabCode;
        private ITagProvider tagManager;
        private FASTab defaultTab;

        /// <summary>
        /// Special input byte of each group (low four bits the function, see CatchInputDialog).
        /// </summary>
        private byte[] specialInputs = new byte[6];

        /// <summary>
        /// Set while the controls are filled from the settings, so that the group combos open no
        /// sub-dialog.
        /// </summary>
        private bool isSettingControlData;

        /// <summary>
        /// Settings of the analog cartridges in slots 1 and 2 (enhanced touch models).
        /// </summary>
        private byte[] arrCartridgeSettings1;
        private byte[] arrCartridgeSettings2;
        #endregion

        public event GetFT1AFASDelegate GetFT1AFASEvent;

        public FT1ADialog(IFunctionAreaSettings functionAreaSettings, FASTab selectedTab, Hashtable modbusInfo, ITagProvider tagManagerProvider, global::CommonInterfaces.IProgramEditor program)
        {
            InitializeComponent();

            this.objFAS = (FAS_FT1A)functionAreaSettings;
            this.ladder = program as ILadder;
            this.tagManager = tagManagerProvider;
            this.defaultTab = selectedTab;
            arrCartridgeSettings1 = ((FAS_FT1A)objFAS).AnalogCartridgesSettings1?.Clone() as byte[];
            arrCartridgeSettings2 = ((FAS_FT1A)objFAS).AnalogCartridgesSettings2?.Clone() as byte[];

            fasBaseTabsCode = new FASBaseTabsCodeForFT1A(this, functionAreaSettings);
            fasBaseTabsCode.InitialiseFormControls(this, EventArgs.Empty);
            fasDeviceSettingsTabCode = new FASDeviceSettingsTabCode(this);
            fasDeviceSettingsTabCode.SetDeviceSettingsTab();
            fasSelfDiagnosticTabCode = new FASSelfDiagnosticTabCode(this);
            fasSelfDiagnosticTabCode.SetSelfDiagnosticTab();
            fasProtectionTabCode = new FASProtectionTabCode(this);
            fasProtectionTabCode.SetProtectionTab();
            SetCommunicationPortsPage(modbusInfo);
            SubscribeEvents();
            MultiLanguage.Default.UpdateStrings(this);
        }

        #region Methods

        /// <summary>
        /// Subscribe to the controls user interface events.
        /// </summary>
        private void SubscribeEvents()
        {
            chkBoxUseStopInput.CheckedChanged += fasBaseTabsCode.chkBoxUseStopInput_CheckedChanged;
            chkBoxUseResetInput.CheckedChanged += fasBaseTabsCode.chkBoxUseResetInput_CheckedChanged;
            chkUserTimerInterrupt.CheckedChanged += fasBaseTabsCode.chkUserTimerInterrupt_CheckedChanged;
            rBtnInternalRelayClear.CheckedChanged += fasBaseTabsCode.rBtnInternalRelayClear_CheckedChanged;
            rBtnInternalRelayKeep.CheckedChanged += fasBaseTabsCode.rBtnInternalRelayKeep_CheckedChanged;
            rBtnInternalRelayKeepRange.CheckedChanged += fasBaseTabsCode.rBtnInternalRelayKeepRange_CheckedChanged;
            rBtnShiftRegisterClear.CheckedChanged += fasBaseTabsCode.rBtnShiftRegisterClear_CheckedChanged;
            rBtnShiftRegisterKeep.CheckedChanged += fasBaseTabsCode.rBtnShiftRegisterKeep_CheckedChanged;
            rBtnShiftRegisterKeepRange.CheckedChanged += fasBaseTabsCode.rBtnShiftRegisterKeepRange_CheckedChanged;
            rBtnCounterKeep.CheckedChanged += fasBaseTabsCode.rBtnCounterKeep_CheckedChanged;
            rBtnCounterClear.CheckedChanged += fasBaseTabsCode.rBtnCounterClear_CheckedChanged;
            rBtnCounterClearRange.CheckedChanged += fasBaseTabsCode.rBtnCounterClearRange_CheckedChanged;
            rBtnDataRegisterKeep.CheckedChanged += fasBaseTabsCode.rBtnDataRegisterKeep_CheckedChanged;
            rBtnDataRegisterClear.CheckedChanged += fasBaseTabsCode.rBtnDataRegisterClear_CheckedChanged;
            rBtnDataRegisterClearRange.CheckedChanged += fasBaseTabsCode.rBtnDataRegisterClearRange_CheckedChanged;

            ComboBoxEx[] combos = { cmbGroup1, cmbGroup2, cmbGroup3, cmbGroup4, cmbGroup5, cmbGroup6 };
            EventHandler[] comboHandlers = { fasBaseTabsCode.cmbGroup1_SelectedIndexChanged, fasBaseTabsCode.cmbGroup2_SelectedIndexChanged, fasBaseTabsCode.cmbGroup3_SelectedIndexChanged,
                fasBaseTabsCode.cmbGroup4_SelectedIndexChanged, fasBaseTabsCode.cmbGroup5_SelectedIndexChanged, fasBaseTabsCode.cmbGroup6_SelectedIndexChanged };
            DevComponents.DotNetBar.ButtonX[] buttons = { btnChangeGroup1, btnChangeGroup2, btnChangeGroup3, btnChangeGroup4, btnChangeGroup5, btnChangeGroup6 };
            EventHandler[] buttonHandlers = { fasBaseTabsCode.btnChangeGroup1_Click, fasBaseTabsCode.btnChangeGroup2_Click, fasBaseTabsCode.btnChangeGroup3_Click,
                fasBaseTabsCode.btnChangeGroup4_Click, fasBaseTabsCode.btnChangeGroup5_Click, fasBaseTabsCode.btnChangeGroup6_Click };
            for (int i = 0; i < combos.Length; i++)
            {
                combos[i].SelectedIndexChanged += comboHandlers[i];
                buttons[i].Click += buttonHandlers[i];
            }
            fasBaseTabsCode.OnBtnChangeGroup1ClickEvent += (sender, e) => OnBtnChangeGroupClick(0, cmbGroup1, ref indexOfGroup1Combo);
            fasBaseTabsCode.OnBtnChangeGroup2ClickEvent += (sender, e) => OnBtnChangeGroupClick(1, cmbGroup2, ref indexOfGroup2Combo);
            fasBaseTabsCode.OnBtnChangeGroup3ClickEvent += (sender, e) => OnBtnChangeGroupClick(2, cmbGroup3, ref indexOfGroup3Combo);
            fasBaseTabsCode.OnBtnChangeGroup4ClickEvent += (sender, e) => OnBtnChangeGroupClick(3, cmbGroup4, ref indexOfGroup4Combo);
            fasBaseTabsCode.OnBtnChangeGroup5ClickEvent += (sender, e) => OnBtnChangeGroupClick(4, cmbGroup5, ref indexOfGroup5Combo);
            fasBaseTabsCode.OnBtnChangeGroup6ClickEvent += (sender, e) => OnBtnChangeGroupClick(5, cmbGroup6, ref indexOfGroup6Combo);

            cmbDataStorage.SelectedIndexChanged += fasDeviceSettingsTabCode.cmbDataStorage_SelectedIndexChanged;
            cmbProtectWriteProgram.SelectedIndexChanged += fasProtectionTabCode.cmbProtectUserProgram_SelectedIndexChanged;
            chkEnableDataRegisters.CheckedChanged += fasDeviceSettingsTabCode.chkEnableDataRegisters_CheckedChanged;
            gridViewADInput.CellClick += fasBaseTabsCode.DgvAnalogDigital_CellClick;
            fasBaseTabsCode.OnADGridTypeChangeEvent += OnADGridTypeChange;
            fasBaseTabsCode.OnADGridFilterChangeEvent += OnADGridFilterChange;
        }

        /// <summary>
        /// Combo order of the special input functions: normal input, (two) single-phase
        /// high-speed counter, catch input, interrupt input (FBD programs only) and frequency
        /// measurement; on display models group 1 offers normal input and the two-phase counter.
        /// </summary>
        private int GetSpecialInputComboIndex(byte specialInput, ComboBoxEx cmbGroup)
        {
            bool isFBD = GlobalFunctions.IsFBDProgram();
            switch (specialInput & 0x0F)
            {
                case 2:
                case 3:
                    return 1;
                case 4:
                    return 2;
                case 5:
                    return isFBD ? 3 : 2;
                case 6:
                    return isFBD ? 4 : 3;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Selects the combo item of a group's special input byte without opening a settings
        /// dialog; a combo showing the single reset-input entry keeps it.
        /// </summary>
        private void SelectSpecialInputComboBoxIndex(byte specialInput, ComboBoxEx cmbGroup)
        {
            int index = GetSpecialInputComboIndex(specialInput, cmbGroup);
            bool wasSetting = isSettingControlData;
            isSettingControlData = true;
            try
            {
                cmbGroup.SelectedIndex = index < cmbGroup.Items.Count ? index : 0;
            }
            finally
            {
                isSettingControlData = wasSetting;
            }
        }

        /// <summary>
        /// Sets the special input byte of a group for the function chosen in its combo: normal
        /// input 1 and frequency measurement 6 at once, the high-speed counter, catch input and
        /// interrupt input through their settings dialogs.
        /// </summary>
        private void OnBtnChangeGroupClick(int groupID, ComboBoxEx cmbGroup, ref int indexOfGroupCombo)
        {
            if (isSettingControlData || !cmbGroup.Enabled)
            {
                return;
            }
            bool isFBD = GlobalFunctions.IsFBDProgram();
            int index = cmbGroup.SelectedIndex;
            if (index == 1)
            {
                fasBaseTabsCode.ShowFT1AHSCDialog(listHscParameters[groupID], ref indexOfGroupCombo, cmbGroup, groupID, tagManager, ref specialInputs[groupID]);
            }
            else if (index == 2 || (isFBD && index == 3))
            {
                fasBaseTabsCode.ShowCatchInputInterruptDialog(ref specialInputs[groupID], cmbGroup, ref indexOfGroupCombo, groupID);
            }
            else if (index >= 0)
            {
                specialInputs[groupID] = (byte)(index == 0 ? 1 : 6);
                indexOfGroupCombo = index;
                fasBaseTabsCode.UpdateSpecialInputComboBox(listHscParameters[groupID], groupID, specialInputs[groupID]);
            }
        }

        /// <summary>
        /// A digital input has no filter and no signal type: those cells are grey and read-only.
        /// </summary>
        private void UpdateADGridViewPropery(DataGridViewCell cell, bool isDigitalSelected)
        {
            cell.ReadOnly = isDigitalSelected;
            cell.Style.BackColor = isDigitalSelected ? Color.Silver : Color.White;
        }

        /// <summary>
        /// The signal type cell of a digital input is empty; an analog input shows its type.
        /// </summary>
        private void SetSignalType(bool isDigitalSelected, DataGridViewCell cell, int index)
        {
            if (isDigitalSelected)
            {
                cell.Value = string.Empty;
            }
            else if (string.IsNullOrEmpty(Convert.ToString(cell.Value)))
            {
                cell.Value = xmlResourceManager.GetMLString("SIGNALTYPE_0");
            }
        }

        /// <summary>
        /// The type of an analog/digital input row was changed in its combo: its filter and
        /// signal type cells follow it.
        /// </summary>
        private void OnADGridTypeChange(object sender, EventArgs e)
        {
            DataGridViewCell current = gridViewADInput.CurrentCell;
            if (current == null)
            {
                return;
            }
            bool isDigital = ((ComboBox)sender).Text == xmlResourceManager.GetMLString("INPUT_SETTING_DIGITAL_01");
            DataGridViewRow row = gridViewADInput.Rows[current.RowIndex];
            UpdateADGridViewPropery(row.Cells[FASBaseTabsCodeForFT1A.ColFilter], isDigital);
            if (GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected)
            {
                UpdateADGridViewPropery(row.Cells[FASBaseTabsCodeForFT1A.SignalType], isDigital);
                SetSignalType(isDigital, row.Cells[FASBaseTabsCodeForFT1A.SignalType], current.RowIndex);
            }
        }

        /// <summary>
        /// The filter of an analog/digital input is a number: its editor takes digits only.
        /// </summary>
        private void OnADGridFilterChange(object sender, EventArgs e)
        {
            DataGridViewEditingControlShowingEventArgs args = e as DataGridViewEditingControlShowingEventArgs;
            if (args != null)
            {
                args.Control.KeyPress -= FilterCell_KeyPress;
                args.Control.KeyPress += FilterCell_KeyPress;
            }
        }

        private void FilterCell_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        /// <summary>
        /// Run/stop page into the settings: a stop or reset input not used is 255, otherwise the
        /// input number shown; run (0) or stop (1) at an error; force run (1), force stop (2) or
        /// keep the previous state (0) at power-up.
        /// </summary>
        private void RunStopToFunctionAreaSettingsData()
        {
            ((FAS_FT1A)objFAS).StopInput = GetInputNumber(chkBoxUseStopInput, txtStopInput, ((FAS_FT1A)objFAS).StopInput);
            ((FAS_FT1A)objFAS).ResetInput = GetInputNumber(chkBoxUseResetInput, txtResetInput, ((FAS_FT1A)objFAS).ResetInput);
            ((FAS_FT1A)objFAS).RunStopSelectionAtError = (byte)(rBtnRun.Checked ? 0 : 1);
            ((FAS_FT1A)objFAS).RunStopSelectionAtPowerUp = (byte)(rbtnForceRun.Checked ? 1 : rbtnForceStop.Checked ? 2 : 0);
        }

        /// <summary>
        /// The input number of a stop/reset input text ("I5", "I0005"): its digits; 255 when the
        /// input is not used; the stored number when the text holds none.
        /// </summary>
        private static byte GetInputNumber(CheckBoxX useInput, TextBoxX txtInput, byte storedInput)
        {
            if (!useInput.Checked)
            {
                return 255;
            }
            string digits = string.Empty;
            foreach (char c in txtInput.Text)
            {
                if (char.IsDigit(c))
                {
                    digits += c;
                }
            }
            byte number;
            return byte.TryParse(digits, out number) ? number : storedInput;
        }

        /// <summary>
        /// Device settings page from the settings: 0x00 stores the upper word first (item 1), any
        /// other value the lower word first (item 0), as DeviceSettingToFunctionAreaSettingsData
        /// writes them.
        /// </summary>
        private void FunctionAreaSettingsDataToDeviceSetting()
        {
            cmbDataStorage.SelectedIndex = ((FAS_FT1A)objFAS).Endian == 0x00 ? 1 : 0;
        }

        /// <summary>
        /// Program protection page from the settings, as ProgramProtectionToFunctionAreaSettingsData
        /// writes it: bit 0 write protection with password; bits 1 and 2 read prohibited, bit 1
        /// alone read protection with password; the password the low bytes of each character,
        /// up to the first zero byte.
        /// </summary>
        private void FunctionAreaSettingsDataToProgramProtection()
        {
            byte mode = ((FAS_FT1A)objFAS).UserProgramProtectionMode;
            cmbProtectWriteProgram.SelectedIndex = (mode & 0x01) != 0 ? 1 : 0;
            cmbProtectReadProgram.SelectedIndex = (mode & 0x06) == 0x06 ? 2 : (mode & 0x02) != 0 ? 1 : 0;
            string password = string.Empty;
            foreach (byte b in BitConverter.GetBytes(((FAS_FT1A)objFAS).UserProgramProtectionPassword))
            {
                if (b == 0)
                {
                    break;
                }
                password += (char)b;
            }
            txtNewPassword.Text = txtConfirmPassword.Text = password;
            fasProtectionTabCode.cmbProtectUserProgram_SelectedIndexChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Self diagnostic page from the settings: the watchdog preset item is the stored value
        /// divided by 2 (1 is item 0), as SelfDiagnosisToFunctionAreaSettingsData writes it.
        /// </summary>
        private void FunctionAreaSettingsDataToSelfDiagnosis()
        {
            int index = ((FAS_FT1A)objFAS).WatchdogTimerSetting / 2;
            cmbWatchdogTimerPreset.SelectedIndex = index < cmbWatchdogTimerPreset.Items.Count ? index : 0;
        }

        /// <summary>
        /// Sets control data from data classes.
        /// </summary>
        private void SetControlData()
        {
            FunctionAreaSettingsDataToRunStopData();
            FunctionAreaSettingsDataToDeviceSetting();
            FunctionAreaSettingsDataToSelfDiagnosis();
            FunctionAreaSettingsDataToProgramProtection();
            FunctionAreaSettingsDataToCommunicationPorts();
            isSettingControlData = true;
            try
            {
                FunctionAreaSettingsDataToInputConfigration();
            }
            finally
            {
                isSettingControlData = false;
            }
            indexOfGroup1Combo = cmbGroup1.SelectedIndex;
            indexOfGroup2Combo = cmbGroup2.SelectedIndex;
            indexOfGroup3Combo = cmbGroup3.SelectedIndex;
            indexOfGroup4Combo = cmbGroup4.SelectedIndex;
            indexOfGroup5Combo = cmbGroup5.SelectedIndex;
            indexOfGroup6Combo = cmbGroup6.SelectedIndex;
        }

        private void FT1ADialog_Load(object sender, EventArgs e)
        {
            SetControlData();
            switch (defaultTab)
            {
                case FASTab.RunStopControl: tbcBaseDialog.SelectedTab = tbpRunStop; break;
                case FASTab.DeviceSettings: tbcBaseDialog.SelectedTab = tbpDeviceSettings; break;
                case FASTab.SelfDiagnostic: tbcBaseDialog.SelectedTab = tbpSelfDiagnostic; break;
                case FASTab.ProgramProtection: tbcBaseDialog.SelectedTab = tbpProtection; break;
                case FASTab.CommunicationPorts: tbcBaseDialog.SelectedTab = tbpCommunicationPorts; break;
                default: tbcBaseDialog.SelectedTab = tbpSpecialInput; break;
            }
        }

        private void btnDialogCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion
    }
}
