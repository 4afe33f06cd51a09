using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WindLDR.Globals;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using WindLDR.Globals.Functions;
using WindLDR.Serialization;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Objects;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses.Online;
using WindLDR.DataClasses;

namespace WindLDR.DialogManager
{
    partial class TemperatureModuleDialog
    {
        #region Program grid event handlers

        /// <summary>
        /// Event handler called before the showing of the grdProgramCH1 editing control
        /// 
        /// If the program grid can be edited then add a KeyPress event to the editing control 
        /// </summary>
        private void grdProgramCH1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (ProgramGridCanEdit(Channel.CH1) == true)
            {
                e.Control.KeyPress += new KeyPressEventHandler(grdProgramCH1_KeyPress);
            }
        }

        /// <summary>
        /// Event handler for the grdProgramCH0 KeyPress event
        /// </summary>
        private void grdProgramCH0_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (ProgramGridCanEdit(Channel.CH0) == true)
            {
                GridKeyPress(grdProgramCH0, e);
            }
            else
            {
                // When the program table is locked, all keys are swallowed and the cell text
                // cannot change.
                e.Handled = true;
            }

        }

        /// <summary>
        /// Event handler for the grdProgramCH1 KeyPress event
        /// </summary>
        private void grdProgramCH1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (ProgramGridCanEdit(Channel.CH1) ==true)
            {
                GridKeyPress(grdProgramCH1, e);
            }
            else
            {
                e.Handled = true;
            }

        }

        /// <summary>
        /// A CellEndEdit event if the user enters an empty value then set it to zero
        /// </summary>
        private void grdProgramCH0_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewX grdProgram = GetProgramGrid(Channel.CH0);
            // An emptied cell becomes 0, so the program table never holds a null value. The
            // diagram and cell colours are then refreshed to match the new value.
            if (grdProgram.CurrentCell.Value == null)
            {
                grdProgram.CurrentCell.Value = 0;

            }
            tabPnlProgramModeDiagramCH0.Refresh();
            
            UpdateColorOfAllCellsInProgramGrid(Channel.CH0);

        }

        /// <summary>
        /// A CellEndEdit event handler if the user enters an empty value then set it to zero
        /// </summary>
        private void grdProgramCH1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewX grdProgram = GetProgramGrid(Channel.CH1);
            if (grdProgram.CurrentCell.Value == null)
            {
                grdProgram.CurrentCell.Value = 0;

            }
            tabPnlProgramModeDiagramCH1.Refresh();

            UpdateColorOfAllCellsInProgramGrid(Channel.CH1);

        }

        #endregion

        #region Alarm grid event handlers

        /// <summary>
        /// CellBeginEdit event
        /// </summary>
        private void grdWarningsCH0_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // When the alarm table cannot be edited, editing is cancelled before the editor opens,
            // so no value can change.
            e.Cancel = !AlarmGridCanEdit(Channel.CH0);
        }

        /// <summary>
        /// CellBeginEdit event
        /// </summary>
        private void grdWarningsCH1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            e.Cancel = !AlarmGridCanEdit(Channel.CH1);
        }

        /// <summary>
        /// If the column clicked is number 2-4 then make sure only numbers can be entered, and the combo box
        /// in column 1 will update the row color
        /// </summary>
        private void grdWarningsCH0_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            int column = grdWarningsCH0.CurrentCell.ColumnIndex;
            // Column 1 holds the alarm-type combo box. Columns 2 to 4 take numeric input through
            // the key filter.
            if (column == 1)
            {
                ((ComboBox)e.Control).SelectedIndexChanged += new EventHandler(WarningGridCH0ComboBox_SelectedIndexChanged);
            }
            else if(column == 2 || column == 3 || column == 4)
            {
                e.Control.KeyPress += new KeyPressEventHandler(WarningGridCH0_KeyPress);
            }
        }

        /// <summary>
        /// If the column clicked is number 2-4 then make sure only numbers can be entered, and the combo box 
        /// in column 1 will update the row color
        /// </summary>
        private void grdWarningsCH1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            int column = grdWarningsCH1.CurrentCell.ColumnIndex;
            if (column == 1)
            {
                ((ComboBox)e.Control).SelectedIndexChanged += new EventHandler(WarningGridCH1ComboBox_SelectedIndexChanged);
            }
            else if (column == 2 || column == 3 || column == 4)
            {
                e.Control.KeyPress += new KeyPressEventHandler(WarningGridCH1_KeyPress);
            }
        }

        /// <summary>
        /// Event handler for the grdWarningsCH0 KeyPress event
        /// </summary>
        private void WarningGridCH0_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (AlarmGridCanEdit(Channel.CH0) == true)
            {
                GridKeyPress(grdWarningsCH0, e);
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Event handler for the grdWarningsCH1 KeyPress event
        /// </summary>
        private void WarningGridCH1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (AlarmGridCanEdit(Channel.CH1) == true)
            {
                GridKeyPress(grdWarningsCH1, e);
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Updates the row color for the selected alarm type and resets the alarm value of the row to zero
        /// </summary>
        private void WarningGridCH0ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This event can also fire while the grid sits on another column, so the change is
            // acted on only in the alarm-type column.
            if (grdWarningsCH0.CurrentCell.ColumnIndex == 1)
            {
                UpdateAlarmSettingRowColor(Channel.CH0, grdWarningsCH0.CurrentCell.RowIndex, GetAlarmType(((ComboBox)sender).SelectedItem.ToString()));
                // The alarm value is reset to zero whenever the alarm type changes, because the
                // old value belongs to the previous type's range.
                grdWarningsCH0.Rows[grdWarningsCH0.CurrentCell.RowIndex].Cells[2].Value = 0;
            }
        }

        /// <summary>
        /// Updates the row color for the selected alarm type and resets the alarm value of the row to zero
        /// </summary>
        private void WarningGridCH1ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (grdWarningsCH1.CurrentCell.ColumnIndex == 1)
            {
                UpdateAlarmSettingRowColor(Channel.CH1, grdWarningsCH1.CurrentCell.RowIndex, GetAlarmType(((ComboBox)sender).SelectedItem.ToString()));
                grdWarningsCH1.Rows[grdWarningsCH1.CurrentCell.RowIndex].Cells[2].Value = 0;
            }
        }

        /// <summary>
        /// Event handler for the grdWarningsCH0 CellEndEdit event
        /// </summary>
        private void grdWarningsCH0_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewX grdWarnings = GetAlarmGrid(Channel.CH0);
            if (grdWarnings.CurrentCell.Value == null)
            {
                grdWarnings.CurrentCell.Value = 0;
            }
        }

        /// <summary>
        ///Event handler for the grdWarningsCH1 CellEndEdit event
        /// </summary>
        private void grdWarningsCH1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewX grdWarnings = GetAlarmGrid(Channel.CH1);
            if (grdWarnings.CurrentCell.Value == null)
            {
                grdWarnings.CurrentCell.Value = 0;
            }
        }

        #endregion 

        #region btnMonitorSettings

        /// <summary>
        /// A callout to open TemperatureModuleMonitorSettingsDialog
        /// </summary>
        private void btnMonitorSettings_Click(object sender, EventArgs e)
        {
            TemperatureModuleMonitorSettingsDialog dialog = new TemperatureModuleMonitorSettingsDialog();
            dialog.ShowDialog(monitorSettings);

            // The settings are reapplied after the dialog closes, whether or not the user changed
            // anything.
            UpdateMonitorSettings();

        }

        #endregion

        #region btnMonitor

         /// <summary>
        /// Enables or disables the buttons based on either monitoring or non monitoring mode
        /// </summary>
        private void SwitchMonitoringMode(bool startMoniotoring)
        {
            
            if (startMoniotoring)
            {
                // The timer runs in milliseconds, so the user's monitor interval is scaled by
                // IN_J_C_MAX before it is assigned.
                Timer.Interval = monitorSettings.MonitorInterval * IN_J_C_MAX;
                Timer.Enabled = true;
                btnCommandCh0.Enabled = btnCommandCh1.Enabled = true;
                SelectTab(Tabs.Monitor);
                // Readings logged in an earlier session are cleared, so each monitoring run starts
                // with an empty log.
                ClearLoggedData();
                // The editable monitor boxes get a white background while monitoring is on and
                // turn gray when it stops.
                txtMonSPCH0.BackColor = SystemColors.Window;
                txtMonSPCH1.BackColor = SystemColors.Window;
                txtMonPV2CH0.BackColor = SystemColors.Window;
                txtMonPV2CH1.BackColor = SystemColors.Window;
                isMonitoring = true;

            }
            else
            {
                Timer.Enabled = false;
                btnCommandCh0.Enabled = btnCommandCh1.Enabled = false;
                txtMonSPCH0.BackColor = SystemColors.Control;
                txtMonSPCH1.BackColor = SystemColors.Control;
                txtMonPV2CH0.BackColor = SystemColors.Control;
                txtMonPV2CH1.BackColor = SystemColors.Control;
                isMonitoring = false;
            }
        }

        private void CleanCommunicationResource()
        {
            // Close PLC connection
            if (connection != null)
            {
                connection.Close();
                // Clearing the field makes the next PrepareCommunication build a fresh connection.
                connection=null;
            }
            
        }

        private bool PrepareCommunication()
        {
            if (connection == null)
            {
                // A new ConnectionManager is created only when there is no connection yet. Later
                // calls reuse the earlier manager.
                connectionManager = new PLCCommunication.ConnectionManager();
                connection = connectionManager.GetConnection(GlobalObjects.CommSettings.SelectedConnectionType);
            }
           
            // The connection is opened only when the port exists and is currently disconnected. An
            // already connected link is reused as it is.
            if ((connection != null) && (connection.IsPortOpen == true) && (connection.GetConnectionStatus == ConnectionStatus.DisConnected))
            {
                if (!connection.Open(true))
                {
                    return false;
                }
            }
            
            // The protocol object is fetched again on every call, so it always matches the current
            // PLC type.
            protocol = connectionManager.GetProtocol(GlobalFunctions.PLCType);
            return protocol.MakeConnectionWithPLC(false,true);

        }

        /// <summary>
        /// Event handler that starts and stops monitoring.
        /// </summary>
        private void btnMonitor_Click(object sender, EventArgs e)
        {
            if (btnMonitor.Checked)
            {
                // Monitoring is stopped before the connection is closed, so no tick can run
                // against a closed connection.
                SwitchMonitoringMode(false);
                CleanCommunicationResource();

            }
            else
            {
                if (!PrepareCommunication())
                {
                    // return, because user does not try again.
                    return;
                }

                SwitchMonitoringMode(true);
            }
            // The button's checked state is flipped only after the switch succeeds. If
            // PrepareCommunication fails, the early return leaves the button unchecked and
            // monitoring off.
            btnMonitor.Checked = !btnMonitor.Checked;
        }

        /// <summary>
        /// Event handler that monitors the temperature module
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            //to prevent the control to re-enter the monitoring operation while the reading process is still on
            if (inMonitorReadOperation == true)
            {
                return;
            }
            // The flag is set before the try block, so the finally block always clears it. That
            // holds even when the catch returns early, so a failed read never blocks later ticks.
            inMonitorReadOperation = true;

            // Any exception in a tick is dropped and the next tick simply tries again. A dropped
            // connection therefore shows only as values that stop updating.
            try
            {
                short[] readMonitorValues = new short[20];
                int slotNumber = this.slotNumber + 1;
                // The module slot passed to the protocol is one above the dialog's own slotNumber,
                // so the dialog's value is zero-based here. Both channel panels are filled from
                // the same 20-word block read from offset 0. When the read fails, the panels keep
                // their previous values and the rest of the tick still runs.
                if (protocol.ReadNBytesFromExpansionModule(nodeNumber, slotNumber, 0, 20, ref readMonitorValues, new string[] { fc6aModuleType }))
                {
                    UpdateMonitorPanelCh0(readMonitorValues);
                    UpdateMonitorPanelCh1(readMonitorValues);
                }

                string adjustedOperand = GlobalFunctions.IncrementOperand(startDataRegister, 22);
                int value = ReadByteForPVTextBoxes(adjustedOperand,monitorTypeForCH0);
                // When the flag reads 1, both PV boxes are shown and the external PV label turns
                // lime. Otherwise the boxes are hidden and the label turns light gray.
                lblMonPV1CH0.Visible = txtMonPV1CH0.Visible = lblMonPV2CH0.Visible = txtMonPV2CH0.Visible = (value == 1);
                lblMonExtPVCH0.BackColor = value == 1 ? Color.Lime : Color.LightGray;

                adjustedOperand = GlobalFunctions.IncrementOperand(startDataRegister, 25);
                value = ReadByteForPVTextBoxes(adjustedOperand, monitorTypeForCH1);
                lblMonPV1CH1.Visible = txtMonPV1CH1.Visible = lblMonPV2CH1.Visible = txtMonPV2CH1.Visible = (value == 1);
                lblMonExtPVCH1.BackColor = value == 1 ? Color.Lime : Color.LightGray;
                
                string disableOrEnableBitAddress = GlobalFunctions.IncrementOperand(startDataRegister, 22);
                value = ReadValueToEnableDisablePV2(disableOrEnableBitAddress, monitorTypeForCH0);
                // A set enable bit turns the PV2 box gray (Control) and a clear bit gives it the
                // normal editable background.
                txtMonPV2CH0.BackColor = (value == 1) ? SystemColors.Control : SystemColors.Window;

                disableOrEnableBitAddress = GlobalFunctions.IncrementOperand(startDataRegister, 25);
                value = ReadValueToEnableDisablePV2(disableOrEnableBitAddress, monitorTypeForCH1);
                txtMonPV2CH1.BackColor = (value == 1) ? SystemColors.Control : SystemColors.Window;

                string PV1OrPV2OperandBaseAddress = GlobalFunctions.IncrementOperand(startDataRegister, 8);
                int PV1OrPV2Value = ReadValueForPV1PV2(PV1OrPV2OperandBaseAddress, monitorTypeForCH0);
                txtMonPV1CH0.Text = PV1OrPV2Value.ToString(); // Display PV1

                PV1OrPV2OperandBaseAddress = GlobalFunctions.IncrementOperand(startDataRegister, 21);
                PV1OrPV2Value = ReadValueForPV1PV2(PV1OrPV2OperandBaseAddress, monitorTypeForCH0);
                // The PV2 value read back is clamped into the channel's PV2 range before display.
                // A reading of 9999 with a maximum of 500 shows as 500.
                if (PV1OrPV2Value < minValueForPV2CH0 )
                {
                    PV1OrPV2Value = minValueForPV2CH0;
                }
                if (PV1OrPV2Value > maxValueForPV2CH0)
                {
                    PV1OrPV2Value = maxValueForPV2CH0;
                }
                txtMonPV2CH0.Text = PV1OrPV2Value.ToString(); // Display PV2

                PV1OrPV2OperandBaseAddress = GlobalFunctions.IncrementOperand(startDataRegister, 17);
                PV1OrPV2Value = ReadValueForPV1PV2(PV1OrPV2OperandBaseAddress, monitorTypeForCH1);
                txtMonPV1CH1.Text = PV1OrPV2Value.ToString(); // Display PV1

                PV1OrPV2OperandBaseAddress = GlobalFunctions.IncrementOperand(startDataRegister, 24);
                PV1OrPV2Value = ReadValueForPV1PV2(PV1OrPV2OperandBaseAddress, monitorTypeForCH1);
                if (PV1OrPV2Value < minValueForPV2CH1)
                {
                    PV1OrPV2Value = minValueForPV2CH1;
                }
                if (PV1OrPV2Value > maxValueForPV2CH1)
                {
                    PV1OrPV2Value = maxValueForPV2CH1;
                }
                txtMonPV2CH1.Text = PV1OrPV2Value.ToString(); // Display PV2
            }
            catch
            {
                //swallow any communication exception
                return;
            }
            finally
            {
                //reset the flag of the monitoring operation
                inMonitorReadOperation = false;
            }
            
            
        }

        /// <summary>
        /// Reads the bit from the PLC that enables or disables PV2. If isn't equal to 1, PV2 is disable otherwise PV2 is enable
        /// </summary>
        /// <param name="operandValue">Address of the register;</param>
        /// <returns>Returns a value indicating if PV2 is enable or disable</returns>
        int ReadValueToEnableDisablePV2(string operandValue, int monitorType)
        {
            MonitorOperand registerToBeRead;
            int valueFromPLC = 0;
            List<ushort> resultFromPLC = new List<ushort>();

            //Reads a PV2 enable/disable value
            if (monitorType == 0)
            {
                // Monitor type 0 maps to operand kind 14 and any other value maps to 15. The same
                // mapping is used by the other read helpers below.
                registerToBeRead = new MonitorOperand(operandValue, 14);
            }
            else
            {
                registerToBeRead = new MonitorOperand(operandValue, 15);
            }
            protocol.ReadNWordOperandWrapper(registerToBeRead,1,resultFromPLC);
            if (resultFromPLC.Count > 0)
            {
                // Only bit 2 (mask 4) of the word is tested. A word of 0x0006 gives 1, and 0x0003
                // gives 0.
                valueFromPLC = ((resultFromPLC[0] & 4) == 4) ? 1 : 0;
            }
            
            return valueFromPLC;
        }

        /// <summary>
        /// Checks whether the selected input type of the channel is one of the first fifteen input types
        /// </summary>
        /// <param name="channel">The channel whose input type is checked</param>
        /// <returns>True if the input type index is between 0 and 14</returns>
        bool IsDataTypeCelsiusOrFahrenite(Channel channel)
        {
            int inputType = GetInputTypeComboBox(channel).SelectedIndex;
            // Input-type indexes 0 to 14 count as temperature inputs. Any other index, including
            // -1 for no selection, returns false.
            if (inputType >= 0 && inputType <= 14)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads the values of PV1 and PV2
        /// </summary>
        /// <param name="operandValue">The address of the value to read</param>
        /// <returns>The value from PLC</returns>
        int ReadValueForPV1PV2(string operandValue, int monitorType)
        {
            MonitorOperand registerToBeRead;
            int valueFromPLC = 0;
            byte[] localBuffer;
            List<byte> resultFromPLC = new List<byte>();

            //Read a PV1 or PV2 value
            if (monitorType == 0)
            {
                registerToBeRead = new MonitorOperand(operandValue, 14);
                localBuffer = new byte[4];
            }
            else
            {
                registerToBeRead = new MonitorOperand(operandValue, 15);
                localBuffer = new byte[2];
            }
            // Two bytes are always requested, which matches the single 16-bit word decoded below.
            protocol.ReadNBytesWrapper(registerToBeRead, 2, resultFromPLC);
            if (resultFromPLC.Count > 0)
            {
                byte[] temporaryBuffer = resultFromPLC.ToArray();
                if (monitorType == 0)
                {
                    // The PLC word arrives high byte first and is swapped into the little-endian
                    // order that BitConverter reads on Windows. For bytes 0x01, 0x2C the buffer
                    // becomes 2C 01 00 00, which gives 300. The two upper bytes are zero, so this
                    // branch always yields a value from 0 to 65535 and never a negative one.
                    localBuffer[0] = temporaryBuffer[1];
                    localBuffer[1] = temporaryBuffer[0];
                    localBuffer[2] = 0;
                    localBuffer[3] = 0;
                    valueFromPLC = BitConverter.ToInt32(localBuffer, 0);
                }
                else
                {
                    // In this branch the word is read as signed. Bytes 0xFF, 0x38 give 0xFF38,
                    // which is -200.
                    localBuffer[0] = temporaryBuffer[1];
                    localBuffer[1] = temporaryBuffer[0];
                    valueFromPLC = BitConverter.ToInt16(localBuffer, 0);
                }
            }

            return valueFromPLC;
        }

        /// <summary>
        /// Reads the bit from the PLC that shows or hides the PV1 and PV2 text boxes
        /// </summary>
        /// <param name="operandValue">The address of the value to read</param>
        /// <returns>1 if the bit is set, otherwise 0</returns>
        int ReadByteForPVTextBoxes(string operandValue, int monitorType)
        {
            MonitorOperand registerToBeRead;
            int valueFromPLC = 0;
            List<ushort> resultFromPLC = new List<ushort>();

            //Read PV1 or PV2 value
            if (monitorType == 0)
            {
                registerToBeRead = new MonitorOperand(operandValue, 14);
            }
            else
            {
                registerToBeRead = new MonitorOperand(operandValue, 15);
            }
            protocol.ReadNWordOperandWrapper(registerToBeRead, 1, resultFromPLC);
            if (resultFromPLC.Count > 0)
            {
                // Only the Alarm2FlagBit of the word decides the result. All other bits are
                // ignored.
                valueFromPLC = ((resultFromPLC[0] & Alarm2FlagBit) == Alarm2FlagBit) ? 1 : 0;
            }

            return valueFromPLC;
        }

        /// <summary>
        /// Event handler set that writes the value in the txt.
        /// To change SP or MV.
        /// </summary>

        #region txtMonSPCH0_Leave

        /// <summary>
        /// Event handler that writes value of SP Ch0. To change SP.
        /// </summary>
        private void txtMonSPCH0_Leave(object sender, EventArgs e)
        {
            if (isMonitoring)
            {
                double setPointValue = 0;
                if (double.TryParse(txtMonSPCH0.Text, out setPointValue))
                {
                    double modeParameterMin = double.MinValue;
                    double modeParameterMax = double.MinValue;
                    // The set point is written only when it lies inside the range of parameter 2
                    // of the channel's program mode. Out-of-range or non-numeric text is silently
                    // not sent.
                    GetProgramModeParameterRange(Channel.CH0, 0, 2, ref modeParameterMin, ref modeParameterMax);
                    if (modeParameterMin <= setPointValue && setPointValue <= modeParameterMax)
                    {
                        if (IsInputWithDecimal(Channel.CH0))
                        {
                            // For inputs with a decimal place, the value is scaled by
                            // CoolingProportionalBandMax before it is written. The ushort cast
                            // then drops any remaining fraction.
                            setPointValue *= CoolingProportionalBandMax;
                        }

                        // Index 0 of the write block holds the CH0 set point. CH1 uses index 3.
                        uint PIDRegisterIndex = 0;
                        IMonitorOperand dataRegisterOperandForMonitoring = new MonitorOperand(originalSettings.GetWriteBlockDataRegisterString(PIDRegisterIndex));
                        WritePIDParameter(dataRegisterOperandForMonitoring, (ushort)setPointValue);
                    }
                }
            }
        }

        #endregion

        private void txtMonSPCH1_Leave(object sender, EventArgs e)
        {
            if (isMonitoring)
            {
                double setPointValue = 0;
                if (double.TryParse(txtMonSPCH1.Text, out setPointValue))
                {
                    double modeParameterMin = double.MinValue;
                    double modeParameterMax = double.MinValue;
                    GetProgramModeParameterRange(Channel.CH1, 0, 2, ref modeParameterMin, ref modeParameterMax);
                    if (modeParameterMin <= setPointValue && setPointValue <= modeParameterMax)
                    {
                        if (IsInputWithDecimal(Channel.CH1))
                        {
                            setPointValue *= CoolingProportionalBandMax;
                        }

                        // Index 3 of the write block holds the CH1 set point. CH0 uses index 0.
                        uint PIDRegisterIndex = 3;
                        IMonitorOperand dataRegisterOperandForMonitoring = new MonitorOperand(originalSettings.GetWriteBlockDataRegisterString(PIDRegisterIndex));
                        WritePIDParameter(dataRegisterOperandForMonitoring, (ushort)setPointValue);
                    }
                }
            }
        }

        private void txtMonMVCH0_Leave(object sender, EventArgs e)
        {
            // The manual output is written only while the channel is in manual mode and monitoring
            // is on.
            if (isManualModeCH0 && isMonitoring)
            {
                double mvValue = 0;
                // The manual output is accepted only from 0 to 100. It is then scaled by
                // CoolingProportionalBandMax and cast to ushort.
                if (double.TryParse(txtMonMVCH0.Text, out mvValue) == true && 0 <= mvValue && mvValue <= 100) 
                {
                    // Index 1 of the write block is used for the CH0 manual output. CH1 uses index
                    // 4.
                    uint MVRegisterIndex = 1;
                    IMonitorOperand dataRegisterOperandForMonitoring = new MonitorOperand(originalSettings.GetWriteBlockDataRegisterString(MVRegisterIndex));
                    WritePIDParameter(dataRegisterOperandForMonitoring, (ushort)(mvValue * CoolingProportionalBandMax));
                }
            }
        }

        private void txtMonMVCH1_Leave(object sender, EventArgs e)
        {
            if (isManualModeCH1 && isMonitoring)
            {
                double mvValue = 0;
                if (double.TryParse(txtMonMVCH1.Text, out mvValue) == true && 0 <= mvValue && mvValue <= 100)
                {
                    uint MVRegisterIndex = 4;
                    IMonitorOperand dataRegisterOperandForMonitoring = new MonitorOperand(originalSettings.GetWriteBlockDataRegisterString(MVRegisterIndex));
                    WritePIDParameter(dataRegisterOperandForMonitoring, (ushort)(mvValue * CoolingProportionalBandMax));
                }
            }
        }

        /// <summary>
        ///  Event handle that writes value of PV21 CH0 To change PV.
        /// </summary>
        private void txtMonPV2CH0_Leave(object sender, EventArgs e)
        {
            WritePV2CH0Value();
            // Typing in this box stops the timer so that a tick cannot overwrite the text being
            // edited. Leaving the box restarts it.
            Timer.Start();
        }

        private void WritePV2CH0Value()
        {
            if (isMonitoring)
            {
                int pv21Value = 0;
                if (int.TryParse(txtMonPV2CH0.Text, out pv21Value))
                {
                    // Out-of-range input is clamped to the PV2 limits, and the text box is
                    // rewritten so it shows the value actually sent.
                    if (pv21Value < minValueForPV2CH0)
                    {
                        pv21Value = minValueForPV2CH0;
                        txtMonPV2CH0.Text = minValueForPV2CH0.ToString();
                    }
                    if (pv21Value > maxValueForPV2CH0)
                    {
                        pv21Value = maxValueForPV2CH0;
                        txtMonPV2CH0.Text = maxValueForPV2CH0.ToString();
                    }
                    IMonitorOperand dataRegisterOperandForMonitoring;

                    uint PV21RegisterIndex = 1;
                    dataRegisterOperandForMonitoring = new MonitorOperand(originalSettings.GetWriteBlockDataRegisterString(PV21RegisterIndex));

                    // The cast to ushort keeps only the low 16 bits. A clamped value of -10 is
                    // sent as 65526.
                    WritePIDParameter(dataRegisterOperandForMonitoring, (ushort)pv21Value);
                }
            }
        }

        /// <summary>
        ///  Event handle that writes value of PV21 CH1. To change PV.
        /// </summary>
        private void txtMonPV2CH1_Leave(object sender, EventArgs e)
        {
            WritePV2CH1Value();
            // This restarts the timer that keystrokes in the PV2 box stopped.
            Timer.Start();
        }

        private void WritePV2CH1Value()
        {
            if (isMonitoring)
            {
                int pv21Value = 0;
                if (int.TryParse(txtMonPV2CH1.Text, out pv21Value))
                {
                    if (pv21Value < minValueForPV2CH1)
                    {
                        pv21Value = minValueForPV2CH1;
                        txtMonPV2CH1.Text = minValueForPV2CH1.ToString();
                    }
                    if (pv21Value > maxValueForPV2CH1)
                    {
                        pv21Value = maxValueForPV2CH1;
                        txtMonPV2CH1.Text = maxValueForPV2CH1.ToString();
                    }
                    IMonitorOperand dataRegisterOperandForMonitoring;

                    uint PV21RegisterIndex = 4;
                    dataRegisterOperandForMonitoring = new MonitorOperand(originalSettings.GetWriteBlockDataRegisterString(PV21RegisterIndex));

                    WritePIDParameter(dataRegisterOperandForMonitoring, (ushort)pv21Value);
                }
            }
        }

        #endregion

        /// <summary>
        /// Event handler for keypress that blocks any input
        /// </summary>
        private void txtMonPV_KeyPress(object sender, KeyPressEventArgs e)
        {
            // This handler swallows every key, so a box wired to it can only be filled by code.
            e.Handled = true;
        }

        /// <summary>
        /// Event handler set that controls input of txt.
        /// </summary>
        #region PV KeyPressed

        /// <summary>
        /// Event handler for keypress that sets the input limitation for PV2 CH1
        /// </summary>
        private void txtMonPV2CH1_KeyPress(object sender, KeyPressEventArgs e)
        {
            //check to see if the txt field is available for input and if we are monitoring			
            if (isManualModeCH1 || !isMonitoring)
            {
                // PV2 is read-only in manual mode or when not monitoring, so every key is
                // swallowed.
                e.Handled = true;
                return;
            }

            //allow the minus sign
            if ((e.KeyChar == '-' && txtMonPV2CH1.Text.IndexOf('-') == -1) || e.KeyChar == (char)Keys.Back)
            {
                // The timer is paused while the user types, otherwise the next tick would replace
                // the half-typed value. A minus sign is accepted only when the text does not
                // already contain one.
                Timer.Stop();
                e.Handled = false;
                return;
            }

            //check if the sign is enter
            if (e.KeyChar == (char)Keys.Enter)
            {
                //check if we are monitoring
                if (isMonitoring)
                {
                    // Moving focus to the SP box also raises this box's Leave event, which writes
                    // PV2 a second time.
                    this.txtMonSPCH1.Select();
                    WritePV2CH1Value();

                }
            }
            else if(GlobalFunctions.IsInteger(e.KeyChar.ToString()))
            {
                // Only digit keys pause the timer and reach the box. All other keys are dropped.
                Timer.Stop();
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Event handler for keypress that sets the input limitation for PV1 CH1
        /// </summary>
        private void txtMonPV1CH1_KeyPress(object sender, KeyPressEventArgs e)
        {
            //check if the sign is enter
            if (e.KeyChar == (char)Keys.Enter)
            {
                //set the focus over PV2 txt field
                this.txtMonPV2CH1.Select();
                return;
            }
			// PV1 is display only. Enter moves focus to PV2 and every other key is swallowed.
			e.Handled = true;
        }

        /// <summary>
        /// Event handler for keypress that sets the input limitation for PV1 CH0
        /// </summary>
        private void txtMonPV1CH0_KeyPress(object sender, KeyPressEventArgs e)
        {
            //check if the sign is enter
            if (e.KeyChar == (char)Keys.Enter)
            {
                //set the focus over PV2 txt field
                this.txtMonPV2CH0.Select();
                return;
            }
            // PV1 is display only. Enter moves focus to PV2 and every other key is swallowed.
            e.Handled = true;
        }

        /// <summary>
        /// Event handler for keypress that sets the input limitation for PV2 CH0
        /// </summary>
        private void txtMonPV2_KeyPress(object sender, KeyPressEventArgs e)
        {
            //check to see if the txt field is available for input and if we are monitoring
            if (isManualModeCH0 || !isMonitoring)
            {
                // PV2 is read-only in manual mode or when not monitoring, so every key is
                // swallowed.
                e.Handled = true;
                return;
            }

            //allow the minus sign
            if ((e.KeyChar == '-' && txtMonPV2CH0.Text.IndexOf('-') == -1) || e.KeyChar == (char)Keys.Back)
            {
                Timer.Stop();
                e.Handled = false;
                return;
            }

            //check if the sign is enter
            if (e.KeyChar == (char)Keys.Enter)
            {
                //check if we are monitoring
                if (isMonitoring)
                {
                    // Here the value is written before focus moves to the SP box. Leaving this box
                    // then writes PV2 again.
                    WritePV2CH0Value();
                    this.txtMonSPCH0.Select();
                }
            }
            else if (GlobalFunctions.IsInteger(e.KeyChar.ToString()))
            {
                Timer.Stop();
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Event handler set that controls input of txt.
        /// </summary>
        #region Sp , Mv KeyPress

        /// <summary>
        /// check to see if the input field is valid. It has to be a number, '-' or '.'
        /// or control key
        /// </summary>
        private bool IsKeyForSpAndMvValid(KeyPressEventArgs e)
        {
            bool isKeyValid = true;
            // Backspace is always allowed so the user can delete text. Every other key must match
            // the digit, minus or dot pattern.
            if (e.KeyChar == (char)Keys.Back)
            {
                isKeyValid = true;
            }
            else
            {
                Regex re = new Regex("[0-9|\\-|.]");
                // Only the first character of this string can match, so the regex effectively
                // tests the single key pressed.
                string temporaryString = new string(new char[] { e.KeyChar, '\0' });
                if (!re.IsMatch(temporaryString))
                {
                    isKeyValid = false;
                }
            }

            return isKeyValid;
        }

        /// <summary>
        /// Event handler for keypress that sets the input limitation for SP Ch0
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMonSPCh0_KeyPress(object sender, KeyPressEventArgs e)
        {
            //check to see if the txt field is available for input and if we are monitoring			
            if (!isMonitoring)
            {
                e.Handled = true;
                return;

            }

            //check to see if the input field is valid. It has to be a number, '-' or '.'
            if (!IsKeyForSpAndMvValid(e))
            {
                //check if the sign is enter
                if (e.KeyChar == (char)Keys.Enter)
                {
                    // The MV box's background colour stands in for a read-only flag. A gray
                    // (Control) background sends focus past MV to PV2.
                    if (this.txtMonMVCH0.BackColor == SystemColors.Control)//check if MV txt is in read only mode
                    {
                        this.txtMonPV2CH0.Select();
                    }
                    else//go to MV txt
                    {
                        this.txtMonMVCH0.Select();
                    } 
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Event handler for keypress that sets the input limitation for SP Ch1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMonSPCh1_KeyPress(object sender, KeyPressEventArgs e)
        {
            //check to see if the txt field is available for input and if we are monitoring			
            if (!isMonitoring)
            {
                e.Handled = true;
                return;

            }

            //check to see if the input field is valid. It has to be a number, '-' or '.'
            if (!IsKeyForSpAndMvValid(e))
            {
                //check if the sign is enter
                if (e.KeyChar == (char)Keys.Enter)
                {
                    // The MV box's background colour stands in for a read-only flag. A gray
                    // (Control) background sends focus past MV to PV2.
                    if (this.txtMonMVCH1.BackColor == SystemColors.Control)//check if MV txt is in read only mode
                    {
                        this.txtMonPV2CH1.Select();
                    }
                    else//go to MV txt
                    {
                        this.txtMonMVCH1.Select();
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Event handler for keypress that sets the input limitation for MV Ch0
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMonMVCH0_KeyPress(object sender, KeyPressEventArgs e)
        {
            //check to see if the txt field is available for input and if we are monitoring			
            if (!isManualModeCH0 || !isMonitoring)
            {
                e.Handled = true;
                return;

            }

            //check to see if the input field is valid. It has to be a number, '-' or '.'
            if (!IsKeyForSpAndMvValid(e))
            {
                //check if the sign is enter
                if (e.KeyChar == (char)Keys.Enter)
                {
                    //set the focus over PV2 txt field
                    this.txtMonPV2CH0.Select();
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Event handler for keypress that sets the input limitation for MV Ch1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMonMVCH1_KeyPress(object sender, KeyPressEventArgs e)
        {
            //check to see if the txt field is available for input and if we are monitoring			
            if (!isManualModeCH1 || !isMonitoring)
            {
                e.Handled = true;
                return;

            }

            //check to see if the input field is valid. It has to be a number, '-' or '.'
            if (!IsKeyForSpAndMvValid(e))
            {
                //check if the sign is enter
                if (e.KeyChar == (char)Keys.Enter)
                {
                    //set the focus over PV2 txt field
                    this.txtMonPV2CH1.Select();
                }
                e.Handled = true;
            }
        }
        #endregion  


        #endregion

        #region Buttons Ch0 Event Handlers
        private void btnCommandCh0_Click(object sender, EventArgs e)
        {
            // The command menu opens at the mouse position rather than next to the button.
            contextMenuCommandCh0.Popup(System.Windows.Forms.Cursor.Position);
        }

        private void btnEnableControl_Click(object sender, EventArgs e)
        {
            // The second argument sets the command relay on (true) or off (false).
            ExecuteCommand(ControlRelayType.EnableControlCH0, true);
        }

        private void btnDisableControlCh0_Click(object sender, EventArgs e)
        {
            ExecuteCommand(ControlRelayType.EnableControlCH0, false);
        }

        private void btnStartATCh0_Click(object sender, EventArgs e)
        {
            ExecuteCommand(ControlRelayType.StartATCh0, true);
        }

        private void btnCancelATCh0_Click(object sender, EventArgs e)
        {
            ExecuteCommand(ControlRelayType.StartATCh0, false);
        }

        private void btnManualModeCh0_Click(object sender, EventArgs e)
        {
            ExecuteCommand(ControlRelayType.ManualModeCh0, true);
        }

        private void btnManualModeDisableCh0_Click(object sender, EventArgs e)
        {
            ExecuteCommand(ControlRelayType.ManualModeCh0, false);
        }

        private void btnEnableExternalSPCh0_Click(object sender, EventArgs e)
        {
            ExecuteCommand(ControlRelayType.EnableExternalSPCh0, true);
        }

        private void btnDisableExternalSPCh0_Click(object sender, EventArgs e)
        {
            ExecuteCommand(ControlRelayType.EnableExternalSPCh0, false);
        }

        private void btnStartProgramModeCh0_Click(object sender, EventArgs e)
        {
            ExecuteCommand(ControlRelayType.StartProgramModeCh0, true);
        }

        private void btnStopProgramModeCh0_Click(object sender, EventArgs e)
        {
            ExecuteCommand(ControlRelayType.StartProgramModeCh0, false);
        }

        private void btnHoldCh0_Click(object sender, EventArgs e)
        {
            ExecuteCommand(ControlRelayType.AdvanceHoldRunCh0, true);
        }

        private void btnHoldCancelCh0_Click(object sender, EventArgs e)
        {
            ExecuteCommand(ControlRelayType.AdvanceHoldRunCh0, false);
        }

        private void btnAdvanceNextCh0_Click(object sender, EventArgs e)
        {
            // The relay is written off and then on, so every click ends with the relay on even if
            // a previous click left it on.
            ExecuteCommand(ControlRelayType.AdvanceNextCh0, false);
            ExecuteCommand(ControlRelayType.AdvanceNextCh0, true);
        }

        private void btnAdvancePreviousCh0_Click(object sender, EventArgs e)
        {
            // The same off-then-on sequence as Advance Next is used here for the previous step.
            ExecuteCommand(ControlRelayType.AdvancePreviousCh0, false);
            ExecuteCommand(ControlRelayType.AdvancePreviousCh0, true);
        }

        private void btnEnableCh0_Click(object sender, EventArgs e)
        {
            ExecuteCommand(ControlRelayType.StartControlCh0, true);
        }

        private void btnDisableCh0_Click(object sender, EventArgs e)
        {
            ExecuteCommand(ControlRelayType.StartControlCh0, false);
        }

        #endregion

        #region Buttons Ch1 Event Handlers
        private void btnCommandCh1_Click(object sender, EventArgs e)
        {
            contextMenuCommandCh1.Popup(System.Windows.Forms.Cursor.Position);
        }

        private void btnEnableControlCh1_Click(object sender, EventArgs e)
        {
            ExecuteCommand(ControlRelayType.EnableControlCH1, true);
        }

        private void btnDisableControlCh1_Click(object sender, EventArgs e)
        {
            ExecuteCommand(ControlRelayType.EnableControlCH1, false);
        }

        private void btnStartATCh1_Click(object sender, EventArgs e)
        {
            ExecuteCommand(ControlRelayType.StartATCh1, true);
        }
        #endregion
    }
}
