/*
 * Runs the modal editor for a PWM ladder instruction. The user picks a channel, a compatibility
 * mode and the S1, S2 and D1 operands, and in standard mode also edits a six-row settings grid.
 * LoadSymbol fills the controls from an operand list and the CommunicationData array. OK validates
 * both tabs, writes the symbols to the tag table, then builds the operand list and a seven-slot
 * settings array and passes them to the GetSymbolRef callback. The mode decides whether S2, the
 * third and fourth channels and the settings tab are shown; the channel decides the pulse-counting
 * choices; pulse counting decides whether the preset row is editable. Grid rows are addressed by
 * their position in one fixed function list, which every grid-reading method shares.
 */
using System;
using System.Collections.Generic;
using WindLDR.DialogManager;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.ConfigurationManagement;
using WindLDR.CommonClasses;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonExceptions;
using CommonClasses.DataClasses.ErrorLogHandler;
using WindLDR.Globals.ResourceManagement;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using static WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality;

namespace WindLDR.DialogManager
{
    public partial class PWMDialog : Form
    {
        // The name this dialog gives to its instruction code.
        static class SymbolReference { public const int PWM_Reference = Globals.Constants.CursorTypes.PWM; }

        #region enum or constant
        /// <summary>
        /// Column indexes in the order the designer adds colFunction, colDR, colSetting and
        /// colDescription to the grid; every cell lookup casts these values, so reordering either
        /// side breaks all of them.
        /// </summary>
        enum Columns
        {
            Function = 0,
            DR = 1,
            Setting = 2,
            Description = 3,
        }
        /// <summary>
        /// Functions shown on the settings grid; the row order comes from
        /// GetFC6AStandardModeFunctionsListForPWM, not from these numeric values.
        /// </summary>
        enum EnumFunctionItemsForPWM
        {
            OutputPulseFrequency,
            PulseWidthRatio,
            PulseCounting,
            PresetValue,
            CurrentValue,
            ErrorStatus,
        }
        /// <summary>
        /// Meaning of each word of the S1 control register as returned by
        /// GetSettingNameForControlRegisterS1PWM; that map never yields Reserved, OperationMode or
        /// PulseCounting, and NotSupported marks the end of the register.
        /// </summary>
        enum EnumSettingNameForPWMControlRegister
        {
            NotSupported,
            Reserved,
            OperationMode,
            OutputPulseFrequency,
            PulseWidthRatio,
            PulseCounting,
            PresetValueHighWord,
            PresetValueLowWord,
            CurrentValueHighWord,
            CurrentValueLowWord,
            ErrorStatus,
        }
        /// <summary>
        /// Channel selection; SaveSymbol writes the enum value plus one as the allocation number,
        /// so PWM1 is saved as "1" and PWM4 as "4".
        /// </summary>
        enum InstructionTypes
        {
            PWM1,
            PWM2,
            PWM3,
            PWM4,
        }

        /// <summary>
        /// Passed as the data type to every operand validation and GetTagOperand call in
        /// ValidateDeviceTab.
        /// </summary>
        private const Globals.Enums.EnumDataTypes AnyDataType = Globals.Enums.EnumDataTypes.NoDataType;

        #region variables:

        /// <summary>
        /// Identifies the symbol table that every tagManager lookup and AddNewSymbol call in this
        /// dialog targets.
        /// </summary>
        private int symbolTableID = 0;
        /// <summary>
        /// Results of HandleTagNameTextChangeEvent for the S1, S2 and D1 tag boxes; SetSymbolData
        /// uses each flag to choose between adding a new symbol and updating one through
        /// CheckAndAddNewSymbol.
        /// </summary>
        private bool isSymbolS1 = false;
        private bool isSymbolS2 = false;
        private bool isSymbolD1 = false;

        #endregion

        #endregion

        #region Properties
        /// <summary>
        /// Callback that receives the operand list, the instruction reference and CommunicationData
        /// when OK succeeds; while it is null, SaveSymbol builds nothing.
        /// </summary>
        public getSymbolRefMacroInstruction GetSymbolRef { get; set; }
        /// <summary>
        /// Editing control of the grid cell currently being edited, kept so NumbersOnly_TextChanged
        /// can filter and rewrite its text.
        /// </summary>
        TextBox cellTextBox;
        /// <summary>
        /// The constructor replaces this with its argument, so the provider created here serves
        /// only until construction finishes.
        /// </summary>
        private ITagProvider tagManager = new WindLDR.TagManager.TagProvider();

        /// <summary>
        /// Seven slots: output frequency, pulse width ratio, pulse counting index, preset value,
        /// two slots SaveSymbol fills with "-1", and the compatibility mode code in the last slot.
        /// </summary>
        public String[] CommunicationData { get; set; }
        #endregion
        /// <summary>
        /// Labels of the third and fourth channel items captured by GenerateInstructionType, so the
        /// mode handler can remove them and later add them back; they stay empty when the PLC
        /// offers fewer channels.
        /// </summary>
        private string itemPWM3 = string.Empty;
        private string itemPWM4 = string.Empty;

        #region Constructor
        public PWMDialog(ITagProvider tagManager, int symbolTableID)
        {
            // The controls and grid columns must exist before the localisation pass and the
            // Generate methods touch them.
            InitializeComponent();

            MultiLanguage.Default.UpdateStrings(this);

            this.tagManager = tagManager;
            this.symbolTableID = symbolTableID;
            GetSymbolRef = null;
            // The title becomes the first instruction name configured for the PWM reference.
            this.Text = ConfigurationManager.Instance.GetInstructionName(SymbolReference.PWM_Reference)[0].ToString();

            // Order matters. Selecting the first channel here runs the channel handler while the
            // grid is still empty, and GetRowIndex turns that into skipped rows. The captured
            // PWM3/PWM4 labels are then ready when GenerateCompatibleMode selects its first mode
            // and fires the mode handler. Only after that are the grid rows built.
            GenerateInstructionType();
            GenerateCompatibleMode();
            GenerateDataLoggingSettings();

            txtS1TagName.SetCtrlAutoCompListAdd(this);
            txtS2TagName.SetCtrlAutoCompListAdd(this);
            txtD1TagName.SetCtrlAutoCompListAdd(this);

            // The designer already disables IME on the three tag boxes; this applies it again when
            // the ladder preference asks for IME to be off.
            if (WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.IsIMEDisabled == true)
            {
                txtS1TagName.ImeMode = ImeMode.Disable;
                txtS2TagName.ImeMode = ImeMode.Disable;
                txtD1TagName.ImeMode = ImeMode.Disable;
            }
        }
        #endregion

        #region Private void gridDataLoggingSettings_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        /// <summary>
        /// Keeps the preset row in step with the pulse-counting choice. When counting is disabled,
        /// the preset value moves into the cell Tag and the cell is cleared and locked. When
        /// counting is enabled, the Tag value moves back and the cell is unlocked.
        /// </summary>
        private void gridDataLoggingSettings_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells raise the event with index -1 and carry no setting.
            if ((e.ColumnIndex == -1) || (e.RowIndex == -1))
            {
                return;
            }

            try
            {
                // SetRowData below writes preset cells, which would raise this event again.
                // Detaching first prevents re-entry, and the finally block reattaches on every
                // exit, including the early return.
                gridDataLoggingSettings.CellValueChanged -= new DataGridViewCellEventHandler(gridDataLoggingSettings_CellValueChanged);

                // Only a change to the Setting cell of the pulse-counting row matters; that row is
                // identified by its position in the fixed function list.
                if ((e.ColumnIndex == (int)Columns.Setting) && (GetFC6AStandardModeFunctionsListForPWM()[e.RowIndex] == EnumFunctionItemsForPWM.PulseCounting))
                {
                    int presetIndex = GetRowIndex(EnumFunctionItemsForPWM.PresetValue);

                    // Happens while GenerateDataLoggingSettings fills the counting row before the
                    // preset row has been added.
                    if (presetIndex == -1)
                    {
                        return;
                    }

                    // The comparison is against the localized Disable label, so the branch is
                    // taken only while the cell holds that exact string.
                    if (gridDataLoggingSettings[(int)Columns.Setting, e.RowIndex].Value.ToString() == XMLResourceManager.Default.GetMLString("IDS_PWM_COUNT_DISABLE"))
                    {
                        // The ReadOnly test keeps a second disable from overwriting the stashed
                        // Tag with the already cleared value. Example: an editable preset of 5000
                        // becomes Tag "5000", empty value, read-only.
                        if (!gridDataLoggingSettings[(int)Columns.Setting, presetIndex].ReadOnly)
                        {
                            SetRowData(presetIndex, null, string.Empty, gridDataLoggingSettings[(int)Columns.Setting, presetIndex].Value.ToString(), null, true);
                        }
                    }
                    else
                    {
                        // Enabling an already editable preset leaves it untouched. Otherwise the
                        // stored Tag becomes the value again and the Tag is cleared; that Tag is
                        // 100000000 from the grid build or the value stashed on disable.
                        if (gridDataLoggingSettings[(int)Columns.Setting, presetIndex].ReadOnly)
                        {
                            SetRowData(presetIndex, null, gridDataLoggingSettings[(int)Columns.Setting, presetIndex].Tag.ToString(), string.Empty, null, false);
                        }
                    }
                }
            }
            finally
            {
                gridDataLoggingSettings.CellValueChanged += new DataGridViewCellEventHandler(gridDataLoggingSettings_CellValueChanged);
            }
        }
        #endregion

