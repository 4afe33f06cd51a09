/*
 * Edits an FC6A controller's function area settings in place and hands changed copies of the
 * caller's Modbus table and remote host list back only when OK is pressed. The constructor clones
 * the Modbus table and host list, builds the pages, and gives itself to FASBaseTabsCodeForFC6A
 * through IFASBaseTabsForFC6A, so the shared code drives the special input controls and arrays
 * here. On load, StoreFASData takes a snapshot and SetControlData fills every page from objFAS. OK
 * runs CheckDataValidation, then GetControlData writes the controls back, the local tables are
 * copied into the caller's, and GetFC6AFASEvent fires. Cancel, or any close not started by OK,
 * calls RestoreFASData to return to the snapshot.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DialogManager.FC6BBook;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WLRNV4CommonDialog.MQTT.Interface;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Function area settings of the FC6A: the special input page (special input groups, user
    /// timer interrupt, input filters and analog inputs), whose logic is FASBaseTabsCodeForFC6A
    /// over IFASBaseTabsForFC6A, and the run/stop, program protection, self
    /// diagnostic, calendar, device settings and access control pages; for a
    /// controller with Ethernet ports (FAS_FC6A_Book) also the Ethernet port 1 page (network
    /// settings and management, e-mail, web server with its SSL certificate, FTP, BACnet, MQTT)
    /// and the Ethernet port 2 page (network settings and management, EtherNet/IP), and the
    /// external memory devices page (data log and trace file settings). The settings
    /// are written into the FAS_FC6A given to the constructor when OK is pressed; the MQTT and
    /// HTTPS tables the Ethernet port 1 page edits into the ladder.
    /// </summary>
    public partial class FC6ADialog : FASDialog, IFASBaseTabsForFC6A
    {
        #region Declarations
        /// <summary>
        /// The settings object given to the constructor, changed directly by GetControlData and
        /// btnDefault_Click; the snapshot from FC6ADialog_Load is what RestoreFASData returns to.
        /// </summary>
        protected FAS_FC6A objFAS;
        private ITagProvider tagManager;
        /// <summary>
        /// Created near the end of the constructor, after the pages exist; SubscribeEvents reads
        /// its handler methods, so it must be set before SubscribeEvents runs.
        /// </summary>
        private FASBaseTabsCodeForFC6A fasBaseTabsCode;
        /// <summary>
        /// These six pages are created with the dialog, so the constructor can add them to their
        /// panels and Load can fill them whatever the controller model.
        /// </summary>
        private RunStopControlTab runStopCtrlTab = new RunStopControlTab();
        private ProgramProtectionTab programProtectionTab = new ProgramProtectionTab();
        private SelfDiagnosticTab selfDiagnosticTab = new SelfDiagnosticTab();
        private CalendarClockTab calendarClockTab = new CalendarClockTab();
        private DeviceSettingsTab deviceSettingsTab = new DeviceSettingsTab();
        private UctrlAccessCtrlSettingsTab uctrlAccessCtrlSettingTab = new UctrlAccessCtrlSettingsTab();
        /// <summary>
        /// The Ethernet port pages, null for a controller without them.
        /// </summary>
        private FC6ABook.EthernetPort1Tab ethernetPort1Tab;
        private FC6ABook.EthernetPort2Tab ethernetPort2Tab;
        private FC6ABook.ExternalMemoryDevicesTab externalMemoryDevicesTab;
        /// <summary>
        /// Copies of the ladder's MQTT and HTTPS tables edited by the Ethernet port 1 page.
        /// </summary>
        private IMQTTTable mqttTableLocal;
        private IHttpsTable httpsTableLocal;
        protected ILadder ladder;
        /// <summary>
        /// Local is a Hashtable.Clone of Actual, so entries can be added or removed on the access
        /// control page without touching the caller's table until OK refills Actual from it.
        /// </summary>
        private Hashtable htModbusInfoLocal;
        private Hashtable htModbusInfoActual;
        /// <summary>
        /// Local is a DeepClone of the caller's list; btnDialogOK_Click rebuilds the caller's list
        /// host by host from it.
        /// </summary>
        private IRemoteHostList remoteHostListLocal;
        private IRemoteHostList remoteHostListActual;
        /// <summary>
        /// Read by FC6ADialog_FormClosing to tell an OK or Cancel close from any other close.
        /// </summary>
        protected bool isBtnOKClicked = false;
        protected bool isBtnCancelClicked = false;
        /// <summary>
        /// Replaced by the constructor's selectedTab; FC6ADialog_Load uses it to choose the first
        /// page shown.
        /// </summary>
        protected FASTab defaultTab = FASTab.SpecialInputConfiguration;

        /// <summary>
        /// Special input byte of each group (low four bits the function, see CatchInputDialog).
        /// </summary>
        private byte[] arrInputFunction = new byte[6];
        /// <summary>
        /// Exposed to the shared tab code through ArrHscOutput, with one entry per special input
        /// group.
        /// </summary>
        private byte[] arrHscOutput = new byte[6];
        /// <summary>
        /// Starts empty with room for six; SetControlData, GetControlData and OnBtnChangeGroupClick
        /// index it by group 0 to 5, so six arrays must have been added before they run.
        /// </summary>
        private List<byte[]> listHscParameters = new List<byte[]>(6);
        /// <summary>
        /// The accepted combo index of each group; passed by ref to the counter and catch/interrupt
        /// dialogs, which can change it.
        /// </summary>
        private int[] indexOfGroupCombo = new int[6];
        /// <summary>
        /// Set and read by the shared tab code through SelectedGrid.
        /// </summary>
        private DataGridViewX selectedGrid;

        /// <summary>
        /// Set while the controls are filled from the settings, so that the group combos open no
        /// sub-dialog.
        /// </summary>
        private bool isSettingControlData;
        #endregion

        /// <summary>
        /// Raised by btnDialogOK_Click with objFAS after validation, write-back and table copying
        /// have finished.
        /// </summary>
        public event GetFC6AFASDelegate GetFC6AFASEvent;

        /// <summary>
        /// functionAreaSettings must be a FAS_FC6A, and modbusInfo and remoteHostList must be
        /// non-null, because the constructor casts and clones them at once.
        /// </summary>
        public FC6ADialog(IFunctionAreaSettings functionAreaSettings, FASTab selectedTab, Hashtable modbusInfo, ref IRemoteHostList remoteHostList, ITagProvider tagManagerProvider, global::CommonInterfaces.IProgramEditor program, bool isEmailConfigured)
        {
            // Creates the designer controls that every later line of the constructor uses.
            InitializeComponent();

            // A hard cast, so a settings object of another type throws InvalidCastException here.
            this.objFAS = (FAS_FC6A)functionAreaSettings;
            this.ladder = program as ILadder;
            this.tagManager = tagManagerProvider;
            htModbusInfoActual = modbusInfo;
            // Clone copies the entries but not the objects they refer to; only adding, removing or
            // replacing entries stays local.
            htModbusInfoLocal = modbusInfo.Clone() as Hashtable;
            remoteHostListActual = remoteHostList;
            // A deep copy, so host edits on the access control page stay out of the caller's list
            // until OK.
            remoteHostListLocal = remoteHostList.DeepClone();

            // Each tab control fills its page.
            foreach (KeyValuePair<UserControl, TabControlPanel> page in new Dictionary<UserControl, TabControlPanel> {
                { runStopCtrlTab, tbCtrlPanelRunStop }, { programProtectionTab, tbCtrlpanelProtection },
                { selfDiagnosticTab, tbCtrlPanelSelfDiagnostic }, { calendarClockTab, tbCtrlPanelCalendarClock },
                { deviceSettingsTab, tbCtrlPanelDeviceSettings }, { uctrlAccessCtrlSettingTab, tbCtrlPanelAccessCtrlSetting } })
            {
                page.Value.Controls.Add(page.Key);
                page.Key.BackColor = System.Drawing.Color.White;
                page.Key.Location = new System.Drawing.Point(0, 0);
                page.Key.Margin = new Padding(0);
                // Each page takes the tab control's client size at this moment instead of docking,
                // unlike the Ethernet and external memory pages below.
                page.Key.Size = this.tbcBaseDialog.ClientSize;
            }

            // The Ethernet port pages of a controller that has them (their settings are in FAS_FC6A_Book).
            bool hasEthernetPorts = objFAS is FAS_FC6A_Book && PLCTypeDependentFunctionality.Instance.SupportsEthernetPort1ForFAS();
            btnEthernetPort1.Visible = btnEthernetPort2.Visible = hasEthernetPorts;
            if (hasEthernetPorts)
            {
                ethernetPort1Tab = new FC6ABook.EthernetPort1Tab();
                ethernetPort2Tab = new FC6ABook.EthernetPort2Tab();
                tbCtrlPanelEthernetPort1.Controls.Add(ethernetPort1Tab);
                tbCtrlPanelEthernetPort2.Controls.Add(ethernetPort2Tab);
                ethernetPort1Tab.Dock = ethernetPort2Tab.Dock = DockStyle.Fill;
                // Initialize runs before Load calls SetData on these pages.
                ethernetPort1Tab.Initialize(tagManagerProvider, ladder, ladder.FTPClientSetting, isEmailConfigured);
                ethernetPort2Tab.Initialize(tagManagerProvider, ladder);
                // The pages work on clones, so a cancelled dialog leaves the ladder's MQTT and
                // HTTPS tables untouched; GetControlData assigns the MQTT copy back to the ladder.
                mqttTableLocal = ladder.MQTT == null ? null : ladder.MQTT.Clone();
                httpsTableLocal = ladder.HttpsTableData == null ? null : ladder.HttpsTableData.Clone();
            }
            // Same FAS_FC6A_Book test as above, with the external memory support check instead;
            // the button's visibility then decides whether the page is built.
            btnExternalMemoryDevices.Visible = objFAS is FAS_FC6A_Book && PLCTypeDependentFunctionality.Instance.SupportsExternalMemoryDevices();
            if (btnExternalMemoryDevices.Visible)
            {
                externalMemoryDevicesTab = new FC6ABook.ExternalMemoryDevicesTab();
                tbCtrlPanelExternalMemoryDevices.Controls.Add(externalMemoryDevicesTab);
                externalMemoryDevicesTab.Dock = DockStyle.Fill;
            }

            // The shared code receives this dialog as IFASBaseTabsForFC6A and reaches the controls
            // through the properties in the region below.
            fasBaseTabsCode = new FASBaseTabsCodeForFC6A(this, functionAreaSettings);
            // InitialiseLists runs before the combos, filters and analog inputs are set up.
            fasBaseTabsCode.InitialiseLists();
            fasBaseTabsCode.SetSpecialInputComboBoxesAndUserTimerInterrupt();
            fasBaseTabsCode.SetInputFilters();
            fasBaseTabsCode.SetAnalogInputs();
            SubscribeEvents();

            // Runs after the pages are added, so their texts are translated as well.
            MultiLanguage.Default.UpdateStrings(this);

            deviceSettingsTab.Initialize();
            runStopCtrlTab.Initialize(tagManagerProvider);
            // The access control page gets the local Modbus table and host list by ref, so its
            // edits land in the copies.
            uctrlAccessCtrlSettingTab.Initialize(tagManagerProvider, program, ref htModbusInfoLocal, ref remoteHostListLocal, objFAS);
            defaultTab = selectedTab;
        }

        #region IFASBaseTabsForFC6A
        /// <summary>
        /// These properties let FASBaseTabsCodeForFC6A read and set this dialog's controls and
        /// per-group state without a reference to the concrete form.
        /// </summary>
        public Form This { get { return this; } }
        public LabelItem GrpBoxGroup1 { get { return grpBoxGroup1; } }
        public LabelItem GrpBoxGroup2 { get { return grpBoxGroup2; } }
        public LabelItem GrpBoxGroup3 { get { return grpBoxGroup3; } }
        public LabelItem GrpBoxGroup4 { get { return grpBoxGroup4; } }
        public ComboBoxEx CmbGroup1 { get { return cmbGroup1; } }
        public ComboBoxEx CmbGroup2 { get { return cmbGroup2; } }
        public ComboBoxEx CmbGroup3 { get { return cmbGroup3; } }
        public ComboBoxEx CmbGroup4 { get { return cmbGroup4; } }
        public ComboBoxEx CmbGroup5 { get { return cmbGroup5; } }
        public ComboBoxEx CmbGroup6 { get { return cmbGroup6; } }
        public ButtonX BtnChangeGroup1 { get { return btnChangeGroup1; } }
        public ButtonX BtnChangeGroup2 { get { return btnChangeGroup2; } }
        public ButtonX BtnChangeGroup3 { get { return btnChangeGroup3; } }
        public ButtonX BtnChangeGroup4 { get { return btnChangeGroup4; } }
        public ButtonX BtnChangeGroup5 { get { return btnChangeGroup5; } }
        public ButtonX BtnChangeGroup6 { get { return btnChangeGroup6; } }
        public ControlContainerItem UseTimerInterruptContainer { get { return useTimerInterruptContainer; } }
        public CheckBoxX ChkUserTimerInterrupt { get { return chkUserTimerInterrupt; } }
        public LabelItem LblTimerInterruptHeader { get { return lblTimerInterruptHeader; } }
        public LabelItem LblInterval { get { return lblInterval; } }
        public IntegerInput NudTimerInterval { get { return nudTimerInterval; } }
        public ControlContainerItem NudTimerIntervalContainer { get { return nudTimerIntervalContainer; } }
        public DataGridView InputFilters { get { return inputFilters; } }
        public DataGridView GridViewADInput { get { return gridViewADInput; } }
        public DataGridView GridViewAOuput { get { return gridViewAOutput; } }
        public DataGridViewX SelectedGrid { get { return selectedGrid; } set { selectedGrid = value; } }
        public DataGridView GridViewACartridges { get { return gridViewACartridges; } }
        /// <summary>
        /// Calls GetFunctionAreaByteArray on every read.
        /// </summary>
        public byte[] ArrFunctionAreaSettings { get { return objFAS.GetFunctionAreaByteArray(); } }
        public byte[] ArrInputFunction { get { return arrInputFunction; } }
        public byte[] ArrHscOutput { get { return arrHscOutput; } }
        public List<byte[]> ListHscParameters { get { return listHscParameters; } }
        /// <summary>
        /// Group N maps to index N - 1 of indexOfGroupCombo.
        /// </summary>
        public int IndexOfGroup1Combo { get { return indexOfGroupCombo[0]; } set { indexOfGroupCombo[0] = value; } }
        public int IndexOfGroup2Combo { get { return indexOfGroupCombo[1]; } set { indexOfGroupCombo[1] = value; } }
        public int IndexOfGroup3Combo { get { return indexOfGroupCombo[2]; } set { indexOfGroupCombo[2] = value; } }
        public int IndexOfGroup4Combo { get { return indexOfGroupCombo[3]; } set { indexOfGroupCombo[3] = value; } }
        public int IndexOfGroup5Combo { get { return indexOfGroupCombo[4]; } set { indexOfGroupCombo[4] = value; } }
        public int IndexOfGroup6Combo { get { return indexOfGroupCombo[5]; } set { indexOfGroupCombo[5] = value; } }
        #endregion

        #region Methods

        /// <summary>
        /// Subscribe to the controls user interface events.
        /// </summary>
        private void SubscribeEvents()
        {
            // The four arrays line up by position: entry i is group i + 1's combo, combo handler,
            // button and button handler.
            ComboBoxEx[] combos = { cmbGroup1, cmbGroup2, cmbGroup3, cmbGroup4, cmbGroup5, cmbGroup6 };
            EventHandler[] comboHandlers = { fasBaseTabsCode.cmbGroup1_SelectedIndexChanged, fasBaseTabsCode.cmbGroup2_SelectedIndexChanged, fasBaseTabsCode.cmbGroup3_SelectedIndexChanged,
                fasBaseTabsCode.cmbGroup4_SelectedIndexChanged, fasBaseTabsCode.cmbGroup5_SelectedIndexChanged, fasBaseTabsCode.cmbGroup6_SelectedIndexChanged };
            ButtonX[] buttons = { btnChangeGroup1, btnChangeGroup2, btnChangeGroup3, btnChangeGroup4, btnChangeGroup5, btnChangeGroup6 };
            EventHandler[] buttonHandlers = { fasBaseTabsCode.btnChangeGroup1_Click, fasBaseTabsCode.btnChangeGroup2_Click, fasBaseTabsCode.btnChangeGroup3_Click,
                fasBaseTabsCode.btnChangeGroup4_Click, fasBaseTabsCode.btnChangeGroup5_Click, fasBaseTabsCode.btnChangeGroup6_Click };
            for (int i = 0; i < combos.Length; i++)
            {
                combos[i].SelectedIndexChanged += comboHandlers[i];
                buttons[i].Click += buttonHandlers[i];
            }
            chkUserTimerInterrupt.CheckedChanged += fasBaseTabsCode.chkUserTimerInterrupt_CheckedChanged;
            gridViewADInput.CellClick += fasBaseTabsCode.DgvAnalogDigital_CellClick;

            // The shared code raises one change event per group; each lambda passes the 0-based
            // group index and that group's combo to OnBtnChangeGroupClick.
            fasBaseTabsCode.OnBtnChangeGroup1ClickEvent += (sender, e) => OnBtnChangeGroupClick(0, cmbGroup1);
            fasBaseTabsCode.OnBtnChangeGroup2ClickEvent += (sender, e) => OnBtnChangeGroupClick(1, cmbGroup2);
            fasBaseTabsCode.OnBtnChangeGroup3ClickEvent += (sender, e) => OnBtnChangeGroupClick(2, cmbGroup3);
            fasBaseTabsCode.OnBtnChangeGroup4ClickEvent += (sender, e) => OnBtnChangeGroupClick(3, cmbGroup4);
            fasBaseTabsCode.OnBtnChangeGroup5ClickEvent += (sender, e) => OnBtnChangeGroupClick(4, cmbGroup5);
            fasBaseTabsCode.OnBtnChangeGroup6ClickEvent += (sender, e) => OnBtnChangeGroupClick(5, cmbGroup6);
        }

        /// <summary>
        /// Sets the special input byte of a group for the function chosen in its combo: normal
        /// input 1 and frequency measurement 6 at once, the high-speed counter, catch input and
        /// interrupt input through their settings dialogs.
        /// </summary>
        private void OnBtnChangeGroupClick(int groupID, ComboBoxEx cmbGroup)
        {
            // While SetControlData is filling the combos, or for a disabled combo, nothing is
            // changed and no dialog opens.
            if (isSettingControlData || !cmbGroup.Enabled)
            {
                return;
            }

            // Combo indexes not listed below leave the group's settings unchanged.
            switch (cmbGroup.SelectedIndex)
            {
                case (int)FC6ADialogParameters.FunctionSelection.SinglePhaseHSC:
                    // arrInputFunction and the group's accepted index are passed by ref, so the
                    // dialog can change them.
                    fasBaseTabsCode.ShowFT1AHSCDialog(listHscParameters[groupID], ref indexOfGroupCombo[groupID], cmbGroup, groupID, tagManager, ref arrInputFunction);
                    break;
                case (int)FC6ADialogParameters.FunctionSelection.CatchInput:
                case (int)FC6ADialogParameters.FunctionSelection.InterruptInput:
                    // Catch input and interrupt input share one dialog, which takes the selected
                    // combo to choose between them.
                    fasBaseTabsCode.ShowCatchOrInterruptInputDialog(listHscParameters[groupID], ref arrInputFunction, cmbGroup, ref indexOfGroupCombo[groupID], groupID);
                    break;
                case (int)FC6ADialogParameters.FunctionSelection.NormalInput:
                case (int)FC6ADialogParameters.FunctionSelection.FrequencyMeasurement:
                    // Example: choosing frequency measurement in group 3 stores 6 in
                    // arrInputFunction[2]; choosing normal input stores 1.
                    arrInputFunction[groupID] = (byte)(cmbGroup.SelectedIndex == (int)FC6ADialogParameters.FunctionSelection.NormalInput ? 1 : 6);
                    fasBaseTabsCode.UpdateSpecialInputComboBox(listHscParameters[groupID], groupID, arrInputFunction[groupID]);
                    // Only groups 1 and 5 (indexes 0 and 4) pass through
                    // SetSPInputChangedByHSCSetting, with 0, after this change.
                    if (groupID == 0 || groupID == 4)
                    {
                        FASBaseTabsCodeForFC6A.SetSPInputChangedByHSCSetting(ref arrInputFunction, groupID, 0);
                    }
                    break;
            }
        }

        /// <summary>
        /// Combo index of a special input byte: normal input 1, high-speed counter 2 and 3, catch
        /// input 4, interrupt input 5, frequency measurement 6; a group lent to the next lower
        /// group's counter (7, 8) shows as normal input.
        /// </summary>
        private static int GetSpecialInputComboIndex(byte specialInput)
        {
            // Only the bits kept by the SpecialInput mask choose the index; e.g. a masked 3 maps
            // to SinglePhaseHSC, while 0, 1, 7, 8 and any other value fall to NormalInput.
            switch (specialInput & FASMaskFT1A.SpecialInputGroup.SpecialInput)
            {
                case 2:
                case 3:
                    return (int)FC6ADialogParameters.FunctionSelection.SinglePhaseHSC;
                case 4:
                    return (int)FC6ADialogParameters.FunctionSelection.CatchInput;
                case 5:
                    return (int)FC6ADialogParameters.FunctionSelection.InterruptInput;
                case 6:
                    return (int)FC6ADialogParameters.FunctionSelection.FrequencyMeasurement;
                default:
                    return (int)FC6ADialogParameters.FunctionSelection.NormalInput;
            }
        }

        /// <summary>
        /// The input filter items are 0 ms, 3 ms, 4 ms ... 15 ms: item 0 is 0 ms and item k is
        /// k + 2 ms.
        /// </summary>
        private static int GetFilterItemIndex(byte filter)
        {
            // Worked values: 0 gives item 0; 5 gives item 3 (5 ms); 1, 2 or anything above 15
            // gives item 1 (3 ms).
            return filter == 0 ? 0 : (filter >= 3 && filter <= 15 ? filter - 2 : 1);
        }

        /// <summary>
        /// Sets control data from data classes.
        /// </summary>
        protected void SetControlData()
        {
            // Unpacks the stored settings into the properties read below; GetControlData ends with
            // the reverse step, DataMembersToFAS.
            objFAS.FASToDataMembers();
            // Setting SelectedIndex below can raise SelectedIndexChanged; this flag makes
            // OnBtnChangeGroupClick return without opening dialogs.
            isSettingControlData = true;
            try
            {
                byte[] groups = { objFAS.SpecialInputGroup1, objFAS.SpecialInputGroup2, objFAS.SpecialInputGroup3, objFAS.SpecialInputGroup4, objFAS.SpecialInputGroup5, objFAS.SpecialInputGroup6 };
                byte[][] hscParameters = { objFAS.ListHSCParametersGroup1, objFAS.ListHSCParametersGroup2, objFAS.ListHSCParametersGroup3, objFAS.ListHSCParametersGroup4, objFAS.ListHSCParametersGroup5, objFAS.ListHSCParametersGroup6 };
                ComboBoxEx[] combos = { cmbGroup1, cmbGroup2, cmbGroup3, cmbGroup4, cmbGroup5, cmbGroup6 };
                for (int i = 0; i < 6; i++)
                {
                    arrInputFunction[i] = groups[i];
                    // Copies only as many bytes as the shorter array holds; any extra target bytes
                    // keep their old values.
                    Array.Copy(hscParameters[i], listHscParameters[i], Math.Min(hscParameters[i].Length, listHscParameters[i].Length));
                }
                for (int i = 0; i < 6; i++)
                {
                    combos[i].SelectedIndex = GetSpecialInputComboIndex(arrInputFunction[i]);
                    // The index just shown becomes the group's accepted index, used when a later
                    // dialog needs to revert.
                    indexOfGroupCombo[i] = combos[i].SelectedIndex;
                    fasBaseTabsCode.UpdateSpecialInputComboBox(listHscParameters[i], i, arrInputFunction[i]);
                }
            }
            finally
            {
                // Cleared in finally so an exception while filling cannot leave the group handlers
                // switched off.
                isSettingControlData = false;
            }

            // Editable filter cells take the filters in row-major order.
            int j = 0;
            // j advances only over editable combo cells and stops at InputFilters.Length, so
            // filter j goes to the j-th editable cell counted row by row.
            foreach (DataGridViewRow row in inputFilters.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (!cell.ReadOnly && cell is DataGridViewComboBoxCell && j < objFAS.InputFilters.Length)
                    {
                        DataGridViewComboBoxCell comboCell = (DataGridViewComboBoxCell)cell;
                        // Example: a stored filter of 7 selects item 5, the 7 ms entry.
                        comboCell.Value = comboCell.Items[GetFilterItemIndex(objFAS.InputFilters[j++])];
                    }
                }
            }

            byte[] filters = { objFAS.FilterForAI0, objFAS.FilterForAI1 };
            byte[] types = { objFAS.TypeForAI0, objFAS.TypeForAI1 };
            byte[][] minimums = { objFAS.MinForAI0, objFAS.MinForAI1 };
            byte[][] maximums = { objFAS.MaxForAI0, objFAS.MaxForAI1 };
            for (int i = 0; i < 2; i++)
            {
                DataGridViewRow row = gridViewADInput.Rows[i];
                DataGridViewComboBoxCell typeCell = (DataGridViewComboBoxCell)row.Cells[(int)FC6AAddressDataGridView.Data_Type];
                // The type cell shows item 1 for optional range and item 0 for any other stored
                // type; the minimum and maximum are editable only for optional range.
                bool isOptionalRange = types[i] == (byte)FC6AInputconfigSettings.FunctionSelection.optionalRange;
                row.Cells[(int)FC6AAddressDataGridView.Filter].Value = filters[i];
                typeCell.Value = typeCell.Items[isOptionalRange ? 1 : 0];
                // Reads the first two bytes of each array as a signed 16-bit value, in the
                // machine's byte order.
                row.Cells[(int)FC6AAddressDataGridView.MinValue].Value = BitConverter.ToInt16(minimums[i], 0);
                row.Cells[(int)FC6AAddressDataGridView.MaxValue].Value = BitConverter.ToInt16(maximums[i], 0);
                row.Cells[(int)FC6AAddressDataGridView.MinValue].ReadOnly = !isOptionalRange;
                row.Cells[(int)FC6AAddressDataGridView.MaxValue].ReadOnly = !isOptionalRange;
            }

            // An interval of 0 means the timer interrupt is off; the spinner then shows 10.
            short interval = BitConverter.ToInt16(objFAS.TimerInterruptIntervals, 0);
            // The first two bytes of TimerInterruptIntervals hold the interval.
            chkUserTimerInterrupt.Checked = interval != 0;
            // Example: a stored 0 leaves the box unchecked with the spinner at 10; a stored 50
            // checks it and shows 50.
            nudTimerInterval.Value = interval == 0 ? 10 : interval;
            // The interval label and spinner are enabled only when the interrupt is on.
            lblInterval.Enabled = nudTimerInterval.Enabled = chkUserTimerInterrupt.Checked;

            // The other pages fill from the same objFAS after the special input page is done.
            runStopCtrlTab.SetData(objFAS);
            programProtectionTab.SetData(objFAS);
            selfDiagnosticTab.SetData(objFAS);
            calendarClockTab.SetData(objFAS);
            deviceSettingsTab.SetData(objFAS);
            uctrlAccessCtrlSettingTab.SetData(objFAS);
            // The Ethernet pages exist only when the settings are a FAS_FC6A_Book, so these casts
            // cannot fail.
            if (ethernetPort1Tab != null)
            {
                ethernetPort1Tab.SetData((FAS_FC6A_Book)objFAS, ladder, tagManager, mqttTableLocal, httpsTableLocal);
                ethernetPort2Tab.SetData((FAS_FC6A_Book)objFAS, ladder);
            }
            if (externalMemoryDevicesTab != null)
            {
                externalMemoryDevicesTab.SetData((FAS_FC6A_Book)objFAS);
            }
        }

        /// <summary>
        /// Gets control data to data classes.
        /// </summary>
        protected void GetControlData()
        {
            // arrInputFunction holds each group's current special input byte, including changes
            // made by the group dialogs.
            objFAS.SpecialInputGroup1 = arrInputFunction[0];
            objFAS.SpecialInputGroup2 = arrInputFunction[1];
            objFAS.SpecialInputGroup3 = arrInputFunction[2];
            objFAS.SpecialInputGroup4 = arrInputFunction[3];
            objFAS.SpecialInputGroup5 = arrInputFunction[4];
            objFAS.SpecialInputGroup6 = arrInputFunction[5];
            byte[][] hscParameters = { objFAS.ListHSCParametersGroup1, objFAS.ListHSCParametersGroup2, objFAS.ListHSCParametersGroup3, objFAS.ListHSCParametersGroup4, objFAS.ListHSCParametersGroup5, objFAS.ListHSCParametersGroup6 };
            for (int i = 0; i < 6; i++)
            {
                // The reverse of the copy in SetControlData, limited to the shorter array.
                Array.Copy(listHscParameters[i], hscParameters[i], Math.Min(hscParameters[i].Length, listHscParameters[i].Length));
            }

            int j = 0;
            foreach (DataGridViewRow row in inputFilters.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (!cell.ReadOnly && cell is DataGridViewComboBoxCell && j < objFAS.InputFilters.Length)
                    {
                        int item = ((DataGridViewComboBoxCell)cell).Items.IndexOf(cell.Value);
                        // The reverse of GetFilterItemIndex: item 0, or -1 when the value is not
                        // in the list, gives 0; item 4 gives 6 ms. A stored 1 or 2 therefore loads
                        // as item 1 and is written back as 3.
                        objFAS.InputFilters[j++] = (byte)(item <= 0 ? 0 : item + 2);
                    }
                }
            }

            DataGridViewRow ai0 = gridViewADInput.Rows[0];
            DataGridViewRow ai1 = gridViewADInput.Rows[1];
            // byte.Parse needs non-null cell text in the range 0 to 255; anything else throws.
            objFAS.FilterForAI0 = byte.Parse(ai0.Cells[(int)FC6AAddressDataGridView.Filter].Value.ToString());
            objFAS.FilterForAI1 = byte.Parse(ai1.Cells[(int)FC6AAddressDataGridView.Filter].Value.ToString());
            // The stored type is the item index, 0 or 1, the same mapping SetControlData uses.
            objFAS.TypeForAI0 = (byte)((DataGridViewComboBoxCell)ai0.Cells[(int)FC6AAddressDataGridView.Data_Type]).Items.IndexOf(ai0.Cells[(int)FC6AAddressDataGridView.Data_Type].Value);
            objFAS.TypeForAI1 = (byte)((DataGridViewComboBoxCell)ai1.Cells[(int)FC6AAddressDataGridView.Data_Type]).Items.IndexOf(ai1.Cells[(int)FC6AAddressDataGridView.Data_Type].Value);
            // GetBytes of an int gives four bytes; SetControlData reads back the first two with
            // ToInt16, which on a little-endian machine are the low 16 bits, so e.g. -100 survives
            // the round trip.
            objFAS.MinForAI0 = BitConverter.GetBytes(int.Parse(ai0.Cells[(int)FC6AAddressDataGridView.MinValue].Value.ToString()));
            objFAS.MinForAI1 = BitConverter.GetBytes(int.Parse(ai1.Cells[(int)FC6AAddressDataGridView.MinValue].Value.ToString()));
            objFAS.MaxForAI0 = BitConverter.GetBytes(int.Parse(ai0.Cells[(int)FC6AAddressDataGridView.MaxValue].Value.ToString()));
            objFAS.MaxForAI1 = BitConverter.GetBytes(int.Parse(ai1.Cells[(int)FC6AAddressDataGridView.MaxValue].Value.ToString()));

            // When the interrupt is off only the first two bytes are cleared.
            if (chkUserTimerInterrupt.Checked)
                objFAS.TimerInterruptIntervals = BitConverter.GetBytes(nudTimerInterval.Value);
            else
                objFAS.TimerInterruptIntervals[0] = objFAS.TimerInterruptIntervals[1] = 0;

            // Runs only from btnDialogOK_Click, after CheckDataValidation has passed for the pages
            // it checks.
            runStopCtrlTab.GetData(objFAS);
            programProtectionTab.GetData(objFAS);
            selfDiagnosticTab.GetData(objFAS);
            calendarClockTab.GetData(objFAS);
            deviceSettingsTab.GetData(objFAS);
            uctrlAccessCtrlSettingTab.GetData(objFAS);
            if (ethernetPort1Tab != null)
            {
                // mqttTableLocal is passed by ref, so the page may replace it; the result is then
                // set on the ladder.
                ethernetPort1Tab.GetData((FAS_FC6A_Book)objFAS, ladder, ref mqttTableLocal);
                ethernetPort2Tab.GetData((FAS_FC6A_Book)objFAS, ladder);
                ladder.MQTT = mqttTableLocal;
            }
            if (externalMemoryDevicesTab != null)
            {
                externalMemoryDevicesTab.GetData((FAS_FC6A_Book)objFAS);
            }
            // Packs the properties back into the stored settings, the reverse of FASToDataMembers
            // in SetControlData.
            objFAS.DataMembersToFAS();
        }

        /// <summary>
        /// Checks data validation: the pages in order, the first failure shows its page; on the
        /// special input page the minimum of an analog input must not exceed its maximum.
        /// </summary>
        /// <returns>Returns validation status(true/false)</returns>
        protected bool CheckDataValidation()
        {
            // Pages are checked in a fixed order (run/stop, calendar, protection, analog rows,
            // Ethernet port 1), and the first failure stops the check.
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
            if (!programProtectionTab.ValidateData())
            {
                SelectTab(this.btnProtection, this.tbpProtection);
                programProtectionTab.FocusError();
                return false;
            }
            foreach (DataGridViewRow row in gridViewADInput.Rows)
            {
                int min, max;
                // An empty cell converts to an empty string, which fails TryParse; e.g. min 100
                // with max 50 also fails.
                if (!int.TryParse(Convert.ToString(row.Cells[(int)FC6AAddressDataGridView.MinValue].Value), out min)
                    || !int.TryParse(Convert.ToString(row.Cells[(int)FC6AAddressDataGridView.MaxValue].Value), out max)
                    || min > max)
                {
                    SelectTab(this.btnSpecialInputConfiguration, this.tbpSpecialInput);
                    // The failing row's minimum cell is selected so the user lands on it.
                    row.Cells[(int)FC6AAddressDataGridView.MinValue].Selected = true;
                    return false;
                }
            }
            if (ethernetPort1Tab != null && !ethernetPort1Tab.ValidateData())
            {
                SelectTab(this.btnEthernetPort1, this.tbpEthernetPort1);
                return false;
            }
            return true;
        }

        protected void btnDialogOK_Click(object sender, EventArgs e)
        {
            if (!CheckDataValidation())
            {
                // Refreshes the run/stop tag name display after a failed check.
                this.runStopCtrlTab.CheckTagNameAllTextBox();
                return;
            }

            // Settings are written back before the tables are copied and the event fires, so
            // subscribers see the new values.
            GetControlData();
            objFAS.InitializeCOMSettingsForSimulator();

            // The caller's table and host list are refilled from the local copies the access
            // control page edited.
            htModbusInfoActual.Clear();
            // The local table is a Hashtable, so its keys are unique and Add meets no duplicates
            // after Clear.
            foreach (DictionaryEntry de in htModbusInfoLocal)
            {
                htModbusInfoActual.Add(de.Key, de.Value);
            }
            // The caller's list is emptied and rebuilt from each local host's host, port, comment
            // and Ethernet port number.
            remoteHostListActual.ClearAllRemoteHosts();
            for (int i = 0; i < remoteHostListLocal.GetNumberOfRemoteHosts(); i++)
            {
                IRemoteHost remotehost = remoteHostListLocal.GetRemoteHost(i);
                remoteHostListActual.AddRemoteHost(remotehost.Host, remotehost.Port, remotehost.Comment, remotehost.EthernetPortNumber);
            }

            // Raised only when something has subscribed.
            GetFC6AFASEvent?.Invoke(objFAS);
            // Marks the settings changed on every OK, whether or not a value differs.
            this.objFAS.IsModified = true;
            isBtnOKClicked = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected void btnDialogCancel_Click(object sender, EventArgs e)
        {
            // Returns objFAS to the snapshot taken in FC6ADialog_Load.
            objFAS.RestoreFASData();
            isBtnCancelClicked = true;
            this.Close();
        }

        /// <summary>
        /// Resets every setting to the defaults; the caller's data is unchanged until OK.
        /// </summary>
        protected void btnDefault_Click(object sender, EventArgs e)
        {
            // Clears the local Modbus table; then InitializeFASSettings resets objFAS and
            // SetControlData refills every page from it.
            htModbusInfoLocal.Clear();
            objFAS.InitializeFASSettings();
            SetControlData();
        }

        private void FC6ADialog_Load(object sender, EventArgs e)
        {
            // The snapshot is skipped in the designer.
            if (!DesignMode)
            {
                // Taken before the controls are filled, so it holds the values from before any
                // edit.
                objFAS.StoreFASData();
            }

            // Hands the page buttons to the base dialog, including the Ethernet and external
            // memory buttons even when hidden.
            this.listFASTabButtons.AddRange(new ButtonItem[] { btnRunStopControl, btnSpecialInputConfiguration, btnDeviceSetting, btnProtection, btnDiagnostic, btnCalendarClock, btnAccessCtrlSetting, btnEthernetPort1, btnEthernetPort2, btnExternalMemoryDevices });
            SetControlData();
            // EthernetPort1 and WebServer both open the Ethernet port 1 page; without the Ethernet
            // pages those requests fall back to the special input page.
            switch (defaultTab)
            {
                case FASTab.RunStopControl: btnItem_Click(btnRunStopControl, e); break;
                case FASTab.ProgramProtection: btnItem_Click(btnProtection, e); break;
                case FASTab.SelfDiagnostic: btnItem_Click(btnDiagnostic, e); break;
                case FASTab.CalendarClock: btnItem_Click(btnCalendarClock, e); break;
                case FASTab.DeviceSettings: btnItem_Click(btnDeviceSetting, e); break;
                case FASTab.AccessCtrlSetting: btnItem_Click(btnAccessCtrlSetting, e); break;
                case FASTab.EthernetPort1:
                case FASTab.WebServer: btnItem_Click(ethernetPort1Tab != null ? btnEthernetPort1 : btnSpecialInputConfiguration, e); break;
                case FASTab.EthernetPort2: btnItem_Click(ethernetPort2Tab != null ? btnEthernetPort2 : btnSpecialInputConfiguration, e); break;
                // Covers SpecialInputConfiguration and any other value.
                default: btnItem_Click(btnSpecialInputConfiguration, e); break;
            }
        }

        protected void btnItem_Click(object sender, EventArgs e)
        {
            // Compared by reference; a sender that matches no button changes nothing.
            if (sender == btnRunStopControl)
                SelectTab(btnRunStopControl, tbpRunStop);
            else if (sender == btnProtection)
                SelectTab(btnProtection, tbpProtection);
            else if (sender == btnDiagnostic)
                SelectTab(btnDiagnostic, tbpSelfDiagnostic);
            else if (sender == btnCalendarClock)
                SelectTab(btnCalendarClock, tbpCalendarClock);
            else if (sender == btnSpecialInputConfiguration)
                SelectTab(btnSpecialInputConfiguration, tbpSpecialInput);
            else if (sender == btnDeviceSetting)
                SelectTab(btnDeviceSetting, tbpDeviceSettings);
            else if (sender == btnAccessCtrlSetting)
                SelectTab(btnAccessCtrlSetting, tbpAccessCtrlSetting);
            else if (sender == btnEthernetPort1)
                SelectTab(btnEthernetPort1, tbpEthernetPort1);
            else if (sender == btnEthernetPort2)
                SelectTab(btnEthernetPort2, tbpEthernetPort2);
            else if (sender == btnExternalMemoryDevices)
                SelectTab(btnExternalMemoryDevices, tbpExternalMemoryDevices);
        }

        private void FC6ADialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close not started by OK or Cancel is treated like Cancel.
            if (!(isBtnCancelClicked || isBtnOKClicked))
            {
                // Restores the snapshot, the same as Cancel.
                objFAS.RestoreFASData();
            }
        }

        private void FC6ADialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Help topic per page; pages not listed here open topic 111.
            Dictionary<TabItem, int> helpIds = new Dictionary<TabItem, int> { { tbpRunStop, 858 }, { tbpSpecialInput, 861 }, { tbpDeviceSettings, 865 }, { tbpProtection, 866 }, { tbpSelfDiagnostic, 867 }, { tbpCalendarClock, 868 } };
            int helpId;
            // TryGetValue leaves helpId unset for an unlisted page, so the fallback is assigned.
            if (!helpIds.TryGetValue(tbcBaseDialog.SelectedTab, out helpId))
            {
                helpId = 111;
            }
            GlobalFunctions.ShowHelp(this, HelpFileType.EcoStruxureHelpFiles, helpId);
        }

        #endregion
    }
}
