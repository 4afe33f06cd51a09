/*
 * Validates the tuning values the user edited in the PID monitor grid and, once the user confirms,
 * writes them into the settings object of the selected instruction held in tempPidInstructions.
 * One grid is used for the PIDD instruction and another for the Touch PID instruction, and each
 * branch reads values by fixed row index, so the grids must keep the row layout the code expects.
 * Each branch checks for empty cells first, then checks relations between values. The first
 * failure shows an error box, selects the offending cell and ends the handler without changing any
 * settings. Nothing is written until the user answers OK to a warning whose resource ID depends on
 * the PLC type.
 */
#pragma warning disable

using System;
using System.Windows.Forms;
using System.Drawing;
using DevComponents.DotNetBar;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Primitives;
using DevComponents.DotNetBar.SuperGrid.Style;
using WindLDR.PLCCommunication;

namespace WindLDR.DialogManager
{
    public partial class PIDAMonitor : Form, IModelessDialog
    {
        #region Methods

        /// <summary>
        /// Click handler for the apply button; isPIDDSelected picks which grid and which settings
        /// type (PIDDSettings or PIDTouchSettings) are used, and every exit before the final
        /// confirmation leaves the stored settings untouched.
        /// </summary>
        private void btnApplyValues_Click(object sender, EventArgs e)
        {
            // PIDD path: values come from column 3 of functionTableGridForPIDD, while the
            // empty-value scan below looks at column 2.
            if (isPIDDSelected)
            {
                // Each value is taken from a fixed row, so the row order of the grid is part of
                // the contract (1 set point, 8/9 PV range, 10/11 SP limits, 12/13 MV limits, 3/4
                // Kp/Ki, 19 dead band, 22 Kp high, 23/24 Ki low/high, 43 auto-tuning flag);
                // Convert.ToSingle returns 0 for a null cell and throws on text that is not a
                // number.
                float setPoint = Convert.ToSingle(((GridRow)functionTableGridForPIDD.Rows[1]).Cells[3].Value);
                float spLowLimit = Convert.ToSingle(((GridRow)functionTableGridForPIDD.Rows[10]).Cells[3].Value);
                float spHighLimit = Convert.ToSingle(((GridRow)functionTableGridForPIDD.Rows[11]).Cells[3].Value);
                float pvLRV = Convert.ToSingle(((GridRow)functionTableGridForPIDD.Rows[8]).Cells[3].Value);
                float pvURV = Convert.ToSingle(((GridRow)functionTableGridForPIDD.Rows[9]).Cells[3].Value);
                float MvLowLimit = Convert.ToSingle(((GridRow)functionTableGridForPIDD.Rows[12]).Cells[3].Value);
                float MvHighLimit = Convert.ToSingle(((GridRow)functionTableGridForPIDD.Rows[13]).Cells[3].Value);
                string st = string.Empty;
                int enableAutoTuning = Convert.ToInt32(((GridRow)functionTableGridForPIDD.Rows[43]).Cells[3].Value);
                float kp = Convert.ToSingle(((GridRow)functionTableGridForPIDD.Rows[3]).Cells[3].Value);
                // The Kp low limit is read from the row whose index is held in
                // dataGridViewRowHeight, and the same row is written back to KpLowLimit later, so
                // both uses must stay in step.
                float minKp = Convert.ToSingle(((GridRow)functionTableGridForPIDD.Rows[dataGridViewRowHeight]).Cells[3].Value);
                float maxKp = Convert.ToSingle(((GridRow)functionTableGridForPIDD.Rows[22]).Cells[3].Value);
                float ki = Convert.ToSingle(((GridRow)functionTableGridForPIDD.Rows[4]).Cells[3].Value);
                float minKi = Convert.ToSingle(((GridRow)functionTableGridForPIDD.Rows[23]).Cells[3].Value);
                float maxKi = Convert.ToSingle(((GridRow)functionTableGridForPIDD.Rows[24]).Cells[3].Value);
                float deadBandValue = Convert.ToSingle(((GridRow)functionTableGridForPIDD.Rows[19]).Cells[3].Value);
                Convert.ToSingle(((GridRow)functionTableGridForPIDD.Rows[20]).Cells[3].Value);
                Convert.ToSingle(((GridRow)functionTableGridForPIDD.Rows[27]).Cells[3].Value);

                // Scans every row except 0, 1, 2, 6, 7 and 14 and stops at the first one whose
                // column 2 is null or empty, so the user is sent to the first blank entry in grid
                // order.
                foreach (GridRow gridRow in (CustomCollection<GridElement>)functionTableGridForPIDD.Rows)
                {
                    if (gridRow.RowIndex != 0
                        && gridRow.RowIndex != 1
                        && gridRow.RowIndex != 2
                        && gridRow.RowIndex != 6       // Status Flag
                        && gridRow.RowIndex != 7       // Upfront PN Terminal
                        && gridRow.RowIndex != 14)
                    {
                        if (((GridCell)gridRow.Cells[2]).Value == null
                            || string.IsNullOrEmpty(((GridCell)gridRow.Cells[2]).Value.ToString()))
                        {
                            // The same resource text is used for any blank cell, whichever
                            // parameter it belongs to.
                            st = xmlResourceManager.GetMLString("APPLY_TUNED_VALUE_ERROR", "Out-of-range value is stored in data reisgister. Please check data regiseter and input correct value.");

                            MessageBox.Show(st, xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                            // Clearing first makes the offending cell the only selected cell,
                            // which points the user at the value to fix.
                            functionTableGridForPIDD.ClearSelectedCells();
                            functionTableGridForPIDD.Select(gridRow.Cells[2]);

                            return;
                        }
                    }
                }

                if (spLowLimit >= spHighLimit)
                {
                    st = xmlResourceManager.GetMLString("VALUE_SETTING_ERROR_FOR_LSP_0", "SP High Limit must be bigger than SP Low Limit.");

                    MessageBox.Show(st, xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);

                    functionTableGridForPIDD.ClearSelectedCells();
                    functionTableGridForPIDD.Select(((GridRow)functionTableGridForPIDD.Rows[10]).Cells[3]);

                    return;
                }

                if (pvLRV >= pvURV)
                {
                    st = xmlResourceManager.GetMLString("VALUE_SETTING_ERROR_FOR_URV_AND_LRV_0", "PV Upper Range Value (URV) must be bigger than PV Lower Range Value (LRV).");

                    MessageBox.Show(st, xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);

                    functionTableGridForPIDD.ClearSelectedCells();
                    functionTableGridForPIDD.Select(((GridRow)functionTableGridForPIDD.Rows[8]).Cells[3]);

                    return;
                }

                if (MvLowLimit >= MvHighLimit)
                {
                    st = xmlResourceManager.GetMLString("VALUE_SETTING_ERROR_FOR_OUTPUT_LIMIT_0", "Output MV High Limit must be bigger than Output MV Low Limit.");

                    MessageBox.Show(st, xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);

                    functionTableGridForPIDD.ClearSelectedCells();
                    functionTableGridForPIDD.Select(((GridRow)functionTableGridForPIDD.Rows[12]).Cells[3]);

                    return;
                }

                // A limit equal to a PV bound is accepted, e.g. LRV 0, URV 100, SP high 100
                // passes, SP high 101 fails and selects row 11.
                if (pvURV < spHighLimit || pvLRV > spHighLimit)
                {
                    st = xmlResourceManager.GetMLString("VALUE_SETTING_ERROR_FOR_LSP_HIGH_LIMIT_0", "SP High Limit must be within PV Upper Range Value (URV) and PV Lower Range Value (LRV).");

                    MessageBox.Show(st, xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);

                    functionTableGridForPIDD.ClearSelectedCells();
                    functionTableGridForPIDD.Select(((GridRow)functionTableGridForPIDD.Rows[11]).Cells[3]);

                    return;
                }

                if (pvURV < spLowLimit || pvLRV > spLowLimit)
                {
                    st = xmlResourceManager.GetMLString("VALUE_SETTING_ERROR_FOR_LSP_LOW_LIMIT_0", "SP Low Limit must be within PV Upper Range Value (URV) and PV Lower Range Value (LRV).");

                    MessageBox.Show(st, xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);

                    functionTableGridForPIDD.ClearSelectedCells();
                    functionTableGridForPIDD.Select(((GridRow)functionTableGridForPIDD.Rows[10]).Cells[3]);

                    return;
                }

                // Bounds are inclusive; with SP low 10 and SP high 90 a set point of 90 passes, 95
                // fails and row 1 is selected.
                if (spHighLimit < setPoint || setPoint < spLowLimit)
                {
                    st = xmlResourceManager.GetMLString("VALUE_SETTING_ERROR_FOR_LSP_VALUE_0", "Set Point must be within SP High Limit and SP Low Limit.");

                    MessageBox.Show(st, xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);

                    functionTableGridForPIDD.ClearSelectedCells();
                    functionTableGridForPIDD.Select(((GridRow)functionTableGridForPIDD.Rows[1]).Cells[3]);

                    return;
                }

                // Kp, Ki and dead band rules apply only when row 43 holds exactly 1, so with
                // auto-tuning off those rows may hold any numbers.
                if (enableAutoTuning == 1)
                {
                    // High and low limits must differ (high strictly greater), but Kp itself may
                    // sit on either limit.
                    if (maxKp <= minKp)
                    {
                        st = xmlResourceManager.GetMLString("VALUE_SETTING_ERROR_FOR_KP_HIGH_LOW_VALUE_0", "Kp High Limit must be bigger than Kp Low Limit.");

                        MessageBox.Show(st, Globals.Functions.GlobalFunctions.GetMessageBoxTitle(),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);

                        functionTableGridForPIDD.ClearSelectedCells();
                        functionTableGridForPIDD.Select(((GridRow)functionTableGridForPIDD.Rows[22]).Cells[3]);

                        return;
                    }

                    if (maxKp < kp || kp < minKp)
                    {
                        st = xmlResourceManager.GetMLString("VALUE_SETTING_ERROR_FOR_KP_VALUE_0", "Kp (Gain) must be within Kp High Limit and Kp Low Limit.");

                        MessageBox.Show(st, Globals.Functions.GlobalFunctions.GetMessageBoxTitle(),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);

                        functionTableGridForPIDD.ClearSelectedCells();
                        functionTableGridForPIDD.Select(((GridRow)functionTableGridForPIDD.Rows[3]).Cells[3]);

                        return;
                    }

                    if (maxKi <= minKi)
                    {
                        st = xmlResourceManager.GetMLString("VALUE_SETTING_ERROR_FOR_KI_HIGH_LOW_VALUE_0", "Ki High Limit must be bigger than Ki Low Limit.");

                        MessageBox.Show(st, Globals.Functions.GlobalFunctions.GetMessageBoxTitle(),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);

                        functionTableGridForPIDD.ClearSelectedCells();
                        functionTableGridForPIDD.Select(((GridRow)functionTableGridForPIDD.Rows[24]).Cells[3]);

                        return;
                    }

                    if (maxKi < ki || ki < minKi)
                    {
                        st = xmlResourceManager.GetMLString("VALUE_SETTING_ERROR_FOR_KI_VALUE_0", "Ki (Integral) must be within Ki High Limit and Ki Low Limit.");

                        MessageBox.Show(st, Globals.Functions.GlobalFunctions.GetMessageBoxTitle(),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);

                        functionTableGridForPIDD.ClearSelectedCells();
                        functionTableGridForPIDD.Select(((GridRow)functionTableGridForPIDD.Rows[4]).Cells[3]);

                        return;
                    }

                    double dbMin = 0f;
                    double dbMax = 0f;
                    // CalcDBMinMax fills dbMin and dbMax through ref from the PV range; both
                    // bounds are inclusive and are formatted into the message so the user sees the
                    // accepted interval.
                    CalcDBMinMax(pvLRV, pvURV, ref dbMin, ref dbMax);
                    if (deadBandValue < dbMin || deadBandValue > dbMax)
                    {
                        st = xmlResourceManager.GetMLString("VALUE_SETTING_ERROR_FOR_DEADBAND_1", "Dead Band must be within the maximum and minimum Dead Band values.({0} to {1})");
                        st = string.Format(st, dbMin, dbMax);

                        MessageBox.Show(st, Globals.Functions.GlobalFunctions.GetMessageBoxTitle(),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);

                        functionTableGridForPIDD.ClearSelectedCells();
                        functionTableGridForPIDD.Select(((GridRow)functionTableGridForPIDD.Rows[19]).Cells[3]);

                        return;
                    }
                }

                // Only an OK answer writes anything; Cancel leaves the settings object as it was,
                // with the grid still holding the edits.
                st = xmlResourceManager.GetMLString(Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.GetResourceIDForPIDCautionApplyTunedValue());
                if (MessageBox.Show(st, xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"),
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    // The grid values are written straight onto the settings object stored in
                    // tempPidInstructions at selectedInstruction; no new object is created.
                    PIDDSettings pidSetting = (PIDDSettings)(this.tempPidInstructions[this.selectedInstruction].RungElementConfiguration);

                    pidSetting.SetPoint = Convert.ToSingle(((GridRow)functionTableGridForPIDD.Rows[1]).Cells[3].Value);
                    pidSetting.Kp = Convert.ToSingle(((GridRow)functionTableGridForPIDD.Rows[3]).Cells[3].Value);
                    pidSetting.Ki = Convert.ToSingle(((GridRow)functionTableGridForPIDD.Rows[4]).Cells[3].Value);
                    pidSetting.Kd = Convert.ToSingle(((GridRow)functionTableGridForPIDD.Rows[5]).Cells[3].Value);
                    pidSetting.PvLowerRangeValue = Convert.ToSingle(((GridRow)functionTableGridForPIDD.Rows[8]).Cells[3].Value);
                    pidSetting.PvUpperRangeValue = Convert.ToSingle(((GridRow)functionTableGridForPIDD.Rows[9]).Cells[3].Value);
                    pidSetting.SpLowLimit = Convert.ToSingle(((GridRow)functionTableGridForPIDD.Rows[10]).Cells[3].Value);
                    pidSetting.SpHighLimit = Convert.ToSingle(((GridRow)functionTableGridForPIDD.Rows[11]).Cells[3].Value);
                    pidSetting.MvLowLimit = Convert.ToSingle(((GridRow)functionTableGridForPIDD.Rows[12]).Cells[3].Value);
                    pidSetting.MvHighLimit = Convert.ToSingle(((GridRow)functionTableGridForPIDD.Rows[13]).Cells[3].Value);
                    // Flags are read as text: DirectControl, CascadeControl, PVTrackingEnabled and
                    // EnableAutoTuning are true when the cell reads "1", while KpDependent,
                    // DerivativeEnabled and DecayEnabled are true when it reads "0".
                    pidSetting.DirectControl = ((GridRow)functionTableGridForPIDD.Rows[28]).Cells[3].Value.ToString() == "1";
                    pidSetting.CascadeControl = ((GridRow)functionTableGridForPIDD.Rows[34]).Cells[3].Value.ToString() == "1";
                    pidSetting.PVTrackingEnabled = ((GridRow)functionTableGridForPIDD.Rows[35]).Cells[3].Value.ToString() == "1";
                    pidSetting.KpDependent = ((GridRow)functionTableGridForPIDD.Rows[36]).Cells[3].Value.ToString() == "0";
                    pidSetting.DerivativeEnabled = ((GridRow)functionTableGridForPIDD.Rows[37]).Cells[3].Value.ToString() == "0";
                    // The DecayEnabled flag is read from the row whose index is held in
                    // dataGridViewRowStartForS3.
                    pidSetting.DecayEnabled = ((GridRow)functionTableGridForPIDD.Rows[dataGridViewRowStartForS3]).Cells[3].Value.ToString() == "0";
                    pidSetting.EnableAutoTuning = ((GridRow)functionTableGridForPIDD.Rows[43]).Cells[3].Value.ToString() == "1";
                    // When auto-tuning is off, DeadBand, the ST cycles and the Kp/Ki limits keep
                    // whatever values they already had.
                    if (pidSetting.EnableAutoTuning)
                    {
                        pidSetting.DeadBand = Convert.ToSingle(((GridRow)functionTableGridForPIDD.Rows[19]).Cells[3].Value);
                        float temp = 0f;
                        // The cycle values are parsed as floats and then converted with
                        // Convert.ToInt32, which rounds to the nearest integer with ties to even,
                        // e.g. 2.5 becomes 2 and 3.5 becomes 4.
                        temp = Convert.ToSingle(((GridRow)functionTableGridForPIDD.Rows[27]).Cells[3].Value);
                        pidSetting.STCycle = Convert.ToInt32(temp);
                        temp = Convert.ToSingle(((GridRow)functionTableGridForPIDD.Rows[20]).Cells[3].Value);
                        pidSetting.STUpdateCycle = Convert.ToInt32(temp);
                        pidSetting.KpHighLimit = Convert.ToSingle(((GridRow)functionTableGridForPIDD.Rows[22]).Cells[3].Value);
                        pidSetting.KpLowLimit = Convert.ToSingle(((GridRow)functionTableGridForPIDD.Rows[dataGridViewRowHeight]).Cells[3].Value);
                        pidSetting.KiHighLimit = Convert.ToSingle(((GridRow)functionTableGridForPIDD.Rows[24]).Cells[3].Value);
                        pidSetting.KiLowLimit = Convert.ToSingle(((GridRow)functionTableGridForPIDD.Rows[23]).Cells[3].Value);
                    }
                }
            }
            else
            {
                // Touch PID Instruction

                string resID = xmlResourceManager.GetMLString(Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.GetResourceIDForPIDCautionApplyTunedValue());
                // This one message is reused both for blank cells and for the row 40 limit-setting
                // case below.
                string emptyValue = xmlResourceManager.GetMLString("APPLY_TUNED_VALUE_ERROR", "Out-of-range value is stored in data reisgister. Please check data regiseter and input correct value.");

                // Touch PID path: rows 0, 1, 2, 18 and 19 are skipped, and every other row of
                // functionTableGrid is checked in grid order.
                foreach (GridRow gridRow in (CustomCollection<GridElement>)functionTableGrid.Rows)
                {
                    if (gridRow.RowIndex != 0
                        && gridRow.RowIndex != 1
                        && gridRow.RowIndex != 2       // For tool tip
                        && gridRow.RowIndex != 18       // Status Flag
                        && gridRow.RowIndex != 19      // Upfront PN Terminal
                    )
                    {
                        // A row is examined when its column 2 holds a value or the row above does
                        // not read "No Alarm"; a null cell directly under a "No Alarm" row is
                        // passed over. Row 0 is never reached here, so RowIndex - 1 stays at 0 or
                        // above.
                        if (((GridCell)gridRow.Cells[2]).Value != null
                            || Convert.ToString(((GridCell)((GridRow)functionTableGrid.Rows[gridRow.RowIndex - 1]).Cells[2]).Value) !=
                            xmlResourceManager.GetMLString("PID_MON_NO_ALARM_0", "No Alarm")                           // Skip checking invalid alarm
                            )
                        {
                            // Any examined row with a blank column 2 stops the handler and selects
                            // that cell.
                            if (((GridCell)gridRow.Cells[2]).Value == null
                                || string.IsNullOrEmpty(((GridCell)gridRow.Cells[2]).Value.ToString())
                                )
                            {
                                MessageBox.Show(emptyValue, xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                                functionTableGrid.ClearSelectedCells();
                                functionTableGrid.Select(gridRow.Cells[2]);

                                return;
                            }
                            else if (gridRow.RowIndex == 40) // Limit Setting in Manipulated variable MV section
                            {
                                int outputLimitSetting = 0;
                                outputLimitSetting = Convert.ToInt32(((GridRow)functionTableGrid.Rows[14]).Cells[3].Value);
                                // && binds tighter than ||, so the test reads value >= 10100, or
                                // value from 101 up to MaximumNumberOfPlots; e.g. 10150 matches,
                                // 50 does not.
                                if (outputLimitSetting >= 10100
                                    || outputLimitSetting >= 101
                                    && outputLimitSetting <= MaximumNumberOfPlots)
                                {
                                    // In that case row 40 showing the "IDS_ENABLE" text counts as
                                    // an error and the row 40 cell is selected.
                                    if ((gridRow.RowIndex == 40
                                        && ((GridCell)gridRow.Cells[2]).Value.ToString()
                                        == xmlResourceManager.GetMLString("IDS_ENABLE")))
                                    {
                                        MessageBox.Show(emptyValue, xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"),
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);

                                        functionTableGrid.ClearSelectedCells();
                                        functionTableGrid.Select(gridRow.Cells[2]);

                                        return;
                                    }
                                }
                            }
                        }
                    }
                }

                // Alarm values are integers, and Convert.ToInt32 throws on text that is not an
                // integer. High must be strictly above low, so 50 and 50 is rejected.
                int alarmHighValue = Convert.ToInt32(((GridRow)functionTableGrid.Rows[3]).Cells[3].Value);
                int alarmLowValue = Convert.ToInt32(((GridRow)functionTableGrid.Rows[4]).Cells[3].Value);
                if (alarmHighValue <= alarmLowValue)
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("ERROR_MSG_PID_MONI_PROCESS_ALARM_0", "Alarm 1 value (process high alarm) must be larger than alarm 2 value (process low alarm)."), xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                    functionTableGrid.ClearSelectedCells();
                    functionTableGrid.Select(((GridRow)functionTableGrid.Rows[3]).Cells[3]);

                    return;
                }

                int manipVariableHValue = Convert.ToInt32(((GridRow)functionTableGrid.Rows[14]).Cells[3].Value);
                int manipVariableLValue = Convert.ToInt32(((GridRow)functionTableGrid.Rows[15]).Cells[3].Value);
                // Unlike the PIDD limits, equal MV limits are accepted here: upper 50 with lower
                // 50 passes, and only upper below lower fails.
                if (manipVariableHValue < manipVariableLValue)
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("CAUTION_APPLY_TUNED_VALUE_3", "Output manipulated variable upper limit must be larger than or equal to output manipulated variable lower limit."), xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                    functionTableGrid.ClearSelectedCells();
                    functionTableGrid.Select(((GridRow)functionTableGrid.Rows[14]).Cells[3]);

                    return;
                }

                // Each alarm in PIDTouchAlarmSettingsList takes four grid rows starting at row 22
                // (type combo, value, hysteresis, delay), so the first alarm uses rows 22 to 25
                // and the second uses rows 26 to 29; the grid must hold four rows for every alarm
                // in the list.
                int realTimeStartIndex = 22;
                PIDTouchSettings touchPIDSettings = (PIDTouchSettings)(this.tempPidInstructions[this.selectedInstruction].RungElementConfiguration);

                foreach (PIDTouchAlarmSettings pidTouchAlarmSetting in touchPIDSettings.PIDTouchInputSettings.PIDTouchAlarmSettingsList)
                {
                    // The alarm type is the SelectedIndex of the row's combo box editor, not the
                    // cell's value.
                    int alarmType = ((CustomComboBox)((GridRow)functionTableGrid.Rows[realTimeStartIndex]).Cells[2].EditControl).SelectedIndex;
                    decimal alarmmValue = Convert.ToDecimal(((GridRow)functionTableGrid.Rows[realTimeStartIndex + 1]).Cells[3].Value);
                    decimal hysteresis = Convert.ToDecimal(((GridRow)functionTableGrid.Rows[realTimeStartIndex + 2]).Cells[3].Value);

                    // check hysteresis
                    if (alarmType == 3 || alarmType == 9)
                    {
                        if (hysteresis >= alarmmValue)
                        {
                            MessageBox.Show(xmlResourceManager.GetMLString("ERROR_MSG_PID_HYSTERESIS_0", "Hysteresis must be smaller than alarm value."), xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"),
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);

                            functionTableGrid.ClearSelectedCells();
                            functionTableGrid.Select(((GridRow)functionTableGrid.Rows[realTimeStartIndex + 2]).Cells[3]);

                            return;
                        }
                    }

                    // Moves to the next alarm's block of four rows; this stride must match the one
                    // used in the write loop below.
                    realTimeStartIndex += 4;
                }

                if (MessageBox.Show(resID, xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"),
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    touchPIDSettings = (PIDTouchSettings)(this.tempPidInstructions[this.selectedInstruction].RungElementConfiguration);

                    touchPIDSettings.PIDTouchInputSettings.HighAlarmValue = Convert.ToInt32(((GridRow)functionTableGrid.Rows[3]).Cells[3].Value);
                    touchPIDSettings.PIDTouchInputSettings.LowAlarmValue = Convert.ToInt32(((GridRow)functionTableGrid.Rows[4]).Cells[3].Value);
                    // Some settings are read from column 2 and others from column 3, matching
                    // which column each row keeps its value in; Convert.ToByte throws if the
                    // number is above 255 or below 0.
                    touchPIDSettings.PIDTouchInputSettings.SamplingPeriod = Convert.ToDouble(((GridRow)functionTableGrid.Rows[5]).Cells[2].Value);
                    touchPIDSettings.PIDTouchControlSettingss.ControlMode = ((CustomComboBox)((GridRow)functionTableGrid.Rows[6]).Cells[2].EditControl).SelectedIndex;
                    touchPIDSettings.PIDTouchControlSettingss.SetPoint = Convert.ToInt32(((GridRow)functionTableGrid.Rows[7]).Cells[3].Value);
                    touchPIDSettings.PIDTouchControlSettingss.ProportionalBand = Convert.ToDouble(((GridRow)functionTableGrid.Rows[8]).Cells[2].Value);
                    touchPIDSettings.PIDTouchControlSettingss.IntegralTime = Convert.ToDouble(((GridRow)functionTableGrid.Rows[9]).Cells[2].Value);
                    touchPIDSettings.PIDTouchControlSettingss.DerivativeTime = Convert.ToDouble(((GridRow)functionTableGrid.Rows[10]).Cells[2].Value);
                    touchPIDSettings.PIDTouchControlSettingss.DerivativeGain = Convert.ToByte(((GridRow)functionTableGrid.Rows[11]).Cells[2].Value);
                    touchPIDSettings.PIDTouchControlSettingss.AntiRestWindup = Convert.ToByte(((GridRow)functionTableGrid.Rows[12]).Cells[2].Value);
                    touchPIDSettings.PIDTouchControlSettingss.AtsBias = Convert.ToInt32(((GridRow)functionTableGrid.Rows[13]).Cells[3].Value);
                    touchPIDSettings.PIDTouchOutputSettingss.UpperLimit = Convert.ToInt32(((GridRow)functionTableGrid.Rows[14]).Cells[2].Value);
                    touchPIDSettings.PIDTouchOutputSettingss.LowerLimit = Convert.ToInt32(((GridRow)functionTableGrid.Rows[15]).Cells[2].Value);
                    touchPIDSettings.PIDTouchOutputSettingss.OutputMVRateOfChange = Convert.ToInt32(((GridRow)functionTableGrid.Rows[16]).Cells[2].Value);
                    touchPIDSettings.PIDTouchOutputSettingss.ManualModeOutputMV = Convert.ToDouble(((GridRow)functionTableGrid.Rows[17]).Cells[2].Value);
                    touchPIDSettings.PIDTouchOutputSettingss.ProportionalBandOffset = Convert.ToInt32(((GridRow)functionTableGrid.Rows[20]).Cells[2].Value);
                    // ControlPeriod is read from column 2 of the row whose index is held in
                    // dataGridViewRowHeight.
                    touchPIDSettings.PIDTouchOutputSettingss.ControlPeriod =
                        Convert.ToDouble(((GridRow)this.functionTableGrid.Rows[dataGridViewRowHeight]).Cells[2].Value);

                    // Resets the index so the write loop walks the same four-row blocks the
                    // validation loop checked.
                    realTimeStartIndex = 22;

                    foreach (PIDTouchAlarmSettings pidTouchAlarmSetting in touchPIDSettings.PIDTouchInputSettings.PIDTouchAlarmSettingsList)
                    {
                        pidTouchAlarmSetting.PIDTouchAlarmType = ((CustomComboBox)((GridRow)functionTableGrid.Rows[realTimeStartIndex]).Cells[2].EditControl).SelectedIndex;
                        // Type 0 ignores the grid and stores fixed values (value 0, hysteresis 1,
                        // delay 0), so entries typed for a turned-off alarm are dropped.
                        if (pidTouchAlarmSetting.PIDTouchAlarmType == 0)
                        {
                            // Turn off
                            pidTouchAlarmSetting.PIDTouchAlarmValue = 0;
                            pidTouchAlarmSetting.PIDTouchHysteresis = 1;
                            pidTouchAlarmSetting.PIDTouchDelay = 0;
                        }
                        else
                        {
                            pidTouchAlarmSetting.PIDTouchAlarmValue = Convert.ToInt32(((GridRow)functionTableGrid.Rows[realTimeStartIndex + 1]).Cells[3].Value);
                            pidTouchAlarmSetting.PIDTouchHysteresis = Convert.ToInt32(((GridRow)functionTableGrid.Rows[realTimeStartIndex + 2]).Cells[3].Value);
                            pidTouchAlarmSetting.PIDTouchDelay = Convert.ToInt32(((GridRow)functionTableGrid.Rows[realTimeStartIndex + 3]).Cells[3].Value);
                        }

                        realTimeStartIndex += 4;
                    }

                    // ControlAction comes from the row whose index is held in
                    // dataGridViewRowStartForS3.
                    touchPIDSettings.PIDTouchControlSettingss.ControlAction = Convert.ToInt32(((GridRow)functionTableGrid.Rows[dataGridViewRowStartForS3]).Cells[3].Value);
                    // This value may be replaced just below, so the grid value in row 40 is only
                    // kept when that override does not apply.
                    touchPIDSettings.PIDTouchOutputSettingss.ManipulatedVariableLimit = Convert.ToInt32(((GridRow)functionTableGrid.Rows[40]).Cells[3].Value);

                    // If output limited value 10001-10099, the limit setting can be defaulted when changed again by other value
                    if (Convert.ToInt32(((GridRow)functionTableGrid.Rows[14]).Cells[3].Value) >= 10001
                        && Convert.ToInt32(((GridRow)functionTableGrid.Rows[14]).Cells[3].Value) <= 10099
                        && ((GridCell)((GridRow)functionTableGrid.Rows[40]).Cells[2]).Value.ToString()
                            == xmlResourceManager.GetMLString("IDS_ENABLE"))
                    {
                        // When row 14 holds a value from 10001 to 10099 inclusive and row 40 shows
                        // the "IDS_ENABLE" text, the limit setting is stored as 2 in place of the
                        // grid value; e.g. 10050 triggers it, while 10100 does not.
                        touchPIDSettings.PIDTouchOutputSettingss.ManipulatedVariableLimit = 2;
                    }
                }
            }
        }

        #endregion 
    }
}
