/*
 * Keeps the ARAMP dialog's ramp configuration in step with its settings grid and its operand text
 * boxes. LoadSymbol runs first: it sets up the configuration, fills the instruction-type combo,
 * and copies each operand's allocation number, tag name and comment into the S1–S3, D1 and D2
 * boxes. Grid editor events then write combo indexes and integer values either into the
 * configuration or into the RampTableSetting of the selected step, and redraw the preview chart.
 * UpdateReversibleControlCell rebuilds the reversible-control editor for the current PLC model and
 * instruction type. noOfStepsControl_ValueChanged pulls every step reference back into range when
 * the step count shrinks.
 */
using CommonInterfaces;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.Editors;
using DialogManager.UserControls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WLRNV4CommonDialog;

namespace WindLDR.DialogManager
{
    public partial class ARAMPDialog : Form
    {
        /// <summary>
        /// Points to the same object as rungElementConfiguration, so edits made through it change
        /// that configuration. It is assigned only in LoadSymbol, and every handler below uses it
        /// without a null check, so LoadSymbol must run before any grid event fires.
        /// </summary>
        private ARAMPConfiguration aRampConfig;

        /// <summary>
        /// Rebuilds the editor of the reversible-control cell (row 1, column 2). It picks the
        /// option list from the instruction index and PLC model, then selects the entry that
        /// matches aRampConfig.ReversibleControl. For some FC6A models it locks the cell to
        /// Disabled.
        /// </summary>
        private void UpdateReversibleControlCell()
        {
            GridCell reversibleControlCell = ((GridRow)settingGrid.Rows[1]).Cells[2];
            // Resets the cell to editable, selectable and white. Without this, a cell made
            // read-only and grey by an earlier call for ARAMP 3 or 4 would stay locked after the
            // user switches back to ARAMP 1 or 2.
            reversibleControlCell.EditorType = null;
            reversibleControlCell.ReadOnly = false;
            reversibleControlCell.AllowSelection = true;

            reversibleControlCell.CellStyles.Default.Background = new DevComponents.DotNetBar.SuperGrid.Style.Background(System.Drawing.Color.White, System.Drawing.Color.White);
            CustomComboBox comboBox;
            // Instruction index 0 always uses reversibleControls1 and hooks
            // SelectionChangeCommitted. The other branch hooks SelectedIndexChanged instead.
            if (cmbInstructionType.SelectedIndex == 0)
            {
                (reversibleControlCell).EditorType = typeof(CustomComboBox);
                ((GridRow)settingGrid.Rows[1]).Cells[2].EditorParams = new object[] { reversibleControls1 };
                comboBox = reversibleControlCell.EditControl as CustomComboBox;
                ((CustomComboBox)((GridRow)settingGrid.Rows[1]).Cells[2].EditControl).SelectionChangeCommitted += this.reversibleControls_SelectedIndexChanged;
            }
            else
            {
                reversibleControlCell.EditorType = typeof(CustomComboBox);
                if (GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABrickCutDown(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType))
                {
                    // On these models only ARAMP 1 and 2 (index 0 and 1) get a choice. ARAMP 3 and
                    // 4 are forced to Disabled, read-only and grey.
                    if (cmbInstructionType.SelectedIndex <= 1)
                    {
                        reversibleControlCell.EditorParams = new object[] { reversibleControls1 };
                    }
                    else
                    {
                        reversibleControlCell.Value = xmlResourceManager.GetMLString("IDS_RAMPST_REVERSIBLE0", "Disabled");
                        reversibleControlCell.ReadOnly = true;
                        reversibleControlCell.AllowSelection = false;
                        reversibleControlCell.CellStyles.Default.Background = new DevComponents.DotNetBar.SuperGrid.Style.Background(System.Drawing.SystemColors.Control, System.Drawing.SystemColors.Control);

                        // Zeroing the stored value makes the switch below take the Disabled case
                        // for this cell.
                        aRampConfig.ReversibleControl = 0;
                    }
                }
                else if (GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
                {
                    reversibleControlCell.EditorParams = new object[] { reversibleControls1 };
                }
                else
                {
                    // Models outside both FC6A groups use the reversibleControls2 list.
                    reversibleControlCell.EditorParams = new object[] { reversibleControls2 };
                }
                // comboBox is assigned on both branches, so the switch below can always set its
                // index.
                comboBox = reversibleControlCell.EditControl as CustomComboBox;
                comboBox.SelectedIndexChanged += this.reversibleControls_SelectedIndexChanged;
            }

            // Maps the stored value to display text and a combo index. 1 means single-pulse and 2
            // means dual-pulse; 0 and any other value show Disabled.
            switch (aRampConfig.ReversibleControl)
            {
                case 1:
                    reversibleControlCell.Value = xmlResourceManager.GetMLString("IDS_RAMPST_REVERSIBLE1", "Single-pulse output");
                    comboBox.SelectedIndex = 1;
                    break;
                case 2:
                    // A stored 2 is kept only for instruction index 0 or on FC6A. Otherwise it is
                    // shown as Disabled and ReversibleControl is rewritten to 0. For example, a
                    // non-FC6A ARAMP 2 that was saved with 2 ends up with 0.
                    if (cmbInstructionType.SelectedIndex == 0 || GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                    {
                        reversibleControlCell.Value = xmlResourceManager.GetMLString("IDS_RAMPST_REVERSIBLE2", "Dual-pulse output");
                        comboBox.SelectedIndex = 2;
                    }
                    else
                    {
                        //If oldProjects had value >=2.
                        reversibleControlCell.Value = xmlResourceManager.GetMLString("IDS_RAMPST_REVERSIBLE0", "Disabled");
                        comboBox.SelectedIndex = 0;
                        // Needed else it will remain in value instead of the index
                        aRampConfig.ReversibleControl = Convert.ToInt32(comboBox.SelectedIndex);
                    }
                    break;
                case 0:
                default:
                    reversibleControlCell.Value = xmlResourceManager.GetMLString("IDS_RAMPST_REVERSIBLE0", "Disabled");
                    comboBox.SelectedIndex = 0;
                    break;
            }

            // Reapplied after the switch, so that for these models with ARAMP 3 or 4 the cell
            // always ends up Disabled, read-only and grey with ReversibleControl at 0, whatever
            // the switch selected.
            if (GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABrickCutDown(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType))
            {
                if (cmbInstructionType.SelectedIndex > 1)
                {
                    reversibleControlCell.Value = xmlResourceManager.GetMLString("IDS_RAMPST_REVERSIBLE0", "Disabled");
                    reversibleControlCell.ReadOnly = true;
                    reversibleControlCell.AllowSelection = false;
                    reversibleControlCell.CellStyles.Default.Background = new DevComponents.DotNetBar.SuperGrid.Style.Background(System.Drawing.SystemColors.Control, System.Drawing.SystemColors.Control);
                    aRampConfig.ReversibleControl = 0;
                }
            }
        }

        /// <summary>
        /// Stores the combo index directly as the mode: 0 Disabled, 1 single-pulse, 2 dual-pulse.
        /// This matches the cases in UpdateReversibleControlCell's switch.
        /// </summary>
        private void reversibleControls_SelectedIndexChanged(object sender, EventArgs e)
        {
            aRampConfig.ReversibleControl = Convert.ToInt32((((CustomComboBox)sender).SelectedIndex));
            CreatePreviewChart();
        }

        /// <summary>
        /// Direction is a per-step setting, so it goes into the selected step's table entry rather
        /// than into the configuration itself.
        /// </summary>
        private void ControlDirection_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetRampTableSettingsForSelectedStep().ControlDirection = Convert.ToInt32((((CustomComboBox)sender).SelectedIndex));
            
            CreatePreviewChart();
        }

        /// <summary>
        /// Returns the table entry stored under selectedStepNo. If there is none, a new default
        /// entry is added to the list from GetRampTableSettingList and returned. Callers change the
        /// returned object in place.
        /// </summary>
        private RampTableSetting GetRampTableSettingsForSelectedStep()
        {
            SortedList<int, RampTableSetting> tableSettingList = aRampConfig.GetRampTableSettingList();

            // This new instance is kept only when the key is missing; otherwise TryGetValue
            // replaces grt with the stored entry.
            RampTableSetting grt = new RampTableSetting();
            if (tableSettingList.ContainsKey(selectedStepNo))
            {
                tableSettingList.TryGetValue(selectedStepNo, out grt);
            }
            else
            {
                tableSettingList.Add(selectedStepNo, grt);
            }

            return grt;
        }

        private void AccDeccControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetRampTableSettingsForSelectedStep().AcceDecControl = Convert.ToInt32((((CustomComboBox)sender).SelectedIndex));
            CreatePreviewChart();
        }

