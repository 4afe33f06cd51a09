/*
 * Fills the request execution column of the Modbus master request table with consecutive operands,
 * starting from the operand typed in a text box, and tidies that operand when focus leaves the
 * box. It also maps single-letter keys to dialog commands, routes context-menu clicks to table
 * operations, and handles remote host selection, including adding a new TCP host and filling the
 * online status column when auto ping is synchronized. A tag picker is opened from the buttons or
 * the grid; the fields `buttonName` and `currentGridRow` are set before it opens, and the
 * `ShowSymbol` callback reads them to decide which field receives the chosen tag.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals;

namespace WindLDR.DialogManager
{
    public partial class FC5AModbusMasterSettingsDialog : Form
    {            
        #region Request Execution Operand

        /// <summary>
        /// Fills the request execution column of the master request table,
        /// starting at the operand entered for request execution
        /// </summary>
        private void UpdateRequestExecutionOperandColumn()
        {
            // A symbol name is first resolved through the symbol table; if that gives no
            // allocation number, the text is parsed exactly as typed.
            string operand = txtREOperand.Text;
            int rowCount = dgMasterRequestTable.RowCount;
            string allocationNumber = tagManager.GetSymbolTable(symbolTableID).GetAllocationNumber(txtREOperand.Text);
            operand = string.IsNullOrEmpty(allocationNumber) ? operand : allocationNumber;
            IMonitorOperand monitorOperand = new MonitorOperand(operand);

            switch (monitorOperand.OperandType)
            {
                case EnumOperandTypes.InternalRelay:
                    // Rewrites the start operand in canonical relay form, so allocation 12 becomes
                    // "M0012".
                    monitorOperand.OperandString = "M" + monitorOperand.AllocationNumber.ToString("0000");
                    for (int row = 0; row < rowCount; row++)
                    {
                        // Column 1 holds the function code. Rows with no value are skipped and
                        // their column 8 is left untouched. A row with a valid code takes the
                        // current operand and advances it by one step, while an invalid code
                        // clears the cell without using an operand. For example, starting at M0010
                        // with rows valid, invalid, valid gives M0010, empty, M0011.
                        object functionCode = dgMasterRequestTable[1, row].Value;
                        if (functionCode == null)
                        {
                            continue;
                        }
                        if (GetFunctionCode(functionCode.ToString()) >= 0)
                        {
                            dgMasterRequestTable[8, row].Value = monitorOperand.OperandString;
                            monitorOperand.IncrementOperand(1u);
                        }
                        else
                        {
                            dgMasterRequestTable[8, row].Value = string.Empty;
                        }
                    }
                    break;

                case EnumOperandTypes.DataRegister:
                    // Appends ".0" to test whether this register can be addressed as a bit. If it
                    // parses as a bit operand, the column shows bit form such as "D0100.00";
                    // otherwise it shows word form such as "D0100". The loop below increments this
                    // new operand, not the one parsed first.
                    monitorOperand = new MonitorOperand(operand + ".0");
                    if (monitorOperand.OperandType == EnumOperandTypes.DataRegisterBit)
                    {
                        monitorOperand.OperandString = string.Format("D{0:d4}.00", monitorOperand.AllocationNumber);
                    }
                    else
                    {
                        monitorOperand.OperandString = string.Format("D{0:d4}", monitorOperand.AllocationNumber);
                    }
                    for (int row = 0; row < rowCount; row++)
                    {
                        object functionCode = dgMasterRequestTable[1, row].Value;
                        if (functionCode == null)
                        {
                            continue;
                        }
                        if (GetFunctionCode(functionCode.ToString()) >= 0)
                        {
                            dgMasterRequestTable[8, row].Value = monitorOperand.OperandString;
                            monitorOperand.IncrementOperand(1u);
                        }
                        else
                        {
                            dgMasterRequestTable[8, row].Value = string.Empty;
                        }
                    }
                    break;

                default:
                    // Any other operand type clears column 8 in every row, including rows that
                    // have no function code.
                    for (int row = 0; row < rowCount; row++)
                    {
                        dgMasterRequestTable[8, row].Value = string.Empty;
                    }
                    break;
            }
        }

        /// <summary>
        /// Updates the request execution column when the operand changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtREOperand_TextChanged(object sender, EventArgs e)
        {
            // Runs on every text change, so the column is recomputed even while the operand is
            // only partly typed.
            UpdateRequestExecutionOperandColumn();
        }

        /// <summary>
        /// Handles Ctrl+Backspace in the request execution operand
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtREOperand_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Ctrl+Backspace is forwarded to the shared helper; every other key follows
            // normal text box handling.
            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
            {
                HelperFunctions.HandleKeyDownForTextBox(txtREOperand, e);
            }
        }

        /// <summary>
        /// Normalizes the request execution operand when the focus leaves it
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtREOperand_Leave(object sender, EventArgs e)
        {
            string operand = txtREOperand.Text;
            // Only valid allocation numbers are normalized. The text is uppercased and rebuilt as
            // its first letter plus a four-digit number, so "d5" becomes "D0005". It is written
            // back only for relay or data register types; other types are left as typed. Writing
            // the text raises `TextChanged`, which refills the column.
            if (GlobalFunctions.IsValidAllocationNumber(operand))
            {
                operand = operand.ToUpperInvariant();
                IMonitorOperand monitorOperand = new MonitorOperand(operand);
                operand = string.Format("{0}{1:d4}", monitorOperand.OperandString[0], monitorOperand.AllocationNumber);
                monitorOperand.OperandString = operand;
                EnumOperandTypes operandType = GlobalFunctions.GetOperandType(monitorOperand.OperandString);
                if (operandType == EnumOperandTypes.InternalRelay || operandType == EnumOperandTypes.DataRegister)
                {
                    txtREOperand.Text = monitorOperand.OperandString;
                }
            }
        }

        #endregion Request Execution Operand

        #region Public properties
        /// <summary>
        /// Plain accessor for the backing field, with no range checking.
        /// </summary>
        public ushort CommOptions
        {
            get{
                return commOptions;
            }
            set
            {
                commOptions = value;
            }
        }

        /// <summary>
        /// Plain accessor for the backing flag, with no validation.
        /// </summary>
        public bool CommStatusErrorOptions
        {
            get
            {
                return commStatusErrorOptions;
            }
            set
            {
                commStatusErrorOptions = value;
            }
        }

        #endregion Public properties

        #region OverriddenMethods

        /// <summary>
        /// ProcessDialogKey
        /// </summary>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Letter shortcuts apply only when neither operand box, the function code combo nor
            // the error list has focus and the current grid cell is not being edited, so typing in
            // those controls is not treated as a command. D, F and G are accepted but do nothing.
            // The base handler runs in every case, so the key is still processed normally.
            if ((!txtESOperand.Focused) && (!txtREOperand.Focused) && (!dgMasterRequestTable.CurrentCell.IsInEditMode) && (!cmbFunctionCode.Focused) && (!lstErrors.Focused))
            {
                switch (keyData)
                {
                    case Keys.D:
                    case Keys.F:
                    case Keys.G:
                        break;
                    case Keys.I:
                        ImportMasterRequestTableData();
                        break;
                    case Keys.E:
                        ExportMasterRequestTableData();
                        break;
                    case Keys.S:
                        this.GetCommunicationSettings();
                        break;
                    case Keys.O:
                        this.FinalizeMasterRequestTable();
                        break;
                    case Keys.C:
                        this.Close();
                        break;
                    case Keys.H:
                        this.ShowHelp();
                        break;

                }
            }
            return base.ProcessDialogKey(keyData);
        }

        #endregion OverriddenMethods

        /// <summary>
        /// Button to copy
        /// </summary>
        /// <param name="sender"></param> 
        /// <param name="e"></param>
        private void cmnuMRTCopy_Click(object sender, EventArgs e)
        {
            // Context-menu entry that delegates to the clipboard copy of the current cell.
            CopyCurrentCellDataToClipBoard();
        }

        /// <summary>
        /// Button to paste
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnuMRTPaste_Click(object sender, EventArgs e)
        {
            // Context-menu entry that delegates to the clipboard paste into the current cell.
            CopyClipBoardDataToCurrentCell();
        }

        /// <summary>
        /// Button to delete row
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnuMRTDeleteRow_Click(object sender, EventArgs e)
        {
            // Context-menu entry that delegates row deletion to the table logic.
            DeleteRow();
        }

        /// <summary>
        /// Button to add row
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnuMRTInsertRow_Click(object sender, EventArgs e)
        {
            // Context-menu entry that inserts a row above the current one.
            InsertRowAbove();
        }

        /// <summary>
        /// Controls the selected content of the remote host
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void cmbRemoteHost_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changes made while the list is dropped down are ignored; the selection is handled
            // once the list closes.
            var handleSelection = true;
            if (cmbRemoteHost.DroppedDown)
            {
                handleSelection = false;
            }
            if (handleSelection)
            {
                int currentRow = dgMasterRequestTable.CurrentCell.RowIndex;
                // Index 1 is the entry that adds a new host. Adding is refused with an error
                // message once the list already holds 255 hosts.
                if (cmbRemoteHost.SelectedIndex == 1)
                {
                    if (remoteHostListLocal.GetNumberOfRemoteHosts() >= 255)
                    {
                        string s3 = xmlResourceManager.GetMLString("REMOTE_HOST_LIST_EXCEEDS_MAX_LIMIT");
                        string s4 = xmlResourceManager.GetMLString("IDS_MESSAGE_102");
                        MessageBox.Show(s3, s4, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        handleSelection = false;
                    }
                    if (handleSelection)
                    {
                        using (var remoteHostNewDialog = new RemoteHostNewDialog(remoteHostListLocal, tagManager))
                        {
                            if (remoteHostNewDialog.NewModbusTcpHost(portNumberForModbusTCPClient) == DialogResult.OK)
                            {
                                // Builds the host from clones of the dialog's strings, casting the
                                // port numbers to ushort.
                                IRemoteHost item = new RemoteHost(
                                    (string)remoteHostNewDialog.RemoteHost.Clone(),
                                    (ushort)remoteHostNewDialog.Port,
                                    (string)remoteHostNewDialog.Comment.Clone(),
                                    (ushort)remoteHostNewDialog.EthernetPortNumber
                                    );
                                remoteHostListLocal.AddRemoteHost(item);
                                // The updated list is assigned back to the ladder so the new host
                                // is kept outside this dialog.
                                this.ladder.RemoteHostList = remoteHostListLocal;
                                // The label has the form "count: host (port)". For example, a
                                // third host "plc1" on port 502 gives "3: plc1 (502)".
                                string value = remoteHostListLocal.GetNumberOfRemoteHosts().ToString() + ": " + item.Host + " (" +
                                               item.Port.ToString() + ")";
                                this.cmbRemoteHost.Items.Add(value);
                                // Setting the selected item changes the selected index, which
                                // raises this handler again with an index above 1, so the else
                                // branch also runs for the new host.
                                this.cmbRemoteHost.SelectedItem = value;
                                this.dgMasterRequestTable[5, currentRow].Value = value;
                            }
                        }
                    }
                }
                else
                {
                    // Any other entry, including index 0, is copied as text into column 5 of the
                    // current row.
                    this.dgMasterRequestTable[5, currentRow].Value = cmbRemoteHost.SelectedItem.ToString();
                    if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                    {
                        if (dialogType.Equals(DialogType.ModbusTcpClient))
                        {
                            if (chkSynchronizeWithAutoPing.Checked)
                            {
                                // Entries from index 2 onward are hosts. The host at index k+2
                                // gets the online status device address advanced by k, so index 4
                                // uses the base address plus 2.
                                if ((cmbRemoteHost.SelectedIndex) > 1)
                                {
                                    byte[] funcAreaByteArray = ladder.GetPlc().GetFunctionAreaSettings().GetFunctionAreaByteArray();
                                    int mbMasterOnDevAddr = BitConverter.ToUInt16(funcAreaByteArray, _addrAutoOnlineDeviceAddr);
                                    // A non-zero auto ping byte in the function area settings
                                    // fills the online status cell; a zero byte clears it.
                                    if (funcAreaByteArray[_addrAutoPingSetting] != (byte)0)
                                    {
                                        string onlineStatusDeviceAddress = remoteHostListLocal.AutoPingSettings.OnlineDeviceAddress;
                                        dgMasterRequestTable[ColOnlineStatus.Index, currentRow].Value = GlobalFunctions.IncrementOperand(onlineStatusDeviceAddress, (uint)(cmbRemoteHost.SelectedIndex - 2));
                                    }
                                    else
                                    {
                                        dgMasterRequestTable[ColOnlineStatus.Index, currentRow].Value = string.Empty; ;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Enter a key on the keyboard to select the remote host
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbRemoteHost_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter toggles the drop-down, so the list can be opened and closed from the keyboard.
            if (e.KeyCode.Equals(Keys.Return))
            {
                cmbRemoteHost.DroppedDown = !cmbRemoteHost.DroppedDown;
            }
        }

        /// <summary>
        /// When the button is clicked by the user then the dialog box for the selection of the symbol is shown
        /// </summary>
        /// <param name="sender"></param> 
        /// <param name="e"></param>
        private void btnTagNameEditor_Click(object sender, EventArgs e)
        {
            // Records which control opened the picker so `ShowSymbol` knows where to write the
            // result.
            TagNameEditor dialog = new TagNameEditor(tagManager, -1);
            // The type test matches exact types only. Any other sender leaves `buttonName` holding
            // its previous value.
            if (sender.GetType().Equals(typeof(ButtonX)))
            {
                this.buttonName = ((ButtonX)sender).Name;
            }
            else if (sender.GetType().Equals(typeof(DataGridViewX)))
            {
                this.buttonName = "DataGridView";
            }
            // The picker reports the chosen tag through this callback.
            dialog.selectedTag = ShowSymbol;
            dialog.ShowDialog(this);
        }

        /// <summary>
        /// Shows the symbol
        /// </summary>
        /// <param name="symbol"></param>
        public void ShowSymbol(ISymbol symbol, int a_symbolSourceId)
        {
            // A null symbol is ignored. Otherwise, `buttonName` selects the target: one of the two
            // operand boxes, or column 2 of the row recorded in `currentGridRow`. Any other name
            // is ignored.
            if (symbol != null)
            {
                switch (this.buttonName)
                {
                    case "btnREOperand":
                        txtREOperand.Text = symbol.GetTagName(false);
                        break;
                    case "btnESOperand":
                        txtESOperand.Text = symbol.GetTagName(false);
                        break;
                    case "DataGridView":
                        dgMasterRequestTable.Rows[currentGridRow].Cells[2].Value = symbol.GetTagName(false);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Gray out the button option when the text box is enabled or disabled
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtESOperand_EnabledChanged(object sender, EventArgs e)
        {
            // Keeps the browse button's enabled state in step with its text box.
            btnESOperand.Enabled = txtESOperand.Enabled;
        }
        /// <summary>
        /// Keeps the request execution browse button enabled or disabled together with its text
        /// box.
        /// </summary>
        private void txtREOperand_EnabledChanged(object sender, EventArgs e)
        {
            btnREOperand.Enabled = txtREOperand.Enabled;
        }

        /// <summary>
        /// The row and column information for point is to be calculated
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgMasterRequestTable_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only a click on the last cell of a data row counts; header clicks have row index -1
            // and are excluded.
            int comboBoxCol = e.RowIndex > -1 ? dgMasterRequestTable.Rows[e.RowIndex].Cells.Count - 1 : -1;
            if (e.ColumnIndex == comboBoxCol && e.RowIndex > -1)
            {
                currentGridRow = e.RowIndex;

                try
                {
                    // The picker opens only when the cell already holds non-empty text. A null
                    // value throws here, the empty catch absorbs it, and nothing opens.
                    if (!(dgMasterRequestTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Equals("")))
                        btnTagNameEditor_Click(sender, e);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not during
            // finalization; the base class disposal always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
