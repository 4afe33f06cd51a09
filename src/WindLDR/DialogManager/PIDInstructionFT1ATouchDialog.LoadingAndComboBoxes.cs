/*
 * Loads a PID instruction's operands and touch settings into the dialog's input, control and
 * output tabs, and reads the tabs back into the same settings objects. It also keeps the process
 * and manipulated variable labels and the node, module and analog channel lists in step with one
 * another. LoadSymbol must run before the form's Load handler, which reads the operand list and
 * configuration it stored. Channel items are the text "AI" plus a three-digit address, and the
 * address is read back by dropping the first two characters. On a remote node the module combos
 * leave out the CPU entry, so the stored module type sits one above the combo index there. The
 * FC6A function area settings are fetched from the PLC on first use and then kept in
 * functionAreaSettings.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using CommonInterfaces;
using DevComponents.DotNetBar.Controls;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.RungManagement;
using PLCTypeDependentFunctionalities = WindLDR.Globals.PLCTypeDependentFunctionalities;
using System.Collections.Generic;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.Structures;

namespace WindLDR.DialogManager
{
    public partial class PIDInstructionFT1ATouchDialog : Form
    {
        #region Private/Protected Methods

        private void UpdatePVLabelForFC6A()
        {
            // A data register PV shows its allocation number, "(I)" or "(W)" and the min/max range
            // typed in the dialog. Otherwise the label is built from the analog input cached in
            // the fc6aAi fields.
            if (chkDataRegisterInput.Checked)
            {
                string dataTypeString;
                // Index 0 of the data type combo shows as "(I)" and every other index as "(W)".
                if (cmbDataType.SelectedIndex == 0)
                {
                    dataTypeString = "(I)";
                }
                else
                {
                    dataTypeString = "(W)";
                }

                this.lblPVSettings.Text = xmlResourceManager.GetMLString("PROCESS_VARIABLE_0")+
                    txtSource1AllocationNo.Text + " " +
                    dataTypeString + " (" + diMinimum.Value.ToString() + xmlResourceManager.GetMLString("PID_RANGE_1") + diMaximum.Value.ToString() + ")";
            }
            else
            {
                // This is an empty string when no analog input is selected. The label then shows
                // only the caption.
                string analogIpAddress = GetSelectedItemForCmbAnalogInput();
                // The range and type are shown only when an input is selected and
                // isAnalogInputConfigured holds. Otherwise the fc6aAi values may not belong to the
                // chosen channel.
                if (!string.IsNullOrEmpty(analogIpAddress) && isAnalogInputConfigured)
                {
                    string fc6aMinimum = fc6aAiMin.ToString();
                    string fc6aMaximum = fc6aAiMax.ToString();

                    // For real and double-word cartridge types the integer bounds get a fraction,
                    // using the current culture's decimal separator. For example, 0 and 4000 read
                    // "0.0" and "4000.0" under a dot-separator culture.
                    if (fc6aAiDataType == EnumAnalogCartridgeDataType.RealInDecimals ||
                        fc6aAiDataType == EnumAnalogCartridgeDataType.DoubleWordInDoubleDigits)
                    {
                        fc6aMinimum = fc6aMinimum + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0";
                        fc6aMaximum = fc6aMaximum + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0";
                    }

                    // Update the Process variable settings in PID Control Loop Tab
                    if (functionAreaSettings == null)
                    {
                        IPlc plc = Program.GetPlc();
                        functionAreaSettings = plc.GetFunctionAreaSettings();
                    }

                    // The cast through object throws InvalidCastException unless the settings are
                    // an FAS_FC6A, so this branch relies on an FC6A PLC. Only element [0] of the
                    // data type text is shown.
                    WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS fas = (WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A)(object)functionAreaSettings;
                    this.lblPVSettings.Text = xmlResourceManager.GetMLString("PROCESS_VARIABLE_0") + " " +
                        analogIpAddress + " " +
                        fc6aAiSignalType + " " +
                        fas.GetStringFormAnalogCartridgeDataType(fc6aAiDataType)[0].ToString() + " (" +
                        fc6aMinimum + xmlResourceManager.GetMLString("PID_RANGE_1") +
                        fc6aMaximum+ ")";
                }
                else
                {
                    // The analog input is unselected or unconfigured, so no type or range is
                    // added.
                    this.lblPVSettings.Text = xmlResourceManager.GetMLString("PROCESS_VARIABLE_0") + " " + analogIpAddress;
                }
            }
        }

        private void UpdateMVLabelForFC6A()
        {
            // This mirrors UpdatePVLabelForFC6A for the output side, using the output tab's data
            // register, data type and min/max boxes.
            if (chkDataRegisterOutput.Checked)
            {
                string dataTypeString;
                if (cmbDataTypeForOutputTab.SelectedIndex == 0)
                {
                    dataTypeString = "(I)";
                }
                else
                {
                    dataTypeString = "(W)";
                }

                this.lblMVSettings.Text = xmlResourceManager.GetMLString("MANIPULATED_VARIABLE_1") + " " + txtDeviceAddressOutput.Text + " " +
                    dataTypeString + " (" + ipMinValueOutput.Value + xmlResourceManager.GetMLString("PID_RANGE_1") + ipMaxValueOutput.Value +") ";
            }
            else
            {
                string analogOpAddress = GetSelectedItemForCmbAnalogOutput();
                // The range comes from the fc6aAq fields and is shown as integers, with no decimal
                // fraction for any data type.
                if (!string.IsNullOrEmpty(analogOpAddress) && isAnalogOutputConfigured)
                {
                    // Update the Manipulated variable settings in PID Control Loop Tab
                    if (functionAreaSettings == null)
                    {
                        IPlc plc = Program.GetPlc();
                        functionAreaSettings = plc.GetFunctionAreaSettings();
                    }

                    // As on the input side, this cast requires FC6A function area settings.
                    WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS fas = (WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A)(object)functionAreaSettings;
                    this.lblMVSettings.Text = xmlResourceManager.GetMLString("MANIPULATED_VARIABLE_1") + " " + analogOpAddress + " " +
                        fc6aAqSignalType + " " +
                        fas.GetStringFormAnalogCartridgeDataType(fc6aAqDataType)[0].ToString() + " (" +
                        fc6aAqMin.ToString() + xmlResourceManager.GetMLString("PID_RANGE_1") + fc6aAqMax.ToString() +")";
                }
                else
                {
                    this.lblMVSettings.Text = xmlResourceManager.GetMLString("MANIPULATED_VARIABLE_1") + " " + analogOpAddress;
                }
            }
        }

        /// <summary>
        /// This returns an empty string, not null, when nothing is selected, so callers can test
        /// with string.IsNullOrEmpty.
        /// </summary>
        protected string GetSelectedItemForCmbAnalogInput()
        {
            string item = string.Empty;
            if (cmbAnalogInput.SelectedIndex != -1)
            {
                item = cmbAnalogInput.SelectedItem.ToString();
            }
            return item;
        }

        /// <summary>
        /// This turns the selected channel text back into its number by dropping the two-letter
        /// prefix. For example, "AI005" gives 5. It returns -1 when nothing is selected or the text
        /// does not parse, and the bare catch turns any exception into -1.
        /// </summary>
        protected int GetSelectedAddressForCmbAnalogInput()
        {
            try
            {
                int address = -1;
                string addressStr = GetSelectedItemForCmbAnalogInput();
                if (!string.IsNullOrEmpty(addressStr))
                {
                    address = int.Parse(addressStr.Substring(2));
                }

                return address;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// This selects the first item whose text after two characters parses to the given address,
        /// so "AI012" matches 12. Items that do not parse are skipped. If no item matches, the
        /// selection is cleared to -1.
        /// </summary>
        private void SetComboboxWithAddresss(int address, ComboBoxEx combobox)
        {
            for (int i = 0; i < combobox.Items.Count; ++i)
            {
                int addressValus;
                if (int.TryParse(combobox.Items[i].ToString().Substring(2), out addressValus))
                {
                    if (address == addressValus)
                    {
                        combobox.SelectedIndex = i;
                        return;
                    }
                }
            }
            combobox.SelectedIndex = -1;
        }

        /// <summary>
        /// The CPU/HMI range is used only when both the node and module combos are at index 0. Any
        /// other index, including -1, selects the expansion range, which differs from
        /// FillAnalogInputForFC6A, where -1 also counts as local. A true result only means the
        /// address lies in that range. The combo can still end at -1 if no listed item carries the
        /// address.
        /// </summary>
        protected bool SetAnalogInputCombobox(int address)
        {
            PLCTypeDependentFunctionalities.EnumModuleTypesOfAnalogInputForPIDs moduleType;
            if (cmbNodeNumberInput.SelectedIndex == 0 && cmbModuleType.SelectedIndex == 0)
            {
                moduleType = PLCTypeDependentFunctionalities.EnumModuleTypesOfAnalogInputForPIDs.CPUorHMIModule;
            }
            else
            {
                moduleType = PLCTypeDependentFunctionalities.EnumModuleTypesOfAnalogInputForPIDs.FC6AExpansionModule;
            }

            // An address outside the module type's range clears the selection and reports false,
            // so the caller can tell a stored address that no longer fits.
            if (!PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.GetAnalogInputAddressRange(moduleType).Contains(address))
            {
                cmbAnalogInput.SelectedIndex = -1;
                return false;
            }
            else
            {
                SetComboboxWithAddresss(address, cmbAnalogInput);
                return true;
            }
        }

        protected string GetSelectedItemForCmbAnalogOutput()
        {
            string item = string.Empty;
            if (cmbAnalogOutput.SelectedIndex != -1)
            {
                item = cmbAnalogOutput.SelectedItem.ToString();
            }
            return item;
        }

        /// <summary>
        /// This is the output counterpart of GetSelectedAddressForCmbAnalogInput, with the same
        /// "AI"-style two-character prefix rule and -1 for no or unparsable selection.
        /// </summary>
        protected int GetSelectedAddressForCmbAnalogOutput()
        {
            try
            {
                int address = -1;
                string addressStr = GetSelectedItemForCmbAnalogOutput();
                if (!string.IsNullOrEmpty(addressStr))
                {
                    address = int.Parse(addressStr.Substring(2));
                }

                return address;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// The module type is chosen by the same index rule as on the input side, using the output
        /// tab's node and module combos.
        /// </summary>
        protected bool SetAnalogOutputCombobox(int address)
        {
            PLCTypeDependentFunctionalities.EnumModuleTypesOfAnalogOutputForPIDs moduleType;
            if (cmbNodeNumberOutput.SelectedIndex == 0 && cmbModuleTypeOutput.SelectedIndex == 0)
            {
                moduleType = PLCTypeDependentFunctionalities.EnumModuleTypesOfAnalogOutputForPIDs.CPUorHMIModule;
            }
            else
            {
                moduleType = PLCTypeDependentFunctionalities.EnumModuleTypesOfAnalogOutputForPIDs.FC6AExpansionModule;
            }

            // An address outside the output range clears the output selection and returns false. A
            // true result does not promise that a matching item was found.
            if (!PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.GetAnalogOutputAddressRange(moduleType).Contains(address))
            {
                cmbAnalogOutput.SelectedIndex = -1;
                return false;
            }
            else
            {
                SetComboboxWithAddresss(address, cmbAnalogOutput);
                return true;
            }
        }

        #endregion Private/Protected Methods

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed only on an explicit Dispose, not from the
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Component Designer generated code
    }
}

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Selection byte of an FT1A analog point (AnalogDigitalSettingData.selection and
    /// IsAnalogOutputSettingTouchOnly), in the three values those bytes take: used as input,
    /// split between input and output, used as output.
    /// </summary>
    public enum EnumAnalogPoints
    {
        Input = 0x00,
        Split = 0x40,
        Output = 0x80
    }

    public partial class PIDInstructionFT1ATouchDialog
    {
        /// <summary>
        /// Last analog input and PV data type handled by their combo handlers; -1 until the first.
        /// </summary>
        private int previousSelectedIndex = -1;
        private int previousSelectedDataType = -1;

        /// <summary>
        /// Number of operands the dialog hands back: a blank first entry, then S1, S2, S3 and S4.
        /// </summary>
        private const int OperandCount = 5;

        /// <summary>
        /// Takes the instruction's operands (blank, S1, S2, S3, S4) and its settings before the
        /// dialog is shown; the settings are edited in place and handed back through
        /// PIDTouchConfigurationData.
        /// </summary>
        public void LoadSymbol(List<OperandStruct> operands, global::CommonInterfaces.IRungElementConfiguration configuration)
        {
            if (operands != null)
            {
                // The list is copied into a new list, so padding it to five entries at load does
                // not grow the caller's list. A null argument leaves symbolRefSource as it was.
                symbolRefSource = new List<OperandStruct>(operands);
            }
            // The configuration is stored as given. Load replaces it when it is not a
            // PIDTouchSettings.
            rungElementConfiguration = configuration;
        }

        /// <summary>
        /// Fills the tabs from the instruction's settings (new settings when it has none) and the
        /// device boxes from its operands.
        /// </summary>
        private void PIDInstructionFT1ATouchDialog_Load(object sender, EventArgs e)
        {
            // A configuration of another type, or null, is replaced by fresh defaults.
            // rungElementConfiguration is pointed at the new object so the edits are handed back
            // through it.
            aPIDTouchConfig = rungElementConfiguration as PIDTouchSettings;
            if (aPIDTouchConfig == null)
            {
                aPIDTouchConfig = new PIDTouchSettings();
                rungElementConfiguration = aPIDTouchConfig;
            }
            // The control and output tabs edit new objects built from the stored settings rather
            // than the stored objects themselves.
            pidControlConfiguration = new PIDTouchControlSetting(aPIDTouchConfig.PIDTouchControlSettingss);
            pidOutputConfiguration = new PIDTouchOutputSetting(aPIDTouchConfig.PIDTouchOutputSettingss);
            // Padding guarantees indexes 0 to 4 exist, so the tag-box loop and later operand reads
            // cannot run past a short list.
            while (symbolRefSource.Count < OperandCount)
            {
                symbolRefSource.Add(new OperandStruct { AllocationNumber = string.Empty });
            }

            // The tag boxes fill their allocation number and comment from the tag name; S4 follows S1.
            ISymbolTable symbolTable = tagManager.GetSymbolTable(symbolTableID);
            TextBox[] tagBoxes = { txtSource1TagName, txtSource2TagName, txtSource3TagName };
            for (int i = 0; i < tagBoxes.Length; i++)
            {
                // Operand i + 1 feeds box i, because entry 0 is the blank operand. S1 goes to the
                // first box.
                string allocation = symbolRefSource[i + 1].AllocationNumber;
                if (!string.IsNullOrEmpty(allocation))
                {
                    string tagName = symbolTable != null ? symbolTable.GetTagName(allocation) : null;
                    // The tag name is shown when the symbol table knows one. Otherwise the raw
                    // allocation number is shown, including when no symbol table is returned.
                    tagBoxes[i].Text = string.IsNullOrEmpty(tagName) ? allocation : tagName;
                }
            }

            // The input tab is filled before the output tab, and the visible-settings toggle comes
            // last, so it acts on fully filled tabs.
            SetInputTab(aPIDTouchConfig.PIDTouchInputSettings);
            SetControlTab(pidControlConfiguration);
            SetOutputTab(pidOutputConfiguration);
            if (aPIDTouchConfig.VisibleSettings == 1)
            {
                // The stored flag is applied by running the button's own click handler once, as if
                // the user had pressed it.
                btnVisibleSettings_Click(btnVisibleSettings, EventArgs.Empty);
            }
            // OK stays disabled unless the dialog was opened in edit mode.
            btnOK.Enabled = isInEditMode;
        }

        /// <summary>
        /// Shows the control settings; set point and AT bias are tenths when IsSPATBiasDecimal.
        /// </summary>
        private void SetControlTab(PIDTouchControlSetting control)
        {
            // Stored values are integers in tenths when IsSPATBiasDecimal is set. For example, a
            // stored set point of 255 shows as 25.5, and UpdatePIDTouchSettings multiplies by 10
            // to store it back.
            double scale = control.IsSPATBiasDecimal ? 0.1 : 1.0;
            SetComboIndex(cmbOperationMode, control.ControlMode);
            SetComboIndex(cmbControlAction, control.ControlAction);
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
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                // The node must be chosen first, because the module list it fills decides how the
                // stored module type maps to a combo index.
                SetComboIndex(cmbNodeNumberOutput, output.NodeNumberForOutput);
                // A node index of -1, from a stored node outside the list, is treated as node 0
                // when the module list is built.
                FillModuleTypeOnOutputTab(Math.Max(0, cmbNodeNumberOutput.SelectedIndex));
                // Remote nodes lack the CPU entry, so the stored type drops by one. For example,
                // stored type 2 on node 1 selects combo index 1. UpdatePIDTouchSettings adds the
                // one back.
                SetComboIndex(cmbModuleTypeOutput, cmbNodeNumberOutput.SelectedIndex > 0 ? output.ModuleTypeForOutput - 1 : output.ModuleTypeForOutput);
                // On FC6A the stored CmbAnalogOutput is a channel address, which is matched
                // against the item texts.
                SetAnalogOutputCombobox(output.CmbAnalogOutput);
                SetComboIndex(cmbDataTypeForOutputTab, output.DataTypeForOutput);
            }
            else
            {
                // On other PLCs the same field is a plain combo index.
                SetComboIndex(cmbAnalogOutput, output.CmbAnalogOutput);
            }
            txtDeviceAddressOutput.Text = output.TxtoutputDeviceAddress;
            ipMaxValueOutput.Value = output.MaxValueOutput;
            ipMinValueOutput.Value = output.MinValueOutput;
            chkAnalogOutput.Checked = output.AnalogOutput;
            chkDataRegisterOutput.Checked = output.DataRregisterOutput;
            // The limit combo resets the upper limit to its default, so the stored values follow it.
            SetComboIndex(cmbManipulatedVariableLimit, output.ManipulatedVariableLimit);
            ipOutputUpperLimit.Value = output.UpperLimit;
            ipOutputLowerLimit.Value = output.LowerLimit;
            ipManualModeOutputMV.Value = output.ManualModeOutputMV;
            ipOutputMVRateOFChange.Value = output.OutputMVRateOfChange;
            ipProportionalBandOffset.Value = output.ProportionalBandOffset;
            ipOuputControlPeriod.Value = output.ControlPeriod;
        }

        /// <summary>
        /// Any index outside the combo's items, including negatives, leaves the combo unselected
        /// instead of throwing.
        /// </summary>
        private static void SetComboIndex(ComboBox comboBox, int index)
        {
            comboBox.SelectedIndex = (index >= 0 && index < comboBox.Items.Count) ? index : -1;
        }

        /// <summary>
        /// Reads the three tabs into the input, control and output settings that OK stores.
        /// </summary>
        private void UpdatePIDTouchSettings()
        {
            // The input tab is saved first, then the control and output tabs, which are written
            // into the objects Load created.
            UpdateInputTabSetting();

            pidControlConfiguration.ControlMode = cmbOperationMode.SelectedIndex;
            pidControlConfiguration.ControlAction = cmbControlAction.SelectedIndex;
            // The decimal flag is taken from the set point box's display format, so it matches
            // whatever that box currently shows.
            pidControlConfiguration.IsSPATBiasDecimal = ipSetPointControl.DisplayFormat == "0.0";
            double scale = pidControlConfiguration.IsSPATBiasDecimal ? 10.0 : 1.0;
            // Convert.ToInt32 rounds to the nearest integer, with ties going to the even value.
            // For example, 25.5 × 10 gives 255, and 2.45 × 10 gives 24 or 25 depending on the
            // floating-point product.
            pidControlConfiguration.SetPoint = Convert.ToInt32(ipSetPointControl.Value * scale);
            pidControlConfiguration.ProportionalBand = ipProportionalBand.Value;
            pidControlConfiguration.IntegralTime = ipIntegralTime.Value;
            pidControlConfiguration.DerivativeTime = ipDerivativeTime.Value;
            // Convert.ToByte throws OverflowException for values outside 0 to 255 after rounding,
            // so the gain and anti-reset windup boxes must stay in that range.
            pidControlConfiguration.DerivativeGain = Convert.ToByte(ipDerivativeGain.Value);
            pidControlConfiguration.AntiRestWindup = Convert.ToByte(ipARW.Value);
            pidControlConfiguration.AtsBias = Convert.ToInt32(ipATBais.Value * scale);
            // The terms the operation mode leaves out keep their defaults.
            SetOperationModeMaskConditionValue(ref pidControlConfiguration);

            pidOutputConfiguration.AnalogOutput = chkAnalogOutput.Checked;
            pidOutputConfiguration.DataRregisterOutput = chkDataRegisterOutput.Checked;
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
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                // On FC6A the selected channel is saved as its address, or -1 when none is
                // selected. This is the form SetOutputTab expects back.
                pidOutputConfiguration.CmbAnalogOutput = GetSelectedAddressForCmbAnalogOutput();
                pidOutputConfiguration.NodeNumberForOutput = cmbNodeNumberOutput.SelectedIndex;
                // Adding one on remote nodes undoes the shift SetOutputTab applies, so combo index
                // 0 on node 1 is saved as module type 1.
                pidOutputConfiguration.ModuleTypeForOutput = (cmbNodeNumberOutput.SelectedIndex > 0) ? cmbModuleTypeOutput.SelectedIndex + 1 : cmbModuleTypeOutput.SelectedIndex;
                pidOutputConfiguration.DataTypeForOutput = cmbDataTypeForOutputTab.SelectedIndex;
                pidOutputConfiguration.SignalType = fc6aAqSignalType;
                AssignAnalogOutputMinMaxValuesForFC6A();
            }
            else
            {
                // On other PLCs the combo index is saved, matching how SetOutputTab restores it.
                pidOutputConfiguration.CmbAnalogOutput = cmbAnalogOutput.SelectedIndex;
            }
        }

        /// <summary>
        /// Operation modes in the order of PIDTouchControlSetting.ControlMode.
        /// </summary>
        private void LoadcmbOperationMode()
        {
            // The item order is part of the stored data, because the selected index is saved as
            // ControlMode. Reordering these lines would change what old settings load as.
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
            // Index 0 is reverse and index 1 is direct. The saved ControlAction is this index.
            cmbControlAction.Items.Clear();
            cmbControlAction.Items.Add(xmlResourceManager.GetMLString("PID_REVERSE"));
            cmbControlAction.Items.Add(xmlResourceManager.GetMLString("PID_DIRECT"));
        }

        /// <summary>
        /// MV limit choices in the order cmbManipulatedVariableLimit_SelectedIndexChanged handles.
        /// </summary>
        private void LoadManipualateVaraibleLimit()
        {
            // The saved ManipulatedVariableLimit is this index: 0 disabled, 1 upper/lower limits,
            // 2 percentage.
            cmbManipulatedVariableLimit.Items.Clear();
            cmbManipulatedVariableLimit.Items.Add(xmlResourceManager.GetMLString("IDS_DISABLE"));
            cmbManipulatedVariableLimit.Items.Add(xmlResourceManager.GetMLString("PID_ENABLE_UP_LOW_LIMITES"));
            cmbManipulatedVariableLimit.Items.Add(xmlResourceManager.GetMLString("PID_ENABLE_PERCENTAGE"));
        }

        /// <summary>
        /// Node 0 is the local unit; the remote nodes are the further lines of the expansion
        /// configuration, offered only where the PLC lets a PID take its input from them. The
        /// node, module and input lists are filled without a selection: the tabs choose it once
        /// the alarm grid is set up, because a selection recomputes the grid's columns.
        /// </summary>
        private void FillNodes()
        {
            // Only the local node is offered unless the PLC supports node selection for the PID
            // input and expansion module information exists.
            int nodeCount = 1;
            if (PLCTypeDependentFunctionality.Instance.SupportsNodeSelectionAtAnalogInputForPIDA() &&
                Program != null && Program.AsLadder != null && Program.AsLadder.FC6AExpansionModulesInfo != null)
            {
                // With three entries in the expansion module list, the combos list "Local", "Node
                // 1" and "Node 2". An empty list still leaves the local node.
                nodeCount = Math.Max(1, Program.AsLadder.FC6AExpansionModulesInfo.FC6AExpansionModuleList.Count);
            }
            // Both tabs get the same node list, so a node index means the same node on input and
            // output.
            foreach (ComboBoxEx comboBox in new[] { cmbNodeNumberInput, cmbNodeNumberOutput })
            {
                comboBox.Items.Clear();
                for (int node = 0; node < nodeCount; node++)
                {
                    comboBox.Items.Add(node == 0 ? xmlResourceManager.GetMLString("PID_NODE_LOCAL_0", "Local") : string.Format(xmlResourceManager.GetMLString("PID_NODE_0", "Node {0}"), node));
                }
            }
        }

        /// <summary>
        /// The modules a PID input can come from; a remote node has no CPU module entry.
        /// </summary>
        private void FillModuleType(int nodeNumber)
        {
            // Names keep the order of the PLC's selectable module list. FillModuleCombo then drops
            // the first of them for a remote node.
            List<string> names = new List<string>();
            foreach (EnumModuleItemsOfAnalogInputForPIDA item in PLCTypeDependentFunctionality.Instance.GetSelectableModuleListInAnalogInputForPIDA())
            {
                names.Add(ModuleName((int)item));
            }
            FillModuleCombo(cmbModuleType, names, nodeNumber);
        }

        /// <summary>
        /// The modules a PID output can go to; a remote node has no CPU module entry.
        /// </summary>
        private void FillModuleTypeOnOutputTab(int nodeNumber)
        {
            List<string> names = new List<string>();
            // Output module items are named through ModuleName, which compares them by integer
            // value against the input module enum.
            foreach (EnumModuleItemsOfAnalogOutputForPIDA item in PLCTypeDependentFunctionality.Instance.GetSelectableModuleListInAnalogOutputForPIDA())
            {
                names.Add(ModuleName((int)item));
            }
            FillModuleCombo(cmbModuleTypeOutput, names, nodeNumber);
        }

        private static void FillModuleCombo(ComboBoxEx comboBox, List<string> names, int nodeNumber)
        {
            comboBox.Items.Clear();
            // For any node above 0 the first name is skipped, so combo index i holds name i + 1.
            // This is why the module type is stored one higher on remote nodes.
            for (int i = (nodeNumber > 0 ? 1 : 0); i < names.Count; i++)
            {
                comboBox.Items.Add(names[i]);
            }
        }

        /// <summary>
        /// Name of a module item: 0 and 1 the CPU (or HMI) module, from 2 the expansion slots.
        /// </summary>
        private string ModuleName(int item)
        {
            if (item == (int)EnumModuleItemsOfAnalogInputForPIDA.CPUModule)
            {
                return xmlResourceManager.GetMLString("PID_MODULE_CPU_0", "CPU Module");
            }
            if (item == (int)EnumModuleItemsOfAnalogInputForPIDA.CPUorHMIModule)
            {
                return xmlResourceManager.GetMLString("PID_MODULE_CPU_HMI_0", "CPU Module / HMI Module");
            }
            // The slot number counts from ExpansionModuleSlot01 as slot 1. For example, an item
            // two above that value is named slot 3.
            return string.Format(xmlResourceManager.GetMLString("PID_MODULE_SLOT_0", "Expansion Module (Slot {0})"), item - (int)EnumModuleItemsOfAnalogInputForPIDA.ExpansionModuleSlot01 + 1);
        }

        /// <summary>
        /// The analog inputs of the chosen node and module: the CPU's own inputs for node 0 and
        /// the CPU module, the channels of an expansion module otherwise.
        /// </summary>
        private void FillAnalogInputForFC6A()
        {
            // A -1 node or module index counts as local here, so an unselected combo still lists
            // the CPU inputs.
            EnumModuleTypesOfAnalogInputForPIDs moduleType = (cmbNodeNumberInput.SelectedIndex <= 0 && cmbModuleType.SelectedIndex <= 0)
                ? EnumModuleTypesOfAnalogInputForPIDs.CPUorHMIModule
                : EnumModuleTypesOfAnalogInputForPIDs.FC6AExpansionModule;
            List<string> channels = new List<string>();
            foreach (int address in PLCTypeDependentFunctionality.Instance.GetAnalogInputAddressRange(moduleType))
            {
                // The address is padded to three digits, so 5 becomes "AI005". The address readers
                // and SetComboboxWithAddresss recover it by dropping the first two characters.
                channels.Add("AI" + address.ToString("000"));
            }
            // Clearing the items also clears the current selection, so the caller has to select a
            // channel again afterwards.
            cmbAnalogInput.Items.Clear();
            cmbAnalogInput.Items.AddRange(channels.ToArray());
        }

        private void cmbModuleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The channel list is rebuilt before the input configuration is refreshed, so the
            // refresh sees the new module's channels.
            FillAnalogInputForFC6A();
            SetInputConfigureForFC6A();
        }

        private void cmbModuleTypeOutput_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillAnalogOutputForFC6A();
            // The analog output parameters and MV label are refreshed only when the analog output,
            // not a data register, takes the MV.
            if (chkAnalogOutput.Checked)
            {
                GetAnalogOutputParametersFromFASForFC6A();
                UpdateMVLabelForFC6A();
            }
        }

        /// <summary>
        /// Rebuilds the MV label from the output: a data register shows its range, an analog
        /// output the range its configuration gives (0 to 1000 for the first two outputs).
        /// </summary>
        private void SetOutputSettingProcessVariable(string newTagName)
        {
            // This is empty when no output is selected.
            string output = cmbAnalogOutput.SelectedIndex != -1 ? GetAnalogInputOutputAddressForDisplay(cmbAnalogOutput.SelectedItem.ToString()) : string.Empty;
            if (chkDataRegisterOutput.Checked)
            {
                // A data register MV shows the given tag name with the dialog's min/max range.
                // MinValueMV and MaxValueMV are left as they are.
                lblMVSettings.Text = xmlResourceManager.GetMLString("MANIPULATED_VARIABLE_1") + " " + newTagName + " (" + ipMinValueOutput.Value + xmlResourceManager.GetMLString("PID_RANGE_1") + ipMaxValueOutput.Value + ")";
            }
            else if (cmbAnalogOutput.SelectedIndex == 0 || cmbAnalogOutput.SelectedIndex == 1 || !(functionAreaSettings is WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A))
            {
                lblMVSettings.Text = xmlResourceManager.GetMLString("MANIPULATED_VARIABLE_1") + " " + output + " (0 " + xmlResourceManager.GetMLString("PID_RANGE_1") + " 1000)";
                pidOutputConfiguration.MinValueMV = 0;
                pidOutputConfiguration.MaxValueMV = 1000;
            }
            else
            {
                WindLDR.Globals.Enums.EnumAnalogCartridgeDataType outputDataType = WindLDR.Globals.Enums.EnumAnalogCartridgeDataType.FLOAT;
                string outputSignalType = string.Empty;
                // Other FT1A outputs take their range from the analog cartridge settings of the
                // selected output.
                AssignMinMaxAnalogCartridgeValueForOutput(ref outputDataType, output, 288, ref outputSignalType);
            }
        }

        /// <summary>
        /// Normalizes a typed tag name or device address when the box is left after an edit.
        /// </summary>
        private void txtTagName_Leave(object sender, EventArgs e)
        {
            // Nothing happens unless an operand was edited, so only leaving an untouched box skips
            // the normalising step.
            if (!operandModified)
            {
                return;
            }
            TextBox textBox = (TextBox)sender;
            // An empty box is left empty rather than processed.
            if (textBox.Text.Length == 0)
            {
                return;
            }
            string tagName = HelperFunctions.ProcessTagName(tagManager.GetSymbolTable(symbolTableID), textBox.Text);
            // The text is rewritten only when processing changed it, which avoids raising text
            // events for an unchanged value.
            if (tagName != textBox.Text)
            {
                textBox.ResetText();
                textBox.Text = tagName;
            }
        }

        /// <summary>
        /// Opens the tag browser for the source beside the pressed button; the chosen tag goes
        /// into that source's tag box.
        /// </summary>
        private void btnTagNameEditor_Click(object sender, EventArgs e)
        {
            // Buttons 2 and 3 target sources 2 and 3. Any other sender, including button 1,
            // targets source 1.
            TextBox target = sender == btnTagNameEditor2 ? txtSource2TagName : sender == btnTagNameEditor3 ? (TextBox)txtSource3TagName : txtSource1TagName;
            using (TagNameEditor tagNameEditor = new TagNameEditor(tagManager, symbolTableID))
            {
                // The callback fills the box only for a non-null symbol, so closing the browser
                // without a choice leaves the box unchanged.
                tagNameEditor.selectedTag = (symbol, symbolId) =>
                {
                    if (symbol != null)
                    {
                        target.Text = symbol.GetTagName(false);
                    }
                };
                // The browser is shown modally and disposed by the using block after it closes.
                tagNameEditor.ShowDialog(this);
            }
        }

        /// <summary>
        /// A committed alarm type locks or unlocks the row's value, hysteresis and delay cells.
        /// </summary>
        private void grdAlarmSettings_EndEdit(object sender, GridEditEventArgs e)
        {
            // Only edits in the alarm type column change the cell locks. Edits in other columns,
            // or with no cell, leave the row as it is.
            if (e.GridCell != null && e.GridCell.ColumnIndex == AlarmTypeColumn)
            {
                EnableOrDisableCells(e.GridCell.GridRow.Index);
            }
        }
    }
}