        /// <summary>
        /// Index 0 shows the 1 Hz range text in row 0, column 3; any other index shows the x10 Hz
        /// range text.
        /// </summary>
        private void operationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selection = Convert.ToInt32((((CustomComboBox)sender).SelectedIndex));
            aRampConfig.OperationMode = selection;
            if (aRampConfig.OperationMode == 0)
            {
                ((GridRow)settingGrid.Rows[0]).Cells[3].Value = xmlResourceManager.GetMLString("ARAMP_1HZ", "1 to 10,000 in increments of 1 Hz");
            }
            else
            {
                ((GridRow)settingGrid.Rows[0]).Cells[3].Value = xmlResourceManager.GetMLString("ARAMP_20HZ", "20 to 10,000 in increments of 1 (x10 Hz)");
            }
            // chart may still be null while the dialog is being set up. It gets the new mode and
            // UpdateHz runs before the preview is redrawn.
            if (aRampConfig.OperationMode >= 0 && chart != null)
            {
                chart.OperationMode = aRampConfig.OperationMode;
                chart.UpdateHz();
                CreatePreviewChart();
            }
        }

        /// <summary>
        /// Applies a new step count. The start-step editor (row 3) and the interrupt-step editor
        /// (row 4) get it as their maximum, their range text is updated, and start, interrupt and
        /// next-step numbers are clamped. Example: steps go from 10 to 4 with StartStepNo 6 and an
        /// entry whose NextStepNo is 7. The maximum becomes 4, StartStepNo becomes 4 and row 3
        /// shows 4, and NextStepNo becomes 4.
        /// </summary>
        private void noOfStepsControl_ValueChanged(object sender, EventArgs e)
        {
            GridIntegerInputEditControl control = sender as GridIntegerInputEditControl;
            int steps = Convert.ToInt32(control.EditorValue);
            int startStepNo = 1;
            int interruptionStepNo = 1;

            GridIntegerInputEditControl startStepControl = ((GridRow)settingGrid.Rows[3]).Cells[2].EditControl as GridIntegerInputEditControl;
            startStepControl.MinValue = 1;
            // The current value is read from the bound cell when there is one, otherwise from the
            // editor's own value.
            if (startStepControl.EditorCell != null)
            {
                startStepNo = Convert.ToInt32(startStepControl.EditorCell.Value);
            }
            else
            {
                startStepNo = Convert.ToInt32(startStepControl.EditorValue);
            }
            startStepControl.MaxValue = steps;

            GridIntegerInputEditControl interruptionControl = ((GridRow)settingGrid.Rows[4]).Cells[2].EditControl as GridIntegerInputEditControl;
            interruptionControl.MinValue = 1;
            if (interruptionControl.EditorCell != null)
            {
                interruptionStepNo = Convert.ToInt32(interruptionControl.EditorCell.Value);
            }
            else
            {
                interruptionStepNo = Convert.ToInt32(interruptionControl.EditorValue);
            }
            interruptionControl.MaxValue = steps;

            // With the default text and steps = 5, both range cells show "1 to 5 (step)".
            string mlString = xmlResourceManager.GetMLString("1_TO_STEPS", "1 to {0} (step)");
            mlString = string.Format(mlString, steps);
            ((GridRow)settingGrid.Rows[3]).Cells[3].Value = mlString;
            ((GridRow)settingGrid.Rows[4]).Cells[3].Value = mlString;

            if (steps < startStepNo)
            {
                // EditorCell may be null when the control was read through EditorValue above;
                // only a bound cell is clamped here.
                if (startStepControl.EditorCell != null)
                    startStepControl.EditorCell.Value = steps;
            }
            if (steps < interruptionStepNo)
            {
                if (interruptionControl.EditorCell != null)
                    interruptionControl.EditorCell.Value = steps;
            }

            // The configuration is clamped on its own below, because the editor clamps above only
            // take effect when a cell is bound.
            aRampConfig.NoOfSteps = steps;

            if (aRampConfig.StartStepNo > aRampConfig.NoOfSteps)
            {
                aRampConfig.StartStepNo = aRampConfig.NoOfSteps;
                ((GridRow)settingGrid.Rows[3]).Cells[2].Value = aRampConfig.StartStepNo;
            }

            if (aRampConfig.InterruptStepNo > aRampConfig.NoOfSteps)
            {
                aRampConfig.InterruptStepNo = aRampConfig.NoOfSteps;
                ((GridRow)settingGrid.Rows[4]).Cells[2].Value = aRampConfig.InterruptStepNo;
            }

            SortedList<int, RampTableSetting> tableSettingList = aRampConfig.GetRampTableSettingList();

            // Every entry whose NextStepNo is above the new count is lowered to it. Entries keyed
            // by step numbers above the count stay in the list.
            foreach (KeyValuePair<int, RampTableSetting> item in tableSettingList)
            {
                RampTableSetting setting = item.Value;
                if (setting.NextStepNo > steps)
                {
                    setting.NextStepNo = steps;
                }
            }

            // The ramp table tab and the preview are refreshed so they show the clamped values.
            UpdateRampTableTab();
            CreatePreviewChart();
        }

