using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using WLRNV4CommonDialog.Controls.TagControlLib;
using System;
using System.Windows.Forms;

namespace WindLDR.DialogManager
{
	public partial class PIDDInstructionForm : Form
	{
		private void InitializeComponent()
		{
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageDevices = new System.Windows.Forms.TabPage();
            this.btnSource2TagNameEditor = new DevComponents.DotNetBar.ButtonX();
            this.txtSource2Comment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSource2AllocationNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSource2TagName = new TagTextBox();
            this.lblS2 = new DevComponents.DotNetBar.LabelX();
            this.btnSource3TagNameEditor = new DevComponents.DotNetBar.ButtonX();
            this.txtSource3Comment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSource3AllocationNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSource3TagName = new TagTextBox();
            this.lblS3 = new DevComponents.DotNetBar.LabelX();
            this.btnSource1TagNameEditor = new DevComponents.DotNetBar.ButtonX();
            this.txtSource1Comment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSource1AllocationNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSource1TagName = new TagTextBox();
            this.lblS1 = new DevComponents.DotNetBar.LabelX();
            this.m_labelComment = new DevComponents.DotNetBar.LabelX();
            this.m_labelAllocationNumber = new DevComponents.DotNetBar.LabelX();
            this.tabPageController = new System.Windows.Forms.TabPage();
            this.groupInput = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelLRVDeviceAllocation = new DevComponents.DotNetBar.LabelX();
            this.labelURVDeviceAllocation = new DevComponents.DotNetBar.LabelX();
            this.labelPVDeviceAllocation = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.rdbAnalogInput = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cmbAnalogInput = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
            this.comboItem6 = new DevComponents.Editors.ComboItem();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.cmbNode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.rdbDataRegisterInput = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblPvLRV = new DevComponents.DotNetBar.LabelX();
            this.btnSourceTagNameEditorForPV = new DevComponents.DotNetBar.ButtonX();
            this.lblPvURV = new DevComponents.DotNetBar.LabelX();
            this.PvUpperRangeValue = new DevComponents.Editors.DoubleInput();
            this.txtPVDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.PvLowerRangeValue = new DevComponents.Editors.DoubleInput();
            this.txtSourcePVDataRegister = new TagTextBox();
            this.cmbModuleType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem7 = new DevComponents.Editors.ComboItem();
            this.comboItem8 = new DevComponents.Editors.ComboItem();
            this.comboItem9 = new DevComponents.Editors.ComboItem();
            this.comboItem10 = new DevComponents.Editors.ComboItem();
            this.comboItem11 = new DevComponents.Editors.ComboItem();
            this.comboItem12 = new DevComponents.Editors.ComboItem();
            this.groupController = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelSPDeviceAllocation = new DevComponents.DotNetBar.LabelX();
            this.labelSPLDeviceAllocation = new DevComponents.DotNetBar.LabelX();
            this.labelSPHDeviceAllocation = new DevComponents.DotNetBar.LabelX();
            this.labelKpDDeviceAllocation = new DevComponents.DotNetBar.LabelX();
            this.labelCADeviceAllocation = new DevComponents.DotNetBar.LabelX();
            this.labelRSPMax = new DevComponents.DotNetBar.LabelX();
            this.labelRSPMaxRange = new DevComponents.DotNetBar.LabelX();
            this.labelRSPMinRange = new DevComponents.DotNetBar.LabelX();
            this.SpLowLimit = new DevComponents.Editors.DoubleInput();
            this.labelCascadeMV = new DevComponents.DotNetBar.LabelX();
            this.SpHighLimit = new DevComponents.Editors.DoubleInput();
            this.labelRSPMin = new DevComponents.DotNetBar.LabelX();
            this.labelSetPoint = new DevComponents.DotNetBar.LabelX();
            this.SetPoint = new DevComponents.Editors.DoubleInput();
            this.lblPidSetPointRange = new DevComponents.DotNetBar.LabelX();
            this.cmbControlAction = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbControlMode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbKpDependent = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelCascadePIDD = new DevComponents.DotNetBar.LabelX();
            this.cmbCascadePIDD = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.groupOutput = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelCPDeviceAllocation = new DevComponents.DotNetBar.LabelX();
            this.labelMVDeviceAllocation = new DevComponents.DotNetBar.LabelX();
            this.labelMVLDeviceAllocation = new DevComponents.DotNetBar.LabelX();
            this.labelMVHDeviceAllocation = new DevComponents.DotNetBar.LabelX();
            this.txtDigitalValueDeviceAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelControlPeriodRange = new DevComponents.DotNetBar.LabelX();
            this.ControlPeriod = new DevComponents.Editors.DoubleInput();
            this.labelControlPeriod = new DevComponents.DotNetBar.LabelX();
            this.labelDigitalValueDeviceAddress = new DevComponents.DotNetBar.LabelX();
            this.chkDigitalValue = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdbAnalogOutput = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cmbAnalogOutput = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem15 = new DevComponents.Editors.ComboItem();
            this.comboItem16 = new DevComponents.Editors.ComboItem();
            this.comboItem17 = new DevComponents.Editors.ComboItem();
            this.comboItem18 = new DevComponents.Editors.ComboItem();
            this.comboItem19 = new DevComponents.Editors.ComboItem();
            this.comboItem20 = new DevComponents.Editors.ComboItem();
            this.cmbNodeOutput = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbModuleTypeOutput = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem21 = new DevComponents.Editors.ComboItem();
            this.comboItem22 = new DevComponents.Editors.ComboItem();
            this.comboItem23 = new DevComponents.Editors.ComboItem();
            this.comboItem24 = new DevComponents.Editors.ComboItem();
            this.comboItem25 = new DevComponents.Editors.ComboItem();
            this.comboItem26 = new DevComponents.Editors.ComboItem();
            this.chkAnalogValue = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelOutputto = new DevComponents.DotNetBar.LabelX();
            this.rdbDataRegisterOutput = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpDataRegister = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelDataRegisterOutputDeviceAllocation = new DevComponents.DotNetBar.LabelX();
            this.labelDataRegisterOutputMinimumValueRange = new DevComponents.DotNetBar.LabelX();
            this.labelDataRegisterOutputMaximumValueRange = new DevComponents.DotNetBar.LabelX();
            this.DataRegisterOutputMinimumValue = new DevComponents.Editors.DoubleInput();
            this.DataRegisterOutputMaximumValue = new DevComponents.Editors.DoubleInput();
            this.txtDataRegisterOutputDeviceAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelDataRegisterOutputMinimumValue = new DevComponents.DotNetBar.LabelX();
            this.labelDataRegisterOutputMaximumValue = new DevComponents.DotNetBar.LabelX();
            this.labelDataRegisterOutputDeviceAddress = new DevComponents.DotNetBar.LabelX();
            this.labelMvUpperLimit = new DevComponents.DotNetBar.LabelX();
            this.MvLowLimit = new DevComponents.Editors.DoubleInput();
            this.MvHighLimit = new DevComponents.Editors.DoubleInput();
            this.labelMvLowerLimit = new DevComponents.DotNetBar.LabelX();
            this.labelOMVUpperRange = new DevComponents.DotNetBar.LabelX();
            this.labelOMVLowerRange = new DevComponents.DotNetBar.LabelX();
            this.tabPageTuning = new System.Windows.Forms.TabPage();
            this.labelATDeviceAllocation = new DevComponents.DotNetBar.LabelX();
            this.labelPVTDeviceAllocation = new DevComponents.DotNetBar.LabelX();
            this.labelDDDeviceAllocation = new DevComponents.DotNetBar.LabelX();
            this.labelDDeviceAllocation = new DevComponents.DotNetBar.LabelX();
            this.labelKdDeviceAllocation = new DevComponents.DotNetBar.LabelX();
            this.labelKiDeviceAllocation = new DevComponents.DotNetBar.LabelX();
            this.labelKpDeviceAllocation = new DevComponents.DotNetBar.LabelX();
            this.chkEnableAutoTuning = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupEnableAutoTuning = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnDefault = new DevComponents.DotNetBar.ButtonX();
            this.labelSTUpdateCycleDeviceAlloc = new DevComponents.DotNetBar.LabelX();
            this.labelSTCycleDeviceAlloc = new DevComponents.DotNetBar.LabelX();
            this.labelSTUpdateCycleRange = new DevComponents.DotNetBar.LabelX();
            this.STUpdateCycle = new DevComponents.Editors.DoubleInput();
            this.labelSTUpdateCycle = new DevComponents.DotNetBar.LabelX();
            this.labelSTCycleRange = new DevComponents.DotNetBar.LabelX();
            this.STCycle = new DevComponents.Editors.DoubleInput();
            this.labelSTCycle = new DevComponents.DotNetBar.LabelX();
            this.labelDBDeviceAllocation = new DevComponents.DotNetBar.LabelX();
            this.labelKiLDeviceAllocation = new DevComponents.DotNetBar.LabelX();
            this.labelKiHDeviceAllocation = new DevComponents.DotNetBar.LabelX();
            this.labelKpLDeviceAllocation = new DevComponents.DotNetBar.LabelX();
            this.labelKpHDeviceAllocation = new DevComponents.DotNetBar.LabelX();
            this.labelDeadBandUnit = new DevComponents.DotNetBar.LabelX();
            this.labelDeadBand = new DevComponents.DotNetBar.LabelX();
            this.DeadBand = new DevComponents.Editors.DoubleInput();
            this.labelKiLowLimitRange = new DevComponents.DotNetBar.LabelX();
            this.KiLowLimit = new DevComponents.Editors.DoubleInput();
            this.labelKiLowLimit = new DevComponents.DotNetBar.LabelX();
            this.labelKiHighLimitRange = new DevComponents.DotNetBar.LabelX();
            this.KiHighLimit = new DevComponents.Editors.DoubleInput();
            this.labelKiHighLimit = new DevComponents.DotNetBar.LabelX();
            this.labelKpLowLimitRange = new DevComponents.DotNetBar.LabelX();
            this.KpLowLimit = new DevComponents.Editors.DoubleInput();
            this.labelKpLowLimit = new DevComponents.DotNetBar.LabelX();
            this.labelKpHighLimitRange = new DevComponents.DotNetBar.LabelX();
            this.KpHighLimit = new DevComponents.Editors.DoubleInput();
            this.labelKpHighLimit = new DevComponents.DotNetBar.LabelX();
            this.labelKd = new DevComponents.DotNetBar.LabelX();
            this.chkEnableDecay = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkEnablePvTracking = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkKd = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelKdRange = new DevComponents.DotNetBar.LabelX();
            this.labelKiRange = new DevComponents.DotNetBar.LabelX();
            this.labelKpRange = new DevComponents.DotNetBar.LabelX();
            this.PidKd = new DevComponents.Editors.DoubleInput();
            this.PidKi = new DevComponents.Editors.DoubleInput();
            this.PidKp = new DevComponents.Editors.DoubleInput();
            this.labelKi = new DevComponents.DotNetBar.LabelX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.labelPIDDid = new DevComponents.DotNetBar.LabelX();
            this.cmbPIDDnumber = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnDeviceAllocation = new DevComponents.DotNetBar.ButtonX();
            this.btnDeviceAlloc = new DevComponents.DotNetBar.ButtonX();
            DevComponents.DotNetBar.LabelX m_lblTagName = new DevComponents.DotNetBar.LabelX();
            DevComponents.DotNetBar.LabelX labelKp = new DevComponents.DotNetBar.LabelX();
            DevComponents.DotNetBar.LabelX labelControlAction = new DevComponents.DotNetBar.LabelX();
            DevComponents.DotNetBar.LabelX labelKpDependent = new DevComponents.DotNetBar.LabelX();
            DevComponents.DotNetBar.LabelX labelControlMode = new DevComponents.DotNetBar.LabelX();
            this.tabControl.SuspendLayout();
            this.tabPageDevices.SuspendLayout();
            this.tabPageController.SuspendLayout();
            this.groupInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PvUpperRangeValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PvLowerRangeValue)).BeginInit();
            this.groupController.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SpLowLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpHighLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SetPoint)).BeginInit();
            this.groupOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ControlPeriod)).BeginInit();
            this.grpDataRegister.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataRegisterOutputMinimumValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataRegisterOutputMaximumValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MvLowLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MvHighLimit)).BeginInit();
            this.tabPageTuning.SuspendLayout();
            this.groupEnableAutoTuning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.STUpdateCycle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.STCycle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeadBand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KiLowLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KiHighLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KpLowLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KpHighLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PidKd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PidKi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PidKp)).BeginInit();
            this.SuspendLayout();
            // 
            // m_lblTagName
            // 
            m_lblTagName.AutoSize = true;
            // 
            // 
            // 
            m_lblTagName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            m_lblTagName.BackColor = System.Drawing.SystemColors.Control;
            m_lblTagName.Location = new System.Drawing.Point(17, 35);
            m_lblTagName.Name = "m_lblTagName";
            m_lblTagName.Size = new System.Drawing.Size(62, 17);
            m_lblTagName.TabIndex = 0;
            m_lblTagName.Tag = "TXT=TAG NAME_0;";
            m_lblTagName.Text = "Tag Name:";
            // 
            // labelKp
            // 
            labelKp.AutoSize = true;
            // 
            // 
            // 
            labelKp.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelKp.BackColor = System.Drawing.SystemColors.Control;
            labelKp.Location = new System.Drawing.Point(16, 23);
            labelKp.Name = "labelKp";
            labelKp.Size = new System.Drawing.Size(58, 17);
            labelKp.TabIndex = 0;
            labelKp.Tag = "TXT=PIDD_KP_0;";
            labelKp.Text = "Kp (Gain):";
            // 
            // labelKpDependent
            // 
            labelKpDependent.AutoSize = true;
            // 
            // 
            // 
            labelKpDependent.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelKpDependent.BackColor = System.Drawing.SystemColors.Control;
            labelKpDependent.Location = new System.Drawing.Point(8, 58);
            labelKpDependent.Name = "labelKpDependent";
            labelKpDependent.Size = new System.Drawing.Size(81, 17);
            labelKpDependent.TabIndex = 8;
            labelKpDependent.Tag = "TXT=PIDD_KP_DEPENDENT_SELECTION_0;";
            labelKpDependent.Text = "Kp Dependent:";
            // 
            // labelControlAction
            // 
            labelControlAction.AutoSize = true;
            // 
            // 
            // 
            labelControlAction.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelControlAction.BackColor = System.Drawing.SystemColors.Control;
            labelControlAction.Location = new System.Drawing.Point(8, 31);
            labelControlAction.Name = "labelControlAction";
            labelControlAction.Size = new System.Drawing.Size(80, 17);
            labelControlAction.TabIndex = 4;
            labelControlAction.Tag = "TXT=PIDD_CONTROL_ACTION_0;";
            labelControlAction.Text = "Control Action:";
            // 
            // labelControlMode
            // 
            labelControlMode.AutoSize = true;
            // 
            // 
            // 
            labelControlMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelControlMode.BackColor = System.Drawing.SystemColors.Control;
            labelControlMode.Location = new System.Drawing.Point(8, 4);
            labelControlMode.Name = "labelControlMode";
            labelControlMode.Size = new System.Drawing.Size(147, 17);
            labelControlMode.TabIndex = 0;
            labelControlMode.Tag = "TXT=PIDD_CONTROL_SP_SELECT_0;";
            labelControlMode.Text = "Control Mode and Set Point:";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageDevices);
            this.tabControl.Controls.Add(this.tabPageController);
            this.tabControl.Controls.Add(this.tabPageTuning);
            this.tabControl.Location = new System.Drawing.Point(7, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(1049, 654);
            this.tabControl.TabIndex = 0;
            // 
            // tabPageDevices
            // 
            this.tabPageDevices.BackColor = System.Drawing.Color.Transparent;
            this.tabPageDevices.Controls.Add(this.btnSource2TagNameEditor);
            this.tabPageDevices.Controls.Add(this.txtSource2Comment);
            this.tabPageDevices.Controls.Add(this.txtSource2AllocationNo);
            this.tabPageDevices.Controls.Add(this.txtSource2TagName);
            this.tabPageDevices.Controls.Add(this.lblS2);
            this.tabPageDevices.Controls.Add(this.btnSource3TagNameEditor);
            this.tabPageDevices.Controls.Add(this.txtSource3Comment);
            this.tabPageDevices.Controls.Add(this.txtSource3AllocationNo);
            this.tabPageDevices.Controls.Add(this.txtSource3TagName);
            this.tabPageDevices.Controls.Add(this.lblS3);
            this.tabPageDevices.Controls.Add(this.btnSource1TagNameEditor);
            this.tabPageDevices.Controls.Add(this.txtSource1Comment);
            this.tabPageDevices.Controls.Add(this.txtSource1AllocationNo);
            this.tabPageDevices.Controls.Add(this.txtSource1TagName);
            this.tabPageDevices.Controls.Add(this.lblS1);
            this.tabPageDevices.Controls.Add(this.m_labelComment);
            this.tabPageDevices.Controls.Add(this.m_labelAllocationNumber);
            this.tabPageDevices.Controls.Add(m_lblTagName);
            this.tabPageDevices.Location = new System.Drawing.Point(4, 22);
            this.tabPageDevices.Name = "tabPageDevices";
            this.tabPageDevices.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDevices.Size = new System.Drawing.Size(1041, 628);
            this.tabPageDevices.TabIndex = 0;
            this.tabPageDevices.Tag = "TXT=OPERAND_0;";
            this.tabPageDevices.Text = "Devices";
            // 
            // btnSource2TagNameEditor
            // 
            this.btnSource2TagNameEditor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSource2TagNameEditor.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSource2TagNameEditor.Location = new System.Drawing.Point(378, 34);
            this.btnSource2TagNameEditor.Name = "btnSource2TagNameEditor";
            this.btnSource2TagNameEditor.Size = new System.Drawing.Size(18, 19);
            this.btnSource2TagNameEditor.TabIndex = 5;
            this.btnSource2TagNameEditor.TabStop = false;
            this.btnSource2TagNameEditor.Tag = "2";
            this.btnSource2TagNameEditor.Text = "...";
            this.btnSource2TagNameEditor.Click += new System.EventHandler(this.btnTagNameEditor_Click);
            // 
            // txtSource2Comment
            // 
            this.txtSource2Comment.AcceptsReturn = true;
            // 
            // 
            // 
            this.txtSource2Comment.Border.Class = "TextBoxBorder";
            this.txtSource2Comment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSource2Comment.Enabled = false;
            this.txtSource2Comment.Location = new System.Drawing.Point(280, 114);
            this.txtSource2Comment.MaxLength = 255;
            this.txtSource2Comment.Multiline = true;
            this.txtSource2Comment.Name = "txtSource2Comment";
            this.txtSource2Comment.Size = new System.Drawing.Size(117, 109);
            this.txtSource2Comment.TabIndex = 7;
            // 
            // txtSource2AllocationNo
            // 
            // 
            // 
            // 
            this.txtSource2AllocationNo.Border.Class = "TextBoxBorder";
            this.txtSource2AllocationNo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSource2AllocationNo.Enabled = false;
            this.txtSource2AllocationNo.Location = new System.Drawing.Point(280, 62);
            this.txtSource2AllocationNo.Name = "txtSource2AllocationNo";
            this.txtSource2AllocationNo.Size = new System.Drawing.Size(117, 21);
            this.txtSource2AllocationNo.TabIndex = 6;
            // 
            // txtSource2TagName
            // 
            // 
            // 
            // 
            this.txtSource2TagName.Border.Class = "TextBoxBorder";
            this.txtSource2TagName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSource2TagName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtSource2TagName.IsExistAutoCompListData = false;
            this.txtSource2TagName.IsItemSelectedEnter = false;
            this.txtSource2TagName.Location = new System.Drawing.Point(280, 33);
            this.txtSource2TagName.MaxLength = 20;
            this.txtSource2TagName.Name = "txtSource2TagName";
            this.txtSource2TagName.Size = new System.Drawing.Size(117, 21);
            this.txtSource2TagName.TabIndex = 4;
            this.txtSource2TagName.TextChanged += new System.EventHandler(this.txtTagName_TextChanged);
            this.txtSource2TagName.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtSource2TagName.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            this.txtSource2TagName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTagName_KeyDown);
            this.txtSource2TagName.Leave += new System.EventHandler(this.txtTagName_Leave);
            // 
            // lblS2
            // 
            this.lblS2.AutoSize = true;
            // 
            // 
            // 
            this.lblS2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblS2.BackColor = System.Drawing.SystemColors.Control;
            this.lblS2.Location = new System.Drawing.Point(280, 14);
            this.lblS2.Name = "lblS2";
            this.lblS2.Size = new System.Drawing.Size(19, 17);
            this.lblS2.TabIndex = 2;
            this.lblS2.Tag = "TXT=PIDD_SOURCE_2;";
            this.lblS2.Text = "S2";
            // 
            // btnSource3TagNameEditor
            // 
            this.btnSource3TagNameEditor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSource3TagNameEditor.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSource3TagNameEditor.Location = new System.Drawing.Point(503, 34);
            this.btnSource3TagNameEditor.Name = "btnSource3TagNameEditor";
            this.btnSource3TagNameEditor.Size = new System.Drawing.Size(18, 19);
            this.btnSource3TagNameEditor.TabIndex = 9;
            this.btnSource3TagNameEditor.TabStop = false;
            this.btnSource3TagNameEditor.Tag = "3";
            this.btnSource3TagNameEditor.Text = "...";
            this.btnSource3TagNameEditor.Click += new System.EventHandler(this.btnTagNameEditor_Click);
            // 
            // txtSource3Comment
            // 
            this.txtSource3Comment.AcceptsReturn = true;
            // 
            // 
            // 
            this.txtSource3Comment.Border.Class = "TextBoxBorder";
            this.txtSource3Comment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSource3Comment.Enabled = false;
            this.txtSource3Comment.Location = new System.Drawing.Point(405, 114);
            this.txtSource3Comment.MaxLength = 255;
            this.txtSource3Comment.Multiline = true;
            this.txtSource3Comment.Name = "txtSource3Comment";
            this.txtSource3Comment.Size = new System.Drawing.Size(117, 109);
            this.txtSource3Comment.TabIndex = 11;
            // 
            // txtSource3AllocationNo
            // 
            // 
            // 
            // 
            this.txtSource3AllocationNo.Border.Class = "TextBoxBorder";
            this.txtSource3AllocationNo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSource3AllocationNo.Enabled = false;
            this.txtSource3AllocationNo.Location = new System.Drawing.Point(405, 62);
            this.txtSource3AllocationNo.Name = "txtSource3AllocationNo";
            this.txtSource3AllocationNo.Size = new System.Drawing.Size(117, 21);
            this.txtSource3AllocationNo.TabIndex = 10;
            this.txtSource3AllocationNo.TextChanged += new System.EventHandler(this.txtSource3AllocationNo_TextChanged);
            this.txtSource3AllocationNo.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            // 
            // txtSource3TagName
            // 
            // 
            // 
            // 
            this.txtSource3TagName.Border.Class = "TextBoxBorder";
            this.txtSource3TagName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSource3TagName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtSource3TagName.IsExistAutoCompListData = false;
            this.txtSource3TagName.IsItemSelectedEnter = false;
            this.txtSource3TagName.Location = new System.Drawing.Point(405, 33);
            this.txtSource3TagName.MaxLength = 20;
            this.txtSource3TagName.Name = "txtSource3TagName";
            this.txtSource3TagName.Size = new System.Drawing.Size(117, 21);
            this.txtSource3TagName.TabIndex = 8;
            this.txtSource3TagName.TextChanged += new System.EventHandler(this.txtTagName_TextChanged);
            this.txtSource3TagName.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtSource3TagName.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            this.txtSource3TagName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTagName_KeyDown);
            this.txtSource3TagName.Leave += new System.EventHandler(this.txtTagName_Leave);
            // 
            // lblS3
            // 
            this.lblS3.AutoSize = true;
            // 
            // 
            // 
            this.lblS3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblS3.BackColor = System.Drawing.SystemColors.Control;
            this.lblS3.Location = new System.Drawing.Point(405, 14);
            this.lblS3.Name = "lblS3";
            this.lblS3.Size = new System.Drawing.Size(19, 17);
            this.lblS3.TabIndex = 3;
            this.lblS3.Tag = "TXT=PIDD_SOURCE_3;";
            this.lblS3.Text = "S3";
            // 
            // btnSource1TagNameEditor
            // 
            this.btnSource1TagNameEditor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSource1TagNameEditor.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSource1TagNameEditor.Location = new System.Drawing.Point(253, 34);
            this.btnSource1TagNameEditor.Name = "btnSource1TagNameEditor";
            this.btnSource1TagNameEditor.Size = new System.Drawing.Size(18, 19);
            this.btnSource1TagNameEditor.TabIndex = 1;
            this.btnSource1TagNameEditor.TabStop = false;
            this.btnSource1TagNameEditor.Tag = "1";
            this.btnSource1TagNameEditor.Text = "...";
            this.btnSource1TagNameEditor.Click += new System.EventHandler(this.btnTagNameEditor_Click);
            // 
            // txtSource1Comment
            // 
            this.txtSource1Comment.AcceptsReturn = true;
            // 
            // 
            // 
            this.txtSource1Comment.Border.Class = "TextBoxBorder";
            this.txtSource1Comment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSource1Comment.Enabled = false;
            this.txtSource1Comment.Location = new System.Drawing.Point(155, 114);
            this.txtSource1Comment.MaxLength = 255;
            this.txtSource1Comment.Multiline = true;
            this.txtSource1Comment.Name = "txtSource1Comment";
            this.txtSource1Comment.Size = new System.Drawing.Size(117, 109);
            this.txtSource1Comment.TabIndex = 3;
            // 
            // txtSource1AllocationNo
            // 
            // 
            // 
            // 
            this.txtSource1AllocationNo.Border.Class = "TextBoxBorder";
            this.txtSource1AllocationNo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSource1AllocationNo.Enabled = false;
            this.txtSource1AllocationNo.Location = new System.Drawing.Point(155, 62);
            this.txtSource1AllocationNo.Name = "txtSource1AllocationNo";
            this.txtSource1AllocationNo.Size = new System.Drawing.Size(117, 21);
            this.txtSource1AllocationNo.TabIndex = 2;
            this.txtSource1AllocationNo.TextChanged += new System.EventHandler(this.txtSource1AllocationNo_TextChanged);
            // 
            // txtSource1TagName
            // 
            // 
            // 
            // 
            this.txtSource1TagName.Border.Class = "TextBoxBorder";
            this.txtSource1TagName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSource1TagName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtSource1TagName.IsExistAutoCompListData = false;
            this.txtSource1TagName.IsItemSelectedEnter = false;
            this.txtSource1TagName.Location = new System.Drawing.Point(155, 33);
            this.txtSource1TagName.MaxLength = 20;
            this.txtSource1TagName.Name = "txtSource1TagName";
            this.txtSource1TagName.Size = new System.Drawing.Size(117, 21);
            this.txtSource1TagName.TabIndex = 0;
            this.txtSource1TagName.TextChanged += new System.EventHandler(this.txtTagName_TextChanged);
            this.txtSource1TagName.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtSource1TagName.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            this.txtSource1TagName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTagName_KeyDown);
            this.txtSource1TagName.Leave += new System.EventHandler(this.txtTagName_Leave);
            // 
            // lblS1
            // 
            this.lblS1.AutoSize = true;
            // 
            // 
            // 
            this.lblS1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblS1.BackColor = System.Drawing.SystemColors.Control;
            this.lblS1.Location = new System.Drawing.Point(155, 14);
            this.lblS1.Name = "lblS1";
            this.lblS1.Size = new System.Drawing.Size(19, 17);
            this.lblS1.TabIndex = 1;
            this.lblS1.Tag = "TXT=PIDD_SOURCE_1;";
            this.lblS1.Text = "S1";
            // 
            // m_labelComment
            // 
            this.m_labelComment.AutoSize = true;
            // 
            // 
            // 
            this.m_labelComment.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_labelComment.BackColor = System.Drawing.SystemColors.Control;
            this.m_labelComment.Location = new System.Drawing.Point(17, 115);
            this.m_labelComment.Name = "m_labelComment";
            this.m_labelComment.Size = new System.Drawing.Size(58, 17);
            this.m_labelComment.TabIndex = 14;
            this.m_labelComment.Tag = "TXT=COMMENT_1;";
            this.m_labelComment.Text = "Comment:";
            // 
            // m_labelAllocationNumber
            // 
            this.m_labelAllocationNumber.AutoSize = true;
            // 
            // 
            // 
            this.m_labelAllocationNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_labelAllocationNumber.BackColor = System.Drawing.SystemColors.Control;
            this.m_labelAllocationNumber.Location = new System.Drawing.Point(17, 66);
            this.m_labelAllocationNumber.Name = "m_labelAllocationNumber";
            this.m_labelAllocationNumber.Size = new System.Drawing.Size(86, 17);
            this.m_labelAllocationNumber.TabIndex = 10;
            this.m_labelAllocationNumber.Tag = "TXT=ALLOCATION_NUMBER_1;";
            this.m_labelAllocationNumber.Text = "Device Address:";
            // 
            // tabPageController
            // 
            this.tabPageController.Controls.Add(this.groupInput);
            this.tabPageController.Controls.Add(this.groupController);
            this.tabPageController.Controls.Add(this.groupOutput);
            this.tabPageController.Location = new System.Drawing.Point(4, 22);
            this.tabPageController.Name = "tabPageController";
            this.tabPageController.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageController.Size = new System.Drawing.Size(1041, 628);
            this.tabPageController.TabIndex = 2;
            this.tabPageController.Tag = "TXT=PIDD_CONTROLLER_0;";
            this.tabPageController.Text = "Controller";
            // 
            // groupInput
            // 
            this.groupInput.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupInput.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupInput.Controls.Add(this.labelLRVDeviceAllocation);
            this.groupInput.Controls.Add(this.labelURVDeviceAllocation);
            this.groupInput.Controls.Add(this.labelPVDeviceAllocation);
            this.groupInput.Controls.Add(this.labelX1);
            this.groupInput.Controls.Add(this.rdbAnalogInput);
            this.groupInput.Controls.Add(this.cmbAnalogInput);
            this.groupInput.Controls.Add(this.labelX3);
            this.groupInput.Controls.Add(this.cmbNode);
            this.groupInput.Controls.Add(this.labelX2);
            this.groupInput.Controls.Add(this.rdbDataRegisterInput);
            this.groupInput.Controls.Add(this.lblPvLRV);
            this.groupInput.Controls.Add(this.btnSourceTagNameEditorForPV);
            this.groupInput.Controls.Add(this.lblPvURV);
            this.groupInput.Controls.Add(this.PvUpperRangeValue);
            this.groupInput.Controls.Add(this.txtPVDevice);
            this.groupInput.Controls.Add(this.PvLowerRangeValue);
            this.groupInput.Controls.Add(this.txtSourcePVDataRegister);
            this.groupInput.Controls.Add(this.cmbModuleType);
            this.groupInput.DrawTitleBox = false;
            this.groupInput.Location = new System.Drawing.Point(13, 3);
            this.groupInput.Name = "groupInput";
            this.groupInput.Size = new System.Drawing.Size(1015, 138);
            // 
            // 
            // 
            this.groupInput.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupInput.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupInput.Style.BackColorGradientAngle = 90;
            this.groupInput.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupInput.Style.BorderBottomWidth = 1;
            this.groupInput.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupInput.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupInput.Style.BorderLeftWidth = 1;
            this.groupInput.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupInput.Style.BorderRightWidth = 1;
            this.groupInput.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupInput.Style.BorderTopWidth = 1;
            this.groupInput.Style.CornerDiameter = 4;
            this.groupInput.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupInput.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupInput.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupInput.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupInput.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupInput.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupInput.TabIndex = 0;
            this.groupInput.Tag = "TXT=INPUT_0;";
            this.groupInput.Text = "Input";
            // 
            // labelLRVDeviceAllocation
            // 
            this.labelLRVDeviceAllocation.AutoSize = true;
            this.labelLRVDeviceAllocation.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelLRVDeviceAllocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelLRVDeviceAllocation.Location = new System.Drawing.Point(738, 89);
            this.labelLRVDeviceAllocation.Name = "labelLRVDeviceAllocation";
            this.labelLRVDeviceAllocation.Size = new System.Drawing.Size(60, 17);
            this.labelLRVDeviceAllocation.TabIndex = 17;
            this.labelLRVDeviceAllocation.Tag = "TXT=PIDD_OCCUPIED_DEVICE_ADDRESS_0;";
            this.labelLRVDeviceAllocation.Text = "({0} - {1})";
            // 
            // labelURVDeviceAllocation
            // 
            this.labelURVDeviceAllocation.AutoSize = true;
            this.labelURVDeviceAllocation.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelURVDeviceAllocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelURVDeviceAllocation.Location = new System.Drawing.Point(738, 62);
            this.labelURVDeviceAllocation.Name = "labelURVDeviceAllocation";
            this.labelURVDeviceAllocation.Size = new System.Drawing.Size(60, 17);
            this.labelURVDeviceAllocation.TabIndex = 13;
            this.labelURVDeviceAllocation.Tag = "TXT=PIDD_OCCUPIED_DEVICE_ADDRESS_0;";
            this.labelURVDeviceAllocation.Text = "({0} - {1})";
            // 
            // labelPVDeviceAllocation
            // 
            this.labelPVDeviceAllocation.AutoSize = true;
            this.labelPVDeviceAllocation.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelPVDeviceAllocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelPVDeviceAllocation.Location = new System.Drawing.Point(738, 6);
            this.labelPVDeviceAllocation.Name = "labelPVDeviceAllocation";
            this.labelPVDeviceAllocation.Size = new System.Drawing.Size(60, 17);
            this.labelPVDeviceAllocation.TabIndex = 5;
            this.labelPVDeviceAllocation.Tag = "TXT=PIDD_OCCUPIED_DEVICE_ADDRESS_0;";
            this.labelPVDeviceAllocation.Text = "({0} - {1})";
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(8, 6);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(117, 17);
            this.labelX1.TabIndex = 0;
            this.labelX1.Tag = "TXT=PROCESS_VALUE_1;";
            this.labelX1.Text = "PV (Process Variable):";
            // 
            // rdbAnalogInput
            // 
            this.rdbAnalogInput.AutoSize = true;
            this.rdbAnalogInput.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.rdbAnalogInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbAnalogInput.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbAnalogInput.EnableMnemonicWithAltKeyOnly = true;
            this.rdbAnalogInput.Location = new System.Drawing.Point(205, 0);
            this.rdbAnalogInput.Name = "rdbAnalogInput";
            this.rdbAnalogInput.Size = new System.Drawing.Size(95, 17);
            this.rdbAnalogInput.TabIndex = 1;
            this.rdbAnalogInput.TabStop = false;
            this.rdbAnalogInput.Tag = "TXT=ANALOG_INPUT_11;";
            this.rdbAnalogInput.Text = "Analog Input:";
            this.rdbAnalogInput.CheckedChanged += new System.EventHandler(this.chkAnalogInput_CheckedChanged);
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
            this.cmbAnalogInput.Location = new System.Drawing.Point(610, 0);
            this.cmbAnalogInput.Name = "cmbAnalogInput";
            this.cmbAnalogInput.Size = new System.Drawing.Size(121, 21);
            this.cmbAnalogInput.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbAnalogInput.TabIndex = 4;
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
            // labelX3
            // 
            this.labelX3.AutoSize = true;
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(329, 89);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(20, 17);
            this.labelX3.TabIndex = 16;
            this.labelX3.Tag = "";
            this.labelX3.Text = "EU";
            // 
            // cmbNode
            // 
            this.cmbNode.DisplayMember = "Text";
            this.cmbNode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbNode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNode.FormattingEnabled = true;
            this.cmbNode.ItemHeight = 15;
            this.cmbNode.Location = new System.Drawing.Point(357, 0);
            this.cmbNode.Name = "cmbNode";
            this.cmbNode.Size = new System.Drawing.Size(90, 21);
            this.cmbNode.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbNode.TabIndex = 2;
            this.cmbNode.SelectedIndexChanged += new System.EventHandler(this.combNode_SelectedIndexChanged);
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(329, 62);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(20, 17);
            this.labelX2.TabIndex = 12;
            this.labelX2.Tag = "";
            this.labelX2.Text = "EU";
            // 
            // rdbDataRegisterInput
            // 
            this.rdbDataRegisterInput.AutoSize = true;
            // 
            // 
            // 
            this.rdbDataRegisterInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbDataRegisterInput.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbDataRegisterInput.Checked = true;
            this.rdbDataRegisterInput.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rdbDataRegisterInput.CheckValue = "Y";
            this.rdbDataRegisterInput.EnableMnemonicWithAltKeyOnly = true;
            this.rdbDataRegisterInput.Location = new System.Drawing.Point(205, 28);
            this.rdbDataRegisterInput.Name = "rdbDataRegisterInput";
            this.rdbDataRegisterInput.Size = new System.Drawing.Size(98, 17);
            this.rdbDataRegisterInput.TabIndex = 6;
            this.rdbDataRegisterInput.Tag = "TXT=TEMP_MODULE_DR;";
            this.rdbDataRegisterInput.Text = "Data Register:";
            this.rdbDataRegisterInput.CheckedChanged += new System.EventHandler(this.chkDataRegisterInput_CheckedChanged);
            // 
            // lblPvLRV
            // 
            this.lblPvLRV.AutoSize = true;
            this.lblPvLRV.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblPvLRV.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPvLRV.Location = new System.Drawing.Point(8, 89);
            this.lblPvLRV.Name = "lblPvLRV";
            this.lblPvLRV.Size = new System.Drawing.Size(155, 17);
            this.lblPvLRV.TabIndex = 14;
            this.lblPvLRV.Tag = "TXT=PIDD_PV_LRV_0;";
            this.lblPvLRV.Text = "PV Lower Range Value (LRV):";
            // 
            // btnSourceTagNameEditorForPV
            // 
            this.btnSourceTagNameEditorForPV.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSourceTagNameEditorForPV.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSourceTagNameEditorForPV.Location = new System.Drawing.Point(492, 28);
            this.btnSourceTagNameEditorForPV.Name = "btnSourceTagNameEditorForPV";
            this.btnSourceTagNameEditorForPV.Size = new System.Drawing.Size(18, 19);
            this.btnSourceTagNameEditorForPV.TabIndex = 8;
            this.btnSourceTagNameEditorForPV.TabStop = false;
            this.btnSourceTagNameEditorForPV.Tag = "4";
            this.btnSourceTagNameEditorForPV.Text = "...";
            this.btnSourceTagNameEditorForPV.Click += new System.EventHandler(this.btnTagNameEditor_Click);
            // 
            // lblPvURV
            // 
            this.lblPvURV.AutoSize = true;
            this.lblPvURV.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblPvURV.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPvURV.Location = new System.Drawing.Point(8, 62);
            this.lblPvURV.Name = "lblPvURV";
            this.lblPvURV.Size = new System.Drawing.Size(156, 17);
            this.lblPvURV.TabIndex = 10;
            this.lblPvURV.Tag = "TXT=PIDD_PV_URV_0;";
            this.lblPvURV.Text = "PV Upper Range Value (URV):";
            // 
            // PvUpperRangeValue
            // 
            // 
            // 
            // 
            this.PvUpperRangeValue.BackgroundStyle.Class = "DateTimeInputBackground";
            this.PvUpperRangeValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.PvUpperRangeValue.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.PvUpperRangeValue.DisplayFormat = "0.0";
            this.PvUpperRangeValue.Increment = 0.1;
            this.PvUpperRangeValue.Location = new System.Drawing.Point(205, 58);
            this.PvUpperRangeValue.MaxValue = 65535D;
            this.PvUpperRangeValue.MinValue = -32768D;
            this.PvUpperRangeValue.Name = "PvUpperRangeValue";
            this.PvUpperRangeValue.ShowUpDown = true;
            this.PvUpperRangeValue.Size = new System.Drawing.Size(118, 21);
            this.PvUpperRangeValue.TabIndex = 11;
            this.PvUpperRangeValue.Value = 4095D;
            this.PvUpperRangeValue.ValueChanged += new System.EventHandler(this.PvRangeValue_ValueChanged);
            // 
            // txtPVDevice
            // 
            // 
            // 
            // 
            this.txtPVDevice.Border.Class = "TextBoxBorder";
            this.txtPVDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPVDevice.Enabled = false;
            this.txtPVDevice.Location = new System.Drawing.Point(517, 27);
            this.txtPVDevice.Name = "txtPVDevice";
            this.txtPVDevice.Size = new System.Drawing.Size(121, 21);
            this.txtPVDevice.TabIndex = 9;
            // 
            // PvLowerRangeValue
            // 
            // 
            // 
            // 
            this.PvLowerRangeValue.BackgroundStyle.Class = "DateTimeInputBackground";
            this.PvLowerRangeValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.PvLowerRangeValue.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.PvLowerRangeValue.DisplayFormat = "0.0";
            this.PvLowerRangeValue.Increment = 0.1;
            this.PvLowerRangeValue.Location = new System.Drawing.Point(205, 85);
            this.PvLowerRangeValue.MaxValue = 65535D;
            this.PvLowerRangeValue.MinValue = -32768D;
            this.PvLowerRangeValue.Name = "PvLowerRangeValue";
            this.PvLowerRangeValue.ShowUpDown = true;
            this.PvLowerRangeValue.Size = new System.Drawing.Size(118, 21);
            this.PvLowerRangeValue.TabIndex = 15;
            this.PvLowerRangeValue.ValueChanged += new System.EventHandler(this.PvRangeValue_ValueChanged);
            // 
            // txtSourcePVDataRegister
            // 
            // 
            // 
            // 
            this.txtSourcePVDataRegister.Border.Class = "TextBoxBorder";
            this.txtSourcePVDataRegister.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSourcePVDataRegister.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtSourcePVDataRegister.IsExistAutoCompListData = false;
            this.txtSourcePVDataRegister.IsItemSelectedEnter = false;
            this.txtSourcePVDataRegister.Location = new System.Drawing.Point(357, 27);
            this.txtSourcePVDataRegister.MaxLength = 20;
            this.txtSourcePVDataRegister.Name = "txtSourcePVDataRegister";
            this.txtSourcePVDataRegister.Size = new System.Drawing.Size(154, 21);
            this.txtSourcePVDataRegister.TabIndex = 7;
            this.txtSourcePVDataRegister.TextChanged += new System.EventHandler(this.txtTagName_TextChanged);
            this.txtSourcePVDataRegister.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtSourcePVDataRegister.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            this.txtSourcePVDataRegister.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTagName_KeyDown);
            this.txtSourcePVDataRegister.Leave += new System.EventHandler(this.txtTagName_Leave);
            // 
            // cmbModuleType
            // 
            this.cmbModuleType.DisplayMember = "Text";
            this.cmbModuleType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbModuleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModuleType.FormattingEnabled = true;
            this.cmbModuleType.ItemHeight = 15;
            this.cmbModuleType.Items.AddRange(new object[] {
            this.comboItem7,
            this.comboItem8,
            this.comboItem9,
            this.comboItem10,
            this.comboItem11,
            this.comboItem12});
            this.cmbModuleType.Location = new System.Drawing.Point(451, 0);
            this.cmbModuleType.Name = "cmbModuleType";
            this.cmbModuleType.Size = new System.Drawing.Size(154, 21);
            this.cmbModuleType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbModuleType.TabIndex = 3;
            this.cmbModuleType.SelectedIndexChanged += new System.EventHandler(this.cmbModuleType_SelectedIndexChanged);
            // 
            // comboItem7
            // 
            this.comboItem7.Text = "AI000";
            // 
            // comboItem8
            // 
            this.comboItem8.Text = "AI001";
            // 
            // comboItem9
            // 
            this.comboItem9.Text = "AI002";
            // 
            // comboItem10
            // 
            this.comboItem10.Text = "AI003";
            // 
            // comboItem11
            // 
            this.comboItem11.Text = "AI004";
            // 
            // comboItem12
            // 
            this.comboItem12.Text = "AI005";
            // 
            // groupController
            // 
            this.groupController.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupController.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupController.Controls.Add(this.labelSPDeviceAllocation);
            this.groupController.Controls.Add(this.labelSPLDeviceAllocation);
            this.groupController.Controls.Add(this.labelSPHDeviceAllocation);
            this.groupController.Controls.Add(this.labelKpDDeviceAllocation);
            this.groupController.Controls.Add(this.labelCADeviceAllocation);
            this.groupController.Controls.Add(this.labelRSPMax);
            this.groupController.Controls.Add(this.labelRSPMaxRange);
            this.groupController.Controls.Add(this.labelRSPMinRange);
            this.groupController.Controls.Add(this.SpLowLimit);
            this.groupController.Controls.Add(this.labelCascadeMV);
            this.groupController.Controls.Add(this.SpHighLimit);
            this.groupController.Controls.Add(this.labelRSPMin);
            this.groupController.Controls.Add(this.labelSetPoint);
            this.groupController.Controls.Add(this.SetPoint);
            this.groupController.Controls.Add(this.lblPidSetPointRange);
            this.groupController.Controls.Add(labelKpDependent);
            this.groupController.Controls.Add(labelControlAction);
            this.groupController.Controls.Add(labelControlMode);
            this.groupController.Controls.Add(this.cmbControlAction);
            this.groupController.Controls.Add(this.cmbControlMode);
            this.groupController.Controls.Add(this.cmbKpDependent);
            this.groupController.Controls.Add(this.labelCascadePIDD);
            this.groupController.Controls.Add(this.cmbCascadePIDD);
            this.groupController.DrawTitleBox = false;
            this.groupController.Location = new System.Drawing.Point(13, 144);
            this.groupController.Name = "groupController";
            this.groupController.Size = new System.Drawing.Size(1015, 187);
            // 
            // 
            // 
            this.groupController.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupController.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupController.Style.BackColorGradientAngle = 90;
            this.groupController.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupController.Style.BorderBottomWidth = 1;
            this.groupController.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupController.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupController.Style.BorderLeftWidth = 1;
            this.groupController.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupController.Style.BorderRightWidth = 1;
            this.groupController.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupController.Style.BorderTopWidth = 1;
            this.groupController.Style.CornerDiameter = 4;
            this.groupController.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupController.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupController.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupController.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupController.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupController.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupController.TabIndex = 1;
            this.groupController.Tag = "TXT=TEMP_MODULE_CONTROL;";
            this.groupController.Text = "Control";
            // 
            // labelSPDeviceAllocation
            // 
            this.labelSPDeviceAllocation.AutoSize = true;
            this.labelSPDeviceAllocation.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelSPDeviceAllocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelSPDeviceAllocation.Location = new System.Drawing.Point(738, 138);
            this.labelSPDeviceAllocation.Name = "labelSPDeviceAllocation";
            this.labelSPDeviceAllocation.Size = new System.Drawing.Size(60, 17);
            this.labelSPDeviceAllocation.TabIndex = 22;
            this.labelSPDeviceAllocation.Tag = "TXT=PIDD_OCCUPIED_DEVICE_ADDRESS_0;";
            this.labelSPDeviceAllocation.Text = "({0} - {1})";
            // 
            // labelSPLDeviceAllocation
            // 
            this.labelSPLDeviceAllocation.AutoSize = true;
            this.labelSPLDeviceAllocation.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelSPLDeviceAllocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelSPLDeviceAllocation.Location = new System.Drawing.Point(738, 112);
            this.labelSPLDeviceAllocation.Name = "labelSPLDeviceAllocation";
            this.labelSPLDeviceAllocation.Size = new System.Drawing.Size(60, 17);
            this.labelSPLDeviceAllocation.TabIndex = 18;
            this.labelSPLDeviceAllocation.Tag = "TXT=PIDD_OCCUPIED_DEVICE_ADDRESS_0;";
            this.labelSPLDeviceAllocation.Text = "({0} - {1})";
            // 
            // labelSPHDeviceAllocation
            // 
            this.labelSPHDeviceAllocation.AutoSize = true;
            this.labelSPHDeviceAllocation.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelSPHDeviceAllocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelSPHDeviceAllocation.Location = new System.Drawing.Point(738, 85);
            this.labelSPHDeviceAllocation.Name = "labelSPHDeviceAllocation";
            this.labelSPHDeviceAllocation.Size = new System.Drawing.Size(60, 17);
            this.labelSPHDeviceAllocation.TabIndex = 14;
            this.labelSPHDeviceAllocation.Tag = "TXT=PIDD_OCCUPIED_DEVICE_ADDRESS_0;";
            this.labelSPHDeviceAllocation.Text = "({0} - {1})";
            // 
            // labelKpDDeviceAllocation
            // 
            this.labelKpDDeviceAllocation.AutoSize = true;
            this.labelKpDDeviceAllocation.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelKpDDeviceAllocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelKpDDeviceAllocation.Location = new System.Drawing.Point(738, 58);
            this.labelKpDDeviceAllocation.Name = "labelKpDDeviceAllocation";
            this.labelKpDDeviceAllocation.Size = new System.Drawing.Size(32, 17);
            this.labelKpDDeviceAllocation.TabIndex = 10;
            this.labelKpDDeviceAllocation.Tag = "TXT=PIDD_OCCUPIED_DEVICE_ADDRESS_3;";
            this.labelKpDDeviceAllocation.Text = "({0})";
            // 
            // labelCADeviceAllocation
            // 
            this.labelCADeviceAllocation.AutoSize = true;
            this.labelCADeviceAllocation.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelCADeviceAllocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelCADeviceAllocation.Location = new System.Drawing.Point(738, 31);
            this.labelCADeviceAllocation.Name = "labelCADeviceAllocation";
            this.labelCADeviceAllocation.Size = new System.Drawing.Size(32, 17);
            this.labelCADeviceAllocation.TabIndex = 7;
            this.labelCADeviceAllocation.Tag = "TXT=PIDD_OCCUPIED_DEVICE_ADDRESS_3;";
            this.labelCADeviceAllocation.Text = "({0})";
            // 
            // labelRSPMax
            // 
            this.labelRSPMax.AutoSize = true;
            this.labelRSPMax.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelRSPMax.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelRSPMax.Location = new System.Drawing.Point(8, 85);
            this.labelRSPMax.Name = "labelRSPMax";
            this.labelRSPMax.Size = new System.Drawing.Size(77, 17);
            this.labelRSPMax.TabIndex = 11;
            this.labelRSPMax.Tag = "TXT=PIDD_SP_HIGH_LIMIT_0;";
            this.labelRSPMax.Text = "SP High Limit:";
            // 
            // labelRSPMaxRange
            // 
            this.labelRSPMaxRange.AutoSize = true;
            this.labelRSPMaxRange.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelRSPMaxRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelRSPMaxRange.Location = new System.Drawing.Point(346, 85);
            this.labelRSPMaxRange.Name = "labelRSPMaxRange";
            this.labelRSPMaxRange.Size = new System.Drawing.Size(134, 17);
            this.labelRSPMaxRange.TabIndex = 13;
            this.labelRSPMaxRange.Tag = "";
            this.labelRSPMaxRange.Text = "(-32768.0 to 65535.0) EU";
            // 
            // labelRSPMinRange
            // 
            this.labelRSPMinRange.AutoSize = true;
            this.labelRSPMinRange.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelRSPMinRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelRSPMinRange.Location = new System.Drawing.Point(346, 112);
            this.labelRSPMinRange.Name = "labelRSPMinRange";
            this.labelRSPMinRange.Size = new System.Drawing.Size(134, 17);
            this.labelRSPMinRange.TabIndex = 17;
            this.labelRSPMinRange.Tag = "";
            this.labelRSPMinRange.Text = "(-32768.0 to 65535.0) EU";
            // 
            // SpLowLimit
            // 
            // 
            // 
            // 
            this.SpLowLimit.BackgroundStyle.Class = "DateTimeInputBackground";
            this.SpLowLimit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.SpLowLimit.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.SpLowLimit.DisplayFormat = "0.0";
            this.SpLowLimit.Increment = 0.1;
            this.SpLowLimit.Location = new System.Drawing.Point(205, 108);
            this.SpLowLimit.MaxValue = 65535D;
            this.SpLowLimit.MinValue = -32768D;
            this.SpLowLimit.Name = "SpLowLimit";
            this.SpLowLimit.ShowUpDown = true;
            this.SpLowLimit.Size = new System.Drawing.Size(135, 21);
            this.SpLowLimit.TabIndex = 16;
            // 
            // labelCascadeMV
            // 
            this.labelCascadeMV.AutoSize = true;
            this.labelCascadeMV.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.labelCascadeMV.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelCascadeMV.Location = new System.Drawing.Point(578, 27);
            this.labelCascadeMV.Name = "labelCascadeMV";
            this.labelCascadeMV.Size = new System.Drawing.Size(95, 17);
            this.labelCascadeMV.TabIndex = 6;
            this.labelCascadeMV.Tag = "TXT=PIDD_MASTER_SELECTED_0;";
            this.labelCascadeMV.Text = "MV (S1+16, +17)";
            this.labelCascadeMV.Visible = false;
            // 
            // SpHighLimit
            // 
            // 
            // 
            // 
            this.SpHighLimit.BackgroundStyle.Class = "DateTimeInputBackground";
            this.SpHighLimit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.SpHighLimit.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.SpHighLimit.DisplayFormat = "0.0";
            this.SpHighLimit.Increment = 0.1;
            this.SpHighLimit.Location = new System.Drawing.Point(205, 81);
            this.SpHighLimit.MaxValue = 65535D;
            this.SpHighLimit.MinValue = -32768D;
            this.SpHighLimit.Name = "SpHighLimit";
            this.SpHighLimit.ShowUpDown = true;
            this.SpHighLimit.Size = new System.Drawing.Size(135, 21);
            this.SpHighLimit.TabIndex = 12;
            this.SpHighLimit.Value = 100D;
            // 
            // labelRSPMin
            // 
            this.labelRSPMin.AutoSize = true;
            this.labelRSPMin.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelRSPMin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelRSPMin.Location = new System.Drawing.Point(8, 112);
            this.labelRSPMin.Name = "labelRSPMin";
            this.labelRSPMin.Size = new System.Drawing.Size(74, 17);
            this.labelRSPMin.TabIndex = 15;
            this.labelRSPMin.Tag = "TXT=PIDD_SP_LOW_LIMIT_0;";
            this.labelRSPMin.Text = "SP Low Limit:";
            // 
            // labelSetPoint
            // 
            this.labelSetPoint.AutoSize = true;
            this.labelSetPoint.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelSetPoint.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelSetPoint.Location = new System.Drawing.Point(7, 138);
            this.labelSetPoint.Name = "labelSetPoint";
            this.labelSetPoint.Size = new System.Drawing.Size(80, 17);
            this.labelSetPoint.TabIndex = 19;
            this.labelSetPoint.Tag = "TXT=PIDD_SET_POINT_0;";
            this.labelSetPoint.Text = "Set Point (SP):";
            // 
            // SetPoint
            // 
            // 
            // 
            // 
            this.SetPoint.BackgroundStyle.Class = "DateTimeInputBackground";
            this.SetPoint.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.SetPoint.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.SetPoint.DisplayFormat = "0.0";
            this.SetPoint.Increment = 0.1;
            this.SetPoint.Location = new System.Drawing.Point(205, 134);
            this.SetPoint.MaxValue = 65535D;
            this.SetPoint.MinValue = -32768D;
            this.SetPoint.Name = "SetPoint";
            this.SetPoint.ShowUpDown = true;
            this.SetPoint.Size = new System.Drawing.Size(135, 21);
            this.SetPoint.TabIndex = 20;
            this.SetPoint.Value = 80D;
            this.SetPoint.ValueChanged += new System.EventHandler(this.SetPoint_ValueChanged);
            // 
            // lblPidSetPointRange
            // 
            this.lblPidSetPointRange.AutoSize = true;
            this.lblPidSetPointRange.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblPidSetPointRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPidSetPointRange.Location = new System.Drawing.Point(346, 138);
            this.lblPidSetPointRange.Name = "lblPidSetPointRange";
            this.lblPidSetPointRange.Size = new System.Drawing.Size(99, 17);
            this.lblPidSetPointRange.TabIndex = 21;
            this.lblPidSetPointRange.Tag = "";
            this.lblPidSetPointRange.Text = "(0.0 to 4095.0) EU";
            // 
            // cmbControlAction
            // 
            this.cmbControlAction.DisplayMember = "Text";
            this.cmbControlAction.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbControlAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbControlAction.FormattingEnabled = true;
            this.cmbControlAction.ItemHeight = 15;
            this.cmbControlAction.Location = new System.Drawing.Point(205, 27);
            this.cmbControlAction.Name = "cmbControlAction";
            this.cmbControlAction.Size = new System.Drawing.Size(257, 21);
            this.cmbControlAction.TabIndex = 5;
            // 
            // cmbControlMode
            // 
            this.cmbControlMode.DisplayMember = "Text";
            this.cmbControlMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbControlMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbControlMode.FormattingEnabled = true;
            this.cmbControlMode.ItemHeight = 15;
            this.cmbControlMode.Location = new System.Drawing.Point(205, 0);
            this.cmbControlMode.Name = "cmbControlMode";
            this.cmbControlMode.Size = new System.Drawing.Size(257, 21);
            this.cmbControlMode.TabIndex = 1;
            this.cmbControlMode.SelectedIndexChanged += new System.EventHandler(this.cmbControlMode_SelectedIndexChanged);
            // 
            // cmbKpDependent
            // 
            this.cmbKpDependent.DisplayMember = "Text";
            this.cmbKpDependent.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbKpDependent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKpDependent.FormattingEnabled = true;
            this.cmbKpDependent.ItemHeight = 15;
            this.cmbKpDependent.Location = new System.Drawing.Point(205, 54);
            this.cmbKpDependent.Name = "cmbKpDependent";
            this.cmbKpDependent.Size = new System.Drawing.Size(257, 21);
            this.cmbKpDependent.TabIndex = 9;
            // 
            // labelCascadePIDD
            // 
            this.labelCascadePIDD.AutoSize = true;
            this.labelCascadePIDD.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.labelCascadePIDD.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelCascadePIDD.Location = new System.Drawing.Point(466, 4);
            this.labelCascadePIDD.Name = "labelCascadePIDD";
            this.labelCascadePIDD.Size = new System.Drawing.Size(94, 17);
            this.labelCascadePIDD.TabIndex = 2;
            this.labelCascadePIDD.Tag = "TXT=MASTER_PIDD_NO_0;";
            this.labelCascadePIDD.Text = "Master PIDD No.:";
            // 
            // cmbCascadePIDD
            // 
            this.cmbCascadePIDD.DisplayMember = "Text";
            this.cmbCascadePIDD.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCascadePIDD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCascadePIDD.FormattingEnabled = true;
            this.cmbCascadePIDD.ItemHeight = 15;
            this.cmbCascadePIDD.Location = new System.Drawing.Point(601, 0);
            this.cmbCascadePIDD.Name = "cmbCascadePIDD";
            this.cmbCascadePIDD.Size = new System.Drawing.Size(47, 21);
            this.cmbCascadePIDD.TabIndex = 3;
            this.cmbCascadePIDD.SelectedIndexChanged += new System.EventHandler(this.cmbCascadePIDD_SelectedIndexChanged);
            // 
            // groupOutput
            // 
            this.groupOutput.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupOutput.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupOutput.Controls.Add(this.labelCPDeviceAllocation);
            this.groupOutput.Controls.Add(this.labelMVDeviceAllocation);
            this.groupOutput.Controls.Add(this.labelMVLDeviceAllocation);
            this.groupOutput.Controls.Add(this.labelMVHDeviceAllocation);
            this.groupOutput.Controls.Add(this.txtDigitalValueDeviceAddress);
            this.groupOutput.Controls.Add(this.labelControlPeriodRange);
            this.groupOutput.Controls.Add(this.ControlPeriod);
            this.groupOutput.Controls.Add(this.labelControlPeriod);
            this.groupOutput.Controls.Add(this.labelDigitalValueDeviceAddress);
            this.groupOutput.Controls.Add(this.chkDigitalValue);
            this.groupOutput.Controls.Add(this.rdbAnalogOutput);
            this.groupOutput.Controls.Add(this.cmbAnalogOutput);
            this.groupOutput.Controls.Add(this.cmbNodeOutput);
            this.groupOutput.Controls.Add(this.cmbModuleTypeOutput);
            this.groupOutput.Controls.Add(this.chkAnalogValue);
            this.groupOutput.Controls.Add(this.labelOutputto);
            this.groupOutput.Controls.Add(this.rdbDataRegisterOutput);
            this.groupOutput.Controls.Add(this.grpDataRegister);
            this.groupOutput.Controls.Add(this.labelMvUpperLimit);
            this.groupOutput.Controls.Add(this.MvLowLimit);
            this.groupOutput.Controls.Add(this.MvHighLimit);
            this.groupOutput.Controls.Add(this.labelMvLowerLimit);
            this.groupOutput.Controls.Add(this.labelOMVUpperRange);
            this.groupOutput.Controls.Add(this.labelOMVLowerRange);
            this.groupOutput.DrawTitleBox = false;
            this.groupOutput.Location = new System.Drawing.Point(13, 337);
            this.groupOutput.Name = "groupOutput";
            this.groupOutput.Size = new System.Drawing.Size(1015, 288);
            // 
            // 
            // 
            this.groupOutput.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupOutput.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupOutput.Style.BackColorGradientAngle = 90;
            this.groupOutput.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupOutput.Style.BorderBottomWidth = 1;
            this.groupOutput.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupOutput.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupOutput.Style.BorderLeftWidth = 1;
            this.groupOutput.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupOutput.Style.BorderRightWidth = 1;
            this.groupOutput.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupOutput.Style.BorderTopWidth = 1;
            this.groupOutput.Style.CornerDiameter = 4;
            this.groupOutput.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupOutput.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupOutput.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupOutput.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupOutput.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupOutput.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupOutput.TabIndex = 2;
            this.groupOutput.Tag = "TXT=OUTPUT_0;";
            this.groupOutput.Text = "Output";
            // 
            // labelCPDeviceAllocation
            // 
            this.labelCPDeviceAllocation.AutoSize = true;
            this.labelCPDeviceAllocation.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelCPDeviceAllocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelCPDeviceAllocation.Location = new System.Drawing.Point(738, 243);
            this.labelCPDeviceAllocation.Name = "labelCPDeviceAllocation";
            this.labelCPDeviceAllocation.Size = new System.Drawing.Size(60, 17);
            this.labelCPDeviceAllocation.TabIndex = 23;
            this.labelCPDeviceAllocation.Tag = "TXT=PIDD_OCCUPIED_DEVICE_ADDRESS_0;";
            this.labelCPDeviceAllocation.Text = "({0} - {1})";
            // 
            // labelMVDeviceAllocation
            // 
            this.labelMVDeviceAllocation.AutoSize = true;
            this.labelMVDeviceAllocation.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelMVDeviceAllocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelMVDeviceAllocation.Location = new System.Drawing.Point(738, 53);
            this.labelMVDeviceAllocation.Name = "labelMVDeviceAllocation";
            this.labelMVDeviceAllocation.Size = new System.Drawing.Size(60, 17);
            this.labelMVDeviceAllocation.TabIndex = 9;
            this.labelMVDeviceAllocation.Tag = "TXT=PIDD_OCCUPIED_DEVICE_ADDRESS_0;";
            this.labelMVDeviceAllocation.Text = "({0} - {1})";
            // 
            // labelMVLDeviceAllocation
            // 
            this.labelMVLDeviceAllocation.AutoSize = true;
            this.labelMVLDeviceAllocation.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelMVLDeviceAllocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelMVLDeviceAllocation.Location = new System.Drawing.Point(738, 30);
            this.labelMVLDeviceAllocation.Name = "labelMVLDeviceAllocation";
            this.labelMVLDeviceAllocation.Size = new System.Drawing.Size(60, 17);
            this.labelMVLDeviceAllocation.TabIndex = 7;
            this.labelMVLDeviceAllocation.Tag = "TXT=PIDD_OCCUPIED_DEVICE_ADDRESS_0;";
            this.labelMVLDeviceAllocation.Text = "({0} - {1})";
            // 
            // labelMVHDeviceAllocation
            // 
            this.labelMVHDeviceAllocation.AutoSize = true;
            this.labelMVHDeviceAllocation.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelMVHDeviceAllocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelMVHDeviceAllocation.Location = new System.Drawing.Point(738, 4);
            this.labelMVHDeviceAllocation.Name = "labelMVHDeviceAllocation";
            this.labelMVHDeviceAllocation.Size = new System.Drawing.Size(60, 17);
            this.labelMVHDeviceAllocation.TabIndex = 3;
            this.labelMVHDeviceAllocation.Tag = "TXT=PIDD_OCCUPIED_DEVICE_ADDRESS_0;";
            this.labelMVHDeviceAllocation.Text = "({0} - {1})";
            // 
            // txtDigitalValueDeviceAddress
            // 
            this.txtDigitalValueDeviceAddress.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.txtDigitalValueDeviceAddress.Border.Class = "TextBoxBorder";
            this.txtDigitalValueDeviceAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDigitalValueDeviceAddress.Enabled = false;
            this.txtDigitalValueDeviceAddress.ForeColor = System.Drawing.Color.Black;
            this.txtDigitalValueDeviceAddress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtDigitalValueDeviceAddress.Location = new System.Drawing.Point(357, 211);
            this.txtDigitalValueDeviceAddress.MaxLength = 20;
            this.txtDigitalValueDeviceAddress.Name = "txtDigitalValueDeviceAddress";
            this.txtDigitalValueDeviceAddress.ReadOnly = true;
            this.txtDigitalValueDeviceAddress.Size = new System.Drawing.Size(121, 21);
            this.txtDigitalValueDeviceAddress.TabIndex = 19;
            // 
            // labelControlPeriodRange
            // 
            this.labelControlPeriodRange.AutoSize = true;
            this.labelControlPeriodRange.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.labelControlPeriodRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelControlPeriodRange.Location = new System.Drawing.Point(517, 243);
            this.labelControlPeriodRange.Name = "labelControlPeriodRange";
            this.labelControlPeriodRange.Size = new System.Drawing.Size(78, 17);
            this.labelControlPeriodRange.TabIndex = 22;
            this.labelControlPeriodRange.Tag = "TXT=PID_OUTOUT_CONTROL_PERIOD_1;";
            this.labelControlPeriodRange.Text = "(0.1 to 50.0) s";
            // 
            // ControlPeriod
            // 
            // 
            // 
            // 
            this.ControlPeriod.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ControlPeriod.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ControlPeriod.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ControlPeriod.DisplayFormat = "0.0";
            this.ControlPeriod.Increment = 0.1;
            this.ControlPeriod.Location = new System.Drawing.Point(357, 239);
            this.ControlPeriod.MaxValue = 50D;
            this.ControlPeriod.MinValue = 0.1;
            this.ControlPeriod.Name = "ControlPeriod";
            this.ControlPeriod.ShowUpDown = true;
            this.ControlPeriod.Size = new System.Drawing.Size(121, 21);
            this.ControlPeriod.TabIndex = 21;
            this.ControlPeriod.Value = 3D;
            // 
            // labelControlPeriod
            // 
            this.labelControlPeriod.AutoSize = true;
            this.labelControlPeriod.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelControlPeriod.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelControlPeriod.Location = new System.Drawing.Point(205, 243);
            this.labelControlPeriod.Name = "labelControlPeriod";
            this.labelControlPeriod.Size = new System.Drawing.Size(81, 17);
            this.labelControlPeriod.TabIndex = 20;
            this.labelControlPeriod.Tag = "TXT=PID_MODULE_P_PERIOD;";
            this.labelControlPeriod.Text = "Control Period:";
            // 
            // labelDigitalValueDeviceAddress
            // 
            this.labelDigitalValueDeviceAddress.AutoSize = true;
            this.labelDigitalValueDeviceAddress.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelDigitalValueDeviceAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelDigitalValueDeviceAddress.Location = new System.Drawing.Point(205, 215);
            this.labelDigitalValueDeviceAddress.Name = "labelDigitalValueDeviceAddress";
            this.labelDigitalValueDeviceAddress.Size = new System.Drawing.Size(86, 17);
            this.labelDigitalValueDeviceAddress.TabIndex = 18;
            this.labelDigitalValueDeviceAddress.Tag = "TXT=ALLOCATION_NUMBER_1;";
            this.labelDigitalValueDeviceAddress.Text = "Device Address:";
            // 
            // chkDigitalValue
            // 
            this.chkDigitalValue.AutoSize = true;
            // 
            // 
            // 
            this.chkDigitalValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkDigitalValue.Location = new System.Drawing.Point(66, 211);
            this.chkDigitalValue.Name = "chkDigitalValue";
            this.chkDigitalValue.Size = new System.Drawing.Size(93, 17);
            this.chkDigitalValue.TabIndex = 17;
            this.chkDigitalValue.Tag = "TXT=PIDD_OUTPUT_DIGITAL_VALUE_0;";
            this.chkDigitalValue.Text = "Digital Value:";
            this.chkDigitalValue.CheckedChanged += new System.EventHandler(this.chkDigitalValue_CheckedChanged);
            // 
            // rdbAnalogOutput
            // 
            this.rdbAnalogOutput.AutoSize = true;
            this.rdbAnalogOutput.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.rdbAnalogOutput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbAnalogOutput.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbAnalogOutput.EnableMnemonicWithAltKeyOnly = true;
            this.rdbAnalogOutput.Location = new System.Drawing.Point(205, 75);
            this.rdbAnalogOutput.Name = "rdbAnalogOutput";
            this.rdbAnalogOutput.Size = new System.Drawing.Size(102, 17);
            this.rdbAnalogOutput.TabIndex = 11;
            this.rdbAnalogOutput.TabStop = false;
            this.rdbAnalogOutput.Tag = "TXT=PID_ANALOG_OUTPUT_1;";
            this.rdbAnalogOutput.Text = "Analog Output:";
            this.rdbAnalogOutput.CheckedChanged += new System.EventHandler(this.rdbAnalogOutput_CheckedChanged);
            // 
            // cmbAnalogOutput
            // 
            this.cmbAnalogOutput.DisplayMember = "Text";
            this.cmbAnalogOutput.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAnalogOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnalogOutput.FormattingEnabled = true;
            this.cmbAnalogOutput.ItemHeight = 15;
            this.cmbAnalogOutput.Items.AddRange(new object[] {
            this.comboItem15,
            this.comboItem16,
            this.comboItem17,
            this.comboItem18,
            this.comboItem19,
            this.comboItem20});
            this.cmbAnalogOutput.Location = new System.Drawing.Point(610, 75);
            this.cmbAnalogOutput.Name = "cmbAnalogOutput";
            this.cmbAnalogOutput.Size = new System.Drawing.Size(121, 21);
            this.cmbAnalogOutput.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbAnalogOutput.TabIndex = 14;
            // 
            // comboItem15
            // 
            this.comboItem15.Text = "AI000";
            // 
            // comboItem16
            // 
            this.comboItem16.Text = "AI001";
            // 
            // comboItem17
            // 
            this.comboItem17.Text = "AI002";
            // 
            // comboItem18
            // 
            this.comboItem18.Text = "AI003";
            // 
            // comboItem19
            // 
            this.comboItem19.Text = "AI004";
            // 
            // comboItem20
            // 
            this.comboItem20.Text = "AI005";
            // 
            // cmbNodeOutput
            // 
            this.cmbNodeOutput.DisplayMember = "Text";
            this.cmbNodeOutput.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbNodeOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNodeOutput.FormattingEnabled = true;
            this.cmbNodeOutput.ItemHeight = 15;
            this.cmbNodeOutput.Location = new System.Drawing.Point(357, 75);
            this.cmbNodeOutput.Name = "cmbNodeOutput";
            this.cmbNodeOutput.Size = new System.Drawing.Size(90, 21);
            this.cmbNodeOutput.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbNodeOutput.TabIndex = 12;
            this.cmbNodeOutput.SelectedIndexChanged += new System.EventHandler(this.cmbNodeOutput_SelectedIndexChanged);
            // 
            // cmbModuleTypeOutput
            // 
            this.cmbModuleTypeOutput.DisplayMember = "Text";
            this.cmbModuleTypeOutput.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbModuleTypeOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModuleTypeOutput.FormattingEnabled = true;
            this.cmbModuleTypeOutput.ItemHeight = 15;
            this.cmbModuleTypeOutput.Items.AddRange(new object[] {
            this.comboItem21,
            this.comboItem22,
            this.comboItem23,
            this.comboItem24,
            this.comboItem25,
            this.comboItem26});
            this.cmbModuleTypeOutput.Location = new System.Drawing.Point(451, 75);
            this.cmbModuleTypeOutput.Name = "cmbModuleTypeOutput";
            this.cmbModuleTypeOutput.Size = new System.Drawing.Size(154, 21);
            this.cmbModuleTypeOutput.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbModuleTypeOutput.TabIndex = 13;
            this.cmbModuleTypeOutput.SelectedIndexChanged += new System.EventHandler(this.cmbModuleTypeOutput_SelectedIndexChanged);
            // 
            // comboItem21
            // 
            this.comboItem21.Text = "AI000";
            // 
            // comboItem22
            // 
            this.comboItem22.Text = "AI001";
            // 
            // comboItem23
            // 
            this.comboItem23.Text = "AI002";
            // 
            // comboItem24
            // 
            this.comboItem24.Text = "AI003";
            // 
            // comboItem25
            // 
            this.comboItem25.Text = "AI004";
            // 
            // comboItem26
            // 
            this.comboItem26.Text = "AI005";
            // 
            // chkAnalogValue
            // 
            this.chkAnalogValue.AutoSize = true;
            // 
            // 
            // 
            this.chkAnalogValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkAnalogValue.Location = new System.Drawing.Point(66, 75);
            this.chkAnalogValue.Name = "chkAnalogValue";
            this.chkAnalogValue.Size = new System.Drawing.Size(95, 17);
            this.chkAnalogValue.TabIndex = 10;
            this.chkAnalogValue.Tag = "TXT=PIDD_OUTPUT_ANALOG_VALUE_0;";
            this.chkAnalogValue.Text = "Analog Value:";
            this.chkAnalogValue.CheckedChanged += new System.EventHandler(this.chkAnalogValue_CheckedChanged);
            // 
            // labelOutputto
            // 
            this.labelOutputto.AutoSize = true;
            this.labelOutputto.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelOutputto.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelOutputto.Location = new System.Drawing.Point(8, 53);
            this.labelOutputto.Name = "labelOutputto";
            this.labelOutputto.Size = new System.Drawing.Size(180, 17);
            this.labelOutputto.TabIndex = 8;
            this.labelOutputto.Tag = "TXT=PID_OUTPUT_MANIPULATE_VALUE_1;";
            this.labelOutputto.Text = "Output Manipulated Variable (MV):";
            // 
            // rdbDataRegisterOutput
            // 
            this.rdbDataRegisterOutput.AutoSize = true;
            // 
            // 
            // 
            this.rdbDataRegisterOutput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbDataRegisterOutput.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbDataRegisterOutput.Checked = true;
            this.rdbDataRegisterOutput.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rdbDataRegisterOutput.CheckValue = "Y";
            this.rdbDataRegisterOutput.EnableMnemonicWithAltKeyOnly = true;
            this.rdbDataRegisterOutput.Location = new System.Drawing.Point(205, 98);
            this.rdbDataRegisterOutput.Name = "rdbDataRegisterOutput";
            this.rdbDataRegisterOutput.Size = new System.Drawing.Size(98, 17);
            this.rdbDataRegisterOutput.TabIndex = 15;
            this.rdbDataRegisterOutput.Tag = "TXT=TEMP_MODULE_DR;";
            this.rdbDataRegisterOutput.Text = "Data Register:";
            this.rdbDataRegisterOutput.CheckedChanged += new System.EventHandler(this.rdbDataRegisterOutput_CheckedChanged);
            // 
            // grpDataRegister
            // 
            this.grpDataRegister.AutoScroll = true;
            this.grpDataRegister.BackColor = System.Drawing.Color.Transparent;
            this.grpDataRegister.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpDataRegister.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpDataRegister.Controls.Add(this.labelDataRegisterOutputDeviceAllocation);
            this.grpDataRegister.Controls.Add(this.labelDataRegisterOutputMinimumValueRange);
            this.grpDataRegister.Controls.Add(this.labelDataRegisterOutputMaximumValueRange);
            this.grpDataRegister.Controls.Add(this.DataRegisterOutputMinimumValue);
            this.grpDataRegister.Controls.Add(this.DataRegisterOutputMaximumValue);
            this.grpDataRegister.Controls.Add(this.txtDataRegisterOutputDeviceAddress);
            this.grpDataRegister.Controls.Add(this.labelDataRegisterOutputMinimumValue);
            this.grpDataRegister.Controls.Add(this.labelDataRegisterOutputMaximumValue);
            this.grpDataRegister.Controls.Add(this.labelDataRegisterOutputDeviceAddress);
            this.grpDataRegister.DrawTitleBox = false;
            this.grpDataRegister.Location = new System.Drawing.Point(205, 107);
            this.grpDataRegister.Name = "grpDataRegister";
            this.grpDataRegister.Size = new System.Drawing.Size(801, 98);
            // 
            // 
            // 
            this.grpDataRegister.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpDataRegister.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpDataRegister.Style.BackColorGradientAngle = 90;
            this.grpDataRegister.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDataRegister.Style.BorderBottomWidth = 1;
            this.grpDataRegister.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpDataRegister.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDataRegister.Style.BorderLeftWidth = 1;
            this.grpDataRegister.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDataRegister.Style.BorderRightWidth = 1;
            this.grpDataRegister.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDataRegister.Style.BorderTopWidth = 1;
            this.grpDataRegister.Style.CornerDiameter = 4;
            this.grpDataRegister.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpDataRegister.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpDataRegister.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpDataRegister.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.grpDataRegister.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.grpDataRegister.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpDataRegister.TabIndex = 16;
            this.grpDataRegister.Tag = "";
            // 
            // labelDataRegisterOutputDeviceAllocation
            // 
            this.labelDataRegisterOutputDeviceAllocation.AutoSize = true;
            this.labelDataRegisterOutputDeviceAllocation.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelDataRegisterOutputDeviceAllocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelDataRegisterOutputDeviceAllocation.Location = new System.Drawing.Point(530, 13);
            this.labelDataRegisterOutputDeviceAllocation.Name = "labelDataRegisterOutputDeviceAllocation";
            this.labelDataRegisterOutputDeviceAllocation.Size = new System.Drawing.Size(60, 17);
            this.labelDataRegisterOutputDeviceAllocation.TabIndex = 10;
            this.labelDataRegisterOutputDeviceAllocation.Tag = "TXT=PIDD_OCCUPIED_DEVICE_ADDRESS_0;";
            this.labelDataRegisterOutputDeviceAllocation.Text = "({0} - {1})";
            // 
            // labelDataRegisterOutputMinimumValueRange
            // 
            this.labelDataRegisterOutputMinimumValueRange.AutoSize = true;
            this.labelDataRegisterOutputMinimumValueRange.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.labelDataRegisterOutputMinimumValueRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelDataRegisterOutputMinimumValueRange.Location = new System.Drawing.Point(309, 67);
            this.labelDataRegisterOutputMinimumValueRange.Name = "labelDataRegisterOutputMinimumValueRange";
            this.labelDataRegisterOutputMinimumValueRange.Size = new System.Drawing.Size(117, 17);
            this.labelDataRegisterOutputMinimumValueRange.TabIndex = 7;
            this.labelDataRegisterOutputMinimumValueRange.Tag = "TXT=PIDD_MINIMUM_MAXIMUM_VALUE_RANGE_0;";
            this.labelDataRegisterOutputMinimumValueRange.Text = "(-32768.0 to 65535.0)";
            // 
            // labelDataRegisterOutputMaximumValueRange
            // 
            this.labelDataRegisterOutputMaximumValueRange.AutoSize = true;
            this.labelDataRegisterOutputMaximumValueRange.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.labelDataRegisterOutputMaximumValueRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelDataRegisterOutputMaximumValueRange.Location = new System.Drawing.Point(309, 40);
            this.labelDataRegisterOutputMaximumValueRange.Name = "labelDataRegisterOutputMaximumValueRange";
            this.labelDataRegisterOutputMaximumValueRange.Size = new System.Drawing.Size(117, 17);
            this.labelDataRegisterOutputMaximumValueRange.TabIndex = 4;
            this.labelDataRegisterOutputMaximumValueRange.Tag = "TXT=PIDD_MINIMUM_MAXIMUM_VALUE_RANGE_0;";
            this.labelDataRegisterOutputMaximumValueRange.Text = "(-32768.0 to 65535.0)";
            // 
            // DataRegisterOutputMinimumValue
            // 
            // 
            // 
            // 
            this.DataRegisterOutputMinimumValue.BackgroundStyle.Class = "DateTimeInputBackground";
            this.DataRegisterOutputMinimumValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DataRegisterOutputMinimumValue.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.DataRegisterOutputMinimumValue.DisplayFormat = "0.0";
            this.DataRegisterOutputMinimumValue.Increment = 0.1;
            this.DataRegisterOutputMinimumValue.Location = new System.Drawing.Point(149, 64);
            this.DataRegisterOutputMinimumValue.MaxValue = 65535D;
            this.DataRegisterOutputMinimumValue.MinValue = -32768D;
            this.DataRegisterOutputMinimumValue.Name = "DataRegisterOutputMinimumValue";
            this.DataRegisterOutputMinimumValue.ShowUpDown = true;
            this.DataRegisterOutputMinimumValue.Size = new System.Drawing.Size(119, 21);
            this.DataRegisterOutputMinimumValue.TabIndex = 6;
            // 
            // DataRegisterOutputMaximumValue
            // 
            // 
            // 
            // 
            this.DataRegisterOutputMaximumValue.BackgroundStyle.Class = "DateTimeInputBackground";
            this.DataRegisterOutputMaximumValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DataRegisterOutputMaximumValue.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.DataRegisterOutputMaximumValue.DisplayFormat = "0.0";
            this.DataRegisterOutputMaximumValue.Increment = 0.1;
            this.DataRegisterOutputMaximumValue.Location = new System.Drawing.Point(149, 37);
            this.DataRegisterOutputMaximumValue.MaxValue = 65535D;
            this.DataRegisterOutputMaximumValue.MinValue = -32768D;
            this.DataRegisterOutputMaximumValue.Name = "DataRegisterOutputMaximumValue";
            this.DataRegisterOutputMaximumValue.ShowUpDown = true;
            this.DataRegisterOutputMaximumValue.Size = new System.Drawing.Size(119, 21);
            this.DataRegisterOutputMaximumValue.TabIndex = 3;
            this.DataRegisterOutputMaximumValue.Value = 65535D;
            // 
            // txtDataRegisterOutputDeviceAddress
            // 
            this.txtDataRegisterOutputDeviceAddress.AcceptsReturn = true;
            this.txtDataRegisterOutputDeviceAddress.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.txtDataRegisterOutputDeviceAddress.Border.Class = "TextBoxBorder";
            this.txtDataRegisterOutputDeviceAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDataRegisterOutputDeviceAddress.Enabled = false;
            this.txtDataRegisterOutputDeviceAddress.ForeColor = System.Drawing.Color.Black;
            this.txtDataRegisterOutputDeviceAddress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtDataRegisterOutputDeviceAddress.Location = new System.Drawing.Point(149, 10);
            this.txtDataRegisterOutputDeviceAddress.MaxLength = 20;
            this.txtDataRegisterOutputDeviceAddress.Name = "txtDataRegisterOutputDeviceAddress";
            this.txtDataRegisterOutputDeviceAddress.ReadOnly = true;
            this.txtDataRegisterOutputDeviceAddress.Size = new System.Drawing.Size(119, 21);
            this.txtDataRegisterOutputDeviceAddress.TabIndex = 1;
            // 
            // labelDataRegisterOutputMinimumValue
            // 
            this.labelDataRegisterOutputMinimumValue.AutoSize = true;
            // 
            // 
            // 
            this.labelDataRegisterOutputMinimumValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelDataRegisterOutputMinimumValue.Location = new System.Drawing.Point(15, 67);
            this.labelDataRegisterOutputMinimumValue.Name = "labelDataRegisterOutputMinimumValue";
            this.labelDataRegisterOutputMinimumValue.Size = new System.Drawing.Size(87, 17);
            this.labelDataRegisterOutputMinimumValue.TabIndex = 5;
            this.labelDataRegisterOutputMinimumValue.Tag = "TXT=MINIMUM_VALUE_1;";
            this.labelDataRegisterOutputMinimumValue.Text = "Minimum Value:";
            // 
            // labelDataRegisterOutputMaximumValue
            // 
            this.labelDataRegisterOutputMaximumValue.AutoSize = true;
            // 
            // 
            // 
            this.labelDataRegisterOutputMaximumValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelDataRegisterOutputMaximumValue.Location = new System.Drawing.Point(15, 40);
            this.labelDataRegisterOutputMaximumValue.Name = "labelDataRegisterOutputMaximumValue";
            this.labelDataRegisterOutputMaximumValue.Size = new System.Drawing.Size(90, 17);
            this.labelDataRegisterOutputMaximumValue.TabIndex = 2;
            this.labelDataRegisterOutputMaximumValue.Tag = "TXT=MAXIMUM_VALUE_1;";
            this.labelDataRegisterOutputMaximumValue.Text = "Maximum Value:";
            // 
            // labelDataRegisterOutputDeviceAddress
            // 
            this.labelDataRegisterOutputDeviceAddress.AutoSize = true;
            // 
            // 
            // 
            this.labelDataRegisterOutputDeviceAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelDataRegisterOutputDeviceAddress.Location = new System.Drawing.Point(15, 13);
            this.labelDataRegisterOutputDeviceAddress.Name = "labelDataRegisterOutputDeviceAddress";
            this.labelDataRegisterOutputDeviceAddress.Size = new System.Drawing.Size(86, 17);
            this.labelDataRegisterOutputDeviceAddress.TabIndex = 0;
            this.labelDataRegisterOutputDeviceAddress.Tag = "TXT=ALLOCATION_NUMBER_1;";
            this.labelDataRegisterOutputDeviceAddress.Text = "Device Address:";
            // 
            // labelMvUpperLimit
            // 
            this.labelMvUpperLimit.AutoSize = true;
            this.labelMvUpperLimit.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelMvUpperLimit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelMvUpperLimit.Location = new System.Drawing.Point(8, 4);
            this.labelMvUpperLimit.Name = "labelMvUpperLimit";
            this.labelMvUpperLimit.Size = new System.Drawing.Size(80, 17);
            this.labelMvUpperLimit.TabIndex = 0;
            this.labelMvUpperLimit.Tag = "TXT=PIDD_MV_HIGH_LIMIT_0;";
            this.labelMvUpperLimit.Text = "MV High Limit:";
            // 
            // MvLowLimit
            // 
            // 
            // 
            // 
            this.MvLowLimit.BackgroundStyle.Class = "DateTimeInputBackground";
            this.MvLowLimit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.MvLowLimit.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.MvLowLimit.DisplayFormat = "0.0";
            this.MvLowLimit.Increment = 0.1;
            this.MvLowLimit.Location = new System.Drawing.Point(205, 27);
            this.MvLowLimit.MaxValue = 100D;
            this.MvLowLimit.MinValue = 0D;
            this.MvLowLimit.Name = "MvLowLimit";
            this.MvLowLimit.ShowUpDown = true;
            this.MvLowLimit.Size = new System.Drawing.Size(118, 21);
            this.MvLowLimit.TabIndex = 5;
            // 
            // MvHighLimit
            // 
            // 
            // 
            // 
            this.MvHighLimit.BackgroundStyle.Class = "DateTimeInputBackground";
            this.MvHighLimit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.MvHighLimit.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.MvHighLimit.DisplayFormat = "0.0";
            this.MvHighLimit.Increment = 0.1;
            this.MvHighLimit.Location = new System.Drawing.Point(205, 0);
            this.MvHighLimit.MaxValue = 100D;
            this.MvHighLimit.MinValue = 0D;
            this.MvHighLimit.Name = "MvHighLimit";
            this.MvHighLimit.ShowUpDown = true;
            this.MvHighLimit.Size = new System.Drawing.Size(118, 21);
            this.MvHighLimit.TabIndex = 1;
            this.MvHighLimit.Value = 100D;
            // 
            // labelMvLowerLimit
            // 
            this.labelMvLowerLimit.AutoSize = true;
            this.labelMvLowerLimit.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelMvLowerLimit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelMvLowerLimit.Location = new System.Drawing.Point(8, 30);
            this.labelMvLowerLimit.Name = "labelMvLowerLimit";
            this.labelMvLowerLimit.Size = new System.Drawing.Size(77, 17);
            this.labelMvLowerLimit.TabIndex = 4;
            this.labelMvLowerLimit.Tag = "TXT=PIDD_MV_LOW_LIMIT_0;";
            this.labelMvLowerLimit.Text = "MV Low Limit:";
            // 
            // labelOMVUpperRange
            // 
            this.labelOMVUpperRange.AutoSize = true;
            this.labelOMVUpperRange.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelOMVUpperRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelOMVUpperRange.Location = new System.Drawing.Point(329, 2);
            this.labelOMVUpperRange.Name = "labelOMVUpperRange";
            this.labelOMVUpperRange.Size = new System.Drawing.Size(90, 17);
            this.labelOMVUpperRange.TabIndex = 2;
            this.labelOMVUpperRange.Tag = "TXT=PIDD_MV_RANGE_0;";
            this.labelOMVUpperRange.Text = "(0.0 to 100.0) %";
            // 
            // labelOMVLowerRange
            // 
            this.labelOMVLowerRange.AutoSize = true;
            this.labelOMVLowerRange.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelOMVLowerRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelOMVLowerRange.Location = new System.Drawing.Point(329, 30);
            this.labelOMVLowerRange.Name = "labelOMVLowerRange";
            this.labelOMVLowerRange.Size = new System.Drawing.Size(90, 17);
            this.labelOMVLowerRange.TabIndex = 6;
            this.labelOMVLowerRange.Tag = "TXT=PIDD_MV_RANGE_0;";
            this.labelOMVLowerRange.Text = "(0.0 to 100.0) %";
            // 
            // tabPageTuning
            // 
            this.tabPageTuning.BackColor = System.Drawing.Color.Transparent;
            this.tabPageTuning.Controls.Add(this.labelATDeviceAllocation);
            this.tabPageTuning.Controls.Add(this.labelPVTDeviceAllocation);
            this.tabPageTuning.Controls.Add(this.labelDDDeviceAllocation);
            this.tabPageTuning.Controls.Add(this.labelDDeviceAllocation);
            this.tabPageTuning.Controls.Add(this.labelKdDeviceAllocation);
            this.tabPageTuning.Controls.Add(this.labelKiDeviceAllocation);
            this.tabPageTuning.Controls.Add(this.labelKpDeviceAllocation);
            this.tabPageTuning.Controls.Add(this.chkEnableAutoTuning);
            this.tabPageTuning.Controls.Add(this.groupEnableAutoTuning);
            this.tabPageTuning.Controls.Add(this.labelKd);
            this.tabPageTuning.Controls.Add(this.chkEnableDecay);
            this.tabPageTuning.Controls.Add(this.chkEnablePvTracking);
            this.tabPageTuning.Controls.Add(this.chkKd);
            this.tabPageTuning.Controls.Add(this.labelKdRange);
            this.tabPageTuning.Controls.Add(this.labelKiRange);
            this.tabPageTuning.Controls.Add(this.labelKpRange);
            this.tabPageTuning.Controls.Add(this.PidKd);
            this.tabPageTuning.Controls.Add(this.PidKi);
            this.tabPageTuning.Controls.Add(this.PidKp);
            this.tabPageTuning.Controls.Add(this.labelKi);
            this.tabPageTuning.Controls.Add(labelKp);
            this.tabPageTuning.Location = new System.Drawing.Point(4, 22);
            this.tabPageTuning.Name = "tabPageTuning";
            this.tabPageTuning.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTuning.Size = new System.Drawing.Size(1041, 628);
            this.tabPageTuning.TabIndex = 1;
            this.tabPageTuning.Tag = "TXT=PIDD_TUNING_0;";
            this.tabPageTuning.Text = "Tuning";
            // 
            // labelATDeviceAllocation
            // 
            this.labelATDeviceAllocation.AutoSize = true;
            this.labelATDeviceAllocation.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelATDeviceAllocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelATDeviceAllocation.Location = new System.Drawing.Point(264, 180);
            this.labelATDeviceAllocation.Name = "labelATDeviceAllocation";
            this.labelATDeviceAllocation.Size = new System.Drawing.Size(32, 17);
            this.labelATDeviceAllocation.TabIndex = 19;
            this.labelATDeviceAllocation.Tag = "TXT=PIDD_OCCUPIED_DEVICE_ADDRESS_3;";
            this.labelATDeviceAllocation.Text = "({0})";
            // 
            // labelPVTDeviceAllocation
            // 
            this.labelPVTDeviceAllocation.AutoSize = true;
            this.labelPVTDeviceAllocation.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelPVTDeviceAllocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelPVTDeviceAllocation.Location = new System.Drawing.Point(264, 157);
            this.labelPVTDeviceAllocation.Name = "labelPVTDeviceAllocation";
            this.labelPVTDeviceAllocation.Size = new System.Drawing.Size(32, 17);
            this.labelPVTDeviceAllocation.TabIndex = 17;
            this.labelPVTDeviceAllocation.Tag = "TXT=PIDD_OCCUPIED_DEVICE_ADDRESS_3;";
            this.labelPVTDeviceAllocation.Text = "({0})";
            // 
            // labelDDDeviceAllocation
            // 
            this.labelDDDeviceAllocation.AutoSize = true;
            this.labelDDDeviceAllocation.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelDDDeviceAllocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelDDDeviceAllocation.Location = new System.Drawing.Point(264, 134);
            this.labelDDDeviceAllocation.Name = "labelDDDeviceAllocation";
            this.labelDDDeviceAllocation.Size = new System.Drawing.Size(32, 17);
            this.labelDDDeviceAllocation.TabIndex = 15;
            this.labelDDDeviceAllocation.Tag = "TXT=PIDD_OCCUPIED_DEVICE_ADDRESS_3;";
            this.labelDDDeviceAllocation.Text = "({0})";
            // 
            // labelDDeviceAllocation
            // 
            this.labelDDeviceAllocation.AutoSize = true;
            this.labelDDeviceAllocation.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelDDeviceAllocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelDDeviceAllocation.Location = new System.Drawing.Point(264, 111);
            this.labelDDeviceAllocation.Name = "labelDDeviceAllocation";
            this.labelDDeviceAllocation.Size = new System.Drawing.Size(32, 17);
            this.labelDDeviceAllocation.TabIndex = 13;
            this.labelDDeviceAllocation.Tag = "TXT=PIDD_OCCUPIED_DEVICE_ADDRESS_3;";
            this.labelDDeviceAllocation.Text = "({0})";
            // 
            // labelKdDeviceAllocation
            // 
            this.labelKdDeviceAllocation.AutoSize = true;
            this.labelKdDeviceAllocation.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelKdDeviceAllocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelKdDeviceAllocation.Location = new System.Drawing.Point(688, 77);
            this.labelKdDeviceAllocation.Name = "labelKdDeviceAllocation";
            this.labelKdDeviceAllocation.Size = new System.Drawing.Size(60, 17);
            this.labelKdDeviceAllocation.TabIndex = 11;
            this.labelKdDeviceAllocation.Tag = "TXT=PIDD_OCCUPIED_DEVICE_ADDRESS_0;";
            this.labelKdDeviceAllocation.Text = "({0} - {1})";
            // 
            // labelKiDeviceAllocation
            // 
            this.labelKiDeviceAllocation.AutoSize = true;
            this.labelKiDeviceAllocation.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelKiDeviceAllocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelKiDeviceAllocation.Location = new System.Drawing.Point(688, 50);
            this.labelKiDeviceAllocation.Name = "labelKiDeviceAllocation";
            this.labelKiDeviceAllocation.Size = new System.Drawing.Size(60, 17);
            this.labelKiDeviceAllocation.TabIndex = 7;
            this.labelKiDeviceAllocation.Tag = "TXT=PIDD_OCCUPIED_DEVICE_ADDRESS_0;";
            this.labelKiDeviceAllocation.Text = "({0} - {1})";
            // 
            // labelKpDeviceAllocation
            // 
            this.labelKpDeviceAllocation.AutoSize = true;
            this.labelKpDeviceAllocation.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelKpDeviceAllocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelKpDeviceAllocation.Location = new System.Drawing.Point(688, 23);
            this.labelKpDeviceAllocation.Name = "labelKpDeviceAllocation";
            this.labelKpDeviceAllocation.Size = new System.Drawing.Size(60, 17);
            this.labelKpDeviceAllocation.TabIndex = 3;
            this.labelKpDeviceAllocation.Tag = "TXT=PIDD_OCCUPIED_DEVICE_ADDRESS_0;";
            this.labelKpDeviceAllocation.Text = "({0} - {1})";
            // 
            // chkEnableAutoTuning
            // 
            this.chkEnableAutoTuning.AutoSize = true;
            // 
            // 
            // 
            this.chkEnableAutoTuning.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkEnableAutoTuning.EnableMnemonicWithAltKeyOnly = true;
            this.chkEnableAutoTuning.Location = new System.Drawing.Point(16, 180);
            this.chkEnableAutoTuning.Name = "chkEnableAutoTuning";
            this.chkEnableAutoTuning.Size = new System.Drawing.Size(120, 17);
            this.chkEnableAutoTuning.TabIndex = 12;
            this.chkEnableAutoTuning.Tag = "TXT=PIDD_ENABLE_SELF_TUNING_0";
            this.chkEnableAutoTuning.Text = "Enable Self Tuning";
            this.chkEnableAutoTuning.CheckedChanged += new System.EventHandler(this.chkEnableAutoTuning_CheckedChanged);
            // 
            // groupEnableAutoTuning
            // 
            this.groupEnableAutoTuning.AutoScroll = true;
            this.groupEnableAutoTuning.BackColor = System.Drawing.Color.Transparent;
            this.groupEnableAutoTuning.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupEnableAutoTuning.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupEnableAutoTuning.Controls.Add(this.btnDefault);
            this.groupEnableAutoTuning.Controls.Add(this.labelSTUpdateCycleDeviceAlloc);
            this.groupEnableAutoTuning.Controls.Add(this.labelSTCycleDeviceAlloc);
            this.groupEnableAutoTuning.Controls.Add(this.labelSTUpdateCycleRange);
            this.groupEnableAutoTuning.Controls.Add(this.STUpdateCycle);
            this.groupEnableAutoTuning.Controls.Add(this.labelSTUpdateCycle);
            this.groupEnableAutoTuning.Controls.Add(this.labelSTCycleRange);
            this.groupEnableAutoTuning.Controls.Add(this.STCycle);
            this.groupEnableAutoTuning.Controls.Add(this.labelSTCycle);
            this.groupEnableAutoTuning.Controls.Add(this.labelDBDeviceAllocation);
            this.groupEnableAutoTuning.Controls.Add(this.labelKiLDeviceAllocation);
            this.groupEnableAutoTuning.Controls.Add(this.labelKiHDeviceAllocation);
            this.groupEnableAutoTuning.Controls.Add(this.labelKpLDeviceAllocation);
            this.groupEnableAutoTuning.Controls.Add(this.labelKpHDeviceAllocation);
            this.groupEnableAutoTuning.Controls.Add(this.labelDeadBandUnit);
            this.groupEnableAutoTuning.Controls.Add(this.labelDeadBand);
            this.groupEnableAutoTuning.Controls.Add(this.DeadBand);
            this.groupEnableAutoTuning.Controls.Add(this.labelKiLowLimitRange);
            this.groupEnableAutoTuning.Controls.Add(this.KiLowLimit);
            this.groupEnableAutoTuning.Controls.Add(this.labelKiLowLimit);
            this.groupEnableAutoTuning.Controls.Add(this.labelKiHighLimitRange);
            this.groupEnableAutoTuning.Controls.Add(this.KiHighLimit);
            this.groupEnableAutoTuning.Controls.Add(this.labelKiHighLimit);
            this.groupEnableAutoTuning.Controls.Add(this.labelKpLowLimitRange);
            this.groupEnableAutoTuning.Controls.Add(this.KpLowLimit);
            this.groupEnableAutoTuning.Controls.Add(this.labelKpLowLimit);
            this.groupEnableAutoTuning.Controls.Add(this.labelKpHighLimitRange);
            this.groupEnableAutoTuning.Controls.Add(this.KpHighLimit);
            this.groupEnableAutoTuning.Controls.Add(this.labelKpHighLimit);
            this.groupEnableAutoTuning.DrawTitleBox = false;
            this.groupEnableAutoTuning.Location = new System.Drawing.Point(12, 188);
            this.groupEnableAutoTuning.Name = "groupEnableAutoTuning";
            this.groupEnableAutoTuning.Size = new System.Drawing.Size(1016, 239);
            // 
            // 
            // 
            this.groupEnableAutoTuning.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupEnableAutoTuning.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupEnableAutoTuning.Style.BackColorGradientAngle = 90;
            this.groupEnableAutoTuning.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupEnableAutoTuning.Style.BorderBottomWidth = 1;
            this.groupEnableAutoTuning.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupEnableAutoTuning.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupEnableAutoTuning.Style.BorderLeftWidth = 1;
            this.groupEnableAutoTuning.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupEnableAutoTuning.Style.BorderRightWidth = 1;
            this.groupEnableAutoTuning.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupEnableAutoTuning.Style.BorderTopWidth = 1;
            this.groupEnableAutoTuning.Style.CornerDiameter = 4;
            this.groupEnableAutoTuning.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupEnableAutoTuning.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupEnableAutoTuning.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupEnableAutoTuning.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupEnableAutoTuning.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupEnableAutoTuning.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupEnableAutoTuning.TabIndex = 13;
            this.groupEnableAutoTuning.Tag = "";
            // 
            // btnDefault
            // 
            this.btnDefault.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDefault.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDefault.Location = new System.Drawing.Point(17, 200);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(104, 23);
            this.btnDefault.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDefault.TabIndex = 15;
            this.btnDefault.Tag = "TXT=PIDD_DEFAULT_0";
            this.btnDefault.Text = "Default";
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // labelSTUpdateCycleDeviceAlloc
            // 
            this.labelSTUpdateCycleDeviceAlloc.AutoSize = true;
            this.labelSTUpdateCycleDeviceAlloc.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelSTUpdateCycleDeviceAlloc.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelSTUpdateCycleDeviceAlloc.Location = new System.Drawing.Point(678, 69);
            this.labelSTUpdateCycleDeviceAlloc.Name = "labelSTUpdateCycleDeviceAlloc";
            this.labelSTUpdateCycleDeviceAlloc.Size = new System.Drawing.Size(60, 17);
            this.labelSTUpdateCycleDeviceAlloc.TabIndex = 11;
            this.labelSTUpdateCycleDeviceAlloc.Tag = "TXT=PIDD_OCCUPIED_DEVICE_ADDRESS_0;";
            this.labelSTUpdateCycleDeviceAlloc.Text = "({0} - {1})";
            // 
            // labelSTCycleDeviceAlloc
            // 
            this.labelSTCycleDeviceAlloc.AutoSize = true;
            this.labelSTCycleDeviceAlloc.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelSTCycleDeviceAlloc.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelSTCycleDeviceAlloc.Location = new System.Drawing.Point(678, 42);
            this.labelSTCycleDeviceAlloc.Name = "labelSTCycleDeviceAlloc";
            this.labelSTCycleDeviceAlloc.Size = new System.Drawing.Size(60, 17);
            this.labelSTCycleDeviceAlloc.TabIndex = 7;
            this.labelSTCycleDeviceAlloc.Tag = "TXT=PIDD_OCCUPIED_DEVICE_ADDRESS_0;";
            this.labelSTCycleDeviceAlloc.Text = "({0} - {1})";
            // 
            // labelSTUpdateCycleRange
            // 
            this.labelSTUpdateCycleRange.AutoSize = true;
            this.labelSTUpdateCycleRange.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelSTUpdateCycleRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelSTUpdateCycleRange.Location = new System.Drawing.Point(303, 69);
            this.labelSTUpdateCycleRange.Name = "labelSTUpdateCycleRange";
            this.labelSTUpdateCycleRange.Size = new System.Drawing.Size(64, 17);
            this.labelSTUpdateCycleRange.TabIndex = 10;
            this.labelSTUpdateCycleRange.Tag = "TXT=PIDD_ST_UPDATE_CYCLE_RANGE_0";
            this.labelSTUpdateCycleRange.Text = "(2 to 8) sec";
            // 
            // STUpdateCycle
            // 
            // 
            // 
            // 
            this.STUpdateCycle.BackgroundStyle.Class = "DateTimeInputBackground";
            this.STUpdateCycle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.STUpdateCycle.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.STUpdateCycle.DisplayFormat = "0";
            this.STUpdateCycle.Increment = 1D;
            this.STUpdateCycle.Location = new System.Drawing.Point(168, 66);
            this.STUpdateCycle.MaxValue = 8D;
            this.STUpdateCycle.MinValue = 2D;
            this.STUpdateCycle.Name = "STUpdateCycle";
            this.STUpdateCycle.ShowUpDown = true;
            this.STUpdateCycle.Size = new System.Drawing.Size(118, 21);
            this.STUpdateCycle.TabIndex = 6;
            this.STUpdateCycle.Value = 4D;
            // 
            // labelSTUpdateCycle
            // 
            this.labelSTUpdateCycle.AutoSize = true;
            this.labelSTUpdateCycle.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.labelSTUpdateCycle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelSTUpdateCycle.Location = new System.Drawing.Point(17, 69);
            this.labelSTUpdateCycle.Name = "labelSTUpdateCycle";
            this.labelSTUpdateCycle.Size = new System.Drawing.Size(92, 17);
            this.labelSTUpdateCycle.TabIndex = 5;
            this.labelSTUpdateCycle.Tag = "TXT=PIDD_ST_UPDATE_CYCLE_0";
            this.labelSTUpdateCycle.Text = "ST Update Cycle:";
            // 
            // labelSTCycleRange
            // 
            this.labelSTCycleRange.AutoSize = true;
            this.labelSTCycleRange.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelSTCycleRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelSTCycleRange.Location = new System.Drawing.Point(303, 42);
            this.labelSTCycleRange.Name = "labelSTCycleRange";
            this.labelSTCycleRange.Size = new System.Drawing.Size(76, 17);
            this.labelSTCycleRange.TabIndex = 6;
            this.labelSTCycleRange.Tag = "TXT=PIDD_ST_CYCLE_RANGE_0";
            this.labelSTCycleRange.Text = "(8 to 300) sec";
            // 
            // STCycle
            // 
            // 
            // 
            // 
            this.STCycle.BackgroundStyle.Class = "DateTimeInputBackground";
            this.STCycle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.STCycle.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.STCycle.DisplayFormat = "0";
            this.STCycle.Increment = 1D;
            this.STCycle.Location = new System.Drawing.Point(168, 39);
            this.STCycle.MaxValue = 300D;
            this.STCycle.MinValue = 8D;
            this.STCycle.Name = "STCycle";
            this.STCycle.ShowUpDown = true;
            this.STCycle.Size = new System.Drawing.Size(118, 21);
            this.STCycle.TabIndex = 4;
            this.STCycle.Value = 15D;
            // 
            // labelSTCycle
            // 
            this.labelSTCycle.AutoSize = true;
            this.labelSTCycle.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.labelSTCycle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelSTCycle.Location = new System.Drawing.Point(17, 42);
            this.labelSTCycle.Name = "labelSTCycle";
            this.labelSTCycle.Size = new System.Drawing.Size(53, 17);
            this.labelSTCycle.TabIndex = 3;
            this.labelSTCycle.Tag = "TXT=PIDD_ST_CYCLE_0";
            this.labelSTCycle.Text = "ST Cycle:";
            // 
            // labelDBDeviceAllocation
            // 
            this.labelDBDeviceAllocation.AutoSize = true;
            this.labelDBDeviceAllocation.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelDBDeviceAllocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelDBDeviceAllocation.Location = new System.Drawing.Point(678, 16);
            this.labelDBDeviceAllocation.Name = "labelDBDeviceAllocation";
            this.labelDBDeviceAllocation.Size = new System.Drawing.Size(60, 17);
            this.labelDBDeviceAllocation.TabIndex = 3;
            this.labelDBDeviceAllocation.Tag = "TXT=PIDD_OCCUPIED_DEVICE_ADDRESS_0;";
            this.labelDBDeviceAllocation.Text = "({0} - {1})";
            // 
            // labelKiLDeviceAllocation
            // 
            this.labelKiLDeviceAllocation.AutoSize = true;
            this.labelKiLDeviceAllocation.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelKiLDeviceAllocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelKiLDeviceAllocation.Location = new System.Drawing.Point(678, 177);
            this.labelKiLDeviceAllocation.Name = "labelKiLDeviceAllocation";
            this.labelKiLDeviceAllocation.Size = new System.Drawing.Size(60, 17);
            this.labelKiLDeviceAllocation.TabIndex = 27;
            this.labelKiLDeviceAllocation.Tag = "TXT=PIDD_OCCUPIED_DEVICE_ADDRESS_0;";
            this.labelKiLDeviceAllocation.Text = "({0} - {1})";
            // 
            // labelKiHDeviceAllocation
            // 
            this.labelKiHDeviceAllocation.AutoSize = true;
            this.labelKiHDeviceAllocation.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelKiHDeviceAllocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelKiHDeviceAllocation.Location = new System.Drawing.Point(678, 150);
            this.labelKiHDeviceAllocation.Name = "labelKiHDeviceAllocation";
            this.labelKiHDeviceAllocation.Size = new System.Drawing.Size(60, 17);
            this.labelKiHDeviceAllocation.TabIndex = 23;
            this.labelKiHDeviceAllocation.Tag = "TXT=PIDD_OCCUPIED_DEVICE_ADDRESS_0;";
            this.labelKiHDeviceAllocation.Text = "({0} - {1})";
            // 
            // labelKpLDeviceAllocation
            // 
            this.labelKpLDeviceAllocation.AutoSize = true;
            this.labelKpLDeviceAllocation.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelKpLDeviceAllocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelKpLDeviceAllocation.Location = new System.Drawing.Point(678, 124);
            this.labelKpLDeviceAllocation.Name = "labelKpLDeviceAllocation";
            this.labelKpLDeviceAllocation.Size = new System.Drawing.Size(60, 17);
            this.labelKpLDeviceAllocation.TabIndex = 19;
            this.labelKpLDeviceAllocation.Tag = "TXT=PIDD_OCCUPIED_DEVICE_ADDRESS_0;";
            this.labelKpLDeviceAllocation.Text = "({0} - {1})";
            // 
            // labelKpHDeviceAllocation
            // 
            this.labelKpHDeviceAllocation.AutoSize = true;
            this.labelKpHDeviceAllocation.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelKpHDeviceAllocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelKpHDeviceAllocation.Location = new System.Drawing.Point(678, 96);
            this.labelKpHDeviceAllocation.Name = "labelKpHDeviceAllocation";
            this.labelKpHDeviceAllocation.Size = new System.Drawing.Size(60, 17);
            this.labelKpHDeviceAllocation.TabIndex = 15;
            this.labelKpHDeviceAllocation.Tag = "TXT=PIDD_OCCUPIED_DEVICE_ADDRESS_0;";
            this.labelKpHDeviceAllocation.Text = "({0} - {1})";
            // 
            // labelDeadBandUnit
            // 
            this.labelDeadBandUnit.AutoSize = true;
            this.labelDeadBandUnit.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelDeadBandUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelDeadBandUnit.Location = new System.Drawing.Point(303, 16);
            this.labelDeadBandUnit.Name = "labelDeadBandUnit";
            this.labelDeadBandUnit.Size = new System.Drawing.Size(83, 17);
            this.labelDeadBandUnit.TabIndex = 2;
            this.labelDeadBandUnit.Tag = "TXT=PIDD_ST_DEAD_BAND_RANGE_0;";
            this.labelDeadBandUnit.Text = "({0} to {1}) EU";
            // 
            // labelDeadBand
            // 
            this.labelDeadBand.AutoSize = true;
            this.labelDeadBand.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelDeadBand.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelDeadBand.Location = new System.Drawing.Point(17, 16);
            this.labelDeadBand.Name = "labelDeadBand";
            this.labelDeadBand.Size = new System.Drawing.Size(65, 17);
            this.labelDeadBand.TabIndex = 0;
            this.labelDeadBand.Tag = "TXT=PIDD_ST_DEAD_BAND_0;";
            this.labelDeadBand.Text = "Dead Band:";
            // 
            // DeadBand
            // 
            // 
            // 
            // 
            this.DeadBand.BackgroundStyle.Class = "DateTimeInputBackground";
            this.DeadBand.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DeadBand.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.DeadBand.DisplayFormat = "0.00";
            this.DeadBand.Increment = 0.01D;
            this.DeadBand.Location = new System.Drawing.Point(168, 12);
            this.DeadBand.MaxValue = 19660.6D;
            this.DeadBand.MinValue = 0.01D;
            this.DeadBand.Name = "DeadBand";
            this.DeadBand.ShowUpDown = true;
            this.DeadBand.Size = new System.Drawing.Size(118, 21);
            this.DeadBand.TabIndex = 1;
            this.DeadBand.Value = 2D;
            // 
            // labelKiLowLimitRange
            // 
            this.labelKiLowLimitRange.AutoSize = true;
            this.labelKiLowLimitRange.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelKiLowLimitRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelKiLowLimitRange.Location = new System.Drawing.Point(303, 177);
            this.labelKiLowLimitRange.Name = "labelKiLowLimitRange";
            this.labelKiLowLimitRange.Size = new System.Drawing.Size(123, 17);
            this.labelKiLowLimitRange.TabIndex = 26;
            this.labelKiLowLimitRange.Tag = "TXT=PIDD_ST_KI_RANGE_0;";
            this.labelKiLowLimitRange.Text = "(0.1 to 40) repeats/min";
            // 
            // KiLowLimit
            // 
            // 
            // 
            // 
            this.KiLowLimit.BackgroundStyle.Class = "DateTimeInputBackground";
            this.KiLowLimit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.KiLowLimit.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.KiLowLimit.DisplayFormat = "0.0";
            this.KiLowLimit.Increment = 0.1D;
            this.KiLowLimit.Location = new System.Drawing.Point(168, 174);
            this.KiLowLimit.MaxValue = 40D;
            this.KiLowLimit.MinValue = 0.1D;
            this.KiLowLimit.Name = "KiLowLimit";
            this.KiLowLimit.ShowUpDown = true;
            this.KiLowLimit.Size = new System.Drawing.Size(118, 21);
            this.KiLowLimit.TabIndex = 14;
            this.KiLowLimit.Value = 0.1D;
            // 
            // labelKiLowLimit
            // 
            this.labelKiLowLimit.AutoSize = true;
            this.labelKiLowLimit.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.labelKiLowLimit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelKiLowLimit.Location = new System.Drawing.Point(17, 177);
            this.labelKiLowLimit.Name = "labelKiLowLimit";
            this.labelKiLowLimit.Size = new System.Drawing.Size(71, 17);
            this.labelKiLowLimit.TabIndex = 13;
            this.labelKiLowLimit.Tag = "TXT=PIDD_KI_LOW_0;";
            this.labelKiLowLimit.Text = "Ki Low Limit:";
            // 
            // labelKiHighLimitRange
            // 
            this.labelKiHighLimitRange.AutoSize = true;
            this.labelKiHighLimitRange.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelKiHighLimitRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelKiHighLimitRange.Location = new System.Drawing.Point(303, 150);
            this.labelKiHighLimitRange.Name = "labelKiHighLimitRange";
            this.labelKiHighLimitRange.Size = new System.Drawing.Size(123, 17);
            this.labelKiHighLimitRange.TabIndex = 22;
            this.labelKiHighLimitRange.Tag = "TXT=PIDD_ST_KI_RANGE_0;";
            this.labelKiHighLimitRange.Text = "(0.1 to 40) repeats/min";
            // 
            // KiHighLimit
            // 
            // 
            // 
            // 
            this.KiHighLimit.BackgroundStyle.Class = "DateTimeInputBackground";
            this.KiHighLimit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.KiHighLimit.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.KiHighLimit.DisplayFormat = "0.0";
            this.KiHighLimit.Increment = 0.1D;
            this.KiHighLimit.Location = new System.Drawing.Point(168, 147);
            this.KiHighLimit.MaxValue = 40D;
            this.KiHighLimit.MinValue = 0.1D;
            this.KiHighLimit.Name = "KiHighLimit";
            this.KiHighLimit.ShowUpDown = true;
            this.KiHighLimit.Size = new System.Drawing.Size(118, 21);
            this.KiHighLimit.TabIndex = 12;
            this.KiHighLimit.Value = 15D;
            // 
            // labelKiHighLimit
            // 
            this.labelKiHighLimit.AutoSize = true;
            this.labelKiHighLimit.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.labelKiHighLimit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelKiHighLimit.Location = new System.Drawing.Point(17, 150);
            this.labelKiHighLimit.Name = "labelKiHighLimit";
            this.labelKiHighLimit.Size = new System.Drawing.Size(69, 17);
            this.labelKiHighLimit.TabIndex = 11;
            this.labelKiHighLimit.Tag = "TXT=PIDD_KI_HIGH_0;";
            this.labelKiHighLimit.Text = "Ki High Limit";
            // 
            // labelKpLowLimitRange
            // 
            this.labelKpLowLimitRange.AutoSize = true;
            this.labelKpLowLimitRange.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelKpLowLimitRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelKpLowLimitRange.Location = new System.Drawing.Point(303, 123);
            this.labelKpLowLimitRange.Name = "labelKpLowLimitRange";
            this.labelKpLowLimitRange.Size = new System.Drawing.Size(81, 17);
            this.labelKpLowLimitRange.TabIndex = 18;
            this.labelKpLowLimitRange.Tag = "TXT=PIDD_ST_KP_RANGE_0;";
            this.labelKpLowLimitRange.Text = "(0.01 to 12) %";
            // 
            // KpLowLimit
            // 
            // 
            // 
            // 
            this.KpLowLimit.BackgroundStyle.Class = "DateTimeInputBackground";
            this.KpLowLimit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.KpLowLimit.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.KpLowLimit.DisplayFormat = "0.00";
            this.KpLowLimit.Increment = 0.01D;
            this.KpLowLimit.Location = new System.Drawing.Point(168, 120);
            this.KpLowLimit.MaxValue = 12D;
            this.KpLowLimit.MinValue = 0.01D;
            this.KpLowLimit.Name = "KpLowLimit";
            this.KpLowLimit.ShowUpDown = true;
            this.KpLowLimit.Size = new System.Drawing.Size(118, 21);
            this.KpLowLimit.TabIndex = 10;
            this.KpLowLimit.Value = 0.01D;
            // 
            // labelKpLowLimit
            // 
            this.labelKpLowLimit.AutoSize = true;
            this.labelKpLowLimit.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.labelKpLowLimit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelKpLowLimit.Location = new System.Drawing.Point(17, 123);
            this.labelKpLowLimit.Name = "labelKpLowLimit";
            this.labelKpLowLimit.Size = new System.Drawing.Size(75, 17);
            this.labelKpLowLimit.TabIndex = 9;
            this.labelKpLowLimit.Tag = "TXT=PIDD_KP_LOW_0;";
            this.labelKpLowLimit.Text = "Kp Low Limit:";
            // 
            // labelKpHighLimitRange
            // 
            this.labelKpHighLimitRange.AutoSize = true;
            this.labelKpHighLimitRange.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelKpHighLimitRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelKpHighLimitRange.Location = new System.Drawing.Point(303, 96);
            this.labelKpHighLimitRange.Name = "labelKpHighLimitRange";
            this.labelKpHighLimitRange.Size = new System.Drawing.Size(77, 17);
            this.labelKpHighLimitRange.TabIndex = 14;
            this.labelKpHighLimitRange.Tag = "TXT=PIDD_ST_KP_RANGE_0;";
            this.labelKpHighLimitRange.Text = "(0.01 to 12)%";
            // 
            // KpHighLimit
            // 
            // 
            // 
            // 
            this.KpHighLimit.BackgroundStyle.Class = "DateTimeInputBackground";
            this.KpHighLimit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.KpHighLimit.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.KpHighLimit.DisplayFormat = "0.00";
            this.KpHighLimit.Increment = 0.01D;
            this.KpHighLimit.Location = new System.Drawing.Point(168, 93);
            this.KpHighLimit.MaxValue = 12D;
            this.KpHighLimit.MinValue = 0.01D;
            this.KpHighLimit.Name = "KpHighLimit";
            this.KpHighLimit.ShowUpDown = true;
            this.KpHighLimit.Size = new System.Drawing.Size(118, 21);
            this.KpHighLimit.TabIndex = 8;
            this.KpHighLimit.Value = 6D;
            // 
            // labelKpHighLimit
            // 
            this.labelKpHighLimit.AutoSize = true;
            this.labelKpHighLimit.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.labelKpHighLimit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelKpHighLimit.Location = new System.Drawing.Point(17, 96);
            this.labelKpHighLimit.Name = "labelKpHighLimit";
            this.labelKpHighLimit.Size = new System.Drawing.Size(77, 17);
            this.labelKpHighLimit.TabIndex = 7;
            this.labelKpHighLimit.Tag = "TXT=PIDD_KP_HIGH_0;";
            this.labelKpHighLimit.Text = "Kp High Limit:";
            // 
            // labelKd
            // 
            this.labelKd.AutoSize = true;
            this.labelKd.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.labelKd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelKd.Location = new System.Drawing.Point(16, 77);
            this.labelKd.Name = "labelKd";
            this.labelKd.Size = new System.Drawing.Size(85, 17);
            this.labelKd.TabIndex = 6;
            this.labelKd.Tag = "TXT=PIDD_KD_0;";
            this.labelKd.Text = "Kd (Derivative):";
            // 
            // chkEnableDecay
            // 
            this.chkEnableDecay.AutoSize = true;
            // 
            // 
            // 
            this.chkEnableDecay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkEnableDecay.Checked = true;
            this.chkEnableDecay.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnableDecay.CheckValue = "Y";
            this.chkEnableDecay.EnableMnemonicWithAltKeyOnly = true;
            this.chkEnableDecay.Location = new System.Drawing.Point(16, 134);
            this.chkEnableDecay.Name = "chkEnableDecay";
            this.chkEnableDecay.Size = new System.Drawing.Size(181, 17);
            this.chkEnableDecay.TabIndex = 10;
            this.chkEnableDecay.Tag = "TXT=PIDD_DISABLE_KD_DECAY_0;";
            this.chkEnableDecay.Text = "Disabled Kd (Derivative) Decay";
            // 
            // chkEnablePvTracking
            // 
            this.chkEnablePvTracking.AutoSize = true;
            // 
            // 
            // 
            this.chkEnablePvTracking.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkEnablePvTracking.Checked = true;
            this.chkEnablePvTracking.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnablePvTracking.CheckValue = "Y";
            this.chkEnablePvTracking.EnableMnemonicWithAltKeyOnly = true;
            this.chkEnablePvTracking.Location = new System.Drawing.Point(16, 157);
            this.chkEnablePvTracking.Name = "chkEnablePvTracking";
            this.chkEnablePvTracking.Size = new System.Drawing.Size(122, 17);
            this.chkEnablePvTracking.TabIndex = 11;
            this.chkEnablePvTracking.Tag = "TXT=PIDD_ENABLE_PV_TRACKING_0;";
            this.chkEnablePvTracking.Text = "Enable PV Tracking";
            // 
            // chkKd
            // 
            this.chkKd.AutoSize = true;
            // 
            // 
            // 
            this.chkKd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkKd.Checked = true;
            this.chkKd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkKd.CheckValue = "Y";
            this.chkKd.EnableMnemonicWithAltKeyOnly = true;
            this.chkKd.Location = new System.Drawing.Point(16, 111);
            this.chkKd.Name = "chkKd";
            this.chkKd.Size = new System.Drawing.Size(147, 17);
            this.chkKd.TabIndex = 9;
            this.chkKd.Tag = "TXT=PIDD_DISABLE_KD_0;";
            this.chkKd.Text = "Disabled Kd (Derivative)";
            // 
            // labelKdRange
            // 
            this.labelKdRange.AutoSize = true;
            this.labelKdRange.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelKdRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelKdRange.Location = new System.Drawing.Point(302, 77);
            this.labelKdRange.Name = "labelKdRange";
            this.labelKdRange.Size = new System.Drawing.Size(111, 17);
            this.labelKdRange.TabIndex = 8;
            this.labelKdRange.Tag = "TXT=PIDD_KD_RANGE_0;";
            this.labelKdRange.Text = "(0.00001 to 100) sec";
            // 
            // labelKiRange
            // 
            this.labelKiRange.AutoSize = true;
            this.labelKiRange.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelKiRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelKiRange.Location = new System.Drawing.Point(302, 50);
            this.labelKiRange.Name = "labelKiRange";
            this.labelKiRange.Size = new System.Drawing.Size(154, 17);
            this.labelKiRange.TabIndex = 5;
            this.labelKiRange.Tag = "TXT=PIDD_KI_RANGE_0;";
            this.labelKiRange.Text = "(0.00001 to 100) repeats/min";
            // 
            // labelKpRange
            // 
            this.labelKpRange.AutoSize = true;
            this.labelKpRange.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelKpRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelKpRange.Location = new System.Drawing.Point(302, 23);
            this.labelKpRange.Name = "labelKpRange";
            this.labelKpRange.Size = new System.Drawing.Size(102, 17);
            this.labelKpRange.TabIndex = 2;
            this.labelKpRange.Tag = "TXT=PIDD_KP_RANGE_0;";
            this.labelKpRange.Text = "(0.00001 to 100)%";
            // 
            // PidKd
            // 
            // 
            // 
            // 
            this.PidKd.BackgroundStyle.Class = "DateTimeInputBackground";
            this.PidKd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.PidKd.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.PidKd.DisplayFormat = "0.00000";
            this.PidKd.Increment = 1E-05D;
            this.PidKd.Location = new System.Drawing.Point(167, 73);
            this.PidKd.MaxValue = 100D;
            this.PidKd.MinValue = 1E-05D;
            this.PidKd.Name = "PidKd";
            this.PidKd.ShowUpDown = true;
            this.PidKd.Size = new System.Drawing.Size(118, 21);
            this.PidKd.TabIndex = 7;
            this.PidKd.Value = 1D;
            // 
            // PidKi
            // 
            // 
            // 
            // 
            this.PidKi.BackgroundStyle.Class = "DateTimeInputBackground";
            this.PidKi.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.PidKi.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.PidKi.DisplayFormat = "0.00000";
            this.PidKi.Increment = 1E-05D;
            this.PidKi.Location = new System.Drawing.Point(167, 46);
            this.PidKi.MaxValue = 100D;
            this.PidKi.MinValue = 1E-05D;
            this.PidKi.Name = "PidKi";
            this.PidKi.ShowUpDown = true;
            this.PidKi.Size = new System.Drawing.Size(118, 21);
            this.PidKi.TabIndex = 4;
            this.PidKi.Value = 1D;
            // 
            // PidKp
            // 
            // 
            // 
            // 
            this.PidKp.BackgroundStyle.Class = "DateTimeInputBackground";
            this.PidKp.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.PidKp.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.PidKp.DisplayFormat = "0.00000";
            this.PidKp.Increment = 1E-05D;
            this.PidKp.Location = new System.Drawing.Point(167, 19);
            this.PidKp.MaxValue = 100D;
            this.PidKp.MinValue = 1E-05D;
            this.PidKp.Name = "PidKp";
            this.PidKp.ShowUpDown = true;
            this.PidKp.Size = new System.Drawing.Size(118, 21);
            this.PidKp.TabIndex = 1;
            this.PidKp.Value = 1D;
            // 
            // labelKi
            // 
            this.labelKi.AutoSize = true;
            this.labelKi.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.labelKi.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelKi.Location = new System.Drawing.Point(16, 50);
            this.labelKi.Name = "labelKi";
            this.labelKi.Size = new System.Drawing.Size(71, 17);
            this.labelKi.TabIndex = 3;
            this.labelKi.Tag = "TXT=PIDD_KI_0;";
            this.labelKi.Text = "Ki (Integral):";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(972, 658);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOk.Location = new System.Drawing.Point(886, 658);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.TabIndex = 4;
            this.btnOk.Tag = "TXT=OK_0;";
            this.btnOk.Text = "OK";
            this.btnOk.ThemeAware = true;
            this.btnOk.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // labelPIDDid
            // 
            this.labelPIDDid.AutoSize = true;
            this.labelPIDDid.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.labelPIDDid.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelPIDDid.Location = new System.Drawing.Point(156, 662);
            this.labelPIDDid.Name = "labelPIDDid";
            this.labelPIDDid.Size = new System.Drawing.Size(57, 17);
            this.labelPIDDid.TabIndex = 2;
            this.labelPIDDid.Tag = "TXT=PIDD_ID_0;";
            this.labelPIDDid.Text = "PIDD No.:";
            // 
            // cmbPIDDnumber
            // 
            this.cmbPIDDnumber.DisplayMember = "Text";
            this.cmbPIDDnumber.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPIDDnumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPIDDnumber.FormattingEnabled = true;
            this.cmbPIDDnumber.ItemHeight = 15;
            this.cmbPIDDnumber.Location = new System.Drawing.Point(263, 658);
            this.cmbPIDDnumber.Name = "cmbPIDDnumber";
            this.cmbPIDDnumber.Size = new System.Drawing.Size(47, 21);
            this.cmbPIDDnumber.TabIndex = 3;
            // 
            // btnDeviceAllocation
            // 
            this.btnDeviceAllocation.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDeviceAllocation.Location = new System.Drawing.Point(0, 0);
            this.btnDeviceAllocation.Name = "btnDeviceAllocation";
            this.btnDeviceAllocation.Size = new System.Drawing.Size(0, 0);
            this.btnDeviceAllocation.TabIndex = 0;
            // 
            // btnDeviceAlloc
            // 
            this.btnDeviceAlloc.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDeviceAlloc.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDeviceAlloc.Location = new System.Drawing.Point(7, 656);
            this.btnDeviceAlloc.Name = "btnDeviceAlloc";
            this.btnDeviceAlloc.Size = new System.Drawing.Size(143, 27);
            this.btnDeviceAlloc.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDeviceAlloc.TabIndex = 1;
            this.btnDeviceAlloc.Tag = "TXT=PID_DEVICE_ALLOCATION_1";
            this.btnDeviceAlloc.Text = "Device Allocation";
            this.btnDeviceAlloc.Click += new System.EventHandler(this.btnDeviceAllocation_Click);
            // 
            // PIDDInstructionForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1064, 687);
            this.Controls.Add(this.btnDeviceAlloc);
            this.Controls.Add(this.cmbPIDDnumber);
            this.Controls.Add(this.labelPIDDid);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tabControl);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PIDDInstructionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=PIDD_0;";
            this.Text = "PIDD (PID with Derivative Decay)";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.PIDDInstructionForm_HelpButtonClicked);
            this.Load += new System.EventHandler(this.PIDDDialog_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPageDevices.ResumeLayout(false);
            this.tabPageDevices.PerformLayout();
            this.tabPageController.ResumeLayout(false);
            this.groupInput.ResumeLayout(false);
            this.groupInput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PvUpperRangeValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PvLowerRangeValue)).EndInit();
            this.groupController.ResumeLayout(false);
            this.groupController.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SpLowLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpHighLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SetPoint)).EndInit();
            this.groupOutput.ResumeLayout(false);
            this.groupOutput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ControlPeriod)).EndInit();
            this.grpDataRegister.ResumeLayout(false);
            this.grpDataRegister.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataRegisterOutputMinimumValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataRegisterOutputMaximumValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MvLowLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MvHighLimit)).EndInit();
            this.tabPageTuning.ResumeLayout(false);
            this.tabPageTuning.PerformLayout();
            this.groupEnableAutoTuning.ResumeLayout(false);
            this.groupEnableAutoTuning.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.STUpdateCycle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.STCycle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeadBand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KiLowLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KiHighLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KpLowLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KpHighLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PidKd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PidKi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PidKp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
}
