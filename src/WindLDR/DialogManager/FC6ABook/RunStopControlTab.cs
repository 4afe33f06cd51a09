/*
 * Moves RUN/STOP control settings between a FAS_FC6A_Book object and the inherited form controls:
 * the emergency stop and reset inputs, the RUN/STOP choice on error and at power up, and two
 * operation switch values. An input number of 255 marks an unused input, shown as a cleared check
 * box. SetData fills the controls and ends with CheckTagNameAllTextBox. GetData validates each
 * enabled input text before storing its number and returns false when validation fails, so the
 * fields after that point are not written.
 */
using System;
using System.Windows.Forms;
using WindLDR.DataClasses.Online;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.TagManager;
using WLRNV4CommonDialog.Controls.TagControlLib;

namespace WindLDR.DialogManager.FC6ABook
{
    class RunStopControlTab : UctrlRunStopControl
    {
        public RunStopControlTab()
        { 
        }
        /// <summary>
        /// Sets the data.
        /// </summary>
        /// <param name="objFAS">The obj FAS.</param>
        /// <returns></returns>
        public bool SetData(WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A_Book objFAS)
        {
            // Emergency Stop & Reset
            if (objFAS.StopInput == 255)
            {
                // A value of 255 marks the stop input as unused, and the text box keeps whatever
                // text it already had.
                chkBoxUseStopInput.Checked = false;
            }
            else
            {
                chkBoxUseStopInput.Checked = true;
                // The text is the localized input prefix followed by the stored number, passed
                // through ConvertStringIntoAllocationNumberFormat.
                txtStopInput.Text = (GlobalFunctions.ConvertStringIntoAllocationNumberFormat(XMLResourceManager.Default.GetMLString("IDS_INPUT_CHARACTER_I") + objFAS.StopInput.ToString()));
            }

            if (objFAS.ResetInput == 255)
            {
                chkBoxUseResetInput.Checked = false;
            }
            else
            {
                chkBoxUseResetInput.Checked = true;
                txtResetInput.Text = (GlobalFunctions.ConvertStringIntoAllocationNumberFormat(XMLResourceManager.Default.GetMLString("IDS_INPUT_CHARACTER_I") + objFAS.ResetInput.ToString()));
            }

            // RUN/STOP selection at the error occurs
            if (objFAS.RunStopSelectionAtError == 0)
            {
                // 0 selects RUN and any nonzero value selects STOP, which GetData saves back as 1.
                rBtnRun.Checked = true;
            }
            else
            {
                rbtnStop.Checked = true;
            }

            // RUN/STOP selection at power up
            switch (objFAS.RunStopSelectionAtPowerUp)
            {
                case 1:
                    rbtnForceRun.Checked = true;
                    break;
                case 2:
                    rbtnForceStop.Checked = true;
                    break;
                // 0 and every unlisted value show keep previous state, so a stored 3 is saved back
                // as 0.
                case 0:
                default:
                    rbtnKeepPreviousState.Checked = true;
                    break;
            }

            // Operation Switch Settings
            if (objFAS.OperationSwitchEnableDisable == 1)
                chkBoxOperationSwitch.Checked = true;
            else
                chkBoxOperationSwitch.Checked = false;
                        
            // Convert.ToBoolean treats any nonzero byte as true, and GetData saves that back as 1.
            chkBoxPLCWhenOperationSwitch.Checked = Convert.ToBoolean(objFAS.OperationSwitchRunStop);
            // This runs after every control above is filled, so it sees the final text box values.
            CheckTagNameAllTextBox();
            return true;
        }


        public bool GetData(WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A_Book objFAS)
        {
            // Emergency Stop Input Contact & Reset Input Contact 
            if (chkBoxUseStopInput.Checked)
            {
                string strMessage = string.Empty;
                // ValidateInput must return 1 for the text to be used. strMessage, passed by ref,
                // is what MonitorOperand is then built from. Returning here leaves every field of
                // objFAS unchanged.
                if (1 != Utility.ValidateInput(TagValidator.Instance, ref strMessage, txtStopInput, "I"))
                    return false;

                MonitorOperand objMonitorOperand = new MonitorOperand(strMessage);

                // The allocation number is cast to byte, so only its low 8 bits are kept.
                objFAS.StopInput = (byte)objMonitorOperand.AllocationNumber;
            }
            else
            {
                objFAS.StopInput = 255;
            }            

            if (chkBoxUseResetInput.Checked)
            {                
                string strMessage = string.Empty;
                // A failure here returns after StopInput has already been written, so objFAS holds
                // the new stop input with the rest of its old values.
                if (1 != Utility.ValidateInput(TagValidator.Instance, ref strMessage, txtResetInput, "I"))
                    return false;

                MonitorOperand objMonitorOperand = new MonitorOperand(strMessage);

                objFAS.ResetInput = (byte)objMonitorOperand.AllocationNumber;
            }
            else
            {
                objFAS.ResetInput = 255;
            }
          
            
            // RUN/STOP selection at an error occurs setting(\Run\Stop)
            if (rBtnRun.Checked)
            {
                objFAS.RunStopSelectionAtError = 0;
            }
            else
            {
                objFAS.RunStopSelectionAtError = 1;
            }

            // RUN/STOP selection setting at power up
            if (rbtnKeepPreviousState.Checked)
            {
                // If none of the three power-up buttons is checked, RunStopSelectionAtPowerUp
                // keeps its previous value.
                objFAS.RunStopSelectionAtPowerUp = 0;
            }
            else if (rbtnForceRun.Checked)
            {
                objFAS.RunStopSelectionAtPowerUp = 1;
            }
            else if (rbtnForceStop.Checked)
            {
                objFAS.RunStopSelectionAtPowerUp = 2;
            }            

            // Operation Switch Settings
            if (chkBoxOperationSwitch.Checked)
                objFAS.OperationSwitchEnableDisable = 1;
            else
                objFAS.OperationSwitchEnableDisable = 0;
            if (chkBoxPLCWhenOperationSwitch.Checked)
                objFAS.OperationSwitchRunStop = 1;
            else
                objFAS.OperationSwitchRunStop = 0;
            return true;
        }
    }
}
