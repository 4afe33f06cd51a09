/*
 * Loads one PIDTouchInputSetting into the Input tab of the PID dialog and builds the alarm grid
 * shown on that tab. SetInputTab starts with SetupAlarmGrid, which resets every alarm row to
 * defaults, uses SetupAlarmTypes to put a type combo box in each row, and sets
 * pidInputConfiguration to a new PIDTouchInputSetting built from the dialog's config. SetInputTab
 * then selects node, module and analog input on one of two paths, FC6A or not, and enables
 * controls by whether an analog input is used. Next it derives a PV data type that sets the
 * hysteresis, AT bias and SP ranges. Saved alarm data goes into the grid last, so the grid must
 * already be built and ranged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using DevComponents.Editors;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.Globals.ResourceManagement;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using WindLDR.DialogManager;

namespace WindLDR.DialogManager
{
    public partial class PIDInstructionFT1ATouchDialog : System.Windows.Forms.Form
    {
        #region private methods
        /// <summary>
        /// Runs the alarm grid reset first, because later steps update the grid's hysteresis
        /// column, size the grid by its rows and write the saved alarm rows into it.
        /// </summary>
        private void SetInputTab(PIDTouchInputSetting aPIDTouchInputSetting)
        {
            SetupAlarmGrid();

            EnumAnalogCartridgeDataType dataType;
            // On FC6A the node, module type and analog input combos form a chain, and a bad
            // earlier choice clears the later ones.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                if(aPIDTouchInputSetting.AnalogInput)
                {
                    bool clearOtherInputSetting = false;
                    // When node selection is supported, the saved node index is used directly;
                    // otherwise a saved nonzero node is replaced by node 0 and marked so the
                    // module and input choices are dropped below.
                    if(WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsNodeSelectionAtAnalogInputForPIDA())
                    {
                        this.cmbNodeNumberInput.SelectedIndex = aPIDTouchInputSetting.NodeNumberForInput;
                    }
                    else
                    {
                        if(aPIDTouchInputSetting.NodeNumberForInput>0)
                        {
                            this.cmbNodeNumberInput.SelectedIndex = 0;
                            clearOtherInputSetting = true;
                        }
                    }

                    bool clearModuleTypeSetting = false;
                    // Module type indexes shift by one for remote nodes because the local CPU
                    // entry is not listed; e.g. node 2 with saved type 3 selects index 2 only if
                    // the combo has more than 2 items, otherwise the setting is cleared.
                    if((0<=aPIDTouchInputSetting.ModuleTypeForInputTab) && ((aPIDTouchInputSetting.NodeNumberForInput==0 ? aPIDTouchInputSetting.ModuleTypeForInputTab : aPIDTouchInputSetting.ModuleTypeForInputTab - 1)<this.cmbModuleType.Items.Count))
                    {
                        if(aPIDTouchInputSetting.NodeNumberForInput==0)
                        {
                            this.cmbModuleType.SelectedIndex = aPIDTouchInputSetting.ModuleTypeForInputTab;
                        }
                        else
                        {
                            this.cmbModuleType.SelectedIndex = aPIDTouchInputSetting.ModuleTypeForInputTab - 1; //We dont show Local CPU module type in dropdown which will impact the index of other module types; So need to minus it.
                        }
                    }
                    else
                    {
                        clearModuleTypeSetting = true;
                    }

                    // Called after node and module type are set and before the saved input number
                    // is applied.
                    FillAnalogInputForFC6A();

                    int inputNumber = aPIDTouchInputSetting.CmbAnalogInput;
                    // Clearing leaves module type unselected, empties the input list and passes
                    // -1, so no analog input is selected.
                    if (clearOtherInputSetting || clearModuleTypeSetting)
                    {
                        this.cmbModuleType.SelectedIndex = -1;
                        this.cmbAnalogInput.Items.Clear();
                        inputNumber = -1;
                    }
                    SetAnalogInputCombobox(inputNumber);
                }
                else
                {
                    // With no analog input, the first node, module and input are selected so the
                    // disabled combos still hold a valid choice.
                    this.cmbNodeNumberInput.SelectedIndex = 0;
                    this.cmbModuleType.SelectedIndex = 0;
                    FillAnalogInputForFC6A();
                    this.cmbAnalogInput.SelectedIndex = 0;
                }
            }
            else
            {
                if (aPIDTouchInputSetting.AnalogInput)
                {
                    int inputNumber = aPIDTouchInputSetting.CmbAnalogInput;
                    // A saved input number outside the CPU/HMI analog address range becomes -1,
                    // which leaves the combo with no selection.
                    if (!WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.GetAnalogInputAddressRange(WindLDR.Globals.PLCTypeDependentFunctionalities.EnumModuleTypesOfAnalogInputForPIDs.CPUorHMIModule).Contains(inputNumber))
                    {
                        inputNumber = -1;
                    }
                    this.cmbAnalogInput.SelectedIndex = inputNumber;
                }
                else
                {
                    this.cmbAnalogInput.SelectedIndex = 0;
                }
            }

            
            // Chained assignment: the input combo and configure button follow AnalogInput, and the
            // data register group gets the opposite state.
            this.cmbAnalogInput.Enabled = this.btnInputConfigure.Enabled=(aPIDTouchInputSetting.AnalogInput);
            this.grpDataRegisterInput.Enabled = (!aPIDTouchInputSetting.AnalogInput);
            // The radio button mirrors AnalogInput, and the block below depends on it being
            // checked.
            this.rdbInputTextDirectly.Checked = aPIDTouchInputSetting.AnalogInput;
            this.chkDataRegisterInput.Checked =  aPIDTouchInputSetting.DataRregister;
            this.txtTagName.Text = symbolRefSource[1].AllocationNumber;
            this.cmbDataType.SelectedIndex = aPIDTouchInputSetting.DataType;
            this.diMaximum.Value = aPIDTouchInputSetting.MaxValue;
            this.diMinimum.Value = aPIDTouchInputSetting.MinValue;
            // Runs after both bounds are written so the integer controls and labels use the new
            // min and max.
            UpdateIntegerInputAndLableControls(Convert.ToDouble(this.diMinimum.Value), Convert.ToDouble(this.diMaximum.Value));
            // Only for analog input are PV parameters read, on FC6A or through the source
            // allocation text, and the min/max range applied for this radio button.
            if(rdbInputTextDirectly.Checked)
            {
                if(WindLDR.Globals.Functions.GlobalFunctions.IsFC6A(WindLDR.Globals.Functions.GlobalFunctions.PLCType))
                { 
                    GetAnalogInputParametersFromFASForFC6A();
                    UpdatePVLabelForFC6A();
                }
                else
                {
                    SetInputSettingProcessVariable(this.txtSource1AllocationNo.Text);
                }
                
                SetMinMaxRange(rdbInputTextDirectly.Name);
            }
            this.ipSamplingPeriod.Value = aPIDTouchInputSetting.SamplingPeriod;
            // The advanced rows follow the toggle button's text: if it lacks the localized
            // "ADVANCED_1" string they are shown, otherwise hidden.
            string strAdvance = xmlResourceManager.GetMLString("ADVANCED_1");
            if (!btnVisibleSettings.Text.Contains(strAdvance))
            {
                this.lblDerivativeGain.Visible = this.ipDerivativeGain.Visible = this.lblDerivativeGainRange.Visible = this.lblAtSamplingPeriod.Visible = this.ipSamplingPeriod.Visible = this.lblAtSamplingPeriodRange.Visible = true;
            }
            else
            {
                this.lblAtSamplingPeriod.Visible = this.ipSamplingPeriod.Visible = this.lblAtSamplingPeriodRange.Visible = this.lblDerivativeGainRange.Visible = this.lblDerivativeGain.Visible = this.ipDerivativeGain.Visible = false;
            }

            // Starts from BCD; FC6A takes the stored fc6aAiDataType, other models pass the value
            // by ref to GetDataTypeForPV for register 288, which may overwrite it.
            dataType = EnumAnalogCartridgeDataType.BCD;
            if (WindLDR.Globals.Functions.GlobalFunctions.IsFC6A(WindLDR.Globals.Functions.GlobalFunctions.PLCType))
            {
                dataType = fc6aAiDataType;
            }
            else
            {
                int registerAddress = 288; // memadd for AIN1 is 288
                GetDataTypeForPV(registerAddress, string.Empty, ref dataType);
            }
            UpdateHysteresiesColumn(dataType, string.Empty);
            UpdateATBiasRange(dataType);
            UpdateSPRange(dataType);
            // Height fits every row plus one extra row height, less 5 pixels; e.g. 4 rows of 20
            // pixels give 4*20+20-5 = 95.
            this.grdAlarmSettings.Height = this.alarmTableGrid.Rows.Count * this.alarmTableGrid.DefaultRowHeight + this.alarmTableGrid.DefaultRowHeight - 5;

            // Done last so the saved values land in cells whose types, editors and ranges are
            // already set.
            ConvertDataToInputTabAlarmGrid(aPIDTouchInputSetting);
        }
        #endregion


        #region private methods
        /// <summary>
        /// Resets the alarm grid to defaults: each row labelled "Alarm n", rows 0 and 1 fixed as
        /// process high and low alarms, the others "No Alarm Action", values 0, hysteresis 1 from
        /// row 2, delay 0.
        /// </summary>
        private void SetupAlarmGrid()
        {
            // Removing before adding keeps exactly one handler attached even when the tab is set
            // up repeatedly; removing a handler that is not attached does nothing.
            this.grdAlarmSettings.EndEdit -= new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridEditEventArgs>(this.grdAlarmSettings_EndEdit);
            this.grdAlarmSettings.EndEdit += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridEditEventArgs>(this.grdAlarmSettings_EndEdit);

            this.alarmTableGrid.Columns[0].HeaderText = string.Empty;
            this.alarmTableGrid.Columns[1].HeaderText = xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_TYPE", "Alarm Type");
            this.alarmTableGrid.Columns[2].HeaderText = xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_PRESET", "Alarm Value");
            this.alarmTableGrid.Columns[3].HeaderText = xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_SUKIMA", "Hysteresis");
            this.alarmTableGrid.Columns[4].HeaderText = xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_TIMER", "Delay Time (0 to 10000 sec)");

            // The first column holds 1-based labels, e.g. row 0 reads "Alarm 1", and is read-only
            // and greyed like the other fixed cells.
            for (int i = 0; i < NumberOfAlarms; ++i)
            {
                ((GridCell)(((GridRow)(this.alarmTableGrid.Rows[i])).Cells[0])).Value = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_NO", "Alarm {0}"), i + 1);
                ((GridCell)(((GridRow)(this.alarmTableGrid.Rows[i])).Cells[0])).ReadOnly = true;
                ((GridCell)(((GridRow)(this.alarmTableGrid.Rows[i])).Cells[0])).CellStyles.Default.Background.Color1 = System.Drawing.SystemColors.Control;
            }

            SetupAlarmTypes();

            // Assign PIDSettings object
            this.pidInputConfiguration = new PIDTouchInputSetting(this.aPIDTouchConfig.PIDTouchInputSettings);

            // The value editors of rows 0 and 1 are kept in fields for later range changes and
            // start at 0 to 1000; the other rows only get a value of 0.
            for (int i = 0; i < NumberOfAlarms; ++i)
            {
                if (i == 0)
                {
                    this.gridCell = ((GridCell)(((GridRow)(this.alarmTableGrid.Rows[i])).Cells[2]));
                    this.highAlarmValueControl = (GridNumericUpDownEditControl)this.gridCell.EditControl;
                    this.highAlarmValueControl.Minimum = 0;
                    this.highAlarmValueControl.Maximum = 1000;
                    this.gridCell.Value = 0;
                }
                else if (i == 1)
                {
                    this.gridCell = ((GridCell)(((GridRow)(this.alarmTableGrid.Rows[i])).Cells[2]));
                    this.lowAlarmValueControl = (GridNumericUpDownEditControl)this.gridCell.EditControl;
                    this.lowAlarmValueControl.Minimum = 0;
                    this.lowAlarmValueControl.Maximum = 1000;
                    this.gridCell.Value = 0;
                }
                else
                {
                    this.gridCell = ((GridCell)(((GridRow)(this.alarmTableGrid.Rows[i])).Cells[2]));
                    GridNumericUpDownEditControl alarmValueControl = (GridNumericUpDownEditControl)this.gridCell.EditControl;
                    this.gridCell.Value = 0;
                }
            }

            // hysteriesColumn
            for (int i = 2; i < NumberOfAlarms; ++i)
            {
                // Hysteresis defaults to 1 from row 2 on; the field ends up holding the editor of
                // the last row.
                this.gridCell = ((GridCell)(((GridRow)(this.alarmTableGrid.Rows[i])).Cells[3]));
                this.hysteriesValueControl = (GridNumericUpDownEditControl)this.gridCell.EditControl;
                ((GridCell)(((GridRow)(this.alarmTableGrid.Rows[i])).Cells[3])).Value = 1;
            }

            // timerCol
            for (int i = 2; i < NumberOfAlarms; ++i)
            {
                ((GridCell)(((GridRow)(this.alarmTableGrid.Rows[i])).Cells[4])).EditorType = typeof(GridIntegerInputEditControl);
                // The delay cells from row 2 on switch to an integer editor limited to 0 to 10000,
                // the same range as the column header.
                IntegerInput ii = ((IntegerInput)(((GridCell)(((GridRow)(this.alarmTableGrid.Rows[i])).Cells[4])).EditControl));
                ((GridCell)(((GridRow)(this.alarmTableGrid.Rows[i])).Cells[4])).Value = 0;
                ii.MinValue = 0;
                ii.MaxValue = 10000;
            }

            // Hysteresis and delay cells in all rows, and value cells from row 2 on, start
            // read-only, so only the values of rows 0 and 1 are editable here.
            for (int i = 0; i < NumberOfAlarms; ++i)
            {
                ((GridCell)(((GridRow)(this.alarmTableGrid.Rows[i])).Cells[3])).ReadOnly = true;
                ((GridCell)(((GridRow)(this.alarmTableGrid.Rows[i])).Cells[4])).ReadOnly = true;

                // The grid shows background color as white because the row is set to readonly.  PID does not want this for any of the rows.
                // These lines will set row colors to match the Alarm Type field row color
                ((GridCell)(((GridRow)(this.alarmTableGrid.Rows[i])).Cells[3])).CellStyles.Default.Background.Color1 = System.Drawing.SystemColors.Control;
                ((GridCell)(((GridRow)(this.alarmTableGrid.Rows[i])).Cells[4])).CellStyles.Default.Background.Color1 = System.Drawing.SystemColors.Control;

                // Rows 0 and 1 keep an editable alarm value because their type is fixed.
                if (i != 0 && i != 1)
                {
                    ((GridCell)(((GridRow)(this.alarmTableGrid.Rows[i])).Cells[2])).ReadOnly = true;
                    ((GridCell)(((GridRow)(this.alarmTableGrid.Rows[i])).Cells[2])).CellStyles.Default.Background.Color1 = System.Drawing.SystemColors.Control;
                }
            }

            // Each row's value column is set from the type text that SetupAlarmTypes placed in
            // column 1, with a flag telling whether the PLC is FC6A.
            for (int i = 0; i < NumberOfAlarms; ++i)
            {
                if (WindLDR.Globals.Functions.GlobalFunctions.IsFC6A(WindLDR.Globals.Functions.GlobalFunctions.PLCType))
                {
                    this.UpdateAlarmValueColumn(i, ((GridCell)(((GridRow)(this.alarmTableGrid.Rows[i])).Cells[1])).Value.ToString(), true);
                }
                else
                {
                    this.UpdateAlarmValueColumn(i, ((GridCell)(((GridRow)(this.alarmTableGrid.Rows[i])).Cells[1])).Value.ToString(), false);
                }
            }
        }

        /// <summary>
        /// Gives every alarm row a ten-entry type combo box defaulting to "No Alarm Action", then
        /// locks rows 0 and 1 to "Process High Alarm" and "Process Low Alarm".
        /// </summary>
        private void SetupAlarmTypes()
        {
            for (int i = 0; i < NumberOfAlarms; ++i)
            {
                // The order of this list sets each alarm type's combo index, so it must match code
                // that reads or writes types by index.
                string[] list = new string[] {xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UNUSED", "No Alarm Action"), xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER", "Upper Limit Alarm"),
                                 xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_LOWER", "Lower Limit Alarm"), xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER_LOWER", "Upper/Lower Limits Alarm"),
                                 xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER_LOWER_RANGE", "Upper/Lower Limits Range Alarm"),
                                 xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_ABS_UPPER", "Process High Alarm"), xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_ABS_LOWER", "Process Low Alarm"),
                                 xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER_WAIT", "Upper Limit Alarm with Standby"),
                                 xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_LOWER_WAIT", "Lower Limit Alarm with Standby"),
                                 xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER_LOWER_WAIT", "Upper/Lower Limits Alarm with Standby") };

                ((GridCell)(((GridRow)(this.alarmTableGrid.Rows[i])).Cells[1])).Value = xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UNUSED", "No Alarm Action");
                GridCell thresHoldcomboboxCell = ((GridCell)(((GridRow)(this.alarmTableGrid.Rows[i])).Cells[1]));
                // The editor type is set before its parameters and before EditControl is read, so
                // the cast below gets a combo box built from this list.
                thresHoldcomboboxCell.EditorType = typeof(CustomComboBox);
                ((GridCell)(((GridRow)(this.alarmTableGrid.Rows[i])).Cells[1])).EditorParams = new object[] { list };
                CustomComboBox comboBoxInGridView = (CustomComboBox)thresHoldcomboboxCell.EditControl;
                comboBoxInGridView.SelectedIndex = 0;
                // Ten matches the number of alarm types in the list.
                comboBoxInGridView.MaxDropDownItems = 10;
                // Same remove-then-add pattern, so each combo has one handler for committed
                // selections.
                comboBoxInGridView.SelectionChangeCommitted -= new System.EventHandler(this.grdAlarmSettingsComboBox_SelectedIndexChanged);
                comboBoxInGridView.SelectionChangeCommitted += new System.EventHandler(this.grdAlarmSettingsComboBox_SelectedIndexChanged);

                // Rows 0 and 1 get a read-only, greyed type cell whose text is overwritten with
                // the fixed process alarm.
                if (i == 0 || i == 1)
                {
                    ((GridCell)(((GridRow)(this.alarmTableGrid.Rows[i])).Cells[1])).ReadOnly = true;
                    ((GridCell)(((GridRow)(this.alarmTableGrid.Rows[i])).Cells[1])).CellStyles.Default.Background.Color1 = System.Drawing.SystemColors.Control;

                    if (i == 0)
                    {
                        ((GridCell)(((GridRow)(this.alarmTableGrid.Rows[i])).Cells[1])).Value = xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_ABS_UPPER", "Process High Alarm");
                    }
                    else
                    {
                        ((GridCell)(((GridRow)(this.alarmTableGrid.Rows[i])).Cells[1])).Value = xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_ABS_LOWER", "Process Low Alarm");
                    }
                }
            }
        }
        #endregion
    }
}
