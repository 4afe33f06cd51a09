/*
 * Builds the send-command context menu and handles the grid, input and key events of the PID
 * monitor form. All four menu items share item_Click, which switches on the item's Name and writes
 * 1 or 0 to a register offset from operand 3 of the selected entry in tempPidInstructions through
 * monitorSimulationManager. Editing and value-change handlers stop updateTimer so periodic refresh
 * pauses while the user changes values. Grid EndEdit writes the edited value and then restarts the
 * timer.
 */
using System;
using System.Windows.Forms;

using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.Globals.Functions;

using DevComponents.DotNetBar.SuperGrid;

namespace DialogManager
{
    public partial class PIDMonitor : Form, IModelessDialog
    {
        private void InitializeContextMenu()
        {
            // The menu is cleared first so a repeated call does not add a second copy of the
            // submenus, and so tuningMenu and modeMenu land at Items[0] and Items[1] as the lines
            // below expect.
            sendCommendContextMenu.Items.Clear();
            ToolStripMenuItem tuningMenu = new ToolStripMenuItem();
            tuningMenu.Text = xmlResourceManager.GetMLString("AT_0", "AT");
            sendCommendContextMenu.Items.Add(tuningMenu);
            ToolStripItem atPerform = new ToolStripMenuItem();
            ToolStripItem atCancel = new ToolStripMenuItem();
            atPerform.Text= xmlResourceManager.GetMLString("PID_PERFORM_AT", "Perfrom AT");
            // item_Click switches on Name, not on the localized Text, so these names must match
            // its case labels exactly.
            atPerform.Name = "PerformAT";
            atCancel.Text = xmlResourceManager.GetMLString("PID_CANCEL_AT", "Cancel AT");
            atCancel.Name = "CancelAT";
            atPerform.Click += new EventHandler(item_Click);
            atCancel.Click += new EventHandler(item_Click);
            (sendCommendContextMenu.Items[0] as ToolStripMenuItem).DropDownItems.Add(atPerform);
            (sendCommendContextMenu.Items[0] as ToolStripMenuItem).DropDownItems.Add(atCancel);
            // Added second, so it is Items[1] when its two drop-down items are attached below.
            ToolStripMenuItem modeMenu = new ToolStripMenuItem();
            modeMenu.Text=xmlResourceManager.GetMLString("PID_SELECT_MODE", "Select Mode");
            sendCommendContextMenu.Items.Add(modeMenu);
            ToolStripItem manul = new ToolStripMenuItem();
            ToolStripItem auto = new ToolStripMenuItem();
            manul.Text=xmlResourceManager.GetMLString("PID_MANUAL_MODE", "Manusal Mode");
            manul.Name = "ManualMode";
            auto.Text = xmlResourceManager.GetMLString("PID_AUTO_MODE", "Auto Mode");
            auto.Name = "AutoMode";
            manul.Click += new EventHandler(item_Click);
            auto.Click += new EventHandler(item_Click);
            (sendCommendContextMenu.Items[1] as ToolStripMenuItem).DropDownItems.Add(manul);
            (sendCommendContextMenu.Items[1] as ToolStripMenuItem).DropDownItems.Add(auto);
            // The menu appears only through btnSendCommand; no other control is given it here.
            btnSendCommand.ContextMenuStrip = sendCommendContextMenu;
        }

        /// <summary>
        /// Each case takes the allocation of operand 3 of the instruction at selectedInstruction
        /// and offsets it: by 1 for the mode register and by 6 for the auto-tuning register. It
        /// then writes "1" (manual mode, perform AT) or "0" (auto mode, cancel AT). A sender whose
        /// Name matches no case writes nothing.
        /// </summary>
        private void item_Click(object sender, EventArgs e)
        {
            string atType = (sender as ToolStripItem).Name;
            switch (atType)
            {
                case "ManualMode":
                    // Manual and auto write to the same register and differ only in the value, so
                    // that register holds the selected mode.
                    string manualModeRegister = GlobalFunctions.IncrementOperand(tempPidInstructions[selectedInstruction].GetOperand(3).AllocationNumber, 1);
                    string manualValue = "1";
                    monitorSimulationManager.WriteOperandNewValue(manualModeRegister, 1, manualValue, true);
                    break;
                case "AutoMode":
                    string autoModeRegister = GlobalFunctions.IncrementOperand(tempPidInstructions[selectedInstruction].GetOperand(3).AllocationNumber, 1);
                    string autoValue = "0";
                    monitorSimulationManager.WriteOperandNewValue(autoModeRegister, 1, autoValue, true);
                    break;
                case "PerformAT":
                    string performATRegister = GlobalFunctions.IncrementOperand(tempPidInstructions[selectedInstruction].GetOperand(3).AllocationNumber, 6);
                    string performValue = "1";
                    monitorSimulationManager.WriteOperandNewValue(performATRegister, 1, performValue, true);
                    break;
                case "CancelAT":
                    string cancelATRegister = GlobalFunctions.IncrementOperand(tempPidInstructions[selectedInstruction].GetOperand(3).AllocationNumber, 6);
                    string cancelValue = "0";
                    monitorSimulationManager.WriteOperandNewValue(cancelATRegister, 1, cancelValue, true);
                    break;

            }
        }