        #region Private void gridDataLoggingSettings_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        /// <summary>
        /// The grid reuses its text editing control between cells, so the filter is detached before
        /// it is attached to avoid stacking duplicate handlers. Combo cells supply a different
        /// editing control and are not filtered.
        /// </summary>
        private void gridDataLoggingSettings_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                cellTextBox = (TextBox)e.Control;
                cellTextBox.TextChanged -= new EventHandler(NumbersOnly_TextChanged);
                cellTextBox.TextChanged += new EventHandler(NumbersOnly_TextChanged);
            }
        }
        #endregion

        #region Private void NumbersOnly_TextChanged(object sender, EventArgs e)
        /// <summary>
        /// Strips every character that is not an ASCII digit from the cell being edited, so a
        /// numeric setting cannot hold signs, spaces or separators.
        /// </summary>
        private void NumbersOnly_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Remove the event handler to avoid infinite loop when
                // modifying the Text property.
                cellTextBox.TextChanged -= new EventHandler(NumbersOnly_TextChanged);

                // Allow only numbers.
                string newText = string.Empty;
                for (int i = 0; i < cellTextBox.Text.Length; i++)
                {
                    if ((cellTextBox.Text[i] >= '0') &&
                        (cellTextBox.Text[i] <= '9'))
                    {
                        newText += cellTextBox.Text[i];
                    }
                }

                // Text is rewritten only when something was removed, so ordinary typing does not
                // move the caret.
                if (newText != cellTextBox.Text)
                {
                    // The caret moves left by the number of removed characters. Example: typing
                    // 'a' at the end of "12" gives "12a" with the caret at 3; newText is "12", so
                    // the caret becomes 3 - (3 - 2) = 2.
                    int selectionStart = cellTextBox.SelectionStart - (cellTextBox.Text.Length - newText.Length);
                    cellTextBox.Text = newText;
                    cellTextBox.SelectionStart = selectionStart;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged rather than shown, and the finally block still reattaches
                // the filter.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, Globals.Enums.ErrorType.Error));
            }
            finally
            {
                cellTextBox.TextChanged += new EventHandler(NumbersOnly_TextChanged);
            }
        }
        #endregion

        #region Private void btnOK_Click(object sender, EventArgs e)
        /// <summary>
        /// Device operands are checked before settings, symbols are written to the tag table only
        /// after both checks pass, and SaveSymbol then hands the result to the caller. Any failed
        /// check leaves the dialog open with focus on the offending field.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Taking focus away from a tag box first makes its Leave handler normalize the tag
            // name before validation reads it.
            btnOK.Focus();

            if (!ValidateDeviceTab())
            {
                return;
            }

            if(!ValidateSettingsTab())
            {
                return;
            }

            SetSymbolData();

            SaveSymbol();

            // The designer gives OK no DialogResult, so the result is set here and only on
            // success.
            DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion

        #region Private void cmbCompatibleMode_SelectedIndexChanged(object sender, EventArgs e)
        /// <summary>
        /// Adapts the dialog to the chosen compatibility mode. Standard mode shows S2, every
        /// captured channel and the settings tab. The other modes hide S2 and the settings tab and
        /// drop the channels that mode does not use.
        /// </summary>
        private void cmbCompatibleMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing is adjusted while no mode is selected.
            if(cmbCompatibleMode.SelectedItem == null)
            {
                return;
            }

            if ((string)cmbCompatibleMode.SelectedItem == XMLResourceManager.Default.GetMLString("FC6A_STANDARD_MODE"))
            {
                lblS2.Visible = txtS2TagName.Visible = btnS2TagName.Visible = txtS2DeviceAddress.Visible = txtS2Comment.Visible = true;
                // A label is added back only if it was captured and is now absent, so repeated
                // switches never duplicate it; added labels go to the end of the list.
                if (!string.IsNullOrEmpty(itemPWM3) && !cmbInstructionType.Items.Contains(itemPWM3))
                {
                    cmbInstructionType.Items.Add(itemPWM3);
                }
                if (!string.IsNullOrEmpty(itemPWM4) && !cmbInstructionType.Items.Contains(itemPWM4))
                {
                    cmbInstructionType.Items.Add(itemPWM4);
                }

                // The tab is removed in the other modes, so it is restored here;
                // ValidateSettingsTab uses its presence to decide whether to check the grid.
                if (!tabPulse.TabPages.Contains(pageSettings))
                {
                    tabPulse.TabPages.Add(pageSettings);
                }
            }
            else
            {
                lblS2.Visible = txtS2TagName.Visible = btnS2TagName.Visible = txtS2DeviceAddress.Visible = txtS2Comment.Visible = false;
                // The selection moves to the first channel before the item is removed, so a valid
                // item stays selected for GetInstructionType.
                if(((string)cmbInstructionType.SelectedItem == itemPWM4))
                {
                    cmbInstructionType.SelectedIndex = 0;
                }
                // Every non-standard mode drops the fourth channel.
                cmbInstructionType.Items.Remove(itemPWM4);

                // FC4A mode also drops the third channel; the FC5A modes keep it or restore it.
                if ((string)cmbCompatibleMode.SelectedItem == XMLResourceManager.Default.GetMLString("FC4A_COMPATIBLE_MODE"))
                {
                    if ((string)cmbInstructionType.SelectedItem == itemPWM3)
                    {
                        cmbInstructionType.SelectedIndex = 0;
                    }
                    cmbInstructionType.Items.Remove(itemPWM3);
                }
                else
                {
                    if (!string.IsNullOrEmpty(itemPWM3) && !cmbInstructionType.Items.Contains(itemPWM3))
                    {
                        cmbInstructionType.Items.Add(itemPWM3);
                    }
                }

                tabPulse.TabPages.Remove(pageSettings);
            }
        }
        #endregion

        #region Private void cmbInstructionType_SelectedIndexChanged(object sender, EventArgs e)
        /// <summary>
        /// Reconfigures the pulse-counting, preset and current-value rows for the selected channel.
        /// Channels 1 and 2 always offer Disable and Enable. The counting choices of channels 3 and
        /// 4 come from the PLC-dependent list.
        /// </summary>
        private void cmbInstructionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            List<string> pulseCounting = PLCTypeDependentFunctionality.Instance.GetPulseCountingListForPWM34();

            InstructionTypes selectedInstruction = GetInstructionType();
            switch (selectedInstruction)
            {
                case InstructionTypes.PWM1:
                case InstructionTypes.PWM2:
                    {
                        int index = GetRowIndex(EnumFunctionItemsForPWM.CurrentValue);
                        if (index != -1)
                        {
                            // Channels 1 and 2 describe the preset and current-value rows with the
                            // 1 to 100000000 range; channels 3 and 4 clear that text.
                            gridDataLoggingSettings[(int)Columns.Description, index].Value = XMLResourceManager.Default.GetMLString("PULS_1TO100000000");
                        }
                        index = GetRowIndex(EnumFunctionItemsForPWM.PresetValue);
                        if (index != -1)
                        {
                            gridDataLoggingSettings[(int)Columns.Description, index].Value = XMLResourceManager.Default.GetMLString("PULS_1TO100000000");
                        }
                        index = GetRowIndex(EnumFunctionItemsForPWM.PulseCounting);
                        if (index != -1)
                        {
                            // Rebuilding the combo cell resets counting to Disable; that value
                            // write raises CellValueChanged, which locks the preset row.
                            SetRowData(index, XMLResourceManager.Default.GetMLString("PULSST_COUNT"), XMLResourceManager.Default.GetMLString("IDS_PWM_COUNT_DISABLE"), string.Empty, string.Empty, false, new string[] { XMLResourceManager.Default.GetMLString("IDS_PWM_COUNT_DISABLE"), XMLResourceManager.Default.GetMLString("IDS_PWM_COUNT_ENABLE") });
                            // A description is shown only when the PLC list has at most one
                            // counting choice; the same rule is used in the PWM3/PWM4 branch and
                            // in PWMDialog_Load.
                            if (pulseCounting.Count > 1)
                            {
                                gridDataLoggingSettings[(int)Columns.Description, index].Value = string.Empty;
                            }
                            else
                            {
                                gridDataLoggingSettings[(int)Columns.Description, index].Value = XMLResourceManager.Default.GetMLString("PWM_Desc_PulseCounting");
                            }
                        }
                    }
                    break;
                case InstructionTypes.PWM3:
                case InstructionTypes.PWM4:
                    {
                        int index = GetRowIndex(EnumFunctionItemsForPWM.CurrentValue);
                        if (index != -1)
                        {
                            gridDataLoggingSettings[(int)Columns.Description, index].Value = string.Empty;
                        }
                        index = GetRowIndex(EnumFunctionItemsForPWM.PresetValue);
                        if (index != -1)
                        {
                            gridDataLoggingSettings[(int)Columns.Description, index].Value = string.Empty;
                        }
                        index = GetRowIndex(EnumFunctionItemsForPWM.PulseCounting);
                        if (index != -1)
                        {
                            // The choices are the localized strings of the PLC list keys. With
                            // exactly one choice the cell is locked on it; with none the row keeps
                            // its existing cell.
                            String[] cmbItems = null;
                            if (pulseCounting.Count > 0)
                            {
                                cmbItems = new String[pulseCounting.Count];
                                for (int i = 0; i < pulseCounting.Count; i++)
                                {
                                    cmbItems[i] = XMLResourceManager.Default.GetMLString(pulseCounting[i]);
                                }
                                bool isReadOnly = false;
                                if (pulseCounting.Count == 1)
                                {
                                    isReadOnly = true;
                                }
                                // The first choice becomes the value; if it is the Disable label,
                                // CellValueChanged locks the preset row.
                                SetRowData(index, XMLResourceManager.Default.GetMLString("PULSST_COUNT"), cmbItems[0], string.Empty, string.Empty, isReadOnly, cmbItems);
                            }
                            if (pulseCounting.Count > 1)
                            {
                                gridDataLoggingSettings[(int)Columns.Description, index].Value = string.Empty;
                            }
                            else
                            {
                                gridDataLoggingSettings[(int)Columns.Description, index].Value = XMLResourceManager.Default.GetMLString("PWM_Desc_PulseCounting");
                            }
                        }
                        // Moves the grid selection to the Function cell of row 0, which requires
                        // the grid rows to exist.
                        gridDataLoggingSettings[(int)Columns.Function, 0].Selected = true;
                    }
                    break;

                // GetInstructionType returns only the four handled values, so this is reached only
                // if the enum gains members.
                default:
                    throw new Exception("Invalid Instruction Type.");
            }
        }
        #endregion

        #region Private void txtS1TagName_Leave(object sender, EventArgs e)
        /// <summary>
        /// Leaving any tag box normalizes its text through ProcessTagName; the three Leave handlers
        /// differ only in the box they pass.
        /// </summary>
        private void txtS1TagName_Leave(object sender, EventArgs e)
        {
            ProcessTagName(txtS1TagName);
        }
        #endregion

        #region Private void txtS2TagName_Leave(object sender, EventArgs e)
        private void txtS2TagName_Leave(object sender, EventArgs e)
        {
            ProcessTagName(txtS2TagName);
        }
        #endregion

        #region Private void txtD1TagName_Leave(object sender, EventArgs e)
        private void txtD1TagName_Leave(object sender, EventArgs e)
        {
            ProcessTagName(txtD1TagName);
        }
        #endregion

        #region Private void btnS1TagName_Click(object sender, EventArgs e)
        /// <summary>
        /// Each browse button opens the tag picker for the tag box beside it.
        /// </summary>
        private void btnS1TagName_Click(object sender, EventArgs e)
        {
            ShowTagEditor(txtS1TagName);
        }
        #endregion

        #region Private void btnS2TagName_Click(object sender, EventArgs e)
        private void btnS2TagName_Click(object sender, EventArgs e)
        {
            ShowTagEditor(txtS2TagName);
        }
        #endregion

        #region Private void btnD1TagName_Click(object sender, EventArgs e)
        private void btnD1TagName_Click(object sender, EventArgs e)
        {
            ShowTagEditor(txtD1TagName);
        }
        #endregion

        #region Private void txtS1TagName_TextChanged(object sender, EventArgs e)
        private void txtS1TagName_TextChanged(object sender, EventArgs e)
        {
            // Looks up the typed tag in the symbol table, fills the address and comment boxes, and
            // records whether the tag is an existing symbol. S1 also rebuilds the DR column,
            // because the settings registers are counted from the S1 address.
            isSymbolS1 = HelperFunctions.HandleTagNameTextChangeEvent(tagManager.GetSymbolTable(symbolTableID), txtS1TagName, txtS1DeviceAddress, txtS1Comment, null);
            UpdateDRColumn();
        }
        #endregion

        #region Private void txtS2TagName_TextChanged(object sender, EventArgs e)
        private void txtS2TagName_TextChanged(object sender, EventArgs e)
        {
            // S2 and D1 use the same lookup but leave the grid alone.
            isSymbolS2 = HelperFunctions.HandleTagNameTextChangeEvent(tagManager.GetSymbolTable(symbolTableID), txtS2TagName, txtS2DeviceAddress, txtS2Comment, null);
        }
        #endregion

        #region Private void txtD1TagName_TextChanged(object sender, EventArgs e)
        private void txtD1TagName_TextChanged(object sender, EventArgs e)
        {
            isSymbolD1 = HelperFunctions.HandleTagNameTextChangeEvent(tagManager.GetSymbolTable(symbolTableID), txtD1TagName, txtD1DeviceAddress, txtD1Comment, null);
        }
        #endregion

        #region Private void PWMDialog_HelpButtonClicked(object sender, CancelEventArgs e)
        /// <summary>
        /// The title-bar help button and F1 both open the help for the PWM instruction.
        /// </summary>
        private void PWMDialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            HelperFunctions.ShowHelpOnRungElement(SymbolReference.PWM_Reference);
        }
        #endregion

        #region Private void PWMDialog_KeyDown(object sender, KeyEventArgs e)
        private void PWMDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so F1 reaches this handler even while a child
            // control has focus.
            if (e.KeyCode == Keys.F1)
            {
                HelperFunctions.ShowHelpOnRungElement(SymbolReference.PWM_Reference);
            }
        }
        #endregion

        #region Private void PWMDialog_Load(object sender, EventArgs e)
        /// <summary>
        /// Applies the pulse-counting description rule once the grid exists, since the channel
        /// handler first ran before the rows were created.
        /// </summary>
        private void PWMDialog_Load(object sender, EventArgs e)
        {
            List<string> pulseCounting = PLCTypeDependentFunctionality.Instance.GetPulseCountingListForPWM34();
            int index = GetRowIndex(EnumFunctionItemsForPWM.PulseCounting);
            if (index != -1)
            {
                if (pulseCounting.Count > 1)
                {
                    gridDataLoggingSettings[(int)Columns.Description, index].Value = string.Empty;
                }
                else
                {
                    gridDataLoggingSettings[(int)Columns.Description, index].Value = XMLResourceManager.Default.GetMLString("PWM_Desc_PulseCounting");
                }
            }
        }
        #endregion

        #region Private void UpdateDRColumn()
        /// <summary>
        /// Fills the DR column with the register that holds each setting, counted from the S1
        /// address: offset 0 frequency, 1 ratio, 2 and 3 preset, 4 and 5 current value, 6 error
        /// status. Example: the preset row shows the S1 operand plus 2 and plus 3, joined by a
        /// comma. Pulse counting has no register, so its DR cell stays empty.
        /// </summary>
        private void UpdateDRColumn()
        {
            // Without an S1 address the existing DR values are left in place rather than cleared.
            if (string.IsNullOrEmpty(txtS1DeviceAddress.Text))
            {
                return;
            }

            foreach(DataGridViewRow row in gridDataLoggingSettings.Rows)
            {
                row.Cells[(int)Columns.DR].Value = string.Empty;
            }

            int rowIndex = 0;
            int offsetSetting = 0;

            // The loop ends only through the NotSupported case, which
            // GetSettingNameForControlRegisterS1PWM returns from offset 7 onward.
            while (true)
            {
                EnumSettingNameForPWMControlRegister setting = GetSettingNameForControlRegisterS1PWM(offsetSetting);
                switch (setting)
                {
                    case EnumSettingNameForPWMControlRegister.NotSupported:
                        {
                            // Exit while loop.
                            return;
                        }

                    case EnumSettingNameForPWMControlRegister.OutputPulseFrequency:
                        rowIndex = GetRowIndex(EnumFunctionItemsForPWM.OutputPulseFrequency);
                        if(rowIndex != -1)
                        {
                            gridDataLoggingSettings[(int)Columns.DR, rowIndex].Value = GlobalFunctions.IncrementOperand(txtS1DeviceAddress.Text, (uint)offsetSetting);
                        }
                        break;
                    case EnumSettingNameForPWMControlRegister.PulseWidthRatio:
                        rowIndex = GetRowIndex(EnumFunctionItemsForPWM.PulseWidthRatio);
                        if (rowIndex != -1)
                        {
                            gridDataLoggingSettings[(int)Columns.DR, rowIndex].Value = GlobalFunctions.IncrementOperand(txtS1DeviceAddress.Text, (uint)offsetSetting);
                        }
                        break;
                    case EnumSettingNameForPWMControlRegister.PresetValueHighWord:
                        rowIndex = GetRowIndex(EnumFunctionItemsForPWM.PresetValue);
                        if (rowIndex != -1)
                        {
                            gridDataLoggingSettings[(int)Columns.DR, rowIndex].Value = GlobalFunctions.IncrementOperand(txtS1DeviceAddress.Text, (uint)offsetSetting);
                        }
                        break;
                    case EnumSettingNameForPWMControlRegister.PresetValueLowWord:
                        rowIndex = GetRowIndex(EnumFunctionItemsForPWM.PresetValue);
                        if (rowIndex != -1)
                        {
                            // The low word is appended to the high word written one offset
                            // earlier, so the cell reads "high, low"; the null-conditional covers
                            // a cell with no value.
                            DataGridViewCell cell = gridDataLoggingSettings[(int)Columns.DR, rowIndex];
                            cell.Value = cell.Value?.ToString() + ", " + GlobalFunctions.IncrementOperand(txtS1DeviceAddress.Text, (uint)offsetSetting);
                        }
                        break;
                    case EnumSettingNameForPWMControlRegister.CurrentValueHighWord:
                        rowIndex = GetRowIndex(EnumFunctionItemsForPWM.CurrentValue);
                        if (rowIndex != -1)
                        {
                            gridDataLoggingSettings[(int)Columns.DR, rowIndex].Value = GlobalFunctions.IncrementOperand(txtS1DeviceAddress.Text, (uint)offsetSetting);
                        }
                        break;
                    case EnumSettingNameForPWMControlRegister.CurrentValueLowWord:
                        rowIndex = GetRowIndex(EnumFunctionItemsForPWM.CurrentValue);
                        if (rowIndex != -1)
                        {
                            DataGridViewCell cell = gridDataLoggingSettings[(int)Columns.DR, rowIndex];
                            cell.Value = cell.Value?.ToString() + ", " + GlobalFunctions.IncrementOperand(txtS1DeviceAddress.Text, (uint)offsetSetting);
                        }
                        break;
                    case EnumSettingNameForPWMControlRegister.ErrorStatus:
                        rowIndex = GetRowIndex(EnumFunctionItemsForPWM.ErrorStatus);
                        if (rowIndex != -1)
                        {
                            gridDataLoggingSettings[(int)Columns.DR, rowIndex].Value = GlobalFunctions.IncrementOperand(txtS1DeviceAddress.Text, (uint)offsetSetting);
                        }
                        break;

                    // This break leaves only the switch, so the offset still advances.
                    case EnumSettingNameForPWMControlRegister.Reserved:
                        {
                            break;
                        }
                    // OperationMode and PulseCounting would land here as well, but the offset map
                    // never returns them.
                    default:
                        throw new Exception("Invalid Constant.");

                }

                ++offsetSetting;
            }
        }
        #endregion

        #region Public void LoadSymbol(List<OperandStruct> operandStructList, string[] communicationData)
        /// <summary>
        /// Fills the dialog from a saved instruction. communicationData slot 6 picks the mode,
        /// operand 0 the channel, and the next operands the S1, optional S2 and D1 addresses. The
        /// grid settings come from the CommunicationData property, not from the parameter, so the
        /// caller must assign that property before calling.
        /// </summary>
        public void LoadSymbol(List<OperandStruct> operandStructList, string[] communicationData)
        {
            // Arrays shorter than seven slots carry no mode and open in standard mode, as do
            // unknown mode codes.
            if (communicationData.Length < 7)
            {
                // Setting Text selects the matching list item and runs the mode handler, so S2,
                // the channel items and the settings tab are updated before the operands are read.
                cmbCompatibleMode.Text = XMLResourceManager.Default.GetMLString("FC6A_STANDARD_MODE");
            }
            else
            {
                switch (communicationData[6])
                {
                    case "0":
                        {
                            cmbCompatibleMode.Text = XMLResourceManager.Default.GetMLString("FC6A_STANDARD_MODE");
                        }
                        break;

                    case "1":
                        {
                            cmbCompatibleMode.Text = XMLResourceManager.Default.GetMLString("FC4A_COMPATIBLE_MODE");
                        }
                        break;

                    case "2":
                        {
                            cmbCompatibleMode.Text = XMLResourceManager.Default.GetMLString("FC5A_COMPATIBLE_MODE_EXCEPT_FC5AD12X1E");
                        }
                        break;

                    case "3":
                        {
                            cmbCompatibleMode.Text = XMLResourceManager.Default.GetMLString("FC5A_COMPATIBLE_MODE");
                        }
                        break;

                    default:
                        {
                            cmbCompatibleMode.Text = XMLResourceManager.Default.GetMLString("FC6A_STANDARD_MODE");
                        }
                        break;
                }
            }

            // Allocation numbers "1" to "4" select the channel and anything else falls back to
            // channel 1. The channel is set before the settings so that the channel handler's
            // reset of the counting row does not overwrite the saved values.
            switch (operandStructList[0].AllocationNumber)
            {
                case "1":
                default:
                    {
                        SetInsctructionType(InstructionTypes.PWM1);
                    }
                    break;

                case "2":
                    {
                        SetInsctructionType(InstructionTypes.PWM2);
                    }
                    break;

                case "3":
                    {
                        SetInsctructionType(InstructionTypes.PWM3);
                    }
                    break;

                case "4":
                    {
                        SetInsctructionType(InstructionTypes.PWM4);
                    }
                    break;
            }

            ISymbolTable symbolTbl = tagManager.GetSymbolTable(symbolTableID);

            // Tag names are looked up from the stored address, and comments from the tag name.
            // Writing the tag box raises its TextChanged handler, which sets isSymbolS1 and
            // refreshes the DR column.
            txtS1DeviceAddress.Text = operandStructList[1].AllocationNumber;
            txtS1TagName.Text = symbolTbl.GetTagName(txtS1DeviceAddress.Text);
            txtS1Comment.Text = symbolTbl.GetComment(txtS1TagName.Text);

            // S2 is stored only in standard mode, so D1 is operand 2 in the other modes and
            // operand 3 in standard mode.
            int offset = 0;
            if (cmbCompatibleMode.Text == XMLResourceManager.Default.GetMLString("FC6A_STANDARD_MODE"))
            {
                txtS2DeviceAddress.Text = operandStructList[2].AllocationNumber;
                txtS2TagName.Text = symbolTbl.GetTagName(txtS2DeviceAddress.Text);
                txtS2Comment.Text = symbolTbl.GetComment(txtS2TagName.Text);

                offset = 1;
            }

            txtD1DeviceAddress.Text = operandStructList[2 + offset].AllocationNumber;
            txtD1TagName.Text = symbolTbl.GetTagName(txtD1DeviceAddress.Text);
            txtD1Comment.Text = symbolTbl.GetComment(txtD1TagName.Text);

            // Slots 0 to 3 hold frequency, ratio, counting index and preset. Counting is applied
            // before the preset because enabling counting unlocks the preset row by restoring its
            // stashed Tag value, which the saved preset must then overwrite.
            if (CommunicationData.Length >= 6)
            {
                SetSettingValueForCommunicationData(EnumFunctionItemsForPWM.OutputPulseFrequency, CommunicationData[0]);
                SetSettingValueForCommunicationData(EnumFunctionItemsForPWM.PulseWidthRatio, CommunicationData[1]);
                SetSettingValueForCommunicationData(EnumFunctionItemsForPWM.PulseCounting, CommunicationData[2]);
                // The preset is restored only when counting was saved as index 1, matching what
                // SaveSymbol writes.
                if (CommunicationData[2] == "1")
                {
                    SetSettingValueForCommunicationData(EnumFunctionItemsForPWM.PresetValue, CommunicationData[3]);
                }
            }
        }
        #endregion

        #region Private void SaveSymbol()
        /// <summary>
        /// Builds the operand list and settings array for the caller, starting from defaults so
        /// that slots not read from the grid keep fixed values.
        /// </summary>
        private void SaveSymbol()
        {
            if (GetSymbolRef != null)
            {
                List<OperandStruct> operandsList = new List<OperandStruct>();
                // Defaults: frequency 100, ratio 50, counting 0, preset 100000000, two slots of
                // -1, mode 0.
                CommunicationData = new string[] { "100", "50", "0", "100000000", "-1", "-1", "0" };

                // The helper's entries come before the class ID, S1, optional S2 and D1 operands
                // that follow.
                HelperFunctions.AddEmptyOperandStruct(ref operandsList, SymbolReference.PWM_Reference);

                // Mode codes mirror LoadSymbol: standard 0, FC4A 1, FC5A except FC5AD12X1E 2, FC5A
                // 3; a selection that matches none keeps the default 0.
                if ((string)cmbCompatibleMode.SelectedItem == XMLResourceManager.Default.GetMLString("FC6A_STANDARD_MODE"))
                {
                    CommunicationData[6] = "0";
                }
                else
                {
                    if ((string)cmbCompatibleMode.SelectedItem == XMLResourceManager.Default.GetMLString("FC4A_COMPATIBLE_MODE"))
                    {
                        CommunicationData[6] = "1";
                    }
                    else
                    {
                        if ((string)cmbCompatibleMode.SelectedItem == XMLResourceManager.Default.GetMLString("FC5A_COMPATIBLE_MODE_EXCEPT_FC5AD12X1E"))
                        {
                            CommunicationData[6] = "2";
                        }
                        else
                        {
                            if ((string)cmbCompatibleMode.SelectedItem == XMLResourceManager.Default.GetMLString("FC5A_COMPATIBLE_MODE"))
                            {
                                CommunicationData[6] = "3";
                            }
                        }
                    }
                }

                // Example: channel PWM3 has enum value 2, so allocationNumber becomes "3".
                string allocationNumber;

                switch (GetInstructionType())
                {
                    case InstructionTypes.PWM1:
                        {
                            allocationNumber = ((int)InstructionTypes.PWM1 + 1).ToString();
                        }
                        break;

                    case InstructionTypes.PWM2:
                        {
                            allocationNumber = ((int)InstructionTypes.PWM2 + 1).ToString();
                        }
                        break;

                    case InstructionTypes.PWM3:
                        {
                            allocationNumber = ((int)InstructionTypes.PWM3 + 1).ToString();
                        }
                        break;

                    case InstructionTypes.PWM4:
                        {
                            allocationNumber = ((int)InstructionTypes.PWM4 + 1).ToString();
                        }
                        break;

                    default:
                        throw new Exception("Invalid Instruction Type.");
                }

                // The channel number is also registered in the symbol table, with the number used
                // as both the tag name and the address.
                tagManager.AddNewSymbol(symbolTableID, allocationNumber, string.Empty, allocationNumber, true, 2, Globals.Enums.EnumOperandFieldType.LocalAddressOutput);
                operandsList.Add(new OperandStruct(Globals.Enums.EnumOperandFieldType.MemberClassID, false, allocationNumber));
                operandsList.Add(new OperandStruct(Globals.Enums.EnumOperandFieldType.NumericOperand, false, txtS1DeviceAddress.Text));

                if ((string)cmbCompatibleMode.SelectedItem == XMLResourceManager.Default.GetMLString("FC6A_STANDARD_MODE"))
                {
                    operandsList.Add(new OperandStruct(Globals.Enums.EnumOperandFieldType.NumericOperand, false, txtS2DeviceAddress.Text));
                }

                operandsList.Add(new OperandStruct(Globals.Enums.EnumOperandFieldType.NumericOperand, false, txtD1DeviceAddress.Text));

                // Only standard mode reads the grid; the other modes save the defaults for slots 0
                // to 3.
                if ((string)cmbCompatibleMode.SelectedItem == XMLResourceManager.Default.GetMLString("FC6A_STANDARD_MODE"))
                {
                    CommunicationData[0] = GetSettingValueForCommunicationData(EnumFunctionItemsForPWM.OutputPulseFrequency, "100");
                    CommunicationData[1] = GetSettingValueForCommunicationData(EnumFunctionItemsForPWM.PulseWidthRatio, "50");
                    CommunicationData[2] = GetSettingValueForCommunicationData(EnumFunctionItemsForPWM.PulseCounting, "0");
                    // The preset is read only when counting is at index 1; otherwise slot 3 keeps
                    // 100000000.
                    if (CommunicationData[2] == "1")
                    {
                        CommunicationData[3] = GetSettingValueForCommunicationData(EnumFunctionItemsForPWM.PresetValue, "100000000");
                    }
                }

                GetSymbolRef(operandsList, SymbolReference.PWM_Reference, CommunicationData);
            }
        }
        #endregion

        #region Private void SetSettingValueForCommunicationData(EnumFunctionItemsForPWM function, string value)
        /// <summary>
        /// Writes one saved setting into its grid row. Plain cells take the text as it is; combo
        /// cells treat it as the index of the item to select.
        /// </summary>
        private void SetSettingValueForCommunicationData(EnumFunctionItemsForPWM function, string value)
        {
            int index = GetRowIndex(function);

            if (index == -1)
            {
                return;
            }

            DataGridViewComboBoxCell cell = gridDataLoggingSettings[(int)Columns.Setting, index] as DataGridViewComboBoxCell;

            if (cell == null)
            {
                gridDataLoggingSettings[(int)Columns.Setting, index].Value = value;

                return;
            }

            int indexToSet;

            // A non-numeric index, or one past the last item, leaves the cell unchanged. Example:
            // "1" with the items Disable and Enable selects Enable, while "2" is ignored.
            if (!int.TryParse(value, out indexToSet))
            {
                return;
            }

            if (cell.Items.Count < (indexToSet + 1))
            {
                return;
            }

            cell.Value = cell.Items[indexToSet].ToString();
        }
        #endregion

        #region Private string GetSettingValueForCommunicationData(EnumFunctionItemsForPWM function, string def = "")
        /// <summary>
        /// Inverse of SetSettingValueForCommunicationData: plain cells return their text, and combo
        /// cells return the index of the current value as a string, or "-1" when that value is not
        /// among the items. def is returned only when the function has no row.
        /// </summary>
        private string GetSettingValueForCommunicationData(EnumFunctionItemsForPWM function, string def = "")
        {
            int index = GetRowIndex(function);

            if (index == -1)
            {
                return def;
            }

            DataGridViewComboBoxCell cell = gridDataLoggingSettings[(int)Columns.Setting, index] as DataGridViewComboBoxCell;

            if (cell == null)
            {
                return gridDataLoggingSettings[(int)Columns.Setting, index].Value.ToString();
            }

            return cell.Items.IndexOf(cell.Value.ToString()).ToString();
        }
        #endregion

        #region Private void GenerateInstructionType()
        /// <summary>
        /// Lists the channels the PLC type offers, with labels such as "PWM 2 (Q0012)" for series 2
        /// and number 12. GetInstructionType and SetInsctructionType rely on each label starting
        /// with "PWM n".
        /// </summary>
        private void GenerateInstructionType()
        {
            cmbInstructionType.Items.Clear();

            List<int> series;
            List<int> instructionNumbers;
            PLCTypeDependentFunctionality.Instance.GetSelectableInstructionsListForPWM(out series, out instructionNumbers);

            for (int i = 0; i < series.Count; i++)
            {
                cmbInstructionType.Items.Add(string.Format("PWM {0} (Q{1:D4})", series[i], instructionNumbers[i]));
            }

            // Selecting index 0 raises the channel handler before the grid has any rows.
            cmbInstructionType.SelectedIndex = 0;

            // With a single channel the combo is hidden but keeps its selection, so saving still
            // uses that channel.
            if (cmbInstructionType.Items.Count <= 1)
            {
                cmbInstructionType.Visible = false;
            }
            else
            {
                cmbInstructionType.Visible = true;

                // The third and fourth entries are taken as the PWM3 and PWM4 labels for the mode
                // handler.
                if (cmbInstructionType.Items.Count > 2)
                {
                    itemPWM3 = cmbInstructionType.Items[2].ToString();
                }
                if (cmbInstructionType.Items.Count > 3)
                {
                    itemPWM4 = cmbInstructionType.Items[3].ToString();
                }
            }
        }
        #endregion

        #region Private void GenerateCompatibleMode()
        /// <summary>
        /// Lists the PLC's supported modes in a fixed order (standard, FC5A except FC5AD12X1E,
        /// FC5A, FC4A) and selects the first, which runs the mode handler.
        /// </summary>
        private void GenerateCompatibleMode()
        {
            cmbCompatibleMode.Items.Clear();

            List<EnumSupportedModesForPWM> listSupportedModeList = PLCTypeDependentFunctionality.Instance.GetSupportedModeListForPWM();
            if (listSupportedModeList.Contains(EnumSupportedModesForPWM.StandardMode))
            {
                cmbCompatibleMode.Items.Add(XMLResourceManager.Default.GetMLString("FC6A_STANDARD_MODE"));
            }
            if (listSupportedModeList.Contains(EnumSupportedModesForPWM.Fc5AIncludingFc5AD12X1ECompatibleMode))
            {
                cmbCompatibleMode.Items.Add(XMLResourceManager.Default.GetMLString("FC5A_COMPATIBLE_MODE_EXCEPT_FC5AD12X1E"));
            }
            if (listSupportedModeList.Contains(EnumSupportedModesForPWM.Fc5ACompatibleMode))
            {
                cmbCompatibleMode.Items.Add(XMLResourceManager.Default.GetMLString("FC5A_COMPATIBLE_MODE"));
            }
            if (listSupportedModeList.Contains(EnumSupportedModesForPWM.FC4ACompatibleMode))
            {
                cmbCompatibleMode.Items.Add(XMLResourceManager.Default.GetMLString("FC4A_COMPATIBLE_MODE"));
            }

            cmbCompatibleMode.SelectedIndex = 0;

            // A single mode hides the combo; otherwise the combo is widened to fit its longest
            // label.
            if (cmbCompatibleMode.Items.Count <= 1)
            {
                cmbCompatibleMode.Visible = false;
            }
            else
            {
                cmbCompatibleMode.Visible = true;

                AdjustSize(cmbCompatibleMode);
            }
        }
        #endregion

        #region Private void AdjustSize(ComboBoxEx combobox)
        /// <summary>
        /// The new width is the larger of the current width and the widest measured item, plus 25.
        /// Example: width 160 and a widest text of 210 give 235. The 25 is added on every call.
        /// </summary>
        private void AdjustSize(ComboBoxEx combobox)
        {
            int width = combobox.Width;
            Graphics g = combobox.CreateGraphics();
            foreach (string s in combobox.Items)
            {
                width = (int)Math.Max(width, g.MeasureString(s, combobox.Font).Width);
            }
            combobox.Width = width + 25;
        }
        #endregion

        #region Private void GenerateDataLoggingSettings()
        /// <summary>
        /// Localizes the column headers and adds one row per function in list order, so each row
        /// index equals that function's position in GetFC6AStandardModeFunctionsListForPWM.
        /// </summary>
        private void GenerateDataLoggingSettings()
        {
            gridDataLoggingSettings.Columns[(int)Columns.Function].HeaderText = XMLResourceManager.Default.GetMLString("FUNCTION_0");
            gridDataLoggingSettings.Columns[(int)Columns.DR].HeaderText = XMLResourceManager.Default.GetMLString("DR_0");
            gridDataLoggingSettings.Columns[(int)Columns.Setting].HeaderText = XMLResourceManager.Default.GetMLString("SETTING_0");
            gridDataLoggingSettings.Columns[(int)Columns.Description].HeaderText = XMLResourceManager.Default.GetMLString("DESCRIPTION_0");

            gridDataLoggingSettings.Rows.Clear();

            List<EnumFunctionItemsForPWM> fc6AStandardModeFunctionsList = GetFC6AStandardModeFunctionsListForPWM();
            foreach (EnumFunctionItemsForPWM function in fc6AStandardModeFunctionsList)
            {
                int rowIndex = gridDataLoggingSettings.Rows.Add();

                int minPulseFrequency;
                int maxPulseFrequency;
                int pulseFrequencyStep;
                int minPulseWidthRatio;
                int maxPulseWidthRatio;
                int pulseWidthRatioStep;
                int defaultPulseWidthRatio;
                EnumRatioUnitsType pulseWidthRatioUnitsType;

                string columnDescription = string.Empty;

                switch (function)
                {
                    case EnumFunctionItemsForPWM.OutputPulseFrequency:
                        {
                            Instance.GetMinAndMaxPulseFrequencyForPWM(out minPulseFrequency, out maxPulseFrequency, out pulseFrequencyStep);

                            // A minimum frequency of 30 selects the FT2A description and any other
                            // minimum the FC6A description; the value starts at 100 in both cases.
                            if (minPulseFrequency == 30)
                            {
                                SetRowData(rowIndex, XMLResourceManager.Default.GetMLString("PULSST_FREQUENCY"), "100", string.Empty, XMLResourceManager.Default.GetMLString("PWM_1PERCENT_FT2A"), false);
                            }
                            else
                            {
                                SetRowData(rowIndex, XMLResourceManager.Default.GetMLString("PULSST_FREQUENCY"), "100", string.Empty, XMLResourceManager.Default.GetMLString("PWM_1PERCENT_FC6A"), false);
                            }
                        }
                        break;

                    case EnumFunctionItemsForPWM.PulseWidthRatio:
                        {
                            Instance.GetMinAndMaxPulseWidthRatioForPWM(out minPulseWidthRatio, out maxPulseWidthRatio, out pulseWidthRatioStep, out defaultPulseWidthRatio, out pulseWidthRatioUnitsType);

                            // The initial ratio is the PLC's default; ValidateSettingsTab reads
                            // the limits again.
                            SetRowData(rowIndex, XMLResourceManager.Default.GetMLString("PULSST_RATIO"), defaultPulseWidthRatio.ToString(), string.Empty, XMLResourceManager.Default.GetMLString("PULSST_1PERCENT_FC6A"), false);
                        }
                        break;

                    case EnumFunctionItemsForPWM.PulseCounting:
                        {
                            // The counting row starts at Disable; writing it raises
                            // CellValueChanged, which returns early because the preset row has not
                            // been added yet.
                            SetRowData(rowIndex, XMLResourceManager.Default.GetMLString("PULSST_COUNT"), XMLResourceManager.Default.GetMLString("IDS_PWM_COUNT_DISABLE"), string.Empty, string.Empty, false, new string[] { XMLResourceManager.Default.GetMLString("IDS_PWM_COUNT_DISABLE"), XMLResourceManager.Default.GetMLString("IDS_PWM_COUNT_ENABLE") });
                        }
                        break;

                    case EnumFunctionItemsForPWM.PresetValue:
                        {
                            // The preset starts empty and locked, with 100000000 kept in the Tag;
                            // CellValueChanged restores that as the value when counting is
                            // enabled.
                            SetRowData(rowIndex, XMLResourceManager.Default.GetMLString("PULSST_PRESET"), string.Empty, "100000000", XMLResourceManager.Default.GetMLString("PULS_1TO100000000"), true);
                        }
                        break;

                    case EnumFunctionItemsForPWM.CurrentValue:
                        {
                            // The current-value and error-status rows are display-only.
                            SetRowData(rowIndex, XMLResourceManager.Default.GetMLString("PULSST_CURRENT"), string.Empty, string.Empty, XMLResourceManager.Default.GetMLString("PULS_1TO100000000"), true);
                        }
                        break;

                    case EnumFunctionItemsForPWM.ErrorStatus:
                        {
                            SetRowData(rowIndex, XMLResourceManager.Default.GetMLString("PULSST_ERRORSTATUS"), string.Empty, string.Empty, string.Empty, true);
                        }
                        break;

                    default:
                        throw new Exception("Invalid Function Item.");
                }
            }
        }
        #endregion

        #region Private void SetRowData(int rowIndex, string function, string settingValue, string settingTag, string description, bool isReadOnly, string[] cmbItems = null)
        /// <summary>
        /// Updates one grid row; a null argument leaves that part unchanged, while an empty string
        /// clears it. When cmbItems is given, the Setting cell is first replaced by a new combo
        /// cell, so the value below lands in it; DisplayStyle Nothing hides the drop-down arrow
        /// until the cell is edited. The read-only state is applied last on every call.
        /// </summary>
        private void SetRowData(int rowIndex, string function, string settingValue, string settingTag, string description, bool isReadOnly, string[] cmbItems = null)
        {
            if (cmbItems != null)
            {
                DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
                cell.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                cell.Items.AddRange(cmbItems);
                gridDataLoggingSettings[(int)Columns.Setting, rowIndex] = cell;
            }

            if (function != null)
            {
                gridDataLoggingSettings[(int)Columns.Function, rowIndex].Value = function;
            }

            if (settingValue != null)
            {
                gridDataLoggingSettings[(int)Columns.Setting, rowIndex].Value = settingValue;
            }

            if (settingTag != null)
            {
                gridDataLoggingSettings[(int)Columns.Setting, rowIndex].Tag = settingTag;
            }

            if (description != null)
            {
                gridDataLoggingSettings[(int)Columns.Description, rowIndex].Value = description;
            }

            SetCellReadOnly((int)Columns.Setting, rowIndex, isReadOnly);
        }
        #endregion

        #region Private InstructionTypes GetInstructionType()
        /// <summary>
        /// Maps the selected label back to a channel by its first five characters; any other label
        /// throws, and so does a missing selection.
        /// </summary>
        private InstructionTypes GetInstructionType()
        {
            switch (cmbInstructionType.SelectedItem.ToString().Substring(0, 5))
            {
                case "PWM 1":
                    {
                        return InstructionTypes.PWM1;
                    }

                case "PWM 2":
                    {
                        return InstructionTypes.PWM2;
                    }

                case "PWM 3":
                    {
                        return InstructionTypes.PWM3;
                    }

                case "PWM 4":
                    {
                        return InstructionTypes.PWM4;
                    }

                default:
                    throw new Exception("Invalid Instruction Type.");
            }
        }
        #endregion

        #region Private void SetInsctructionType(InstructionTypes type)
        /// <summary>
        /// Selects the first item starting with the channel prefix; if the PLC offers no such item,
        /// the selection stays as it was.
        /// </summary>
        private void SetInsctructionType(InstructionTypes type)
        {
            string target;

            switch (type)
            {
                case InstructionTypes.PWM1:
                    {
                        target = "PWM 1";
                    }
                    break;

                case InstructionTypes.PWM2:
                    {
                        target = "PWM 2";
                    }
                    break;

                case InstructionTypes.PWM3:
                    {
                        target = "PWM 3";
                    }
                    break;

                case InstructionTypes.PWM4:
                    {
                        target = "PWM 4";
                    }
                    break;

                default:
                    throw new Exception("Invalid Instruction Type.");
            }

            for (int i = 0; i < cmbInstructionType.Items.Count; i++)
            {
                if (cmbInstructionType.Items[i].ToString().StartsWith(target))
                {
                    cmbInstructionType.SelectedIndex = i;

                    break;
                }
            }
        }
        #endregion

        #region Private void SetCellReadOnly(int columnIndex, int rowIndex, bool isReadOnly)
        /// <summary>
        /// Rows that do not exist yet are ignored. Locked cells take the control colour and
        /// editable cells the window colour in both the normal and the selected state, so selecting
        /// a cell does not hide whether it accepts input.
        /// </summary>
        private void SetCellReadOnly(int columnIndex, int rowIndex, bool isReadOnly)
        {
            if (gridDataLoggingSettings.Rows.Count <= rowIndex)
            {
                return;
            }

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
        #endregion

        #region Private int GetRowIndex(EnumFunctionItemsForPWM function)
        /// <summary>
        /// Returns the function's position in the fixed list, or -1 when the grid has no row at
        /// that position yet. Example: PresetValue returns 3 once at least four rows exist.
        /// </summary>
        private int GetRowIndex(EnumFunctionItemsForPWM function)
        {
            List<EnumFunctionItemsForPWM> fc6AStandardModeFunctionsList = GetFC6AStandardModeFunctionsListForPWM();

            for (int i = 0; i < fc6AStandardModeFunctionsList.Count; i++)
            {
                if ((fc6AStandardModeFunctionsList[i] == function) && (gridDataLoggingSettings.Rows.Count > i))
                {
                    return i;
                }
            }

            return -1;
        }
        #endregion

        #region Private bool ValidateDeviceTab()
        /// <summary>
        /// Checks S1, then S2 in standard mode, then D1. Each must be non-blank, a registered tag
        /// and a valid PWM operand at its operand index 1, 2 or 3. The first failure shows the
        /// device tab, focuses that tag box and returns false.
        /// </summary>
        private bool ValidateDeviceTab()
        {
            ISymbolTable symbolTbl = tagManager.GetSymbolTable(symbolTableID);

            if (!HelperFunctions.CheckForBlankOperand(txtS1TagName)
                || !HelperFunctions.CheckforUnregisteredTags(symbolTbl, txtS1TagName)
                || !HelperFunctions.ValidateOperands("PWM", SymbolReference.PWM_Reference.ToString(), AnyDataType, new TagOperand[] { HelperFunctions.GetTagOperand(SymbolReference.PWM_Reference, AnyDataType, symbolTbl, 1, txtS1DeviceAddress.Text, false, -1, txtS1TagName) }))
            {
                tabPulse.SelectedTab = pageDevice;
                txtS1TagName.Focus();
                return false;
            }

            if ((string)cmbCompatibleMode.SelectedItem == XMLResourceManager.Default.GetMLString("FC6A_STANDARD_MODE"))
            {
                if (!HelperFunctions.CheckForBlankOperand(txtS2TagName)
                    || !HelperFunctions.CheckforUnregisteredTags(symbolTbl, txtS2TagName)
                    || !HelperFunctions.ValidateOperands("PWM", SymbolReference.PWM_Reference.ToString(), AnyDataType, new TagOperand[] { HelperFunctions.GetTagOperand(SymbolReference.PWM_Reference, AnyDataType, symbolTbl, 2, txtS2DeviceAddress.Text, false, -1, txtS2TagName) }))
                {
                    tabPulse.SelectedTab = pageDevice;
                    txtS2TagName.Focus();
                    return false;
                }
            }

            if (!HelperFunctions.CheckForBlankOperand(txtD1TagName)
                || !HelperFunctions.CheckforUnregisteredTags(symbolTbl, txtD1TagName)
                || !HelperFunctions.ValidateOperands("PWM", SymbolReference.PWM_Reference.ToString(), AnyDataType, new TagOperand[] { HelperFunctions.GetTagOperand(SymbolReference.PWM_Reference, AnyDataType, symbolTbl, 3, txtD1DeviceAddress.Text, false, -1, txtD1TagName) }))
            {
                tabPulse.SelectedTab = pageDevice;
                txtD1TagName.Focus();
                return false;
            }

            // When the PLC type requires it, D1 must also pass IsZeroFirstDigit; otherwise an
            // error is shown and focus returns to D1.
            if (EnumLastDigit.Zero == PLCTypeDependentFunctionality.Instance.GetLastDigitOfD1DevicceMustBe0ForPWM() &&
                !GlobalFunctions.IsZeroFirstDigit(HelperFunctions.GetTagOperand(SymbolReference.PWM_Reference, AnyDataType, symbolTbl, 3, txtD1DeviceAddress.Text, false, -1, txtD1TagName)))
            {
                HelperFunctions.ShowError(16, string.Empty, string.Empty);
                txtD1TagName.Focus();
                return false;
            }

            return true;
        }
        #endregion
        
        #region Private bool ValidateSettingsTab()
        /// <summary>
        /// Checks the editable settings against their ranges and stops at the first failing row.
        /// Without the settings tab, as in every non-standard mode, nothing is checked.
        /// </summary>
        private bool ValidateSettingsTab()
        {
            if (!tabPulse.TabPages.Contains(pageSettings))
            {
                return true;
            }

            List<EnumFunctionItemsForPWM> fc6AStandardModeFunctionsList = GetFC6AStandardModeFunctionsListForPWM();
            for (int rowIndex = 0; rowIndex < gridDataLoggingSettings.Rows.Count; ++rowIndex)
            {
                // Locked cells, such as the preset while counting is disabled, are skipped.
                if (gridDataLoggingSettings[(int)Columns.Setting, rowIndex].ReadOnly == true)
                {
                    continue;
                }

                int minPulseFrequency;
                int maxPulseFrequency;
                int pulseFrequencyStep;
                int minPulseWidthRatio;
                int maxPulseWidthRatio;
                int pulseWidthRatioStep;
                EnumRatioUnitsType pulseWidthRatioUnitsType;

                switch (fc6AStandardModeFunctionsList[rowIndex])
                {
                    case EnumFunctionItemsForPWM.PulseCounting:
                    case EnumFunctionItemsForPWM.CurrentValue:
                    case EnumFunctionItemsForPWM.ErrorStatus:
                        {
                            break;
                        }

                    case EnumFunctionItemsForPWM.OutputPulseFrequency:
                        {
                            Instance.GetMinAndMaxPulseFrequencyForPWM(out minPulseFrequency, out maxPulseFrequency, out pulseFrequencyStep);
                            if (!IsWithinRange(GetCellNumberValue((int)Columns.Setting, rowIndex), minPulseFrequency, maxPulseFrequency))
                            {
                                FocusSettingValue(rowIndex);

                                return false;
                            }
                        }
                        break;

                    case EnumFunctionItemsForPWM.PulseWidthRatio:
                        {
                            // The first two outputs are the ratio limits; they are held in the
                            // frequency-named locals only for this check.
                            Instance.GetMinAndMaxPulseWidthRatioForPWM(out minPulseFrequency, out maxPulseFrequency, out pulseFrequencyStep, out minPulseWidthRatio, out pulseWidthRatioUnitsType);
                            if (!IsWithinRange(GetCellNumberValue((int)Columns.Setting, rowIndex), minPulseFrequency, maxPulseFrequency))
                            {
                                FocusSettingValue(rowIndex);

                                return false;
                            }
                        }
                        break;
                    case EnumFunctionItemsForPWM.PresetValue:
                        {
                            // The preset must lie between 1 and 100000000 inclusive.
                            if (!IsWithinRange(GetCellNumberValue((int)Columns.Setting, rowIndex), 1, 100000000))
                            {
                                FocusSettingValue(rowIndex);

                                return false;
                            }
                        }
                        break;

                    default:
                        throw new Exception("Invalid Function Item.");
                }
            }

            return true;
        }
        #endregion

        #region Private void FocusSettingValue(int rowIndex)
        /// <summary>
        /// Selects the failing Setting cell, brings its tab to the front and starts editing with
        /// the text selected.
        /// </summary>
        private void FocusSettingValue(int rowIndex)
        {
            gridDataLoggingSettings.CurrentCell = gridDataLoggingSettings[(int)Columns.Setting, rowIndex];
            tabPulse.SelectedTab = pageSettings;
            gridDataLoggingSettings.Focus();
            gridDataLoggingSettings.BeginEdit(true);
        }
        #endregion

        #region Private void SetSymbolData()
        /// <summary>
        /// Writes S1, then S2 in standard mode only, then D1 to the tag table, each with the flag
        /// recorded by its TextChanged handler.
        /// </summary>
        private void SetSymbolData()
        {
            ISymbolTable tagSymbolTbl = tagManager.GetSymbolTable(symbolTableID);
            SetSymbolData(tagSymbolTbl, symbolTableID, txtS1TagName.Text, txtS1DeviceAddress.Text, txtS1Comment.Text, isSymbolS1);

            if ((string)cmbCompatibleMode.SelectedItem == XMLResourceManager.Default.GetMLString("FC6A_STANDARD_MODE"))
            {
                SetSymbolData(tagSymbolTbl, symbolTableID, txtS2TagName.Text, txtS2DeviceAddress.Text, txtS2Comment.Text, isSymbolS2);
            }

            SetSymbolData(tagSymbolTbl, symbolTableID, txtD1TagName.Text, txtD1DeviceAddress.Text, txtD1Comment.Text, isSymbolD1);
        }
        #endregion

        #region Private void SetSymbolData(ISymbolTable symbolTbl, int sybmolTblID, string tagName, string allocationNo, string comment, bool isSymbol)
        /// <summary>
        /// When isSymbol is false, the tag is added as a new numeric-operand symbol. Otherwise
        /// CheckAndAddNewSymbol resolves it and, if a symbol comes back, that symbol is marked used
        /// and given the dialog's comment.
        /// </summary>
        private void SetSymbolData(ISymbolTable symbolTbl, int sybmolTblID, string tagName, string allocationNo, string comment, bool isSymbol)
        {
            if (!isSymbol)
            {
                tagManager.AddNewSymbol(sybmolTblID, tagName, comment, allocationNo, true, (byte)2, Globals.Enums.EnumOperandFieldType.NumericOperand);
            }
            else
            {
                ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTbl, tagName, allocationNo, comment, true);

                if (symbol != null)
                {
                    symbol.SetIsUsed(true);
                    symbol.SetComment(comment);
                }
            }
        }
        #endregion

        #region Private int GetCellNumberValue(int columnIndex, int rowIndex)
        /// <summary>
        /// Reads a cell as an integer. Any conversion failure, such as empty text or a value beyond
        /// int range, stores int.MaxValue in the cell and returns it, so the range check that
        /// follows fails. A null value converts to 0.
        /// </summary>
        private int GetCellNumberValue(int columnIndex, int rowIndex)
        {
            int cellValue;

            try
            {
                cellValue = Convert.ToInt32(gridDataLoggingSettings[columnIndex, rowIndex].Value);
            }
            catch
            {
                cellValue = int.MaxValue;

                gridDataLoggingSettings[columnIndex, rowIndex].Value = cellValue.ToString();
            }

            return cellValue;
        }
        #endregion

        #region Private bool IsWithinRange(long value, long min, long max)
        /// <summary>
        /// The bounds are inclusive; an out-of-range value shows the localized error box before
        /// returning false.
        /// </summary>
        private bool IsWithinRange(long value, long min, long max)
        {
            if ((value > max) || (value < min))
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_CONSTANT_OUTOF_RANGE"), XMLResourceManager.Default.GetMLString("IDS_WINDLDR", "WindLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            return true;
        }
        #endregion

        #region Private void ShowTagEditor(TextBoxX textbox)
        /// <summary>
        /// Opens the tag picker modally. A chosen symbol's tag name is written to the box, which
        /// raises its TextChanged lookup; a null symbol leaves the box unchanged.
        /// </summary>
        private void ShowTagEditor(TextBoxX textbox)
        {
            using (TagNameEditor Tag = new TagNameEditor(tagManager, symbolTableID))
            {
                Tag.selectedTag += (ISymbol symbol, int symbolID) =>
                {
                    if (symbol != null)
                    {                        
                        textbox.Text = symbol.GetTagName(false);
                    }
                };

                Tag.ShowDialog(this);
            }
        }
        #endregion

        #region Private void ProcessTagName(TextBoxX textbox)
        /// <summary>
        /// Empty text is skipped; otherwise the box takes the text that
        /// HelperFunctions.ProcessTagName returns for this symbol table.
        /// </summary>
        private void ProcessTagName(TextBoxX textbox)
        {
            if (string.IsNullOrEmpty(textbox.Text))
            {
                return;
            }

            textbox.Text = HelperFunctions.ProcessTagName(tagManager.GetSymbolTable(symbolTableID), textbox.Text);
        }
        #endregion

        #region Private List<EnumFunctionItemsForPWM> GetFC6AStandardModeFunctionsListForPWM()
        /// <summary>
        /// Fixed row order of the settings grid. GenerateDataLoggingSettings, GetRowIndex,
        /// CellValueChanged and ValidateSettingsTab all index rows by their positions in this list,
        /// so changing the order moves every row. A new list is built on each call.
        /// </summary>
        private List<EnumFunctionItemsForPWM> GetFC6AStandardModeFunctionsListForPWM()
        {
            List<EnumFunctionItemsForPWM> list = new List<EnumFunctionItemsForPWM>();
            list.Add(EnumFunctionItemsForPWM.OutputPulseFrequency);
            list.Add(EnumFunctionItemsForPWM.PulseWidthRatio);
            list.Add(EnumFunctionItemsForPWM.PulseCounting);
            list.Add(EnumFunctionItemsForPWM.PresetValue);
            list.Add(EnumFunctionItemsForPWM.CurrentValue);
            list.Add(EnumFunctionItemsForPWM.ErrorStatus);
            return list;
        }
        #endregion
               
        #region Private EnumSettingNameForPWMControlRegister GetSettingNameForControlRegisterS1PWM(int offsetAddress)
        /// <summary>
        /// Maps a word offset from S1 to the setting stored there: offsets 0 to 6 cover frequency,
        /// ratio, preset high and low, current value high and low, and error status; every other
        /// offset is NotSupported.
        /// </summary>
        private EnumSettingNameForPWMControlRegister GetSettingNameForControlRegisterS1PWM(int offsetAddress)
        {
            switch (offsetAddress)
            {
                case 0:
                    return EnumSettingNameForPWMControlRegister.OutputPulseFrequency;
                case 1:
                    return EnumSettingNameForPWMControlRegister.PulseWidthRatio;
                case 2:
                    return EnumSettingNameForPWMControlRegister.PresetValueHighWord;
                case 3:
                    return EnumSettingNameForPWMControlRegister.PresetValueLowWord;
                case 4:
                    return EnumSettingNameForPWMControlRegister.CurrentValueHighWord;
                case 5:
                    return EnumSettingNameForPWMControlRegister.CurrentValueLowWord;
                case 6:
                    return EnumSettingNameForPWMControlRegister.ErrorStatus;
                default:
                    return EnumSettingNameForPWMControlRegister.NotSupported;
            }
        }
        #endregion
    }
}
