/*
 * Holds the PID monitor dialog's chart and grid behaviour, with the live view handled in two modes
 * picked by isPIDDSelected: PIDD or PID. The chart's Y axis is rescaled from whichever series the
 * saved preferences enable. Each function-table row is given a monitor data type that is turned
 * into a unit type for reading. The form's event handlers keep the refresh timer, the chart, the
 * grid panels and the layout in step. Changing the target instruction stops the timer, resets the
 * chart, reloads the PLC data and starts the timer again, in that order, because ReinitializeChart
 * replaces the timer object itself.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.Editors;

using WindLDR.DialogManager;
using WindLDR.Globals;
using WindLDR.Globals.Structures;
using WindLDR.DataClasses.Online;
using MonitorSimulationManager;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using CommonInterfaces;
using WindLDR.Global.PIDMonitorSettingsPreferences;
using WindLDR.Global.PIDDMonitorSettingsPreferences;

namespace WindLDR.DialogManager
{
    public partial class PIDAMonitor : Form, IModelessDialog
    {
        #region [ methods ]
        /// <summary>
        /// Finds the highest and lowest Y values of every series switched on in the preferences,
        /// then widens them outward to multiples of 100 for the Y axis. Series mapping differs by
        /// mode: PIDD uses Series1 PV, Series2 SP, Series3 MV; PID uses Series1 PV, Series2 MV,
        /// Series3 high alarm, Series4 low alarm, Series5 SP. Example: values from 42 to 237 give
        /// min floor(0.42)*100 = 0 and max ceiling(2.37)*100 = 300; a low of -130 gives
        /// floor(-1.3)*100 = -200.
        /// </summary>
        private void SetChatMinMaxForAutoScale()
        {
            // Serves first as the fallback minimum for an enabled series with no points, and later
            // receives the overall minimum of all enabled series.
            double minYValue = 0.0;
            // Only enabled series are added to these lists, so a disabled series never affects the
            // scale even if it still has points.
            List<double> maxY = new List<double>();
            List<double> minY = new List<double>();
            if (isPIDDSelected) // For PIDD
            {
                PIDDMonitorSettingsPreferences preferences = PIDDMonitorSettingsPreferences.Instance;
                // An enabled series that has no points yet contributes 0 here. That keeps 0 inside
                // the axis range until data arrives.
                double pvMaxValue = preferences.PIDDMonitorPVChart && PIDChart.Series["Series1"].Points.Count > 0 ? PIDChart.Series["Series1"].Points.FindMaxByValue().YValues[0] : 0.0;
                double spMaxValue = preferences.PIDDMonitorSPChart && PIDChart.Series["Series2"].Points.Count > 0 ? PIDChart.Series["Series2"].Points.FindMaxByValue().YValues[0] : 0.0;
                
                double mvMaxValue =  preferences.PIDDMonitorMVChart && PIDChart.Series["Series3"].Points.Count > 0 ? PIDChart.Series["Series3"].Points.FindMaxByValue().YValues[0] : 0.0;
                
                if (preferences.PIDDMonitorPVChart)
                {
                    maxY.Add(pvMaxValue);
                }

                if (preferences.PIDDMonitorMVChart)
                {
                    maxY.Add(mvMaxValue);
                }

                if (preferences.PIDDMonitorSPChart)
                {
                    maxY.Add(spMaxValue);
                }

                // Each series' minimum is the first Y value of the point the chart reports as
                // lowest, found from index 0.
                double pvMinValue = preferences.PIDDMonitorPVChart && PIDChart.Series["Series1"].Points.Count > 0 ? PIDChart.Series["Series1"].Points.FindMinByValue("Y1", 0).YValues[0] : minYValue;
                double spMinValue = preferences.PIDDMonitorSPChart && PIDChart.Series["Series2"].Points.Count > 0 ? PIDChart.Series["Series2"].Points.FindMinByValue().YValues[0] : minYValue;
                
                double mvMinValue = preferences.PIDDMonitorMVChart && PIDChart.Series["Series3"].Points.Count > 0 ? PIDChart.Series["Series3"].Points.FindMinByValue("Y1", 0).YValues[0] : minYValue;
                
                if (preferences.PIDDMonitorPVChart)
                {
                    minY.Add(pvMinValue);
                }

                if (preferences.PIDDMonitorMVChart)
                {
                    minY.Add(mvMinValue);
                }

                if (preferences.PIDDMonitorSPChart)
                {
                    minY.Add(spMinValue);
                }
            }
            else // For PID
            {
                PIDMonitorSettingsPreferences preferences = PIDMonitorSettingsPreferences.Instance;

                // Same pattern as the PIDD branch, but over five series that include the high and
                // low alarm lines.
                double pvMaxValue = preferences.PIDMonitorPVChart && PIDChart.Series["Series1"].Points.Count > 0 ? PIDChart.Series["Series1"].Points.FindMaxByValue().YValues[0] : 0.0;
                double mvMaxValue = preferences.PIDMonitorMVChart && PIDChart.Series["Series2"].Points.Count > 0 ? PIDChart.Series["Series2"].Points.FindMaxByValue().YValues[0] : 0.0;
                double hiAlarmMaxValue = preferences.PIDMonitorHighAlarmChart && PIDChart.Series["Series3"].Points.Count > 0 ? PIDChart.Series["Series3"].Points.FindMaxByValue().YValues[0] : 0.0;
                double lowAlarmMaxValue = preferences.PIDMonitorLowAlarmChart && PIDChart.Series["Series4"].Points.Count > 0 ? PIDChart.Series["Series4"].Points.FindMaxByValue().YValues[0] : 0.0;
                double spMaxValue = preferences.PIDMonitorSPChart && PIDChart.Series["Series5"].Points.Count > 0 ? PIDChart.Series["Series5"].Points.FindMaxByValue().YValues[0] : 0.0;
                
                if (preferences.PIDMonitorPVChart)
                {
                    maxY.Add(pvMaxValue);
                }

                if (preferences.PIDMonitorMVChart)
                {
                    maxY.Add(mvMaxValue);
                }

                if (preferences.PIDMonitorHighAlarmChart)
                {
                    maxY.Add(hiAlarmMaxValue);
                }

                if (preferences.PIDMonitorLowAlarmChart)
                {
                    maxY.Add(lowAlarmMaxValue);
                }
                if (preferences.PIDMonitorSPChart)
                {
                    maxY.Add(spMaxValue);
                }

                // An enabled but empty series contributes minYValue, which is still 0 at this
                // point.
                double pvMinValue = preferences.PIDMonitorPVChart && PIDChart.Series["Series1"].Points.Count > 0 ? PIDChart.Series["Series1"].Points.FindMinByValue("Y1", 0).YValues[0] : minYValue;
                double mvMinValue = preferences.PIDMonitorMVChart && PIDChart.Series["Series2"].Points.Count > 0 ? PIDChart.Series["Series2"].Points.FindMinByValue("Y1", 0).YValues[0] : minYValue;
                double hiAlarmMinValue = preferences.PIDMonitorHighAlarmChart && PIDChart.Series["Series3"].Points.Count > 0 ? PIDChart.Series["Series3"].Points.FindMinByValue().YValues[0] : minYValue;
                double lowAlarmMinValue = preferences.PIDMonitorLowAlarmChart && PIDChart.Series["Series4"].Points.Count > 0 ? PIDChart.Series["Series4"].Points.FindMinByValue().YValues[0] : minYValue;
                double spMinValue = preferences.PIDMonitorSPChart && PIDChart.Series["Series5"].Points.Count > 0 ? PIDChart.Series["Series5"].Points.FindMinByValue().YValues[0] : minYValue;

                if (preferences.PIDMonitorPVChart)
                {
                    minY.Add(pvMinValue);
                }

                if (preferences.PIDMonitorMVChart)
                {
                    minY.Add(mvMinValue);
                }

                if (preferences.PIDMonitorHighAlarmChart)
                {
                    minY.Add(hiAlarmMinValue);
                }

                if (preferences.PIDMonitorLowAlarmChart)
                {
                    minY.Add(lowAlarmMinValue);
                }
                if (preferences.PIDMonitorSPChart)
                {
                    minY.Add(spMinValue);
                }
            }
            // With no series enabled, Max returns 100 and Min returns 0, so the axis falls back to
            // 0..100.
            double maxValue = Max(maxY.ToArray());
            minYValue = Min(minY.ToArray());
            // Ceiling of value/100, times 100, rounds up to the next hundred; an exact multiple
            // such as 200 stays 200.
            double roundedMaxValue = Math.Ceiling((maxValue / 100));
            roundedMaxValue = roundedMaxValue * 100;
            PIDChart.ChartAreas[0].AxisY.Maximum = roundedMaxValue;
            double roundedMinValue = 0.0;
            // A zero minimum would floor to 0 anyway, so this branch only skips the arithmetic.
            if (minYValue != 0)
            {
                roundedMinValue = Math.Floor(minYValue / 100);
                roundedMinValue = roundedMinValue * 100;
            }
            PIDChart.ChartAreas[0].AxisY.Minimum = roundedMinValue;
            // A flat trace collapses the range: all values at 200 give both bounds 200, so the
            // maximum is pushed to 300 to keep a visible band.
            if (roundedMaxValue == roundedMinValue)
            {
                PIDChart.ChartAreas[0].AxisY.Maximum = roundedMaxValue + 100;
            }
        }

        /// <summary>
        /// Max values
        /// </summary>
        /// <param name="numbers"></param>
        /// <returns></returns>
        private double Max(params double[] numbers)
        {

            // An empty array yields 100 instead of throwing, which becomes the default axis top in
            // SetChatMinMaxForAutoScale.
            if (numbers.Length != 0)
            {
                return numbers.Max();
            }
            else
            {
                return 100;
            }
        }

        /// <summary>
        /// Min Value
        /// </summary>
        /// <param name="numbers"></param>
        /// <returns></returns>
        private double Min(params double[] numbers)
        {
            // An empty array yields 0, the default axis bottom.
            if (numbers.Length != 0)
            {
                return numbers.Min();
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// This function sets the monitor type of the PID
        /// </summary>
        /// <param name="index"></param>
        /// <param name="monitorDataType"></param>
        /// <returns></returns>
        private int SetMonitorType(int index, int monitorDataType)
        {
            // In PIDD mode the row index is read as a PIDD_GRID_ROW and the caller's
            // monitorDataType is always overwritten. Numeric parameters use DECF, the error status
            // uses DWORD, and on/off flag rows use BIN1.
            if (isPIDDSelected)
            {
                switch ((PIDD_GRID_ROW)index)
                {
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
                    case PIDD_GRID_ROW.KP_LOW:
                    case PIDD_GRID_ROW.KP_HIGH:
                    case PIDD_GRID_ROW.KI_LOW:
                    case PIDD_GRID_ROW.KI_HIGH:
                    case PIDD_GRID_ROW.CONTROL_PERIOD:
                    case PIDD_GRID_ROW.MV_ANALOG_VALUE:
                        monitorDataType = (int)EnumMonitorDataType.DECF;
                        break;

                    case PIDD_GRID_ROW.ST_UPDATE_CYCLE:
                    case PIDD_GRID_ROW.ST_CYCLE:
                        monitorDataType = (int)EnumMonitorDataType.DECF;
                        break;

                    case PIDD_GRID_ROW.ERROR_STATUS:
                        monitorDataType = (int)EnumMonitorDataType.DWORD;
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
                    case PIDD_GRID_ROW.AUTO_TUNING:
                    case PIDD_GRID_ROW.AUTO_TUNING_GAIN:
                    case PIDD_GRID_ROW.AUTO_TUNING_PROGRESS:
                        monitorDataType = (int)EnumMonitorDataType.BIN1;
                        break;

                    // Any PIDD row not listed above is shown as DECF.
                    default:
                        monitorDataType = (int)EnumMonitorDataType.DECF;
                        break;
                }
            }
            else
            {
                // In PID mode the row index is matched as a plain number. For the rows that depend
                // on pvdataType or mvDataType, only the two exact strings tested change the type;
                // any other string returns the caller's value unchanged.
                switch (index)
                {
                    case 0:
                    case 3:
                    case 4:
                    case 7:
                        if (pvdataType == "Interger")
                        {
                            monitorDataType = (int)EnumMonitorDataType.DECI;
                        }
                        else if (pvdataType == "Word")
                        {
                            monitorDataType = (int)EnumMonitorDataType.DECW;
                        }
                        break;

                    // Row 19 follows the MV data type rather than the PV data type.
                    case 19:
                        if (mvDataType == "Interger")
                        {
                            monitorDataType = (int)EnumMonitorDataType.DECI;
                        }
                        else if (mvDataType == "Word")
                        {
                            monitorDataType = (int)EnumMonitorDataType.DECW;
                        }
                        break;

                    // Rows 38 to 49 are displayed as single bits.
                    case 38:
                    case 39:
                    case 40:
                    case 41:
                    case 42:
                    case 43:
                    case 44:
                    case 45:
                    case 46:
                    case 47:
                    case 48:
                    case 49:
                        monitorDataType = (int)EnumMonitorDataType.BIN1;
                        break;


                    case 18:
                    case 20:
                        monitorDataType = (int)EnumMonitorDataType.DECI;
                        break;

                    // Rows 23, 27, 31 and 35 take their type from the row just above them: the
                    // selection in that row's combo box (column 2) and the number in its column 3.
                    // A preceding row is always available, because the smallest of these indexes
                    // is 23.
                    case 23:
                    case 27:
                    case 31:
                    case 35:
                        int monType = ((CustomComboBox)((GridRow)functionTableGrid.Rows[index - 1]).Cells[2].EditControl).SelectedIndex;

                        // A column-3 value outside 0..10 forces monType to 10, which has no case
                        // and falls to DECW. Example: a value of 12 gives DECW whatever the combo
                        // box shows.
                        if (Convert.ToInt32(((GridRow)functionTableGrid.Rows[index - 1]).Cells[3].Value) > 10 || Convert.ToInt32(((GridRow)functionTableGrid.Rows[index - 1]).Cells[3].Value) < 0)
                        {
                            monType = 10;
                        }

                        // Combo selections 1, 2, 7 and 8 give DECI; 0, 3, 4 and 9 give DECW; 5 and
                        // 6 follow the PV data type. Anything else, including -1 for no selection,
                        // gives DECW.
                        switch (monType)
                        {
                            case 1:
                            case 2:
                            case 7:
                            case 8:
                                monitorDataType = (int)EnumMonitorDataType.DECI;
                                break;
                            case 3:
                            case 4:
                            case 9:
                                ((GridRow)functionTableGrid.Rows[index]).Cells[4].Value.ToString();
                                monitorDataType = (int)EnumMonitorDataType.DECW;
                                break;
                            case 0:
                                ((GridRow)functionTableGrid.Rows[index]).Cells[4].Value.ToString();
                                monitorDataType = (int)EnumMonitorDataType.DECW;
                                break;
                            case 5:
                            case 6:
                                if (pvdataType == "Interger")
                                {
                                    monitorDataType = (int)EnumMonitorDataType.DECI;
                                }
                                else if (pvdataType == "Word")
                                {
                                    monitorDataType = (int)EnumMonitorDataType.DECW;
                                }
                                break;
                            default:
                                monitorDataType = (int)EnumMonitorDataType.DECW;
                                break;
                        }
                        break;
                    // Every other PID row is shown as DECW.
                    default:
                        monitorDataType = (int)EnumMonitorDataType.DECW;
                        break;
                }
            }

            return monitorDataType;
        }

        private int SetMonitorWhenCurrentValueType(int p, int monitorType)
        {
            // Column 4 of row p must hold a non-empty address, because its first character is
            // passed below to pick the unit type.
            string address = ((GridRow)functionTableGrid.Rows[p]).Cells[4].Value.ToString();
            IMonitorOperand monitorOperand = new WindLDR.DataClasses.Online.MonitorOperand(address);

            // The data type is chosen per row by SetMonitorType and then combined with the
            // address's leading character by CalculateUnitType.
            monitorType = SetMonitorType(p, monitorType);

            return HelperFunctions.CalculateUnitType((WindLDR.Globals.Enums.EnumMonitorDataType)monitorType, address.First());
        }

        /// <summary>
        ///  On closing form clear the list
        /// </summary>
        private void PIDAMonitor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer is stopped first so no further refresh starts during teardown, then every
            // operand this dialog registered in readDeviceList is dropped from the read monitor
            // list.
            updateTimer.Stop();
            // Clears and stop reading device list
            List<IMonitorOperand> monitorOperandList = new List<IMonitorOperand>(readDeviceList.Keys);
            monitorSimulationManager.RemoveFromReadMonitorList(monitorOperandList, false);
            // With no handlers on UpdatePIDMonitorDialog, only the first close sets formClosed and
            // returns; a later close does nothing more. Otherwise the flag is set,
            // updateChartAndGrid is detached from the event, and the form is disposed.
            if (MonitorSimulationManager.UpdatePIDMonitorDialog == null)
            {
                if (!formClosed)
                {
                    formClosed = true;
                    return;
                }
            }
            else
            {
                formClosed = true;
                MonitorSimulationManager.UpdatePIDMonitorDialog -= (updateChartAndGrid);
                base.Dispose();
            }
        }

        /// <summary>
        /// Function which updates when click the cell
        /// </summary>
        private void functionTableGrid_CellValueChanged(object sender, GridCellValueChangedEventArgs e)
        {
            // Stopping and restarting the timer around the edit also restarts its interval, so the
            // next refresh comes a full interval after the change.
            updateTimer.Stop();
            // Only edits in column 3 are passed on, with the row index and the new text; a null
            // value is ignored.
            if (e.GridCell.ColumnIndex == 3)
            {
                if (e.GridCell.GridRow.Cells[3].Value != null)
                {
                    UpdateSettingColumnForChangedValue(((GridRow)e.GridCell.GridRow).RowIndex, e.GridCell.GridRow.Cells[3].Value.ToString());
                }
            }
            //for set point
            if (((GridRow)e.GridCell.GridRow).RowIndex == 7)
            {
                // A change in row 7 copies column 2 into intInputSP, so the set-point input
                // mirrors the grid.
                if (e.GridCell.GridRow.Cells[2].Value != null) 
                {
                    string monitorAddressData = Convert.ToString(e.GridCell.GridRow.Cells[2].Value);
                    intInputSP.Text = monitorAddressData;
                }
            }
            updateTimer.Start();
        }

        /// <summary>
        /// combo box selected index changed: used for creating temporary pid function block instruction
        /// </summary>
        private void cmbTargets_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The heavy reset runs only when a different instruction is chosen. Reselecting the
            // same entry just repeats the layout steps below.
            if (selectedInstruction != cmbTargets.Items[cmbTargets.SelectedIndex].ToString())
            {
                // The stored PV range is cleared so values from the previous instruction do not
                // carry over.
                pvMinValueData = 0;
                pvMaxValueData = 0;
                selectedInstruction = cmbTargets.Items[cmbTargets.SelectedIndex].ToString();
                // The mode comes from the coil type of the temporary instruction held for this
                // name.
                isPIDDSelected = tempPidInstructions[selectedInstruction].GetCoilType() == CoilTypes.PIDD;

                // The old timer is stopped before ReinitializeChart replaces it, and Start below
                // acts on the new timer.
                updateTimer.Stop();
                ReinitializeChart();
                GetPLCDataForSelectedPIDInstruction();
                updateTimer.Start();
            }

            // The PIDD panel is placed at the PID panel's position, and the two panel-and-grid
            // pairs are shown one at a time depending on the mode.
            panelPIDD.Top = pnlPIDPanel.Top;
            panelPIDD.Visible = functionTableGridViewForPIDD.Visible = isPIDDSelected;
            pnlPIDPanel.Visible = functionTableGridViewList.Visible = !isPIDDSelected;
            SetLabelColors();
            EnableControlPeriod();
            AdjustSizeForPIDMonitorDialog();
            AdjustSizeForFunctionTable();
        }

        private void ReinitializeChart()
        {
            // The handler is removed from the old timer before the field is replaced, so the old
            // instance stops driving updateChartAndGrid.
            updateTimer.Tick -= new EventHandler(updateChartAndGrid);
            updateTimer = new System.Windows.Forms.Timer();
            // The tick interval is taken from NumberOfPlotsToRemove.
            updateTimer.Interval = NumberOfPlotsToRemove;
            updateTimer.Enabled = true;
            updateTimer.Tick += new EventHandler(updateChartAndGrid);
            // Every series is emptied, so the next auto-scale starts from an empty chart.
            foreach (Series series in PIDChart.Series)
            {
                series.Points.Clear();
            }
            // The X axis is fixed at 0..600 with gridlines every 50 and no zooming, and the time
            // counter restarts at zero to match the cleared series.
            // The chart control is not implemented everywhere (Mono): without its area the monitor runs without the chart.
            if (PIDChart.ChartAreas.Count > 0)
            {
            PIDChart.ChartAreas[0].AxisX.Minimum = 0;
            PIDChart.ChartAreas[0].AxisX.Maximum = 600;
            PIDChart.ChartAreas[0].CursorX.AutoScroll = false;

            PIDChart.ChartAreas[0].AxisX.ScaleView.Zoomable = false;
            PIDChart.ChartAreas[0].AxisX.ScaleView.Zoom(0, 600);
            PIDChart.ChartAreas[0].AxisX.Interval = 50;
            PIDChart.ChartAreas[0].AxisX.IsMarginVisible = false;
            }
            timeInSec = 0;
        }

        /// <summary>
        /// Reference PID button
        /// </summary>
        private void btnReferPID_Click(object sender, EventArgs e)
        {
            // Opens the settings dialog for the currently selected temporary instruction, using
            // the PIDD dialog or the PID dialog to match the mode, with coilId set to PIDA.
            WindLDR.DialogManager.DialogHandler dialogHandler = new WindLDR.DialogManager.DialogHandler();
            IRungElementConfiguration rungElementConfiguration = tempPidInstructions[selectedInstruction].RungElementConfiguration;
            List<WindLDR.Globals.Structures.OperandStruct> operandStructList = tempPidInstructions[selectedInstruction].GetOperandList();
            int coilId = CursorTypes.PIDA;
            if (isPIDDSelected)
            {
                dialogHandler.ShowPIDDDialog(ref coilId, -1, ref operandStructList,
                    tagManager, ref rungElementConfiguration, ladder, false);
            }
            else
            {
                dialogHandler.ShowPIDTouchDialogg(ref coilId, -1, ref operandStructList,
                    tagManager, ref rungElementConfiguration, ladder, false);
            }
        }

        /// <summary>
        /// Select  PID Coil button
        /// </summary>
        private void btnJumpToPID_Click(object sender, EventArgs e)
        {
            UpdateSelectionCoil();
        }

        #region Chart Events

        /// <summary>
        /// Show/Hide button of functionTable Control
        /// </summary>
        private void btnShowHideMonitoringTable_Click(object sender, EventArgs e)
        {
            // Toggles the table panel and grid together. The grid's new visibility then decides
            // which of the two grid views is shown.
            pnlPIDTable.Visible = !pnlPIDTable.Visible;
            functionTableGrid.Visible = !functionTableGrid.Visible;
            if (isPIDDSelected)
            {
                functionTableGridViewForPIDD.Visible = functionTableGrid.Visible;
                functionTableGridViewList.Visible = !functionTableGrid.Visible;
            }
            else
            {
                functionTableGridViewForPIDD.Visible = !functionTableGrid.Visible;
                functionTableGridViewList.Visible = functionTableGrid.Visible;
            }
            // The apply button is visible only while the grid is, and both size methods rerun so
            // the dialog fits the new layout.
            btnApplyValues.Visible = functionTableGrid.Visible;
            AdjustSizeForPIDMonitorDialog();
            AdjustSizeForFunctionTable();
        }

        /// <summary>
        /// PIDA Monitor size change event
        /// </summary>
        private void PIDAMonitor_SizeChanged(object sender, EventArgs e)
        {
            // The chart panel takes whatever height is left after the caption, the target panel,
            // the PIDD panel, the MV percentage panel and, if the grid is visible, the table
            // panel, plus a 20-pixel margin. Example: form 800, caption 23, panels 40+60+30, table
            // 200 gives 800 - 373 = 427. The PIDD panel's height is subtracted even in PID mode.
            int formHeight = Size.Height;
            int sizeOCalc = SystemInformation.CaptionHeight; 
            sizeOCalc = sizeOCalc + pnlTargetPID.Size.Height;
            sizeOCalc = sizeOCalc + panelPIDD.Size.Height;

            sizeOCalc = sizeOCalc + pnlPercentageOfMV.Size.Height;
            if (functionTableGrid.Visible)
            {
                sizeOCalc = sizeOCalc + pnlPIDTable.Size.Height;
            }
           sizeOCalc += 20;
            pnlPIDChart.Height = formHeight - sizeOCalc;
        }

        /// <summary>
        /// Event raised when PIDA Monitor button is selected
        /// </summary>
        private void btnPIDAMonitorSettings_Click(object sender, EventArgs e)
        {
            // The settings dialog is told the current mode and shown modally over this form. Only
            // OK reapplies the label colours and axis and rebuilds the grid; cancelling leaves
            // everything as it was.
            PIDMonitorSettings settings = new PIDMonitorSettings();
            settings.PiddSelected = isPIDDSelected;
            if (settings.ShowDialog(this) == DialogResult.OK)
            {
                SetLabelColors();
                SetChartAxis();
                InitializeFunctionTableGrid();
            }
        }

        /// <summary>
        /// Send Command To PID
        /// </summary>
        private void btnSendCommand_Click(object sender, EventArgs e)
        {
            // The context menu is rebuilt on each click, then shown at the button's lower-left
            // corner, one button height below its top.
            InitializeContextMenu();
            btnSendCommand.ContextMenuStrip.Show(btnSendCommand, new Point(0, btnSendCommand.Height));
        }

        #endregion

        #endregion
    }
}