        /// <summary>
        /// The editor cell's Tag names the field that was edited. The first four cases write to the
        /// selected step's entry; StartStepNo and InterruptStepNo write to the configuration. The
        /// entry is fetched before the switch, so editing the start or interrupt step still creates
        /// an entry for the selected step if none exists.
        /// </summary>
        private void NumericControl_ValueChanged(object sender, EventArgs e)
        {
            string elementType = ((GridIntegerInputEditControl)sender).EditorCell.Tag.ToString();
            int value = Convert.ToInt32(((GridIntegerInputEditControl)sender).EditorValue);

            RampTableSetting grt = GetRampTableSettingsForSelectedStep();

            switch (elementType)
            {
                case SteadyPulsFreq:
                    grt.SteadyPulsFreq = value;
                    break;
                case FreqChangeTime:
                    grt.FreqChangeTime = value;
                    break;
                case PresetValue:
                    grt.PresetValue = value;
                    break;
                case NextStep:
                    grt.NextStepNo = value;
                    break;
                case StartStepNo:
                    aRampConfig.StartStepNo = value;
                    break;
                case InterruptStepNo:
                    aRampConfig.InterruptStepNo = value;
                    // The chart is told the interrupt step only once it exists.
                    if (chart != null)
                    {
                        chart.InterruptedStepNumber = value;
                    }
                    break;
            }

            // The preview is redrawn only when the editor reports that its value actually changed.
            if (((GridIntegerInputEditControl)sender).EditorValueChanged)
            {
                CreatePreviewChart();
            }
        }

