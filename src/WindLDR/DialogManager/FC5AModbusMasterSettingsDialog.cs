/*
 * Implements the validation, communication-settings and file import/export logic of a Modbus
 * master (serial or TCP client) dialog that edits a request table held in a DataGridView.
 * FinalizeMasterRequestTable checks the grid and operand text boxes, adds each problem to the
 * error list, and leaves canClose false with DialogResult.None so the dialog stays open until
 * every check passes. GetCommunicationSettings opens a serial or TCP sub-dialog and copies the
 * accepted values back into fields or connectionSettings. The import path reads a CSV or
 * tab-delimited file into a DataTable, refills the grid row by row and runs the same Check*
 * helpers on each row. Export writes the grid back out using the delimiter and encoding chosen by
 * the file extension.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.CommonInterfaces.RungManagement;
using Enums = WindLDR.Globals.Enums;

namespace WindLDR.DialogManager
{

    /// <summary>
    /// Summary description for FC5AModbusMasterSettingsDialog.
    /// </summary>
    public partial class FC5AModbusMasterSettingsDialog : System.Windows.Forms.Form
    {
        #region Helper functions
        /// <summary>
        /// Shows the help.
        /// </summary>
        private void ShowHelp()
        {
            //if this master setting is for Modbus TCP client.
            if (dialogType == DialogType.ModbusTcpClient)
            {
                // The TCP client topic is 854 for FT1A and FC6A help files, and also for any other
                // PLC type, which uses the FC5A help file.
                if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                    GlobalFunctions.ShowHelp(this, Enums.HelpFileType.FT1A, 854);
                else if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                    GlobalFunctions.ShowHelp(this, Enums.HelpFileType.FC6AMicroSmart, 854);
                else
                    GlobalFunctions.ShowHelp(this, Enums.HelpFileType.FC5A, 854);
            }
            else
            {
                // The serial master topic is 880 for FT1A and FC6A; any other PLC type opens the
                // FC4A file at the IDH_MODBUS_MASTER_DLG topic.
                if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                    GlobalFunctions.ShowHelp(this, Enums.HelpFileType.FT1A, 880);
                else if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                    GlobalFunctions.ShowHelp(this, Enums.HelpFileType.FC6AMicroSmart, 880);
                else
                    GlobalFunctions.ShowHelp(this, Enums.HelpFileType.FC4A, IDH_MODBUS_MASTER_DLG);
            }
        }
        /// <summary>
        /// To collect all the errors appearances and 
        /// </summary>
		private void FinalizeMasterRequestTable()
		{
			// Starts optimistic; each failing check below sets canClose to false, and the caller
			// reads it to decide whether the dialog may close.
			canClose = true;

			// Earlier errors are cleared so that the list shows only what this pass finds.
			ClearErrorList();

			// Counts the grid rows whose function-code column maps to a code of zero or more; this
			// count sets the required size of the execution and status operands.
			int totalRequest = dgMasterRequestTable.RowCount;

			//Count total instruction size.
			int totalInstSize = 0;
			for( int i=0; i<totalRequest; i++ )
			{
				// An empty cell keeps -1 and is not counted.
				int funcCode = -1;

				if( dgMasterRequestTable[1, i].Value != null)
				{
					funcCode = GetFunctionCode(dgMasterRequestTable[1, i].Value.ToString());
				}

				if( funcCode >= 0 )
				{
					totalInstSize++;
				}
			}

			// A table with no usable request cannot be finalized; the error is shown and the
			// method returns before any other check.
			if( totalInstSize == 0 )
			{
				canClose = false;
				string strError	= resMess05;
                // 4097 is the error-list identifier used for this table-wide error.
                AddErrorToList(strError, 4097);

                // None keeps the modal dialog open even if it was closed through an OK button.
                this.DialogResult = DialogResult.None;

                //Before leaving here we need to reject the tag name entered.
                this.txtESOperand.Text = HelperFunctions.ConvertTagName(this.tagManager, this.txtESOperand.Text);
                // Both operand boxes get the same ConvertTagName treatment on every early exit
                // from this method.
                this.txtREOperand.Text = HelperFunctions.ConvertTagName(this.tagManager, this.txtREOperand.Text);
                return;
			}

			// Default of one request-execution operand, used when the operand box is empty.
			int masterReq = 1;

            // A data register gives 16 execution bits, so the count is rounded up to whole
            // registers: 20 requests give 20/16 = 1 plus 1 for the remainder 4, which is 2
            // registers; 16 requests give exactly 1. Any other operand type needs one bit per
            // request.
            if (!string.IsNullOrEmpty(this.txtREOperand.Text))
            {
                if (((CommonInterfaces.IMonitorOperand)new DataClasses.Online.MonitorOperand(this.txtREOperand.Text)).OperandType == Enums.EnumOperandTypes.DataRegister)
                    masterReq = (totalInstSize/16) + ((totalInstSize%16)>0 ? 1 : 0) ;
                else
                    masterReq = totalInstSize;
            }

			// Master request table.
			// Check for Request Number validity first.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                // On FC6A a TCP client uses the checkbox to enable the request-execution operand,
                // while a serial master uses the radio button.
                if (dialogType == DialogType.ModbusTcpClient)
                {
                    if (chkRequestExecutionDevice.Checked)
                    {
                        // A null result means the operand and its required size are valid;
                        // otherwise the text is the message to show.
                        string strError = CheckRequestExecutionOperand(txtREOperand.Text, masterReq);

                        if (null != strError)
                        {
                            AddErrorToList(strError, 4096);
                            canClose = false;
                        }
                    }    
                }
                else
                {
                    // Serial master on FC6A: same check as above, enabled by the radio button.
                    if (rdbREOperandUse.Checked)
                    {
                        string strError = CheckRequestExecutionOperand(txtREOperand.Text, masterReq);

                        if (null != strError)
                        {
                            AddErrorToList(strError, 4096);
                            canClose = false;
                        }
                    }
                }
                
                // The error-status operand is checked for one register per request, or for a
                // single register when all requests share one status register.
                if (rdbESOperandUse.Checked)
                {
                    if (chkSingleStatusDR.Checked)
                    {
                        // Overwriting totalInstSize here only affects the size passed to
                        // CheckErrorStatus; the per-row loop below uses the grid row count.
                        totalInstSize = 1;
                    }

                    string strError = CheckErrorStatus(txtESOperand.Text, totalInstSize);

                    if (null != strError)
                    {
                        AddErrorToList(strError, 8192);
                        canClose = false;
                    }
                }
            }
            else
            {
                // Non-FC6A PLCs always use the radio buttons for both operands.
                if (rdbREOperandUse.Checked)
                {
                    string strError = CheckRequestExecutionOperand(txtREOperand.Text, masterReq);

                    if (null != strError)
                    {
                        AddErrorToList(strError, 4096);
                        canClose = false;
                    }
                }
                if (rdbESOperandUse.Checked)
                {
                    if (chkSingleStatusDR.Checked)
                    {
                        totalInstSize = 1;
                    }

                    string strError = CheckErrorStatus(txtESOperand.Text, totalInstSize);

                    if (null != strError)
                    {
                        AddErrorToList(strError, 8192);
                        canClose = false;
                    }
                }
            }

            //clear the slave number list.
            slaveNumberList.Clear();

            //if the dialog type is Modbus TCP, then add the checkbox information into connection settings
            if (dialogType == DialogType.ModbusTcpClient)
            {
                // For TCP the two checkbox states are stored in the connection settings object.
                connectionSettings.CommonDrEnabled = chkSingleStatusDR.Checked;
                connectionSettings.CommonFailEnabled = chkStatusCommuncation.Checked;
            }
            else
            {
                //If SINGLESTATUS_DR is checked than CommOptions should have SINGLESTATUS_DR enabled.
                if (chkSingleStatusDR.Checked)
                {
                    // Sets the bit here. It is cleared below when the checkbox is unchecked.
                    CommOptions |= 0x8000;
                }
                else
                {
                    // Clears bit 0x8000 and keeps the low 15 bits, so the transmission wait time
                    // stored in CommOptions is preserved.
                    CommOptions &= 0x7FFF;
                }

                // The serial master keeps the communication status flag in its own field.
                commStatusErrorOptions = this.chkStatusCommuncation.Checked;
            }

            // Per-row validation; only rows with a function code above zero are checked, so code 0
            // rows count toward the size above but are not validated here.
            for( int i=0; i<totalRequest; i++ )
			{
				// Column 1 holds the function code text, 2 the PLC operand, 3 the data size, 5 the
				// remote host, 6 the slave number and 7 the slave address.
				object reqCol = dgMasterRequestTable[1, i].Value;

                if (reqCol != null)
                {
                    int funcCode = GetFunctionCode(reqCol.ToString());

                    if (funcCode > 0)
                    {
                        //process data size column.
                        reqCol = dgMasterRequestTable[3, i].Value;
                        string strTemp = reqCol != null ? reqCol.ToString() : null;
                        // CheckInstDataSize may rewrite the text through ref, and the result is
                        // written back to the cell before it is read again.
                        string strError = CheckInstDataSize(ref strTemp, i, funcCode);
                        dgMasterRequestTable[3, i].Value = strTemp;

                        if (null != strError)
                        {
                            // Error identifiers are offset by the column kind plus the 1-based row
                            // number, so each cell gets its own entry.
                            AddErrorToList(strError, OffsetDataSize + i + 1);
                            canClose = false;
                        }

                        //check for invalid PLC operands
                        reqCol = dgMasterRequestTable[3, i].Value;
                        int DataSize = 0;

                        strTemp = reqCol != null ? reqCol.ToString() : null;
                        // A data size that does not parse leaves DataSize at 0, and the operand
                        // check below runs with that size.
                        int.TryParse(strTemp, out DataSize);

                        //Check PLC Operand
                        string strPLCOperand = string.Empty;

                        if (dgMasterRequestTable[2, i].Value != null)
                        {
                            string str = dgMasterRequestTable[2, i].Value.ToString();

                            // The operand text is converted and stored back in the grid, so the
                            // table keeps the converted form after validation.
                            str = HelperFunctions.ConvertAllocationNumber(this.tagManager, str);

                            dgMasterRequestTable[2, i].Value = strPLCOperand = str;
                        }

                        strError = CheckInstPlcOperand(strPLCOperand, i, DataSize);
                        if (null != strError)
                        {
                            // Operand errors use the 8192 base plus the 1-based row number.
                            AddErrorToList(strError, 8192 + i + 1);
                            canClose = false;
                        }

                        //Remote host ID - when the dialog is for Modbus TCP only.
                        int remoteHostID = -1;
                        if (dialogType == DialogType.ModbusTcpClient)
                        {
                            // For TCP the remote host cell is read with ToString, so this path
                            // needs a value in column 5.
                            string remoteHostValue = dgMasterRequestTable[5, i].Value.ToString();
                            // The host ID is the combo item index minus 1: the item at index 2
                            // gives ID 1, index 4 gives ID 3. Text not found in the combo gives -1
                            // - 1 = -2, which fails the check below.
                            remoteHostID = cmbRemoteHost.Items.IndexOf(remoteHostValue) - 2 + 1;

                            if ((remoteHostValue.ToString() == String.Empty) || (remoteHostID < 0))
                            {
                                // An empty host cell or a negative ID is reported as an
                                // unconfigured remote host.
                                strError = xmlResourceManager.GetMLString("REMOTE_HOST_ID_UNCONFIGURED_0");
                                AddErrorToList(strError, OffsetRemoteHostId + i + 1);
                                canClose = false;
                            }

                            // When FC6A auto-ping synchronization is on, column 9 is checked in
                            // place of the host-number range check.
                            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && dialogType == DialogType.ModbusTcpClient && chkSynchronizeWithAutoPing.Checked)
                            {
                                // When column 9 holds an empty string under this condition, a
                                // message box is shown and the method returns at once, skipping
                                // the checks on the remaining rows.
                                if (((remoteHostValue.ToString() !=
                                    String.Empty) || (remoteHostID < 0)) &&
                                    ((dgMasterRequestTable[9, i].Value != null) && 
                                    (string.IsNullOrEmpty(dgMasterRequestTable[9, i].Value.ToString()))))
                                {
                                    string msg = string.Format(xmlResourceManager.GetMLString("ERROR_MSG_MODBUS_TCP_AUTO_PING_0"));
                                    string caption = xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE");
                                    MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    canClose = false;
                                    // The dialog is kept open and the operand boxes get the same
                                    // conversion as on the other early exits.
                                    this.DialogResult = DialogResult.None;

                                    //Before leaving here we need to reject the tag name entered.
                                    this.txtESOperand.Text = HelperFunctions.ConvertTagName(this.tagManager, this.txtESOperand.Text);
                                    this.txtREOperand.Text = HelperFunctions.ConvertTagName(this.tagManager, this.txtREOperand.Text);

                                    return;
                                }
                            }
                            else
                            {
                                //Since MAX_HOST_NO = 255
                                if (remoteHostID > 255)
                                {
                                    // IDs above 255 are out of range; the second argument is the
                                    // fallback text when the resource string is missing.
                                    strError = xmlResourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0034",
                                                                    "Remote host no. is out of range.");
                                    AddErrorToList(strError, OffsetRemoteHostId + i + 1);
                                    canClose = false;
                                }
                            }
                        }

                        //Slave number
                        reqCol = dgMasterRequestTable[6, i].Value;
                        string strSlaveNo = reqCol != null ? reqCol.ToString() : null;

                        // CheckInstSlaveNo can rewrite the slave number, which is stored back in
                        // column 6.
                        strError = CheckInstSlaveNo(ref strSlaveNo, i);
                        dgMasterRequestTable[6, i].Value = strSlaveNo;

                        if (null != strError)
                        {
                            AddErrorToList(strError, OffsetSlaveNumber + i + 1);
                            canClose = false;
                        }
                        //Add the slave number into a list if not repeat.
                        else
                        {
                            // Valid slave numbers are collected once each, using their text as the
                            // key.
                            if (slaveNumberList.IndexOf(dgMasterRequestTable[6, i].Value.ToString()) < 0)
                            {
                                slaveNumberList.Add(dgMasterRequestTable[6, i].Value.ToString());
                            }
                        }

                        //Slave address.
                        if (chkUseHexValueForSlave.Checked)
                        {
                            // In hex mode the cell is parsed as hex, incremented by one and
                            // formatted through FormatSlaveAddress before checking; an empty cell
                            // skips the conversion.
                            if (dgMasterRequestTable[7, i].Value.ToString() != string.Empty)
                            {
                                int HexSlaveAddress = GlobalFunctions.HexToInt(dgMasterRequestTable[7, i].Value.ToString()) + 1;
                                reqCol = this.FormatSlaveAddress(i, HexSlaveAddress);
                            }
                        }
                        else
                        {
                            // In decimal mode the cell value is checked as entered.
                            reqCol = dgMasterRequestTable[7, i].Value;
                        }

                        strTemp = reqCol != null ? reqCol.ToString() : null;
                        // The address text passed by ref is only checked here; it is not written
                        // back to the grid.
                        strError = CheckInstSlaveAddress(ref strTemp, i, funcCode);

                        if (null != strError)
                        {
                            AddErrorToList(strError, OffsetAddress + i + 1);
                            canClose = false;
                        }
                    }
                }
			}

            // On FC6A Book TCP clients that keep connections open, more than 128 configured remote
            // hosts block closing, with a message box in place of a list entry.
            if (GlobalFunctions.IsFC6ABook(GlobalFunctions.PLCType) && (dialogType == DialogType.ModbusTcpClient) && chkKeepEstablishedConnections.Checked
                && remoteHostListLocal.GetNumberOfRemoteHosts() > 128)
            {
                string msg = string.Format(xmlResourceManager.GetMLString("ERROR_MSG_MODBUS_TCPCLIENT_MESSAGE3"));
                string caption = xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE");
                MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                canClose = false;
                this.DialogResult = DialogResult.None;

                //Before leaving here we need to reject the tag name entered.
                this.txtESOperand.Text = HelperFunctions.ConvertTagName(this.tagManager, this.txtESOperand.Text);
                this.txtREOperand.Text = HelperFunctions.ConvertTagName(this.tagManager, this.txtREOperand.Text);

                return;
            }

            // All remote hosts used by the table must sit on the Ethernet port of this connection.
            if (GlobalFunctions.IsFC6ABook(GlobalFunctions.PLCType) && (dialogType == DialogType.ModbusTcpClient))
            {
                int nowEthernetPort;
                nowEthernetPort = 2;

                // Port setting 0 means Ethernet port 1; any other value is treated as port 2.
                if ((int)connectionSettings.EthernetPort == 0)
                {
                    nowEthernetPort = 1;
                }

                if (!CheckEthernetPortOfConfiguredRemoteHost(nowEthernetPort))
                {
                    // The message shows the 1-based connection number and the expected Ethernet
                    // port.
                    string msg = string.Format(xmlResourceManager.GetMLString("ERROR_MSG_MODBUS_TCPCLIENT_MESSAGE4"), (connectionPortNo+1), nowEthernetPort);
                    string caption = xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE");
                    MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    canClose = false;
                    this.DialogResult = DialogResult.None;

                    //Before leaving here we need to reject the tag name entered.
                    this.txtESOperand.Text = HelperFunctions.ConvertTagName(this.tagManager, this.txtESOperand.Text);
                    this.txtREOperand.Text = HelperFunctions.ConvertTagName(this.tagManager, this.txtREOperand.Text);

                    return;
                }
            }

            //Update the global variable to reflect the status of the IsModbusHexChecked status for 
            // generation of Master User programs.
            GlobalObjects.IsModbusHexChecked = chkUseHexValueForSlave.Checked;

            // Any per-row or operand error collected above keeps the dialog open.
            if (!canClose)
            {
                this.DialogResult = DialogResult.None;

                //Before leaving here we need to reject the tag name entered.
                this.txtESOperand.Text = HelperFunctions.ConvertTagName(this.tagManager, this.txtESOperand.Text);
                this.txtREOperand.Text = HelperFunctions.ConvertTagName(this.tagManager, this.txtREOperand.Text);
            }
		}

        /// <summary>
        /// Check the ethernet port of the configured remote host 
        /// </summary>
        /// <param name="nowEthernetPort"></param>
        /// <returns></returns>
        private bool CheckEthernetPortOfConfiguredRemoteHost(int nowEthernetPort)
        {
            // Matches host entries of the form "3: name (502)" and captures the leading number of
            // up to three digits as the host ID.
            Regex regex = new Regex(@"([0-9]{1,3}): .+ \([0-9]+\)");

            // Returns false at the first row whose remote host is configured on a different
            // Ethernet port; rows that do not match the pattern or have no host are ignored.
            for (int ixMaster = 0; ixMaster < dgMasterRequestTable.RowCount; ixMaster++)
            {
                //remote host id
                if (dgMasterRequestTable[5, ixMaster].Value != null)
                {
                    int remoteHostID = -1;
                    string remoteHostValue = dgMasterRequestTable[5, ixMaster].Value.ToString();

                    Match match =  regex.Match(remoteHostValue);

                    if (match.Success && int.TryParse(match.Groups[1].Value, out remoteHostID))
                    {
                        // The captured ID is 1-based, so ID 3 looks up host index 2; a null host
                        // is skipped.
                        IRemoteHost remoteHostLocal = remoteHostListLocal.GetRemoteHost(remoteHostID - 1);

                        if (remoteHostLocal != null && nowEthernetPort != remoteHostLocal.EthernetPortNumber)
                        {
                            return false;
                        }
                    }
                }
            }

            // True when no used host conflicts with the port, including an empty table.
            return true;
        }
        /// <summary>
        /// Gets the communication settings.
        /// </summary>
        private void GetCommunicationSettings()
        {
            // Only an OK result copies the sub-dialog values back; Cancel leaves all settings
            // unchanged.
            DialogResult result;

            //if the dialogType is Modbus TCP, we need to call another setting dialog.
            if (dialogType == DialogType.ModbusTcpClient)
            {
                Fc5aModbusTcpClientComSettingsDialog dlg;

                dlg = new Fc5aModbusTcpClientComSettingsDialog();

                // The stored wait time is a byte array; its first two bytes are read as a 16-bit
                // value for the dialog.
                int intTransmissionWaitTime = BitConverter.ToInt16(connectionSettings.TransmissionWaitTimeForTCPClient, 0);

                dlg.LoadSettings(connectionSettings.Timeout, intTransmissionWaitTime);

                result = dlg.ShowDialog();

                if (result == DialogResult.OK)
                {
                    connectionSettings.Timeout = dlg.ReceiveTimeout;

                    // The new wait time is stored back as the byte array produced by BitConverter.
                    byte[] transmissionBytes = BitConverter.GetBytes(dlg.TransmissionWaitTime);

                    connectionSettings.TransmissionWaitTimeForTCPClient = transmissionBytes;
                }
            }
            else
            {
                Fc5aModbusMasterComSettingsDialog dlg;

                dlg = new Fc5aModbusMasterComSettingsDialog(tagManager);
                // The sub-dialog gets the whole CommOptions value, including the high bit used for
                // the single status register option.
                dlg.TransmissionWaitTime = CommOptions;
                // The 115200 baud choice is enabled only for this CPU model on port 2; the flag is
                // not cleared here for other cases.
                if (GlobalFunctions.PLCType == Enums.EnumPLCTypes.PLC_FC6A_CPU_U32R2 && currentPortNo == 2)
                {
                    this.isBaudRate115200Visible = true;
                }
                dlg.LoadSettings(this.format, 0, 0, this.retryCycle, this.receiveTimeout, 0, this.isBaudRate115200Visible, this.currentPortNo, this.bEnableSettingDataRegister, this.strEnableSettingRegisterAddress);

                result = dlg.ShowDialog();

                if (result == DialogResult.OK)
                {
                    format = dlg.Format;
                    retryCycle = dlg.RetryCycle;
                    receiveTimeout = dlg.ReceiveTimeout;
                    ushort sw = Convert.ToUInt16(dlg.TransmissionWaitTime);

                    // CommOptions is replaced by the returned wait time, so bit 0x8000 is cleared
                    // unless that value carries it; FinalizeMasterRequestTable sets the bit again
                    // from the checkbox.
                    CommOptions = 0;
                    CommOptions |= sw;

                    bEnableSettingDataRegister = dlg.bEnableSettingDataRegister;
                    strEnableSettingRegisterAddress = dlg.strEnableSettingRegisterAddress;

                }
            }
            
        }
        #endregion

        #region Import Export
        /// <summary>
        /// Imports master request table data from the text file
        /// </summary>
        private void ImportMasterRequestTableData()
        {
            // Stays null when the chosen file has neither a .csv nor a .txt extension, which the
            // column check below reports as invalid data.
            System.Data.DataTable tblMasterRequest = null;
            string strCaption = xmlResourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0007");
            // The resource text is a format string whose {0} is filled with a line break.
            string strMessage = string.Format(strCaption, Environment.NewLine);
            string strTitle = xmlResourceManager.GetMLString("IDS_IMPORT");

            // Confirm overwrite
            if (MessageBox.Show(strMessage, strTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                // Declining the overwrite warning leaves the table untouched.
                return;
            }

            string strFilePath = string.Empty;
            System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();

            ofd.Filter = GetFilterForImportExport();
            ofd.FilterIndex = 1;
            ofd.RestoreDirectory = true;

            string strMessageTitle = string.Empty;

            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ClearErrorList();
                strFilePath = ofd.FileName;

                // Invalid file
                if (!System.IO.File.Exists(strFilePath))
                {
                    strMessageTitle = string.Format(xmlResourceManager.GetMLString("IDS_ErrorReadingFileString"), strFilePath);
                    strCaption = xmlResourceManager.GetMLString("IDS_MESSAGE_102");
                    MessageBox.Show(strMessageTitle, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                // CSV
                else if (System.IO.Path.GetExtension(strFilePath) == ".csv")
                {
                    // CSV files use the localized delimiter and the system ANSI code page from
                    // GetACP.
                    tblMasterRequest = ReadFileData(strFilePath, xmlResourceManager.GetMLString("IDS_TAGIMPORT_CSV_CHAR"),
                                        System.Text.Encoding.GetEncoding(GetACP()));
                }
                //TEXT
                else if (System.IO.Path.GetExtension(strFilePath) == ".txt")
                {
                    // Text files are tab-delimited UTF-16.
                    tblMasterRequest = ReadFileData(strFilePath, "\t", System.Text.Encoding.Unicode);
                }

                // Fewer than six columns cannot hold a request, so the file is rejected before the
                // grid is changed.
                if (tblMasterRequest == null || tblMasterRequest.Columns.Count < 6)
                {
                    strMessageTitle = string.Format(xmlResourceManager.GetMLString("IDS_ErrorReadingFileString"), strFilePath);
                    strMessageTitle = string.Format("{0}\n{1}", strMessageTitle,xmlResourceManager.GetMLString("IDS_InvalidData"));
                    strCaption = xmlResourceManager.GetMLString("IDS_MESSAGE_102");
                    MessageBox.Show(strMessageTitle, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }
            else
            {
                return;
            }
            //Errors related with imported data
            lstErrors.BeginUpdate();
            try
            {
                int imported_request_no = 0;
                int totalRequest = dgMasterRequestTable.RowCount;
                string strErrorMessage = null;

                // The grid is emptied and refilled with the same number of rows it had before, so
                // the imported rows land in a table of unchanged length.
                dgMasterRequestTable.Rows.Clear();
                // Row headers are not resized while rows are rewritten; AutoSize is restored in
                // the finally block.
                dgMasterRequestTable.Rows.Add(totalRequest);
                dgMasterRequestTable.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

                // row is the grid row being filled; it advances separately from the file rows.
                int row = 0;

                foreach (System.Data.DataRow r in tblMasterRequest.Rows)
                {
                    // Columns 1, 2, 3, 5, 6 and 7 of the target row are blanked before the file
                    // values are applied.
                    dgMasterRequestTable[1, row].Value = dgMasterRequestTable[2, row].Value =
                    dgMasterRequestTable[3, row].Value = dgMasterRequestTable[5, row].Value =
                    dgMasterRequestTable[6, row].Value = dgMasterRequestTable[7, row].Value = string.Empty;

                    int nFuncCode = 0;

                    // A file row with an empty function code does not advance row, so the next
                    // file row fills the same grid row.
                    if (!(r[1].Equals(string.Empty)))
                    {
                        try
                        {
                            nFuncCode = Convert.ToInt32(r[1]);
                        }
                        catch
                        {
                            // A function code that does not convert to an integer leaves the grid
                            // row blank but still advances to the next one.
                            ++row;
                            continue;
                        }
                        
                        switch (nFuncCode)
                        {
                            // REQUEST NUMBER NO
                            case 0:
                                {
                                    // Code 0 keeps only the function code text; all other request
                                    // columns stay empty.
                                    dgMasterRequestTable[1, row].Value = GetFunctionCodeStr(nFuncCode);
                                    dgMasterRequestTable[2, row].Value = dgMasterRequestTable[3, row].Value =
                                    dgMasterRequestTable[5, row].Value = dgMasterRequestTable[6, row].Value =
                                    dgMasterRequestTable[7, row].Value = string.Empty;

                                    UpdateFunctionCode(row);
                                    UpdateGridRowStyle(row);

                                    ++imported_request_no;
                                    ++row;
                                    break;
                                }
                            // READ BIT // READ WORD // WRITE BIT // WRITE WORD // FORCE SINGLE COIL // PRESET SINGLE REGISTER // MULTIPLE REF. WRITE // MULTIPLE REF. FROM
                            case 1: case 2: case 3: case 4: case 5: case 6: case 15: case 16:
                                {
                                    // File codes 15 and 16 map to the grid's internal codes 7 and
                                    // 8: 15 gives 7 + 0 = 7, 16 gives 7 + 1 = 8. Codes 1 to 6 keep
                                    // their value.
                                    if (nFuncCode == 15 || nFuncCode == 16)
                                    {
                                        nFuncCode = 7 + (nFuncCode - 15);
                                    }

                                    // Data size.
                                    if ((nFuncCode != 5) && (nFuncCode != 6))
                                    {
                                        string strTemp = r[3].ToString();
                                        strErrorMessage = CheckInstDataSize(ref strTemp, row, nFuncCode);

                                        if (null != strErrorMessage)
                                        {
                                            AddErrorToList(strErrorMessage, OffsetDataSize + row + 1);
                                        }

                                    }

                                    dgMasterRequestTable[1, row].Value = GetFunctionCodeStr(nFuncCode);
                                    UpdateFunctionCode(row);

                                    // PLC Operand 
                                    int nDataSize = 0;
                                    // The operand is only checked when the data size column holds
                                    // an integer, and it is checked against that size.
                                    if (int.TryParse(r[3].ToString(), out nDataSize) == true)
                                    {
                                        nDataSize = Convert.ToInt32(r[3]);

                                        // checks the invalid addresses in the PLC Column
                                        strErrorMessage = CheckInstPlcOperand(r[2].ToString(), row, nDataSize);

                                        if (null != strErrorMessage)
                                        {
                                            AddErrorToList(strErrorMessage, 8192 + row + 1);
                                        }
                                    }

                                    // Slave number
                                    string strSlaveNo = string.Empty;

                                    //So that the remote host is updated after an import (FT1A, FC6A BOOK)
                                    if (tblMasterRequest.Columns.Count == 6)
                                    {
                                        strSlaveNo = r[4].ToString();
                                    }
                                    else
                                    {
                                        strSlaveNo = r[5].ToString();
                                    }
                                    
                                    strErrorMessage = CheckInstSlaveNo(ref strSlaveNo, row);

                                    if (null != strErrorMessage)
                                    {
                                        AddErrorToList(strErrorMessage, OffsetSlaveNumber + row + 1);
                                    }
                                    else
                                    {
                                        if (slaveNumberList.IndexOf(strSlaveNo) < 0)
                                        {
                                            slaveNumberList.Add(strSlaveNo);
                                        }
                                    }

                                    dgMasterRequestTable[1, row].Value = GetFunctionCodeStr(nFuncCode);
                                    dgMasterRequestTable[2, row].Value = r[2];
                                    // The raw file text is written first so that CanonicalForm can
                                    // read it from the cell and return its normalized form.
                                    dgMasterRequestTable[2, row].Value = CanonicalForm(2, row);
                                    dgMasterRequestTable[3, row].Value = r[3];

                                    //Remote host id - only when the dialog is for Modbus TCP.
                                    string remoteOption = string.Empty;

                                    if (dialogType == DialogType.ModbusTcpClient)
                                    {
                                        // For TCP the remote host is always read from file column
                                        // 4; combo item 0 is the default when the ID is invalid.
                                        string remoteHostValue = r[4].ToString();
                                        remoteOption = cmbRemoteHost.Items[0].ToString();
                                        int validRemoteHostID;

                                        int.TryParse(remoteHostValue, out validRemoteHostID);

                                        if (validRemoteHostID > 0)
                                        {
                                            int itemID = 0;

                                            // Host IDs 1 to 255 select combo item ID + 1, so ID 3
                                            // selects item 4; an item index past the end of the
                                            // combo means the host is not configured.
                                            if (validRemoteHostID < 256)// GlobalConstants.MAX_HOST_NO
                                            {
                                                itemID = 2 + (validRemoteHostID) - 1;

                                                if ((0 <= itemID) && (itemID < cmbRemoteHost.Items.Count))
                                                {
                                                    remoteOption = cmbRemoteHost.Items[itemID].ToString();
                                                }
                                                else
                                                {
                                                    strErrorMessage = xmlResourceManager.GetMLString("REMOTE_HOST_ID_UNCONFIGURED_0");
                                                    AddErrorToList(strErrorMessage, OffsetRemoteHostId + row + 1);
                                                }
                                            }
                                            else
                                            {
                                                // IDs of 256 or more are reported with the range
                                                // error message.
                                                AddErrorToList(resMess06, OffsetRemoteHostId + row + 1);
                                            }

                                        }
                                        else
                                        {
                                            // Zero, negative or non-numeric IDs parse to zero or
                                            // below and are reported as unconfigured.
                                            strErrorMessage = xmlResourceManager.GetMLString("REMOTE_HOST_ID_UNCONFIGURED_0");
                                            AddErrorToList(strErrorMessage, OffsetRemoteHostId + row + 1);
                                        }
                                    }

                                    if (this.dialogType == DialogType.ModbusTcpClient)
                                    {
                                        dgMasterRequestTable[5, row].Value = remoteOption;
                                    }
                                    
                                    // The slave number is stored in the form returned by
                                    // CheckInstSlaveNo.
                                    dgMasterRequestTable[6, row].Value = strSlaveNo;

                                    // Slave address number.
                                    //So that the remote host is updated after an import (FT1A, FC6A BOOK)
                                    if (tblMasterRequest.Columns.Count == 6)
                                    {
                                        dgMasterRequestTable[7, row].Value = r[5].ToString();
                                    }
                                    else
                                    {
                                        dgMasterRequestTable[7, row].Value = r[6].ToString();
                                    }
                                    
                                    UpdateFunctionCode(row);
                                    UpdateGridRowStyle(row);

                                    //So that the remote host is updated after an import (FT1A, FC6A BOOK)
                                    string strSlaveAddress = "";
                                    
                                    if (tblMasterRequest.Columns.Count == 6)
                                    {
                                        strSlaveAddress = r[5].ToString();
                                    }
                                    else
                                    {
                                        strSlaveAddress = r[6].ToString();
                                    }
                                    
                                    // In hex mode the address text is converted from hex and
                                    // formatted through FormatSlaveAddress before checking; unlike
                                    // the finalize path, no 1 is added here.
                                    if (chkUseHexValueForSlave.Checked)
                                    {
                                        if (!strSlaveAddress.Equals(""))
                                        {
                                            int HexSlaveAddress = GlobalFunctions.HexToInt(strSlaveAddress);
                                            strSlaveAddress = this.FormatSlaveAddress( row, HexSlaveAddress);
                                        }
                                       
                                    }
                                    else
                                    {
                                        // In decimal mode the value just written to column 7 is
                                        // checked.
                                        strSlaveAddress = dgMasterRequestTable[7, row].Value.ToString();
                                    }
                                    
                                    strErrorMessage = CheckInstSlaveAddress(ref strSlaveAddress, row, nFuncCode);

                                    if (null != strErrorMessage)
                                    {
                                        AddErrorToList(strErrorMessage, OffsetAddress + row + 1);
                                    }

                                    ++row;
                                    ++imported_request_no;
                                    break;
                                }
                            // Any other function code is reported against the 1-based row; row is
                            // not advanced, so the next file row reuses this grid row.
                            default:
                                {
                                    strMessageTitle = resMess03;
                                    // Produces the request-number label, the 1-based row number
                                    // and the unsupported-code message.
                                    strErrorMessage = string.Format("{0}{1}: {2}", resReqNum, row + 1, strMessageTitle);
                                    AddErrorToList(strErrorMessage, 4096 + row + 1);
                                    break;
                                }
                        }
                    }
                }
                // The execution and status operand columns are refreshed to match the imported
                // rows.
                UpdateRequestExecutionOperandColumn();
                UpdateErrorStatusColumn();
            }
            catch (Exception ex)
            {
                // Any exception during the refill is shown as a plain message and ends the import;
                // the finally block still restores the list and header settings.
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                lstErrors.EndUpdate();
                dgMasterRequestTable.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            }

            // Runs only after a successful import, refreshing the status column again along with
            // the request numbers.
            this.UpdateErrorStatusColumn();
            this.UpdateRequestNumberColumn();
        }
        
        /// <summary>
        /// Exports master request table data into the text file
        /// </summary>
        private void ExportMasterRequestTableData()
        {
            string strFilePath = string.Empty;
            System.Windows.Forms.SaveFileDialog ofd = new System.Windows.Forms.SaveFileDialog();
            // The same filter is used for import and export; index 1 preselects the CSV entry,
            // since filter indexes start at 1.
            ofd.Filter = GetFilterForImportExport();
            ofd.FilterIndex = 1;
            
            ofd.RestoreDirectory = true;

            // For an extension other than .csv or .txt, the empty delimiter and null encoding are
            // passed to ExportDataToFile as they are.
            string delimiter = string.Empty;
            System.Text.Encoding enc = null;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                strFilePath = ofd.FileName;

                // CSV
                if (System.IO.Path.GetExtension(strFilePath) == ".csv")
                {
                    delimiter = xmlResourceManager.GetMLString("IDS_TAGIMPORT_CSV_CHAR");
                    // Matches the import side: the localized delimiter and ANSI code page for CSV,
                    // tab and UTF-16 for text.
                    enc = System.Text.Encoding.GetEncoding(GetACP());
                }
                //TEXT
                else if (System.IO.Path.GetExtension(strFilePath) == ".txt")
                {
                    delimiter = "\t";
                    enc = System.Text.Encoding.Unicode;
                }

                ExportDataToFile(strFilePath, dgMasterRequestTable, delimiter, enc);
            }
        }

        /// <summary>
        /// Gets the filter for import export.
        /// </summary>
        /// <returns></returns>
        private string GetFilterForImportExport()
        {
            // Builds "CSV text (*.csv)|*.csv|Text label (*.txt)|*.txt"; the lone "|" argument
            // separates the two filter pairs, and each resource call has an English fallback
            // label.
            return string.Format("{0} (*.csv)|*.csv{1}{2} (*.txt)|*.txt"
                , xmlResourceManager.GetMLString("CSV_DELIMITED", "CSV (Delimited file)")
                , "|"
                , xmlResourceManager.GetMLString("TEXT_DELIMITED", "Unicode Text (Tab delimited)"));
        }
        #endregion
    }
}
