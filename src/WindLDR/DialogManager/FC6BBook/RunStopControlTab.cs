/*
 * Moves run/stop control settings between an FAS_FC6A object and this tab. The settings are the
 * optional stop and reset inputs, stored as input allocation numbers with 255 meaning unused, the
 * run/stop choice after an error, and the power-up state. SetData fills the check boxes, text
 * boxes and radio buttons, then runs the tag-name check on all text boxes. GetData validates each
 * enabled input and writes the fields back, returning false at the first invalid input.
 */
using WLRNV4CommonDialog.Controls.TagControlLib;
using WindLDR.DataClasses.Online;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.TagManager;

namespace WindLDR.DialogManager.FC6BBook
{
    class RunStopControlTab : UctrlRunStopControl
    {
        public RunStopControlTab()
        {
            // The function switch controls are hidden at construction; neither SetData nor GetData
            // reads or writes them.
            HideFunctionSwitch();
        }

        /// <summary>
        /// Sets the data.
        /// </summary>
        /// <param name="objFAS">The object FAS.</param>
        /// <returns></returns>
        public bool SetData(FAS_FC6A objFAS)
        {
            #region Display Stop And Reset Input
 
            // 255 marks the stop input as unused; otherwise the text box shows the localized input
            // prefix plus the number in allocation-number format, so 3 displays as the formatted
            // form of that prefix followed by 3.
            if (objFAS.StopInput == 255)
            {
                this.chkBoxUseStopInput.Checked = false;
            }
            else
            {
                this.chkBoxUseStopInput.Checked = true;
                this.txtStopInput.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat
                    (XMLResourceManager.Default.GetMLString("IDS_INPUT_CHARACTER_I") + objFAS.StopInput.ToString());

            }
            if (objFAS.ResetInput == 255)
            {
                this.chkBoxUseResetInput.Checked = false;
            }
            else
            {
                this.chkBoxUseResetInput.Checked = true;
                this.txtResetInput.Text = GlobalFunctions.ConvertStringIntoAllocationNumberFormat
                    (XMLResourceManager.Default.GetMLString("IDS_INPUT_CHARACTER_I") + objFAS.ResetInput.ToString());
            }

            #endregion

            #region Run/Stop Priority

            // 0 selects Run after an error, and any other value selects Stop; GetData writes 1 for
            // Stop.
            if (objFAS.RunStopSelectionAtError == 0)   //Run
            {
                this.rBtnRun.Checked = true;
            }
            else
            {
                this.rbtnStop.Checked = true;
            }
            // 1 forces run and 2 forces stop; any other value, including 0, selects keeping the
            // previous state.
            switch (objFAS.RunStopSelectionAtPowerUp)
            {
                case 1:
                    this.rbtnForceRun.Checked = true;
                    break;
                case 2:
                    this.rbtnForceStop.Checked = true;
                    break;
                default:
                    this.rbtnKeepPreviousState.Checked = true;
                    break;
            }
            #endregion

            // Called after the input text boxes are filled, so the check covers the loaded inputs.
            CheckTagNameAllTextBox();

            return true;
        }

        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <param name="objFAS">The object FAS.</param>
        /// <returns></returns>
        public bool GetData(FAS_FC6A objFAS) 
        {
            string tagName = string.Empty;

            #region Run/Stop Input

            if (this.chkBoxUseStopInput.Checked == true)
            {
                int errCode;
                errCode = Utility.ValidateInput(WindLDR.TagManager.TagValidator.Instance, ref tagName, this.txtStopInput, "I");

                if ((int)ValidationResult.Valid != errCode)
                {
                    // Returning here leaves the reset input and both priority fields of objFAS
                    // unchanged.
                    return false;
                }
                objFAS.StopInput = (byte)(new MonitorOperand(tagName).AllocationNumber);
            }
            else
            {
                // An unchecked input is stored as the 255 sentinel that SetData reads as unused.
                objFAS.StopInput = 0xFF;
            }

            if (this.chkBoxUseResetInput.Checked == true)
            {
                // tagName starts empty again so the reset input is validated just as the stop
                // input was.
                tagName = string.Empty;
                int errCode;
                errCode = Utility.ValidateInput(WindLDR.TagManager.TagValidator.Instance, ref tagName, this.txtResetInput, "I");

                if ((int)ValidationResult.Valid != errCode)
                {
                    return false;
                }
                objFAS.ResetInput = (byte)(new MonitorOperand(tagName).AllocationNumber);
            }
            else
            {
                objFAS.ResetInput = 0xFF;
            }
            #endregion

            #region Run/Stop Priority

            if (this.rBtnRun.Checked == true)
            {
                objFAS.RunStopSelectionAtError = 0x00;    // Run
            }
            else
            {
                objFAS.RunStopSelectionAtError = 0x01;   // Stop
            }

            // If none of the three power-up buttons is checked, RunStopSelectionAtPowerUp keeps
            // the value it already had.
            if (this.rbtnKeepPreviousState.Checked == true)
            {
                objFAS.RunStopSelectionAtPowerUp = 0x00;   // Keep previous state
            }
            else if (this.rbtnForceRun.Checked == true)
            {
                objFAS.RunStopSelectionAtPowerUp = 0x01;   // Run
            }
            else if (rbtnForceStop.Checked == true)
            {
                objFAS.RunStopSelectionAtPowerUp = 0x02;   // Force Stop
            }

            #endregion

            return true;
        }
    }
}