        /// <summary>
        /// For word operands, the allocation is valid only if its numeric value is a multiple of
        /// 10. For example, 1230 leaves remainder 0 and is valid, while 1234 leaves 4 and is not.
        /// Operands of any other type always pass.
        /// </summary>
        private bool CheckForLeastDigitAllocationForD2(TagOperand destinationTag)
        {
            int value;
            bool isValidMemory = true;
            if (GlobalFunctions.GetOperandType(destinationTag.AllocationNumber) == EnumOperandTypes.Word)
            {
                Math.DivRem(GlobalFunctions.GetAllocationNumberValue(destinationTag.AllocationNumber), 10, out value);
                if (value != 0)
                {
                    isValidMemory = false;
                }
            }
            return isValidMemory;
        }

        /// <summary>
        /// Loads the Symbol
        /// </summary>
        /// <param name="operandStructList">The list of Operand Structures</param>
        /// <param name="rungElementConfigurationData">IRungElementConfiguration Object</param>
        public void LoadSymbol(List<OperandStruct> operandStructList, IRungElementConfiguration rungElementConfigurationData)
        {
            // Without an incoming configuration, a new ARAMPConfiguration is created with its
            // defaults.
            if (rungElementConfigurationData == null)
            {
                // With no incoming configuration a fresh one is made.
                rungElementConfiguration = new ARAMPConfiguration();
                aRampConfig = rungElementConfiguration as ARAMPConfiguration;
            }
            else
            {
                // The dialog works on the object returned by DeepClone, not on the one passed in.
                rungElementConfiguration = rungElementConfigurationData.DeepClone();
                aRampConfig = rungElementConfiguration as ARAMPConfiguration;
            }

            ISymbolTable globalSymbolTable = tagManager.GetSymbolTable(symbolTableID);

            // A non-empty list must hold at least six entries. Index 0 is the 1-based instruction
            // number, indexes 1–3 are S1–S3, 4 is D1, 5 is D2, and in function block diagram
            // programs the last entry is the block number.
            if (operandStructList == null || operandStructList.Count == 0)
            {
                FillInstructionTypes(0);
            }
            else
            {
                // For example, an allocation of "3" gives index 2, which selects ARAMP 3.
                // FillInstructionTypes falls back to index 0 when the index is beyond the list.
                FillInstructionTypes(Convert.ToInt32(operandStructList[0].AllocationNumber) - 1);

                this.txtS3SourceAllocationNo.Text = operandStructList[3].AllocationNumber;
                // An allocation longer than one character that starts with "U" leaves the
                // allocation box empty. The tag name and comment are still looked up from the
                // original allocation.
                if (this.txtS3SourceAllocationNo.Text.Length > 1 && operandStructList[3].AllocationNumber.Substring(0, 1).Equals("U"))
                {
                    this.txtS3SourceAllocationNo.Text = string.Empty;
                }
                this.txtS3TagName.Text = globalSymbolTable.GetTagName(operandStructList[3].AllocationNumber);
                // The comment is looked up by the tag name just filled in, not by the allocation
                // number.
                this.txtS3Comment.Text = globalSymbolTable.GetComment(this.txtS3TagName.Text);

                this.txtS1SourceAllocationNo.Text = operandStructList[1].AllocationNumber;
                if (this.txtS1SourceAllocationNo.Text.Length > 1 && operandStructList[1].AllocationNumber.Substring(0, 1).Equals("U"))
                {
                    this.txtS1SourceAllocationNo.Text = string.Empty;
                }
                this.txtS1TagName.Text = globalSymbolTable.GetTagName(operandStructList[1].AllocationNumber);
                this.txtS1Comment.Text = globalSymbolTable.GetComment(this.txtS1TagName.Text);

                this.txtS2SourceAllocationNo.Text = operandStructList[2].AllocationNumber;
                if (this.txtS2SourceAllocationNo.Text.Length > 1 && operandStructList[2].AllocationNumber.Substring(0, 1).Equals("U"))
                {
                    this.txtS2SourceAllocationNo.Text = string.Empty;
                }
                this.txtS2TagName.Text = globalSymbolTable.GetTagName(operandStructList[2].AllocationNumber);
                this.txtS2Comment.Text = globalSymbolTable.GetComment(this.txtS2TagName.Text);

                this.txtD1SourceAllocationNo.Text = operandStructList[4].AllocationNumber;
                if (this.txtD1SourceAllocationNo.Text.Length > 1 && operandStructList[4].AllocationNumber.Substring(0, 1).Equals("U"))
                {
                    this.txtD1SourceAllocationNo.Text = string.Empty;
                }
                this.txtD1TagName.Text = globalSymbolTable.GetTagName(operandStructList[4].AllocationNumber);
                this.txtD1Comment.Text = globalSymbolTable.GetComment(this.txtD1TagName.Text);

                this.txtD2SourceAllocationNo.Text = operandStructList[5].AllocationNumber;
                if (this.txtD2SourceAllocationNo.Text.Length > 1 && operandStructList[5].AllocationNumber.Substring(0, 1).Equals("U"))
                {
                    this.txtD2SourceAllocationNo.Text = string.Empty;
                }
                this.txtD2TagName.Text = globalSymbolTable.GetTagName(operandStructList[5].AllocationNumber);
                this.txtD2Comment.Text = globalSymbolTable.GetComment(this.txtD2TagName.Text);
            }
            // Only function block diagram programs carry the block number, taken from the last
            // operand.
            if (GlobalFunctions.ProgramType == FT1AProgramType.FunctionBlockDiagram && operandStructList != null && operandStructList.Count > 0)
            {
                BlockNumber = operandStructList[operandStructList.Count - 1].AllocationNumber;
            }
            // The preview is drawn once the configuration and instruction type are loaded.
            CreatePreviewChart();
        }


