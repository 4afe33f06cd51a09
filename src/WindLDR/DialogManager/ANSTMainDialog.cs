/*
 * Edits the settings of up to seven analog I/O module slots placed beside a CPU module, and stores
 * them as a flat list of strings. LoadSymbol parses that list into the shared anstModules model,
 * UpdateSlotAccordingToPLC limits the slot count, and UpdateDialog copies each module into its
 * slot's read-only text boxes. Slot check boxes and Configure buttons change the model; a
 * Configure dialog works on it directly, and the model is put back from a snapshot on cancel. OK
 * validates the selection, writes the model back in the same field order LoadSymbol reads, and
 * hands symbols and strings to GetSymbolRef. The reader and writer must keep an identical string
 * layout, and the control arrays must be filled before any slot is shown or hidden.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.Instructions.MacroInstructions;
using WindLDR.DataClasses.Online;

namespace WindLDR.DialogManager
{
    public partial class ANSTMainDialog : Form
    {
        /// <summary>
        /// Symbol table that OK adds module symbols to; passed on to ConfigureParametersDialog as
        /// well.
        /// </summary>
        private int symbolTableID = 0;
        /// <summary>
        /// Operand list built on OK: one empty entry for element 1274, then one symbol entry per
        /// enabled module, in slot order.
        /// </summary>
        private List<OperandStruct> symbolRefSource = null;

        /// <summary>
        /// Callback invoked at the end of a successful OK with the symbol list, the element ID from
        /// Tag and the serialised strings; it must be set before OK is pressed, since it is called
        /// without a null check.
        /// </summary>
        public getSymbolRefMacroInstruction GetSymbolRef = null;
        /// <summary>
        /// Result of the last successful OK; filled by CommunicationDataListToStrings from
        /// rungElement.
        /// </summary>
        private string[] communicationData = null;

        /// <summary>
        /// Shared model of all slots. Every display, validation and serialisation step reads it,
        /// and HandleConfigureDialog may replace the reference.
        /// </summary>
        private ValterenAnalogModules anstModules = null;

        /// <summary>
        /// Zero-based slot indexes. The group-box helpers take 1-based slot numbers, so callers
        /// pass these plus one.
        /// </summary>
        private const int DF_ANST_SLOT1 = 0;
        private const int DF_ANST_SLOT2 = 1;
        private const int DF_ANST_SLOT3 = 2;
        private const int DF_ANST_SLOT4 = 3;
        private const int DF_ANST_SLOT5 = 4;
        private const int DF_ANST_SLOT6 = 5;
        private const int DF_ANST_SLOT7 = 6;

        /// <summary>
        /// Communication Data
        /// </summary>
        public string[] CommunicationData
        {
            // Holds what OK produced, or whatever the caller assigned; LoadSymbol takes its input
            // as a parameter rather than from here.
            get { return communicationData; }
            set { communicationData = value; }
        }
        /// <summary>
        /// The default instance is replaced by the constructor argument, so every symbol-table call
        /// goes to the caller's provider.
        /// </summary>
        ITagProvider tagManager = new TagManager.TagProvider();
        /// <summary>
        /// Used only as an indexed string container while OK serialises the model; its items are
        /// then copied out into communicationData.
        /// </summary>
        RungElement rungElement = new RungElement();

        /// <summary>
        /// Supplies the localised format strings and messages. btnOk_Click declares a local of the
        /// same name that hides this field.
        /// </summary>
        readonly XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        /// <summary>
        /// Creates the model before InitializeComponent. InitialiseControls must run after
        /// InitializeComponent because it stores the control references that InitializeComponent
        /// creates.
        /// </summary>
        public ANSTMainDialog(WindLDR.CommonInterfaces.TagManager.ITagProvider tagManager, int symbolTableID)
        {
            this.tagManager = tagManager;
            this.symbolTableID = symbolTableID;
            symbolRefSource = new List<OperandStruct>();
            anstModules = new ValterenAnalogModules();
            InitializeComponent();
            InitialiseControls();
            // Overrides the designer text; LoadSymbol later replaces it again with the current PLC
            // name.
            txtTypeCPUModule.Text = @"FC5A-D32X3";
            if (Tag == null) Tag = string.Empty;
            // Stores element ID 1274 in the data part of Tag. OK, help and the validity check all
            // read the ID back from there.
            Tag = GlobalFunctions.SetTextPart(Tag.ToString(), (1274).ToString(), TextPart.DATA_TEXT);
            // Runs last so the TXT= keys on the controls' Tag strings can set their text in the
            // current language.
            MultiLanguage.Default.UpdateStrings(this);
        }

        /// <summary>
        /// Maps slot index 0..6 to that slot's nine controls, so Show/HideGroupBoxControls can work
        /// by number. Calling it again, as Load does, stores the same references.
        /// </summary>
        void InitialiseControls()
        {
            arrConfigureButton[0] = btnConfigureSlot1;
            arrConfigureButton[1] = btnConfigureSlot2;
            arrConfigureButton[2] = btnConfigureSlot3;
            arrConfigureButton[3] = btnConfigureSlot4;
            arrConfigureButton[4] = btnConfigureSlot5;
            arrConfigureButton[5] = btnConfigureSlot6;
            arrConfigureButton[6] = btnConfigureSlot7;

            arrTypeLabel[0] = lblTypeSlot1;
            arrTypeLabel[1] = lblTypeSlot2;
            arrTypeLabel[2] = lblTypeSlot3;
            arrTypeLabel[3] = lblTypeSlot4;
            arrTypeLabel[4] = lblTypeSlot5;
            arrTypeLabel[5] = lblTypeSlot6;
            arrTypeLabel[6] = lblTypeSlot7;

            arrTypeTextbox[0] = txtTypeSlot1;
            arrTypeTextbox[1] = txtTypeSlot2;
            arrTypeTextbox[2] = txtTypeSlot3;
            arrTypeTextbox[3] = txtTypeSlot4;
            arrTypeTextbox[4] = txtTypeSlot5;
            arrTypeTextbox[5] = txtTypeSlot6;
            arrTypeTextbox[6] = txtTypeSlot7;

            arrDRAllocationLabel[0] = lblDRAllocationSlot1;
            arrDRAllocationLabel[1] = lblDRAllocationSlot2;
            arrDRAllocationLabel[2] = lblDRAllocationSlot3;
            arrDRAllocationLabel[3] = lblDRAllocationSlot4;
            arrDRAllocationLabel[4] = lblDRAllocationSlot5;
            arrDRAllocationLabel[5] = lblDRAllocationSlot6;
            arrDRAllocationLabel[6] = lblDRAllocationSlot7;

            arrDRAllocationTextbox[0] = txtDRAllocationSlot1;
            arrDRAllocationTextbox[1] = txtDRAllocationSlot2;
            arrDRAllocationTextbox[2] = txtDRAllocationSlot3;
            arrDRAllocationTextbox[3] = txtDRAllocationSlot4;
            arrDRAllocationTextbox[4] = txtDRAllocationSlot5;
            arrDRAllocationTextbox[5] = txtDRAllocationSlot6;
            arrDRAllocationTextbox[6] = txtDRAllocationSlot7;

            arrDataLabel[0] = lblDataSlot1;
            arrDataLabel[1] = lblDataSlot2;
            arrDataLabel[2] = lblDataSlot3;
            arrDataLabel[3] = lblDataSlot4;
            arrDataLabel[4] = lblDataSlot5;
            arrDataLabel[5] = lblDataSlot6;
            arrDataLabel[6] = lblDataSlot7;

            arrDataTextbox[0] = txtDataSlot1;
            arrDataTextbox[1] = txtDataSlot2;
            arrDataTextbox[2] = txtDataSlot3;
            arrDataTextbox[3] = txtDataSlot4;
            arrDataTextbox[4] = txtDataSlot5;
            arrDataTextbox[5] = txtDataSlot6;
            arrDataTextbox[6] = txtDataSlot7;

            arrStatusLabel[0] = lblStatusSlot1;
            arrStatusLabel[1] = lblStatusSlot2;
            arrStatusLabel[2] = lblStatusSlot3;
            arrStatusLabel[3] = lblStatusSlot4;
            arrStatusLabel[4] = lblStatusSlot5;
            arrStatusLabel[5] = lblStatusSlot6;
            arrStatusLabel[6] = lblStatusSlot7;

            arrStatusTextbox[0] = txtStatusSlot1;
            arrStatusTextbox[1] = txtStatusSlot2;
            arrStatusTextbox[2] = txtStatusSlot3;
            arrStatusTextbox[3] = txtStatusSlot4;
            arrStatusTextbox[4] = txtStatusSlot5;
            arrStatusTextbox[5] = txtStatusSlot6;
            arrStatusTextbox[6] = txtStatusSlot7;
        }

        /// <summary>
        /// Sets how many slots are visible, then refreshes all seven slots from the model. For
        /// example, with a count of 4, indexes 0..3 are shown and 4..6 are hidden, yet all seven
        /// still get their text refreshed.
        /// </summary>
        void UpdateSlotAccordingToPLC(List<OperandStruct> operandStructList, bool isNew)
        {
            int slotNo;

            // && binds tighter than ||, so the test reads (FC4A by both checks) or (FC5A brick and
            // FC5A). For any other PLC the module count stays as the model holds it.
            if (PLC.IsFc4a(GlobalFunctions.PLCType) && GlobalFunctions.IsFC4A(GlobalFunctions.PLCType)
                || PLC.IsFc5aBrick(GlobalFunctions.PLCType) && GlobalFunctions.IsFC5A(GlobalFunctions.PLCType))
            {
                // A new instruction on these PLCs is always limited to four slots.
                if (isNew)
                {
                    anstModules.SetNumModule(4);
                }
                else
                {
                    // An existing instruction keeps its larger count only if one of indexes 4..6
                    // (slots 5–7) is enabled; otherwise it drops to four, as for a new one.
                    bool found = false;
                    for (int i = 4; i < 7; i++)
                    {
                        if (anstModules.GetEnabled(i))
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        anstModules.SetNumModule(4);
                    }
                }
            }
            // Slots with an index below this count are shown; the rest are hidden together with
            // their check box.
            slotNo = anstModules.GetNumModule();

            for (int i = 0; i < 7; i++)
            {
                if (slotNo > i)
                {
                    EnableSlot(i, true);
                }
                else
                {
                    EnableSlot(i, false);
                }
                // Runs for hidden slots too, so their check box state still follows the model.
                UpdateDialog(i);
            }
        }

        /// <summary>
        /// Parses the string layout that btnOk_Click writes back into anstModules, then fixes the
        /// visible slots. An empty array returns right after the CPU type is set; a null first
        /// entry is treated as a new instruction.
        /// </summary>
        public void LoadSymbol(List<OperandStruct> operandStructList, string[] CommunicationData)
        {
            txtTypeCPUModule.Text = GlobalFunctions.CurrentPLC;
            // Nothing is parsed and the slot layout is left as it was.
            if (CommunicationData.Length == 0) return;
            // No stored data: every slot starts from the model defaults, limited to four on
            // FC4A/FC5A brick PLCs.
            if (CommunicationData[0] == null)
            {
                UpdateSlotAccordingToPLC(operandStructList, true);
                return;
            }

            // Any conversion or index failure is caught below. Parsing then stops with the earlier
            // modules already updated, and UpdateSlotAccordingToPLC is skipped.
            try
            {
                // Counts the modules accepted so far. At most operandStructList.Count modules are
                // loaded; every later module is disabled.
                int iSymbolToArray = 0;
                int iSymbolListCount = operandStructList.Count;
                // Walks every module the model holds, not just the enabled ones, because the
                // writer emits an entry for each module, including disabled ones.
                int iModuleCount = anstModules.GetNumModule();
                string data;
                // Read cursor into CommunicationData. Each field read advances it, so the read
                // order must match the write order in btnOk_Click exactly.
                int comIndex = 0;
                // Counts group-0 modules read so far. Their allocation is recomputed from this
                // counter instead of being read.
                int inputGroup = 0;

                for (int nModule = 0; nModule < iModuleCount; nModule++)
                {
                    // When the strings run out before the modules do, each remaining module is
                    // disabled.
                    if (CommunicationData.Length <= comIndex)
                    {
                        anstModules.Module[nModule].SetEnabled(false);
                        continue;
                    }

                    data = CommunicationData[comIndex++];
                    int typeData = 0;
                    // An empty string counts as type 0, which is a valid type, not the -1 disabled
                    // marker.
                    if (!string.IsNullOrEmpty(data)) typeData = Convert.ToInt32(data);
                    // A -1 entry has no further fields, matching the single "-1" the writer emits
                    // for a disabled module, so the cursor is already on the next module.
                    if (typeData != -1 && iSymbolToArray < iSymbolListCount)
                    {
                        anstModules.Module[nModule].SetModuleFileType((ValterenAnalogModule.Analog_Module_Type_for_File)typeData);
                        iSymbolToArray++;
                    }
                    else
                    {
                        anstModules.Module[nModule].SetEnabled(false);
                        continue;
                    }

                    // Group-0 record: 3 channels × 4 fields (signal type, data type, min, max), so
                    // 13 strings in all, counting the type.
                    if (anstModules.Module[nModule].IsModuleGroup() == 0)
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            string sigtyp = CommunicationData[comIndex++];
                            anstModules.Module[nModule].SetSignalType(i, (ValterenAnalogModule.Signal_Type)System.Convert.ToInt32(sigtyp));
                            string datatyp = CommunicationData[comIndex++];
                            anstModules.Module[nModule].SetDataType(i, (ValterenAnalogModule.Data_Type)System.Convert.ToInt32(datatyp));
                            string min = CommunicationData[comIndex++];
                            anstModules.Module[nModule].SetMinimumValue(i, System.Convert.ToInt32(min));
                            string max = CommunicationData[comIndex++];
                            anstModules.Module[nModule].SetMaximumValue(i, System.Convert.ToInt32(max));

                        }
                        // The first group-0 module gets group 0's top operand, the second gets
                        // group 1's, and so on, in slot order.
                        anstModules.Module[nModule].SetDRallocation(ValterenAnalogModules.GetGroupTopOperand(ValterenAnalogModule.Module_Group.Analog_I_O_module, inputGroup++));
                    }
                    else
                    {
                        // Other records carry their allocation operand and an enabled flag. Only
                        // the text "1" enables the module.
                        data = CommunicationData[comIndex++];
                        anstModules.Module[nModule].SetDRallocation(data);
                        data = CommunicationData[comIndex++];
                        anstModules.Module[nModule].SetEnabled(data.Equals("1"));

                        // 8 channels × 6 fields: filter, signal type, data type, magnification,
                        // min, max. Together with the type, allocation and flag, that makes 51
                        // strings.
                        for (int i = 0; i < 8; i++)
                        {
                            // The filter field is always present in the data. When filtering is
                            // off, the value is set to 0 and the field is skipped, which keeps the
                            // cursor in step.
                            if (anstModules.Module[nModule].IsEnableFilter())
                            {
                                data = CommunicationData[comIndex++];
                                anstModules.Module[nModule].SetFilterValue(i, Convert.ToInt32(data));
                            }
                            else
                            {
                                anstModules.Module[nModule].SetFilterValue(i, 0);
                                comIndex++;
                            }

                            data = CommunicationData[comIndex++];
                            anstModules.Module[nModule].SetSignalType(i, (ValterenAnalogModule.Signal_Type)System.Convert.ToInt32(data));
                            data = CommunicationData[comIndex++];
                            anstModules.Module[nModule].SetDataType(i, (ValterenAnalogModule.Data_Type)System.Convert.ToInt32(data));
                            data = CommunicationData[comIndex++];
                            anstModules.Module[nModule].SetDataMag(i, (ValterenAnalogModule.Magnification)System.Convert.ToInt32(data));
                            data = CommunicationData[comIndex++];
                            anstModules.Module[nModule].SetMinimumValue(i, System.Convert.ToInt32(data));
                            data = CommunicationData[comIndex++];
                            anstModules.Module[nModule].SetMaximumValue(i, System.Convert.ToInt32(data));
                        }
                        // This type has 2 × 5 more thermistor fields (type, R0, T0, B, table), so
                        // 61 strings in all.
                        if (anstModules.Module[nModule].GetModuleType() == ValterenAnalogModule.Analog_Module_Type.FC4A_J8AT1)
                        {
                            for (int i = 0; i < 2; i++)
                            {
                                data = CommunicationData[comIndex++];
                                anstModules.Module[nModule].SetThermistorType(i, (ValterenAnalogModule.Thermistor_Type)System.Convert.ToInt32(data));
                                data = CommunicationData[comIndex++];
                                anstModules.Module[nModule].SetThermistorR0Value(i, System.Convert.ToInt32(data));
                                data = CommunicationData[comIndex++];
                                anstModules.Module[nModule].SetThermistorT0Value(i, System.Convert.ToInt32(data));
                                data = CommunicationData[comIndex++];
                                anstModules.Module[nModule].SetThermistorBValue(i, System.Convert.ToInt32(data));
                                data = CommunicationData[comIndex++];
                                anstModules.Module[nModule].SetThermistorTable(i, System.Convert.ToInt32(data));
                            }
                        }
                        // These two types have 2 more fields: the error-check setting and a packed
                        // tolerance.
                        if (anstModules.Module[nModule].GetModuleType() == ValterenAnalogModule.Analog_Module_Type.FC4A_J4CN1 || anstModules.Module[nModule].GetModuleType() == ValterenAnalogModule.Analog_Module_Type.FC4A_J8C1)
                        {
                            data = CommunicationData[comIndex++];
                            anstModules.Module[nModule].SetAnalogInputErrorSettingsCheck(System.Convert.ToInt32(data));
                            data = CommunicationData[comIndex++];
                            int tolerance = System.Convert.ToInt32(data);
                            // The tolerance packs the minimum above the low 4 bits and the maximum
                            // in them. For example, 53 gives a minimum of 53 >> 4 = 3.
                            int minTol = tolerance >> 4;
                            anstModules.Module[nModule].SetMinimumValueTolerance(minTol);
                            // XOR with the shifted minimum clears the high part: 53 ^ (3 << 4) =
                            // 53 ^ 48 = 5. It undoes the writer's (min << 4) | max while the
                            // maximum stays within 0..15.
                            int maxTol = tolerance ^ (minTol << 4);
                            anstModules.Module[nModule].SetMaximumValueTolerance(maxTol);

                        }

                    }
                }
                // Runs only after a complete parse; it shows the slots and fills them from the
                // model just loaded.
                UpdateSlotAccordingToPLC(operandStructList, false);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows or hides a slot's check box and outer panel together; an index outside 0..6
        /// matches no case and is ignored.
        /// </summary>
        private void EnableSlot(int nModuleID, bool Enabled)
        {
            switch (nModuleID)
            {
                case DF_ANST_SLOT1:
                    chkSlot1.Visible = Enabled;
                    grpSlot1.Visible = Enabled;
                    break;
                case DF_ANST_SLOT2:
                    chkSlot2.Visible = Enabled;
                    grpSlot2.Visible = Enabled;
                    break;
                case DF_ANST_SLOT3:
                    chkSlot3.Visible = Enabled;
                    grpSlot3.Visible = Enabled;
                    break;
                case DF_ANST_SLOT4:
                    chkSlot4.Visible = Enabled;
                    grpSlot4.Visible = Enabled;
                    break;
                case DF_ANST_SLOT5:
                    chkSlot5.Visible = Enabled;
                    grpSlot5.Visible = Enabled;
                    break;
                case DF_ANST_SLOT6:
                    chkSlot6.Visible = Enabled;
                    grpSlot6.Visible = Enabled;
                    break;
                case DF_ANST_SLOT7:
                    chkSlot7.Visible = Enabled;
                    grpSlot7.Visible = Enabled;
                    break;
            }
        }

        /// <summary>
        /// Copies one module into its slot's controls: the check box from the enabled flag, then
        /// the type, allocation range, data operands and status operands. Text is filled even for
        /// an unchecked slot, whose inner controls are then hidden while the panel stays visible.
        /// </summary>
        private void UpdateDialog(int nModuleID)
        {
            // Guard for calls made before the model exists.
            if (anstModules == null) return;
            if (nModuleID == DF_ANST_SLOT1)
            {
                chkSlot1.Checked = anstModules.GetEnabled(nModuleID);
                txtTypeSlot1.Text = anstModules.GetModuleTypeStr(nModuleID);
                txtDRAllocationSlot1.Text = GetOperandList(nModuleID);
                txtDataSlot1.Text = GetDataList(nModuleID);
                txtStatusSlot1.Text = GetStatusList(nModuleID);

                // Unchecked slots keep their panel but hide the button, labels and text boxes; the
                // helper takes a 1-based slot number, hence the + 1.
                if (!chkSlot1.Checked)
                {
                    HideGroupBoxControls(DF_ANST_SLOT1 + 1);
                }
            }
            else if (nModuleID == DF_ANST_SLOT2)
            {
                chkSlot2.Checked = anstModules.GetEnabled(nModuleID);
                txtTypeSlot2.Text = anstModules.GetModuleTypeStr(nModuleID);
                txtDRAllocationSlot2.Text = GetOperandList(nModuleID);
                txtDataSlot2.Text = GetDataList(nModuleID);
                txtStatusSlot2.Text = GetStatusList(nModuleID);

                if (!chkSlot2.Checked)
                {
                    HideGroupBoxControls(DF_ANST_SLOT2 + 1);
                }
            }
            else if (nModuleID == DF_ANST_SLOT3)
            {
                chkSlot3.Checked = anstModules.GetEnabled(nModuleID);
                txtTypeSlot3.Text = anstModules.GetModuleTypeStr(nModuleID);
                txtDRAllocationSlot3.Text = GetOperandList(nModuleID);
                txtDataSlot3.Text = GetDataList(nModuleID);
                txtStatusSlot3.Text = GetStatusList(nModuleID);

                if (!chkSlot3.Checked)
                {
                    HideGroupBoxControls(DF_ANST_SLOT3 + 1);
                }
            }
            else if (nModuleID == DF_ANST_SLOT4)
            {
                chkSlot4.Checked = anstModules.GetEnabled(nModuleID);
                txtTypeSlot4.Text = anstModules.GetModuleTypeStr(nModuleID);
                txtDRAllocationSlot4.Text = GetOperandList(nModuleID);
                txtDataSlot4.Text = GetDataList(nModuleID);
                txtStatusSlot4.Text = GetStatusList(nModuleID);

                if (!chkSlot4.Checked)
                {
                    HideGroupBoxControls(DF_ANST_SLOT4 + 1);
                }
            }
            else if (nModuleID == DF_ANST_SLOT5)
            {
                chkSlot5.Checked = anstModules.GetEnabled(nModuleID);
                txtTypeSlot5.Text = anstModules.GetModuleTypeStr(nModuleID);
                txtDRAllocationSlot5.Text = GetOperandList(nModuleID);
                txtDataSlot5.Text = GetDataList(nModuleID);
                txtStatusSlot5.Text = GetStatusList(nModuleID);

                if (!chkSlot5.Checked)
                {
                    HideGroupBoxControls(DF_ANST_SLOT5 + 1);
                }
            }
            else if (nModuleID == DF_ANST_SLOT6)
            {
                chkSlot6.Checked = anstModules.GetEnabled(nModuleID);
                txtTypeSlot6.Text = anstModules.GetModuleTypeStr(nModuleID);
                txtDRAllocationSlot6.Text = GetOperandList(nModuleID);
                txtDataSlot6.Text = GetDataList(nModuleID);
                txtStatusSlot6.Text = GetStatusList(nModuleID);

                if (!chkSlot6.Checked)
                {
                    HideGroupBoxControls(DF_ANST_SLOT6 + 1);
                }
            }
            else if (nModuleID == DF_ANST_SLOT7)
            {
                chkSlot7.Checked = anstModules.GetEnabled(nModuleID);
                txtTypeSlot7.Text = anstModules.GetModuleTypeStr(nModuleID);
                txtDRAllocationSlot7.Text = GetOperandList(nModuleID);
                txtDataSlot7.Text = GetDataList(nModuleID);
                txtStatusSlot7.Text = GetStatusList(nModuleID);

                if (!chkSlot7.Checked)
                {
                    HideGroupBoxControls(DF_ANST_SLOT7 + 1);
                }
            }
        }

        /// <summary>
        /// Recomputes allocations for checked group-0 modules, then refreshes every module. For
        /// example, if slots 1 and 3 hold checked group-0 modules, slot 1 gets group 0's top
        /// operand and slot 3 gets group 1's; unchecking slot 1 moves slot 3 to group 0.
        /// </summary>
        void UpdateDRallocation()
        {
            // Reads the check boxes into an array indexed by slot. The loop below indexes it up to
            // GetNumModule, so it relies on a count of at most seven.
            bool[] isChecked = {
                                   chkSlot1.Checked, chkSlot2.Checked, chkSlot3.Checked, chkSlot4.Checked, chkSlot5.Checked, chkSlot6.Checked, chkSlot7.Checked
                               };
            int nModuleID;
            int tmpInputGroup = 0;
            int nModuleNum = anstModules.GetNumModule();

            for (nModuleID = 0; nModuleID < nModuleNum; nModuleID++)
            {
                // Modules of other groups keep their stored allocation; only checked group-0
                // modules are renumbered.
                if (anstModules.IsModuleGroup(nModuleID) == 0 && isChecked[nModuleID])
                {
                    anstModules.SetDRallocation(nModuleID, ValterenAnalogModules.GetGroupTopOperand(ValterenAnalogModule.Module_Group.Analog_I_O_module, tmpInputGroup++));
                }
                // Runs for every module, whether or not it was renumbered, so the range and
                // operand texts stay in step.
                UpdateDialog(nModuleID);
            }
        }

        /// <summary>
        /// Builds a "start - end" text from the module's first allocation operand. The end is that
        /// operand passed through IncrementOperand with a size that depends on the type.
        /// </summary>
        string GetOperandList(int nModuleID)
        {
            string dr = anstModules.GetDRallocation(nModuleID, 0);
            MonitorOperand operandString = new MonitorOperand(dr);
            // The sizes 19, 64, 14 and 26 match allocSizeTemp in SetModuleSelectionAccordingToPLC,
            // so the range shown is the one checked for overlaps. A type not listed gets no
            // increment, and the text reads "X - X".
            switch (anstModules.GetModuleType(nModuleID))
            {
                case ValterenAnalogModule.Analog_Module_Type.FC4A_L03A1:
                case ValterenAnalogModule.Analog_Module_Type.FC4A_L03AP1:
                case ValterenAnalogModule.Analog_Module_Type.FC4A_J2A1:
                case ValterenAnalogModule.Analog_Module_Type.FC4A_K1A1:
                    operandString.IncrementOperand(19u);
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_J4CN1:
                case ValterenAnalogModule.Analog_Module_Type.FC4A_J8C1:
                case ValterenAnalogModule.Analog_Module_Type.FC4A_J8AT1:
                    operandString.IncrementOperand(64u);
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_K2C1:
                    operandString.IncrementOperand(14u);
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_K4A1:
                    operandString.IncrementOperand(26u);
                    break;
            }
            return string.Format("{0} - {1}", dr, operandString.OperandString);
        }

        /// <summary>
        /// Picks a localised format by module type and fills it with that many data operands: 3, 4,
        /// 8, 2 or 1. An unlisted type yields an empty string.
        /// </summary>
        string GetDataList(int nModuleID)
        {
            string operands = string.Empty;

            switch (anstModules.GetModuleType(nModuleID))
            {
                case ValterenAnalogModule.Analog_Module_Type.FC4A_L03A1:
                case ValterenAnalogModule.Analog_Module_Type.FC4A_L03AP1:
                    operands = string.Format(xmlResourceManager.GetMLString("IDS_ANST_OP_FMT01"), anstModules.GetDataOperand(nModuleID, 0), anstModules.GetDataOperand(nModuleID, 1), anstModules.GetDataOperand(nModuleID, 2));
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_J4CN1:
                    operands = string.Format(xmlResourceManager.GetMLString("IDS_ANST_OP_FMT02"), anstModules.GetDataOperand(nModuleID, 0), anstModules.GetDataOperand(nModuleID, 1), anstModules.GetDataOperand(nModuleID, 2), anstModules.GetDataOperand(nModuleID, 3));
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_J8C1:
                case ValterenAnalogModule.Analog_Module_Type.FC4A_J8AT1:
                    operands = string.Format(xmlResourceManager.GetMLString("IDS_ANST_OP_FMT03"), anstModules.GetDataOperand(nModuleID, 0), anstModules.GetDataOperand(nModuleID, 1), anstModules.GetDataOperand(nModuleID, 2), anstModules.GetDataOperand(nModuleID, 3)
                        , anstModules.GetDataOperand(nModuleID, 4), anstModules.GetDataOperand(nModuleID, 5), anstModules.GetDataOperand(nModuleID, 6), anstModules.GetDataOperand(nModuleID, 7));
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_K2C1:
                    operands = string.Format(xmlResourceManager.GetMLString("IDS_ANST_OP_FMT04"), anstModules.GetDataOperand(nModuleID, 0), anstModules.GetDataOperand(nModuleID, 1));
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_J2A1:
                    operands = string.Format(xmlResourceManager.GetMLString("IDS_ANST_OP_FMT05"), anstModules.GetDataOperand(nModuleID, 0), anstModules.GetDataOperand(nModuleID, 1));
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_K1A1:
                    // This type shows a single operand, and it takes index 2 rather than 0.
                    operands = string.Format(xmlResourceManager.GetMLString("IDS_ANST_OP_FMT06"), anstModules.GetDataOperand(nModuleID, 2));
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_K4A1:
                    operands = string.Format(xmlResourceManager.GetMLString("IDS_ANST_OP_FMT07"), anstModules.GetDataOperand(nModuleID, 0), anstModules.GetDataOperand(nModuleID, 1), anstModules.GetDataOperand(nModuleID, 2), anstModules.GetDataOperand(nModuleID, 3));
                    break;
            }
            return operands;
        }

        /// <summary>
        /// Mirrors GetDataList, using status operands and the same format keys, so both boxes of a
        /// slot list matching channels.
        /// </summary>
        string GetStatusList(int nModuleID)
        {
            string operands = string.Empty;

            switch (anstModules.GetModuleType(nModuleID))
            {
                case ValterenAnalogModule.Analog_Module_Type.FC4A_L03A1:
                case ValterenAnalogModule.Analog_Module_Type.FC4A_L03AP1:
                    operands = string.Format(xmlResourceManager.GetMLString("IDS_ANST_OP_FMT01"), anstModules.GetStatusOperand(nModuleID, 0), anstModules.GetStatusOperand(nModuleID, 1), anstModules.GetStatusOperand(nModuleID, 2));
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_J4CN1:
                    operands = string.Format(xmlResourceManager.GetMLString("IDS_ANST_OP_FMT02"), anstModules.GetStatusOperand(nModuleID, 0), anstModules.GetStatusOperand(nModuleID, 1), anstModules.GetStatusOperand(nModuleID, 2), anstModules.GetStatusOperand(nModuleID, 3));
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_J8C1:
                case ValterenAnalogModule.Analog_Module_Type.FC4A_J8AT1:
                    operands = string.Format(xmlResourceManager.GetMLString("IDS_ANST_OP_FMT03"), anstModules.GetStatusOperand(nModuleID, 0), anstModules.GetStatusOperand(nModuleID, 1), anstModules.GetStatusOperand(nModuleID, 2), anstModules.GetStatusOperand(nModuleID, 3)
                        , anstModules.GetStatusOperand(nModuleID, 4), anstModules.GetStatusOperand(nModuleID, 5), anstModules.GetStatusOperand(nModuleID, 6), anstModules.GetStatusOperand(nModuleID, 7));
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_K2C1:
                    operands = string.Format(xmlResourceManager.GetMLString("IDS_ANST_OP_FMT04"), anstModules.GetStatusOperand(nModuleID, 0), anstModules.GetStatusOperand(nModuleID, 1));
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_J2A1:
                    operands = string.Format(xmlResourceManager.GetMLString("IDS_ANST_OP_FMT05"), anstModules.GetStatusOperand(nModuleID, 0), anstModules.GetStatusOperand(nModuleID, 1));
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_K1A1:
                    operands = string.Format(xmlResourceManager.GetMLString("IDS_ANST_OP_FMT06"), anstModules.GetStatusOperand(nModuleID, 2));
                    break;
                case ValterenAnalogModule.Analog_Module_Type.FC4A_K4A1:
                    operands = string.Format(xmlResourceManager.GetMLString("IDS_ANST_OP_FMT07"), anstModules.GetStatusOperand(nModuleID, 0), anstModules.GetStatusOperand(nModuleID, 1), anstModules.GetStatusOperand(nModuleID, 2), anstModules.GetStatusOperand(nModuleID, 3));
                    break;
            }
            return operands;
        }

        /// <summary>
        /// Takes a 1-based slot number, so 1..7 map to array index 0..6; 0 or 8 would throw
        /// IndexOutOfRangeException.
        /// </summary>
        void ShowGroupBoxControls(int slotNo)
        {
            arrConfigureButton[slotNo - 1].Visible = true;
            arrTypeLabel[slotNo - 1].Visible = true;
            arrTypeTextbox[slotNo - 1].Visible = true;
            arrDRAllocationLabel[slotNo - 1].Visible = true;
            arrDRAllocationTextbox[slotNo - 1].Visible = true;
            arrDataLabel[slotNo - 1].Visible = true;
            arrDataTextbox[slotNo - 1].Visible = true;
            arrStatusLabel[slotNo - 1].Visible = true;
            arrStatusTextbox[slotNo - 1].Visible = true;
        }

        /// <summary>
        /// Inverse of ShowGroupBoxControls, with the same 1-based numbering.
        /// </summary>
        void HideGroupBoxControls(int slotNo)
        {
            arrConfigureButton[slotNo - 1].Visible = false;
            arrTypeLabel[slotNo - 1].Visible = false;
            arrTypeTextbox[slotNo - 1].Visible = false;
            arrDRAllocationLabel[slotNo - 1].Visible = false;
            arrDRAllocationTextbox[slotNo - 1].Visible = false;
            arrDataLabel[slotNo - 1].Visible = false;
            arrDataTextbox[slotNo - 1].Visible = false;
            arrStatusLabel[slotNo - 1].Visible = false;
            arrStatusTextbox[slotNo - 1].Visible = false;
        }

        /// <summary>
        /// Opens the parameter dialog for one slot on the live model. OK keeps its edits and
        /// renumbers group-0 allocations; any other result puts back the model built before the
        /// dialog opened.
        /// </summary>
        void HandleConfigureDialog(int moduleID)
        {
            // Snapshot made before the child dialog can change anything.
            ValterenAnalogModules currentModule = new ValterenAnalogModules(anstModules);
            // The model is passed by ref, so the child may edit it in place or replace the
            // reference held in anstModules.
            ConfigureParametersDialog cpdlg = new ConfigureParametersDialog(tagManager, symbolTableID, moduleID, ref anstModules);

            if (cpdlg.ShowDialog() == DialogResult.OK)
            {
                int nModuleID;
                int tmpInputGroup = 0;
                // Same renumbering as UpdateDRallocation, but with the two conditions tested in
                // the other order.
                bool[] isChecked = {
                                       chkSlot1.Checked, chkSlot2.Checked, chkSlot3.Checked, chkSlot4.Checked, chkSlot5.Checked, chkSlot6.Checked    , chkSlot7.Checked
                                   };
                int nModuleNum = anstModules.GetNumModule();

                for (nModuleID = 0; nModuleID < nModuleNum; nModuleID++)
                {
                    if (isChecked[nModuleID] && anstModules.IsModuleGroup(nModuleID) == 0)
                    {
                        anstModules.SetDRallocation(nModuleID, ValterenAnalogModules.GetGroupTopOperand(ValterenAnalogModule.Module_Group.Analog_I_O_module, tmpInputGroup++));
                    }

                    UpdateDialog(nModuleID);
                }
            }
            else
            {
                // Restores the pre-dialog model by swapping the reference, so any later use of
                // anstModules sees the snapshot.
                anstModules = currentModule;
            }
        }

        /// <summary>
        /// Rebuilds the control arrays, then shows and fills slots 0..count−1 using the count the
        /// model holds when the form loads, for example 4 after UpdateSlotAccordingToPLC limited
        /// it.
        /// </summary>
        private void ANSTMainDialog_Load(object sender, EventArgs e)
        {
            InitialiseControls();

            int nModuleID;
            int nModuleNum = anstModules.GetNumModule();

            for (nModuleID = 0; nModuleID < nModuleNum; nModuleID++)
            {
                EnableSlot(nModuleID, true);
                UpdateDialog(nModuleID);
            }
        }

        /// <summary>
        /// OK-time validation. It needs at least one enabled module, then works out each enabled
        /// module's allocation start and end and rejects any pair whose ranges touch or overlap. It
        /// returns false after showing the error.
        /// </summary>
        private bool SetModuleSelectionAccordingToPLC()
        {
            int nModuleNum = anstModules.GetNumModule();
            int sumModuleID;
            string caption;
            int nModuleID = 0;
            int allocSizeTemp;
            int[] allocStartTemp;
            int[] allocEndTemp;
            // Counts enabled modules; the variable nModuleID is reused here as that count.
            for (int i = 0; i < nModuleNum; i++)
            {
                if (anstModules.GetEnabled(i))
                {
                    nModuleID++;
                }
            }
            if (nModuleID < 1)
            {
                string Message = xmlResourceManager.GetMLString("IDS_ANST_MODULE_MIN_NG", "Constant does not match number of modules. Enter a constant equal to the number of modules.");
                caption = xmlResourceManager.GetMLString("IDS_MESSAGE_102", "Error");
                MessageBox.Show(Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);

                return false;
            }
            // allocSizeTemp is set once before the loop, so a module of an unlisted type reuses
            // the previous enabled module's size, or 0 when no earlier module set it.
            allocSizeTemp = 0;
            allocStartTemp = new int[7];
            allocEndTemp = new int[7];
            for (int i = 0; i < nModuleNum; i++)
            {
                if (anstModules.GetEnabled(i))
                {
                    switch (anstModules.GetModuleType(i))
                    {
                        case ValterenAnalogModule.Analog_Module_Type.FC4A_L03A1:
                        case ValterenAnalogModule.Analog_Module_Type.FC4A_L03AP1:
                        case ValterenAnalogModule.Analog_Module_Type.FC4A_J2A1:
                        case ValterenAnalogModule.Analog_Module_Type.FC4A_K1A1:
                            allocSizeTemp = 19;
                            break;
                        case ValterenAnalogModule.Analog_Module_Type.FC4A_J4CN1:
                        case ValterenAnalogModule.Analog_Module_Type.FC4A_J8C1:
                        case ValterenAnalogModule.Analog_Module_Type.FC4A_J8AT1:
                            allocSizeTemp = 64;
                            break;
                        case ValterenAnalogModule.Analog_Module_Type.FC4A_K2C1:
                            allocSizeTemp = 14;
                            break;
                        case ValterenAnalogModule.Analog_Module_Type.FC4A_K4A1:
                            allocSizeTemp = 26;
                            break;
                    }
                    {
                        // Start is the number of operand 0 and end is the number of the operand
                        // allocSizeTemp further on. For example, size 19 from a start numbered
                        // 1000 gives an end of 1019 if GetDRallocation steps numbers one by one.
                        string drTemp = anstModules.GetDRallocation(i, 0);

                        allocStartTemp[i] = GlobalFunctions.GetAllocationNumberValue(drTemp);
                        string drEndTemp = anstModules.GetDRallocation(i, (uint)allocSizeTemp);

                        allocEndTemp[i] = GlobalFunctions.GetAllocationNumberValue(drEndTemp);
                    }
                }
            }
            // Each unordered pair of enabled slots is compared once (j > i); disabled slots keep 0
            // in the arrays but are skipped.
            for (int i = 0; i < nModuleNum - 1; i++)
            {
                if (anstModules.GetEnabled(i))
                {
                    for (int j = i + 1; j < nModuleNum; j++)
                    {
                        if (anstModules.GetEnabled(j))
                        {
                            // Conflict when j starts inside i, j ends inside i, or i lies inside
                            // j. For example, i 1000–1019 and j 1010–1073 fail the first test;
                            // 1000–1019 and 1020–1083 pass, since 1020 > 1019.
                            if ((allocStartTemp[i] <= allocStartTemp[j] && allocStartTemp[j] <= allocEndTemp[i])
                                || (allocStartTemp[i] <= allocEndTemp[j] && allocEndTemp[j] <= allocEndTemp[i])
                                || (allocStartTemp[j] <= allocStartTemp[i] && allocEndTemp[i] <= allocEndTemp[j]))
                            {
                                string Message = xmlResourceManager.GetMLString("IDS_MESSAGE_117", "Allocation number is duplicated.");
                                caption = xmlResourceManager.GetMLString("IDS_MESSAGE_102", "Error");
                                MessageBox.Show(Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);

                                return false;
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Validates, builds the symbol list, checks slot use, serialises the model and then calls
        /// GetSymbolRef. Each rejection sets DialogResult to None so the modal form stays open for
        /// correction.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            int index, j;
            XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

            // The element ID comes from Tag's data part, which the constructor set to 1274.
            if (!HelperFunctions.IsInstructionValidForPLC(Convert.ToInt32(GlobalFunctions.GetTextPart(Tag.ToString(), TextPart.DATA_TEXT))))
            {
                string sInvalidInstructionMessage = xmlResourceManager.GetMLString("INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC");
                string sError = xmlResourceManager.GetMLString("IDS_Error", "Error");
                MessageBox.Show(sInvalidInstructionMessage, sError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                DialogResult = DialogResult.None;
                return;
            }

            // Module count and overlapping allocations are checked before anything is written.
            if (!SetModuleSelectionAccordingToPLC())
            {
                DialogResult = DialogResult.None;
                return;
            }

            int nModuleNum = anstModules.GetNumModule();
            // Rebuilt on every OK, so a rejected earlier attempt leaves no stale entries.
            symbolRefSource.Clear();
            HelperFunctions.AddEmptyOperandStruct(ref symbolRefSource, 1274);

            CommonInterfaces.TagManager.ISymbolTable stGlobal = tagManager.GetSymbolTable(symbolTableID);
            for (index = 0; index < nModuleNum; index++)
            {
                if (anstModules.Module[index].GetEnabled())
                {
                    string SymbolName = anstModules.Module[index].GetModuleTypeStr();
                    // The symbol name is the type text minus its first five characters; a type
                    // text shorter than five characters throws ArgumentOutOfRangeException.
                    SymbolName = SymbolName.Substring(5);
                    stGlobal.CheckAndAdd(SymbolName);
                    OperandStruct operandStruct = new OperandStruct();
                    operandStruct.EnumOperandFieldType = EnumOperandFieldType.Symbol;
                    operandStruct.AllocationNumber = SymbolName;
                    symbolRefSource.Add(operandStruct);
                }
            }
            // Slots 5–7 are refused on FC4A and FC5A PLCs; a hidden slot is not counted even when
            // checked.
            if (GlobalFunctions.IsFC4A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC5A(GlobalFunctions.PLCType))
            {
                int nusedSlot = 0;

                // The else-if chain reports only the lowest checked visible slot among 5, 6 and 7.
                // Every value it can set is above 4, so any such slot blocks OK.
                if (chkSlot5.Visible && chkSlot5.Checked)
                {
                    nusedSlot = 5;
                }
                else if (chkSlot6.Visible && chkSlot6.Checked)
                {
                    nusedSlot = 6;
                }
                else if (chkSlot7.Visible && chkSlot7.Checked)
                {
                    nusedSlot = 7;
                }
                if (nusedSlot > 4)
                {
                    string message = xmlResourceManager.GetMLString("IDS_ANST_SLOT_NO_ERROR");
                    string caption = xmlResourceManager.GetMLString("IDS_ERROR");
                    message = string.Format(message, nusedSlot);
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    DialogResult = DialogResult.None;
                    return;
                }
            }

            // Write cursor into rungElement; the field order below must match what LoadSymbol
            // reads.
            int comIndex = 0;
            for (index = 0; index < nModuleNum; index++)
            {
                if (anstModules.Module[index].GetEnabled())
                {
                    rungElement.SetCommunicationData(comIndex++, ((int)anstModules.Module[index].GetModuleFileType()).ToString());
                }
                else
                {
                    // A disabled module is written as a single "-1", with no other fields.
                    rungElement.SetCommunicationData(comIndex++, @"-1");
                    continue;
                }
                // Group 0 writes 3 channels × 4 fields and no allocation. LoadSymbol recomputes
                // that allocation from the module's position among group-0 modules.
                if (anstModules.Module[index].IsModuleGroup() == 0)
                {
                    for (j = 0; j < 3; j++)
                    {
                        rungElement.SetCommunicationData(comIndex++, ((int)anstModules.Module[index].GetSignalType(j)).ToString());
                        rungElement.SetCommunicationData(comIndex++, ((int)anstModules.Module[index].GetDataType(j)).ToString());
                        rungElement.SetCommunicationData(comIndex++, anstModules.Module[index].GetMinimumValue(j).ToString());
                        rungElement.SetCommunicationData(comIndex++, anstModules.Module[index].GetMaximumValue(j).ToString());
                    }
                }
                else
                {
                    // Other groups write their allocation and enabled flag, then 8 channels × 6
                    // fields.
                    rungElement.SetCommunicationData(comIndex++, anstModules.Module[index].GetDRallocation(0));
                    rungElement.SetCommunicationData(comIndex++, anstModules.Module[index].GetEnabled() ? "1" : "0");
                    for (j = 0; j < 8; j++)
                    {
                        // Within this branch the group test is never 0, so the module's filter
                        // value is written; LoadSymbol always consumes this field.
                        int filtervalue = anstModules.Module[index].IsModuleGroup() == 0 ? 0 : anstModules.Module[index].GetFilterValue(j);
                        rungElement.SetCommunicationData(comIndex++, filtervalue.ToString());
                        rungElement.SetCommunicationData(comIndex++, ((int)anstModules.Module[index].GetSignalType(j)).ToString());
                        rungElement.SetCommunicationData(comIndex++, ((int)anstModules.Module[index].GetDataType(j)).ToString());
                        rungElement.SetCommunicationData(comIndex++, ((int)anstModules.Module[index].GetDataMag(j)).ToString());
                        rungElement.SetCommunicationData(comIndex++, anstModules.Module[index].GetMinimumValue(j).ToString());
                        rungElement.SetCommunicationData(comIndex++, anstModules.Module[index].GetMaximumValue(j).ToString());

                    }
                }
                // Thermistor fields (2 × 5) follow for this type, in the order LoadSymbol reads
                // them.
                if (anstModules.Module[index].GetModuleType() == ValterenAnalogModule.Analog_Module_Type.FC4A_J8AT1)
                {
                    for (j = 0; j < 2; j++)
                    {
                        rungElement.SetCommunicationData(comIndex++, ((int)anstModules.Module[index].GetThermistorType(j)).ToString());
                        rungElement.SetCommunicationData(comIndex++, anstModules.Module[index].GetThermistorR0Value(j).ToString());
                        rungElement.SetCommunicationData(comIndex++, anstModules.Module[index].GetThermistorT0Value(j).ToString());
                        rungElement.SetCommunicationData(comIndex++, anstModules.Module[index].GetThermistorBValue(j).ToString());
                        rungElement.SetCommunicationData(comIndex++, anstModules.Module[index].GetThermistorTable(j).ToString());
                    }
                }
                if (anstModules.Module[index].GetModuleType() == ValterenAnalogModule.Analog_Module_Type.FC4A_J4CN1 || anstModules.Module[index].GetModuleType() == ValterenAnalogModule.Analog_Module_Type.FC4A_J8C1)
                {
                    rungElement.SetCommunicationData(comIndex++, anstModules.Module[index].GetAnalogInputErrorSettingsCheck().ToString());
                    // Packs the minimum tolerance above the low 4 bits and ORs in the maximum. For
                    // example, min 3 and max 5 give (3 << 4) | 5 = 53, which LoadSymbol splits
                    // back into 3 and 5.
                    string tolerance = ((anstModules.Module[index].GetMinimumValueTolerance() << 4) | anstModules.Module[index].GetMaximumValueTolerance()).ToString();
                    rungElement.SetCommunicationData(comIndex++, tolerance);

                }
            }
            // Copies the container into communicationData before the callback reads it.
            CommunicationDataListToStrings();
            // Hands the caller the symbols, element ID and strings; the OK result is set only
            // after it returns.
            GetSymbolRef(symbolRefSource, Convert.ToInt32(GlobalFunctions.GetTextPart(Tag.ToString(), TextPart.DATA_TEXT)), communicationData);
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Sizes the array from the container's item count and copies each item in index order.
        /// </summary>
        private void CommunicationDataListToStrings()
        {
            int iNoOfCommData = rungElement.GetCommunicationDataItemsInContainer();
            communicationData = new string[iNoOfCommData];

            for (int iCommDataCounter = 0; iCommDataCounter < iNoOfCommData; iCommDataCounter++)
            {
                communicationData[iCommDataCounter] = rungElement.GetCommunicationData(iCommDataCounter);
            }
        }

        /// <summary>
        /// Each check box shows or hides its slot's inner controls, records the new enabled state
        /// in the model and then renumbers allocations. The order matters, because
        /// UpdateDRallocation reads the check boxes and refreshes every slot.
        /// </summary>
        private void chkSlot_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == chkSlot1)
            {
                if (chkSlot1.CheckState == CheckState.Checked)
                {
                    ShowGroupBoxControls(DF_ANST_SLOT1 + 1);
                }
                else
                {
                    HideGroupBoxControls(DF_ANST_SLOT1 + 1);
                }
                // The model is updated after the controls are toggled, so
                // SetModuleSelectionAccordingToPLC and OK see the user's choice.
                anstModules.SetEnabled(DF_ANST_SLOT1, chkSlot1.Checked);
                // Renumbers the group-0 allocations and redraws all slots, so the ranges of later
                // slots move when an earlier one is toggled.
                UpdateDRallocation();
            }
            else if (sender == chkSlot2)
            {
                if (chkSlot2.CheckState == CheckState.Checked)
                {
                    ShowGroupBoxControls(DF_ANST_SLOT2 + 1);
                }
                else
                {
                    HideGroupBoxControls(DF_ANST_SLOT2 + 1);
                }
                anstModules.SetEnabled(DF_ANST_SLOT2, chkSlot2.Checked);
                UpdateDRallocation();
            }
            else if (sender == chkSlot3)
            {
                if (chkSlot3.CheckState == CheckState.Checked)
                {
                    ShowGroupBoxControls(DF_ANST_SLOT3 + 1);
                }
                else
                {
                    HideGroupBoxControls(DF_ANST_SLOT3 + 1);
                }
                anstModules.SetEnabled(DF_ANST_SLOT3, chkSlot3.Checked);
                UpdateDRallocation();
            }
            else if (sender == chkSlot4)
            {
                if (chkSlot4.CheckState == CheckState.Checked)
                {
                    ShowGroupBoxControls(DF_ANST_SLOT4 + 1);
                }
                else
                {
                    HideGroupBoxControls(DF_ANST_SLOT4 + 1);
                }
                anstModules.SetEnabled(DF_ANST_SLOT4, chkSlot4.Checked);
                UpdateDRallocation();
            }
            else if (sender == chkSlot5)
            {
                if (chkSlot5.CheckState == CheckState.Checked)
                {
                    ShowGroupBoxControls(DF_ANST_SLOT5 + 1);
                }
                else
                {
                    HideGroupBoxControls(DF_ANST_SLOT5 + 1);
                }
                anstModules.SetEnabled(DF_ANST_SLOT5, chkSlot5.Checked);
                UpdateDRallocation();
            }
            else if (sender == chkSlot6)
            {
                if (chkSlot6.CheckState == CheckState.Checked)
                {
                    ShowGroupBoxControls(DF_ANST_SLOT6 + 1);
                }
                else
                {
                    HideGroupBoxControls(DF_ANST_SLOT6 + 1);
                }
                anstModules.SetEnabled(DF_ANST_SLOT6, chkSlot6.Checked);
                UpdateDRallocation();
            }
            else if (sender == chkSlot7)
            {
                if (chkSlot7.CheckState == CheckState.Checked)
                {
                    ShowGroupBoxControls(DF_ANST_SLOT7 + 1);
                }
                else
                {
                    HideGroupBoxControls(DF_ANST_SLOT7 + 1);
                }
                anstModules.SetEnabled(DF_ANST_SLOT7, chkSlot7.Checked);
                UpdateDRallocation();
            }
        }

        /// <summary>
        /// Maps the clicked button to its zero-based slot index; one handler serves all seven
        /// buttons.
        /// </summary>
        private void btnConfigureSlot_Click(Object sender, EventArgs e)
        {
            if (sender == btnConfigureSlot1)
            {
                HandleConfigureDialog(DF_ANST_SLOT1);
            }
            else if (sender == btnConfigureSlot2)
            {
                HandleConfigureDialog(DF_ANST_SLOT2);
            }
            else if (sender == btnConfigureSlot3)
            {
                HandleConfigureDialog(DF_ANST_SLOT3);
            }
            else if (sender == btnConfigureSlot4)
            {
                HandleConfigureDialog(DF_ANST_SLOT4);
            }
            else if (sender == btnConfigureSlot5)
            {
                HandleConfigureDialog(DF_ANST_SLOT5);
            }
            else if (sender == btnConfigureSlot6)
            {
                HandleConfigureDialog(DF_ANST_SLOT6);
            }
            else if (sender == btnConfigureSlot7)
            {
                HandleConfigureDialog(DF_ANST_SLOT7);
            }
        }

        /// <summary>
        /// Any close without an OK result (Cancel, Escape or the close box) asks for confirmation,
        /// and answering No keeps the form open.
        /// </summary>
        private void ANSTMainDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A successful OK has set DialogResult to OK, so it closes without the prompt.
            if (DialogResult != DialogResult.OK)
            {
                if (MessageBox.Show(xmlResourceManager.GetMLString(@"IDS_ANST_ESCAPE_QUERY", @"Changes are not saved. OK to continue?"), @"ANST", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Opens help for the element ID stored in Tag's data part.
        /// </summary>
        private void ANSTMainDialog_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            HelperFunctions.ShowHelpOnRungElement(Convert.ToInt32(GlobalFunctions.GetTextPart(Tag.ToString(), TextPart.DATA_TEXT)));
        }

        /// <summary>
        /// Routes F1 to the same help handler as the title-bar help button.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                // Neither argument is used by the handler, so nulls are passed; returning true
                // marks the key as handled.
                ANSTMainDialog_HelpButtonClicked(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