        #region EventHandlers
        /// <summary>
        /// this method limits the edit value of the cell in row 14 to the
        /// value shown in the same row, or to the edit control's maximum
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void functionTableGridViewList_BeginEdit(object sender, DevComponents.DotNetBar.SuperGrid.GridEditEventArgs e)
        {
            // The refresh timer stays stopped for the whole edit, and EndEdit restarts it, so a
            // refresh does not replace the value while it is being typed.
            updateTimer.Stop();
            
            // Only the cell in row 14, column 2 is preset; every other cell starts editing with
            // its current value.
            if (e.GridCell.GridRow.RowIndex == 14 && e.GridCell.ColumnIndex == 2)
            {
               string maximumValue = e.GridCell.GridRow.Cells[3].Value.ToString();
               // The edit value becomes the smaller of the control's Maximum and the number in
               // column 3 of the same row. For example, with Maximum 100, a column 3 value of 40
               // gives 40, and a value of 150 gives 100. A non-numeric column 3 value makes
               // Convert.ToDecimal throw.
               if (((GridNumericUpDownEditControl)((GridRow)(functionTableGrid.Rows)[14]).Cells[2].EditControl).Maximum > Convert.ToDecimal(maximumValue))
                {
                    ((GridNumericUpDownEditControl)((GridRow)(functionTableGrid.Rows)[14]).Cells[2].EditControl).Value = Convert.ToDecimal(maximumValue);
                }
                else
                {
                    ((GridNumericUpDownEditControl)((GridRow)(functionTableGrid.Rows)[14]).Cells[2].EditControl).Value = ((GridNumericUpDownEditControl)((GridRow)(functionTableGrid.Rows)[14]).Cells[2].EditControl).Maximum;
                }
            }
        }
        private void functionTableGridViewList_EndEdit(object sender, DevComponents.DotNetBar.SuperGrid.GridEditEventArgs e)
        {

            // The value is written before the timer restarts, so the write is issued before the
            // next refresh runs.
            writeToPLC(sender,e);

            updateTimer.Start();
        }
        private void writeToPLC(object sender, DevComponents.DotNetBar.SuperGrid.GridEditEventArgs e)
        {
            // Only column 3 edits are sent; column 4 of the same row supplies the tag name and
            // column 3 the new value.
            if (e.GridCell.ColumnIndex == 3)
            {
                    string strTagName = e.GridCell.GridRow.Cells[4].Value.ToString();
                    string strvalue = e.GridCell.GridRow.Cells[3].Value.ToString();

                    //Changing the AddressType based on the row index.
                    int nAddressType = 3;

                // Column 0 holds a 1-based row number, made 0-based here. With
                // dataGridViewRowStartForS3 = 10, row number 12 gives 11 > 10 and so type 1, while
                // row number 11 keeps type 3. SetMonitorWhenCurrentValueType then gets the final
                // say on the type.
                if (Convert.ToInt32(e.GridCell.GridRow.Cells[0].Value.ToString()) - 1 > dataGridViewRowStartForS3)
                     nAddressType = 1;

                 nAddressType = SetMonitorWhenCurrentValueType(Convert.ToInt32(e.GridCell.GridRow.Cells[0].Value.ToString()) - 1, nAddressType);

                    
                monitorSimulationManager.WriteOperandNewValue(strTagName, nAddressType ,strvalue, true);
            }
        }

        #region InputValueChanged Events
        /// <summary>
        /// Each of these input handlers only stops the timer and never restarts it.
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
        #endregion
        private void PIDMonitor_Load(object sender, EventArgs e)
        {
            // Both anchors are set to Top and Left before the size is set, so the resize does not
            // stretch the chart. Anchoring on all four sides afterwards makes later form resizes
            // stretch it.
            pnlPIDChart.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            PIDChart.Anchor = AnchorStyles.Top | AnchorStyles.Left;

            this.MinimumSize = new System.Drawing.Size(566, 450);
            this.Size = new System.Drawing.Size(566, 450);

            PIDChart.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pnlPIDChart.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblUnitForXAxisOfChart.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            // The function table, its list and the apply button all start hidden.
            functionTableGrid.Visible = functionTableGridViewList.Visible= false;
            btnApplyValues.Visible = false;
            functionTableGrid.ColumnAutoSizeMode = ColumnAutoSizeMode.AllCells;

            // Start to make row header visibly resized by mouse button.
            functionTableGrid.AllowRowHeaderResize = true;

            functionTableGrid.AutoExpandSetGroup = true;

            SetdefaultValueForPIDandSP();
            
            // Hide the PID table at first.
            pnlPIDTable.Visible = false;

            // Added to give focus to PID Combo at loading. Else, Help and close buttons are also highlighted for main simulator.
            cmbTargets.Focus();
            cmbTargets.Select();
        }

        /// <summary>
        /// Returning true marks the key as handled, so the focused control never receives it; all
        /// other keys go to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5:
                    {
                        // F5 is passed to the owning form to handle.
                        Owner.PreProcessMessage(ref msg);
                        return true;
                    }
                case Keys.Escape:
                    {
                        this.Close();
                        return true;
                    }
                case Keys.F1:
                    {
                        // The help handler is called with null sender and args, so it must not
                        // depend on them.
                        PIDMonitor_HelpButtonClicked(null, null);
                        return true;
                    }
                case Keys.Enter:
                    {
                        // Enter moves focus in the order proportional band, set point, integral
                        // time, derivative time, then the send button. Enter is consumed even when
                        // none of these inputs has focus.
                        if (ipProportionalBand.ContainsFocus)
                            intInputSP.Focus();
                        else if (this.ipIntegralTime.ContainsFocus)
                            ipDerivativeTime.Focus();
                        else if (this.ipDerivativeTime.ContainsFocus)
                            btnSendCommand.Focus();
                        else if (intInputSP.ContainsFocus)
                            ipIntegralTime.Focus();
                        
                        return true;
                    }
                default:
                    {
                        return base.ProcessCmdKey(ref msg, keyData);
                    }
            }
        }
        #endregion


    }
}
