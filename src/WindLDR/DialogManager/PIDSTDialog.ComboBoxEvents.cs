/*
 * Sets the PIDST dialog's field states from its combo boxes: which fields are enabled, their back
 * colors, visibility and label text. It also prepares in-place editing of the operand grid. One
 * shared handler is re-attached at its end to four combo boxes: operation mode, data type, module
 * type and linear conversion. It refills the data type list when the module type changes, then
 * recomputes the control action, PID, linear conversion and auto-tuning field groups from the
 * current selections, detaching itself meanwhile. The smaller handlers each map one combo box onto
 * one group of fields. An enabled text box gets the Window back color and a disabled one gets
 * ButtonFace, and its caption and range labels follow the same Enabled state.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WindLDR.DialogManager
{
	public partial class PIDSTDialog : System.Windows.Forms.Form
	{
		#region private methods

		/// <summary>
		/// Shared SelectedIndexChanged handler for the operation mode, data type, module type and
		/// linear conversion combos, so a change in any of them re-runs the whole chain. For
		/// example, with module type 0 and operation mode 3, the data type list holds only Integer,
		/// and the range labels show -32768 to 32767 if linear conversion is on. The set point is
		/// enabled, but the sampling and control periods, gain and integral/derivative fields are
		/// disabled.
		/// </summary>
		private void cmbModuleType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Runs before the module type refill below, so it sees the old data type selection; no
			// selection (-1) or any non-Integer entry takes the Word path.
			if (   (cmbDataType.SelectedIndex != -1)
				&& (cmbDataType.SelectedItem.ToString() == 
				WindLDR.Globals.Functions.DataTypeHelperFunctions.SelectDataType(Globals.Enums.EnumDataTypes.Integer)))
			{
				SetEventsForIntegerDataType();
			}
			else
			{
				SetEventsForWordDataType();
			}

			// Detaches this handler from all four combos before the code below sets
			// cmbDataType.SelectedIndex, which raises SelectedIndexChanged again and would
			// otherwise re-enter this method mid-update.
			cmbOperationMode.SelectedIndexChanged -= new System.EventHandler(cmbModuleType_SelectedIndexChanged);
			cmbDataType.SelectedIndexChanged -= new System.EventHandler(cmbModuleType_SelectedIndexChanged);
			cmbModuleType.SelectedIndexChanged -= new System.EventHandler(cmbModuleType_SelectedIndexChanged);
            cmbLinearConversion.SelectedIndexChanged -= new System.EventHandler(cmbModuleType_SelectedIndexChanged);

            #region SelectModuleType
            // The data type list is rebuilt only when this comparison finds a difference, so other
            // combo changes leave the user's data type choice alone.
            if (cmbModuleType.SelectedIndex != prevModuleTypeIndex)
            {
                if (cmbModuleType.SelectedIndex == 0) //"I" -- integer mode 
                {
                    // Module type 0 allows only the Integer data type, so the list is refilled
                    // with that single entry and it is selected.
                    WindLDR.Globals.Functions.DataTypeHelperFunctions.FillDataTypes(cmbDataType, true, new Globals.Enums.EnumDataTypes[] { Globals.Enums.EnumDataTypes.Integer });
                    cmbDataType.SelectedIndex = 0;
                    txtModuleTypeComment.Text = xmlResourceManager.GetMLString("IDS_FC5A_PIDST_MODULE_COMMENT0"); 
                    // Called again here because the refill has just forced Integer, which the
                    // check at the top of the method could not see.
                    SetEventsForIntegerDataType();
                    
                }
                else //"W" -- based on data type
                {
                    // Other module types offer both Word and Integer; index 1 is then selected,
                    // which the range logic below reads as INTEGER.
                    WindLDR.Globals.Functions.DataTypeHelperFunctions.FillDataTypes(cmbDataType, true, new Globals.Enums.EnumDataTypes[] { Globals.Enums.EnumDataTypes.Word, Globals.Enums.EnumDataTypes.Integer });
                    cmbDataType.SelectedIndex = 1;
                    txtModuleTypeComment.Text = xmlResourceManager.GetMLString("IDS_FC5A_PIDST_MODULE_COMMENT1");
                }
                // Stores cmbDataType's selected index, which is 0 after module type 0 and 1 after
                // any other module type. A repeat selection of the same module type then compares
                // equal and skips the refill.
                prevModuleTypeIndex = cmbDataType.SelectedIndex;
            }
            #endregion

            #region control action

            // Control action can only be chosen in operation mode 0; in every other mode,
            // including no selection, it is disabled and greyed.
            if (cmbOperationMode.SelectedIndex == 0)
            {
                lblControlAction.Enabled = true;
                cmbControlAction.Enabled = true;
                cmbControlAction.BackColor = SystemColors.Window;                
            }
            else
            {
                lblControlAction.Enabled = false;
                cmbControlAction.Enabled = false;
                cmbControlAction.BackColor = SystemColors.ButtonFace;
            }

            #endregion control action
            #region Linear Conversion
            //settings for Linear conversion


            //1. the controls related to MAX value will only be enble when linear conversion is enabled. 
            if (cmbLinearConversion.SelectedIndex == 1)
            {
                // Linear conversion index 1 turns on the max, min, high alarm and low alarm inputs
                // together with their captions and range labels.
                txtLinearConvMaxValue.Enabled = true;
                txtLinearConvMaxValue.BackColor = SystemColors.Window;
                lblLinearConvMaxValue.Enabled = true;
                lblLinearConvMaxValueRange.Enabled = true;

                txtLinearConvMinValue.Enabled = true;
                txtLinearConvMinValue.BackColor = SystemColors.Window;
                lblLinearConvMinValue.Enabled = true;
                lblLinearConvMinValueRange.Enabled = true;

                txtHighAlarmValue.Enabled = true;
                txtHighAlarmValue.BackColor = SystemColors.Window;
                lblHighAlarmValue.Enabled = true;
                lblHoghAlarmValueRange.Enabled = true;

                txtLowAlarmValue.Enabled = true;
                txtLowAlarmValue.BackColor = SystemColors.Window;
                lblLowAlarmValue.Enabled = true;
                lblLowAlarmValueRange.Enabled = true;

                // In module type 0 the data type list holds only Integer at index 0, so the index
                // is forced to 1 to match the 0 = WORD, 1 = INTEGER mapping used for the other
                // module types.
                int dataTypeIndex;
                if (cmbModuleType.SelectedIndex == 0) //dataTypeIndex = 1 when "I" mode selected.
                {
                    dataTypeIndex = 1;
                }
                else
                {
                    dataTypeIndex = cmbDataType.SelectedIndex; //0 for WORD and 1 for INTEGER
                }

                string rangeForConst = "";

                // Both range labels get the same text: bounds 0 and 65535 for Word, and -32768 and
                // 32767 otherwise. Each pair is passed as the two arguments to the format string
                // fetched for IDS_CONSTANT_RANGE_FORMAT.
                if (dataTypeIndex == 0) //WORD type
                {
                    rangeForConst = string.Format(xmlResourceManager.GetMLString("IDS_CONSTANT_RANGE_FORMAT"), 0, 65535);
                    lblLinearConvMaxValueRange.Text = rangeForConst;
                    lblLinearConvMinValueRange.Text = rangeForConst;
                }
                else 
                {
                    rangeForConst = string.Format(xmlResourceManager.GetMLString("IDS_CONSTANT_RANGE_FORMAT"), -32768, 32767);
                    lblLinearConvMaxValueRange.Text = rangeForConst;
                    lblLinearConvMinValueRange.Text = rangeForConst;
                }
            }
            else
            {
                // With linear conversion off, only the max and min inputs are disabled here. The
                // alarm inputs keep whatever state they had, and the range label text is not
                // rewritten.
                txtLinearConvMaxValue.Enabled = false; 
                txtLinearConvMaxValue.BackColor = SystemColors.ButtonFace;
                lblLinearConvMaxValue.Enabled = false;
                lblLinearConvMaxValueRange.Enabled = false;

                txtLinearConvMinValue.Enabled = false;
                txtLinearConvMinValue.BackColor = SystemColors.ButtonFace;
                lblLinearConvMinValue.Enabled = false;
                lblLinearConvMinValueRange.Enabled = false;

            }

            // Operation modes 0, 1 and 3 use the PID set point. Modes 0 and 1 also use the
            // sampling and control periods, and only mode 0 uses the gain and the integral and
            // derivative settings. Modes 2, 4 and no selection fall to the else branch, which
            // disables all of these.
            if (   (cmbOperationMode.SelectedIndex == 0)
                || (cmbOperationMode.SelectedIndex == 1)
                || (cmbOperationMode.SelectedIndex == 3))
            {
                lblPidSetPoint.Enabled = true;
                txtPidSetPoint.BackColor = SystemColors.Window;
                txtPidSetPoint.Enabled = true;
                lblPidSetPointRange.Enabled = true;

                // Mode 3 keeps the set point but disables both periods.
                if (cmbOperationMode.SelectedIndex != 3)
                {
                    lblPidSamplingPeriod.Enabled = true;
                    txtPidSamplingPeriod.BackColor = SystemColors.Window;
                    txtPidSamplingPeriod.Enabled = true;
                    lblPidSamplingPeriodRange.Enabled = true;

                    lblPidControlPeriod.Enabled = true;
                    txtPidControlPeriod.BackColor = SystemColors.Window;
                    txtPidControlPeriod.Enabled = true;
                    lblPidControlPeriodRange.Enabled = true;
                }
                else
                {
                    lblPidSamplingPeriod.Enabled = false;
                    txtPidSamplingPeriod.BackColor = SystemColors.ButtonFace;
                    txtPidSamplingPeriod.Enabled = false;
                    lblPidSamplingPeriodRange.Enabled = false;

                    lblPidControlPeriod.Enabled = false;
                    txtPidControlPeriod.BackColor = SystemColors.ButtonFace;
                    txtPidControlPeriod.Enabled = false;
                    lblPidControlPeriodRange.Enabled = false;
                }



                // Only mode 0 enables the proportional gain and the integral and derivative check
                // boxes.
                if (cmbOperationMode.SelectedIndex == 0) 
                {
                    lblPidProportionalGain.Enabled = true;
                    txtPidProportionalGain.BackColor = SystemColors.Window;
                    txtPidProportionalGain.Enabled = true;
                    lblPidProportionalGainRange.Enabled = true;

                    chkPidIntegralTime.Enabled = true;
                    // In mode 0 each time text box follows its check box, so an unchecked integral
                    // or derivative box leaves its value greyed. In every other mode both check
                    // boxes and their text boxes are disabled outright.
                    if (chkPidIntegralTime.Checked)
                    {
                        txtPidIntegralTime.BackColor = SystemColors.Window;
                        txtPidIntegralTime.Enabled = true;
                        lblPidIntegralTimeRange.Enabled = true;
                    }
                    else
                    {
                        txtPidIntegralTime.BackColor = SystemColors.ButtonFace;
                        txtPidIntegralTime.Enabled = false;
                        lblPidIntegralTimeRange.Enabled = false;
                    }

                    chkPidDerivativeTime.Enabled = true;
                    if (chkPidDerivativeTime.Checked)
                    {
                        txtPidDerivativeTime.BackColor = SystemColors.Window;
                        txtPidDerivativeTime.Enabled = true;
                        lblPidDerivativeTimeRange.Enabled = true;
                    }
                    else
                    {
                        txtPidDerivativeTime.BackColor = SystemColors.ButtonFace;
                        txtPidDerivativeTime.Enabled = false;
                        lblPidDerivativeTimeRange.Enabled = false;
                    }
                }
                else
                {
                    lblPidProportionalGain.Enabled = false;
                    txtPidProportionalGain.BackColor = SystemColors.ButtonFace;
                    txtPidProportionalGain.Enabled = false;
                    lblPidProportionalGainRange.Enabled = false;

                    chkPidIntegralTime.Enabled = false;
                    txtPidIntegralTime.BackColor = SystemColors.ButtonFace;
                    txtPidIntegralTime.Enabled = false;
                    lblPidIntegralTimeRange.Enabled = false;

                    chkPidDerivativeTime.Enabled = false;
                    txtPidDerivativeTime.BackColor = SystemColors.ButtonFace;
                    txtPidDerivativeTime.Enabled = false;
                    lblPidDerivativeTimeRange.Enabled = false;
                }
            }
            else
            {
                // For operation modes outside 0, 1 and 3, every PID input group is disabled
                // together with its captions and range labels.
                lblPidSetPoint.Enabled = false;
                txtPidSetPoint.BackColor = SystemColors.ButtonFace;
                txtPidSetPoint.Enabled = false;
                lblPidSetPointRange.Enabled = false;

                lblPidSamplingPeriod.Enabled = false;
                txtPidSamplingPeriod.BackColor = SystemColors.ButtonFace;
                txtPidSamplingPeriod.Enabled = false;
                lblPidSamplingPeriodRange.Enabled = false;

                lblPidControlPeriod.Enabled = false;
                txtPidControlPeriod.BackColor = SystemColors.ButtonFace;
                txtPidControlPeriod.Enabled = false;
                lblPidControlPeriodRange.Enabled = false;

                lblPidProportionalGain.Enabled = false;
                txtPidProportionalGain.BackColor = SystemColors.ButtonFace;
                txtPidProportionalGain.Enabled = false;
                lblPidProportionalGainRange.Enabled = false;

                chkPidIntegralTime.Enabled = false;
                txtPidIntegralTime.BackColor = SystemColors.ButtonFace;
                txtPidIntegralTime.Enabled = false;
                lblPidIntegralTimeRange.Enabled = false;

                chkPidDerivativeTime.Enabled = false;
                txtPidDerivativeTime.BackColor = SystemColors.ButtonFace;
                txtPidDerivativeTime.Enabled = false;
                lblPidDerivativeTimeRange.Enabled = false;
            }

            #endregion Linear Conversion
            #region Auto Tuning

            // Auto-tuning inputs are the reverse of the PID ones: in mode 0 all four are disabled,
            // and in any other mode the AT set point is enabled first.
            if (cmbOperationMode.SelectedIndex == 0)
            {
                lblAtSetPoint.Enabled = false;
                txtAtSetPoint.BackColor = SystemColors.ButtonFace;
                txtAtSetPoint.Enabled = false;
                lblAtSetPointRange.Enabled = false;

                lblAtSamplingPeriod.Enabled = false;
                txtAtSamplingPeriod.BackColor = SystemColors.ButtonFace;
                txtAtSamplingPeriod.Enabled = false;
                lblAtSamplingPeriodRange.Enabled = false;

                lblAtControlPeriod.Enabled = false;
                txtAtControlPeriod.BackColor = SystemColors.ButtonFace;
                txtAtControlPeriod.Enabled = false;
                lblAtControlPeriodRange.Enabled = false;

                lblAtOutputManipulatedVariable.Enabled = false;
                txtAtOutputManipulatedVariable.BackColor = SystemColors.ButtonFace;
                txtAtOutputManipulatedVariable.Enabled = false;
                lblAtOutputManipulatedVariableRange.Enabled = false;
            }
            else
            {
                lblAtSetPoint.Enabled = true;
                txtAtSetPoint.BackColor = SystemColors.Window;
                txtAtSetPoint.Enabled = true;
                lblAtSetPointRange.Enabled = true;


                // The AT sampling period, control period and output manipulated variable are
                // enabled only for modes 1 and 2; modes 3, 4 and no selection disable them.
                if ((cmbOperationMode.SelectedIndex == 2)
                    || (cmbOperationMode.SelectedIndex == 1))
                {
                    txtAtSamplingPeriod.Enabled = true;
                    txtAtSamplingPeriod.BackColor = SystemColors.Window;
                    lblAtSamplingPeriod.Enabled = true;
                    lblAtSamplingPeriodRange.Enabled = true;

                    txtAtControlPeriod.Enabled = true;
                    txtAtControlPeriod.BackColor = SystemColors.Window;
                    lblAtControlPeriod.Enabled = true;
                    lblAtControlPeriodRange.Enabled = true;

                    txtAtOutputManipulatedVariable.Enabled = true;
                    txtAtOutputManipulatedVariable.BackColor = SystemColors.Window;
                    lblAtOutputManipulatedVariable.Enabled = true;
                    lblAtOutputManipulatedVariableRange.Enabled = true;
                }
                else
                {
                    txtAtSamplingPeriod.Enabled = false;
                    txtAtSamplingPeriod.BackColor = SystemColors.ButtonFace;
                    lblAtSamplingPeriod.Enabled = false;
                    lblAtSamplingPeriodRange.Enabled = false;

                    txtAtControlPeriod.Enabled = false;
                    txtAtControlPeriod.BackColor = SystemColors.ButtonFace;
                    lblAtControlPeriod.Enabled = false;
                    lblAtControlPeriodRange.Enabled = false;

                    txtAtOutputManipulatedVariable.Enabled = false;
                    txtAtOutputManipulatedVariable.BackColor = SystemColors.ButtonFace;
                    lblAtOutputManipulatedVariable.Enabled = false;
                    lblAtOutputManipulatedVariableRange.Enabled = false;
                }
            }

            #endregion Auto Tuning

            // Called after all enable states and the linear conversion range labels above have
            // been set for the current selections.
            UpdateLinearConvRange();

            #region SPVSetting 

            // Runs after the auto-tuning block and overrides its AT set point result: it is
            // enabled for modes 1, 2 and 4 and disabled otherwise. For mode 3, the AT set point
            // enabled above therefore ends up disabled.
            if ( (cmbOperationMode.SelectedIndex == 2)
                || (cmbOperationMode.SelectedIndex == 1)
                || (cmbOperationMode.SelectedIndex == 4))
            {
                lblAtSetPoint.Enabled = true;
                txtAtSetPoint.Enabled = true;
                txtAtSetPoint.BackColor = SystemColors.Window;
                lblAtSetPointRange.Enabled = true;
            }
            else
            {
                lblAtSetPoint.Enabled = false;
                txtAtSetPoint.Enabled = false;
                txtAtSetPoint.BackColor = SystemColors.ButtonFace;
                lblAtSetPointRange.Enabled = false;
            }

            #endregion SPVSetting

            // Re-attaches the handler to the same four combos. Because each was detached above,
            // this leaves one subscription per combo rather than adding a second.
            cmbOperationMode.SelectedIndexChanged += new System.EventHandler(cmbModuleType_SelectedIndexChanged);
			cmbDataType.SelectedIndexChanged += new System.EventHandler(cmbModuleType_SelectedIndexChanged);
			cmbModuleType.SelectedIndexChanged += new System.EventHandler(cmbModuleType_SelectedIndexChanged);
            cmbLinearConversion.SelectedIndexChanged += new System.EventHandler(cmbModuleType_SelectedIndexChanged);
        }

        /// <summary>
        /// Shows or hides, rather than enables, the integral action percentage box and its label.
        /// Its Enabled state is set separately by the proportional status handler.
        /// </summary>
        private void cmbIntegralAction_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only index 0 shows the percentage inputs; any other index, including no selection,
            // hides them.
            if (cmbIntegralAction.SelectedIndex == 0)
            {
                txtIntegralActionPercentage.Visible = true;
                lblIntegralActionPercentage.Visible = true;
            }
            else
            {
                txtIntegralActionPercentage.Visible = false;
                lblIntegralActionPercentage.Visible = false;
            }
        }

        /// <summary>
        /// Switches the gain caption and range text between two sets of resource strings and trades
        /// the proportional band offset against the integral action controls. An index outside 0 to
        /// 2, such as -1, matches no case and changes nothing.
        /// </summary>
        private void cmbProportionalStatus_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Case 0 uses the 001/003 strings, disables the band offset and enables integral
            // action. Case 1 uses the 002/004 strings, enables the offset and disables integral
            // action. Case 2 uses the same strings as case 1 but enables both groups.
            switch (cmbProportionalStatus.SelectedIndex)
            {
                case 0:
                    lblPidProportionalGain.Text = xmlResourceManager.GetMLString("IDS_FC5A_PIDST_001") + ":";
                    lblPidProportionalGainRange.Text = xmlResourceManager.GetMLString("IDS_FC5A_PIDST_003");

                    lblProportionalBandOffset.Enabled = false;
                    txtProportionalBandOffset.Enabled = false;
                    txtProportionalBandOffset.BackColor = SystemColors.ButtonFace;
                    lblProportionalBandOffsetRange.Enabled = false;

                    lblIntegralAction.Enabled = true;
                    cmbIntegralAction.Enabled = true;
                    txtIntegralActionPercentage.Enabled = true;
                    lblIntegralActionPercentage.Enabled = true;

                    break;
                // Only the integral action controls' Enabled state is changed here; their
                // visibility stays as cmbIntegralAction last set it.
                case 1:
                    lblPidProportionalGain.Text = xmlResourceManager.GetMLString("IDS_FC5A_PIDST_002") + ":";
                    lblPidProportionalGainRange.Text = xmlResourceManager.GetMLString("IDS_FC5A_PIDST_004");

                    lblProportionalBandOffset.Enabled = true;
                    txtProportionalBandOffset.Enabled = true;
                    txtProportionalBandOffset.BackColor = SystemColors.Window;
                    lblProportionalBandOffsetRange.Enabled = true;

                    lblIntegralAction.Enabled = false;
                    cmbIntegralAction.Enabled = false;
                    txtIntegralActionPercentage.Enabled = false;
                    lblIntegralActionPercentage.Enabled = false;

                    break;
                // Same caption texts as case 1, but integral action stays available alongside the
                // band offset.
                case 2:
                    lblPidProportionalGain.Text = xmlResourceManager.GetMLString("IDS_FC5A_PIDST_002") + ":";
                    lblPidProportionalGainRange.Text = xmlResourceManager.GetMLString("IDS_FC5A_PIDST_004");

                    lblProportionalBandOffset.Enabled = true;
                    txtProportionalBandOffset.Enabled = true;
                    txtProportionalBandOffset.BackColor = SystemColors.Window;
                    lblProportionalBandOffsetRange.Enabled = true;

                    lblIntegralAction.Enabled = true;
                    cmbIntegralAction.Enabled = true;
                    txtIntegralActionPercentage.Enabled = true;
                    lblIntegralActionPercentage.Enabled = true;

                    break;
                
            }
        }

        /// <summary>
        /// The manual output value is editable only when auto mode index 1 is selected; any other
        /// index disables and greys it.
        /// </summary>
        private void cmbAutoMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cmbAutoMode.SelectedIndex == 1)
            {
                lblManualOutput.Enabled = true;
                txtManualOutput.BackColor = SystemColors.Window;
                txtManualOutput.Enabled = true;
                lblManualOutputRange.Enabled = true;
            }
            else
            {
                lblManualOutput.Enabled = false;
                txtManualOutput.BackColor = SystemColors.ButtonFace;
                txtManualOutput.Enabled = false;
                lblManualOutputRange.Enabled = false;
            }
        }

        /// <summary>
        /// Enables the output limit inputs according to the selected limit mode and rewrites the
        /// upper limit range text to match.
        /// </summary>
        private void cmbManipulatedVariableLimit_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The selected index is cast straight to the OutputLimit enum, so the combo's item
            // order must match the enum's numeric values.
            switch ((PIDSTDialog.OutputLimit)cmbManipulatedVariableLimit.SelectedIndex)
            {
                case PIDSTDialog.OutputLimit.ENABLE:
                    lblUpperLimit.Enabled = true;
                    txtUpperLimit.BackColor = SystemColors.Window;
                    txtUpperLimit.Enabled = true;
                    lblUpperLimitRange.Enabled = true;

                    lblLowerLimit.Enabled = true;
                    txtLowerLimit.BackColor = SystemColors.Window;
                    txtLowerLimit.Enabled = true;
                    lblLowerLimitRange.Enabled = true;

                    lblUpperLimitRange.Text = xmlResourceManager.GetMLString("IDS_FC5A_PIDST_005");

                    break;
                // The percentage form enables only the upper limit and switches its range label to
                // the 006 string; the lower limit is disabled.
                case PIDSTDialog.OutputLimit.ENABLE_PERCENTAGE:
                    lblUpperLimit.Enabled = true;
                    txtUpperLimit.BackColor = SystemColors.Window;
                    txtUpperLimit.Enabled = true;
                    lblUpperLimitRange.Enabled = true;

                    lblLowerLimit.Enabled = false;
                    txtLowerLimit.BackColor = SystemColors.ButtonFace;
                    txtLowerLimit.Enabled = false;
                    lblLowerLimitRange.Enabled = false;

                    lblUpperLimitRange.Text = xmlResourceManager.GetMLString("IDS_FC5A_PIDST_006");

                    break;
                // Disable and any index that matches no named value, including -1, grey out both
                // limits and restore the upper range text to the 005 string used by ENABLE.
                case PIDSTDialog.OutputLimit.DISABLE:
                default:
                    lblUpperLimit.Enabled = false;
                    txtUpperLimit.BackColor = SystemColors.ButtonFace;
                    txtUpperLimit.Enabled = false;
                    lblUpperLimitRange.Enabled = false;

                    lblLowerLimit.Enabled = false;
                    txtLowerLimit.BackColor = SystemColors.ButtonFace;
                    txtLowerLimit.Enabled = false;
                    lblLowerLimitRange.Enabled = false;

                    lblUpperLimitRange.Text = xmlResourceManager.GetMLString("IDS_FC5A_PIDST_005");

                    break;
            }
        }

        /// <summary>
        /// Prepares the grid's text editing control when editing starts in the operand column
        /// (index 1) or the constant column (index 3). Cells in other columns are left
        /// unconfigured.
        /// </summary>
        private void grdViewOperandSetup_EditingControlShowing(object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e)
        {
            // Column 1 holds operands: text changes are tracked and autocomplete suggestions are
            // attached.
            if ((grdViewOperandSetup.CurrentCell.ColumnIndex == 1))       //Operand  
            {
                // txtCell starts as a fresh TextBox and is replaced by the grid's editing control
                // only when that control is a DataGridViewTextBoxEditingControl.
                txtCell = new System.Windows.Forms.TextBox();
                if (e.Control is System.Windows.Forms.DataGridViewTextBoxEditingControl)
                {
                    // Captures the cell text as it stands when editing begins, before the user
                    // types anything.
                    textBoxValue = ((System.Windows.Forms.DataGridViewTextBoxEditingControl)(e.Control)).Text;
                    txtCell = (System.Windows.Forms.TextBox)(e.Control);
                    // DataGridView reuses its editing control between edits, so detaching before
                    // attaching keeps txtCell_TextChanged from being subscribed once per edit
                    // session.
                    txtCell.TextChanged -= new System.EventHandler(this.txtCell_TextChanged);
                    txtCell.TextChanged += new System.EventHandler(this.txtCell_TextChanged);

                    // A TagDataGridView instance is created only to call
                    // SetAutoCompleteCustomSource on the editing text box.
                    WindLDR.TagManager.TagDataGridView defaultTagDGV = new WindLDR.TagManager.TagDataGridView();
                    txtCellForAutoComplete = (TextBox)e.Control;
                    defaultTagDGV.SetAutoCompleteCustomSource(txtCellForAutoComplete);
                }
            }
            // Column 3 holds constants: text changes are tracked, autocomplete is off and key
            // presses go to txtCell_KeyDown.
            if(grdViewOperandSetup.CurrentCell.ColumnIndex == 3)      //Constant
            {
                txtCell = new System.Windows.Forms.TextBox();
                if (e.Control is System.Windows.Forms.DataGridViewTextBoxEditingControl)
                {
                    textBoxValue = ((System.Windows.Forms.DataGridViewTextBoxEditingControl)(e.Control)).Text;
                    txtCell = (System.Windows.Forms.TextBox)(e.Control);
                    txtCell.TextChanged -= new System.EventHandler(this.txtCell_TextChanged);
                    txtCell.TextChanged += new System.EventHandler(this.txtCell_TextChanged);

                    // Because the same reused editing control may have been given autocomplete in
                    // the operand column, it is switched off for constant cells.
                    txtCell.AutoCompleteMode = AutoCompleteMode.None;
                }
                // The KeyDown hookup sits outside the type check and uses the same
                // detach-then-attach pattern, so repeated edits leave a single subscription on
                // whichever box txtCell refers to.
                txtCell.KeyDown -= new KeyEventHandler(txtCell_KeyDown);
                txtCell.KeyDown += new KeyEventHandler(txtCell_KeyDown);
            }
        }
        #endregion private event handler methods
    }
}
