using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace WindLDR.DialogManager
{
    partial class UctrlRunStopControl
    {
        private IContainer components;
        private TabControlPanel tbCtrlPanelRunStop;
        private ItemContainer itemContainer51;
        private LabelItem labelItem49;
        private LabelItem labelItem51;
        private LabelItem labelItem52;
        private ItemContainer contrUseStopInput;
        private ControlContainerItem useStopInputContainer;
        private ItemContainer contrUseResetInput;
        private ControlContainerItem useResetInputContainer;
        private LabelItem labelItem53;
        private LabelItem lblRunStopSelectionAtKeepDataError;
        private ItemContainer contrMemoryBackupError;
        private ControlContainerItem rBtnRunContainer;
        private ControlContainerItem rBtnStopContainer;
        private LabelItem lblEmptyLabel;
        private LabelItem lblRunStopAtPowerUp;
        private ItemContainer contrPreviousStateContainer;
        private LabelItem lblEmptyLabelAfterRunStopSelectionAtPowerUP;
        protected LabelItem lblEmptyLabelAfterOperationSwitch;
        public LabelItem lblOperationSwitch;
        protected ItemPanel tbpanelRunStop;
        protected CheckBoxX chkBoxUseStopInput;
        protected CheckBoxX chkBoxUseResetInput;
        protected CheckBoxX rBtnRun;
        protected CheckBoxX rbtnStop;
        protected CheckBoxItem rbtnKeepPreviousState;
        protected CheckBoxItem rbtnForceRun;
        protected CheckBoxItem rbtnForceStop;
        protected WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtStopInput;
        protected WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtResetInput;
        private ControlContainerItem controlContainerItem3;
        private ControlContainerItem controlContainerItem4;
        protected ItemContainer itemContainer1;
        protected ItemContainer itemContainer2;
        private LabelItem labelItem2;
        private ButtonX btnStopInput;
        private ButtonX btnResetInput;
        private ControlContainerItem controlContainerItem7;
        private ControlContainerItem controlContainerItem8;
        protected CheckBoxItem chkBoxOperationSwitch;
        protected CheckBoxItem chkBoxPLCWhenOperationSwitch;
        protected CheckBoxItem chkStartRunningImmediatelyWhenPowerOn;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UctrlRunStopControl));
            this.tbCtrlPanelRunStop = new DevComponents.DotNetBar.TabControlPanel();
            this.tbpanelRunStop = new DevComponents.DotNetBar.ItemPanel();
            this.chkBoxUseStopInput = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtStopInput = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.btnStopInput = new DevComponents.DotNetBar.ButtonX();
            this.chkBoxUseResetInput = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtResetInput = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            this.btnResetInput = new DevComponents.DotNetBar.ButtonX();
            this.rBtnRun = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbtnStop = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.itemContainer51 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem49 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem51 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem52 = new DevComponents.DotNetBar.LabelItem();
            this.contrUseStopInput = new DevComponents.DotNetBar.ItemContainer();
            this.useStopInputContainer = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem3 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem7 = new DevComponents.DotNetBar.ControlContainerItem();
            this.contrUseResetInput = new DevComponents.DotNetBar.ItemContainer();
            this.useResetInputContainer = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem4 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem8 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem53 = new DevComponents.DotNetBar.LabelItem();
            this.lblRunStopSelectionAtKeepDataError = new DevComponents.DotNetBar.LabelItem();
            this.contrMemoryBackupError = new DevComponents.DotNetBar.ItemContainer();
            this.rBtnRunContainer = new DevComponents.DotNetBar.ControlContainerItem();
            this.rBtnStopContainer = new DevComponents.DotNetBar.ControlContainerItem();
            this.lblEmptyLabel = new DevComponents.DotNetBar.LabelItem();
            this.lblRunStopAtPowerUp = new DevComponents.DotNetBar.LabelItem();
            this.contrPreviousStateContainer = new DevComponents.DotNetBar.ItemContainer();
            this.rbtnKeepPreviousState = new DevComponents.DotNetBar.CheckBoxItem();
            this.rbtnForceRun = new DevComponents.DotNetBar.CheckBoxItem();
            this.rbtnForceStop = new DevComponents.DotNetBar.CheckBoxItem();
            this.lblEmptyLabelAfterRunStopSelectionAtPowerUP = new DevComponents.DotNetBar.LabelItem();
            this.lblOperationSwitch = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.chkBoxOperationSwitch = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.chkBoxPLCWhenOperationSwitch = new DevComponents.DotNetBar.CheckBoxItem();
            this.lblEmptyLabelAfterOperationSwitch = new DevComponents.DotNetBar.LabelItem();
            this.chkStartRunningImmediatelyWhenPowerOn = new DevComponents.DotNetBar.CheckBoxItem();
            this.tbCtrlPanelRunStop.SuspendLayout();
            this.tbpanelRunStop.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbCtrlPanelRunStop
            // 
            this.tbCtrlPanelRunStop.Controls.Add(this.tbpanelRunStop);
            this.tbCtrlPanelRunStop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrlPanelRunStop.Location = new System.Drawing.Point(0, 0);
            this.tbCtrlPanelRunStop.Name = "tbCtrlPanelRunStop";
            this.tbCtrlPanelRunStop.Padding = new System.Windows.Forms.Padding(1);
            this.tbCtrlPanelRunStop.Size = new System.Drawing.Size(758, 558);
            this.tbCtrlPanelRunStop.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tbCtrlPanelRunStop.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tbCtrlPanelRunStop.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tbCtrlPanelRunStop.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tbCtrlPanelRunStop.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tbCtrlPanelRunStop.Style.GradientAngle = 90;
            this.tbCtrlPanelRunStop.TabIndex = 11;
            // 
            // tbpanelRunStop
            // 
            this.tbpanelRunStop.AutoScroll = true;
            this.tbpanelRunStop.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.tbpanelRunStop.BackgroundStyle.BorderBottomWidth = 1;
            this.tbpanelRunStop.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.tbpanelRunStop.BackgroundStyle.BorderLeftWidth = 1;
            this.tbpanelRunStop.BackgroundStyle.BorderRightWidth = 1;
            this.tbpanelRunStop.BackgroundStyle.BorderTopWidth = 1;
            this.tbpanelRunStop.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbpanelRunStop.BackgroundStyle.PaddingBottom = 1;
            this.tbpanelRunStop.BackgroundStyle.PaddingLeft = 1;
            this.tbpanelRunStop.BackgroundStyle.PaddingRight = 1;
            this.tbpanelRunStop.BackgroundStyle.PaddingTop = 1;
            this.tbpanelRunStop.ContainerControlProcessDialogKey = true;
            this.tbpanelRunStop.Controls.Add(this.chkBoxUseStopInput);
            this.tbpanelRunStop.Controls.Add(this.chkBoxUseResetInput);
            this.tbpanelRunStop.Controls.Add(this.rBtnRun);
            this.tbpanelRunStop.Controls.Add(this.rbtnStop);
            this.tbpanelRunStop.Controls.Add(this.txtStopInput);
            this.tbpanelRunStop.Controls.Add(this.btnStopInput);
            this.tbpanelRunStop.Controls.Add(this.txtResetInput);
            this.tbpanelRunStop.Controls.Add(this.btnResetInput);
            this.tbpanelRunStop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpanelRunStop.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbpanelRunStop.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer51,
            this.labelItem51,
            this.labelItem52,
            this.contrUseStopInput,
            this.contrUseResetInput,
            this.labelItem53,
            this.lblRunStopSelectionAtKeepDataError,
            this.contrMemoryBackupError,
            this.lblEmptyLabel,
            this.lblRunStopAtPowerUp,
            this.contrPreviousStateContainer,
            this.lblOperationSwitch,
            this.itemContainer1,
            this.itemContainer2,
            this.lblEmptyLabelAfterOperationSwitch});
            this.tbpanelRunStop.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.tbpanelRunStop.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.tbpanelRunStop.Location = new System.Drawing.Point(1, 1);
            this.tbpanelRunStop.Name = "tbpanelRunStop";
            this.tbpanelRunStop.Padding = new System.Windows.Forms.Padding(5);
            this.tbpanelRunStop.Size = new System.Drawing.Size(756, 556);
            this.tbpanelRunStop.TabIndex = 0;
            this.tbpanelRunStop.Text = "itemPanel10";
            // 
            // chkBoxUseStopInput
            // 
            this.chkBoxUseStopInput.BackColor = System.Drawing.SystemColors.Window;
            this.chkBoxUseStopInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxUseStopInput.Location = new System.Drawing.Point(3, 76);
            this.chkBoxUseStopInput.MinimumSize = new System.Drawing.Size(180, 0);
            this.chkBoxUseStopInput.Name = "chkBoxUseStopInput";
            this.chkBoxUseStopInput.Size = new System.Drawing.Size(180, 15);
            this.chkBoxUseStopInput.TabIndex = 0;
            this.chkBoxUseStopInput.Tag = "TXT=USE_STOP_INPUT_0;";
            this.chkBoxUseStopInput.Text = "Use Stop Input:";
            this.chkBoxUseStopInput.CheckedChanged += new System.EventHandler(this.chkBoxUseStopInput_CheckedChanged);
            // 
            // txtStopInput
            // 
            this.txtStopInput.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtStopInput.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtStopInput.Border.Class = "TextBoxBorder";
            this.txtStopInput.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtStopInput.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtStopInput.IsExistAutoCompListData = false;
            this.txtStopInput.IsItemSelectedEnter = false;
            this.txtStopInput.Location = new System.Drawing.Point(183, 73);
            this.txtStopInput.MaxLength = 20;
            this.txtStopInput.Name = "txtStopInput";
            this.txtStopInput.Size = new System.Drawing.Size(74, 21);
            this.txtStopInput.TabIndex = 1;
            this.txtStopInput.GotFocus += new System.EventHandler(this.txtStopInput_GotFocus);
            this.txtStopInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStopInput_KeyDown);
            // 
            // btnStopInput
            // 
            this.btnStopInput.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStopInput.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnStopInput.Location = new System.Drawing.Point(257, 75);
            this.btnStopInput.Name = "btnStopInput";
            this.btnStopInput.Size = new System.Drawing.Size(18, 17);
            this.btnStopInput.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnStopInput.TabIndex = 2;
            this.btnStopInput.Text = "...";
            this.btnStopInput.Click += new System.EventHandler(this.btnTagNameEditor_Click);
            // 
            // chkBoxUseResetInput
            // 
            this.chkBoxUseResetInput.BackColor = System.Drawing.SystemColors.Window;
            this.chkBoxUseResetInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxUseResetInput.Location = new System.Drawing.Point(3, 100);
            this.chkBoxUseResetInput.MinimumSize = new System.Drawing.Size(180, 0);
            this.chkBoxUseResetInput.Name = "chkBoxUseResetInput";
            this.chkBoxUseResetInput.Size = new System.Drawing.Size(180, 15);
            this.chkBoxUseResetInput.TabIndex = 3;
            this.chkBoxUseResetInput.Tag = "TXT=USE_RESET_INPUT_0;";
            this.chkBoxUseResetInput.Text = "Use Reset Input:";
            this.chkBoxUseResetInput.CheckedChanged += new System.EventHandler(this.chkBoxUseResetInput_CheckedChanged);
            // 
            // txtResetInput
            // 
            this.txtResetInput.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtResetInput.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtResetInput.Border.Class = "TextBoxBorder";
            this.txtResetInput.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtResetInput.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtResetInput.IsExistAutoCompListData = false;
            this.txtResetInput.IsItemSelectedEnter = false;
            this.txtResetInput.Location = new System.Drawing.Point(183, 97);
            this.txtResetInput.MaxLength = 20;
            this.txtResetInput.Name = "txtResetInput";
            this.txtResetInput.Size = new System.Drawing.Size(74, 21);
            this.txtResetInput.TabIndex = 4;
            this.txtResetInput.GotFocus += new System.EventHandler(this.txtResetInput_GotFocus);
            this.txtResetInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStopInput_KeyDown);
            // 
            // btnResetInput
            // 
            this.btnResetInput.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnResetInput.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnResetInput.Location = new System.Drawing.Point(257, 99);
            this.btnResetInput.Name = "btnResetInput";
            this.btnResetInput.Size = new System.Drawing.Size(18, 17);
            this.btnResetInput.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnResetInput.TabIndex = 5;
            this.btnResetInput.Text = "...";
            this.btnResetInput.Click += new System.EventHandler(this.btnTagNameEditor_Click);
            // 
            // rBtnRun
            // 
            this.rBtnRun.AutoSize = true;
            this.rBtnRun.BackColor = System.Drawing.SystemColors.Window;
            this.rBtnRun.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rBtnRun.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rBtnRun.Location = new System.Drawing.Point(3, 238);
            this.rBtnRun.Name = "rBtnRun";
            this.rBtnRun.Size = new System.Drawing.Size(46, 17);
            this.rBtnRun.TabIndex = 6;
            this.rBtnRun.TabStop = false;
            this.rBtnRun.Tag = "TXT=RUN_0;";
            this.rBtnRun.Text = "Run";
            // 
            // rbtnStop
            // 
            this.rbtnStop.AutoSize = true;
            this.rbtnStop.BackColor = System.Drawing.SystemColors.Window;
            this.rbtnStop.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbtnStop.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnStop.Location = new System.Drawing.Point(83, 238);
            this.rbtnStop.Name = "rbtnStop";
            this.rbtnStop.Size = new System.Drawing.Size(49, 17);
            this.rbtnStop.TabIndex = 7;
            this.rbtnStop.TabStop = false;
            this.rbtnStop.Tag = "TXT=STOP_1;";
            this.rbtnStop.Text = "Stop";
            // 
            // itemContainer51
            // 
            this.itemContainer51.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer51.Name = "itemContainer51";
            this.itemContainer51.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem49});
            // 
            // labelItem49
            // 
            this.labelItem49.Name = "labelItem49";
            this.labelItem49.Tag = "TXT=IDS_CONFIGURE_RUN_STOP_CONTROL;";
            this.labelItem49.Text = "Configure Run/Stop control settings.";
            // 
            // labelItem51
            // 
            this.labelItem51.Name = "labelItem51";
            // 
            // labelItem52
            // 
            this.labelItem52.BackColor = System.Drawing.Color.LightSteelBlue;
            this.labelItem52.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem52.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem52.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelItem52.Name = "labelItem52";
            this.labelItem52.PaddingBottom = 1;
            this.labelItem52.PaddingLeft = 1;
            this.labelItem52.PaddingRight = 1;
            this.labelItem52.PaddingTop = 1;
            this.labelItem52.SingleLineColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.labelItem52.Tag = "TXT=STOP_AND_RESET_INPUTS_0;";
            this.labelItem52.Text = "Stop and Reset Inputs";
            // 
            // contrUseStopInput
            // 
            this.contrUseStopInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.contrUseStopInput.ItemSpacing = -4;
            this.contrUseStopInput.Name = "contrUseStopInput";
            this.contrUseStopInput.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.useStopInputContainer,
            this.controlContainerItem3,
            this.controlContainerItem7});
            // 
            // useStopInputContainer
            // 
            this.useStopInputContainer.AllowItemResize = true;
            this.useStopInputContainer.Control = this.chkBoxUseStopInput;
            this.useStopInputContainer.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.useStopInputContainer.Name = "useStopInputContainer";
            this.useStopInputContainer.Text = "controlContainerItem4";
            // 
            // controlContainerItem3
            // 
            this.controlContainerItem3.AllowItemResize = true;
            this.controlContainerItem3.Control = this.txtStopInput;
            this.controlContainerItem3.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem3.Name = "controlContainerItem3";
            this.controlContainerItem3.Text = "controlContainerItem3";
            // 
            // controlContainerItem7
            // 
            this.controlContainerItem7.AllowItemResize = true;
            this.controlContainerItem7.Control = this.btnStopInput;
            this.controlContainerItem7.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem7.Name = "controlContainerItem7";
            this.controlContainerItem7.Text = "controlContainerItem7";
            // 
            // contrUseResetInput
            // 
            this.contrUseResetInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.contrUseResetInput.ItemSpacing = -4;
            this.contrUseResetInput.Name = "contrUseResetInput";
            this.contrUseResetInput.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.useResetInputContainer,
            this.controlContainerItem4,
            this.controlContainerItem8});
            // 
            // useResetInputContainer
            // 
            this.useResetInputContainer.AllowItemResize = true;
            this.useResetInputContainer.Control = this.chkBoxUseResetInput;
            this.useResetInputContainer.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.useResetInputContainer.Name = "useResetInputContainer";
            this.useResetInputContainer.Text = "controlContainerItem4";
            // 
            // controlContainerItem4
            // 
            this.controlContainerItem4.AllowItemResize = true;
            this.controlContainerItem4.Control = this.txtResetInput;
            this.controlContainerItem4.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem4.Name = "controlContainerItem4";
            this.controlContainerItem4.Text = "controlContainerItem4";
            // 
            // controlContainerItem8
            // 
            this.controlContainerItem8.AllowItemResize = true;
            this.controlContainerItem8.Control = this.btnResetInput;
            this.controlContainerItem8.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem8.Name = "controlContainerItem8";
            this.controlContainerItem8.Text = "controlContainerItem8";
            // 
            // labelItem53
            // 
            this.labelItem53.Name = "labelItem53";
            // 
            // lblRunStopSelectionAtKeepDataError
            // 
            this.lblRunStopSelectionAtKeepDataError.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblRunStopSelectionAtKeepDataError.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblRunStopSelectionAtKeepDataError.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblRunStopSelectionAtKeepDataError.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblRunStopSelectionAtKeepDataError.Name = "lblRunStopSelectionAtKeepDataError";
            this.lblRunStopSelectionAtKeepDataError.PaddingBottom = 1;
            this.lblRunStopSelectionAtKeepDataError.PaddingLeft = 1;
            this.lblRunStopSelectionAtKeepDataError.PaddingRight = 1;
            this.lblRunStopSelectionAtKeepDataError.PaddingTop = 1;
            this.lblRunStopSelectionAtKeepDataError.SingleLineColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.lblRunStopSelectionAtKeepDataError.Tag = "TXT=IDS_RUN_STOP_SELECTION_AT_MBE;";
            this.lblRunStopSelectionAtKeepDataError.Text = "Run/Stop Selection at Memory Backup Error";
            // 
            // contrMemoryBackupError
            // 
            this.contrMemoryBackupError.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.contrMemoryBackupError.ItemSpacing = 30;
            this.contrMemoryBackupError.Name = "contrMemoryBackupError";
            this.contrMemoryBackupError.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.rBtnRunContainer,
            this.rBtnStopContainer});
            // 
            // rBtnRunContainer
            // 
            this.rBtnRunContainer.AllowItemResize = true;
            this.rBtnRunContainer.Control = this.rBtnRun;
            this.rBtnRunContainer.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.rBtnRunContainer.Name = "rBtnRunContainer";
            this.rBtnRunContainer.Text = "controlContainerItem4";
            // 
            // rBtnStopContainer
            // 
            this.rBtnStopContainer.AllowItemResize = true;
            this.rBtnStopContainer.Control = this.rbtnStop;
            this.rBtnStopContainer.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.rBtnStopContainer.Name = "rBtnStopContainer";
            this.rBtnStopContainer.Text = "controlContainerItem5";
            // 
            // lblEmptyLabel
            // 
            this.lblEmptyLabel.Name = "lblEmptyLabel";
            // 
            // lblRunStopAtPowerUp
            // 
            this.lblRunStopAtPowerUp.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblRunStopAtPowerUp.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblRunStopAtPowerUp.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblRunStopAtPowerUp.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblRunStopAtPowerUp.Name = "lblRunStopAtPowerUp";
            this.lblRunStopAtPowerUp.PaddingBottom = 1;
            this.lblRunStopAtPowerUp.PaddingLeft = 1;
            this.lblRunStopAtPowerUp.PaddingRight = 1;
            this.lblRunStopAtPowerUp.PaddingTop = 1;
            this.lblRunStopAtPowerUp.SingleLineColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.lblRunStopAtPowerUp.Tag = "TXT=RUN/STOP_SELECTION_AT_POWERUP;";
            this.lblRunStopAtPowerUp.Text = "Run/Stop Selection at Power Up";
            // 
            // contrPreviousStateContainer
            // 
            this.contrPreviousStateContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.contrPreviousStateContainer.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.contrPreviousStateContainer.MultiLine = true;
            this.contrPreviousStateContainer.Name = "contrPreviousStateContainer";
            this.contrPreviousStateContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.rbtnKeepPreviousState,
            this.rbtnForceRun,
            this.rbtnForceStop,
            this.lblEmptyLabelAfterRunStopSelectionAtPowerUP,
            this.chkStartRunningImmediatelyWhenPowerOn});
            // 
            // rbtnKeepPreviousState
            // 
            this.rbtnKeepPreviousState.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnKeepPreviousState.Checked = true;
            this.rbtnKeepPreviousState.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbtnKeepPreviousState.Name = "rbtnKeepPreviousState";
            this.rbtnKeepPreviousState.Tag = "TXT=RUN/STOP_STATE_AT_POWERDOWN;";
            this.rbtnKeepPreviousState.Text = "Keep Run/Stop State at Power Down";
            // 
            // rbtnForceRun
            // 
            this.rbtnForceRun.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnForceRun.Name = "rbtnForceRun";
            this.rbtnForceRun.Tag = "TXT=RUN_M8000_ON;";
            this.rbtnForceRun.Text = "Run (M8000 is turned on)";
            // 
            // rbtnForceStop
            // 
            this.rbtnForceStop.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnForceStop.Name = "rbtnForceStop";
            this.rbtnForceStop.Tag = "TXT=STOP_M8000_OFF;";
            this.rbtnForceStop.Text = "Stop (M8000 is turned off)";
            // 
            // lblEmptyLabelAfterRunStopSelectionAtPowerUP
            // 
            this.lblEmptyLabelAfterRunStopSelectionAtPowerUP.Name = "lblEmptyLabelAfterRunStopSelectionAtPowerUP";
            // 
            // lblOperationSwitch
            // 
            this.lblOperationSwitch.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblOperationSwitch.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblOperationSwitch.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblOperationSwitch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblOperationSwitch.Name = "lblOperationSwitch";
            this.lblOperationSwitch.PaddingBottom = 1;
            this.lblOperationSwitch.PaddingLeft = 1;
            this.lblOperationSwitch.PaddingRight = 1;
            this.lblOperationSwitch.PaddingTop = 1;
            this.lblOperationSwitch.SingleLineColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.lblOperationSwitch.Tag = "TXT=FC6A_FAS_OPERATION_SWITCH;";
            this.lblOperationSwitch.Text = "Function Switch";
            // 
            // itemContainer1
            // 
            this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chkBoxOperationSwitch});
            // 
            // chkBoxOperationSwitch
            // 
            this.chkBoxOperationSwitch.Name = "chkBoxOperationSwitch";
            this.chkBoxOperationSwitch.Tag = "TXT=FC6A_FAS_PLC_BY_OPERATION_SWITCH;";
            this.chkBoxOperationSwitch.Text = "Run/Stop PLC by Function Switch";
            this.chkBoxOperationSwitch.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.chkBoxOperationSwitch_CheckedChanged);
            // 
            // itemContainer2
            // 
            this.itemContainer2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer2.Name = "itemContainer2";
            this.itemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem2,
            this.chkBoxPLCWhenOperationSwitch});
            // 
            // labelItem2
            // 
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.Text = "     ";
            // 
            // chkBoxPLCWhenOperationSwitch
            // 
            this.chkBoxPLCWhenOperationSwitch.Name = "chkBoxPLCWhenOperationSwitch";
            this.chkBoxPLCWhenOperationSwitch.Tag = "TXT=FC6A_FAS_PLC_WHEN_OPERATION_SWITCH_CHANGE;";
            this.chkBoxPLCWhenOperationSwitch.Text = "Turn on M8000 when function switch is changed from \"0\" to \"1\".";
            // 
            // lblEmptyLabelAfterOperationSwitch
            // 
            this.lblEmptyLabelAfterOperationSwitch.Name = "lblEmptyLabelAfterOperationSwitch";
            // 
            // chkStartRunningImmediatelyWhenPowerOn
            // 
            this.chkStartRunningImmediatelyWhenPowerOn.Name = "chkStartRunningAfterPowerOn";
            this.chkStartRunningImmediatelyWhenPowerOn.Tag = "TXT=START_RUNNING_IMMEDIATELY_WHEN_POWER_ON_0;";
            this.chkStartRunningImmediatelyWhenPowerOn.Text = "Start running immediately when power on";
            // 
            // UctrlRunStopControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tbCtrlPanelRunStop);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UctrlRunStopControl";
            this.Size = new System.Drawing.Size(758, 558);
            this.Load += new System.EventHandler(this.UctrlRunStopControl_Load);
            this.tbCtrlPanelRunStop.ResumeLayout(false);
            this.tbpanelRunStop.ResumeLayout(false);
            this.tbpanelRunStop.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
