/*
 * Draws the PID dialog's signal-path diagram and handles events from the input, output and
 * advanced-settings controls. The Paint handler draws two arrows on one horizontal line, both at
 * the Y position of the single channel. The input-selection handler reloads the function area
 * settings from the program's PLC, recomputes the process-variable data type, and pushes the new
 * ranges into the hysteresis, AT bias, set point and alarm columns. The output check boxes switch
 * between analog-module output and data-register output, and the configure button opens the
 * function area settings dialog and reapplies its result. FC6A PLCs take their own path through
 * most handlers.
 */
#region using directives
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using CommonInterfaces;
using Common;

using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonClasses;

using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.TagManager;

using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.PLCCommunication;
using DevComponents.DotNetBar.SuperGrid.Style;
#endregion using directives

namespace WindLDR.DialogManager
{
    public partial class PIDInstructionFT1ATouchDialog : Form
    {
        /// <summary>
        /// Channel whose signal path the control diagram draws; the dialog has one.
        /// </summary>
        private enum Channel
        {
            CH0
        }

        /// <summary>
        /// Uses a 2-pixel black pen with an arrow end cap, so each two-point line gets an arrowhead
        /// at its second (right) point: one arrow for the input and one from the controller to the
        /// output.
        /// </summary>
        private void panelPIDControl_Paint(object sender, PaintEventArgs e)
        {
            Pen pen = new Pen(Color.Black, 2);
            pen.CustomEndCap = new AdjustableArrowCap(4, 4);

            PaintArrowFromInToIn(pen, e, Channel.CH0);

            PaintArrowFromCntToOut(pen, e, Channel.CH0);
        }

        /// <summary>
        /// Returns Y_CH0 whatever channel is passed, because CH0 is the only channel.
        /// </summary>
        private int GetYPosForPaint(Channel channel)
        {
            return Y_CH0;
        }

        /// <summary>
        /// DrawLines with two points draws one segment, from X_IN_LEFT to X_IN_RIGHT, with the
        /// arrowhead at X_IN_RIGHT.
        /// </summary>
        private void PaintArrowFromInToIn(Pen pen, PaintEventArgs e, Channel channel)
        {
            int yPos = GetYPosForPaint(channel);

            Point[] curvePoints = {new Point(X_IN_LEFT, yPos), new Point(X_IN_RIGHT, yPos)};

            e.Graphics.DrawLines(pen, curvePoints);
        }

        /// <summary>
        /// Same as the input arrow, but runs from X_CONTROL_LEFT to X_CONTROL_RIGHT at the
        /// channel's Y position.
        /// </summary>
        private void PaintArrowFromCntToOut(Pen pen, PaintEventArgs e, Channel channel)
        {
            int yPos = GetYPosForPaint(channel);
            Point[] curvePointss = {new Point(X_CONTROL_LEFT, yPos), new Point(X_CONTROL_RIGHT, yPos)};

            e.Graphics.DrawLines(pen, curvePointss);
        }

        private void cmbAnalogInput_SelectedIndexChanged(object sender, EventArgs e)
        {
            // FC6A input configuration is handled entirely by SetInputConfigureForFC6A; none of
            // the later steps run for that PLC.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                SetInputConfigureForFC6A();
                return;
            }

            IPlc plc = this.Program.GetPlc();
            // Reloads the settings from the PLC into the shared field, which the output handlers
            // also read later.
            functionAreaSettings = plc.GetFunctionAreaSettings();

            SetAnalogInputConfigurationSetting(functionAreaSettings);
            SetInputSettingProcessVariable(txtSource1AllocationNo.Text);

            if (rdbInputTextDirectly.Checked)
            {
                SetMinMaxRange(rdbInputTextDirectly.Name);
            }

            EnumAnalogCartridgeDataType enumAnalogCartridgeDataType = EnumAnalogCartridgeDataType.TWENTY_BIT_BINARY;
            int length = 288;

            // Starts from a 20-bit binary default and a length of 288; GetDataTypeForPV takes the
            // type by ref and may replace it, and the range updates below use whatever type
            // results.
            GetDataTypeForPV(length, string.Empty, ref enumAnalogCartridgeDataType);

            //update the hysteresies column in the grid

