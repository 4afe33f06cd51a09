/*
 * Runs the live PID monitor dialog: it picks the number format for each row of the function table,
 * keeps the chart and grid refreshing from a one-second timer, and handles the dialog's buttons,
 * grid edits and closing. Grid rows are addressed by fixed index, so SetMonitorType and the edit
 * handler depend on the table's row order. The timer is stopped around work that changes the grid
 * or the selected instruction and started again afterwards. ReinitializeChart replaces the timer
 * object, so any later code must use the updateTimer field rather than keep its own reference.
 * Closing the form stops updates, drops the monitored devices from the read list and unhooks the
 * refresh callback.
 */
using global::DialogManager.Properties;
using WindLDR.TagManager;
using WindLDR.Globals.Structures;
using System;
using CommonInterfaces;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WindLDR.CommonClasses;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.DialogManager;
using System.Windows.Forms.DataVisualization.Charting;
using DevComponents.DotNetBar.SuperGrid;

namespace DialogManager
{
    public partial class PIDMonitor : Form, IModelessDialog
    {
        /// <summary>
        /// Returns the data type for the function table row at index, built from the PV or MV input
        /// type and, for four rows, from the algorithm chosen in the row above. For a PV or MV
        /// input type that no branch matches, the caller's monitorDataType is returned unchanged.
        /// Rows not listed fall to the default, DECI.
        /// </summary>
        private int SetMonitorType(int index, int monitorDataType)
        {
            List<IMonitorOperand> pidInstructions = new List<IMonitorOperand>(readDeviceList.Keys);

            switch (index)
            {
               
                // PV rows: voltage-type inputs (SV_W, V, SV, TV) give DECF, RTD gives DECI, and
                // P_20MV gives DECI only for signal Type B or Type C, otherwise DECF.
                case 0: //CV
                case 3: //PV
                case 4: //PV source.
                case 7://EU MAX PV
                    // Compares against localized resource strings, so signalType must hold the
                    // same localized text for the Type B and Type C checks to match.
                    if (pvdataType == EnumAnalogCartridgeDataType.SV_W || pvdataType == EnumAnalogCartridgeDataType.V || pvdataType == EnumAnalogCartridgeDataType.SV || pvdataType == EnumAnalogCartridgeDataType.TV)
                    {
                        monitorDataType = (int)EnumMonitorDataType.DECF;
                    }
                    else if (pvdataType == EnumAnalogCartridgeDataType.P_20MV)
                    {
                        if (signalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B") || signalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C"))
                        {
                            if (pvdataType == EnumAnalogCartridgeDataType.P_20MV)
                            {
                                monitorDataType = (int)EnumMonitorDataType.DECI;
                            }
                            else
                            {
                                monitorDataType = (int)EnumMonitorDataType.DECF;
                            }
                        }
                        else
                        {
                            monitorDataType = (int)EnumMonitorDataType.DECF;
                        }

                    }
                    else if (pvdataType == EnumAnalogCartridgeDataType.RTD)
                    {
                        monitorDataType = (int)EnumMonitorDataType.DECI;
                    }
                    break;
                // Same rule as the PV rows, but driven by mvDataType and mvSignalType.
                case 19: //MV
                    if (mvDataType == EnumAnalogCartridgeDataType.SV_W || mvDataType == EnumAnalogCartridgeDataType.V || mvDataType == EnumAnalogCartridgeDataType.SV || mvDataType == EnumAnalogCartridgeDataType.TV)
                    {
                        monitorDataType = (int)EnumMonitorDataType.DECF;
                    }
                    else if (mvDataType == EnumAnalogCartridgeDataType.P_20MV)
                    {
                        if (mvSignalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B") || mvSignalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C"))
                        {
                            if (mvDataType == EnumAnalogCartridgeDataType.P_20MV)
                            {
                                monitorDataType = (int)EnumMonitorDataType.DECI;
                            }
                            else
                            {
                                monitorDataType = (int)EnumMonitorDataType.DECF;
                            }
                        }
                        else
                        {
                            monitorDataType = (int)EnumMonitorDataType.DECF;
                        }
                    }
                    else if (mvDataType == EnumAnalogCartridgeDataType.RTD)
                    {
                        monitorDataType = (int)EnumMonitorDataType.DECI;
                    }
                    break;
                // All twelve PID parameter rows share the PIDParameters type, whatever the input
                // type.
                case 38: //PID_Preset
                case 39: //PID_CyclePeriod
                case 40: //PID_AL
                case 41: //PID_AH
                case 42: //PID_AV
                case 43: //PID_GX
                case 44: //PID_GY
                case 45: //PID_DerivativeGain
                case 46: //PID_DY
                case 47: //PID_BX
                case 48: //PID_BY
                case 49: //PID_PS
                    monitorDataType = (int)EnumMonitorDataType.PIDParameters;
                    break;

