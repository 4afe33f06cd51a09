/*
 * Sets up the two editing grids of the ARAMP dialog: a settings grid (operation mode, reversible
 * control, number of steps, start step and interrupt step) and a ramp table grid (steady pulse
 * frequency, change time, preset, direction, acceleration/deceleration and next step). In both
 * grids the column headers and row labels come from the resource manager, with English fallbacks.
 * Cells in the Setting column get combo box or integer editors, and each editor's change event is
 * wired to a handler. Numeric ranges and some descriptions depend on the PLC type. In the ramp
 * grid they also depend on cmbInstructionType's selection at the time it is initialized, so that
 * combo must already be set. UpdateDROnSettingTab sizes the register block from the configured
 * step count and shows the S1 operand in the settings grid only when it passes the range check.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.Editors;
using MonitorSimulationManager;
using WindLDR.ConfigurationManagement;
using WindLDR.CommonClasses;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.TagManager;
using WindLDR.UserControls;

namespace WindLDR.DialogManager
{
	/// <summary>
	/// Summary description for ARAMPDialog.
	/// </summary>
	public partial class ARAMPDialog : Form
	{        
        #region Private Methods

        /// <summary>
        /// Uses fixed row and column indexes, so the grid must already hold at least five rows and
        /// four columns. Editors are attached only to column 2 (Setting); column 0 holds labels and
        /// column 3 holds descriptions.
        /// </summary>
        private void InitializeSettingGrid()
        {
            settingGrid.Columns[0].HeaderText = xmlResourceManager.GetMLString("FUNCTION_0", "Function");
            settingGrid.Columns[1].HeaderText = xmlResourceManager.GetMLString("DR_0", "DR");
            settingGrid.Columns[2].HeaderText = xmlResourceManager.GetMLString("INST_LOGGING_SETTINGTAP", "Setting");
            settingGrid.Columns[3].HeaderText = xmlResourceManager.GetMLString("DESCRIPTION_0", "Description");
            ((GridRow)settingGrid.Rows[0]).Cells[0].Value = xmlResourceManager.GetMLString("PULSST_OPEMODE", "Operation mode");
            ((GridRow)settingGrid.Rows[1]).Cells[0].Value = xmlResourceManager.GetMLString("PULSST_REVERSIBLE", "Reversible control enable");
            ((GridRow)settingGrid.Rows[2]).Cells[0].Value = xmlResourceManager.GetMLString("NO_OF_STEPS", "Number of steps");
            ((GridRow)settingGrid.Rows[3]).Cells[0].Value = xmlResourceManager.GetMLString("START_STEP_NO", "Start step number");                   
            ((GridRow)settingGrid.Rows[4]).Cells[0].Value = xmlResourceManager.GetMLString("INTERRUPT_STEP_NO", "Interrupt step number");

            #region Operation Mode
            ((GridRow)settingGrid.Rows[0]).Cells[2].EditorType = typeof(CustomComboBox);
            ((GridRow)settingGrid.Rows[0]).Cells[2].EditorParams = new object[] { operationModes };

            // The edit control is fetched after EditorType and EditorParams are set, so the
            // handler is attached to the combo box built with the operationModes list. The
            // subscription on the next line relies on the editor actually being a CustomComboBox.
            CustomComboBox combobox = ((GridRow)settingGrid.Rows[0]).Cells[2].EditControl as CustomComboBox;
            combobox.SelectionChangeCommitted += new EventHandler(operationMode_SelectedIndexChanged);
            #endregion           

            #region ReversibleControl          
            ((GridRow)settingGrid.Rows[1]).Cells[2].EditorType = typeof(CustomComboBox);
            ((GridRow)settingGrid.Rows[1]).Cells[2].EditorParams = new object[] { reversibleControls1 };

            // Same pattern as the operation mode row, with the reversibleControls1 list and its
            // own handler.
            CustomComboBox comboBox2 = ((GridRow)settingGrid.Rows[1]).Cells[2].EditControl as CustomComboBox;
            comboBox2.SelectionChangeCommitted += new EventHandler(reversibleControls_SelectedIndexChanged);
            #endregion
            
            //No. of steps
            ((GridRow)settingGrid.Rows[2]).Cells[2].EditorType = typeof(GridIntegerInputEditControl);
            // The step count cell gets no MinValue or MaxValue here, and it uses its own handler
            // rather than the shared NumericControl_ValueChanged. Its description row states the
            // range as 1 to 18.
            GridIntegerInputEditControl numericInput = ((GridIntegerInputEditControl)(((GridRow)settingGrid.Rows[2]).Cells[2].EditControl));
            numericInput.ValueChanged += new EventHandler(noOfStepsControl_ValueChanged);

            //Start step No
            GridCell startStepno = ((GridRow)settingGrid.Rows[3]).Cells[2];
            // The start step and interrupt step cells share NumericControl_ValueChanged. The Tag
            // assigned here holds each cell's own field value and is the only thing set here that
            // tells the two cells apart.
            startStepno.Tag = StartStepNo;
            startStepno.EditorType = typeof(GridIntegerInputEditControl);
            GridIntegerInputEditControl numericInput1 = ((GridIntegerInputEditControl)(startStepno.EditControl));
            numericInput1.ValueChanged += new EventHandler(NumericControl_ValueChanged);

            //Interrupt step No
            GridCell interruptStepno = ((GridRow)settingGrid.Rows[4]).Cells[2];
            interruptStepno.Tag = InterruptStepNo;
            interruptStepno.EditorType = typeof(GridIntegerInputEditControl);
            GridIntegerInputEditControl numericInput3 = ((GridIntegerInputEditControl)(interruptStepno.EditControl));
            numericInput3.ValueChanged += new EventHandler(NumericControl_ValueChanged);

            //Description

            ((GridRow)settingGrid.Rows[2]).Cells[3].Value = xmlResourceManager.GetMLString("1_TO_18_STEPS", "1 to 18 steps");

            // On FC6A PLCs the operation mode row is only hidden; its editor and handler stay
            // attached.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                settingGrid.Rows[0].Visible = false;
            }
        }

        /// <summary>
        /// Builds the six-row ramp table. Rows 3 and 4 get combo boxes, and the remaining rows get
        /// integer editors with explicit bounds.
        /// </summary>
        private void InitializeRampTableGrid()
        {
            rampTableGrid.Columns[0].HeaderText = xmlResourceManager.GetMLString("FUNCTION_0", "Function");
            rampTableGrid.Columns[1].HeaderText = xmlResourceManager.GetMLString("DR_0", "DR");
            rampTableGrid.Columns[2].HeaderText = xmlResourceManager.GetMLString("INST_LOGGING_SETTINGTAP", "Setting");
            rampTableGrid.Columns[3].HeaderText = xmlResourceManager.GetMLString("DESCRIPTION_0", "Description");

            ((GridRow)rampTableGrid.Rows[0]).Cells[0].Value = xmlResourceManager.GetMLString("PULSST_STEADYFREQ", "Steady pulse frequency");
            ((GridRow)rampTableGrid.Rows[1]).Cells[0].Value = xmlResourceManager.GetMLString("PULSST_FREQCHANGETIME", "Frequency change time");
            ((GridRow)rampTableGrid.Rows[2]).Cells[0].Value = xmlResourceManager.GetMLString("PULSST_PRESET", "Preset value");
            ((GridRow)rampTableGrid.Rows[3]).Cells[0].Value = xmlResourceManager.GetMLString("PULSST_CONTROLDIRECTION", "Control direction");
            ((GridRow)rampTableGrid.Rows[4]).Cells[0].Value = xmlResourceManager.GetMLString("ACC_DECC_CONTROL", "Acceleration/deceleration control");
            ((GridRow)rampTableGrid.Rows[5]).Cells[0].Value = xmlResourceManager.GetMLString("NEXT_STEP_NO", "Next step number");

            ((GridRow)rampTableGrid.Rows[3]).Cells[2].EditorType = typeof(CustomComboBox);
            ((GridRow)rampTableGrid.Rows[3]).Cells[2].EditorParams = new object[] { controlDirection };

            CustomComboBox comboBox = ((GridRow)rampTableGrid.Rows[3]).Cells[2].EditControl as CustomComboBox;
            comboBox.SelectionChangeCommitted += new EventHandler(ControlDirection_SelectedIndexChanged);

            ((GridRow)rampTableGrid.Rows[4]).Cells[2].EditorType = typeof(CustomComboBox);
            ((GridRow)rampTableGrid.Rows[4]).Cells[2].EditorParams = new object[] { accDeccControl };

            CustomComboBox comboBox1 = ((GridRow)rampTableGrid.Rows[4]).Cells[2].EditControl as CustomComboBox;
            comboBox1.SelectionChangeCommitted += new EventHandler(AccDeccControl_SelectedIndexChanged);

            //Steady Pulse Frequency
            GridCell steadyPulsFreq = ((GridRow)rampTableGrid.Rows[0]).Cells[2];
            // Each numeric cell's Tag is set before its editor is created, so the shared handler
            // sees it on every change.
            steadyPulsFreq.Tag = SteadyPulsFreq;
            steadyPulsFreq.EditorType = typeof(GridIntegerInputEditControl);
            GridIntegerInputEditControl input = ((GridIntegerInputEditControl)(steadyPulsFreq.EditControl));

            //Steady frequency range will be depends on Brick type
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                // This chooses the frequency range. For example, an FC6A Brick CAN or Book
                // standard unit, or an instruction type index of 0 or 1, allows 15 to 100000. Any
                // other FC6A case allows 15 to 5000, and non-FC6A PLCs allow 1 to 10000. The
                // selection index is read once here, so changing it later does not reset these
                // bounds.
                if (GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType) || cmbInstructionType.SelectedIndex <= 1)
                {
                    input.MinValue = 15;
                    input.MaxValue = 100000;

                }
                else
                {
                    input.MinValue = 15;
                    input.MaxValue = 5000;
                }
            }
            else
            {
                input.MinValue = 1;
                input.MaxValue = 10000;
            }
            // The handler is subscribed only after the bounds are set.
            input.ValueChanged += new EventHandler(NumericControl_ValueChanged);

            //Frequency Change Time
            GridCell freqChangeTime = ((GridRow)rampTableGrid.Rows[1]).Cells[2];
            freqChangeTime.Tag = FreqChangeTime;
            freqChangeTime.EditorType = typeof(GridIntegerInputEditControl);
            GridIntegerInputEditControl input1 = ((GridIntegerInputEditControl)(freqChangeTime.EditControl));
            // The bounds match the description text set below: 10 to 10,000 ms.
            input1.MinValue = 10;
            input1.MaxValue = 10000;
            input1.ValueChanged += new EventHandler(NumericControl_ValueChanged);

            //Preset Value
            GridCell presetValue = ((GridRow)rampTableGrid.Rows[2]).Cells[2];
            presetValue.Tag = PresetValue;
            presetValue.EditorType = typeof(GridIntegerInputEditControl);
            GridIntegerInputEditControl input2 = ((GridIntegerInputEditControl)(presetValue.EditControl));
            // The bounds 1 to 100,000,000 match the ARAMP_1TO100000000 description.
            input2.MinValue = 1;
            input2.MaxValue = 100000000;
            input2.ValueChanged += new EventHandler(NumericControl_ValueChanged);

            //Next Step Number
            GridCell nextStep = ((GridRow)rampTableGrid.Rows[5]).Cells[2];
            nextStep.Tag = NextStep;
            nextStep.EditorType = typeof(GridIntegerInputEditControl);
            GridIntegerInputEditControl input3 = ((GridIntegerInputEditControl)(nextStep.EditControl));
            // The next step number is limited to 1 to 18, the same range stated for the number of
            // steps.
            input3.MinValue = 1;
            input3.MaxValue = 18;
            input3.ValueChanged += new EventHandler(NumericControl_ValueChanged);

            #region Descriptions
            //Steady pulse Frequency
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                // Repeats the condition used for the frequency bounds, so the description shown
                // matches the range applied. A change to one condition must be mirrored in the
                // other.
                if (GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType) || cmbInstructionType.SelectedIndex <= 1)
                {
                    ((GridRow)rampTableGrid.Rows[0]).Cells[3].Value = xmlResourceManager.GetMLString("PULSST_1MS_FC6A_CAN", "15 to 100,000 in increments of 1 Hz");
                }
                else
                {
                    ((GridRow)rampTableGrid.Rows[0]).Cells[3].Value = xmlResourceManager.GetMLString("PULSST_1MS_FC6A_STD", "15 to 5,000 in increments of 1 Hz");
                }
            }
            else
            {
                ((GridRow)rampTableGrid.Rows[0]).Cells[3].Value = xmlResourceManager.GetMLString("ARAMP_1HZ", "1 to 10,000 in increments of 1 Hz");
            }
            

            //FrequencyChangeTime
            ((GridRow)rampTableGrid.Rows[1]).Cells[3].Value = xmlResourceManager.GetMLString("PULSST_1MS", "10 to 10,000 in increments of 1 (ms)");
            //Preset
            ((GridRow)rampTableGrid.Rows[2]).Cells[3].Value = xmlResourceManager.GetMLString("ARAMP_1TO100000000", "1 to 100,000,000");
            #endregion
        }

        /// <summary>
        /// update the DRss textbox when we change the no. of steps
        /// </summary>
        private void UpdateDROnSettingTab()
        {
            // Defaults to false, so the DR cell is cleared unless a D operand passes the range
            // check.
            bool isDROnSetting = false;                        

            TagManager.TagValidator tagValidator = TagValidator.Instance;
           
            ConfigurationManager config = ConfigurationManager.Instance;

            // The step count is read from aRampConfig, not from the grid cell. The config must
            // therefore already hold the new value when this runs after a step count change.
            int NoOfSteps = aRampConfig.NoOfSteps;

            uint size;
            // Block size is 2 plus a per-step size of 8 on FC6A or 6 otherwise. For example, 3
            // steps gives 2 + 24 = 26 on FC6A and 2 + 18 = 20 on other PLCs, and 18 steps gives
            // 146 and 110.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                size = (uint)(2 + (8 * NoOfSteps));
            }
            else
            {
                size = (uint)(2 + (6 * NoOfSteps));
            }
            // Only operand text beginning with an uppercase "D" is range-checked. Any other text
            // leaves isDROnSetting false.
            if (txtS1SourceAllocationNo.Text.StartsWith("D"))
            {
                // The check covers the whole block computed above. A start address too close to
                // the end of the D range fails even if the address itself is valid.
                isDROnSetting = tagValidator.OperandRangeCheck(txtS1SourceAllocationNo.Text, EnumDataTypes.NoDataType, size);
            }

            // Only row 4 (interrupt step number) is updated here. It shows the S1 operand text on
            // success and an empty string otherwise.
            if (isDROnSetting)
            {
                ((GridRow)settingGrid.Rows[4]).Cells[1].Value = txtS1SourceAllocationNo.Text;
            }
            else
            {
                ((GridRow)settingGrid.Rows[4]).Cells[1].Value = string.Empty;
            }

        }
        #endregion
    }
}