            //if enter detail on the web pages,then  previousSelectedIndex = -1
            //if go to another Instruction or review after input cartridge
            //  the previousSelectedIndex is the index of the last instruction
            //  so you should not  use the method  if (sender is ComboBox)
            if (sender is CheckBoxX)
            {
                // A check-box sender always triggers the range updates, because it carries no
                // selected index to compare.
                UpdateHysteresiesColumn(enumAnalogCartridgeDataType, string.Empty);
                UpdateATBiasRange(enumAnalogCartridgeDataType);
                UpdateSPRange(enumAnalogCartridgeDataType);
            }
            else
            {
                // A combo-box sender triggers the updates only the first time (index -1) or when
                // its index differs from the stored one. For example, reselecting index 2 after
                // index 2 skips them. The index is stored before updating.
                if (previousSelectedIndex == -1 || previousSelectedIndex != ((ComboBox) sender).SelectedIndex)
                {
                    previousSelectedIndex = ((ComboBox) sender).SelectedIndex;
                    UpdateHysteresiesColumn(enumAnalogCartridgeDataType, string.Empty);
                    UpdateATBiasRange(enumAnalogCartridgeDataType);
                    UpdateSPRange(enumAnalogCartridgeDataType);
                }
            }

            //update Alarm value column to all
            for (int i = 0; i < this.NumberOfAlarms; i++)
            {
                // Recomputes every alarm row's value column from the value in cell 1, so existing
                // alarm values are checked against the new input type.
                UpdateAlarmValueColumn(i,
                    ((GridRow) alarmTableGrid.Rows[i]).Cells[1].Value.ToString(), true);
            }
        }

