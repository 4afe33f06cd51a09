namespace WindLDR.DialogManager
{
    /// <summary>
    /// The controls of the PIDST dialog of the FC4A controllers, laid out by InitializeComponent.
    /// </summary>
    public partial class PIDSTDialogForFC4A
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView grdViewOperandSetup;
        private System.Windows.Forms.DataGridViewTextBoxColumn colS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTagName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAllocationNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colComment;
        private DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn Column1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtInputFilterCoefficient;
        private DevComponents.DotNetBar.Controls.GroupPanel grpOperandSetUp;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DevComponents.DotNetBar.Controls.GroupPanel grpATParameters;
        private DevComponents.DotNetBar.LabelX lblATOutputManipulatedVariableRange;
        private DevComponents.DotNetBar.LabelX lblATControlPeriodRange;
        private DevComponents.DotNetBar.LabelX lblATSamplingPeriodRange;
        private DevComponents.DotNetBar.LabelX lblATSetPointRange;
        private DevComponents.DotNetBar.LabelX lblATOutputManipulatedVariable;
        private DevComponents.DotNetBar.LabelX lblATControlPeriod;
        private DevComponents.DotNetBar.LabelX lblATSamplingPeriod;
        private DevComponents.DotNetBar.Controls.TextBoxX txtATOutputManipulatedVariable;
        private DevComponents.DotNetBar.Controls.TextBoxX txtATControlPeriod;
        private DevComponents.DotNetBar.Controls.TextBoxX txtATSamplingPeriod;
        private DevComponents.DotNetBar.Controls.TextBoxX txtATSetPoint;
        private DevComponents.DotNetBar.LabelX lblATSetPoint;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbOperationMode;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem14;
        private DevComponents.DotNetBar.Controls.GroupPanel grpPIDParameters;
        private DevComponents.DotNetBar.Controls.GroupPanel grpOutputSettings;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbManipulatedVariableLimit;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.DotNetBar.LabelX lblLowerLimitRange;
        private DevComponents.DotNetBar.LabelX lblUpperLimitRange;
        private DevComponents.DotNetBar.LabelX lblLowerLimit;
        private DevComponents.DotNetBar.LabelX lblUpperLimit;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLowerLimit;
        private DevComponents.DotNetBar.Controls.TextBoxX txtUpperLimit;
        private DevComponents.DotNetBar.LabelX lblManiPulatedVariableLimit;
        private DevComponents.DotNetBar.Controls.GroupPanel grpInputSettings;
        private DevComponents.DotNetBar.LabelX lblLowAlarmValueRange;
        private DevComponents.DotNetBar.LabelX lblHighAlarmValueRange;
        private DevComponents.DotNetBar.LabelX lblInputFilterCoefficientRange;
        private DevComponents.DotNetBar.LabelX lblLowAlarmValue;
        private DevComponents.DotNetBar.LabelX lblHighAlarmValue;
        private DevComponents.DotNetBar.LabelX lblInputFilterCoefficient;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLowAlarmValue;
        private DevComponents.DotNetBar.Controls.TextBoxX txtHighAlarmValue;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbLinearConversion;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.Editors.ComboItem comboItem6;
        private DevComponents.DotNetBar.LabelX lblLinearConvMinValueRange;
        private DevComponents.DotNetBar.LabelX lblLinearConvMaxValueRange;
        private DevComponents.DotNetBar.LabelX lblLinearConvMinValue;
        private DevComponents.DotNetBar.LabelX lblLinearConvMaxValue;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLinearConvMinValue;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLinearConvMaxValue;
        private DevComponents.DotNetBar.LabelX lblLinearConversion;
        private DevComponents.DotNetBar.Controls.GroupPanel grpPIDACtionParameters;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkPidDerivativeTime;
        private DevComponents.DotNetBar.LabelX lblPidDerivativeTimeRange;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkPidIntegralTime;
        private DevComponents.DotNetBar.LabelX lblPidIntegralTimeRange;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPidDerivativeTime;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPidIntegralTime;
        private DevComponents.DotNetBar.LabelX lblPidProportionalGainRange;
        private DevComponents.DotNetBar.LabelX lblPidControlPeriodRange;
        private DevComponents.DotNetBar.LabelX lblPidSamplingPeriodRange;
        private DevComponents.DotNetBar.LabelX lblPidSetPointRange;
        private DevComponents.DotNetBar.LabelX lblPidProportionalGain;
        private DevComponents.DotNetBar.LabelX lblPidControlPeriod;
        private DevComponents.DotNetBar.LabelX lblPidSamplingPeriod;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPidProportionalGain;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPidControlPeriod;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPidSamplingPeriod;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPidSetPoint;
        private DevComponents.DotNetBar.LabelX lblPidSetPoint;
        private DevComponents.DotNetBar.Controls.TextBoxX txtManualOutput;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbAutoMode;
        private DevComponents.Editors.ComboItem comboItem11;
        private DevComponents.Editors.ComboItem comboItem12;
        private DevComponents.DotNetBar.LabelX lblManualOutputRange;
        private DevComponents.DotNetBar.LabelX lblManualOutput;
        private DevComponents.DotNetBar.LabelX label1;
        private DevComponents.DotNetBar.LabelX lblIntegralActionPercentage;
        private DevComponents.DotNetBar.LabelX lblIntegralAction;
        private DevComponents.DotNetBar.LabelX lblControlAction;
        private DevComponents.DotNetBar.Controls.TextBoxX txtIntegralActionPercentage;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbIntegralAction;
        private DevComponents.Editors.ComboItem comboItem9;
        private DevComponents.Editors.ComboItem comboItem10;
        private DevComponents.Editors.ComboItem comboItem13;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbControlAction;
        private DevComponents.Editors.ComboItem comboItem7;
        private DevComponents.Editors.ComboItem comboItem8;
        private DevComponents.DotNetBar.LabelX lblOperationMode;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOK;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
