namespace WindLDR.DialogManager
{
	partial class PIDSTDialog
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grdViewOperandSetup = new System.Windows.Forms.DataGridView();
            this.colS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTagName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAllocationNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button1 = new DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn();
            this.grpATParameters = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblAtOutputManipulatedVariableRange = new DevComponents.DotNetBar.LabelX();
            this.lblAtControlPeriodRange = new DevComponents.DotNetBar.LabelX();
            this.lblAtSamplingPeriodRange = new DevComponents.DotNetBar.LabelX();
            this.lblAtSetPointRange = new DevComponents.DotNetBar.LabelX();
            this.lblAtOutputManipulatedVariable = new DevComponents.DotNetBar.LabelX();
            this.lblAtControlPeriod = new DevComponents.DotNetBar.LabelX();
            this.lblAtSamplingPeriod = new DevComponents.DotNetBar.LabelX();
            this.txtAtOutputManipulatedVariable = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtAtControlPeriod = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtAtSamplingPeriod = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtAtSetPoint = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblAtSetPoint = new DevComponents.DotNetBar.LabelX();
            this.grpPIDParameters = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblProportion = new DevComponents.DotNetBar.LabelX();
            this.cmbProportionalStatus = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem16 = new DevComponents.Editors.ComboItem();
            this.comboItem17 = new DevComponents.Editors.ComboItem();
            this.grpOutputSettings = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblProportionalBandOffsetRange = new DevComponents.DotNetBar.LabelX();
            this.lblProportionalBandOffset = new DevComponents.DotNetBar.LabelX();
            this.txtProportionalBandOffset = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cmbManipulatedVariableLimit = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.comboItem23 = new DevComponents.Editors.ComboItem();
            this.lblLowerLimitRange = new DevComponents.DotNetBar.LabelX();
            this.lblUpperLimitRange = new DevComponents.DotNetBar.LabelX();
            this.lblLowerLimit = new DevComponents.DotNetBar.LabelX();
            this.lblUpperLimit = new DevComponents.DotNetBar.LabelX();
            this.txtLowerLimit = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtUpperLimit = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblManiPulatedVariableLimit = new DevComponents.DotNetBar.LabelX();
            this.grpInputSettings = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblLowAlarmValueRange = new DevComponents.DotNetBar.LabelX();
            this.lblHoghAlarmValueRange = new DevComponents.DotNetBar.LabelX();
            this.lblInpuitFilterCoefficientRange = new DevComponents.DotNetBar.LabelX();
            this.lblLowAlarmValue = new DevComponents.DotNetBar.LabelX();
            this.lblHighAlarmValue = new DevComponents.DotNetBar.LabelX();
            this.lblInputFilteCoefficient = new DevComponents.DotNetBar.LabelX();
            this.txtLowAlarmValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtHighAlarmValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtInputFilterCoefficient = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cmbLinearConversion = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
            this.comboItem6 = new DevComponents.Editors.ComboItem();
            this.lblLinearConvMinValueRange = new DevComponents.DotNetBar.LabelX();
            this.lblLinearConvMaxValueRange = new DevComponents.DotNetBar.LabelX();
            this.lblLinearConvMinValue = new DevComponents.DotNetBar.LabelX();
            this.lblLinearConvMaxValue = new DevComponents.DotNetBar.LabelX();
            this.txtLinearConvMinValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtLinearConvMaxValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblLinearConversion = new DevComponents.DotNetBar.LabelX();
            this.grpPIDACtionParameters = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblPidDerivativeGain = new DevComponents.DotNetBar.LabelX();
            this.lblPidDerivativeGainRange = new DevComponents.DotNetBar.LabelX();
            this.txtPidDerivativeGain = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkPidDerivativeTime = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblPidDerivativeTimeRange = new DevComponents.DotNetBar.LabelX();
            this.chkPidIntegralTime = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblPidIntegralTimeRange = new DevComponents.DotNetBar.LabelX();
            this.txtPidDerivativeTime = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtPidIntegralTime = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblPidProportionalGainRange = new DevComponents.DotNetBar.LabelX();
            this.lblPidControlPeriodRange = new DevComponents.DotNetBar.LabelX();
            this.lblPidSamplingPeriodRange = new DevComponents.DotNetBar.LabelX();
            this.lblPidSetPointRange = new DevComponents.DotNetBar.LabelX();
            this.lblPidProportionalGain = new DevComponents.DotNetBar.LabelX();
            this.lblPidControlPeriod = new DevComponents.DotNetBar.LabelX();
            this.lblPidSamplingPeriod = new DevComponents.DotNetBar.LabelX();
            this.txtPidProportionalGain = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtPidControlPeriod = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtPidSamplingPeriod = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtPidSetPoint = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblPidSetPoint = new DevComponents.DotNetBar.LabelX();
            this.txtManualOutput = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cmbAutoMode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem11 = new DevComponents.Editors.ComboItem();
            this.comboItem12 = new DevComponents.Editors.ComboItem();
            this.lblManualOutputRange = new DevComponents.DotNetBar.LabelX();
            this.lblManualOutput = new DevComponents.DotNetBar.LabelX();
            this.label1 = new DevComponents.DotNetBar.LabelX();
            this.lblIntegralActionPercentage = new DevComponents.DotNetBar.LabelX();
            this.lblIntegralAction = new DevComponents.DotNetBar.LabelX();
            this.lblControlAction = new DevComponents.DotNetBar.LabelX();
            this.txtIntegralActionPercentage = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cmbIntegralAction = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem9 = new DevComponents.Editors.ComboItem();
            this.comboItem10 = new DevComponents.Editors.ComboItem();
            this.comboItem13 = new DevComponents.Editors.ComboItem();
            this.cmbControlAction = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem7 = new DevComponents.Editors.ComboItem();
            this.comboItem8 = new DevComponents.Editors.ComboItem();
            this.lblOperationMode = new DevComponents.DotNetBar.LabelX();
            this.cmbOperationMode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem14 = new DevComponents.Editors.ComboItem();
            this.comboItem15 = new DevComponents.Editors.ComboItem();
            this.comboItem22 = new DevComponents.Editors.ComboItem();
            this.grpOperandSetUp = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtModuleTypeComment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblModuleType = new DevComponents.DotNetBar.LabelX();
            this.lblDataType = new DevComponents.DotNetBar.LabelX();
            this.cmbModuleType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem18 = new DevComponents.Editors.ComboItem();
            this.comboItem19 = new DevComponents.Editors.ComboItem();
            this.cmbDataType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewOperandSetup)).BeginInit();
            this.grpATParameters.SuspendLayout();
            this.grpPIDParameters.SuspendLayout();
            this.grpOutputSettings.SuspendLayout();
            this.grpInputSettings.SuspendLayout();
            this.grpPIDACtionParameters.SuspendLayout();
            this.grpOperandSetUp.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdViewOperandSetup
            // 
            this.grdViewOperandSetup.AllowUserToAddRows = false;
            this.grdViewOperandSetup.AllowUserToDeleteRows = false;
            this.grdViewOperandSetup.AllowUserToResizeColumns = false;
            this.grdViewOperandSetup.AllowUserToResizeRows = false;
            this.grdViewOperandSetup.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdViewOperandSetup.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdViewOperandSetup.ColumnHeadersHeight = 20;
            this.grdViewOperandSetup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdViewOperandSetup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colS,
            this.colTagName,
            this.colAllocationNo,
            this.colComment,
            this.button1});
            this.grdViewOperandSetup.Location = new System.Drawing.Point(14, 3);
            this.grdViewOperandSetup.MultiSelect = false;
            this.grdViewOperandSetup.Name = "grdViewOperandSetup";
            this.grdViewOperandSetup.RowHeadersVisible = false;
            this.grdViewOperandSetup.RowTemplate.Height = 20;
            this.grdViewOperandSetup.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdViewOperandSetup.ShowCellToolTips = false;
            this.grdViewOperandSetup.Size = new System.Drawing.Size(768, 74);
            this.grdViewOperandSetup.StandardTab = true;
            this.grdViewOperandSetup.TabIndex = 0;
            this.grdViewOperandSetup.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grdViewOperandSetup_CellBeginEdit);
            this.grdViewOperandSetup.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdViewOperandSetup_CellClick);
            this.grdViewOperandSetup.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdViewOperandSetup_CellEndEdit);
            this.grdViewOperandSetup.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.grdViewOperandSetup_EditingControlShowing);
            // 
            // colS
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.colS.DefaultCellStyle = dataGridViewCellStyle2;
            this.colS.HeaderText = "";
            this.colS.Name = "colS";
            this.colS.ReadOnly = true;
            this.colS.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colS.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colS.Width = 25;
            // 
            // colTagName
            // 
            this.colTagName.HeaderText = "Tag Name";
            this.colTagName.Name = "colTagName";
            this.colTagName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colTagName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colAllocationNo
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.colAllocationNo.DefaultCellStyle = dataGridViewCellStyle3;
            this.colAllocationNo.HeaderText = "Allocation No.";
            this.colAllocationNo.Name = "colAllocationNo";
            this.colAllocationNo.ReadOnly = true;
            this.colAllocationNo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colAllocationNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colComment
            // 
            this.colComment.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colComment.HeaderText = "Comment";
            this.colComment.Name = "colComment";
            this.colComment.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colComment.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // button1
            // 
            this.button1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.button1.HeaderText = "";
            this.button1.Name = "button1";
            this.button1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.button1.Text = "...";
            this.button1.UseColumnTextForButtonValue = true;
            this.button1.Width = 5;
            // 
            // grpATParameters
            // 
            this.grpATParameters.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpATParameters.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpATParameters.Controls.Add(this.lblAtOutputManipulatedVariableRange);
            this.grpATParameters.Controls.Add(this.lblAtControlPeriodRange);
            this.grpATParameters.Controls.Add(this.lblAtSamplingPeriodRange);
            this.grpATParameters.Controls.Add(this.lblAtSetPointRange);
            this.grpATParameters.Controls.Add(this.lblAtOutputManipulatedVariable);
            this.grpATParameters.Controls.Add(this.lblAtControlPeriod);
            this.grpATParameters.Controls.Add(this.lblAtSamplingPeriod);
            this.grpATParameters.Controls.Add(this.txtAtOutputManipulatedVariable);
            this.grpATParameters.Controls.Add(this.txtAtControlPeriod);
            this.grpATParameters.Controls.Add(this.txtAtSamplingPeriod);
            this.grpATParameters.Controls.Add(this.txtAtSetPoint);
            this.grpATParameters.Controls.Add(this.lblAtSetPoint);
            this.grpATParameters.DrawTitleBox = false;
            this.grpATParameters.Location = new System.Drawing.Point(7, 341);
            this.grpATParameters.Name = "grpATParameters";
            this.grpATParameters.Size = new System.Drawing.Size(412, 130);
            this.grpATParameters.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpATParameters.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpATParameters.Style.BackColorGradientAngle = 90;
            this.grpATParameters.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpATParameters.Style.BorderBottomWidth = 1;
            this.grpATParameters.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpATParameters.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpATParameters.Style.BorderLeftWidth = 1;
            this.grpATParameters.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpATParameters.Style.BorderRightWidth = 1;
            this.grpATParameters.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpATParameters.Style.BorderTopWidth = 1;
            this.grpATParameters.Style.Class = "";
            this.grpATParameters.Style.CornerDiameter = 4;
            this.grpATParameters.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpATParameters.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.grpATParameters.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpATParameters.StyleMouseDown.Class = "";
            this.grpATParameters.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpATParameters.StyleMouseOver.Class = "";
            this.grpATParameters.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpATParameters.TabIndex = 7;
            this.grpATParameters.Tag = "TXT=AT_PARAMETERS_0;";
            this.grpATParameters.Text = "AT Parameters";
            // 
            // lblAtOutputManipulatedVariableRange
            // 
            this.lblAtOutputManipulatedVariableRange.AutoSize = true;
            this.lblAtOutputManipulatedVariableRange.BackColor = System.Drawing.SystemColors.Control;
            this.lblAtOutputManipulatedVariableRange.BackgroundStyle.Class = "";
            this.lblAtOutputManipulatedVariableRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAtOutputManipulatedVariableRange.Location = new System.Drawing.Point(260, 86);
            this.lblAtOutputManipulatedVariableRange.Name = "lblAtOutputManipulatedVariableRange";
            this.lblAtOutputManipulatedVariableRange.Size = new System.Drawing.Size(51, 16);
            this.lblAtOutputManipulatedVariableRange.TabIndex = 283;
            this.lblAtOutputManipulatedVariableRange.Tag = "TXT=ZERO_TO_HUNDRED_0;";
            this.lblAtOutputManipulatedVariableRange.Text = "(0 to 100)";
            // 
            // lblAtControlPeriodRange
            // 
            this.lblAtControlPeriodRange.AutoSize = true;
            this.lblAtControlPeriodRange.BackColor = System.Drawing.SystemColors.Control;
            this.lblAtControlPeriodRange.BackgroundStyle.Class = "";
            this.lblAtControlPeriodRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAtControlPeriodRange.Location = new System.Drawing.Point(260, 59);
            this.lblAtControlPeriodRange.Name = "lblAtControlPeriodRange";
            this.lblAtControlPeriodRange.Size = new System.Drawing.Size(98, 16);
            this.lblAtControlPeriodRange.TabIndex = 282;
            this.lblAtControlPeriodRange.Tag = "TXT=ONE_TO_500_0;";
            this.lblAtControlPeriodRange.Text = "(1 to 500) x 0.1 sec";
            // 
            // lblAtSamplingPeriodRange
            // 
            this.lblAtSamplingPeriodRange.AutoSize = true;
            this.lblAtSamplingPeriodRange.BackColor = System.Drawing.SystemColors.Control;
            this.lblAtSamplingPeriodRange.BackgroundStyle.Class = "";
            this.lblAtSamplingPeriodRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAtSamplingPeriodRange.Location = new System.Drawing.Point(260, 32);
            this.lblAtSamplingPeriodRange.Name = "lblAtSamplingPeriodRange";
            this.lblAtSamplingPeriodRange.Size = new System.Drawing.Size(116, 16);
            this.lblAtSamplingPeriodRange.TabIndex = 281;
            this.lblAtSamplingPeriodRange.Tag = "TXT=ONE_TO_10000_0;";
            this.lblAtSamplingPeriodRange.Text = "(1 to 10000) x 0.01 sec";
            // 
            // lblAtSetPointRange
            // 
            this.lblAtSetPointRange.AutoSize = true;
            this.lblAtSetPointRange.BackColor = System.Drawing.SystemColors.Control;
            this.lblAtSetPointRange.BackgroundStyle.Class = "";
            this.lblAtSetPointRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAtSetPointRange.Location = new System.Drawing.Point(260, 5);
            this.lblAtSetPointRange.Name = "lblAtSetPointRange";
            this.lblAtSetPointRange.Size = new System.Drawing.Size(57, 16);
            this.lblAtSetPointRange.TabIndex = 280;
            this.lblAtSetPointRange.Tag = "TXT=ZERO_TO_4095_0;";
            this.lblAtSetPointRange.Text = "(0 to 4095)";
            // 
            // lblAtOutputManipulatedVariable
            // 
            this.lblAtOutputManipulatedVariable.AutoSize = true;
            this.lblAtOutputManipulatedVariable.BackColor = System.Drawing.SystemColors.Control;
            this.lblAtOutputManipulatedVariable.BackgroundStyle.Class = "";
            this.lblAtOutputManipulatedVariable.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAtOutputManipulatedVariable.Location = new System.Drawing.Point(5, 86);
            this.lblAtOutputManipulatedVariable.Name = "lblAtOutputManipulatedVariable";
            this.lblAtOutputManipulatedVariable.Size = new System.Drawing.Size(144, 16);
            this.lblAtOutputManipulatedVariable.TabIndex = 279;
            this.lblAtOutputManipulatedVariable.Tag = "TXT=OUTPUT_MANIPULATED_VARIABLE_0;";
            this.lblAtOutputManipulatedVariable.Text = "Output manipulated variable:";
            // 
            // lblAtControlPeriod
            // 
            this.lblAtControlPeriod.AutoSize = true;
            this.lblAtControlPeriod.BackColor = System.Drawing.SystemColors.Control;
            this.lblAtControlPeriod.BackgroundStyle.Class = "";
            this.lblAtControlPeriod.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAtControlPeriod.Location = new System.Drawing.Point(5, 59);
            this.lblAtControlPeriod.Name = "lblAtControlPeriod";
            this.lblAtControlPeriod.Size = new System.Drawing.Size(75, 16);
            this.lblAtControlPeriod.TabIndex = 278;
            this.lblAtControlPeriod.Tag = "TXT=CONTROL_PERIOD_0;";
            this.lblAtControlPeriod.Text = "Control period:";
            // 
            // lblAtSamplingPeriod
            // 
            this.lblAtSamplingPeriod.AutoSize = true;
            this.lblAtSamplingPeriod.BackColor = System.Drawing.SystemColors.Control;
            this.lblAtSamplingPeriod.BackgroundStyle.Class = "";
            this.lblAtSamplingPeriod.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAtSamplingPeriod.Location = new System.Drawing.Point(5, 32);
            this.lblAtSamplingPeriod.Name = "lblAtSamplingPeriod";
            this.lblAtSamplingPeriod.Size = new System.Drawing.Size(85, 16);
            this.lblAtSamplingPeriod.TabIndex = 277;
            this.lblAtSamplingPeriod.Tag = "TXT=SAMPLING_PERIOD_0;";
            this.lblAtSamplingPeriod.Text = "Sampling period:";
            // 
            // txtAtOutputManipulatedVariable
            // 
            this.txtAtOutputManipulatedVariable.Border.Class = "TextBoxBorder";
            this.txtAtOutputManipulatedVariable.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtAtOutputManipulatedVariable.Location = new System.Drawing.Point(181, 83);
            this.txtAtOutputManipulatedVariable.MaxLength = 3;
            this.txtAtOutputManipulatedVariable.Name = "txtAtOutputManipulatedVariable";
            this.txtAtOutputManipulatedVariable.Size = new System.Drawing.Size(64, 21);
            this.txtAtOutputManipulatedVariable.TabIndex = 4;
            this.txtAtOutputManipulatedVariable.Tag = "";
            this.txtAtOutputManipulatedVariable.Text = "100";
            this.txtAtOutputManipulatedVariable.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtAtOutputManipulatedVariable.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandlePositiveInteger_KeyPress);
            // 
            // txtAtControlPeriod
            // 
            this.txtAtControlPeriod.Border.Class = "TextBoxBorder";
            this.txtAtControlPeriod.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtAtControlPeriod.Location = new System.Drawing.Point(181, 56);
            this.txtAtControlPeriod.MaxLength = 3;
            this.txtAtControlPeriod.Name = "txtAtControlPeriod";
            this.txtAtControlPeriod.Size = new System.Drawing.Size(64, 21);
            this.txtAtControlPeriod.TabIndex = 3;
            this.txtAtControlPeriod.Tag = "";
            this.txtAtControlPeriod.Text = "500";
            this.txtAtControlPeriod.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtAtControlPeriod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandlePositiveInteger_KeyPress);
            // 
            // txtAtSamplingPeriod
            // 
            this.txtAtSamplingPeriod.Border.Class = "TextBoxBorder";
            this.txtAtSamplingPeriod.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtAtSamplingPeriod.Location = new System.Drawing.Point(181, 29);
            this.txtAtSamplingPeriod.MaxLength = 5;
            this.txtAtSamplingPeriod.Name = "txtAtSamplingPeriod";
            this.txtAtSamplingPeriod.Size = new System.Drawing.Size(64, 21);
            this.txtAtSamplingPeriod.TabIndex = 2;
            this.txtAtSamplingPeriod.Tag = "";
            this.txtAtSamplingPeriod.Text = "10000";
            this.txtAtSamplingPeriod.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtAtSamplingPeriod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandlePositiveInteger_KeyPress);
            // 
            // txtAtSetPoint
            // 
            this.txtAtSetPoint.Border.Class = "TextBoxBorder";
            this.txtAtSetPoint.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtAtSetPoint.Location = new System.Drawing.Point(181, 2);
            this.txtAtSetPoint.MaxLength = 6;
            this.txtAtSetPoint.Name = "txtAtSetPoint";
            this.txtAtSetPoint.Size = new System.Drawing.Size(64, 21);
            this.txtAtSetPoint.TabIndex = 1;
            this.txtAtSetPoint.Tag = "";
            this.txtAtSetPoint.Text = SET_POINT_DEFAULT_VALUE;
            this.txtAtSetPoint.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtAtSetPoint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAtSetPoint_KeyPress);
            // 
            // lblAtSetPoint
            // 
            this.lblAtSetPoint.AutoSize = true;
            this.lblAtSetPoint.BackColor = System.Drawing.SystemColors.Control;
            this.lblAtSetPoint.BackgroundStyle.Class = "";
            this.lblAtSetPoint.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAtSetPoint.Location = new System.Drawing.Point(5, 5);
            this.lblAtSetPoint.Name = "lblAtSetPoint";
            this.lblAtSetPoint.Size = new System.Drawing.Size(50, 16);
            this.lblAtSetPoint.TabIndex = 273;
            this.lblAtSetPoint.Tag = "TXT=SET_POINT_0;";
            this.lblAtSetPoint.Text = "Set point:";
            // 
            // grpPIDParameters
            // 
            this.grpPIDParameters.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpPIDParameters.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpPIDParameters.Controls.Add(this.lblProportion);
            this.grpPIDParameters.Controls.Add(this.cmbProportionalStatus);
            this.grpPIDParameters.Controls.Add(this.grpATParameters);
            this.grpPIDParameters.Controls.Add(this.grpOutputSettings);
            this.grpPIDParameters.Controls.Add(this.grpInputSettings);
            this.grpPIDParameters.Controls.Add(this.grpPIDACtionParameters);
            this.grpPIDParameters.Controls.Add(this.txtManualOutput);
            this.grpPIDParameters.Controls.Add(this.cmbAutoMode);
            this.grpPIDParameters.Controls.Add(this.lblManualOutputRange);
            this.grpPIDParameters.Controls.Add(this.lblManualOutput);
            this.grpPIDParameters.Controls.Add(this.label1);
            this.grpPIDParameters.Controls.Add(this.lblIntegralActionPercentage);
            this.grpPIDParameters.Controls.Add(this.lblIntegralAction);
            this.grpPIDParameters.Controls.Add(this.lblControlAction);
            this.grpPIDParameters.Controls.Add(this.txtIntegralActionPercentage);
            this.grpPIDParameters.Controls.Add(this.cmbIntegralAction);
            this.grpPIDParameters.Controls.Add(this.cmbControlAction);
            this.grpPIDParameters.Controls.Add(this.lblOperationMode);
            this.grpPIDParameters.Controls.Add(this.cmbOperationMode);
            this.grpPIDParameters.DrawTitleBox = false;
            this.grpPIDParameters.Location = new System.Drawing.Point(8, 177);
            this.grpPIDParameters.Name = "grpPIDParameters";
            this.grpPIDParameters.Size = new System.Drawing.Size(870, 496);
            this.grpPIDParameters.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpPIDParameters.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpPIDParameters.Style.BackColorGradientAngle = 90;
            this.grpPIDParameters.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPIDParameters.Style.BorderBottomWidth = 1;
            this.grpPIDParameters.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpPIDParameters.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPIDParameters.Style.BorderLeftWidth = 1;
            this.grpPIDParameters.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPIDParameters.Style.BorderRightWidth = 1;
            this.grpPIDParameters.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPIDParameters.Style.BorderTopWidth = 1;
            this.grpPIDParameters.Style.Class = "";
            this.grpPIDParameters.Style.CornerDiameter = 4;
            this.grpPIDParameters.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpPIDParameters.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpPIDParameters.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.grpPIDParameters.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpPIDParameters.StyleMouseDown.Class = "";
            this.grpPIDParameters.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPIDParameters.StyleMouseOver.Class = "";
            this.grpPIDParameters.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPIDParameters.TabIndex = 2;
            this.grpPIDParameters.Tag = "TXT=PID_PARAMETERS_0;";
            this.grpPIDParameters.Text = "PID Parameters";
            // 
            // lblProportion
            // 
            this.lblProportion.AutoSize = true;
            this.lblProportion.BackColor = System.Drawing.SystemColors.Control;
            this.lblProportion.BackgroundStyle.Class = "";
            this.lblProportion.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblProportion.Location = new System.Drawing.Point(32, 93);
            this.lblProportion.Name = "lblProportion";
            this.lblProportion.Size = new System.Drawing.Size(57, 16);
            this.lblProportion.TabIndex = 287;
            this.lblProportion.Tag = "TXT=PROPORTION_0;";
            this.lblProportion.Text = "Proportion:";
            // 
            // cmbProportionalStatus
            // 
            this.cmbProportionalStatus.DisplayMember = "Text";
            this.cmbProportionalStatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbProportionalStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProportionalStatus.FormattingEnabled = true;
            this.cmbProportionalStatus.ItemHeight = 15;
            this.cmbProportionalStatus.Items.AddRange(new object[] {
            this.comboItem16,
            this.comboItem17});
            this.cmbProportionalStatus.Location = new System.Drawing.Point(149, 90);
            this.cmbProportionalStatus.Name = "cmbProportionalStatus";
            this.cmbProportionalStatus.Size = new System.Drawing.Size(315, 21);
            this.cmbProportionalStatus.TabIndex = 5;
            this.cmbProportionalStatus.SelectedIndexChanged += new System.EventHandler(this.cmbProportionalStatus_SelectedIndexChanged);
            // 
            // comboItem16
            // 
            this.comboItem16.Text = "Proportional gain";
            // 
            // comboItem17
            // 
            this.comboItem17.Text = "Proportional band";
            // 
            // grpOutputSettings
            // 
            this.grpOutputSettings.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpOutputSettings.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpOutputSettings.Controls.Add(this.lblProportionalBandOffsetRange);
            this.grpOutputSettings.Controls.Add(this.lblProportionalBandOffset);
            this.grpOutputSettings.Controls.Add(this.txtProportionalBandOffset);
            this.grpOutputSettings.Controls.Add(this.cmbManipulatedVariableLimit);
            this.grpOutputSettings.Controls.Add(this.lblLowerLimitRange);
            this.grpOutputSettings.Controls.Add(this.lblUpperLimitRange);
            this.grpOutputSettings.Controls.Add(this.lblLowerLimit);
            this.grpOutputSettings.Controls.Add(this.lblUpperLimit);
            this.grpOutputSettings.Controls.Add(this.txtLowerLimit);
            this.grpOutputSettings.Controls.Add(this.txtUpperLimit);
            this.grpOutputSettings.Controls.Add(this.lblManiPulatedVariableLimit);
            this.grpOutputSettings.DrawTitleBox = false;
            this.grpOutputSettings.Location = new System.Drawing.Point(429, 341);
            this.grpOutputSettings.Name = "grpOutputSettings";
            this.grpOutputSettings.Size = new System.Drawing.Size(429, 131);
            this.grpOutputSettings.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpOutputSettings.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpOutputSettings.Style.BackColorGradientAngle = 90;
            this.grpOutputSettings.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpOutputSettings.Style.BorderBottomWidth = 1;
            this.grpOutputSettings.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpOutputSettings.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpOutputSettings.Style.BorderLeftWidth = 1;
            this.grpOutputSettings.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpOutputSettings.Style.BorderRightWidth = 1;
            this.grpOutputSettings.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpOutputSettings.Style.BorderTopWidth = 1;
            this.grpOutputSettings.Style.Class = "";
            this.grpOutputSettings.Style.CornerDiameter = 4;
            this.grpOutputSettings.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpOutputSettings.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.grpOutputSettings.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpOutputSettings.StyleMouseDown.Class = "";
            this.grpOutputSettings.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpOutputSettings.StyleMouseOver.Class = "";
            this.grpOutputSettings.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpOutputSettings.TabIndex = 9;
            this.grpOutputSettings.Tag = "TXT=OUTPUT_SETTINGS_0;";
            this.grpOutputSettings.Text = "Output Settings";
            // 
            // lblProportionalBandOffsetRange
            // 
            this.lblProportionalBandOffsetRange.AutoSize = true;
            this.lblProportionalBandOffsetRange.BackColor = System.Drawing.SystemColors.Control;
            this.lblProportionalBandOffsetRange.BackgroundStyle.Class = "";
            this.lblProportionalBandOffsetRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblProportionalBandOffsetRange.Location = new System.Drawing.Point(273, 84);
            this.lblProportionalBandOffsetRange.Name = "lblProportionalBandOffsetRange";
            this.lblProportionalBandOffsetRange.Size = new System.Drawing.Size(82, 16);
            this.lblProportionalBandOffsetRange.TabIndex = 285;
            this.lblProportionalBandOffsetRange.Tag = "TXT=HUNDRED_TO_HUNDRED_0;";
            this.lblProportionalBandOffsetRange.Text = "(-100 to 100) %";
            // 
            // lblProportionalBandOffset
            // 
            this.lblProportionalBandOffset.AutoSize = true;
            this.lblProportionalBandOffset.BackColor = System.Drawing.SystemColors.Control;
            this.lblProportionalBandOffset.BackgroundStyle.Class = "";
            this.lblProportionalBandOffset.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblProportionalBandOffset.Location = new System.Drawing.Point(5, 86);
            this.lblProportionalBandOffset.Name = "lblProportionalBandOffset";
            this.lblProportionalBandOffset.Size = new System.Drawing.Size(123, 16);
            this.lblProportionalBandOffset.TabIndex = 284;
            this.lblProportionalBandOffset.Tag = "TXT=PROPORTIONAL_BAND_OFFSET_0;";
            this.lblProportionalBandOffset.Text = "Proportional band offset:";
            // 
            // txtProportionalBandOffset
            // 
            this.txtProportionalBandOffset.Border.Class = "TextBoxBorder";
            this.txtProportionalBandOffset.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtProportionalBandOffset.Location = new System.Drawing.Point(203, 81);
            this.txtProportionalBandOffset.MaxLength = 4;
            this.txtProportionalBandOffset.Name = "txtProportionalBandOffset";
            this.txtProportionalBandOffset.Size = new System.Drawing.Size(64, 21);
            this.txtProportionalBandOffset.TabIndex = 4;
            this.txtProportionalBandOffset.Tag = "";
            this.txtProportionalBandOffset.Text = "0";
            this.txtProportionalBandOffset.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtProportionalBandOffset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandleSignedInteger_KeyPress);
            // 
            // cmbManipulatedVariableLimit
            // 
            this.cmbManipulatedVariableLimit.DisplayMember = "Text";
            this.cmbManipulatedVariableLimit.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbManipulatedVariableLimit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbManipulatedVariableLimit.FormattingEnabled = true;
            this.cmbManipulatedVariableLimit.ItemHeight = 15;
            this.cmbManipulatedVariableLimit.Items.AddRange(new object[] {
            this.comboItem3,
            this.comboItem4,
            this.comboItem23});
            this.cmbManipulatedVariableLimit.Location = new System.Drawing.Point(203, 0);
            this.cmbManipulatedVariableLimit.Name = "cmbManipulatedVariableLimit";
            this.cmbManipulatedVariableLimit.Size = new System.Drawing.Size(217, 21);
            this.cmbManipulatedVariableLimit.TabIndex = 1;
            this.cmbManipulatedVariableLimit.SelectedIndexChanged += new System.EventHandler(this.cmbManipulatedVariableLimit_SelectedIndexChanged);
            // 
            // comboItem3
            // 
            this.comboItem3.Text = "Disable";
            // 
            // comboItem4
            // 
            this.comboItem4.Text = "Enable (upper and lower limits)";
            // 
            // comboItem23
            // 
            this.comboItem23.Text = "Enable(Percentage)";
            // 
            // lblLowerLimitRange
            // 
            this.lblLowerLimitRange.AutoSize = true;
            this.lblLowerLimitRange.BackColor = System.Drawing.SystemColors.Control;
            this.lblLowerLimitRange.BackgroundStyle.Class = "";
            this.lblLowerLimitRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLowerLimitRange.Location = new System.Drawing.Point(273, 57);
            this.lblLowerLimitRange.Name = "lblLowerLimitRange";
            this.lblLowerLimitRange.Size = new System.Drawing.Size(51, 16);
            this.lblLowerLimitRange.TabIndex = 282;
            this.lblLowerLimitRange.Tag = "TXT=ZERO_TO_HUNDRED_0;";
            this.lblLowerLimitRange.Text = "(0 to 100)";
            // 
            // lblUpperLimitRange
            // 
            this.lblUpperLimitRange.AutoSize = true;
            this.lblUpperLimitRange.BackColor = System.Drawing.SystemColors.Control;
            this.lblUpperLimitRange.BackgroundStyle.Class = "";
            this.lblUpperLimitRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUpperLimitRange.Location = new System.Drawing.Point(273, 30);
            this.lblUpperLimitRange.Name = "lblUpperLimitRange";
            this.lblUpperLimitRange.Size = new System.Drawing.Size(51, 16);
            this.lblUpperLimitRange.TabIndex = 281;
            this.lblUpperLimitRange.Tag = "TXT=ZERO_TO_HUNDRED_0;";
            this.lblUpperLimitRange.Text = "(0 to 100)";
            // 
            // lblLowerLimit
            // 
            this.lblLowerLimit.AutoSize = true;
            this.lblLowerLimit.BackColor = System.Drawing.SystemColors.Control;
            this.lblLowerLimit.BackgroundStyle.Class = "";
            this.lblLowerLimit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLowerLimit.Location = new System.Drawing.Point(24, 59);
            this.lblLowerLimit.Name = "lblLowerLimit";
            this.lblLowerLimit.Size = new System.Drawing.Size(60, 16);
            this.lblLowerLimit.TabIndex = 278;
            this.lblLowerLimit.Tag = "TXT=LOWER_LIMIT_0;";
            this.lblLowerLimit.Text = "Lower limit:";
            // 
            // lblUpperLimit
            // 
            this.lblUpperLimit.AutoSize = true;
            this.lblUpperLimit.BackColor = System.Drawing.SystemColors.Control;
            this.lblUpperLimit.BackgroundStyle.Class = "";
            this.lblUpperLimit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUpperLimit.Location = new System.Drawing.Point(24, 32);
            this.lblUpperLimit.Name = "lblUpperLimit";
            this.lblUpperLimit.Size = new System.Drawing.Size(59, 16);
            this.lblUpperLimit.TabIndex = 277;
            this.lblUpperLimit.Tag = "TXT=UPPER_LIMIT_0;";
            this.lblUpperLimit.Text = "Upper limit:";
            // 
            // txtLowerLimit
            // 
            this.txtLowerLimit.Border.Class = "TextBoxBorder";
            this.txtLowerLimit.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLowerLimit.Location = new System.Drawing.Point(203, 54);
            this.txtLowerLimit.MaxLength = 3;
            this.txtLowerLimit.Name = "txtLowerLimit";
            this.txtLowerLimit.Size = new System.Drawing.Size(64, 21);
            this.txtLowerLimit.TabIndex = 3;
            this.txtLowerLimit.Tag = "";
            this.txtLowerLimit.Text = "0";
            this.txtLowerLimit.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtLowerLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandlePositiveInteger_KeyPress);
            // 
            // txtUpperLimit
            // 
            this.txtUpperLimit.Border.Class = "TextBoxBorder";
            this.txtUpperLimit.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtUpperLimit.Location = new System.Drawing.Point(203, 27);
            this.txtUpperLimit.MaxLength = 3;
            this.txtUpperLimit.Name = "txtUpperLimit";
            this.txtUpperLimit.Size = new System.Drawing.Size(64, 21);
            this.txtUpperLimit.TabIndex = 2;
            this.txtUpperLimit.Tag = "";
            this.txtUpperLimit.Text = "100";
            this.txtUpperLimit.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtUpperLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandlePositiveInteger_KeyPress);
            // 
            // lblManiPulatedVariableLimit
            // 
            this.lblManiPulatedVariableLimit.AutoSize = true;
            this.lblManiPulatedVariableLimit.BackColor = System.Drawing.SystemColors.Control;
            this.lblManiPulatedVariableLimit.BackgroundStyle.Class = "";
            this.lblManiPulatedVariableLimit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblManiPulatedVariableLimit.Location = new System.Drawing.Point(5, 5);
            this.lblManiPulatedVariableLimit.Name = "lblManiPulatedVariableLimit";
            this.lblManiPulatedVariableLimit.Size = new System.Drawing.Size(131, 16);
            this.lblManiPulatedVariableLimit.TabIndex = 273;
            this.lblManiPulatedVariableLimit.Tag = "TXT=MANIPULATED_VARIABLE_LIMIT_0;";
            this.lblManiPulatedVariableLimit.Text = "Manipulated variable limit:";
            // 
            // grpInputSettings
            // 
            this.grpInputSettings.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpInputSettings.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpInputSettings.Controls.Add(this.lblLowAlarmValueRange);
            this.grpInputSettings.Controls.Add(this.lblHoghAlarmValueRange);
            this.grpInputSettings.Controls.Add(this.lblInpuitFilterCoefficientRange);
            this.grpInputSettings.Controls.Add(this.lblLowAlarmValue);
            this.grpInputSettings.Controls.Add(this.lblHighAlarmValue);
            this.grpInputSettings.Controls.Add(this.lblInputFilteCoefficient);
            this.grpInputSettings.Controls.Add(this.txtLowAlarmValue);
            this.grpInputSettings.Controls.Add(this.txtHighAlarmValue);
            this.grpInputSettings.Controls.Add(this.txtInputFilterCoefficient);
            this.grpInputSettings.Controls.Add(this.cmbLinearConversion);
            this.grpInputSettings.Controls.Add(this.lblLinearConvMinValueRange);
            this.grpInputSettings.Controls.Add(this.lblLinearConvMaxValueRange);
            this.grpInputSettings.Controls.Add(this.lblLinearConvMinValue);
            this.grpInputSettings.Controls.Add(this.lblLinearConvMaxValue);
            this.grpInputSettings.Controls.Add(this.txtLinearConvMinValue);
            this.grpInputSettings.Controls.Add(this.txtLinearConvMaxValue);
            this.grpInputSettings.Controls.Add(this.lblLinearConversion);
            this.grpInputSettings.DrawTitleBox = false;
            this.grpInputSettings.Location = new System.Drawing.Point(429, 124);
            this.grpInputSettings.Name = "grpInputSettings";
            this.grpInputSettings.Size = new System.Drawing.Size(429, 211);
            this.grpInputSettings.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpInputSettings.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpInputSettings.Style.BackColorGradientAngle = 90;
            this.grpInputSettings.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpInputSettings.Style.BorderBottomWidth = 1;
            this.grpInputSettings.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpInputSettings.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpInputSettings.Style.BorderLeftWidth = 1;
            this.grpInputSettings.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpInputSettings.Style.BorderRightWidth = 1;
            this.grpInputSettings.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpInputSettings.Style.BorderTopWidth = 1;
            this.grpInputSettings.Style.Class = "";
            this.grpInputSettings.Style.CornerDiameter = 4;
            this.grpInputSettings.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpInputSettings.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpInputSettings.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.grpInputSettings.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpInputSettings.StyleMouseDown.Class = "";
            this.grpInputSettings.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpInputSettings.StyleMouseOver.Class = "";
            this.grpInputSettings.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpInputSettings.TabIndex = 8;
            this.grpInputSettings.Tag = "TXT=INPUT_SETTINGS_0;";
            this.grpInputSettings.Text = "Input Settings";
            // 
            // lblLowAlarmValueRange
            // 
            this.lblLowAlarmValueRange.AutoSize = true;
            this.lblLowAlarmValueRange.BackColor = System.Drawing.SystemColors.Control;
            this.lblLowAlarmValueRange.BackgroundStyle.Class = "";
            this.lblLowAlarmValueRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLowAlarmValueRange.Location = new System.Drawing.Point(274, 138);
            this.lblLowAlarmValueRange.Name = "lblLowAlarmValueRange";
            this.lblLowAlarmValueRange.Size = new System.Drawing.Size(57, 16);
            this.lblLowAlarmValueRange.TabIndex = 291;
            this.lblLowAlarmValueRange.Tag = "TXT=ZERO_TO_4095_0;";
            this.lblLowAlarmValueRange.Text = "(0 to 4095)";
            // 
            // lblHoghAlarmValueRange
            // 
            this.lblHoghAlarmValueRange.AutoSize = true;
            this.lblHoghAlarmValueRange.BackColor = System.Drawing.SystemColors.Control;
            this.lblHoghAlarmValueRange.BackgroundStyle.Class = "";
            this.lblHoghAlarmValueRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblHoghAlarmValueRange.Location = new System.Drawing.Point(274, 111);
            this.lblHoghAlarmValueRange.Name = "lblHoghAlarmValueRange";
            this.lblHoghAlarmValueRange.Size = new System.Drawing.Size(57, 16);
            this.lblHoghAlarmValueRange.TabIndex = 290;
            this.lblHoghAlarmValueRange.Tag = "TXT=ZERO_TO_4095_0;";
            this.lblHoghAlarmValueRange.Text = "(0 to 4095)";
            // 
            // lblInpuitFilterCoefficientRange
            // 
            this.lblInpuitFilterCoefficientRange.AutoSize = true;
            this.lblInpuitFilterCoefficientRange.BackColor = System.Drawing.SystemColors.Control;
            this.lblInpuitFilterCoefficientRange.BackgroundStyle.Class = "";
            this.lblInpuitFilterCoefficientRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblInpuitFilterCoefficientRange.Location = new System.Drawing.Point(274, 84);
            this.lblInpuitFilterCoefficientRange.Name = "lblInpuitFilterCoefficientRange";
            this.lblInpuitFilterCoefficientRange.Size = new System.Drawing.Size(60, 16);
            this.lblInpuitFilterCoefficientRange.TabIndex = 289;
            this.lblInpuitFilterCoefficientRange.Tag = "TXT=ZERO_T0_99_0;";
            this.lblInpuitFilterCoefficientRange.Text = "(0 to 99) %";
            // 
            // lblLowAlarmValue
            // 
            this.lblLowAlarmValue.AutoSize = true;
            this.lblLowAlarmValue.BackColor = System.Drawing.SystemColors.Control;
            this.lblLowAlarmValue.BackgroundStyle.Class = "";
            this.lblLowAlarmValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLowAlarmValue.Location = new System.Drawing.Point(5, 140);
            this.lblLowAlarmValue.Name = "lblLowAlarmValue";
            this.lblLowAlarmValue.Size = new System.Drawing.Size(86, 16);
            this.lblLowAlarmValue.TabIndex = 288;
            this.lblLowAlarmValue.Tag = "TXT=LOW_ALARM_VALUE_0;";
            this.lblLowAlarmValue.Text = "Low alarm value:";
            // 
            // lblHighAlarmValue
            // 
            this.lblHighAlarmValue.AutoSize = true;
            this.lblHighAlarmValue.BackColor = System.Drawing.SystemColors.Control;
            this.lblHighAlarmValue.BackgroundStyle.Class = "";
            this.lblHighAlarmValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblHighAlarmValue.Location = new System.Drawing.Point(5, 113);
            this.lblHighAlarmValue.Name = "lblHighAlarmValue";
            this.lblHighAlarmValue.Size = new System.Drawing.Size(88, 16);
            this.lblHighAlarmValue.TabIndex = 287;
            this.lblHighAlarmValue.Tag = "TXT=HIGH_ALARM_VALUE_0;";
            this.lblHighAlarmValue.Text = "High alarm value:";
            // 
            // lblInputFilteCoefficient
            // 
            this.lblInputFilteCoefficient.AutoSize = true;
            this.lblInputFilteCoefficient.BackColor = System.Drawing.SystemColors.Control;
            this.lblInputFilteCoefficient.BackgroundStyle.Class = "";
            this.lblInputFilteCoefficient.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblInputFilteCoefficient.Location = new System.Drawing.Point(5, 86);
            this.lblInputFilteCoefficient.Name = "lblInputFilteCoefficient";
            this.lblInputFilteCoefficient.Size = new System.Drawing.Size(111, 16);
            this.lblInputFilteCoefficient.TabIndex = 286;
            this.lblInputFilteCoefficient.Tag = "TXT=INPUT_FILTER_COEFFICIENT_0;";
            this.lblInputFilteCoefficient.Text = "Input filter coefficient:";
            // 
            // txtLowAlarmValue
            // 
            this.txtLowAlarmValue.Border.Class = "TextBoxBorder";
            this.txtLowAlarmValue.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLowAlarmValue.Location = new System.Drawing.Point(203, 135);
            this.txtLowAlarmValue.MaxLength = 6;
            this.txtLowAlarmValue.Name = "txtLowAlarmValue";
            this.txtLowAlarmValue.Size = new System.Drawing.Size(64, 21);
            this.txtLowAlarmValue.TabIndex = 6;
            this.txtLowAlarmValue.Tag = "";
            this.txtLowAlarmValue.Text = "0";
            this.txtLowAlarmValue.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtLowAlarmValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandleSignedInteger_KeyPress);
            // 
            // txtHighAlarmValue
            // 
            this.txtHighAlarmValue.Border.Class = "TextBoxBorder";
            this.txtHighAlarmValue.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtHighAlarmValue.Location = new System.Drawing.Point(203, 108);
            this.txtHighAlarmValue.MaxLength = 6;
            this.txtHighAlarmValue.Name = "txtHighAlarmValue";
            this.txtHighAlarmValue.Size = new System.Drawing.Size(64, 21);
            this.txtHighAlarmValue.TabIndex = 5;
            this.txtHighAlarmValue.Tag = "";
            this.txtHighAlarmValue.Text = "13000";
            this.txtHighAlarmValue.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtHighAlarmValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandleSignedInteger_KeyPress);
            // 
            // txtInputFilterCoefficient
            // 
            this.txtInputFilterCoefficient.Border.Class = "TextBoxBorder";
            this.txtInputFilterCoefficient.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtInputFilterCoefficient.Location = new System.Drawing.Point(203, 81);
            this.txtInputFilterCoefficient.MaxLength = 2;
            this.txtInputFilterCoefficient.Name = "txtInputFilterCoefficient";
            this.txtInputFilterCoefficient.Size = new System.Drawing.Size(64, 21);
            this.txtInputFilterCoefficient.TabIndex = 4;
            this.txtInputFilterCoefficient.Tag = "";
            this.txtInputFilterCoefficient.Text = "99";
            this.txtInputFilterCoefficient.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtInputFilterCoefficient.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandlePositiveInteger_KeyPress);
            // 
            // cmbLinearConversion
            // 
            this.cmbLinearConversion.DisplayMember = "Text";
            this.cmbLinearConversion.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLinearConversion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLinearConversion.FormattingEnabled = true;
            this.cmbLinearConversion.ItemHeight = 15;
            this.cmbLinearConversion.Items.AddRange(new object[] {
            this.comboItem5,
            this.comboItem6});
            this.cmbLinearConversion.Location = new System.Drawing.Point(203, 0);
            this.cmbLinearConversion.Name = "cmbLinearConversion";
            this.cmbLinearConversion.Size = new System.Drawing.Size(217, 21);
            this.cmbLinearConversion.TabIndex = 1;
            this.cmbLinearConversion.SelectedIndexChanged += new System.EventHandler(this.cmbModuleType_SelectedIndexChanged);
            // 
            // comboItem5
            // 
            this.comboItem5.Text = "Disable";
            // 
            // comboItem6
            // 
            this.comboItem6.Text = "Enable";
            // 
            // lblLinearConvMinValueRange
            // 
            this.lblLinearConvMinValueRange.AutoSize = true;
            this.lblLinearConvMinValueRange.BackColor = System.Drawing.SystemColors.Control;
            this.lblLinearConvMinValueRange.BackgroundStyle.Class = "";
            this.lblLinearConvMinValueRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLinearConvMinValueRange.Location = new System.Drawing.Point(274, 57);
            this.lblLinearConvMinValueRange.Name = "lblLinearConvMinValueRange";
            this.lblLinearConvMinValueRange.Size = new System.Drawing.Size(91, 16);
            this.lblLinearConvMinValueRange.TabIndex = 282;
            this.lblLinearConvMinValueRange.Tag = "TXT=UNIT_RANGE_0;";
            this.lblLinearConvMinValueRange.Text = "(-32768 to 32767)";
            // 
            // lblLinearConvMaxValueRange
            // 
            this.lblLinearConvMaxValueRange.AutoSize = true;
            this.lblLinearConvMaxValueRange.BackColor = System.Drawing.SystemColors.Control;
            this.lblLinearConvMaxValueRange.BackgroundStyle.Class = "";
            this.lblLinearConvMaxValueRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLinearConvMaxValueRange.Location = new System.Drawing.Point(274, 30);
            this.lblLinearConvMaxValueRange.Name = "lblLinearConvMaxValueRange";
            this.lblLinearConvMaxValueRange.Size = new System.Drawing.Size(91, 16);
            this.lblLinearConvMaxValueRange.TabIndex = 281;
            this.lblLinearConvMaxValueRange.Tag = "TXT=UNIT_RANGE_0;";
            this.lblLinearConvMaxValueRange.Text = "(-32768 to 32767)";
            // 
            // lblLinearConvMinValue
            // 
            this.lblLinearConvMinValue.AutoSize = true;
            this.lblLinearConvMinValue.BackColor = System.Drawing.SystemColors.Control;
            this.lblLinearConvMinValue.BackgroundStyle.Class = "";
            this.lblLinearConvMinValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLinearConvMinValue.Location = new System.Drawing.Point(24, 59);
            this.lblLinearConvMinValue.Name = "lblLinearConvMinValue";
            this.lblLinearConvMinValue.Size = new System.Drawing.Size(80, 16);
            this.lblLinearConvMinValue.TabIndex = 278;
            this.lblLinearConvMinValue.Tag = "TXT=MINIMUM_VALUE_0;";
            this.lblLinearConvMinValue.Text = "Minimum value:";
            // 
            // lblLinearConvMaxValue
            // 
            this.lblLinearConvMaxValue.AutoSize = true;
            this.lblLinearConvMaxValue.BackColor = System.Drawing.SystemColors.Control;
            this.lblLinearConvMaxValue.BackgroundStyle.Class = "";
            this.lblLinearConvMaxValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLinearConvMaxValue.Location = new System.Drawing.Point(24, 32);
            this.lblLinearConvMaxValue.Name = "lblLinearConvMaxValue";
            this.lblLinearConvMaxValue.Size = new System.Drawing.Size(82, 16);
            this.lblLinearConvMaxValue.TabIndex = 277;
            this.lblLinearConvMaxValue.Tag = "TXT=MAXIMUM_VALUE_0;";
            this.lblLinearConvMaxValue.Text = "Maximum value:";
            // 
            // txtLinearConvMinValue
            // 
            this.txtLinearConvMinValue.Border.Class = "TextBoxBorder";
            this.txtLinearConvMinValue.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLinearConvMinValue.Location = new System.Drawing.Point(203, 54);
            this.txtLinearConvMinValue.MaxLength = 6;
            this.txtLinearConvMinValue.Name = "txtLinearConvMinValue";
            this.txtLinearConvMinValue.Size = new System.Drawing.Size(64, 21);
            this.txtLinearConvMinValue.TabIndex = 3;
            this.txtLinearConvMinValue.Tag = "";
            this.txtLinearConvMinValue.Text = "-32768";
            this.txtLinearConvMinValue.Leave += new System.EventHandler(this.txtLinearConvMinValue_Leave);
            this.txtLinearConvMinValue.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtLinearConvMinValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandleSignedInteger_KeyPress);
            // 
            // txtLinearConvMaxValue
            // 
            this.txtLinearConvMaxValue.Border.Class = "TextBoxBorder";
            this.txtLinearConvMaxValue.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLinearConvMaxValue.Location = new System.Drawing.Point(203, 27);
            this.txtLinearConvMaxValue.MaxLength = 6;
            this.txtLinearConvMaxValue.Name = "txtLinearConvMaxValue";
            this.txtLinearConvMaxValue.Size = new System.Drawing.Size(64, 21);
            this.txtLinearConvMaxValue.TabIndex = 2;
            this.txtLinearConvMaxValue.Tag = "";
            this.txtLinearConvMaxValue.Text = "32767";
            this.txtLinearConvMaxValue.Leave += new System.EventHandler(this.txtLinearConvMaxValue_Leave);
            this.txtLinearConvMaxValue.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtLinearConvMaxValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandleSignedInteger_KeyPress);
            // 
            // lblLinearConversion
            // 
            this.lblLinearConversion.AutoSize = true;
            this.lblLinearConversion.BackColor = System.Drawing.SystemColors.Control;
            this.lblLinearConversion.BackgroundStyle.Class = "";
            this.lblLinearConversion.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLinearConversion.Location = new System.Drawing.Point(5, 5);
            this.lblLinearConversion.Name = "lblLinearConversion";
            this.lblLinearConversion.Size = new System.Drawing.Size(91, 16);
            this.lblLinearConversion.TabIndex = 273;
            this.lblLinearConversion.Tag = "TXT=LINEAR_CONVERSION_0;";
            this.lblLinearConversion.Text = "Linear conversion:";
            // 
            // grpPIDACtionParameters
            // 
            this.grpPIDACtionParameters.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpPIDACtionParameters.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpPIDACtionParameters.Controls.Add(this.lblPidDerivativeGain);
            this.grpPIDACtionParameters.Controls.Add(this.lblPidDerivativeGainRange);
            this.grpPIDACtionParameters.Controls.Add(this.txtPidDerivativeGain);
            this.grpPIDACtionParameters.Controls.Add(this.chkPidDerivativeTime);
            this.grpPIDACtionParameters.Controls.Add(this.lblPidDerivativeTimeRange);
            this.grpPIDACtionParameters.Controls.Add(this.chkPidIntegralTime);
            this.grpPIDACtionParameters.Controls.Add(this.lblPidIntegralTimeRange);
            this.grpPIDACtionParameters.Controls.Add(this.txtPidDerivativeTime);
            this.grpPIDACtionParameters.Controls.Add(this.txtPidIntegralTime);
            this.grpPIDACtionParameters.Controls.Add(this.lblPidProportionalGainRange);
            this.grpPIDACtionParameters.Controls.Add(this.lblPidControlPeriodRange);
            this.grpPIDACtionParameters.Controls.Add(this.lblPidSamplingPeriodRange);
            this.grpPIDACtionParameters.Controls.Add(this.lblPidSetPointRange);
            this.grpPIDACtionParameters.Controls.Add(this.lblPidProportionalGain);
            this.grpPIDACtionParameters.Controls.Add(this.lblPidControlPeriod);
            this.grpPIDACtionParameters.Controls.Add(this.lblPidSamplingPeriod);
            this.grpPIDACtionParameters.Controls.Add(this.txtPidProportionalGain);
            this.grpPIDACtionParameters.Controls.Add(this.txtPidControlPeriod);
            this.grpPIDACtionParameters.Controls.Add(this.txtPidSamplingPeriod);
            this.grpPIDACtionParameters.Controls.Add(this.txtPidSetPoint);
            this.grpPIDACtionParameters.Controls.Add(this.lblPidSetPoint);
            this.grpPIDACtionParameters.DrawTitleBox = false;
            this.grpPIDACtionParameters.Location = new System.Drawing.Point(7, 124);
            this.grpPIDACtionParameters.Name = "grpPIDACtionParameters";
            this.grpPIDACtionParameters.Size = new System.Drawing.Size(412, 211);
            this.grpPIDACtionParameters.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpPIDACtionParameters.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpPIDACtionParameters.Style.BackColorGradientAngle = 90;
            this.grpPIDACtionParameters.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPIDACtionParameters.Style.BorderBottomWidth = 1;
            this.grpPIDACtionParameters.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpPIDACtionParameters.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPIDACtionParameters.Style.BorderLeftWidth = 1;
            this.grpPIDACtionParameters.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPIDACtionParameters.Style.BorderRightWidth = 1;
            this.grpPIDACtionParameters.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPIDACtionParameters.Style.BorderTopWidth = 1;
            this.grpPIDACtionParameters.Style.Class = "";
            this.grpPIDACtionParameters.Style.CornerDiameter = 4;
            this.grpPIDACtionParameters.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpPIDACtionParameters.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpPIDACtionParameters.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.grpPIDACtionParameters.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpPIDACtionParameters.StyleMouseDown.Class = "";
            this.grpPIDACtionParameters.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPIDACtionParameters.StyleMouseOver.Class = "";
            this.grpPIDACtionParameters.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPIDACtionParameters.TabIndex = 6;
            this.grpPIDACtionParameters.Tag = "TXT=PID_ACTION_PARAMETERS_0;";
            this.grpPIDACtionParameters.Text = "PID Action Parameters";
            // 
            // lblPidDerivativeGain
            // 
            this.lblPidDerivativeGain.AutoSize = true;
            this.lblPidDerivativeGain.BackColor = System.Drawing.SystemColors.Control;
            this.lblPidDerivativeGain.BackgroundStyle.Class = "";
            this.lblPidDerivativeGain.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPidDerivativeGain.Location = new System.Drawing.Point(26, 167);
            this.lblPidDerivativeGain.Name = "lblPidDerivativeGain";
            this.lblPidDerivativeGain.Size = new System.Drawing.Size(79, 16);
            this.lblPidDerivativeGain.TabIndex = 290;
            this.lblPidDerivativeGain.Tag = "TXT=DERIVATIVE_GAIN_0;";
            this.lblPidDerivativeGain.Text = "Derivative gain:";
            // 
            // lblPidDerivativeGainRange
            // 
            this.lblPidDerivativeGainRange.AutoSize = true;
            this.lblPidDerivativeGainRange.BackColor = System.Drawing.SystemColors.Control;
            this.lblPidDerivativeGainRange.BackgroundStyle.Class = "";
            this.lblPidDerivativeGainRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPidDerivativeGainRange.Location = new System.Drawing.Point(259, 167);
            this.lblPidDerivativeGainRange.Name = "lblPidDerivativeGainRange";
            this.lblPidDerivativeGainRange.Size = new System.Drawing.Size(66, 16);
            this.lblPidDerivativeGainRange.TabIndex = 289;
            this.lblPidDerivativeGainRange.Tag = "TXT=PID_ARW_RANGE_1;";
            this.lblPidDerivativeGainRange.Text = "(0 to 100) %";
            // 
            // txtPidDerivativeGain
            // 
            this.txtPidDerivativeGain.Border.Class = "TextBoxBorder";
            this.txtPidDerivativeGain.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPidDerivativeGain.Location = new System.Drawing.Point(180, 164);
            this.txtPidDerivativeGain.MaxLength = 5;
            this.txtPidDerivativeGain.Name = "txtPidDerivativeGain";
            this.txtPidDerivativeGain.Size = new System.Drawing.Size(64, 21);
            this.txtPidDerivativeGain.TabIndex = 9;
            this.txtPidDerivativeGain.Tag = "";
            this.txtPidDerivativeGain.Text = "100";
            this.txtPidDerivativeGain.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtPidDerivativeGain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandlePositiveInteger_KeyPress);
            // 
            // chkPidDerivativeTime
            // 
            this.chkPidDerivativeTime.AutoSize = true;
            this.chkPidDerivativeTime.BackgroundStyle.Class = "";
            this.chkPidDerivativeTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkPidDerivativeTime.Checked = true;
            this.chkPidDerivativeTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPidDerivativeTime.CheckValue = "Y";
            this.chkPidDerivativeTime.Location = new System.Drawing.Point(5, 138);
            this.chkPidDerivativeTime.Name = "chkPidDerivativeTime";
            this.chkPidDerivativeTime.Size = new System.Drawing.Size(99, 16);
            this.chkPidDerivativeTime.TabIndex = 7;
            this.chkPidDerivativeTime.Tag = "TXT=DERIVATIVE_TIME_0;";
            this.chkPidDerivativeTime.Text = "Derivative time:";
            this.chkPidDerivativeTime.CheckedChanged += new System.EventHandler(this.chkPidDerivativeTime_CheckedChanged);
            // 
            // lblPidDerivativeTimeRange
            // 
            this.lblPidDerivativeTimeRange.AutoSize = true;
            this.lblPidDerivativeTimeRange.BackColor = System.Drawing.SystemColors.Control;
            this.lblPidDerivativeTimeRange.BackgroundStyle.Class = "";
            this.lblPidDerivativeTimeRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPidDerivativeTimeRange.Location = new System.Drawing.Point(259, 140);
            this.lblPidDerivativeTimeRange.Name = "lblPidDerivativeTimeRange";
            this.lblPidDerivativeTimeRange.Size = new System.Drawing.Size(110, 16);
            this.lblPidDerivativeTimeRange.TabIndex = 287;
            this.lblPidDerivativeTimeRange.Tag = "TXT=ONE_TO_65535_0;";
            this.lblPidDerivativeTimeRange.Text = "(1 to 65535) x 0.1 sec";
            // 
            // chkPidIntegralTime
            // 
            this.chkPidIntegralTime.AutoSize = true;
            this.chkPidIntegralTime.BackgroundStyle.Class = "";
            this.chkPidIntegralTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkPidIntegralTime.Checked = true;
            this.chkPidIntegralTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPidIntegralTime.CheckValue = "Y";
            this.chkPidIntegralTime.Location = new System.Drawing.Point(5, 111);
            this.chkPidIntegralTime.Name = "chkPidIntegralTime";
            this.chkPidIntegralTime.Size = new System.Drawing.Size(89, 16);
            this.chkPidIntegralTime.TabIndex = 5;
            this.chkPidIntegralTime.Tag = "TXT=INTEGRAL_TIME_0;";
            this.chkPidIntegralTime.Text = "Integral time:";
            this.chkPidIntegralTime.CheckedChanged += new System.EventHandler(this.chkPidIntegralTime_CheckedChanged);
            // 
            // lblPidIntegralTimeRange
            // 
            this.lblPidIntegralTimeRange.AutoSize = true;
            this.lblPidIntegralTimeRange.BackColor = System.Drawing.SystemColors.Control;
            this.lblPidIntegralTimeRange.BackgroundStyle.Class = "";
            this.lblPidIntegralTimeRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPidIntegralTimeRange.Location = new System.Drawing.Point(259, 113);
            this.lblPidIntegralTimeRange.Name = "lblPidIntegralTimeRange";
            this.lblPidIntegralTimeRange.Size = new System.Drawing.Size(110, 16);
            this.lblPidIntegralTimeRange.TabIndex = 286;
            this.lblPidIntegralTimeRange.Tag = "TXT=ONE_TO_65535_0;";
            this.lblPidIntegralTimeRange.Text = "(1 to 65535) x 0.1 sec";
            // 
            // txtPidDerivativeTime
            // 
            this.txtPidDerivativeTime.Border.Class = "TextBoxBorder";
            this.txtPidDerivativeTime.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPidDerivativeTime.Location = new System.Drawing.Point(180, 137);
            this.txtPidDerivativeTime.MaxLength = 5;
            this.txtPidDerivativeTime.Name = "txtPidDerivativeTime";
            this.txtPidDerivativeTime.Size = new System.Drawing.Size(64, 21);
            this.txtPidDerivativeTime.TabIndex = 8;
            this.txtPidDerivativeTime.Tag = "";
            this.txtPidDerivativeTime.Text = "65535";
            this.txtPidDerivativeTime.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtPidDerivativeTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandlePositiveInteger_KeyPress);
            // 
            // txtPidIntegralTime
            // 
            this.txtPidIntegralTime.Border.Class = "TextBoxBorder";
            this.txtPidIntegralTime.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPidIntegralTime.Location = new System.Drawing.Point(180, 110);
            this.txtPidIntegralTime.MaxLength = 5;
            this.txtPidIntegralTime.Name = "txtPidIntegralTime";
            this.txtPidIntegralTime.Size = new System.Drawing.Size(64, 21);
            this.txtPidIntegralTime.TabIndex = 6;
            this.txtPidIntegralTime.Tag = "";
            this.txtPidIntegralTime.Text = "65535";
            this.txtPidIntegralTime.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtPidIntegralTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandlePositiveInteger_KeyPress);
            // 
            // lblPidProportionalGainRange
            // 
            this.lblPidProportionalGainRange.AutoSize = true;
            this.lblPidProportionalGainRange.BackColor = System.Drawing.SystemColors.Control;
            this.lblPidProportionalGainRange.BackgroundStyle.Class = "";
            this.lblPidProportionalGainRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPidProportionalGainRange.Location = new System.Drawing.Point(259, 86);
            this.lblPidProportionalGainRange.Name = "lblPidProportionalGainRange";
            this.lblPidProportionalGainRange.Size = new System.Drawing.Size(108, 16);
            this.lblPidProportionalGainRange.TabIndex = 283;
            this.lblPidProportionalGainRange.Tag = "TXT=IDS_FC5A_PIDST_003;";
            this.lblPidProportionalGainRange.Text = "(1 to 10000) x 0.01%";
            // 
            // lblPidControlPeriodRange
            // 
            this.lblPidControlPeriodRange.AutoSize = true;
            this.lblPidControlPeriodRange.BackColor = System.Drawing.SystemColors.Control;
            this.lblPidControlPeriodRange.BackgroundStyle.Class = "";
            this.lblPidControlPeriodRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPidControlPeriodRange.Location = new System.Drawing.Point(259, 59);
            this.lblPidControlPeriodRange.Name = "lblPidControlPeriodRange";
            this.lblPidControlPeriodRange.Size = new System.Drawing.Size(98, 16);
            this.lblPidControlPeriodRange.TabIndex = 282;
            this.lblPidControlPeriodRange.Tag = "TXT=ONE_TO_500_0;";
            this.lblPidControlPeriodRange.Text = "(1 to 500) x 0.1 sec";
            // 
            // lblPidSamplingPeriodRange
            // 
            this.lblPidSamplingPeriodRange.AutoSize = true;
            this.lblPidSamplingPeriodRange.BackColor = System.Drawing.SystemColors.Control;
            this.lblPidSamplingPeriodRange.BackgroundStyle.Class = "";
            this.lblPidSamplingPeriodRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPidSamplingPeriodRange.Location = new System.Drawing.Point(259, 32);
            this.lblPidSamplingPeriodRange.Name = "lblPidSamplingPeriodRange";
            this.lblPidSamplingPeriodRange.Size = new System.Drawing.Size(116, 16);
            this.lblPidSamplingPeriodRange.TabIndex = 281;
            this.lblPidSamplingPeriodRange.Tag = "TXT=ONE_TO_10000_0;";
            this.lblPidSamplingPeriodRange.Text = "(1 to 10000) x 0.01 sec";
            // 
            // lblPidSetPointRange
            // 
            this.lblPidSetPointRange.AutoSize = true;
            this.lblPidSetPointRange.BackColor = System.Drawing.SystemColors.Control;
            this.lblPidSetPointRange.BackgroundStyle.Class = "";
            this.lblPidSetPointRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPidSetPointRange.Location = new System.Drawing.Point(259, 5);
            this.lblPidSetPointRange.Name = "lblPidSetPointRange";
            this.lblPidSetPointRange.Size = new System.Drawing.Size(57, 16);
            this.lblPidSetPointRange.TabIndex = 280;
            this.lblPidSetPointRange.Tag = "TXT=ZERO_TO_4095_0;";
            this.lblPidSetPointRange.Text = "(0 to 4095)";
            // 
            // lblPidProportionalGain
            // 
            this.lblPidProportionalGain.AutoSize = true;
            this.lblPidProportionalGain.BackColor = System.Drawing.SystemColors.Control;
            this.lblPidProportionalGain.BackgroundStyle.Class = "";
            this.lblPidProportionalGain.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPidProportionalGain.Location = new System.Drawing.Point(26, 86);
            this.lblPidProportionalGain.Name = "lblPidProportionalGain";
            this.lblPidProportionalGain.Size = new System.Drawing.Size(89, 16);
            this.lblPidProportionalGain.TabIndex = 279;
            this.lblPidProportionalGain.Tag = "TXT=PROPORTIONAL_GAIN_0;";
            this.lblPidProportionalGain.Text = "Proportional gain:";
            // 
            // lblPidControlPeriod
            // 
            this.lblPidControlPeriod.AutoSize = true;
            this.lblPidControlPeriod.BackColor = System.Drawing.SystemColors.Control;
            this.lblPidControlPeriod.BackgroundStyle.Class = "";
            this.lblPidControlPeriod.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPidControlPeriod.Location = new System.Drawing.Point(26, 59);
            this.lblPidControlPeriod.Name = "lblPidControlPeriod";
            this.lblPidControlPeriod.Size = new System.Drawing.Size(75, 16);
            this.lblPidControlPeriod.TabIndex = 278;
            this.lblPidControlPeriod.Tag = "TXT=CONTROL_PERIOD_0;";
            this.lblPidControlPeriod.Text = "Control period:";
            // 
            // lblPidSamplingPeriod
            // 
            this.lblPidSamplingPeriod.AutoSize = true;
            this.lblPidSamplingPeriod.BackColor = System.Drawing.SystemColors.Control;
            this.lblPidSamplingPeriod.BackgroundStyle.Class = "";
            this.lblPidSamplingPeriod.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPidSamplingPeriod.Location = new System.Drawing.Point(26, 32);
            this.lblPidSamplingPeriod.Name = "lblPidSamplingPeriod";
            this.lblPidSamplingPeriod.Size = new System.Drawing.Size(85, 16);
            this.lblPidSamplingPeriod.TabIndex = 277;
            this.lblPidSamplingPeriod.Tag = "TXT=SAMPLING_PERIOD_0;";
            this.lblPidSamplingPeriod.Text = "Sampling period:";
            // 
            // txtPidProportionalGain
            // 
            this.txtPidProportionalGain.Border.Class = "TextBoxBorder";
            this.txtPidProportionalGain.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPidProportionalGain.Location = new System.Drawing.Point(180, 83);
            this.txtPidProportionalGain.MaxLength = 5;
            this.txtPidProportionalGain.Name = "txtPidProportionalGain";
            this.txtPidProportionalGain.Size = new System.Drawing.Size(64, 21);
            this.txtPidProportionalGain.TabIndex = 4;
            this.txtPidProportionalGain.Tag = "";
            this.txtPidProportionalGain.Text = "10000";
            this.txtPidProportionalGain.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtPidProportionalGain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandlePositiveInteger_KeyPress);
            // 
            // txtPidControlPeriod
            // 
            this.txtPidControlPeriod.Border.Class = "TextBoxBorder";
            this.txtPidControlPeriod.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPidControlPeriod.Location = new System.Drawing.Point(180, 56);
            this.txtPidControlPeriod.MaxLength = 3;
            this.txtPidControlPeriod.Name = "txtPidControlPeriod";
            this.txtPidControlPeriod.Size = new System.Drawing.Size(64, 21);
            this.txtPidControlPeriod.TabIndex = 3;
            this.txtPidControlPeriod.Tag = "";
            this.txtPidControlPeriod.Text = "500";
            this.txtPidControlPeriod.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtPidControlPeriod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandlePositiveInteger_KeyPress);
            // 
            // txtPidSamplingPeriod
            // 
            this.txtPidSamplingPeriod.Border.Class = "TextBoxBorder";
            this.txtPidSamplingPeriod.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPidSamplingPeriod.Location = new System.Drawing.Point(180, 29);
            this.txtPidSamplingPeriod.MaxLength = 5;
            this.txtPidSamplingPeriod.Name = "txtPidSamplingPeriod";
            this.txtPidSamplingPeriod.Size = new System.Drawing.Size(64, 21);
            this.txtPidSamplingPeriod.TabIndex = 2;
            this.txtPidSamplingPeriod.Tag = "";
            this.txtPidSamplingPeriod.Text = "10000";
            this.txtPidSamplingPeriod.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtPidSamplingPeriod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandlePositiveInteger_KeyPress);
            // 
            // txtPidSetPoint
            // 
            this.txtPidSetPoint.Border.Class = "TextBoxBorder";
            this.txtPidSetPoint.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPidSetPoint.Location = new System.Drawing.Point(180, 2);
            this.txtPidSetPoint.MaxLength = 6;
            this.txtPidSetPoint.Name = "txtPidSetPoint";
            this.txtPidSetPoint.Size = new System.Drawing.Size(64, 21);
            this.txtPidSetPoint.TabIndex = 1;
            this.txtPidSetPoint.Tag = "";
            this.txtPidSetPoint.Text = SET_POINT_DEFAULT_VALUE;
            this.txtPidSetPoint.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtPidSetPoint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandleSignedInteger_KeyPress);
            // 
            // lblPidSetPoint
            // 
            this.lblPidSetPoint.AutoSize = true;
            this.lblPidSetPoint.BackColor = System.Drawing.SystemColors.Control;
            this.lblPidSetPoint.BackgroundStyle.Class = "";
            this.lblPidSetPoint.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPidSetPoint.Location = new System.Drawing.Point(26, 5);
            this.lblPidSetPoint.Name = "lblPidSetPoint";
            this.lblPidSetPoint.Size = new System.Drawing.Size(50, 16);
            this.lblPidSetPoint.TabIndex = 273;
            this.lblPidSetPoint.Tag = "TXT=SET_POINT_0;";
            this.lblPidSetPoint.Text = "Set point:";
            // 
            // txtManualOutput
            // 
            this.txtManualOutput.Border.Class = "TextBoxBorder";
            this.txtManualOutput.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtManualOutput.Location = new System.Drawing.Point(565, 56);
            this.txtManualOutput.MaxLength = 3;
            this.txtManualOutput.Name = "txtManualOutput";
            this.txtManualOutput.Size = new System.Drawing.Size(64, 21);
            this.txtManualOutput.TabIndex = 285;
            this.txtManualOutput.Tag = "";
            this.txtManualOutput.Text = "0";
            this.txtManualOutput.Visible = false;
            this.txtManualOutput.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtManualOutput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandlePositiveInteger_KeyPress);
            // 
            // cmbAutoMode
            // 
            this.cmbAutoMode.DisplayMember = "Text";
            this.cmbAutoMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAutoMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAutoMode.FormattingEnabled = true;
            this.cmbAutoMode.ItemHeight = 15;
            this.cmbAutoMode.Items.AddRange(new object[] {
            this.comboItem11,
            this.comboItem12});
            this.cmbAutoMode.Location = new System.Drawing.Point(469, 16);
            this.cmbAutoMode.Name = "cmbAutoMode";
            this.cmbAutoMode.Size = new System.Drawing.Size(208, 21);
            this.cmbAutoMode.TabIndex = 284;
            this.cmbAutoMode.Visible = false;
            this.cmbAutoMode.SelectedIndexChanged += new System.EventHandler(this.cmbAutoMode_SelectedIndexChanged);
            // 
            // comboItem11
            // 
            this.comboItem11.Text = "Auto mode";
            // 
            // comboItem12
            // 
            this.comboItem12.Text = "Manual mode";
            // 
            // lblManualOutputRange
            // 
            this.lblManualOutputRange.AutoSize = true;
            this.lblManualOutputRange.BackColor = System.Drawing.SystemColors.Control;
            this.lblManualOutputRange.BackgroundStyle.Class = "";
            this.lblManualOutputRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblManualOutputRange.Location = new System.Drawing.Point(641, 57);
            this.lblManualOutputRange.Name = "lblManualOutputRange";
            this.lblManualOutputRange.Size = new System.Drawing.Size(51, 16);
            this.lblManualOutputRange.TabIndex = 283;
            this.lblManualOutputRange.Tag = "TXT=ZERO_TO_HUNDRED_0;";
            this.lblManualOutputRange.Text = "(0 to 100)";
            this.lblManualOutputRange.Visible = false;
            // 
            // lblManualOutput
            // 
            this.lblManualOutput.AutoSize = true;
            this.lblManualOutput.BackColor = System.Drawing.SystemColors.Control;
            this.lblManualOutput.BackgroundStyle.Class = "";
            this.lblManualOutput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblManualOutput.Location = new System.Drawing.Point(584, 36);
            this.lblManualOutput.Name = "lblManualOutput";
            this.lblManualOutput.Size = new System.Drawing.Size(107, 16);
            this.lblManualOutput.TabIndex = 282;
            this.lblManualOutput.Tag = "TXT=MANIPULATED_VARIABLE_0;";
            this.lblManualOutput.Text = "Manipulated variable:";
            this.lblManualOutput.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.BackgroundStyle.Class = "";
            this.label1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label1.Location = new System.Drawing.Point(518, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 16);
            this.label1.TabIndex = 281;
            this.label1.Tag = "TXT=AUTO_MANUAL_MODE_0;";
            this.label1.Text = "Auto/Manual mode:";
            this.label1.Visible = false;
            // 
            // lblIntegralActionPercentage
            // 
            this.lblIntegralActionPercentage.AutoSize = true;
            this.lblIntegralActionPercentage.BackColor = System.Drawing.SystemColors.Control;
            this.lblIntegralActionPercentage.BackgroundStyle.Class = "";
            this.lblIntegralActionPercentage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblIntegralActionPercentage.Location = new System.Drawing.Point(545, 66);
            this.lblIntegralActionPercentage.Name = "lblIntegralActionPercentage";
            this.lblIntegralActionPercentage.Size = new System.Drawing.Size(66, 16);
            this.lblIntegralActionPercentage.TabIndex = 280;
            this.lblIntegralActionPercentage.Tag = "TXT=ONE_TO_HUNDRED_0;";
            this.lblIntegralActionPercentage.Text = "(1 to 100) %";
            // 
            // lblIntegralAction
            // 
            this.lblIntegralAction.AutoSize = true;
            this.lblIntegralAction.BackColor = System.Drawing.SystemColors.Control;
            this.lblIntegralAction.BackgroundStyle.Class = "";
            this.lblIntegralAction.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblIntegralAction.Location = new System.Drawing.Point(32, 66);
            this.lblIntegralAction.Name = "lblIntegralAction";
            this.lblIntegralAction.Size = new System.Drawing.Size(77, 16);
            this.lblIntegralAction.TabIndex = 279;
            this.lblIntegralAction.Tag = "TXT=INTEGRAL_ACTION_0;";
            this.lblIntegralAction.Text = "Integral action:";
            // 
            // lblControlAction
            // 
            this.lblControlAction.AutoSize = true;
            this.lblControlAction.BackColor = System.Drawing.SystemColors.Control;
            this.lblControlAction.BackgroundStyle.Class = "";
            this.lblControlAction.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblControlAction.Location = new System.Drawing.Point(32, 39);
            this.lblControlAction.Name = "lblControlAction";
            this.lblControlAction.Size = new System.Drawing.Size(74, 16);
            this.lblControlAction.TabIndex = 278;
            this.lblControlAction.Tag = "TXT=CONTROL_ACTION_0;";
            this.lblControlAction.Text = "Control action:";
            // 
            // txtIntegralActionPercentage
            // 
            this.txtIntegralActionPercentage.Border.Class = "TextBoxBorder";
            this.txtIntegralActionPercentage.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtIntegralActionPercentage.Location = new System.Drawing.Point(472, 63);
            this.txtIntegralActionPercentage.MaxLength = 3;
            this.txtIntegralActionPercentage.Name = "txtIntegralActionPercentage";
            this.txtIntegralActionPercentage.Size = new System.Drawing.Size(64, 21);
            this.txtIntegralActionPercentage.TabIndex = 4;
            this.txtIntegralActionPercentage.Tag = "";
            this.txtIntegralActionPercentage.Text = "100";
            this.txtIntegralActionPercentage.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtIntegralActionPercentage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandlePositiveInteger_KeyPress);
            // 
            // cmbIntegralAction
            // 
            this.cmbIntegralAction.DisplayMember = "Text";
            this.cmbIntegralAction.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbIntegralAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIntegralAction.FormattingEnabled = true;
            this.cmbIntegralAction.ItemHeight = 15;
            this.cmbIntegralAction.Items.AddRange(new object[] {
            this.comboItem9,
            this.comboItem10,
            this.comboItem13});
            this.cmbIntegralAction.Location = new System.Drawing.Point(149, 63);
            this.cmbIntegralAction.Name = "cmbIntegralAction";
            this.cmbIntegralAction.Size = new System.Drawing.Size(315, 21);
            this.cmbIntegralAction.TabIndex = 3;
            this.cmbIntegralAction.SelectedIndexChanged += new System.EventHandler(this.cmbIntegralAction_SelectedIndexChanged);
            // 
            // comboItem9
            // 
            this.comboItem9.Text = "Enable (within proportional band)";
            // 
            // comboItem10
            // 
            this.comboItem10.Text = "Enable (integral start coefficient)";
            // 
            // comboItem13
            // 
            this.comboItem13.Text = "Disable (integral start coefficient)";
            // 
            // cmbControlAction
            // 
            this.cmbControlAction.DisplayMember = "Text";
            this.cmbControlAction.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbControlAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbControlAction.FormattingEnabled = true;
            this.cmbControlAction.ItemHeight = 15;
            this.cmbControlAction.Items.AddRange(new object[] {
            this.comboItem7,
            this.comboItem8});
            this.cmbControlAction.Location = new System.Drawing.Point(150, 36);
            this.cmbControlAction.Name = "cmbControlAction";
            this.cmbControlAction.Size = new System.Drawing.Size(315, 21);
            this.cmbControlAction.TabIndex = 2;
            // 
            // comboItem7
            // 
            this.comboItem7.Text = "Reverse control action";
            // 
            // comboItem8
            // 
            this.comboItem8.Text = "Direct control action";
            // 
            // lblOperationMode
            // 
            this.lblOperationMode.AutoSize = true;
            this.lblOperationMode.BackColor = System.Drawing.SystemColors.Control;
            this.lblOperationMode.BackgroundStyle.Class = "";
            this.lblOperationMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOperationMode.Location = new System.Drawing.Point(32, 12);
            this.lblOperationMode.Name = "lblOperationMode";
            this.lblOperationMode.Size = new System.Drawing.Size(85, 16);
            this.lblOperationMode.TabIndex = 274;
            this.lblOperationMode.Tag = "TXT=OPERATION_MODE_0;";
            this.lblOperationMode.Text = "Operation mode:";
            // 
            // cmbOperationMode
            // 
            this.cmbOperationMode.DisplayMember = "Text";
            this.cmbOperationMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbOperationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOperationMode.FormattingEnabled = true;
            this.cmbOperationMode.ItemHeight = 15;
            this.cmbOperationMode.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2,
            this.comboItem14,
            this.comboItem15,
            this.comboItem22});
            this.cmbOperationMode.Location = new System.Drawing.Point(149, 9);
            this.cmbOperationMode.Name = "cmbOperationMode";
            this.cmbOperationMode.Size = new System.Drawing.Size(315, 21);
            this.cmbOperationMode.TabIndex = 1;
            this.cmbOperationMode.SelectedIndexChanged += new System.EventHandler(this.cmbModuleType_SelectedIndexChanged);
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "PID action";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "AT (auto tuning) + PID action";
            // 
            // comboItem14
            // 
            this.comboItem14.Text = "AT (auto tuning)";
            // 
            // comboItem15
            // 
            this.comboItem15.Text = "Advanced AT";
            // 
            // comboItem22
            // 
            this.comboItem22.Text = "Advanced AT PID";
            // 
            // grpOperandSetUp
            // 
            this.grpOperandSetUp.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpOperandSetUp.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpOperandSetUp.Controls.Add(this.grdViewOperandSetup);
            this.grpOperandSetUp.DrawTitleBox = false;
            this.grpOperandSetUp.Location = new System.Drawing.Point(8, 64);
            this.grpOperandSetUp.Name = "grpOperandSetUp";
            this.grpOperandSetUp.Size = new System.Drawing.Size(797, 107);
            this.grpOperandSetUp.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpOperandSetUp.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpOperandSetUp.Style.BackColorGradientAngle = 90;
            this.grpOperandSetUp.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpOperandSetUp.Style.BorderBottomWidth = 1;
            this.grpOperandSetUp.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpOperandSetUp.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpOperandSetUp.Style.BorderLeftWidth = 1;
            this.grpOperandSetUp.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpOperandSetUp.Style.BorderRightWidth = 1;
            this.grpOperandSetUp.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpOperandSetUp.Style.BorderTopWidth = 1;
            this.grpOperandSetUp.Style.Class = "";
            this.grpOperandSetUp.Style.CornerDiameter = 4;
            this.grpOperandSetUp.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpOperandSetUp.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.grpOperandSetUp.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpOperandSetUp.StyleMouseDown.Class = "";
            this.grpOperandSetUp.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpOperandSetUp.StyleMouseOver.Class = "";
            this.grpOperandSetUp.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpOperandSetUp.TabIndex = 1;
            this.grpOperandSetUp.Tag = "TXT=OPERAND_TO_SET_UP_0;";
            this.grpOperandSetUp.Text = "Operand to set up";
            // 
            // txtModuleTypeComment
            // 
            this.txtModuleTypeComment.Border.Class = "TextBoxBorder";
            this.txtModuleTypeComment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtModuleTypeComment.Location = new System.Drawing.Point(8, 39);
            this.txtModuleTypeComment.MaxLength = 6;
            this.txtModuleTypeComment.Name = "txtModuleTypeComment";
            this.txtModuleTypeComment.ReadOnly = true;
            this.txtModuleTypeComment.Size = new System.Drawing.Size(797, 21);
            this.txtModuleTypeComment.TabIndex = 12;
            this.txtModuleTypeComment.TabStop = false;
            this.txtModuleTypeComment.Tag = "TXT=MODULE_TYPE_1;";
            this.txtModuleTypeComment.Text = "Module Type (0-4095): FC4A-L03A1, FC4A-L03AP1, FC4A-J2A1, FC4A-K1A1";
            // 
            // lblModuleType
            // 
            this.lblModuleType.AutoSize = true;
            this.lblModuleType.BackColor = System.Drawing.SystemColors.Control;
            this.lblModuleType.BackgroundStyle.Class = "";
            this.lblModuleType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblModuleType.Location = new System.Drawing.Point(8, 12);
            this.lblModuleType.Name = "lblModuleType";
            this.lblModuleType.Size = new System.Drawing.Size(69, 16);
            this.lblModuleType.TabIndex = 275;
            this.lblModuleType.Tag = "TXT=MODULE_TYPE_0;";
            this.lblModuleType.Text = "Module Type:";
            // 
            // lblDataType
            // 
            this.lblDataType.AutoSize = true;
            this.lblDataType.BackColor = System.Drawing.SystemColors.Control;
            this.lblDataType.BackgroundStyle.Class = "";
            this.lblDataType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataType.Location = new System.Drawing.Point(260, 12);
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.Size = new System.Drawing.Size(56, 16);
            this.lblDataType.TabIndex = 276;
            this.lblDataType.Tag = "TXT=DATA TYPE_1;";
            this.lblDataType.Text = "Data Type:";
            // 
            // cmbModuleType
            // 
            this.cmbModuleType.DisplayMember = "Text";
            this.cmbModuleType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbModuleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModuleType.FormattingEnabled = true;
            this.cmbModuleType.ItemHeight = 15;
            this.cmbModuleType.Items.AddRange(new object[] {
            this.comboItem18,
            this.comboItem19});
            this.cmbModuleType.Location = new System.Drawing.Point(121, 8);
            this.cmbModuleType.Name = "cmbModuleType";
            this.cmbModuleType.Size = new System.Drawing.Size(123, 21);
            this.cmbModuleType.TabIndex = 3;
            this.cmbModuleType.SelectedIndexChanged += new System.EventHandler(this.cmbModuleType_SelectedIndexChanged);
            // 
            // comboItem18
            // 
            this.comboItem18.Text = "0 - 4095";
            // 
            // comboItem19
            // 
            this.comboItem19.Text = "0 - 50000";
            // 
            // cmbDataType
            // 
            this.cmbDataType.DisplayMember = "Text";
            this.cmbDataType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataType.FormattingEnabled = true;
            this.cmbDataType.ItemHeight = 15;
            this.cmbDataType.Location = new System.Drawing.Point(380, 8);
            this.cmbDataType.Name = "cmbDataType";
            this.cmbDataType.Size = new System.Drawing.Size(123, 21);
            this.cmbDataType.TabIndex = 4;
            this.cmbDataType.SelectedIndexChanged += new System.EventHandler(this.cmbModuleType_SelectedIndexChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(722, 679);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(637, 679);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 5;
            this.btnOK.Tag = "TXT=OK_0;";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn1.HeaderText = "";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 25;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Tag Name";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewTextBoxColumn3.HeaderText = "Allocation No.";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn4.HeaderText = "Comment";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // PIDSTDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(890, 713);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbDataType);
            this.Controls.Add(this.cmbModuleType);
            this.Controls.Add(this.lblDataType);
            this.Controls.Add(this.lblModuleType);
            this.Controls.Add(this.txtModuleTypeComment);
            this.Controls.Add(this.grpOperandSetUp);
            this.Controls.Add(this.grpPIDParameters);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PIDSTDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=PIDST_0;";
            this.Text = "PIDST (Set PID Parameters)";
            this.Load += new System.EventHandler(this.PIDSTDialog_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.PIDSTDialog_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PIDSTDialog_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.grdViewOperandSetup)).EndInit();
            this.grpATParameters.ResumeLayout(false);
            this.grpATParameters.PerformLayout();
            this.grpPIDParameters.ResumeLayout(false);
            this.grpPIDParameters.PerformLayout();
            this.grpOutputSettings.ResumeLayout(false);
            this.grpOutputSettings.PerformLayout();
            this.grpInputSettings.ResumeLayout(false);
            this.grpInputSettings.PerformLayout();
            this.grpPIDACtionParameters.ResumeLayout(false);
            this.grpPIDACtionParameters.PerformLayout();
            this.grpOperandSetUp.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
	}
}
