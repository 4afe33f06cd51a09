/*
 * A dialog for one RAMP ladder instruction: it picks the instruction number and the mode, binds
 * the S1, S2 and D1 operands to tags, and edits a grid of setting rows. The constructor fills the
 * instruction list, then the mode list, then the grid, in that order. The mode handler reads the
 * remembered third and fourth instruction items, and the frequency rows read the selected
 * instruction. LoadSymbol pushes existing operands and a string array of settings into the
 * controls. OK validates both tabs, registers the tags, and SaveSymbol hands the operand list and
 * a rebuilt settings array to the GetSymbolRef callback. Grid rows are found by their position in
 * the provider's function list, and the grid's change handler locks or unlocks dependent rows as
 * the reversible setting changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonClasses.DataClasses.ErrorLogHandler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;
using WindLDR.ConfigurationManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// All dialog state lives in its controls and a few fields. The grid rows and the combo items
    /// are rebuilt from PLCTypeDependentFunctionality on every construction, so the available rows
    /// and instruction numbers depend on what that provider reports.
    /// </summary>
    public class RAMPDialog : Form
    {
        #region Enum

        /// <summary>
        /// Instruction numbers 1 to 4. GetInstructionType and SetInsctructionType map them to and
        /// from the 'RAMP n' prefix of the combo items.
        /// </summary>
        enum InstructionTypes
        {
            RAMP1 = 0,
            RAMP2,
            RAMP3,
            RAMP4
        }

        /// <summary>
        /// Grid column indices. They must match the order in which colFunction, colDR, colSetting
        /// and colDescription are added in InitializeComponent, since every cell access casts these
        /// values to an index.
        /// </summary>
        enum Columns
        {
            Function = 0,
            DR = 1,
            Setting = 2,
            Description = 3
        }

        #endregion

        #region public Delegates
        /// <summary>
        /// Callback that receives the operand list, the instruction code and the settings array
        /// when OK is pressed. While it is null, SaveSymbol builds nothing and the dialog still
        /// closes with OK.
        /// </summary>
        public getSymbolRefMacroInstruction GetSymbolRef { get; set; }
        /// <summary>
        /// Settings array. LoadSymbol reads indices 1 to 10 from this property, and only when it
        /// holds at least 11 entries, so the caller must set it before calling LoadSymbol.
        /// SaveSymbol replaces it with a freshly built eleven-entry array.
        /// </summary>
        public string[] CommunicationData { get; set; }
        #endregion

        #region Private Fields

        /// <summary>
        /// Instruction code passed to the configuration lookup for the title, to help, to operand
        /// validation and to the callback. It is used as given.
        /// </summary>
        private const int RAMPInstructionCode = 1243;

        #region Object Declaration

        /// <summary>
        /// The constructor replaces this with its tagManager argument, so the provider created here
        /// is not the one used afterwards.
        /// </summary>
        CommonInterfaces.TagManager.ITagProvider tagManager = new TagProvider();
        /// <summary>
        /// Editing text box of the grid cell currently being edited. EditingControlShowing captures
        /// it so that NumbersOnly_TextChanged can filter its text.
        /// </summary>
        TextBox cellTextBox;

        #endregion

        #region Object Initialization

        /// <summary>
        /// Display strings of the third and fourth instruction items, captured when the list is
        /// built. The mode handler uses them to withdraw and re-add those items. They stay empty
        /// when the provider offers fewer items, and the handler then adds nothing.
        /// </summary>
        string itemRAMP3 = string.Empty;
        string itemRAMP4 = string.Empty;

        /// <summary>
        /// Id of the symbol table that every tag lookup and registration in the dialog uses.
        /// </summary>
        private int symbolTableID;
        #endregion

        #region Boolean

        /// <summary>
        /// Results of the tag-name TextChanged handlers. SetSymbolData uses them to choose between
        /// adding a new symbol and updating an existing one.
        /// </summary>
        bool isSymbolS1 = false;
        bool isSymbolS2 = false;
        bool isSymbolD1 = false;

        #endregion

        #endregion

        #region Constructor

        /// <summary>
        /// Order matters here. The instruction list must exist before the mode list, because
        /// selecting a mode reads itemRAMP3 and itemRAMP4 and may change the instruction selection.
        /// The grid comes last because its frequency rows read the selected instruction. Selecting
        /// index 0 in the instruction list fires cmbInstructionType_SelectedIndexChanged while the
        /// grid is still empty; GetRowIndex then returns -1 and the handler does nothing.
        /// </summary>
        public RAMPDialog(CommonInterfaces.TagManager.ITagProvider tagManager, int symbolTableID)
        {
            InitializeComponent();
            MultiLanguage.Default.UpdateStrings(this);

            this.tagManager = tagManager;
            this.symbolTableID = symbolTableID;

            GetSymbolRef = null;
            // The window title is the first entry the configuration returns for the instruction
            // code, and it replaces the designer title.
            this.Text = ConfigurationManager.Instance.GetInstructionName(RAMPInstructionCode)[0].ToString();

            GenerateInstructionType();
            GenerateCompatibleMode();
            GenerateDataLoggingSettings();
            txtS1TagName.SetCtrlAutoCompListAdd(this);
            txtS2TagName.SetCtrlAutoCompListAdd(this);
            txtD1TagName.SetCtrlAutoCompListAdd(this);

            // Applies the ladder preference that turns the input method off on the three tag-name
            // boxes.
            if (WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.IsIMEDisabled)
            {
                txtS1TagName.ImeMode = ImeMode.Disable;
                txtS2TagName.ImeMode = ImeMode.Disable;
                txtD1TagName.ImeMode = ImeMode.Disable;
            }
        }

        #endregion

        #region Events

        #region Datagrid Events

        /// <summary>
        /// Reacts only to Setting-column changes in the reversible-control row and the
        /// absolute-position row. The handler detaches itself while it runs, because SetRowData
        /// writes values into the same grid and would otherwise re-enter it. The finally block
        /// reattaches it even when a step throws.
        /// </summary>
        private void gridDataLoggingSettings_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report -1 for the row or the column and carry no setting.
            if (e.ColumnIndex == -1 || e.RowIndex == -1) return;

            try
            {
                gridDataLoggingSettings.CellValueChanged -= gridDataLoggingSettings_CellValueChanged;
                if (e.ColumnIndex == (int)Columns.Setting)
                {
                    // The row index equals the position in this list, because
                    // GenerateDataLoggingSettings adds one row per entry in list order.
                    List<EnumFunctionItemsForRAMP> standardModeList = PLCTypeDependentFunctionality.Instance.GetFC6AStandardModeFunctionsListForRAMP();

                    if (standardModeList[e.RowIndex] == EnumFunctionItemsForRAMP.ReversibleControlEnable)
                    {
                        // Any reversible choice other than the IDS_RAMPST_REVERSIBLE0 text unlocks
                        // the direction and absolute-position rows. An unlocked row gets back the
                        // value it parked in its Tag, and the Tag is cleared. For example, a
                        // direction row locked with the forward text in its Tag shows that text
                        // again and becomes editable.
                        if (gridDataLoggingSettings[(int)Columns.Setting, e.RowIndex].Value.ToString() != XMLResourceManager.Default.GetMLString("IDS_RAMPST_REVERSIBLE0"))
                        {
                            int directionRowIndex = GetRowIndex(EnumFunctionItemsForRAMP.ControlDirection);
                            // Only rows that are still read-only are restored, so a row that is
                            // already unlocked keeps its current value.
                            if (directionRowIndex != -1 && gridDataLoggingSettings[(int)Columns.Setting, directionRowIndex].ReadOnly)
                            {
                                SetRowData(directionRowIndex, null, gridDataLoggingSettings[(int)Columns.Setting, directionRowIndex].Tag.ToString(), string.Empty, null, false);
                            }

                            directionRowIndex = GetRowIndex(EnumFunctionItemsForRAMP.AbsolutePositionMode);
                            if (directionRowIndex != -1 && gridDataLoggingSettings[(int)Columns.Setting, directionRowIndex].ReadOnly)
                            {
                                SetRowData(directionRowIndex, null, gridDataLoggingSettings[(int)Columns.Setting, directionRowIndex].Tag.ToString(), string.Empty, null, false);
                            }
                        }
                        else
                        {
                            // Choosing the IDS_RAMPST_REVERSIBLE0 text locks the rows. The current
                            // value moves into the Tag, the visible value becomes empty and the
                            // cell turns read-only, so the choice survives a later unlock. Rows
                            // that are already locked are left alone, so their parked value is not
                            // overwritten with empty text.
                            int directionRowIndex = GetRowIndex(EnumFunctionItemsForRAMP.ControlDirection);
                            if (directionRowIndex != -1 && !gridDataLoggingSettings[(int)Columns.Setting, directionRowIndex].ReadOnly)
                            {
                                SetRowData(directionRowIndex, null, string.Empty, gridDataLoggingSettings[(int)Columns.Setting, directionRowIndex].Value.ToString(), null, true);
                            }

                            directionRowIndex = GetRowIndex(EnumFunctionItemsForRAMP.AbsolutePositionMode);
                            if (directionRowIndex != -1 && !gridDataLoggingSettings[(int)Columns.Setting, directionRowIndex].ReadOnly)
                            {
                                SetRowData(directionRowIndex, null, string.Empty, gridDataLoggingSettings[(int)Columns.Setting, directionRowIndex].Value.ToString(), null, true);
                            }
                        }

                        // Locking or restoring the absolute-position row changes its value, and
                        // the preset and current-value descriptions follow that value.
                        UpdateDescription();
                    }
                    else if (standardModeList[e.RowIndex] == EnumFunctionItemsForRAMP.AbsolutePositionMode)
                    {
                        UpdateDescription();
                    }
                }
            }
            finally
            {
                gridDataLoggingSettings.CellValueChanged += gridDataLoggingSettings_CellValueChanged;
            }
        }

        /// <summary>
        /// DataGridView reuses its editing text box, so the filter is removed before it is added,
        /// which keeps exactly one subscription. Combo cells use a different editing control and
        /// are not filtered.
        /// </summary>
        private void gridDataLoggingSettings_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                cellTextBox = (TextBox)e.Control;
                cellTextBox.TextChanged -= NumbersOnly_TextChanged;
                cellTextBox.TextChanged += NumbersOnly_TextChanged;
            }
        }

        /// <summary>
        /// Event handler along with custom code to detect and except Non-numeric chars.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void NumbersOnly_TextChanged(object sender, EventArgs e)
        {
            // Keeps a leading minus and the digits 0 to 9 and drops everything else. The handler
            // detaches itself first, because assigning Text raises TextChanged again. Example: the
            // text '1a2-3' with the caret at 5 becomes '123', and the caret moves back by the two
            // removed characters to 3.
            try
            {
                cellTextBox.TextChanged -= NumbersOnly_TextChanged;

                string validText = string.Empty;
                for (int i = 0; i < cellTextBox.Text.Length; i++)
                {
                    // A minus is accepted only at position 0, so '-50' stays as it is while '5-0'
                    // becomes '50'.
                    if ((i == 0 && cellTextBox.Text[i] == '-') ||
                        ('0' <= cellTextBox.Text[i] && cellTextBox.Text[i] <= '9'))
                    {
                        validText += cellTextBox.Text[i];
                    }
                }

                if (validText != cellTextBox.Text)
                {
                    int i = cellTextBox.SelectionStart - (cellTextBox.Text.Length - validText.Length);
                    cellTextBox.Text = validText;
                    cellTextBox.SelectionStart = i;
                }
            }
            catch (Exception ex)
            {
                // A failure is written to the error log rather than shown, and the finally block
                // still reattaches the handler.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Error));
            }
            finally
            {
                cellTextBox.TextChanged += NumbersOnly_TextChanged;
            }
        }

        #endregion

        #region Button Events

        /// <summary>
        /// The dialog stays open when either tab fails validation; the failing check has already
        /// moved focus to the offending control. Tags are registered by SetSymbolData before
        /// SaveSymbol hands the operands to the callback.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Moving focus to the button raises Leave on the tag box being edited and ends a
            // pending grid edit, so the checks below read the final text.
            btnOK.Focus();

            if (!ValidateDeviceTab())
            {
                return;
            }

            if (!ValidateSettingsTab())
            {
                return;
            }

            SetSymbolData();
            SaveSymbol();

            DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion

        #region Others Control Events

        /// <summary>
        /// Standard mode shows the S2 operand and offers the third and fourth instruction items and
        /// the Settings tab. The other mode hides S2, withdraws those items and removes the tab.
        /// Setting cmbCompatibleMode.Text in LoadSymbol and setting SelectedIndex in
        /// GenerateCompatibleMode both raise this handler.
        /// </summary>
        private void cmbCompatibleMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbCompatibleMode.SelectedItem == null)
            {
                return;
            }

            // The text that GenerateCompatibleMode adds for the standard-mode entry selects this
            // branch.
            if (cmbCompatibleMode.SelectedItem.ToString() == XMLResourceManager.Default.GetMLString("FC6A_PULS_TYPE_OF_PULSE1"))
            {
                lblS2.Visible = txtS2TagName.Visible = btnS2TagName.Visible = txtS2DeviceAddress.Visible = txtS2Comment.Visible = true;

                // Missing items are appended at the end, third before fourth. The first two items
                // are never removed, so the list keeps its numeric order.
                if (!string.IsNullOrEmpty(itemRAMP3) && !cmbInstructionType.Items.Contains(itemRAMP3))
                {
                    cmbInstructionType.Items.Add(itemRAMP3);
                }

                if (!string.IsNullOrEmpty(itemRAMP4) && !cmbInstructionType.Items.Contains(itemRAMP4))
                {
                    cmbInstructionType.Items.Add(itemRAMP4);
                }

                // Adding the page back appends the Settings tab after the Devices tab.
                if (!tabPulse.TabPages.Contains(pageSettings))
                {
                    tabPulse.TabPages.Add(pageSettings);
                }
            }
            else
            {
                lblS2.Visible = txtS2TagName.Visible = btnS2TagName.Visible = txtS2DeviceAddress.Visible = txtS2Comment.Visible = false;

                // Removing the selected item would leave the list without a selection, which
                // GetInstructionType cannot read. A third or fourth selection therefore falls back
                // to the first item first.
                if (cmbInstructionType.SelectedItem.ToString() == itemRAMP4 || cmbInstructionType.SelectedItem.ToString() == itemRAMP3)
                {
                    cmbInstructionType.SelectedIndex = 0;
                }

                cmbInstructionType.Items.Remove(itemRAMP3);
                cmbInstructionType.Items.Remove(itemRAMP4);

                // Without this page, ValidateSettingsTab skips the grid checks.
                tabPulse.TabPages.Remove(pageSettings);
            }
        }

        /// <summary>
        /// A new instruction can allow a different set of reversible-control choices and different
        /// pulse-frequency limits. The reversible row is therefore rebuilt and both frequency
        /// descriptions are chosen again. Rows missing from the grid, as during construction, are
        /// skipped.
        /// </summary>
        private void cmbInstructionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int minPulseFrequency, maxPulseFrequency, incrementPulseFrequency;
            int rowIndex = GetRowIndex(EnumFunctionItemsForRAMP.ReversibleControlEnable);
            if (rowIndex != -1)
            {
                string[] items = GetReversibleControlEnableTypeList();
                // The row gets a new combo cell with this instruction's choices and is reset to
                // the IDS_RAMPST_REVERSIBLE0 text; with one choice it is read-only. Assigning the
                // value raises CellValueChanged, which locks the direction and absolute-position
                // rows again.
                SetRowData(rowIndex, null, XMLResourceManager.Default.GetMLString("IDS_RAMPST_REVERSIBLE0"), string.Empty, null, items.Length <= 1, items);
            }

            rowIndex = GetRowIndex(EnumFunctionItemsForRAMP.SteadyPulseFrequency);
            if (rowIndex != -1)
            {
                GetMaxAndMinPulsFrequency(out minPulseFrequency, out maxPulseFrequency, out incrementPulseFrequency);

                // A maximum of 5000 selects the description text ending _02; any other maximum
                // selects _01. The setting value itself is not changed here, so a value that was
                // valid for the old instruction is only checked on OK.
                if (maxPulseFrequency == 5000)
                {
                    SetRowData(rowIndex, null, null, null, XMLResourceManager.Default.GetMLString("FC6A_RAMP_INITIAL_PULSE_FREQUENCY_02"), false);
                }
                else
                {
                    SetRowData(rowIndex, null, null, null, XMLResourceManager.Default.GetMLString("FC6A_RAMP_INITIAL_PULSE_FREQUENCY_01"), false);
                }
            }

            rowIndex = GetRowIndex(EnumFunctionItemsForRAMP.InitialPulseFrequency);
            if (rowIndex != -1)
            {
                GetMaxAndMinPulsFrequency(out minPulseFrequency, out maxPulseFrequency, out incrementPulseFrequency);

                // Same rule as the steady-frequency row: a maximum of 5000 selects _02.
                if (maxPulseFrequency == 5000)
                {
                    SetRowData(rowIndex, null, null, null, XMLResourceManager.Default.GetMLString("FC6A_RAMP_INITIAL_PULSE_FREQUENCY_02"), false);
                }
                else
                {
                    SetRowData(rowIndex, null, null, null, XMLResourceManager.Default.GetMLString("FC6A_RAMP_INITIAL_PULSE_FREQUENCY_01"), false);
                }
            }
        }

        /// <summary>
        /// Leaving a tag box normalizes its text through HelperFunctions.ProcessTagName.
        /// </summary>
        private void txtS1TagName_Leave(object sender, EventArgs e)
        {
            ProcessTagName(txtS1TagName);
        }

        private void txtS2TagName_Leave(object sender, EventArgs e)
        {
            ProcessTagName(txtS2TagName);
        }

        private void txtD1TagName_Leave(object sender, EventArgs e)
        {
            ProcessTagName(txtD1TagName);
        }

        /// <summary>
        /// The '...' buttons open the tag picker for the matching operand box.
        /// </summary>
        private void btnS1TagName_Click(object sender, EventArgs e)
        {
            ShowTagEditor(txtS1TagName);
        }

        private void btnS2TagName_Click(object sender, EventArgs e)
        {
            ShowTagEditor(txtS2TagName);
        }

        private void btnD1TagName_Click(object sender, EventArgs e)
        {
            ShowTagEditor(txtD1TagName);
        }

        /// <summary>
        /// Stores the helper's result for SetSymbolData. Only S1 also refreshes the DR column,
        /// because the DR addresses are derived from the S1 device address box that the helper is
        /// given.
        /// </summary>
        private void txtS1TagName_TextChanged(object sender, EventArgs e)
        {
            isSymbolS1 = HelperFunctions.HandleTagNameTextChangeEvent(tagManager.GetSymbolTable(symbolTableID), txtS1TagName, txtS1DeviceAddress, txtS1Comment, null);
            UpdateDRColumn();
        }

        private void txtS2TagName_TextChanged(object sender, EventArgs e)
        {
            isSymbolS2 = HelperFunctions.HandleTagNameTextChangeEvent(tagManager.GetSymbolTable(symbolTableID), txtS2TagName, txtS2DeviceAddress, txtS2Comment, null);
        }

        private void txtD1TagName_TextChanged(object sender, EventArgs e)
        {
            isSymbolD1 = HelperFunctions.HandleTagNameTextChangeEvent(tagManager.GetSymbolTable(symbolTableID), txtD1TagName, txtD1DeviceAddress, txtD1Comment, null);
        }

        #endregion

        #region Keydown

        /// <summary>
        /// F1 and the title-bar help button both open help for the instruction code. KeyPreview
        /// lets the form see F1 while a child control has focus.
        /// </summary>
        private void RAMPDialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            HelperFunctions.ShowHelpOnRungElement(RAMPInstructionCode);
        }

        private void RAMPDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                HelperFunctions.ShowHelpOnRungElement(RAMPInstructionCode);
            }
        }
        #endregion

        #endregion

        #region Private Methods

        /// <summary>
        /// Fills the DR column with addresses derived from the S1 device address. The provider is
        /// asked for the setting at each word offset from 0 upward, and the loop ends only when it
        /// answers NotSupported. Reserved offsets write nothing but still count, and an unknown
        /// answer throws. Example: if offsets 0 and 1 are the steady frequency's high and low
        /// words, its DR cell reads 'A0, A1', where A0 and A1 are IncrementOperand of the S1
        /// address by 0 and 1.
        /// </summary>
        private void UpdateDRColumn()
        {
            // With no S1 address there is nothing to offset from, so the DR column keeps whatever
            // it showed.
            if (string.IsNullOrEmpty(txtS1DeviceAddress.Text))
            {
                return;
            }

            // Every row is cleared first, so rows the provider never names, and text left from an
            // earlier S1 address, end up empty.
            foreach (DataGridViewRow row in gridDataLoggingSettings.Rows) row.Cells[(int)Columns.DR].Value = string.Empty;

            int index = 0, itemIndex = 0;
            while (true)
            {
                switch (PLCTypeDependentFunctionality.Instance.GetSettingNameForControlRegisterS1RAMP(index))
                {
                    case EnumSettingNameForRAMPControlRegister.NotSupported:
                        return;

                    case EnumSettingNameForRAMPControlRegister.SteadyPulseFrequency_HighWord:
                        itemIndex = GetRowIndex(EnumFunctionItemsForRAMP.SteadyPulseFrequency);
                        if (itemIndex != -1)
                        {
                            gridDataLoggingSettings[(int)Columns.DR, itemIndex].Value = GlobalFunctions.IncrementOperand(txtS1DeviceAddress.Text, (uint)index);
                        }
                        break;

                    case EnumSettingNameForRAMPControlRegister.SteadyPulseFrequency_LowWord:
                        itemIndex = GetRowIndex(EnumFunctionItemsForRAMP.SteadyPulseFrequency);
                        if (itemIndex != -1)
                        {
                            // A low word appends to the text its high word wrote at an earlier
                            // offset; if that cell is still empty, the result starts with ', '.
                            gridDataLoggingSettings[(int)Columns.DR, itemIndex].Value = string.Format("{0}, {1}", gridDataLoggingSettings[(int)Columns.DR, itemIndex].Value, GlobalFunctions.IncrementOperand(txtS1DeviceAddress.Text, (uint)index));
                        }
                        break;

                    case EnumSettingNameForRAMPControlRegister.InitialPulseFrequency_HighWord:
                        itemIndex = GetRowIndex(EnumFunctionItemsForRAMP.InitialPulseFrequency);
                        if (itemIndex != -1)
                        {
                            gridDataLoggingSettings[(int)Columns.DR, itemIndex].Value = GlobalFunctions.IncrementOperand(txtS1DeviceAddress.Text, (uint)index);
                        }
                        break;

                    case EnumSettingNameForRAMPControlRegister.InitialPulseFrequency_LowWord:
                        itemIndex = GetRowIndex(EnumFunctionItemsForRAMP.InitialPulseFrequency);
                        if (itemIndex != -1)
                        {
                            gridDataLoggingSettings[(int)Columns.DR, itemIndex].Value = string.Format("{0}, {1}", gridDataLoggingSettings[(int)Columns.DR, itemIndex].Value, GlobalFunctions.IncrementOperand(txtS1DeviceAddress.Text, (uint)index));
                        }
                        break;

                    case EnumSettingNameForRAMPControlRegister.FrequencyChangeTime:
                        itemIndex = GetRowIndex(EnumFunctionItemsForRAMP.FrequencyChangeTime);
                        if (itemIndex != -1)
                        {
                            gridDataLoggingSettings[(int)Columns.DR, itemIndex].Value = GlobalFunctions.IncrementOperand(txtS1DeviceAddress.Text, (uint)index);
                        }
                        break;

                    case EnumSettingNameForRAMPControlRegister.ControleDirection:
                        itemIndex = GetRowIndex(EnumFunctionItemsForRAMP.ControlDirection);
                        if (itemIndex != -1)
                        {
                            gridDataLoggingSettings[(int)Columns.DR, itemIndex].Value = GlobalFunctions.IncrementOperand(txtS1DeviceAddress.Text, (uint)index);
                        }
                        break;

                    case EnumSettingNameForRAMPControlRegister.PresetValue_HihgWord:
                        itemIndex = GetRowIndex(EnumFunctionItemsForRAMP.PresetValue);
                        if (itemIndex != -1)
                        {
                            gridDataLoggingSettings[(int)Columns.DR, itemIndex].Value = GlobalFunctions.IncrementOperand(txtS1DeviceAddress.Text, (uint)index);
                        }
                        break;

                    case EnumSettingNameForRAMPControlRegister.PresetValue_LowWord:
                        itemIndex = GetRowIndex(EnumFunctionItemsForRAMP.PresetValue);
                        if (itemIndex != -1)
                        {
                            gridDataLoggingSettings[(int)Columns.DR, itemIndex].Value = string.Format("{0}, {1}", gridDataLoggingSettings[(int)Columns.DR, itemIndex].Value, GlobalFunctions.IncrementOperand(txtS1DeviceAddress.Text, (uint)index));
                        }
                        break;

                    case EnumSettingNameForRAMPControlRegister.CurrentValue_HighWrod:
                        itemIndex = GetRowIndex(EnumFunctionItemsForRAMP.CurrentValue);
                        if (itemIndex != -1)
                        {
                            gridDataLoggingSettings[(int)Columns.DR, itemIndex].Value = GlobalFunctions.IncrementOperand(txtS1DeviceAddress.Text, (uint)index);
                        }
                        break;

                    case EnumSettingNameForRAMPControlRegister.CurrentValue_LowWord:
                        itemIndex = GetRowIndex(EnumFunctionItemsForRAMP.CurrentValue);
                        if (itemIndex != -1)
                        {
                            gridDataLoggingSettings[(int)Columns.DR, itemIndex].Value = string.Format("{0}, {1}", gridDataLoggingSettings[(int)Columns.DR, itemIndex].Value, GlobalFunctions.IncrementOperand(txtS1DeviceAddress.Text, (uint)index));
                        }
                        break;

                    case EnumSettingNameForRAMPControlRegister.ErrorStatus:
                        itemIndex = GetRowIndex(EnumFunctionItemsForRAMP.ErrorStatus);
                        if (itemIndex != -1)
                        {
                            gridDataLoggingSettings[(int)Columns.DR, itemIndex].Value = GlobalFunctions.IncrementOperand(txtS1DeviceAddress.Text, (uint)index);
                        }
                        break;

                    case EnumSettingNameForRAMPControlRegister.Reserved:
                        break;

                    // Any setting name not handled above stops the fill with an exception.
                    default:
                        throw new Exception("Invalid Constant.");
                }

                index++;
            }
        }

        /// <summary>
        /// Pushes an existing instruction into the controls. communicationData[0] picks the mode
        /// and operandStructList[0] the instruction number. S1, S2 (standard mode only) and D1 are
        /// then read from the following entries, and the grid settings come from the
        /// CommunicationData property. The mode is set before the instruction, because the mode
        /// handler withdraws or restores the third and fourth items that SetInsctructionType
        /// searches.
        /// </summary>
        public void LoadSymbol(List<OperandStruct> operandStructList, string[] communicationData)
        {
            switch (communicationData[0])
            {
                // '0' selects the standard-mode text and '1' selects the other mode; anything else
                // throws. Setting Text raises the mode handler.
                case "0": cmbCompatibleMode.Text = XMLResourceManager.Default.GetMLString("FC6A_PULS_TYPE_OF_PULSE1"); break;
                case "1": cmbCompatibleMode.Text = XMLResourceManager.Default.GetMLString("FC6A_PULS_TYPE_OF_PULSE2"); break;
                default: throw new Exception("Communication Data Error.");
            }
            // If the matching item is not in the list, for example a third instruction while the
            // mode has withdrawn it, the selection is left as it was.
            switch (operandStructList[0].AllocationNumber)
            {
                case "1": SetInsctructionType(InstructionTypes.RAMP1); break;
                case "2": SetInsctructionType(InstructionTypes.RAMP2); break;
                case "3": SetInsctructionType(InstructionTypes.RAMP3); break;
                case "4": SetInsctructionType(InstructionTypes.RAMP4); break;
                default: throw new Exception("Invalid Instruction Type.");
            }

            ISymbolTable symbolTable = tagManager.GetSymbolTable(symbolTableID);
            // Each operand's tag name is looked up from its address, and its comment from the tag
            // name. Setting a tag box's text raises its TextChanged handler, which for S1 also
            // refreshes the DR column.
            txtS1DeviceAddress.Text = operandStructList[1].AllocationNumber;
            txtS1TagName.Text = symbolTable.GetTagName(txtS1DeviceAddress.Text);
            txtS1Comment.Text = symbolTable.GetComment(txtS1TagName.Text);

            // In standard mode S2 takes operand index 2 and D1 moves to 3; in the other mode D1 is
            // at index 2.
            int addtionalIndex = 0;
            if (cmbCompatibleMode.Text == XMLResourceManager.Default.GetMLString("FC6A_PULS_TYPE_OF_PULSE1")) //standard mode
            {
                addtionalIndex = 1;
                txtS2DeviceAddress.Text = operandStructList[2].AllocationNumber;
                txtS2TagName.Text = symbolTable.GetTagName(txtS2DeviceAddress.Text);
                txtS2Comment.Text = symbolTable.GetComment(txtS2TagName.Text);
            }
            txtD1DeviceAddress.Text = operandStructList[2 + addtionalIndex].AllocationNumber;
            txtD1TagName.Text = symbolTable.GetTagName(txtD1DeviceAddress.Text);
            txtD1Comment.Text = symbolTable.GetComment(txtD1TagName.Text);

            // Settings are written only when the array has at least eleven entries. Each value is
            // either cell text or, for combo rows, the index of the item to select. The reversible
            // row is set before the direction and absolute-position rows, because its
            // CellValueChanged handler unlocks those rows and fills them with their parked Tag
            // values; setting them afterwards keeps the loaded values.
            if (CommunicationData.Length >= 11)
            {
                SetSettingValueForCommunicationData(EnumFunctionItemsForRAMP.SteadyPulseFrequency, CommunicationData[1]);
                SetSettingValueForCommunicationData(EnumFunctionItemsForRAMP.InitialPulseFrequency, CommunicationData[2]);
                SetSettingValueForCommunicationData(EnumFunctionItemsForRAMP.FrequencyChangeTime, CommunicationData[3]);
                SetSettingValueForCommunicationData(EnumFunctionItemsForRAMP.FrequencyChangeCurve, CommunicationData[10]);
                SetSettingValueForCommunicationData(EnumFunctionItemsForRAMP.ReversibleControlEnable, CommunicationData[4]);
                // A reversible index of '0' leaves the direction and absolute-position rows locked
                // with their defaults.
                if (communicationData[4] != "0")
                {
                    SetSettingValueForCommunicationData(EnumFunctionItemsForRAMP.ControlDirection, CommunicationData[5]);
                    SetSettingValueForCommunicationData(EnumFunctionItemsForRAMP.AbsolutePositionMode, CommunicationData[9]);
                }
                SetSettingValueForCommunicationData(EnumFunctionItemsForRAMP.PresetValue, CommunicationData[6]);
            }
        }

        /// <summary>
        /// Builds the operand list and the eleven-entry settings array and passes both to
        /// GetSymbolRef. The array starts from defaults, and index 0 records the mode: '0' for
        /// standard, '1' for the other. Indices 1 to 6, 9 and 10 are read back from the grid only
        /// in standard mode. Combo rows are saved as item indices, so the item order set by
        /// GenerateDataLoggingSettings and GetReversibleControlEnableTypeList is part of the saved
        /// format.
        /// </summary>
        private void SaveSymbol()
        {
            if (GetSymbolRef != null)
            {
                List<OperandStruct> result = new List<OperandStruct>();
                // Index map: 0 mode, 1 steady frequency, 2 initial frequency, 3 change time, 4
                // reversible control, 5 direction, 6 preset, 9 absolute position, 10 curve;
                // indices 7 and 8 keep '-1'.
                CommunicationData = new[] { "0", "100", "100", "100", "0", "0", "100000000", "-1", "-1", "0", "0" };



                HelperFunctions.AddEmptyOperandStruct(ref result, RAMPInstructionCode);

                if (cmbCompatibleMode.SelectedItem.ToString() == XMLResourceManager.Default.GetMLString("FC6A_PULS_TYPE_OF_PULSE1")) //standard mode
                {
                    CommunicationData[0] = "0";
                }
                else
                {
                    CommunicationData[0] = "1";
                }

                string instrID;
                switch (GetInstructionType())
                {
                    case InstructionTypes.RAMP1: instrID = "1"; break;
                    case InstructionTypes.RAMP2: instrID = "2"; break;
                    case InstructionTypes.RAMP3: instrID = "3"; break;
                    case InstructionTypes.RAMP4: instrID = "4"; break;
                    default: throw new Exception("Invalid Instruction Type.");
                }


                // Registers a symbol whose tag name and allocation are both the instruction number
                // string.
                tagManager.AddNewSymbol(symbolTableID, instrID, string.Empty, instrID, true, (byte)EnumDataTypes.Word, EnumOperandFieldType.Valve);
                // Operands follow the empty entry in this order: instruction number, S1, S2
                // (standard mode only), then D1.
                result.Add(new OperandStruct(EnumOperandFieldType.LadderMonitoring, false, instrID));
                result.Add(new OperandStruct(EnumOperandFieldType.WX, false, txtS1DeviceAddress.Text));

                if (cmbCompatibleMode.SelectedItem.ToString() == XMLResourceManager.Default.GetMLString("FC6A_PULS_TYPE_OF_PULSE1")) //standard mode
                {
                    result.Add(new OperandStruct(EnumOperandFieldType.WX, false, txtS2DeviceAddress.Text));
                }

                result.Add(new OperandStruct(EnumOperandFieldType.WX, false, txtD1DeviceAddress.Text));

                if (cmbCompatibleMode.SelectedItem.ToString() == XMLResourceManager.Default.GetMLString("FC6A_PULS_TYPE_OF_PULSE1")) //standard mode
                {
                    // The second argument is used only when the row is missing from the grid; a
                    // row that is present yields its own text or item index.
                    CommunicationData[1] = GetSettingValueForCommunicationData(EnumFunctionItemsForRAMP.SteadyPulseFrequency, "100");
                    CommunicationData[2] = GetSettingValueForCommunicationData(EnumFunctionItemsForRAMP.InitialPulseFrequency, "100");
                    CommunicationData[3] = GetSettingValueForCommunicationData(EnumFunctionItemsForRAMP.FrequencyChangeTime, "100");
                    CommunicationData[10] = GetSettingValueForCommunicationData(EnumFunctionItemsForRAMP.FrequencyChangeCurve, XMLResourceManager.Default.GetMLString("STRAIGHT_LINE"));
                    CommunicationData[4] = GetSettingValueForCommunicationData(EnumFunctionItemsForRAMP.ReversibleControlEnable, XMLResourceManager.Default.GetMLString("IDS_RAMPST_REVERSIBLE0"));
                    // Direction and absolute position are read only when the reversible index is
                    // not '0'; otherwise indices 5 and 9 keep their default '0'.
                    if (CommunicationData[4] != "0")
                    {
                        CommunicationData[5] = GetSettingValueForCommunicationData(EnumFunctionItemsForRAMP.ControlDirection, XMLResourceManager.Default.GetMLString("IDS_RAMPST_DIRECTION_FORWARD"));
                        CommunicationData[9] = GetSettingValueForCommunicationData(EnumFunctionItemsForRAMP.AbsolutePositionMode, XMLResourceManager.Default.GetMLString("IDS_DISABLE"));
                    }
                    CommunicationData[6] = GetSettingValueForCommunicationData(EnumFunctionItemsForRAMP.PresetValue, "100000000");
                }

                GetSymbolRef.Invoke(result, RAMPInstructionCode, CommunicationData);
            }
        }

        /// <summary>
        /// Text cells take the value as given. Combo cells read it as an item index, so '1' on a
        /// two-item row selects the second item. A non-number, or an index past the last item,
        /// leaves the cell unchanged. A row missing from the grid is ignored.
        /// </summary>
        private void SetSettingValueForCommunicationData(EnumFunctionItemsForRAMP function, string value)
        {
            int rowIndex = GetRowIndex(function);
            if (rowIndex == -1) return;

            DataGridViewComboBoxCell cell = gridDataLoggingSettings[(int)Columns.Setting, rowIndex] as DataGridViewComboBoxCell;
            if (cell == null)
            {
                gridDataLoggingSettings[(int)Columns.Setting, rowIndex].Value = value;
                return;
            }

            int valueIndex;
            if (!int.TryParse(value, out valueIndex)) return;

            if (cell.Items.Count < valueIndex + 1) return;

            cell.Value = cell.Items[valueIndex].ToString();
        }

        /// <summary>
        /// Reverse of SetSettingValueForCommunicationData. Text cells return their text, and combo
        /// cells return the index of the shown text among their items; on the curve row the second
        /// curve text gives '1'. The default is returned only for a missing row.
        /// </summary>
        private string GetSettingValueForCommunicationData(EnumFunctionItemsForRAMP function, string def = "")
        {
            int rowIndex = GetRowIndex(function);
            if (rowIndex == -1) return def;

            DataGridViewComboBoxCell cell = gridDataLoggingSettings[(int)Columns.Setting, rowIndex] as DataGridViewComboBoxCell;
            if (cell == null)
            {
                return gridDataLoggingSettings[(int)Columns.Setting, rowIndex].Value.ToString();
            }

            return cell.Items.IndexOf(cell.Value.ToString()).ToString();
        }

        /// <summary>
        /// Fills the instruction list from the provider's paired lists of instruction numbers and
        /// output bits. Number 2 with bit 13 gives 'RAMP 2 (Q0013)'. The first item is selected,
        /// and a list with a single entry is hidden. The third and fourth items are remembered for
        /// the mode handler.
        /// </summary>
        private void GenerateInstructionType()
        {
            cmbInstructionType.Items.Clear();

            List<int> ramps, bits;
            PLCTypeDependentFunctionality.Instance.GetSelectableInstructionsListForRAMP(out ramps, out bits);

            for (int i = 0; i < ramps.Count; i++)
            {
                // GetInstructionType reads the first six characters of this text, so the 'RAMP n'
                // prefix must stay at the start. D4 pads the bit to four digits.
                cmbInstructionType.Items.Add(string.Format("RAMP {0} (Q{1:D4})", ramps[i], bits[i]));
            }

            cmbInstructionType.SelectedIndex = 0;

            if (cmbInstructionType.Items.Count <= 1)
            {
                cmbInstructionType.Visible = false;
                return;
            }

            cmbInstructionType.Visible = true;

            if (cmbInstructionType.Items.Count > 2)
            {
                itemRAMP3 = cmbInstructionType.Items[2].ToString();
            }

            if (cmbInstructionType.Items.Count > 3)
            {
                itemRAMP4 = cmbInstructionType.Items[3].ToString();
            }
        }

        /// <summary>
        /// Lists the modes the provider supports, standard mode first. Selecting index 0 raises the
        /// mode handler, which sets S2 visibility, the third and fourth items and the Settings tab.
        /// With one mode the list is hidden; with two it is widened to fit.
        /// </summary>
        private void GenerateCompatibleMode()
        {
            cmbCompatibleMode.Items.Clear();

            List<EnumSupportedModesForRAMP> modeList = PLCTypeDependentFunctionality.Instance.GetSupportedModeListForRAMP();

            if (modeList.Contains(EnumSupportedModesForRAMP.FC6AStandardMode))
            {
                cmbCompatibleMode.Items.Add(XMLResourceManager.Default.GetMLString("FC6A_PULS_TYPE_OF_PULSE1"));
            }

            if (modeList.Contains(EnumSupportedModesForRAMP.FC5ACompatibleMode))
            {
                cmbCompatibleMode.Items.Add(XMLResourceManager.Default.GetMLString("FC6A_PULS_TYPE_OF_PULSE2"));
            }

            cmbCompatibleMode.SelectedIndex = 0;

            if (cmbCompatibleMode.Items.Count <= 1)
            {
                cmbCompatibleMode.Visible = false;
                return;
            }

            cmbCompatibleMode.Visible = true;
            AdjustSize(cmbCompatibleMode);
        }

        /// <summary>
        /// Sets the width to the larger of the current width and the widest measured item, plus 25
        /// pixels. For example, items measuring 140 and 185 pixels on a 160-pixel box give 210.
        /// </summary>
        private void AdjustSize(DevComponents.DotNetBar.Controls.ComboBoxEx combobox)
        {
            int width = combobox.Width, tmp;
            Graphics graphics = combobox.CreateGraphics();
            foreach (string str in combobox.Items)
            {
                tmp = (int)graphics.MeasureString(str, combobox.Font).Width;
                width = Math.Max(width, tmp);
            }
            combobox.Width = width + 25;
        }

        /// <summary>
        /// Builds one grid row per function the provider lists, in list order, which is what lets
        /// GetRowIndex use list positions as row indices. The direction and absolute-position rows
        /// start read-only, with an empty value and their default parked in the Tag. This matches
        /// the reversible row's initial IDS_RAMPST_REVERSIBLE0 value, so choosing another
        /// reversible option shows those defaults. The current-value and error-status rows are
        /// always read-only, and an unknown function throws.
        /// </summary>
        private void GenerateDataLoggingSettings()
        {
            gridDataLoggingSettings.Columns[(int)Columns.Function].HeaderText = XMLResourceManager.Default.GetMLString("FUNCTION_0");
            gridDataLoggingSettings.Columns[(int)Columns.DR].HeaderText = XMLResourceManager.Default.GetMLString("DR_0");
            gridDataLoggingSettings.Columns[(int)Columns.Setting].HeaderText = XMLResourceManager.Default.GetMLString("SETTING_0");
            gridDataLoggingSettings.Columns[(int)Columns.Description].HeaderText = XMLResourceManager.Default.GetMLString("DESCRIPTION_0");
            gridDataLoggingSettings.Rows.Clear();


            foreach (EnumFunctionItemsForRAMP function in PLCTypeDependentFunctionality.Instance.GetFC6AStandardModeFunctionsListForRAMP())
            {
                int index = gridDataLoggingSettings.Rows.Add();

                int minPulseFrequency, maxPulseFrequency, incrementPulseFrequency;
                switch (function)
                {
                    case EnumFunctionItemsForRAMP.SteadyPulseFrequency:
                        GetMaxAndMinPulsFrequency(out minPulseFrequency, out maxPulseFrequency, out incrementPulseFrequency);
                        // A maximum frequency of 5000 selects description _02 and any other
                        // maximum selects _01, the same rule the instruction handler applies
                        // later.
                        if (maxPulseFrequency == 5000)
                            SetRowData(index, XMLResourceManager.Default.GetMLString("PULSST_STEADYFREQ"), "100", string.Empty, XMLResourceManager.Default.GetMLString("FC6A_RAMP_INITIAL_PULSE_FREQUENCY_02"), false);
                        else
                            SetRowData(index, XMLResourceManager.Default.GetMLString("PULSST_STEADYFREQ"), "100", string.Empty, XMLResourceManager.Default.GetMLString("FC6A_RAMP_INITIAL_PULSE_FREQUENCY_01"), false);
                        break;

                    case EnumFunctionItemsForRAMP.InitialPulseFrequency:
                        GetMaxAndMinPulsFrequency(out minPulseFrequency, out maxPulseFrequency, out incrementPulseFrequency);
                        if (maxPulseFrequency == 5000)
                            SetRowData(index, XMLResourceManager.Default.GetMLString("PULSST_INITIALFREQ"), "100", string.Empty, XMLResourceManager.Default.GetMLString("FC6A_RAMP_INITIAL_PULSE_FREQUENCY_02"), false);
                        else
                            SetRowData(index, XMLResourceManager.Default.GetMLString("PULSST_INITIALFREQ"), "100", string.Empty, XMLResourceManager.Default.GetMLString("FC6A_RAMP_INITIAL_PULSE_FREQUENCY_01"), false);
                        break;

                    case EnumFunctionItemsForRAMP.FrequencyChangeTime:
                        SetRowData(index, XMLResourceManager.Default.GetMLString("FREQUENCY_TIME"), "100", string.Empty, XMLResourceManager.Default.GetMLString("PULSST_1MS"), false);
                        break;

                    case EnumFunctionItemsForRAMP.FrequencyChangeCurve:
                        // The combo order is part of the saved format: the STRAIGHT_LINE text is
                        // index 0 and the S_SHAPED_CURVE text is index 1.
                        SetRowData(index, XMLResourceManager.Default.GetMLString("FREQUENCY_CHANGE_CURVE"), XMLResourceManager.Default.GetMLString("STRAIGHT_LINE"), string.Empty, string.Empty, false, new string[] { XMLResourceManager.Default.GetMLString("STRAIGHT_LINE"), XMLResourceManager.Default.GetMLString("S_SHAPED_CURVE") });
                        break;

                    case EnumFunctionItemsForRAMP.ReversibleControlEnable:
                        SetRowData(index, XMLResourceManager.Default.GetMLString("PULSST_REVERSIBLE"), XMLResourceManager.Default.GetMLString("IDS_RAMPST_REVERSIBLE0"), string.Empty, string.Empty, false, GetReversibleControlEnableTypeList());
                        break;

                    case EnumFunctionItemsForRAMP.ControlDirection:
                        // The value is string.Empty and the forward text goes into the Tag, so the
                        // row starts locked with its default parked.
                        SetRowData(index, XMLResourceManager.Default.GetMLString("CONTROL_DIRECTION"), string.Empty, XMLResourceManager.Default.GetMLString("IDS_RAMPST_DIRECTION_FORWARD"), string.Empty, true, new string[] { XMLResourceManager.Default.GetMLString("IDS_RAMPST_DIRECTION_FORWARD"), XMLResourceManager.Default.GetMLString("IDS_RAMPST_DIRECTION_REVERSE") });
                        break;

                    case EnumFunctionItemsForRAMP.AbsolutePositionMode:
                        SetRowData(index, XMLResourceManager.Default.GetMLString("FC6A_ABSOLUTE_POSITION_MODE"), string.Empty, XMLResourceManager.Default.GetMLString("IDS_DISABLE"), string.Empty, true, new string[] { XMLResourceManager.Default.GetMLString("IDS_DISABLE"), XMLResourceManager.Default.GetMLString("IDS_ENABLED") });
                        break;

                    case EnumFunctionItemsForRAMP.PresetValue:
                        // The preset starts at 100000000, the top of the range ValidateSettingsTab
                        // allows while absolute position is not enabled.
                        SetRowData(index, XMLResourceManager.Default.GetMLString("PULSST_PRESET"), "100000000", string.Empty, XMLResourceManager.Default.GetMLString("FC6A_ABSOLUTE_POSITION_MODE_DISABLE"), false);
                        break;

                    case EnumFunctionItemsForRAMP.CurrentValue:
                        SetRowData(index, XMLResourceManager.Default.GetMLString("PULSST_CURRENT"), string.Empty, string.Empty, XMLResourceManager.Default.GetMLString("FC6A_ABSOLUTE_POSITION_MODE_DISABLE"), true);
                        break;

                    case EnumFunctionItemsForRAMP.ErrorStatus:
                        SetRowData(index, XMLResourceManager.Default.GetMLString("PULSST_ERRORSTATUS"), string.Empty, string.Empty, string.Empty, true);
                        break;

                    default: throw new Exception("Invalid Function Item.");
                }
            }
        }

        /// <summary>
        /// Null for function, settingValue, settingTag or description leaves that part unchanged,
        /// while an empty string clears it. Passing cmbItems replaces the Setting cell with a new
        /// combo cell, dropping the old cell's value and Tag before the new ones are written.
        /// Read-only state and its colors are applied last on every call.
        /// </summary>
        private void SetRowData(int rowIndex, string function, string settingValue, string settingTag, string description, bool isReadOnly, string[] cmbItems = null)
        {
            if (cmbItems != null)
            {
                DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
                // DisplayStyle Nothing draws the combo cell like plain text until it is edited.
                cell.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                cell.Items.AddRange(cmbItems);
                gridDataLoggingSettings[(int)Columns.Setting, rowIndex] = cell;
            }

            if (function != null) gridDataLoggingSettings[(int)Columns.Function, rowIndex].Value = function;
            if (settingValue != null) gridDataLoggingSettings[(int)Columns.Setting, rowIndex].Value = settingValue;
            if (settingTag != null) gridDataLoggingSettings[(int)Columns.Setting, rowIndex].Tag = settingTag;
            if (description != null) gridDataLoggingSettings[(int)Columns.Description, rowIndex].Value = description;

            SetCellReadOnly((int)Columns.Setting, rowIndex, isReadOnly);
        }

        /// <summary>
        /// Maps the selected item's six-character prefix back to an instruction number; 'RAMP 3
        /// (Q0014)' yields RAMP3. Any other prefix throws.
        /// </summary>
        private InstructionTypes GetInstructionType()
        {
            switch (cmbInstructionType.SelectedItem.ToString().Substring(0, 6))
            {
                case "RAMP 1": return InstructionTypes.RAMP1;
                case "RAMP 2": return InstructionTypes.RAMP2;
                case "RAMP 3": return InstructionTypes.RAMP3;
                case "RAMP 4": return InstructionTypes.RAMP4;
                default: throw new Exception("Invalid Instruction Type.");
            }
        }

        /// <summary>
        /// Selects the first item whose text starts with 'RAMP n'. When none matches, the selection
        /// is left unchanged and the change handler does not run.
        /// </summary>
        private void SetInsctructionType(InstructionTypes type)
        {
            string itemStr;
            switch (type)
            {
                case InstructionTypes.RAMP1: itemStr = "RAMP 1"; break;
                case InstructionTypes.RAMP2: itemStr = "RAMP 2"; break;
                case InstructionTypes.RAMP3: itemStr = "RAMP 3"; break;
                case InstructionTypes.RAMP4: itemStr = "RAMP 4"; break;
                default: throw new Exception("Invalid Instruction Type.");
            }

            for (int i = 0; i < cmbInstructionType.Items.Count; i++)
            {
                if (cmbInstructionType.Items[i].ToString().StartsWith(itemStr))
                {
                    cmbInstructionType.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Read-only cells get the control color and editable cells the window color, for both
        /// normal and selected state, so selection never changes how a setting cell looks. Row
        /// indices past the end of the grid are ignored.
        /// </summary>
        private void SetCellReadOnly(int columnIndex, int rowIndex, bool isReadOnly)
        {
            if (gridDataLoggingSettings.Rows.Count <= rowIndex) return;

            gridDataLoggingSettings[columnIndex, rowIndex].ReadOnly = isReadOnly;
            if (isReadOnly)
            {
                gridDataLoggingSettings[columnIndex, rowIndex].Style.BackColor = SystemColors.Control;
                gridDataLoggingSettings[columnIndex, rowIndex].Style.SelectionBackColor = SystemColors.Control;
            }
            else
            {
                gridDataLoggingSettings[columnIndex, rowIndex].Style.BackColor = SystemColors.Window;
                gridDataLoggingSettings[columnIndex, rowIndex].Style.SelectionBackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// Returns the function's position in the provider's list. It returns -1 when the list
        /// lacks the function or the grid does not yet have that many rows, as happens while the
        /// constructor is still filling the combo boxes.
        /// </summary>
        private int GetRowIndex(EnumFunctionItemsForRAMP function)
        {
            List<EnumFunctionItemsForRAMP> standardModeList = PLCTypeDependentFunctionality.Instance.GetFC6AStandardModeFunctionsListForRAMP();
            for (int i = 0; i < standardModeList.Count; i++)
            {
                if (standardModeList[i] == function && gridDataLoggingSettings.Rows.Count > i)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Checks S1, then S2 (standard mode only), then D1. Each is checked for a blank name, an
        /// unregistered tag and a valid operand at positions 1, 2 and 3. The first failure switches
        /// to the Devices tab, focuses that box and returns false.
        /// </summary>
        private bool ValidateDeviceTab()
        {
            ISymbolTable symbolTable = tagManager.GetSymbolTable(symbolTableID);

            if (!HelperFunctions.CheckForBlankOperand(txtS1TagName) ||
                !HelperFunctions.CheckforUnregisteredTags(symbolTable, txtS1TagName) ||
                !HelperFunctions.ValidateOperands("RAMP", RAMPInstructionCode.ToString(), EnumDataTypes.NoDataType,
                                                 HelperFunctions.GetTagOperand(RAMPInstructionCode, EnumDataTypes.NoDataType,
                                                                               symbolTable,
                                                                               1,
                                                                               txtS1DeviceAddress.Text, false, -1, txtS1TagName)))
            {
                tabPulse.SelectedTab = pageDevice;
                txtS1TagName.Focus();
                return false;
            }

            if (cmbCompatibleMode.SelectedItem.ToString() == XMLResourceManager.Default.GetMLString("FC6A_PULS_TYPE_OF_PULSE1"))
            {
                if (!HelperFunctions.CheckForBlankOperand(txtS2TagName) ||
                    !HelperFunctions.CheckforUnregisteredTags(symbolTable, txtS2TagName) ||
                    !HelperFunctions.ValidateOperands("RAMP", RAMPInstructionCode.ToString(), EnumDataTypes.NoDataType,
                                                HelperFunctions.GetTagOperand(RAMPInstructionCode, EnumDataTypes.NoDataType,
                                                                              symbolTable,
                                                                              2,
                                                                              txtS2DeviceAddress.Text, false, -1, txtS2TagName)))
                {
                    tabPulse.SelectedTab = pageDevice;
                    txtS2TagName.Focus();
                    return false;
                }
            }

            if (!HelperFunctions.CheckForBlankOperand(txtD1TagName) ||
                !HelperFunctions.CheckforUnregisteredTags(symbolTable, txtD1TagName) ||
                !HelperFunctions.ValidateOperands("RAMP", RAMPInstructionCode.ToString(), EnumDataTypes.NoDataType,
                                            HelperFunctions.GetTagOperand(RAMPInstructionCode, EnumDataTypes.NoDataType,
                                                                          symbolTable,
                                                                          3,
                                                                          txtD1DeviceAddress.Text, false, -1, txtD1TagName)))
            {
                tabPulse.SelectedTab = pageDevice;
                txtD1TagName.Focus();
                return false;
            }

            // When the provider requires it, D1's resolved operand must pass IsZeroFirstDigit;
            // otherwise an error is shown through ShowError and D1 is focused.
            if (EnumLastDigit.Zero == PLCTypeDependentFunctionality.Instance.GetLastDigitOfD1DevicceMustBe0ForRAMP() &&
                !GlobalFunctions.IsZeroFirstDigit(HelperFunctions.GetTagOperand(RAMPInstructionCode, EnumDataTypes.NoDataType, symbolTable, 3,
                                           txtD1DeviceAddress.Text, false, -1, txtD1TagName)))
            {
                HelperFunctions.ShowError(16, string.Empty, string.Empty);
                txtD1TagName.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs only while the Settings tab is present, which is in standard mode. It checks
        /// editable rows in grid order and skips read-only and combo rows. The first bad row shows
        /// a message, gets focus in edit mode, and stops the check.
        /// </summary>
        private bool ValidateSettingsTab()
        {
            if (!tabPulse.TabPages.Contains(pageSettings)) return true;

            int min, max, increment;
            List<EnumFunctionItemsForRAMP> standardModeList = PLCTypeDependentFunctionality.Instance.GetFC6AStandardModeFunctionsListForRAMP();
            for (int rowIndex = 0; rowIndex < gridDataLoggingSettings.Rows.Count; rowIndex++)
            {
                if (!gridDataLoggingSettings[(int)Columns.Setting, rowIndex].ReadOnly)
                {
                    switch (standardModeList[rowIndex])
                    {
                        case EnumFunctionItemsForRAMP.FrequencyChangeCurve:
                        case EnumFunctionItemsForRAMP.ReversibleControlEnable:
                        case EnumFunctionItemsForRAMP.ControlDirection:
                        case EnumFunctionItemsForRAMP.AbsolutePositionMode:
                        case EnumFunctionItemsForRAMP.CurrentValue:
                        case EnumFunctionItemsForRAMP.ErrorStatus:
                            continue;

                        // Both frequencies share the limits the provider gives for the selected
                        // instruction pair, either 1 and 2 or 3 and 4.
                        case EnumFunctionItemsForRAMP.SteadyPulseFrequency:
                        case EnumFunctionItemsForRAMP.InitialPulseFrequency:
                            GetMaxAndMinPulsFrequency(out min, out max, out increment);
                            if (!IsWithinRange(GetCellNumberValue((int)Columns.Setting, rowIndex), min, max))
                            {
                                FocusSettingValue(rowIndex);
                                return false;
                            }
                            break;

                        // The change time must lie within 10 to 10000 and end in 0. For example,
                        // 105 passes the range but fails the second check with its own message,
                        // while 5 fails the range.
                        case EnumFunctionItemsForRAMP.FrequencyChangeTime:
                            long value = GetCellNumberValue((int)Columns.Setting, rowIndex);
                            if (!IsWithinRange(value, 10, 10000))
                            {
                                FocusSettingValue(rowIndex);
                                return false;
                            }
                            if (value % 10 != 0)
                            {
                                MessageBox.Show(XMLResourceManager.Default.GetMLString("ERR_FREQ_CHANGE_LEAST_DIGIT_ZERO"), XMLResourceManager.Default.GetMLString("IDS_WINDLDR", "WindLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                FocusSettingValue(rowIndex);
                                return false;
                            }
                            break;

                        // The preset range depends on absolute position. With the IDS_ENABLED text
                        // any 32-bit signed value is allowed; otherwise the range is 1 to
                        // 100000000. Without an absolute-position row, no check is made.
                        case EnumFunctionItemsForRAMP.PresetValue:
                            int tempindex = GetRowIndex(EnumFunctionItemsForRAMP.AbsolutePositionMode);
                            if (tempindex != -1)
                            {
                                if (gridDataLoggingSettings[(int)Columns.Setting, tempindex].Value.ToString() == XMLResourceManager.Default.GetMLString("IDS_ENABLED"))
                                {
                                    if (!IsWithinRange(GetCellNumberValue((int)Columns.Setting, rowIndex), int.MinValue, int.MaxValue))
                                    {
                                        FocusSettingValue(rowIndex);
                                        return false;
                                    }
                                }
                                else
                                {
                                    if (!IsWithinRange(GetCellNumberValue((int)Columns.Setting, rowIndex), 1, 100000000))
                                    {
                                        FocusSettingValue(rowIndex);
                                        return false;
                                    }
                                }
                            }
                            break;

                        // A row whose function is not handled above throws, so a new function item
                        // needs a case here.
                        default: throw new Exception("Invalid Function Item.");
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Selects the Setting cell, brings the Settings tab forward and opens the cell for editing
        /// so the value can be corrected at once.
        /// </summary>
        private void FocusSettingValue(int rowIndex)
        {
            gridDataLoggingSettings.CurrentCell = gridDataLoggingSettings[(int)Columns.Setting, rowIndex];
            tabPulse.SelectedTab = pageSettings;
            gridDataLoggingSettings.Focus();
            gridDataLoggingSettings.BeginEdit(true);
        }

        /// <summary>
        /// Registers the operand tags in the same order the device checks use: S1, S2 (standard
        /// mode only), then D1.
        /// </summary>
        private void SetSymbolData()
        {
            ISymbolTable symbolTable = tagManager.GetSymbolTable(symbolTableID);
            SetSymbolData(symbolTable, symbolTableID, txtS1TagName.Text, txtS1DeviceAddress.Text, txtS1Comment.Text, isSymbolS1);

            if (cmbCompatibleMode.SelectedItem.ToString() == XMLResourceManager.Default.GetMLString("FC6A_PULS_TYPE_OF_PULSE1"))
            {
                SetSymbolData(symbolTable, symbolTableID, txtS2TagName.Text, txtS2DeviceAddress.Text, txtS2Comment.Text, isSymbolS2);
            }

            SetSymbolData(symbolTable, symbolTableID, txtD1TagName.Text, txtD1DeviceAddress.Text, txtD1Comment.Text, isSymbolD1);
        }

        /// <summary>
        /// A name that the TextChanged handler did not report is added as a new word symbol with
        /// its comment and allocation. A reported name goes through CheckAndAddNewSymbol, and when
        /// that returns a symbol it is marked used and its comment is updated.
        /// </summary>
        private void SetSymbolData(ISymbolTable symbolTbl, int sybmolTblID, string tagName, string allocationNo, string comment, bool isSymbol)
        {
            if (!isSymbol)
            {
                tagManager.AddNewSymbol(sybmolTblID, tagName, comment, allocationNo, true, (byte)EnumDataTypes.Word, EnumOperandFieldType.WX);
                return;
            }

            ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTbl, tagName, allocationNo, comment, true);
            if (symbol != null)
            {
                symbol.SetIsUsed(true);
                symbol.SetComment(comment);
            }
        }

        /// <summary>
        /// Reads the row's Setting cell as a 64-bit number. Text that cannot be converted becomes
        /// int.MaxValue and is written back into the cell, so 'abc' in the change-time row shows
        /// 2147483647 and then fails its 10 to 10000 range.
        /// </summary>
        private long GetCellNumberValue(int columnIndex, int rowIndex)
        {
            long value;
            try
            {
                value = Convert.ToInt64(gridDataLoggingSettings[(int)Columns.Setting, rowIndex].Value);
            }
            catch
            {
                value = int.MaxValue;
                gridDataLoggingSettings[columnIndex, rowIndex].Value = value.ToString();
            }

            return value;
        }

        /// <summary>
        /// Both ends are inclusive. An out-of-range value shows the shared out-of-range message
        /// before returning false, so callers only need to move focus.
        /// </summary>
        private bool IsWithinRange(long value, long min, long max)
        {
            if (value > max || value < min)
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_CONSTANT_OUTOF_RANGE"), XMLResourceManager.Default.GetMLString("IDS_WINDLDR", "WindLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        #region Helper Functions

        /// <summary>
        /// Opens the tag picker modally over this dialog and disposes it afterwards. A chosen
        /// symbol's tag name is written into the box, which raises its TextChanged handler; a null
        /// symbol leaves the box unchanged.
        /// </summary>
        private void ShowTagEditor(DevComponents.DotNetBar.Controls.TextBoxX textbox)
        {
            using (TagNameEditor formtagEditor = new TagNameEditor(tagManager, this.symbolTableID))
            {
                formtagEditor.selectedTag = delegate(ISymbol symbol, int symbolID){
                    if (symbol == null) return;
                    textbox.Text = symbol.GetTagName(false);
                };
                formtagEditor.ShowDialog(this);
            }
        }

        private void ProcessTagName(DevComponents.DotNetBar.Controls.TextBoxX textbox)
        {
            if (string.IsNullOrEmpty(textbox.Text)) return;

            textbox.Text = HelperFunctions.ProcessTagName(tagManager.GetSymbolTable(symbolTableID), textbox.Text);
        }

        /// <summary>
        /// The limits come from the provider's RAMP1-and-2 or RAMP3-and-4 call, depending on the
        /// selected instruction. An instruction must therefore be selected before any frequency row
        /// is built or validated.
        /// </summary>
        private void GetMaxAndMinPulsFrequency(out int minValue, out int maxValue, out int incrementValue)
        {
            switch (GetInstructionType())
            {
                case InstructionTypes.RAMP1:
                case InstructionTypes.RAMP2:
                    PLCTypeDependentFunctionality.Instance.GetMinAndMaxPulseFrequencyForRAMP1and2(0, out minValue, out maxValue, out incrementValue);
                    break;
                case InstructionTypes.RAMP3:
                case InstructionTypes.RAMP4:
                    PLCTypeDependentFunctionality.Instance.GetMinAndMaxPulseFrequencyForRAMP3and4(0, out minValue, out maxValue, out incrementValue);
                    break;
                default: throw new Exception("Invalid Instruction Type.");
            }
        }

        /// <summary>
        /// Asks the provider which reversible-control types the selected instruction allows, and
        /// turns them into display texts in the fixed order Use, Ignore_Forward, Ignore_Backward.
        /// That order sets the saved index: if only Use and Ignore_Backward are allowed, the list
        /// is REVERSIBLE0, REVERSIBLE2 and the second is saved as '1'.
        /// </summary>
        private string[] GetReversibleControlEnableTypeList()
        {
            List<EnumReversibleControlEnableTypeForRAMP> reversibleControlEnableTypeList;
            switch (GetInstructionType())
            {
                case InstructionTypes.RAMP1:
                    reversibleControlEnableTypeList = PLCTypeDependentFunctionality.Instance.GetReversibleControlEnableTypeListForRAMP(1);
                    break;
                case InstructionTypes.RAMP2:
                    reversibleControlEnableTypeList = PLCTypeDependentFunctionality.Instance.GetReversibleControlEnableTypeListForRAMP(2);
                    break;
                case InstructionTypes.RAMP3:
                    reversibleControlEnableTypeList = PLCTypeDependentFunctionality.Instance.GetReversibleControlEnableTypeListForRAMP(3);
                    break;
                case InstructionTypes.RAMP4:
                    reversibleControlEnableTypeList = PLCTypeDependentFunctionality.Instance.GetReversibleControlEnableTypeListForRAMP(4);
                    break;
                default: throw new Exception("Invalid Instruction Type.");
            }

            List<string> items = new List<string>();
            if (reversibleControlEnableTypeList.Contains(EnumReversibleControlEnableTypeForRAMP.Use))
            {
                items.Add(XMLResourceManager.Default.GetMLString("IDS_RAMPST_REVERSIBLE0"));
            }
            if (reversibleControlEnableTypeList.Contains(EnumReversibleControlEnableTypeForRAMP.Ignore_Forward))
            {
                items.Add(XMLResourceManager.Default.GetMLString("IDS_RAMPST_REVERSIBLE1"));
            }
            if (reversibleControlEnableTypeList.Contains(EnumReversibleControlEnableTypeForRAMP.Ignore_Backward))
            {
                items.Add(XMLResourceManager.Default.GetMLString("IDS_RAMPST_REVERSIBLE2"));
            }

            return items.ToArray();
        }

        /// <summary>
        /// Sets the preset and current-value descriptions from the absolute-position row. The
        /// enable text is used only when that row shows the IDS_ENABLED text; otherwise, including
        /// when the row is locked and empty, the disable text is used. Nothing changes if the grid
        /// has no absolute-position row.
        /// </summary>
        private void UpdateDescription()
        {
            int rowIndex = GetRowIndex(EnumFunctionItemsForRAMP.AbsolutePositionMode);
            if (rowIndex != -1)
            {
                if (gridDataLoggingSettings[(int)Columns.Setting, rowIndex].Value.ToString() != XMLResourceManager.Default.GetMLString("IDS_ENABLED"))
                {
                    rowIndex = GetRowIndex(EnumFunctionItemsForRAMP.PresetValue);
                    if (rowIndex != -1)
                    {
                        gridDataLoggingSettings[(int)Columns.Description, rowIndex].Value = XMLResourceManager.Default.GetMLString("FC6A_ABSOLUTE_POSITION_MODE_DISABLE");
                    }
                    rowIndex = GetRowIndex(EnumFunctionItemsForRAMP.CurrentValue);
                    if (rowIndex != -1)
                    {
                        gridDataLoggingSettings[(int)Columns.Description, rowIndex].Value = XMLResourceManager.Default.GetMLString("FC6A_ABSOLUTE_POSITION_MODE_DISABLE");
                    }
                }
                else
                {
                    rowIndex = GetRowIndex(EnumFunctionItemsForRAMP.PresetValue);
                    if (rowIndex != -1)
                    {
                        gridDataLoggingSettings[(int)Columns.Description, rowIndex].Value = XMLResourceManager.Default.GetMLString("FC6A_ABSOLUTE_POSITION_MODE_ENABLE");
                    }

                    rowIndex = GetRowIndex(EnumFunctionItemsForRAMP.CurrentValue);
                    if (rowIndex != -1)
                    {
                        gridDataLoggingSettings[(int)Columns.Description, rowIndex].Value = XMLResourceManager.Default.GetMLString("FC6A_ABSOLUTE_POSITION_MODE_ENABLE");
                    }
                }
            }
        }

        #endregion

        #endregion

        #region Designer

        /// <summary>
        /// Designer container, disposed together with the form.
        /// </summary>
        private IContainer components = null;

        private TabControl tabPulse;
        private TabPage pageDevice;
        private DevComponents.DotNetBar.Controls.TextBoxX txtS1Comment;
        private DevComponents.DotNetBar.Controls.TextBoxX txtS1DeviceAddress;
        /// <summary>
        /// Tag-name boxes for the operands. S2's box, label, button and companion boxes are hidden
        /// outside standard mode.
        /// </summary>
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtS1TagName;
        private DevComponents.DotNetBar.LabelX lblS2;
        private DevComponents.DotNetBar.LabelX lblS1;
        private DevComponents.DotNetBar.ButtonX btnS2TagName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtS2Comment;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtS2TagName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtS2DeviceAddress;
        private DevComponents.DotNetBar.LabelX lblComment;
        private DevComponents.DotNetBar.LabelX lblDeviceAddress;
        private DevComponents.DotNetBar.LabelX lblTagName;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbInstructionType;
        /// <summary>
        /// Settings tab; the mode handler removes it from tabPulse outside standard mode and adds
        /// it back in standard mode.
        /// </summary>
        private TabPage pageSettings;
        /// <summary>
        /// Grid of setting rows; its column order must match the Columns enum.
        /// </summary>
        private DataGridView gridDataLoggingSettings;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbCompatibleMode;
        private DevComponents.DotNetBar.LabelX lblD1;
        private DevComponents.DotNetBar.ButtonX btnD1TagName;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtD1TagName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtD1DeviceAddress;
        private DevComponents.DotNetBar.Controls.TextBoxX txtD1Comment;
        private DevComponents.DotNetBar.ButtonX btnS1TagName;
        private DataGridViewTextBoxColumn colFunction;
        private DataGridViewTextBoxColumn colDR;
        private DataGridViewTextBoxColumn colSetting;
        private DataGridViewTextBoxColumn colDescription;

        /// <summary>
        /// Disposes the designer container only when disposing is true, that is, on an explicit
        /// Dispose rather than from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It builds the Devices and Settings tabs, the four-column grid and the
        /// OK, Cancel and mode controls, and wires the handlers used above. OK is the accept
        /// button, and Cancel closes with DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            this.tabPulse = new TabControl();
            this.pageDevice = new TabPage();
            this.lblD1 = new DevComponents.DotNetBar.LabelX();
            this.btnD1TagName = new DevComponents.DotNetBar.ButtonX();
            this.btnS1TagName = new DevComponents.DotNetBar.ButtonX();
            this.txtD1TagName = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.txtD1DeviceAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtS1Comment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtD1Comment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtS1DeviceAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtS1TagName = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.lblS2 = new DevComponents.DotNetBar.LabelX();
            this.lblS1 = new DevComponents.DotNetBar.LabelX();
            this.btnS2TagName = new DevComponents.DotNetBar.ButtonX();
            this.txtS2Comment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtS2TagName = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.txtS2DeviceAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblComment = new DevComponents.DotNetBar.LabelX();
            this.lblDeviceAddress = new DevComponents.DotNetBar.LabelX();
            this.lblTagName = new DevComponents.DotNetBar.LabelX();
            this.cmbInstructionType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.pageSettings = new TabPage();
            this.gridDataLoggingSettings = new DataGridView();
            this.colFunction = new DataGridViewTextBoxColumn();
            this.colDR = new DataGridViewTextBoxColumn();
            this.colSetting = new DataGridViewTextBoxColumn();
            this.colDescription = new DataGridViewTextBoxColumn();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.cmbCompatibleMode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.tabPulse.SuspendLayout();
            this.pageDevice.SuspendLayout();
            this.pageSettings.SuspendLayout();
            ((ISupportInitialize)(this.gridDataLoggingSettings)).BeginInit();
            this.SuspendLayout();
            // 
            // tabPulse
            // 
            this.tabPulse.Controls.Add(this.pageDevice);
            this.tabPulse.Controls.Add(this.pageSettings);
            this.tabPulse.Location = new Point(12, 12);
            this.tabPulse.Name = "tabPulse";
            this.tabPulse.SelectedIndex = 0;
            this.tabPulse.Size = new Size(730, 280);
            this.tabPulse.TabIndex = 1;
            // 
            // pageDevice
            // 
            this.pageDevice.BackColor = SystemColors.Control;
            this.pageDevice.Controls.Add(this.lblD1);
            this.pageDevice.Controls.Add(this.btnD1TagName);
            this.pageDevice.Controls.Add(this.btnS1TagName);
            this.pageDevice.Controls.Add(this.txtD1TagName);
            this.pageDevice.Controls.Add(this.txtD1DeviceAddress);
            this.pageDevice.Controls.Add(this.txtS1Comment);
            this.pageDevice.Controls.Add(this.txtD1Comment);
            this.pageDevice.Controls.Add(this.txtS1DeviceAddress);
            this.pageDevice.Controls.Add(this.txtS1TagName);
            this.pageDevice.Controls.Add(this.lblS2);
            this.pageDevice.Controls.Add(this.lblS1);
            this.pageDevice.Controls.Add(this.btnS2TagName);
            this.pageDevice.Controls.Add(this.txtS2Comment);
            this.pageDevice.Controls.Add(this.txtS2TagName);
            this.pageDevice.Controls.Add(this.txtS2DeviceAddress);
            this.pageDevice.Controls.Add(this.lblComment);
            this.pageDevice.Controls.Add(this.lblDeviceAddress);
            this.pageDevice.Controls.Add(this.lblTagName);
            this.pageDevice.Controls.Add(this.cmbInstructionType);
            this.pageDevice.Location = new Point(4, 22);
            this.pageDevice.Name = "pageDevice";
            this.pageDevice.Padding = new Padding(3);
            this.pageDevice.Size = new Size(722, 254);
            this.pageDevice.TabIndex = 0;
            this.pageDevice.Tag = "TXT=DEVICES_0;";
            this.pageDevice.Text = "Devices";
            // 
            // lblD1
            // 
            this.lblD1.AutoSize = true;
            this.lblD1.BackColor = SystemColors.Control;
            this.lblD1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblD1.Location = new Point(580, 34);
            this.lblD1.Name = "lblD1";
            this.lblD1.Size = new Size(116, 17);
            this.lblD1.TabIndex = 322;
            this.lblD1.Tag = "TXT=DEST_03;";
            this.lblD1.Text = "D1 (Operation Status)";
            // 
            // btnD1TagName
            // 
            this.btnD1TagName.AccessibleRole = AccessibleRole.PushButton;
            this.btnD1TagName.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnD1TagName.Location = new Point(677, 59);
            this.btnD1TagName.Name = "btnD1TagName";
            this.btnD1TagName.Size = new Size(18, 17);
            this.btnD1TagName.TabIndex = 321;
            this.btnD1TagName.TabStop = false;
            this.btnD1TagName.Tag = "3";
            this.btnD1TagName.Text = "...";
            this.btnD1TagName.Click += new EventHandler(this.btnD1TagName_Click);
            // 
            // btnS1TagName
            // 
            this.btnS1TagName.AccessibleRole = AccessibleRole.PushButton;
            this.btnS1TagName.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnS1TagName.Location = new Point(261, 59);
            this.btnS1TagName.Name = "btnS1TagName";
            this.btnS1TagName.Size = new Size(18, 17);
            this.btnS1TagName.TabIndex = 290;
            this.btnS1TagName.TabStop = false;
            this.btnS1TagName.Tag = "1";
            this.btnS1TagName.Text = "...";
            this.btnS1TagName.Click += new EventHandler(this.btnS1TagName_Click);
            // 
            // txtD1TagName
            // 
            this.txtD1TagName.BackColor = Color.White;
            this.txtD1TagName.Border.Class = "TextBoxBorder";
            this.txtD1TagName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtD1TagName.ForeColor = Color.Black;
            this.txtD1TagName.ImeMode = ImeMode.Disable;
            this.txtD1TagName.IsExistAutoCompListData = false;
            this.txtD1TagName.IsItemSelectedEnter = false;
            this.txtD1TagName.Location = new Point(580, 57);
            this.txtD1TagName.MaxLength = 20;
            this.txtD1TagName.Name = "txtD1TagName";
            this.txtD1TagName.Size = new Size(117, 21);
            this.txtD1TagName.TabIndex = 9;
            this.txtD1TagName.TextChanged += new EventHandler(this.txtD1TagName_TextChanged);
            this.txtD1TagName.Leave += new EventHandler(this.txtD1TagName_Leave);
            // 
            // txtD1DeviceAddress
            // 
            this.txtD1DeviceAddress.Border.Class = "TextBoxBorder";
            this.txtD1DeviceAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtD1DeviceAddress.Enabled = false;
            this.txtD1DeviceAddress.ForeColor = Color.Black;
            this.txtD1DeviceAddress.ImeMode = ImeMode.Disable;
            this.txtD1DeviceAddress.Location = new Point(580, 88);
            this.txtD1DeviceAddress.MaxLength = 9;
            this.txtD1DeviceAddress.Name = "txtD1DeviceAddress";
            this.txtD1DeviceAddress.Size = new Size(117, 21);
            this.txtD1DeviceAddress.TabIndex = 10;
            // 
            // txtS1Comment
            // 
            this.txtS1Comment.AcceptsReturn = true;
            this.txtS1Comment.Border.Class = "TextBoxBorder";
            this.txtS1Comment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtS1Comment.Enabled = false;
            this.txtS1Comment.Location = new Point(164, 135);
            this.txtS1Comment.MaxLength = 80;
            this.txtS1Comment.Multiline = true;
            this.txtS1Comment.Name = "txtS1Comment";
            this.txtS1Comment.Size = new Size(117, 100);
            this.txtS1Comment.TabIndex = 4;
            // 
            // txtD1Comment
            // 
            this.txtD1Comment.AcceptsReturn = true;
            this.txtD1Comment.Border.Class = "TextBoxBorder";
            this.txtD1Comment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtD1Comment.Enabled = false;
            this.txtD1Comment.Location = new Point(580, 135);
            this.txtD1Comment.MaxLength = 80;
            this.txtD1Comment.Multiline = true;
            this.txtD1Comment.Name = "txtD1Comment";
            this.txtD1Comment.Size = new Size(117, 100);
            this.txtD1Comment.TabIndex = 11;
            // 
            // txtS1DeviceAddress
            // 
            this.txtS1DeviceAddress.Border.Class = "TextBoxBorder";
            this.txtS1DeviceAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtS1DeviceAddress.Enabled = false;
            this.txtS1DeviceAddress.ForeColor = Color.Black;
            this.txtS1DeviceAddress.ImeMode = ImeMode.Disable;
            this.txtS1DeviceAddress.Location = new Point(164, 88);
            this.txtS1DeviceAddress.MaxLength = 9;
            this.txtS1DeviceAddress.Name = "txtS1DeviceAddress";
            this.txtS1DeviceAddress.Size = new Size(117, 21);
            this.txtS1DeviceAddress.TabIndex = 3;
            // 
            // txtS1TagName
            // 
            this.txtS1TagName.BackColor = Color.White;
            this.txtS1TagName.Border.Class = "TextBoxBorder";
            this.txtS1TagName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtS1TagName.ForeColor = Color.Black;
            this.txtS1TagName.ImeMode = ImeMode.Disable;
            this.txtS1TagName.IsExistAutoCompListData = false;
            this.txtS1TagName.IsItemSelectedEnter = false;
            this.txtS1TagName.Location = new Point(164, 57);
            this.txtS1TagName.MaxLength = 20;
            this.txtS1TagName.Name = "txtS1TagName";
            this.txtS1TagName.Size = new Size(117, 21);
            this.txtS1TagName.TabIndex = 2;
            this.txtS1TagName.TextChanged += new EventHandler(this.txtS1TagName_TextChanged);
            this.txtS1TagName.Leave += new EventHandler(this.txtS1TagName_Leave);
            // 
            // lblS2
            // 
            this.lblS2.AutoSize = true;
            this.lblS2.BackColor = SystemColors.Control;
            this.lblS2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblS2.Location = new Point(300, 35);
            this.lblS2.Name = "lblS2";
            this.lblS2.Size = new Size(122, 17);
            this.lblS2.TabIndex = 306;
            this.lblS2.Tag = "TXT=SOURCE_02;";
            this.lblS2.Text = "S2 (Initialization Input)";
            // 
            // lblS1
            // 
            this.lblS1.AutoSize = true;
            this.lblS1.BackColor = SystemColors.Control;
            this.lblS1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblS1.Location = new Point(162, 34);
            this.lblS1.Name = "lblS1";
            this.lblS1.Size = new Size(108, 17);
            this.lblS1.TabIndex = 305;
            this.lblS1.Tag = "TXT=SOURCE_01;";
            this.lblS1.Text = "S1 (Control register)";
            // 
            // btnS2TagName
            // 
            this.btnS2TagName.AccessibleRole = AccessibleRole.PushButton;
            this.btnS2TagName.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnS2TagName.Location = new Point(399, 59);
            this.btnS2TagName.Name = "btnS2TagName";
            this.btnS2TagName.Size = new Size(18, 17);
            this.btnS2TagName.TabIndex = 297;
            this.btnS2TagName.TabStop = false;
            this.btnS2TagName.Tag = "2";
            this.btnS2TagName.Text = "...";
            this.btnS2TagName.Click += new EventHandler(this.btnS2TagName_Click);
            // 
            // txtS2Comment
            // 
            this.txtS2Comment.AcceptsReturn = true;
            this.txtS2Comment.Border.Class = "TextBoxBorder";
            this.txtS2Comment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtS2Comment.Enabled = false;
            this.txtS2Comment.Location = new Point(302, 135);
            this.txtS2Comment.MaxLength = 80;
            this.txtS2Comment.Multiline = true;
            this.txtS2Comment.Name = "txtS2Comment";
            this.txtS2Comment.Size = new Size(117, 100);
            this.txtS2Comment.TabIndex = 7;
            // 
            // txtS2TagName
            // 
            this.txtS2TagName.BackColor = Color.White;
            this.txtS2TagName.Border.Class = "TextBoxBorder";
            this.txtS2TagName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtS2TagName.ForeColor = Color.Black;
            this.txtS2TagName.ImeMode = ImeMode.Disable;
            this.txtS2TagName.IsExistAutoCompListData = false;
            this.txtS2TagName.IsItemSelectedEnter = false;
            this.txtS2TagName.Location = new Point(302, 57);
            this.txtS2TagName.MaxLength = 20;
            this.txtS2TagName.Name = "txtS2TagName";
            this.txtS2TagName.Size = new Size(117, 21);
            this.txtS2TagName.TabIndex = 5;
            this.txtS2TagName.TextChanged += new EventHandler(this.txtS2TagName_TextChanged);
            this.txtS2TagName.Leave += new EventHandler(this.txtS2TagName_Leave);
            // 
            // txtS2DeviceAddress
            // 
            this.txtS2DeviceAddress.Border.Class = "TextBoxBorder";
            this.txtS2DeviceAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtS2DeviceAddress.Enabled = false;
            this.txtS2DeviceAddress.ForeColor = Color.Gray;
            this.txtS2DeviceAddress.ImeMode = ImeMode.Disable;
            this.txtS2DeviceAddress.Location = new Point(302, 88);
            this.txtS2DeviceAddress.MaxLength = 9;
            this.txtS2DeviceAddress.Name = "txtS2DeviceAddress";
            this.txtS2DeviceAddress.Size = new Size(117, 21);
            this.txtS2DeviceAddress.TabIndex = 6;
            // 
            // lblComment
            // 
            this.lblComment.AutoSize = true;
            this.lblComment.BackColor = SystemColors.Control;
            this.lblComment.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblComment.Location = new Point(15, 135);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new Size(58, 17);
            this.lblComment.TabIndex = 286;
            this.lblComment.Tag = "TXT=COMMENT_1;";
            this.lblComment.Text = "Comment:";
            // 
            // lblDeviceAddress
            // 
            this.lblDeviceAddress.AutoSize = true;
            this.lblDeviceAddress.BackColor = SystemColors.Control;
            this.lblDeviceAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDeviceAddress.Location = new Point(15, 88);
            this.lblDeviceAddress.Name = "lblDeviceAddress";
            this.lblDeviceAddress.Size = new Size(86, 17);
            this.lblDeviceAddress.TabIndex = 285;
            this.lblDeviceAddress.Tag = "TXT=ALLOCATION_NUMBER_1;";
            this.lblDeviceAddress.Text = "Device Address:";
            // 
            // lblTagName
            // 
            this.lblTagName.AutoSize = true;
            this.lblTagName.BackColor = SystemColors.Control;
            this.lblTagName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTagName.Location = new Point(15, 55);
            this.lblTagName.Name = "lblTagName";
            this.lblTagName.Size = new Size(62, 17);
            this.lblTagName.TabIndex = 284;
            this.lblTagName.Tag = "TXT=TAG NAME_0;";
            this.lblTagName.Text = "Tag Name:";
            // 
            // cmbInstructionType
            // 
            this.cmbInstructionType.DisplayMember = "Text";
            this.cmbInstructionType.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbInstructionType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbInstructionType.FormattingEnabled = true;
            this.cmbInstructionType.ItemHeight = 15;
            this.cmbInstructionType.Location = new Point(15, 3);
            this.cmbInstructionType.Name = "cmbInstructionType";
            this.cmbInstructionType.Size = new Size(150, 21);
            this.cmbInstructionType.TabIndex = 1;
            this.cmbInstructionType.SelectedIndexChanged += new EventHandler(this.cmbInstructionType_SelectedIndexChanged);
            // 
            // pageSettings
            // 
            this.pageSettings.Controls.Add(this.gridDataLoggingSettings);
            this.pageSettings.Location = new Point(4, 22);
            this.pageSettings.Name = "pageSettings";
            this.pageSettings.Padding = new Padding(3);
            this.pageSettings.Size = new Size(722, 254);
            this.pageSettings.TabIndex = 1;
            this.pageSettings.Tag = "TXT=SETTING_3;";
            this.pageSettings.Text = "Settings";
            this.pageSettings.UseVisualStyleBackColor = true;
            // 
            // gridDataLoggingSettings
            // 
            this.gridDataLoggingSettings.AllowUserToAddRows = false;
            this.gridDataLoggingSettings.AllowUserToDeleteRows = false;
            this.gridDataLoggingSettings.AllowUserToResizeColumns = false;
            this.gridDataLoggingSettings.BorderStyle = BorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Tahoma", 8.25F);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.gridDataLoggingSettings.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridDataLoggingSettings.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridDataLoggingSettings.Columns.AddRange(new DataGridViewColumn[] {
            this.colFunction,
            this.colDR,
            this.colSetting,
            this.colDescription});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Tahoma", 8.25F);
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.gridDataLoggingSettings.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridDataLoggingSettings.Location = new Point(0, 0);
            this.gridDataLoggingSettings.MultiSelect = false;
            this.gridDataLoggingSettings.Name = "gridDataLoggingSettings";
            this.gridDataLoggingSettings.RowHeadersVisible = false;
            this.gridDataLoggingSettings.RowTemplate.Height = 21;
            this.gridDataLoggingSettings.RowTemplate.Resizable = DataGridViewTriState.False;
            this.gridDataLoggingSettings.ScrollBars = ScrollBars.None;
            this.gridDataLoggingSettings.Size = new Size(720, 250);
            this.gridDataLoggingSettings.StandardTab = true;
            this.gridDataLoggingSettings.TabIndex = 1;
            this.gridDataLoggingSettings.CellValueChanged += new DataGridViewCellEventHandler(this.gridDataLoggingSettings_CellValueChanged);
            this.gridDataLoggingSettings.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.gridDataLoggingSettings_EditingControlShowing);
            // 
            // colFunction
            // 
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            this.colFunction.DefaultCellStyle = dataGridViewCellStyle3;
            this.colFunction.HeaderText = "Function";
            this.colFunction.Name = "colFunction";
            this.colFunction.ReadOnly = true;
            this.colFunction.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colFunction.Width = 180;
            // 
            // colDR
            // 
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            this.colDR.DefaultCellStyle = dataGridViewCellStyle4;
            this.colDR.HeaderText = "DR";
            this.colDR.Name = "colDR";
            this.colDR.ReadOnly = true;
            this.colDR.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colDR.Width = 90;
            // 
            // colSetting
            // 
            this.colSetting.HeaderText = "Setting";
            this.colSetting.Name = "colSetting";
            this.colSetting.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colSetting.Width = 175;
            // 
            // colDescription
            // 
            this.colDescription.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.BackColor = SystemColors.Control;
            this.colDescription.DefaultCellStyle = dataGridViewCellStyle5;
            this.colDescription.HeaderText = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.ReadOnly = true;
            this.colDescription.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(662, 298);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 24);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new Point(576, 298);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 24);
            this.btnOK.TabIndex = 18;
            this.btnOK.Tag = "TXT=OK_0;";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // cmbCompatibleMode
            // 
            this.cmbCompatibleMode.DisplayMember = "Text";
            this.cmbCompatibleMode.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbCompatibleMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCompatibleMode.FormattingEnabled = true;
            this.cmbCompatibleMode.ItemHeight = 15;
            this.cmbCompatibleMode.Location = new Point(15, 298);
            this.cmbCompatibleMode.Name = "cmbCompatibleMode";
            this.cmbCompatibleMode.Size = new Size(160, 21);
            this.cmbCompatibleMode.TabIndex = 17;
            this.cmbCompatibleMode.SelectedIndexChanged += new EventHandler(this.cmbCompatibleMode_SelectedIndexChanged);
            // 
            // RAMPDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(750, 330);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbCompatibleMode);
            this.Controls.Add(this.tabPulse);
            this.Font = new Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RAMPDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Tag = "TXT=PULSEDIALOG_0;";
            this.Text = "PULS (Pulse Ourput)";
            this.HelpButtonClicked += new CancelEventHandler(this.RAMPDialog_HelpButtonClicked);
            this.KeyDown += new KeyEventHandler(this.RAMPDialog_KeyDown);
            this.tabPulse.ResumeLayout(false);
            this.pageDevice.ResumeLayout(false);
            this.pageDevice.PerformLayout();
            this.pageSettings.ResumeLayout(false);
            ((ISupportInitialize)(this.gridDataLoggingSettings)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
