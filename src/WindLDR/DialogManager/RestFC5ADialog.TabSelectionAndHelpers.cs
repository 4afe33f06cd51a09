using System;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.DialogManager
{
    public partial class RestFC5ADialog
    {
        /// <summary>
        /// The group numbers the group change handlers pass on.
        /// </summary>
        private static class Constants
        {
            public const int INT_ZERO = 0;
            public const int INT_ONE = 1;
            public const int INT_TWO = 2;
            public const int INT_THREE = 3;
        }

        #region Tab selection

        /// <summary>
        /// The tab buttons in the order of their pages.
        /// </summary>
        private void FillFASTabButtonsList()
        {
            listFASTabButtons.AddRange(new ButtonItem[] { btnRunStopControl, btnMemoryBackupKeep, btnSpecialInputConfiguration, btnCommunication, btnKeyMatrix,
                btnCatridgeModuleExpansion, btnDeviceSetting, btnProtection, btnDiagnostic, btnNetwork, btnEmail, btnNetworkManagement, btnConnections, btnWebServer });
        }

        /// <summary>
        /// Checks the tab button given and shows its page; the other tab buttons are unchecked.
        /// </summary>
        private void SelectTab(ButtonItem btnItem, TabItem tbpToBeSelected)
        {
            foreach (ButtonItem currItem in listFASTabButtons)
            {
                currItem.Checked = currItem == btnItem;
            }
            tbcBaseDialog.SelectedTab = tbpToBeSelected;
            btnDialogOK.Focus();
        }

        /// <summary>
        /// Shows the page of the tab the caller asks for; the communication page when the dialog
        /// has no such page.
        /// </summary>
        private void SelectTab(object sender, EventArgs e, FASTab tabToSelect)
        {
            switch (tabToSelect)
            {
                case FASTab.RunStopControl:
                case FASTab.RunStop:
                    SelectTab(btnRunStopControl, tbpRunStop);
                    break;
                case FASTab.MemoryBackup:
                case FASTab.MemoryBackupKeepSettings:
                    SelectTab(btnMemoryBackupKeep, tbpKeep);
                    break;
                case FASTab.Inputs:
                case FASTab.SpecialInputConfiguration:
                    SelectTab(btnSpecialInputConfiguration, tbpSpecialInput);
                    break;
                case FASTab.KeyMatrix:
                    SelectTab(btnKeyMatrix, tbpKeyMatrix);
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
                case FASTab.Network when btnNetwork.Visible:
                    SelectTab(btnNetwork, tbpNetwork);
                    break;
                case FASTab.Email when btnEmail.Visible:
                    SelectTab(btnEmail, tbpEmail);
                    break;
                case FASTab.Management when btnNetworkManagement.Visible:
                    SelectTab(btnNetworkManagement, tbpNetworkManagement);
                    break;
                case FASTab.Connections when btnConnections.Visible:
                    SelectTab(btnConnections, tbpConnections);
                    break;
                case FASTab.WebServer when btnWebServer.Visible:
                    SelectTab(btnWebServer, tbpWebServer);
                    break;
                default:
                    SelectTab(btnCommunication, tbpCommunicationGrid);
                    break;
            }
        }

        private void btnRunStopControl_Click(object sender, EventArgs e) { SelectTab(btnRunStopControl, tbpRunStop); }
        private void btnMemoryBackupKeep_Click(object sender, EventArgs e) { SelectTab(btnMemoryBackupKeep, tbpKeep); }
        private void btnSpecialInputConfiguration_Click(object sender, EventArgs e) { SelectTab(btnSpecialInputConfiguration, tbpSpecialInput); }
        private void btnCommunication_Click(object sender, EventArgs e) { SelectTab(btnCommunication, tbpCommunicationGrid); }
        private void btnKeyMatrix_Click(object sender, EventArgs e) { SelectTab(btnKeyMatrix, tbpKeyMatrix); }
        private void btnCatridgeModuleExpansion_Click(object sender, EventArgs e) { SelectTab(btnCatridgeModuleExpansion, tbpExternalDevices); }
        private void btnDeviceSetting_Click(object sender, EventArgs e) { SelectTab(btnDeviceSetting, tbpDeviceSettings); }
        private void btnProtection_Click(object sender, EventArgs e) { SelectTab(btnProtection, tbpProtection); }
        private void btnDiagnostic_Click(object sender, EventArgs e) { SelectTab(btnDiagnostic, tbpSelfDiagnostic); }
        private void btnNetwork_Click(object sender, EventArgs e) { SelectTab(btnNetwork, tbpNetwork); }
        private void btnEmail_Click(object sender, EventArgs e) { SelectTab(btnEmail, tbpEmail); }
        private void btnNetworkManagement_Click(object sender, EventArgs e) { SelectTab(btnNetworkManagement, tbpNetworkManagement); }
        private void btnConnections_Click(object sender, EventArgs e) { SelectTab(btnConnections, tbpConnections); }
        private void btnWebServer_Click(object sender, EventArgs e) { SelectTab(btnWebServer, tbpWebServer); }

        #endregion

        #region Settings data to controls

        /// <summary>
        /// The twelve bytes of a group's high-speed counter settings: the special input word
        /// (byte 0 its function) followed by the overflow/underflow comparison output word, both
        /// low byte first, as DialogDataToFunctionAreaSettingsDataForBook reads them back.
        /// </summary>
        private byte[] ReturnHSCParamArray(uint specialInput, ulong overflowUnderflowComparisonOutput)
        {
            return BitConverter.GetBytes(specialInput).Concat(BitConverter.GetBytes(overflowUnderflowComparisonOutput)).ToArray();
        }

        /// <summary>
        /// Selects a group's function from byte 0 of its special input: bit 0x80 clear is not
        /// used; with it set, 0x40 is the high-speed counter, 0x04 the counter mode, else
        /// quadrature (the codes the write-back sets for the combo indexes 1, 2 and 3).
        /// </summary>
        private void SelectSpecialInputComboBoxIndex(byte specialInput, ComboBoxEx cmbGroup)
        {
            int index;
            if ((specialInput & 0x80) == 0)
                index = 0;
            else if ((specialInput & 0x40) != 0)
                index = (int)EnumSpecialInputFunction.HSCMode1_4;
            else if ((specialInput & 0x04) != 0)
                index = (int)EnumSpecialInputFunction.CounterMode;
            else
                index = (int)EnumSpecialInputFunction.QuadratureMode;
            cmbGroup.SelectedIndex = index < cmbGroup.Items.Count ? index : 0;
        }

        /// <summary>
        /// A port's settings in the order the write-back packs them: select input, time over,
        /// format, mode and device number.
        /// </summary>
        private void ReadCommunicationParametersForPort(byte[] commParams, int port)
        {
            arrCommSelectInput[port - 1] = commParams[0];
            arrCommTimeOver[port - 1] = commParams[1];
            arrCommFormat[port - 1] = commParams[2];
            arrCommMode[port - 1] = commParams[3];
            if (commParams.Length > 4)
            {
                arrCommDevice[port - 1] = commParams[4];
            }
        }

        /// <summary>
        /// A port's option word: the low byte first.
        /// </summary>
        private void ReadCommunicationOptionsForPort(byte[] commOptions, int port)
        {
            arrCommOptions[port - 1, 0] = commOptions[0];
            arrCommOptions[port - 1, 1] = commOptions[1];
        }

        /// <summary>
        /// One grid row a key matrix set: its check, first input, inputs, first output, outputs
        /// and first internal relay.
        /// </summary>
        private void KeyMatrixSettingsToDialogData()
        {
            var keyMatrix = objFAS.KeyMatrix;
            for (int i = 0; keyMatrix != null && i < dgvKeyMatrixSettings.Rows.Count && i < keyMatrix.KeySetEnabled.Length; i++)
            {
                DataGridViewRow row = dgvKeyMatrixSettings.Rows[i];
                row.Cells["colKeyMatrixSet"].Value = keyMatrix.KeySetEnabled[i];
                row.Cells["colFirstInput"].Value = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(keyMatrix.GetInputRelayOperandString(i));
                row.Cells["colNumberOfInputs"].Value = keyMatrix.NumberOfInputs[i].ToString();
                row.Cells["colFirstOutput"].Value = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(keyMatrix.GetOutputRelayOperandString(i));
                row.Cells["colNumberofOutputs"].Value = keyMatrix.NumberOfOutputs[i].ToString();
                row.Cells["colInternalRelay"].Value = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(keyMatrix.GetInternalRelayOperandString(i));
            }
        }

        /// <summary>
        /// The grid rows back into the key matrix sets; an operand keeps its number (the digits
        /// after its letters).
        /// </summary>
        private void DialogDataToKeyMatrixSettings()
        {
            var keyMatrix = objFAS.KeyMatrix;
            for (int i = 0; keyMatrix != null && i < dgvKeyMatrixSettings.Rows.Count && i < keyMatrix.KeySetEnabled.Length; i++)
            {
                DataGridViewRow row = dgvKeyMatrixSettings.Rows[i];
                keyMatrix.KeySetEnabled[i] = row.Cells["colKeyMatrixSet"].Value is bool enabled && enabled;
                keyMatrix.FirstInput[i] = NumberOfCell(row.Cells["colFirstInput"], keyMatrix.FirstInput[i]);
                keyMatrix.NumberOfInputs[i] = NumberOfCell(row.Cells["colNumberOfInputs"], keyMatrix.NumberOfInputs[i]);
                keyMatrix.FirstOutput[i] = NumberOfCell(row.Cells["colFirstOutput"], keyMatrix.FirstOutput[i]);
                keyMatrix.NumberOfOutputs[i] = NumberOfCell(row.Cells["colNumberofOutputs"], keyMatrix.NumberOfOutputs[i]);
                keyMatrix.InternalRelays[i] = NumberOfCell(row.Cells["colInternalRelay"], keyMatrix.InternalRelays[i]);
            }
        }

        private static int NumberOfCell(DataGridViewCell cell, int current)
        {
            string digits = new string(Convert.ToString(cell.Value).Where(char.IsDigit).ToArray());
            return int.TryParse(digits, out int number) ? number : current;
        }

        #endregion

        #region Input checks

        /// <summary>
        /// Empties the operand, password and network text boxes before the defaults are shown.
        /// </summary>
        private void ClearAllTextBoxes()
        {
            txtNewPassword.Text = txtConfirmPassword.Text = txtCounterStartRange.Text = txtCounterEndRange.Text = txtDataRegStartRange.Text =
                txtDataRegEndRange.Text = txtRelayStartRange.Text = txtRelayEndRange.Text = txtShiftRegStartRange.Text = txtShiftRegEndRange.Text = string.Empty;
            txtNetworkHostName.Text = txtSntpServerName.Text = txtSMTPServer.Text = txtSenderName.Text = txtSenderEmail.Text =
                txtAccountName.Text = txtAccountPassword.Text = string.Empty;
        }

        /// <summary>
        /// Drops the blanks typed before or after the names and addresses of the network pages.
        /// </summary>
        private void TrimTextBoxData()
        {
            foreach (TextBoxX textBox in new[] { txtNetworkHostName, txtSntpServerName, txtSMTPServer, txtSenderName, txtSenderEmail, txtAccountName, txtWebServerUserName })
            {
                textBox.Text = textBox.Text.Trim();
            }
        }

        /// <summary>
        /// The stop and reset inputs in use must be inputs, a keep or clear range must be two
        /// operands of its kind, and a new password must be typed twice alike (at most 8
        /// characters). The page of the first wrong entry is shown with its message.
        /// </summary>
        private bool IsAllInputedDatasOk()
        {
            string allocationNo = string.Empty;
            var operands = new[] {
                Tuple.Create(chkBoxUseStopInput.Checked, (TextBox)txtStopInput, "I", btnRunStopControl, tbpRunStop),
                Tuple.Create(chkBoxUseResetInput.Checked, (TextBox)txtResetInput, "I", btnRunStopControl, tbpRunStop),
                Tuple.Create(rBtnInternalRelayKeepRange.Checked, (TextBox)txtRelayStartRange, "M", btnMemoryBackupKeep, tbpKeep),
                Tuple.Create(rBtnInternalRelayKeepRange.Checked, (TextBox)txtRelayEndRange, "M", btnMemoryBackupKeep, tbpKeep),
                Tuple.Create(rBtnShiftRegisterKeepRange.Checked, (TextBox)txtShiftRegStartRange, "R", btnMemoryBackupKeep, tbpKeep),
                Tuple.Create(rBtnShiftRegisterKeepRange.Checked, (TextBox)txtShiftRegEndRange, "R", btnMemoryBackupKeep, tbpKeep),
                Tuple.Create(rBtnCounterClearRange.Checked, (TextBox)txtCounterStartRange, "C", btnMemoryBackupKeep, tbpKeep),
                Tuple.Create(rBtnCounterClearRange.Checked, (TextBox)txtCounterEndRange, "C", btnMemoryBackupKeep, tbpKeep),
                Tuple.Create(rBtnDataRegisterClearRange.Checked, (TextBox)txtDataRegStartRange, "D", btnMemoryBackupKeep, tbpKeep),
                Tuple.Create(rBtnDataRegisterClearRange.Checked, (TextBox)txtDataRegEndRange, "D", btnMemoryBackupKeep, tbpKeep) };
            foreach (var operand in operands.Where(o => o.Item1))
            {
                if (Utility.ValidateInput(tagValidator, ref allocationNo, operand.Item2, operand.Item3) != 1)
                {
                    SelectTab(operand.Item4, operand.Item5);
                    CheckTagNameAllTextBox();
                    return false;
                }
            }
            if (txtNewPassword.Enabled && (txtNewPassword.Text != txtConfirmPassword.Text || txtNewPassword.Text.Length > 8))
            {
                SelectTab(btnProtection, tbpProtection);
                txtConfirmPassword.Focus();
                MessageBox.Show(xmlResourceManager.GetMLString(txtNewPassword.Text.Length > 8 ? "IDS_PASSWORD_MUST_BE_WITHIN_8_DIGITS" : "IDS_PASSWORD_IS_NOT_CORRECT"),
                    xmlResourceManager.GetMLString("IDS_MESSAGE_102"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        #endregion
    }
}