        /// <summary>
        /// Copies a picked symbol into the operand boxes chosen by TagNameIndex: 1–3 for sources
        /// S1–S3, 4–5 for destinations D1–D2. Any other index fills no box, but manageComments
        /// still runs. A null symbol changes nothing.
        /// </summary>
        private void ShowSymbol(ISymbol symbol, int symbolID)
        {
            if (symbol != null)
            {
                switch (TagNameIndex)
                {
                    case 1:
                        this.SymbolSourceID1 = symbolID;
                        this.txtS1TagName.Text = symbol.GetTagName(false);
                        this.txtS1SourceAllocationNo.Text = symbol.GetAllocationNumber();
                        this.txtS1Comment.Text = symbol.GetComment();
                        this.txtS1Comment.Enabled = true;
                        break;

                    case 2:
                        this.SymbolSourceID2 = symbolID;
                        this.txtS2TagName.Text = symbol.GetTagName(false);
                        this.txtS2SourceAllocationNo.Text = symbol.GetAllocationNumber();
                        this.txtS2Comment.Text = symbol.GetComment();
                        this.txtS2Comment.Enabled = true;
                        break;

                    case 3:
                        this.SymbolSourceID3 = symbolID;
                        this.txtS3TagName.Text = symbol.GetTagName(false);
                        this.txtS3SourceAllocationNo.Text = symbol.GetAllocationNumber();
                        this.txtS3Comment.Text = symbol.GetComment();
                        this.txtS3Comment.Enabled = true;
                        break;

                    case 4:
                        this.SymbolDestinationID1 = symbolID;
                        this.txtD1TagName.Text = symbol.GetTagName(false);
                        this.txtD1SourceAllocationNo.Text = symbol.GetAllocationNumber();
                        this.txtD1Comment.Text = symbol.GetComment();
                        this.txtD1Comment.Enabled = true;
                        break;

                    case 5:
                        this.SymbolDestinationID2 = symbolID;
                        this.txtD2TagName.Text = symbol.GetTagName(false);
                        this.txtD2SourceAllocationNo.Text = symbol.GetAllocationNumber();
                        this.txtD2Comment.Text = symbol.GetComment();
                        this.txtD2Comment.Enabled = true;
                        break;
                }
                manageComments(symbol);
            }
        }

