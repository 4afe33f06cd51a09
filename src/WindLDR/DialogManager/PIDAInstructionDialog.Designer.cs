using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using WLRNV4CommonDialog.Controls;
using System.Collections.Generic;
using Common;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// PID (PIDA)：
    /// </summary>
    public partial class PIDAInstructionDialog : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevComponents.DotNetBar.SuperGrid.Style.Background background1 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.Style.BackColorBlend backColorBlend1 = new DevComponents.DotNetBar.SuperGrid.Style.BackColorBlend();
            DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn1 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            DevComponents.DotNetBar.SuperGrid.Style.Background background2 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn2 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            DevComponents.DotNetBar.SuperGrid.Style.Background background3 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn3 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            DevComponents.DotNetBar.SuperGrid.Style.Background background4 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn4 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            DevComponents.DotNetBar.SuperGrid.Style.Background background5 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn5 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            DevComponents.DotNetBar.SuperGrid.Style.Background background6 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.GridRow gridRow1 = new DevComponents.DotNetBar.SuperGrid.GridRow();
            DevComponents.DotNetBar.SuperGrid.GridCell gridCell1 = new DevComponents.DotNetBar.SuperGrid.GridCell();
            DevComponents.DotNetBar.SuperGrid.GridCell gridCell2 = new DevComponents.DotNetBar.SuperGrid.GridCell();
            DevComponents.DotNetBar.SuperGrid.GridCell gridCell3 = new DevComponents.DotNetBar.SuperGrid.GridCell();
            DevComponents.DotNetBar.SuperGrid.GridCell gridCell4 = new DevComponents.DotNetBar.SuperGrid.GridCell();
            DevComponents.DotNetBar.SuperGrid.GridCell gridCell5 = new DevComponents.DotNetBar.SuperGrid.GridCell();
            DevComponents.DotNetBar.SuperGrid.GridRow gridRow2 = new DevComponents.DotNetBar.SuperGrid.GridRow();
            DevComponents.DotNetBar.SuperGrid.GridCell gridCell6 = new DevComponents.DotNetBar.SuperGrid.GridCell();
            DevComponents.DotNetBar.SuperGrid.GridCell gridCell7 = new DevComponents.DotNetBar.SuperGrid.GridCell();
            DevComponents.DotNetBar.SuperGrid.GridCell gridCell8 = new DevComponents.DotNetBar.SuperGrid.GridCell();
            DevComponents.DotNetBar.SuperGrid.GridCell gridCell9 = new DevComponents.DotNetBar.SuperGrid.GridCell();
            DevComponents.DotNetBar.SuperGrid.GridCell gridCell10 = new DevComponents.DotNetBar.SuperGrid.GridCell();
            DevComponents.DotNetBar.SuperGrid.GridRow gridRow3 = new DevComponents.DotNetBar.SuperGrid.GridRow();
            DevComponents.DotNetBar.SuperGrid.GridCell gridCell11 = new DevComponents.DotNetBar.SuperGrid.GridCell();
            DevComponents.DotNetBar.SuperGrid.GridCell gridCell12 = new DevComponents.DotNetBar.SuperGrid.GridCell();
            DevComponents.DotNetBar.SuperGrid.GridCell gridCell13 = new DevComponents.DotNetBar.SuperGrid.GridCell();
            DevComponents.DotNetBar.SuperGrid.GridCell gridCell14 = new DevComponents.DotNetBar.SuperGrid.GridCell();
            DevComponents.DotNetBar.SuperGrid.GridCell gridCell15 = new DevComponents.DotNetBar.SuperGrid.GridCell();
            DevComponents.DotNetBar.SuperGrid.GridRow gridRow4 = new DevComponents.DotNetBar.SuperGrid.GridRow();
            DevComponents.DotNetBar.SuperGrid.GridCell gridCell16 = new DevComponents.DotNetBar.SuperGrid.GridCell();
            DevComponents.DotNetBar.SuperGrid.GridCell gridCell17 = new DevComponents.DotNetBar.SuperGrid.GridCell();
            DevComponents.DotNetBar.SuperGrid.GridCell gridCell18 = new DevComponents.DotNetBar.SuperGrid.GridCell();
            DevComponents.DotNetBar.SuperGrid.GridCell gridCell19 = new DevComponents.DotNetBar.SuperGrid.GridCell();
            DevComponents.DotNetBar.SuperGrid.GridCell gridCell20 = new DevComponents.DotNetBar.SuperGrid.GridCell();
            DevComponents.DotNetBar.SuperGrid.GridRow gridRow5 = new DevComponents.DotNetBar.SuperGrid.GridRow();
            DevComponents.DotNetBar.SuperGrid.GridCell gridCell21 = new DevComponents.DotNetBar.SuperGrid.GridCell();
            DevComponents.DotNetBar.SuperGrid.GridCell gridCell22 = new DevComponents.DotNetBar.SuperGrid.GridCell();
            DevComponents.DotNetBar.SuperGrid.GridCell gridCell23 = new DevComponents.DotNetBar.SuperGrid.GridCell();
            DevComponents.DotNetBar.SuperGrid.GridCell gridCell24 = new DevComponents.DotNetBar.SuperGrid.GridCell();
            DevComponents.DotNetBar.SuperGrid.GridCell gridCell25 = new DevComponents.DotNetBar.SuperGrid.GridCell();
            DevComponents.DotNetBar.SuperGrid.GridRow gridRow6 = new DevComponents.DotNetBar.SuperGrid.GridRow();
            DevComponents.DotNetBar.SuperGrid.GridCell gridCell26 = new DevComponents.DotNetBar.SuperGrid.GridCell();
            DevComponents.DotNetBar.SuperGrid.GridCell gridCell27 = new DevComponents.DotNetBar.SuperGrid.GridCell();
            DevComponents.DotNetBar.SuperGrid.GridCell gridCell28 = new DevComponents.DotNetBar.SuperGrid.GridCell();
            DevComponents.DotNetBar.SuperGrid.GridCell gridCell29 = new DevComponents.DotNetBar.SuperGrid.GridCell();
            DevComponents.DotNetBar.SuperGrid.GridCell gridCell30 = new DevComponents.DotNetBar.SuperGrid.GridCell();
            this.tabParameters = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.ipSamplingPeriod = new DevComponents.Editors.DoubleInput();
            this.lblAtSamplingPeriodRange = new DevComponents.DotNetBar.LabelX();
            this.lblAtSamplingPeriod = new DevComponents.DotNetBar.LabelX();
            this.lblAlarms = new DevComponents.DotNetBar.LabelX();
            this.chkDataRegisterInput = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cmbAnalogInput = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
            this.comboItem6 = new DevComponents.Editors.ComboItem();
            this.cmbNodeNumberInput = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbModuleType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.rdbInputTextDirectly = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblProcessVariable = new DevComponents.DotNetBar.LabelX();
            this.grpDataRegisterInput = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblMinValueRangeForPV = new DevComponents.DotNetBar.LabelX();
            this.lblMaxValueRangeForPV = new DevComponents.DotNetBar.LabelX();
            this.diMinimum = new System.Windows.Forms.NumericUpDown();
            this.diMaximum = new System.Windows.Forms.NumericUpDown();
            this.cmbDataType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem7 = new DevComponents.Editors.ComboItem();
            this.comboItem8 = new DevComponents.Editors.ComboItem();
            this.txtTagName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblMinimum = new DevComponents.DotNetBar.LabelX();
            this.lblMaximum = new DevComponents.DotNetBar.LabelX();
            this.lblDataType = new DevComponents.DotNetBar.LabelX();
            this.lblDevice = new DevComponents.DotNetBar.LabelX();
            this.grdAlarmSettings = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.tabItemInput = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabIpnlDevice = new DevComponents.DotNetBar.TabControlPanel();
            this.txtS4Comment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtS4AllocationNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtS4TagName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblS4 = new DevComponents.DotNetBar.LabelX();
            this.btnTagNameEditor2 = new DevComponents.DotNetBar.ButtonX();
            this.txtSource2Comment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSource2AllocationNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSource2TagName = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.lblS2 = new DevComponents.DotNetBar.LabelX();
            this.btnTagNameEditor3 = new DevComponents.DotNetBar.ButtonX();
            this.txtSource3Comment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSource3AllocationNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSource3TagName = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.lblS3 = new DevComponents.DotNetBar.LabelX();
            this.btnTagNameEditor1 = new DevComponents.DotNetBar.ButtonX();
            this.txtSource1Comment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSource1AllocationNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSource1TagName = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.lblS1 = new DevComponents.DotNetBar.LabelX();
            this.m_labelComment = new DevComponents.DotNetBar.LabelX();
            this.m_labelAllocationNumber = new DevComponents.DotNetBar.LabelX();
            this.m_lblTagName = new DevComponents.DotNetBar.LabelX();
            this.tabItemDevice = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.lblOutputControlPeriodRange = new DevComponents.DotNetBar.LabelX();
            this.lblOutputMVRateOfChangeRange = new DevComponents.DotNetBar.LabelX();
            this.lblManualModeOutputRange = new DevComponents.DotNetBar.LabelX();
            this.lblOutputControlPeriod = new DevComponents.DotNetBar.LabelX();
            this.lblOutputMVRateOfChange = new DevComponents.DotNetBar.LabelX();
            this.ipOuputControlPeriod = new DevComponents.Editors.DoubleInput();
            this.ipProportionalBandOffset = new DevComponents.Editors.DoubleInput();
            this.ipOutputMVRateOFChange = new DevComponents.Editors.DoubleInput();
            this.ipManualModeOutputMV = new DevComponents.Editors.DoubleInput();
            this.lblManualMVCH0 = new DevComponents.DotNetBar.LabelX();
            this.lblProportionalBandOffsetRange = new DevComponents.DotNetBar.LabelX();
            this.lblProportionalBandOffset = new DevComponents.DotNetBar.LabelX();
            this.cmbManipulatedVariableLimit = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblManipulateVariableLimit = new DevComponents.DotNetBar.LabelX();
            this.chkDataRegisterOutput = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpDataRegisterOutput = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblMinValueRangeForMV = new DevComponents.DotNetBar.LabelX();
            this.lblMaxValueRangeForMV = new DevComponents.DotNetBar.LabelX();
            this.ipMinValueOutput = new DevComponents.Editors.DoubleInput();
            this.ipMaxValueOutput = new DevComponents.Editors.DoubleInput();
            this.txtDeviceAddressOutput = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblMinValueOutput = new DevComponents.DotNetBar.LabelX();
            this.lblMaxValueOutput = new DevComponents.DotNetBar.LabelX();
            this.lblDeviceAddressOuput = new DevComponents.DotNetBar.LabelX();
            this.lblDataTypeForOutputTab = new DevComponents.DotNetBar.LabelX();
            this.cmbDataTypeForOutputTab = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbAnalogOutput = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbAQ0 = new DevComponents.Editors.ComboItem();
            this.cmbAQ1 = new DevComponents.Editors.ComboItem();
            this.cmbAQ2 = new DevComponents.Editors.ComboItem();
            this.cmbAQ3 = new DevComponents.Editors.ComboItem();
            this.cmbAQ4 = new DevComponents.Editors.ComboItem();
            this.cmbAQ5 = new DevComponents.Editors.ComboItem();
            this.cmbNodeNumberOutput = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbModuleTypeOutput = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.chkAnalogOutput = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblManipulateVariable = new DevComponents.DotNetBar.LabelX();
            this.grpOutputSettings = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.ipOutputLowerLimit = new DevComponents.Editors.DoubleInput();
            this.ipOutputUpperLimit = new DevComponents.Editors.DoubleInput();
            this.lblLowerLimitRange = new DevComponents.DotNetBar.LabelX();
            this.lblUpperLimitRange = new DevComponents.DotNetBar.LabelX();
            this.lblLowerLimit = new DevComponents.DotNetBar.LabelX();
            this.lblUpperLimit = new DevComponents.DotNetBar.LabelX();
            this.tabItemOutput = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel = new DevComponents.DotNetBar.TabControlPanel();
            this.lblControlAction = new DevComponents.DotNetBar.LabelX();
            this.cmbControlAction = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.ipDerivativeGain = new DevComponents.Editors.DoubleInput();
            this.lblDerivativeGain = new DevComponents.DotNetBar.LabelX();
            this.lblDerivativeGainRange = new DevComponents.DotNetBar.LabelX();
            this.ipATBais = new DevComponents.Editors.DoubleInput();
            this.lblATBais = new DevComponents.DotNetBar.LabelX();
            this.lblATBaisRange = new DevComponents.DotNetBar.LabelX();
            this.ipARW = new DevComponents.Editors.DoubleInput();
            this.lblAntiResetWindup = new DevComponents.DotNetBar.LabelX();
            this.lbAntiResetWindupRange = new DevComponents.DotNetBar.LabelX();
            this.ipDerivativeTime = new DevComponents.Editors.DoubleInput();
            this.lblDerivativeTime = new DevComponents.DotNetBar.LabelX();
            this.lblDerivativeTimeRange = new DevComponents.DotNetBar.LabelX();
            this.ipIntegralTime = new DevComponents.Editors.DoubleInput();
            this.lblIntegralTime = new DevComponents.DotNetBar.LabelX();
            this.lblPidIntegralTimeRange = new DevComponents.DotNetBar.LabelX();
            this.lblProportionalBandRange = new DevComponents.DotNetBar.LabelX();
            this.ipProportionalBand = new DevComponents.Editors.DoubleInput();
            this.lblProportionalBand = new DevComponents.DotNetBar.LabelX();
            this.ipSetPointControl = new DevComponents.Editors.DoubleInput();
            this.lblPidSetPointRange = new DevComponents.DotNetBar.LabelX();
            this.lblPidSetPoint = new DevComponents.DotNetBar.LabelX();
            this.lblOperationMode = new DevComponents.DotNetBar.LabelX();
            this.cmbOperationMode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.tabControl = new DevComponents.DotNetBar.TabItem(this.components);
            this.btnDataAllocation = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnVisibleSettings = new DevComponents.DotNetBar.ButtonX();
            this.panelPIDControl = new System.Windows.Forms.Panel();
            this.lblMVSettings = new DevComponents.DotNetBar.LabelX();
            this.lblSetPoint = new DevComponents.DotNetBar.LabelX();
            this.lblSetPointSetting = new DevComponents.DotNetBar.LabelX();
            this.lblControlMode = new DevComponents.DotNetBar.LabelX();
            this.lblmodesetting = new DevComponents.DotNetBar.LabelX();
            this.lblPVSettings = new DevComponents.DotNetBar.LabelX();
            this.btnOutput = new DevComponents.DotNetBar.ButtonX();
            this.btnControl = new DevComponents.DotNetBar.ButtonX();
            this.btnInput = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.tabParameters)).BeginInit();
            this.tabParameters.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipSamplingPeriod)).BeginInit();
            this.grpDataRegisterInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.diMinimum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diMaximum)).BeginInit();
            this.tabIpnlDevice.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipOuputControlPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipProportionalBandOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipOutputMVRateOFChange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipManualModeOutputMV)).BeginInit();
            this.grpDataRegisterOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipMinValueOutput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipMaxValueOutput)).BeginInit();
            this.grpOutputSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipOutputLowerLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipOutputUpperLimit)).BeginInit();
            this.tabControlPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipDerivativeGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipATBais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipARW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipDerivativeTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipIntegralTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipProportionalBand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipSetPointControl)).BeginInit();
            this.panelPIDControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabParameters
            // 
            this.tabParameters.CanReorderTabs = false;
            this.tabParameters.ColorScheme.TabBackground = System.Drawing.SystemColors.Control;
            this.tabParameters.ColorScheme.TabBackground2 = System.Drawing.SystemColors.Control;
            this.tabParameters.ColorScheme.TabBorder = System.Drawing.SystemColors.ActiveCaptionText;
            this.tabParameters.ColorScheme.TabItemBackground = System.Drawing.SystemColors.Control;
            this.tabParameters.ColorScheme.TabItemBorder = System.Drawing.SystemColors.ActiveBorder;
            this.tabParameters.ColorScheme.TabItemBorderDark = System.Drawing.SystemColors.ActiveBorder;
            this.tabParameters.ColorScheme.TabItemHotBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(253)))), ((int)(((byte)(235))))), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(236)))), ((int)(((byte)(168))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(218)))), ((int)(((byte)(89))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(230)))), ((int)(((byte)(141))))), 1F)});
            this.tabParameters.ColorScheme.TabItemSelectedBackground = System.Drawing.SystemColors.Control;
            this.tabParameters.ColorScheme.TabItemSelectedBorder = System.Drawing.SystemColors.ActiveBorder;
            this.tabParameters.ColorScheme.TabItemSelectedBorderDark = System.Drawing.SystemColors.ActiveBorder;
            this.tabParameters.ColorScheme.TabPanelBackground = System.Drawing.SystemColors.Control;
            this.tabParameters.ColorScheme.TabPanelBackground2 = System.Drawing.SystemColors.Control;
            this.tabParameters.ColorScheme.TabPanelBorder = System.Drawing.SystemColors.ActiveBorder;
            this.tabParameters.Controls.Add(this.tabControlPanel2);
            this.tabParameters.Controls.Add(this.tabControlPanel1);
            this.tabParameters.Controls.Add(this.tabIpnlDevice);
            this.tabParameters.Controls.Add(this.tabControlPanel);
            this.tabParameters.Location = new System.Drawing.Point(12, 111);
            this.tabParameters.Name = "tabParameters";
            this.tabParameters.SelectedTabFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabParameters.SelectedTabIndex = 0;
            this.tabParameters.Size = new System.Drawing.Size(799, 430);
            this.tabParameters.Style = DevComponents.DotNetBar.eTabStripStyle.RoundHeader;
            this.tabParameters.TabIndex = 9;
            this.tabParameters.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabParameters.Tabs.Add(this.tabItemDevice);
            this.tabParameters.Tabs.Add(this.tabItemInput);
            this.tabParameters.Tabs.Add(this.tabControl);
            this.tabParameters.Tabs.Add(this.tabItemOutput);
            this.tabParameters.Text = "tabControl1";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.tabControlPanel1.Controls.Add(this.ipSamplingPeriod);
            this.tabControlPanel1.Controls.Add(this.lblAtSamplingPeriodRange);
            this.tabControlPanel1.Controls.Add(this.lblAtSamplingPeriod);
            this.tabControlPanel1.Controls.Add(this.lblAlarms);
            this.tabControlPanel1.Controls.Add(this.chkDataRegisterInput);
            this.tabControlPanel1.Controls.Add(this.cmbAnalogInput);
            this.tabControlPanel1.Controls.Add(this.cmbNodeNumberInput);
            this.tabControlPanel1.Controls.Add(this.cmbModuleType);
            this.tabControlPanel1.Controls.Add(this.rdbInputTextDirectly);
            this.tabControlPanel1.Controls.Add(this.lblProcessVariable);
            this.tabControlPanel1.Controls.Add(this.grpDataRegisterInput);
            this.tabControlPanel1.Controls.Add(this.grdAlarmSettings);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(799, 405);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.SystemColors.ActiveBorder;
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Bottom | DevComponents.DotNetBar.eBorderSide.Left) 
            | DevComponents.DotNetBar.eBorderSide.Right)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 2;
            this.tabControlPanel1.TabItem = this.tabItemInput;
            // 
            // ipSamplingPeriod
            // 
            this.ipSamplingPeriod.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipSamplingPeriod.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipSamplingPeriod.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipSamplingPeriod.DisplayFormat = "0.00";
            this.ipSamplingPeriod.Increment = 0.01D;
            this.ipSamplingPeriod.Location = new System.Drawing.Point(185, 185);
            this.ipSamplingPeriod.MaxValue = 100D;
            this.ipSamplingPeriod.MinValue = 0.01D;
            this.ipSamplingPeriod.Name = "ipSamplingPeriod";
            this.ipSamplingPeriod.ShowUpDown = true;
            this.ipSamplingPeriod.Size = new System.Drawing.Size(118, 21);
            this.ipSamplingPeriod.TabIndex = 48;
            this.ipSamplingPeriod.Value = 0.012D;
            // 
            // lblAtSamplingPeriodRange
            // 
            this.lblAtSamplingPeriodRange.AutoSize = true;
            this.lblAtSamplingPeriodRange.BackColor = System.Drawing.Color.Transparent;
            this.lblAtSamplingPeriodRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAtSamplingPeriodRange.Location = new System.Drawing.Point(327, 188);
            this.lblAtSamplingPeriodRange.Name = "lblAtSamplingPeriodRange";
            this.lblAtSamplingPeriodRange.Size = new System.Drawing.Size(97, 17);
            this.lblAtSamplingPeriodRange.TabIndex = 49;
            this.lblAtSamplingPeriodRange.Tag = "TXT=SAMPLING_PERIOD_2;";
            this.lblAtSamplingPeriodRange.Text = "(0.01 to 100.00) s";
            // 
            // lblAtSamplingPeriod
            // 
            this.lblAtSamplingPeriod.AutoSize = true;
            this.lblAtSamplingPeriod.BackColor = System.Drawing.Color.Transparent;
            this.lblAtSamplingPeriod.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAtSamplingPeriod.Location = new System.Drawing.Point(15, 185);
            this.lblAtSamplingPeriod.Name = "lblAtSamplingPeriod";
            this.lblAtSamplingPeriod.Size = new System.Drawing.Size(91, 17);
            this.lblAtSamplingPeriod.TabIndex = 47;
            this.lblAtSamplingPeriod.Tag = "TXT=PID_SAMPLING_PERIOD_2;";
            this.lblAtSamplingPeriod.Text = "Sampling period:";
            // 
            // lblAlarms
            // 
            this.lblAlarms.AutoSize = true;
            this.lblAlarms.BackColor = System.Drawing.Color.Transparent;
            this.lblAlarms.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAlarms.Location = new System.Drawing.Point(15, 212);
            this.lblAlarms.Name = "lblAlarms";
            this.lblAlarms.Size = new System.Drawing.Size(44, 17);
            this.lblAlarms.TabIndex = 47;
            this.lblAlarms.Tag = "TXT=TEMP_MODULE_WARNINGS;";
            this.lblAlarms.Text = "Alarms:";
            // 
            // chkDataRegisterInput
            // 
            this.chkDataRegisterInput.AutoSize = true;
            this.chkDataRegisterInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkDataRegisterInput.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkDataRegisterInput.Checked = true;
            this.chkDataRegisterInput.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDataRegisterInput.CheckValue = "Y";
            this.chkDataRegisterInput.EnableMnemonicWithAltKeyOnly = true;
            this.chkDataRegisterInput.Location = new System.Drawing.Point(189, 35);
            this.chkDataRegisterInput.Name = "chkDataRegisterInput";
            this.chkDataRegisterInput.Size = new System.Drawing.Size(98, 17);
            this.chkDataRegisterInput.TabIndex = 32;
            this.chkDataRegisterInput.Tag = "TXT=TEMP_MODULE_DR;";
            this.chkDataRegisterInput.Text = "Data Register:";
            this.chkDataRegisterInput.CheckedChanged += new System.EventHandler(this.DataRegister_CheckedChanged);
            // 
            // cmbAnalogInput
            // 
            this.cmbAnalogInput.DisplayMember = "Text";
            this.cmbAnalogInput.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAnalogInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnalogInput.FormattingEnabled = true;
            this.cmbAnalogInput.ItemHeight = 15;
            this.cmbAnalogInput.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2,
            this.comboItem3,
            this.comboItem4,
            this.comboItem5,
            this.comboItem6});
            this.cmbAnalogInput.Location = new System.Drawing.Point(460, 11);
            this.cmbAnalogInput.Name = "cmbAnalogInput";
            this.cmbAnalogInput.Size = new System.Drawing.Size(121, 21);
            this.cmbAnalogInput.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbAnalogInput.TabIndex = 30;
            this.cmbAnalogInput.SelectedIndexChanged += new System.EventHandler(this.cmbAnalogInput_SelectedIndexChanged);
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "AI000";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "AI001";
            // 
            // comboItem3
            // 
            this.comboItem3.Text = "AI002";
            // 
            // comboItem4
            // 
            this.comboItem4.Text = "AI003";
            // 
            // comboItem5
            // 
            this.comboItem5.Text = "AI004";
            // 
            // comboItem6
            // 
            this.comboItem6.Text = "AI005";
            // 
            // cmbNodeNumberInput
            // 
            this.cmbNodeNumberInput.DisplayMember = "Text";
            this.cmbNodeNumberInput.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbNodeNumberInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNodeNumberInput.FormattingEnabled = true;
            this.cmbNodeNumberInput.ItemHeight = 15;
            this.cmbNodeNumberInput.Location = new System.Drawing.Point(352, 11);
            this.cmbNodeNumberInput.Name = "cmbNodeNumberInput";
            this.cmbNodeNumberInput.Size = new System.Drawing.Size(85, 21);
            this.cmbNodeNumberInput.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbNodeNumberInput.TabIndex = 30;
            this.cmbNodeNumberInput.SelectedIndexChanged += new System.EventHandler(this.cmbNodeNumberInput_SelectedIndexChanged);
            // 
            // cmbModuleType
            // 
            this.cmbModuleType.DisplayMember = "Text";
            this.cmbModuleType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbModuleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModuleType.FormattingEnabled = true;
            this.cmbModuleType.ItemHeight = 15;
            this.cmbModuleType.Location = new System.Drawing.Point(352, 11);
            this.cmbModuleType.Name = "cmbModuleType";
            this.cmbModuleType.Size = new System.Drawing.Size(121, 21);
            this.cmbModuleType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbModuleType.TabIndex = 30;
            this.cmbModuleType.SelectedIndexChanged += new System.EventHandler(this.cmbModuleType_SelectedIndexChanged);
            // 
            // rdbInputTextDirectly
            // 
            this.rdbInputTextDirectly.AutoSize = true;
            this.rdbInputTextDirectly.BackColor = System.Drawing.Color.Transparent;
            this.rdbInputTextDirectly.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbInputTextDirectly.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbInputTextDirectly.Checked = true;
            this.rdbInputTextDirectly.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rdbInputTextDirectly.CheckValue = "Y";
            this.rdbInputTextDirectly.EnableMnemonicWithAltKeyOnly = true;
            this.rdbInputTextDirectly.Location = new System.Drawing.Point(189, 13);
            this.rdbInputTextDirectly.Name = "rdbInputTextDirectly";
            this.rdbInputTextDirectly.Size = new System.Drawing.Size(95, 17);
            this.rdbInputTextDirectly.TabIndex = 29;
            this.rdbInputTextDirectly.Tag = "TXT=ANALOG_INPUT_11;";
            this.rdbInputTextDirectly.Text = "Analog Input:";
            this.rdbInputTextDirectly.CheckedChanged += new System.EventHandler(this.AnalogInput_CheckedChanged);
            // 
            // lblProcessVariable
            // 
            this.lblProcessVariable.AutoSize = true;
            this.lblProcessVariable.BackColor = System.Drawing.SystemColors.Control;
            this.lblProcessVariable.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblProcessVariable.Location = new System.Drawing.Point(15, 13);
            this.lblProcessVariable.Name = "lblProcessVariable";
            this.lblProcessVariable.Size = new System.Drawing.Size(104, 17);
            this.lblProcessVariable.TabIndex = 28;
            this.lblProcessVariable.Tag = "TXT=PROCESS_VALUE_1;";
            this.lblProcessVariable.Text = "Process Value (PV):";
            // 
            // grpDataRegisterInput
            // 
            this.grpDataRegisterInput.AutoScroll = true;
            this.grpDataRegisterInput.BackColor = System.Drawing.Color.Transparent;
            this.grpDataRegisterInput.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpDataRegisterInput.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpDataRegisterInput.Controls.Add(this.lblMinValueRangeForPV);
            this.grpDataRegisterInput.Controls.Add(this.lblMaxValueRangeForPV);
            this.grpDataRegisterInput.Controls.Add(this.diMinimum);
            this.grpDataRegisterInput.Controls.Add(this.diMaximum);
            this.grpDataRegisterInput.Controls.Add(this.cmbDataType);
            this.grpDataRegisterInput.Controls.Add(this.txtTagName);
            this.grpDataRegisterInput.Controls.Add(this.lblMinimum);
            this.grpDataRegisterInput.Controls.Add(this.lblMaximum);
            this.grpDataRegisterInput.Controls.Add(this.lblDataType);
            this.grpDataRegisterInput.Controls.Add(this.lblDevice);
            this.grpDataRegisterInput.DrawTitleBox = false;
            this.grpDataRegisterInput.Location = new System.Drawing.Point(183, 45);
            this.grpDataRegisterInput.Name = "grpDataRegisterInput";
            this.grpDataRegisterInput.Size = new System.Drawing.Size(475, 135);
            this.grpDataRegisterInput.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpDataRegisterInput.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpDataRegisterInput.Style.BackColorGradientAngle = 90;
            this.grpDataRegisterInput.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDataRegisterInput.Style.BorderBottomWidth = 1;
            this.grpDataRegisterInput.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpDataRegisterInput.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDataRegisterInput.Style.BorderLeftWidth = 1;
            this.grpDataRegisterInput.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDataRegisterInput.Style.BorderRightWidth = 1;
            this.grpDataRegisterInput.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDataRegisterInput.Style.BorderTopWidth = 1;
            this.grpDataRegisterInput.Style.CornerDiameter = 4;
            this.grpDataRegisterInput.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpDataRegisterInput.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grpDataRegisterInput.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpDataRegisterInput.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpDataRegisterInput.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpDataRegisterInput.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpDataRegisterInput.TabIndex = 16;
            this.grpDataRegisterInput.Tag = "";
            // 
            // lblMinValueRangeForPV
            // 
            this.lblMinValueRangeForPV.AutoSize = true;
            this.lblMinValueRangeForPV.BackColor = System.Drawing.Color.Transparent;
            this.lblMinValueRangeForPV.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMinValueRangeForPV.Location = new System.Drawing.Point(304, 105);
            this.lblMinValueRangeForPV.Name = "lblMinValueRangeForPV";
            this.lblMinValueRangeForPV.Size = new System.Drawing.Size(66, 17);
            this.lblMinValueRangeForPV.TabIndex = 285;
            this.lblMinValueRangeForPV.Tag = "";
            this.lblMinValueRangeForPV.Text = "({0} to {1})";
            // 
            // lblMaxValueRangeForPV
            // 
            this.lblMaxValueRangeForPV.AutoSize = true;
            this.lblMaxValueRangeForPV.BackColor = System.Drawing.Color.Transparent;
            this.lblMaxValueRangeForPV.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMaxValueRangeForPV.Location = new System.Drawing.Point(304, 72);
            this.lblMaxValueRangeForPV.Name = "lblMaxValueRangeForPV";
            this.lblMaxValueRangeForPV.Size = new System.Drawing.Size(66, 17);
            this.lblMaxValueRangeForPV.TabIndex = 284;
            this.lblMaxValueRangeForPV.Tag = "";
            this.lblMaxValueRangeForPV.Text = "({0} to {1})";
            // 
            // diMinimum
            // 
            this.diMinimum.Location = new System.Drawing.Point(166, 100);
            this.diMinimum.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.diMinimum.Minimum = new decimal(new int[] {
            32768,
            0,
            0,
            -2147483648});
            this.diMinimum.Name = "diMinimum";
            this.diMinimum.Size = new System.Drawing.Size(119, 21);
            this.diMinimum.TabIndex = 40;
            this.diMinimum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.diMinimum.MouseLeave += new System.EventHandler(this.diMaximum_MouseLeave);
            this.diMinimum.Leave += new System.EventHandler(this.diMinimum_Leave);
            // 
            // diMaximum
            // 
            this.diMaximum.Location = new System.Drawing.Point(166, 72);
            this.diMaximum.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.diMaximum.Minimum = new decimal(new int[] {
            32768,
            0,
            0,
            -2147483648});
            this.diMaximum.Name = "diMaximum";
            this.diMaximum.Size = new System.Drawing.Size(118, 21);
            this.diMaximum.TabIndex = 38;
            this.diMaximum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.diMaximum.MouseLeave += new System.EventHandler(this.diMaximum_MouseLeave);
            this.diMaximum.Leave += new System.EventHandler(this.diMaximum_Leave);
            // 
            // cmbDataType
            // 
            this.cmbDataType.DisplayMember = "Text";
            this.cmbDataType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataType.FormattingEnabled = true;
            this.cmbDataType.ItemHeight = 15;
            this.cmbDataType.Items.AddRange(new object[] {
            this.comboItem7,
            this.comboItem8});
            this.cmbDataType.Location = new System.Drawing.Point(166, 43);
            this.cmbDataType.Name = "cmbDataType";
            this.cmbDataType.Size = new System.Drawing.Size(119, 21);
            this.cmbDataType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbDataType.TabIndex = 36;
            this.cmbDataType.Tag = "";
            this.cmbDataType.SelectedIndexChanged += new System.EventHandler(this.cmbDataType_SelectedIndexChanged);
            // 
            // comboItem7
            // 
            this.comboItem7.Text = "Integer (I)";
            // 
            // comboItem8
            // 
            this.comboItem8.Text = "Word (W)";
            // 
            // txtTagName
            // 
            this.txtTagName.AcceptsReturn = true;
            this.txtTagName.BackColor = System.Drawing.SystemColors.Control;
            this.txtTagName.Border.Class = "TextBoxBorder";
            this.txtTagName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTagName.Enabled = false;
            this.txtTagName.ForeColor = System.Drawing.Color.Black;
            this.txtTagName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtTagName.Location = new System.Drawing.Point(166, 12);
            this.txtTagName.MaxLength = 20;
            this.txtTagName.Name = "txtTagName";
            this.txtTagName.Size = new System.Drawing.Size(119, 21);
            this.txtTagName.TabIndex = Y_CH0;
            // 
            // lblMinimum
            // 
            this.lblMinimum.AutoSize = true;
            this.lblMinimum.BackColor = System.Drawing.Color.Transparent;
            this.lblMinimum.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMinimum.Location = new System.Drawing.Point(12, 100);
            this.lblMinimum.Name = "lblMinimum";
            this.lblMinimum.Size = new System.Drawing.Size(83, 17);
            this.lblMinimum.TabIndex = 39;
            this.lblMinimum.Tag = "TXT=MINIMUM_VALUE_1;";
            this.lblMinimum.Text = "Minimum Value";
            // 
            // lblMaximum
            // 
            this.lblMaximum.AutoSize = true;
            this.lblMaximum.BackColor = System.Drawing.Color.Transparent;
            this.lblMaximum.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMaximum.Location = new System.Drawing.Point(12, 70);
            this.lblMaximum.Name = "lblMaximum";
            this.lblMaximum.Size = new System.Drawing.Size(88, 17);
            this.lblMaximum.TabIndex = 37;
            this.lblMaximum.Tag = "TXT=MAXIMUM_VALUE_1;";
            this.lblMaximum.Text = "Maximum value:";
            // 
            // lblDataType
            // 
            this.lblDataType.AutoSize = true;
            this.lblDataType.BackColor = System.Drawing.Color.Transparent;
            this.lblDataType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataType.Location = new System.Drawing.Point(12, 43);
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.Size = new System.Drawing.Size(62, 17);
            this.lblDataType.TabIndex = 35;
            this.lblDataType.Tag = "TXT=DATA TYPE_1;";
            this.lblDataType.Text = "Data Type:";
            // 
            // lblDevice
            // 
            this.lblDevice.AutoSize = true;
            this.lblDevice.BackColor = System.Drawing.Color.Transparent;
            this.lblDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDevice.Location = new System.Drawing.Point(12, 13);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(86, 17);
            this.lblDevice.TabIndex = 33;
            this.lblDevice.Tag = "TXT=ALLOCATION_NUMBER_1;";
            this.lblDevice.Text = "Device Address:";
            // 
            // grdAlarmSettings
            // 
            this.grdAlarmSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            backColorBlend1.Colors = new System.Drawing.Color[] {
        System.Drawing.SystemColors.Control};
            background1.BackColorBlend = backColorBlend1;
            this.grdAlarmSettings.DefaultVisualStyles.GridPanelStyle.Background = background1;
            this.grdAlarmSettings.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdAlarmSettings.LicenseKey = "YOUR_SUPERGRID_LICENSE_KEY";
            this.grdAlarmSettings.Location = new System.Drawing.Point(15, 233);
            this.grdAlarmSettings.Name = "grdAlarmSettings";
            this.grdAlarmSettings.PrimaryGrid.AutoGenerateColumns = false;
            this.grdAlarmSettings.PrimaryGrid.AutoHideDeletedRows = false;
            this.grdAlarmSettings.PrimaryGrid.CellDragBehavior = DevComponents.DotNetBar.SuperGrid.CellDragBehavior.None;
            this.grdAlarmSettings.PrimaryGrid.ColumnDragBehavior = DevComponents.DotNetBar.SuperGrid.ColumnDragBehavior.None;
            this.grdAlarmSettings.PrimaryGrid.ColumnHeaderClickBehavior = DevComponents.DotNetBar.SuperGrid.ColumnHeaderClickBehavior.None;
            gridColumn1.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.None;
            gridColumn1.CellStyles.Default.Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.TopRight;
            gridColumn1.ColumnSortMode = DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None;
            gridColumn1.HeaderStyles.Default.Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleLeft;
            background2.BackColorBlend = backColorBlend1;
            gridColumn1.HeaderStyles.Default.Background = background2;
            gridColumn1.HeaderStyles.Default.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            gridColumn1.HeaderStyles.Default.TextColor = System.Drawing.Color.Black;
            gridColumn1.HeaderText = "";
            gridColumn1.Name = "`";
            gridColumn1.ResizeMode = DevComponents.DotNetBar.SuperGrid.ColumnResizeMode.None;
            gridColumn1.Width = 50;
            gridColumn2.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.None;
            gridColumn2.CellStyles.Default.Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.TopRight;
            gridColumn2.CellStyles.Default.Font = new System.Drawing.Font("Tahoma", 8.25F);
            gridColumn2.ColumnSortMode = DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None;
            gridColumn2.EditorType = null;
            gridColumn2.HeaderStyles.Default.Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleLeft;
            background3.BackColorBlend = backColorBlend1;
            gridColumn2.HeaderStyles.Default.Background = background3;
            gridColumn2.HeaderStyles.Default.Font = new System.Drawing.Font("Tahoma", 8.25F);
            gridColumn2.HeaderStyles.Default.TextColor = System.Drawing.Color.Black;
            gridColumn2.HeaderText = "Alarm Type";
            gridColumn2.Name = "AlarmTypeColumn";
            gridColumn2.ResizeMode = DevComponents.DotNetBar.SuperGrid.ColumnResizeMode.None;
            gridColumn2.Width = 270;
            gridColumn3.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.None;
            gridColumn3.CellStyles.Default.Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleCenter;
            gridColumn3.CellStyles.Default.Font = new System.Drawing.Font("Tahoma", 8.25F);
            gridColumn3.ColumnSortMode = DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None;
            gridColumn3.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            gridColumn3.HeaderStyles.Default.Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleLeft;
            background4.BackColorBlend = backColorBlend1;
            gridColumn3.HeaderStyles.Default.Background = background4;
            gridColumn3.HeaderStyles.Default.Font = new System.Drawing.Font("Tahoma", 8.25F);
            gridColumn3.HeaderStyles.Default.TextColor = System.Drawing.Color.Black;
            gridColumn3.HeaderText = "Alarm Value";
            gridColumn3.Name = "AlarmPresetColumn";
            gridColumn3.ResizeMode = DevComponents.DotNetBar.SuperGrid.ColumnResizeMode.None;
            gridColumn3.Width = 80;
            gridColumn4.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.None;
            gridColumn4.CellStyles.Default.Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleCenter;
            gridColumn4.CellStyles.Default.Font = new System.Drawing.Font("Tahoma", 8.25F);
            gridColumn4.ColumnSortMode = DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None;
            gridColumn4.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            gridColumn4.HeaderStyles.Default.Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleLeft;
            background5.BackColorBlend = backColorBlend1;
            gridColumn4.HeaderStyles.Default.Background = background5;
            gridColumn4.HeaderStyles.Default.Font = new System.Drawing.Font("Tahoma", 8.25F);
            gridColumn4.HeaderStyles.Default.TextColor = System.Drawing.Color.Black;
            gridColumn4.HeaderText = "Hysteresis";
            gridColumn4.Name = "AlarmHysteresisColumn";
            gridColumn4.ResizeMode = DevComponents.DotNetBar.SuperGrid.ColumnResizeMode.None;
            gridColumn4.Width = 175;
            gridColumn5.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.AllCells;
            gridColumn5.CellStyles.Default.Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleCenter;
            gridColumn5.CellStyles.Default.Font = new System.Drawing.Font("Tahoma", 8.25F);
            gridColumn5.ColumnSortMode = DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None;
            gridColumn5.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl);
            gridColumn5.HeaderStyles.Default.Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleLeft;
            background6.BackColorBlend = backColorBlend1;
            gridColumn5.HeaderStyles.Default.Background = background6;
            gridColumn5.HeaderStyles.Default.Font = new System.Drawing.Font("Tahoma", 8.25F);
            gridColumn5.HeaderStyles.Default.TextColor = System.Drawing.Color.Black;
            gridColumn5.HeaderText = "Delay Time (0 to 10000 sec)";
            gridColumn5.Name = "AlarmTimerColumn";
            gridColumn5.ResizeMode = DevComponents.DotNetBar.SuperGrid.ColumnResizeMode.None;
            gridColumn5.Width = 110;
            this.grdAlarmSettings.PrimaryGrid.Columns.Add(gridColumn1);
            this.grdAlarmSettings.PrimaryGrid.Columns.Add(gridColumn2);
            this.grdAlarmSettings.PrimaryGrid.Columns.Add(gridColumn3);
            this.grdAlarmSettings.PrimaryGrid.Columns.Add(gridColumn4);
            this.grdAlarmSettings.PrimaryGrid.Columns.Add(gridColumn5);
            this.grdAlarmSettings.PrimaryGrid.DefaultRowHeight = 24;
            this.grdAlarmSettings.PrimaryGrid.MouseEditMode = DevComponents.DotNetBar.SuperGrid.MouseEditMode.SingleClick;
            gridCell3.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl);
            gridCell3.RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            gridCell3.Value = 0;
            gridRow1.Cells.Add(gridCell1);
            gridRow1.Cells.Add(gridCell2);
            gridRow1.Cells.Add(gridCell3);
            gridRow1.Cells.Add(gridCell4);
            gridRow1.Cells.Add(gridCell5);
            gridCell8.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl);
            gridCell8.RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            gridCell8.Value = 0;
            gridRow2.Cells.Add(gridCell6);
            gridRow2.Cells.Add(gridCell7);
            gridRow2.Cells.Add(gridCell8);
            gridRow2.Cells.Add(gridCell9);
            gridRow2.Cells.Add(gridCell10);
            gridCell13.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl);
            gridCell13.RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            gridCell13.Value = 0;
            gridCell14.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl);
            gridCell14.RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            gridCell14.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            gridCell15.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl);
            gridRow3.Cells.Add(gridCell11);
            gridRow3.Cells.Add(gridCell12);
            gridRow3.Cells.Add(gridCell13);
            gridRow3.Cells.Add(gridCell14);
            gridRow3.Cells.Add(gridCell15);
            gridCell18.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl);
            gridCell18.RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            gridCell18.Value = 0;
            gridCell19.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl);
            gridCell19.RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            gridCell19.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            gridCell20.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl);
            gridRow4.Cells.Add(gridCell16);
            gridRow4.Cells.Add(gridCell17);
            gridRow4.Cells.Add(gridCell18);
            gridRow4.Cells.Add(gridCell19);
            gridRow4.Cells.Add(gridCell20);
            gridCell23.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl);
            gridCell23.RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            gridCell23.Value = 0;
            gridCell24.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl);
            gridCell24.RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            gridCell24.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            gridCell25.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl);
            gridRow5.Cells.Add(gridCell21);
            gridRow5.Cells.Add(gridCell22);
            gridRow5.Cells.Add(gridCell23);
            gridRow5.Cells.Add(gridCell24);
            gridRow5.Cells.Add(gridCell25);
            gridCell28.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl);
            gridCell28.RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            gridCell28.Value = 0;
            gridCell29.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl);
            gridCell29.RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            gridCell29.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            gridCell30.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridIntegerInputEditControl);
            gridRow6.Cells.Add(gridCell26);
            gridRow6.Cells.Add(gridCell27);
            gridRow6.Cells.Add(gridCell28);
            gridRow6.Cells.Add(gridCell29);
            gridRow6.Cells.Add(gridCell30);
            this.grdAlarmSettings.PrimaryGrid.Rows.Add(gridRow1);
            this.grdAlarmSettings.PrimaryGrid.Rows.Add(gridRow2);
            this.grdAlarmSettings.PrimaryGrid.Rows.Add(gridRow3);
            this.grdAlarmSettings.PrimaryGrid.Rows.Add(gridRow4);
            this.grdAlarmSettings.PrimaryGrid.Rows.Add(gridRow5);
            this.grdAlarmSettings.PrimaryGrid.Rows.Add(gridRow6);
            this.grdAlarmSettings.PrimaryGrid.ShowRowHeaders = false;
            this.grdAlarmSettings.PrimaryGrid.Title.RowHeaderVisibility = DevComponents.DotNetBar.SuperGrid.RowHeaderVisibility.Never;
            this.grdAlarmSettings.Size = new System.Drawing.Size(773, 100);
            this.grdAlarmSettings.TabIndex = 17;
            // 
            // tabItemInput
            // 
            this.tabItemInput.AttachedControl = this.tabControlPanel1;
            this.tabItemInput.Name = "tabItemInput";
            this.tabItemInput.Tag = "TXT=INPUT_0;";
            this.tabItemInput.Text = "Input";
            // 
            // tabIpnlDevice
            // 
            this.tabIpnlDevice.CanvasColor = System.Drawing.SystemColors.Control;
            this.tabIpnlDevice.Controls.Add(this.txtS4Comment);
            this.tabIpnlDevice.Controls.Add(this.txtS4AllocationNo);
            this.tabIpnlDevice.Controls.Add(this.txtS4TagName);
            this.tabIpnlDevice.Controls.Add(this.lblS4);
            this.tabIpnlDevice.Controls.Add(this.btnTagNameEditor2);
            this.tabIpnlDevice.Controls.Add(this.txtSource2Comment);
            this.tabIpnlDevice.Controls.Add(this.txtSource2AllocationNo);
            this.tabIpnlDevice.Controls.Add(this.txtSource2TagName);
            this.tabIpnlDevice.Controls.Add(this.lblS2);
            this.tabIpnlDevice.Controls.Add(this.btnTagNameEditor3);
            this.tabIpnlDevice.Controls.Add(this.txtSource3Comment);
            this.tabIpnlDevice.Controls.Add(this.txtSource3AllocationNo);
            this.tabIpnlDevice.Controls.Add(this.txtSource3TagName);
            this.tabIpnlDevice.Controls.Add(this.lblS3);
            this.tabIpnlDevice.Controls.Add(this.btnTagNameEditor1);
            this.tabIpnlDevice.Controls.Add(this.txtSource1Comment);
            this.tabIpnlDevice.Controls.Add(this.txtSource1AllocationNo);
            this.tabIpnlDevice.Controls.Add(this.txtSource1TagName);
            this.tabIpnlDevice.Controls.Add(this.lblS1);
            this.tabIpnlDevice.Controls.Add(this.m_labelComment);
            this.tabIpnlDevice.Controls.Add(this.m_labelAllocationNumber);
            this.tabIpnlDevice.Controls.Add(this.m_lblTagName);
            this.tabIpnlDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabIpnlDevice.Location = new System.Drawing.Point(0, 25);
            this.tabIpnlDevice.Name = "tabIpnlDevice";
            this.tabIpnlDevice.Padding = new System.Windows.Forms.Padding(1);
            this.tabIpnlDevice.Size = new System.Drawing.Size(799, 405);
            this.tabIpnlDevice.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabIpnlDevice.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabIpnlDevice.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabIpnlDevice.Style.BorderColor.Color = System.Drawing.SystemColors.ActiveBorder;
            this.tabIpnlDevice.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Bottom | DevComponents.DotNetBar.eBorderSide.Left) 
            | DevComponents.DotNetBar.eBorderSide.Right)));
            this.tabIpnlDevice.Style.GradientAngle = 90;
            this.tabIpnlDevice.TabIndex = 1;
            this.tabIpnlDevice.TabItem = this.tabItemDevice;
            // 
            // txtS4Comment
            // 
            this.txtS4Comment.AcceptsReturn = true;
            this.txtS4Comment.Border.Class = "TextBoxBorder";
            this.txtS4Comment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtS4Comment.Enabled = false;
            this.txtS4Comment.Location = new System.Drawing.Point(620, 110);
            this.txtS4Comment.MaxLength = 255;
            this.txtS4Comment.Multiline = true;
            this.txtS4Comment.Name = "txtS4Comment";
            this.txtS4Comment.Size = new System.Drawing.Size(117, 100);
            this.txtS4Comment.TabIndex = 27;
            this.txtS4Comment.TextChanged += new System.EventHandler(this.txtSource4Comment_TextChanged);
            this.txtS4Comment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSource4Comment_KeyDown);
            // 
            // txtS4AllocationNo
            // 
            this.txtS4AllocationNo.BackColor = System.Drawing.SystemColors.Control;
            this.txtS4AllocationNo.Border.Class = "TextBoxBorder";
            this.txtS4AllocationNo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtS4AllocationNo.Enabled = false;
            this.txtS4AllocationNo.Location = new System.Drawing.Point(620, 62);
            this.txtS4AllocationNo.Name = "txtS4AllocationNo";
            this.txtS4AllocationNo.Size = new System.Drawing.Size(117, 21);
            this.txtS4AllocationNo.TabIndex = 26;
            this.txtS4AllocationNo.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            // 
            // txtS4TagName
            // 
            this.txtS4TagName.BackColor = System.Drawing.SystemColors.Control;
            this.txtS4TagName.Border.Class = "TextBoxBorder";
            this.txtS4TagName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtS4TagName.Enabled = false;
            this.txtS4TagName.Location = new System.Drawing.Point(620, 35);
            this.txtS4TagName.MaxLength = 20;
            this.txtS4TagName.Name = "txtS4TagName";
            this.txtS4TagName.Size = new System.Drawing.Size(117, 21);
            this.txtS4TagName.TabIndex = 25;
            this.txtS4TagName.Tag = "4";
            this.txtS4TagName.TextChanged += new System.EventHandler(this.txtTagName_TextChanged);
            this.txtS4TagName.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtS4TagName.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            this.txtS4TagName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTagName_KeyDown);
            this.txtS4TagName.Leave += new System.EventHandler(this.txtTagName_Leave);
            // 
            // lblS4
            // 
            this.lblS4.AutoSize = true;
            this.lblS4.BackColor = System.Drawing.SystemColors.Control;
            this.lblS4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblS4.Location = new System.Drawing.Point(620, 12);
            this.lblS4.Name = "lblS4";
            this.lblS4.Size = new System.Drawing.Size(76, 17);
            this.lblS4.TabIndex = 24;
            this.lblS4.Tag = "TXT=SET_POINT4_1;";
            this.lblS4.Text = "S4 (Set Point)";
            // 
            // btnTagNameEditor2
            // 
            this.btnTagNameEditor2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTagNameEditor2.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnTagNameEditor2.Location = new System.Drawing.Point(407, 37);
            this.btnTagNameEditor2.Name = "btnTagNameEditor2";
            this.btnTagNameEditor2.Size = new System.Drawing.Size(18, 17);
            this.btnTagNameEditor2.TabIndex = 285;
            this.btnTagNameEditor2.TabStop = false;
            this.btnTagNameEditor2.Tag = "2";
            this.btnTagNameEditor2.Text = "...";
            this.btnTagNameEditor2.Click += new System.EventHandler(this.btnTagNameEditor_Click);
            // 
            // txtSource2Comment
            // 
            this.txtSource2Comment.AcceptsReturn = true;
            this.txtSource2Comment.Border.Class = "TextBoxBorder";
            this.txtSource2Comment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSource2Comment.Enabled = false;
            this.txtSource2Comment.Location = new System.Drawing.Point(310, 110);
            this.txtSource2Comment.MaxLength = 255;
            this.txtSource2Comment.Multiline = true;
            this.txtSource2Comment.Name = "txtSource2Comment";
            this.txtSource2Comment.Size = new System.Drawing.Size(117, 100);
            this.txtSource2Comment.TabIndex = 18;
            this.txtSource2Comment.TextChanged += new System.EventHandler(this.txtSource2Comment_TextChanged);
            this.txtSource2Comment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSource2Comment_KeyDown);
            // 
            // txtSource2AllocationNo
            // 
            this.txtSource2AllocationNo.Border.Class = "TextBoxBorder";
            this.txtSource2AllocationNo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSource2AllocationNo.Enabled = false;
            this.txtSource2AllocationNo.Location = new System.Drawing.Point(310, 62);
            this.txtSource2AllocationNo.Name = "txtSource2AllocationNo";
            this.txtSource2AllocationNo.Size = new System.Drawing.Size(117, 21);
            this.txtSource2AllocationNo.TabIndex = 17;
            this.txtSource2AllocationNo.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            // 
            // txtSource2TagName
            // 
            this.txtSource2TagName.Border.Class = "TextBoxBorder";
            this.txtSource2TagName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSource2TagName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtSource2TagName.IsExistAutoCompListData = false;
            this.txtSource2TagName.IsItemSelectedEnter = false;
            this.txtSource2TagName.Location = new System.Drawing.Point(310, 35);
            this.txtSource2TagName.MaxLength = 20;
            this.txtSource2TagName.Name = "txtSource2TagName";
            this.txtSource2TagName.Size = new System.Drawing.Size(117, 21);
            this.txtSource2TagName.TabIndex = 16;
            this.txtSource2TagName.Tag = "2";
            this.txtSource2TagName.TextChanged += new System.EventHandler(this.txtTagName_TextChanged);
            this.txtSource2TagName.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtSource2TagName.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            this.txtSource2TagName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTagName_KeyDown);
            this.txtSource2TagName.Leave += new System.EventHandler(this.txtTagName_Leave);
            // 
            // lblS2
            // 
            this.lblS2.AutoSize = true;
            this.lblS2.BackColor = System.Drawing.SystemColors.Control;
            this.lblS2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblS2.Location = new System.Drawing.Point(310, 12);
            this.lblS2.Name = "lblS2";
            this.lblS2.Size = new System.Drawing.Size(122, 17);
            this.lblS2.TabIndex = 15;
            this.lblS2.Tag = "TXT=INITIALIZATION_INPUT_1;";
            this.lblS2.Text = "S2 (Initialization Input)";
            // 
            // btnTagNameEditor3
            // 
            this.btnTagNameEditor3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTagNameEditor3.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnTagNameEditor3.Location = new System.Drawing.Point(562, 37);
            this.btnTagNameEditor3.Name = "btnTagNameEditor3";
            this.btnTagNameEditor3.Size = new System.Drawing.Size(18, 17);
            this.btnTagNameEditor3.TabIndex = 283;
            this.btnTagNameEditor3.TabStop = false;
            this.btnTagNameEditor3.Tag = "3";
            this.btnTagNameEditor3.Text = "...";
            this.btnTagNameEditor3.Click += new System.EventHandler(this.btnTagNameEditor_Click);
            // 
            // txtSource3Comment
            // 
            this.txtSource3Comment.AcceptsReturn = true;
            this.txtSource3Comment.Border.Class = "TextBoxBorder";
            this.txtSource3Comment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSource3Comment.Enabled = false;
            this.txtSource3Comment.Location = new System.Drawing.Point(X_CONTROL_LEFT, 110);
            this.txtSource3Comment.MaxLength = 255;
            this.txtSource3Comment.Multiline = true;
            this.txtSource3Comment.Name = "txtSource3Comment";
            this.txtSource3Comment.Size = new System.Drawing.Size(117, 100);
            this.txtSource3Comment.TabIndex = 23;
            this.txtSource3Comment.TextChanged += new System.EventHandler(this.txtSource3Comment_TextChanged);
            this.txtSource3Comment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSource3Comment_KeyDown);
            // 
            // txtSource3AllocationNo
            // 
            this.txtSource3AllocationNo.Border.Class = "TextBoxBorder";
            this.txtSource3AllocationNo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSource3AllocationNo.Enabled = false;
            this.txtSource3AllocationNo.Location = new System.Drawing.Point(X_CONTROL_LEFT, 62);
            this.txtSource3AllocationNo.Name = "txtSource3AllocationNo";
            this.txtSource3AllocationNo.Size = new System.Drawing.Size(117, 21);
            this.txtSource3AllocationNo.TabIndex = 22;
            this.txtSource3AllocationNo.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            // 
            // txtSource3TagName
            // 
            this.txtSource3TagName.Border.Class = "TextBoxBorder";
            this.txtSource3TagName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSource3TagName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtSource3TagName.IsExistAutoCompListData = false;
            this.txtSource3TagName.IsItemSelectedEnter = false;
            this.txtSource3TagName.Location = new System.Drawing.Point(X_CONTROL_LEFT, 35);
            this.txtSource3TagName.MaxLength = 20;
            this.txtSource3TagName.Name = "txtSource3TagName";
            this.txtSource3TagName.Size = new System.Drawing.Size(117, 21);
            this.txtSource3TagName.TabIndex = 21;
            this.txtSource3TagName.Tag = "3";
            this.txtSource3TagName.TextChanged += new System.EventHandler(this.txtTagName_TextChanged);
            this.txtSource3TagName.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtSource3TagName.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            this.txtSource3TagName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTagName_KeyDown);
            this.txtSource3TagName.Leave += new System.EventHandler(this.txtTagName_Leave);
            // 
            // lblS3
            // 
            this.lblS3.AutoSize = true;
            this.lblS3.BackColor = System.Drawing.SystemColors.Control;
            this.lblS3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblS3.Location = new System.Drawing.Point(X_CONTROL_LEFT, 12);
            this.lblS3.Name = "lblS3";
            this.lblS3.Size = new System.Drawing.Size(82, 17);
            this.lblS3.TabIndex = 20;
            this.lblS3.Tag = "TXT=CONTROL_IR_11;";
            this.lblS3.Text = "S3 (Control IR)";
            // 
            // btnTagNameEditor1
            // 
            this.btnTagNameEditor1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTagNameEditor1.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnTagNameEditor1.Location = new System.Drawing.Point(252, 37);
            this.btnTagNameEditor1.Name = "btnTagNameEditor1";
            this.btnTagNameEditor1.Size = new System.Drawing.Size(18, 17);
            this.btnTagNameEditor1.TabIndex = 278;
            this.btnTagNameEditor1.TabStop = false;
            this.btnTagNameEditor1.Tag = "1";
            this.btnTagNameEditor1.Text = "...";
            this.btnTagNameEditor1.Click += new System.EventHandler(this.btnTagNameEditor_Click);
            // 
            // txtSource1Comment
            // 
            this.txtSource1Comment.AcceptsReturn = true;
            this.txtSource1Comment.Border.Class = "TextBoxBorder";
            this.txtSource1Comment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSource1Comment.Enabled = false;
            this.txtSource1Comment.Location = new System.Drawing.Point(155, 110);
            this.txtSource1Comment.MaxLength = 255;
            this.txtSource1Comment.Multiline = true;
            this.txtSource1Comment.Name = "txtSource1Comment";
            this.txtSource1Comment.Size = new System.Drawing.Size(117, 100);
            this.txtSource1Comment.TabIndex = 14;
            this.txtSource1Comment.TextChanged += new System.EventHandler(this.txtSource1Comment_TextChanged);
            this.txtSource1Comment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSource1Comment_KeyDown);
            // 
            // txtSource1AllocationNo
            // 
            this.txtSource1AllocationNo.Border.Class = "TextBoxBorder";
            this.txtSource1AllocationNo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSource1AllocationNo.Enabled = false;
            this.txtSource1AllocationNo.Location = new System.Drawing.Point(155, 62);
            this.txtSource1AllocationNo.Name = "txtSource1AllocationNo";
            this.txtSource1AllocationNo.Size = new System.Drawing.Size(117, 21);
            this.txtSource1AllocationNo.TabIndex = 13;
            this.txtSource1AllocationNo.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            // 
            // txtSource1TagName
            // 
            this.txtSource1TagName.Border.Class = "TextBoxBorder";
            this.txtSource1TagName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSource1TagName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtSource1TagName.IsExistAutoCompListData = false;
            this.txtSource1TagName.IsItemSelectedEnter = false;
            this.txtSource1TagName.Location = new System.Drawing.Point(155, 35);
            this.txtSource1TagName.MaxLength = 20;
            this.txtSource1TagName.Name = "txtSource1TagName";
            this.txtSource1TagName.Size = new System.Drawing.Size(117, 21);
            this.txtSource1TagName.TabIndex = 12;
            this.txtSource1TagName.Tag = "1";
            this.txtSource1TagName.TextChanged += new System.EventHandler(this.txtTagName_TextChanged);
            this.txtSource1TagName.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtSource1TagName.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            this.txtSource1TagName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTagName_KeyDown);
            this.txtSource1TagName.Leave += new System.EventHandler(this.txtTagName_Leave);
            // 
            // lblS1
            // 
            this.lblS1.AutoSize = true;
            this.lblS1.BackColor = System.Drawing.SystemColors.Control;
            this.lblS1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblS1.Location = new System.Drawing.Point(155, 12);
            this.lblS1.Name = "lblS1";
            this.lblS1.Size = new System.Drawing.Size(85, 17);
            this.lblS1.TabIndex = 11;
            this.lblS1.Tag = "TXT=CONTROL_DR_2;";
            this.lblS1.Text = "S1 (Control DR)";
            // 
            // m_labelComment
            // 
            this.m_labelComment.AutoSize = true;
            this.m_labelComment.BackColor = System.Drawing.SystemColors.Control;
            this.m_labelComment.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_labelComment.Location = new System.Drawing.Point(16, 110);
            this.m_labelComment.Name = "m_labelComment";
            this.m_labelComment.Size = new System.Drawing.Size(58, 17);
            this.m_labelComment.TabIndex = 281;
            this.m_labelComment.Tag = "TXT=COMMENT_1;";
            this.m_labelComment.Text = "Comment:";
            // 
            // m_labelAllocationNumber
            // 
            this.m_labelAllocationNumber.AutoSize = true;
            this.m_labelAllocationNumber.BackColor = System.Drawing.SystemColors.Control;
            this.m_labelAllocationNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_labelAllocationNumber.Location = new System.Drawing.Point(16, 62);
            this.m_labelAllocationNumber.Name = "m_labelAllocationNumber";
            this.m_labelAllocationNumber.Size = new System.Drawing.Size(86, 17);
            this.m_labelAllocationNumber.TabIndex = 280;
            this.m_labelAllocationNumber.Tag = "TXT=ALLOCATION_NUMBER_1;";
            this.m_labelAllocationNumber.Text = "Device Address:";
            // 
            // m_lblTagName
            // 
            this.m_lblTagName.AutoSize = true;
            this.m_lblTagName.BackColor = System.Drawing.SystemColors.Control;
            this.m_lblTagName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_lblTagName.Location = new System.Drawing.Point(16, 35);
            this.m_lblTagName.Name = "m_lblTagName";
            this.m_lblTagName.Size = new System.Drawing.Size(62, 17);
            this.m_lblTagName.TabIndex = 10;
            this.m_lblTagName.Tag = "TXT=TAG NAME_0;";
            this.m_lblTagName.Text = "Tag Name:";
            // 
            // tabItemDevice
            // 
            this.tabItemDevice.AttachedControl = this.tabIpnlDevice;
            this.tabItemDevice.Name = "tabItemDevice";
            this.tabItemDevice.Tag = "TXT=DEVICES_0;";
            this.tabItemDevice.Text = "Devices";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.tabControlPanel2.Controls.Add(this.lblOutputControlPeriodRange);
            this.tabControlPanel2.Controls.Add(this.lblOutputMVRateOfChangeRange);
            this.tabControlPanel2.Controls.Add(this.lblManualModeOutputRange);
            this.tabControlPanel2.Controls.Add(this.lblOutputControlPeriod);
            this.tabControlPanel2.Controls.Add(this.lblOutputMVRateOfChange);
            this.tabControlPanel2.Controls.Add(this.ipOuputControlPeriod);
            this.tabControlPanel2.Controls.Add(this.ipProportionalBandOffset);
            this.tabControlPanel2.Controls.Add(this.ipOutputMVRateOFChange);
            this.tabControlPanel2.Controls.Add(this.ipManualModeOutputMV);
            this.tabControlPanel2.Controls.Add(this.lblManualMVCH0);
            this.tabControlPanel2.Controls.Add(this.lblProportionalBandOffsetRange);
            this.tabControlPanel2.Controls.Add(this.lblProportionalBandOffset);
            this.tabControlPanel2.Controls.Add(this.cmbManipulatedVariableLimit);
            this.tabControlPanel2.Controls.Add(this.lblManipulateVariableLimit);
            this.tabControlPanel2.Controls.Add(this.chkDataRegisterOutput);
            this.tabControlPanel2.Controls.Add(this.grpDataRegisterOutput);
            this.tabControlPanel2.Controls.Add(this.cmbAnalogOutput);
            this.tabControlPanel2.Controls.Add(this.cmbNodeNumberOutput);
            this.tabControlPanel2.Controls.Add(this.cmbModuleTypeOutput);
            this.tabControlPanel2.Controls.Add(this.chkAnalogOutput);
            this.tabControlPanel2.Controls.Add(this.lblManipulateVariable);
            this.tabControlPanel2.Controls.Add(this.grpOutputSettings);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(799, 405);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.SystemColors.ActiveBorder;
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Bottom | DevComponents.DotNetBar.eBorderSide.Left) 
            | DevComponents.DotNetBar.eBorderSide.Right)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 4;
            this.tabControlPanel2.TabItem = this.tabItemOutput;
            // 
            // lblOutputControlPeriodRange
            // 
            this.lblOutputControlPeriodRange.AutoSize = true;
            this.lblOutputControlPeriodRange.BackColor = System.Drawing.Color.Transparent;
            this.lblOutputControlPeriodRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOutputControlPeriodRange.Location = new System.Drawing.Point(415, 333);
            this.lblOutputControlPeriodRange.Name = "lblOutputControlPeriodRange";
            this.lblOutputControlPeriodRange.Size = new System.Drawing.Size(78, 17);
            this.lblOutputControlPeriodRange.TabIndex = 107;
            this.lblOutputControlPeriodRange.Tag = "TXT=PID_OUTOUT_CONTROL_PERIOD_1;";
            this.lblOutputControlPeriodRange.Text = "(0.1 to 50.0) s";
            // 
            // lblOutputMVRateOfChangeRange
            // 
            this.lblOutputMVRateOfChangeRange.AutoSize = true;
            this.lblOutputMVRateOfChangeRange.BackColor = System.Drawing.Color.Transparent;
            this.lblOutputMVRateOfChangeRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOutputMVRateOfChangeRange.Location = new System.Drawing.Point(415, 278);
            this.lblOutputMVRateOfChangeRange.Name = "lblOutputMVRateOfChangeRange";
            this.lblOutputMVRateOfChangeRange.Size = new System.Drawing.Size(81, 17);
            this.lblOutputMVRateOfChangeRange.TabIndex = 101;
            this.lblOutputMVRateOfChangeRange.Tag = "TXT=PID_MODULE_ARW_UNIT;";
            this.lblOutputMVRateOfChangeRange.Text = "(0 to 100) %/s";
            // 
            // lblManualModeOutputRange
            // 
            this.lblManualModeOutputRange.AutoSize = true;
            this.lblManualModeOutputRange.BackColor = System.Drawing.Color.Transparent;
            this.lblManualModeOutputRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblManualModeOutputRange.Location = new System.Drawing.Point(415, 252);
            this.lblManualModeOutputRange.Name = "lblManualModeOutputRange";
            this.lblManualModeOutputRange.Size = new System.Drawing.Size(103, 17);
            this.lblManualModeOutputRange.TabIndex = 98;
            this.lblManualModeOutputRange.Tag = "TXT=PID_ARW_RANGE_2;";
            this.lblManualModeOutputRange.Text = "(0.00 to 100.00) %";
            // 
            // lblOutputControlPeriod
            // 
            this.lblOutputControlPeriod.AutoSize = true;
            this.lblOutputControlPeriod.BackColor = System.Drawing.Color.Transparent;
            this.lblOutputControlPeriod.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOutputControlPeriod.Location = new System.Drawing.Point(17, 333);
            this.lblOutputControlPeriod.Name = "lblOutputControlPeriod";
            this.lblOutputControlPeriod.Size = new System.Drawing.Size(81, 17);
            this.lblOutputControlPeriod.TabIndex = 105;
            this.lblOutputControlPeriod.Tag = "TXT=PID_MODULE_P_PERIOD;";
            this.lblOutputControlPeriod.Text = "Control Period:";
            // 
            // lblOutputMVRateOfChange
            // 
            this.lblOutputMVRateOfChange.AutoSize = true;
            this.lblOutputMVRateOfChange.BackColor = System.Drawing.Color.Transparent;
            this.lblOutputMVRateOfChange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOutputMVRateOfChange.CausesValidation = false;
            this.lblOutputMVRateOfChange.Location = new System.Drawing.Point(17, 278);
            this.lblOutputMVRateOfChange.Name = "lblOutputMVRateOfChange";
            this.lblOutputMVRateOfChange.Size = new System.Drawing.Size(146, 17);
            this.lblOutputMVRateOfChange.TabIndex = 99;
            this.lblOutputMVRateOfChange.Tag = "TXT=PID_AOUT_MV_RATE_OF_CHANGE_2;";
            this.lblOutputMVRateOfChange.Text = "Output MV Rate-of-Change:";
            // 
            // ipOuputControlPeriod
            // 
            this.ipOuputControlPeriod.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipOuputControlPeriod.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipOuputControlPeriod.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipOuputControlPeriod.DisplayFormat = "0.0";
            this.ipOuputControlPeriod.Increment = 0.1D;
            this.ipOuputControlPeriod.Location = new System.Drawing.Point(278, 330);
            this.ipOuputControlPeriod.MaxValue = 50D;
            this.ipOuputControlPeriod.MinValue = 0.1D;
            this.ipOuputControlPeriod.Name = "ipOuputControlPeriod";
            this.ipOuputControlPeriod.ShowUpDown = true;
            this.ipOuputControlPeriod.Size = new System.Drawing.Size(118, 21);
            this.ipOuputControlPeriod.TabIndex = 106;
            this.ipOuputControlPeriod.Value = 3;
            // 
            // ipProportionalBandOffset
            // 
            this.ipProportionalBandOffset.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipProportionalBandOffset.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipProportionalBandOffset.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipProportionalBandOffset.DisplayFormat = "0";
            this.ipProportionalBandOffset.Increment = 1D;
            this.ipProportionalBandOffset.Location = new System.Drawing.Point(278, 303);
            this.ipProportionalBandOffset.MaxValue = 100D;
            this.ipProportionalBandOffset.MinValue = -100D;
            this.ipProportionalBandOffset.Name = "ipProportionalBandOffset";
            this.ipProportionalBandOffset.ShowUpDown = true;
            this.ipProportionalBandOffset.Size = new System.Drawing.Size(118, 21);
            this.ipProportionalBandOffset.TabIndex = 103;
            // 
            // ipOutputMVRateOFChange
            // 
            this.ipOutputMVRateOFChange.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipOutputMVRateOFChange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipOutputMVRateOFChange.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipOutputMVRateOFChange.DisplayFormat = "0";
            this.ipOutputMVRateOFChange.Increment = 1D;
            this.ipOutputMVRateOFChange.Location = new System.Drawing.Point(278, 276);
            this.ipOutputMVRateOFChange.MaxValue = 100D;
            this.ipOutputMVRateOFChange.MinValue = 0D;
            this.ipOutputMVRateOFChange.Name = "ipOutputMVRateOFChange";
            this.ipOutputMVRateOFChange.ShowUpDown = true;
            this.ipOutputMVRateOFChange.Size = new System.Drawing.Size(118, 21);
            this.ipOutputMVRateOFChange.TabIndex = 100;
            this.ipOutputMVRateOFChange.Value = 100;
            // 
            // ipManualModeOutputMV
            // 
            this.ipManualModeOutputMV.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipManualModeOutputMV.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipManualModeOutputMV.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipManualModeOutputMV.DisplayFormat = "0.00";
            this.ipManualModeOutputMV.Increment = 0.01D;
            this.ipManualModeOutputMV.Location = new System.Drawing.Point(278, 249);
            this.ipManualModeOutputMV.MaxValue = 100D;
            this.ipManualModeOutputMV.MinValue = 0D;
            this.ipManualModeOutputMV.Name = "ipManualModeOutputMV";
            this.ipManualModeOutputMV.ShowUpDown = true;
            this.ipManualModeOutputMV.Size = new System.Drawing.Size(118, 21);
            this.ipManualModeOutputMV.TabIndex = 97;
            // 
            // lblManualMVCH0
            // 
            this.lblManualMVCH0.AutoSize = true;
            this.lblManualMVCH0.BackColor = System.Drawing.Color.Transparent;
            this.lblManualMVCH0.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblManualMVCH0.CausesValidation = false;
            this.lblManualMVCH0.Location = new System.Drawing.Point(17, 250);
            this.lblManualMVCH0.Name = "lblManualMVCH0";
            this.lblManualMVCH0.Size = new System.Drawing.Size(134, 17);
            this.lblManualMVCH0.TabIndex = 96;
            this.lblManualMVCH0.Tag = "TXT=TEMP_MODULE_MANUAL_MV;";
            this.lblManualMVCH0.Text = "Manual Mode Output MV:";
            // 
            // lblProportionalBandOffsetRange
            // 
            this.lblProportionalBandOffsetRange.AutoSize = true;
            this.lblProportionalBandOffsetRange.BackColor = System.Drawing.Color.Transparent;
            this.lblProportionalBandOffsetRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblProportionalBandOffsetRange.Location = new System.Drawing.Point(415, 305);
            this.lblProportionalBandOffsetRange.Name = "lblProportionalBandOffsetRange";
            this.lblProportionalBandOffsetRange.Size = new System.Drawing.Size(88, 17);
            this.lblProportionalBandOffsetRange.TabIndex = 104;
            this.lblProportionalBandOffsetRange.Tag = "TXT=HUNDRED_TO_HUNDRED_0;";
            this.lblProportionalBandOffsetRange.Text = "(-100 to 100) %";
            // 
            // lblProportionalBandOffset
            // 
            this.lblProportionalBandOffset.AutoSize = true;
            this.lblProportionalBandOffset.BackColor = System.Drawing.Color.Transparent;
            this.lblProportionalBandOffset.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblProportionalBandOffset.Location = new System.Drawing.Point(17, 305);
            this.lblProportionalBandOffset.Name = "lblProportionalBandOffset";
            this.lblProportionalBandOffset.Size = new System.Drawing.Size(131, 17);
            this.lblProportionalBandOffset.TabIndex = 102;
            this.lblProportionalBandOffset.Tag = "TXT=PROPORTIONAL_BAND_OFFSET_0;";
            this.lblProportionalBandOffset.Text = "Proportional band offset:";
            // 
            // cmbManipulatedVariableLimit
            // 
            this.cmbManipulatedVariableLimit.DisplayMember = "Text";
            this.cmbManipulatedVariableLimit.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbManipulatedVariableLimit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbManipulatedVariableLimit.FormattingEnabled = true;
            this.cmbManipulatedVariableLimit.ItemHeight = 15;
            this.cmbManipulatedVariableLimit.Location = new System.Drawing.Point(278, 150);
            this.cmbManipulatedVariableLimit.Name = "cmbManipulatedVariableLimit";
            this.cmbManipulatedVariableLimit.Size = new System.Drawing.Size(280, 21);
            this.cmbManipulatedVariableLimit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbManipulatedVariableLimit.TabIndex = 89;
            this.cmbManipulatedVariableLimit.SelectedIndexChanged += new System.EventHandler(this.cmbManipulatedVariableLimit_SelectedIndexChanged);
            // 
            // lblManipulateVariableLimit
            // 
            this.lblManipulateVariableLimit.AutoSize = true;
            this.lblManipulateVariableLimit.BackColor = System.Drawing.Color.Transparent;
            this.lblManipulateVariableLimit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblManipulateVariableLimit.Location = new System.Drawing.Point(17, 151);
            this.lblManipulateVariableLimit.Name = "lblManipulateVariableLimit";
            this.lblManipulateVariableLimit.Size = new System.Drawing.Size(142, 17);
            this.lblManipulateVariableLimit.TabIndex = 88;
            this.lblManipulateVariableLimit.Tag = "TXT=PID_OUTMAIPULATED_PROCESS_2;";
            this.lblManipulateVariableLimit.Text = "Manipulated Variable Limit:";
            // 
            // chkDataRegisterOutput
            // 
            this.chkDataRegisterOutput.AutoSize = true;
            this.chkDataRegisterOutput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkDataRegisterOutput.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkDataRegisterOutput.Checked = true;
            this.chkDataRegisterOutput.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDataRegisterOutput.CheckValue = "Y";
            this.chkDataRegisterOutput.EnableMnemonicWithAltKeyOnly = true;
            this.chkDataRegisterOutput.Location = new System.Drawing.Point(278, 38);
            this.chkDataRegisterOutput.Name = "chkDataRegisterOutput";
            this.chkDataRegisterOutput.Size = new System.Drawing.Size(98, 17);
            this.chkDataRegisterOutput.TabIndex = 79;
            this.chkDataRegisterOutput.Tag = "TXT=TEMP_MODULE_DR;";
            this.chkDataRegisterOutput.Text = "Data Register:";
            this.chkDataRegisterOutput.CheckedChanged += new System.EventHandler(this.chkDataRegisterOutput_CheckedChanged);
            // 
            // grpDataRegisterOutput
            // 
            this.grpDataRegisterOutput.AutoScroll = true;
            this.grpDataRegisterOutput.BackColor = System.Drawing.Color.Transparent;
            this.grpDataRegisterOutput.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpDataRegisterOutput.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpDataRegisterOutput.Controls.Add(this.lblMinValueRangeForMV);
            this.grpDataRegisterOutput.Controls.Add(this.lblMaxValueRangeForMV);
            this.grpDataRegisterOutput.Controls.Add(this.ipMinValueOutput);
            this.grpDataRegisterOutput.Controls.Add(this.ipMaxValueOutput);
            this.grpDataRegisterOutput.Controls.Add(this.txtDeviceAddressOutput);
            this.grpDataRegisterOutput.Controls.Add(this.lblMinValueOutput);
            this.grpDataRegisterOutput.Controls.Add(this.lblMaxValueOutput);
            this.grpDataRegisterOutput.Controls.Add(this.lblDeviceAddressOuput);
            this.grpDataRegisterOutput.Controls.Add(this.lblDataTypeForOutputTab);
            this.grpDataRegisterOutput.Controls.Add(this.cmbDataTypeForOutputTab);
            this.grpDataRegisterOutput.DrawTitleBox = false;
            this.grpDataRegisterOutput.Location = new System.Drawing.Point(269, 47);
            this.grpDataRegisterOutput.Name = "grpDataRegisterOutput";
            this.grpDataRegisterOutput.Size = new System.Drawing.Size(475, 94);
            this.grpDataRegisterOutput.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpDataRegisterOutput.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpDataRegisterOutput.Style.BackColorGradientAngle = 90;
            this.grpDataRegisterOutput.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDataRegisterOutput.Style.BorderBottomWidth = 1;
            this.grpDataRegisterOutput.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpDataRegisterOutput.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDataRegisterOutput.Style.BorderLeftWidth = 1;
            this.grpDataRegisterOutput.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDataRegisterOutput.Style.BorderRightWidth = 1;
            this.grpDataRegisterOutput.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDataRegisterOutput.Style.BorderTopWidth = 1;
            this.grpDataRegisterOutput.Style.CornerDiameter = 4;
            this.grpDataRegisterOutput.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpDataRegisterOutput.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grpDataRegisterOutput.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpDataRegisterOutput.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpDataRegisterOutput.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpDataRegisterOutput.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpDataRegisterOutput.TabIndex = 288;
            this.grpDataRegisterOutput.Tag = "";
            // 
            // lblMinValueRangeForMV
            // 
            this.lblMinValueRangeForMV.AutoSize = true;
            this.lblMinValueRangeForMV.BackColor = System.Drawing.SystemColors.Control;
            this.lblMinValueRangeForMV.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMinValueRangeForMV.Location = new System.Drawing.Point(304, 62);
            this.lblMinValueRangeForMV.Name = "lblMinValueRangeForMV";
            this.lblMinValueRangeForMV.Size = new System.Drawing.Size(98, 17);
            this.lblMinValueRangeForMV.TabIndex = 87;
            this.lblMinValueRangeForMV.Tag = "TXT=PID_MIN_MAX_VALUE_RANGE_0;";
            this.lblMinValueRangeForMV.Text = "(-32768 to 32767)";
            // 
            // lblMaxValueRangeForMV
            // 
            this.lblMaxValueRangeForMV.AutoSize = true;
            this.lblMaxValueRangeForMV.BackColor = System.Drawing.SystemColors.Control;
            this.lblMaxValueRangeForMV.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMaxValueRangeForMV.Location = new System.Drawing.Point(304, 35);
            this.lblMaxValueRangeForMV.Name = "lblMaxValueRangeForMV";
            this.lblMaxValueRangeForMV.Size = new System.Drawing.Size(98, 17);
            this.lblMaxValueRangeForMV.TabIndex = 84;
            this.lblMaxValueRangeForMV.Tag = "TXT=PID_MIN_MAX_VALUE_RANGE_0;";
            this.lblMaxValueRangeForMV.Text = "(-32768 to 32767)";
            // 
            // ipMinValueOutput
            // 
            this.ipMinValueOutput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipMinValueOutput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipMinValueOutput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipMinValueOutput.DisplayFormat = "0";
            this.ipMinValueOutput.Increment = 1D;
            this.ipMinValueOutput.Location = new System.Drawing.Point(166, 60);
            this.ipMinValueOutput.MaxValue = 32767D;
            this.ipMinValueOutput.MinValue = -32768D;
            this.ipMinValueOutput.Name = "ipMinValueOutput";
            this.ipMinValueOutput.ShowUpDown = true;
            this.ipMinValueOutput.Size = new System.Drawing.Size(119, 21);
            this.ipMinValueOutput.TabIndex = 86;
            this.ipMinValueOutput.Value = -32768D;
            this.ipMinValueOutput.MouseLeave += new System.EventHandler(this.diMaximum_MouseLeave);
            // 
            // ipMaxValueOutput
            // 
            this.ipMaxValueOutput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipMaxValueOutput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipMaxValueOutput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipMaxValueOutput.DisplayFormat = "0";
            this.ipMaxValueOutput.Increment = 1D;
            this.ipMaxValueOutput.Location = new System.Drawing.Point(166, 33);
            this.ipMaxValueOutput.MaxValue = 32767D;
            this.ipMaxValueOutput.MinValue = -32768D;
            this.ipMaxValueOutput.Name = "ipMaxValueOutput";
            this.ipMaxValueOutput.ShowUpDown = true;
            this.ipMaxValueOutput.Size = new System.Drawing.Size(119, 21);
            this.ipMaxValueOutput.TabIndex = 83;
            this.ipMaxValueOutput.Value = 32767D;
            this.ipMaxValueOutput.MouseLeave += new System.EventHandler(this.diMaximum_MouseLeave);
            // 
            // txtDeviceAddressOutput
            // 
            this.txtDeviceAddressOutput.AcceptsReturn = true;
            this.txtDeviceAddressOutput.BackColor = System.Drawing.SystemColors.Control;
            this.txtDeviceAddressOutput.Border.Class = "TextBoxBorder";
            this.txtDeviceAddressOutput.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDeviceAddressOutput.Enabled = false;
            this.txtDeviceAddressOutput.ForeColor = System.Drawing.Color.Black;
            this.txtDeviceAddressOutput.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtDeviceAddressOutput.Location = new System.Drawing.Point(166, 5);
            this.txtDeviceAddressOutput.MaxLength = 20;
            this.txtDeviceAddressOutput.Name = "txtDeviceAddressOutput";
            this.txtDeviceAddressOutput.Size = new System.Drawing.Size(119, 21);
            this.txtDeviceAddressOutput.TabIndex = 81;
            // 
            // lblMinValueOutput
            // 
            this.lblMinValueOutput.AutoSize = true;
            this.lblMinValueOutput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMinValueOutput.Location = new System.Drawing.Point(15, 62);
            this.lblMinValueOutput.Name = "lblMinValueOutput";
            this.lblMinValueOutput.Size = new System.Drawing.Size(87, 17);
            this.lblMinValueOutput.TabIndex = 85;
            this.lblMinValueOutput.Tag = "TXT=MINIMUM_VALUE_1;";
            this.lblMinValueOutput.Text = "Minimum Value:";
            // 
            // lblMaxValueOutput
            // 
            this.lblMaxValueOutput.AutoSize = true;
            this.lblMaxValueOutput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMaxValueOutput.Location = new System.Drawing.Point(15, Y_CH0);
            this.lblMaxValueOutput.Name = "lblMaxValueOutput";
            this.lblMaxValueOutput.Size = new System.Drawing.Size(90, 17);
            this.lblMaxValueOutput.TabIndex = 82;
            this.lblMaxValueOutput.Tag = "TXT=MAXIMUM_VALUE_1;";
            this.lblMaxValueOutput.Text = "Maximum Value:";
            // 
            // lblDeviceAddressOuput
            // 
            this.lblDeviceAddressOuput.AutoSize = true;
            this.lblDeviceAddressOuput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDeviceAddressOuput.Location = new System.Drawing.Point(15, 8);
            this.lblDeviceAddressOuput.Name = "lblDeviceAddressOuput";
            this.lblDeviceAddressOuput.Size = new System.Drawing.Size(86, 17);
            this.lblDeviceAddressOuput.TabIndex = 80;
            this.lblDeviceAddressOuput.Tag = "TXT=ALLOCATION_NUMBER_1;";
            this.lblDeviceAddressOuput.Text = "Device Address:";
            // 
            // lblDataTypeForOutputTab
            // 
            this.lblDataTypeForOutputTab.AutoSize = true;
            this.lblDataTypeForOutputTab.BackColor = System.Drawing.Color.Transparent;
            this.lblDataTypeForOutputTab.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataTypeForOutputTab.Location = new System.Drawing.Point(12, 43);
            this.lblDataTypeForOutputTab.Name = "lblDataTypeForOutputTab";
            this.lblDataTypeForOutputTab.Size = new System.Drawing.Size(62, 17);
            this.lblDataTypeForOutputTab.TabIndex = 35;
            this.lblDataTypeForOutputTab.Tag = "TXT=DATA TYPE_1;";
            this.lblDataTypeForOutputTab.Text = "Data Type:";
            // 
            // cmbDataTypeForOutputTab
            // 
            this.cmbDataTypeForOutputTab.DisplayMember = "Text";
            this.cmbDataTypeForOutputTab.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDataTypeForOutputTab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataTypeForOutputTab.FormattingEnabled = true;
            this.cmbDataTypeForOutputTab.ItemHeight = 15;
            this.cmbDataTypeForOutputTab.Items.AddRange(new object[] {
            this.comboItem7,
            this.comboItem8});
            this.cmbDataTypeForOutputTab.Location = new System.Drawing.Point(166, 43);
            this.cmbDataTypeForOutputTab.Name = "cmbDataTypeForOutputTab";
            this.cmbDataTypeForOutputTab.Size = new System.Drawing.Size(119, 21);
            this.cmbDataTypeForOutputTab.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbDataTypeForOutputTab.TabIndex = 36;
            this.cmbDataTypeForOutputTab.Tag = "";
            this.cmbDataTypeForOutputTab.SelectedIndexChanged += new System.EventHandler(this.cmbDataTypeForOutputTab_SelectedIndexChanged);
            // 
            // cmbAnalogOutput
            // 
            this.cmbAnalogOutput.DisplayMember = "Text";
            this.cmbAnalogOutput.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAnalogOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnalogOutput.FormattingEnabled = true;
            this.cmbAnalogOutput.ItemHeight = 15;
            this.cmbAnalogOutput.Items.AddRange(new object[] {
            this.cmbAQ0,
            this.cmbAQ1,
            this.cmbAQ2,
            this.cmbAQ3,
            this.cmbAQ4,
            this.cmbAQ5});
            this.cmbAnalogOutput.Location = new System.Drawing.Point(576, 12);
            this.cmbAnalogOutput.Name = "cmbAnalogOutput";
            this.cmbAnalogOutput.Size = new System.Drawing.Size(121, 21);
            this.cmbAnalogOutput.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbAnalogOutput.TabIndex = 77;
            this.cmbAnalogOutput.SelectedIndexChanged += new System.EventHandler(this.cmbAnalogOutput_SelectedIndexChanged);
            // 
            // cmbAQ0
            // 
            this.cmbAQ0.Text = "AQ000";
            // 
            // cmbAQ1
            // 
            this.cmbAQ1.Text = "AQ001";
            // 
            // cmbAQ2
            // 
            this.cmbAQ2.Text = "AQ002";
            // 
            // cmbAQ3
            // 
            this.cmbAQ3.Text = "AQ003";
            // 
            // cmbAQ4
            // 
            this.cmbAQ4.Text = "AQ004";
            // 
            // cmbAQ5
            // 
            this.cmbAQ5.Text = "AQ005";
            // 
            // cmbNodeNumberOutput
            // 
            this.cmbNodeNumberOutput.DisplayMember = "Text";
            this.cmbNodeNumberOutput.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbNodeNumberOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNodeNumberOutput.FormattingEnabled = true;
            this.cmbNodeNumberOutput.ItemHeight = 15;
            this.cmbNodeNumberOutput.Location = new System.Drawing.Point(438, 13);
            this.cmbNodeNumberOutput.Name = "cmbNodeNumberOutput";
            this.cmbNodeNumberOutput.Size = new System.Drawing.Size(85, 21);
            this.cmbNodeNumberOutput.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbNodeNumberOutput.TabIndex = 77;
            this.cmbNodeNumberOutput.SelectedIndexChanged += new System.EventHandler(this.cmbNodeNumberOutput_SelectedIndexChanged);
            // 
            // cmbModuleTypeOutput
            // 
            this.cmbModuleTypeOutput.DisplayMember = "Text";
            this.cmbModuleTypeOutput.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbModuleTypeOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModuleTypeOutput.FormattingEnabled = true;
            this.cmbModuleTypeOutput.ItemHeight = 15;
            this.cmbModuleTypeOutput.Location = new System.Drawing.Point(438, 13);
            this.cmbModuleTypeOutput.Name = "cmbModuleTypeOutput";
            this.cmbModuleTypeOutput.Size = new System.Drawing.Size(121, 21);
            this.cmbModuleTypeOutput.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbModuleTypeOutput.TabIndex = 77;
            this.cmbModuleTypeOutput.SelectedIndexChanged += new System.EventHandler(this.cmbModuleTypeOutput_SelectedIndexChanged);
            // 
            // chkAnalogOutput
            // 
            this.chkAnalogOutput.AutoSize = true;
            this.chkAnalogOutput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkAnalogOutput.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkAnalogOutput.Checked = true;
            this.chkAnalogOutput.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAnalogOutput.CheckValue = "Y";
            this.chkAnalogOutput.EnableMnemonicWithAltKeyOnly = true;
            this.chkAnalogOutput.Location = new System.Drawing.Point(278, 14);
            this.chkAnalogOutput.Name = "chkAnalogOutput";
            this.chkAnalogOutput.Size = new System.Drawing.Size(106, 17);
            this.chkAnalogOutput.TabIndex = 76;
            this.chkAnalogOutput.Tag = "TXT=PID_ANALOG_OUTPUT_1;";
            this.chkAnalogOutput.Text = "Analog Output :";
            this.chkAnalogOutput.CheckedChanged += new System.EventHandler(this.chkAnalogOutput_CheckedChanged);
            // 
            // lblManipulateVariable
            // 
            this.lblManipulateVariable.AutoSize = true;
            this.lblManipulateVariable.BackColor = System.Drawing.SystemColors.Control;
            this.lblManipulateVariable.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblManipulateVariable.Location = new System.Drawing.Point(17, 15);
            this.lblManipulateVariable.Name = "lblManipulateVariable";
            this.lblManipulateVariable.Size = new System.Drawing.Size(177, 17);
            this.lblManipulateVariable.TabIndex = 75;
            this.lblManipulateVariable.Tag = "TXT=PID_OUTPUT_MANIPULATE_VALUE_1;";
            this.lblManipulateVariable.Text = "Output Manipulated Variable(MV):";
            // 
            // grpOutputSettings
            // 
            this.grpOutputSettings.BackColor = System.Drawing.Color.Transparent;
            this.grpOutputSettings.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpOutputSettings.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpOutputSettings.Controls.Add(this.ipOutputLowerLimit);
            this.grpOutputSettings.Controls.Add(this.ipOutputUpperLimit);
            this.grpOutputSettings.Controls.Add(this.lblLowerLimitRange);
            this.grpOutputSettings.Controls.Add(this.lblUpperLimitRange);
            this.grpOutputSettings.Controls.Add(this.lblLowerLimit);
            this.grpOutputSettings.Controls.Add(this.lblUpperLimit);
            this.grpOutputSettings.DrawTitleBox = false;
            this.grpOutputSettings.Location = new System.Drawing.Point(269, 161);
            this.grpOutputSettings.Name = "grpOutputSettings";
            this.grpOutputSettings.Size = new System.Drawing.Size(475, 82);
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
            this.grpOutputSettings.Style.CornerDiameter = 4;
            this.grpOutputSettings.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpOutputSettings.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpOutputSettings.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpOutputSettings.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpOutputSettings.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpOutputSettings.TabIndex = 292;
            this.grpOutputSettings.Tag = "";
            // 
            // ipOutputLowerLimit
            // 
            this.ipOutputLowerLimit.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipOutputLowerLimit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipOutputLowerLimit.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipOutputLowerLimit.DisplayFormat = "0";
            this.ipOutputLowerLimit.Increment = 1D;
            this.ipOutputLowerLimit.Location = new System.Drawing.Point(166, 46);
            this.ipOutputLowerLimit.MaxValue = 100D;
            this.ipOutputLowerLimit.MinValue = 0D;
            this.ipOutputLowerLimit.Name = "ipOutputLowerLimit";
            this.ipOutputLowerLimit.ShowUpDown = true;
            this.ipOutputLowerLimit.Size = new System.Drawing.Size(118, 21);
            this.ipOutputLowerLimit.TabIndex = 94;
            // 
            // ipOutputUpperLimit
            // 
            this.ipOutputUpperLimit.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipOutputUpperLimit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipOutputUpperLimit.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipOutputUpperLimit.DisplayFormat = "0";
            this.ipOutputUpperLimit.Increment = 1D;
            this.ipOutputUpperLimit.Location = new System.Drawing.Point(166, 19);
            this.ipOutputUpperLimit.MaxValue = 100D;
            this.ipOutputUpperLimit.MinValue = 0D;
            this.ipOutputUpperLimit.Name = "ipOutputUpperLimit";
            this.ipOutputUpperLimit.ShowUpDown = true;
            this.ipOutputUpperLimit.Size = new System.Drawing.Size(118, 21);
            this.ipOutputUpperLimit.TabIndex = 91;
            this.ipOutputUpperLimit.Value = 20;
            // 
            // lblLowerLimitRange
            // 
            this.lblLowerLimitRange.AutoSize = true;
            this.lblLowerLimitRange.BackColor = System.Drawing.SystemColors.Control;
            this.lblLowerLimitRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLowerLimitRange.Location = new System.Drawing.Point(304, 47);
            this.lblLowerLimitRange.Name = "lblLowerLimitRange";
            this.lblLowerLimitRange.Size = new System.Drawing.Size(81, 17);
            this.lblLowerLimitRange.TabIndex = 95;
            this.lblLowerLimitRange.Tag = "TXT=PID_MODULE_ARW_UNIT;";
            this.lblLowerLimitRange.Text = "(0 to 100) %/s";
            // 
            // lblUpperLimitRange
            // 
            this.lblUpperLimitRange.AutoSize = true;
            this.lblUpperLimitRange.BackColor = System.Drawing.SystemColors.Control;
            this.lblUpperLimitRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUpperLimitRange.Location = new System.Drawing.Point(304, 20);
            this.lblUpperLimitRange.Name = "lblUpperLimitRange";
            this.lblUpperLimitRange.Size = new System.Drawing.Size(81, 17);
            this.lblUpperLimitRange.TabIndex = 92;
            this.lblUpperLimitRange.Tag = "TXT=PID_MODULE_ARW_UNIT;";
            this.lblUpperLimitRange.Text = "(0 to 100) %/s";
            // 
            // lblLowerLimit
            // 
            this.lblLowerLimit.AutoSize = true;
            this.lblLowerLimit.BackColor = System.Drawing.SystemColors.Control;
            this.lblLowerLimit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLowerLimit.Location = new System.Drawing.Point(15, 47);
            this.lblLowerLimit.Name = "lblLowerLimit";
            this.lblLowerLimit.Size = new System.Drawing.Size(65, 17);
            this.lblLowerLimit.TabIndex = 93;
            this.lblLowerLimit.Tag = "TXT=LOWER_LIMIT_0;";
            this.lblLowerLimit.Text = "Lower limit:";
            // 
            // lblUpperLimit
            // 
            this.lblUpperLimit.AutoSize = true;
            this.lblUpperLimit.BackColor = System.Drawing.SystemColors.Control;
            this.lblUpperLimit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUpperLimit.Location = new System.Drawing.Point(15, 20);
            this.lblUpperLimit.Name = "lblUpperLimit";
            this.lblUpperLimit.Size = new System.Drawing.Size(65, 17);
            this.lblUpperLimit.TabIndex = 90;
            this.lblUpperLimit.Tag = "TXT=UPPER_LIMIT_0;";
            this.lblUpperLimit.Text = "Upper limit:";
            // 
            // tabItemOutput
            // 
            this.tabItemOutput.AttachedControl = this.tabControlPanel2;
            this.tabItemOutput.Name = "tabItemOutput";
            this.tabItemOutput.Tag = "TXT=OUTPUT_0;";
            this.tabItemOutput.Text = "Output";
            // 
            // tabControlPanel
            // 
            this.tabControlPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.tabControlPanel.Controls.Add(this.lblControlAction);
            this.tabControlPanel.Controls.Add(this.cmbControlAction);
            this.tabControlPanel.Controls.Add(this.ipDerivativeGain);
            this.tabControlPanel.Controls.Add(this.lblDerivativeGain);
            this.tabControlPanel.Controls.Add(this.lblDerivativeGainRange);
            this.tabControlPanel.Controls.Add(this.ipATBais);
            this.tabControlPanel.Controls.Add(this.lblATBais);
            this.tabControlPanel.Controls.Add(this.lblATBaisRange);
            this.tabControlPanel.Controls.Add(this.ipARW);
            this.tabControlPanel.Controls.Add(this.lblAntiResetWindup);
            this.tabControlPanel.Controls.Add(this.lbAntiResetWindupRange);
            this.tabControlPanel.Controls.Add(this.ipDerivativeTime);
            this.tabControlPanel.Controls.Add(this.lblDerivativeTime);
            this.tabControlPanel.Controls.Add(this.lblDerivativeTimeRange);
            this.tabControlPanel.Controls.Add(this.ipIntegralTime);
            this.tabControlPanel.Controls.Add(this.lblIntegralTime);
            this.tabControlPanel.Controls.Add(this.lblPidIntegralTimeRange);
            this.tabControlPanel.Controls.Add(this.lblProportionalBandRange);
            this.tabControlPanel.Controls.Add(this.ipProportionalBand);
            this.tabControlPanel.Controls.Add(this.lblProportionalBand);
            this.tabControlPanel.Controls.Add(this.ipSetPointControl);
            this.tabControlPanel.Controls.Add(this.lblPidSetPointRange);
            this.tabControlPanel.Controls.Add(this.lblPidSetPoint);
            this.tabControlPanel.Controls.Add(this.lblOperationMode);
            this.tabControlPanel.Controls.Add(this.cmbOperationMode);
            this.tabControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel.Name = "tabControlPanel";
            this.tabControlPanel.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel.Size = new System.Drawing.Size(799, 405);
            this.tabControlPanel.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel.Style.BorderColor.Color = System.Drawing.SystemColors.ActiveBorder;
            this.tabControlPanel.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Bottom | DevComponents.DotNetBar.eBorderSide.Left) 
            | DevComponents.DotNetBar.eBorderSide.Right)));
            this.tabControlPanel.Style.GradientAngle = 90;
            this.tabControlPanel.TabIndex = 3;
            this.tabControlPanel.TabItem = this.tabControl;
            // 
            // lblControlAction
            // 
            this.lblControlAction.AutoSize = true;
            this.lblControlAction.BackColor = System.Drawing.Color.Transparent;
            this.lblControlAction.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblControlAction.Location = new System.Drawing.Point(15, 39);
            this.lblControlAction.Name = "lblControlAction";
            this.lblControlAction.Size = new System.Drawing.Size(84, 17);
            this.lblControlAction.TabIndex = 52;
            this.lblControlAction.Tag = "TXT=PID_CONTROL_ACTION_0;";
            this.lblControlAction.Text = "Control Action :";
            // 
            // cmbControlAction
            // 
            this.cmbControlAction.DisplayMember = "Text";
            this.cmbControlAction.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbControlAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbControlAction.FormattingEnabled = true;
            this.cmbControlAction.ItemHeight = 15;
            this.cmbControlAction.Location = new System.Drawing.Point(200, 36);
            this.cmbControlAction.Name = "cmbControlAction";
            this.cmbControlAction.Size = new System.Drawing.Size(208, 21);
            this.cmbControlAction.TabIndex = 53;
            // 
            // ipDerivativeGain
            // 
            this.ipDerivativeGain.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipDerivativeGain.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipDerivativeGain.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipDerivativeGain.DisplayFormat = "0";
            this.ipDerivativeGain.Increment = 1D;
            this.ipDerivativeGain.Location = new System.Drawing.Point(200, 171);
            this.ipDerivativeGain.MaxValue = 100D;
            this.ipDerivativeGain.MinValue = 0D;
            this.ipDerivativeGain.Name = "ipDerivativeGain";
            this.ipDerivativeGain.ShowUpDown = true;
            this.ipDerivativeGain.Size = new System.Drawing.Size(118, 21);
            this.ipDerivativeGain.TabIndex = 67;
            this.ipDerivativeGain.Value = 20;
            // 
            // lblDerivativeGain
            // 
            this.lblDerivativeGain.AutoSize = true;
            this.lblDerivativeGain.BackColor = System.Drawing.Color.Transparent;
            this.lblDerivativeGain.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDerivativeGain.Location = new System.Drawing.Point(15, 173);
            this.lblDerivativeGain.Name = "lblDerivativeGain";
            this.lblDerivativeGain.Size = new System.Drawing.Size(85, 17);
            this.lblDerivativeGain.TabIndex = 66;
            this.lblDerivativeGain.Tag = "TXT=DERIVATIVE_GAIN_0;";
            this.lblDerivativeGain.Text = "Derivative gain:";
            // 
            // lblDerivativeGainRange
            // 
            this.lblDerivativeGainRange.AutoSize = true;
            this.lblDerivativeGainRange.BackColor = System.Drawing.Color.Transparent;
            this.lblDerivativeGainRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDerivativeGainRange.Location = new System.Drawing.Point(344, 173);
            this.lblDerivativeGainRange.Name = "lblDerivativeGainRange";
            this.lblDerivativeGainRange.Size = new System.Drawing.Size(71, 17);
            this.lblDerivativeGainRange.TabIndex = 68;
            this.lblDerivativeGainRange.Tag = "TXT=PID_ARW_RANGE_1;";
            this.lblDerivativeGainRange.Text = "(0 to 100) %";
            // 
            // ipATBais
            // 
            this.ipATBais.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipATBais.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipATBais.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipATBais.DisplayFormat = "0";
            this.ipATBais.Increment = 1D;
            this.ipATBais.Location = new System.Drawing.Point(200, 224);
            this.ipATBais.MaxValue = 100D;
            this.ipATBais.MinValue = 0.01D;
            this.ipATBais.Name = "ipATBais";
            this.ipATBais.ShowUpDown = true;
            this.ipATBais.Size = new System.Drawing.Size(118, 21);
            this.ipATBais.TabIndex = 73;
            this.ipATBais.Value = 20;
            // 
            // lblATBais
            // 
            this.lblATBais.AutoSize = true;
            this.lblATBais.BackColor = System.Drawing.Color.Transparent;
            this.lblATBais.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblATBais.Location = new System.Drawing.Point(15, 228);
            this.lblATBais.Name = "lblATBais";
            this.lblATBais.Size = new System.Drawing.Size(47, 17);
            this.lblATBais.TabIndex = 72;
            this.lblATBais.Tag = "TXT=TEMP_MODULE_AT_BIAS_SETTING_0;";
            this.lblATBais.Text = "AT Bias:";
            // 
            // lblATBaisRange
            // 
            this.lblATBaisRange.AutoSize = true;
            this.lblATBaisRange.BackColor = System.Drawing.Color.Transparent;
            this.lblATBaisRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblATBaisRange.Location = new System.Drawing.Point(344, 228);
            this.lblATBaisRange.Name = "lblATBaisRange";
            this.lblATBaisRange.Size = new System.Drawing.Size(71, 17);
            this.lblATBaisRange.TabIndex = 74;
            this.lblATBaisRange.Tag = "TXT=PID_ARW_RANGE_1;";
            this.lblATBaisRange.Text = "(0 to 100) %";
            // 
            // ipARW
            // 
            this.ipARW.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipARW.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipARW.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipARW.DisplayFormat = "0";
            this.ipARW.Increment = 1D;
            this.ipARW.Location = new System.Drawing.Point(200, 197);
            this.ipARW.MaxValue = 100D;
            this.ipARW.MinValue = 0D;
            this.ipARW.Name = "ipARW";
            this.ipARW.ShowUpDown = true;
            this.ipARW.Size = new System.Drawing.Size(118, 21);
            this.ipARW.TabIndex = 70;
            this.ipARW.Value = 50;
            // 
            // lblAntiResetWindup
            // 
            this.lblAntiResetWindup.AutoSize = true;
            this.lblAntiResetWindup.BackColor = System.Drawing.Color.Transparent;
            this.lblAntiResetWindup.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAntiResetWindup.Location = new System.Drawing.Point(15, 200);
            this.lblAntiResetWindup.Name = "lblAntiResetWindup";
            this.lblAntiResetWindup.Size = new System.Drawing.Size(136, 17);
            this.lblAntiResetWindup.TabIndex = 69;
            this.lblAntiResetWindup.Tag = "TXT=PID_ARW_1;";
            this.lblAntiResetWindup.Text = "ARW(Anti-Reset Windup):";
            // 
            // lbAntiResetWindupRange
            // 
            this.lbAntiResetWindupRange.AutoSize = true;
            this.lbAntiResetWindupRange.BackColor = System.Drawing.Color.Transparent;
            this.lbAntiResetWindupRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbAntiResetWindupRange.Location = new System.Drawing.Point(344, 200);
            this.lbAntiResetWindupRange.Name = "lbAntiResetWindupRange";
            this.lbAntiResetWindupRange.Size = new System.Drawing.Size(71, 17);
            this.lbAntiResetWindupRange.TabIndex = 71;
            this.lbAntiResetWindupRange.Tag = "TXT=PID_ARW_RANGE_1;";
            this.lbAntiResetWindupRange.Text = "(0 to 100) %";
            // 
            // ipDerivativeTime
            // 
            this.ipDerivativeTime.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipDerivativeTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipDerivativeTime.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipDerivativeTime.DisplayFormat = "0.0";
            this.ipDerivativeTime.Increment = 0.1D;
            this.ipDerivativeTime.Location = new System.Drawing.Point(200, 144);
            this.ipDerivativeTime.MaxValue = 6553.5D;
            this.ipDerivativeTime.MinValue = 0.1D;
            this.ipDerivativeTime.Name = "ipDerivativeTime";
            this.ipDerivativeTime.ShowUpDown = true;
            this.ipDerivativeTime.Size = new System.Drawing.Size(118, 21);
            this.ipDerivativeTime.TabIndex = 64;
            this.ipDerivativeTime.Value = 50;
            // 
            // lblDerivativeTime
            // 
            this.lblDerivativeTime.AutoSize = true;
            this.lblDerivativeTime.BackColor = System.Drawing.Color.Transparent;
            this.lblDerivativeTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDerivativeTime.Location = new System.Drawing.Point(15, 147);
            this.lblDerivativeTime.Name = "lblDerivativeTime";
            this.lblDerivativeTime.Size = new System.Drawing.Size(105, 17);
            this.lblDerivativeTime.TabIndex = 63;
            this.lblDerivativeTime.Tag = "TXT=PID_DERIVATIVE_TIME;";
            this.lblDerivativeTime.Text = "Derivative Time(D):";
            // 
            // lblDerivativeTimeRange
            // 
            this.lblDerivativeTimeRange.AutoSize = true;
            this.lblDerivativeTimeRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDerivativeTimeRange.Location = new System.Drawing.Point(344, 147);
            this.lblDerivativeTimeRange.Name = "lblDerivativeTimeRange";
            this.lblDerivativeTimeRange.Size = new System.Drawing.Size(91, 17);
            this.lblDerivativeTimeRange.TabIndex = 65;
            this.lblDerivativeTimeRange.Tag = "TXT=PID_INTERGRAL_RANGE;";
            this.lblDerivativeTimeRange.Text = "(0.1 to 6553.5) s";
            // 
            // ipIntegralTime
            // 
            this.ipIntegralTime.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipIntegralTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipIntegralTime.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipIntegralTime.DisplayFormat = "0.0";
            this.ipIntegralTime.Increment = 0.1D;
            this.ipIntegralTime.Location = new System.Drawing.Point(200, 117);
            this.ipIntegralTime.MaxValue = 6553.5D;
            this.ipIntegralTime.MinValue = 0.1D;
            this.ipIntegralTime.Name = "ipIntegralTime";
            this.ipIntegralTime.ShowUpDown = true;
            this.ipIntegralTime.Size = new System.Drawing.Size(118, 21);
            this.ipIntegralTime.TabIndex = 61;
            this.ipIntegralTime.Value = 20;
            // 
            // lblIntegralTime
            // 
            this.lblIntegralTime.AutoSize = true;
            this.lblIntegralTime.BackColor = System.Drawing.Color.Transparent;
            this.lblIntegralTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblIntegralTime.Location = new System.Drawing.Point(15, 119);
            this.lblIntegralTime.Name = "lblIntegralTime";
            this.lblIntegralTime.Size = new System.Drawing.Size(94, 17);
            this.lblIntegralTime.TabIndex = 60;
            this.lblIntegralTime.Tag = "TXT=PID_INTERGRAL_TIME;";
            this.lblIntegralTime.Text = "Integral Time (I):";
            // 
            // lblPidIntegralTimeRange
            // 
            this.lblPidIntegralTimeRange.AutoSize = true;
            this.lblPidIntegralTimeRange.BackColor = System.Drawing.Color.Transparent;
            this.lblPidIntegralTimeRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPidIntegralTimeRange.Location = new System.Drawing.Point(344, 119);
            this.lblPidIntegralTimeRange.Name = "lblPidIntegralTimeRange";
            this.lblPidIntegralTimeRange.Size = new System.Drawing.Size(91, 17);
            this.lblPidIntegralTimeRange.TabIndex = 62;
            this.lblPidIntegralTimeRange.Tag = "TXT=PID_INTERGRAL_RANGE;";
            this.lblPidIntegralTimeRange.Text = "(0.1 to 6553.5) s";
            // 
            // lblProportionalBandRange
            // 
            this.lblProportionalBandRange.AutoSize = true;
            this.lblProportionalBandRange.BackColor = System.Drawing.Color.Transparent;
            this.lblProportionalBandRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblProportionalBandRange.Location = new System.Drawing.Point(344, 92);
            this.lblProportionalBandRange.Name = "lblProportionalBandRange";
            this.lblProportionalBandRange.Size = new System.Drawing.Size(128, 17);
            this.lblProportionalBandRange.TabIndex = 59;
            this.lblProportionalBandRange.Tag = "TXT=PID_P_RANGE;";
            this.lblProportionalBandRange.Text = "(+/-)(0.01 to 100.00) %";
            // 
            // ipProportionalBand
            // 
            this.ipProportionalBand.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipProportionalBand.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipProportionalBand.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipProportionalBand.DisplayFormat = "0.00";
            this.ipProportionalBand.Increment = 0.01D;
            this.ipProportionalBand.Location = new System.Drawing.Point(200, 90);
            this.ipProportionalBand.MaxValue = 100D;
            this.ipProportionalBand.MinValue = 0.01D;
            this.ipProportionalBand.Name = "ipProportionalBand";
            this.ipProportionalBand.ShowUpDown = true;
            this.ipProportionalBand.Size = new System.Drawing.Size(118, 21);
            this.ipProportionalBand.TabIndex = 58;
            this.ipProportionalBand.Value = 0.01D;
            // 
            // lblProportionalBand
            // 
            this.lblProportionalBand.AutoSize = true;
            this.lblProportionalBand.BackColor = System.Drawing.Color.Transparent;
            this.lblProportionalBand.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblProportionalBand.Location = new System.Drawing.Point(15, 92);
            this.lblProportionalBand.Name = "lblProportionalBand";
            this.lblProportionalBand.Size = new System.Drawing.Size(118, 17);
            this.lblProportionalBand.TabIndex = 57;
            this.lblProportionalBand.Tag = "TXT=PID_P_GAIN;";
            this.lblProportionalBand.Text = "Proportional Band (P):";
            // 
            // ipSetPointControl
            // 
            this.ipSetPointControl.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipSetPointControl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipSetPointControl.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipSetPointControl.DisplayFormat = "0";
            this.ipSetPointControl.Increment = 1D;
            this.ipSetPointControl.Location = new System.Drawing.Point(200, 63);
            this.ipSetPointControl.MaxValue = 32767D;
            this.ipSetPointControl.MinValue = -32768D;
            this.ipSetPointControl.Name = "ipSetPointControl";
            this.ipSetPointControl.ShowUpDown = true;
            this.ipSetPointControl.Size = new System.Drawing.Size(118, 21);
            this.ipSetPointControl.TabIndex = 55;
            this.ipSetPointControl.Value = 200;
            this.ipSetPointControl.ValueChanged += new System.EventHandler(this.ipSetPointControl_ValueChanged);
            // 
            // lblPidSetPointRange
            // 
            this.lblPidSetPointRange.AutoSize = true;
            this.lblPidSetPointRange.BackColor = System.Drawing.Color.Transparent;
            this.lblPidSetPointRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPidSetPointRange.Location = new System.Drawing.Point(344, 66);
            this.lblPidSetPointRange.Name = "lblPidSetPointRange";
            this.lblPidSetPointRange.Size = new System.Drawing.Size(63, 17);
            this.lblPidSetPointRange.TabIndex = 56;
            this.lblPidSetPointRange.Tag = "TXT=ZERO_TO_4095_0;";
            this.lblPidSetPointRange.Text = "(0 to 4095)";
            // 
            // lblPidSetPoint
            // 
            this.lblPidSetPoint.AutoSize = true;
            this.lblPidSetPoint.BackColor = System.Drawing.Color.Transparent;
            this.lblPidSetPoint.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPidSetPoint.Location = new System.Drawing.Point(15, 66);
            this.lblPidSetPoint.Name = "lblPidSetPoint";
            this.lblPidSetPoint.Size = new System.Drawing.Size(80, 17);
            this.lblPidSetPoint.TabIndex = 54;
            this.lblPidSetPoint.Tag = "TXT=TEMP_MODULE_SET_POINT;";
            this.lblPidSetPoint.Text = "Set Point (SP):";
            // 
            // lblOperationMode
            // 
            this.lblOperationMode.AutoSize = true;
            this.lblOperationMode.BackColor = System.Drawing.Color.Transparent;
            this.lblOperationMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOperationMode.Location = new System.Drawing.Point(15, 14);
            this.lblOperationMode.Name = "lblOperationMode";
            this.lblOperationMode.Size = new System.Drawing.Size(77, 17);
            this.lblOperationMode.TabIndex = 50;
            this.lblOperationMode.Tag = "TXT=TEMP_MODULE_CTRL_MODE;";
            this.lblOperationMode.Text = "Control Mode:";
            // 
            // cmbOperationMode
            // 
            this.cmbOperationMode.DisplayMember = "Text";
            this.cmbOperationMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbOperationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOperationMode.FormattingEnabled = true;
            this.cmbOperationMode.ItemHeight = 15;
            this.cmbOperationMode.Location = new System.Drawing.Point(200, 11);
            this.cmbOperationMode.Name = "cmbOperationMode";
            this.cmbOperationMode.Size = new System.Drawing.Size(208, 21);
            this.cmbOperationMode.TabIndex = 51;
            this.cmbOperationMode.SelectedIndexChanged += new System.EventHandler(this.cmbOperationMode_SelectedIndexChanged);
            // 
            // tabControl
            // 
            this.tabControl.AttachedControl = this.tabControlPanel;
            this.tabControl.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tabControl.Name = "tabControl";
            this.tabControl.Tag = "TXT=TEMP_MODULE_CONTROL;";
            this.tabControl.Text = "Control";
            // 
            // btnDataAllocation
            // 
            this.btnDataAllocation.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDataAllocation.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnDataAllocation.Location = new System.Drawing.Point(13, 548);
            this.btnDataAllocation.Name = "btnDataAllocation";
            this.btnDataAllocation.Size = new System.Drawing.Size(143, 27);
            this.btnDataAllocation.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDataAllocation.TabIndex = 108;
            this.btnDataAllocation.Tag = "TXT=PID_DEVICE_ALLOCATION_1;";
            this.btnDataAllocation.Text = "Device Allocation";
            this.btnDataAllocation.Click += new System.EventHandler(this.btnDataAllocation_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOK.Location = new System.Drawing.Point(542, 548);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 27);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 109;
            this.btnOK.Tag = "TXT=OK_0;";
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.Location = new System.Drawing.Point(634, 548);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 27);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 110;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnVisibleSettings
            // 
            this.btnVisibleSettings.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnVisibleSettings.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnVisibleSettings.Location = new System.Drawing.Point(726, 548);
            this.btnVisibleSettings.Name = "btnVisibleSettings";
            this.btnVisibleSettings.Size = new System.Drawing.Size(86, 27);
            this.btnVisibleSettings.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnVisibleSettings.TabIndex = 290;
            this.btnVisibleSettings.Tag = "TXT=ADVANCED_0;";
            this.btnVisibleSettings.Text = "Advance >";
            this.btnVisibleSettings.Click += new System.EventHandler(this.btnVisibleSettings_Click);
            // 
            // panelPIDControl
            // 
            this.panelPIDControl.Controls.Add(this.lblMVSettings);
            this.panelPIDControl.Controls.Add(this.lblSetPoint);
            this.panelPIDControl.Controls.Add(this.lblSetPointSetting);
            this.panelPIDControl.Controls.Add(this.lblControlMode);
            this.panelPIDControl.Controls.Add(this.lblmodesetting);
            this.panelPIDControl.Controls.Add(this.lblPVSettings);
            this.panelPIDControl.Controls.Add(this.btnOutput);
            this.panelPIDControl.Controls.Add(this.btnControl);
            this.panelPIDControl.Controls.Add(this.btnInput);
            this.panelPIDControl.Location = new System.Drawing.Point(12, 13);
            this.panelPIDControl.Name = "panelPIDControl";
            this.panelPIDControl.Size = new System.Drawing.Size(800, 99);
            this.panelPIDControl.TabIndex = 291;
            this.panelPIDControl.Paint += new System.Windows.Forms.PaintEventHandler(this.panelPIDControl_Paint);
            // 
            // lblMVSettings
            // 
            this.lblMVSettings.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMVSettings.Location = new System.Drawing.Point(530, 54);
            this.lblMVSettings.Name = "lblMVSettings";
            this.lblMVSettings.Size = new System.Drawing.Size(261, 17);
            this.lblMVSettings.TabIndex = 8;
            this.lblMVSettings.Tag = "TXT=MANIPULATED_VARIABLE_1;";
            this.lblMVSettings.Text = "MV: {0} {1} {2} {3}";
            this.lblMVSettings.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblSetPoint
            // 
            this.lblSetPoint.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSetPoint.Location = new System.Drawing.Point(395, 76);
            this.lblSetPoint.Name = "lblSetPoint";
            this.lblSetPoint.Size = new System.Drawing.Size(126, 20);
            this.lblSetPoint.TabIndex = 7;
            this.lblSetPoint.Tag = "";
            this.lblSetPoint.Text = "200";
            // 
            // lblSetPointSetting
            // 
            this.lblSetPointSetting.AutoSize = true;
            this.lblSetPointSetting.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSetPointSetting.Location = new System.Drawing.Point(290, 76);
            this.lblSetPointSetting.Name = "lblSetPointSetting";
            this.lblSetPointSetting.Size = new System.Drawing.Size(23, 17);
            this.lblSetPointSetting.TabIndex = 6;
            this.lblSetPointSetting.Tag = "TXT=SET_POINT_1;";
            this.lblSetPointSetting.Text = "SP:";
            // 
            // lblControlMode
            // 
            this.lblControlMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblControlMode.Location = new System.Drawing.Point(395, 54);
            this.lblControlMode.Name = "lblControlMode";
            this.lblControlMode.Size = new System.Drawing.Size(166, 16);
            this.lblControlMode.TabIndex = 6;
            this.lblControlMode.Tag = "";
            this.lblControlMode.Text = "PID (PID Control)";
            // 
            // lblmodesetting
            // 
            this.lblmodesetting.AutoSize = true;
            this.lblmodesetting.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblmodesetting.Location = new System.Drawing.Point(290, 54);
            this.lblmodesetting.Name = "lblmodesetting";
            this.lblmodesetting.Size = new System.Drawing.Size(77, 17);
            this.lblmodesetting.TabIndex = 5;
            this.lblmodesetting.Tag = "TXT=TEMP_MODULE_CTRL_MODE;";
            this.lblmodesetting.Text = "Control Mode:";
            // 
            // lblPVSettings
            // 
            this.lblPVSettings.AutoSize = true;
            this.lblPVSettings.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPVSettings.Location = new System.Drawing.Point(3, 54);
            this.lblPVSettings.Name = "lblPVSettings";
            this.lblPVSettings.Size = new System.Drawing.Size(106, 17);
            this.lblPVSettings.TabIndex = 4;
            this.lblPVSettings.Tag = "TXT=PROCESS_VARIABLE_0;";
            this.lblPVSettings.Text = "PV: {0} {1} {2} {3}";
            this.lblPVSettings.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.lblPVSettings.WordWrap = true;
            // 
            // btnOutput
            // 
            this.btnOutput.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOutput.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOutput.Location = new System.Drawing.Point(685, 13);
            this.btnOutput.Name = "btnOutput";
            this.btnOutput.Size = new System.Drawing.Size(106, 35);
            this.btnOutput.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOutput.TabIndex = 3;
            this.btnOutput.Tag = "TXT=OUTPUT_CATERGORY;";
            this.btnOutput.Text = "Output";
            this.btnOutput.Click += new System.EventHandler(this.btnOutput_Click);
            // 
            // btnControl
            // 
            this.btnControl.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnControl.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnControl.Location = new System.Drawing.Point(344, 13);
            this.btnControl.Name = "btnControl";
            this.btnControl.Size = new System.Drawing.Size(110, 35);
            this.btnControl.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnControl.TabIndex = 2;
            this.btnControl.Tag = "TXT=TEMP_MODULE_CONTROL;";
            this.btnControl.Text = "Control";
            this.btnControl.Click += new System.EventHandler(this.btnControl_Click);
            // 
            // btnInput
            // 
            this.btnInput.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnInput.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnInput.Location = new System.Drawing.Point(3, 13);
            this.btnInput.Name = "btnInput";
            this.btnInput.Size = new System.Drawing.Size(102, 35);
            this.btnInput.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnInput.TabIndex = 1;
            this.btnInput.Tag = "TXT=INPUT_0;";
            this.btnInput.Text = "Input";
            this.btnInput.Click += new System.EventHandler(this.btnInput_Click);
            // 
            // PIDAInstructionDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(824, 580);
            this.Controls.Add(this.panelPIDControl);
            this.Controls.Add(this.btnVisibleSettings);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnDataAllocation);
            this.Controls.Add(this.tabParameters);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PIDAInstructionDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=PID_CONTROL_MODE_1;";
            this.Text = "PID (PID Control)";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.PIDInstructionDialog_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PIDInstructionDialog_FormClosing);
            this.Load += new System.EventHandler(this.PIDInstructionDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabParameters)).EndInit();
            this.tabParameters.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipSamplingPeriod)).EndInit();
            this.grpDataRegisterInput.ResumeLayout(false);
            this.grpDataRegisterInput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.diMinimum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diMaximum)).EndInit();
            this.tabIpnlDevice.ResumeLayout(false);
            this.tabIpnlDevice.PerformLayout();
            this.tabControlPanel2.ResumeLayout(false);
            this.tabControlPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipOuputControlPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipProportionalBandOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipOutputMVRateOFChange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipManualModeOutputMV)).EndInit();
            this.grpDataRegisterOutput.ResumeLayout(false);
            this.grpDataRegisterOutput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipMinValueOutput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipMaxValueOutput)).EndInit();
            this.grpOutputSettings.ResumeLayout(false);
            this.grpOutputSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipOutputLowerLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipOutputUpperLimit)).EndInit();
            this.tabControlPanel.ResumeLayout(false);
            this.tabControlPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipDerivativeGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipATBais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipARW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipDerivativeTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipIntegralTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipProportionalBand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipSetPointControl)).EndInit();
            this.panelPIDControl.ResumeLayout(false);
            this.panelPIDControl.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
