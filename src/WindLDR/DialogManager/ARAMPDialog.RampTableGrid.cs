/*
 * Fills the ramp table grid for the step picked with one of the step buttons. Column 1 shows the
 * data registers that step occupies, column 2 shows the step's values with editor limits set by
 * PLC type, instruction type and operation mode, and column 3 shows range text. Clicking a step
 * button records its number from the button's name and redraws the grid. The class also exposes
 * the configuration, holds a symbol table ID and disposes its components.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonInterfaces;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.TagManager;

namespace WindLDR.DialogManager
{
    public partial class ARAMPDialog : Form
    {
        #region Methods
        /// <summary>
        /// Rebuilds every row of the grid from the selected step's settings. It expects at least
        /// six rows, because rows 0 to 5 are indexed directly below.
        /// </summary>
        private void ShowRampTableGridForSelectedStep()
        {
            var rampSetting = GetRampTableSettingsForSelectedStep();
            bool isCorrectIEC61131_3Format = false;
            string inputAllocationNumberArrayRelatedToFunction = string.Empty;
            TagValidator tagValid = TagValidator.Instance;
            ConfigurationManagement.ConfigurationManager configManager = ConfigurationManagement.ConfigurationManager.Instance;
            // The source block is two leading registers plus one block per step, 8 registers on
            // FC6A and 6 otherwise. For example, 3 steps on FC6A gives a range of 26.
            int noOfSteps = aRampConfig.NoOfSteps;
            uint maxRangeForRegisterSource;

            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                maxRangeForRegisterSource = (uint)(2 + (8 * noOfSteps));
            }
            else
            {
                maxRangeForRegisterSource = (uint)(2 + (6 * noOfSteps));
            }

            // Only a "D" operand that passes the range check gets register labels. Any other text,
            // including an empty box, leaves the flag false.
            if (txtS1SourceAllocationNo.Text.StartsWith("D"))
            {
               isCorrectIEC61131_3Format = tagValid.OperandRangeCheck(txtS1SourceAllocationNo.Text, EnumDataTypes.NoDataType, maxRangeForRegisterSource);
            }
            if (isCorrectIEC61131_3Format)
            {
                int startAllocationNumberValue = GlobalFunctions.GetAllocationNumberValue(txtS1SourceAllocationNo.Text);
                int actualAllocationNumberValue;
                // This skips the two leading registers and the blocks of the earlier steps. With
                // source D100 on FC6A, step 2 starts at 100 + 8 + 2 = 110.
                if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                {
                    actualAllocationNumberValue = startAllocationNumberValue + (((selectedStepNo - 1) * 8) + 2);
                }
                else
                {
                    actualAllocationNumberValue = startAllocationNumberValue + (((selectedStepNo - 1) * 6) + 2);
                }

                if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                {
                    // This traces from start S. Row 0 shows S and S+1 and then jumps to S+3. Row 1
                    // shows S+3. Row 2 shows S+4 and S+5. Rows 3 and 4 both show S+6, and row 5
                    // shows S+7, so the step spans 8 registers.
                    for (int rowIndex = 0; rowIndex < this.rampTableGrid.Rows.Count; rowIndex++)
                    {
                        inputAllocationNumberArrayRelatedToFunction = GlobalFunctions.ConvertStringIntoAllocationNumberFormat("D" + actualAllocationNumberValue);

                        if (rowIndex == 1 || rowIndex == 4)
                        {
                            actualAllocationNumberValue = actualAllocationNumberValue + 1;
                        }

                        if (rowIndex == 0 || rowIndex == 2)
                        {
                            inputAllocationNumberArrayRelatedToFunction = inputAllocationNumberArrayRelatedToFunction + ", " +
                                GlobalFunctions.ConvertStringIntoAllocationNumberFormat("D" + (actualAllocationNumberValue + 1));

                            actualAllocationNumberValue = actualAllocationNumberValue + 2;

                            if (rowIndex == 0)
                            {
                                actualAllocationNumberValue++;
                            }
                        }
                        ((GridRow)this.rampTableGrid.Rows[rowIndex]).Cells[1].Value = inputAllocationNumberArrayRelatedToFunction;
                    }
                }
                else
                {
                    // This traces from start S. Rows 0 and 1 show S and S+1. Row 2 shows S+2 and
                    // S+3. Rows 3 and 4 both show S+4, because row 3 does not advance. Row 5 shows
                    // S+5, so the step spans 6 registers.
                    for (int rowIndex = 0; rowIndex < this.rampTableGrid.Rows.Count; rowIndex++)
                    {
                        inputAllocationNumberArrayRelatedToFunction = GlobalFunctions.ConvertStringIntoAllocationNumberFormat("D" + actualAllocationNumberValue);
                        if (rowIndex != 3)
                        {
                            actualAllocationNumberValue = actualAllocationNumberValue + 1;
                        }
                        if (rowIndex == 2)
                        {
                            inputAllocationNumberArrayRelatedToFunction = inputAllocationNumberArrayRelatedToFunction + ", " + GlobalFunctions.ConvertStringIntoAllocationNumberFormat("D" + actualAllocationNumberValue);

                            actualAllocationNumberValue = actualAllocationNumberValue + 1;
                        }
                        ((GridRow)this.rampTableGrid.Rows[rowIndex]).Cells[1].Value = inputAllocationNumberArrayRelatedToFunction;
                    }
                } 
            }
            else
            {
                // Without a valid source operand, the register column is blanked instead of
                // showing stale addresses from an earlier step.
                for (int rowIndex = 0; rowIndex < this.rampTableGrid.Rows.Count; rowIndex++)
                {
                    ((GridRow)this.rampTableGrid.Rows[rowIndex]).Cells[1].Value = string.Empty;
                }
            }

            // Row 0 is the steady pulse frequency: column 2 holds its editor and column 3 holds
            // its range text.
            GridCell gridCell1 = ((GridRow)this.rampTableGrid.Rows[0]).Cells[2];
            GridCell gridCell2 = ((GridRow)this.rampTableGrid.Rows[0]).Cells[3];
            var editControl1 = (GridIntegerInputEditControl)gridCell1.EditControl;
            // The editor takes the step's value before its limits change: a limit it falls outside fires NumericControl_ValueChanged.
            editControl1.Value = rampSetting.SteadyPulsFreq;

            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                // Brick CAN, book standard, and the first two instruction types allow up to
                // 100,000 Hz on FC6A. Other FC6A cases are capped at 5,000.
                if (GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType) || cmbInstructionType.SelectedIndex <= 1)
                {
                    editControl1.MinValue = 15;
                    editControl1.MaxValue = 100000;
                }
                else
                {
                    editControl1.MinValue = 15;
                    editControl1.MaxValue = 5000;
                    ((GridRow)this.rampTableGrid.Rows[0]).Cells[2].Value = Convert.ToInt32(((GridRow)this.rampTableGrid.Rows[0]).Cells[2].Value) > 5000 ? 5000 : Convert.ToInt32(((GridRow)this.rampTableGrid.Rows[0]).Cells[2].Value);

                    rampSetting.SteadyPulsFreq = rampSetting.SteadyPulsFreq > 5000 ? 5000 : rampSetting.SteadyPulsFreq;
                }
            }
            else
            {
                editControl1.MaxValue = 10000;
            }

            // Operation mode 0 gives 1 Hz units. Any other mode uses the 20 minimum and the x10 Hz
            // text, on every PLC type, which replaces the 15 set above for FC6A.
            if (aRampConfig.OperationMode == 0)
            {
                if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                {
                    if (GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType) || cmbInstructionType.SelectedIndex <= 1)
                        gridCell2.Value = xmlResourceManager.GetMLString("PULSST_1MS_FC6A_CAN", "15 to 100,000 in increments of 1 Hz");
                    else
                        gridCell2.Value = xmlResourceManager.GetMLString("PULSST_1MS_FC6A_STD", "15 to 5,000 in increments of 1 Hz");
                }
                else
                {
                    editControl1.MinValue = 1;
                    gridCell2.Value = xmlResourceManager.GetMLString("ARAMP_1HZ", "1 to 10,000 in increments of 1 Hz");
                }
            }
            else
            {
                editControl1.MinValue = 20;
                gridCell2.Value = xmlResourceManager.GetMLString("ARAMP_20HZ", "20 to 10,000 in increments of 1 (x10 Hz)");
            }

            // The cell value is written only after the limits are final, and it uses the setting
            // that may have been clamped.
            gridCell1.Value = rampSetting.SteadyPulsFreq.ToString();

            GridCell gridCell3 = ((GridRow)this.rampTableGrid.Rows[1]).Cells[2];
            var editControl2 = (GridIntegerInputEditControl)gridCell3.EditControl;
            gridCell3.Value = rampSetting.FreqChangeTime.ToString();

            GridCell gridCell4 = ((GridRow)this.rampTableGrid.Rows[2]).Cells[2];
            var editControl3 = (GridIntegerInputEditControl)gridCell4.EditControl;
            gridCell4.Value = rampSetting.PresetValue.ToString();

            GridCell gridCell5 = ((GridRow)this.rampTableGrid.Rows[3]).Cells[2];
            var cmbTmp1 = (CustomComboBox)gridCell5.EditControl;
            // The direction cell is usable only when reversible control is on. Otherwise it is
            // emptied, locked, made unselectable and greyed with the system control colour.
            if (aRampConfig.ReversibleControl == 0)
            {
                gridCell5.Value = string.Empty;
                gridCell5.ReadOnly = true;
                gridCell5.AllowSelection = false;
                DevComponents.DotNetBar.SuperGrid.Style.Background bgdColor = new DevComponents.DotNetBar.SuperGrid.Style.Background(SystemColors.Control, SystemColors.Control);
                gridCell5.CellStyles.Default.Background = bgdColor;
            }
            else
            {
                gridCell5.ReadOnly = false;
                gridCell5.AllowSelection = true;
                DevComponents.DotNetBar.SuperGrid.Style.Background bgdColor = new DevComponents.DotNetBar.SuperGrid.Style.Background(Color.White, Color.White);
                gridCell5.CellStyles.Default.Background = bgdColor;
                // The combo index follows the stored direction. Index 0 shows Forward and any
                // other index shows Reverse.
                cmbTmp1.SelectedIndex = rampSetting.ControlDirection;
                if (cmbTmp1.SelectedIndex == 0)
                {
                    gridCell5.Value = xmlResourceManager.GetMLString("IDS_RAMPST_DIRECTION_FORWARD", "Forward");
                }
                else
                {
                    gridCell5.Value = xmlResourceManager.GetMLString("IDS_RAMPST_DIRECTION_REVERSE", "Reverse");
                }
            }

            GridCell gridCell6 = ((GridRow)this.rampTableGrid.Rows[4]).Cells[2];
            var cmbTmp2 = (CustomComboBox)gridCell6.EditControl;
            // The stored acceleration/deceleration choice selects the combo item. Index 0 means
            // first and any other index means later.
            cmbTmp2.SelectedIndex = rampSetting.AcceDecControl;
            if (cmbTmp2.SelectedIndex == 0)
            {
                gridCell6.Value = xmlResourceManager.GetMLString("ACC_DECC_FIRST", "Acceleration/deceleration first");
            }
            else
            {
                gridCell6.Value = xmlResourceManager.GetMLString("ACC_DECC_LATER", "Acceleration/deceleration later");
            }
            string maxRangeNoOfSteps = xmlResourceManager.GetMLString("1_TO_STEPS", "1 to {0} (step)");
            // With 4 steps, the range text reads "1 to 4 (step)". The editor itself accepts 0 up
            // to the step count.
            maxRangeNoOfSteps = string.Format(maxRangeNoOfSteps, aRampConfig.NoOfSteps);
            (this.rampTableGrid.Rows[5] as GridRow).Cells[3].Value = maxRangeNoOfSteps;
            GridCell gridCell7 = ((GridRow)this.rampTableGrid.Rows[5]).Cells[2];
            var editControl4 = (GridIntegerInputEditControl)gridCell7.EditControl;

            // The next step number is read before the editor limits change and written back
            // afterwards, so the setting keeps the value read here whatever runs during those
            // assignments.
            int nextStepNumber = rampSetting.NextStepNo;
            editControl4.MinValue = 0;
            editControl4.MaxValue = aRampConfig.NoOfSteps;
            rampSetting.NextStepNo = nextStepNumber;

            gridCell7.Value = rampSetting.NextStepNo.ToString();
        }

        /// <summary>
        /// Returns the rung element configuration held by the dialog.
        /// </summary>
        public IRungElementConfiguration ARampConfigurationData
        {
            get
            {
                return rungElementConfiguration;
            }
        }

        /// <summary>
        /// Disposes the designer component container only during explicit disposal, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Stores the symbol table ID in the dialog's field and returns it unchanged.
        /// </summary>
        public int SymbolTableID
        {
            get { return symbolTableID; }
            set { symbolTableID = value; }
        }
        
        #endregion

        #region Event Handler
        /// <summary>
        /// Makes the clicked step button the only checked one, then shows that step's table.
        /// </summary>
        private void StepButton_Click(object sender, EventArgs e)
        {
            ButtonItem senderInfo = (ButtonItem)sender;
            // Every item in the panel is cast to ButtonItem, so any other item type makes the loop
            // throw.
            foreach (ButtonItem button in itemPanel1.Items)
            {
                if (button.Name != senderInfo.Name)
                {
                    button.Checked = false;
                }
            }
            senderInfo.Focus();
            // The button's name is parsed as the step number, so a name that is not numeric
            // throws. The number must be stored before the redraw, because the register and value
            // lookups read it.
            this.selectedStepNo = Convert.ToInt32(senderInfo.Name);
            ShowRampTableGridForSelectedStep();           
        }

        #endregion

    }
}
