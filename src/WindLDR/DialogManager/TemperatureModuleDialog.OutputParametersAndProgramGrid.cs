/*
 * Moves temperature module settings between the dialog's controls and the module's numbered
 * parameter blocks, in both directions, and keeps control enablement and numeric ranges in line
 * with the selected modes. Each BlockToDialog method copies fixed words of Block1 to Block5, or of
 * per-step program blocks fetched with GetBlockData, into a control, and its DialogToBlock partner
 * writes that control back to the same word, so each pair must agree on index and scale. The
 * Update methods recompute Enabled flags and min/max ranges from control mode, output type,
 * heat/cool and program settings. Program grid cells are scaled by input type and proportional
 * selection on load and scaled back on save; cells that fail the range check get Block10 defaults.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.ScreenDesigner;
using DevComponents.DotNetBar.Controls;
using TabItem = DevComponents.DotNetBar.TabItem;
using DevComponents.Editors;
using WindLDR;
using WindLDR.CommonInterfaces;
using WindLDR.DialogManager;
using WindLDR.MonitorSimulationManager;
using MessageHandler = WindLDR.MessageHandler;
using Cursor = System.Windows.Forms.Cursor;
using Keys = System.Windows.Forms.Keys;
using Timer = System.Windows.Forms.Timer;
using Message = System.Windows.Forms.Message;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using WindLDR.PLCCommunication;
using WindLDR.TagManager;
using WindLDR.CommonClasses;
using WindLDR.UserControls;
using System.Windows.Forms.DataVisualization.Charting;
using System.Security.Policy;
using System.Collections.Concurrent;
using System.Threading;
using WindLDR.GlobalPropertySheetManager;
using WLRNV4CommonDialog;
using System.Diagnostics.Eventing.Reader;
using System.Security.Cryptography;
using System.Runtime.ExceptionServices;
using System.Security.Principal;
using System.Reflection.Emit;

namespace WindLDR.DialogManager
{
    public partial class TemperatureModuleDialog
    {
        /// <summary>
        /// Shows or hides both channels' manual-operation radio buttons and the start data register
        /// and internal relay fields together. Showing also resets both channels to the Stop
        /// choice. Each start address gets its default only when the stored value is null or empty,
        /// so an address entered earlier survives a hide and re-show. Hiding changes no values.
        /// </summary>
        private void ShowHideFC6AControls(bool visible)
        {
            lblManualOpNodeCh1.Visible = rdbManualOpContinueCh1.Visible = rdbManualOpStopCh1.Visible = visible;
            lblManualOpNode.Visible = rdbManualOpContinueCh0.Visible = rdbManualOpStopCh0.Visible = visible;
            lblDataRegister.Visible = txtStartDr.Visible = lblDataRegisterRange.Visible = btnStartDr.Visible = visible;
            lblInternalRelay.Visible = txtStartIr.Visible = lblInternalRelay.Visible = btnStartIr.Visible = visible;
            if (visible)
            {
                rdbManualOpStopCh1.Checked = true;
                rdbManualOpStopCh0.Checked = true;
                rdbManualOpContinueCh1.Checked = false;
                rdbManualOpContinueCh0.Checked = false;
                // The chained assignment keeps the DataRegisterValue property and the text box
                // identical. Example: a null DataRegisterValue makes both D0000, while a stored
                // D0100 is kept as D0100 in both.
                DataRegisterValue = txtStartDr.Text = string.IsNullOrEmpty(DataRegisterValue) ? "D0000" : DataRegisterValue;
                InternalRelayValue = txtStartIr.Text = string.IsNullOrEmpty(InternalRelayValue) ? "M0000" : InternalRelayValue;
            }
            return;
        }

        // /*
        // +------------------------------------------------------------------------------------------------+
        // |  Setup Output Type ComboBox
        // +------------------------------------------------------------------------------------------------+
        // */
        private void SetupOutputTypeComboBox()
        {
            // Both combo boxes get the same two-item array, so index 0 means voltage and index 1
            // means current on either channel; block word 46 stores this index directly.
            var outputTypes = new string[] { xmlResourceManager.GetMLString("TEMP_MODULE_OUT_VOLTAGE"),
                                            xmlResourceManager.GetMLString("TEMP_MODULE_OUT_CURRENT") };

            cmbOutTypeCH0.Items.AddRange(outputTypes);
            cmbOutTypeCH1.Items.AddRange(outputTypes);

            // Voltage is the starting choice until OutputTypeBlockToDialog applies a stored index.
            cmbOutTypeCH0.SelectedIndex = 0;
            cmbOutTypeCH1.SelectedIndex = 0;
        }

        // /*
        // +------------------------------------------------------------------------------------------------+
        // |  Transfer data between Blocks 4-5 to Dialog
        // +------------------------------------------------------------------------------------------------+
        // */
        private void OutputTypeBlockToDialog(ITemperatureModuleBlocks blocks,TemperatureModuleDialog.Channel channel)
        {
            // Block4 belongs to CH0 and Block5 to CH1. Word 46 is used as the combo index without
            // translation, so only 0 (voltage) and 1 (current) match an item.
            if (TemperatureModuleDialog.Channel.CH0 == channel)
            {
                cmbOutTypeCH0.SelectedIndex = blocks.Block4[46];
            }
            else
            {
                cmbOutTypeCH1.SelectedIndex = blocks.Block5[46];
            }
        }

        // /*
        // +------------------------------------------------------------------------------------------------+
        // |  Transfer data between Dialog to Blocks 4-5
        // +------------------------------------------------------------------------------------------------+
        // */
        private void OutputTypeDialogToBlock(ITemperatureModuleBlocks blocks,TemperatureModuleDialog.Channel channel)
        {
            if (TemperatureModuleDialog.Channel.CH0 == channel)
            {
                // Stores the selected index unchanged, the inverse of OutputTypeBlockToDialog;
                // SelectedIndex is -1 when nothing is selected, and that -1 would be stored.
                blocks.Block4[46] = (short)cmbOutTypeCH0.SelectedIndex;
            }
            else
            {
                blocks.Block5[46] = (short)cmbOutTypeCH1.SelectedIndex;
            }
        }

        // /*
        // +------------------------------------------------------------------------------------------------+
        // |  Transfer data between Blocks 1 to Dialog (Manual Op Mode at PLC-STOP)
        // +------------------------------------------------------------------------------------------------+
        // */
        private void ManualOpModeTypeBlockToDialog(ITemperatureModuleBlocks blocks, TemperatureModuleDialog.Channel channel)
        {
            // Block1 word 2 belongs to CH0 and word 5 to CH1; only bit 9 is read, and Continue is
            // checked when it is set.
            if (TemperatureModuleDialog.Channel.CH0 == channel)
            {
                // Shifting right by 9 and masking with 1 leaves only bit 9, so other bits do not
                // affect the choice. Example: 0x0200 gives true, and 0x0400 gives false.
                rdbManualOpContinueCh0.Checked = Convert.ToBoolean((blocks.Block1[2] >> 9) & 1);
            }
            else
            {
                // Same bit 9 test applied to CH1's word 5; only the Continue button's state is
                // assigned here.
                rdbManualOpContinueCh1.Checked = Convert.ToBoolean((blocks.Block1[5] >> 9) & 1);
            }
        }

        // /*
        // +------------------------------------------------------------------------------------------------+
        // |  Transfer data between Dialog to Blocks 1 (Manual Op Mode at PLC-STOP)
        // +------------------------------------------------------------------------------------------------+
        // */
        private void ManualOpModeTypeDialogToBlock(ITemperatureModuleBlocks blocks, TemperatureModuleDialog.Channel channel)
        {
            // Read-modify-write of a single flag, so every other bit of the word keeps its value.
            // With Continue unchecked, ANDing with 0xFDFF clears only bit 9: for example 0x0203
            // becomes 0x0003. With Continue checked, the bits of Alarm3FlagBit are ORed in
            // instead.
            if (TemperatureModuleDialog.Channel.CH0 == channel)
            {
                int outputsel = (rdbManualOpContinueCh0.Checked) ? (blocks.Block1[2] | Alarm3FlagBit) : (blocks.Block1[2] & unchecked((short)0xFDFF));
                // Convert.ToInt16 throws OverflowException rather than wrapping if the int result
                // leaves the short range. The AND branch stays in range because 0xFDFF is cast to
                // short and sign-extended, so a negative word keeps its sign.
                blocks.Block1[2] = Convert.ToInt16(outputsel);
            }
            else
            {
                // CH1 applies the same bit handling to Block1 word 5.
                int outputsel = (rdbManualOpContinueCh1.Checked) ? (blocks.Block1[5] | Alarm3FlagBit) : (blocks.Block1[5] & unchecked((short)0xFDFF));
                blocks.Block1[5] = Convert.ToInt16(outputsel);
            }
        }

        // /*
        // +------------------------------------------------------------------------------------------------+
        // |  Transfer data between Blocks 2-3 to Dialog (Control Period)
        // +------------------------------------------------------------------------------------------------+
        // */
        private void ControlPeriodBlockToDialog(ITemperatureModuleBlocks blocks, TemperatureModuleDialog.Channel channel)
        {
            // The control period is word 4 of Block2 for CH0 and of Block3 for CH1, copied with no
            // scaling.
            if (TemperatureModuleDialog.Channel.CH0 == channel)
            {
                nudPPeriodCH0.Value = blocks.Block2[4];
            }
            else
            {
                nudPPeriodCH1.Value = blocks.Block3[4];
            }
        }

        // /*
        // +------------------------------------------------------------------------------------------------+
        // |  Transfer data between Dialog to Blocks 2-3 (Control Period)
        // +------------------------------------------------------------------------------------------------+
        // */
        private void ControlPeriodDialogToBlock(ITemperatureModuleBlocks blocks, TemperatureModuleDialog.Channel channel)
        {
            // Cast to short with no scaling, the inverse of ControlPeriodBlockToDialog.
            if (TemperatureModuleDialog.Channel.CH0 == channel)
            {
                blocks.Block2[4] = (short)nudPPeriodCH0.Value;
            }
            else
            {
                blocks.Block3[4] = (short)nudPPeriodCH1.Value;
            }
        }

        // /*
        // +------------------------------------------------------------------------------------------------+
        // |  Update Control Period Input Mask
        // +------------------------------------------------------------------------------------------------+
        // */
        private void UpdateControlPeriodInputMask(TemperatureModuleDialog.Channel channel)
        {
            // The Control Period field is disabled when 
            // (1) Control Mode of CH1 is selected to Heat/Cool Control 
            // (2) Control Mode of the Ch in question is ON/OFF and Hold
            // (3) Output Type of the Channel is selected to Current
            bool visible = true;
            // The else-if chain stops at the first true test, and every branch disables, so the
            // field is enabled only when none of the three holds. Later getters are skipped once
            // an earlier test matches: CH1 with heat/cool on is disabled without its control or
            // output type being read.
            if ((IsHeatCoolControlEnabled()) && (channel == TemperatureModuleDialog.Channel.CH1))
            {
                visible = false;
            }
            else if (ControlType.OnOff == GetControlType(channel))
            {
                visible = false;
            }
            else if (OutputType.Current == GetOutputType(channel))
            {
                visible = false;
            }
            // Only Enabled changes. The control keeps its value, and ControlPeriodDialogToBlock
            // still writes that value to the block.
            GetControlPeriodInput (channel).Enabled = visible;
        }

        // /*
        // +------------------------------------------------------------------------------------------------+
        // |  Transfer data between Blocks 2-3 to Dialog (Output High/Low Limits, Output Rate Limit)
        // +------------------------------------------------------------------------------------------------+
        // */
        private void OutputHighLowLimitsBlockToDialog(ITemperatureModuleBlocks blocks, TemperatureModuleDialog.Channel channel)
        {
            // Each limit control's bounds are set to -5 through OutputHighLowLimitCurrentMax
            // before its Value is assigned. The stored word is therefore applied against these
            // bounds, whatever range the control had before. UpdateOutputHighLowLimits can narrow
            // them for the chosen output type afterwards. Word 20 is the high limit, 21 the low
            // limit and 6 the rate limit.
            if (TemperatureModuleDialog.Channel.CH0 == channel)
            {
                nudOutLowLimitCH0.MaxValue = OutputHighLowLimitCurrentMax;
                nudOutLowLimitCH0.MinValue = -5;
                nudOutLowLimitCH0.Value = blocks.Block2[21];

                nudOutHighLimitCH0.MaxValue = OutputHighLowLimitCurrentMax;
                nudOutHighLimitCH0.MinValue = -5;
                nudOutHighLimitCH0.Value = blocks.Block2[20];

                // The rate limit gets no bounds here and keeps whatever range its control already
                // has.
                nudOutRateLimitCH0.Value = blocks.Block2[6];
            }
            else
            {
                // CH1 uses the same steps and word numbers on Block3.
                nudOutLowLimitCH1.MaxValue = OutputHighLowLimitCurrentMax;
                nudOutLowLimitCH1.MinValue = -5;
                nudOutLowLimitCH1.Value = blocks.Block3[21];

                nudOutHighLimitCH1.MaxValue = OutputHighLowLimitCurrentMax;
                nudOutHighLimitCH1.MinValue = -5;
                nudOutHighLimitCH1.Value = blocks.Block3[20];

                nudOutRateLimitCH1.Value = blocks.Block3[6];
            }
        }

        // /*
        // +------------------------------------------------------------------------------------------------+
        // |  Transfer data between Dialog to Blocks 2-3 (Output High/Low Limits, Output Rate Limit)
        // +------------------------------------------------------------------------------------------------+
        // */
        private void OutputHighLowLimitsDialogToBlock(ITemperatureModuleBlocks blocks, TemperatureModuleDialog.Channel channel)
        {
            // Writes the same words 20, 21 and 6 that OutputHighLowLimitsBlockToDialog reads,
            // unscaled.
            if (TemperatureModuleDialog.Channel.CH0 == channel)
            {
                blocks.Block2[20] = (short)nudOutHighLimitCH0.Value;
                blocks.Block2[21] = (short)nudOutLowLimitCH0.Value;
                blocks.Block2[6] = (short)nudOutRateLimitCH0.Value;
            }
            else
            {
                blocks.Block3[20] = (short)nudOutHighLimitCH1.Value;
                blocks.Block3[21] = (short)nudOutLowLimitCH1.Value;
                blocks.Block3[6] = (short)nudOutRateLimitCH1.Value;
            }
        }

        // /*
        // +------------------------------------------------------------------------------------------------+
        // |  Update Output High/Low Limits
        // +------------------------------------------------------------------------------------------------+
        // */
        private void UpdateOutputHighLowLimits(TemperatureModuleDialog.Channel channel)
        {
            // The range comes from the output type: current gives -5 through
            // OutputHighLowLimitCurrentMax, and any other type gives 0 through 100.
            // UpdateMinMaxRange takes max before min.
            int min, max;
            if (OutputType.Current == GetOutputType(channel))
            {
                min = -5;
                max = OutputHighLowLimitCurrentMax;
            }
            else
            {
                min = 0;
                max = 100;
            }
            UpdateMinMaxRange(max, min, GetOutputHighLimitInput (channel), GetOutputLowLimitInput(channel), 
                GetOutputHighLimitUnitLabel(channel), GetOutputLowLimitUnitLabel(channel));
            // Only CH0 has cooling output limits, and they get the same range as its heating
            // limits.
            if (TemperatureModuleDialog.Channel.CH0 == channel)
            {
                UpdateMinMaxRange(max, min, nudCoolOutHighLimitCH0, nudCoolOutLowLimitCH0,
                    lblCoolOutHighLimitCH0Unit, lblCoolOutLowLimitCH0Unit);
            }
        }

        // /*
        // +------------------------------------------------------------------------------------------------+
        // |  Update Output Limit Range
        // +------------------------------------------------------------------------------------------------+
        // */
        private void UpdateOutputHighLowLimitsMask(TemperatureModuleDialog.Channel channel)
        {
            // Limits are disabled for CH1 while heat/cool control is on, and for either channel in
            // program mode; either condition alone disables both the high and the low input.
            bool visible = true;
            if ((IsHeatCoolControlEnabled()) && (channel == TemperatureModuleDialog.Channel.CH1))
            {
                visible = false;
            }
            else if (IsProgramModeEnabled(channel))
            {
                visible = false;
            }
            GetOutputHighLimitInput(channel).Enabled = visible;
            GetOutputLowLimitInput(channel).Enabled = visible;
        }

        // /*
        // +------------------------------------------------------------------------------------------------+
        // |  Transfer data between Blocks 2-3 to Dialog (Cooling Period)
        // +------------------------------------------------------------------------------------------------+
        // */
        private void CoolingControlPeriodBlockToDialog(ITemperatureModuleBlocks blocks)
        {
            // The cooling period exists only for CH0, in Block2 word 23, copied unscaled.
            nudCoolingPPeriodCH0.Value = blocks.Block2[23];
        }

        // /*
        // +------------------------------------------------------------------------------------------------+
        // |  Transfer data between Dialog to Blocks 2-3 (Cooling Period)
        // +------------------------------------------------------------------------------------------------+
        // */
        private void CoolingControlPeriodDialogToBlock(ITemperatureModuleBlocks blocks)
        {
            // Writes back the same Block2 word 23, truncating the control value to short.
            blocks.Block2[23] = (short)nudCoolingPPeriodCH0.Value;
        }

        // /*
        // +------------------------------------------------------------------------------------------------+
        // |  Update Cooling Period Input Mask
        // +------------------------------------------------------------------------------------------------+
        // */
        private void UpdateCoolingControlPeriodMask()
        {
            // The Cooling Period field is disabled when 
            // (1) Control Mode of CH0 is not on, 
            // (2) Output Type of CH1 is selected to Current
            // (3) Control Mode of CH0 is ON/OFF and Hold
            // (4) Proportional Term of CH0 = 0  or  Cooling Proportional Band of CH0 = 0
            bool visible = true;
            // The field is enabled only when every test passes: heat/cool on, CH1 output not
            // current, CH0 control type not ON/OFF, and both CH0 P term and CH0 cooling P band
            // nonzero. The zero tests compare doubles for exact equality, so only exactly 0.0
            // disables; 0.01 keeps the field enabled. CH1's output type is what decides here,
            // although the field belongs to CH0.
            if (!IsHeatCoolControlEnabled())
            {
                visible = false;
            }
            else if (OutputType.Current == GetOutputType(TemperatureModuleDialog.Channel.CH1))
            {
                visible = false;
            }
            else if (ControlType.OnOff == GetControlType(TemperatureModuleDialog.Channel.CH0))
            {
                visible = false;
            }
            else if (0.0 == fudPTermCH0.Value)
            {
                visible = false;
            }
            else if (0.0 == fudCoolingPBandCH0.Value)
            {
                visible = false;
            }
            nudCoolingPPeriodCH0.Enabled = visible;
        }

        // /*
        // +------------------------------------------------------------------------------------------------+
        // |  Transfer data between Blocks 2-3 to Dialog (Cooling Output High/Low Limits)
        // +------------------------------------------------------------------------------------------------+
        // */
        private void CoolingOutputHighLowLimitsBlockToDialog(ITemperatureModuleBlocks blocks)
        {
            // Word 25 is the cooling high limit and 26 the low limit. Unlike
            // OutputHighLowLimitsBlockToDialog, no bounds are set first, so each value is applied
            // against whatever range its control already has.
            nudCoolOutHighLimitCH0.Value = blocks.Block2[25];
            nudCoolOutLowLimitCH0.Value = blocks.Block2[26];
        }

        // /*
        // +------------------------------------------------------------------------------------------------+
        // |  Transfer data between Dialog to Blocks 2-3 (Cooling Output High/Low Limits)
        // +------------------------------------------------------------------------------------------------+
        // */
        private void CoolingOutputHighLowLimitsDialogToBlock(ITemperatureModuleBlocks blocks)
        {
            // Mirror of CoolingOutputHighLowLimitsBlockToDialog: the same words 25 and 26,
            // unscaled.
            blocks.Block2[25] = (short)nudCoolOutHighLimitCH0.Value;
            blocks.Block2[26] = (short)nudCoolOutLowLimitCH0.Value;
        }

        /*
        +------------------------------------------------------------------------------------------------+
        |  Setup Dialog Box
        +------------------------------------------------------------------------------------------------+
        */
        private void SetupDialogBox()
        {
            // Eight alarm rows per channel are added before anything else, since the row-colour
            // loop below reads alarm types from these rows by index.
            grdWarningsCH0.Rows.Add(8);
            grdWarningsCH1.Rows.Add(8);

            SetupModuleType();

            SetupInputCH1Combination();
            SetupInputCH0Combination();

            SetupOutputCH0Combination();
            SetupOutputCH1Combination();

            SetupTabsForParameters();

            // Builds each channel's program grid rows and headers; SetBlockToProgramGrid later
            // fills the step columns using the same row index fields.
            SetupProgramGrid(TemperatureModuleDialog.Channel.CH0);
            SetupProgramGrid(TemperatureModuleDialog.Channel.CH1);

            SetupInputType(TemperatureModuleDialog.Channel.CH0);
            SetupInputType(TemperatureModuleDialog.Channel.CH1);

            SetupExternalSPInput();

            SetupAlarmGrid(TemperatureModuleDialog.Channel.CH0);
            SetupAlarmGrid(TemperatureModuleDialog.Channel.CH1);

            // Each chained assignment selects the default and records it as the previous
            // selection, so the selected index and its stored previous index start out equal.
            previousSelectedDataTypeCH0 = cmbInputTypeCelsiusCH0.SelectedIndex = (int)CommonInterfaces.DegreeType.Celsius;  // Default is Celsius
            previousSelectedDataTypeCH1 = cmbInputTypeCelsiusCH1.SelectedIndex = (int)CommonInterfaces.DegreeType.Celsius;  // Default is Celsius
            cmbExternalPVCH0.SelectedIndex = 0;
            cmbExternalPVCH1.SelectedIndex = 0;
            previousSelectedSignalTypeCH0 = cmbInputTypeCH0.SelectedIndex = 0;
            previousSelectedSignalTypeCH1 = cmbInputTypeCH1.SelectedIndex = 0;
            cmbInputTypeCH1ExSP.SelectedIndex = 0;

            // The remaining combo boxes are filled and given defaults here. The PID and label
            // updates at the end run after them, so they act on filled combo boxes with default
            // selections.
            SetupControlModeComboBox();
            SetupControlActionComboBox();
            SetupHeatingCoolingControl();
            SetupProportionalBandSelectionComboBox();
            SetupProgramControlAtStartComboBox();
            SetupProgramTimeUnitComboBox();
            SetupProgramEndActionComboBox();
            SetupCoolingMethodComboBox();
            SetupOutputTypeComboBox();

            // Colours each alarm row of both channels from the alarm type its grid currently
            // holds, for indexes 0 up to MaxCountOfThereInDataGrid minus one.
            for (int i = 0; i < TemperatureModuleDialog.MaxCountOfThereInDataGrid; i++)
            {
                UpdateAlarmSettingRowColor(TemperatureModuleDialog.Channel.CH0, i, GetAlarmType(grdWarningsCH0, i));
                UpdateAlarmSettingRowColor(TemperatureModuleDialog.Channel.CH1, i, GetAlarmType(grdWarningsCH1, i));
            }
            // Heat/cool control starts at index 0 before the per-channel PID controls and
            // proportional term labels are refreshed.
            cmbHeatCoolCtrlCH0.SelectedIndex = 0;
            UpdateControlsForPID(TemperatureModuleDialog.Channel.CH0);
            UpdateControlsForPID(TemperatureModuleDialog.Channel.CH1);
            ChangeProportionalTermLabel(TemperatureModuleDialog.Channel.CH0);
            ChangeProportionalTermLabel(TemperatureModuleDialog.Channel.CH1);
        }

        /*
        +------------------------------------------------------------------------------------------------+
        |  Determines which tab should be selected
        +------------------------------------------------------------------------------------------------+
        */
        private void SelectTab(TemperatureModuleDialog.Tabs tab)
        {
            // Each tab sets both the figure panel and the parameter panel. Input, control and
            // output tabs share the combination diagram. Program tabs show their channel's program
            // diagram and refresh that grid's range column on every selection. A value not listed
            // leaves both panels unchanged.
            switch (tab)
            {
                case TemperatureModuleDialog.Tabs.InputParametersCH0:
                    tabFigures.SelectedPanel = tabPnlCombinationDiagram;
                    tabParameters.SelectedPanel = tabPnlInput0;
                    break;
                case TemperatureModuleDialog.Tabs.ControlParametersCH0:
                    tabFigures.SelectedPanel = tabPnlCombinationDiagram;
                    tabParameters.SelectedPanel = tabPnlControl0;
                    break;
                case TemperatureModuleDialog.Tabs.OutputParametersCH0:
                    tabFigures.SelectedPanel = tabPnlCombinationDiagram;
                    tabParameters.SelectedPanel = tabPnlOutput0;
                    break;
                case TemperatureModuleDialog.Tabs.ProgramParametersCH0:
                    tabFigures.SelectedPanel = tabPnlProgramModeDiagramCH0;
                    tabParameters.SelectedPanel = tabPnlProgram0;
                    UpdateProgramGridRangeColumn(TemperatureModuleDialog.Channel.CH0);
                    break;
                case TemperatureModuleDialog.Tabs.InputParametersCH1:
                    tabFigures.SelectedPanel = tabPnlCombinationDiagram;
                    tabParameters.SelectedPanel = tabPnlInput1;
                    break;
                case TemperatureModuleDialog.Tabs.ControlParametersCH1:
                    tabFigures.SelectedPanel = tabPnlCombinationDiagram;
                    tabParameters.SelectedPanel = tabPnlControl1;
                    break;
                case TemperatureModuleDialog.Tabs.OutputParametersCH1:
                    tabFigures.SelectedPanel = tabPnlCombinationDiagram;
                    tabParameters.SelectedPanel = tabPnlOutput1;

                    break;
                case TemperatureModuleDialog.Tabs.ProgramParametersCH1:
                    tabFigures.SelectedPanel = tabPnlProgramModeDiagramCH1;
                    tabParameters.SelectedPanel = tabPnlProgram1;
                    UpdateProgramGridRangeColumn(TemperatureModuleDialog.Channel.CH1);
                    break;
                // The monitor tab is the only one that switches both panels to monitor panels.
                case TemperatureModuleDialog.Tabs.Monitor:
                    tabFigures.SelectedPanel = tabControlPanelMonitor;
                    tabParameters.SelectedPanel = tabPnlMonitor;
                    break;
            }
        }

        /*
        +------------------------------------------------------------------------------------------------+
        |  Workaround to get the control to refresh its value
        +------------------------------------------------------------------------------------------------+
        */
        private void ForceUpdateDoubleInputLooking(DoubleInput doubleInput, EventHandler eventHandler)
        {
            // The handler is detached so the two assignments below do not call it. Only this one
            // handler is removed; any other ValueChanged subscriber may still run. A handler
            // passed in that was not subscribed ends up subscribed afterwards.
            if (eventHandler != null)
                doubleInput.ValueChanged -= eventHandler;

            // Setting double.MinValue and then the saved value makes the control register changes
            // and redisplay, while it ends on the value it started with.
            double previousValue = doubleInput.Value;

            doubleInput.Value = double.MinValue;
            doubleInput.Value = previousValue;

            if (eventHandler != null)
                doubleInput.ValueChanged += eventHandler;

        }

        // /*
        // +------------------------------------------------------------------------------------------------+
        // |  Setup Program Grid (ProgramGrid)
        // +------------------------------------------------------------------------------------------------+
        // */
        private void SetupProgramGrid(TemperatureModuleDialog.Channel channel)
        {
            var grid = GetProgramGrid(channel);
            if (TemperatureModuleDialog.Channel.CH0 == channel)
            {
                // CH0 gets 20 rows and CH1 18; only CH0 labels the cooling proportional band and
                // overlap rows further down.
                grid.Rows.Add(20);
            }
            else
            {
                grid.Rows.Add(18);
            }
            // Row labels are placed by the grdRowNumber fields, the same indexes
            // SetBlockToProgramGrid and the ToBlock methods use for values.
            grid.Rows[grdRowNumberSetPoint1].Cells[grdColumnNumberParamName].Value = xmlResourceManager.GetMLString("TEMP_MODULE_SET_POINT_1");
            grid.Rows[grdRowNumberPrgTime].Cells[grdColumnNumberParamName].Value = xmlResourceManager.GetMLString("TEMP_MODULE_PRG_TIME");
            grid.Rows[grdRowNumberPrgWait].Cells[grdColumnNumberParamName].Value = xmlResourceManager.GetMLString("TEMP_MODULE_PRG_WAIT");
            grid.Rows[grdRowNumberPterm_1].Cells[grdColumnNumberParamName].Value = xmlResourceManager.GetMLString("TEMP_MODULE_P_TERM_1");
            grid.Rows[grdRowNumberItime_1].Cells[grdColumnNumberParamName].Value = xmlResourceManager.GetMLString("TEMP_MODULE_I_TIME_1");
            grid.Rows[grdRowNumberDtime_1].Cells[grdColumnNumberParamName].Value = xmlResourceManager.GetMLString("TEMP_MODULE_D_TIME_1");
            grid.Rows[grdRowNumberAWR_1].Cells[grdColumnNumberParamName].Value = xmlResourceManager.GetMLString("TEMP_MODULE_ARW_1");
            grid.Rows[grdRowNumberOutLimit].Cells[grdColumnNumberParamName].Value = xmlResourceManager.GetMLString("TEMP_MODULE_OUT_RATE_LIMIT");
            for (int i = 0; i < MaxCountOfThereInDataGrid; i++)
            {
                // Alarm rows are consecutive from grdRowNumberWarnings and numbered from 1 in
                // their labels; for example i = 0 is formatted with 1.
                grid.Rows[grdRowNumberWarnings + i].Cells[grdColumnNumberParamName].Value = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_WARNINGS_NO_PRESET"), i + 1);
            }   
            grid.Rows[grdRowNumberOutHighLimit].Cells[grdColumnNumberParamName].Value = xmlResourceManager.GetMLString("TEMP_MODULE_OUT_HIGH_LIMIT");
            grid.Rows[grdRowNumberOutLowLimit].Cells[grdColumnNumberParamName].Value = xmlResourceManager.GetMLString("TEMP_MODULE_OUT_LOW_LIMIT");
            if (TemperatureModuleDialog.Channel.CH0 == channel)
            {
                grid.Rows[grdRowNumberCoolingPband_1].Cells[grdColumnNumberParamName].Value = xmlResourceManager.GetMLString("TEMP_MODULE_COOLING_P_BAND_1");
                grid.Rows[grdRowNumberOverLap_1].Cells[grdColumnNumberParamName].Value = xmlResourceManager.GetMLString("TEMP_MODULE_COOLING_OVERLAP_1");
            }
            grid.Columns[grdColumnNumberPrgRange].HeaderText = xmlResourceManager.GetMLString("TEMP_MODULE_PRG_RANGE");
            // Every column after the range column up to grdColumnNumberPrgStepNum is a step,
            // headed with its column index minus 2; for example column 3 is headed as step 1.
            for (int i = grdColumnNumberPrgRange + 1; i <= grdColumnNumberPrgStepNum; i++)
            {
                string headerName = string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_PRG_STEP_NO"), i - 2);
                grid.Columns[i].HeaderText = headerName;
            }
            // The name and range columns get the system control colour on every row, setting them
            // apart from the step cells.
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                grid.Rows[i].Cells[grdColumnNumberParamName].Style.BackColor = System.Drawing.SystemColors.Control;
                grid.Rows[i].Cells[grdColumnNumberPrgRange].Style.BackColor = System.Drawing.SystemColors.Control;
            }
        }

        // /*
        // +------------------------------------------------------------------------------------------------+
        // |  Transfer data between Program Block (program Block) (Block 10-19 or Block 30-39) to ProgramGrid (ProgramGrid)
        // +------------------------------------------------------------------------------------------------+
        // */
        private void ProgramGridBlockToDialog(ITemperatureModuleBlocks blocks)
        {
            // block counts from 0 alongside the step columns. The first step column reads the
            // block at modulePrgTopBlock0, or modulePrgTopBlock1 for CH1, and each following
            // column reads the next block number. Both channels are filled in the same pass.
            int block = 0;
            for (int col = grdColumnNumberPrgStepNo1; col <= grdColumnNumberPrgStepNum; col++)
            {
                SetBlockToProgramGrid(grdProgramCH0, col, blocks.GetBlockData(block + modulePrgTopBlock0), TemperatureModuleDialog.Channel.CH0);
                SetBlockToProgramGrid(grdProgramCH1, col, blocks.GetBlockData(block + modulePrgTopBlock1), TemperatureModuleDialog.Channel.CH1);
                block++;
            }
        }

        // /*
        // +------------------------------------------------------------------------------------------------+
        // |  Set Block (BlockValue type) to ProgramGrid (ProgramGrid)
        // +------------------------------------------------------------------------------------------------+
        // */
        private void SetBlockToProgramGrid (DataGridViewX grid, int col, short[] values , TemperatureModuleDialog.Channel channel)
        {
            // Cell scaling depends on the current input type and proportional selection, so those
            // controls must already hold settings that match the block data. With decimal input,
            // the set point, wait and alarm words are shown in tenths: a raw 255 becomes 25.5.
            // Scaled cells hold a double and unscaled ones a short.
            if (IsInputWithDecimal(channel))
            {
                grid.Rows[grdRowNumberSetPoint1].Cells[col].Value = values[sblkProgSetPoint] * 0.1;
                grid.Rows[grdRowNumberPrgWait].Cells[col].Value = values[sblkProgWaitSetting] * 0.1;
                for (int waringsCnt = 0; waringsCnt < TemperatureModuleDialog.MaxCountOfThereInDataGrid; waringsCnt++)
                {
                    grid.Rows[grdRowNumberWarnings + waringsCnt].Cells[col].Value = values[sblkProgAWS1 + waringsCnt] * 0.1;
                }
            }
            else
            {
                grid.Rows[grdRowNumberSetPoint1].Cells[col].Value = values[sblkProgSetPoint];
                grid.Rows[grdRowNumberPrgWait].Cells[col].Value = values[sblkProgWaitSetting];
                for (int waringsCnt = 0; waringsCnt < TemperatureModuleDialog.MaxCountOfThereInDataGrid; waringsCnt++)
                {
                    grid.Rows[grdRowNumberWarnings + waringsCnt].Cells[col].Value = values[sblkProgAWS1 + waringsCnt];
                }
            }
            // P term
            if ((int)ProportionSetOption.P_BandSetting == GetProportionalSelectionComboBox(channel).SelectedIndex)
            {
                // With the band setting selected, decimal or analog inputs show tenths and other
                // inputs raw units. The else branch, taken for the gain setting or any other
                // index, shows hundredths, so a raw 150 appears as 1.5.
                if (IsInputWithDecimal(channel) || IsInputAnalog(channel))
                {
                    grid.Rows[grdRowNumberPterm_1].Cells[col].Value = values[sblkProgPterm] * 0.1;
                }
                else
                {
                    grid.Rows[grdRowNumberPterm_1].Cells[col].Value = values[sblkProgPterm];
                }
            }
            else
            {
                grid.Rows[grdRowNumberPterm_1].Cells[col].Value = values[sblkProgPterm] * 0.01;
            }
            // Step time, integral, derivative, anti-windup, rate limit and the two output limits
            // are shown unscaled.
            grid.Rows[grdRowNumberPrgTime].Cells[col].Value = values[sblkProgSetTime];
            grid.Rows[grdRowNumberItime_1].Cells[col].Value = values[sblkProgItime];
            grid.Rows[grdRowNumberDtime_1].Cells[col].Value = values[sblkProgDtime];
            grid.Rows[grdRowNumberAWR_1].Cells[col].Value = values[sblkProgAWR];
            grid.Rows[grdRowNumberOutLimit].Cells[col].Value = values[sblkProgOutRateLimit];
            grid.Rows[grdRowNumberOutHighLimit].Cells[col].Value = values[sblkProgOutLimitMax];
            grid.Rows[grdRowNumberOutLowLimit].Cells[col].Value = values[sblkProgOutLimitMin];
            // Only CH0 carries cooling data. The cooling band always shows tenths. Overlap shows
            // raw units for analog input and tenths otherwise, the opposite of the P term rule for
            // analog input.
            if (TemperatureModuleDialog.Channel.CH0 == channel)
            {
                grid.Rows[grdRowNumberCoolingPband_1].Cells[col].Value = values[sblkProgCPband] * 0.1;
                if (IsInputAnalog(channel))
                {
                    grid.Rows[grdRowNumberOverLap_1].Cells[col].Value = values[sblkProgOverlap];
                }
                else
                {
                    grid.Rows[grdRowNumberOverLap_1].Cells[col].Value = values[sblkProgOverlap] * 0.1;
                }
            }
            // With the heater alarm on, the value is shown in tenths in a grid row. With it off,
            // it is not shown: it is kept per column in heaterAlarmCH0 or heaterAlarmCH1, divided
            // by CoolingProportionalBandMax, so HeaterAlarmInProgramGridToBlockCH0 can write it
            // back on save.
            if (heaterAlarmEnabled)
            {
                // For Heater Alarm ON
                if (TemperatureModuleDialog.Channel.CH0 == channel)
                {
                    // CH0:Alarm G Set Value
                    grid.Rows[grdRowNumberHeaterAlarm_1].Cells[col].Value = values[sblkProgHeaterAlarm] * 0.1;
                }
                else
                {
                    // CH1:Alarm G Set Value
                    grid.Rows[grdRowNumberOverLapOrHBandAlarm].Cells[col].Value = values[sblkProgHeaterAlarm] * 0.1;
                }
            }
            else
            {
                // For Heater Alarm OFF 
                if (TemperatureModuleDialog.Channel.CH0 == channel)
                {
                    // CH0:HBand Alarm value setting
                    heaterAlarmCH0[col] = values[sblkProgHeaterAlarm] / CoolingProportionalBandMax;
                }
                else
                {
                    // CH1:HBand Alarm value setting
                    heaterAlarmCH1[col] = values[sblkProgHeaterAlarm] / CoolingProportionalBandMax;
                }
            }
        }

        /*
        +------------------------------------------------------------------------------------------------+
        |  Transfer data between ProgramGrid to Program Block (Block 10-19 or Block 30-39)
        +------------------------------------------------------------------------------------------------+
        */
        private void ProgramGridDialogToBlock(ITemperatureModuleBlocks blocks)
        {
            // For each step column, the channel's block array is fetched, filled from the grid by
            // SetProgramGridToBlock, and handed back with SetBlockData. Both channels use the same
            // column-to-block offset as ProgramGridBlockToDialog, so the first step column maps to
            // modulePrgTopBlock0 and modulePrgTopBlock1.
            int block = 0;
            short[] values = null;
            for (int col = grdColumnNumberPrgStepNo1; col <= grdColumnNumberPrgStepNum; col++)
            {
                // CH0
                values = blocks.GetBlockData(block + modulePrgTopBlock0);
                SetProgramGridToBlock(grdProgramCH0, col, values, TemperatureModuleDialog.Channel.CH0);
                blocks.SetBlockData(block + modulePrgTopBlock0, values);
                // CH1
                values = blocks.GetBlockData(block + modulePrgTopBlock1);
                SetProgramGridToBlock(grdProgramCH1, col, values, TemperatureModuleDialog.Channel.CH1);
                blocks.SetBlockData(block + modulePrgTopBlock1, values);
                block++;
            }
        }

        // /*
        // +------------------------------------------------------------------------------------------------+
        // | Set Set Point value in ProgramGrid to Block
        // +------------------------------------------------------------------------------------------------+
        // */
        private void SetPointInProgramGridToBlock(int col, short[] values, TemperatureModuleDialog.Channel channel)
        {
            // Pattern shared by the following InProgramGridToBlock methods: a cell that passes
            // CheckProgramGridCellValueRange is scaled back to block units and cast to short.
            // Otherwise the Block10 default at the same word index is stored, for either channel
            // and every step. For the set point, decimal inputs are multiplied by
            // CoolingProportionalBandMax, where loading multiplied by 0.1.
            short waitBandCHx = 0;
            if (CheckProgramGridCellValueRange(channel, grdRowNumberSetPoint1, col, false))
            {
                double value = GetProgramGridValue(channel, col, grdRowNumberSetPoint1);
                if (IsInputWithDecimal(channel))
                {
                    value *= CoolingProportionalBandMax;
                }
                // The cast truncates toward zero rather than rounding: 123.7 stores 123 and -12.9
                // stores -12.
                waitBandCHx = (short)value;
            }    
            else
            {
                // Block10 supplies the default even for CH1 and for later steps.
                waitBandCHx = defaultSettings.Block10[sblkProgSetPoint];
            }
            values[sblkProgSetPoint] = waitBandCHx;
        }

        // /*
        // +------------------------------------------------------------------------------------------------+
        // | Set StepTime value in ProgramGrid to Block
        // +------------------------------------------------------------------------------------------------+
        // */
        private void StepTimeInProgramGridToBlock(int col, short[] values, TemperatureModuleDialog.Channel channel)
        {
            // Step time is stored unscaled, the same way it is loaded.
            short waitTime = 0;
            if (CheckProgramGridCellValueRange(channel, grdRowNumberPrgTime, col, false))
            {
                waitTime = (short)GetProgramGridValue(channel, col, grdRowNumberPrgTime);
            }
            else
            {
                waitTime = defaultSettings.Block10[sblkProgSetTime];
            }
            values[sblkProgSetTime] = waitTime;
        }

        // /*
        // +------------------------------------------------------------------------------------------------+
        // | Set WAIT Setting value in ProgramGrid to Block
        // +------------------------------------------------------------------------------------------------+
        // */
        private void WaitSettingInProgramGridToBlock(int col, short[] values, TemperatureModuleDialog.Channel channel)
        {
            // The wait setting follows the set point rule: decimal inputs are multiplied by
            // CoolingProportionalBandMax before truncation.
            short waitSetting = 0;
            if (CheckProgramGridCellValueRange(channel, grdRowNumberPrgWait, col, false))
            {
                double value = GetProgramGridValue(channel, col, grdRowNumberPrgWait);
                if (IsInputWithDecimal(channel))
                {
                    value *= CoolingProportionalBandMax;
                }
                waitSetting = (short)value;
            }
            else
            {
                waitSetting = defaultSettings.Block10[sblkProgWaitSetting];
            }
            values[sblkProgWaitSetting] = waitSetting;
        }

        // /*
        // +------------------------------------------------------------------------------------------------+
        // | Set Proportional Band value in ProgramGrid to Block
        // +------------------------------------------------------------------------------------------------+
        // */
        private void ProportionalBandInProgramGridToBlock(int col, short[] values, TemperatureModuleDialog.Channel channel)
        {
            // Scale is chosen in this order. Gain setting multiplies by 100, the inverse of the
            // 0.01 on load. Otherwise decimal or analog input multiplies by
            // CoolingProportionalBandMax, and any other input is stored as entered. Example: a
            // gain of 1.237 becomes 123.7 and is truncated to 123.
            short pTerm = 0;
            if (CheckProgramGridCellValueRange(channel, grdRowNumberPterm_1, col, false))
            {
                double pTermValue = GetProgramGridValue (channel, col, grdRowNumberPterm_1);
                if ((int)ProportionSetOption.Gain_Setting == GetProportionalSelectionComboBox(channel).SelectedIndex)
                {
                    pTermValue *= 100.0;
                }
                else if (IsInputWithDecimal(channel) || IsInputAnalog (channel))
                {
                    pTermValue *= CoolingProportionalBandMax;
                }
                pTerm = (short)pTermValue;
            }
            else
            {
                pTerm = defaultSettings.Block10[sblkProgPterm];
            }
            values[sblkProgPterm] = pTerm;
        }

        // /*
        // +------------------------------------------------------------------------------------------------+
        // | Set Integral Time value in ProgramGrid to Block
        // +------------------------------------------------------------------------------------------------+
        // */
        private void IntegralTimeInProgramGridToBlock(int col, short[] values, TemperatureModuleDialog.Channel channel)
        {
            // Integral time is stored unscaled.
            short iTime = 0;
            if (CheckProgramGridCellValueRange(channel, grdRowNumberItime_1, col, false))
            {
                iTime = (short)GetProgramGridValue(channel, col, grdRowNumberItime_1);
            }
            else
            {
                iTime = defaultSettings.Block10[sblkProgItime];
            }
            values[sblkProgItime] = iTime;
        }

        // /*
        // +------------------------------------------------------------------------------------------------+
        // | Set Derivative Time value in ProgramGrid to Block
        // +------------------------------------------------------------------------------------------------+
        // */
        private void DerivativeTimeInProgramGridToBlock(int col, short[] values, TemperatureModuleDialog.Channel channel)
        {
            // Derivative time is stored unscaled.
            short dTime = 0;
            if (CheckProgramGridCellValueRange(channel, grdRowNumberDtime_1, col, false))
            {
                dTime = (short)GetProgramGridValue(channel, col, grdRowNumberDtime_1);
            }
            else
            {
                dTime = defaultSettings.Block10[sblkProgDtime];
            }
            values[sblkProgDtime] = dTime;
        }

        // /*
        // +------------------------------------------------------------------------------------------------+
        // | Set Anti-Windup value in ProgramGrid to Block
        // +------------------------------------------------------------------------------------------------+
        // */
        private void ARWInProgramGridToBlock(int col, short[] values, TemperatureModuleDialog.Channel channel)
        {
            // The anti-windup value is stored unscaled.
            short awr = 0;
            if (CheckProgramGridCellValueRange(channel, grdRowNumberAWR_1, col, false))
            {
                awr = (short)GetProgramGridValue(channel, col, grdRowNumberAWR_1);
            }
            else
            {
                awr = defaultSettings.Block10[sblkProgAWR];
            }
            values[sblkProgAWR] = awr;
        }

        // /*
        // +------------------------------------------------------------------------------------------------+
        // | Set Output Rate of Change value in ProgramGrid to Block
        // +------------------------------------------------------------------------------------------------+
        // */
        private void OutputRateOfChangeInProgramGridToBlock(int col, short[] values, TemperatureModuleDialog.Channel channel)
        {
            // Output rate of change comes from the grdRowNumberOutLimit row and is stored
            // unscaled.
            short outRate = 0;
            if (CheckProgramGridCellValueRange(channel, grdRowNumberOutLimit, col, false))
            {
                outRate = (short)GetProgramGridValue(channel, col, grdRowNumberOutLimit);
            }
            else
            {
                outRate = defaultSettings.Block10[sblkProgOutRateLimit];
            }
            values[sblkProgOutRateLimit] = outRate;
        }

        // /*
        // +------------------------------------------------------------------------------------------------+
        // | Set Alarm Setting value in ProgramGrid to Block
        // +------------------------------------------------------------------------------------------------+
        // */
        private void AlarmSettingInProgramGridToBlock(int col, short[] values, TemperatureModuleDialog.Channel channel)
        {
            // Each alarm row is checked on its own, so an invalid cell falls back to the default
            // for that alarm only, and valid neighbours keep their entries. Decimal inputs are
            // multiplied by CoolingProportionalBandMax.
            for (int waringsCnt = 0; waringsCnt < TemperatureModuleDialog.MaxCountOfThereInDataGrid; waringsCnt++)
            {
                short alarmSetting = 0;
                if (CheckProgramGridCellValueRange(channel, grdRowNumberWarnings + waringsCnt, col, false))
                {
                    double awsValue = GetProgramGridValue(channel, col, grdRowNumberWarnings + waringsCnt);
                    if (IsInputWithDecimal(channel))
                    {
                        awsValue *= CoolingProportionalBandMax;
                    }

                    alarmSetting = (short)awsValue;
                }
                else
                {
                    alarmSetting = defaultSettings.Block10[sblkProgAWS1 + waringsCnt];
                }
                values[sblkProgAWS1 + waringsCnt] = alarmSetting;
            }
        }

        // /*
        // +------------------------------------------------------------------------------------------------+
        // | Set Output High Limit value in ProgramGrid to Block
        // +------------------------------------------------------------------------------------------------+
        // */
        private void OutputHighLimitInProgramGridToBlock(int col, short[] values, TemperatureModuleDialog.Channel channel)
        {
            // The high limit is stored unscaled in the word loaded into the high limit row.
            short outputLimit = 0;
            if (CheckProgramGridCellValueRange(channel, grdRowNumberOutHighLimit, col, false))
            {
                outputLimit = (short)GetProgramGridValue(channel, col, grdRowNumberOutHighLimit);
            }
            else
            {
                outputLimit = defaultSettings.Block10[sblkProgOutLimitMax];
            }
            values[sblkProgOutLimitMax] = outputLimit;
        }

        // /*
        // +------------------------------------------------------------------------------------------------+
        // | Set Output LowLimit value in ProgramGrid to Block
        // +------------------------------------------------------------------------------------------------+
        // */
        private void OutputLowLimitInProgramGridToBlock(int col, short[] values, TemperatureModuleDialog.Channel channel)
        {
            // The low limit is stored unscaled in the word loaded into the low limit row.
            short outputLimit = 0;
            if (CheckProgramGridCellValueRange(channel, grdRowNumberOutLowLimit, col, false))
            {
                outputLimit = (short)GetProgramGridValue(channel, col, grdRowNumberOutLowLimit);
            }
            else
            {
                outputLimit = defaultSettings.Block10[sblkProgOutLimitMin];
            }
            values[sblkProgOutLimitMin] = outputLimit;
        }

        // /*
        // +------------------------------------------------------------------------------------------------+
        // | Set Cooling Proportional Band Data in ProgramGrid to Block
        // +------------------------------------------------------------------------------------------------+
        // */
        private void CoolingProportionalBandInProgramGridToBlock(int col, short[] values, TemperatureModuleDialog.Channel channel)
        {
            // The cooling band is multiplied by CoolingProportionalBandMax whatever the input
            // type, matching the fixed tenths used on load. Only the CH0 grid labels this row.
            short cband = 0;
            if (CheckProgramGridCellValueRange(channel, grdRowNumberCoolingPband_1, col, false))
            {
                cband = (short)(GetProgramGridValue(channel, col, grdRowNumberCoolingPband_1) * CoolingProportionalBandMax);
            }
            else
            {
                cband = defaultSettings.Block10[sblkProgCPband];
            }
            values[sblkProgCPband] = cband;
        }

        // /*
        // +------------------------------------------------------------------------------------------------+
        // | Set Overlap Data in ProgramGrid to Block
        // +------------------------------------------------------------------------------------------------+
        // */
        private void OverlapInProgramGridToBlock(int col, short[] values, TemperatureModuleDialog.Channel channel)
        {
            // Overlap scaling mirrors loading: analog input is stored as entered, and any other
            // input is multiplied by CoolingProportionalBandMax.
            short overlapData = 0;
            if (CheckProgramGridCellValueRange(channel, grdRowNumberOverLap_1, col, false))
            {
                var overlapValue = GetProgramGridValue(channel, col, grdRowNumberOverLap_1);
                if (!IsInputAnalog(channel))
                {
                    overlapValue *= CoolingProportionalBandMax;
                }
                overlapData = (short)overlapValue;
            }
            else
            {
                overlapData = defaultSettings.Block10[sblkProgOverlap];
            }
            values[sblkProgOverlap] = overlapData;
        }

        // /*
        // +------------------------------------------------------------------------------------------------+
        // | Set Heater Alarm Data in ProgramGrid to Block (Only CH0)
        // +------------------------------------------------------------------------------------------------+
        // */
        private void HeaterAlarmInProgramGridToBlockCH0(int col, short[] values)
        {
            // Starts at 0, which is what gets stored when the heater alarm is off and the cached
            // column value lies outside the allowed range.
            short heaterAlarm = 0;
            // With the heater alarm on, the value comes from the grid row like the other fields,
            // with the Block10 default as fallback.
            if (heaterAlarmEnabled)
            {
                if (CheckProgramGridCellValueRange(TemperatureModuleDialog.Channel.CH0, grdRowNumberHeaterAlarm_1, col, false))
                {
                    heaterAlarm = (short)(GetProgramGridValue(TemperatureModuleDialog.Channel.CH0, col, grdRowNumberHeaterAlarm_1) * CoolingProportionalBandMax);
                }
                else
                {
                    heaterAlarm = defaultSettings.Block10[sblkProgHeaterAlarm];
                }
            }
            else
            {
                //Heater Alarm OFF 
                if ((heaterAlarmCH0[col] >= 0.0) &&
                    (heaterAlarmCH0[col] <= HeaterAlarmMax))
                {
                    // Reached only when the cached value lies from 0 to HeaterAlarmMax inclusive.
                    // It is multiplied back by CoolingProportionalBandMax, reversing the division
                    // made on load.
                    heaterAlarm = (short)(heaterAlarmCH0[col] * CoolingProportionalBandMax);
                }
            }
            // Written on every call, so with the alarm off and the cache out of range the block
            // word becomes 0 rather than the Block10 default.
            values[sblkProgHeaterAlarm] = heaterAlarm;
        }
    }
}
