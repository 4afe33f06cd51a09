/*
 * Sets up and runs the PIDA instruction dialog. UpdateAlarmValueColumn gives each alarm row's
 * threshold editor its range, step and format, chosen from the alarm type, the analog data type
 * and the input mode. LoadSymbol must run before the dialog is shown. PIDInstructionDialog_Load
 * then builds the settings objects, fills the device boxes and loads the input, control and output
 * tabs, in that order. btnOK_Click checks the entries, registers the device tags, reads the tabs
 * back through UpdatePIDTouchSettings and stores the result in the object that
 * PIDAConfigurationData returns. The event handlers share state fields such as symbolRefSource,
 * pidInputConfiguration, fc6aAiDataType, isAnalogInputConfigured and the cached high and low alarm
 * editors.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.Editors;
using System;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.Structures;

namespace WindLDR.DialogManager
{
    public partial class PIDAInstructionDialog : Form
    {
        /// <summary>
        /// Sets the threshold editor of alarm row rowIndex (cell 2) for the selected alarm type.
        /// Range, decimal places, step and display format depend on the alarm type, the analog
        /// input data type and the scaling mode. When IsResetValueToDefault is true, the cell is
        /// reset to a default. The cell value is always clamped into the editor range afterwards.
        /// </summary>
        private void UpdateAlarmValueColumn(int rowIndex, string selectedAlarmType, bool IsResetValueToDefault)
        {
            EnumAnalogCartridgeDataType typeOfAICartridge = EnumAnalogCartridgeDataType.UnassignedAI;

            // The initial UnassignedAI is always overwritten here, so only fc6aAiDataType decides
            // the data type branches below.
            typeOfAICartridge = fc6aAiDataType;
            // The alarm type is compared as localized display text. Cell 1 must therefore hold the
            // text in the current language, not an index.
            if (selectedAlarmType == xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UNUSED", "No Alarm Action"))
            {
                // With no alarm action, cells 2 to 4 are cleared and the editor is left unchanged.
                // The clamp at the end is skipped for this case.
                alarmTableGrid.Rows[rowIndex].Cells[2].Value = null;
                alarmTableGrid.Rows[rowIndex].Cells[3].Value = null;
                alarmTableGrid.Rows[rowIndex].Cells[4].Value = null;
            }
            else
            {
                // The editor type has to be assigned before EditControl is read, so that the cast
                // below gets the numeric up-down editor.
                alarmTableGrid.Rows[rowIndex].Cells[2].EditorType = typeof(GridNumericUpDownEditControl);
                // Every limit set below goes onto this one editor object. The clamp at the end of
                // the method reads its Minimum and Maximum back.
                NumericUpDown numericUpDown = (NumericUpDown)(GridNumericUpDownEditControl)alarmTableGrid.Rows[rowIndex].Cells[2].EditControl;
                // All four single-limit alarm types share one set of signed ranges, because their
                // threshold can lie on either side of zero.
                if (selectedAlarmType == xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER", "Upper Limit Alarm") ||
                    selectedAlarmType == xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_LOWER", "Lower Limit Alarm") ||
                    selectedAlarmType == xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER_WAIT", "Upper Limit Alarm with Standby") ||
                    selectedAlarmType == xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_LOWER_WAIT", "Lower Limit Alarm with Standby"))
                {
                    // Only V03 and V07 can get one decimal place in this branch. Every other data
                    // type, Celsius and Fahrenheit included, takes the plain signed integer range
                    // in the else branch.
                    if (typeOfAICartridge == EnumAnalogCartridgeDataType.V03 ||
                        typeOfAICartridge == EnumAnalogCartridgeDataType.V07)
                    {
                        if (rdbInputTextDirectly.Checked)
                        {
                            // For V03/V07 with direct input, the raw signed 16-bit span
                            // -32768..32767 is shown with one decimal place. For example, 32767
                            // displays as 3276.7.
                            numericUpDown.Minimum = Convert.ToDecimal(-3276.8);
                            numericUpDown.Maximum = Convert.ToDecimal(3276.7);
                            // One decimal place with a step of 0.1 makes each arrow click move the
                            // threshold by exactly one raw count.
                            numericUpDown.DecimalPlaces = 1;
                            numericUpDown.Increment = Convert.ToDecimal(0.1);
                            ((GridDoubleInputEditControl)alarmTableGrid.Rows[rowIndex].Cells[2].RenderControl).DisplayFormat = "0.0";
                        }
                        else
                        {
                            // Without direct input, the raw signed 16-bit integer range is used.
                            numericUpDown.Minimum = (-32768);
                            numericUpDown.Maximum = (32767);
                            numericUpDown.DecimalPlaces = 0;
                            numericUpDown.Increment = 1;
                            ((GridDoubleInputEditControl)alarmTableGrid.Rows[rowIndex].Cells[2].RenderControl).DisplayFormat = "0";
                        }
                    }
                    else
                    {
                        // This is reached for every data type other than V03 and V07, whatever the
                        // input mode. So a temperature input still gets the raw integer span here.
                        numericUpDown.Minimum = (-32768);
                        numericUpDown.Maximum = (32767);
                        numericUpDown.DecimalPlaces = 0;
                        numericUpDown.Increment = 1;
                        ((GridDoubleInputEditControl)alarmTableGrid.Rows[rowIndex].Cells[2].RenderControl).DisplayFormat = "0";
                    }

                    // Callers pass true only when the user picks a new alarm type. The loading
                    // code and SetMinMaxForGridHighAlarmLowAlarm pass false, so a loaded value is
                    // kept and only clamped at the end.
                    if (IsResetValueToDefault)
                    {
                        // The default is 0 when the range includes it, otherwise Minimum. For
                        // these signed ranges the result is always 0.
                        numericUpDown.Value = numericUpDown.Minimum <= 0 ? 0 : numericUpDown.Minimum;
                        // The editor and the cell both get the default, so the value shown matches
                        // the value the editor starts from on the next edit.
                        alarmTableGrid.Rows[rowIndex].Cells[2].Value = (numericUpDown.Minimum <= 0) ? 0 : numericUpDown.Minimum;
                    }
                }
                else if (selectedAlarmType == xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER_LOWER", "Upper/Lower Limits Alarm") ||
                    selectedAlarmType == xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER_LOWER_RANGE", "Upper/Lower Limits Range Alarm") ||
                    selectedAlarmType == xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER_LOWER_WAIT", "Upper/Lower Limits Alarm with Standby"))
                {
                    // These alarm types take a non-negative span, so the unsigned 16-bit range
                    // applies: 0..65535 raw, or 0.0..6553.5 for V03/V07 with direct input.
                    if (typeOfAICartridge == EnumAnalogCartridgeDataType.V03 ||
                        typeOfAICartridge == EnumAnalogCartridgeDataType.V07)
                    {
                        if (rdbInputTextDirectly.Checked)
                        {
                            // Here Minimum is always 0, so the reset further down always gives 0.
                            numericUpDown.Minimum = Convert.ToDecimal(0);
                            numericUpDown.Maximum = Convert.ToDecimal(6553.5);
                            numericUpDown.DecimalPlaces = 1;
                            numericUpDown.Increment = Convert.ToDecimal(0.1);
                            ((GridDoubleInputEditControl)alarmTableGrid.Rows[rowIndex].Cells[2].RenderControl).DisplayFormat = "0.0";
                        }
                        else
                        {
                            numericUpDown.Minimum = 0;
                            numericUpDown.Maximum = (65535);
                            numericUpDown.DecimalPlaces = 0;
                            numericUpDown.Increment = 1;
                            ((GridDoubleInputEditControl)alarmTableGrid.Rows[rowIndex].Cells[2].RenderControl).DisplayFormat = "0";
                        }
                    }
                    else
                    {
                        numericUpDown.Minimum = 0;
                        numericUpDown.Maximum = (65535);
                        numericUpDown.DecimalPlaces = 0;
                        numericUpDown.Increment = 1;
                        ((GridDoubleInputEditControl)alarmTableGrid.Rows[rowIndex].Cells[2].RenderControl).DisplayFormat = "0";
                    }

                    // Minimum is 0 in every branch above, so a reset puts 0 in both the editor and
                    // the cell.
                    if (IsResetValueToDefault)
                    {
                        numericUpDown.Value = numericUpDown.Minimum <= 0 ? 0 : numericUpDown.Minimum;
                        alarmTableGrid.Rows[rowIndex].Cells[2].Value = numericUpDown.Minimum <= 0 ? 0 : numericUpDown.Minimum;
                    }
                }
                else
                {
                    // For the remaining alarm types, the range comes from the configured analog
                    // input limits only when direct input is selected and an analog input is
                    // configured.
                    if (rdbInputTextDirectly.Checked && isAnalogInputConfigured)
                    {
                        // Only V03 and V07 get tenths from the analog input range. Any other data
                        // type uses the same bounds as whole numbers.
                        if (typeOfAICartridge == EnumAnalogCartridgeDataType.V03 ||
                            typeOfAICartridge == EnumAnalogCartridgeDataType.V07)
                        {
                            // DecimalPlaces and Increment are set before Minimum and Maximum here,
                            // the reverse of the other branches.
                            numericUpDown.DecimalPlaces = 1;
                            numericUpDown.Increment = Convert.ToDecimal(0.1);
                            // minAnalogCartridgeValue and maxAnalogCartridgeValue also bound the
                            // high and low alarms in SetMinMaxRange and the set point in
                            // UpdateSPRange. If a new Minimum is above the old Maximum,
                            // NumericUpDown raises Maximum to match, and the next line then sets
                            // the real Maximum.
                            numericUpDown.Minimum = minAnalogCartridgeValue;
                            numericUpDown.Maximum = maxAnalogCartridgeValue;
                            ((GridDoubleInputEditControl)alarmTableGrid.Rows[rowIndex].Cells[2].RenderControl).DisplayFormat = "0.0";
                            // Setting PID Data Alarms.
                            if (IsResetValueToDefault && rowIndex != 0 && rowIndex != 1)
                            {
                                // The default is 0.1 when Minimum is at or below 0.1, otherwise
                                // Minimum, and at most Maximum. For example, Minimum -100.0 gives
                                // 0.1, and Minimum 5.0 gives 5.0.
                                numericUpDown.Value = Math.Min(Math.Max(new decimal(0.1), numericUpDown.Minimum), numericUpDown.Maximum);
                                // Rows 0 and 1 are never reset here. Their values come from
                                // SetMinMaxRange or SetMinMaxForGridHighAlarmLowAlarm, and in this
                                // method only the final clamp can move them.
                                alarmTableGrid.Rows[rowIndex].Cells[2].Value = Math.Min(Math.Max(new decimal(0.1), numericUpDown.Minimum), numericUpDown.Maximum);
                            }
                        }
                        else
                        {
                            numericUpDown.Minimum = minAnalogCartridgeValue;
                            numericUpDown.Maximum = maxAnalogCartridgeValue;
                            numericUpDown.DecimalPlaces = 0;
                            numericUpDown.Increment = 1;
                            ((GridDoubleInputEditControl)alarmTableGrid.Rows[rowIndex].Cells[2].RenderControl).DisplayFormat = "0";
                            // Setting PID Data Alarms.
                            if (IsResetValueToDefault && rowIndex != 0 && rowIndex != 1)
                            {
                                // A default of 0 is pulled into the range. For example, range 100
                                // to 500 gives 100, range -50 to 200 gives 0, and range -300 to
                                // -10 gives -10.
                                numericUpDown.Value = Math.Min(Math.Max(0m, numericUpDown.Minimum), numericUpDown.Maximum);
                                alarmTableGrid.Rows[rowIndex].Cells[2].Value = Math.Min(Math.Max(0m, numericUpDown.Minimum), numericUpDown.Maximum);
                            }
                        }
                    }
                    else
                    {
                        if (rdbInputTextDirectly.Checked)
                        {
                            // With direct input but no configured analog input, the range
                            // collapses to 0..0, so the only value the cell can keep is 0.
                            numericUpDown.Minimum = 0;
                            // With Minimum and Maximum both 0, the final clamp turns any value
                            // into 0.
                            numericUpDown.Maximum = 0;
                            numericUpDown.DecimalPlaces = 0;
                            numericUpDown.Increment = 1;
                            ((GridDoubleInputEditControl)alarmTableGrid.Rows[rowIndex].Cells[2].RenderControl).DisplayFormat = "0";
                            // Setting PID Data Alarms.
                            if (IsResetValueToDefault && rowIndex != 0 && rowIndex != 1)
                            {
                                // Minimum is 0 in this branch, so the reset always gives 0.
                                numericUpDown.Value = numericUpDown.Minimum <= 0 ? 0 : numericUpDown.Minimum;
                                alarmTableGrid.Rows[rowIndex].Cells[2].Value = numericUpDown.Minimum <= 0 ? 0 : numericUpDown.Minimum;
                            }
                        }
                        else
                        {
                            // The range is taken from the diMinimum and diMaximum inputs only when
                            // it is ordered. An inverted pair, for example 100 and 50, falls back
                            // to 0..0.
                            if ((int)diMinimum.Value <= (int)diMaximum.Value)
                            {
                                // The casts to int drop any fractional part of diMinimum and
                                // diMaximum before they are used as bounds.
                                numericUpDown.Minimum = (int)diMinimum.Value;
                                numericUpDown.Maximum = (int)diMaximum.Value;
                            }
                            else
                            {
                                // An inverted or unordered pair leaves the editor pinned at 0.
                                numericUpDown.Minimum = 0;
                                numericUpDown.Maximum = 0;
                            }
                            numericUpDown.DecimalPlaces = 0;
                            numericUpDown.Increment = 1;
                            ((GridDoubleInputEditControl)alarmTableGrid.Rows[rowIndex].Cells[2].RenderControl).DisplayFormat = "0";
                            if (IsResetValueToDefault && rowIndex != 0 && rowIndex != 1)
                            {
                                // This is the same clamping as above. For example, diMinimum 20
                                // and diMaximum 80 give a default of 20.
                                numericUpDown.Value = Math.Min(Math.Max(0m, numericUpDown.Minimum), numericUpDown.Maximum);
                                alarmTableGrid.Rows[rowIndex].Cells[2].Value = Math.Min(Math.Max(0m, numericUpDown.Minimum), numericUpDown.Maximum);
                            }
                        }
                    }
                }

                // Keep the threshold value within the range of the editor.
                if (Convert.ToDecimal(alarmTableGrid.Rows[rowIndex].Cells[2].Value) >= numericUpDown.Maximum)
                {
                    // Convert.ToDecimal reads an empty cell as 0. So an empty cell also ends up
                    // holding a bound whenever 0 lies at or outside the range. For example, range
                    // 100 to 500 turns an empty cell into 100, and a stored 70000 against a
                    // maximum of 65535 becomes 65535. A value equal to a bound is rewritten as
                    // that bound.
                    alarmTableGrid.Rows[rowIndex].Cells[2].Value = numericUpDown.Maximum;
                }
                else if (Convert.ToDecimal(alarmTableGrid.Rows[rowIndex].Cells[2].Value) <= numericUpDown.Minimum)
                {
                    // Values at or below Minimum are written back as Minimum, so the cell always
                    // ends within the editor's limits.
                    alarmTableGrid.Rows[rowIndex].Cells[2].Value = numericUpDown.Minimum;
                }
            }
        }
    }

    public partial class PIDAInstructionDialog
    {
        /// <summary>
        /// Last PV data type the data type combo handled; -1 until the first.
        /// </summary>
        private int previousSelectedDataType = -1;

        /// <summary>
        /// Number of operands the dialog hands back: a blank first entry, then S1, S2, S3 and S4.
        /// </summary>
        private const int OperandCount = 5;

        /// <summary>
        /// Takes the instruction's operands (blank, S1, S2, S3, S4) and its settings before the
        /// dialog is shown; the edited settings come back through PIDAConfigurationData.
        /// </summary>
        public void LoadSymbol(List<OperandStruct> operands, global::CommonInterfaces.IRungElementConfiguration configuration)
        {
            // A null list keeps the operands already held. Otherwise a new list is made, so the
            // Clear and Add calls in btnOK_Click change this dialog's list, not the caller's list.
            if (operands != null)
            {
                symbolRefSource = new List<OperandStruct>(operands);
            }
            // Any configuration is accepted here. PIDInstructionDialog_Load replaces one that is
            // not a PIDTouchSettings with new default settings.
            rungElementConfiguration = configuration;
        }

        /// <summary>
        /// The settings OK stored (the loaded ones until then).
        /// </summary>
        public global::CommonInterfaces.IRungElementConfiguration PIDAConfigurationData
        {
            // When the loaded configuration is a PIDTouchSettings, btnOK_Click writes the edited
            // settings into that same object. This getter then returns the caller's object,
            // changed in place.
            get { return rungElementConfiguration; }
        }

        #region Lists

        /// <summary>
        /// Operation modes in the order of PIDTouchControlSetting.ControlMode.
        /// </summary>
        private void LoadcmbOperationMode()
        {
            // Clearing first keeps repeated calls from adding duplicates. The item index is the
            // stored ControlMode, because SetControlTab selects by it and UpdatePIDTouchSettings
            // stores SelectedIndex.
            cmbOperationMode.Items.Clear();
            cmbOperationMode.Items.Add(xmlResourceManager.GetMLString("INST_PID"));
            cmbOperationMode.Items.Add(xmlResourceManager.GetMLString("PID_CONTROL_MODEE_2"));
            cmbOperationMode.Items.Add(xmlResourceManager.GetMLString("PID_CONTROL_MODE_3"));
            cmbOperationMode.Items.Add(xmlResourceManager.GetMLString("PID_CONTROL_MODE_4"));
        }

        /// <summary>
        /// Control actions in the order of PIDTouchControlSetting.ControlAction.
        /// </summary>
        private void LoadControlAction()
        {
            // Index 0 is reverse action and index 1 is direct action. The index is stored as
            // ControlAction, so the order must not change.
            cmbControlAction.Items.Clear();
            cmbControlAction.Items.Add(xmlResourceManager.GetMLString("PID_REVERSE"));
            cmbControlAction.Items.Add(xmlResourceManager.GetMLString("PID_DIRECT"));
        }

        /// <summary>
        /// MV limit choices in the order cmbManipulatedVariableLimit_SelectedIndexChanged handles.
        /// </summary>
        private void LoadManipualateVaraibleLimit()
        {
            // Index 1, the upper and lower limits choice, is the one btnOK_Click checks for a
            // lower limit above the upper limit.
            cmbManipulatedVariableLimit.Items.Clear();
            cmbManipulatedVariableLimit.Items.Add(xmlResourceManager.GetMLString("IDS_DISABLE"));
            cmbManipulatedVariableLimit.Items.Add(xmlResourceManager.GetMLString("PID_ENABLE_UP_LOW_LIMITES"));
            cmbManipulatedVariableLimit.Items.Add(xmlResourceManager.GetMLString("PID_ENABLE_PERCENTAGE"));
        }

        /// <summary>
        /// Node 0 is the local unit; remote nodes are the further lines of the expansion
        /// configuration. The lists are filled without a selection: loading the settings chooses,
        /// once the alarm grid is set up.
        /// </summary>
        private void FillNodes()
        {
            // The local unit is always listed, so the node combos never end up empty.
            int nodeCount = 1;
            if (PLCTypeDependentFunctionality.Instance.SupportsNodeSelectionAtAnalogInputForPIDA() &&
                Program != null && Program.AsLadder != null && Program.AsLadder.FC6AExpansionModulesInfo != null)
            {
                // The count of expansion module lines sets the node count. For example, three
                // lines give Local, Node 1 and Node 2. Math.Max keeps the local node when the list
                // is empty.
                nodeCount = Math.Max(1, Program.AsLadder.FC6AExpansionModulesInfo.FC6AExpansionModuleList.Count);
            }
            // Input and output get the same list, so a node index means the same node on both
            // tabs.
            foreach (ComboBoxEx comboBox in new[] { cmbNodeNumberInput, cmbNodeNumberOutput })
            {
                comboBox.Items.Clear();
                for (int node = 0; node < nodeCount; node++)
                {
                    // Node 0 shows the local label. Any other node shows its number in the
                    // localized format.
                    comboBox.Items.Add(node == 0 ? xmlResourceManager.GetMLString("PID_NODE_LOCAL_0", "Local") : string.Format(xmlResourceManager.GetMLString("PID_NODE_0", "Node {0}"), node));
                }
            }
        }

        /// <summary>
        /// The modules a PID input can come from; a remote node has no CPU module entry.
        /// </summary>
        private void FillModuleType(int nodeNumber)
        {
            // The enum items are cast to int so that the input and output lists share
            // FillModuleCombo.
            FillModuleCombo(cmbModuleType, PLCTypeDependentFunctionality.Instance.GetSelectableModuleListInAnalogInputForPIDA().Select(item => (int)item), nodeNumber);
        }

        /// <summary>
        /// The modules a PID output can go to; a remote node has no CPU module entry.
        /// </summary>
        private void FillModuleTypeOnOutputTab(int nodeNumber)
        {
            FillModuleCombo(cmbModuleTypeOutput, PLCTypeDependentFunctionality.Instance.GetSelectableModuleListInAnalogOutputForPIDA().Select(item => (int)item), nodeNumber);
        }

        /// <summary>
        /// Module items 0 and 1 are the CPU (or HMI) module, from 2 the expansion slots.
        /// </summary>
        private void FillModuleCombo(ComboBoxEx comboBox, IEnumerable<int> items, int nodeNumber)
        {
            comboBox.Items.Clear();
            // A remote node skips the first item, the CPU module. The combo index is then one less
            // than the item position, which is why SetInputTab and SetOutputTab subtract 1 and
            // UpdatePIDTouchSettings adds 1 whenever the node is above 0.
            foreach (int item in items.Skip(nodeNumber > 0 ? 1 : 0))
            {
                // Slot numbers count from ExpansionModuleSlot01. For example, the item two after
                // it shows as Slot 3.
                comboBox.Items.Add(item == (int)EnumModuleItemsOfAnalogInputForPIDA.CPUModule ? xmlResourceManager.GetMLString("PID_MODULE_CPU_0", "CPU Module")
                    : item == (int)EnumModuleItemsOfAnalogInputForPIDA.CPUorHMIModule ? xmlResourceManager.GetMLString("PID_MODULE_CPU_HMI_0", "CPU Module / HMI Module")
                    : string.Format(xmlResourceManager.GetMLString("PID_MODULE_SLOT_0", "Expansion Module (Slot {0})"), item - (int)EnumModuleItemsOfAnalogInputForPIDA.ExpansionModuleSlot01 + 1));
            }
        }

        /// <summary>
        /// The analog inputs of the chosen node and module (zero-padded, as the output list).
        /// </summary>
        private void FillAnalogInput()
        {
            // The channel numbers depend on the module that is selected now. So this list must be
            // refilled after every node or module change, as the SelectedIndexChanged handlers do.
            List<int> addresses = PLCTypeDependentFunctionality.Instance.GetAnalogInputAddressRange(GetSelectedModuleTypeForAnalogInput());
            cmbAnalogInput.Items.Clear();
            // The D3 format pads to at least three digits. For example, 5 gives "AI005" and 12
            // gives "AI012", while 1234 stays "AI1234".
            cmbAnalogInput.Items.AddRange(addresses.Select(address => (object)("AI" + address.ToString("D3"))).ToArray());
        }

        private static void SetIndex(ComboBox comboBox, int index)
        {
            // An index outside the item list selects nothing instead of throwing
            // ArgumentOutOfRangeException. For example, index 4 in a three-item combo gives -1.
            comboBox.SelectedIndex = (index >= 0 && index < comboBox.Items.Count) ? index : -1;
        }

        private static decimal Clamp(NumericUpDown input, decimal value)
        {
            // Assigning an out-of-range Value to a NumericUpDown throws, so stored values are
            // pulled into range first. For example, range 0 to 100 turns 150 into 100.
            return Math.Max(input.Minimum, Math.Min(input.Maximum, value));
        }

        #endregion

        #region Loading and storing the settings

        /// <summary>
        /// Fills the tabs from the instruction's settings (new settings when it has none) and the
        /// device boxes from its operands.
        /// </summary>
        private void PIDInstructionDialog_Load(object sender, EventArgs e)
        {
            // The as cast gives null for a missing configuration and for any other configuration
            // type.
            aPIDTouchConfig = rungElementConfiguration as PIDTouchSettings;
            if (aPIDTouchConfig == null)
            {
                // The new settings also replace rungElementConfiguration, so PIDAConfigurationData
                // returns the object that OK fills.
                aPIDTouchConfig = new PIDTouchSettings();
                rungElementConfiguration = aPIDTouchConfig;
            }
            // The control and output settings are built from the stored ones. The input settings
            // reach pidInputConfiguration through SetupAlarmGrid further down.
            pidControlConfiguration = new PIDTouchControlSetting(aPIDTouchConfig.PIDTouchControlSettingss);
            pidOutputConfiguration = new PIDTouchOutputSetting(aPIDTouchConfig.PIDTouchOutputSettingss);
            // Padding up to OperandCount keeps the indexes 1 to 4 valid when the caller gave fewer
            // operands or none.
            while (symbolRefSource.Count < OperandCount)
            {
                symbolRefSource.Add(new OperandStruct { AllocationNumber = string.Empty });
            }
            // Without a symbol table, each box shows the raw allocation number.
            ISymbolTable symbolTable = tagManager.GetSymbolTable(symbolTableID);
            TextBox[] tagBoxes = { txtSource1TagName, txtSource2TagName, txtSource3TagName };
            for (int i = 0; i < tagBoxes.Length; i++)
            {
                // Index i + 1 skips the blank first operand. S4 gets no box here, because
                // txtTagName_TextChanged derives it from S1.
                string allocation = symbolRefSource[i + 1].AllocationNumber;
                if (!string.IsNullOrEmpty(allocation))
                {
                    string tagName = symbolTable != null ? symbolTable.GetTagName(allocation) : null;
                    // The tag name is preferred. The allocation number is shown when no tag name
                    // is found.
                    tagBoxes[i].Text = string.IsNullOrEmpty(tagName) ? allocation : tagName;
                }
            }

            // SetupAlarmGrid takes the input settings into pidInputConfiguration.
            SetupAlarmGrid();
            SetInputTab(pidInputConfiguration);
            // The control tab must follow the input tab. SetInputTab runs UpdateSPRange and
            // UpdateATBiasRange, which write the defaults of 400 or 40.0 and 20, and only then
            // does SetControlTab overwrite them with the stored set point and bias.
            SetControlTab(pidControlConfiguration);
            SetOutputTab(pidOutputConfiguration);
            // btnOK_Click stores 1 when the button no longer reads Advanced. One simulated click
            // here brings back that view.
            if (aPIDTouchConfig.VisibleSettings == 1)
            {
                btnVisibleSettings_Click(btnVisibleSettings, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Shows the input settings: the analog input (node, module, channel) or the data register
        /// with its type and range, the sampling period and the alarms.
        /// </summary>
        private void SetInputTab(PIDTouchInputSetting input)
        {
            // The stored node is used only for an analog input whose node combo is visible. A data
            // register input, or a hidden combo, falls back to the local node 0.
            int node = input.AnalogInput && cmbNodeNumberInput.Visible ? input.NodeNumberForInput : 0;
            SetIndex(cmbNodeNumberInput, node);
            FillModuleType(Math.Max(0, node));
            // A remote node's list has no CPU item, so the stored module number drops by 1. A data
            // register input just selects the first module.
            SetIndex(cmbModuleType, input.AnalogInput ? (node > 0 ? input.ModuleTypeForInputTab - 1 : input.ModuleTypeForInputTab) : 0);
            FillAnalogInput();
            // If the stored channel can't be selected, an analog input shows no channel, which
            // btnOK_Click then reports as not selected. A data register input shows the first
            // channel.
            if (!input.AnalogInput || !SetAnalogInputCombobox(input.CmbAnalogInput))
            {
                SetIndex(cmbAnalogInput, input.AnalogInput ? -1 : 0);
            }
            rdbInputTextDirectly.Checked = input.AnalogInput;
            chkDataRegisterInput.Checked = !input.AnalogInput;
            cmbAnalogInput.Enabled = input.AnalogInput;
            grpDataRegisterInput.Enabled = !input.AnalogInput;
            txtTagName.Text = symbolRefSource[1].AllocationNumber;
            SetIndex(cmbDataType, input.DataType);
            // Each stored limit is clamped to its own control's range before it is assigned, so a
            // value outside the range can't throw.
            diMaximum.Value = Clamp(diMaximum, input.MaxValue);
            diMinimum.Value = Clamp(diMinimum, input.MinValue);
            UpdateIntegerInputAndLableControls(Convert.ToDouble(diMinimum.Value), Convert.ToDouble(diMaximum.Value));
            if (rdbInputTextDirectly.Checked)
            {
                // These three calls run only for an analog input. A data register input keeps the
                // labels and ranges set from diMinimum and diMaximum.
                GetAnalogInputParametersFromFAS();
                UpdatePVLabel();
                SetMinMaxRange(rdbInputTextDirectly.Name);
            }
            ipSamplingPeriod.Value = input.SamplingPeriod;
            // The hysteresis, bias and set point ranges are set before the alarm grid is loaded.
            // The alarm values written by ConvertDataToInputTabAlarmGrid are then clamped against
            // the current limits.
            UpdateHysteresiesColumn(fc6aAiDataType, string.Empty);
            UpdateATBiasRange(fc6aAiDataType);
            UpdateSPRange(fc6aAiDataType);
            ConvertDataToInputTabAlarmGrid(input);
        }

        /// <summary>
        /// Shows the control settings; set point and AT bias are tenths when IsSPATBiasDecimal.
        /// </summary>
        private void SetControlTab(PIDTouchControlSetting control)
        {
            // With the decimal flag, the stored values are in tenths. For example, a stored set
            // point of 255 shows as 25.5, and without the flag it shows as 255.
            double scale = control.IsSPATBiasDecimal ? 0.1 : 1.0;
            SetIndex(cmbOperationMode, control.ControlMode);
            SetIndex(cmbControlAction, control.ControlAction);
            // The set point range has already been set by UpdateSPRange during SetInputTab, so
            // this value is checked against the range for the current input.
            ipSetPointControl.Value = control.SetPoint * scale;
            ipProportionalBand.Value = control.ProportionalBand;
            ipIntegralTime.Value = control.IntegralTime;
            ipDerivativeTime.Value = control.DerivativeTime;
            ipDerivativeGain.Value = control.DerivativeGain;
            ipARW.Value = control.AntiRestWindup;
            ipATBais.Value = control.AtsBias * scale;
        }

        /// <summary>
        /// Shows the output settings: the analog output or the data register that takes the MV,
        /// its range and the MV limits.
        /// </summary>
        private void SetOutputTab(PIDTouchOutputSetting output)
        {
            int node = cmbNodeNumberOutput.Visible ? output.NodeNumberForOutput : 0;
            SetIndex(cmbNodeNumberOutput, node);
            FillModuleTypeOnOutputTab(Math.Max(0, node));
            // As on the input tab, a remote node's module list has no CPU item, so the stored
            // number drops by 1.
            SetIndex(cmbModuleTypeOutput, node > 0 ? output.ModuleTypeForOutput - 1 : output.ModuleTypeForOutput);
            FillAnalogOutput();
            SetAnalogOutputCombobox(output.CmbAnalogOutput);
            SetIndex(cmbDataTypeForOutputTab, output.DataTypeForOutput);
            txtDeviceAddressOutput.Text = output.TxtoutputDeviceAddress;
            ipMaxValueOutput.Value = output.MaxValueOutput;
            ipMinValueOutput.Value = output.MinValueOutput;
            chkAnalogOutput.Checked = output.AnalogOutput;
            chkDataRegisterOutput.Checked = !output.AnalogOutput;
            // The limit combo resets the upper limit to its default, so the stored values follow it.
            SetIndex(cmbManipulatedVariableLimit, output.ManipulatedVariableLimit);
            // The limits are written after the limit combo is selected, so the stored values
            // replace the default that the selection puts in.
            ipOutputUpperLimit.Value = output.UpperLimit;
            ipOutputLowerLimit.Value = output.LowerLimit;
            ipManualModeOutputMV.Value = output.ManualModeOutputMV;
            ipOutputMVRateOFChange.Value = output.OutputMVRateOfChange;
            ipProportionalBandOffset.Value = output.ProportionalBandOffset;
            ipOuputControlPeriod.Value = output.ControlPeriod;
            UpdateMVLabel();
        }

        /// <summary>
        /// Reads the tabs into the input, control and output settings OK stores. Temperatures
        /// (°C, °F) are kept in tenths, as ConvertDataToInputTabAlarmGrid shows them.
        /// </summary>
        private void UpdatePIDTouchSettings()
        {
            // Tenths apply only to a direct analog input with a Celsius or Fahrenheit data type.
            // This is the same condition under which loading divides by 10. For example, a grid
            // value of 25.5 is stored as 255.
            bool tenths = rdbInputTextDirectly.Checked && (fc6aAiDataType == EnumAnalogCartridgeDataType.Celsius || fc6aAiDataType == EnumAnalogCartridgeDataType.Fahrenheit);
            decimal scale = tenths ? 10m : 1m;
            pidInputConfiguration.AnalogInput = rdbInputTextDirectly.Checked;
            pidInputConfiguration.DataRregister = chkDataRegisterInput.Checked;
            pidInputConfiguration.CmbAnalogInput = GetSelectedAddressForCmbAnalogInput();
            pidInputConfiguration.NodeNumberForInput = Math.Max(0, cmbNodeNumberInput.SelectedIndex);
            pidInputConfiguration.ModuleTypeForInputTab = cmbNodeNumberInput.SelectedIndex > 0 ? cmbModuleType.SelectedIndex + 1 : cmbModuleType.SelectedIndex;
            pidInputConfiguration.SignalType = fc6aAiSignalType;
            pidInputConfiguration.DataType = cmbDataType.SelectedIndex;
            pidInputConfiguration.MinValue = (int)diMinimum.Value;
            pidInputConfiguration.MaxValue = (int)diMaximum.Value;
            pidInputConfiguration.SamplingPeriod = ipSamplingPeriod.Value;
            // Convert.ToDecimal reads an empty cell as 0. Convert.ToInt32 rounds any fraction to
            // the nearest integer, and a half to the even integer.
            pidInputConfiguration.HighAlarmValue = Convert.ToInt32(Convert.ToDecimal(alarmTableGrid.Rows[0].Cells[2].Value) * scale);
            pidInputConfiguration.LowAlarmValue = Convert.ToInt32(Convert.ToDecimal(alarmTableGrid.Rows[1].Cells[2].Value) * scale);
            // Both flags follow the same condition, so the alarm values and hysteresis are always
            // stored on one scale.
            pidInputConfiguration.IsAlarmValueDecimal = pidInputConfiguration.IsHysteresisDecimal = tenths;
            for (int row = 2; row < NumberOfAlarms; row++)
            {
                GridRow gridRow = (GridRow)alarmTableGrid.Rows[row];
                PIDTouchAlarmSettings alarm = new PIDTouchAlarmSettings();
                // The alarm type is stored as the editor combo's index, not as the localized cell
                // text. It must stay in the same order as the list that
                // ConvertDataToInputTabAlarmGrid selects from.
                alarm.PIDTouchAlarmType = ((CustomComboBox)gridRow.Cells[1].EditControl).SelectedIndex;
                alarm.PIDTouchAlarmValue = Convert.ToInt32(Convert.ToDecimal(gridRow.Cells[2].Value) * scale);
                // An empty hysteresis, as in a "No Alarm Action" row, is stored as 1. Loading
                // clears it again for such rows.
                alarm.PIDTouchHysteresis = gridRow.Cells[3].Value == null ? 1 : Convert.ToInt32(Convert.ToDecimal(gridRow.Cells[3].Value) * scale);
                // Convert.ToInt32 turns an empty delay cell into 0.
                alarm.PIDTouchDelay = Convert.ToInt32(gridRow.Cells[4].Value);
                // Entries are replaced by position: row r goes to entry r - 2. The list must
                // already hold one entry for each of these rows.
                pidInputConfiguration.PIDTouchAlarmSettingsList[row - 2] = alarm;
            }
            AssignAnalogInputMinMaxValues();

            pidControlConfiguration.ControlMode = cmbOperationMode.SelectedIndex;
            pidControlConfiguration.ControlAction = cmbControlAction.SelectedIndex;
            // The scale is read from the set point's display format. UpdateSPRange sets that
            // format to "0.0" only for a direct Celsius or Fahrenheit input.
            pidControlConfiguration.IsSPATBiasDecimal = ipSetPointControl.DisplayFormat == "0.0";
            double spScale = pidControlConfiguration.IsSPATBiasDecimal ? 10.0 : 1.0;
            // For example, a set point of 40.0 shown in tenths is stored as 400.
            pidControlConfiguration.SetPoint = Convert.ToInt32(ipSetPointControl.Value * spScale);
            pidControlConfiguration.ProportionalBand = ipProportionalBand.Value;
            pidControlConfiguration.IntegralTime = ipIntegralTime.Value;
            pidControlConfiguration.DerivativeTime = ipDerivativeTime.Value;
            // Convert.ToByte rounds any fraction and accepts only results from 0 to 255.
            pidControlConfiguration.DerivativeGain = Convert.ToByte(ipDerivativeGain.Value);
            pidControlConfiguration.AntiRestWindup = Convert.ToByte(ipARW.Value);
            // The bias uses the set point's scale flag. UpdateATBiasRange gives the bias tenths
            // under the same condition that UpdateSPRange uses for the set point.
            pidControlConfiguration.AtsBias = Convert.ToInt32(ipATBais.Value * spScale);

            pidOutputConfiguration.AnalogOutput = chkAnalogOutput.Checked;
            pidOutputConfiguration.DataRregisterOutput = chkDataRegisterOutput.Checked;
            pidOutputConfiguration.CmbAnalogOutput = GetSelectedAddressForCmbAnalogOutput();
            pidOutputConfiguration.NodeNumberForOutput = Math.Max(0, cmbNodeNumberOutput.SelectedIndex);
            // A remote output node adds 1 back, to undo the CPU item that FillModuleCombo skipped.
            pidOutputConfiguration.ModuleTypeForOutput = cmbNodeNumberOutput.SelectedIndex > 0 ? cmbModuleTypeOutput.SelectedIndex + 1 : cmbModuleTypeOutput.SelectedIndex;
            pidOutputConfiguration.DataTypeForOutput = cmbDataTypeForOutputTab.SelectedIndex;
            pidOutputConfiguration.SignalType = fc6aAqSignalType;
            pidOutputConfiguration.TxtoutputDeviceAddress = txtDeviceAddressOutput.Text;
            pidOutputConfiguration.MaxValueOutput = Convert.ToInt32(ipMaxValueOutput.Value);
            pidOutputConfiguration.MinValueOutput = Convert.ToInt32(ipMinValueOutput.Value);
            pidOutputConfiguration.ManipulatedVariableLimit = cmbManipulatedVariableLimit.SelectedIndex;
            pidOutputConfiguration.UpperLimit = Convert.ToInt32(ipOutputUpperLimit.Value);
            pidOutputConfiguration.LowerLimit = Convert.ToInt32(ipOutputLowerLimit.Value);
            pidOutputConfiguration.ManualModeOutputMV = ipManualModeOutputMV.Value;
            pidOutputConfiguration.OutputMVRateOfChange = Convert.ToInt32(ipOutputMVRateOFChange.Value);
            pidOutputConfiguration.ProportionalBandOffset = Convert.ToInt32(ipProportionalBandOffset.Value);
            pidOutputConfiguration.ControlPeriod = ipOuputControlPeriod.Value;
            AssignAnalogOutputMinMaxValues();
        }

        /// <summary>
        /// Checks the entries, registers the devices' tags and hands the operands (blank, S1, S2,
        /// S3, S4) and the settings back; the first failed check shows its message and keeps the
        /// dialog open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            ISymbolTable symbolTable = tagManager.GetSymbolTable(symbolTableID);
            string error = null;
            // Only the first failing check sets the message, so the user sees one error at a time,
            // in the order listed.
            if (rdbInputTextDirectly.Checked && (cmbModuleType.SelectedIndex == -1 || cmbAnalogInput.SelectedIndex == -1))
            {
                error = xmlResourceManager.GetMLString("ERROR_MSG_ANALOG_INPUT_IS_NOT_SELECTED_0", "Analog Input is not selected.");
            }
            else if (chkAnalogOutput.Checked && (cmbModuleTypeOutput.SelectedIndex == -1 || cmbAnalogOutput.SelectedIndex == -1))
            {
                error = xmlResourceManager.GetMLString("ERROR_MSG_ANALOG_OUTPUT_IS_NOT_SELECTED_0", "Analog Output is not selected.");
            }
            else if ((chkDataRegisterInput.Checked && diMinimum.Value >= diMaximum.Value) || (chkDataRegisterOutput.Checked && ipMinValueOutput.Value >= ipMaxValueOutput.Value))
            {
                // Equal values are rejected too: for example, a minimum of 100 and a maximum of
                // 100 fail.
                error = xmlResourceManager.GetMLString("IDS_CONSTANT_MINMAX_INVALID", "Maximum value must be larger than minimum value.");
            }
            else if (cmbManipulatedVariableLimit.SelectedIndex == 1 && (int)ipOutputLowerLimit.Value > (int)ipOutputUpperLimit.Value)
            {
                // This applies only to the upper and lower limits choice. Equal limits pass this
                // check.
                error = xmlResourceManager.GetMLString("ERROR_MESSAGE_PID_DIALOG_2", "Output MV Upper Limit must be bigger than Output MV Lower Limit.");
            }
            else if (!HelperFunctions.IsInstructionValidForPLC(commandID))
            {
                error = xmlResourceManager.GetMLString("INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC");
            }
            // The loop runs only when no earlier check failed, and it stops at the first row that
            // fails.
            for (int row = 2; error == null && row < NumberOfAlarms; row++)
            {
                // The type is compared by its display text, in the same way UpdateAlarmValueColumn
                // compares it.
                string type = Convert.ToString(alarmTableGrid.Rows[row].Cells[1].Value);
                if ((type == xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER_LOWER", "Upper/Lower Limits Alarm") || type == xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER_LOWER_WAIT", "Upper/Lower Limits Alarm with Standby"))
                    && Convert.ToDecimal(alarmTableGrid.Rows[row].Cells[3].Value) >= Convert.ToDecimal(alarmTableGrid.Rows[row].Cells[2].Value))
                {
                    // The hysteresis must lie strictly below the alarm value. For example, an
                    // alarm value of 10 with a hysteresis of 10 fails, and a hysteresis of 9.9
                    // passes.
                    error = xmlResourceManager.GetMLString("ERROR_MSG_PID_HYSTERESIS_0", "Hysteresis must be smaller than alarm value.");
                }
            }
            if (error != null)
            {
                MessageBox.Show(error, GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Resetting DialogResult to None keeps this click from closing the form, and the
                // entries stay as typed.
                DialogResult = DialogResult.None;
                return;
            }
            if (!HelperFunctions.CheckForBlankOperand(new TextBox[] { txtSource1TagName, txtSource2TagName, txtSource3TagName }) ||
                !HelperFunctions.CheckforUnregisteredTags(symbolTable, new TextBox[] { txtSource1TagName, txtSource2TagName, txtSource3TagName }))
            {
                // When either helper returns false, the dialog stays open on the first tab.
                DialogResult = DialogResult.None;
                tabParameters.SelectedTabIndex = 0;
                return;
            }
            TagOperand[] operands =
            {
                HelperFunctions.GetTagOperand(commandID, EnumDataTypes.NoDataType, symbolTable, 1, txtSource1AllocationNo.Text, false, -1, txtSource1TagName),
                HelperFunctions.GetTagOperand(commandID, EnumDataTypes.NoDataType, symbolTable, 2, txtSource2AllocationNo.Text, false, -1, txtSource2TagName),
                HelperFunctions.GetTagOperand(commandID, EnumDataTypes.NoDataType, symbolTable, 3, txtSource3AllocationNo.Text, false, -1, txtSource3TagName)
            };
            // The instruction name passed here is the form title up to its first '(', trimmed. For
            // example, a title "ABC (x)" gives "ABC".
            if (!HelperFunctions.ValidateOperands(this.Text.Substring(0, this.Text.IndexOf('(')).Trim(), commandID.ToString(), EnumDataTypes.NoDataType, true, operands))
            {
                DialogResult = DialogResult.None;
                tabParameters.SelectedTabIndex = 0;
                return;
            }

            // Devices typed as addresses become tags; named tags are marked as used.
            TextBox[] tagBoxes = { txtSource1TagName, txtSource2TagName, txtSource3TagName, txtS4TagName };
            // These four arrays are read in parallel by position. S4 is included here, although
            // the checks above cover only S1 to S3.
            TextBox[] allocationBoxes = { txtSource1AllocationNo, txtSource2AllocationNo, txtSource3AllocationNo, txtS4AllocationNo };
            TextBox[] commentBoxes = { txtSource1Comment, txtSource2Comment, txtSource3Comment, txtS4Comment };
            bool[] isSymbol = { s1IsSymbol, s2IsSymbol, s3IsSymbol, s4IsSymbol };
            // The list is rebuilt as a blank first entry plus four sources, OperandCount entries
            // in all, in the order the caller expects.
            symbolRefSource.Clear();
            symbolRefSource.Add(new OperandStruct { AllocationNumber = string.Empty });
            for (int i = 0; i < tagBoxes.Length; i++)
            {
                // An empty box still adds a blank entry, so the positions of the later sources
                // don't shift.
                if (string.IsNullOrEmpty(tagBoxes[i].Text.Trim()))
                {
                    symbolRefSource.Add(new OperandStruct { AllocationNumber = string.Empty });
                    continue;
                }
                if (!isSymbol[i])
                {
                    tagManager.AddNewSymbol(symbolTableID, tagBoxes[i].Text, commentBoxes[i].Text, allocationBoxes[i].Text, true, 2, EnumOperandFieldType.OperandValue);
                }
                else
                {
                    // The helper may return null, in which case no symbol is marked as used.
                    ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, tagBoxes[i].Text, allocationBoxes[i].Text, commentBoxes[i].Text, true);
                    if (symbol != null)
                    {
                        symbol.SetIsUsed(true);
                    }
                }
                // A typed allocation number is used as it stands. If the box is empty, the number
                // is looked up from the tag name.
                string allocation = string.IsNullOrEmpty(allocationBoxes[i].Text.Trim()) ? symbolTable.GetAllocationNumber(tagBoxes[i].Text.Trim()) : allocationBoxes[i].Text;
                symbolRefSource.Add(new OperandStruct { EnumOperandFieldType = EnumOperandFieldType.OperandValue, AllocationNumber = allocation });
            }

            // The settings are read only after every check has passed, so a failed OK leaves the
            // configuration objects unchanged.
            UpdatePIDTouchSettings();
            aPIDTouchConfig.PIDTouchInputSettings = pidInputConfiguration;
            aPIDTouchConfig.PIDTouchControlSettingss = pidControlConfiguration;
            aPIDTouchConfig.PIDTouchOutputSettingss = pidOutputConfiguration;
            // The stored flag is 1 when the advanced view is showing, which
            // PIDInstructionDialog_Load restores with one simulated click.
            aPIDTouchConfig.VisibleSettings = !btnVisibleSettings.Text.Contains(xmlResourceManager.GetMLString("ADVANCED_1", "Advanced")) ? 1 : 0;
            // The operand list goes to the listener only when one is attached.
            if (GetSymbolRef != null)
            {
                GetSymbolRef(symbolRefSource, commandID, EnumDataTypes.NoDataType);
            }
            // DialogResult is set to OK before Close, so PIDInstructionDialog_FormClosing lets the
            // form close without the discard prompt.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Any close without OK goes through the discard prompt; No keeps the dialog open.
        /// </summary>
        private void PIDInstructionDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every other close, whether by Cancel, the title bar or Alt+F4, reaches the prompt.
            if (DialogResult != DialogResult.OK)
            {
                // e.Cancel becomes true only when the user answers No in edit mode.
                e.Cancel = !ShowErrorMessageOnClose();
                if (!e.Cancel)
                {
                    // A confirmed close always reports Cancel, even if DialogResult was None after
                    // a failed OK.
                    DialogResult = DialogResult.Cancel;
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so Cancel gets the same confirmation as the title bar
            // close.
            Close();
        }

        /// <summary>
        /// True when closing may go ahead: outside edit mode at once, in edit mode on Yes.
        /// </summary>
        private bool ShowErrorMessageOnClose()
        {
            if (!isInEditMode)
            {
                return true;
            }
            // Only Yes lets the dialog close. No, or closing the message box, keeps the dialog
            // open.
            return DialogResult.Yes == MessageBox.Show(xmlResourceManager.GetMLString("PID_CANCEL_ERROR_1", "When the dialog box is closed, configured or modified settings will be lost. OK to continue?"),
                xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
        }

        #endregion

        #region Control events

        private void textBox_GotFocus(object sender, EventArgs e)
        {
            // The input method editor is turned off for these boxes only when the ladder
            // preference asks for it.
            if (WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.IsIMEDisabled)
            {
                ((TextBox)sender).ImeMode = ImeMode.Disable;
            }
        }

        private void textBox_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
            // Clearing the flag on entry means txtTagName_Leave normalizes only text changed since
            // the box got focus.
            operandModified = false;
        }

        private void txtTagName_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Ctrl+Backspace goes to the shared helper. Any other key is left to the text
            // box.
            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
            {
                HelperFunctions.HandleKeyDownForTextBox((TextBoxX)sender, e);
            }
        }

        /// <summary>
        /// Normalizes a typed tag name or device address when the box is left after an edit.
        /// </summary>
        private void txtTagName_Leave(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            // An unedited or empty box is left as typed.
            if (!operandModified || textBox.Text.Length == 0)
            {
                return;
            }
            string tagName = HelperFunctions.ProcessTagName(tagManager.GetSymbolTable(symbolTableID), textBox.Text);
            if (tagName != textBox.Text)
            {
                textBox.ResetText();
                // The text is replaced only when the helper changed it, so an unchanged entry
                // keeps its caret and selection.
                textBox.Text = tagName;
            }
        }

        /// <summary>
        /// A tag box fills its device and comment; S4 follows S1 (S1 + 7, none for an indirect S1).
        /// </summary>
        private void txtTagName_TextChanged(object sender, EventArgs e)
        {
            ISymbolTable symbolTable = tagManager.GetSymbolTable(symbolTableID);
            if (sender == txtSource1TagName)
            {
                // The returned flag records whether S1 names an existing symbol. btnOK_Click uses
                // it to choose between adding a new tag and marking an existing one as used.
                s1IsSymbol = HelperFunctions.HandleTagNameTextChangeEvent(symbolTable, txtSource1TagName, txtSource1AllocationNo, txtSource1Comment, null);
                EnumOperandTypes operandType = GlobalFunctions.GetOperandType(txtSource1AllocationNo.Text);
                bool indirect = operandType == EnumOperandTypes.INDIRECT_L || operandType == EnumOperandTypes.INDIRECT_D;
                // S4 is set seven operands after S1. An indirect S1 clears S4, because no fixed
                // address follows it.
                txtS4TagName.Text = indirect ? string.Empty : GlobalFunctions.IncrementOperand(txtSource1AllocationNo.Text, 7);
                txtS4Comment.Text = indirect ? string.Empty : symbolTable.GetComment(txtS4TagName.Text);
                // The data register input box mirrors S1's device.
                txtTagName.Text = txtSource1AllocationNo.Text;
            }
            else if (sender == txtSource2TagName)
            {
                s2IsSymbol = HelperFunctions.HandleTagNameTextChangeEvent(symbolTable, txtSource2TagName, txtSource2AllocationNo, txtSource2Comment, null);
            }
            else if (sender == txtSource3TagName)
            {
                s3IsSymbol = HelperFunctions.HandleTagNameTextChangeEvent(symbolTable, txtSource3TagName, txtSource3AllocationNo, txtSource3Comment, null);
            }
            else if (sender == txtS4TagName)
            {
                s4IsSymbol = HelperFunctions.HandleTagNameTextChangeEvent(symbolTable, txtS4TagName, txtS4AllocationNo, txtS4Comment, null);
            }
            // Any change to any tag box sets the flag that txtTagName_Leave checks.
            operandModified = true;
        }

        /// <summary>
        /// Opens the tag browser for the source beside the pressed button.
        /// </summary>
        private void btnTagNameEditor_Click(object sender, EventArgs e)
        {
            // Buttons 2 and 3 pick their own sources. Any other sender, including the first
            // button, targets S1.
            TextBox target = sender == btnTagNameEditor2 ? txtSource2TagName : sender == btnTagNameEditor3 ? (TextBox)txtSource3TagName : txtSource1TagName;
            using (TagNameEditor tagNameEditor = new TagNameEditor(tagManager, symbolTableID))
            {
                // The callback writes the chosen tag name into the target box. A null symbol
                // leaves the box unchanged.
                tagNameEditor.selectedTag = (symbol, symbolId) =>
                {
                    if (symbol != null)
                    {
                        target.Text = symbol.GetTagName(false);
                    }
                };
                // The using block disposes the editor once the modal dialog returns.
                tagNameEditor.ShowDialog(this);
            }
        }

        /// <summary>
        /// A comment keeps within 255 UTF-8 bytes.
        /// </summary>
        private static void CommentTextChanged(TextBox comment)
        {
            string text = comment.Text;
            // The limit counts UTF-8 bytes, not characters. For example, 100 characters of three
            // bytes each make 300 bytes and are cut to 85 characters, 255 bytes.
            if (System.Text.Encoding.UTF8.GetByteCount(text) <= 255)
            {
                return;
            }
            while (System.Text.Encoding.UTF8.GetByteCount(text) > 255)
            {
                // One character is dropped from the end at a time until the byte count fits.
                text = text.Remove(text.Length - 1, 1);
            }
            // Shrinking MaxLength to the cut length blocks further typing, until Backspace or a
            // paste in CommentKeyDown sets it back to 255.
            comment.MaxLength = text.Length;
            comment.Text = text;
        }

        /// <summary>
        /// Backspace and paste give the comment its 255 characters back; Ctrl+Backspace deletes the
        /// selection or the character (a line break whole) before the caret.
        /// </summary>
        private static void CommentKeyDown(TextBox comment, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
            {
                // Suppressing the key press keeps the text box from handling Ctrl+Backspace on its
                // own after this custom delete.
                e.SuppressKeyPress = true;
                int caret = comment.SelectionStart;
                if (comment.SelectionLength > 0)
                {
                    comment.SelectedText = string.Empty;
                }
                else if (caret > 0)
                {
                    // A line break is stored as "\r\n" and is removed whole. With the caret just
                    // after one, two characters go.
                    int count = caret >= 2 && comment.Text.Substring(caret - 2, 2) == "\r\n" ? 2 : 1;
                    comment.Text = comment.Text.Remove(caret - count, count);
                    // Reassigning Text moves the caret, so it is put back where the deleted text
                    // began.
                    comment.SelectionStart = caret - count;
                }
            }
            if (e.KeyCode == Keys.Back || (e.KeyCode == Keys.V && e.Modifiers == Keys.Control))
            {
                // Raising MaxLength back lets deleting and pasting work again after a cut.
                // CommentTextChanged then enforces the byte limit again.
                comment.MaxLength = 255;
            }
        }

        /// <summary>
        /// All four comment boxes share the same byte-limit and key handling through these one-line
        /// handlers.
        /// </summary>
        private void txtSource1Comment_TextChanged(object sender, EventArgs e) { CommentTextChanged(txtSource1Comment); }
        private void txtSource2Comment_TextChanged(object sender, EventArgs e) { CommentTextChanged(txtSource2Comment); }
        private void txtSource3Comment_TextChanged(object sender, EventArgs e) { CommentTextChanged(txtSource3Comment); }
        private void txtSource4Comment_TextChanged(object sender, EventArgs e) { CommentTextChanged(txtS4Comment); }
        private void txtSource1Comment_KeyDown(object sender, KeyEventArgs e) { CommentKeyDown(txtSource1Comment, e); }
        private void txtSource2Comment_KeyDown(object sender, KeyEventArgs e) { CommentKeyDown(txtSource2Comment, e); }
        private void txtSource3Comment_KeyDown(object sender, KeyEventArgs e) { CommentKeyDown(txtSource3Comment, e); }
        private void txtSource4Comment_KeyDown(object sender, KeyEventArgs e) { CommentKeyDown(txtS4Comment, e); }

        /// <summary>
        /// A committed alarm type locks or unlocks the row's value, hysteresis and delay cells.
        /// </summary>
        private void grdAlarmSettings_EndEdit(object sender, GridEditEventArgs e)
        {
            // Only edits in the alarm type column change which cells are editable. Value,
            // hysteresis and delay edits are ignored here.
            if (e.GridCell != null && e.GridCell.ColumnIndex == AlarmTypeColumn)
            {
                EnableOrDisableCells(e.GridCell.GridRow.Index);
            }
        }

        /// <summary>
        /// A new alarm type for a row: its cells open or lock and its value takes the type's range.
        /// </summary>
        private void grdAlarmSettingsComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The loop finds the row whose combo raised the event. Rows 0 and 1 are never handled
            // here.
            for (int row = 2; row < NumberOfAlarms; row++)
            {
                CustomComboBox comboBox = alarmTableGrid.Rows[row].Cells[1].EditControl as CustomComboBox;
                // Choosing the same index again does nothing, and so does the index recorded at
                // load. The stored values of a row are reset only by a real change of type.
                if (comboBox == sender && comboBox.SelectedIndex != previousIndexOfAlarmType[row])
                {
                    previousIndexOfAlarmType[row] = comboBox.SelectedIndex;
                    // The cell text is updated before UpdateAlarmValueColumn is called, because
                    // that method and btnOK_Click compare the text.
                    alarmTableGrid.Rows[row].Cells[1].Value = comboBox.SelectedItem.ToString();
                    EnableOrDisableCells(row);
                    // Passing true makes the threshold start from the new type's default, not from
                    // the old value.
                    UpdateAlarmValueColumn(row, comboBox.SelectedItem.ToString(), true);
                    // For any index other than 0, the hysteresis and delay restart at 1 and 0. At
                    // index 0 they stay as UpdateAlarmValueColumn left them.
                    if (comboBox.SelectedIndex != 0)
                    {
                        alarmTableGrid.Rows[row].Cells[3].Value = 1;
                        alarmTableGrid.Rows[row].Cells[4].Value = 0;
                    }
                }
            }
        }

        /// <summary>
        /// The analog input takes node, module and channel; the PV range comes from its
        /// configuration.
        /// </summary>
        private void AnalogInput_CheckedChanged(object sender, EventArgs e)
        {
            // The handler runs for both checking and unchecking. Only the newly checked side acts,
            // so the work is not done twice.
            if (!rdbInputTextDirectly.Checked)
            {
                return;
            }
            cmbNodeNumberInput.Enabled = cmbAnalogInput.Enabled = cmbModuleType.Enabled = true;
            grpDataRegisterInput.Enabled = false;
            // The guard skips the update until the alarm grid and its high alarm editor exist.
            if (alarmTableGrid != null && highAlarmValueControl != null)
            {
                SetInputConfigure();
            }
        }

        /// <summary>
        /// The data register input takes its type and range; the alarms and set point follow them.
        /// </summary>
        private void DataRegister_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkDataRegisterInput.Checked)
            {
                return;
            }
            // With a data register input, the node, module and channel choices are locked, and the
            // register group opens.
            cmbNodeNumberInput.Enabled = cmbAnalogInput.Enabled = cmbModuleType.Enabled = false;
            grpDataRegisterInput.Enabled = true;
            if (alarmTableGrid != null && highAlarmValueControl != null)
            {
                // The data register ranges are set first. The PV label, hysteresis, alarm rows,
                // bias and set point then follow those ranges.
                SetMinMaxRange(chkDataRegisterInput.Name);
                UpdatePVLabel();
                UpdateHysteresiesColumn(fc6aAiDataType, string.Empty);
                for (int i = 0; i < NumberOfAlarms; i++)
                {
                    // Each row is reset to its type's default. For rows 0 and 1, the default is
                    // skipped inside UpdateAlarmValueColumn, and the next call below sets them.
                    UpdateAlarmValueColumn(i, alarmTableGrid.Rows[i].Cells[1].Value.ToString(), true);
                }
                UpdateATBiasRange(fc6aAiDataType);
                UpdateSPRange(fc6aAiDataType);
                EnableDisableControlsOnAnalogInputConfigured(true);
                // This runs last, so the high and low alarms end at diMaximum and diMinimum
                // whatever the loop left in them.
                SetMinMaxForGridHighAlarmLowAlarm(diMinimum.Value, diMaximum.Value);
            }
        }

        private void chkAnalogOutput_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAnalogOutput.Checked)
            {
                // An analog output unlocks its node, module and channel choices and takes its
                // parameters before the MV label is redrawn.
                cmbNodeNumberOutput.Enabled = cmbModuleTypeOutput.Enabled = cmbAnalogOutput.Enabled = true;
                grpDataRegisterOutput.Enabled = false;
                GetAnalogOutputParametersFromFAS();
                UpdateMVLabel();
            }
        }

        private void chkDataRegisterOutput_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDataRegisterOutput.Checked)
            {
                // A data register output locks the analog output choices and opens its own group.
                cmbNodeNumberOutput.Enabled = cmbModuleTypeOutput.Enabled = cmbAnalogOutput.Enabled = false;
                grpDataRegisterOutput.Enabled = true;
                UpdateMVLabel();
            }
        }

        private void cmbAnalogInput_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Like AnalogInput_CheckedChanged, this waits until the alarm grid is set up.
            if (alarmTableGrid != null && highAlarmValueControl != null)
            {
                SetInputConfigure();
            }
        }

        private void cmbNodeNumberInput_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A node change refills the module list, since a remote node has no CPU item, and then
            // refills the channels. Math.Max turns a missing selection into the local node.
            FillModuleType(Math.Max(0, cmbNodeNumberInput.SelectedIndex));
            FillAnalogInput();
        }

        private void cmbModuleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A different module has different channels, so the channel list is rebuilt.
            FillAnalogInput();
        }

        private void cmbNodeNumberOutput_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The output tab follows the same order as the input tab: modules first, then
            // channels.
            FillModuleTypeOnOutputTab(Math.Max(0, cmbNodeNumberOutput.SelectedIndex));
            FillAnalogOutput();
        }

        private void cmbModuleTypeOutput_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillAnalogOutput();
        }

        /// <summary>
        /// The control diagram shows the set point as entered.
        /// </summary>
        private void ipSetPointControl_ValueChanged(object sender, EventArgs e)
        {
            // The label shows the control's formatted text, so it keeps the current decimal
            // places.
            lblSetPoint.Text = ipSetPointControl.Text;
        }

        /// <summary>
        /// Basic shows the common settings; Advanced adds the derivative gain, sampling period and
        /// the output's limits, rate and period.
        /// </summary>
        private void btnVisibleSettings_Click(object sender, EventArgs e)
        {
            // A label that reads Advanced means the basic view is showing, so this click reveals
            // the advanced controls and relabels the button Basic.
            bool advanced = btnVisibleSettings.Text.Contains(xmlResourceManager.GetMLString("ADVANCED_1", "Advanced"));
            btnVisibleSettings.Text = advanced ? xmlResourceManager.GetMLString("BASIC_1", "Basic") : xmlResourceManager.GetMLString("ADVANCED_1", "Advanced");
            foreach (Control control in new Control[] { lblDerivativeGain, lblDerivativeGainRange, ipDerivativeGain, lblAtSamplingPeriodRange, ipSamplingPeriod, lblAtSamplingPeriod,
                cmbManipulatedVariableLimit, grpOutputSettings, lblManipulateVariableLimit, lblManualMVCH0, lblManualModeOutputRange, ipManualModeOutputMV, lblOutputMVRateOfChange,
                ipOutputMVRateOFChange, lblOutputMVRateOfChangeRange, lblProportionalBandOffset, lblProportionalBandOffsetRange, ipProportionalBandOffset, lblOutputControlPeriod,
                ipOuputControlPeriod, lblOutputControlPeriodRange })
            {
                control.Visible = advanced;
            }
            // These two calls run after the visibility change, so the mode mask and the analog
            // input state are applied again to the controls just shown or hidden.
            SetOperationModeMaskCondition();
            EnableDisableControlsOnAnalogInputConfigured(isAnalogInputConfigured);
        }

        /// <summary>
        /// The control diagram's signal path: input to controller, controller to output.
        /// </summary>
        private void panelPIDControl_Paint(object sender, PaintEventArgs e)
        {
            // The pen draws 2-pixel lines with a 4-by-4 arrowhead and is disposed after painting.
            using (Pen pen = new Pen(Color.Black, 2) { CustomEndCap = new AdjustableArrowCap(4, 4) })
            {
                // The first arrow runs from the input box to the controller, and the second runs
                // from the controller to the output, both on the Y_CH0 line.
                e.Graphics.DrawLine(pen, X_IN_LEFT, Y_CH0, X_IN_RIGHT, Y_CH0);
                e.Graphics.DrawLine(pen, X_CONTROL_LEFT, Y_CH0, X_CONTROL_RIGHT, Y_CH0);
            }
        }

        /// <summary>
        /// These buttons open tabs 1, 2 and 3. Tab 0 is left to the failed operand checks in
        /// btnOK_Click.
        /// </summary>
        private void btnInput_Click(object sender, EventArgs e) { tabParameters.SelectedTabIndex = 1; }
        private void btnControl_Click(object sender, EventArgs e) { tabParameters.SelectedTabIndex = 2; }
        private void btnOutput_Click(object sender, EventArgs e) { tabParameters.SelectedTabIndex = 3; }

        /// <summary>
        /// The process high and low alarms take the PV range: high at its top, low at its bottom
        /// (0 and 0 for an empty range); the alarms of rows 2 to 5 of those types follow it.
        /// </summary>
        private void SetMinMaxForGridHighAlarmLowAlarm(decimal min, decimal max)
        {
            if (alarmTableGrid == null)
            {
                // Before the grid exists, there are no editors to set.
                return;
            }
            if (min > max)
            {
                // An inverted range, for example 100 and 50, becomes 0 to 0.
                min = max = 0;
            }
            // The editors of rows 0 and 1 are cached in fields. SetMinMaxRange and the event
            // handler guards depend on these fields being set.
            highAlarmValueControl = (GridNumericUpDownEditControl)alarmTableGrid.Rows[0].Cells[2].EditControl;
            lowAlarmValueControl = (GridNumericUpDownEditControl)alarmTableGrid.Rows[1].Cells[2].EditControl;
            // Both editors get the same limits. Minimum is set before Maximum, so a new Minimum
            // above the old Maximum briefly raises Maximum until the next line sets it.
            highAlarmValueControl.Minimum = lowAlarmValueControl.Minimum = min;
            highAlarmValueControl.Maximum = lowAlarmValueControl.Maximum = max;
            // The high alarm goes to the top of the range and the low alarm to the bottom, so any
            // earlier values are overwritten.
            alarmTableGrid.Rows[0].Cells[2].Value = max;
            alarmTableGrid.Rows[1].Cells[2].Value = min;
            string high = xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_ABS_UPPER", "Process High Alarm");
            string low = xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_ABS_LOWER", "Process Low Alarm");
            for (int i = 2; i < NumberOfAlarms; i++)
            {
                string type = Convert.ToString(alarmTableGrid.Rows[i].Cells[1].Value);
                if (type == high || type == low)
                {
                    // Process alarm rows get the new range without a reset, so their values are
                    // only clamped into it.
                    UpdateAlarmValueColumn(i, type, false);
                }
            }
        }

        /// <summary>
        /// Ranges of the process alarms: the configured analog input's range (0 when not
        /// configured) for the analog input, the data type's range and the typed limits for the
        /// data register.
        /// </summary>
        private void SetMinMaxRange(string isAnalogInput)
        {
            // Both fields stay null until SetMinMaxForGridHighAlarmLowAlarm has run once.
            if (lowAlarmValueControl == null || highAlarmValueControl == null)
            {
                return;
            }
            if (isAnalogInput == rdbInputTextDirectly.Name)
            {
                // An analog input that is not configured gets the range 0 to 0, so both alarms
                // become 0.
                highAlarmValueControl.Minimum = lowAlarmValueControl.Minimum = isAnalogInputConfigured ? minAnalogCartridgeValue : 0;
                highAlarmValueControl.Maximum = lowAlarmValueControl.Maximum = isAnalogInputConfigured ? maxAnalogCartridgeValue : 0;
                // The high and low alarms move to the top and bottom of the new range.
                alarmTableGrid.Rows[0].Cells[2].Value = highAlarmValueControl.Maximum;
                alarmTableGrid.Rows[1].Cells[2].Value = lowAlarmValueControl.Minimum;
            }
            else
            {
                // Data type index 1 takes the unsigned range 0 to 65535. Any other index takes the
                // signed range -32768 to 32767. A NumericUpDown pulls its current value into a new
                // range, so, for example, -100 becomes 0 on a switch to unsigned.
                diMaximum.Maximum = diMinimum.Maximum = cmbDataType.SelectedIndex == 1 ? 65535 : 32767;
                diMaximum.Minimum = diMinimum.Minimum = cmbDataType.SelectedIndex == 1 ? 0 : -32768;
                // The alarm limits use the register limits as clamped just above.
                SetMinMaxForGridHighAlarmLowAlarm(diMinimum.Value, diMaximum.Value);
                // The labels show each limit's allowed span, joined by the localized range text.
                lblMaxValueRangeForPV.Text = "(" + diMaximum.Minimum + xmlResourceManager.GetMLString("PID_RANGE_1") + diMaximum.Maximum + ")";
                lblMinValueRangeForPV.Text = "(" + diMinimum.Minimum + xmlResourceManager.GetMLString("PID_RANGE_1") + diMinimum.Maximum + ")";
            }
            // This runs for both input modes, so the controls tied to analog input configuration
            // match the current state.
            EnableDisableControlsOnAnalogInputConfigured(isAnalogInputConfigured);
        }

        #endregion
    }
}