        /// <summary>
        /// Pairs each tag-name box with its comment box, keyed by the controls themselves, and
        /// passes them to GlobalFunctions.ManageComments together with the symbol's tag name and
        /// comment.
        /// </summary>
        private void manageComments(ISymbol symbol)
        {
            Hashtable hashtSymbols = new Hashtable();

            hashtSymbols.Add(this.txtS1TagName, this.txtS1Comment);
            hashtSymbols.Add(this.txtS2TagName, this.txtS2Comment);
            hashtSymbols.Add(this.txtS3TagName, this.txtS3Comment);
            hashtSymbols.Add(this.txtD1TagName, this.txtD1Comment);
            hashtSymbols.Add(this.txtD2TagName, this.txtD2Comment);

            GlobalFunctions.ManageComments(symbol.GetTagName(false), symbol.GetComment(), hashtSymbols);
        }

        /// <summary>
        /// Rebuilds the instruction list. FC6A models get four entries: CAN bricks and standard
        /// books map ARAMP 1–4 to Q0000, Q0002, Q0004 and Q0006, and other FC6A models map them to
        /// Q0000–Q0003. All other models get two entries with localized captions and converted
        /// output names. Item keys "1" to "4" match the 1-based instruction number that LoadSymbol
        /// reads.
        /// </summary>
        private void FillInstructionTypes(int selectedIndex)
        {
            cmbInstructionType.Items.Clear();
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                string output1 = "Q0000";
                string output2 = "Q0001";
                string output3 = "Q0002";
                string output4 = "Q0003";

                string output5 = "Q0004";
                string output6 = "Q0006";
                if (GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
                {
                    DevComponents.DotNetBar.ComboBoxItem Afb0CmbItem = new DevComponents.DotNetBar.ComboBoxItem("1", "ARAMP 1 (" + output1 + ")");
                    DevComponents.DotNetBar.ComboBoxItem Afb1CmbItem = new DevComponents.DotNetBar.ComboBoxItem("2", "ARAMP 2 (" + output3 + ")");
                    DevComponents.DotNetBar.ComboBoxItem Afb2CmbItem = new DevComponents.DotNetBar.ComboBoxItem("3", "ARAMP 3 (" + output5 + ")");
                    DevComponents.DotNetBar.ComboBoxItem Afb3CmbItem = new DevComponents.DotNetBar.ComboBoxItem("4", "ARAMP 4 (" + output6 + ")");
                    cmbInstructionType.Items.Add(Afb0CmbItem);
                    cmbInstructionType.Items.Add(Afb1CmbItem);
                    cmbInstructionType.Items.Add(Afb2CmbItem);
                    cmbInstructionType.Items.Add(Afb3CmbItem);
                }
                else
                {
                    DevComponents.DotNetBar.ComboBoxItem Afb0CmbItem = new DevComponents.DotNetBar.ComboBoxItem("1", "ARAMP 1 (" + output1 + ")");
                    DevComponents.DotNetBar.ComboBoxItem Afb1CmbItem = new DevComponents.DotNetBar.ComboBoxItem("2", "ARAMP 2 (" + output2 + ")");
                    DevComponents.DotNetBar.ComboBoxItem Afb2CmbItem = new DevComponents.DotNetBar.ComboBoxItem("3", "ARAMP 3 (" + output3 + ")");
                    DevComponents.DotNetBar.ComboBoxItem Afb3CmbItem = new DevComponents.DotNetBar.ComboBoxItem("4", "ARAMP 4 (" + output4 + ")");
                    cmbInstructionType.Items.Add(Afb0CmbItem);
                    cmbInstructionType.Items.Add(Afb1CmbItem);
                    cmbInstructionType.Items.Add(Afb2CmbItem);
                    cmbInstructionType.Items.Add(Afb3CmbItem);
                }
            }
            else
            {
                string SECOND_PULSE = GlobalFunctions.ConvertToLanguageSpecificAllocationNumber("Q0014");
                string SECOND_DIR = GlobalFunctions.ConvertToLanguageSpecificAllocationNumber("Q0015");
                DevComponents.DotNetBar.ComboBoxItem Afb0CmbItem = new DevComponents.DotNetBar.ComboBoxItem("1", xmlResourceManager.GetMLString("ARAMP1", "ARAMP 1 (" + SECOND_PULSE + ")"));
                DevComponents.DotNetBar.ComboBoxItem Afb0CmbItem1 = new DevComponents.DotNetBar.ComboBoxItem("2", xmlResourceManager.GetMLString("ARAMP2", "ARAMP 2 (" + SECOND_DIR + ")"));
                cmbInstructionType.Items.Add(Afb0CmbItem);
                cmbInstructionType.Items.Add(Afb0CmbItem1);
            }
            // An index past the end falls back to 0. For example, a stored ARAMP 4 (index 3) on a
            // model with two entries selects ARAMP 1.
            cmbInstructionType.SelectedIndex = (selectedIndex > (cmbInstructionType.Items.Count - 1)) ? 0 : selectedIndex;
        }
    }
}
