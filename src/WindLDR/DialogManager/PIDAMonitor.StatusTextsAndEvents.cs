/*
 * Turns the numeric status and mode codes read from a PID or PIDD instruction into localized
 * display text, colors the PV, SP and MV controls, builds the Send Command menu, and writes grid
 * edits and menu commands to the device through monitorSimulationManager. Shared state ties the
 * methods together: InitializeTargetCombo copies pidInstructions into tempPidInstructions, keyed
 * by the display text that selectedInstruction later holds, so it must run before any method that
 * indexes tempPidInstructions. isPIDDSelected picks which control set and preferences are used.
 * updateTimer is stopped when editing starts or an input changes, and the grid's EndEdit handler
 * restarts it after writing the value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Global.PIDMonitorSettingsPreferences;
using WindLDR.Global.PIDDMonitorSettingsPreferences;

namespace WindLDR.DialogManager
{
    public partial class PIDAMonitor : Form, WindLDR.CommonInterfaces.DialogManager.IModelessDialog
    {
        #region Methods
        /// <summary>
        /// Maps a status code to one message by checking ranges first and then exact values. Codes
        /// 10–19, 20–29, 50–59 and 60–69 each share one message, and codes 103–243 each name a
        /// specific setting error. Any code that matches no branch returns an empty string, so
        /// callers can show an empty cell for unknown codes. For example, 212 takes the alarm value
        /// error template and formats it with alarm 5.
        /// </summary>
        private string SetOperationStatus(int selectedIndex)
        {
            string oprStatus = string.Empty;
            // The range checks are inclusive at both ends, so 19 and 10 both give the first status
            // text, while 30–49 and 70–102 fall through to the empty result.
            if (selectedIndex >= 10 && selectedIndex <= 19)
            {
                oprStatus = xmlResourceManager.GetMLString("PID_OPERATING_STATUS_1");
            }
            else if (selectedIndex >= 20 && selectedIndex <= 29)
            {
                oprStatus = xmlResourceManager.GetMLString("PID_OPERATING_STATUS_2");
            }
            else if (selectedIndex >= 50 && selectedIndex <= 59)
            {
                oprStatus = xmlResourceManager.GetMLString("PID_OPERATING_STATUS_3");
            }
            else if (selectedIndex >= 60 && selectedIndex <= 69)
            {
                oprStatus = xmlResourceManager.GetMLString("PID_OPERATING_STATUS_4");
            }
            else if (selectedIndex == 103)
            {
                oprStatus = xmlResourceManager.GetMLString("PID_MON_MV_LIMIT_SET_ERR_0");
            }
            else if (selectedIndex == 106)
            {
                oprStatus = xmlResourceManager.GetMLString("PID_MON_SP_SET_ERR_0");
            }
            else if (selectedIndex == 109)
            {
                oprStatus = xmlResourceManager.GetMLString("PID_MON_PV_SET_ERR_0");
            }
            else if (selectedIndex == 120)
            {
                oprStatus = xmlResourceManager.GetMLString("PID_OPERATING_STATUS_10");
            }
            else if (selectedIndex == 121)
            {
                oprStatus = xmlResourceManager.GetMLString("PID_MON_SAMPLING_PERIOD_SET_ERR_0");
            }
            else if (selectedIndex == 122)
            {
                oprStatus = xmlResourceManager.GetMLString("PID_MON_P_BAND_SET_ERR_0");
            }
            else if (selectedIndex == 123)
            {
                oprStatus = xmlResourceManager.GetMLString("PID_MON_D_GAIN_SET_ERR_0");
            }
            else if (selectedIndex == 124)
            {
                oprStatus = xmlResourceManager.GetMLString("PID_MON_ARW_SET_ERROR_0");
            }
            else if (selectedIndex == 125)
            {
                oprStatus = xmlResourceManager.GetMLString("PID_MON_ALARM_SET_ERR_0");
                // Codes 125 and 126 share one alarm template and differ only in the number put
                // into its placeholder: 125 gives alarm 1 and 126 gives alarm 2.
                oprStatus = string.Format(oprStatus, 1);
            }
            else if (selectedIndex == 126)
            {
                oprStatus = xmlResourceManager.GetMLString("PID_MON_ALARM_SET_ERR_0");
                oprStatus = string.Format(oprStatus, 2);
            }
            else if (selectedIndex == 127)
            {
                oprStatus = xmlResourceManager.GetMLString("PID_MON_MV_UPPER_LIMIT_SET_ERR_0");
            }
            else if (selectedIndex == 128)
            {
                oprStatus = xmlResourceManager.GetMLString("PID_MON_MV_LOWER_LIMIT_SET_ERR_0");
            }
            else if (selectedIndex == 129)
            {
                oprStatus = xmlResourceManager.GetMLString("PID_MON_MV_RATE_OF_CHANGE_SET_ERR_0");
            }
            else if (selectedIndex == 130)
            {
                oprStatus = xmlResourceManager.GetMLString("PID_MON_MANUAL_MV_SET_ERR_0");
            }
            else if (selectedIndex == 131)
            {
                oprStatus = xmlResourceManager.GetMLString("PID_MON_P_BAND_OFFSET_SET_ERR_0");
            }
            else if (selectedIndex == 132)
            {
                oprStatus = xmlResourceManager.GetMLString("PID_MON_CONTROL_PERIOD_SET_ERR_0");
            }
            else if (selectedIndex == 133)
            {
                // Codes from here on call the two-argument GetMLString form, passing English text
                // along with the key.
                oprStatus = xmlResourceManager.GetMLString("PID_MON_AT_BIAS_SET_ERR_0", "AT bias setting error");
            }
            else if (selectedIndex == 200)
            {
                // In each group from 200 to 243 the last digit picks the alarm number as digit
                // plus 3. So 200 gives alarm 3 and 203 gives alarm 6; the same rule holds for the
                // value (21x), input-range hysteresis (22x), delay time (23x) and excess-value
                // hysteresis (24x) groups.
                oprStatus = xmlResourceManager.GetMLString("PID_MON_ALARM_TYPE_SET_ERR_0", "Alarm {0} type setting error");
                oprStatus = string.Format(oprStatus, 3);
            }
            else if (selectedIndex == 201)
            {
                oprStatus = xmlResourceManager.GetMLString("PID_MON_ALARM_TYPE_SET_ERR_0", "Alarm {0} type setting error");
                oprStatus = string.Format(oprStatus, 4);
            }
            else if (selectedIndex == 202)
            {
                oprStatus = xmlResourceManager.GetMLString("PID_MON_ALARM_TYPE_SET_ERR_0", "Alarm {0} type setting error");
                oprStatus = string.Format(oprStatus, 5);
            }
            else if (selectedIndex == 203)
            {
                oprStatus = xmlResourceManager.GetMLString("PID_MON_ALARM_TYPE_SET_ERR_0", "Alarm {0} type setting error");
                oprStatus = string.Format(oprStatus, 6);
            }
            else if (selectedIndex == 210)
            {
                oprStatus = xmlResourceManager.GetMLString("PID_MON_ALARM_VALUE_SET_ERR_0", "Alarm {0} value setting error");
                oprStatus = string.Format(oprStatus, 3);
            }
            else if (selectedIndex == 211)
            {
                oprStatus = xmlResourceManager.GetMLString("PID_MON_ALARM_VALUE_SET_ERR_0", "Alarm {0} value setting error");
                oprStatus = string.Format(oprStatus, 4);
            }
            else if (selectedIndex == 212)
            {
                oprStatus = xmlResourceManager.GetMLString("PID_MON_ALARM_VALUE_SET_ERR_0", "Alarm {0} value setting error");
                oprStatus = string.Format(oprStatus, 5);
            }
            else if (selectedIndex == 213)
            {
                oprStatus = xmlResourceManager.GetMLString("PID_MON_ALARM_VALUE_SET_ERR_0", "Alarm {0} value setting error");
                oprStatus = string.Format(oprStatus, 6);
            }
            else if (selectedIndex == 220)
            {
                oprStatus = xmlResourceManager.GetMLString("PID_MON_ALARM_HYST_SET_INPUT_RANGE_ERR_0", "Alarm {0} hysteresis setting error (out of range for input)");
                oprStatus = string.Format(oprStatus, 3);
            }
            else if (selectedIndex == 221)
            {
                oprStatus = xmlResourceManager.GetMLString("PID_MON_ALARM_HYST_SET_INPUT_RANGE_ERR_0", "Alarm {0} hysteresis setting error (out of range for input)");
                oprStatus = string.Format(oprStatus, 4);
            }
            else if (selectedIndex == 222)
            {
                oprStatus = xmlResourceManager.GetMLString("PID_MON_ALARM_HYST_SET_INPUT_RANGE_ERR_0", "Alarm {0} hysteresis setting error (out of range for input)");
                oprStatus = string.Format(oprStatus, 5);
            }
            else if (selectedIndex == 223)
            {
                oprStatus = xmlResourceManager.GetMLString("PID_MON_ALARM_HYST_SET_INPUT_RANGE_ERR_0", "Alarm {0} hysteresis setting error (out of range for input)");
                oprStatus = string.Format(oprStatus, 6);
            }
            else if (selectedIndex == 230)
            {
                oprStatus = xmlResourceManager.GetMLString("PID_MON_ALARM_DELAY_TIME_SET_ERR_0", "Alarm {0} delay time setting error");
                oprStatus = string.Format(oprStatus, 3);
            }
            else if (selectedIndex == 231)
            {
                oprStatus = xmlResourceManager.GetMLString("PID_MON_ALARM_DELAY_TIME_SET_ERR_0", "Alarm {0} delay time setting error");
                oprStatus = string.Format(oprStatus, 4);
            }
            else if (selectedIndex == 232)
            {
                oprStatus = xmlResourceManager.GetMLString("PID_MON_ALARM_DELAY_TIME_SET_ERR_0", "Alarm {0} delay time setting error");
                oprStatus = string.Format(oprStatus, 5);
            }
            else if (selectedIndex == 233)
            {
                oprStatus = xmlResourceManager.GetMLString("PID_MON_ALARM_DELAY_TIME_SET_ERR_0", "Alarm {0} delay time setting error");
                oprStatus = string.Format(oprStatus, 6);
            }
            else if (selectedIndex == 240)
            {
                oprStatus = xmlResourceManager.GetMLString("PID_MON_ALARM_HYST_SET_ALARM_VALUE_ERR_0", "Alarm {0} hysteresis setting error (excess alarm value)");
                oprStatus = string.Format(oprStatus, 3);
            }
            else if (selectedIndex == 241)
            {
                oprStatus = xmlResourceManager.GetMLString("PID_MON_ALARM_HYST_SET_ALARM_VALUE_ERR_0", "Alarm {0} hysteresis setting error (excess alarm value)");
                oprStatus = string.Format(oprStatus, 4);
            }
            else if (selectedIndex == 242)
            {
                oprStatus = xmlResourceManager.GetMLString("PID_MON_ALARM_HYST_SET_ALARM_VALUE_ERR_0", "Alarm {0} hysteresis setting error (excess alarm value)");
                oprStatus = string.Format(oprStatus, 5);
            }
            else if (selectedIndex == 243)
            {
                oprStatus = xmlResourceManager.GetMLString("PID_MON_ALARM_HYST_SET_ALARM_VALUE_ERR_0", "Alarm {0} hysteresis setting error (excess alarm value)");
                oprStatus = string.Format(oprStatus, 6);
            }
            else
            {
                // Any unlisted code, including negatives, lands here and clears the text.
                oprStatus = string.Empty;
            }
            return oprStatus;
        }

        /// <summary>
        /// Returns the auto mode text for every value except 1, which returns the manual mode text.
        /// The default is set before the switch, so a code such as 5 still shows auto.
        /// </summary>
        private string SetAutoMode(int selectedIndex)
        {
            string autoMode = xmlResourceManager.GetMLString("PID_AUTO_MODE");
            switch (selectedIndex)
            {

                case 0:
                    {
                        autoMode = xmlResourceManager.GetMLString("PID_AUTO_MODE");
                        break;
                    }
                case 1:
                    {
                        autoMode = xmlResourceManager.GetMLString("PID_MANUAL_MODE");
                        break;
                    }
            }
            return autoMode;
        }

        /// <summary>
        /// Returns the enable text only for 1; 0 and any other value keep the disable text assigned
        /// before the switch.
        /// </summary>
        private string SetOutputManipulatedVariableLimit(int selectedIndex)
        {
            string manVarLimit = xmlResourceManager.GetMLString("IDS_DISABLE");
            switch (selectedIndex)
            {
                case 0:
                    {
                        manVarLimit = xmlResourceManager.GetMLString("IDS_DISABLE");
                        break;
                    }
                case 1:
                    {
                        manVarLimit = xmlResourceManager.GetMLString("IDS_ENABLE");
                        break;
                    }
            }
            return manVarLimit;
        }


        /// <summary>
        /// Here the default case does the work: only 1 gives the start text, and every other value,
        /// including 0 and negatives, gives the stop text.
        /// </summary>
        private string SetATExecution(int selectedIndex)
        {
            string atExecution = string.Empty;
            switch (selectedIndex)
            {
                default:
                    {
                        atExecution = xmlResourceManager.GetMLString("PID_STOP");
                        break;
                    }
                case 1:
                    {
                        atExecution = xmlResourceManager.GetMLString("PID_START");
                        break;
                    }
            }
            return atExecution;
        }

        /// <summary>
        /// Applies the user's color preferences to the value labels and their inputs. The
        /// preferences singleton is chosen to match the active control set. The PIDD branch colors
        /// the double-typed SP and MV inputs and their focus highlight. The PID branch colors the
        /// integer SP input, and there the MV text box has no separate input.
        /// </summary>
        private void SetLabelColors()
        {
            if(isPIDDSelected)
            {
                WindLDR.Global.PIDDMonitorSettingsPreferences.PIDDMonitorSettingsPreferences prefInstance = PIDDMonitorSettingsPreferences.Instance;

                // Both read-only PV/MV boxes get the Bump border before coloring, so they look the
                // same in either mode.
                txtMVForPIDD.BorderType = txtPVForPIDD.BorderType = DevComponents.DotNetBar.eBorderType.Bump;
                lblPVForPIDD.ForeColor = txtPVForPIDD.ForeColor = prefInstance.PIDDMonitorPVColor;
                lblSPForPIDD.ForeColor = doubleInputSP.ForeColor = doubleInputSP.FocusHighlightColor = prefInstance.PIDDMonitorSPColor;
                lblMVForPIDD.ForeColor = txtMVForPIDD.ForeColor = doubleInputMV.ForeColor = doubleInputMV.FocusHighlightColor = prefInstance.PIDDMonitorMVColor;
            }
            else
            {
                WindLDR.Global.PIDMonitorSettingsPreferences.PIDMonitorSettingsPreferences prefInstance = PIDMonitorSettingsPreferences.Instance;

                txtMV.BorderType = txtPV.BorderType = DevComponents.DotNetBar.eBorderType.Bump;
                lblPV.ForeColor = txtPV.ForeColor = prefInstance.PIDMonitorPVColor;
                lblSP.ForeColor = intInputSP.ForeColor = intInputSP.FocusHighlightColor = prefInstance.PIDMonitorSPColor;
                lblMV.ForeColor = txtMV.ForeColor = prefInstance.PIDMonitorMVColor;
            }
        }

        /// <summary>
        /// For PIDD only, makes the two value cells in grid row 25 selectable and white when the
        /// instruction's DigitalValue is true. Otherwise they are locked and painted in the system
        /// control color. It returns without change when PID is selected or when the selected
        /// element's configuration is not PIDDSettings, because the as-cast then yields null.
        /// </summary>
        private void EnableControlPeriod()
        {
            if (!isPIDDSelected)
            {
                return;
            }
            PIDDSettings PIDDInstruction = tempPidInstructions[selectedInstruction].RungElementConfiguration as PIDDSettings;
            if (null == PIDDInstruction)
            {
                return;
            }
            ((DevComponents.DotNetBar.SuperGrid.GridRow)functionTableGridForPIDD.Rows[25]).Cells[2].AllowSelection = PIDDInstruction.DigitalValue;
            ((DevComponents.DotNetBar.SuperGrid.GridRow)functionTableGridForPIDD.Rows[25]).Cells[2].CellStyles.Default.Background.Color1 = PIDDInstruction.DigitalValue ? System.Drawing.Color.White : System.Drawing.SystemColors.Control;

            ((DevComponents.DotNetBar.SuperGrid.GridRow)functionTableGridForPIDD.Rows[25]).Cells[3].AllowSelection = PIDDInstruction.DigitalValue;
            ((DevComponents.DotNetBar.SuperGrid.GridRow)functionTableGridForPIDD.Rows[25]).Cells[3].CellStyles.Default.Background.Color1 = PIDDInstruction.DigitalValue ? System.Drawing.Color.White : System.Drawing.SystemColors.Control;
        }

        /// <summary>
        /// Asks the owner, through delSelectCoil, to select the monitored instruction in the
        /// ladder. It works out the program ID, rung number and start coordinates of the element.
        /// </summary>
        private void UpdateSelectionCoil()
        {
            // The target text is split on '<' and '>', so piece [1] is whatever sits between the
            // first pair of angle brackets. For a text such as "PID <2 abc>" the pieces are "PID
            // ", "2 abc" and "", and piece [1] is "2 abc".
            string[] splitInlineComment = selectedInstruction.Split(new char[] { '<', '>' });

            WindLDR.CommonInterfaces.RungManagement.IProgram selectedProgram = (WindLDR.CommonInterfaces.RungManagement.IProgram)ladder;
            // When the bracketed part is not the localized main program name, the text before its
            // first space is read as the subroutine number: "2 abc" gives 2. The bracketed part
            // must therefore contain a space after the number.
            if (splitInlineComment[1] != xmlResourceManager.GetMLString("MAIN_PROGRAM_0"))
            {
                string strSubNum = splitInlineComment[1].Substring(0, splitInlineComment[1].IndexOf(" "));
                selectedProgram = ladder.AsLadder.GetSubroutine(System.Convert.ToInt32(strSubNum));
            }
            WindLDR.CommonInterfaces.RungManagement.IRungElement rungElement = tempPidInstructions[selectedInstruction];
            System.Drawing.Point coordinates = new System.Drawing.Point(rungElement.StartPosition.X, rungElement.StartPosition.Y);
            int rungNumber = 0;

            // pidInstructions is keyed by string arrays in which [0] is the display text and [1]
            // the rung number. The first key whose text matches wins; if none matches, rungNumber
            // stays 0.
            foreach (string[] key in pidInstructions.Keys)
            {
                if (key[0] == selectedInstruction)
                {
                    rungNumber = System.Convert.ToInt32(key[1]);
                    break;
                }
            }

            // The delegate is optional; without a subscriber, the work above has no effect.
            if (delSelectCoil != null)
            {
                delSelectCoil(selectedProgram.ID, rungNumber, coordinates);
            }
        }

        /// <summary>
        /// Fills the target combo and the text-keyed lookup tempPidInstructions from
        /// pidInstructions in one pass, so combo order matches the dictionary's enumeration order.
        /// With no instructions, neither the combo nor the lookup gets any entries.
        /// </summary>
        private void InitializeTargetCombo()
        {
            if (pidInstructions.Count > 0)
            {
                string[] strInstructions = new string[pidInstructions.Count];
                int i = 0;
                foreach (string[] key in pidInstructions.Keys)
                {
                    strInstructions[i] = key[0];
                    tempPidInstructions.Add(key[0], pidInstructions[key]);
                    i++;
                }
                cmbTargets.Items.AddRange(strInstructions);
            }
        }
        /// <summary>
        /// Registers every key of readDeviceList as an operand to poll, passing false as the second
        /// argument to AddToReadMonitorList.
        /// </summary>
        private void UpdateMonitoredDeviceList()
        {
            List<WindLDR.CommonInterfaces.IMonitorOperand> deviceList = new List<WindLDR.CommonInterfaces.IMonitorOperand>(readDeviceList.Keys);
            monitorSimulationManager.AddToReadMonitorList(deviceList, false);
        }

        /// <summary>
        /// Builds the two-level Send Command menu: an AT group with perform/cancel and a mode group
        /// with manual/auto. The menu is cleared first so repeated calls do not stack duplicate
        /// entries.
        /// </summary>
        private void InitializeContextMenu()
        {
            sendCommendContextMenu.Items.Clear();
            var atMenu = new ToolStripMenuItem();
            atMenu.Text = xmlResourceManager.GetMLString("AT_0", "AT");
            sendCommendContextMenu.Items.Add(atMenu);

            var atExecute = new ToolStripMenuItem();
            var atTerminate = new ToolStripMenuItem();
            atExecute.Text = xmlResourceManager.GetMLString("PID_PERFORM_AT", "Perform AT");
            // The Name values are the keys item_Click switches on, so renaming one here silently
            // disables that command.
            atExecute.Name = "PerformAT";

            atTerminate.Text = xmlResourceManager.GetMLString("PID_CANCEL_AT", "Cancel AT");
            atTerminate.Name = "CancelAT";
            atExecute.Click += new EventHandler(item_Click);
            atTerminate.Click += new EventHandler(item_Click);

            (sendCommendContextMenu.Items[0] as ToolStripMenuItem).DropDownItems.Add(atExecute);
            (sendCommendContextMenu.Items[0] as ToolStripMenuItem).DropDownItems.Add(atTerminate);

            var selectModeMenu = new ToolStripMenuItem();
            selectModeMenu.Text = xmlResourceManager.GetMLString("PID_SELECT_MODE", "Select Mode");
            sendCommendContextMenu.Items.Add(selectModeMenu);

            var manualMode = new ToolStripMenuItem();
            var autoMode = new ToolStripMenuItem();
            manualMode.Text = xmlResourceManager.GetMLString("PID_MANUAL_MODE", "Manual Mode");
            manualMode.Name = "ManualMode";

            autoMode.Text = xmlResourceManager.GetMLString("PID_AUTO_MODE", "Auto Mode");
            autoMode.Name = "AutoMode";
            manualMode.Click += new EventHandler(item_Click);
            autoMode.Click += new EventHandler(item_Click);

            (sendCommendContextMenu.Items[1] as ToolStripMenuItem).DropDownItems.Add(manualMode);
            (sendCommendContextMenu.Items[1] as ToolStripMenuItem).DropDownItems.Add(autoMode);

            // The menu is attached to the button as its context menu.
            btnSendCommand.ContextMenuStrip = sendCommendContextMenu;
        }

        /// <summary>
        /// Dispatches a menu command by item name and writes a single-word value. It works from the
        /// address of operand 3 of the selected instruction: AT commands write 1 (perform) or 0
        /// (cancel) to the operand 6 steps past it, and mode commands write 1 (manual) or 0 (auto)
        /// to the operand 1 step past it. The offsets come from GlobalFunctions.IncrementOperand.
        /// An unknown name writes nothing.
        /// </summary>
        private void item_Click(object sender, EventArgs e)
        {
            string name = ((ToolStripItem)sender).Name;
            switch (name)
            {
                case "PerformAT":
                    {
                        String atModeName = tempPidInstructions[selectedInstruction].GetOperand(3).AllocationNumber;
                        string writeTotempOpertaorAT = GlobalFunctions.IncrementOperand(atModeName, 6);
                        string writeATMode = "1";
                        monitorSimulationManager.WriteOperandNewValue(writeTotempOpertaorAT, 1, writeATMode, true);
                        break;
                    }
                case "CancelAT":
                    {
                        string atModeName = tempPidInstructions[selectedInstruction].GetOperand(3).AllocationNumber;
                        string writeTotempOpertaorAT = GlobalFunctions.IncrementOperand(atModeName, 6);
                        string writeATMode = "0";
                        monitorSimulationManager.WriteOperandNewValue(writeTotempOpertaorAT, 1, writeATMode, true);
                        break;
                    }
                case "ManualMode":
                    {
                        string opMode = (tempPidInstructions[selectedInstruction].GetOperand(3).AllocationNumber);
                        string writeOprMode = GlobalFunctions.IncrementOperand(opMode, 1);
                        string writeManMode = "1";
                        monitorSimulationManager.WriteOperandNewValue(writeOprMode, 1, writeManMode, true);
                        break;
                    }
                case "AutoMode":
                    {
                        string opMode = (tempPidInstructions[selectedInstruction].GetOperand(3).AllocationNumber);
                        string writeOprMode = GlobalFunctions.IncrementOperand(opMode, 1);
                        string writeAutoMode = "0";
                        monitorSimulationManager.WriteOperandNewValue(writeOprMode, 1, writeAutoMode, true);
                        break;
                    }
            }
        }

        #endregion

        #region Control Events

        /// <summary>
        /// Stops polling so that a timer refresh cannot overwrite the cell while the user edits it;
        /// EndEdit restarts it.
        /// </summary>
        private void functionTableGridViewList_BeginEdit(object sender, DevComponents.DotNetBar.SuperGrid.GridEditEventArgs e)
        {
            updateTimer.Stop();
            // For row 14, column 2, the numeric editor is seeded from the current value in column
            // 3 and clamped to the editor's Maximum. For example, with Maximum 10 and a current
            // value of 12 the editor starts at 10, and with a current value of 7 it starts at 7.
            // Column 3 must hold a value that converts to decimal.
            if (e.GridCell.GridRow.RowIndex == 14 && e.GridCell.ColumnIndex == 2)
            {
                string bitCommand = (e.GridCell.GridRow.Cells[3].Value).ToString();
                if (((DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl)((DevComponents.DotNetBar.SuperGrid.GridRow)functionTableGrid.Rows[14]).Cells[2].EditControl).Maximum > System.Convert.ToDecimal(bitCommand))
                {
                    ((DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl)((DevComponents.DotNetBar.SuperGrid.GridRow)functionTableGrid.Rows[14]).Cells[2].EditControl).Value = System.Convert.ToDecimal(bitCommand);
                }
                else
                {
                    ((DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl)((DevComponents.DotNetBar.SuperGrid.GridRow)functionTableGrid.Rows[14]).Cells[2].EditControl).Value = ((DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl)((DevComponents.DotNetBar.SuperGrid.GridRow)functionTableGrid.Rows[14]).Cells[2].EditControl).Maximum;
                }
            }
        }

        /// <summary>
        /// The write comes before the timer restart, so the next poll reads back the newly written
        /// value instead of the old one.
        /// </summary>
        private void functionTableGridViewList_EndEdit(object sender, DevComponents.DotNetBar.SuperGrid.GridEditEventArgs e)
        {
            writeToPLC(sender, e);
            updateTimer.Start();
        }


        /// <summary>
        /// Only edits in column 3 are written. Column 4 holds the target operand, column 3 the new
        /// value, and column 0 the one-based row number.
        /// </summary>
        private void writeToPLC(object sender, DevComponents.DotNetBar.SuperGrid.GridEditEventArgs e)
        {
            if (e.GridCell.ColumnIndex == 3)
            {
                string newOperand = System.Convert.ToString(e.GridCell.GridRow.Cells[4].Value);
                string value = System.Convert.ToString(e.GridCell.GridRow.Cells[3].Value);

                // The write length starts at 3 words and drops to 1 for rows whose zero-based
                // index, column 0 minus 1, is past dataGridViewRowStartForS3. For example, row
                // number 5 gives index 4. SetMonitorWhenCurrentValueType then receives that index
                // and length, and its return value is the length actually written.
                int length = 3;
                if (System.Convert.ToInt32(e.GridCell.GridRow.Cells[0].Value.ToString()) - 1 > dataGridViewRowStartForS3)
                {
                    length = 1;
                }

                length = SetMonitorWhenCurrentValueType(System.Convert.ToInt32(System.Convert.ToString(e.GridCell.GridRow.Cells[0].Value)) - 1, length);
                monitorSimulationManager.WriteOperandNewValue(newOperand, length, value, true);
            }
        }

        /// <summary>
        /// This and the next three handlers only stop polling when an input changes, so a refresh
        /// cannot overwrite the typed value; none of them restarts the timer.
        /// </summary>
        private void ipProportionalBand_ValueChanged(object sender, EventArgs e)
        {
            updateTimer.Stop();
        }
        private void ipIntegralTime_ValueChanged(object sender, EventArgs e)
        {
            updateTimer.Stop();
        }
        private void ipDerivativeTime_ValueChanged(object sender, EventArgs e)
        {
            updateTimer.Stop();
        }
        private void intInputSP_ValueChanged(object sender, EventArgs e)
        {
            updateTimer.Stop();
        }
        /// <summary>
        /// Starts the dialog with both grids, the apply button and the PID table hidden. It fills
        /// default PID and SP values for whichever mode is active, and puts focus on the target
        /// combo so the user picks an instruction first.
        /// </summary>
        private void PIDAMonitor_Load(object sender, EventArgs e)
        {
            functionTableGrid.Visible = functionTableGridViewList.Visible = false;
            btnApplyValues.Visible = false;
            // Grid column sizing and group expansion are set here, while the grid is still hidden.
            functionTableGrid.ColumnAutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.AllCells;
            functionTableGrid.AllowRowHeaderResize = true;
            functionTableGrid.AutoExpandSetGroup = true;

            if (isPIDDSelected)
            {
                SetdefaultValueForPIDandSPforPIDD();
            }
            else
            {
                SetdefaultValueForPIDandSP();
            }

            pnlPIDTable.Visible = false;

            cmbTargets.Focus();
            cmbTargets.Select();
        }
        #endregion

        /// <summary>
        /// Intercepts keys before the focused control sees them; returning true marks the key as
        /// handled. F5 is handed to the owner form, Escape closes the dialog, F1 opens help with
        /// null arguments, and everything else goes to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5:
                    this.Owner.PreProcessMessage(ref msg);
                    return true;
                case Keys.Escape:
                    this.Close();
                    return true;
                case Keys.F1:
                    PIDAMonitor_HelpButtonClicked(null, null);
                    return true;
                case Keys.Enter:
                    // Enter moves focus along a fixed chain: proportional band, then SP, then
                    // integral time, then derivative time, then the Send Command button. Enter is
                    // consumed even when none of these has focus, so the key never reaches other
                    // controls.
                    if (ipProportionalBand.ContainsFocus)
                        intInputSP.Focus();
                    else if (ipIntegralTime.ContainsFocus)
                        ipDerivativeTime.Focus();
                    else if (ipDerivativeTime.ContainsFocus)
                        btnSendCommand.Focus();
                    else if (intInputSP.ContainsFocus)
                        ipIntegralTime.Focus();
                    return true;
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
        }
    }
}
