/*
 * Edits the expansion modules fitted next to the CPU: how many there are, which type sits in each
 * of seven slots, and where each temperature-control module's data-register and internal-relay
 * block starts. OpenDialog clones the caller's info, and every handler after that reads and writes
 * the clone for the slot held in currentSlot. UpdateScreenAccordingToSelectedSlot changes
 * currentSlot and loads the combo box, the start boxes and the range labels from the clone.
 * Changing the type, the quantity or a start box writes to the clone first and then redraws the
 * panels through UpdateModuleDiagramAndSettings. The OK click refuses DR or IR blocks that overlap
 * between fitted slots. Only after the form closes with OK are hidden and non-temperature slots
 * reset, and the clone handed back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;
using WLRNV4CommonDialog.Controls.TagControlLib;


namespace WindLDR.DialogManager
{
    /// <summary>
    /// Dialog for the expansion slots next to the CPU. It holds a working copy of the module info
    /// and edits the slot picked in the diagram (currentSlot). Slot indexes 0..6 are shown as "Slot
    /// 1".."Slot 7".
    /// </summary>
    public class ExpansionModulesMainDialog : Form
    {
        /// <summary>
        /// The values are combo-box indexes. Their order must match the order of the Items.Add
        /// calls in SetupModuleSelectionComboBox, or the type mapping shifts.
        /// </summary>
        private enum ModuleTypeIndex
        {
            /// <summary>
            /// Index 0 is the localised "other modules" entry. The members below take 1 to 6 in
            /// declaration order, and UpdateMaskConditionOfControls treats 1 to 6 as the only range
            /// that enables the temperature-module controls.
            /// </summary>
            OTHER_MODULES = 0,

            /// <summary>
            /// Indexes 1 and 2 are the two FC5A types. A change away from either of them can clear
            /// Block1 cells when the new type is one of the ICL types or "other modules".
            /// </summary>
            FC5A_F2MR2,
            FC5A_F2M2,
            ICL_13A_RR_MM,
            ICL_13A_AA_MM,
            /// <summary>
            /// The two ",W" types are the ones whose replacement by a type other than
            /// ICL_13A_RR_MM_W or ICL_13A_AA_MM_W zeroes cell 19 of Block2 and Block3.
            /// </summary>
            ICL_13A_RR_MM_W,
            ICL_13A_AA_MM_W,
        }

        /// <summary>
        /// Slots are zero-based. Loops written as i &lt;= SLOT7 cover all seven slots, and
        /// user-facing messages add 1.
        /// </summary>
        private const int SLOT1 = 0;
        /// <summary>
        /// Each constant is also a case label in ShowHideSlot and GetPanel, so the numbering has to
        /// stay contiguous from 0.
        /// </summary>
        private const int SLOT2 = 1;
        private const int SLOT3 = 2;
        private const int SLOT4 = 3;
        private const int SLOT5 = 4;
        private const int SLOT6 = 5;
        private const int SLOT7 = 6;

        /// <summary>
        /// Index of the slot being edited, 0 when the form is built. The combo, the start boxes and
        /// the copy menu all act on it, and only UpdateScreenAccordingToSelectedSlot assigns it.
        /// </summary>
        private int currentSlot;
        /// <summary>
        /// Working copy created in OpenDialog. It is null until then, which is why several helpers
        /// and handlers test it before use.
        /// </summary>
        private IExpansionModulesInfo cloneExpansionModulesInfo;

        /// <summary>
        /// The combo list is not filled here. OpenDialog fills it, together with the clone, the
        /// quantity and the first slot selection.
        /// </summary>
        public ExpansionModulesMainDialog()
        {
            // In the designer code, the quantity box gets its value of 7 before its ValueChanged
            // handler is attached, so setting it raises no slot update.
            InitializeComponent();

            // Registers both start boxes for the tag auto-complete list.
            txtStartIr.SetCtrlAutoCompListAdd(this);
            txtStartDr.SetCtrlAutoCompListAdd(this);

            // Localises the form's texts. The slot captions set below are formatted from a
            // resource string afterwards.
            MultiLanguage.Default.UpdateStrings(this);

            // Each menu item and its slot label get the same caption text.
            ToolStripMenuItem[] menuSlots = { menuSlot1, menuSlot2, menuSlot3, menuSlot4, menuSlot5, menuSlot6, menuSlot7 };
            LabelX[] btnSlots = { lblSlot1, lblSlot2, lblSlot3, lblSlot4, lblSlot5, lblSlot6, lblSlot7 };

            // Both arrays are indexed 0..SLOT7, so each must list exactly seven controls in slot
            // order. This runs after UpdateStrings so the formatted slot texts replace whatever
            // the designer text was.
            for (int i = 0; i <= SLOT7; i++)
            {
                // The SLOT_N_0 resource is a format with one placeholder, and i + 1 turns index 0
                // into slot number 1.
                string slotText = string.Format(xmlResourceManager.GetMLString("SLOT_N_0"), (i + 1).ToString());
                menuSlots[i].Text = slotText;
                btnSlots[i].Text = slotText;
            }
        }

        /// <summary>
        /// Returns true only when the form closes with OK. The provider passed here becomes
        /// tagManager, which serves the start boxes, the tag editor and the configure dialog.
        /// </summary>
        public bool OpenDialog(ref IExpansionModulesInfo expansionModulesInfo, ITagProvider tagManagerProvider)
        {
            bool result = false;

            this.tagManager = tagManagerProvider;
            // The dialog edits a deep clone, so Cancel or a refused close leaves the caller's
            // object untouched. The caller's reference is replaced only on OK.
            this.cloneExpansionModulesInfo = expansionModulesInfo.DeepClone();
            // Adding items leaves the selected index at -1, so the combo raises no selection event
            // until UpdateScreenAccordingToSelectedSlot sets an index for slot 1.
            SetupModuleSelectionComboBox();

            // The CPU panel only shows the current PLC name. It has no click handler and is never
            // highlighted.
            pnlCpuModule.Text = GlobalFunctions.CurrentPLC;
            // Assigning Value can raise nudModuleQuantity_ValueChanged. The clone is assigned
            // first so that handler writes the quantity into it.
            nudModuleQuantity.Value = cloneExpansionModulesInfo.QuantityOfModules;
            // MaxValue is set after Value, so the stored quantity is assigned while the designer
            // limit of 1 to 7 still applies.
            nudModuleQuantity.MaxValue = ExpansionModulesInfo.GetMaximumQuantityOfModules();

            // Starts on slot 1. currentSlot is already 0, so the first call just clears and
            // re-tints the same panel.
            UpdateScreenAccordingToSelectedSlot(SLOT1);

            // The result is OK only when btnOk_Click found no overlap, because it sets None
            // whenever it shows an error. Any other result leaves the caller's reference unchanged
            // and returns false.
            if (ShowDialog() == DialogResult.OK)
            {
                // On OK, slots beyond the chosen quantity and slots without a temperature-control
                // type are stored as NONE. Types left in hidden slots while the dialog was open
                // are therefore dropped here.
                for (int i = 0; i <= SLOT7; i++)
                {
                    // Example: with quantity 3, index 3 fails because 3 <= 3 and is reset, while
                    // indexes 0 to 2 keep a temperature type and lose any other type.
                    if (nudModuleQuantity.Value <= i
                        || !ExpansionModulesInfo.IsTemperatureControlModule(cloneExpansionModulesInfo.GetModuleType(i)))
                    {
                        cloneExpansionModulesInfo.SetModuleType(i, MicroSmartExpansionModuleType.OTHER_MODULES);
                    }
                }

                // The ValueChanged handler has already written the quantity into the clone. This
                // writes the final value once more before hand-over.
                cloneExpansionModulesInfo.QuantityOfModules = nudModuleQuantity.Value;
                // The ref parameter now points at the clone, so the caller sees the edited object.
                expansionModulesInfo = this.cloneExpansionModulesInfo;
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Fills the type list in ModuleTypeIndex order. The first entry and the suffix on the four
        /// ICL entries come from resources, and the part numbers are fixed text.
        /// </summary>
        private void SetupModuleSelectionComboBox()
        {
            cmbModuleType.Items.Add(xmlResourceManager.GetMLString("OTHER_MODULES_0"));
            // Indexes 1 and 2 in the list.
            cmbModuleType.Items.Add("FC5A-F2MR2");
            cmbModuleType.Items.Add("FC5A-F2M2");
            // Indexes 3 to 6 share one localised suffix appended to the part number.
            cmbModuleType.Items.Add("ICL-13A-RR/MM" + xmlResourceManager.GetMLString("TEMP_MODULE_SHINKO"));
            cmbModuleType.Items.Add("ICL-13A-AA/MM" + xmlResourceManager.GetMLString("TEMP_MODULE_SHINKO"));
            cmbModuleType.Items.Add("ICL-13A-RR/MM,W" + xmlResourceManager.GetMLString("TEMP_MODULE_SHINKO"));
            cmbModuleType.Items.Add("ICL-13A-AA/MM,W" + xmlResourceManager.GetMLString("TEMP_MODULE_SHINKO"));

            // Makes the drop-down tall enough to list every module type without scrolling.
            cmbModuleType.MaxDropDownItems = cmbModuleType.Items.Count;
        }

        /// <summary>
        /// Any index outside the listed entries, including OTHER_MODULES and -1 when nothing is
        /// selected, maps to NONE.
        /// </summary>
        private MicroSmartExpansionModuleType GetModuleTypeFromComboBox()
        {
            // Reads only the combo, not the clone. During SelectedIndexChanged it therefore
            // already gives the new type while the clone still holds the old one.
            switch ((ModuleTypeIndex)cmbModuleType.SelectedIndex)
            {
                case ModuleTypeIndex.FC5A_F2MR2:
                    {
                        return MicroSmartExpansionModuleType.FC5A_F2MR2;
                    }
                case ModuleTypeIndex.FC5A_F2M2:
                    {
                        return MicroSmartExpansionModuleType.FC5A_F2M2;
                    }
                case ModuleTypeIndex.ICL_13A_RR_MM:
                    {
                        return MicroSmartExpansionModuleType.ICL_13A_RR_MM;
                    }
                case ModuleTypeIndex.ICL_13A_AA_MM:
                    {
                        return MicroSmartExpansionModuleType.ICL_13A_AA_MM;
                    }
                case ModuleTypeIndex.ICL_13A_RR_MM_W:
                    {
                        return MicroSmartExpansionModuleType.ICL_13A_RR_MM_W;
                    }
                case ModuleTypeIndex.ICL_13A_AA_MM_W:
                    {
                        return MicroSmartExpansionModuleType.ICL_13A_AA_MM_W;
                    }
                default:
                    {
                        return MicroSmartExpansionModuleType.OTHER_MODULES;
                    }
            }
        }

        /// <summary>
        /// Types not listed here, including NONE, select "Other modules". When the index actually
        /// changes, the SelectedIndexChanged handler stores the matching type back into the clone.
        /// </summary>
        private void SetComboBoxIndexFromModuleType(MicroSmartExpansionModuleType type)
        {
            // Example: switching between two slots that both hold FC5A_F2M2 leaves the index at 2,
            // so no resets run and nothing is stored. The caller then has to refresh the mask and
            // settings itself.
            switch (type)
            {
                case MicroSmartExpansionModuleType.FC5A_F2MR2:
                    {
                        cmbModuleType.SelectedIndex = (int)ModuleTypeIndex.FC5A_F2MR2;
                        break;
                    }
                case MicroSmartExpansionModuleType.FC5A_F2M2:
                    {
                        cmbModuleType.SelectedIndex = (int)ModuleTypeIndex.FC5A_F2M2;
                        break;
                    }
                case MicroSmartExpansionModuleType.ICL_13A_RR_MM:
                    {
                        cmbModuleType.SelectedIndex = (int)ModuleTypeIndex.ICL_13A_RR_MM;
                        break;
                    }
                case MicroSmartExpansionModuleType.ICL_13A_AA_MM:
                    {
                        cmbModuleType.SelectedIndex = (int)ModuleTypeIndex.ICL_13A_AA_MM;
                        break;
                    }
                case MicroSmartExpansionModuleType.ICL_13A_RR_MM_W:
                    {
                        cmbModuleType.SelectedIndex = (int)ModuleTypeIndex.ICL_13A_RR_MM_W;
                        break;
                    }
                case MicroSmartExpansionModuleType.ICL_13A_AA_MM_W:
                    {
                        cmbModuleType.SelectedIndex = (int)ModuleTypeIndex.ICL_13A_AA_MM_W;
                        break;
                    }
                default:
                    {
                        cmbModuleType.SelectedIndex = (int)ModuleTypeIndex.OTHER_MODULES;
                        break;
                    }
            }
        }

        /// <summary>
        /// The slot panel, its label and its copy-menu item are toggled together. Slot numbers
        /// outside 0..6 are ignored.
        /// </summary>
        private void ShowHideSlot(int slotNo, bool shown)
        {
            switch (slotNo)
            {
                case SLOT1:
                    {
                        // A hidden panel receives no clicks. The quantity handler moves
                        // currentSlot back into the visible range when it would fall outside.
                        pnlSlot1.Visible = lblSlot1.Visible = menuSlot1.Visible = shown;
                        break;
                    }
                case SLOT2:
                    {
                        pnlSlot2.Visible = lblSlot2.Visible = menuSlot2.Visible = shown;
                        break;
                    }
                case SLOT3:
                    {
                        pnlSlot3.Visible = lblSlot3.Visible = menuSlot3.Visible = shown;
                        break;
                    }
                case SLOT4:
                    {
                        pnlSlot4.Visible = lblSlot4.Visible = menuSlot4.Visible = shown;
                        break;
                    }
                case SLOT5:
                    {
                        pnlSlot5.Visible = lblSlot5.Visible = menuSlot5.Visible = shown;
                        break;
                    }
                case SLOT6:
                    {
                        pnlSlot6.Visible = lblSlot6.Visible = menuSlot6.Visible = shown;
                        break;
                    }
                case SLOT7:
                    {
                        pnlSlot7.Visible = lblSlot7.Visible = menuSlot7.Visible = shown;
                        break;
                    }
            }
        }

        /// <summary>
        /// Any slot number outside 0..6 returns the slot 1 panel.
        /// </summary>
        private PanelEx GetPanel(int slot)
        {
            // Maps a slot index to its diagram panel, used both for the highlight colours and for
            // the module-name text.
            switch (slot)
            {
                case SLOT1:
                    {
                        return pnlSlot1;
                    }
                case SLOT2:
                    {
                        return pnlSlot2;
                    }
                case SLOT3:
                    {
                        return pnlSlot3;
                    }
                case SLOT4:
                    {
                        return pnlSlot4;
                    }
                case SLOT5:
                    {
                        return pnlSlot5;
                    }
                case SLOT6:
                    {
                        return pnlSlot6;
                    }
                case SLOT7:
                    {
                        return pnlSlot7;
                    }
                default:
                    {
                        return pnlSlot1;
                    }
            }
        }

        /// <summary>
        /// Redraws all seven panels, hidden ones included, then refreshes the edit boxes and range
        /// labels for currentSlot. Before OpenDialog assigns the clone there is nothing to show, so
        /// events raised earlier are ignored.
        /// </summary>
        private void UpdateModuleDiagramAndSettings()
        {
            if (cloneExpansionModulesInfo != null)
            {
                for (int i = 0; i <= SLOT7; i++)
                {
                    MicroSmartExpansionModuleType slotModuleType = cloneExpansionModulesInfo.GetModuleType(i);
                    string panelText = cloneExpansionModulesInfo.GetModuleName(slotModuleType);
                    // Only temperature-control slots show their DR and IR ranges under the module
                    // name, separated by a blank line.
                    if (ExpansionModulesInfo.IsTemperatureControlModule(cloneExpansionModulesInfo.GetModuleType(i)))
                    {
                        // Both ranges come through the null-checked getters, so each one spans the
                        // quantity stored for that slot.
                        string drRange = GetDeviceRangeString(GetStartDataRegisterString(i), GetQuantityOfDataRegisters(i));
                        string irRange = GetDeviceRangeString(GetStartInternalRelayString(i), GetQuantityOfInternalRelays(i));
                        // A temperature slot's panel then holds four lines: the module name, a
                        // blank line, the DR range and the IR range.
                        panelText += Environment.NewLine + Environment.NewLine + drRange + Environment.NewLine + irRange;
                    }

                    // Hidden panels are written too, so a slot shown again later already has
                    // current text.
                    GetPanel(i).Text = panelText;
                }

                // Setting Text raises TextChanged, which previews a range. The labels are written
                // again below from the stored values, so the stored values are what is finally
                // shown.
                txtStartDr.Text = GetStartDataRegisterString(currentSlot);
                txtStartIr.Text = GetStartInternalRelayString(currentSlot);

                // Boxes show a tag name in place of the raw operand when a matching symbol exists.
                CheckTagNameAllTextBox();

                // The stored start is passed here, not the box text, because
                // CheckTagNameAllTextBox may have replaced the box text with a tag name.
                lblAllocatedDrRange.Text = GetDeviceRangeString(GetStartDataRegisterString(currentSlot), GetQuantityOfDataRegisters(currentSlot));
                lblAllocatedIrRange.Text = GetDeviceRangeString(GetStartInternalRelayString(currentSlot), GetQuantityOfInternalRelays(currentSlot));
            }
        }

        /// <summary>
        /// Returns an empty string before OpenDialog assigns the clone. Otherwise it returns the
        /// slot's stored start DR operand as text.
        /// </summary>
        private string GetStartDataRegisterString(int slot)
        {
            string result = string.Empty;

            if (cloneExpansionModulesInfo != null)
            {
                result = cloneExpansionModulesInfo.GetStartDataRegister(slot);
            }

            return result;
        }

        /// <summary>
        /// Same null rule as the DR getter, for the stored start internal relay.
        /// </summary>
        private string GetStartInternalRelayString(int slot)
        {
            string result = string.Empty;

            if (cloneExpansionModulesInfo != null)
            {
                result = cloneExpansionModulesInfo.GetStartInternalRelay(slot);
            }

            return result;
        }

        /// <summary>
        /// Defaults to 1 so a range without a clone spans one device: start..start.
        /// </summary>
        private int GetQuantityOfDataRegisters(int slot)
        {
            int result = 1;

            if (cloneExpansionModulesInfo != null)
            {
                result = cloneExpansionModulesInfo.GetQuantityOfDataRegisters(slot);
            }

            return result;
        }

        /// <summary>
        /// Same default of 1 as the DR quantity, so a missing clone still gives a one-device range.
        /// </summary>
        private int GetQuantityOfInternalRelays(int slot)
        {
            int result = 1;

            if (cloneExpansionModulesInfo != null)
            {
                result = cloneExpansionModulesInfo.GetQuantityOfInternalRelays(slot);
            }

            return result;
        }

        /// <summary>
        /// The end is the start advanced by quantity - 1 operands. Example: quantity 20 advances
        /// the start by 19. The operand type's own numbering is applied by IncrementOperand.
        /// </summary>
        private string GetDeviceRangeString(string device, int quantity)
        {
            // One operand object is parsed and then moved, so the start text is captured before
            // IncrementOperand changes it.
            IMonitorOperand startDevice = new MonitorOperand(device);
            string startString = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(startDevice.OperandString);
            // Example: quantity 1 advances by 0, so the start and the end of the range are the
            // same operand.
            startDevice.IncrementOperand((uint)(quantity - 1));
            string endString = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(startDevice.OperandString);

            // The range format resource receives the start as its first argument and the end as
            // its second.
            return string.Format(xmlResourceManager.GetMLString("IDS_CONSTANT_RANGE_FORMAT"), startString, endString);
        }

        /// <summary>
        /// True only when three checks pass: the text is a valid allocation for the current PLC, it
        /// is a DR operand, and the whole block from the start to start + quantity - 1 fits the DR
        /// range. Any other operand type typed here is refused.
        /// </summary>
        private bool IsStartDRValid()
        {
            bool result = false;

            MonitorOperand startDevice = new MonitorOperand(txtStartDr.Text);
            // The detailed type is worked out for the current PLC type, and that detailed type is
            // what ValidateAllocationNumber checks.
            EnumOperandTypes type = startDevice.GetOperandTypeDetail(startDevice.OperandType, startDevice.AllocationNumber, GlobalFunctions.PLCType);

            if (tagValidator.ValidateAllocationNumber(type, startDevice.OperandType, startDevice.AllocationNumber))
            {
                if (startDevice.OperandType == EnumOperandTypes.DataRegister)
                {
                    // The second argument is the offset of the block's last register. Example: a
                    // quantity of 20 passes 19.
                    if (startDevice.IsValidOperandRange(EnumDataTypes.Integer, GetQuantityOfDataRegisters(currentSlot) - 1))
                    {
                        result = true;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Same three checks as the DR version, applied to IR operands with bit-sized range
        /// checking.
        /// </summary>
        private bool IsStartIRValid()
        {
            bool result = false;

            MonitorOperand startDevice = new MonitorOperand(txtStartIr.Text);
            EnumOperandTypes type = startDevice.GetOperandTypeDetail(startDevice.OperandType, startDevice.AllocationNumber, GlobalFunctions.PLCType);

            if (tagValidator.ValidateAllocationNumber(type, startDevice.OperandType, startDevice.AllocationNumber))
            {
                // Only an IR operand passes. A valid DR address typed into this box is still
                // refused.
                if (startDevice.OperandType == EnumOperandTypes.IR)
                {
                    if (startDevice.IsValidOperandRange(EnumDataTypes.Bit, GetQuantityOfInternalRelays(currentSlot) - 1))
                    {
                        result = true;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Order matters here. A focused start DR or IR box is committed while currentSlot still
        /// names the old slot; if it were committed after the switch, the typed value would be
        /// stored on the newly selected slot.
        /// </summary>
        private void UpdateScreenAccordingToSelectedSlot(int slot)
        {
            // Process the text change on TextBox
            if (txtStartDr.Focused) { txtStartDr_Leave(null, null); }
            if (txtStartIr.Focused) { txtStartIr_Leave(null, null); }

            // The previous slot goes back to the normal colour and the new one is tinted. Only one
            // panel is highlighted at a time.
            GetPanel(currentSlot).Style.BackColor1.Color = SystemColors.Control;
            GetPanel(currentSlot).Style.BackColor2.Color = SystemColors.Control;

            // From here on, every helper that reads currentSlot works on the new slot.
            currentSlot = slot;

            // Both gradient colours get the same light blue, so the highlight is a flat fill.
            GetPanel(currentSlot).Style.BackColor1.Color = Color.FromArgb(192, 192, 255);
            GetPanel(currentSlot).Style.BackColor2.Color = Color.FromArgb(192, 192, 255);

            // currentSlot must already hold the new slot. Changing the index raises
            // cmbModuleType_SelectedIndexChanged, which reads and writes the module type of
            // currentSlot.
            SetComboBoxIndexFromModuleType(cloneExpansionModulesInfo.GetModuleType(currentSlot));

            // This is needed even when the combo index did not change. In that case no
            // SelectedIndexChanged ran, and nothing else loads the start boxes for the new slot.
            UpdateModuleDiagramAndSettings();

            // The mask follows the combo selection, which was just set from the slot's stored
            // type.
            UpdateMaskConditionOfControls();

            // Configure can be disabled when the type is "Other modules". In that case focus goes
            // to the type list.
            if (btnConfigure.CanFocus)
            {
                // If a start box still had focus, moving focus away raises its Leave handler
                // again. By now that handler re-stores, for the new slot, the start just loaded
                // from it.
                btnConfigure.Focus();
            }
            else
            {
                cmbModuleType.Focus();
            }
        }

        /// <summary>
        /// Copies only from a temperature-control slot. The destination gets the same type and a
        /// deep copy of the settings, so the two slots never share one settings object. Copying a
        /// slot onto itself does nothing.
        /// </summary>
        private void CopyParametersToAnotherSlot(int sourceSlot, int destSlot)
        {
            if (sourceSlot == destSlot) { return; }

            // A non-temperature source copies nothing, but the diagram is still redrawn.
            if (ExpansionModulesInfo.IsTemperatureControlModule(cloneExpansionModulesInfo.GetModuleType(sourceSlot)))
            {
                // The type is set directly on the clone without going through the combo, so the
                // resets in cmbModuleType_SelectedIndexChanged do not run for the destination.
                cloneExpansionModulesInfo.SetModuleType(destSlot, cloneExpansionModulesInfo.GetModuleType(sourceSlot));

                ITemperatureModuleBlocks sourceModuleSettings = cloneExpansionModulesInfo.GetModuleSettings(sourceSlot).DeepClone();
                cloneExpansionModulesInfo.SetModuleSettings(destSlot, sourceModuleSettings);
            }

            // The destination is not selected, so the combo and the start boxes keep showing the
            // source slot.
            UpdateModuleDiagramAndSettings();
        }

        private void UpdateMaskConditionOfControls()
        {
            // The mask is decided by the combo index. "Other modules" and any out-of-range index,
            // such as -1, disable both buttons and hide the DR and IR fields.
            ModuleTypeIndex currentIndex = (ModuleTypeIndex)cmbModuleType.SelectedIndex;

            // OTHER_MODULES is 0 and FC5A_F2MR2 is 1, so the first test catches 0, the second
            // catches -1 and the third catches anything above 6. Only 1 to 6 reach the else
            // branch.
            if (currentIndex == ModuleTypeIndex.OTHER_MODULES
                || currentIndex < ModuleTypeIndex.FC5A_F2MR2
                || ModuleTypeIndex.ICL_13A_AA_MM_W < currentIndex)
            {
                // Disables Configure and Copy, and hides the start DR/IR labels, boxes, range
                // labels and "..." buttons.
                btnConfigure.Enabled = btnCopySettings.Enabled = false;
                lblStartDr.Visible = txtStartDr.Visible = lblAllocatedDrRange.Visible = btnStartDr.Visible = false;
                lblStartIr.Visible = txtStartIr.Visible = lblAllocatedIrRange.Visible = btnStartIr.Visible = false;
            }
            else
            {
                btnConfigure.Enabled = true;
                // Copy parameter function is not available for single module
                if (1 == nudModuleQuantity.Value)
                {
                    btnCopySettings.Enabled = false;
                }
                else
                {
                    btnCopySettings.Enabled = true;
                }
                lblStartDr.Visible = txtStartDr.Visible = lblAllocatedDrRange.Visible = btnStartDr.Visible = true;
                lblStartIr.Visible = txtStartIr.Visible = lblAllocatedIrRange.Visible = btnStartIr.Visible = true;
            }
        }

        /// <summary>
        /// Returns false for slots that are not temperature-control modules, so those slots never
        /// take part in the overlap check. The end is the start advanced by quantity - 1.
        /// </summary>
        private bool GetAllocatedDrRange(int slot, ref int startDrNumber, ref int endDrNumber)
        {
            bool result = false;

            if (ExpansionModulesInfo.IsTemperatureControlModule(cloneExpansionModulesInfo.GetModuleType(slot)))
            {
                // The start is read from the clone, not from the text box, so only stored values
                // are compared.
                IMonitorOperand startDrOperand = new MonitorOperand(cloneExpansionModulesInfo.GetStartDataRegister(slot));
                startDrNumber = startDrOperand.AllocationNumber;
                startDrOperand.IncrementOperand((uint)(cloneExpansionModulesInfo.GetQuantityOfDataRegisters(slot) - 1));
                // The end is read back as an allocation number after the increment, so the overlap
                // test compares plain integers.
                endDrNumber = startDrOperand.AllocationNumber;
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Same as the DR version, for the stored start internal relay and its quantity.
        /// </summary>
        private bool GetAllocatedIrRange(int slot, ref int startIrNumber, ref int endIrNumber)
        {
            bool result = false;

            if (ExpansionModulesInfo.IsTemperatureControlModule(cloneExpansionModulesInfo.GetModuleType(slot)))
            {
                IMonitorOperand startIrOperand = new MonitorOperand(cloneExpansionModulesInfo.GetStartInternalRelay(slot));
                startIrNumber = startIrOperand.AllocationNumber;
                startIrOperand.IncrementOperand((uint)(cloneExpansionModulesInfo.GetQuantityOfInternalRelays(slot) - 1));
                endIrNumber = startIrOperand.AllocationNumber;
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Focusing OK first takes focus away from a start DR or IR box, so its Leave handler
        /// stores the pending edit in the clone before the overlap check reads it.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            btnOK.Focus();

            // Check whether DR range and IR range are duplicated
            for (int i = 0; i < nudModuleQuantity.Value; i++)
            {
                for (int j = 0; j < nudModuleQuantity.Value; j++)
                {
                    // The i < j filter checks each unordered pair once. Example: quantity 3
                    // compares slots (0,1), (0,2) and (1,2).
                    if (i < j)
                    {
                        //  DR duplication check
                        int iStartDrNumber = 0;
                        int iEndDrNumber = 0;
                        if (GetAllocatedDrRange(i, ref iStartDrNumber, ref iEndDrNumber))
                        {
                            int jStartDrNumber = 0;
                            int jEndDrNumber = 0;
                            if (GetAllocatedDrRange(j, ref jStartDrNumber, ref jEndDrNumber))
                            {
                                // Each pair is rejected when the DR ranges of slot i and slot j
                                // share any register. Example: slot 1 at 100..119 and slot 2 at
                                // 110..129 gives an error naming slots 1 and 2, because 110 falls
                                // inside 100..119.
                                if (iStartDrNumber <= jEndDrNumber && jStartDrNumber <= iEndDrNumber)
                                {
                                    MessageBox.Show(
                                        string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_DR_DUPLICATED"), i + 1, j + 1),
                                        this.Text,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                                    // Setting None keeps the dialog open, overriding the OK result
                                    // the button carries, so the user can correct the allocation.
                                    this.DialogResult = DialogResult.None;
                                    // The first overlap found ends the check, so one click shows
                                    // at most one message.
                                    return;
                                }

                                // IR duplication check
                                int iStartIrNumber = 0;
                                int iEndIrNumber = 0;
                                if (GetAllocatedIrRange(i, ref iStartIrNumber, ref iEndIrNumber))
                                {
                                    int jStartIrNumber = 0;
                                    int jEndIrNumber = 0;
                                    if (GetAllocatedIrRange(j, ref jStartIrNumber, ref jEndIrNumber))
                                    {
                                        // Same interval test as for DR: two blocks are apart only
                                        // when one ends before the other starts.
                                        if (iStartIrNumber <= jEndIrNumber && jStartIrNumber <= iEndIrNumber)
                                        {
                                            MessageBox.Show(
                                                string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_IR_DUPLICATED"), i + 1, j + 1),
                                                this.Text,
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                                            this.DialogResult = DialogResult.None;
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Reaching this line means no pair overlapped. The form closes with OK, and
            // FormClosing then asks nothing.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Any close without OK (Cancel, Esc or the title-bar close) asks for confirmation, and No
        /// keeps the dialog open. The second argument is the text used when the resource key is
        /// missing.
        /// </summary>
        private void ANSTMainDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK)
            {
                if (MessageBox.Show(
                    xmlResourceManager.GetMLString("IDS_ANST_ESCAPE_QUERY", "Changes are not saved. OK to continue?"),
                    this.Text,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.No)
                {
                    // Cancelling the close keeps the clone and every edit in place, so editing can
                    // continue.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Recomputed on every opening: the list offers only the other slots within the current
        /// quantity. This overrides the visibility ShowHideSlot gave the items.
        /// </summary>
        private void menuCopyParameters_Opened(object sender, EventArgs e)
        {
            // The designer minimum quantity is 1, so SLOT1 < Value always holds and item 1 is
            // hidden only while slot 1 is selected.
            menuSlot1.Visible = currentSlot != SLOT1 && SLOT1 < nudModuleQuantity.Value;
            menuSlot2.Visible = currentSlot != SLOT2 && SLOT2 < nudModuleQuantity.Value;
            menuSlot3.Visible = currentSlot != SLOT3 && SLOT3 < nudModuleQuantity.Value;
            menuSlot4.Visible = currentSlot != SLOT4 && SLOT4 < nudModuleQuantity.Value;
            menuSlot5.Visible = currentSlot != SLOT5 && SLOT5 < nudModuleQuantity.Value;
            menuSlot6.Visible = currentSlot != SLOT6 && SLOT6 < nudModuleQuantity.Value;
            menuSlot7.Visible = currentSlot != SLOT7 && SLOT7 < nudModuleQuantity.Value;
        }

        /// <summary>
        /// F1 opens the same manual as the title-bar help button. Returning true stops the key from
        /// being processed further.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                // The handler does not use its arguments, so null is passed for both.
                this.ExpansionModulesMainDialog_HelpButtonClicked(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// The event arguments are not used, which lets the F1 path call this with nulls.
        /// </summary>
        private void ExpansionModulesMainDialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            GlobalFunctions.ShowPDFInHelpMenu(xmlResourceManager.GetMLString("TEMP_MODULE_MANUAL_NAME"));
        }

        /// <summary>
        /// The quantity is written to the clone at once, so the copy menu, the mask and the
        /// diagrams all see it. Slot data beyond it stays in the clone until OK resets it.
        /// </summary>
        private void nudModuleQuantity_ValueChanged(object sender, EventArgs e)
        {
            // Before OpenDialog assigns the clone there is nothing to write to, but visibility
            // below is still applied.
            if (cloneExpansionModulesInfo != null)
            {
                cloneExpansionModulesInfo.QuantityOfModules = nudModuleQuantity.Value;
            }
            // Each slot is visible when its index is below the quantity. Example: quantity 4 shows
            // indexes 0 to 3 and hides 4 to 6.
            ShowHideSlot(SLOT7, SLOT7 < nudModuleQuantity.Value);
            ShowHideSlot(SLOT6, SLOT6 < nudModuleQuantity.Value);
            ShowHideSlot(SLOT5, SLOT5 < nudModuleQuantity.Value);
            ShowHideSlot(SLOT4, SLOT4 < nudModuleQuantity.Value);
            ShowHideSlot(SLOT3, SLOT3 < nudModuleQuantity.Value);
            ShowHideSlot(SLOT2, SLOT2 < nudModuleQuantity.Value);
            ShowHideSlot(SLOT1, SLOT1 < nudModuleQuantity.Value);

            // If the selected slot is now hidden, the last visible slot is selected. Example: slot
            // index 5 is selected and the quantity drops to 3, so index 2 is selected.
            if (nudModuleQuantity.Value - 1 < currentSlot)
            {
                UpdateScreenAccordingToSelectedSlot(nudModuleQuantity.Value - 1);
            }

            // Refreshes the selected slot even when it stays visible, because whether Copy is
            // enabled depends on the quantity.
            UpdateScreenAccordingToSelectedSlot(currentSlot);
        }

        /// <summary>
        /// Each panel click selects its slot. Clicking the slot that is already selected still runs
        /// the full refresh.
        /// </summary>
        private void pnlSlot1_Click(object sender, EventArgs e)
        {
            UpdateScreenAccordingToSelectedSlot(SLOT1);
        }

        private void pnlSlot2_Click(object sender, EventArgs e)
        {
            UpdateScreenAccordingToSelectedSlot(SLOT2);
        }

        private void pnlSlot3_Click(object sender, EventArgs e)
        {
            UpdateScreenAccordingToSelectedSlot(SLOT3);
        }

        private void pnlSlot4_Click(object sender, EventArgs e)
        {
            UpdateScreenAccordingToSelectedSlot(SLOT4);
        }

        private void pnlSlot5_Click(object sender, EventArgs e)
        {
            UpdateScreenAccordingToSelectedSlot(SLOT5);
        }

        private void pnlSlot6_Click(object sender, EventArgs e)
        {
            UpdateScreenAccordingToSelectedSlot(SLOT6);
        }

        private void pnlSlot7_Click(object sender, EventArgs e)
        {
            UpdateScreenAccordingToSelectedSlot(SLOT7);
        }

        /// <summary>
        /// Acts only when the stored type is temperature-control. The child dialog may change the
        /// module type. Writing that type into the combo raises SelectedIndexChanged, which applies
        /// the resets for the type change and stores the new type.
        /// </summary>
        private void btnConfigure_Click(object sender, EventArgs e)
        {
            // The check reads the stored type, so Configure does nothing while the slot holds
            // "other modules", whatever the button state.
            if (ExpansionModulesInfo.IsTemperatureControlModule(cloneExpansionModulesInfo.GetModuleType(currentSlot)))
            {
                using (TemperatureModuleDialog dlg = new TemperatureModuleDialog(tagManager))
                {
                    MicroSmartExpansionModuleType currentModuleType = GetModuleTypeFromComboBox();
                    FC6AExpansionModuleTerminalType terminalType = FC6AExpansionModuleTerminalType.NONE;

                    // The DR box text is passed as it is shown, which may be a tag name rather
                    // than an operand.
                    if (dlg.OpenDialog(cloneExpansionModulesInfo.GetModuleSettings(currentSlot), ref currentModuleType, 0, currentSlot, this.txtStartDr.Text, ref terminalType))
                    {
                        // When the child returns the same type, the index does not change, so no
                        // resets run and nothing is stored.
                        SetComboBoxIndexFromModuleType(currentModuleType);
                    }
                }
                // Redrawn even when the child dialog is cancelled, so the panels reflect whatever
                // settings are now stored.
                UpdateModuleDiagramAndSettings();
            }
        }

        /// <summary>
        /// Before the new type is stored, some settings of a slot that already held a temperature
        /// module are reset. Which cells are reset depends on the pair of old and new types. The
        /// checks inside each case read the stored type, which is still the old one at this point.
        /// </summary>
        private void cmbModuleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cloneExpansionModulesInfo != null)
            {
                // The old type is captured before the switch, and the resets below write through
                // this settings object.
                MicroSmartExpansionModuleType oldModuleType = cloneExpansionModulesInfo.GetModuleType(currentSlot);
                ITemperatureModuleBlocks moduleSettings = cloneExpansionModulesInfo.GetModuleSettings(currentSlot);

                // Example: changing from ICL_13A_AA_MM_W to FC5A_F2MR2 zeroes cell 46 of Block4
                // and Block5 and cell 19 of Block2 and Block3.
                switch (GetModuleTypeFromComboBox())
                {
                    case MicroSmartExpansionModuleType.FC5A_F2MR2:
                        {
                            // Every case repeats this test, so a slot that held "other modules"
                            // keeps its settings untouched when a temperature type is chosen.
                            if (ExpansionModulesInfo.IsTemperatureControlModule(cloneExpansionModulesInfo.GetModuleType(currentSlot)))
                            {
                                if (oldModuleType == MicroSmartExpansionModuleType.FC5A_F2M2
                                    || oldModuleType == MicroSmartExpansionModuleType.ICL_13A_AA_MM
                                    || oldModuleType == MicroSmartExpansionModuleType.ICL_13A_AA_MM_W)
                                {
                                    moduleSettings.Block4[46] = 0;
                                    moduleSettings.Block5[46] = 0;
                                }
                                if (oldModuleType == MicroSmartExpansionModuleType.ICL_13A_RR_MM_W
                                    || oldModuleType == MicroSmartExpansionModuleType.ICL_13A_AA_MM_W)
                                {
                                    moduleSettings.Block2[19] = 0;
                                    moduleSettings.Block3[19] = 0;
                                }
                            }
                            break;
                        }
                    // There is no Block4 or Block5 reset here, so cell 46 survives a change from
                    // any type to FC5A_F2M2.
                    case MicroSmartExpansionModuleType.FC5A_F2M2:
                        {
                            if (ExpansionModulesInfo.IsTemperatureControlModule(cloneExpansionModulesInfo.GetModuleType(currentSlot)))
                            {
                                if (oldModuleType == MicroSmartExpansionModuleType.ICL_13A_RR_MM_W
                                    || oldModuleType == MicroSmartExpansionModuleType.ICL_13A_AA_MM_W)
                                {
                                    moduleSettings.Block2[19] = 0;
                                    moduleSettings.Block3[19] = 0;
                                }
                            }
                            break;
                        }
                    // Besides the two resets of the FC5A_F2MR2 case, this case clears Block1 cells
                    // when the old type was one of the two FC5A modules.
                    case MicroSmartExpansionModuleType.ICL_13A_RR_MM:
                        {
                            if (ExpansionModulesInfo.IsTemperatureControlModule(cloneExpansionModulesInfo.GetModuleType(currentSlot)))
                            {
                                if (oldModuleType == MicroSmartExpansionModuleType.FC5A_F2M2
                                    || oldModuleType == MicroSmartExpansionModuleType.ICL_13A_AA_MM
                                    || oldModuleType == MicroSmartExpansionModuleType.ICL_13A_AA_MM_W)
                                {
                                    moduleSettings.Block4[46] = 0;
                                    moduleSettings.Block5[46] = 0;
                                }
                                if (oldModuleType == MicroSmartExpansionModuleType.ICL_13A_RR_MM_W
                                    || oldModuleType == MicroSmartExpansionModuleType.ICL_13A_AA_MM_W)
                                {
                                    moduleSettings.Block2[19] = 0;
                                    moduleSettings.Block3[19] = 0;
                                }
                                if (oldModuleType == MicroSmartExpansionModuleType.FC5A_F2MR2
                                    || oldModuleType == MicroSmartExpansionModuleType.FC5A_F2M2)
                                {
                                    // Example: Block1[2] = 5 zeroes both Block1[2] and Block1[1].
                                    // Block1[2] = 0 leaves Block1[1] as it was, even if it is
                                    // nonzero.
                                    if (moduleSettings.Block1[2] != 0)
                                    {
                                        moduleSettings.Block1[2] = 0;
                                        moduleSettings.Block1[1] = 0;
                                    }
                                    if (moduleSettings.Block1[5] != 0)
                                    {
                                        moduleSettings.Block1[5] = 0;
                                        moduleSettings.Block1[4] = 0;
                                    }
                                }
                            }
                            break;
                        }
                    // Same as the ICL_13A_RR_MM case but without the Block4 and Block5 reset.
                    case MicroSmartExpansionModuleType.ICL_13A_AA_MM:
                        {
                            if (ExpansionModulesInfo.IsTemperatureControlModule(cloneExpansionModulesInfo.GetModuleType(currentSlot)))
                            {
                                if (oldModuleType == MicroSmartExpansionModuleType.ICL_13A_RR_MM_W
                                    || oldModuleType == MicroSmartExpansionModuleType.ICL_13A_AA_MM_W)
                                {
                                    moduleSettings.Block2[19] = 0;
                                    moduleSettings.Block3[19] = 0;
                                }
                                if (oldModuleType == MicroSmartExpansionModuleType.FC5A_F2MR2
                                    || oldModuleType == MicroSmartExpansionModuleType.FC5A_F2M2)
                                {
                                    if (moduleSettings.Block1[2] != 0)
                                    {
                                        moduleSettings.Block1[2] = 0;
                                        moduleSettings.Block1[1] = 0;
                                    }
                                    if (moduleSettings.Block1[5] != 0)
                                    {
                                        moduleSettings.Block1[5] = 0;
                                        moduleSettings.Block1[4] = 0;
                                    }
                                }
                            }
                            break;
                        }
                    // A change to ICL_13A_RR_MM_W never resets cell 19 of Block2 or Block3, only
                    // cell 46 and the Block1 cells.
                    case MicroSmartExpansionModuleType.ICL_13A_RR_MM_W:
                        {
                            if (ExpansionModulesInfo.IsTemperatureControlModule(cloneExpansionModulesInfo.GetModuleType(currentSlot)))
                            {
                                if (oldModuleType == MicroSmartExpansionModuleType.FC5A_F2M2
                                    || oldModuleType == MicroSmartExpansionModuleType.ICL_13A_AA_MM
                                    || oldModuleType == MicroSmartExpansionModuleType.ICL_13A_AA_MM_W)
                                {
                                    moduleSettings.Block4[46] = 0;
                                    moduleSettings.Block5[46] = 0;
                                }
                                if (oldModuleType == MicroSmartExpansionModuleType.FC5A_F2MR2
                                    || oldModuleType == MicroSmartExpansionModuleType.FC5A_F2M2)
                                {
                                    if (moduleSettings.Block1[2] != 0)
                                    {
                                        moduleSettings.Block1[2] = 0;
                                        moduleSettings.Block1[1] = 0;
                                    }
                                    if (moduleSettings.Block1[5] != 0)
                                    {
                                        moduleSettings.Block1[5] = 0;
                                        moduleSettings.Block1[4] = 0;
                                    }
                                }
                            }
                            break;
                        }
                    // Only the Block1 reset applies when changing to ICL_13A_AA_MM_W.
                    case MicroSmartExpansionModuleType.ICL_13A_AA_MM_W:
                        {
                            if (ExpansionModulesInfo.IsTemperatureControlModule(cloneExpansionModulesInfo.GetModuleType(currentSlot)))
                            {
                                if (oldModuleType == MicroSmartExpansionModuleType.FC5A_F2MR2
                                    || oldModuleType == MicroSmartExpansionModuleType.FC5A_F2M2)
                                {
                                    // Block1[1] and Block1[4] are zeroed only when their
                                    // neighbours Block1[2] and Block1[5] are nonzero. The
                                    // neighbour is tested first and cleared with them.
                                    if (moduleSettings.Block1[2] != 0)
                                    {
                                        moduleSettings.Block1[2] = 0;
                                        moduleSettings.Block1[1] = 0;
                                    }
                                    if (moduleSettings.Block1[5] != 0)
                                    {
                                        moduleSettings.Block1[5] = 0;
                                        moduleSettings.Block1[4] = 0;
                                    }
                                }
                            }
                            break;
                        }
                    default:
                        {
                            // "Other modules" or an unknown index: all four cells are zeroed
                            // whatever the old temperature type was. Block1 gets the same
                            // conditional reset as above.
                            if (ExpansionModulesInfo.IsTemperatureControlModule(cloneExpansionModulesInfo.GetModuleType(currentSlot)))
                            {
                                moduleSettings.Block4[46] = 0;
                                moduleSettings.Block5[46] = 0;
                                moduleSettings.Block2[19] = 0;
                                moduleSettings.Block3[19] = 0;

                                if (oldModuleType == MicroSmartExpansionModuleType.FC5A_F2MR2
                                    || oldModuleType == MicroSmartExpansionModuleType.FC5A_F2M2)
                                {
                                    if (moduleSettings.Block1[2] != 0)
                                    {
                                        moduleSettings.Block1[2] = 0;
                                        moduleSettings.Block1[1] = 0;
                                    }
                                    if (moduleSettings.Block1[5] != 0)
                                    {
                                        moduleSettings.Block1[5] = 0;
                                        moduleSettings.Block1[4] = 0;
                                    }
                                }
                            }
                            break;
                        }
                }
                
                // The type is stored only after the resets above, because they depend on reading
                // the old type from the clone.
                cloneExpansionModulesInfo.SetModuleType(currentSlot, GetModuleTypeFromComboBox());
                // Refreshed after the store, so the buttons and start boxes follow the new type.
                UpdateMaskConditionOfControls();
                // The redraw puts the new module name, and any ranges, on the current slot's
                // panel.
                UpdateModuleDiagramAndSettings();
            }
        }

        private void btnCopySettings_Click(object sender, EventArgs e)
        {
            // The menu opens at the mouse position. Its Opened handler hides the items that are
            // not valid targets.
            btnCopySettings.ContextMenuStrip.Show(Cursor.Position);
        }

        /// <summary>
        /// Copies the selected slot's type and settings onto slot 1. The other six handlers differ
        /// only in the target.
        /// </summary>
        private void menuSlot1_Click(object sender, EventArgs e)
        {
            CopyParametersToAnotherSlot(currentSlot, SLOT1);
        }

        private void menuSlot2_Click(object sender, EventArgs e)
        {
            CopyParametersToAnotherSlot(currentSlot, SLOT2);
        }

        private void menuSlot3_Click(object sender, EventArgs e)
        {
            CopyParametersToAnotherSlot(currentSlot, SLOT3);
        }

        private void menuSlot4_Click(object sender, EventArgs e)
        {
            CopyParametersToAnotherSlot(currentSlot, SLOT4);
        }

        private void menuSlot5_Click(object sender, EventArgs e)
        {
            CopyParametersToAnotherSlot(currentSlot, SLOT5);
        }

        private void menuSlot6_Click(object sender, EventArgs e)
        {
            CopyParametersToAnotherSlot(currentSlot, SLOT6);
        }

        private void menuSlot7_Click(object sender, EventArgs e)
        {
            CopyParametersToAnotherSlot(currentSlot, SLOT7);
        }

        /// <summary>
        /// Live preview only. An invalid start blanks the range label, and nothing is stored until
        /// the box loses focus.
        /// </summary>
        private void txtStartDr_TextChanged(object sender, EventArgs e)
        {
            string drRangeText = string.Empty;

            // Validation runs on every text change, including those made by
            // UpdateModuleDiagramAndSettings, CheckTagNameAllTextBox and ShowSymbol.
            if (IsStartDRValid())
            {
                drRangeText = GetDeviceRangeString(this.txtStartDr.Text, GetQuantityOfDataRegisters(currentSlot));
            }

            lblAllocatedDrRange.Text = drRangeText;
        }

        private void txtStartIr_TextChanged(object sender, EventArgs e)
        {
            // Same preview rule as for the DR box.
            string irRangeText = string.Empty;
            if (IsStartIRValid())
            {
                irRangeText = GetDeviceRangeString(this.txtStartIr.Text, GetQuantityOfInternalRelays(currentSlot));
            }

            lblAllocatedIrRange.Text = irRangeText;
        }

        /// <summary>
        /// On leaving, a tag name is first resolved through the symbol table, where an empty result
        /// means the text is not a tag. A valid start is normalised and stored for currentSlot. An
        /// invalid one is replaced by the stored value, so a bad entry never reaches the clone.
        /// </summary>
        private void txtStartDr_Leave(object sender, EventArgs e)
        {
            string var = tagManager.GetSymbolTable(symbolTableID).GetAllocationNumber(txtStartDr.Text);
            if (var != string.Empty)
            {
                // The operand replaces the tag name before validation, so IsStartDRValid parses an
                // address rather than a name.
                txtStartDr.Text = var;
            }
            if (IsStartDRValid())
            {
                IMonitorOperand startDevice = new MonitorOperand(txtStartDr.Text);

                // Rewriting the box in allocation-number format raises TextChanged, which
                // refreshes the preview label.
                txtStartDr.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(startDevice.OperandString);

                if (cloneExpansionModulesInfo != null)
                {
                    // The normalised text is wrapped as a decimal-field operand before it is
                    // stored.
                    OperandStruct operand = new OperandStruct(EnumOperandFieldType.Decimal, false, txtStartDr.Text);
                    cloneExpansionModulesInfo.SetStartDataRegister(currentSlot, operand);
                    // The redraw reloads both boxes from the clone and shows the new range on the
                    // panel.
                    UpdateModuleDiagramAndSettings();
                }
            }
            else
            {
                txtStartDr.Text = GetStartDataRegisterString(currentSlot);
            }
              // Finally shows the tag name for the operand when one is defined, so the box shows
              // the same form whether the text was kept or restored.
              txtStartDr.Text   = HelperFunctions.ConvertTagName(tagManager, txtStartDr.Text);
        }

        /// <summary>
        /// Same flow as the DR box, storing the start internal relay.
        /// </summary>
        private void txtStartIr_Leave(object sender, EventArgs e)
        {
            string var = tagManager.GetSymbolTable(symbolTableID).GetAllocationNumber(txtStartIr.Text);
            if (var != string.Empty)
            {
                txtStartIr.Text = var;
            }
            if (IsStartIRValid())
            {
                IMonitorOperand startDevice = new MonitorOperand(txtStartIr.Text);

                // Normalising raises TextChanged, which refreshes the IR preview.
                txtStartIr.Text =  GlobalFunctions.ConvertStringIntoAllocationNumberFormat(startDevice.OperandString );

                if (cloneExpansionModulesInfo != null)
                {
                    OperandStruct operand = new OperandStruct(EnumOperandFieldType.Decimal, false, txtStartIr.Text);
                    cloneExpansionModulesInfo.SetStartInternalRelay(currentSlot, operand);
                    UpdateModuleDiagramAndSettings();
                }
            }
            else
            {
                txtStartIr.Text = GetStartInternalRelayString(currentSlot);
            }
              txtStartIr.Text   = HelperFunctions.ConvertTagName(tagManager, txtStartIr.Text );
        }

        private void ExpansionModulesMainDialog_Shown(object sender, EventArgs e)
        {
            // Initial focus goes to OK, so the first Leave on a start box happens only after the
            // user has entered it.
            this.btnOK.Focus();
        }

        /// <summary>
        /// Shared by both start boxes. Only Ctrl+Backspace is handed to the helper, and other keys
        /// keep their default handling.
        /// </summary>
        private void txtDr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
            {
                HelperFunctions.HandleKeyDownForTextBox((DevComponents.DotNetBar.Controls.TextBoxX)sender, e);
            }
        }
        #region Tag Manager related functions

        /// <summary>
        /// The name of the "..." button that was clicked is remembered so ShowSymbol knows which
        /// box receives the chosen tag.
        /// </summary>
        private void btnTagNameEditor_Click(object sender, EventArgs e)
        {            
            TagNameEditor tagEditorDlg = new TagNameEditor(tagManager, -1);
            // The editor reports the chosen symbol through ShowSymbol rather than through a return
            // value.
            tagEditorDlg.selectedTag = new SelectedTag(ShowSymbol);
        
            ISymbolTable symbolTable = tagManager.GetSymbolTable(symbolTableID);

            // The name is taken only from a ButtonX sender. For any other sender, buttonName keeps
            // the value from the previous click.
            if (sender.GetType().Equals(typeof(DevComponents.DotNetBar.ButtonX)) == true)
            {
                buttonName = ((DevComponents.DotNetBar.ButtonX)sender).Name;
            }
            // This form is passed as owner, so the editor stays modal over the expansion dialog.
            tagEditorDlg.ShowDialog(this);            
        }

      
      /// <summary>
      /// Callback from the tag editor. A null symbol is ignored. The tag name is placed in the box
      /// and the box is selected, so leaving it later resolves and validates the name.
      /// </summary>
      public void ShowSymbol(ISymbol symbol,int a_symbolSourceId)
      {

        if (symbol == null)
                    return;
        string btnName = buttonName;

        // Matches the designer names of the two "..." buttons. Any other name places nothing.
        switch (btnName)
        {
            case "btnStartDr":
                txtStartDr.Text = symbol.GetTagName(false);
                txtStartDr.Select();
                break;

            case "btnStartIr":
                txtStartIr.Text = symbol.GetTagName(false);
                txtStartIr.Select();
                break;
        }
      }

        /// <summary>
        /// Runs after both boxes were loaded with stored operands, so the conversion starts from an
        /// address.
        /// </summary>
        private void CheckTagNameAllTextBox()
        {
            txtStartDr.Text = HelperFunctions.ConvertTagName(tagManager, txtStartDr.Text);
            txtStartIr.Text = HelperFunctions.ConvertTagName(tagManager, txtStartIr.Text);
        }
        #endregion
        /// <summary>
        /// tagManager is replaced by the provider passed to OpenDialog before it is used for symbol
        /// lookups.
        /// </summary>
        ITagValidator tagValidator = WindLDR.TagManager.TagValidator.Instance;
        ITagProvider tagManager = new TagManager.TagProvider();
        /// <summary>
        /// Name of the last "..." button clicked. ShowSymbol uses it to decide which box gets the
        /// chosen tag.
        /// </summary>
        string buttonName = string.Empty;
        /// <summary>
        /// Every symbol-table lookup here uses this id, and nothing in this class changes it from
        /// -1.
        /// </summary>
        int symbolTableID = -1;

        /// <summary>
        /// Shared source of localised captions, message texts and format strings.
        /// </summary>
        XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        #region Windows Form Designer generated code

        /// <summary>
        /// Owns the copy context menu, which is created with this container and released in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Carries DialogResult.Cancel and is the form's CancelButton, so Esc and the button both
        /// lead to the question in FormClosing.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX btnCancel;
        /// <summary>
        /// Carries DialogResult.OK and is the AcceptButton. btnOk_Click can turn that result into
        /// None to keep the form open.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.Controls.GroupPanel grpModules;
        private DevComponents.DotNetBar.LabelX lblModuleQuantity;
        /// <summary>
        /// Designer range 1 to 7, starting at 7. OpenDialog replaces the value and the maximum.
        /// </summary>
        private DevComponents.Editors.IntegerInput nudModuleQuantity;
        private DevComponents.DotNetBar.Controls.GroupPanel grpModuleLayout;
        private DevComponents.DotNetBar.PanelEx pnlSlot1;
        /// <summary>
        /// Shows only the PLC name. It has no click handler.
        /// </summary>
        private DevComponents.DotNetBar.PanelEx pnlCpuModule;
        private DevComponents.DotNetBar.LabelX lblSlot1;
        private DevComponents.DotNetBar.LabelX lblSlot7;
        private DevComponents.DotNetBar.PanelEx pnlSlot7;
        private DevComponents.DotNetBar.LabelX lblSlot6;
        private DevComponents.DotNetBar.PanelEx pnlSlot6;
        private DevComponents.DotNetBar.LabelX lblSlot5;
        private DevComponents.DotNetBar.PanelEx pnlSlot5;
        private DevComponents.DotNetBar.LabelX lblSlot4;
        private DevComponents.DotNetBar.PanelEx pnlSlot4;
        private DevComponents.DotNetBar.LabelX lblSlot3;
        private DevComponents.DotNetBar.PanelEx pnlSlot3;
        private DevComponents.DotNetBar.LabelX lblSlot2;
        private DevComponents.DotNetBar.PanelEx pnlSlot2;
        private DevComponents.DotNetBar.LabelX lblCpuModule;
        private DevComponents.DotNetBar.LabelX lblModuleType;
        /// <summary>
        /// Drop-down list style, so only the listed items can be chosen and no free text is
        /// entered.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbModuleType;
        private DevComponents.DotNetBar.ButtonX btnConfigure;
        /// <summary>
        /// Its context menu is menuCopyParameters, which the click handler opens at the cursor.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX btnCopySettings;
        private System.Windows.Forms.ContextMenuStrip menuCopyParameters;
        private System.Windows.Forms.ToolStripMenuItem menuSlot1;
        private System.Windows.Forms.ToolStripMenuItem menuSlot2;
        private System.Windows.Forms.ToolStripMenuItem menuSlot3;
        private System.Windows.Forms.ToolStripMenuItem menuSlot4;
        private System.Windows.Forms.ToolStripMenuItem menuSlot5;
        private System.Windows.Forms.ToolStripMenuItem menuSlot6;
        private System.Windows.Forms.ToolStripMenuItem menuSlot7;
        private DevComponents.DotNetBar.ButtonX btnStartIr;
        private DevComponents.DotNetBar.ButtonX btnStartDr;
        private DevComponents.DotNetBar.LabelX lblAllocatedIrRange;
        private DevComponents.DotNetBar.LabelX lblAllocatedDrRange;
        private DevComponents.DotNetBar.LabelX lblStartIr;
        private DevComponents.DotNetBar.LabelX lblStartDr;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtStartIr;
        /// <summary>
        /// Tag text boxes with custom-source auto-complete and a maximum of 20 characters.
        /// TextChanged, KeyDown and Leave are wired to this class.
        /// </summary>
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtStartDr;

        /// <summary>
        /// Releases the designer container, which holds the copy menu, and then the form's own
        /// resources.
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
        /// Lays out the diagram with the CPU panel first and the seven slot panels in a row. Their
        /// x positions are 164 + 103 × index and each is 104 wide, so neighbours share a one-pixel
        /// border. The "..." buttons start hidden, and events are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.grpModules = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnStartIr = new DevComponents.DotNetBar.ButtonX();
            this.btnStartDr = new DevComponents.DotNetBar.ButtonX();
            this.lblAllocatedIrRange = new DevComponents.DotNetBar.LabelX();
            this.lblAllocatedDrRange = new DevComponents.DotNetBar.LabelX();
            this.txtStartIr = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.lblStartIr = new DevComponents.DotNetBar.LabelX();
            this.txtStartDr = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.lblStartDr = new DevComponents.DotNetBar.LabelX();
            this.btnCopySettings = new DevComponents.DotNetBar.ButtonX();
            this.menuCopyParameters = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuSlot1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSlot2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSlot3 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSlot4 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSlot5 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSlot6 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSlot7 = new System.Windows.Forms.ToolStripMenuItem();
            this.btnConfigure = new DevComponents.DotNetBar.ButtonX();
            this.cmbModuleType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblModuleType = new DevComponents.DotNetBar.LabelX();
            this.lblModuleQuantity = new DevComponents.DotNetBar.LabelX();
            this.nudModuleQuantity = new DevComponents.Editors.IntegerInput();
            this.grpModuleLayout = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblSlot7 = new DevComponents.DotNetBar.LabelX();
            this.pnlSlot7 = new DevComponents.DotNetBar.PanelEx();
            this.lblSlot6 = new DevComponents.DotNetBar.LabelX();
            this.pnlSlot6 = new DevComponents.DotNetBar.PanelEx();
            this.lblSlot5 = new DevComponents.DotNetBar.LabelX();
            this.pnlSlot5 = new DevComponents.DotNetBar.PanelEx();
            this.lblSlot4 = new DevComponents.DotNetBar.LabelX();
            this.pnlSlot4 = new DevComponents.DotNetBar.PanelEx();
            this.lblSlot3 = new DevComponents.DotNetBar.LabelX();
            this.pnlSlot3 = new DevComponents.DotNetBar.PanelEx();
            this.lblSlot2 = new DevComponents.DotNetBar.LabelX();
            this.pnlSlot2 = new DevComponents.DotNetBar.PanelEx();
            this.lblSlot1 = new DevComponents.DotNetBar.LabelX();
            this.lblCpuModule = new DevComponents.DotNetBar.LabelX();
            this.pnlSlot1 = new DevComponents.DotNetBar.PanelEx();
            this.pnlCpuModule = new DevComponents.DotNetBar.PanelEx();
            this.grpModules.SuspendLayout();
            this.menuCopyParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudModuleQuantity)).BeginInit();
            this.grpModuleLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(848, 452);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(758, 452);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 3;
            this.btnOK.Tag = "TXT=OK_0;";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            this.btnOK.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // grpModules
            // 
            this.grpModules.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpModules.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpModules.Controls.Add(this.btnStartIr);
            this.grpModules.Controls.Add(this.btnStartDr);
            this.grpModules.Controls.Add(this.lblAllocatedIrRange);
            this.grpModules.Controls.Add(this.lblAllocatedDrRange);
            this.grpModules.Controls.Add(this.txtStartIr);
            this.grpModules.Controls.Add(this.lblStartIr);
            this.grpModules.Controls.Add(this.txtStartDr);
            this.grpModules.Controls.Add(this.lblStartDr);
            this.grpModules.Controls.Add(this.btnCopySettings);
            this.grpModules.Controls.Add(this.btnConfigure);
            this.grpModules.Controls.Add(this.cmbModuleType);
            this.grpModules.Controls.Add(this.lblModuleType);
            this.grpModules.DrawTitleBox = false;
            this.grpModules.Location = new System.Drawing.Point(7, 285);
            this.grpModules.Name = "grpModules";
            this.grpModules.Size = new System.Drawing.Size(921, 161);
            this.grpModules.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpModules.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpModules.Style.BackColorGradientAngle = 90;
            this.grpModules.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpModules.Style.BorderBottomWidth = 1;
            this.grpModules.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpModules.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpModules.Style.BorderLeftWidth = 1;
            this.grpModules.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpModules.Style.BorderRightWidth = 1;
            this.grpModules.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpModules.Style.BorderTopWidth = 1;
            this.grpModules.Style.CornerDiameter = 4;
            this.grpModules.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpModules.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpModules.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpModules.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpModules.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpModules.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpModules.TabIndex = 2;
            this.grpModules.Tag = "TXT=EX_MODULES_SETTINGS_0;";
            this.grpModules.Text = "Module Settings";
            // 
            // btnStartIr
            // 
            this.btnStartIr.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStartIr.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnStartIr.Location = new System.Drawing.Point(274, 65);
            this.btnStartIr.Name = "btnStartIr";
            this.btnStartIr.Size = new System.Drawing.Size(18, 17);
            this.btnStartIr.TabIndex = 8;
            this.btnStartIr.TabStop = false;
            this.btnStartIr.Tag = "1";
            this.btnStartIr.Text = "...";
            this.btnStartIr.Visible = false;
            this.btnStartIr.Click += new System.EventHandler(this.btnTagNameEditor_Click);
            // 
            // btnStartDr
            // 
            this.btnStartDr.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStartDr.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnStartDr.Location = new System.Drawing.Point(274, 38);
            this.btnStartDr.Name = "btnStartDr";
            this.btnStartDr.Size = new System.Drawing.Size(18, 17);
            this.btnStartDr.TabIndex = 4;
            this.btnStartDr.TabStop = false;
            this.btnStartDr.Tag = "1";
            this.btnStartDr.Text = "...";
            this.btnStartDr.Visible = false;
            this.btnStartDr.Click += new System.EventHandler(this.btnTagNameEditor_Click);
            // 
            // lblAllocatedIrRange
            // 
            this.lblAllocatedIrRange.AutoSize = true;
            this.lblAllocatedIrRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAllocatedIrRange.Location = new System.Drawing.Point(295, 67);
            this.lblAllocatedIrRange.Name = "lblAllocatedIrRange";
            this.lblAllocatedIrRange.Size = new System.Drawing.Size(158, 17);
            this.lblAllocatedIrRange.TabIndex = 9;
            this.lblAllocatedIrRange.Tag = "";
            this.lblAllocatedIrRange.Text = "Allocated internal relays range";
            // 
            // lblAllocatedDrRange
            // 
            this.lblAllocatedDrRange.AutoSize = true;
            this.lblAllocatedDrRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAllocatedDrRange.Location = new System.Drawing.Point(295, 40);
            this.lblAllocatedDrRange.Name = "lblAllocatedDrRange";
            this.lblAllocatedDrRange.Size = new System.Drawing.Size(155, 17);
            this.lblAllocatedDrRange.TabIndex = 5;
            this.lblAllocatedDrRange.Tag = "";
            this.lblAllocatedDrRange.Text = "Allocated data registers range";
            // 
            // txtStartIr
            // 
            this.txtStartIr.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtStartIr.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtStartIr.Border.Class = "TextBoxBorder";
            this.txtStartIr.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtStartIr.IsItemSelectedEnter = false;
            this.txtStartIr.IsExistAutoCompListData = false;
            this.txtStartIr.Location = new System.Drawing.Point(175, 63);
            this.txtStartIr.MaxLength = 20;
            this.txtStartIr.Name = "txtStartIr";
            this.txtStartIr.Size = new System.Drawing.Size(117, 21);
            this.txtStartIr.TabIndex = 7;
            this.txtStartIr.TextChanged += new System.EventHandler(this.txtStartIr_TextChanged);
            this.txtStartIr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDr_KeyDown);
            this.txtStartIr.Leave += new System.EventHandler(this.txtStartIr_Leave);
            // 
            // lblStartIr
            // 
            this.lblStartIr.AutoSize = true;
            this.lblStartIr.BackColor = System.Drawing.SystemColors.Control;
            this.lblStartIr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStartIr.Location = new System.Drawing.Point(51, 67);
            this.lblStartIr.Name = "lblStartIr";
            this.lblStartIr.Size = new System.Drawing.Size(80, 17);
            this.lblStartIr.TabIndex = 6;
            this.lblStartIr.Tag = "TXT=TEMP_MODULE_IR;";
            this.lblStartIr.Text = "Internal Relay:";
            // 
            // txtStartDr
            // 
            this.txtStartDr.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtStartDr.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtStartDr.Border.Class = "TextBoxBorder";
            this.txtStartDr.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtStartDr.IsItemSelectedEnter = false;
            this.txtStartDr.IsExistAutoCompListData = false;
            this.txtStartDr.Location = new System.Drawing.Point(175, 36);
            this.txtStartDr.MaxLength = 20;
            this.txtStartDr.Name = "txtStartDr";
            this.txtStartDr.Size = new System.Drawing.Size(117, 21);
            this.txtStartDr.TabIndex = 3;
            this.txtStartDr.TextChanged += new System.EventHandler(this.txtStartDr_TextChanged);
            this.txtStartDr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDr_KeyDown);
            this.txtStartDr.Leave += new System.EventHandler(this.txtStartDr_Leave);
            // 
            // lblStartDr
            // 
            this.lblStartDr.AutoSize = true;
            this.lblStartDr.BackColor = System.Drawing.SystemColors.Control;
            this.lblStartDr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStartDr.Location = new System.Drawing.Point(51, 40);
            this.lblStartDr.Name = "lblStartDr";
            this.lblStartDr.Size = new System.Drawing.Size(78, 17);
            this.lblStartDr.TabIndex = 2;
            this.lblStartDr.Tag = "TXT=TEMP_MODULE_DR;";
            this.lblStartDr.Text = "Data Register:";
            // 
            // btnCopySettings
            // 
            this.btnCopySettings.AccessibleRole = System.Windows.Forms.AccessibleRole.ButtonMenu;
            this.btnCopySettings.ContextMenuStrip = this.menuCopyParameters;
            this.btnCopySettings.Location = new System.Drawing.Point(702, 99);
            this.btnCopySettings.Name = "btnCopySettings";
            this.btnCopySettings.Size = new System.Drawing.Size(170, 24);
            this.btnCopySettings.TabIndex = 11;
            this.btnCopySettings.Tag = "TXT=COPY_TO_0;";
            this.btnCopySettings.Text = "Copy &Parameters To";
            this.btnCopySettings.ThemeAware = true;
            this.btnCopySettings.Click += new System.EventHandler(this.btnCopySettings_Click);
            // 
            // menuCopyParameters
            // 
            this.menuCopyParameters.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSlot1,
            this.menuSlot2,
            this.menuSlot3,
            this.menuSlot4,
            this.menuSlot5,
            this.menuSlot6,
            this.menuSlot7});
            this.menuCopyParameters.Name = "menuCopyParameters";
            this.menuCopyParameters.Size = new System.Drawing.Size(104, 158);
            this.menuCopyParameters.Opened += new System.EventHandler(this.menuCopyParameters_Opened);
            // 
            // menuSlot1
            // 
            this.menuSlot1.Name = "menuSlot1";
            this.menuSlot1.Size = new System.Drawing.Size(103, 22);
            this.menuSlot1.Text = "Slot 1";
            this.menuSlot1.Click += new System.EventHandler(this.menuSlot1_Click);
            // 
            // menuSlot2
            // 
            this.menuSlot2.Name = "menuSlot2";
            this.menuSlot2.Size = new System.Drawing.Size(103, 22);
            this.menuSlot2.Text = "Slot 2";
            this.menuSlot2.Click += new System.EventHandler(this.menuSlot2_Click);
            // 
            // menuSlot3
            // 
            this.menuSlot3.Name = "menuSlot3";
            this.menuSlot3.Size = new System.Drawing.Size(103, 22);
            this.menuSlot3.Text = "Slot 3";
            this.menuSlot3.Click += new System.EventHandler(this.menuSlot3_Click);
            // 
            // menuSlot4
            // 
            this.menuSlot4.Name = "menuSlot4";
            this.menuSlot4.Size = new System.Drawing.Size(103, 22);
            this.menuSlot4.Text = "Slot 4";
            this.menuSlot4.Click += new System.EventHandler(this.menuSlot4_Click);
            // 
            // menuSlot5
            // 
            this.menuSlot5.Name = "menuSlot5";
            this.menuSlot5.Size = new System.Drawing.Size(103, 22);
            this.menuSlot5.Text = "Slot 5";
            this.menuSlot5.Click += new System.EventHandler(this.menuSlot5_Click);
            // 
            // menuSlot6
            // 
            this.menuSlot6.Name = "menuSlot6";
            this.menuSlot6.Size = new System.Drawing.Size(103, 22);
            this.menuSlot6.Text = "Slot 6";
            this.menuSlot6.Click += new System.EventHandler(this.menuSlot6_Click);
            // 
            // menuSlot7
            // 
            this.menuSlot7.Name = "menuSlot7";
            this.menuSlot7.Size = new System.Drawing.Size(103, 22);
            this.menuSlot7.Text = "Slot 7";
            this.menuSlot7.Click += new System.EventHandler(this.menuSlot7_Click);
            // 
            // btnConfigure
            // 
            this.btnConfigure.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnConfigure.Location = new System.Drawing.Point(524, 99);
            this.btnConfigure.Name = "btnConfigure";
            this.btnConfigure.Size = new System.Drawing.Size(170, 24);
            this.btnConfigure.TabIndex = 10;
            this.btnConfigure.Tag = "TXT=CONFIGURE_1;";
            this.btnConfigure.Text = "&Configure Parameters";
            this.btnConfigure.ThemeAware = true;
            this.btnConfigure.Click += new System.EventHandler(this.btnConfigure_Click);
            // 
            // cmbModuleType
            // 
            this.cmbModuleType.DisplayMember = "Text";
            this.cmbModuleType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbModuleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModuleType.FormattingEnabled = true;
            this.cmbModuleType.ItemHeight = 15;
            this.cmbModuleType.Location = new System.Drawing.Point(175, 9);
            this.cmbModuleType.Name = "cmbModuleType";
            this.cmbModuleType.Size = new System.Drawing.Size(281, 21);
            this.cmbModuleType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbModuleType.TabIndex = 1;
            this.cmbModuleType.SelectedIndexChanged += new System.EventHandler(this.cmbModuleType_SelectedIndexChanged);
            // 
            // lblModuleType
            // 
            this.lblModuleType.AutoSize = true;
            this.lblModuleType.BackColor = System.Drawing.SystemColors.Control;
            this.lblModuleType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblModuleType.Location = new System.Drawing.Point(50, 13);
            this.lblModuleType.Name = "lblModuleType";
            this.lblModuleType.Size = new System.Drawing.Size(95, 17);
            this.lblModuleType.TabIndex = 0;
            this.lblModuleType.Tag = "TXT=TEMP_MODULE_TYPE;";
            this.lblModuleType.Text = "Module Type No.:";
            // 
            // lblModuleQuantity
            // 
            this.lblModuleQuantity.AutoSize = true;
            this.lblModuleQuantity.BackColor = System.Drawing.SystemColors.Control;
            this.lblModuleQuantity.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblModuleQuantity.Location = new System.Drawing.Point(12, 9);
            this.lblModuleQuantity.Name = "lblModuleQuantity";
            this.lblModuleQuantity.Size = new System.Drawing.Size(111, 17);
            this.lblModuleQuantity.TabIndex = 0;
            this.lblModuleQuantity.Tag = "TXT=QUANTITY_MODULES_0;";
            this.lblModuleQuantity.Text = "Quantity of modules:";
            // 
            // nudModuleQuantity
            // 
            this.nudModuleQuantity.AllowEmptyState = false;
            this.nudModuleQuantity.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudModuleQuantity.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudModuleQuantity.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.nudModuleQuantity.Location = new System.Drawing.Point(130, 5);
            this.nudModuleQuantity.MaxValue = 7;
            this.nudModuleQuantity.MinValue = 1;
            this.nudModuleQuantity.Name = "nudModuleQuantity";
            this.nudModuleQuantity.ShowUpDown = true;
            this.nudModuleQuantity.Size = new System.Drawing.Size(80, 21);
            this.nudModuleQuantity.TabIndex = 1;
            this.nudModuleQuantity.Value = 7;
            this.nudModuleQuantity.ValueChanged += new System.EventHandler(this.nudModuleQuantity_ValueChanged);
            // 
            // grpModuleLayout
            // 
            this.grpModuleLayout.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpModuleLayout.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpModuleLayout.Controls.Add(this.lblSlot7);
            this.grpModuleLayout.Controls.Add(this.pnlSlot7);
            this.grpModuleLayout.Controls.Add(this.lblSlot6);
            this.grpModuleLayout.Controls.Add(this.pnlSlot6);
            this.grpModuleLayout.Controls.Add(this.lblSlot5);
            this.grpModuleLayout.Controls.Add(this.pnlSlot5);
            this.grpModuleLayout.Controls.Add(this.lblSlot4);
            this.grpModuleLayout.Controls.Add(this.pnlSlot4);
            this.grpModuleLayout.Controls.Add(this.lblSlot3);
            this.grpModuleLayout.Controls.Add(this.pnlSlot3);
            this.grpModuleLayout.Controls.Add(this.lblSlot2);
            this.grpModuleLayout.Controls.Add(this.pnlSlot2);
            this.grpModuleLayout.Controls.Add(this.lblSlot1);
            this.grpModuleLayout.Controls.Add(this.lblCpuModule);
            this.grpModuleLayout.Controls.Add(this.pnlSlot1);
            this.grpModuleLayout.Controls.Add(this.pnlCpuModule);
            this.grpModuleLayout.Controls.Add(this.lblModuleQuantity);
            this.grpModuleLayout.Controls.Add(this.nudModuleQuantity);
            this.grpModuleLayout.DrawTitleBox = false;
            this.grpModuleLayout.Location = new System.Drawing.Point(7, 7);
            this.grpModuleLayout.Name = "grpModuleLayout";
            this.grpModuleLayout.Size = new System.Drawing.Size(921, 272);
            this.grpModuleLayout.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpModuleLayout.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpModuleLayout.Style.BackColorGradientAngle = 90;
            this.grpModuleLayout.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpModuleLayout.Style.BorderBottomWidth = 1;
            this.grpModuleLayout.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpModuleLayout.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpModuleLayout.Style.BorderLeftWidth = 1;
            this.grpModuleLayout.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpModuleLayout.Style.BorderRightWidth = 1;
            this.grpModuleLayout.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpModuleLayout.Style.BorderTopWidth = 1;
            this.grpModuleLayout.Style.CornerDiameter = 4;
            this.grpModuleLayout.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpModuleLayout.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpModuleLayout.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpModuleLayout.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpModuleLayout.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpModuleLayout.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpModuleLayout.TabIndex = 1;
            this.grpModuleLayout.Tag = "TXT=EX_MODULES_0;";
            this.grpModuleLayout.Text = "Expansion Modules";
            // 
            // lblSlot7
            // 
            this.lblSlot7.AutoSize = true;
            this.lblSlot7.BackColor = System.Drawing.SystemColors.Control;
            this.lblSlot7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSlot7.Location = new System.Drawing.Point(782, 41);
            this.lblSlot7.Name = "lblSlot7";
            this.lblSlot7.Size = new System.Drawing.Size(35, 17);
            this.lblSlot7.TabIndex = 16;
            this.lblSlot7.Text = "Slot 7";
            // 
            // pnlSlot7
            // 
            this.pnlSlot7.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlSlot7.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlSlot7.Location = new System.Drawing.Point(782, 60);
            this.pnlSlot7.Name = "pnlSlot7";
            this.pnlSlot7.Size = new System.Drawing.Size(104, 167);
            this.pnlSlot7.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlSlot7.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.pnlSlot7.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.pnlSlot7.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlSlot7.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlSlot7.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlSlot7.Style.GradientAngle = 90;
            this.pnlSlot7.TabIndex = 17;
            this.pnlSlot7.Click += new System.EventHandler(this.pnlSlot7_Click);
            // 
            // lblSlot6
            // 
            this.lblSlot6.AutoSize = true;
            this.lblSlot6.BackColor = System.Drawing.SystemColors.Control;
            this.lblSlot6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSlot6.Location = new System.Drawing.Point(679, 41);
            this.lblSlot6.Name = "lblSlot6";
            this.lblSlot6.Size = new System.Drawing.Size(35, 17);
            this.lblSlot6.TabIndex = 14;
            this.lblSlot6.Text = "Slot 6";
            // 
            // pnlSlot6
            // 
            this.pnlSlot6.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlSlot6.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlSlot6.Location = new System.Drawing.Point(679, 60);
            this.pnlSlot6.Name = "pnlSlot6";
            this.pnlSlot6.Size = new System.Drawing.Size(104, 167);
            this.pnlSlot6.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlSlot6.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.pnlSlot6.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.pnlSlot6.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlSlot6.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlSlot6.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlSlot6.Style.GradientAngle = 90;
            this.pnlSlot6.TabIndex = 15;
            this.pnlSlot6.Click += new System.EventHandler(this.pnlSlot6_Click);
            // 
            // lblSlot5
            // 
            this.lblSlot5.AutoSize = true;
            this.lblSlot5.BackColor = System.Drawing.SystemColors.Control;
            this.lblSlot5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSlot5.Location = new System.Drawing.Point(576, 41);
            this.lblSlot5.Name = "lblSlot5";
            this.lblSlot5.Size = new System.Drawing.Size(35, 17);
            this.lblSlot5.TabIndex = 12;
            this.lblSlot5.Text = "Slot 5";
            // 
            // pnlSlot5
            // 
            this.pnlSlot5.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlSlot5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlSlot5.Location = new System.Drawing.Point(576, 60);
            this.pnlSlot5.Name = "pnlSlot5";
            this.pnlSlot5.Size = new System.Drawing.Size(104, 167);
            this.pnlSlot5.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlSlot5.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.pnlSlot5.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.pnlSlot5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlSlot5.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlSlot5.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlSlot5.Style.GradientAngle = 90;
            this.pnlSlot5.TabIndex = 13;
            this.pnlSlot5.Click += new System.EventHandler(this.pnlSlot5_Click);
            // 
            // lblSlot4
            // 
            this.lblSlot4.AutoSize = true;
            this.lblSlot4.BackColor = System.Drawing.SystemColors.Control;
            this.lblSlot4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSlot4.Location = new System.Drawing.Point(473, 41);
            this.lblSlot4.Name = "lblSlot4";
            this.lblSlot4.Size = new System.Drawing.Size(35, 17);
            this.lblSlot4.TabIndex = 10;
            this.lblSlot4.Text = "Slot 4";
            // 
            // pnlSlot4
            // 
            this.pnlSlot4.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlSlot4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlSlot4.Location = new System.Drawing.Point(473, 60);
            this.pnlSlot4.Name = "pnlSlot4";
            this.pnlSlot4.Size = new System.Drawing.Size(104, 167);
            this.pnlSlot4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlSlot4.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.pnlSlot4.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.pnlSlot4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlSlot4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlSlot4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlSlot4.Style.GradientAngle = 90;
            this.pnlSlot4.TabIndex = 11;
            this.pnlSlot4.Click += new System.EventHandler(this.pnlSlot4_Click);
            // 
            // lblSlot3
            // 
            this.lblSlot3.AutoSize = true;
            this.lblSlot3.BackColor = System.Drawing.SystemColors.Control;
            this.lblSlot3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSlot3.Location = new System.Drawing.Point(370, 41);
            this.lblSlot3.Name = "lblSlot3";
            this.lblSlot3.Size = new System.Drawing.Size(35, 17);
            this.lblSlot3.TabIndex = 8;
            this.lblSlot3.Text = "Slot 3";
            // 
            // pnlSlot3
            // 
            this.pnlSlot3.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlSlot3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlSlot3.Location = new System.Drawing.Point(370, 60);
            this.pnlSlot3.Name = "pnlSlot3";
            this.pnlSlot3.Size = new System.Drawing.Size(104, 167);
            this.pnlSlot3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlSlot3.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.pnlSlot3.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.pnlSlot3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlSlot3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlSlot3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlSlot3.Style.GradientAngle = 90;
            this.pnlSlot3.TabIndex = 9;
            this.pnlSlot3.Click += new System.EventHandler(this.pnlSlot3_Click);
            // 
            // lblSlot2
            // 
            this.lblSlot2.AutoSize = true;
            this.lblSlot2.BackColor = System.Drawing.SystemColors.Control;
            this.lblSlot2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSlot2.Location = new System.Drawing.Point(267, 41);
            this.lblSlot2.Name = "lblSlot2";
            this.lblSlot2.Size = new System.Drawing.Size(35, 17);
            this.lblSlot2.TabIndex = 6;
            this.lblSlot2.Text = "Slot 2";
            // 
            // pnlSlot2
            // 
            this.pnlSlot2.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlSlot2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlSlot2.Location = new System.Drawing.Point(267, 60);
            this.pnlSlot2.Name = "pnlSlot2";
            this.pnlSlot2.Size = new System.Drawing.Size(104, 167);
            this.pnlSlot2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlSlot2.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.pnlSlot2.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.pnlSlot2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlSlot2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlSlot2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlSlot2.Style.GradientAngle = 90;
            this.pnlSlot2.TabIndex = 7;
            this.pnlSlot2.Click += new System.EventHandler(this.pnlSlot2_Click);
            // 
            // lblSlot1
            // 
            this.lblSlot1.AutoSize = true;
            this.lblSlot1.BackColor = System.Drawing.SystemColors.Control;
            this.lblSlot1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSlot1.Location = new System.Drawing.Point(164, 41);
            this.lblSlot1.Name = "lblSlot1";
            this.lblSlot1.Size = new System.Drawing.Size(35, 17);
            this.lblSlot1.TabIndex = 4;
            this.lblSlot1.Text = "Slot 1";
            // 
            // lblCpuModule
            // 
            this.lblCpuModule.AutoSize = true;
            this.lblCpuModule.BackColor = System.Drawing.SystemColors.Control;
            this.lblCpuModule.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCpuModule.Location = new System.Drawing.Point(50, 41);
            this.lblCpuModule.Name = "lblCpuModule";
            this.lblCpuModule.Size = new System.Drawing.Size(67, 17);
            this.lblCpuModule.TabIndex = 2;
            this.lblCpuModule.Tag = "TXT=CPU_MODULE_0;";
            this.lblCpuModule.Text = "CPU module";
            // 
            // pnlSlot1
            // 
            this.pnlSlot1.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlSlot1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlSlot1.Location = new System.Drawing.Point(164, 60);
            this.pnlSlot1.Name = "pnlSlot1";
            this.pnlSlot1.Size = new System.Drawing.Size(104, 167);
            this.pnlSlot1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlSlot1.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.pnlSlot1.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.pnlSlot1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlSlot1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlSlot1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlSlot1.Style.GradientAngle = 90;
            this.pnlSlot1.TabIndex = 5;
            this.pnlSlot1.Click += new System.EventHandler(this.pnlSlot1_Click);
            // 
            // pnlCpuModule
            // 
            this.pnlCpuModule.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlCpuModule.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlCpuModule.Location = new System.Drawing.Point(50, 60);
            this.pnlCpuModule.Name = "pnlCpuModule";
            this.pnlCpuModule.Size = new System.Drawing.Size(115, 167);
            this.pnlCpuModule.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlCpuModule.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.pnlCpuModule.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.pnlCpuModule.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlCpuModule.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlCpuModule.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlCpuModule.Style.GradientAngle = 90;
            this.pnlCpuModule.TabIndex = 3;
            // 
            // ExpansionModulesMainDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(935, 481);
            this.Controls.Add(this.grpModuleLayout);
            this.Controls.Add(this.grpModules);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExpansionModulesMainDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=EX_MODULE_CONFIGURATION_0;";
            this.Text = "Expansion Modules Configuration";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.ExpansionModulesMainDialog_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ANSTMainDialog_FormClosing);
            this.Shown += new System.EventHandler(this.ExpansionModulesMainDialog_Shown);
            this.grpModules.ResumeLayout(false);
            this.grpModules.PerformLayout();
            this.menuCopyParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudModuleQuantity)).EndInit();
            this.grpModuleLayout.ResumeLayout(false);
            this.grpModuleLayout.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
