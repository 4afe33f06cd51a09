using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using CommonInterfaces;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using DialogManager.UserControls;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.Globals.WindLDROptions;
using WindLDR.TagManager;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// ARAMP (ramp pulse output with table) dialog: devices S1 to D2, the settings grid (operation
    /// mode, reversible control, steps) and the ramp table of each step with its preview chart.
    /// On OK the operands return through GetSymbolRef and the settings through
    /// ARampConfigurationData.
    /// </summary>
    public partial class ARAMPDialog : Form
    {
        #region Fields

        /// <summary>Cell tags naming the setting a numeric editor of the grids edits.</summary>
        private const string SteadyPulsFreq = "SteadyPulsFreq";
        private const string FreqChangeTime = "FreqChangeTime";
        private const string PresetValue = "PresetValue";
        private const string NextStep = "NextStep";
        private const string StartStepNo = "StartStepNo";
        private const string InterruptStepNo = "InterruptStepNo";

        private IContainer components = null;
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        private ITagProvider tagManager;
        private int symbolTableID;
        private IRungElementConfiguration rungElementConfiguration;

        /// <summary>The rows of the Settings tab grid and of the Ramp Table tab grid.</summary>
        private GridPanel settingGrid;
        private GridPanel rampTableGrid;

        /// <summary>The step whose settings the ramp table grid shows (1-based).</summary>
        private int selectedStepNo = 1;
        private ARAMPPreviewChart chart;

        /// <summary>The choices of the grids' list cells, in the order of the stored values.</summary>
        private string[] operationModes;
        private string[] reversibleControls1;
        private string[] reversibleControls2;
        private string[] controlDirection;
        private string[] accDeccControl;

        /// <summary>Operand (1 S1 .. 5 D2) whose tag-name editor button was pressed.</summary>
        private int TagNameIndex;
        private bool operandModified;
        private bool isSymbolS1, isSymbolS2, isSymbolS3, isSymbolD1, isSymbolD2;

        #endregion

        #region Constructor

        public ARAMPDialog(ITagProvider tagManager, int symbolTableID)
        {
            InitializeComponent();
            MultiLanguage.Default.UpdateStrings(this);

            this.tagManager = tagManager;
            this.symbolTableID = symbolTableID;
            settingGrid = settingTabGrid.PrimaryGrid;
            rampTableGrid = RAMPTableGrid.PrimaryGrid;

            operationModes = new string[] { "Mode 0: 1 Hz to 10 kHz", "Mode 1: 200 Hz to 100 kHz" };
            reversibleControls1 = new string[] { xmlResourceManager.GetMLString("IDS_RAMPST_REVERSIBLE0", "Disabled"), xmlResourceManager.GetMLString("IDS_RAMPST_REVERSIBLE1", "Single-pulse output"), xmlResourceManager.GetMLString("IDS_RAMPST_REVERSIBLE2", "Dual-pulse output") };
            // Dual-pulse output is kept for the first channel only on non-FC6A controllers.
            reversibleControls2 = new string[] { reversibleControls1[0], reversibleControls1[1] };
            controlDirection = new string[] { xmlResourceManager.GetMLString("IDS_RAMPST_DIRECTION_FORWARD", "Forward"), xmlResourceManager.GetMLString("IDS_RAMPST_DIRECTION_REVERSE", "Reverse") };
            accDeccControl = new string[] { xmlResourceManager.GetMLString("ACC_DECC_FIRST", "Acceleration/deceleration first"), xmlResourceManager.GetMLString("ACC_DECC_LATER", "Acceleration/deceleration later") };
            // The grids are built here, as LoadSymbol (before the dialog is shown) fills the device
            // boxes, whose handlers update them.
            InitializeSettingGrid();
            InitializeRampTableGrid();

            // The preview stands on the framework's chart control; where the platform does not
            // implement it (Mono), the dialog works without the preview.
            try
            {
                chart = new ARAMPPreviewChart();
                chart.Dock = DockStyle.Fill;
                panelPreview.Controls.Add(chart);
            }
            catch (NotImplementedException)
            {
                chart = null;
            }

            txtS1TagName.SetCtrlAutoCompListAdd(this);
            txtS2TagName.SetCtrlAutoCompListAdd(this);
            txtS3TagName.SetCtrlAutoCompListAdd(this);
            txtD1TagName.SetCtrlAutoCompListAdd(this);
            txtD2TagName.SetCtrlAutoCompListAdd(this);
        }

        #endregion

        #region Properties

        /// <summary>Receives the operand list and the instruction code when OK is accepted.</summary>
        public getSymbolReferences GetSymbolRef { get; set; }

        /// <summary>The tab the dialog opens on.</summary>
        public int SelectedTabIndex { get; set; }

        public int SymbolSourceID1 { get; set; }
        public int SymbolSourceID2 { get; set; }
        public int SymbolSourceID3 { get; set; }
        public int SymbolDestinationID1 { get; set; }
        public int SymbolDestinationID2 { get; set; }

        /// <summary>Block number carried as the last operand in block programs.</summary>
        public string BlockNumber { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Rebuilds the step buttons of the ramp table tab for the configured number of steps,
        /// keeps the selected step within them and shows its settings.
        /// </summary>
        private void UpdateRampTableTab()
        {
            itemPanel1.Items.Clear();
            if (selectedStepNo > aRampConfig.NoOfSteps)
            {
                selectedStepNo = aRampConfig.NoOfSteps;
            }
            for (int step = 1; step <= aRampConfig.NoOfSteps; step++)
            {
                ButtonItem button = new ButtonItem(step.ToString(), xmlResourceManager.GetMLString("ARAMP_STEP", "Step") + " " + step);
                button.OptionGroup = "Steps";
                button.Checked = step == selectedStepNo;
                button.Click += new EventHandler(StepButton_Click);
                itemPanel1.Items.Add(button);
            }
            itemPanel1.Refresh();
            ShowRampTableGridForSelectedStep();
        }

        /// <summary>
        /// Plots the step chain of the configuration from its start step, the interrupted chain
        /// from its interrupt step.
        /// </summary>
        private void CreatePreviewChart()
        {
            if (chart == null)
            {
                return;
            }
            chart.ARAMPPreviewConfiguration = aRampConfig;
            chart.OperationMode = aRampConfig.OperationMode;
            chart.UpdateHz();
            chart.InterruptedStepNumber = aRampConfig.InterruptStepNo;
            chart.IsReversibleEnable = aRampConfig.ReversibleControl != 0;
            chart.IsInterruptEnable = txtS3SourceAllocationNo.Text.Length > 0;
            chart.EnableInterruptGraph();
            chart.CreatePreviewChart(aRampConfig.GetRampTableSettingList(), aRampConfig.NoOfSteps, aRampConfig.StartStepNo, 0);
        }

        /// <summary>
        /// Registers the operand's symbol (or finds the existing one) and returns its id; -1 for
        /// an empty box.
        /// </summary>
        private int SaveOperandSymbol(ISymbolTable symbolTable, TextBox tagName, TextBox allocationNo, TextBox comment)
        {
            if (tagName.Text.Trim().Length == 0)
            {
                return -1;
            }
            ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, tagName.Text, allocationNo.Text, comment.Text, true);
            if (symbol == null)
            {
                return -1;
            }
            symbol.SetIsUsed(true);
            return symbol.GetSymbolId();
        }

        private static OperandStruct NewOperand(string allocationNumber)
        {
            OperandStruct operand = new OperandStruct();
            operand.EnumOperandFieldType = EnumOperandFieldType.AllocationNumberType;
            operand.AllocationNumber = allocationNumber;
            return operand;
        }

        /// <summary>
        /// Cuts a comment to 255 UTF-8 bytes and stops further typing at that length.
        /// </summary>
        private static void LimitCommentLength(TextBox comment)
        {
            string text = comment.Text;
            if (Encoding.UTF8.GetByteCount(text) > 255)
            {
                while (Encoding.UTF8.GetByteCount(text) > 255)
                {
                    text = text.Remove(text.Length - 1, 1);
                }
                comment.MaxLength = text.Length;
                comment.Text = text;
            }
        }

        private static void CommentKeyDown(TextBoxX comment, KeyEventArgs e)
        {
            // Ctrl+Backspace goes to the shared handler; deletion and paste lift a lowered limit.
            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
            {
                HelperFunctions.HandleKeyDownForTextBox(comment, e);
            }
            if (e.KeyCode == Keys.Back || (e.KeyCode == Keys.V && e.Modifiers == Keys.Control))
            {
                comment.MaxLength = 255;
            }
        }

        #endregion

        #region Event Handlers

        private void ARAMPDialog_Load(object sender, EventArgs e)
        {
            GridRow modeRow = (GridRow)settingGrid.Rows[0];
            ((CustomComboBox)modeRow.Cells[2].EditControl).SelectedIndex = aRampConfig.OperationMode;
            modeRow.Cells[2].Value = operationModes[aRampConfig.OperationMode];
            // The editors get the stored values too, so limits set on them later clamp these
            // values and not the editors' empty ones.
            int startStep = aRampConfig.StartStepNo;
            int interruptStep = aRampConfig.InterruptStepNo;
            ((GridRow)settingGrid.Rows[3]).Cells[2].Value = startStep;
            ((GridIntegerInputEditControl)((GridRow)settingGrid.Rows[3]).Cells[2].EditControl).EditorValue = startStep;
            ((GridRow)settingGrid.Rows[4]).Cells[2].Value = interruptStep;
            ((GridIntegerInputEditControl)((GridRow)settingGrid.Rows[4]).Cells[2].EditControl).EditorValue = interruptStep;
            GridIntegerInputEditControl steps = (GridIntegerInputEditControl)((GridRow)settingGrid.Rows[2]).Cells[2].EditControl;
            ((GridRow)settingGrid.Rows[2]).Cells[2].Value = aRampConfig.NoOfSteps;
            steps.EditorValue = aRampConfig.NoOfSteps;
            steps.MinValue = 1;
            steps.MaxValue = aRampConfig.MaxNoOfSteps;
            string stepRange = string.Format(xmlResourceManager.GetMLString("1_TO_STEPS", "1 to {0} (step)"), aRampConfig.NoOfSteps);
            ((GridRow)settingGrid.Rows[3]).Cells[3].Value = stepRange;
            ((GridRow)settingGrid.Rows[4]).Cells[3].Value = stepRange;

            UpdateReversibleControlCell();
            UpdateDROnSettingTab();
            UpdateRampTableTab();
            CreatePreviewChart();
            tcARAMP.SelectedIndex = (SelectedTabIndex >= 0 && SelectedTabIndex < tcARAMP.TabCount) ? SelectedTabIndex : 0;
        }

        private void tcARAMP_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The channel and the control register may have changed on the Devices tab.
            if (tcARAMP.SelectedTab == tabSetting)
            {
                UpdateReversibleControlCell();
                UpdateDROnSettingTab();
            }
            else if (tcARAMP.SelectedTab == tabRampTable)
            {
                ShowRampTableGridForSelectedStep();
            }
            CreatePreviewChart();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            btnOK.Focus();
            ISymbolTable symbolTable = tagManager.GetSymbolTable(symbolTableID);
            int code = CursorTypes.ARAMP;
            TagOperand s1 = HelperFunctions.GetTagOperand(code, EnumDataTypes.NoDataType, symbolTable, 1, txtS1SourceAllocationNo.Text, false, -1, txtS1TagName);
            TagOperand s2 = HelperFunctions.GetTagOperand(code, EnumDataTypes.NoDataType, symbolTable, 2, txtS2SourceAllocationNo.Text, false, -1, txtS2TagName);
            TagOperand s3 = HelperFunctions.GetTagOperand(code, EnumDataTypes.NoDataType, symbolTable, 3, txtS3SourceAllocationNo.Text, false, -1, txtS3TagName);
            TagOperand d1 = HelperFunctions.GetTagOperand(code, EnumDataTypes.NoDataType, symbolTable, 4, txtD1SourceAllocationNo.Text, false, -1, txtD1TagName);
            TagOperand d2 = HelperFunctions.GetTagOperand(code, EnumDataTypes.NoDataType, symbolTable, 5, txtD2SourceAllocationNo.Text, false, -1, txtD2TagName);

            if (!HelperFunctions.ValidateOperands("ARAMP", code.ToString(), EnumDataTypes.NoDataType, true, s1, s2, s3, d1, d2))
            {
                return;
            }
            if (!CheckForLeastDigitAllocationForD2(d2))
            {
                HelperFunctions.ShowError(WLRNV4CommonDialog.Functions.CommonErrorCodes.LEAST_ALLOCATION_NUMBER_ZERO, string.Empty, string.Empty);
                txtD2TagName.Focus();
                txtD2TagName.SelectAll();
                return;
            }

            SymbolSourceID1 = SaveOperandSymbol(symbolTable, txtS1TagName, txtS1SourceAllocationNo, txtS1Comment);
            SymbolSourceID2 = SaveOperandSymbol(symbolTable, txtS2TagName, txtS2SourceAllocationNo, txtS2Comment);
            SymbolSourceID3 = SaveOperandSymbol(symbolTable, txtS3TagName, txtS3SourceAllocationNo, txtS3Comment);
            SymbolDestinationID1 = SaveOperandSymbol(symbolTable, txtD1TagName, txtD1SourceAllocationNo, txtD1Comment);
            SymbolDestinationID2 = SaveOperandSymbol(symbolTable, txtD2TagName, txtD2SourceAllocationNo, txtD2Comment);

            // Operand order as LoadSymbol reads it: channel number, S1, S2, S3, D1, D2 (and the
            // block number in block programs).
            List<OperandStruct> operands = new List<OperandStruct>();
            operands.Add(NewOperand((cmbInstructionType.SelectedIndex + 1).ToString()));
            operands.Add(NewOperand(txtS1SourceAllocationNo.Text));
            operands.Add(NewOperand(txtS2SourceAllocationNo.Text));
            operands.Add(NewOperand(txtS3SourceAllocationNo.Text));
            operands.Add(NewOperand(txtD1SourceAllocationNo.Text));
            operands.Add(NewOperand(txtD2SourceAllocationNo.Text));
            if (!string.IsNullOrEmpty(BlockNumber))
            {
                operands.Add(NewOperand(BlockNumber));
            }
            if (GetSymbolRef != null)
            {
                GetSymbolRef(operands, code, EnumDataTypes.NoDataType);
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void ARAMPDialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            HelperFunctions.ShowHelpOnRungElement(CursorTypes.ARAMP);
        }

        private void btnTagNameEditor_Click(object sender, EventArgs e)
        {
            // Each button carries its operand number (1 S1 .. 5 D2) in Tag; ShowSymbol fills that
            // operand's boxes with the editor's choice.
            TagNameIndex = int.Parse(((ButtonX)sender).Tag.ToString());
            TagNameEditor tagNameEditor = new TagNameEditor(tagManager, symbolTableID);
            tagNameEditor.selectedTag = new SelectedTag(ShowSymbol);
            tagNameEditor.ShowDialog(this);
        }

        private void txtTagName_TextChanged(object sender, EventArgs e)
        {
            ISymbolTable symbolTable = tagManager.GetSymbolTable(symbolTableID);
            if (sender == txtS1TagName)
            {
                isSymbolS1 = HelperFunctions.HandleTagNameTextChangeEvent(symbolTable, txtS1TagName, txtS1SourceAllocationNo, txtS1Comment, null);
                // The DR column of both grids follows the control register.
                UpdateDROnSettingTab();
                ShowRampTableGridForSelectedStep();
            }
            else if (sender == txtS2TagName)
            {
                isSymbolS2 = HelperFunctions.HandleTagNameTextChangeEvent(symbolTable, txtS2TagName, txtS2SourceAllocationNo, txtS2Comment, null);
            }
            else if (sender == txtS3TagName)
            {
                isSymbolS3 = HelperFunctions.HandleTagNameTextChangeEvent(symbolTable, txtS3TagName, txtS3SourceAllocationNo, txtS3Comment, null);
            }
            else if (sender == txtD1TagName)
            {
                isSymbolD1 = HelperFunctions.HandleTagNameTextChangeEvent(symbolTable, txtD1TagName, txtD1SourceAllocationNo, txtD1Comment, null);
            }
            else if (sender == txtD2TagName)
            {
                isSymbolD2 = HelperFunctions.HandleTagNameTextChangeEvent(symbolTable, txtD2TagName, txtD2SourceAllocationNo, txtD2Comment, null);
            }
            operandModified = true;
        }

        private void txtTagName_Leave(object sender, EventArgs e)
        {
            // Only a box edited since it got focus is normalised.
            TextBox textBox = (TextBox)sender;
            if (!operandModified || textBox.Text.Length == 0)
            {
                return;
            }
            string tagName = HelperFunctions.ProcessTagName(tagManager.GetSymbolTable(symbolTableID), textBox.Text);
            if (tagName != textBox.Text)
            {
                textBox.ResetText();
                textBox.Text = tagName;
            }
        }

        private void textBox_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
            operandModified = false;
        }

        private void textBox_GotFocus(object sender, EventArgs e)
        {
            if (WindLDROptionsData.LadderPreferences.IsIMEDisabled)
            {
                ((TextBox)sender).ImeMode = ImeMode.Disable;
            }
        }

        private void txtTagName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
            {
                HelperFunctions.HandleKeyDownForTextBox((TextBoxX)sender, e);
            }
        }

        private void txtS1Comment_TextChanged(object sender, EventArgs e) { LimitCommentLength(txtS1Comment); }
        private void txtS2Comment_TextChanged(object sender, EventArgs e) { LimitCommentLength(txtS2Comment); }
        private void txtS3Comment_TextChanged(object sender, EventArgs e) { LimitCommentLength(txtS3Comment); }
        private void txtD1Comment_TextChanged(object sender, EventArgs e) { LimitCommentLength(txtD1Comment); }
        private void txtD2Comment_TextChanged(object sender, EventArgs e) { LimitCommentLength(txtD2Comment); }
        private void txtS1Comment_KeyDown(object sender, KeyEventArgs e) { CommentKeyDown(txtS1Comment, e); }
        private void txtS2Comment_KeyDown(object sender, KeyEventArgs e) { CommentKeyDown(txtS2Comment, e); }
        private void txtS3Comment_KeyDown(object sender, KeyEventArgs e) { CommentKeyDown(txtS3Comment, e); }
        private void txtD1Comment_KeyDown(object sender, KeyEventArgs e) { CommentKeyDown(txtD1Comment, e); }
        private void txtD2Comment_KeyDown(object sender, KeyEventArgs e) { CommentKeyDown(txtD2Comment, e); }

        #endregion
    }
}
