/*
 * Refreshes the channel-1 monitor panel from a block of 16-bit words read from a temperature
 * module, and handles the writes the dialog sends back to it. Status words are split into bit
 * flags that light labels, and scaled PV, SP and MV values fill text boxes and a three-series
 * chart. Writes go through a shared sequence: pause the monitor timer with SuspendMonitoring, call
 * PrepareCommunication, write the operand, then in finally either ResumeMonitoring or
 * CleanCommunicationResource. The remaining helpers pick the CH0 or CH1 control for a channel,
 * convert values between dialog and block form, set which monitor items are visible, show help,
 * and validate the grids before settings are accepted.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.DataClasses.Online;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.DialogManager
{
    public partial class TemperatureModuleDialog : Form
    {
        /// <summary>
        /// Reads fixed word positions of block0 (18 and 19 for flags, 11 to 16 for values, 3 for
        /// heat/cool MV), so the array must hold at least 20 words or indexing throws.
        /// </summary>
        private void UpdateMonitorPanelCh1(Int16[] block0)
        {
            // Word 18 is a status flag word: each bit (1, 2, 4, 8, 16, ParameterErrorFlagBit)
            // drives one label, lit in Lime for normal states and Red for the parameter error.
            short blockData = block0[18];
            ChangeBackColorOfLabel(lblMonControlCH1, ((blockData & 1) == 1), Color.Lime);
            // Kept in fields rather than locals so the values outlive this call; isManualModeCH1
            // is read again below when deciding whether to overwrite the MV text box.
            isInATOperationCH1 = (blockData & 2) == 2;
            ChangeBackColorOfLabel(lblMonATCH1, isInATOperationCH1, Color.Lime);
            isManualModeCH1 = (blockData & 4) == 4;
            EnableOutputMVFMonitoring(Channel.CH1, isManualModeCH1);
            // The auto/manual label is lit from the same bit 4 that sets isManualModeCH1.
            ChangeBackColorOfLabel(lblMonAutoControlCH1, isManualModeCH1, Color.Lime);
            ChangeBackColorOfLabel(lblMonProgramCH1, ((blockData & 8) == 8), Color.Lime);
            ChangeBackColorOfLabel(lblMonHoldCH1, ((blockData & 16) == 16), Color.Lime);
            ChangeBackColorOfLabel(lblMonParamErrCH1, (blockData & ParameterErrorFlagBit) == ParameterErrorFlagBit, Color.Red);

            // Word 19 replaces the first flag word in blockData; the PV blanking check further
            // down tests bits of this second word, not word 18.
            blockData = block0[19];
            ChangeBackColorOfLabel(lblMonOutCH1, (blockData & 1) == 1, Color.Lime);
            ChangeBackColorOfLabel(lblMonLoopCH1, (blockData & 4) == 4, Color.Red);
            ChangeBackColorOfLabel(lblMonUpCH1, (blockData & 8) == 8, Color.Red);
            ChangeBackColorOfLabel(lblMonDownCH1, (blockData & 16) == 16, Color.Red);
            ChangeBackColorOfLabel(lblMonWaitCH1, (blockData & 32) == 32, Color.Lime);
            ChangeBackColorOfLabel(lblMonHeaterCH1, (blockData & HeaterAlarmFlagBit) == HeaterAlarmFlagBit, Color.Red);
            ChangeBackColorOfLabel(lblMonAlarm1CH1, (blockData & 128) == 128, Color.Red);
            ChangeBackColorOfLabel(lblMonAlarm2CH1, (blockData & Alarm2FlagBit) == Alarm2FlagBit, Color.Red);
            ChangeBackColorOfLabel(lblMonAlarm3CH1, (blockData & Alarm3FlagBit) == Alarm3FlagBit, Color.Red);
            ChangeBackColorOfLabel(lblMonAlarm4CH1, (blockData & Alarm4FlagBit) == Alarm4FlagBit, Color.Red);
            ChangeBackColorOfLabel(lblMonAlarm5CH1, (blockData & Alarm5FlagBit) == Alarm5FlagBit, Color.Red);
            ChangeBackColorOfLabel(lblMonAlarm6CH1, (blockData & Alarm6FlagBit) == Alarm6FlagBit, Color.Red);
            ChangeBackColorOfLabel(lblMonAlarm7CH1, (blockData & Alarm7FlagBit) == Alarm7FlagBit, Color.Red);
            ChangeBackColorOfLabel(lblMonAlarm8CH1, (blockData & Alarm8FlagBit) == Alarm8FlagBit, Color.Red);

            // PV
            double pv = block0[11];
            // Decimal inputs carry one implied decimal place: a raw 253 is shown as 25.3, while a
            // non-decimal input shows 253.
            if (IsInputWithDecimal(Channel.CH1))
            {
                pv = pv * 0.1;
            }
            string pvAsText = pv.ToString();
            // When bit 8 or bit 16 of word 19 is set (the same bits that light the Up and Down
            // labels), the PV box shows "-----" and 0 is charted instead of the reading.
            if (((blockData & 8) == 8) || ((blockData & 16) == 16))
            {
                pv = 0D;
                pvAsText = "-----";
            }
            txtMonPVCH1.Text = pvAsText;

            // SP
            double sp = block0[13];
            if (IsInputWithDecimal(Channel.CH1))
            {
                sp = sp * 0.1;
            }
            // The set point is not overwritten while its box has focus, so a value being typed by
            // the user is not replaced on the next refresh.
            if (!txtMonSPCH1.Focused)
            {
                txtMonSPCH1.Text = sp.ToString();
            }

            // MV
            double mv;
            // Heat/cool control takes MV from word 3, otherwise from word 12; both are always
            // scaled by 0.1, so a raw 505 becomes 50.5.
            if (IsHeatCoolControlEnabled())
            {
                mv = block0[3] * 0.1;
            }
            else
            {
                mv = block0[12] * 0.1;
            }

            // The cast drops the fraction, so an MV of 45.7 moves the bar to 45.
            progressBarMonMVCH1.Value = (int)mv;
            // Only a box that is focused while the channel is in manual mode keeps its current
            // text; in every other case it is refreshed in 0.0 format.
            if (!txtMonMVCH1.Focused || !isManualModeCH1)
            {
                txtMonMVCH1.Text = mv.ToString("0.0");
            }

            // In EntireProgram mode, once the PV series reaches the X-axis maximum, the oldest
            // half of the points is dropped from all three series together; with a maximum of 100,
            // 50 points are removed from each, leaving room for new ones.
            if (chartMonitor != null && (monitorSettings.StepsToMonitor == TemperatureControlModuleMonitorSettings.MonitorSteps.EntireProgram)
                && (chartMonitor.Series["PVCH1"].Points.Count >= chartMonitor.ChartAreas[0].AxisX.Maximum))
            {
                // Monitor entire program
                // We need a smooth looking chart. Hence half of existing part of graph should be removed.
                for (int i = 0; i < chartMonitor.ChartAreas[0].AxisX.Maximum / 2; i++)
                {
                    chartMonitor.Series["PVCH1"].Points.RemoveAt(0);
                    chartMonitor.Series["SPCH1"].Points.RemoveAt(0);
                    chartMonitor.Series["MVCH1"].Points.RemoveAt(0);
                }
            }

            // A point is added only while the PV series is below the axis maximum, so outside
            // EntireProgram mode the chart stops growing once it is full; the three series are
            // kept the same length by adding to them together.
            if (chartMonitor != null && chartMonitor.Series["PVCH1"].Points.Count < chartMonitor.ChartAreas[0].AxisX.Maximum)
            {
                chartMonitor.Series["PVCH1"].Points.Add(pv);
                chartMonitor.Series["SPCH1"].Points.Add(sp);
                chartMonitor.Series["MVCH1"].Points.Add(mv);
            }

            // Words 15 and 16 are shown as plain integers for the program step and repeat count.
            txtMonStepCH1.Text = block0[15].ToString();
            txtMonRepeatCH1.Text = block0[16].ToString();
            Int16 remainingTime = block0[14];
            // Word 14 is split into two fields of 60 with zero padding, so 125 is shown as 02:05;
            // the unit label is set separately in UpdateMonitorForProgramMode.
            txtMonTimeCH1.Text = string.Format("{0:00}:{1:00}", remainingTime / 60, remainingTime % 60);
        }

        /// <summary>
        /// An off state always turns the label LightGray, whatever color is passed for the on
        /// state.
        /// </summary>
        private void ChangeBackColorOfLabel(LabelX label, bool onStatus, Color color)
        {
            if (onStatus)
            {
                label.BackColor = color;
            }
            else
            {
                label.BackColor = Color.LightGray;
            }
        }

        /// <summary>
        /// Any channel other than CH0 selects the CH1 box. The Window back color marks the MV box
        /// as enterable (called with the manual-mode flag); otherwise it gets the Control color.
        /// </summary>
        private void EnableOutputMVFMonitoring(Channel channel, bool enabled)
        {
            DevComponents.DotNetBar.Controls.TextBoxX txtMonMV = (channel == Channel.CH0) ? txtMonMVCH0 : txtMonMVCH1;
            if (enabled)
            {
                txtMonMV.BackColor = SystemColors.Window;
            }
            else
            {
                txtMonMV.BackColor = SystemColors.Control;
            }
        }

        private void UpdateMonitorForHeaterAlarm()
        {
            // One heaterAlarmEnabled flag governs the heater labels of both channels.
            lblMonHeaterCH0.Visible = lblMonHeaterCH1.Visible = heaterAlarmEnabled;
        }

        private void UpdateMonitorForProgramMode()
        {
            // Program-only monitor items (step, repeat, remaining time, program/hold/wait labels)
            // are shown or hidden per channel from that channel's program mode setting.
            bool programModeEnabled = IsProgramModeEnabled(Channel.CH0);
            lblMonStepCH0.Visible = txtMonStepCH0.Visible = programModeEnabled;
            lblMonRepeatCH0.Visible = txtMonRepeatCH0.Visible = programModeEnabled;
            lblMonTimeCH0.Visible = txtMonTimeCH0.Visible = programModeEnabled;
            lblMonTimeCH0.Text = GetRemainingTimeUnitLabelForMonitor(Channel.CH0);
            lblMonProgramCH0.Visible = lblMonHoldCH0.Visible = lblMonWaitCH0.Visible = programModeEnabled;
            // The external SP label exists only on the CH0 row and does not depend on a channel
            // argument.
            lblMonExSPCH0.Visible = IsExternalSPInputSelected();

            programModeEnabled = IsProgramModeEnabled(Channel.CH1);
            lblMonStepCH1.Visible = txtMonStepCH1.Visible = programModeEnabled;
            lblMonRepeatCH1.Visible = txtMonRepeatCH1.Visible = programModeEnabled;
            lblMonTimeCH1.Visible = txtMonTimeCH1.Visible = programModeEnabled;
            lblMonTimeCH1.Text = GetRemainingTimeUnitLabelForMonitor(Channel.CH1);
            lblMonProgramCH1.Visible = lblMonHoldCH1.Visible = lblMonWaitCH1.Visible = programModeEnabled;
        }

        /// <summary>
        /// If monitoring is running and cannot be paused, nothing is written. When monitoring is
        /// off, the write still happens and the connection is cleaned up afterwards.
        /// </summary>
        private void ExecuteCommand(ControlRelayType commandType, bool newValue)
        {
            if (isMonitoring && !SuspendMonitoring())
            {
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;

                // Returning here still runs the finally block, so the cursor is restored and
                // monitoring is resumed or resources released even when preparation fails.
                if (!PrepareCommunication())
                {
                    return;
                }

                // The relay address comes from originalSettings for the given command type, and a
                // single bit is written with newValue.
                IMonitorOperand operandToWrite = new MonitorOperand(originalSettings.GetControlRelay(commandType));
                protocol.WriteOneBitOperandWrapper(operandToWrite, newValue);
            }
            catch
            {
                MessageBox.Show("Exception occurred!", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Arrow;
                if (isMonitoring)
                {
                    ResumeMonitoring();
                }
                else
                {
                    CleanCommunicationResource();
                }
            }
        }

        /// <summary>
        /// Unlike ExecuteCommand, this returns at once unless monitoring is active and can be
        /// suspended, so the parameter is only written during monitoring.
        /// </summary>
        private void WritePIDParameter(IMonitorOperand operand, UInt16 valueToWrite)
        {
            if (!isMonitoring || !SuspendMonitoring())
            {
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;

                if (!PrepareCommunication())
                {
                    return;
                }

                // WriteNWordOperand takes a list, so the single value is wrapped in a one-item
                // list.
                List<UInt16> valueToWriteAsList = new List<UInt16>();
                valueToWriteAsList.Add(valueToWrite);
                protocol.WriteNWordOperand(operand, valueToWriteAsList);
            }
            catch
            {
                MessageBox.Show("Exception occurred!", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Arrow;
                if (isMonitoring)
                {
                    ResumeMonitoring();
                }
                else
                {
                    CleanCommunicationResource();
                }
            }
        }

        /// <summary>
        /// Returns true only when no monitor read is in progress, so callers can go ahead with a
        /// write without clashing with the polling read.
        /// </summary>
        private bool SuspendMonitoring()
        {
            // This additional check is to take care of cases where monitor cycle takes longer than expected
            if (Timer.Enabled)
            {
                // Disabling the timer stops new reads; the loop then waits up to 10 sleeps of
                // IN_J_C_MAX for a read already under way to finish. If the timer was already off,
                // there is no wait and the flag is checked once.
                Timer.Enabled = false;
                for (int cTryOut = 0; cTryOut < 10; cTryOut++)
                {
                    if (!inMonitorReadOperation)
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(IN_J_C_MAX);
                }
            }

            if (inMonitorReadOperation)
            {
                // A read still running after the wait is reported to the user, and false is
                // returned so the caller skips its write.
                MessageBox.Show(xmlResourceManager.GetMLString("TEMP_MODULE_CANNOT_SUSPEND"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return !inMonitorReadOperation;
        }

        private void ResumeMonitoring()
        {
            Timer.Enabled = true;
        }

        /// <summary>
        /// This helper and the accessors below map CH0 to its control and any other channel value
        /// to the CH1 control, so code can handle both channels through one path.
        /// </summary>
        private DataGridViewX GetAlarmGrid(Channel channel)
        {
            return (channel == Channel.CH0) ? grdWarningsCH0 : grdWarningsCH1;
        }

        private DataGridViewX GetProgramGrid(Channel channel)
        {
            return (channel == Channel.CH0) ? grdProgramCH0 : grdProgramCH1;
        }

        private ComboBoxEx GetInputTypeComboBox(Channel channel)
        {
            return (channel == Channel.CH0) ? cmbInputTypeCH0 : cmbInputTypeCH1;
        }

        // cmbInputTypeCelsius
        private ComboBoxEx GetInputUnitComboBox(Channel channel)
        {
            return (channel == Channel.CH0) ? cmbInputTypeCelsiusCH0 : cmbInputTypeCelsiusCH1;
        }

        // lblInputCH0Range
        private LabelX GetInputRangeLabel(Channel channel)
        {
            return (channel == Channel.CH0) ? lblInputCH0Range : lblInputCH1Range;
        }

        // fudLinearConvMax
        private DevComponents.Editors.DoubleInput GetLinearConversionMaxInput(Channel channel)
        {
            return (channel == Channel.CH0) ? fudLinearConvMaxCH0 : fudLinearConvMaxCH1;
        }

        // lblLinearConvMax
        private LabelX GetLinearConversionMaxLabel(Channel channel)
        {
            return (channel == Channel.CH0) ? lblLinearConvMaxCH0 : lblLinearConvMaxCH1;
        }

        // lblLinearConvMaxRange
        private LabelX GetLinearConversionMaxRangeLabel(Channel channel)
        {
            return (channel == Channel.CH0) ? lblLinearConvMaxCH0Range : lblLinearConvMaxCH1Range;
        }

        // fudLinearConvMin
        private DevComponents.Editors.DoubleInput GetLinearConversionMinInput(Channel channel)
        {
            return (channel == Channel.CH0) ? fudLinearConvMinCH0 : fudLinearConvMinCH1;
        }

        // lblLinearConvMin
        private LabelX GetLinearConversionMinLabel(Channel channel)
        {
            return (channel == Channel.CH0) ? lblLinearConvMinCH0 : lblLinearConvMinCH1;
        }

        // lblLinearConvMinRange
        private LabelX GetLinearConversionMinRangeLabel(Channel channel)
        {
            return (channel == Channel.CH0) ? lblLinearConvMinCH0Range : lblLinearConvMinCH1Range;
        }

        // cmbControlMode
        private ComboBoxEx GetControlModeComboBox(Channel channel)
        {
            return (channel == Channel.CH0) ? cmbControlModeCH0 : cmbControlModeCH1;
        }

        // fudSetPoint
        private DevComponents.Editors.DoubleInput GetSetPointInput(Channel channel)
        {
            return (channel == Channel.CH0) ? fudSetPointCH0 : fudSetPointCH1;
        }

        // lblSetPointUnit
        private LabelX GetSetPointRangeLabel(Channel channel)
        {
            return (channel == Channel.CH0) ? lblSetPointCH0Unit : lblSetPointCH1Unit;
        }

        // fudPrgSVatStart
        private DevComponents.Editors.DoubleInput GetSetPointProgramStartInput(Channel channel)
        {
            return (channel == Channel.CH0) ? fudPrgSVatStartCH0 : fudPrgSVatStartCH1;
        }

        // lblPrgSVatStartUnit
        private LabelX GetSetPointProgramStartRangeLabel(Channel channel)
        {
            return (channel == Channel.CH0) ? lblPrgSVatStartCH0Unit : lblPrgSVatStartCH1Unit;
        }

        // fudSensorAdjustment
        private DevComponents.Editors.DoubleInput GetPVCorrectionInput(Channel channel)
        {
            return (channel == Channel.CH0) ? fudSensorAdjustmentCH0 : fudSensorAdjustmentCH1;
        }

        // lblSensorAdjustmentUnit
        private LabelX GetPVCorrectionUnitLabel(Channel channel)
        {
            return (channel == Channel.CH0) ? lblSensorAdjustmentCH0Unit : lblSensorAdjustmentCH1Unit;
        }

        // lblProportionalSetting
        private LabelX GetProportionalSetting(Channel channel)
        {
            return (channel == Channel.CH0) ? lblProportionalSettingCH0 : lblProportionalSettingCH1;
        }

        // cmbPSelection
        private ComboBoxEx GetProportionalSelectionComboBox(Channel channel)
        {
            return (channel == Channel.CH0) ? cmbPSelectionCH0 : cmbPSelectionCH1;
        }

        // fudPTerm
        private DevComponents.Editors.DoubleInput GetProportionalBandInput(Channel channel)
        {
            return (channel == Channel.CH0) ? fudPTermCH0 : fudPTermCH1;
        }

        // lblProportionalSettingUnit
        private LabelX GetProportionalBandUnitLabel(Channel channel)
        {
            return (channel == Channel.CH0) ? lblProportionalSettingCH0Unit : lblProportionalSettingCH1Unit;
        }

        // nudITime
        private DevComponents.Editors.IntegerInput GetIntegralTimeInput(Channel channel)
        {
            return (channel == Channel.CH0) ? nudITimeCH0 : nudITimeCH1;
        }

        // nudDTime
        private DevComponents.Editors.IntegerInput GetDerivativeTimeInput(Channel channel)
        {
            return (channel == Channel.CH0) ? nudDTimeCH0 : nudDTimeCH1;
        }

        // nudARWSetting
        private DevComponents.Editors.IntegerInput GetARWInput(Channel channel)
        {
            return (channel == Channel.CH0) ? nudARWSettingCH0 : nudARWSettingCH1;
        }

        // nudPPeriod
        private DevComponents.Editors.IntegerInput GetControlPeriodInput(Channel channel)
        {
            return (channel == Channel.CH0) ? nudPPeriodCH0 : nudPPeriodCH1;
        }

        // fudATBias
        private DevComponents.Editors.DoubleInput GetATBiasInput(Channel channel)
        {
            return (channel == Channel.CH0) ? fudATBiasCH0 : fudATBiasCH1;
        }

        // lblATBiasUnit
        private LabelX GetATBiasUnitLabel(Channel channel)
        {
            return (channel == Channel.CH0) ? lblATBiasCH0Unit : lblATBiasCH1Unit;
        }

        // fudResetSetting
        private DevComponents.Editors.DoubleInput GetResetSettingInput(Channel channel)
        {
            return (channel == Channel.CH0) ? fudResetSettingCH0 : fudResetSettingCH1;
        }

        // lblResetSettingUnit
        private LabelX GetResetSettingUnitLabel(Channel channel)
        {
            return (channel == Channel.CH0) ? lblResetSettingCH0Unit : lblResetSettingCH1Unit;
        }

        // fudSVIncRate
        private DevComponents.Editors.DoubleInput GetSPRiseRateInput(Channel channel)
        {
            return (channel == Channel.CH0) ? fudSVIncRateCH0 : fudSVIncRateCH1;
        }

        // lblSVIncRateUnit
        private LabelX GetSPRiseRateUnitLabel(Channel channel)
        {
            return (channel == Channel.CH0) ? lblSVIncRateCH0Unit : lblSVIncRateCH1Unit;
        }

        // fudSVDecRate
        private DevComponents.Editors.DoubleInput GetSPFallRateInput(Channel channel)
        {
            return (channel == Channel.CH0) ? fudSVDecRateCH0 : fudSVDecRateCH1;
        }

        // lblSVDecRateUnit
        private LabelX GetSPFallRateUnitLabel(Channel channel)
        {
            return (channel == Channel.CH0) ? lblSVDecRateCH0Unit : lblSVDecRateCH1Unit;
        }

        // fudLAWarningSetting   
        private DevComponents.Editors.DoubleInput GetLAAlarmInput(Channel channel)
        {
            return (channel == Channel.CH0) ? fudLAWarningSettingCH0 : fudLAWarningSettingCH1;
        }

        // lblLAWarningSettingUnit
        private LabelX GetLAAlarmUnitLabel(Channel channel)
        {
            return (channel == Channel.CH0) ? lblLAWarningSettingCH0Unit : lblLAWarningSettingCH1Unit;
        }

        // cmbPrgStepTimeUnit
        private ComboBoxEx GetProgramStepTimeUnitComboBox(Channel channel)
        {
            return (channel == Channel.CH0) ? cmbPrgStepTimeUnitCH0 : cmbPrgStepTimeUnitCH1;
        }

        // fudOutOnOffFilter
        private DevComponents.Editors.DoubleInput GetOutputOnOffHysterisisInput(Channel channel)
        {
            return (channel == Channel.CH0) ? fudOutOnOffFilterCH0 : fudOutOnOffFilterCH1;
        }

        // lblOutOnOffFilterUnit
        private LabelX GetOutputOnOffHysterisisUnitLabel(Channel channel)
        {
            return (channel == Channel.CH0) ? lblOutOnOffFilterCH0Unit : lblOutOnOffFilterCH1Unit;
        }

        // fudManualMV
        private DevComponents.Editors.DoubleInput GetManualOutputInput(Channel channel)
        {
            return (channel == Channel.CH0) ? fudManualMVCH0 : fudManualMVCH1;
        }

        // lblManualMVUnit
        private LabelX GetManualOutputUnitLabel(Channel channel)
        {
            return (channel == Channel.CH0) ? lblManualMVCH0Unit : lblManualMVCH1Unit;
        }

        // cmbOutType
        private ComboBoxEx GetOutputTypeComboBox(Channel channel)
        {
            return (channel == Channel.CH0) ? cmbOutTypeCH0 : cmbOutTypeCH1;
        }

        // nudOutHighLimit
        private DevComponents.Editors.IntegerInput GetOutputHighLimitInput(Channel channel)
        {
            return (channel == Channel.CH0) ? nudOutHighLimitCH0 : nudOutHighLimitCH1;
        }

        // lblOutHighLimitUnit
        private LabelX GetOutputHighLimitUnitLabel(Channel channel)
        {
            return (channel == Channel.CH0) ? lblOutHighLimitCH0Unit : lblOutHighLimitCH1Unit;
        }

        // nudOutLowLimit
        private DevComponents.Editors.IntegerInput GetOutputLowLimitInput(Channel channel)
        {
            return (channel == Channel.CH0) ? nudOutLowLimitCH0 : nudOutLowLimitCH1;
        }

        // lblOutLowLimitUnit
        private LabelX GetOutputLowLimitUnitLabel(Channel channel)
        {
            return (channel == Channel.CH0) ? lblOutLowLimitCH0Unit : lblOutLowLimitCH1Unit;
        }

        // cmbExternalPV
        private ComboBoxEx GetInputExtPVModeComboBox(Channel channel)
        {
            return (channel == Channel.CH0) ? cmbExternalPVCH0 : cmbExternalPVCH1;
        }

        // lblExternalPV
        private LabelX GetInputExtPVLabel(Channel channel)
        {
            return (channel == Channel.CH0) ? lblExternalPVCH0 : lblExternalPVCH1;
        }

        private void ShowHelp()
        {
            // FC6A brick and book PLC types open topic 900 of HelpFile4; every other type opens
            // the PDF manual whose name comes from the localized resource string.
            if (GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABook(GlobalFunctions.PLCType))
            {
                GlobalFunctions.ShowHelp(this, HelpFileType.HelpFile4, 900);
            }
            else
            {
                GlobalFunctions.ShowPDFInHelpMenu(xmlResourceManager.GetMLString("TEMP_MODULE_MANUAL_NAME"));
            }
        }

        /// <summary>
        /// With a decimal input the dialog value is multiplied by CoolingProportionalBandMax before
        /// storage; either way the Int16 cast drops the fraction, so 25.7 is stored as 25 when
        /// there is no decimal.
        /// </summary>
        private Int16 ProcessFloatValueForDialogToBlockConversion(Channel channel, double value)
        {
            if (IsInputWithDecimal(channel))
            {
                value = value * CoolingProportionalBandMax;
            }
            return (Int16)value;
        }

        /// <summary>
        /// Reverses the decimal scaling with a factor of 0.1, so a stored 253 is shown as 25.3 for
        /// a decimal input and as 253 otherwise.
        /// </summary>
        private double ProcessFloatValueForBlockToDialogConversion(Channel channel, Int16 value)
        {
            double returnValue = value;
            if (IsInputWithDecimal(channel))
            {
                returnValue = returnValue * 0.1;
            }
            return returnValue;
        }

        /// <summary>
        /// Scaling here depends on whether the input is analog rather than on the decimal setting:
        /// non-analog inputs are multiplied by CoolingProportionalBandMax, and analog ones are only
        /// truncated to Int16.
        /// </summary>
        private Int16 ProcessAnalogFloatValueForDialogToBlockConversion(Channel channel, double value)
        {
            if (!IsInputAnalog(channel))
            {
                value = value * CoolingProportionalBandMax;
            }
            return (Int16)value;
        }

        /// <summary>
        /// Non-analog inputs are scaled by 0.1 when read back, and analog values pass through
        /// unchanged.
        /// </summary>
        private double ProcessAnalogFloatValueForBlockToDialogConversion(Channel channel, Int16 value)
        {
            double returnValue = value;
            if (!IsInputAnalog(channel))
            {
                returnValue = returnValue * 0.1;
            }
            return returnValue;
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, which selects the relevant
        /// tab and focuses the failing control so the user sees it.
        /// </summary>
        private bool ValidateParameters()
        {
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                // On FC6A PLCs the start data register and internal relay texts are saved to the
                // properties only after they pass validation, so a failed check leaves the
                // previous values in place.
                if (!ValidateDataRegisterAndInternalRelayValues())
                {
                    return false;
                }

                DataRegisterValue = txtStartDr.Text;
                InternalRelayValue = txtStartIr.Text;
            }

            if (!ValidateAlarmGrid(Channel.CH0))
            {
                // The tab click handler is called directly with null arguments to switch to the
                // channel's input tab before the alarm grid is focused.
                tabInput0_Click(null, null);
                grdWarningsCH0.Focus();
                return false;
            }
            if (!ValidateAlarmGrid(Channel.CH1))
            {
                tabInput1_Click(null, null);
                grdWarningsCH1.Focus();
                return false;
            }
            // Program grids are checked only for channels with program mode enabled, while both
            // alarm grids are always checked.
            if (IsProgramModeEnabled(Channel.CH0) && !ValidateProgramGrid(Channel.CH0))
            {
                SelectTab(Tabs.ProgramParametersCH0);
                grdProgramCH0.Focus();
                return false;
            }
            if (IsProgramModeEnabled(Channel.CH1) && !ValidateProgramGrid(Channel.CH1))
            {
                SelectTab(Tabs.ProgramParametersCH1);
                grdProgramCH1.Focus();
                return false;
            }

            return true;
        }
    }
}
