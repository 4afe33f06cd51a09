/*
 * Builds and drives the alarm settings grid of the PIDA instruction dialog. SetupAlarmGrid sets
 * the localized headers, labels each row and calls SetupAlarmTypes to put a type combo box in
 * every row. It then sets the ranges and defaults for the alarm value, hysteresis and delay time
 * editors, locks cells, and loads each row through UpdateAlarmValueColumn. Rows 0 and 1 are fixed
 * process high and low alarms whose alarm value can be edited; later rows take a selectable type.
 * UpdateHysteresiesColumn later sets up the hysteresis editors of rows 2 to 5 for a data type and
 * rewrites that column's header, sharing the gridCell and hysteriesValueControl fields with
 * SetupAlarmGrid.
 */
namespace WindLDR.DialogManager
{
    using System;
    using System.Data.Common;
    using System.Drawing;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.SuperGrid;
    using WindLDR.DataClasses.Instructions.AdvancedInstructions;
    using WindLDR.DialogManager;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.ResourceManagement;

    public partial class PIDAInstructionDialog : Form
    {
        #region PrivateMethods

        /// <summary>
        /// Setup Alarms grid 
        /// </summary>
        private void SetupAlarmGrid()
        {
            // Removing the handler before adding it keeps exactly one subscription when
            // SetupAlarmGrid runs more than once, so one edit does not raise
            // grdAlarmSettings_EndEdit twice.
            grdAlarmSettings.EndEdit -= new EventHandler<GridEditEventArgs>(grdAlarmSettings_EndEdit);
            grdAlarmSettings.EndEdit += new EventHandler<GridEditEventArgs>(grdAlarmSettings_EndEdit);

            /* Header column initialization */
            this.alarmTableGrid.Columns[0].HeaderText = string.Empty;
            // Column indexes are fixed for the whole file: 0 is the row label, 1 the alarm type, 2
            // the alarm value, 3 the hysteresis and 4 the delay time.
            this.alarmTableGrid.Columns[1].HeaderText = this.xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_TYPE", "Alarm Type");
            this.alarmTableGrid.Columns[2].HeaderText = this.xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_PRESET", "Alarm Value");
            this.alarmTableGrid.Columns[3].HeaderText = this.xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_SUKIMA", "Hysteresis");
            this.alarmTableGrid.Columns[4].HeaderText = this.xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_TIMER", "Delay Time (0 to 10000 sec)");

            /* Alarm no column initialization */
            for (int i = 0; i < this.NumberOfAlarms; i++)
            {
                ((GridRow)this.alarmTableGrid.Rows[i]).Cells[0].Value = string.Format(this.xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_NO", "Alarm {0}"), i + 1);
                ((GridRow)this.alarmTableGrid.Rows[i]).Cells[0].ReadOnly = true;
                ((GridRow)this.alarmTableGrid.Rows[i]).Cells[0].CellStyles.Default.Background.Color1 = SystemColors.Control;
            }

            //alarm type initialization
            this.SetupAlarmTypes();

            // Builds a new PIDTouchInputSetting from the touch configuration's input settings and
            // stores it in the pidInputConfiguration field.
            pidInputConfiguration = new PIDTouchInputSetting(this.aPIDTouchConfig.PIDTouchInputSettings);
      
            // Sets the alarm value column of every row to 0. Rows 0 and 1 also keep their numeric
            // editors in fields so their 0 to 1000 limits can be reached later.
            for (int i = 0; i < this.NumberOfAlarms; i++)
            {
                if (i == 0)
                {
                    // Row 0 is the process high alarm set up in SetupAlarmTypes.
                    this.gridCell = ((GridRow)this.alarmTableGrid.Rows[i]).Cells[2];
                    this.highAlarmValueControl = (GridNumericUpDownEditControl)this.gridCell.EditControl;
                    this.highAlarmValueControl.Minimum = 0;
                    this.highAlarmValueControl.Maximum = 1000;
                    this.gridCell.Value = 0;
                }
                else if (i == 1)
                {
                    // Row 1 is the process low alarm, set up the same way as row 0.
                    this.gridCell = ((GridRow)this.alarmTableGrid.Rows[i]).Cells[2];
                    this.lowAlarmValueControl = (GridNumericUpDownEditControl)this.gridCell.EditControl;
                    this.lowAlarmValueControl.Minimum = 0;
                    this.lowAlarmValueControl.Maximum = 1000;
                    this.gridCell.Value = 0;
                }
                else
                {
                    // Selectable alarm rows only get a zero value here; their alarm value cell is
                    // made read-only further down.
                    this.gridCell = ((GridRow)this.alarmTableGrid.Rows[i]).Cells[2];
                    GridNumericUpDownEditControl value = (GridNumericUpDownEditControl)((GridRow)this.alarmTableGrid.Rows[i]).Cells[2].EditControl;
                    GridNumericUpDownEditControl hysteriesValueControl = (GridNumericUpDownEditControl)this.gridCell.EditControl;
                    ((GridRow)this.alarmTableGrid.Rows[i]).Cells[2].Value = 0;
                    this.gridCell.Value = 0;
                    
                }
            }

            /* Setting up Hysteries valu  */
            for (int i = 2; i < this.NumberOfAlarms; i++)
            {
                // Every selectable row starts with a hysteresis of 1. When the loop ends,
                // hysteriesValueControl refers to the editor of the last row.
                this.gridCell = ((GridRow)this.alarmTableGrid.Rows[i]).Cells[3];
                this.hysteriesValueControl = (GridNumericUpDownEditControl)this.gridCell.EditControl;
                ((GridRow)this.alarmTableGrid.Rows[i]).Cells[3].Value = 1;
            }

            // Rows 2 and up get an integer delay time editor. The 0 to 10000 limits match the
            // "Delay Time (0 to 10000 sec)" header. Rows 0 and 1 get no delay time editor here.
            for (int i = 2; i < this.NumberOfAlarms; i++)
            {
                ((GridRow)this.alarmTableGrid.Rows[i]).Cells[4].EditorType = typeof(GridIntegerInputEditControl);
                // The EditorType must be assigned first, because the EditControl read here is cast
                // to that editor type.
                DevComponents.Editors.IntegerInput integerInput = (DevComponents.Editors.IntegerInput)(GridIntegerInputEditControl)((GridRow)this.alarmTableGrid.Rows[i]).Cells[4].EditControl;
                ((GridRow)this.alarmTableGrid.Rows[i]).Cells[4].Value = 0;
                integerInput.MinValue = 0;
                integerInput.MaxValue = 10000;
            }

            //Disable Hysteresis and Delay Time cells, and Alarm Value cells of the selectable alarms
            for (int i = 0; i < this.NumberOfAlarms; i++)
            {
                ((GridRow)this.alarmTableGrid.Rows[i]).Cells[3].ReadOnly = true;
                ((GridRow)this.alarmTableGrid.Rows[i]).Cells[4].ReadOnly = true;
                ((GridRow)this.alarmTableGrid.Rows[i]).Cells[3].CellStyles.Default.Background.Color1 = SystemColors.Control;
                ((GridRow)this.alarmTableGrid.Rows[i]).Cells[4].CellStyles.Default.Background.Color1 = SystemColors.Control;
                
                // At this point hysteresis and delay time are read-only in every row, and the
                // alarm value can be edited only in rows 0 and 1. The grey Control background
                // marks each locked cell.
                if (i != 0 && i != 1)
                {
                    ((GridRow)this.alarmTableGrid.Rows[i]).Cells[2].ReadOnly = true;
                    ((GridRow)this.alarmTableGrid.Rows[i]).Cells[2].CellStyles.Default.Background.Color1 = SystemColors.Control;
                }
            }

            // Load values according to type
            for (int counter = 0; counter < this.NumberOfAlarms; counter++)
            {
                // This relies on SetupAlarmTypes having already put a type string in every row.
                // Without that, Cells[1].Value would be null and ToString would throw.
                this.UpdateAlarmValueColumn(counter, ((GridRow)this.alarmTableGrid.Rows[counter]).Cells[1].Value.ToString(), true);
            }
        }

        /// <summary>
        /// Setup alarm types
        /// </summary>
        private void SetupAlarmTypes()
        {
            // Each row gets its own array of ten localized type names. Their order sets the combo
            // index, so index 0 is always "No Alarm Action", which matches the SelectedIndex of 0
            // below.
            for (int i = 0; i < this.NumberOfAlarms; i++)
            {
                // parameter with all localused alarm type
                string[] comboEditorParameters = { this.xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UNUSED", "No Alarm Action"),
                this.xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER", "Upper Limit Alarm"),
                this.xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_LOWER", "Lower Limit Alarm"),
                this.xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER_LOWER", "Upper/Lower Limits Alarm"),
                this.xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER_LOWER_RANGE", "Upper/Lower Limits Range Alarm"),
                this.xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_ABS_UPPER", "Process High Alarm"),
                this.xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_ABS_LOWER", "Process Low Alarm"),
                this.xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER_WAIT", "Upper Limit Alarm with Standby"),
                this.xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_LOWER_WAIT", "Lower Limit Alarm with Standby"),
                this.xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UPPER_LOWER_WAIT", "Upper/Lower Limits Alarm with Standby") };

                ((GridRow)this.alarmTableGrid.Rows[i]).Cells[1].Value = this.xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UNUSED", "No Alarm Action");
                // The row's value is first set to "No Alarm Action". Rows 0 and 1 then replace it
                // with their fixed type.
                GridCell gridCellForAlarmType = ((GridRow)this.alarmTableGrid.Rows[i]).Cells[1];
                // The editor type has to be set before EditorParams and before EditControl is
                // read, because the cast on the following lines expects a CustomComboBox.
                gridCellForAlarmType.EditorType = typeof(CustomComboBox);
                ((GridRow)this.alarmTableGrid.Rows[i]).Cells[1].EditorParams = new object[] { comboEditorParameters };
                CustomComboBox customComboBox = (CustomComboBox)gridCellForAlarmType.EditControl;
                customComboBox.SelectedIndex = 0;
                // A limit of 10 shows all ten alarm types in the drop-down list without scrolling.
                customComboBox.MaxDropDownItems = 10;
                // Removing before adding keeps exactly one SelectionChangeCommitted handler on
                // each combo box, even after repeated setup.
                customComboBox.SelectionChangeCommitted -= this.grdAlarmSettingsComboBox_SelectedIndexChanged;
                customComboBox.SelectionChangeCommitted += this.grdAlarmSettingsComboBox_SelectedIndexChanged;

                // initializing locked/unlocked alarm type cells
                if (i == 0 || i == 1)
                {
                    ((GridRow)this.alarmTableGrid.Rows[i]).Cells[1].ReadOnly = true;
                    ((GridRow)this.alarmTableGrid.Rows[i]).Cells[1].CellStyles.Default.Background.Color1 = SystemColors.Control;
                    // The type of row 0 is locked to "Process High Alarm" and row 1 to "Process
                    // Low Alarm", so their read-only combo cells cannot be changed.
                    if (i == 0)
                    {
                        ((GridRow)this.alarmTableGrid.Rows[i]).Cells[1].Value = this.xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_ABS_UPPER", "Process High Alarm");
                    }
                    else
                    {
                        ((GridRow)this.alarmTableGrid.Rows[i]).Cells[1].Value = this.xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_ABS_LOWER", "Process Low Alarm");
                    }
                }
            }
        }

       
        /// <summary>
        /// Works on rows 2 to 5 inclusive whatever NumberOfAlarms is, so the grid needs at least
        /// six rows. One alarmType value applies to all four rows: "No Alarm Action" clears their
        /// hysteresis to null, and any other type rebuilds their editors.
        /// </summary>
        private void UpdateHysteresiesColumn(EnumAnalogCartridgeDataType dataType, string alarmType)
        {

            // If the grid does not exist yet, nothing is changed, including the header.
            if (this.alarmTableGrid != null)
            {
                for (int counter = 2; counter <= 5; counter++)
                {
                    // The comparison uses the localized display string, so alarmType must be the
                    // combo text and not an index.
                    if (alarmType == this.xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_UNUSED", "No Alarm Action"))
                    {
                        ((GridRow)this.alarmTableGrid.Rows[counter]).Cells[3].Value = null;
                    }
                    else
                    {
                        this.gridCell = ((GridRow)this.alarmTableGrid.Rows[counter]).Cells[3];
                        // The editor type is reset before EditControl is read, so the cast on the
                        // next line gets a numeric up/down editor.
                        this.gridCell.EditorType = typeof(GridNumericUpDownEditControl);
                        this.hysteriesValueControl = (GridNumericUpDownEditControl)this.gridCell.EditControl;

                        // Only direct text input with a temperature data type gets decimal
                        // hysteresis. Every other case is handed to UpdateHysteresiesValuesForInt.
                        if (this.rdbInputTextDirectly.Checked)
                        {

                            if (dataType == EnumAnalogCartridgeDataType.Temperature || dataType == EnumAnalogCartridgeDataType.Fahrenheit)
                            {
                                ((GridRow)this.alarmTableGrid.Rows[counter]).Cells[3].EditorType = typeof(GridNumericUpDownEditControl);

                                // Temperature hysteresis runs from 0.1 to 6553.5 in steps of 0.1
                                // and shows one decimal place. For example, 6553.5 is shown as
                                // "6553.5".
                                this.hysteriesValueControl.Minimum = Convert.ToDecimal(0.1);
                                this.hysteriesValueControl.Maximum = Convert.ToDecimal(6553.5);
                                this.hysteriesValueControl.DecimalPlaces = 1;
                                this.hysteriesValueControl.Increment = Convert.ToDecimal(0.1);
                                ((GridDoubleInputEditControl)((GridRow)this.alarmTableGrid.Rows[counter]).Cells[3].RenderControl).DisplayFormat = "0.0";
                                // The value is reset to the minimum of 0.1 only when the cell
                                // already held a value; an empty cell stays empty.
                                if (((GridRow)this.alarmTableGrid.Rows[counter]).Cells[3].Value != null)
                                {
                                    ((GridRow)this.alarmTableGrid.Rows[counter]).Cells[3].Value = 0.1;
                                    this.hysteriesValueControl.Value = Convert.ToDecimal(0.1);
                                }
                            }
                            else
                            {
                                this.UpdateHysteresiesValuesForInt(counter);
                            }
                        }
                        else
                        {
                            this.UpdateHysteresiesValuesForInt(counter);
                        }
                    }
                }

                // set dynamic header text
                if (this.chkDataRegisterInput.Checked)
                {
                    // The header takes its range from hysteriesValueControl, which is the editor
                    // of the last row set up in this call. For example, temperature with direct
                    // text input fills the range format with 0.1 and 6553.5. When every row was
                    // cleared for "No Alarm Action", the field still holds whichever editor it
                    // held before.
                    string headerText = this.xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_SUKIMA", "Hysteresis") + " " + this.xmlResourceManager.GetMLString("IDS_CONSTANT_RANGE_FORMAT");
                    this.alarmTableGrid.Columns[3].HeaderText = string.Format(headerText, this.hysteriesValueControl.Minimum, this.hysteriesValueControl.Maximum);
                }
                else
                {
                    // Integer types use the plain constant range format, while Celsius, Fahrenheit
                    // and resistance each add their own unit format. Any other data type leaves
                    // the header text unchanged.
                    if (dataType == EnumAnalogCartridgeDataType.Integer ||
                        dataType == EnumAnalogCartridgeDataType.Long ||
                        dataType == EnumAnalogCartridgeDataType.UInt)
                    {
                        string headerText = this.xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_SUKIMA", "Hysteresis") + " " + this.xmlResourceManager.GetMLString("IDS_CONSTANT_RANGE_FORMAT");
                        this.alarmTableGrid.Columns[3].HeaderText = string.Format(headerText, this.hysteriesValueControl.Minimum, this.hysteriesValueControl.Maximum);
                    }
                    else if (dataType == EnumAnalogCartridgeDataType.Temperature)
                    {
                        string headerText = this.xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_SUKIMA", "Hysteresis") + " " + this.xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_C_UNIT");
                        this.alarmTableGrid.Columns[3].HeaderText = string.Format(headerText, this.hysteriesValueControl.Minimum, this.hysteriesValueControl.Maximum);
                    }
                    else if (dataType == EnumAnalogCartridgeDataType.Fahrenheit)
                    {
                        string headerText = this.xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_SUKIMA", "Hysteresis") + " " + this.xmlResourceManager.GetMLString("TEMP_MODULE_RANGE_F_UNIT");
                        this.alarmTableGrid.Columns[3].HeaderText = string.Format(headerText, this.hysteriesValueControl.Minimum, this.hysteriesValueControl.Maximum);
                    }
                    else if (dataType == EnumAnalogCartridgeDataType.Resistance)
                    {
                        string headerText = this.xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_SUKIMA", "Hysteresis") + " " + this.xmlResourceManager.GetMLString("ANALOG_MODULE_RANGE_OHM_UNIT_0");
                        this.alarmTableGrid.Columns[3].HeaderText = string.Format(headerText, this.hysteriesValueControl.Minimum, this.hysteriesValueControl.Maximum);
                    }
                }
            }
        }
        #endregion
    }
}
