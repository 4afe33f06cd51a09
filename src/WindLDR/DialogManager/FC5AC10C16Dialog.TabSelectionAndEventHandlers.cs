/*
 * Switches the dialog's pages from the side tab buttons, fills operand text boxes from the tag
 * name editor, wires controls to the per-tab logic objects and runs OK, Cancel and close.
 * SelectTab keeps the checked state of the buttons held in listFASTabButtons in step with the page
 * shown. buttonName carries the clicked browse button from btnTagNameEditor_Click to the
 * ShowSymbol callback. OK validates, writes the dialog through to objFAS and copies the local
 * Modbus table into the caller's; Cancel and any other close restore the stored settings.
 * isBtnOKClicked and isBtnCancelClicked tell FormClosing whether a button already handled the
 * data.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.DialogManager
{
    public partial class FC5AC10C16Dialog
    {
        #region Tab selection

        /// <summary>
        /// Checks the tab button given and shows its page; the other tab buttons are unchecked.
        /// </summary>
        private void SelectTab(ButtonItem btnItem, TabItem tbpToBeSelected)
        {
            foreach (ButtonItem currItem in listFASTabButtons)
            {
                // Compares by reference, so only the given button ends checked; a button not held
                // in the list leaves every listed button unchecked, while the page still changes
                // below.
                currItem.Checked = currItem == btnItem;
            }
            tbcBaseDialog.SelectedTab = tbpToBeSelected;
            // Focus moves to OK after every switch, whether it came from a button click or from a
            // FASTab request.
            btnDialogOK.Focus();
        }

        /// <summary>
        /// Shows the page of the tab the caller asks for; the run/stop page when the dialog has no
        /// such page.
        /// </summary>
        private void SelectTab(object sender, EventArgs e, FASTab tabToSelect)
        {
            // Several FASTab values share one page, e.g. Inputs and SpecialInputConfiguration both
            // open tbpSpecialInput.
            switch (tabToSelect)
            {
                case FASTab.MemoryBackup:
                case FASTab.MemoryBackupKeepSettings:
                    SelectTab(btnMemoryBackupKeep, tbpKeep);
                    break;
                case FASTab.Inputs:
                case FASTab.SpecialInputConfiguration:
                    SelectTab(btnSpecialInputConfiguration, tbpSpecialInput);
                    break;
                case FASTab.CommunicationPorts:
                case FASTab.Communication:
                    SelectTab(btnCommunication, tbpCommunicationGroupBox);
                    break;
                case FASTab.CartridgesAndModules:
                    SelectTab(btnCatridgeModuleExpansion, tbpExternalDevices);
                    break;
                case FASTab.DeviceSettings:
                    SelectTab(btnDeviceSetting, tbpDeviceSettings);
                    break;
                case FASTab.Protection:
                case FASTab.ProgramProtection:
                    SelectTab(btnProtection, tbpProtection);
                    break;
                case FASTab.SelfDiagnostic:
                    SelectTab(btnDiagnostic, tbpSelfDiagnostic);
                    break;
                // Every value without its own case, run/stop included, lands on the run/stop page.
                default:
                    SelectTab(btnRunStopControl, tbpRunStop);
                    break;
            }
        }

        /// <summary>
        /// Each click handler passes its own button with its page, so the button checked and the
        /// page shown cannot drift apart.
        /// </summary>
        private void btnRunStopControl_Click(object sender, EventArgs e) { SelectTab(btnRunStopControl, tbpRunStop); }
        private void btnMemoryBackupKeep_Click(object sender, EventArgs e) { SelectTab(btnMemoryBackupKeep, tbpKeep); }
        private void btnSpecialInputConfiguration_Click(object sender, EventArgs e) { SelectTab(btnSpecialInputConfiguration, tbpSpecialInput); }
        private void btnCommunication_Click(object sender, EventArgs e) { SelectTab(btnCommunication, tbpCommunicationGroupBox); }
        private void btnCatridgeModuleExpansion_Click(object sender, EventArgs e) { SelectTab(btnCatridgeModuleExpansion, tbpExternalDevices); }
        private void btnDeviceSetting_Click(object sender, EventArgs e) { SelectTab(btnDeviceSetting, tbpDeviceSettings); }
        private void btnProtection_Click(object sender, EventArgs e) { SelectTab(btnProtection, tbpProtection); }
        private void btnDiagnostic_Click(object sender, EventArgs e) { SelectTab(btnDiagnostic, tbpSelfDiagnostic); }

        /// <summary>
        /// The tab buttons in the order of their pages.
        /// </summary>
        private void FillFASTabButtonsList()
        {
            // SelectTab only checks or unchecks buttons held in this list, so a button added to
            // the side panel must be added here too.
            listFASTabButtons.AddRange(new ButtonItem[] { btnRunStopControl, btnMemoryBackupKeep, btnSpecialInputConfiguration, btnCommunication,
                btnCatridgeModuleExpansion, btnDeviceSetting, btnProtection, btnDiagnostic });
        }

        #endregion

        #region Operand text boxes

        /// <summary>
        /// Keeps the name of the browse button clicked, so that ShowSymbol fills its text box with
        /// the tag picked in the tag name editor.
        /// </summary>
        private void btnTagNameEditor_Click(object sender, EventArgs e)
        {
            // A new editor is built for each click, bound to the dialog's tagManager and
            // symbolTableID.
            TagNameEditor tagNameEditor = new TagNameEditor(tagManager, symbolTableID);
            if (sender is ButtonX)
            {
                // buttonName must be set before the editor opens, since ShowSymbol uses it to find
                // the target text box.
                buttonName = ((ButtonX)sender).Name;
            }
            // The editor reports the picked symbol through this callback.
            tagNameEditor.selectedTag = new SelectedTag(ShowSymbol);
            tagNameEditor.ShowDialog(this);
        }

        /// <summary>
        /// Puts the tag name of the picked symbol into the text box of the last browse button.
        /// </summary>
        public void ShowSymbol(ISymbol symbol, int symbolSourceId)
        {
            // A null symbol leaves every text box unchanged.
            if (symbol == null)
            {
                return;
            }
            // Password boxes are not listed, so a browse button can never write a tag into them.
            TextBoxX[] textBoxes = { txtStopInput, txtResetInput, txtRelayStartRange, txtRelayEndRange, txtShiftRegStartRange, txtShiftRegEndRange,
                txtCounterStartRange, txtCounterEndRange, txtDataRegStartRange, txtDataRegEndRange };
            foreach (TextBoxX textBox in textBoxes)
            {
                // Swaps the three-letter prefix of the text box name: txtRelayStartRange gives
                // btnRelayStartRange, which matches only when that browse button was the one
                // clicked; with no match nothing is written.
                if ("btn" + textBox.Name.Substring(3) == buttonName)
                {
                    textBox.Text = symbol.GetTagName(false);
                }
            }
        }

        /// <summary>
        /// Ctrl+Backspace deletes the selection or the one character before the caret, not the
        /// whole word.
        /// </summary>
        private void txtStopInput_KeyDown(object sender, KeyEventArgs e)
        {
            // Other keys, and Backspace without Ctrl or with other modifiers, fall through to the
            // text box's normal handling.
            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
            {
                HelperFunctions.HandleKeyDownForTextBox((TextBoxX)sender, e);
            }
        }

        /// <summary>
        /// These range and password boxes share the Ctrl+Backspace handling of txtStopInput.
        /// </summary>
        private void txtRelayStartRange_KeyDown(object sender, KeyEventArgs e) { txtStopInput_KeyDown(sender, e); }
        private void txtRelayEndRange_KeyDown(object sender, KeyEventArgs e) { txtStopInput_KeyDown(sender, e); }
        private void txtShiftRegStartRange_KeyDown(object sender, KeyEventArgs e) { txtStopInput_KeyDown(sender, e); }
        private void txtShiftRegEndRange_KeyDown(object sender, KeyEventArgs e) { txtStopInput_KeyDown(sender, e); }
        private void txtCounterStartRange_KeyDown(object sender, KeyEventArgs e) { txtStopInput_KeyDown(sender, e); }
        private void txtCounterEndRange_KeyDown(object sender, KeyEventArgs e) { txtStopInput_KeyDown(sender, e); }
        private void txtDataRegStartRange_KeyDown(object sender, KeyEventArgs e) { txtStopInput_KeyDown(sender, e); }
        private void txtDataRegEndRange_KeyDown(object sender, KeyEventArgs e) { txtStopInput_KeyDown(sender, e); }
        private void txtNewPassword_KeyDown(object sender, KeyEventArgs e) { txtStopInput_KeyDown(sender, e); }
        private void txtConfirmPassword_KeyDown(object sender, KeyEventArgs e) { txtStopInput_KeyDown(sender, e); }

        /// <summary>
        /// On focus, each operand box refreshes itself with its own current width.
        /// </summary>
        private void txtStopInput_GotFocus(object sender, EventArgs e) { txtStopInput.TagTextBox_Refresh(txtStopInput.Width); }
        private void txtResetInput_GotFocus(object sender, EventArgs e) { txtResetInput.TagTextBox_Refresh(txtResetInput.Width); }

        #endregion

        #region Events and dialog buttons

        /// <summary>
        /// Wires the controls of each tab to the handlers of its tab logic class.
        /// </summary>
        private void SubscribeEvents()
        {
            // Must run after fasBaseTabsCode and the other tab code objects exist; each call adds
            // the handlers again, so running it twice makes every handler fire twice.
            chkBoxUseStopInput.CheckedChanged += fasBaseTabsCode.chkBoxUseStopInput_CheckedChanged;
            chkBoxUseResetInput.CheckedChanged += fasBaseTabsCode.chkBoxUseResetInput_CheckedChanged;
            rBtnInternalRelayKeep.CheckedChanged += fasBaseTabsCode.rBtnInternalRelayKeep_CheckedChanged;
            rBtnInternalRelayClear.CheckedChanged += fasBaseTabsCode.rBtnInternalRelayClear_CheckedChanged;
            rBtnInternalRelayKeepRange.CheckedChanged += fasBaseTabsCode.rBtnInternalRelayKeepRange_CheckedChanged;
            rBtnShiftRegisterKeep.CheckedChanged += fasBaseTabsCode.rBtnShiftRegisterKeep_CheckedChanged;
            rBtnShiftRegisterClear.CheckedChanged += fasBaseTabsCode.rBtnShiftRegisterClear_CheckedChanged;
            rBtnShiftRegisterKeepRange.CheckedChanged += fasBaseTabsCode.rBtnShiftRegisterKeepRange_CheckedChanged;
            rBtnCounterKeep.CheckedChanged += fasBaseTabsCode.rBtnCounterKeep_CheckedChanged;
            rBtnCounterClear.CheckedChanged += fasBaseTabsCode.rBtnCounterClear_CheckedChanged;
            rBtnCounterClearRange.CheckedChanged += fasBaseTabsCode.rBtnCounterClearRange_CheckedChanged;
            rBtnDataRegisterClear.CheckedChanged += fasBaseTabsCode.rBtnDataRegisterClear_CheckedChanged;
            rBtnDataRegisterKeep.CheckedChanged += fasBaseTabsCode.rBtnDataRegisterKeep_CheckedChanged;
            rBtnDataRegisterClearRange.CheckedChanged += fasBaseTabsCode.rBtnDataRegisterClearRange_CheckedChanged;
            cmbGroup1.SelectedIndexChanged += fasBaseTabsCode.cmbGroup1_SelectedIndexChanged;
            cmbGroup2.SelectedIndexChanged += fasBaseTabsCode.cmbGroup2_SelectedIndexChanged;
            cmbGroup3.SelectedIndexChanged += fasBaseTabsCode.cmbGroup3_SelectedIndexChanged;
            cmbGroup4.SelectedIndexChanged += fasBaseTabsCode.cmbGroup4_SelectedIndexChanged;
            btnChangeGroup1.Click += fasBaseTabsCode.btnChangeGroup1_Click;
            btnChangeGroup2.Click += fasBaseTabsCode.btnChangeGroup2_Click;
            btnChangeGroup3.Click += fasBaseTabsCode.btnChangeGroup3_Click;
            btnChangeGroup4.Click += fasBaseTabsCode.btnChangeGroup4_Click;
            chkUserTimerInterrupt.CheckedChanged += fasBaseTabsCode.chkUserTimerInterrupt_CheckedChanged;

            // Port combos and configure buttons go to the communication tab logic.
            cmbPort1.SelectedIndexChanged += fasCommunicationGroupBoxTabCode.cmbPort1_SelectedIndexChanged;
            cmbPort2.SelectedIndexChanged += fasCommunicationGroupBoxTabCode.cmbPort2_SelectedIndexChanged;
            btnConfigurePort1.Click += fasCommunicationGroupBoxTabCode.btnConfigurePort1_Click;
            btnConfigurePort2.Click += fasCommunicationGroupBoxTabCode.btnConfigurePort2_Click;

            // The clock checkbox goes to the external devices logic, the data storage controls to
            // the device settings logic.
            chkEnableClock.CheckedChanged += fasExternalDevicesTabCode.chkEnableClock_CheckedChanged;
            cmbDataStorage.SelectedIndexChanged += fasDeviceSettingsTabCode.cmbDataStorage_SelectedIndexChanged;
            chkEnableDataRegisters.CheckedChanged += fasDeviceSettingsTabCode.chkEnableDataRegisters_CheckedChanged;
            // Read and write protection combos share one handler.
            cmbProtectReadProgram.SelectedIndexChanged += fasProtectionTabCode.cmbProtectUserProgram_SelectedIndexChanged;
            cmbProtectWriteProgram.SelectedIndexChanged += fasProtectionTabCode.cmbProtectUserProgram_SelectedIndexChanged;
        }

        /// <summary>
        /// The change button of a group opens the high-speed counter settings for combo index 1
        /// (group 1 may count in two phases), else the catch / interrupt input edges.
        /// </summary>
        private void OnBtnChangeGroupClick(int groupID, ComboBoxEx cmbGroup, ref int indexOfGroupCombo)
        {
            // Only the HSCMode1_4 selection opens the high-speed counter dialog; any other
            // selection opens the catch/interrupt dialog.
            if (cmbGroup.SelectedIndex == (int)EnumSpecialInputFunction.HSCMode1_4)
            {
                // The group's arrInputFunction element and stored combo index are passed by ref,
                // so the dialog edits them in place; the extra argument is 1 for groupID 0 and 0
                // for groups 1 to 3.
                fasBaseTabsCode.ShowValterenHSCDialog(ref arrInputFunction[groupID], groupID, ref indexOfGroupCombo, cmbGroup, groupID == 0 ? 1 : 0, tagManager);
            }
            else
            {
                fasBaseTabsCode.ShowCatchInputInterruptDialog(ref arrInputFunction[groupID], cmbGroup, ref indexOfGroupCombo);
            }
        }

        /// <summary>
        /// Group numbers are one-based in control names but zero-based in groupID: Group1 uses
        /// index 0, Group4 index 3.
        /// </summary>
        private void OnBtnChangeGroup1ClickMethod(object sender, EventArgs e) { OnBtnChangeGroupClick(0, cmbGroup1, ref indexOfGroup1Combo); }
        private void OnBtnChangeGroup2ClickMethod(object sender, EventArgs e) { OnBtnChangeGroupClick(1, cmbGroup2, ref indexOfGroup2Combo); }
        private void OnBtnChangeGroup3ClickMethod(object sender, EventArgs e) { OnBtnChangeGroupClick(2, cmbGroup3, ref indexOfGroup3Combo); }
        private void OnBtnChangeGroup4ClickMethod(object sender, EventArgs e) { OnBtnChangeGroupClick(3, cmbGroup4, ref indexOfGroup4Combo); }

        /// <summary>
        /// Empties the password and range text boxes before the defaults are shown.
        /// </summary>
        private void ClearAllTextBoxes()
        {
            // The chained assignment sets all ten boxes to the empty string.
            txtNewPassword.Text = txtConfirmPassword.Text = txtCounterStartRange.Text = txtCounterEndRange.Text = txtDataRegStartRange.Text =
                txtDataRegEndRange.Text = txtRelayStartRange.Text = txtRelayEndRange.Text = txtShiftRegStartRange.Text = txtShiftRegEndRange.Text = string.Empty;
        }

        /// <summary>
        /// Checks the input; when it is good, writes the dialog into the settings, hands the
        /// edited Modbus table back to the caller's and raises GetFC5AC10C16FASEvent. A wrong
        /// input keeps the dialog open.
        /// </summary>
        private void btnDialogOK_Click(object sender, EventArgs e)
        {
            // On failed validation the dialog stays open with DialogResult unchanged and objFAS
            // untouched.
            if (!IsAllInputedDatasOk())
            {
                return;
            }
            // Order matters: dialog values go into the settings data first, then DataMembersToFAS
            // writes them into objFAS.
            DialogDataToFunctionAreaSettingsData();
            objFAS.DataMembersToFAS();
            // Clearing and refilling keeps the caller's table object, so holders of
            // htModbusInfoActual see the edits; clearing first also keeps Add from meeting a key
            // already present.
            htModbusInfoActual.Clear();
            foreach (DictionaryEntry modbusEntry in htModbusInfoLocal)
            {
                htModbusInfoActual.Add(modbusEntry.Key, modbusEntry.Value);
            }
            // Subscribers get objFAS after it holds the new values; with none, the call is
            // skipped.
            GetFC5AC10C16FASEvent?.Invoke(objFAS);
            objFAS.InitializeCOMSettingsForSimulator();
            objFAS.IsModified = true;
            // The flag is set before Close, so FormClosing does not restore the data just saved.
            isBtnOKClicked = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Goes back to the settings stored when the dialog was loaded.
        /// </summary>
        private void btnDialogCancel_Click(object sender, EventArgs e)
        {
            // Restores first, then sets the flag, so FormClosing does not restore a second time.
            objFAS.RestoreFASData();
            isBtnCancelClicked = true;
            Close();
        }

        /// <summary>
        /// Closing by the title bar button is a cancel.
        /// </summary>
        private void FC5AC10C16Dialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Reached with neither flag set when the form closes any other way, such as the title
            // bar close button; Escape goes through btnDialogCancel, since it is the CancelButton.
            if (!isBtnCancelClicked && !isBtnOKClicked)
            {
                objFAS.RestoreFASData();
            }
        }

        private void FC5AC10C16Dialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Opens the configuration help at the FASFC4A page.
            GlobalFunctions.ShowHelp(this, HelpFileType.ConfigurationHelp, (int)HelpPages.FASFC4A);
        }

        #endregion
    }
}
