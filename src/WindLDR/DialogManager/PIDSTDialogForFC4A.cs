/*
 * Backs a Windows Forms dialog that edits a PID initialization macro held in pidMacro. On load,
 * the six combo boxes are filled with multilingual strings, and then the macro's settings are
 * shown in the dialog. SetDialogSettingsToPidCInitMacro later copies the controls back into
 * pidMacro. It parses text boxes with Convert.ToInt32 and writes only the fields that the chosen
 * operation mode, integral action, linear conversion, output limit and auto/manual mode make
 * relevant. The three ChangeDlgToOpeMode methods enable or grey out control groups for PID, PID+AT
 * and AT-only modes. Combo indices act as the shared contract, since the order in which Load adds
 * items fixes the numbers the other methods test.
 */
using System;
using System.Windows.Forms;
using WindLDR.DataClasses.Instructions.MacroInstructions;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Summary description for PIDSTDialogForFC4A.
    /// </summary>
    public partial class PIDSTDialogForFC4A : Form
    {
        /// <summary>
        /// Sets the dialog settings to the PID Init Macro.
        /// </summary>
        private void SetDialogSettingsToPidCInitMacro()
        {
            // The index is stored as is: the order of items added in Load makes 0 reverse and 1
            // direct.
            pidMacro.ControlAction = cmbControlAction.SelectedIndex;

            // The order from Load makes 0 PID, 1 PID+AT and 2 AT only, and the mode tests below
            // depend on that order.
            pidMacro.OperationMode = cmbOperationMode.SelectedIndex;

            // The cast means the IntegralAction values must follow the order in which Load adds
            // the three items; an index with no matching member, such as -1 when nothing is
            // selected, falls to default.
            switch ((IntegralAction)cmbIntegralAction.SelectedIndex)
            {
                case IntegralAction.BAND:

                    // The band choice writes the fixed coefficient 200 and ignores the percentage
                    // box.
                    pidMacro.IntegralStartCoefficientDisable = 0;
                    pidMacro.IntegralStartCoefficientValue = 200;

                    break;
                case IntegralAction.COEFFICIENT:

                    pidMacro.IntegralStartCoefficientDisable = 0;
                    // Non-numeric text makes Convert.ToInt32 throw a FormatException, which this
                    // method does not catch, so pidMacro is left partly updated.
                    pidMacro.IntegralStartCoefficientValue = Convert.ToInt32(txtIntegralActionPercentage.Text);

                    break;
                case IntegralAction.DISABLE:
                default:

                    // Only the disable flag is written, so IntegralStartCoefficientValue keeps
                    // whatever value it held before.
                    pidMacro.IntegralStartCoefficientDisable = 1;

                    break;
            }

            // Modes 0 (PID) and 1 (PID+AT) write the PID fields; in AT-only mode these macro
            // fields stay unchanged.
            if (cmbOperationMode.SelectedIndex == 0
                || cmbOperationMode.SelectedIndex == 1)
            {
                pidMacro.SetPoint = Convert.ToInt32(txtPidSetPoint.Text);
                pidMacro.SamplingPeriod = Convert.ToInt32(txtPidSamplingPeriod.Text);
                pidMacro.ControlPeriod = Convert.ToInt32(txtPidControlPeriod.Text);

                pidMacro.ProportionalGain = Convert.ToInt32(txtPidProportionalGain.Text);

                // The check box decides the value, so an unchecked integral time is stored as 0
                // whatever the text box holds.
                if (chkPidIntegralTime.Checked)
                {
                    pidMacro.IntegralTime = Convert.ToInt32(txtPidIntegralTime.Text);
                }
                else
                {
                    pidMacro.IntegralTime = 0;                
                }

                // Same rule as integral time: unchecked stores 0.
                if (chkPidDerivativeTime.Checked)
                {
                    pidMacro.DerivativeTime = Convert.ToInt32(txtPidDerivativeTime.Text);
                }
                else
                {
                    pidMacro.DerivativeTime = 0; 
                }
            }
            // Modes 2 (AT) and 1 (PID+AT) write the AT fields, so mode 1 writes both groups and
            // mode 0 leaves the AT fields unchanged.
            if (cmbOperationMode.SelectedIndex == 2 || cmbOperationMode.SelectedIndex == 1)
            {
                pidMacro.ATSetPoint = Convert.ToInt32(txtATSetPoint.Text);
                pidMacro.ATSamplingPeriod = Convert.ToInt32(txtATSamplingPeriod.Text);
                pidMacro.ATControlPeriod = Convert.ToInt32(txtATControlPeriod.Text);
                pidMacro.ATOutputVariable = Convert.ToInt32(txtATOutputManipulatedVariable.Text);
            }
            // Index 0 is disable and 1 is enable, matching the order of items in Load.
            pidMacro.LinearConversionValue = cmbLinearConversion.SelectedIndex;

            // The maximum and minimum are parsed only when conversion is enabled; otherwise the
            // stored bounds are kept.
            if (cmbLinearConversion.SelectedIndex == 1)
            {
                pidMacro.ConversionMaximumValue = Convert.ToInt32(txtLinearConvMaxValue.Text);
                pidMacro.ConversionMinimumValue = Convert.ToInt32(txtLinearConvMinValue.Text);
            }

            pidMacro.InputFilterCoefficient = Convert.ToInt32(txtInputFilterCoefficient.Text);
            pidMacro.HighAlarmValue = Convert.ToInt32(txtHighAlarmValue.Text);
            pidMacro.LowAlarmValue = Convert.ToInt32(txtLowAlarmValue.Text);
            pidMacro.OutputLimitEnable = cmbManipulatedVariableLimit.SelectedIndex;

            if (cmbManipulatedVariableLimit.SelectedIndex == 1)
            {
                pidMacro.OutputUpperLimit = Convert.ToInt32(txtUpperLimit.Text);
                pidMacro.OutputLowerLimit = Convert.ToInt32(txtLowerLimit.Text);
            }

            // The switch decides the final OutputLimitEnable and overwrites the value assigned
            // from the raw index above.
            switch ((ManipilatedVariableLimit)cmbManipulatedVariableLimit.SelectedIndex)
            {
                case ManipilatedVariableLimit.DISABLE_OUTPUT_LIMIT:
                default:
                    // Disabled or unrecognised indices store 0 and leave both limits unchanged.
                    pidMacro.OutputLimitEnable = 0;
                    break;
                case ManipilatedVariableLimit.ENABLE_OUTPUT_LIMIT:
                    pidMacro.OutputLimitEnable = 1;
                    pidMacro.OutputUpperLimit = Convert.ToInt32(txtUpperLimit.Text);
                    pidMacro.OutputLowerLimit = Convert.ToInt32(txtLowerLimit.Text);
                    break;
                case ManipilatedVariableLimit.ENABLE_OUTPUT_RATIO:
                    pidMacro.OutputLimitEnable = 1;
                    // The ratio case offsets the upper limit, so text "50" is stored as 10050; the
                    // lower limit is not written here.
                    pidMacro.OutputUpperLimit = Convert.ToInt32(txtUpperLimit.Text) + 10000;
                    break;
            }

            // 0 is auto and 1 is manual, following the order in Load; the manual output value is
            // parsed only in manual mode.
            pidMacro.AutoManualMode = cmbAutoMode.SelectedIndex;
            if (cmbAutoMode.SelectedIndex == 1)
            {
                pidMacro.ManualModeValue = Convert.ToInt32(txtManualOutput.Text);
            }
        }

        /// <summary>
        /// 制御モードを"PID制御"に切り替える
        /// </summary>
        private void ChangeDlgToOpeModePID()
        {
            //制御動作方向＝＞制御動作方向
            lblControlAction.Enabled = true; ;
            // In PID mode the control action and the PID group are enabled; the Window back colour
            // marks editable controls and ButtonFace marks greyed ones.
            cmbControlAction.Enabled = true;
            cmbControlAction.BackColor = System.Drawing.SystemColors.Window;

            //PID制御の設定
            //目標値=>目標値
            lblPidSetPoint.Enabled = true;
            txtPidSetPoint.BackColor = System.Drawing.SystemColors.Window;
            txtPidSetPoint.Enabled = true;
            lblPidSetPointRange.Enabled = true;
            //サンプリング周期=>サンプリング周期　ms
            lblPidSamplingPeriod.Enabled = true;
            txtPidSamplingPeriod.BackColor = System.Drawing.SystemColors.Window;
            txtPidSamplingPeriod.Enabled = true;
            lblPidSamplingPeriodRange.Enabled = true;
            //制御周期=>制御周期　ms
            lblPidControlPeriod.Enabled = true;
            txtPidControlPeriod.BackColor = System.Drawing.SystemColors.Window;
            txtPidControlPeriod.Enabled = true;
            lblPidControlPeriodRange.Enabled = true;
            //比例ゲイン=>比例ゲイン
            lblPidProportionalGain.Enabled = true;
            txtPidProportionalGain.BackColor = System.Drawing.SystemColors.Window;
            txtPidProportionalGain.Enabled = true;
            lblPidProportionalGainRange.Enabled = true;
            //積分時間(chkPidIntegralTime)=>積分時間 s
            chkPidIntegralTime.Enabled = true;
            // The integral time box follows its check box, which matches the setter reading this
            // box only when the box is checked.
            if (chkPidIntegralTime.Checked == true)
            {
                txtPidIntegralTime.BackColor = System.Drawing.SystemColors.Window;
                txtPidIntegralTime.Enabled = true;
                lblPidIntegralTimeRange.Enabled = true;
            }
            else
            {
                txtPidIntegralTime.BackColor = System.Drawing.SystemColors.ButtonFace;
                txtPidIntegralTime.Enabled = false;
                lblPidIntegralTimeRange.Enabled = false;
            }
            //微分時間(chkPidDerivativeTime)=>微分時間 s
            chkPidDerivativeTime.Enabled = true;
            // The derivative time box follows its check box in the same way.
            if (chkPidDerivativeTime.Checked == true)
            {
                txtPidDerivativeTime.BackColor = System.Drawing.SystemColors.Window;
                txtPidDerivativeTime.Enabled = true;
                lblPidDerivativeTimeRange.Enabled = true;
            }
            else
            {
                txtPidDerivativeTime.BackColor = System.Drawing.SystemColors.ButtonFace;
                txtPidDerivativeTime.Enabled = false;
                lblPidDerivativeTimeRange.Enabled = false;
            }

            //AT動作の設定
            //目標値=>目標値
            lblATSetPoint.Enabled = false;
            // The AT group is greyed out because the setter skips the AT fields in mode 0.
            txtATSetPoint.BackColor = System.Drawing.SystemColors.ButtonFace;
            txtATSetPoint.Enabled = false;
            lblATSetPointRange.Enabled = false;
            //サンプリング周期=>サンプリング周期　ms
            lblATSamplingPeriod.Enabled = false;
            txtATSamplingPeriod.BackColor = System.Drawing.SystemColors.ButtonFace;
            txtATSamplingPeriod.Enabled = false;
            lblATSamplingPeriodRange.Enabled = false;
            //制御周期=>制御周期　ms
            lblATControlPeriod.Enabled = false;
            txtATControlPeriod.BackColor = System.Drawing.SystemColors.ButtonFace;
            txtATControlPeriod.Enabled = false;
            lblATControlPeriodRange.Enabled = false;
            //操作出力=>操作出力値
            lblATOutputManipulatedVariable.Enabled = false;
            txtATOutputManipulatedVariable.BackColor = System.Drawing.SystemColors.ButtonFace;
            txtATOutputManipulatedVariable.Enabled = false;
            lblATOutputManipulatedVariableRange.Enabled = false;
        }

        /// <summary>
        /// 制御モードを"PID+AT"に切り替える
        /// </summary>
        private void ChangeDlgToOpeModePIDAT()
        {
            //制御動作方向＝＞制御動作方向
            lblControlAction.Enabled =false; ;
            // PID+AT keeps set point, sampling and control period editable, but greys the control
            // action, gain, integral and derivative controls and enables the AT group.
            cmbControlAction.Enabled = false;
            cmbControlAction.BackColor = System.Drawing.SystemColors.ButtonFace;

            //PID制御の設定
            //目標値=>目標値
            lblPidSetPoint.Enabled = true;
            txtPidSetPoint.BackColor = System.Drawing.SystemColors.Window;
            txtPidSetPoint.Enabled = true;
            lblPidSetPointRange.Enabled = true;
            //サンプリング周期=>サンプリング周期　ms
            lblPidSamplingPeriod.Enabled = true;
            txtPidSamplingPeriod.BackColor = System.Drawing.SystemColors.Window;
            txtPidSamplingPeriod.Enabled = true;
            lblPidSamplingPeriodRange.Enabled = true;
            //制御周期=>制御周期　ms
            lblPidControlPeriod.Enabled = true;
            txtPidControlPeriod.BackColor = System.Drawing.SystemColors.Window;
            txtPidControlPeriod.Enabled = true;
            lblPidControlPeriodRange.Enabled = true;
            //比例ゲイン=>比例ゲイン
            lblPidProportionalGain.Enabled = false;
            // The setter still parses this box in mode 1, so its existing text must stay a valid
            // integer even while it is disabled.
            txtPidProportionalGain.BackColor = System.Drawing.SystemColors.ButtonFace;
            txtPidProportionalGain.Enabled = false;
            lblPidProportionalGainRange.Enabled = false;
            //積分時間(chkPidIntegralTime)=>積分時間 s
            chkPidIntegralTime.Enabled = false;
            // The check box and its text box are greyed out whatever the Checked state, unlike in
            // PID mode.
            txtPidIntegralTime.BackColor = System.Drawing.SystemColors.ButtonFace;
            txtPidIntegralTime.Enabled = false;
            lblPidIntegralTimeRange.Enabled = false;
            //微分時間(chkPidDerivativeTime)=>微分時間 s
            chkPidDerivativeTime.Enabled = false;
            txtPidDerivativeTime.BackColor = System.Drawing.SystemColors.ButtonFace;
            txtPidDerivativeTime.Enabled = false;
            lblPidDerivativeTimeRange.Enabled = false;

            //AT動作の設定
            //目標値=>目標値
            lblATSetPoint.Enabled = true;
            txtATSetPoint.BackColor = System.Drawing.SystemColors.Window;
            txtATSetPoint.Enabled = true;
            lblATSetPointRange.Enabled = true;
            //サンプリング周期=>サンプリング周期　ms
            lblATSamplingPeriod.Enabled = true;
            txtATSamplingPeriod.BackColor = System.Drawing.SystemColors.Window;
            txtATSamplingPeriod.Enabled = true;
            lblATSamplingPeriodRange.Enabled = true;
            //制御周期=>制御周期　ms
            lblATControlPeriod.Enabled = true;
            txtATControlPeriod.BackColor = System.Drawing.SystemColors.Window;
            txtATControlPeriod.Enabled = true;
            lblATControlPeriodRange.Enabled = true;
            //操作出力=>操作出力値
            lblATOutputManipulatedVariable.Enabled = true;
            txtATOutputManipulatedVariable.BackColor = System.Drawing.SystemColors.Window;
            txtATOutputManipulatedVariable.Enabled = true;
            lblATOutputManipulatedVariableRange.Enabled = true;
        }

        /// <summary>
        /// 制御モードを"ATのみ"に切り替える
        /// </summary>
        private void ChangeDlgToOpeModeAT()
        {
            //制御動作方向＝＞制御動作方向
            lblControlAction.Enabled = false; ;
            // AT-only mode greys every PID control and the control action, and enables only the AT
            // group, which matches the setter writing only the AT fields in mode 2.
            cmbControlAction.Enabled = false;
            cmbControlAction.BackColor = System.Drawing.SystemColors.ButtonFace;
            //PID制御の設定
            //目標値=>目標値
            lblPidSetPoint.Enabled = false;
            txtPidSetPoint.BackColor = System.Drawing.SystemColors.ButtonFace;
            txtPidSetPoint.Enabled = false;
            lblPidSetPointRange.Enabled = false;
            //サンプリング周期=>サンプリング周期　ms
            lblPidSamplingPeriod.Enabled = false;
            txtPidSamplingPeriod.BackColor = System.Drawing.SystemColors.ButtonFace;
            txtPidSamplingPeriod.Enabled = false;
            lblPidSamplingPeriodRange.Enabled = false;
            //制御周期=>制御周期　ms
            lblPidControlPeriod.Enabled = false;
            txtPidControlPeriod.BackColor = System.Drawing.SystemColors.ButtonFace;
            txtPidControlPeriod.Enabled = false;
            lblPidControlPeriodRange.Enabled = false;
            //比例ゲイン=>比例ゲイン
            lblPidProportionalGain.Enabled = false;
            txtPidProportionalGain.BackColor = System.Drawing.SystemColors.ButtonFace;
            txtPidProportionalGain.Enabled = false;
            lblPidProportionalGainRange.Enabled = false;
            //積分時間(chkPidIntegralTime)=>積分時間 s
            chkPidIntegralTime.Enabled = false;
            txtPidIntegralTime.BackColor = System.Drawing.SystemColors.ButtonFace;
            txtPidIntegralTime.Enabled = false;
            lblPidIntegralTimeRange.Enabled = false;
            //微分時間(chkPidDerivativeTime)=>微分時間 s
            chkPidDerivativeTime.Enabled = false;
            txtPidDerivativeTime.BackColor = System.Drawing.SystemColors.ButtonFace;
            txtPidDerivativeTime.Enabled = false;
            lblPidDerivativeTimeRange.Enabled = false;

            //AT動作の設定
            //目標値=>目標値
            lblATSetPoint.Enabled = true;
            // The AT group is enabled here exactly as in PID+AT mode.
            txtATSetPoint.BackColor = System.Drawing.SystemColors.Window;
            txtATSetPoint.Enabled = true;
            lblATSetPointRange.Enabled = true;
            //サンプリング周期=>サンプリング周期　ms
            lblATSamplingPeriod.Enabled = true;
            txtATSamplingPeriod.BackColor = System.Drawing.SystemColors.Window;
            txtATSamplingPeriod.Enabled = true;
            lblATSamplingPeriodRange.Enabled = true;
            //制御周期=>制御周期　ms
            lblATControlPeriod.Enabled = true;
            txtATControlPeriod.BackColor = System.Drawing.SystemColors.Window;
            txtATControlPeriod.Enabled = true;
            lblATControlPeriodRange.Enabled = true;
            //操作出力=>操作出力値
            lblATOutputManipulatedVariable.Enabled = true;
            txtATOutputManipulatedVariable.BackColor = System.Drawing.SystemColors.Window;
            txtATOutputManipulatedVariable.Enabled = true;
            lblATOutputManipulatedVariableRange.Enabled = true;
        }

        /// <summary>
        /// PIDSTDialog_Load 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PIDSTDialog_Load(object sender, EventArgs e)
        {
            // Each list is cleared before items are added, so reloading does not duplicate
            // entries; the Add order fixes the indices the setter tests.
            cmbOperationMode.Items.Clear();
            cmbOperationMode.Items.Add(xmlResourceManager.GetMLString("PID_OPERATION_PID"));
            cmbOperationMode.Items.Add(xmlResourceManager.GetMLString("PID_OPERATION_PID_AT"));
            cmbOperationMode.Items.Add(xmlResourceManager.GetMLString("PID_OPERATION_AT"));

            cmbControlAction.Items.Clear();
            // Reverse is added first so that it is index 0.
            cmbControlAction.Items.Add(xmlResourceManager.GetMLString("PID_CONTROL_REVERSE"));
            cmbControlAction.Items.Add(xmlResourceManager.GetMLString("PID_CONTROL_DIRECT"));

            cmbIntegralAction.Items.Clear();
            // Band is added first and disable last, which is the order the IntegralAction cast
            // expects.
            cmbIntegralAction.Items.Add(xmlResourceManager.GetMLString("PID_INTEGRAL_WITHIN_BAND"));
            cmbIntegralAction.Items.Add(xmlResourceManager.GetMLString("PID_INTEGRAL_START_ENABLE"));
            cmbIntegralAction.Items.Add(xmlResourceManager.GetMLString("PID_INTEGRAL_START_DISABLE"));

            cmbAutoMode.Items.Clear();
            cmbAutoMode.Items.Add(xmlResourceManager.GetMLString("PID_AUTO_MODE"));
            cmbAutoMode.Items.Add(xmlResourceManager.GetMLString("PID_MANUAL_MODE"));

            cmbLinearConversion.Items.Clear();
            //無効
            cmbLinearConversion.Items.Add(xmlResourceManager.GetMLString("IDS_DISABLE"));
            //有効
            cmbLinearConversion.Items.Add(xmlResourceManager.GetMLString("IDS_ENABLE"));

            cmbManipulatedVariableLimit.Items.Clear();
            //無効
            cmbManipulatedVariableLimit.Items.Add(xmlResourceManager.GetMLString("IDS_DISABLE"));
            // This item becomes index 1, the value the setter treats as limits enabled.
            cmbManipulatedVariableLimit.Items.Add(xmlResourceManager.GetMLString("PID_ENABLE_UP_LOW_LIMITES"));

            // SetOperandGrid runs before the macro settings are applied, and both run only after
            // all six combo boxes are filled.
            SetOperandGrid();

            //
            // Set the dialog settings from the PID Init Macro.
            //
            SetPidInitMacroToDialogSettings();
        }
    }
}
