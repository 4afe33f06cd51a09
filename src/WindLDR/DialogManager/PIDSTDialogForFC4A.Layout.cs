/*
 * Builds and lays out the PIDST dialog's controls and wires their events to the form's handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using DevComponents.DotNetBar;

namespace WindLDR.DialogManager
{
	public partial class PIDSTDialogForFC4A : Form
	{
        /// <summary>
        /// Layout stays suspended until all children are added, then each panel resumes once.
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
            this.Column1 = new DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn();
            this.txtInputFilterCoefficient = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.grpOperandSetUp = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpATParameters = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblATOutputManipulatedVariableRange = new DevComponents.DotNetBar.LabelX();
            this.lblATControlPeriodRange = new DevComponents.DotNetBar.LabelX();
            this.lblATSamplingPeriodRange = new DevComponents.DotNetBar.LabelX();
            this.lblATSetPointRange = new DevComponents.DotNetBar.LabelX();
            this.lblATOutputManipulatedVariable = new DevComponents.DotNetBar.LabelX();
            this.lblATControlPeriod = new DevComponents.DotNetBar.LabelX();
            this.lblATSamplingPeriod = new DevComponents.DotNetBar.LabelX();
            this.txtATOutputManipulatedVariable = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtATControlPeriod = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtATSamplingPeriod = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtATSetPoint = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblATSetPoint = new DevComponents.DotNetBar.LabelX();
            this.cmbOperationMode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem14 = new DevComponents.Editors.ComboItem();
            this.grpPIDParameters = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.grpOutputSettings = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cmbManipulatedVariableLimit = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.lblLowerLimitRange = new DevComponents.DotNetBar.LabelX();
            this.lblUpperLimitRange = new DevComponents.DotNetBar.LabelX();
            this.lblLowerLimit = new DevComponents.DotNetBar.LabelX();
            this.lblUpperLimit = new DevComponents.DotNetBar.LabelX();
            this.txtLowerLimit = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtUpperLimit = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblManiPulatedVariableLimit = new DevComponents.DotNetBar.LabelX();
            this.grpInputSettings = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblLowAlarmValueRange = new DevComponents.DotNetBar.LabelX();
            this.lblHighAlarmValueRange = new DevComponents.DotNetBar.LabelX();
            this.lblInputFilterCoefficientRange = new DevComponents.DotNetBar.LabelX();
            this.lblLowAlarmValue = new DevComponents.DotNetBar.LabelX();
            this.lblHighAlarmValue = new DevComponents.DotNetBar.LabelX();
            this.lblInputFilterCoefficient = new DevComponents.DotNetBar.LabelX();
            this.txtLowAlarmValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtHighAlarmValue = new DevComponents.DotNetBar.Controls.TextBoxX();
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
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewOperandSetup)).BeginInit();
            this.grpOperandSetUp.SuspendLayout();
            this.grpATParameters.SuspendLayout();
            this.grpPIDParameters.SuspendLayout();
            this.grpOutputSettings.SuspendLayout();
            this.grpInputSettings.SuspendLayout();
            this.grpPIDACtionParameters.SuspendLayout();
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
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.Column1});
            this.grdViewOperandSetup.Location = new System.Drawing.Point(20, 6);
            this.grdViewOperandSetup.MultiSelect = false;
            this.grdViewOperandSetup.Name = "grdViewOperandSetup";
            this.grdViewOperandSetup.RowHeadersVisible = false;
            this.grdViewOperandSetup.RowTemplate.Height = 20;
            this.grdViewOperandSetup.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdViewOperandSetup.ShowCellToolTips = false;
            this.grdViewOperandSetup.Size = new System.Drawing.Size(576, 74);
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
            this.colTagName.MaxInputLength = 20;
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
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column1.HeaderText = "";
            this.Column1.Name = "Column1";
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column1.Text = "...";
            this.Column1.UseColumnTextForButtonValue = true;
            this.Column1.Width = 5;
            // 
            // txtInputFilterCoefficient
            // 
            // 
            // 
            // 
            this.txtInputFilterCoefficient.Border.Class = "TextBoxBorder";
            this.txtInputFilterCoefficient.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtInputFilterCoefficient.Location = new System.Drawing.Point(206, 83);
            this.txtInputFilterCoefficient.MaxLength = 2;
            this.txtInputFilterCoefficient.Name = "txtInputFilterCoefficient";
            this.txtInputFilterCoefficient.Size = new System.Drawing.Size(64, 21);
            this.txtInputFilterCoefficient.TabIndex = 4;
            this.txtInputFilterCoefficient.Tag = "";
            this.txtInputFilterCoefficient.Text = "99";
            this.txtInputFilterCoefficient.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtInputFilterCoefficient.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPidSamplingPeriod_KeyPress);
            // 
            // grpOperandSetUp
            // 
            this.grpOperandSetUp.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpOperandSetUp.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpOperandSetUp.Controls.Add(this.grdViewOperandSetup);
            this.grpOperandSetUp.DrawTitleBox = false;
            this.grpOperandSetUp.Location = new System.Drawing.Point(8, 8);
            this.grpOperandSetUp.Name = "grpOperandSetUp";
            this.grpOperandSetUp.Size = new System.Drawing.Size(712, 111);
            // 
            // 
            // 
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
            this.grpOperandSetUp.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpOperandSetUp.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpOperandSetUp.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.grpOperandSetUp.StyleMouseDown.Class = "";
            this.grpOperandSetUp.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.grpOperandSetUp.StyleMouseOver.Class = "";
            this.grpOperandSetUp.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpOperandSetUp.TabIndex = 1;
            this.grpOperandSetUp.Tag = "TXT=OPERAND_TO_SET_UP_0;";
            this.grpOperandSetUp.Text = "Operand to set up";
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
            this.dataGridViewTextBoxColumn2.MaxInputLength = 20;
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
            // grpATParameters
            // 
            this.grpATParameters.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpATParameters.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpATParameters.Controls.Add(this.lblATOutputManipulatedVariableRange);
            this.grpATParameters.Controls.Add(this.lblATControlPeriodRange);
            this.grpATParameters.Controls.Add(this.lblATSamplingPeriodRange);
            this.grpATParameters.Controls.Add(this.lblATSetPointRange);
            this.grpATParameters.Controls.Add(this.lblATOutputManipulatedVariable);
            this.grpATParameters.Controls.Add(this.lblATControlPeriod);
            this.grpATParameters.Controls.Add(this.lblATSamplingPeriod);
            this.grpATParameters.Controls.Add(this.txtATOutputManipulatedVariable);
            this.grpATParameters.Controls.Add(this.txtATControlPeriod);
            this.grpATParameters.Controls.Add(this.txtATSamplingPeriod);
            this.grpATParameters.Controls.Add(this.txtATSetPoint);
            this.grpATParameters.Controls.Add(this.lblATSetPoint);
            this.grpATParameters.DrawTitleBox = false;
            this.grpATParameters.Location = new System.Drawing.Point(3, 287);
            this.grpATParameters.Name = "grpATParameters";
            this.grpATParameters.Size = new System.Drawing.Size(366, 130);
            // 
            // 
            // 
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
            this.grpATParameters.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpATParameters.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpATParameters.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.grpATParameters.StyleMouseDown.Class = "";
            this.grpATParameters.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.grpATParameters.StyleMouseOver.Class = "";
            this.grpATParameters.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpATParameters.TabIndex = 6;
            this.grpATParameters.Tag = "TXT=AT_PARAMETERS_0;";
            this.grpATParameters.Text = "AT Parameters";
            // 
            // lblATOutputManipulatedVariableRange
            // 
            this.lblATOutputManipulatedVariableRange.AutoSize = true;
            this.lblATOutputManipulatedVariableRange.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lblATOutputManipulatedVariableRange.BackgroundStyle.Class = "";
            this.lblATOutputManipulatedVariableRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblATOutputManipulatedVariableRange.Location = new System.Drawing.Point(239, 86);
            this.lblATOutputManipulatedVariableRange.Name = "lblATOutputManipulatedVariableRange";
            this.lblATOutputManipulatedVariableRange.Size = new System.Drawing.Size(51, 16);
            this.lblATOutputManipulatedVariableRange.TabIndex = 283;
            this.lblATOutputManipulatedVariableRange.Tag = "TXT=ZERO_TO_HUNDRED_0;";
            this.lblATOutputManipulatedVariableRange.Text = "(0 to 100)";
            // 
            // lblATControlPeriodRange
            // 
            this.lblATControlPeriodRange.AutoSize = true;
            this.lblATControlPeriodRange.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lblATControlPeriodRange.BackgroundStyle.Class = "";
            this.lblATControlPeriodRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblATControlPeriodRange.Location = new System.Drawing.Point(239, 59);
            this.lblATControlPeriodRange.Name = "lblATControlPeriodRange";
            this.lblATControlPeriodRange.Size = new System.Drawing.Size(98, 16);
            this.lblATControlPeriodRange.TabIndex = 282;
            this.lblATControlPeriodRange.Tag = "TXT=ONE_TO_500_0;";
            this.lblATControlPeriodRange.Text = "(1 to 500) x 0.1 sec";
            // 
            // lblATSamplingPeriodRange
            // 
            this.lblATSamplingPeriodRange.AutoSize = true;
            this.lblATSamplingPeriodRange.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lblATSamplingPeriodRange.BackgroundStyle.Class = "";
            this.lblATSamplingPeriodRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblATSamplingPeriodRange.Location = new System.Drawing.Point(239, 32);
            this.lblATSamplingPeriodRange.Name = "lblATSamplingPeriodRange";
            this.lblATSamplingPeriodRange.Size = new System.Drawing.Size(116, 16);
            this.lblATSamplingPeriodRange.TabIndex = 281;
            this.lblATSamplingPeriodRange.Tag = "TXT=ONE_TO_10000_0;";
            this.lblATSamplingPeriodRange.Text = "(1 to 10000) x 0.01 sec";
            // 
            // lblATSetPointRange
            // 
            this.lblATSetPointRange.AutoSize = true;
            this.lblATSetPointRange.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lblATSetPointRange.BackgroundStyle.Class = "";
            this.lblATSetPointRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblATSetPointRange.Location = new System.Drawing.Point(239, 5);
            this.lblATSetPointRange.Name = "lblATSetPointRange";
            this.lblATSetPointRange.Size = new System.Drawing.Size(57, 16);
            this.lblATSetPointRange.TabIndex = 280;
            this.lblATSetPointRange.Tag = "TXT=ZERO_TO_4095_0;";
            this.lblATSetPointRange.Text = "(0 to 4095)";
            // 
            // lblATOutputManipulatedVariable
            // 
            this.lblATOutputManipulatedVariable.AutoSize = true;
            this.lblATOutputManipulatedVariable.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lblATOutputManipulatedVariable.BackgroundStyle.Class = "";
            this.lblATOutputManipulatedVariable.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblATOutputManipulatedVariable.Location = new System.Drawing.Point(5, 86);
            this.lblATOutputManipulatedVariable.Name = "lblATOutputManipulatedVariable";
            this.lblATOutputManipulatedVariable.Size = new System.Drawing.Size(144, 16);
            this.lblATOutputManipulatedVariable.TabIndex = 279;
            this.lblATOutputManipulatedVariable.Tag = "TXT=OUTPUT_MANIPULATED_VARIABLE_0;";
            this.lblATOutputManipulatedVariable.Text = "Output manipulated variable:";
            // 
            // lblATControlPeriod
            // 
            this.lblATControlPeriod.AutoSize = true;
            this.lblATControlPeriod.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lblATControlPeriod.BackgroundStyle.Class = "";
            this.lblATControlPeriod.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblATControlPeriod.Location = new System.Drawing.Point(5, 59);
            this.lblATControlPeriod.Name = "lblATControlPeriod";
            this.lblATControlPeriod.Size = new System.Drawing.Size(75, 16);
            this.lblATControlPeriod.TabIndex = 278;
            this.lblATControlPeriod.Tag = "TXT=CONTROL_PERIOD_0;";
            this.lblATControlPeriod.Text = "Control period:";
            // 
            // lblATSamplingPeriod
            // 
            this.lblATSamplingPeriod.AutoSize = true;
            this.lblATSamplingPeriod.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lblATSamplingPeriod.BackgroundStyle.Class = "";
            this.lblATSamplingPeriod.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblATSamplingPeriod.Location = new System.Drawing.Point(5, 32);
            this.lblATSamplingPeriod.Name = "lblATSamplingPeriod";
            this.lblATSamplingPeriod.Size = new System.Drawing.Size(85, 16);
            this.lblATSamplingPeriod.TabIndex = 277;
            this.lblATSamplingPeriod.Tag = "TXT=SAMPLING_PERIOD_0;";
            this.lblATSamplingPeriod.Text = "Sampling period:";
            // 
            // txtATOutputManipulatedVariable
            // 
            // 
            // 
            // 
            this.txtATOutputManipulatedVariable.Border.Class = "TextBoxBorder";
            this.txtATOutputManipulatedVariable.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtATOutputManipulatedVariable.Location = new System.Drawing.Point(169, 83);
            this.txtATOutputManipulatedVariable.MaxLength = 3;
            this.txtATOutputManipulatedVariable.Name = "txtATOutputManipulatedVariable";
            this.txtATOutputManipulatedVariable.Size = new System.Drawing.Size(64, 21);
            this.txtATOutputManipulatedVariable.TabIndex = 4;
            this.txtATOutputManipulatedVariable.Tag = "";
            this.txtATOutputManipulatedVariable.Text = "100";
            this.txtATOutputManipulatedVariable.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtATOutputManipulatedVariable.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPidSamplingPeriod_KeyPress);
            // 
            // txtATControlPeriod
            // 
            // 
            // 
            // 
            this.txtATControlPeriod.Border.Class = "TextBoxBorder";
            this.txtATControlPeriod.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtATControlPeriod.Location = new System.Drawing.Point(169, 56);
            this.txtATControlPeriod.MaxLength = 3;
            this.txtATControlPeriod.Name = "txtATControlPeriod";
            this.txtATControlPeriod.Size = new System.Drawing.Size(64, 21);
            this.txtATControlPeriod.TabIndex = 3;
            this.txtATControlPeriod.Tag = "";
            this.txtATControlPeriod.Text = "500";
            this.txtATControlPeriod.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtATControlPeriod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPidSamplingPeriod_KeyPress);
            // 
            // txtATSamplingPeriod
            // 
            // 
            // 
            // 
            this.txtATSamplingPeriod.Border.Class = "TextBoxBorder";
            this.txtATSamplingPeriod.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtATSamplingPeriod.Location = new System.Drawing.Point(169, 29);
            this.txtATSamplingPeriod.MaxLength = 5;
            this.txtATSamplingPeriod.Name = "txtATSamplingPeriod";
            this.txtATSamplingPeriod.Size = new System.Drawing.Size(64, 21);
            this.txtATSamplingPeriod.TabIndex = 2;
            this.txtATSamplingPeriod.Tag = "";
            this.txtATSamplingPeriod.Text = "10000";
            this.txtATSamplingPeriod.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtATSamplingPeriod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPidSamplingPeriod_KeyPress);
            // 
            // txtATSetPoint
            // 
            // 
            // 
            // 
            this.txtATSetPoint.Border.Class = "TextBoxBorder";
            this.txtATSetPoint.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtATSetPoint.Location = new System.Drawing.Point(169, 2);
            this.txtATSetPoint.MaxLength = 6;
            this.txtATSetPoint.Name = "txtATSetPoint";
            this.txtATSetPoint.Size = new System.Drawing.Size(64, 21);
            this.txtATSetPoint.TabIndex = 1;
            this.txtATSetPoint.Tag = "";
            this.txtATSetPoint.Text = "4095";
            this.txtATSetPoint.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtATSetPoint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtATSetPoint_KeyPress);
            // 
            // lblATSetPoint
            // 
            this.lblATSetPoint.AutoSize = true;
            this.lblATSetPoint.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lblATSetPoint.BackgroundStyle.Class = "";
            this.lblATSetPoint.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblATSetPoint.Location = new System.Drawing.Point(5, 5);
            this.lblATSetPoint.Name = "lblATSetPoint";
            this.lblATSetPoint.Size = new System.Drawing.Size(50, 16);
            this.lblATSetPoint.TabIndex = 273;
            this.lblATSetPoint.Tag = "TXT=SET_POINT_0;";
            this.lblATSetPoint.Text = "Set point:";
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
            this.comboItem14});
            this.cmbOperationMode.Location = new System.Drawing.Point(149, 9);
            this.cmbOperationMode.Name = "cmbOperationMode";
            this.cmbOperationMode.Size = new System.Drawing.Size(235, 21);
            this.cmbOperationMode.TabIndex = 1;
            this.cmbOperationMode.SelectedIndexChanged += new System.EventHandler(this.cmbOperationMode_SelectedIndexChanged);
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
            // grpPIDParameters
            // 
            this.grpPIDParameters.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpPIDParameters.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpPIDParameters.Controls.Add(this.grpOutputSettings);
            this.grpPIDParameters.Controls.Add(this.grpInputSettings);
            this.grpPIDParameters.Controls.Add(this.grpPIDACtionParameters);
            this.grpPIDParameters.Controls.Add(this.txtManualOutput);
            this.grpPIDParameters.Controls.Add(this.grpATParameters);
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
            this.grpPIDParameters.Location = new System.Drawing.Point(8, 125);
            this.grpPIDParameters.Name = "grpPIDParameters";
            this.grpPIDParameters.Size = new System.Drawing.Size(819, 443);
            // 
            // 
            // 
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
            this.grpPIDParameters.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpPIDParameters.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.grpPIDParameters.StyleMouseDown.Class = "";
            this.grpPIDParameters.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.grpPIDParameters.StyleMouseOver.Class = "";
            this.grpPIDParameters.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPIDParameters.TabIndex = 2;
            this.grpPIDParameters.Tag = "TXT=PID_PARAMETERS_0;";
            this.grpPIDParameters.Text = "PID Parameters";
            // 
            // grpOutputSettings
            // 
            this.grpOutputSettings.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpOutputSettings.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpOutputSettings.Controls.Add(this.cmbManipulatedVariableLimit);
            this.grpOutputSettings.Controls.Add(this.lblLowerLimitRange);
            this.grpOutputSettings.Controls.Add(this.lblUpperLimitRange);
            this.grpOutputSettings.Controls.Add(this.lblLowerLimit);
            this.grpOutputSettings.Controls.Add(this.lblUpperLimit);
            this.grpOutputSettings.Controls.Add(this.txtLowerLimit);
            this.grpOutputSettings.Controls.Add(this.txtUpperLimit);
            this.grpOutputSettings.Controls.Add(this.lblManiPulatedVariableLimit);
            this.grpOutputSettings.DrawTitleBox = false;
            this.grpOutputSettings.Location = new System.Drawing.Point(375, 289);
            this.grpOutputSettings.Name = "grpOutputSettings";
            this.grpOutputSettings.Size = new System.Drawing.Size(435, 128);
            // 
            // 
            // 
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
            this.grpOutputSettings.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpOutputSettings.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpOutputSettings.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.grpOutputSettings.StyleMouseDown.Class = "";
            this.grpOutputSettings.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.grpOutputSettings.StyleMouseOver.Class = "";
            this.grpOutputSettings.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpOutputSettings.TabIndex = 8;
            this.grpOutputSettings.Tag = "TXT=OUTPUT_SETTINGS_0;";
            this.grpOutputSettings.Text = "Output Settings";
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
            this.comboItem4});
            this.cmbManipulatedVariableLimit.Location = new System.Drawing.Point(206, 0);
            this.cmbManipulatedVariableLimit.Name = "cmbManipulatedVariableLimit";
            this.cmbManipulatedVariableLimit.Size = new System.Drawing.Size(218, 21);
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
            // lblLowerLimitRange
            // 
            this.lblLowerLimitRange.AutoSize = true;
            this.lblLowerLimitRange.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lblLowerLimitRange.BackgroundStyle.Class = "";
            this.lblLowerLimitRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLowerLimitRange.Location = new System.Drawing.Point(277, 57);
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
            // 
            // 
            // 
            this.lblUpperLimitRange.BackgroundStyle.Class = "";
            this.lblUpperLimitRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUpperLimitRange.Location = new System.Drawing.Point(277, 30);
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
            // 
            // 
            // 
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
            // 
            // 
            // 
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
            // 
            // 
            // 
            this.txtLowerLimit.Border.Class = "TextBoxBorder";
            this.txtLowerLimit.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLowerLimit.Location = new System.Drawing.Point(207, 54);
            this.txtLowerLimit.MaxLength = 3;
            this.txtLowerLimit.Name = "txtLowerLimit";
            this.txtLowerLimit.Size = new System.Drawing.Size(64, 21);
            this.txtLowerLimit.TabIndex = 3;
            this.txtLowerLimit.Tag = "";
            this.txtLowerLimit.Text = "0";
            this.txtLowerLimit.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtLowerLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPidSamplingPeriod_KeyPress);
            // 
            // txtUpperLimit
            // 
            // 
            // 
            // 
            this.txtUpperLimit.Border.Class = "TextBoxBorder";
            this.txtUpperLimit.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtUpperLimit.Location = new System.Drawing.Point(207, 27);
            this.txtUpperLimit.MaxLength = 5;
            this.txtUpperLimit.Name = "txtUpperLimit";
            this.txtUpperLimit.Size = new System.Drawing.Size(64, 21);
            this.txtUpperLimit.TabIndex = 2;
            this.txtUpperLimit.Tag = "";
            this.txtUpperLimit.Text = "100";
            this.txtUpperLimit.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtUpperLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPidSamplingPeriod_KeyPress);
            // 
            // lblManiPulatedVariableLimit
            // 
            this.lblManiPulatedVariableLimit.AutoSize = true;
            this.lblManiPulatedVariableLimit.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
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
            this.grpInputSettings.Controls.Add(this.lblHighAlarmValueRange);
            this.grpInputSettings.Controls.Add(this.lblInputFilterCoefficientRange);
            this.grpInputSettings.Controls.Add(this.lblLowAlarmValue);
            this.grpInputSettings.Controls.Add(this.lblHighAlarmValue);
            this.grpInputSettings.Controls.Add(this.lblInputFilterCoefficient);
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
            this.grpInputSettings.Location = new System.Drawing.Point(375, 97);
            this.grpInputSettings.Name = "grpInputSettings";
            this.grpInputSettings.Size = new System.Drawing.Size(435, 184);
            // 
            // 
            // 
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
            this.grpInputSettings.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpInputSettings.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.grpInputSettings.StyleMouseDown.Class = "";
            this.grpInputSettings.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.grpInputSettings.StyleMouseOver.Class = "";
            this.grpInputSettings.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpInputSettings.TabIndex = 7;
            this.grpInputSettings.Tag = "TXT=INPUT_SETTINGS_0;";
            this.grpInputSettings.Text = "Input Settings";
            // 
            // lblLowAlarmValueRange
            // 
            this.lblLowAlarmValueRange.AutoSize = true;
            this.lblLowAlarmValueRange.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lblLowAlarmValueRange.BackgroundStyle.Class = "";
            this.lblLowAlarmValueRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLowAlarmValueRange.Location = new System.Drawing.Point(277, 140);
            this.lblLowAlarmValueRange.Name = "lblLowAlarmValueRange";
            this.lblLowAlarmValueRange.Size = new System.Drawing.Size(57, 16);
            this.lblLowAlarmValueRange.TabIndex = 291;
            this.lblLowAlarmValueRange.Tag = "TXT=ZERO_TO_4095_0;";
            this.lblLowAlarmValueRange.Text = "(0 to 4095)";
            // 
            // lblHighAlarmValueRange
            // 
            this.lblHighAlarmValueRange.AutoSize = true;
            this.lblHighAlarmValueRange.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lblHighAlarmValueRange.BackgroundStyle.Class = "";
            this.lblHighAlarmValueRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblHighAlarmValueRange.Location = new System.Drawing.Point(277, 113);
            this.lblHighAlarmValueRange.Name = "lblHighAlarmValueRange";
            this.lblHighAlarmValueRange.Size = new System.Drawing.Size(57, 16);
            this.lblHighAlarmValueRange.TabIndex = 290;
            this.lblHighAlarmValueRange.Tag = "TXT=ZERO_TO_4095_0;";
            this.lblHighAlarmValueRange.Text = "(0 to 4095)";
            // 
            // lblInputFilterCoefficientRange
            // 
            this.lblInputFilterCoefficientRange.AutoSize = true;
            this.lblInputFilterCoefficientRange.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lblInputFilterCoefficientRange.BackgroundStyle.Class = "";
            this.lblInputFilterCoefficientRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblInputFilterCoefficientRange.Location = new System.Drawing.Point(277, 86);
            this.lblInputFilterCoefficientRange.Name = "lblInputFilterCoefficientRange";
            this.lblInputFilterCoefficientRange.Size = new System.Drawing.Size(60, 16);
            this.lblInputFilterCoefficientRange.TabIndex = 289;
            this.lblInputFilterCoefficientRange.Tag = "TXT=ZERO_T0_99_0;";
            this.lblInputFilterCoefficientRange.Text = "(0 to 99) %";
            // 
            // lblLowAlarmValue
            // 
            this.lblLowAlarmValue.AutoSize = true;
            this.lblLowAlarmValue.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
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
            // 
            // 
            // 
            this.lblHighAlarmValue.BackgroundStyle.Class = "";
            this.lblHighAlarmValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblHighAlarmValue.Location = new System.Drawing.Point(5, 113);
            this.lblHighAlarmValue.Name = "lblHighAlarmValue";
            this.lblHighAlarmValue.Size = new System.Drawing.Size(88, 16);
            this.lblHighAlarmValue.TabIndex = 287;
            this.lblHighAlarmValue.Tag = "TXT=HIGH_ALARM_VALUE_0;";
            this.lblHighAlarmValue.Text = "High alarm value:";
            // 
            // lblInputFilterCoefficient
            // 
            this.lblInputFilterCoefficient.AutoSize = true;
            this.lblInputFilterCoefficient.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lblInputFilterCoefficient.BackgroundStyle.Class = "";
            this.lblInputFilterCoefficient.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblInputFilterCoefficient.Location = new System.Drawing.Point(5, 86);
            this.lblInputFilterCoefficient.Name = "lblInputFilterCoefficient";
            this.lblInputFilterCoefficient.Size = new System.Drawing.Size(111, 16);
            this.lblInputFilterCoefficient.TabIndex = 286;
            this.lblInputFilterCoefficient.Tag = "TXT=INPUT_FILTER_COEFFICIENT_0;";
            this.lblInputFilterCoefficient.Text = "Input filter coefficient:";
            // 
            // txtLowAlarmValue
            // 
            // 
            // 
            // 
            this.txtLowAlarmValue.Border.Class = "TextBoxBorder";
            this.txtLowAlarmValue.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLowAlarmValue.Location = new System.Drawing.Point(206, 137);
            this.txtLowAlarmValue.MaxLength = 6;
            this.txtLowAlarmValue.Name = "txtLowAlarmValue";
            this.txtLowAlarmValue.Size = new System.Drawing.Size(64, 21);
            this.txtLowAlarmValue.TabIndex = 6;
            this.txtLowAlarmValue.Tag = "";
            this.txtLowAlarmValue.Text = "0";
            this.txtLowAlarmValue.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtLowAlarmValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPidSetPoint_KeyPress);
            // 
            // txtHighAlarmValue
            // 
            // 
            // 
            // 
            this.txtHighAlarmValue.Border.Class = "TextBoxBorder";
            this.txtHighAlarmValue.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtHighAlarmValue.Location = new System.Drawing.Point(206, 110);
            this.txtHighAlarmValue.MaxLength = 6;
            this.txtHighAlarmValue.Name = "txtHighAlarmValue";
            this.txtHighAlarmValue.Size = new System.Drawing.Size(64, 21);
            this.txtHighAlarmValue.TabIndex = 5;
            this.txtHighAlarmValue.Tag = "";
            this.txtHighAlarmValue.Text = "4095";
            this.txtHighAlarmValue.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtHighAlarmValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPidSetPoint_KeyPress);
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
            this.cmbLinearConversion.Location = new System.Drawing.Point(206, 2);
            this.cmbLinearConversion.Name = "cmbLinearConversion";
            this.cmbLinearConversion.Size = new System.Drawing.Size(218, 21);
            this.cmbLinearConversion.TabIndex = 1;
            this.cmbLinearConversion.SelectedIndexChanged += new System.EventHandler(this.cmbLinearConversion_SelectedIndexChanged);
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
            // 
            // 
            // 
            this.lblLinearConvMinValueRange.BackgroundStyle.Class = "";
            this.lblLinearConvMinValueRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLinearConvMinValueRange.Location = new System.Drawing.Point(277, 59);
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
            // 
            // 
            // 
            this.lblLinearConvMaxValueRange.BackgroundStyle.Class = "";
            this.lblLinearConvMaxValueRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLinearConvMaxValueRange.Location = new System.Drawing.Point(277, 32);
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
            // 
            // 
            // 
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
            // 
            // 
            // 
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
            // 
            // 
            // 
            this.txtLinearConvMinValue.Border.Class = "TextBoxBorder";
            this.txtLinearConvMinValue.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLinearConvMinValue.Location = new System.Drawing.Point(206, 56);
            this.txtLinearConvMinValue.MaxLength = 6;
            this.txtLinearConvMinValue.Name = "txtLinearConvMinValue";
            this.txtLinearConvMinValue.Size = new System.Drawing.Size(64, 21);
            this.txtLinearConvMinValue.TabIndex = 3;
            this.txtLinearConvMinValue.Tag = "";
            this.txtLinearConvMinValue.Text = "-32768";
            this.txtLinearConvMinValue.Leave += new System.EventHandler(this.txtLinearConvMinValue_Leave);
            this.txtLinearConvMinValue.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtLinearConvMinValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPidSetPoint_KeyPress);
            // 
            // txtLinearConvMaxValue
            // 
            // 
            // 
            // 
            this.txtLinearConvMaxValue.Border.Class = "TextBoxBorder";
            this.txtLinearConvMaxValue.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLinearConvMaxValue.Location = new System.Drawing.Point(206, 29);
            this.txtLinearConvMaxValue.MaxLength = 6;
            this.txtLinearConvMaxValue.Name = "txtLinearConvMaxValue";
            this.txtLinearConvMaxValue.Size = new System.Drawing.Size(64, 21);
            this.txtLinearConvMaxValue.TabIndex = 2;
            this.txtLinearConvMaxValue.Tag = "";
            this.txtLinearConvMaxValue.Text = "32767";
            this.txtLinearConvMaxValue.Leave += new System.EventHandler(this.txtLinearConvMaxValue_Leave);
            this.txtLinearConvMaxValue.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtLinearConvMaxValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPidSetPoint_KeyPress);
            // 
            // lblLinearConversion
            // 
            this.lblLinearConversion.AutoSize = true;
            this.lblLinearConversion.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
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
            this.grpPIDACtionParameters.Location = new System.Drawing.Point(3, 99);
            this.grpPIDACtionParameters.Name = "grpPIDACtionParameters";
            this.grpPIDACtionParameters.Size = new System.Drawing.Size(366, 182);
            // 
            // 
            // 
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
            this.grpPIDACtionParameters.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpPIDACtionParameters.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.grpPIDACtionParameters.StyleMouseDown.Class = "";
            this.grpPIDACtionParameters.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.grpPIDACtionParameters.StyleMouseOver.Class = "";
            this.grpPIDACtionParameters.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPIDACtionParameters.TabIndex = 5;
            this.grpPIDACtionParameters.Tag = "TXT=PID_ACTION_PARAMETERS_0;";
            this.grpPIDACtionParameters.Text = "PID Action Parameters";
            // 
            // chkPidDerivativeTime
            // 
            this.chkPidDerivativeTime.AutoSize = true;
            // 
            // 
            // 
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
            // 
            // 
            // 
            this.lblPidDerivativeTimeRange.BackgroundStyle.Class = "";
            this.lblPidDerivativeTimeRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPidDerivativeTimeRange.Location = new System.Drawing.Point(239, 141);
            this.lblPidDerivativeTimeRange.Name = "lblPidDerivativeTimeRange";
            this.lblPidDerivativeTimeRange.Size = new System.Drawing.Size(110, 16);
            this.lblPidDerivativeTimeRange.TabIndex = 287;
            this.lblPidDerivativeTimeRange.Tag = "TXT=ONE_TO_65535_0;";
            this.lblPidDerivativeTimeRange.Text = "(1 to 65535) x 0.1 sec";
            // 
            // chkPidIntegralTime
            // 
            this.chkPidIntegralTime.AutoSize = true;
            // 
            // 
            // 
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
            // 
            // 
            // 
            this.lblPidIntegralTimeRange.BackgroundStyle.Class = "";
            this.lblPidIntegralTimeRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPidIntegralTimeRange.Location = new System.Drawing.Point(239, 114);
            this.lblPidIntegralTimeRange.Name = "lblPidIntegralTimeRange";
            this.lblPidIntegralTimeRange.Size = new System.Drawing.Size(110, 16);
            this.lblPidIntegralTimeRange.TabIndex = 286;
            this.lblPidIntegralTimeRange.Tag = "TXT=ONE_TO_65535_0;";
            this.lblPidIntegralTimeRange.Text = "(1 to 65535) x 0.1 sec";
            // 
            // txtPidDerivativeTime
            // 
            // 
            // 
            // 
            this.txtPidDerivativeTime.Border.Class = "TextBoxBorder";
            this.txtPidDerivativeTime.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPidDerivativeTime.Location = new System.Drawing.Point(169, 138);
            this.txtPidDerivativeTime.MaxLength = 5;
            this.txtPidDerivativeTime.Name = "txtPidDerivativeTime";
            this.txtPidDerivativeTime.Size = new System.Drawing.Size(64, 21);
            this.txtPidDerivativeTime.TabIndex = 8;
            this.txtPidDerivativeTime.Tag = "";
            this.txtPidDerivativeTime.Text = "65535";
            this.txtPidDerivativeTime.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtPidDerivativeTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPidSamplingPeriod_KeyPress);
            // 
            // txtPidIntegralTime
            // 
            // 
            // 
            // 
            this.txtPidIntegralTime.Border.Class = "TextBoxBorder";
            this.txtPidIntegralTime.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPidIntegralTime.Location = new System.Drawing.Point(169, 111);
            this.txtPidIntegralTime.MaxLength = 5;
            this.txtPidIntegralTime.Name = "txtPidIntegralTime";
            this.txtPidIntegralTime.Size = new System.Drawing.Size(64, 21);
            this.txtPidIntegralTime.TabIndex = 6;
            this.txtPidIntegralTime.Tag = "";
            this.txtPidIntegralTime.Text = "65535";
            this.txtPidIntegralTime.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtPidIntegralTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPidSamplingPeriod_KeyPress);
            // 
            // lblPidProportionalGainRange
            // 
            this.lblPidProportionalGainRange.AutoSize = true;
            this.lblPidProportionalGainRange.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lblPidProportionalGainRange.BackgroundStyle.Class = "";
            this.lblPidProportionalGainRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPidProportionalGainRange.Location = new System.Drawing.Point(239, 87);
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
            // 
            // 
            // 
            this.lblPidControlPeriodRange.BackgroundStyle.Class = "";
            this.lblPidControlPeriodRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPidControlPeriodRange.Location = new System.Drawing.Point(239, 60);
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
            // 
            // 
            // 
            this.lblPidSamplingPeriodRange.BackgroundStyle.Class = "";
            this.lblPidSamplingPeriodRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPidSamplingPeriodRange.Location = new System.Drawing.Point(239, 33);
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
            // 
            // 
            // 
            this.lblPidSetPointRange.BackgroundStyle.Class = "";
            this.lblPidSetPointRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPidSetPointRange.Location = new System.Drawing.Point(239, 6);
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
            // 
            // 
            // 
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
            // 
            // 
            // 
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
            // 
            // 
            // 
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
            // 
            // 
            // 
            this.txtPidProportionalGain.Border.Class = "TextBoxBorder";
            this.txtPidProportionalGain.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPidProportionalGain.Location = new System.Drawing.Point(169, 84);
            this.txtPidProportionalGain.MaxLength = 5;
            this.txtPidProportionalGain.Name = "txtPidProportionalGain";
            this.txtPidProportionalGain.Size = new System.Drawing.Size(64, 21);
            this.txtPidProportionalGain.TabIndex = 4;
            this.txtPidProportionalGain.Tag = "";
            this.txtPidProportionalGain.Text = "10000";
            this.txtPidProportionalGain.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtPidProportionalGain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPidSamplingPeriod_KeyPress);
            // 
            // txtPidControlPeriod
            // 
            // 
            // 
            // 
            this.txtPidControlPeriod.Border.Class = "TextBoxBorder";
            this.txtPidControlPeriod.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPidControlPeriod.Location = new System.Drawing.Point(169, 57);
            this.txtPidControlPeriod.MaxLength = 3;
            this.txtPidControlPeriod.Name = "txtPidControlPeriod";
            this.txtPidControlPeriod.Size = new System.Drawing.Size(64, 21);
            this.txtPidControlPeriod.TabIndex = 3;
            this.txtPidControlPeriod.Tag = "";
            this.txtPidControlPeriod.Text = "500";
            this.txtPidControlPeriod.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtPidControlPeriod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPidSamplingPeriod_KeyPress);
            // 
            // txtPidSamplingPeriod
            // 
            // 
            // 
            // 
            this.txtPidSamplingPeriod.Border.Class = "TextBoxBorder";
            this.txtPidSamplingPeriod.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPidSamplingPeriod.Location = new System.Drawing.Point(169, 30);
            this.txtPidSamplingPeriod.MaxLength = 5;
            this.txtPidSamplingPeriod.Name = "txtPidSamplingPeriod";
            this.txtPidSamplingPeriod.Size = new System.Drawing.Size(64, 21);
            this.txtPidSamplingPeriod.TabIndex = 2;
            this.txtPidSamplingPeriod.Tag = "";
            this.txtPidSamplingPeriod.Text = "10000";
            this.txtPidSamplingPeriod.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtPidSamplingPeriod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPidSamplingPeriod_KeyPress);
            // 
            // txtPidSetPoint
            // 
            // 
            // 
            // 
            this.txtPidSetPoint.Border.Class = "TextBoxBorder";
            this.txtPidSetPoint.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPidSetPoint.Location = new System.Drawing.Point(169, 3);
            this.txtPidSetPoint.MaxLength = 6;
            this.txtPidSetPoint.Name = "txtPidSetPoint";
            this.txtPidSetPoint.Size = new System.Drawing.Size(64, 21);
            this.txtPidSetPoint.TabIndex = 1;
            this.txtPidSetPoint.Tag = "";
            this.txtPidSetPoint.Text = "4095";
            this.txtPidSetPoint.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtPidSetPoint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPidSetPoint_KeyPress);
            // 
            // lblPidSetPoint
            // 
            this.lblPidSetPoint.AutoSize = true;
            this.lblPidSetPoint.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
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
            // 
            // 
            // 
            this.txtManualOutput.Border.Class = "TextBoxBorder";
            this.txtManualOutput.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtManualOutput.Location = new System.Drawing.Point(602, 56);
            this.txtManualOutput.MaxLength = 3;
            this.txtManualOutput.Name = "txtManualOutput";
            this.txtManualOutput.Size = new System.Drawing.Size(64, 21);
            this.txtManualOutput.TabIndex = 285;
            this.txtManualOutput.Tag = "";
            this.txtManualOutput.Text = "0";
            this.txtManualOutput.Visible = false;
            this.txtManualOutput.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtManualOutput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPidSamplingPeriod_KeyPress);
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
            this.cmbAutoMode.Location = new System.Drawing.Point(506, 16);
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
            // 
            // 
            // 
            this.lblManualOutputRange.BackgroundStyle.Class = "";
            this.lblManualOutputRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblManualOutputRange.Location = new System.Drawing.Point(678, 57);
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
            // 
            // 
            // 
            this.lblManualOutput.BackgroundStyle.Class = "";
            this.lblManualOutput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblManualOutput.Location = new System.Drawing.Point(621, 36);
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
            // 
            // 
            // 
            this.label1.BackgroundStyle.Class = "";
            this.label1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label1.Location = new System.Drawing.Point(555, 3);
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
            // 
            // 
            // 
            this.lblIntegralActionPercentage.BackgroundStyle.Class = "";
            this.lblIntegralActionPercentage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblIntegralActionPercentage.Location = new System.Drawing.Point(475, 66);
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
            // 
            // 
            // 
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
            // 
            // 
            // 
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
            // 
            // 
            // 
            this.txtIntegralActionPercentage.Border.Class = "TextBoxBorder";
            this.txtIntegralActionPercentage.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtIntegralActionPercentage.Location = new System.Drawing.Point(402, 63);
            this.txtIntegralActionPercentage.MaxLength = 3;
            this.txtIntegralActionPercentage.Name = "txtIntegralActionPercentage";
            this.txtIntegralActionPercentage.Size = new System.Drawing.Size(64, 21);
            this.txtIntegralActionPercentage.TabIndex = 4;
            this.txtIntegralActionPercentage.Tag = "";
            this.txtIntegralActionPercentage.Text = "100";
            this.txtIntegralActionPercentage.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtIntegralActionPercentage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPidSamplingPeriod_KeyPress);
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
            this.cmbIntegralAction.Size = new System.Drawing.Size(235, 21);
            this.cmbIntegralAction.TabIndex = 3;
            this.cmbIntegralAction.SelectedIndexChanged += new System.EventHandler(this.cmbPidIntegralAction_SelectedIndexChanged);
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
            this.cmbControlAction.Size = new System.Drawing.Size(234, 21);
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
            // 
            // 
            // 
            this.lblOperationMode.BackgroundStyle.Class = "";
            this.lblOperationMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOperationMode.Location = new System.Drawing.Point(32, 12);
            this.lblOperationMode.Name = "lblOperationMode";
            this.lblOperationMode.Size = new System.Drawing.Size(85, 16);
            this.lblOperationMode.TabIndex = 274;
            this.lblOperationMode.Tag = "TXT=OPERATION_MODE_0;";
            this.lblOperationMode.Text = "Operation mode:";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(655, 575);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnOK.Location = new System.Drawing.Point(569, 575);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 3;
            this.btnOK.Tag = "TXT=OK_0;";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // PIDSTDialogForFC4A
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(839, 605);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpPIDParameters);
            this.Controls.Add(this.grpOperandSetUp);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PIDSTDialogForFC4A";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=PIDST_0;";
            this.Text = "PIDST (Set PID Parameters)";
            this.Load += new System.EventHandler(this.PIDSTDialog_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.PIDSTDialogForFC4A_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PIDSTDialogForFC4A_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.grdViewOperandSetup)).EndInit();
            this.grpOperandSetUp.ResumeLayout(false);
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
            this.ResumeLayout(false);

        }
	}
}
