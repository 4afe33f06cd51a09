/*
 * Wires the dialog's tab buttons to their pages and lets the operand text boxes be filled from the
 * tag name editor. Every tab change, whether from a button click or from a requested FASTab, goes
 * through the two-argument SelectTab, which keeps the button check states in step with the shown
 * page. A browse click stores the clicked button's Name in the shared field buttonName and then
 * opens the editor with ShowSymbol as its callback. ShowSymbol finds the matching text box by
 * name, so buttonName must be set before the editor opens, and each "btn" name must pair with a
 * "txt" name. The Ctrl+Backspace handling for the range and password boxes lives in one handler
 * that the others call.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;

namespace WindLDR.DialogManager
{
    public partial class FASFC4ADialog
    {
        #region Tab selection

        /// <summary>
        /// Checks the tab button given and shows its page; the other tab buttons are unchecked.
        /// </summary>
        private void SelectTab(ButtonItem btnItem, TabItem tbpToBeSelected)
        {
            foreach (ButtonItem currItem in listFASTabButtons)
            {
                // Only the button passed in ends up checked. If btnItem is not in
                // listFASTabButtons, every button is unchecked, but the page still changes.
                currItem.Checked = currItem == btnItem;
            }
            tbcBaseDialog.SelectedTab = tbpToBeSelected;
            btnDialogOK.Focus();
        }

        /// <summary>
        /// Shows the page of the tab the caller asks for; the run/stop page when the dialog has no
        /// such page.
        /// </summary>
        private void SelectTab(object sender, EventArgs e, FASTab tabToSelect)
        {
            // Several FASTab values lead to one page; for example, both MemoryBackup and
            // MemoryBackupKeepSettings show tbpKeep. The sender and e arguments are not read.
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
                case FASTab.Protection:
                case FASTab.ProgramProtection:
                    SelectTab(btnProtection, tbpProtection);
                    break;
                // Any value without its own case, including the run/stop value itself, falls back
                // to the run/stop page.
                default:
                    SelectTab(btnRunStopControl, tbpRunStop);
                    break;
            }
        }

        /// <summary>
        /// Each handler pairs a button with the same page that the FASTab switch uses, so both
        /// routes leave the dialog in the same state.
        /// </summary>
        private void btnRunStopControl_Click(object sender, EventArgs e) { SelectTab(btnRunStopControl, tbpRunStop); }
        private void btnMemoryBackupKeep_Click(object sender, EventArgs e) { SelectTab(btnMemoryBackupKeep, tbpKeep); }
        private void btnSpecialInputConfiguration_Click(object sender, EventArgs e) { SelectTab(btnSpecialInputConfiguration, tbpSpecialInput); }
        private void btnCommunication_Click(object sender, EventArgs e) { SelectTab(btnCommunication, tbpCommunicationGroupBox); }
        private void btnCatridgeModuleExpansion_Click(object sender, EventArgs e) { SelectTab(btnCatridgeModuleExpansion, tbpExternalDevices); }
        private void btnProtection_Click(object sender, EventArgs e) { SelectTab(btnProtection, tbpProtection); }

        #endregion

        #region Operand text boxes

        /// <summary>
        /// Keeps the name of the browse button clicked, so that ShowSymbol fills its text box with
        /// the tag picked in the tag name editor.
        /// </summary>
        private void btnTagNameEditor_Click(object sender, EventArgs e)
        {
            TagNameEditor tagNameEditor = new TagNameEditor(tagManager, symbolTableID);
            // When the sender is not a ButtonX, buttonName keeps its earlier value, and ShowSymbol
            // fills whichever box that earlier click chose.
            if (sender is ButtonX)
            {
                buttonName = ((ButtonX)sender).Name;
            }
            // The callback is attached before the modal ShowDialog, so the editor can call
            // ShowSymbol while it is still open.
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
            // Only these ten boxes can receive a tag. A browse button whose name pairs with no box
            // here sets buttonName, but nothing gets filled.
            TextBoxX[] textBoxes = { txtStopInput, txtResetInput, txtRelayStartRange, txtRelayEndRange, txtShiftRegStartRange, txtShiftRegEndRange,
                txtCounterStartRange, txtCounterEndRange, txtDataRegStartRange, txtDataRegEndRange };
            foreach (TextBoxX textBox in textBoxes)
            {
                // The box name's first three characters are replaced with "btn"; for example,
                // txtRelayStartRange becomes btnRelayStartRange. Substring(3) requires every box
                // name to be at least three characters long.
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
            // Only Backspace with Control alone is handled; Shift or Alt added to the keys, or any
            // other key, reaches the box untouched.
            if (e.KeyCode == Keys.Back && e.Modifiers == Keys.Control)
            {
                // The cast requires the sender to be a TextBoxX. This is why the forwarding
                // handlers below pass along their own sender rather than txtStopInput.
                HelperFunctions.HandleKeyDownForTextBox((TextBoxX)sender, e);
            }
        }

        /// <summary>
        /// These handlers reuse the stop-input handler, so the Ctrl+Backspace behaviour stays the
        /// same in every range and password box.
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
        /// When the box gets focus, it refreshes its tag display using its current width.
        /// </summary>
        private void txtStopInput_GotFocus(object sender, EventArgs e) { txtStopInput.TagTextBox_Refresh(txtStopInput.Width); }
        private void txtResetInput_GotFocus(object sender, EventArgs e) { txtResetInput.TagTextBox_Refresh(txtResetInput.Width); }

        #endregion
    }
}
