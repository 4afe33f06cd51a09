/*
 * Writes the master request grid to a delimited text file, parses such a file back into a
 * DataTable, removes quoting from imported comment text, and connects the dialog's keyboard,
 * mouse, combo box and text box events to the grid. Editing runs through CellEnter, which places
 * the function-code or remote-host combo box over those columns, and through
 * EditingControlShowing, which gives the grid's text editor length limits and key filters. Most
 * edits end by recomputing derived columns: column 8 for request execution, and the error-status
 * column, which UpdateErrorStatusColumn fills row by row from the operand text box. For a TCP
 * client on an FT1A PLC type, the remote-host column and column 6 of every row mirror row 0.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces;
using WindLDR.UserControls;
using WindLDR.MessageHandler;
using WindLDR.PLCCommunication;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using WindLDR.DataClasses.Online;
using Enums = WindLDR.Globals.Enums;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Summary description for FC5AModbusMasterSettingsDialog.
    /// </summary>
    public partial class FC5AModbusMasterSettingsDialog : Form
    {
        /// <summary>
        /// Writes one header line, then one line per grid row whose function-code cell (column 1)
        /// is not null, with fields joined by the delimiter. Only the TCP client layout includes
        /// the remote-host field, so header and data lines keep the same field count in both
        /// layouts. Failures are reported in message boxes rather than thrown.
        /// </summary>
        private void ExportDataToFile(string filename, DataGridViewX dataGridView, string delimeter, Encoding encode)
        {
            StreamWriter streamWriter = null;
            try
            {
                streamWriter = new StreamWriter(filename, false, encode);
            }
            catch
            {
                // streamWriter is assigned only when the constructor returns, so a failed open
                // leaves it null and leads to the file-name error message.
                if (streamWriter == null)
                {
                    FileInfo fileInfo = new FileInfo(filename);
                    string message = string.Format(xmlResourceManager.GetMLString("IDS_ErrorWritingFileString"), fileInfo.Name);
                    string caption = xmlResourceManager.GetMLString("IDS_MESSAGE_102");
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    streamWriter.Close();
                }
                return;
            }
            // Set only after Close succeeds, so the catch below shows the disk message only when
            // writing or closing failed.
            bool isFileExported = false;
            try
            {
                // The loop condition is isFileExported, which is still false at this point, so the
                // body runs once.
                do
                {
                    // The header line starts with "// " so it differs from data lines; the column
                    // captions come from the res* fields.
                    StringBuilder line = new StringBuilder("// ");
                    line.Append(resReqNum);
                    line.Append(delimeter);
                    line.Append(resFunctionCode);
                    line.Append(delimeter);
                    line.Append(resMasterAllocNum);
                    line.Append(delimeter);
                    line.Append(resDataSize);
                    if (dialogType == DialogType.ModbusTcpClient)
                    {
                        line.Append(delimeter);
                        line.Append(resRemoteHostNo);
                    }
                    line.Append(delimeter);
                    line.Append(resSlaveNo);
                    line.Append(delimeter);
                    line.Append(resSlaveAddress);
                    streamWriter.WriteLine(line);
                    int rowsCount = dgMasterRequestTable.RowCount;
                    for (int i = 0; i < rowsCount; i++)
                    {
                        object value = dgMasterRequestTable[1, i].Value;
                        if (value != null)
                        {
                            line = new StringBuilder();
                            // GetFunctionCode turns the cell text into a number. 0 and -1 are
                            // handled as separate cases below.
                            int functionCode = GetFunctionCode(value.ToString());
                            // A row with function code 0 keeps its request number and writes "-"
                            // for every other field, in the same positions as a normal row.
                            if (functionCode == 0) //null function code
                            {
                                line.Append(dgMasterRequestTable[0, i].Value.ToString());
                                line.Append(delimeter);
                                line.Append(functionCode);
                                line.Append(delimeter);
                                line.Append('-');
                                line.Append(delimeter);
                                line.Append('-');

                                if (dialogType == DialogType.ModbusTcpClient)
                                {
                                    line.Append(delimeter);
                                    line.Append('-');
                                }

                                line.Append(delimeter);
                                line.Append('-');
                                line.Append(delimeter);
                                line.Append('-');
                                streamWriter.WriteLine(line);
                            }
                            else
                            {
                                // Codes 7 and 8 are written to the file as 15 and 16. For example,
                                // 8 + 8 = 16.
                                if (functionCode == 7 || functionCode == 8)
                                {
                                    functionCode += 8;
                                }
                                // For -1 the StringBuilder stays empty, so WriteLine below writes
                                // a blank line for that row.
                                if (functionCode != -1)
                                {
                                    line.Append(dgMasterRequestTable[0, i].Value.ToString());
                                    line.Append(delimeter);
                                    line.Append(functionCode);
                                    line.Append(delimeter);
                                    string InputValue = dgMasterRequestTable[2, i].Value.ToString();
                                    // Column 2 may hold a tag name. It is written in
                                    // allocation-number form.
                                    string item = HelperFunctions.ConvertAllocationNumber(tagManager, InputValue);
                                    line.Append(item);
                                    line.Append(delimeter);
                                    line.Append(dgMasterRequestTable[3, i].Value.ToString());
                                    if (dialogType == DialogType.ModbusTcpClient)
                                    {
                                        int ipAddress = 0;
                                        // The field stores a number derived from the row's
                                        // position in the remote-host combo list, not the host
                                        // text. Index 0, or text that is not in the list (IndexOf
                                        // returns -1), gives 0. Index 3 gives 3 - 2 + 1 = 2.
                                        int remoteHostIndex = cmbRemoteHost.Items.IndexOf(dgMasterRequestTable[RemoteHost, i].Value.ToString());
                                        if (remoteHostIndex > 0)
                                        {
                                            ipAddress = remoteHostIndex - 2 + 1;
                                        }
                                        line.Append(delimeter);
                                        line.Append(ipAddress.ToString());
                                    }
                                    line.Append(delimeter);
                                    line.Append(dgMasterRequestTable[6, i].Value.ToString());
                                    line.Append(delimeter);
                                    line.Append(dgMasterRequestTable[7, i].Value.ToString());
                                }
                                streamWriter.WriteLine(line);
                            }
                        }
                    }
                } while (isFileExported);
                streamWriter.Close();
                isFileExported = true;
            }
            catch
            {
                // Closes the writer even after a failed write so the file handle is released.
                if (streamWriter != null)
                {
                    streamWriter.Close();
                }
                //Below code should be outside above 'if' to avoid showing of two messageboxes at the time of error in file export
                if (!isFileExported)
                {
                    string message = xmlResourceManager.GetMLString("IDS_DISK_OVER");
                    string caption = xmlResourceManager.GetMLString("IDS_MESSAGE_102");
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Parses a delimited text file into a DataTable. The first line supplies the column names,
        /// and every later line except the last split piece becomes a row of strings. Any exception
        /// returns null: an unreadable file, a duplicate header name, or a line with more fields
        /// than there are columns, because dr[j] would be out of range.
        /// </summary>
        public DataTable ReadFileData(string fileName, string delimeter, Encoding encoding)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataRow dr;
            try
            {
                string[] row;
                using (StreamReader reader = new StreamReader(fileName, encoding))
                {
                    // Lines are split on "\r\n" only. For "A,B\r\n1,2\r\n" the pieces are header
                    // "A,B", data "1,2" and an empty trailing piece.
                    row = reader.ReadToEnd().Split(new string[] { "\r\n" }, StringSplitOptions.None);
                }

                ds.Tables.Add("LDR");
                // ToCharArray makes each character of the delimiter a separator on its own.
                foreach (string th in row[0].Split(delimeter.ToCharArray()))
                {
                    ds.Tables["LDR"].Columns.Add(th, System.Type.GetType("System.String"));
                }
                dt = ds.Tables["LDR"];
                // The loop stops before the last split piece. In the example above that is the
                // empty string after the final newline, so one row is added.
                for (int i = 1; i < row.Length - 1; i++)
                {
                    dr = dt.NewRow();
                    string[] td = row[i].Split(delimeter.ToCharArray());
                    // A line with fewer fields than columns leaves the remaining cells as DBNull.
                    for (int j = 0; j < td.Length; j++)
                    {
                        dr[j] = td[j];
                    }
                    dt.Rows.Add(dr);
                }
                return ds.Tables[0];
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Removes quoting from an imported comment. Outer quotes are stripped and doubled quotes
        /// become single quotes, with four cases depending on whether the text starts and/or ends
        /// with three quotes. A comment that matches no case is returned unchanged. Any exception
        /// is swallowed and returns Comment as it stands at that point, so a change already made
        /// stays. For example, a string of exactly three quotes comes back empty because the first
        /// Remove has already run.
        /// </summary>
        private string ConvertCommentForImport(string Comment, string delimeter)
        {
            try
            {
                char dq = '"';
                string TripleDQ = string.Concat(dq, dq, dq);
                string DoubleDQ = string.Concat(dq, dq);
                // A comment both starting and ending with three quotes keeps one quote at each
                // end. For example, """a""b""" becomes a""b, then a"b, then "a"b". Both branches
                // below produce the same concatenation.
                if (Comment.StartsWith(TripleDQ) && Comment.EndsWith(TripleDQ))
                {
                    Comment = Comment.Remove(0, 3);
                    Comment = Comment.Remove(Comment.Length - 3, 3);
                    string TempComment = Comment.Substring(0, Comment.Length);
                    if (TempComment.Contains(DoubleDQ))
                    {
                        TempComment = TempComment.Replace(DoubleDQ, dq.ToString());
                        Comment = string.Concat(dq, TempComment, dq);
                    }
                    else
                    {
                        Comment = string.Concat(dq, TempComment, dq);
                    }
                }
                else if ((Comment.Contains("\n") || Comment.Contains(delimeter) || Comment.Contains(DoubleDQ))
                    && !Comment.StartsWith(TripleDQ) && !Comment.EndsWith(TripleDQ))
                {
                    string TempComment = Comment.Substring(1, Comment.Length - 2);
                    if (TempComment.Contains(DoubleDQ))
                    {
                        TempComment = TempComment.Replace(DoubleDQ, dq.ToString());
                    }
                    Comment = TempComment;
                }
                else if (Comment.StartsWith(TripleDQ))
                {
                    Comment = Comment.Remove(0, 3);
                    string TempComment = Comment.Substring(0, Comment.Length - 1);
                    if (TempComment.Contains(DoubleDQ) || TempComment.EndsWith(dq.ToString()))
                    {
                        TempComment = TempComment.Replace(DoubleDQ, dq.ToString());
                    }
                    Comment = string.Concat(dq, TempComment);
                }
                else if (Comment.EndsWith(TripleDQ))
                {
                    Comment = Comment.Remove(Comment.Length - 3, 3);
                    string TempComment = Comment.Substring(0, Comment.Length);
                    TempComment = TempComment.Remove(0, 1);
                    if (TempComment.Contains(DoubleDQ) || TempComment.StartsWith(dq.ToString()))
                    {
                        TempComment = TempComment.Replace(DoubleDQ, dq.ToString());
                    }
                    Comment = string.Concat(TempComment, dq);
                }
            }
            catch (System.Exception)
            {

            }
            return Comment;
        }

        private void FC5AModbusMasterSettingsDialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            ShowHelp();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F1 shows help. Ctrl+A is taken only while the autocomplete editor of the allocation
            // column is visible, so its whole text is selected. Every other key uses the default
            // processing.
            switch (keyData)
            {
                case Keys.F1:
                    ShowHelp();
                    return true;
                case Keys.Control | Keys.A:
                    {
                        if (txtCellForAutoComplete != null && txtCellForAutoComplete.Visible)
                        {
                            txtCellForAutoComplete.SelectAll();
                            return true;
                        }
                    }
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The operand boxes are turned into allocation-number form before
            // FinalizeMasterRequestTable runs. The dialog converts them back with ConvertTagName
            // on load and when a plain grid cell is entered.
            txtESOperand.Text = HelperFunctions.ConvertAllocationNumber(tagManager, txtESOperand.Text);
            txtREOperand.Text = HelperFunctions.ConvertAllocationNumber(tagManager, txtREOperand.Text);
            FinalizeMasterRequestTable();
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            ImportMasterRequestTableData();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            ExportMasterRequestTableData();
        }

        private void btnCommunicationSettings_Click(object sender, EventArgs e)
        {
            GetCommunicationSettings();
        }

        private void rdbREOperand_CheckedChanged(object sender, EventArgs e)
        {
            // When request execution is set to unused, the text box is disabled and column 8 is
            // blanked in every row. Otherwise UpdateRequestExecutionOperandColumn refills that
            // column.
            if (rdbREOperandUnuse.Checked)
            {
                txtREOperand.Enabled = false;
                for (int i = 0; i < dgMasterRequestTable.RowCount; i++)
                {
                    dgMasterRequestTable[8, i].Value = string.Empty;
                }
            }
            else
            {
                txtREOperand.Enabled = true;
                UpdateRequestExecutionOperandColumn();
            }
        }

        private void rdbESOperand_CheckedChanged(object sender, EventArgs e)
        {
            // When error status is set to unused, the text box and both dependent check boxes are
            // disabled, the check boxes are unchecked, and the error-status column is cleared in
            // every row. Choosing use enables them again and renumbers the column.
            if (rdbESOperandUnuse.Checked)
            {
                txtESOperand.Enabled = false;
                chkSingleStatusDR.Checked = false;
                chkSingleStatusDR.Enabled = false;
                chkStatusCommuncation.Enabled = false;
                chkStatusCommuncation.Checked = false;
                for (int i = 0; i < dgMasterRequestTable.RowCount; i++)
                {
                    dgMasterRequestTable[ErrorStatus, i].Value = string.Empty;
                }
            }
            else
            {
                txtESOperand.Enabled = true;
                chkSingleStatusDR.Enabled = true;
                chkStatusCommuncation.Enabled = true;
                UpdateErrorStatusColumn();
            }
        }

        private void lstErrors_DoubleClick(object sender, EventArgs e)
        {
            // errorItems is read by the list's selected index, so its entries must stay in the
            // same order as lstErrors.
            int index = lstErrors.SelectedIndex;

            if (index < 0)
                return;

            ErrorItem errItem;
            errItem = (ErrorItem)errorItems[index];
            if (errItem != null)
            {
                // Items with the information-mask bit point at a grid cell. Row is stored
                // one-based, which is why 1 is subtracted before selecting.
                if ((errItem.Code & (int)ErrorItem.ErrorCodes.ERR_INFORMATION_MASK) > 0)
                {
                    dgMasterRequestTable[errItem.Col, errItem.Row - 1].Selected = true;
                }
                else if (errItem.Code == (int)ErrorItem.ErrorCodes.ERR_INVALID_OPERAND_RE)
                {
                    if (rdbREOperandUse.Checked)
                    {
                        txtREOperand.Focus();
                        txtREOperand.SelectAll();
                    }
                    else
                    {
                        rdbREOperandUnuse.Focus();
                    }
                }
                else
                {
                    // Any other code is treated as an error-status operand problem. Focus goes to
                    // the text box or to the unused radio button, whichever is active.
                    if (rdbESOperandUse.Checked)
                    {
                        txtESOperand.Focus();
                    }
                    else
                    {
                        rdbESOperandUnuse.Focus();
                    }
                }
            }
        }

        private void cmbFunctionCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While the list is dropped down, changing the selection does nothing, so scrolling
            // through the items does not rewrite the row. The value is written once the list is
            // closed.
            if (cmbFunctionCode.DroppedDown)
            {
                //Update value only if user selects a function code
                return;
            }
            // The chosen code is written to the current row. The row's style and function-code
            // data are then refreshed, and both operand columns are recomputed because they depend
            // on which rows have a code.
            int currentRow = dgMasterRequestTable.CurrentCell.RowIndex;
            dgMasterRequestTable[FunctionCode, currentRow].Value = cmbFunctionCode.SelectedItem.ToString();
            UpdateGridRowStyle(currentRow);
            UpdateFunctionCode(currentRow);
            UpdateRequestExecutionOperandColumn();
            UpdateErrorStatusColumn();
        }

        private void cmbFunctionCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter toggles the drop-down list, so the keyboard can open and close it.
                cmbFunctionCode.DroppedDown = !cmbFunctionCode.DroppedDown;
            }
        }

        private void dgMasterRequestTable_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            //Hide controls when other cell is clicked.
            if (cmbFunctionCode.Visible == true)
            {
                // The combo boxes sit over the grid instead of inside cells, so they are hidden
                // whenever the current cell changes.
                cmbFunctionCode.Visible = false;
            }
            if (cmbRemoteHost.Visible == true)
            {
                cmbRemoteHost.Visible = false;
            }
        }

        private void dgMasterRequestTable_Paint(object sender, PaintEventArgs e)
        {
            DrawFocusRectangle();
        }

        private void dgMasterRequestTable_KeyDown(object sender, KeyEventArgs e)
        {
            bool isCurrentCellInFunctionCodeColumn = dgMasterRequestTable.CurrentCell.ColumnIndex == FunctionCode;
            bool isCurrentCellInRemoteHostColumn = dgMasterRequestTable.CurrentCell.ColumnIndex == RemoteHost;

            // Enter starts editing the current cell instead of moving to the next row. It is
            // always marked handled, and the combo-box columns and read-only cells are left to
            // their own handling.
            if (e.KeyCode == Keys.Return )
            {
                if (dgMasterRequestTable.Focused
                    && dgMasterRequestTable.CurrentCell != null
                    && !isCurrentCellInFunctionCodeColumn
                    && !isCurrentCellInRemoteHostColumn
                    && !dgMasterRequestTable.CurrentCell.ReadOnly)
                {
                    dgMasterRequestTable.BeginEdit(true);
                }
                e.Handled = true;
            }
        }

        private void dgMasterRequestTable_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Ignored while the function-code list is open, so moving the highlight does not
            // reposition the combo box.
            if (cmbFunctionCode.DroppedDown)
            {
                return;
            }

            bool isCellInFunctionCodeColumn = dgMasterRequestTable.CurrentCell.ColumnIndex == FunctionCode;
            bool isCellInRemoteHostColumn = dgMasterRequestTable.CurrentCell.ColumnIndex == RemoteHost;
            if (isCellInFunctionCodeColumn)
            {
                //Show function code selection combo box
                ShowFunctionCodeComboBox(dgMasterRequestTable.CurrentCell.RowIndex);
                cmbFunctionCode.Focus();
            }
            else if( isCellInRemoteHostColumn && CanEdit( dgMasterRequestTable.CurrentCell.RowIndex, RemoteHost) != 0 )
            {
                ShowRemoteHostComboBox(dgMasterRequestTable.CurrentCell.RowIndex);
                cmbRemoteHost.Focus();

            }
            else
            {
                // Leaving the combo-box columns puts focus back on the grid, and the operand boxes
                // are shown in tag-name form again.
                dgMasterRequestTable.Focus();
                txtESOperand.Text = HelperFunctions.ConvertTagName(tagManager, txtESOperand.Text);
                txtREOperand.Text = HelperFunctions.ConvertTagName(tagManager, txtREOperand.Text);
            }
        }

        /// <summary>
        /// A change in row 0 is copied to rows 1 through the end, and row 0 itself is not written.
        /// A change in another valid row resets only that row to valueToFill. Row numbers outside
        /// the grid are ignored. In practice rows 1 and up cannot keep their own value.
        /// </summary>
        private void FillSameSettingsToAllRows(int row, int column, string valueToFill)
        {
            if (row == 0)//0th row
            {
                for (int i = 1; i < dgMasterRequestTable.RowCount; i++)
                {
                    dgMasterRequestTable[column, i].Value = valueToFill;
                }
            }
            else if (1 <= row && row < dgMasterRequestTable.RowCount)   //advanced to 1st row..And all rows
            {
                dgMasterRequestTable[column, row].Value = valueToFill;
            }

        }
        /// <summary>
        /// Reads the row-0 value of column 6 or of the remote-host column and spreads it with
        /// FillSameSettingsToAllRows. Other columns are left alone. For example, editing row 3 of
        /// column 6 puts row 0's value back into row 3.
        /// </summary>
        private void UpdateReadOnlyColumns(int row, int column)
        {
            string ipAddress = string.Empty;

            if (column == 6 || column == RemoteHost)
            {
                if (0 <= row && dgMasterRequestTable[column, 0].Value != null)
                {
                    ipAddress = dgMasterRequestTable[column, 0].Value.ToString();
                }
            }

            if (column == 6)
            {
                FillSameSettingsToAllRows(row, column, ipAddress);
            }

            if (column == RemoteHost)
            {
                // The remote-host placeholder text is stored as an empty string, so rows copy "no
                // host" instead of the prompt text.
                if (ipAddress == xmlResourceManager.GetMLString("SELECT_REMOTE_HOST_0"))
                {
                    ipAddress = string.Empty;
                }
                FillSameSettingsToAllRows(row, column, ipAddress);
            }
        }

        private void dgMasterRequestTable_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Row-0 mirroring applies only to a TCP client on an FT1A PLC type.
            if (dialogType == DialogType.ModbusTcpClient && GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                UpdateReadOnlyColumns(e.RowIndex, e.ColumnIndex);
            }
        }

        private void dgMasterRequestTable_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right click selects the clicked cell, so row commands that use CurrentCell or the
            // selection act on it. Clicks on headers, where the index is -1, are ignored.
            if (e.Button == MouseButtons.Right
                       && e.ColumnIndex != -1
                       && e.RowIndex != -1)
            {
                dgMasterRequestTable[e.ColumnIndex, e.RowIndex].Selected = true;
            }
        }

        /// <summary>
        /// Removes the current row and adds an empty row at the end so the row count stays the
        /// same. Request numbers and both operand columns are recomputed because they follow row
        /// position.
        /// </summary>
        private void DeleteRow()
        {
            //delete the selected row.
            dgMasterRequestTable.Rows.RemoveAt(dgMasterRequestTable.CurrentCell.RowIndex);
            //append a row at the last
            dgMasterRequestTable.Rows.Add();
            UpdateRequestNumberColumn();
            UpdateRequestExecutionOperandColumn();
            UpdateErrorStatusColumn();
        }

        /// <summary>
        /// Inserts an empty row above the current one. If that makes the grid exceed maxRows, the
        /// last row is dropped. The clicked column stays selected on the new row, and
        /// position-dependent columns are recomputed.
        /// </summary>
        private void InsertRowAbove()
        {
            int row = dgMasterRequestTable.CurrentCell.RowIndex;
            int column = dgMasterRequestTable.CurrentCell.ColumnIndex;
            //insert a row above the selected row..
            dgMasterRequestTable.Rows.Insert(row, 1);
            //since rows index are incemented by 1 we need to remove the last row as the total no. of rows are to be retained
            if (dgMasterRequestTable.RowCount > maxRows)
            {
                dgMasterRequestTable.Rows.RemoveAt(dgMasterRequestTable.RowCount - 1);
            }
            //set focus on the cell that we inserted above it.
            dgMasterRequestTable[column, row].Selected = true;
            UpdateRequestNumberColumn();
            UpdateRequestExecutionOperandColumn();
            UpdateErrorStatusColumn();
            if (dialogType == DialogType.ModbusTcpClient && GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                // Inserting at row 0 moves the old first row to row 1, so its remote host and
                // column-6 value are copied up into the new row 0 and row 1 is restyled. Any other
                // inserted row takes both values from row 0.
                if (0 == row)
                {
                    dgMasterRequestTable[RemoteHost, 0].Value = dgMasterRequestTable[RemoteHost, 1].Value;
                    dgMasterRequestTable[6, 0].Value = dgMasterRequestTable[6, 1].Value;
                    UpdateGridRowStyle(1);
                }
                else
                {
                    UpdateReadOnlyColumns(row, RemoteHost);
                    UpdateReadOnlyColumns(row, 6);
                }
            }
        }

        private void dgMasterRequestTable_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Ctrl+C and Ctrl+V copy the current cell to the clipboard and paste into it.
            if (e.Control && e.KeyCode == Keys.C)
            {
                CopyCurrentCellDataToClipBoard();
            }
            else if (e.Control && e.KeyCode == Keys.V)
            {
                CopyClipBoardDataToCurrentCell();
            }
        }

        private void chkSingleStatusDR_CheckedChanged(object sender, EventArgs e)
        {
            UpdateErrorStatusColumn();
        }

        private void FC5AModbusMasterSettingsDialog_Load(object sender, EventArgs e)
        {
            // Focus starts on the grid, and the operand boxes are shown in tag-name form.
            dgMasterRequestTable.Select();
            dgMasterRequestTable.Focus();
            txtESOperand.Text = HelperFunctions.ConvertTagName(tagManager, txtESOperand.Text);
            txtREOperand.Text = HelperFunctions.ConvertTagName(tagManager, txtREOperand.Text);
        }
        private void txtCell_KeyPress(object sender, KeyPressEventArgs e)
        {
            // In hex mode, the slave-address column accepts only hex digits and control characters
            // such as Backspace.
            if (chkUseHexValueForSlave.Checked && dgMasterRequestTable.CurrentCell.ColumnIndex == SlaveAddress)
            {
                if (!GlobalFunctions.IsHexChar(e.KeyChar) && !Char.IsControl(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
            else
            {
                //allow only numerical values
                if (!HelperFunctions.ValidateChar(NumberValidation.PositiveInteger, e.KeyChar, (TextBox)sender))
                {
                    //restrict to only this char from being entered
                    e.Handled = true;
                }
                else if (Convert.ToInt32(e.KeyChar) == 127)
                {
                    e.Handled = true;
                    int selectionStart = ((TextBox)sender).SelectionStart;
                    if (!string.IsNullOrEmpty(((TextBox)sender).SelectedText))
                    {
                        ((TextBox)sender).SelectedText = "";
                    }
                    else if (selectionStart != 0)
                    {
                        ((TextBox)sender).Text = ((TextBox)sender).Text.Remove(selectionStart - 1, 1);
                        ((TextBox)sender).SelectionStart = selectionStart - 1;
                    }
                    return;
                }
            }

        }
        /// <summary>
        /// The allocation-number column allows any characters, including tag names, and handles
        /// only DEL (127) the same way as in txtCell_KeyPress.
        /// </summary>
        private void txtCellMaster_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt32(e.KeyChar) == 127)
            {
                e.Handled = true;
                int selectionStart = ((TextBox)sender).SelectionStart;
                if (!string.IsNullOrEmpty(((TextBox)sender).SelectedText))
                {
                    ((TextBox)sender).SelectedText = "";
                }
                else if (selectionStart != 0)
                {
                    ((TextBox)sender).Text = ((TextBox)sender).Text.Remove(selectionStart - 1, 1);
                    ((TextBox)sender).SelectionStart = selectionStart - 1;
                }
            }
        }

        /// <summary>
        /// Converts every non-empty slave address between decimal and hex when the check box
        /// changes. To hex, the value is reduced modulo RANGE_100000, lowered by one if it is at
        /// least 1, then converted, zero-padded to four characters and upper-cased. For example, 17
        /// becomes 16 before conversion. Back to decimal adds one, and FormatSlaveAddress restores
        /// the bank prefix.
        /// </summary>
        private void chkUseHexValueForSlave_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < dgMasterRequestTable.RowCount; i++)
            {
                if (dgMasterRequestTable[SlaveAddress, i].Value != null && !string.IsNullOrEmpty(dgMasterRequestTable[SlaveAddress, i].Value.ToString()))
                {
                    if (chkUseHexValueForSlave.Checked)
                    {
                        int slaveAddress = Convert.ToInt32(dgMasterRequestTable[SlaveAddress, i].Value.ToString()) % Constants.RANGE_100000;
                        if(slaveAddress >= 1)
                        {
                            slaveAddress--;
                        }
                        
                        dgMasterRequestTable[SlaveAddress, i].Value = GlobalFunctions.IntToHex(slaveAddress).PadLeft(4,'0').ToUpperInvariant();
                    }
                    else
                    {
                        string tempAllocAdd = dgMasterRequestTable[SlaveAddress, i].Value.ToString();
                        int slaveAddress = GlobalFunctions.HexToInt(tempAllocAdd) + 1;
                        tempAllocAdd = FormatSlaveAddress(i, slaveAddress);
                        dgMasterRequestTable[SlaveAddress, i].Value = tempAllocAdd;
                    }
                }
            }
        }
        /// <summary>
        /// Builds the decimal slave-address text for the row's function code. A code of 0 or below
        /// returns the cell's current text unchanged. Bank 0 gives the remainder as six zero-padded
        /// digits, so 17 becomes "000017". Another bank gives bank * RANGE_100000 + remainder when
        /// the value's quotient is not already that bank.
        /// </summary>
        private string FormatSlaveAddress(int rowIndex, int slaveAddress)
        {
            string address = dgMasterRequestTable[SlaveAddress, rowIndex].Value.ToString();
            //if the prefix no is not correct then this code same the prefix no..
            int functionCode = GetFunctionCode(dgMasterRequestTable[FunctionCode, rowIndex].Value.ToString());
            if (functionCode > 0)
            {
                int addressType = GetModbusAddressBank(functionCode);
                if (addressType == 0)
                {
                    address = string.Format( "{0:d6}", (slaveAddress % Constants.RANGE_100000));
                }
                else if (slaveAddress / Constants.RANGE_100000 != addressType)
                {
                    address = string.Format("{0}", (addressType * Constants.RANGE_100000 + slaveAddress % Constants.RANGE_100000));
                }
            }
            return address;
        }

        private void txtCell_Leave(object sender, EventArgs e)
        {
            int column = dgMasterRequestTable.CurrentCell.ColumnIndex;
            if (column == AllocationNumberReadWrite || column == SlaveAddress)
            {
                // CanonicalForm receives only the cell position, so the typed text is stored in
                // the cell first. The normalized result is then written back.
                dgMasterRequestTable.CurrentCell.Value = txtCell.Text;
                txtCell.Text = CanonicalForm(dgMasterRequestTable.CurrentCell.ColumnIndex, dgMasterRequestTable.CurrentCell.RowIndex);
                dgMasterRequestTable.CurrentCell.Value = txtCell.Text;
            }
        }

        private void dgMasterRequestTable_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            int column = dgMasterRequestTable.CurrentCell.ColumnIndex;
            // DataGridView reuses its editing TextBox, so each handler is removed before it is
            // added. This stops one edit from running a handler twice. Max lengths are 4 for a hex
            // slave address, 6 for a decimal one, and 5 for columns 3 and 6.
            if (column == 3 ||
                column == 6 ||
                column == SlaveAddress)
            {
                txtCell = new TextBox();
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    textBoxValue = ((DataGridViewTextBoxEditingControl)e.Control).Text;
                    txtCell = (TextBox)e.Control;
                    if (column == SlaveAddress)
                    {
                        if (chkUseHexValueForSlave.Checked)
                        {
                            txtCell.MaxLength = 4;
                        }
                        else
                        {
                            txtCell.MaxLength = 6;
                        }
                    }
                    else
                    {
                        txtCell.MaxLength = 5;
                    }
                    txtCell.KeyPress -= new KeyPressEventHandler(txtCell_KeyPress);
                    txtCell.Leave -= new EventHandler(txtCell_Leave);
                    txtCell.KeyPress += new KeyPressEventHandler(txtCell_KeyPress);
                    txtCell.Leave += new EventHandler(txtCell_Leave);
                }
            }
            if (column == AllocationNumberReadWrite)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    textBoxValue = ((DataGridViewTextBoxEditingControl)e.Control).Text;
                    txtCell = (TextBox)e.Control;
                    // The numeric filter is removed because the editor may still carry it from a
                    // previous edit in a numeric column. The allocation column uses
                    // txtCellMaster_KeyPress instead, plus tag autocomplete.
                    txtCell.KeyPress -= new KeyPressEventHandler(txtCell_KeyPress);
                    txtCell.Leave -= new EventHandler(txtCell_Leave);
                    txtCell.KeyPress += new KeyPressEventHandler(txtCellMaster_KeyPress);
                    txtCell.Leave += new EventHandler(txtCell_Leave);
                    // This reference is what lets Ctrl+A in ProcessCmdKey select this editor's
                    // text.
                    txtCellForAutoComplete = (TextBox)e.Control;
                    TagManager.TagDataGridView dataGridView = new TagManager.TagDataGridView();
                    dataGridView.SetAutoCompleteCustomSource(txtCellForAutoComplete);
                }
            }
        }

        /// <summary>
        /// Refills the error-status column from the operand box. A tag name is first resolved to an
        /// allocation number through the symbol table, falling back to the raw text. Only a
        /// data-register operand is used, and it is normalized to D plus four digits, so allocation
        /// 5 gives "D0005". Rows with a code of 0 or above receive the operand, and it is advanced
        /// by one for each row unless the single-status box is checked and enabled. Rows with a
        /// negative code are cleared. Rows with a null function-code value are left as they are.
        /// </summary>
        private void UpdateErrorStatusColumn()
        {
            string errStat = txtESOperand.Text;

            string tempErrStat = tagManager.GetSymbolTable(symbolTableID).GetAllocationNumber(txtESOperand.Text);
            errStat = string.IsNullOrEmpty(tempErrStat) ? errStat : tempErrStat;

            // get allocation number
            IMonitorOperand iMonitorOperand = new MonitorOperand(errStat);

            // is data register type? if not, clear the column
            if (iMonitorOperand.OperandType == EnumOperandTypes.DataRegister)
            {
                iMonitorOperand.OperandString = "D" + iMonitorOperand.AllocationNumber.ToString("0000");
                
                for (int i = 0; i < dgMasterRequestTable.RowCount; i++)
                {
                    object value = dgMasterRequestTable[FunctionCode, i].Value;
                    if (value != null)
                    {
                        int functionCode = GetFunctionCode(value.ToString());
                        if (functionCode >= 0)
                        {
                            if (rdbESOperandUse.Checked)
                            {
                                dgMasterRequestTable[ErrorStatus, i].Value = iMonitorOperand.OperandString;
                                if (chkSingleStatusDR.Enabled && !chkSingleStatusDR.Checked)
                                {
                                    iMonitorOperand.IncrementOperand(1);
                                }
                            }
                            else
                            {
                                dgMasterRequestTable[ErrorStatus, i].Value = string.Empty;
                            }
                        }
                        else
                        {
                            dgMasterRequestTable[ErrorStatus, i].Value = string.Empty;
                        }
                    }
                }
            }
            else
            {
                // An operand that is not a data register leaves no valid status operand, so every
                // row is cleared.
                for (int i = 0; i < dgMasterRequestTable.RowCount; i++)
                {
                    dgMasterRequestTable[ErrorStatus, i].Value = string.Empty;
                }
            }
        }

        private void txtESOperand_TextChanged(object sender, EventArgs e)
        {
            // Renumbers the column on every keystroke, so the grid follows the text box while it
            // is typed in.
            UpdateErrorStatusColumn();
        }

        private void txtESOperand_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Backspace is handed to HandleKeyDownForTextBox.
            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
            {
                HelperFunctions.HandleKeyDownForTextBox(txtESOperand, e);
            }
        }

        private void txtESOperand_Leave(object sender, EventArgs e)
        {
            string text = txtESOperand.Text;
            uint result;
            // A number with no prefix is treated as a data register, so "12" is checked as "D12".
            if (uint.TryParse(text, out result))
            {
                text = "D" + text;
            }
            // A valid allocation number is upper-cased and reformatted to its first character plus
            // four digits, so "d12" becomes "D0012". Text that is not valid, such as a tag name,
            // is left as typed.
            if (GlobalFunctions.IsValidAllocationNumber(text))
            {
                text = text.ToUpperInvariant();
                IMonitorOperand operand = new MonitorOperand(text);
                txtESOperand.Text = string.Format("{0}{1:d4}", operand.OperandString[0], operand.AllocationNumber);
            }
        }
    }
}
