/*
 * Holds the download dialog's helpers: turning the program into a download file, offering system
 * software (firmware) updates, showing program and comment sizes, and doing the follow-up writes
 * after a download. DownloadProgram first calls ConvertLadder, which fills ladderProgram or
 * circuitDiagram and writes the code file to m_sDownloadFileName. It then builds the settings and
 * runs protocol.DownloadProgram on a worker thread through BeginInvoke. CallbackDownload records
 * the result in IsDownloadSuccessful and isDownloadCompleted for downloadCompletionWatcher to pick
 * up. SetupSystemProgramUpdate fills the version list, then restores the saved choice and sets the
 * control states. Errors are collected in the current message list through AddErr and the
 * AddErrForRequiredFWVersion overloads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.LadderCompiler;
using WindLDR.Serialization;
using CommonInterfaces;
using FBCommonInterfaces;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.Serialization;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.DataClasses.Online;
using WindLDR.MessageHandler;
using WindLDR.Globals.INIFileHandler;
using CommonExceptions = WindLDR.CommonExceptions;

namespace WindLDR.DialogManager
{
    public partial class DownloadDialog
    {
        #region Call back

        /// <summary>
        /// Runs when the asynchronous delegate finishes, not on the UI thread. AsyncState is the
        /// DelDownloadProgram passed as the third argument to BeginInvoke in DownloadProgram, so
        /// the cast depends on that call.
        /// </summary>
        public void CallbackDownload(IAsyncResult result)
        {
            // Retrieve the delegate.
            DelDownloadProgram result1 = (DelDownloadProgram)result.AsyncState;
            // Call EndInvoke to retrieve the results.
            try
            {
                // EndInvoke returns the protocol's result, or rethrows any exception the download
                // raised on the worker thread; such an exception is treated as a failed download
                // instead of being lost.
                IsDownloadSuccessful = result1.EndInvoke(result);
            }
            catch (Exception)
            {
                IsDownloadSuccessful = false;
            }
            // This flag is set on both paths, after IsDownloadSuccessful has been assigned, so a
            // poller that sees the download completed finds the outcome already stored.
            isDownloadCompleted = true;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Returns true only when the PLC type supports writing firmware in boot mode and the
        /// recovery download reports success. Every other case returns false, including a PLC type
        /// without that support, or No and Cancel on the FC5A question.
        /// </summary>
        private bool RecoveryOfSystemSoftwareDownload()
        {
            // The lambda postpones building the system program dialog until a download is actually
            // tried. The using block disposes that dialog after each attempt. The version index is
            // read from cmbSystemPrograms when the lambda runs.
            Func<bool> DoRecoveryDownload = () =>
            {
                using (DownloadSystemProgramDialog SystemProgramDownloadDialog = new DownloadSystemProgramDialog(programEditor, false))
                {
                    return SystemProgramDownloadDialog.AutoDownload(protocol, cmbSystemPrograms.SelectedIndex,
                        DownloadSystemProgramDialog.ENUM_SYSTEM_DOWNLOAD_MODE.FW_RECOVERY_MODE);
                }
            };

            if (PLCTypeDependentFunctionality.GetInstance(GlobalFunctions.PLCType).SupportsWriteFirmwareWhileBootMode())
            {
                //Need to flash RUN LED on PLC. Do not call the RecoveryDownload until its flashing. Else it will fail.
                if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType))
                {
                    var resultRunLEDflashing = MessageBox.Show(xmlResourceManager.GetMLString("SYSTEM_DL_RUN_LED_FLASHING_QUERY", "Is RUN LED on the connected PLC flashing?"),
                     xmlResourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Error);
                    
                    // The && short-circuits, so the recovery download starts only after the user
                    // answers Yes.
                    if ((resultRunLEDflashing == DialogResult.Yes) && DoRecoveryDownload())
                    {
                        return true;
                    }
                }
                else if (DoRecoveryDownload())
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// All four conditions must hold: the panel is shown, and the checkbox is both enabled and
        /// checked. A SelectedIndex of -1, meaning no version is chosen, also blocks the system
        /// software download.
        /// </summary>
        private bool EnabledSystemSoftwareDonload()
        {
            return DownloadSystemProg_ItemContainer.Visible
                && cbxDownloadSystemProgram.Enabled && cbxDownloadSystemProgram.Checked
                && cmbSystemPrograms.SelectedIndex >= 0;
        }

        /// <summary>
        /// Reads an integer from the "Program Download Dialog" section, with defaultval passed as
        /// the fallback. Only the value 1 gives true, so a stored 0 or 2 both give false.
        /// </summary>
        private bool GetDownloadSettings(string key, int defaultval)
        {
            return (windLDRIniFile.ReadValue("Program Download Dialog", key, defaultval) == 1);
        }

        private void SetSystemProgramComboBoxIndex()
        {
            // The ini key depends on the PLC type, so each type keeps its own last chosen version.
            string selectedsystemProgram = systemProgramInfo.GetIniKeyForSelectedSystemProgram(GlobalFunctions.PLCType);
            string selectedver = windLDRIniFile.ReadValue("Program Download Dialog", selectedsystemProgram, string.Empty);
            // For FC5A-style lists, item 0 has the latest label appended, so a saved bare version
            // string does not match it. The fallback below still selects index 0 in that case.
            int iselectedIndex = cmbSystemPrograms.Items.IndexOf(selectedver);
            // The saved version string is missing from the list, so IndexOf returns -1. In that
            // case index 0 is selected instead, or no item when the list is empty.
            if ((iselectedIndex < 0) || (iselectedIndex >= cmbSystemPrograms.Items.Count))
            {
                //if SystemProgram is not supported by PLC, iselectedIndex = -1, so select latest version of Binary
                iselectedIndex = (cmbSystemPrograms.Items.Count > 0) ? 0 : -1;
            }

            cmbSystemPrograms.SelectedIndex = iselectedIndex;
        }

        /// <summary>
        /// Turning on the system program download clears and locks keep-output, suspend-IO and
        /// operand-clear. Turning it off only unlocks them; their earlier checked states are not
        /// restored.
        /// </summary>
        private void EnableDisableKeepOutputForceOperandClear()
        {
            if (cbxDownloadSystemProgram.Checked)
            {
                cbxKeepOputDuringDownload.Checked = false;
                cbxOperandClear.Checked = false;
                cbxSuspendIO.Checked = false;
                cbxKeepOputDuringDownload.Enabled = false;
                cbxSuspendIO.Enabled = false;
                cbxOperandClear.Enabled = false;
            }
            else
            {
                cbxKeepOputDuringDownload.Enabled = true;
                cbxSuspendIO.Enabled = true;
                cbxOperandClear.Enabled = true;
            }
        }

        private void EnableDisableSystemProgramUpdate()
        {
            // For non-FBD programs, the controls are left as they are unless the PLC is FC5A, FT1A
            // or FC6A and the editor is in ladder mode. FBD programs skip this check.
            if (!GlobalFunctions.IsFBDProgram())
            {
                if ((!ladderProgram.GetPlc().IsFc5a() && !ladderProgram.GetPlc().IsFT1A() && !ladderProgram.GetPlc().IsFc6a())
                    || GlobalFunctions.EditorMode != EnumEditorMode.LADDER)
                {
                    return;
                }
            }

            // The FC6A path needs system software download to be enabled globally, valid system
            // info and ladder mode. Other types take the serial branch below.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                if (GlobalFunctions.IsSystemSoftwareDownloadEnabled() && systemProgramInfo.SystemInfoValid
                    && GlobalFunctions.EditorMode == EnumEditorMode.LADDER)
                {
                    cbxDownloadSystemProgram.Enabled = true;
                    // The checkbox state is restored from the ini file with a default of 1
                    // (checked). The version list is enabled only while that box is checked.
                    cbxDownloadSystemProgram.Checked = GetDownloadSettings("Download System Program", 1);
                    cmbSystemPrograms.Enabled = cbxDownloadSystemProgram.Checked;

                    // Enable/disable detail button based on selection (except "Upgrade all")
                    if (cmbSystemPrograms.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_UPGRADE_ALL_0", "Upgrade all modules (Latest)"))
                    {
                        btnSystemProgramDetail.Enabled = false;
                    }
                    else
                    {
                        btnSystemProgramDetail.Enabled = true;
                    }
                }
                else
                {
                    cmbSystemPrograms.Enabled = false;
                    cbxDownloadSystemProgram.Enabled = false;
                    cbxDownloadSystemProgram.Checked = false;
                    btnSystemProgramDetail.Enabled = false;
                }
            }
            else if (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Serial
                && !GlobalObjects.CommSettings.IsPassthrough && systemProgramInfo.SystemInfoValid)
            {
                cbxDownloadSystemProgram.Enabled = true;
                cbxDownloadSystemProgram.Checked = GetDownloadSettings("Download System Program", 1);
                cmbSystemPrograms.Enabled = cbxDownloadSystemProgram.Checked;
                btnSystemProgramDetail.Enabled = true;
            }
            else
            {
                cmbSystemPrograms.Enabled = false;
                cbxDownloadSystemProgram.Enabled = false;
                cbxDownloadSystemProgram.Checked = false;
                btnSystemProgramDetail.Enabled = false;
            }
        }

        private void SetupSystemProgramUpdate()
        {
            // With no programEditor, the visibility and list-clearing steps are skipped and
            // filling starts at once. Otherwise the panel is shown only for FC5A, FT1A or FC6A in
            // ladder mode, and the method returns early in every other case.
            if (programEditor != null)
            {
                if (programEditor.GetPlc().IsFc5a() || programEditor.GetPlc().IsFT1A() || programEditor.GetPlc().IsFc6a())
                {
                    if (GlobalFunctions.EditorMode == EnumEditorMode.LADDER) // Hiding SameAs Ladder editor for Custom and FBD editor
                    {
                        DownloadSystemProg_ItemContainer.Visible = true;
                        cmbSystemPrograms.Items.Clear();
                    }
                    else //MonitorOffline, MonitorOnline, SimulationMode
                    {
                        DownloadSystemProg_ItemContainer.Visible = false;
                        return;
                    }
                }
                else
                {
                    DownloadSystemProg_ItemContainer.Visible = false;
                    return;
                }
            }
            // The list is filled only with valid system info. Either way,
            // EnableDisableSystemProgramUpdate runs at the end and sets the control states.
            if (systemProgramInfo.SystemInfoValid)
            {
                //For FC6A, one item to indicate: Upgrade all modules
                if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                {
                    cmbSystemPrograms.Items.Add(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_UPGRADE_ALL_0", "Upgrade all modules (Latest)"));
                    cmbSystemPrograms.Items.Add(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_UPGRADE_CUSTOM_0", "Custom"));

                    // Calculate the Size of comment to adjust the width of combobox.
                    Size maxTextSize = new Size(0, 0);
                    // Finds the widest of the two item texts in the combo's font and widens the
                    // combo by that many pixels, so the localized text fits.
                    foreach (string comboItem in cmbSystemPrograms.Items)
                    {
                        Size textSize = TextRenderer.MeasureText(comboItem, cmbSystemPrograms.Font);
                        if (textSize.Width > maxTextSize.Width)
                        {
                            maxTextSize = textSize;
                        }
                    }
                    cmbSystemPrograms.Width += maxTextSize.Width;
                }
                //list all System programs for FC5A
                else
                {
                    List<string> systemPrograms = systemProgramInfo.GetSystemProgramsList(GlobalFunctions.PLCType);
                    systemVersions.Clear();
                    // Copies the list in reverse, so its last element becomes item 0. For example,
                    // [A, B, C] gives items C, B, A, and C gets the latest label. systemVersions
                    // keeps the same order without the label, so a combo index maps to the bare
                    // version string.
                    for (int i = systemPrograms.Count - 1; i >= 0; i--)
                    {
                        string systemVer = systemPrograms[i];
                        systemVersions.Add(systemVer);
                        cmbSystemPrograms.Items.Add(systemVer);
                    }

                    if (cmbSystemPrograms.Items.Count != 0)
                    {
                        // Only the displayed text of item 0 gets the localized latest label;
                        // systemVersions[0] stays unchanged.
                        cmbSystemPrograms.Items[0] = cmbSystemPrograms.Items[0] + " " + xmlResourceManager.GetMLString("DOWNLOAD_SYSTEM_LATEST");
                        Size highestVerSize = TextRenderer.MeasureText(cmbSystemPrograms.Items[0].ToString(), cmbSystemPrograms.Font);
                        cmbSystemPrograms.Width += highestVerSize.Width;
                    }
                }
                SetSystemProgramComboBoxIndex();
            }
            EnableDisableSystemProgramUpdate();
        }

        /// <summary>
        /// For ladder programs, compiles to mnemonics, checks the program and comment sizes, and
        /// writes the code file. For FBD it hands off to delConvertCircuitToCode. Each failure
        /// shows its own message box and returns false. A comment overflow is only a warning, and
        /// the method still returns true.
        /// </summary>
        private bool ConvertLadder(bool convertWithComments, bool isDownloadInvoked)
        {
            if (!GlobalFunctions.IsFBDProgram())
            {
                ILadderCompiler ladderCompiler = new LadderCompiler.LadderCompiler();
                // Clears the shared message list before compiling, so it holds only the messages
                // from this conversion.
                MessageHandler.MessageHandler.GetCurrentMessageList().Clear();
                XMLResourceManager resManager = XMLResourceManager.Default;
                ladderCompiler.IsConvertWithComment = convertWithComments;
                // ladderProgram is reassigned from the editor here. UpdateCommentAndTotalSize and
                // DownloadSucceeded later read this same field.
                ladderProgram = (ILadder)programEditor;
                bool retVal = ladderCompiler.ConvertLadderToMnemonics(ladderProgram, symbolTable, true);
                if (retVal == false)
                {
                    //Show Information Message
                    MessageBox.Show(resManager.GetMLString("IDS_LadderToMnemonic_000", "Ladder program conversion failed."),
                        resManager.GetMLString("IDS_Error", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                {
                    // For FT1A, the circuit table's binary code count is added to the ProgramSize
                    // that was just computed, before the capacity check.
                    ladderProgram.ProgramSize += ladderProgram.CircuitTableList.BinaryCodes.Count;
                }
                // The size checks run only when comments are included or a real download is under
                // way. A plain conversion goes straight to writing the code file.
                if ((convertWithComments || isDownloadInvoked))
                {
                    long totalCodeSize = ladderProgram.ProgramSize;
                    int totalCommentSize = 0;
                    if (convertWithComments)
                    {
                        dialogManager dlgmgr = new dialogManager();
                        totalCommentSize = dlgmgr.GetTotalCommentSizeForLadder(ladderProgram, symbolTable);
                    }
                    // For OpenNet, FC4A, FC5A and FT1A, comments count against code capacity. For
                    // example, 10000 bytes of code plus 2000 of comments gives 12000 for the PLC
                    // check. For other types the code size stays 10000, and FC6A checks the 2000
                    // separately against the comment file limit.
                    if (GlobalFunctions.IsOpenNet(GlobalFunctions.PLCType) || GlobalFunctions.IsFC4A(GlobalFunctions.PLCType)
                        || GlobalFunctions.IsFC5A(GlobalFunctions.PLCType) || GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                    {
                        totalCodeSize += totalCommentSize;
                    }
                    // Check for PLC memory.
                    if (ladderProgram.GetPlc().GetTotalCodeSize(totalCodeSize) > ladderProgram.GetPlc().GetMaximumCodeFileSizeInByte())
                    {
                        //Display message that program capacity has exceeded.
                        MessageBox.Show(resManager.GetMLString("IDS_PLCCapacityError", "Program size exceeds PLC capacity"),
                            resManager.GetMLString("IDS_Error", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    // for FC6A: verify comment size with SD card's max comment size
                    if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && GlobalFunctions.GetCommentFileMaxSize(GlobalFunctions.PLCType) < totalCommentSize)
                    {
                        MessageBox.Show(resManager.GetMLString("SD_CARD_CONFIG_ZLD_COMMENT_SIZE_ERROR_0"),
                            resManager.GetMLString("IDS_Error", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                //Write the code File
                ISerializer ladderSerialiser = new LadderSerialiser();
                // The code file goes to m_sDownloadFileName, which DownloadProgram passes on to
                // the protocol as the file to download.
                if (ladderSerialiser.WriteCodeFile(m_sDownloadFileName, ladderProgram, symbolTable, convertWithComments) == false)
                {
                    //Show Information Message
                    MessageBox.Show(resManager.GetMLString("CODE_FILE_WRITING_FAILED_0", "Code File Writing Failed"),
                        resManager.GetMLString("IDS_WINDLDR", "WindLDR"));
                    return false;
                }
                // The overflow flag is read from the editor after the code file is written. It
                // only produces a warning with the comment download limit; conversion still
                // succeeds.
                if (((ILadder)programEditor).IsCommentOverFlow)
                {
                    //Display comment over flow message
                    MessageBox.Show(string.Format(resManager.GetMLString("COMMENT_DATA_SIZE_EXCEEDS_LIMIT", "Comment data length exceeds {0} bytes."),
                        ladderProgram.GetPlc().GetMaximumSizeForCommentDownload()),
                        resManager.GetMLString("IDS_WINDLDR", "WindLDR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                // in case of FBD - Convert Ladder To FDB
                circuitDiagram = (ICircuitDiagram)programEditor;
                string sOutFile = string.Empty;
                // A false result from the FBD conversion delegate stops the download before any
                // connection is made.
                if (!delConvertCircuitToCode(ref sOutFile, convertWithComments, true, true))
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Fills the three size labels. For example, with a program of 1000 and comments of 300 on
        /// GLOFA, the comment label shows 150 and the total shows 1150. On other PLC types it shows
        /// 300 and 1300. This depends on ladderProgram or circuitDiagram already being set.
        /// </summary>
        private void UpdateCommentAndTotalSize()
        {
            long programSize = 0;
            long commentSize = 0;

            if (GlobalFunctions.IsFBDProgram())
            {
                // ProgramSize & Comment Calculation for FBD
                programSize = circuitDiagram.ProgramSize;
                if (cbxDownloadwithComments.Checked)
                {
                    dialogManager dlgmgr = new dialogManager();
                    commentSize = dlgmgr.GetTotalCommentSizeForFBD(circuitDiagram, symbolTable);
                }
            }
            else
            {
                // ProgramSize & Comment Calculation for RLL
                programSize = ladderProgram.ProgramSize;
                if (cbxDownloadwithComments.Checked)
                {
                    dialogManager dlgmgr = new dialogManager();
                    commentSize = dlgmgr.GetTotalCommentSizeForLadder(ladderProgram, symbolTable);
                }
            }

            // Zeroing after the calculation means that with the user program unchecked, only the
            // comment size is counted in the total.
            if (!chkDownloadUserProgram.Checked)
            {
                programSize = 0;
            }

            long totalSize = programSize + ((GlobalFunctions.PLCType == EnumPLCTypes.GLOFA_PLC) ? (commentSize / 2) : commentSize);

            lblprogramsizeValue.Text = programSize.ToString();
            lblCommentSizeValue.Text = ((GlobalFunctions.PLCType == EnumPLCTypes.GLOFA_PLC) ? (commentSize / 2) : commentSize).ToString();
            lblTotalValue.Text = totalSize.ToString();
        }

        private void ShowHelp()
        {
            GlobalFunctions.ShowHelp(this, HelpFileType.CHM_FILE, 120);
        }

        private void ShowModelSetupDifferError()
        {
            CommunicationMessageDialog communicationMessageDialog = new CommunicationMessageDialog();
            communicationMessageDialog.InvokeCommunicationMessageDialog(xmlResourceManager.GetMLString("IDS_DownloadFailed"),
                xmlResourceManager.GetMLString("IDS_NGCodeMicroSmartHardwareError"), xmlResourceManager.GetMLString("IDS_Download"), false, "Error3D-32bits-32.png");
        }

        private void WriteOperandDataBackupToPLC(IProtocol protocol)
        {
            List<IOperandDataBackup> listOperandDataBackup = new List<IOperandDataBackup>();

            // With no protocol, nothing is written. The list assigned above is replaced by the
            // editor's own list below.
            if (protocol == null)
                return;

            if (GlobalFunctions.PLCType == EnumPLCTypes.GLOFA_PLC)
            {
                // GLOFA gets a fixed pause of 2000 ms before the operand data writes begin.
                System.Threading.Thread.Sleep(2000);
            }

            if (GlobalFunctions.IsFBDProgram())
            {
                ICircuitDiagram circuitDiagram = (ICircuitDiagram)programEditor;
                listOperandDataBackup = circuitDiagram.LstOperandDataBackup;
            }
            else
            {
                ILadder ladderProgram = (ILadder)programEditor;
                listOperandDataBackup = ladderProgram.LstOperandDataBackup;
            }
            int operandDataListCount = listOperandDataBackup.Count;
            IOperandDataBackup operandDataBackup;

            for (int operandDataListIndex = 0; operandDataListIndex < operandDataListCount; operandDataListIndex++)
            {
                operandDataBackup = listOperandDataBackup[operandDataListIndex];
                // The loop stops at the first null entry, so entries after a null are never
                // written.
                if (operandDataBackup == null)
                    break;
                // Only entries that are both Enabled and Selected are sent; the rest are skipped
                // without stopping the loop.
                if (operandDataBackup.Enabled && operandDataBackup.Selected)
                    protocol.WriteOperandDataToPLC(operandDataBackup);
            }
        }

        /// <summary>
        /// Does nothing unless the clock checkbox is checked. Otherwise it sends the PC's local
        /// time as seven words, with operand W0 as the start.
        /// </summary>
        private void SynchronizePlcClock(IProtocol protocol)
        {
            if (chkSynchronizePlcClock.Checked)
            {
                // Get current clock from PC.
                DateTime dtClock = DateTime.Now;

                int iDayOfWeek = (int)dtClock.DayOfWeek;
                const int DaysInWeek = 7;

                // Create buffer for data to be written.
                List<ushort> listPlcClock = new List<ushort>();
                // The year is reduced modulo 100, so only its last two digits are sent.
                listPlcClock.Add((ushort)(dtClock.Year % 100));
                listPlcClock.Add((ushort)dtClock.Month);
                listPlcClock.Add((ushort)dtClock.Day);
                // DayOfWeek is 0 for Sunday through 6 for Saturday, so the modulo 7 leaves the
                // value unchanged.
                listPlcClock.Add((ushort)(iDayOfWeek % DaysInWeek));
                listPlcClock.Add((ushort)dtClock.Hour);
                listPlcClock.Add((ushort)dtClock.Minute);
                listPlcClock.Add((ushort)dtClock.Second);

                MonitorOperand operand = new MonitorOperand("W0");
                protocol.WriteNWordOperand(operand, listPlcClock);
            }
        }

        private void EnableControls(bool isEnabled)
        {
            // One flag drives the main panel and the OK, Cancel and communication settings buttons
            // together.
            pnlMain.Enabled = btnOk.Enabled = btnCancel.Enabled = btnCommSettings.Enabled = isEnabled;
        }

        /// <summary>
        /// Enable/disable Binary option based on Connection type. 
        /// </summary>
        private void EnableOrDisableBinaryOption()
        {
            // Binary stays available unless a rule below turns it off. A phone connection always
            // disables it. FT1A is exempt from the connection checks. Connection types other than
            // Ethernet and serial keep it enabled.
            bool enableBinaryOption = true;

            if (GlobalFunctions.IsPhoneConnected())
                enableBinaryOption = false;
            else if (!GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                switch (GlobalObjects.CommSettings.SelectedConnectionType)
                {
                    case CommunicationSettings.ConnectionType.Ethernet:
                        {
                            // With && binding tighter than ||, this reads: (neither MICROSMART nor
                            // FC6A) or passthrough. So Ethernet allows binary only for MICROSMART
                            // or FC6A without passthrough.
                            if (((!GlobalFunctions.PLCType.Equals(EnumPLCTypes.MICROSMART))) && (!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType)) || (GlobalObjects.CommSettings.IsPassthrough))
                            {
                                enableBinaryOption = false;
                            }
                            break;
                        }
                    case CommunicationSettings.ConnectionType.Serial:
                        {
                            if (GlobalObjects.CommSettings.SerialComm.IsUSBCdcUsed)
                            {
                                // Over USB CDC, binary is allowed only for MICROSMART or FC6A, and
                                // not through passthrough.
                                if ((GlobalFunctions.PLCType.Equals(EnumPLCTypes.MICROSMART) || GlobalFunctions.IsFC6A(GlobalFunctions.PLCType)) && !GlobalObjects.CommSettings.IsPassthrough)
                                {
                                    //Valid Connection Type for USB Communication
                                    break;
                                }
                                else
                                {
                                    enableBinaryOption = false;
                                    break;
                                }
                            }
                            else if ((GlobalObjects.CommSettings.IsPassthrough) || (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && !GlobalObjects.CommSettings.SerialComm.IsUSBCdcUsed))
                            {
                                enableBinaryOption = false;
                                break;
                            }
                            break;
                        }
                }
            }

            if (enableBinaryOption)
            {
                rbtnBinary.Enabled = true;
                // A stored transfer mode of 1 selects binary. Any other value selects ASCII, and
                // ASCII is also forced whenever binary is disabled.
                if (programTransferMode.Equals(1))
                {
                    rbtnBinary.Checked = true;
                }
                else
                {
                    rbtnAscii.Checked = true;
                }
            }
            else
            {
                rbtnBinary.Enabled = false;
                rbtnAscii.Checked = true;
            }
        }

        /// <summary>
        /// Runs the after-download steps in this order: clear operands, write temperature or PID
        /// parameters, write operand backup data, start the PLC, then restore the cursor. Each step
        /// depends on its own checkbox or dialog type.
        /// </summary>
        private void DownloadSucceeded()
        {            
            if (cbxOperandClear.Checked)
            {
                protocol.ClearAllData();
            }
            if (chkWriteTemperatureModuleParams.Visible && chkWriteTemperatureModuleParams.Checked)
            {
                // FC6A temperature modules handled from WindLDR
                if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                {
                    // Each inner list is walked with moduleNo counting only analog, digital,
                    // communication, safety relay and PID modules. For example, [CPU, Digital,
                    // Analog, PID] skips the CPU, counts to 2 and writes the PID with moduleNo 2.
                    // Any unlisted module type throws, which stops the remaining writes.
                    for (int i = 0; i < ladderProgram.FC6AExpansionModulesInfo.FC6AExpansionModuleList.Count; i++)
                    {
                        List<IFC6AExpansionModule> moduleList = ladderProgram.FC6AExpansionModulesInfo.FC6AExpansionModuleList[i];
                        int moduleNo = 0; // rack-relative module number

                        for (int j = 0; j < moduleList.Count; j++)
                        {
                            if (moduleList[j] is FC6AAnalogIOModule ||
                                moduleList[j] is FC6ADigitalModule ||
                                moduleList[j] is FC6ACommunicationModule ||
                                moduleList[j] is FC6ASafetyRelayModule)
                            {
                                moduleNo++;
                            }
                            else if (moduleList[j] is FC6APIDModule)
                            {
                                // The PID data is looked up by its position j in the list and by
                                // list index i. The write itself uses i and the counted moduleNo
                                // instead of j.
                                var expGroupModule = ladderProgram.FC6AExpansionModulesInfo.GetPIDExpansionModuleData(j, i);
                                var typeOfModule = moduleList[j].FC6AExpansionModuleType;
                                var moduleClass = ExpansionModulesInfo.GetModuleString(MicroSmartExpansionModuleType.PID_UNIT);

                                expGroupModule.WriteAllParameters(i, moduleNo, protocol, moduleClass, new[] { typeOfModule });
                                moduleNo++;
                            }
                            else if (moduleList[j] is FC6AHMIModule ||
                                moduleList[j] is FC6ACPUModule ||
                                moduleList[j] is FC6ABoosterModule ||
                                moduleList[j] is FC6AConnectionModule ||
                                moduleList[j] is FC6ACartridgeBaseModule)
                            {
                                // Do nothing
                            }
                            else
                            {
                                throw new NotImplementedException("Unknown module exists");
                            }

                        }
                    }
                }
                else if (((ILadder)programEditor).ExpansionModulesInfo != null)
                {
                    ((ILadder)programEditor).ExpansionModulesInfo.WriteTemperatureControlModuleParameters(protocol);
                }
            }
            //Write operanddata to plc if user has selected the check box
            if (cbxOperandDataFileTransfer.Checked)
            {
                WriteOperandDataBackupToPLC(protocol);
            }

            //Auto Start PLC only in case of Program Download
            if ((cbxAutoStart.Checked) && (dialogType != DownloadDialogType.DOWNLOAD_WITH_CONNECTED_MODE) && (dialogType != DownloadDialogType.ALLMON_DOWNLOAD))
            {
                protocol.StartPLC(10000L);
            }

            if (dialogType == DownloadDialogType.StandardDownload)
            {
                // This restores the cursor from the wait cursor set in DownloadProgram. On
                // Ethernet outside simulation, it also closes the caution dialog that
                // DownloadProgram opened.
                Cursor = Cursors.Arrow;
                if (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet &&
                    GlobalFunctions.EditorMode != EnumEditorMode.Simulation)
                {
                    downloadCautionDialog.Close();
                }
            }
        }

        /// <summary>
        /// Fills {0} in errorMsg with the raw integer for OpenNet, FC4A and FC5A. Other types get
        /// the string from GetFirmwareVersionString. The error is filed under the download dialog
        /// facility.
        /// </summary>
        private void AddErrForRequiredFWVersion(string errorMsg, int versionRequired)
        {
            string errorDetails = string.Empty;
            if (GlobalFunctions.IsOpenNet(GlobalFunctions.PLCType) || GlobalFunctions.IsFC4A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC5A(GlobalFunctions.PLCType))
            {
                errorDetails = string.Format(errorMsg, versionRequired);
            }
            else
            {
                errorDetails = string.Format(errorMsg, GlobalFunctions.GetFirmwareVersionString(versionRequired));
            }
            string errorText = errorDetails;
            IError error = new MessageHandler.Error();
            error.ErrorMessage = errorText;
            error.ModuleType = CommonExceptions.Facility.DownloadDialog;
            MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
        }

        /// <summary>
        /// The double overload formats the value directly, with no PLC family switch.
        /// </summary>
        private void AddErrForRequiredFWVersion(string errorMsg, double versionRequired)
        {
            string errorDetails = string.Format(errorMsg, versionRequired);
            string errorText = errorDetails;
            IError error = new MessageHandler.Error();
            error.ErrorMessage = errorText;
            error.ModuleType = CommonExceptions.Facility.DownloadDialog;
            MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
        }

        /// <summary>
        /// Same formatting as the first integer overload, but filed under the facility given by the
        /// caller.
        /// </summary>
        private void AddErrForRequiredFWVersion(string errorMsg, int versionRequired, CommonExceptions.Facility moduleType)
        {
            string errorDetails = string.Empty;
            if (GlobalFunctions.IsOpenNet(GlobalFunctions.PLCType) || GlobalFunctions.IsFC4A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC5A(GlobalFunctions.PLCType))
            {
                errorDetails = string.Format(errorMsg, versionRequired);
            }
            else
            {
                errorDetails = string.Format(errorMsg, GlobalFunctions.GetFirmwareVersionString(versionRequired));
            }
            string errorText = errorDetails;
            IError error = new MessageHandler.Error();
            error.ErrorMessage = errorText;
            error.ModuleType = moduleType;
            MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
        }

         /// <summary>
         /// Same as the overload above, and also records the program name on the error.
         /// </summary>
         private void AddErrForRequiredFWVersion(string errorMsg, int versionRequired, CommonExceptions.Facility moduleType, string programName)
        {
            string errorDetails = string.Empty;
            if (GlobalFunctions.IsOpenNet(GlobalFunctions.PLCType) || GlobalFunctions.IsFC4A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC5A(GlobalFunctions.PLCType))
            {
                errorDetails = string.Format(errorMsg, versionRequired);
            }
            else
            {
                errorDetails = string.Format(errorMsg, GlobalFunctions.GetFirmwareVersionString(versionRequired));
            }
            string errorText = errorDetails;
            IError error = new MessageHandler.Error();
            error.ErrorMessage = errorText;
            error.ModuleType = moduleType;
            error.ProgramName = programName;
            MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
        }

        /// <summary>
        /// Adds errorMsg as given, without formatting, under the download dialog facility.
        /// </summary>
        private void AddErr(string errorMsg)
        {
            IError error = new MessageHandler.Error();
            error.ErrorMessage = errorMsg;
            error.ModuleType = CommonExceptions.Facility.DownloadDialog;
            MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
        }
        
        #endregion
    }
}

namespace WindLDR.DialogManager
{
    using System;
    using System.Windows.Forms;
    using WindLDR.CommonInterfaces;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.Objects;
    using WindLDR.Globals.PLCCommunication;
    using WindLDR.PLCCommunication;

    public partial class DownloadDialog
    {
        /// <summary>
        /// The protocol's download, run on a worker thread; CallbackDownload takes its result.
        /// </summary>
        delegate bool DelDownloadProgram(IDownLoadSettings downloadSettings);

        /// <summary>
        /// Sets the progress bar from the protocol's thread.
        /// </summary>
        delegate void SetProgressBar(int percentage, int bytesTransfered);

        /// <summary>
        /// Converts the program into the download file, connects to the controller of the
        /// communication settings and starts the download with the dialog's options on a worker
        /// thread; the completion watcher finishes it. False when nothing was started.
        /// </summary>
        private bool DownloadProgram(bool autoDownload)
        {
            // Conversion runs only when the user program or comments are selected, so a
            // web-page-only download skips it. A failed conversion returns before any connection
            // is made or any caution dialog is shown.
            if ((chkDownloadUserProgram.Checked || cbxDownloadwithComments.Checked) && !ConvertLadder(cbxDownloadwithComments.Checked, true))
            {
                return false;
            }
            if (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet)
            {
                // The caution stays up while the program goes over the network.
                downloadCautionDialog = new DownloadCautionDialog(this);
                downloadCautionDialog.Show(this);
                Application.DoEvents();
            }
            // A null protocol ends the method with false, before the wait cursor or the progress
            // handler is set up.
            protocol = GetProtocolWithSelectedConnectionType();
            if (protocol == null)
            {
                return false;
            }
            // Progress reports from the protocol thread are routed to
            // protocol_ProgressControlEvent.
            protocol.ProgressControlEvent += protocol_ProgressControlEvent;

            DownLoadSettings downloadSettings = new DownLoadSettings();
            downloadSettings.DownloadFileName = m_sDownloadFileName;
            downloadSettings.AutoDownload = autoDownload;
            // Binary is used only when the radio button is both enabled and checked. If
            // EnableOrDisableBinaryOption disabled it, ASCII is sent even if it still shows as
            // checked.
            downloadSettings.TransferMode = rbtnBinary.Enabled && rbtnBinary.Checked ? (int)EnumTransferMode.BinaryCode : (int)EnumTransferMode.ASCII;
            downloadSettings.AutoStopBeforeDownload = autoStopBeforeDownload;
            // The controller is started by DownloadSucceeded after the operand data is written.
            downloadSettings.AutoStartAfterDownload = false;
            downloadSettings.KeepOutputDuringStop = cbxKeepOputDuringDownload.Checked;
            downloadSettings.DownloadScenario = dialogType;
            downloadSettings.DownloadUserProgram = chkDownloadUserProgram.Checked;
            // Web pages are included only when their option panel is visible and the box is
            // checked.
            downloadSettings.DownloadUserWebPages = downloadUserWebPageItemContainer.Visible && chkDownloadUserWebPage.Checked;
            // A download from the menu takes the web pages with the web page editor's files.
            downloadSettings.IsDownloadedWebPageEditorFiles = true;

            Cursor = Cursors.WaitCursor;
            // Both flags are reset before the worker starts, so the watcher cannot see a completed
            // flag left over from a previous run.
            isDownloadCompleted = false;
            isDownloadInProgress = true;
            DelDownloadProgram download = new DelDownloadProgram(protocol.DownloadProgram);
            // The delegate itself is passed as the state object, which is how CallbackDownload
            // gets it back to call EndInvoke.
            download.BeginInvoke(downloadSettings, new AsyncCallback(CallbackDownload), download);
            downloadCompletionWatcher.Start();
            return true;
        }
    }

    /// <summary>
    /// Items of the download dialog's web page target list, in their order there; WINDLDR.ini's
    /// "Target to download web page" holds the index.
    /// </summary>
    public enum FC6ACmbSelectedIndex
    {
        HMI = 0,
        CPU = 1,
        CPU_HIGH_SPEED = 2,
        CPU_SD_CARD = 3
    }
}
