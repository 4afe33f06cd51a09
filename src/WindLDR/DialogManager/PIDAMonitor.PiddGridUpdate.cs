/*
 * Pushes one monitored value into the PIDD function-table grid and mirrors it onto the dialog's
 * side controls, such as the mode indicator labels, the numeric inputs and the progress bar.
 * UpdateGridWithMonitoredValue runs three switches on the same row index, in order. The first
 * fills the grid's display and raw cells, the second recolors the mode indicator labels, and the
 * third copies values into the matching input controls. Nothing is updated when the PIDD view is
 * not selected, or when the user is editing that same row. Dispose releases the designer
 * components and then the base form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.DialogManager;
using WLRNV4CommonDialog;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using DevComponents.DotNetBar;
using WindLDR.Global.PIDDMonitorSettingsPreferences;

namespace WindLDR.DialogManager
{
    public partial class PIDAMonitor : Form, IModelessDialog
    {
        #region Private Methods

        /// <summary>
        /// Casts rowIndex to PIDD_GRID_ROW, so the grid's row order must match that enum. The value
        /// arrives as a string, and the numeric cases parse it with Convert, which throws on text
        /// that is not a number. A row not listed in a switch is left unchanged by that switch.
        /// </summary>
        private void UpdateGridWithMonitoredValue(int rowIndex, string monitorValue)
        {
            // When the PIDD view is not selected, the method returns without doing anything.
            if (isPIDDSelected)
            {
                // The row is fetched before the edit check, so an out-of-range rowIndex throws
                // here even if the update would be skipped.
                GridRow row = (GridRow)functionTableGridForPIDD.Rows[rowIndex];

                // This reduces to "not editing, or editing a different row". For example, while
                // row 5 is being edited, a value for row 5 is dropped, but a value for row 6 is
                // still applied.
                if (isPiddGridInEdit == false || (isPiddGridInEdit == true && piddGridIndex != rowIndex))
                {
                    
                    // In this switch, cell 2 holds the text shown to the user and cell 3 holds the
                    // raw value.
                    switch ((PIDD_GRID_ROW)rowIndex)
                    {
                        // For plain numeric rows, the same string goes into both cells unchanged.
                        case PIDD_GRID_ROW.PV:
                        case PIDD_GRID_ROW.LSP:
                        case PIDD_GRID_ROW.RSP:
                        case PIDD_GRID_ROW.KP:
                        case PIDD_GRID_ROW.KI:
                        case PIDD_GRID_ROW.KD:
                        case PIDD_GRID_ROW.MANUAL_OUTPUT_MV:
                        case PIDD_GRID_ROW.OUTPUT_MV:

                        case PIDD_GRID_ROW.PV_LOWER_RANGE_VALUE:
                        case PIDD_GRID_ROW.PV_UPPER_RANGE_VALUE:
                        case PIDD_GRID_ROW.SP_LOW_LIMIT:
                        case PIDD_GRID_ROW.SP_HIGH_LIMIT:
                        case PIDD_GRID_ROW.MV_LOW_LIMIT:
                        case PIDD_GRID_ROW.MV_HIGH_LIMIT:
                        case PIDD_GRID_ROW.SP_LOWER_RANGE_VALUE:
                        case PIDD_GRID_ROW.SP_UPPER_RANGE_VALUE:
                        case PIDD_GRID_ROW.INHIBITED_OUTPUT:
                        case PIDD_GRID_ROW.INPUT_DEVIATION:
                        case PIDD_GRID_ROW.DEAD_BAND:
                        case PIDD_GRID_ROW.ST_UPDATE_CYCLE:
                        case PIDD_GRID_ROW.KP_LOW:
                        case PIDD_GRID_ROW.KP_HIGH:
                        case PIDD_GRID_ROW.KI_LOW:
                        case PIDD_GRID_ROW.KI_HIGH:
                        case PIDD_GRID_ROW.CONTROL_PERIOD:
                        case PIDD_GRID_ROW.MV_ANALOG_VALUE:
                        case PIDD_GRID_ROW.ST_CYCLE:
                            row.Cells[2].Value = monitorValue;
                            row.Cells[3].Value = monitorValue;
                            break;

                        case PIDD_GRID_ROW.ERROR_STATUS:
                            // The value is parsed as Int64 and turned into readable status text
                            // for cell 2, while cell 3 keeps the raw string.
                            string errorStatusString = GetErrorStatusStringForPIDD(Convert.ToInt64(monitorValue));
                            row.Cells[2].Value = errorStatusString;
                            row.Cells[3].Value = monitorValue;
                            break;

                        case PIDD_GRID_ROW.CONTROL_ACTION:
                        case PIDD_GRID_ROW.MANUAL_MODE_SELECT:
                        case PIDD_GRID_ROW.AUTO_MODE_SELECT:
                        case PIDD_GRID_ROW.CASCADE_MODE_SELECT:
                        case PIDD_GRID_ROW.MANUAL_MODE_ACTIVE:
                        case PIDD_GRID_ROW.AUTO_MODE_ACTIVE:
                        case PIDD_GRID_ROW.CASCADE_MODE_ACTIVE:
                        case PIDD_GRID_ROW.PV_TRACKING:
                        case PIDD_GRID_ROW.KP_DEPENDENT:
                        case PIDD_GRID_ROW.DERIVATIVE:
                        case PIDD_GRID_ROW.DERIVATIVE_DECAY:
                        case PIDD_GRID_ROW.INHIBITED:

                        case PIDD_GRID_ROW.PID_CONTROL_INHIBIT_MONITOR:
                        case PIDD_GRID_ROW.DERIVATIVE_ACTION_EXECUTION_MONITOR:
                        case PIDD_GRID_ROW.MV_DIGITAL_VALUE:
                        case PIDD_GRID_ROW.AUTO_TUNING_GAIN:
                        case PIDD_GRID_ROW.AUTO_TUNING_PROGRESS:
                            // The value is used as an index into the items of cell 2's combo box
                            // editor. For example, "1" shows the text of the second item. A value
                            // outside the item range throws. Cell 3 stores the parsed integer, not
                            // the string.
                            row.Cells[2].Value = ((CustomComboBox)row.Cells[2].EditControl).Items[Convert.ToInt32(monitorValue)].ToString();
                            row.Cells[3].Value = Convert.ToInt32(monitorValue);
                            break;
                        // Auto-tuning uses the same combo mapping, then changes other controls and
                        // read-only flags based on whether the value is zero.
                        case PIDD_GRID_ROW.AUTO_TUNING:
                            row.Cells[2].Value = ((CustomComboBox)row.Cells[2].EditControl).Items[Convert.ToInt32(monitorValue)].ToString();
                            row.Cells[3].Value = Convert.ToInt32(monitorValue);
                            {
                                // autoTuningOn drives the read-only flags below. Row 5 is locked
                                // while tuning is on, and rows 19 to 24 and row 27 are locked
                                // while it is off, so the two groups are never editable at the
                                // same time.
                                bool autoTuningOn = true;
                                // Any nonzero value counts as tuning on.
                                if (Convert.ToInt32(monitorValue) != 0)
                                {
                                    doubleInputKd.Enabled = lblKDForPIDD.Enabled = lblKDUnitForPIDD.Enabled = false;
                                    // The fixed value is stored in the Kd input before
                                    // WriteChangedFloatValue is called with index 5 and that
                                    // control, so the call sees this value.
                                    doubleInputKd.Value = 0.00001;
                                    WriteChangedFloatValue(5, doubleInputKd);

                                    doubleInputDB.Visible = lblDBForPIDD.Visible = lblDBForPIDDUnit.Visible = true;
                                }
                                else
                                {
                                    // With tuning off, the Kd controls are enabled again and the
                                    // dead band controls are hidden, undoing the nonzero branch.
                                    doubleInputKd.Enabled = lblKDForPIDD.Enabled = lblKDUnitForPIDD.Enabled = true;
                                    doubleInputDB.Visible = lblDBForPIDD.Visible = lblDBForPIDDUnit.Visible = false;
                                    autoTuningOn = false;
                                }

                                ((GridRow)functionTableGridForPIDD.Rows[5]).Cells[2].ReadOnly = autoTuningOn;
                                ((GridRow)functionTableGridForPIDD.Rows[5]).Cells[3].ReadOnly = autoTuningOn;
                                ((GridRow)functionTableGridForPIDD.Rows[19]).Cells[2].ReadOnly = !autoTuningOn;
                                ((GridRow)functionTableGridForPIDD.Rows[19]).Cells[3].ReadOnly = !autoTuningOn;
                                ((GridRow)functionTableGridForPIDD.Rows[22]).Cells[2].ReadOnly =  !autoTuningOn;
                                ((GridRow)functionTableGridForPIDD.Rows[22]).Cells[3].ReadOnly = !autoTuningOn;
                                ((GridRow)functionTableGridForPIDD.Rows[21]).Cells[2].ReadOnly =  !autoTuningOn;
                                ((GridRow)functionTableGridForPIDD.Rows[21]).Cells[3].ReadOnly = !autoTuningOn;
                                ((GridRow)functionTableGridForPIDD.Rows[24]).Cells[2].ReadOnly = !autoTuningOn;
                                ((GridRow)functionTableGridForPIDD.Rows[24]).Cells[3].ReadOnly = !autoTuningOn;
                                ((GridRow)functionTableGridForPIDD.Rows[23]).Cells[2].ReadOnly = !autoTuningOn;
                                ((GridRow)functionTableGridForPIDD.Rows[23]).Cells[3].ReadOnly = !autoTuningOn;
                                ((GridRow)functionTableGridForPIDD.Rows[20]).Cells[2].ReadOnly = !autoTuningOn;
                                ((GridRow)functionTableGridForPIDD.Rows[20]).Cells[3].ReadOnly =!autoTuningOn;
                                ((GridRow)functionTableGridForPIDD.Rows[27]).Cells[2].ReadOnly = !autoTuningOn;
                                ((GridRow)functionTableGridForPIDD.Rows[27]).Cells[3].ReadOnly = !autoTuningOn;
                                // This break ends the AUTO_TUNING case. It sits inside the block
                                // that scopes autoTuningOn.
                                break;
                            }
                    }

                    // This second switch lights indicator labels Lime when active and WhiteSmoke
                    // otherwise. The comparison is an exact string match, so "1.0" counts as
                    // inactive.
                    switch ((PIDD_GRID_ROW)rowIndex)
                    {
                        // Manual mode also swaps the read-only MV text box for the editable MV
                        // input. The other mode rows only change a label color.
                        case PIDD_GRID_ROW.MANUAL_MODE_ACTIVE:
                            if (monitorValue == "1")
                            {
                                labelManualModeForPIDD.BackColor = Color.Lime;
                                txtMVForPIDD.Visible =  false;
                                doubleInputMV.Visible =  true;
                            }
                            else
                            {
                                labelManualModeForPIDD.BackColor = Color.WhiteSmoke;
                                txtMVForPIDD.Visible = true;
                                doubleInputMV.Visible = false;
                            }
                            break;
                        case PIDD_GRID_ROW.AUTO_MODE_ACTIVE:
                            labelAutoModeForPIDD.BackColor = monitorValue == "1" ? Color.Lime : Color.WhiteSmoke;
                            break;
                        case PIDD_GRID_ROW.CASCADE_MODE_ACTIVE:
                            labelCascadeModeForPIDD.BackColor = monitorValue == "1" ? Color.Lime : Color.WhiteSmoke;
                            break;
                        case PIDD_GRID_ROW.PV_TRACKING:
                            labelPVTrucking.BackColor = monitorValue == "1" ? Color.Lime : Color.WhiteSmoke;
                            break;
                        case PIDD_GRID_ROW.KP_DEPENDENT:
                            // Kp-dependent, derivative and derivative decay light up on "0", not
                            // on "1" like the other indicators.
                            labelKpDependent.BackColor = monitorValue == "0" ? Color.Lime : Color.WhiteSmoke;
                            break;
                        case PIDD_GRID_ROW.DERIVATIVE:
                            labelKd.BackColor = monitorValue == "0" ? Color.Lime : Color.WhiteSmoke;
                            break;
                        case PIDD_GRID_ROW.DERIVATIVE_DECAY:
                            labelKdDecay.BackColor = monitorValue == "0" ? Color.Lime : Color.WhiteSmoke;
                            break;
                        case PIDD_GRID_ROW.AUTO_TUNING:
                            labelSelfModeForPIDD.BackColor = monitorValue == "1" ? Color.Lime : Color.WhiteSmoke;
                            break;                       
                    }

                    // This third switch updates each side control only while it lacks focus, so an
                    // update never overwrites what the user is typing.
                    switch ((PIDD_GRID_ROW)rowIndex)
                    {
                        case PIDD_GRID_ROW.PV:
                            if (txtPVForPIDD.Focused == false)
                            {
                                txtPVForPIDD.Text = monitorValue;
                                // The colors are read again from the shared preferences instance
                                // on each update, so a changed preference shows on the next
                                // monitored value.
                                lblPVForPIDD.ForeColor = txtPVForPIDD.ForeColor = PIDDMonitorSettingsPreferences.Instance.PIDDMonitorPVColor;
                            }
                            break;
                        case PIDD_GRID_ROW.LSP:
                            if (doubleInputSP.Focused == false)
                            {
                                doubleInputSP.Text = monitorValue;
                                lblSPForPIDD.ForeColor = doubleInputSP.ForeColor = doubleInputSP.FocusHighlightColor = PIDDMonitorSettingsPreferences.Instance.PIDDMonitorSPColor;
                            }
                            break;

                        case PIDD_GRID_ROW.RSP:
                            // Remote SP has no side control, so only its grid cells are updated,
                            // in the first switch.
                            break;

                        case PIDD_GRID_ROW.KP:
                            if (doubleInputKp.Focused == false)
                            {
                                doubleInputKp.Text = monitorValue;
                            }
                            break;

                        case PIDD_GRID_ROW.KI:
                            if (doubleInputKi.Focused == false)
                            {
                                doubleInputKi.Text = monitorValue;
                            }
                            break;

                        case PIDD_GRID_ROW.KD:
                            if (doubleInputKd.Focused == false)
                            {
                                doubleInputKd.Text = monitorValue;
                            }
                            break;

                        case PIDD_GRID_ROW.MANUAL_OUTPUT_MV:
                            if (doubleInputMV.Focused == false)
                            {
                                doubleInputMV.Text = monitorValue;
                                // The MV input's text and highlight colors take the MV color from
                                // preferences. The output MV label and text box use the same
                                // color.
                                doubleInputMV.ForeColor = doubleInputMV.FocusHighlightColor = PIDDMonitorSettingsPreferences.Instance.PIDDMonitorMVColor;                            
                            }
                            break;

                        case PIDD_GRID_ROW.OUTPUT_MV:
                            if (txtMVForPIDD.Focused == false)
                            {
                                lblMVForPIDD.ForeColor = txtMVForPIDD.ForeColor = PIDDMonitorSettingsPreferences.Instance.PIDDMonitorMVColor;
                                txtMVForPIDD.Text = monitorValue;

                                // Convert.ToSingle uses the current culture. The value is clamped
                                // to 0 to 100 and then truncated. For example, "123.7" gives 100,
                                // "-5" gives 0 and "42.9" gives 42.
                                float value = Convert.ToSingle(monitorValue);
                                if (value < 0) value = 0;
                                if (100 < value) value = 100;

                                pbManipulatedVariable.Value = (int)value;
                            }
                            break;

                        case PIDD_GRID_ROW.DEAD_BAND:
                            // The dead band input is refreshed even while it is hidden, so it
                            // already shows the current value when auto-tuning makes it visible.
                            if (doubleInputDB.Focused == false)
                            {
                                doubleInputDB.Text = monitorValue;
                                lblDBForPIDD.ForeColor = doubleInputDB.ForeColor = doubleInputDB.FocusHighlightColor = PIDDMonitorSettingsPreferences.Instance.PIDDMonitorDeadBandAreaColor;
                            }
                            break;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Managed designer components are disposed only when disposing is true. The base form is
        /// disposed in either case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
