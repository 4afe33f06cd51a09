namespace WindLDR.DialogManager
{
    partial class FC5ABookHSCSettingsDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpBoxEnableComparison = new System.Windows.Forms.GroupBox();
            this.chkKeepCurrentValueCO1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkEnableComparison1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblCORange1 = new DevComponents.DotNetBar.LabelX();
            this.lblComparisonOutput1 = new DevComponents.DotNetBar.LabelX();
            this.nudComparisonOutput1 = new DevComponents.Editors.IntegerInput();
            this.grpBoxEnableComaprison2 = new System.Windows.Forms.GroupBox();
            this.chkKeepCurrentValueCO2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkEnableComparison2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.nudComparisonOutput2 = new DevComponents.Editors.IntegerInput();
            this.lblCORange2 = new DevComponents.DotNetBar.LabelX();
            this.lblComparisonOutput2 = new DevComponents.DotNetBar.LabelX();
            this.grpBoxEnableUnderflowAction = new System.Windows.Forms.GroupBox();
            this.chkEnableUnderflowAction = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblEnableUnderflowActionRange = new DevComponents.DotNetBar.LabelX();
            this.nudEnableUnderflowAction = new DevComponents.Editors.IntegerInput();
            this.lblComparisonOutput4 = new DevComponents.DotNetBar.LabelX();
            this.grpBoxEnableOverflowAction = new System.Windows.Forms.GroupBox();
            this.chkEnableOverFlowAction = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.nudEnableOverFlowAction = new DevComponents.Editors.IntegerInput();
            this.lblEnableOverFlowActionRange = new DevComponents.DotNetBar.LabelX();
            this.lblComparisonOutput3 = new DevComponents.DotNetBar.LabelX();
            this.lblOperationMode = new DevComponents.DotNetBar.LabelX();
            this.lblCountingMode = new DevComponents.DotNetBar.LabelX();
            this.lblComparisonAction = new DevComponents.DotNetBar.LabelX();
            this.cmbOperationMode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbCountingMode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbComparisonAction = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.chkUseHSCResetInput = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.grpBoxEnableComparison.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudComparisonOutput1)).BeginInit();
            this.grpBoxEnableComaprison2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudComparisonOutput2)).BeginInit();
            this.grpBoxEnableUnderflowAction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudEnableUnderflowAction)).BeginInit();
            this.grpBoxEnableOverflowAction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudEnableOverFlowAction)).BeginInit();
            this.SuspendLayout();
            // 
            // grpBoxEnableComparison
            // 
            this.grpBoxEnableComparison.BackColor = System.Drawing.SystemColors.Control;
            this.grpBoxEnableComparison.Controls.Add(this.chkKeepCurrentValueCO1);
            this.grpBoxEnableComparison.Controls.Add(this.chkEnableComparison1);
            this.grpBoxEnableComparison.Controls.Add(this.lblCORange1);
            this.grpBoxEnableComparison.Controls.Add(this.lblComparisonOutput1);
            this.grpBoxEnableComparison.Controls.Add(this.nudComparisonOutput1);
            this.grpBoxEnableComparison.Location = new System.Drawing.Point(12, 153);
            this.grpBoxEnableComparison.Name = "grpBoxEnableComparison";
            this.grpBoxEnableComparison.Size = new System.Drawing.Size(360, 80);
            this.grpBoxEnableComparison.TabIndex = 3;
            this.grpBoxEnableComparison.TabStop = false;
            // 
            // chkKeepCurrentValueCO1
            // 
            this.chkKeepCurrentValueCO1.AutoSize = true;
            this.chkKeepCurrentValueCO1.Location = new System.Drawing.Point(24, 52);
            this.chkKeepCurrentValueCO1.Name = "chkKeepCurrentValueCO1";
            this.chkKeepCurrentValueCO1.Size = new System.Drawing.Size(122, 17);
            this.chkKeepCurrentValueCO1.TabIndex = 3;
            this.chkKeepCurrentValueCO1.Tag = "TXT=KEEP_CURRENT_VALUE_0;";
            this.chkKeepCurrentValueCO1.Text = "Keep Current Value";
            // 
            // chkEnableComparison1
            // 
            this.chkEnableComparison1.AutoSize = true;
            this.chkEnableComparison1.Location = new System.Drawing.Point(6, -1);
            this.chkEnableComparison1.Name = "chkEnableComparison1";
            this.chkEnableComparison1.Size = new System.Drawing.Size(131, 17);
            this.chkEnableComparison1.TabIndex = 1;
            this.chkEnableComparison1.Tag = "TXT=ENABLE_COMPARISON_1_0;";
            this.chkEnableComparison1.Text = "Enable Comparison 1";
            this.chkEnableComparison1.CheckedChanged += new System.EventHandler(this.chkEnableComaprison1_CheckedChanged);
            // 
            // lblCORange1
            // 
            this.lblCORange1.AutoSize = true;
            this.lblCORange1.Location = new System.Drawing.Point(256, 27);
            this.lblCORange1.Name = "lblCORange1";
            this.lblCORange1.Size = new System.Drawing.Size(97, 15);
            this.lblCORange1.TabIndex = 11;
            this.lblCORange1.Text = "(Q0000 to Q0017)";
            // 
            // lblComparisonOutput1
            // 
            this.lblComparisonOutput1.AutoSize = true;
            this.lblComparisonOutput1.Location = new System.Drawing.Point(11, 27);
            this.lblComparisonOutput1.Name = "lblComparisonOutput1";
            this.lblComparisonOutput1.Size = new System.Drawing.Size(107, 15);
            this.lblComparisonOutput1.TabIndex = 8;
            this.lblComparisonOutput1.Tag = "TXT=COMPARISON_OUTPUT_0;";
            this.lblComparisonOutput1.Text = "Comparison Output:";
            // 
            // nudComparisonOutput1
            // 
            this.nudComparisonOutput1.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudComparisonOutput1.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.nudComparisonOutput1.Location = new System.Drawing.Point(160, 24);
            this.nudComparisonOutput1.MaxValue = 999999;
            this.nudComparisonOutput1.MinValue = -999999;
            this.nudComparisonOutput1.Name = "nudComparisonOutput1";
            this.nudComparisonOutput1.ShowUpDown = true;
            this.nudComparisonOutput1.Size = new System.Drawing.Size(80, 21);
            this.nudComparisonOutput1.TabIndex = 2;
            this.nudComparisonOutput1.ValueChanged += new System.EventHandler(this.nudComparisonOutput1_ValueChanged);
            this.nudComparisonOutput1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudComparisonOutput1_KeyDown);
            // 
            // grpBoxEnableComaprison2
            // 
            this.grpBoxEnableComaprison2.BackColor = System.Drawing.SystemColors.Control;
            this.grpBoxEnableComaprison2.Controls.Add(this.chkKeepCurrentValueCO2);
            this.grpBoxEnableComaprison2.Controls.Add(this.chkEnableComparison2);
            this.grpBoxEnableComaprison2.Controls.Add(this.nudComparisonOutput2);
            this.grpBoxEnableComaprison2.Controls.Add(this.lblCORange2);
            this.grpBoxEnableComaprison2.Controls.Add(this.lblComparisonOutput2);
            this.grpBoxEnableComaprison2.Location = new System.Drawing.Point(12, 244);
            this.grpBoxEnableComaprison2.Name = "grpBoxEnableComaprison2";
            this.grpBoxEnableComaprison2.Size = new System.Drawing.Size(360, 80);
            this.grpBoxEnableComaprison2.TabIndex = 4;
            this.grpBoxEnableComaprison2.TabStop = false;
            // 
            // chkKeepCurrentValueCO2
            // 
            this.chkKeepCurrentValueCO2.AutoSize = true;
            this.chkKeepCurrentValueCO2.Location = new System.Drawing.Point(24, 52);
            this.chkKeepCurrentValueCO2.Name = "chkKeepCurrentValueCO2";
            this.chkKeepCurrentValueCO2.Size = new System.Drawing.Size(122, 17);
            this.chkKeepCurrentValueCO2.TabIndex = 2;
            this.chkKeepCurrentValueCO2.Tag = "TXT=KEEP_CURRENT_VALUE_0;";
            this.chkKeepCurrentValueCO2.Text = "Keep Current Value";
            // 
            // chkEnableComparison2
            // 
            this.chkEnableComparison2.AutoSize = true;
            this.chkEnableComparison2.Location = new System.Drawing.Point(6, 0);
            this.chkEnableComparison2.Name = "chkEnableComparison2";
            this.chkEnableComparison2.Size = new System.Drawing.Size(131, 17);
            this.chkEnableComparison2.TabIndex = 0;
            this.chkEnableComparison2.Tag = "TXT=ENABLE_COMPARISON_2_0;";
            this.chkEnableComparison2.Text = "Enable Comparison 2";
            this.chkEnableComparison2.CheckedChanged += new System.EventHandler(this.chkEnableComparison2_CheckedChanged);
            // 
            // nudComparisonOutput2
            // 
            this.nudComparisonOutput2.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudComparisonOutput2.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.nudComparisonOutput2.Location = new System.Drawing.Point(159, 26);
            this.nudComparisonOutput2.MaxValue = 999999;
            this.nudComparisonOutput2.MinValue = -999999;
            this.nudComparisonOutput2.Name = "nudComparisonOutput2";
            this.nudComparisonOutput2.ShowUpDown = true;
            this.nudComparisonOutput2.Size = new System.Drawing.Size(80, 21);
            this.nudComparisonOutput2.TabIndex = 1;
            this.nudComparisonOutput2.ValueChanged += new System.EventHandler(this.nudComparisonOutput2_ValueChanged);
            this.nudComparisonOutput2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudComparisonOutput2_KeyDown);
            // 
            // lblCORange2
            // 
            this.lblCORange2.AutoSize = true;
            this.lblCORange2.Location = new System.Drawing.Point(257, 27);
            this.lblCORange2.Name = "lblCORange2";
            this.lblCORange2.Size = new System.Drawing.Size(97, 15);
            this.lblCORange2.TabIndex = 11;
            this.lblCORange2.Text = "(Q0000 to Q0017)";
            // 
            // lblComparisonOutput2
            // 
            this.lblComparisonOutput2.AutoSize = true;
            this.lblComparisonOutput2.Location = new System.Drawing.Point(11, 27);
            this.lblComparisonOutput2.Name = "lblComparisonOutput2";
            this.lblComparisonOutput2.Size = new System.Drawing.Size(107, 15);
            this.lblComparisonOutput2.TabIndex = 8;
            this.lblComparisonOutput2.Tag = "TXT=COMPARISON_OUTPUT_0;";
            this.lblComparisonOutput2.Text = "Comparison Output:";
            // 
            // grpBoxEnableUnderflowAction
            // 
            this.grpBoxEnableUnderflowAction.BackColor = System.Drawing.SystemColors.Control;
            this.grpBoxEnableUnderflowAction.Controls.Add(this.chkEnableUnderflowAction);
            this.grpBoxEnableUnderflowAction.Controls.Add(this.lblEnableUnderflowActionRange);
            this.grpBoxEnableUnderflowAction.Controls.Add(this.nudEnableUnderflowAction);
            this.grpBoxEnableUnderflowAction.Controls.Add(this.lblComparisonOutput4);
            this.grpBoxEnableUnderflowAction.Location = new System.Drawing.Point(12, 401);
            this.grpBoxEnableUnderflowAction.Name = "grpBoxEnableUnderflowAction";
            this.grpBoxEnableUnderflowAction.Size = new System.Drawing.Size(360, 56);
            this.grpBoxEnableUnderflowAction.TabIndex = 6;
            this.grpBoxEnableUnderflowAction.TabStop = false;
            // 
            // chkEnableUnderflowAction
            // 
            this.chkEnableUnderflowAction.AutoSize = true;
            this.chkEnableUnderflowAction.Location = new System.Drawing.Point(6, -1);
            this.chkEnableUnderflowAction.Name = "chkEnableUnderflowAction";
            this.chkEnableUnderflowAction.Size = new System.Drawing.Size(147, 17);
            this.chkEnableUnderflowAction.TabIndex = 0;
            this.chkEnableUnderflowAction.Tag = "TXT=ENABLE_UNDERFLOW_ACTION_0;";
            this.chkEnableUnderflowAction.Text = "Enable Underflow Action";
            this.chkEnableUnderflowAction.CheckedChanged += new System.EventHandler(this.chkEnableUnderflowAction_CheckedChanged);
            // 
            // lblEnableUnderflowActionRange
            // 
            this.lblEnableUnderflowActionRange.AutoSize = true;
            this.lblEnableUnderflowActionRange.Location = new System.Drawing.Point(257, 27);
            this.lblEnableUnderflowActionRange.Name = "lblEnableUnderflowActionRange";
            this.lblEnableUnderflowActionRange.Size = new System.Drawing.Size(97, 15);
            this.lblEnableUnderflowActionRange.TabIndex = 11;
            this.lblEnableUnderflowActionRange.Text = "(Q0000 to Q0017)";
            // 
            // nudEnableUnderflowAction
            // 
            this.nudEnableUnderflowAction.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudEnableUnderflowAction.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.nudEnableUnderflowAction.Location = new System.Drawing.Point(160, 24);
            this.nudEnableUnderflowAction.MaxValue = 999999;
            this.nudEnableUnderflowAction.MinValue = -999999;
            this.nudEnableUnderflowAction.Name = "nudEnableUnderflowAction";
            this.nudEnableUnderflowAction.ShowUpDown = true;
            this.nudEnableUnderflowAction.Size = new System.Drawing.Size(80, 21);
            this.nudEnableUnderflowAction.TabIndex = 1;
            this.nudEnableUnderflowAction.ValueChanged += new System.EventHandler(this.nudEnableUnderflowAction_ValueChanged);
            this.nudEnableUnderflowAction.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudEnableUnderflowAction_KeyDown);
            // 
            // lblComparisonOutput4
            // 
            this.lblComparisonOutput4.AutoSize = true;
            this.lblComparisonOutput4.Location = new System.Drawing.Point(12, 27);
            this.lblComparisonOutput4.Name = "lblComparisonOutput4";
            this.lblComparisonOutput4.Size = new System.Drawing.Size(107, 15);
            this.lblComparisonOutput4.TabIndex = 8;
            this.lblComparisonOutput4.Tag = "TXT=COMPARISON_OUTPUT_0;";
            this.lblComparisonOutput4.Text = "Comparison Output:";
            // 
            // grpBoxEnableOverflowAction
            // 
            this.grpBoxEnableOverflowAction.BackColor = System.Drawing.SystemColors.Control;
            this.grpBoxEnableOverflowAction.Controls.Add(this.chkEnableOverFlowAction);
            this.grpBoxEnableOverflowAction.Controls.Add(this.nudEnableOverFlowAction);
            this.grpBoxEnableOverflowAction.Controls.Add(this.lblEnableOverFlowActionRange);
            this.grpBoxEnableOverflowAction.Controls.Add(this.lblComparisonOutput3);
            this.grpBoxEnableOverflowAction.Location = new System.Drawing.Point(12, 337);
            this.grpBoxEnableOverflowAction.Name = "grpBoxEnableOverflowAction";
            this.grpBoxEnableOverflowAction.Size = new System.Drawing.Size(360, 56);
            this.grpBoxEnableOverflowAction.TabIndex = 5;
            this.grpBoxEnableOverflowAction.TabStop = false;
            // 
            // chkEnableOverFlowAction
            // 
            this.chkEnableOverFlowAction.AutoSize = true;
            this.chkEnableOverFlowAction.Location = new System.Drawing.Point(6, -1);
            this.chkEnableOverFlowAction.Name = "chkEnableOverFlowAction";
            this.chkEnableOverFlowAction.Size = new System.Drawing.Size(141, 17);
            this.chkEnableOverFlowAction.TabIndex = 0;
            this.chkEnableOverFlowAction.Tag = "TXT=ENABLE_OVERFLOW_ACTION_0;";
            this.chkEnableOverFlowAction.Text = "Enable Overflow Action";
            this.chkEnableOverFlowAction.CheckedChanged += new System.EventHandler(this.chkEnableOverFlowAction_CheckedChanged);
            // 
            // nudEnableOverFlowAction
            // 
            this.nudEnableOverFlowAction.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudEnableOverFlowAction.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.nudEnableOverFlowAction.Location = new System.Drawing.Point(160, 23);
            this.nudEnableOverFlowAction.MaxValue = 999999;
            this.nudEnableOverFlowAction.MinValue = -999999;
            this.nudEnableOverFlowAction.Name = "nudEnableOverFlowAction";
            this.nudEnableOverFlowAction.ShowUpDown = true;
            this.nudEnableOverFlowAction.Size = new System.Drawing.Size(80, 21);
            this.nudEnableOverFlowAction.TabIndex = 1;
            this.nudEnableOverFlowAction.ValueChanged += new System.EventHandler(this.nudEnableOverFlowAction_ValueChanged);
            this.nudEnableOverFlowAction.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudEnableOverFlowAction_KeyDown);
            // 
            // lblEnableOverFlowActionRange
            // 
            this.lblEnableOverFlowActionRange.AutoSize = true;
            this.lblEnableOverFlowActionRange.Location = new System.Drawing.Point(258, 27);
            this.lblEnableOverFlowActionRange.Name = "lblEnableOverFlowActionRange";
            this.lblEnableOverFlowActionRange.Size = new System.Drawing.Size(97, 15);
            this.lblEnableOverFlowActionRange.TabIndex = 11;
            this.lblEnableOverFlowActionRange.Text = "(Q0000 to Q0017)";
            // 
            // lblComparisonOutput3
            // 
            this.lblComparisonOutput3.AutoSize = true;
            this.lblComparisonOutput3.Location = new System.Drawing.Point(12, 27);
            this.lblComparisonOutput3.Name = "lblComparisonOutput3";
            this.lblComparisonOutput3.Size = new System.Drawing.Size(107, 15);
            this.lblComparisonOutput3.TabIndex = 8;
            this.lblComparisonOutput3.Tag = "TXT=COMPARISON_OUTPUT_0;";
            this.lblComparisonOutput3.Text = "Comparison Output:";
            // 
            // lblOperationMode
            // 
            this.lblOperationMode.AutoSize = true;
            this.lblOperationMode.BackColor = System.Drawing.SystemColors.Control;
            this.lblOperationMode.Location = new System.Drawing.Point(12, 12);
            this.lblOperationMode.Name = "lblOperationMode";
            this.lblOperationMode.Size = new System.Drawing.Size(90, 15);
            this.lblOperationMode.TabIndex = 0;
            this.lblOperationMode.Tag = "TXT=OPERATION_MODE_0;";
            this.lblOperationMode.Text = "Operation Mode:";
            // 
            // lblCountingMode
            // 
            this.lblCountingMode.AutoSize = true;
            this.lblCountingMode.BackColor = System.Drawing.SystemColors.Control;
            this.lblCountingMode.Location = new System.Drawing.Point(12, 56);
            this.lblCountingMode.Name = "lblCountingMode";
            this.lblCountingMode.Size = new System.Drawing.Size(85, 15);
            this.lblCountingMode.TabIndex = 2;
            this.lblCountingMode.Tag = "TXT=COUNTING_MODE_0;";
            this.lblCountingMode.Text = "Counting Mode:";
            // 
            // lblComparisonAction
            // 
            this.lblComparisonAction.AutoSize = true;
            this.lblComparisonAction.BackColor = System.Drawing.SystemColors.Control;
            this.lblComparisonAction.Location = new System.Drawing.Point(12, 100);
            this.lblComparisonAction.Name = "lblComparisonAction";
            this.lblComparisonAction.Size = new System.Drawing.Size(103, 15);
            this.lblComparisonAction.TabIndex = 4;
            this.lblComparisonAction.Tag = "TXT=COMPARISON_ACTION_0;";
            this.lblComparisonAction.Text = "Comparison Action:";
            // 
            // cmbOperationMode
            // 
            this.cmbOperationMode.DisplayMember = "Text";
            this.cmbOperationMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbOperationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOperationMode.FormattingEnabled = true;
            this.cmbOperationMode.ItemHeight = 15;
            this.cmbOperationMode.Location = new System.Drawing.Point(14, 29);
            this.cmbOperationMode.Name = "cmbOperationMode";
            this.cmbOperationMode.Size = new System.Drawing.Size(272, 21);
            this.cmbOperationMode.TabIndex = 0;
            this.cmbOperationMode.SelectedIndexChanged += new System.EventHandler(this.cmbOperationMode_SelectedIndexChanged);
            // 
            // cmbCountingMode
            // 
            this.cmbCountingMode.DisplayMember = "Text";
            this.cmbCountingMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCountingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCountingMode.FormattingEnabled = true;
            this.cmbCountingMode.ItemHeight = 15;
            this.cmbCountingMode.Location = new System.Drawing.Point(14, 73);
            this.cmbCountingMode.Name = "cmbCountingMode";
            this.cmbCountingMode.Size = new System.Drawing.Size(272, 21);
            this.cmbCountingMode.TabIndex = 1;
            // 
            // cmbComparisonAction
            // 
            this.cmbComparisonAction.DisplayMember = "Text";
            this.cmbComparisonAction.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbComparisonAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbComparisonAction.FormattingEnabled = true;
            this.cmbComparisonAction.ItemHeight = 15;
            this.cmbComparisonAction.Location = new System.Drawing.Point(14, 117);
            this.cmbComparisonAction.Name = "cmbComparisonAction";
            this.cmbComparisonAction.Size = new System.Drawing.Size(272, 21);
            this.cmbComparisonAction.TabIndex = 2;
            this.cmbComparisonAction.SelectedIndexChanged += new System.EventHandler(this.cmbComparisionAction_SelectedIndexChanged);
            // 
            // chkUseHSCResetInput
            // 
            this.chkUseHSCResetInput.AutoSize = true;
            this.chkUseHSCResetInput.BackColor = System.Drawing.SystemColors.Control;
            this.chkUseHSCResetInput.Location = new System.Drawing.Point(14, 468);
            this.chkUseHSCResetInput.Name = "chkUseHSCResetInput";
            this.chkUseHSCResetInput.Size = new System.Drawing.Size(130, 17);
            this.chkUseHSCResetInput.TabIndex = 7;
            this.chkUseHSCResetInput.Tag = "TXT=USE_HSC_RESET_INPUT_0;";
            this.chkUseHSCResetInput.Text = "Use HSC Reset Input";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(206, 495);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 13;
            this.btnOK.Tag = "TXT=OK_0;";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(292, 495);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // FC5ABookHSCSettingsDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(382, 531);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkUseHSCResetInput);
            this.Controls.Add(this.cmbComparisonAction);
            this.Controls.Add(this.cmbCountingMode);
            this.Controls.Add(this.cmbOperationMode);
            this.Controls.Add(this.lblComparisonAction);
            this.Controls.Add(this.lblCountingMode);
            this.Controls.Add(this.lblOperationMode);
            this.Controls.Add(this.grpBoxEnableOverflowAction);
            this.Controls.Add(this.grpBoxEnableUnderflowAction);
            this.Controls.Add(this.grpBoxEnableComaprison2);
            this.Controls.Add(this.grpBoxEnableComparison);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FC5ABookHSCSettingsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=HIGH_SPEED_COUNTER_SETTINGS_0;";
            this.Text = "High-speed Counter Settings";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.btnHelp_Click);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FC5ABookHSCSettingsDialog_KeyUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FC5ABookHSCSettingsDialog_KeyDown);
            this.Load += new System.EventHandler(this.FC5ABookHSCSettingsDialog_Load);
            this.grpBoxEnableComparison.ResumeLayout(false);
            this.grpBoxEnableComparison.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudComparisonOutput1)).EndInit();
            this.grpBoxEnableComaprison2.ResumeLayout(false);
            this.grpBoxEnableComaprison2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudComparisonOutput2)).EndInit();
            this.grpBoxEnableUnderflowAction.ResumeLayout(false);
            this.grpBoxEnableUnderflowAction.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudEnableUnderflowAction)).EndInit();
            this.grpBoxEnableOverflowAction.ResumeLayout(false);
            this.grpBoxEnableOverflowAction.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudEnableOverFlowAction)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpBoxEnableComparison;
        private System.Windows.Forms.GroupBox grpBoxEnableComaprison2;
        private System.Windows.Forms.GroupBox grpBoxEnableUnderflowAction;
        private System.Windows.Forms.GroupBox grpBoxEnableOverflowAction;
        private DevComponents.Editors.IntegerInput nudComparisonOutput1;
        private DevComponents.Editors.IntegerInput nudEnableOverFlowAction;
        private DevComponents.Editors.IntegerInput nudComparisonOutput2;
        private DevComponents.Editors.IntegerInput nudEnableUnderflowAction;
        private DevComponents.DotNetBar.LabelX lblOperationMode;
        private DevComponents.DotNetBar.LabelX lblCORange1;
        private DevComponents.DotNetBar.LabelX lblComparisonOutput1;
        private DevComponents.DotNetBar.LabelX lblCORange2;
        private DevComponents.DotNetBar.LabelX lblComparisonOutput2;
        private DevComponents.DotNetBar.LabelX lblEnableUnderflowActionRange;
        private DevComponents.DotNetBar.LabelX lblComparisonOutput4;
        private DevComponents.DotNetBar.LabelX lblEnableOverFlowActionRange;
        private DevComponents.DotNetBar.LabelX lblComparisonOutput3;
        private DevComponents.DotNetBar.LabelX lblCountingMode;
        private DevComponents.DotNetBar.LabelX lblComparisonAction;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbOperationMode;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbCountingMode;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbComparisonAction;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkEnableComparison1;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkEnableOverFlowAction;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkEnableComparison2;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkEnableUnderflowAction;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkKeepCurrentValueCO1;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkKeepCurrentValueCO2;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkUseHSCResetInput;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