                case 18: //PID_SP_ACTUAL
                case 20:  //PID_MV
                    monitorDataType = (int)EnumMonitorDataType.DECF;
                    break;
                // These rows take their format from the algorithm combo in column 2 of the row
                // above (index - 1), so each must directly follow its algorithm row.
                case 23: //EU MAX MV
                case 27://EU MAX CV
                case 31://BIAS
                case 35: //HS
                    int PIDAlgorithm = (((GridRow)functionTableGrid.Rows[index - 1]).Cells[2].EditControl as WindLDR.DialogManager.CustomComboBox).SelectedIndex;
                    // A column 3 value above 10 or below 0 forces algorithm 10, which no case
                    // lists, so it falls to the default DECI. Example: index 27 with the row above
                    // set to 7 and a column 3 value of 5 gives DECF; the same row with a value of
                    // 12 gives DECI.
                    if (Convert.ToInt32(((GridRow)functionTableGrid.Rows[index - 1]).Cells[3].Value) > 10 || Convert.ToInt32(((GridRow)functionTableGrid.Rows[index - 1]).Cells[3].Value) < 0)
                    {
                        PIDAlgorithm=10;
                    }

                    switch (PIDAlgorithm)
                    {
                        case 1:
                        case 2:
                        case 7: //Advanced PID
                        case 8: //Advanced PID with dead band
                            monitorDataType = (int)EnumMonitorDataType.DECF;
                            break;
                        case 3: //Ramp-Soak PID
                        case 4: //Ramp-Soak PID with Dead band
                        case 9: //Incremental PID with Dead band
                            ((GridRow)functionTableGrid.Rows[index]).Cells[4].Value.ToString();
                            monitorDataType = (int)EnumMonitorDataType.DECI;
                            break;
                        case 0: // Standard PID
                            ((GridRow)functionTableGrid.Rows[index]).Cells[4].Value.ToString();
                            monitorDataType = (int)EnumMonitorDataType.DECI;
                            break;
                        // Algorithms 5 and 6 reuse the PV input-type rule from the PV rows.
                        case 5:
                        case 6:
                            if (pvdataType == EnumAnalogCartridgeDataType.SV_W || pvdataType == EnumAnalogCartridgeDataType.V || pvdataType == EnumAnalogCartridgeDataType.SV || pvdataType == EnumAnalogCartridgeDataType.TV)
                            {
                                monitorDataType = (int)EnumMonitorDataType.DECF;
                            }
                            else if (pvdataType == EnumAnalogCartridgeDataType.P_20MV)
                            {
                                if (signalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B") || signalType == this.xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C"))
                                {
                                    if (pvdataType == EnumAnalogCartridgeDataType.P_20MV)
                                    {
                                        monitorDataType = (int)EnumMonitorDataType.DECI;
                                    }
                                    else
                                    {
                                        monitorDataType = (int)EnumMonitorDataType.DECF;
                                    }
                                }
                                else
                                {
                                    monitorDataType = (int)EnumMonitorDataType.DECF;
                                }
                            }
                            else if (pvdataType == EnumAnalogCartridgeDataType.RTD)
                            {
                                monitorDataType = (int)EnumMonitorDataType.DECI;
                            }
                            break;
                        default:
                            monitorDataType = (int)EnumMonitorDataType.DECI;
                            break;
                    }
                    break;
                default:
                    monitorDataType = (int)EnumMonitorDataType.DECI;
                    break;
            }
            return monitorDataType;
        }

        /// <summary>
        /// Stops the timer first, so no tick runs while the monitored devices are removed from the
        /// read list.
        /// </summary>
        private void PIDMonitor_FormClosing(object sender, FormClosingEventArgs e)
        {
            updateTimer.Stop();
            List<IMonitorOperand> pidInstructions = new List<IMonitorOperand>(readDeviceList.Keys);
            monitorSimulationManager.RemoveFromReadMonitorList(pidInstructions, false); 
            // When no handler is attached to the static UpdatePIDMonitorDialog event, only the
            // flag is set. Otherwise this dialog's handler is removed and the form is disposed.
            if (MonitorSimulationManager.UpdatePIDMonitorDialog == null)
            {
                if (!formClosed)
                {
                    formClosed = true;
                }
            }
            else
            {
                formClosed = true;
                // Removing a new delegate works because delegates that have the same target and
                // method compare equal.
                MonitorSimulationManager.UpdatePIDMonitorDialog -= new UpdatePIDMonitorDialog(updateChartAndGrid);
                Dispose();
            }
        }

        /// <summary>
        /// Pauses the refresh timer while an edit is applied, so a tick cannot overwrite the cell
        /// being changed, and restarts it at the end.
        /// </summary>
        private void functionTableGrid_CellValueChanged(object sender, GridCellValueChangedEventArgs e)
        {
            updateTimer.Stop();
            // Only an edit in column 3 updates the setting column, and only when column 3 holds a
            // value.
            if (e.GridCell.ColumnIndex == 3 && e.GridCell.GridRow.Cells[3].Value != null)
            {
                UpdateSettingColumnForChangedValue(e.GridCell.GridRow.RowIndex,e.GridCell.GridRow.Cells[3].Value.ToString());
            }
            // Applies to any column edited on row 7: whenever its column 2 holds a value, that
            // value's text is copied into intInputSP.
            if (e.GridCell.GridRow.RowIndex == 7 && e.GridCell.GridRow.Cells[2].Value != null)
            {
                
                string defualtSP = e.GridCell.GridRow.Cells[2].Value.ToString();
                intInputSP.Text = defualtSP;
            }
            updateTimer.Start();

        }
        /// <summary>
        /// Reads the operand text from column 4 of row p, picks the row's data type through
        /// SetMonitorType and passes that type and the operand's first character to
        /// CalculateUnitType. The operand text must be non-empty, because First() throws
        /// InvalidOperationException on an empty string.
        /// </summary>
        private int SetMonitorWhenCurrentValueType(int p,int monitorType)
        {
            string instruction = ((GridRow)functionTableGrid.Rows[p]).Cells[4].Value.ToString();
            MonitorOperand operand = new MonitorOperand(instruction);
            monitorType = SetMonitorType(p, monitorType);
            return HelperFunctions.CalculateUnitType((EnumMonitorDataType)monitorType, instruction.First());
            
        }

        /// <summary>
        /// Reloads only when the selected text differs from selectedInstruction, so choosing the
        /// same item again keeps the chart history.
        /// </summary>
        private void cmbTargets_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (selectedInstruction != cmbTargets.Items[cmbTargets.SelectedIndex].ToString())
            {
                selectedInstruction = cmbTargets.Items[cmbTargets.SelectedIndex].ToString();
                updateTimer.Stop();
                // PLC data for the new instruction is loaded before the chart is reset, and the
                // timer is started only after both steps.
                GetPLCDataForSelectedPIDInstruction();
                ReinitializeChart();
                updateTimer.Start();
            }
        }

        /// <summary>
        /// Resets the chart for a fresh run: a new one-second timer drives updateChartAndGrid,
        /// every series is emptied and the time counter returns to zero.
        /// </summary>
        private void ReinitializeChart()
        {

            // The handler is removed from the old timer before it is replaced, so the old instance
            // no longer calls updateChartAndGrid.
            updateTimer.Tick -= new EventHandler(updateChartAndGrid);
            updateTimer = new Timer();
            updateTimer.Interval = 1000;
            // Enabled = true already starts the new timer, so a later Start() on it changes
            // nothing.
            updateTimer.Enabled = true;
            updateTimer.Tick += new EventHandler(updateChartAndGrid);

            foreach (Series series in PIDChart.Series)
            {
                series.Points.Clear();
            }

            // The X axis is a fixed 600-second window with ticks every 50 s and zoom disabled.
            // timeInSec is reset to 0, so plotting starts again at the left edge.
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
        /// Monitor service that holds the read list of monitored devices; the closing handler
        /// removes this dialog's devices from it.
        /// </summary>
        private WindLDR.CommonInterfaces.MonitorSimulationManager.IMonitorSimulationManager monitorSimulationManager;
      
        private WindLDR.CommonInterfaces.TagManager.ITagProvider tagManager;
        private IProgramEditor ladder;

        private Panel pnlPIDTable;

        private System.Windows.Forms.DataVisualization.Charting.Chart PIDChart;


        private DevComponents.DotNetBar.ButtonX btnApplyValues;

        /// <summary>
        /// Function table whose rows SetMonitorType and the edit handler reach by fixed index:
        /// column 2 holds the algorithm combo, column 3 the value and column 4 the operand text.
        /// </summary>
        private DevComponents.DotNetBar.SuperGrid.GridPanel functionTableGrid;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbTargets;
        /// <summary>
        /// Input box that receives the column 2 value of row 7 when that row is edited.
        /// </summary>
        private DevComponents.Editors.DoubleInput intInputSP;
        private DevComponents.DotNetBar.ButtonX btnSendCommand;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl functionTableGridViewList;




        /// <summary>
        /// Opens the PID touch dialog for the selected instruction and passes its rung
        /// configuration and operand list by reference. The instructionId starts as
        /// CursorTypes.PIDTOUCH and is also passed by reference.
        /// </summary>
        private void btnReferPID_Click(object sender, EventArgs e)
        {
            DialogHandler dialogHandler = new DialogHandler();
            IRungElementConfiguration config = tempPidInstructions[selectedInstruction].RungElementConfiguration;
            List<OperandStruct> operandList = tempPidInstructions[selectedInstruction].GetOperandList();
            int instructionId = CursorTypes.PIDTOUCH;
            dialogHandler.ShowPIDTouchDialogg(ref instructionId, -1, ref operandList, tagManager, ref config, ladder, false);
        }

        private void btnJumpToPID_Click(object sender, EventArgs e)
        {
            UpdateSelectionCoil();
        }

        private void btnShowHideMonitoringTable_Click(object sender, EventArgs e)
        {
            // The panel and the grid are toggled on their own. The list control and the Apply
            // button then follow the grid's new visibility.
            pnlPIDTable.Visible = !pnlPIDTable.Visible;
            functionTableGrid.Visible = !functionTableGrid.Visible;
            functionTableGridViewList.Visible = functionTableGrid.Visible;
            btnApplyValues.Visible = functionTableGrid.Visible;
            // The dialog is resized before the function table, so the table layout uses the
            // dialog's updated size.
            AdjustSizeForPIDMonitorDialog();
            AdjustSizeForFunctionTable();
        }

        private void PIDMonitor_SizeChanged(object sender, EventArgs e)
        {
            // Keeps a minimum height of 766 while the table is shown and the list is exactly 275
            // tall. Example: dragging the form to 700 sets it back to 766, while the same drag
            // with the table hidden is kept.
            if(btnApplyValues.Visible && this.Height < 766 && functionTableGridViewList.Height == 275)
            {
                this.Height = 766;
            }
        }

        private void btnPIDMonitorSettings_Click(object sender, EventArgs e)
        {

            PIDMonitorSettings pidMonitorDialog = new PIDMonitorSettings();

            // Labels, chart axes and the grid are rebuilt only when the settings dialog returns
            // OK; Cancel leaves the display unchanged.
            if (pidMonitorDialog.ShowDialog(this)==DialogResult.OK)
            {
                SetLabelColors();
                SetChartAxis();
                InitializeFunctionTableGrid();

            }

        }

        private void btnSendCommand_Click(object sender, EventArgs e)
        {
            // The context menu is rebuilt on every click and then shown at (0, Height) relative to
            // the button, which puts it just below the button's left edge.
            InitializeContextMenu();
            btnSendCommand.ContextMenuStrip.Show(btnSendCommand, new System.Drawing.Point(0, btnSendCommand.Height));
        }

    }
}