        private void cmbNodeNumberInput_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refills the module types for the chosen node first, then the analog input list, then
            // applies the FC6A input configuration.
            FillModuleType(cmbNodeNumberInput.SelectedIndex);
            FillAnalogInputForFC6A();
            SetInputConfigureForFC6A();
        }

        private void cmbNodeNumberOutput_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the output tab's module-type list depends on the output node number.
            FillModuleTypeOnOutputTab(cmbNodeNumberOutput.SelectedIndex);
        }

        private void btnVisibleSettings_Click(object sender, EventArgs e)
        {
            // The current view is read from the button caption. If it contains the localized
            // "Advanced" text, the advanced controls are shown and the caption becomes "Basic";
            // otherwise they are hidden and the caption returns to "Advanced".
            if (btnVisibleSettings.Text.Contains(xmlResourceManager.GetMLString("ADVANCED_1", "Advanced")))
            {
                btnVisibleSettings.Text = xmlResourceManager.GetMLString("BASIC_1", "Basic");
                lblDerivativeGain.Visible = lblDerivativeGainRange.Visible = ipDerivativeGain.Visible =
                    lblAtSamplingPeriodRange.Visible = ipSamplingPeriod.Visible =
                        lblAtSamplingPeriod.Visible = cmbManipulatedVariableLimit.Visible =
                            grpOutputSettings.Visible =
                                lblManipulateVariableLimit.Visible = lblManualMVCH0.Visible =
                                    lblManualModeOutputRange.Visible = ipManualModeOutputMV.Visible =
                                        lblOutputMVRateOfChange.Visible = ipOutputMVRateOFChange.Visible =
                                            lblOutputMVRateOfChangeRange.Visible =
                                                lblProportionalBandOffset.Visible =
                                                    lblProportionalBandOffsetRange.Visible =
                                                        ipProportionalBandOffset.Visible =
                                                            lblOutputControlPeriod.Visible = ipOuputControlPeriod.Visible =
                                                                lblOutputControlPeriodRange.Visible = true;
            }
            else
            {
                btnVisibleSettings.Text = xmlResourceManager.GetMLString("ADVANCED_1", "Advanced");
                lblDerivativeGain.Visible = lblDerivativeGainRange.Visible = ipDerivativeGain.Visible =
                    lblAtSamplingPeriodRange.Visible = ipSamplingPeriod.Visible =
                        lblAtSamplingPeriod.Visible = cmbManipulatedVariableLimit.Visible =
                            grpOutputSettings.Visible =
                                lblManipulateVariableLimit.Visible = lblManualMVCH0.Visible =
                                    lblManualModeOutputRange.Visible = ipManualModeOutputMV.Visible =
                                        lblOutputMVRateOfChange.Visible = ipOutputMVRateOFChange.Visible =
                                            lblOutputMVRateOfChangeRange.Visible =
                                                lblProportionalBandOffset.Visible =
                                                    lblProportionalBandOffsetRange.Visible =
                                                        ipProportionalBandOffset.Visible =
                                                            lblOutputControlPeriod.Visible = ipOuputControlPeriod.Visible =
                                                                lblOutputControlPeriodRange.Visible = false;
            }

            // The enabled state follows isInEditMode whether the controls are shown or hidden.
            lblDerivativeGain.Enabled = lblDerivativeGainRange.Enabled = ipDerivativeGain.Enabled = isInEditMode;
            lblAtSamplingPeriod.Enabled =
                lblSetPoint.Enabled = lblProportionalBandOffset.Enabled = lblManipulateVariableLimit.Enabled =
                    lblManualModeOutputRange.Enabled =
                                    lblOutputControlPeriod.Enabled =
                                        ipOuputControlPeriod.Enabled = lblOutputControlPeriodRange.Enabled = isInEditMode;

            // Runs after the enabled flags are set, so anything it, or the analog-input check
            // after it, enables or disables takes precedence.
            SetOperationModeMaskCondition();

            EnableDisableControlsOnAnalogInputConfigured(isAnalogInputConfigured);
        }

        private void chkAnalogOutput_CheckedChanged(object sender, EventArgs e)
        {
            // Only the newly checked state acts; unchecking does nothing here, and the
            // data-register handler sets the opposite enabled state when its box is checked.
            if (((DevComponents.DotNetBar.Controls.CheckBoxX) sender).Checked)
            {
                this.cmbNodeNumberOutput.Enabled = true;
                this.btnOutputConfigure.Enabled = true;
                this.cmbAnalogOutput.Enabled = true;
                this.grpDataRegisterOutput.Enabled = false;

                // FC6A reads its analog output parameters straight from the function area settings
                // and relabels the MV. Other PLCs reuse the cached functionAreaSettings field,
                // which was last set by input selection or the configure button.
                if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                {
                    this.cmbModuleTypeOutput.Enabled = true;
                    GetAnalogOutputParametersFromFASForFC6A();
                    UpdateMVLabelForFC6A();
                }
                else
                {
                    SetAnalogInputConfigurationSetting(functionAreaSettings);
                    SetOutputSettingProcessVariable(txtDeviceAddressOutput.Text);
                }
            }
        }

        private void chkDataRegisterOutput_CheckedChanged(object sender, EventArgs e)
        {
            if (((DevComponents.DotNetBar.Controls.CheckBoxX) sender).Checked)
            {
                this.cmbNodeNumberOutput.Enabled = false;
                this.btnOutputConfigure.Enabled = false;
                this.cmbAnalogOutput.Enabled = false;
                this.grpDataRegisterOutput.Enabled = true;
                // The module-type list is disabled for every PLC type, because a data register has
                // no module.
                this.cmbModuleTypeOutput.Enabled = false;

                if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                {
                    this.UpdateMVLabelForFC6A();
                }
                else
                {
                    // Recomputes the output process variable from the data-register address text
                    // box.
                    SetOutputSettingProcessVariable(txtDeviceAddressOutput.Text);
                }
            }
        }

        private void btnOutputConfigure_Click(object sender, EventArgs e)
        {
            // A new dialog manager and a fresh, empty Modbus client list are created on each
            // click; the list is passed by ref but is not read afterwards.
            IDialogManager iDialogManager = new WindLDR.DialogManager.dialogManager();
            IPlc plc = this.Program.GetPlc();
            functionAreaSettings = plc.GetFunctionAreaSettings();

            Hashtable clientIDEthernetInhashtable = this.Program.GetModbusInfo();
            IRemoteHostList modbusClientIDs = new RemoteHostList();
            
            // Analog output indexes 0 and 1 open the dialog on its Input tab; every other index
            // opens the Output tab.
            if (cmbAnalogOutput.SelectedIndex == 1 || cmbAnalogOutput.SelectedIndex == 0)
            {
                functionAreaSettings = iDialogManager.ShowFASDialog(functionAreaSettings, FASTab.Input,
                    GlobalFunctions.CurrentPLC, clientIDEthernetInhashtable, ref modbusClientIDs, false, tagManager, null);
            }
            else
            {
                functionAreaSettings = iDialogManager.ShowFASDialog(functionAreaSettings, FASTab.Output,
                    GlobalFunctions.CurrentPLC, clientIDEthernetInhashtable, ref modbusClientIDs, false, this.tagManager, null);
            }

            // The field takes the dialog's return value even when it is null, but the settings are
            // reapplied only for a non-null result.
            if (functionAreaSettings != null)
            {
                // The output is marked not configured before the new settings are applied and the
                // output process variable is recomputed from the device address.
                isAnalogOutputConfigured = false;
                SetAnalogInputConfigurationSetting(functionAreaSettings);
                SetOutputSettingProcessVariable(txtDeviceAddressOutput.Text);
            }
        }
    }
}
