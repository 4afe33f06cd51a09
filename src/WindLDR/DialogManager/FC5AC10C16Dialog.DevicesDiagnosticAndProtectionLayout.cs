/*
 * Sets layout properties for part of the dialog: input filter and timer interrupt rows, then the
 * Device Settings, Self Diagnostic, Protection and External Devices tab panels.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MonitorSimulationManager;
using WLRNV4CommonDialog;
using Padding = System.Windows.Forms.Padding;

namespace WindLDR.DialogManager
{
  public partial class FC5AC10C16Dialog :
    Form,
    IFASBaseTabs,
    IFASCommunicationGroupBoxTab,
    IFASExternalDevicesTab,
    IFASProtectionTab,
    IFASDeviceSettingsTab,
    IFASSelfDiagnosticTab
  {
    /// <summary>
    /// Only assigns properties and links items, so every referenced field must already be
    /// constructed.
    /// </summary>
    private void InitializeComponentPart4()
    {
      ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (FC5AC10C16Dialog));
      this.itemContainer89.SubItems.AddRange(new BaseItem[2]
      {
        (BaseItem) this.lblGroup1Others,
        (BaseItem) this.controlContainerItem46
      });
      this.lblGroup1Others.Name = "lblGroup1Others";
      this.lblGroup1Others.Tag = (object) "TXT=GROUP1_I0;";
      this.lblGroup1Others.Text = "Group 1 (I0):";
      this.lblGroup1Others.Width = 125;
      this.controlContainerItem46.AllowItemResize = true;
      this.controlContainerItem46.Control = (Control) this.cmbInputFilterGroup1;
      this.controlContainerItem46.MenuVisibility = eMenuVisibility.VisibleAlways;
      this.controlContainerItem46.Name = "controlContainerItem46";
      this.controlContainerItem46.Text = "controlContainerItem46";
      this.itemContainer91.BackgroundStyle.CornerType = eCornerType.Square;
      this.itemContainer91.Name = "itemContainer91";
      this.itemContainer91.SubItems.AddRange(new BaseItem[2]
      {
        (BaseItem) this.lblGroup2Others,
        (BaseItem) this.controlContainerItem47
      });
      this.lblGroup2Others.Name = "lblGroup2Others";
      this.lblGroup2Others.Tag = (object) "TXT=GROUP2_I1;";
      this.lblGroup2Others.Text = "Group 2 (I1):";
      this.lblGroup2Others.Width = 125;
      this.controlContainerItem47.AllowItemResize = true;
      this.controlContainerItem47.Control = (Control) this.cmbInputFilterGroup2;
      this.controlContainerItem47.MenuVisibility = eMenuVisibility.VisibleAlways;
      this.controlContainerItem47.Name = "controlContainerItem47";
      this.controlContainerItem47.Text = "controlContainerItem47";
      this.itemContainer92.BackgroundStyle.CornerType = eCornerType.Square;
      this.itemContainer92.Name = "itemContainer92";
      this.itemContainer92.SubItems.AddRange(new BaseItem[2]
      {
        (BaseItem) this.lblGroup3Others,
        (BaseItem) this.controlContainerItem51
      });
      this.lblGroup3Others.Name = "lblGroup3Others";
      this.lblGroup3Others.Tag = (object) "TXT=GROUP3_I2_3;";
      this.lblGroup3Others.Text = "Group 3 (I2 - I3):";
      this.lblGroup3Others.Width = 125;
      this.controlContainerItem51.AllowItemResize = true;
      this.controlContainerItem51.Control = (Control) this.cmbInputFilterGroup3;
      this.controlContainerItem51.MenuVisibility = eMenuVisibility.VisibleAlways;
      this.controlContainerItem51.Name = "controlContainerItem51";
      this.controlContainerItem51.Text = "controlContainerItem51";
      this.itemContainer93.BackgroundStyle.CornerType = eCornerType.Square;
      this.itemContainer93.Name = "itemContainer93";
      this.itemContainer93.SubItems.AddRange(new BaseItem[2]
      {
        (BaseItem) this.lblGroup4Others,
        (BaseItem) this.controlContainerItem53
      });
      this.lblGroup4Others.Name = "lblGroup4Others";
      this.lblGroup4Others.Tag = (object) "TXT=GROUP4_I4_7;";
      this.lblGroup4Others.Text = "Group 4 (I4 - I7):";
      this.lblGroup4Others.Width = 125;
      this.controlContainerItem53.AllowItemResize = true;
      this.controlContainerItem53.Control = (Control) this.cmbInputFilterGroup4;
      this.controlContainerItem53.MenuVisibility = eMenuVisibility.VisibleAlways;
      this.controlContainerItem53.Name = "controlContainerItem53";
      this.controlContainerItem53.Text = "controlContainerItem53";
      this.labelItem88.Name = "labelItem88";
      this.lblTimerInterruptHeader.BackColor = Color.LightSteelBlue;
      this.lblTimerInterruptHeader.BorderSide = eBorderSide.Bottom;
      this.lblTimerInterruptHeader.BorderType = eBorderType.SingleLine;
      this.lblTimerInterruptHeader.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 128 /*0x80*/);
      this.lblTimerInterruptHeader.Name = "lblTimerInterruptHeader";
      this.lblTimerInterruptHeader.PaddingBottom = 1;
      this.lblTimerInterruptHeader.PaddingLeft = 1;
      this.lblTimerInterruptHeader.PaddingRight = 1;
      this.lblTimerInterruptHeader.PaddingTop = 1;
      this.lblTimerInterruptHeader.SingleLineColor = Color.FromArgb(197, 197, 197);
      this.lblTimerInterruptHeader.Tag = (object) "TXT=TIMER INTERRUPT_0;";
      this.lblTimerInterruptHeader.Text = "Timer Interrupt";
      this.itemContainer94.BackgroundStyle.CornerType = eCornerType.Square;
      this.itemContainer94.Name = "itemContainer94";
      this.itemContainer94.SubItems.AddRange(new BaseItem[1]
      {
        (BaseItem) this.useTimerInterruptContainer
      });
      this.useTimerInterruptContainer.AllowItemResize = true;
      this.useTimerInterruptContainer.Control = (Control) this.chkUserTimerInterrupt;
      this.useTimerInterruptContainer.MenuVisibility = eMenuVisibility.VisibleAlways;
      this.useTimerInterruptContainer.Name = "useTimerInterruptContainer";
      this.useTimerInterruptContainer.Text = "controlContainerItem54";
      this.itemContainer95.BackgroundStyle.CornerType = eCornerType.Square;
      this.itemContainer95.Name = "itemContainer95";
      this.itemContainer95.SubItems.AddRange(new BaseItem[3]
      {
        (BaseItem) this.labelItem89,
        (BaseItem) this.lblInterval,
        (BaseItem) this.nudTimerIntervalContainer
      });
      this.labelItem89.Name = "labelItem89";
      this.labelItem89.Text = "          ";
      this.lblInterval.Name = "lblInterval";
      this.lblInterval.Tag = (object) "TXT=INTERVAL_0;";
      this.lblInterval.Text = "Interval (10-140 ms): ";
      this.nudTimerIntervalContainer.AllowItemResize = false;
      this.nudTimerIntervalContainer.Control = (Control) this.nudTimerInterval;
      this.nudTimerIntervalContainer.MenuVisibility = eMenuVisibility.VisibleAlways;
      this.nudTimerIntervalContainer.Name = "nudTimerIntervalContainer";
      this.tbpSpecialInput.AttachedControl = (Control) this.tbCtrlPanelSpecialInputs;
      this.tbpSpecialInput.Name = "tbpSpecialInput";
      this.tbpSpecialInput.Text = "Special Inputs";
      this.tbCtrlPanelDeviceSettings.Controls.Add((Control) this.tbpanelDeviceSettings);
      this.tbCtrlPanelDeviceSettings.Dock = DockStyle.Fill;
      this.tbCtrlPanelDeviceSettings.Location = new Point(0, 26);
      this.tbCtrlPanelDeviceSettings.Name = "tbCtrlPanelDeviceSettings";
      this.tbCtrlPanelDeviceSettings.Padding = new Padding(1);
      this.tbCtrlPanelDeviceSettings.Size = new Size(526, 489);
      this.tbCtrlPanelDeviceSettings.Style.BackColor1.Color = Color.FromArgb(142, 179, 231);
      this.tbCtrlPanelDeviceSettings.Style.BackColor2.Color = Color.FromArgb(223, 237, 254);
      this.tbCtrlPanelDeviceSettings.Style.Border = eBorderType.SingleLine;
      this.tbCtrlPanelDeviceSettings.Style.BorderColor.Color = Color.FromArgb(59, 97, 156);
      this.tbCtrlPanelDeviceSettings.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
      this.tbCtrlPanelDeviceSettings.Style.GradientAngle = 90;
      this.tbCtrlPanelDeviceSettings.TabIndex = 15;
      this.tbCtrlPanelDeviceSettings.TabItem = this.tbpDeviceSettings;
      this.tbpanelDeviceSettings.AutoScroll = true;
      this.tbpanelDeviceSettings.BackgroundStyle.BackColor = Color.White;
      this.tbpanelDeviceSettings.BackgroundStyle.BorderBottomWidth = 1;
      this.tbpanelDeviceSettings.BackgroundStyle.BorderColor = Color.FromArgb(127, 157, 185);
      this.tbpanelDeviceSettings.BackgroundStyle.BorderLeftWidth = 1;
      this.tbpanelDeviceSettings.BackgroundStyle.BorderRightWidth = 1;
      this.tbpanelDeviceSettings.BackgroundStyle.BorderTopWidth = 1;
      this.tbpanelDeviceSettings.BackgroundStyle.CornerType = eCornerType.Square;
      this.tbpanelDeviceSettings.BackgroundStyle.PaddingBottom = 1;
      this.tbpanelDeviceSettings.BackgroundStyle.PaddingLeft = 1;
      this.tbpanelDeviceSettings.BackgroundStyle.PaddingRight = 1;
      this.tbpanelDeviceSettings.BackgroundStyle.PaddingTop = 1;
      this.tbpanelDeviceSettings.ContainerControlProcessDialogKey = true;
      this.tbpanelDeviceSettings.Controls.Add((Control) this.cmbDataStorage);
      this.tbpanelDeviceSettings.Controls.Add((Control) this.chkEnableDataRegisters);
      this.tbpanelDeviceSettings.Controls.Add((Control) this.cmbProgramCapacity);
      this.tbpanelDeviceSettings.Controls.Add((Control) this.lblProgramCapacity);
      this.tbpanelDeviceSettings.Dock = DockStyle.Fill;
      this.tbpanelDeviceSettings.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.tbpanelDeviceSettings.Items.AddRange(new BaseItem[9]
      {
        (BaseItem) this.itemContainer47,
        (BaseItem) this.labelItem39,
        (BaseItem) this.labelItem19,
        (BaseItem) this.itemContainer21,
        (BaseItem) this.labelItem32,
        (BaseItem) this.lblExtraDataRegistersHeader,
        (BaseItem) this.itemContainerChkEnableDataRegisters,
        (BaseItem) this.lblProgramCapacityGroup,
        (BaseItem) this.itemContainerProgramCapacity
      });
      this.tbpanelDeviceSettings.LayoutOrientation = eOrientation.Vertical;
      this.tbpanelDeviceSettings.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.tbpanelDeviceSettings.Location = new Point(1, 1);
      this.tbpanelDeviceSettings.Name = "tbpanelDeviceSettings";
      this.tbpanelDeviceSettings.Padding = new Padding(5);
      this.tbpanelDeviceSettings.Size = new Size(524, 487);
      this.tbpanelDeviceSettings.TabIndex = 9;
      this.tbpanelDeviceSettings.Text = "itemPanel6";
      this.cmbDataStorage.DisplayMember = "Text";
      this.cmbDataStorage.DrawMode = DrawMode.OwnerDrawFixed;
      this.cmbDataStorage.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cmbDataStorage.DropDownWidth = 121;
      this.cmbDataStorage.FormattingEnabled = true;
      this.cmbDataStorage.ItemHeight = 15;
      this.cmbDataStorage.Location = new Point(17, 74);
      this.cmbDataStorage.Name = "cmbDataStorage";
      this.cmbDataStorage.Size = new Size(121, 21);
      this.cmbDataStorage.TabIndex = 10000;
      this.chkEnableDataRegisters.AutoSize = true;
      this.chkEnableDataRegisters.BackColor = SystemColors.Window;
      this.chkEnableDataRegisters.BackgroundStyle.CornerType = eCornerType.Square;
      this.chkEnableDataRegisters.Location = new Point(3, 134);
      this.chkEnableDataRegisters.Name = "chkEnableDataRegisters";
      this.chkEnableDataRegisters.Size = new Size(187, 17);
      this.chkEnableDataRegisters.TabIndex = 10001;
      this.chkEnableDataRegisters.Text = "Enable D10000 through D49999      ";
      this.cmbProgramCapacity.DisplayMember = "Text";
      this.cmbProgramCapacity.DrawMode = DrawMode.OwnerDrawFixed;
      this.cmbProgramCapacity.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cmbProgramCapacity.FormattingEnabled = true;
      this.cmbProgramCapacity.ItemHeight = 15;
      this.cmbProgramCapacity.Location = new Point(168, 175);
      this.cmbProgramCapacity.Name = "cmbProgramCapacity";
      this.cmbProgramCapacity.Size = new Size(141, 21);
      this.cmbProgramCapacity.TabIndex = 10002;
      this.lblProgramCapacity.BackColor = Color.Transparent;
      this.lblProgramCapacity.BackgroundStyle.CornerType = eCornerType.Square;
      this.lblProgramCapacity.Location = new Point(3, 175);
      this.lblProgramCapacity.Name = "lblProgramCapacity";
      this.lblProgramCapacity.Size = new Size(160, 21);
      this.lblProgramCapacity.TabIndex = 10003;
      this.lblProgramCapacity.Tag = (object) "TXT=PROGRAM_CAPACITY;";
      this.lblProgramCapacity.Text = "Program Capacity:";
      this.itemContainer47.BackgroundStyle.CornerType = eCornerType.Square;
      this.itemContainer47.Name = "itemContainer47";
      this.itemContainer47.SubItems.AddRange(new BaseItem[1]
      {
        (BaseItem) this.labelItem38
      });
      this.labelItem38.Name = "labelItem38";
      this.labelItem38.Tag = (object) "TXT=IDS_CONFIGURE_DEVICE_SETTINGS;";
      this.labelItem38.Text = "Configure the device settings.";
      this.labelItem39.Name = "labelItem39";
      this.labelItem19.BackColor = Color.LightSteelBlue;
      this.labelItem19.BorderSide = eBorderSide.Bottom;
      this.labelItem19.BorderType = eBorderType.SingleLine;
      this.labelItem19.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 128 /*0x80*/);
      this.labelItem19.Name = "labelItem19";
      this.labelItem19.PaddingBottom = 1;
      this.labelItem19.PaddingLeft = 1;
      this.labelItem19.PaddingRight = 1;
      this.labelItem19.PaddingTop = 1;
      this.labelItem19.SingleLineColor = Color.FromArgb(197, 197, 197);
      this.labelItem19.Tag = (object) "TXT=IDS_32BIT_DATA_STORAGE;";
      this.labelItem19.Text = "32-bit Data Storage Setting";
      this.itemContainer21.BackgroundStyle.CornerType = eCornerType.Square;
      this.itemContainer21.Name = "itemContainer21";
      this.itemContainer21.SubItems.AddRange(new BaseItem[3]
      {
        (BaseItem) this.labelItem81,
        (BaseItem) this.controlContainerItem10,
        (BaseItem) this.lblUpperWord
      });
      this.labelItem81.Name = "labelItem81";
      this.labelItem81.Text = " ";
      this.controlContainerItem10.AllowItemResize = true;
      this.controlContainerItem10.Control = (Control) this.cmbDataStorage;
      this.controlContainerItem10.MenuVisibility = eMenuVisibility.VisibleAlways;
      this.controlContainerItem10.Name = "controlContainerItem10";
      this.controlContainerItem10.Text = "controlContainerItem10";
      this.lblUpperWord.Name = "lblUpperWord";
      this.lblUpperWord.Text = "Upper word is stored in the first device";
      this.labelItem32.Name = "labelItem32";
      this.lblExtraDataRegistersHeader.BackColor = Color.LightSteelBlue;
      this.lblExtraDataRegistersHeader.BorderSide = eBorderSide.Bottom;
      this.lblExtraDataRegistersHeader.BorderType = eBorderType.SingleLine;
      this.lblExtraDataRegistersHeader.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 128 /*0x80*/);
      this.lblExtraDataRegistersHeader.Name = "lblExtraDataRegistersHeader";
      this.lblExtraDataRegistersHeader.PaddingBottom = 1;
      this.lblExtraDataRegistersHeader.PaddingLeft = 1;
      this.lblExtraDataRegistersHeader.PaddingRight = 1;
      this.lblExtraDataRegistersHeader.PaddingTop = 1;
      this.lblExtraDataRegistersHeader.SingleLineColor = Color.FromArgb(197, 197, 197);
      this.lblExtraDataRegistersHeader.Text = "Extra Data Registers";
      this.itemContainerChkEnableDataRegisters.BackgroundStyle.CornerType = eCornerType.Square;
      this.itemContainerChkEnableDataRegisters.Name = "itemContainerChkEnableDataRegisters";
      this.itemContainerChkEnableDataRegisters.SubItems.AddRange(new BaseItem[1]
      {
        (BaseItem) this.controlContainerItem11
      });
      this.controlContainerItem11.AllowItemResize = true;
      this.controlContainerItem11.Control = (Control) this.chkEnableDataRegisters;
      this.controlContainerItem11.MenuVisibility = eMenuVisibility.VisibleAlways;
      this.controlContainerItem11.Name = "controlContainerItem11";
      this.controlContainerItem11.Text = "controlContainerItem11";
      this.controlContainerItem11.Visible = false;
      this.lblProgramCapacityGroup.BackColor = Color.LightSteelBlue;
      this.lblProgramCapacityGroup.BorderSide = eBorderSide.Bottom;
      this.lblProgramCapacityGroup.BorderType = eBorderType.SingleLine;
      this.lblProgramCapacityGroup.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 128 /*0x80*/);
      this.lblProgramCapacityGroup.Name = "lblProgramCapacityGroup";
      this.lblProgramCapacityGroup.PaddingBottom = 1;
      this.lblProgramCapacityGroup.PaddingLeft = 1;
      this.lblProgramCapacityGroup.PaddingRight = 1;
      this.lblProgramCapacityGroup.PaddingTop = 1;
      this.lblProgramCapacityGroup.SingleLineColor = Color.FromArgb(197, 197, 197);
      this.lblProgramCapacityGroup.Tag = (object) "TXT=PROGRAM_CAPACITY_SELECTION;";
      this.lblProgramCapacityGroup.Text = "Program Capacity Selection";
      this.itemContainerProgramCapacity.BackgroundStyle.CornerType = eCornerType.Square;
      this.itemContainerProgramCapacity.Name = "itemContainerProgramCapacity";
      this.itemContainerProgramCapacity.SubItems.AddRange(new BaseItem[2]
      {
        (BaseItem) this.controlContainerItem7,
        (BaseItem) this.controlContainerItem9
      });
      this.controlContainerItem7.AllowItemResize = false;
      this.controlContainerItem7.Control = (Control) this.lblProgramCapacity;
      this.controlContainerItem7.MenuVisibility = eMenuVisibility.VisibleAlways;
      this.controlContainerItem7.Name = "controlContainerItem7";
      this.controlContainerItem9.AllowItemResize = false;
      this.controlContainerItem9.Control = (Control) this.cmbProgramCapacity;
      this.controlContainerItem9.MenuVisibility = eMenuVisibility.VisibleAlways;
      this.controlContainerItem9.Name = "controlContainerItem9";
      this.tbpDeviceSettings.AttachedControl = (Control) this.tbCtrlPanelDeviceSettings;
      this.tbpDeviceSettings.Name = "tbpDeviceSettings";
      this.tbpDeviceSettings.Text = "Device Settings";
      this.tbCtrlPanelSelfDiagnostic.Controls.Add((Control) this.tbpanelSelfDiagnostic);
      this.tbCtrlPanelSelfDiagnostic.Dock = DockStyle.Fill;
      this.tbCtrlPanelSelfDiagnostic.Location = new Point(0, 26);
      this.tbCtrlPanelSelfDiagnostic.Name = "tbCtrlPanelSelfDiagnostic";
      this.tbCtrlPanelSelfDiagnostic.Padding = new Padding(1);
      this.tbCtrlPanelSelfDiagnostic.Size = new Size(526, 489);
      this.tbCtrlPanelSelfDiagnostic.Style.BackColor1.Color = Color.FromArgb(142, 179, 231);
      this.tbCtrlPanelSelfDiagnostic.Style.BackColor2.Color = Color.FromArgb(223, 237, 254);
      this.tbCtrlPanelSelfDiagnostic.Style.Border = eBorderType.SingleLine;
      this.tbCtrlPanelSelfDiagnostic.Style.BorderColor.Color = Color.FromArgb(59, 97, 156);
      this.tbCtrlPanelSelfDiagnostic.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
      this.tbCtrlPanelSelfDiagnostic.Style.GradientAngle = 90;
      this.tbCtrlPanelSelfDiagnostic.TabIndex = 16;
      this.tbCtrlPanelSelfDiagnostic.TabItem = this.tbpSelfDiagnostic;
      this.tbpanelSelfDiagnostic.AutoScroll = true;
      this.tbpanelSelfDiagnostic.BackgroundStyle.BackColor = Color.White;
      this.tbpanelSelfDiagnostic.BackgroundStyle.BorderBottomWidth = 1;
      this.tbpanelSelfDiagnostic.BackgroundStyle.BorderColor = Color.FromArgb(127, 157, 185);
      this.tbpanelSelfDiagnostic.BackgroundStyle.BorderLeftWidth = 1;
      this.tbpanelSelfDiagnostic.BackgroundStyle.BorderRightWidth = 1;
      this.tbpanelSelfDiagnostic.BackgroundStyle.BorderTopWidth = 1;
      this.tbpanelSelfDiagnostic.BackgroundStyle.CornerType = eCornerType.Square;
      this.tbpanelSelfDiagnostic.BackgroundStyle.PaddingBottom = 1;
      this.tbpanelSelfDiagnostic.BackgroundStyle.PaddingLeft = 1;
      this.tbpanelSelfDiagnostic.BackgroundStyle.PaddingRight = 1;
      this.tbpanelSelfDiagnostic.BackgroundStyle.PaddingTop = 1;
      this.tbpanelSelfDiagnostic.ContainerControlProcessDialogKey = true;
      this.tbpanelSelfDiagnostic.Controls.Add((Control) this.chkEnableRunLED);
      this.tbpanelSelfDiagnostic.Controls.Add((Control) this.cmbWatchdogTimerPreset);
      this.tbpanelSelfDiagnostic.Controls.Add((Control) this.lblWatchdogTimerPreset);
      this.tbpanelSelfDiagnostic.Dock = DockStyle.Fill;
      this.tbpanelSelfDiagnostic.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.tbpanelSelfDiagnostic.Items.AddRange(new BaseItem[7]
      {
        (BaseItem) this.itemContainer50,
        (BaseItem) this.labelItem47,
        (BaseItem) this.labelItem48,
        (BaseItem) this.itemContainer53,
        (BaseItem) this.labelItem50,
        (BaseItem) this.lblWatchDogTimerGroup,
        (BaseItem) this.itemContainerWDT
      });
      this.tbpanelSelfDiagnostic.LayoutOrientation = eOrientation.Vertical;
      this.tbpanelSelfDiagnostic.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.tbpanelSelfDiagnostic.Location = new Point(1, 1);
      this.tbpanelSelfDiagnostic.Name = "tbpanelSelfDiagnostic";
      this.tbpanelSelfDiagnostic.Padding = new Padding(5);
      this.tbpanelSelfDiagnostic.Size = new Size(524, 487);
      this.tbpanelSelfDiagnostic.TabIndex = 10;
      this.tbpanelSelfDiagnostic.Text = "itemPanel9";
      this.chkEnableRunLED.AutoSize = true;
      this.chkEnableRunLED.BackColor = SystemColors.Window;
      this.chkEnableRunLED.BackgroundStyle.CornerType = eCornerType.Square;
      this.chkEnableRunLED.Location = new Point(3, 74);
      this.chkEnableRunLED.Name = "chkEnableRunLED";
      this.chkEnableRunLED.Size = new Size(184, 17);
      this.chkEnableRunLED.TabIndex = 0;
      this.chkEnableRunLED.Tag = (object) "TXT=IDS_RUN_LED_FLASHING_MODE_ENABLE;";
      this.chkEnableRunLED.Text = "Enable RUN LED Flashing Mode";
      this.cmbWatchdogTimerPreset.DisplayMember = "Text";
      this.cmbWatchdogTimerPreset.DrawMode = DrawMode.OwnerDrawFixed;
      this.cmbWatchdogTimerPreset.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cmbWatchdogTimerPreset.FormattingEnabled = true;
      this.cmbWatchdogTimerPreset.ItemHeight = 15;
      this.cmbWatchdogTimerPreset.Location = new Point(168, 131);
      this.cmbWatchdogTimerPreset.Name = "cmbWatchdogTimerPreset";
      this.cmbWatchdogTimerPreset.Size = new Size(141, 21);
      this.cmbWatchdogTimerPreset.TabIndex = 10005;
      this.lblWatchdogTimerPreset.BackColor = Color.Transparent;
      this.lblWatchdogTimerPreset.BackgroundStyle.CornerType = eCornerType.Square;
      this.lblWatchdogTimerPreset.Location = new Point(3, 131);
      this.lblWatchdogTimerPreset.Name = "lblWatchdogTimerPreset";
      this.lblWatchdogTimerPreset.Size = new Size(160, 21);
      this.lblWatchdogTimerPreset.TabIndex = 10003;
      this.lblWatchdogTimerPreset.Tag = (object) "TXT=WATCH_DOG_TIMER_1;";
      this.lblWatchdogTimerPreset.Text = "Watchdog Timer:";
      this.itemContainer50.BackgroundStyle.CornerType = eCornerType.Square;
      this.itemContainer50.Name = "itemContainer50";
      this.itemContainer50.SubItems.AddRange(new BaseItem[1]
      {
        (BaseItem) this.labelItem46
      });
      this.labelItem46.Name = "labelItem46";
      this.labelItem46.Tag = (object) "TXT=IDS_CONFIGURE_SELF_DIAGNOSTIC;";
      this.labelItem46.Text = "Configure self-diagnostic functions.";
      this.labelItem47.Name = "labelItem47";
      this.labelItem48.BackColor = Color.LightSteelBlue;
      this.labelItem48.BorderSide = eBorderSide.Bottom;
      this.labelItem48.BorderType = eBorderType.SingleLine;
      this.labelItem48.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 128 /*0x80*/);
      this.labelItem48.Name = "labelItem48";
      this.labelItem48.PaddingBottom = 1;
      this.labelItem48.PaddingLeft = 1;
      this.labelItem48.PaddingRight = 1;
      this.labelItem48.PaddingTop = 1;
      this.labelItem48.SingleLineColor = Color.FromArgb(197, 197, 197);
      this.labelItem48.Tag = (object) "TXT=IDS_RUN_LED_MICROSMART;";
      this.labelItem48.Text = "Run LED on the MicroSmart";
      this.itemContainer53.BackgroundStyle.CornerType = eCornerType.Square;
      this.itemContainer53.Name = "itemContainer53";
      this.itemContainer53.SubItems.AddRange(new BaseItem[1]
      {
        (BaseItem) this.controlContainerItem12
      });
      this.controlContainerItem12.AllowItemResize = true;
      this.controlContainerItem12.Control = (Control) this.chkEnableRunLED;
      this.controlContainerItem12.MenuVisibility = eMenuVisibility.VisibleAlways;
      this.controlContainerItem12.Name = "controlContainerItem12";
      this.controlContainerItem12.Text = "controlContainerItem12";
      this.labelItem50.Name = "labelItem50";
      this.lblWatchDogTimerGroup.BackColor = Color.LightSteelBlue;
      this.lblWatchDogTimerGroup.BorderSide = eBorderSide.Bottom;
      this.lblWatchDogTimerGroup.BorderType = eBorderType.SingleLine;
      this.lblWatchDogTimerGroup.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 128 /*0x80*/);
      this.lblWatchDogTimerGroup.Name = "lblWatchDogTimerGroup";
      this.lblWatchDogTimerGroup.PaddingBottom = 1;
      this.lblWatchDogTimerGroup.PaddingLeft = 1;
      this.lblWatchDogTimerGroup.PaddingRight = 1;
      this.lblWatchDogTimerGroup.PaddingTop = 1;
      this.lblWatchDogTimerGroup.SingleLineColor = Color.FromArgb(197, 197, 197);
      this.lblWatchDogTimerGroup.Tag = (object) "TXT=WATCH_DOG_TIMER_GROUP;";
      this.lblWatchDogTimerGroup.Text = "Watchdog Timer Settings";
      this.itemContainerWDT.BackgroundStyle.CornerType = eCornerType.Square;
      this.itemContainerWDT.Name = "itemContainerWDT";
      this.itemContainerWDT.SubItems.AddRange(new BaseItem[2]
      {
        (BaseItem) this.controlContainerItem27,
        (BaseItem) this.controlContainerItem30
      });
      this.controlContainerItem27.AllowItemResize = false;
      this.controlContainerItem27.Control = (Control) this.lblWatchdogTimerPreset;
      this.controlContainerItem27.MenuVisibility = eMenuVisibility.VisibleAlways;
      this.controlContainerItem27.Name = "controlContainerItem27";
      this.controlContainerItem30.AllowItemResize = false;
      this.controlContainerItem30.Control = (Control) this.cmbWatchdogTimerPreset;
      this.controlContainerItem30.MenuVisibility = eMenuVisibility.VisibleAlways;
      this.controlContainerItem30.Name = "controlContainerItem30";
      this.tbpSelfDiagnostic.AttachedControl = (Control) this.tbCtrlPanelSelfDiagnostic;
      this.tbpSelfDiagnostic.Name = "tbpSelfDiagnostic";
      this.tbpSelfDiagnostic.Text = "Self Diagnostic";
      this.tbCtrlpanelProtection.Controls.Add((Control) this.tbpanelProtection);
      this.tbCtrlpanelProtection.Dock = DockStyle.Fill;
      this.tbCtrlpanelProtection.Location = new Point(0, 26);
      this.tbCtrlpanelProtection.Name = "tbCtrlpanelProtection";
      this.tbCtrlpanelProtection.Padding = new Padding(1);
      this.tbCtrlpanelProtection.Size = new Size(526, 489);
      this.tbCtrlpanelProtection.Style.BackColor1.Color = Color.FromArgb(142, 179, 231);
      this.tbCtrlpanelProtection.Style.BackColor2.Color = Color.FromArgb(223, 237, 254);
      this.tbCtrlpanelProtection.Style.Border = eBorderType.SingleLine;
      this.tbCtrlpanelProtection.Style.BorderColor.Color = Color.FromArgb(59, 97, 156);
      this.tbCtrlpanelProtection.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
      this.tbCtrlpanelProtection.Style.GradientAngle = 90;
      this.tbCtrlpanelProtection.TabIndex = 14;
      this.tbCtrlpanelProtection.TabItem = this.tbpProtection;
      this.tbpanelProtection.AutoScroll = true;
      this.tbpanelProtection.BackgroundStyle.BackColor = Color.White;
      this.tbpanelProtection.BackgroundStyle.BorderBottomWidth = 1;
      this.tbpanelProtection.BackgroundStyle.BorderColor = Color.FromArgb(127, 157, 185);
      this.tbpanelProtection.BackgroundStyle.BorderLeftWidth = 1;
      this.tbpanelProtection.BackgroundStyle.BorderRightWidth = 1;
      this.tbpanelProtection.BackgroundStyle.BorderTopWidth = 1;
      this.tbpanelProtection.BackgroundStyle.CornerType = eCornerType.Square;
      this.tbpanelProtection.BackgroundStyle.PaddingBottom = 1;
      this.tbpanelProtection.BackgroundStyle.PaddingLeft = 1;
      this.tbpanelProtection.BackgroundStyle.PaddingRight = 1;
      this.tbpanelProtection.BackgroundStyle.PaddingTop = 1;
      this.tbpanelProtection.ContainerControlProcessDialogKey = true;
      this.tbpanelProtection.Controls.Add((Control) this.cmbProtectReadProgram);
      this.tbpanelProtection.Controls.Add((Control) this.cmbProtectWriteProgram);
      this.tbpanelProtection.Controls.Add((Control) this.txtNewPassword);
      this.tbpanelProtection.Controls.Add((Control) this.txtConfirmPassword);
      this.tbpanelProtection.Dock = DockStyle.Fill;
      this.tbpanelProtection.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.tbpanelProtection.Items.AddRange(new BaseItem[9]
      {
        (BaseItem) this.itemContainer40,
        (BaseItem) this.labelItem35,
        (BaseItem) this.labelItem5,
        (BaseItem) this.itemContainer67,
        (BaseItem) this.itemContainer68,
        (BaseItem) this.Dummy1,
        (BaseItem) this.labelItem6,
        (BaseItem) this.itemContainer5,
        (BaseItem) this.itemContainer6
      });
      this.tbpanelProtection.LayoutOrientation = eOrientation.Vertical;
      this.tbpanelProtection.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.tbpanelProtection.Location = new Point(1, 1);
      this.tbpanelProtection.Name = "tbpanelProtection";
      this.tbpanelProtection.Size = new Size(524, 487);
      this.tbpanelProtection.TabIndex = 1;
      this.tbpanelProtection.Text = "itemPanel1";
      this.cmbProtectReadProgram.DisplayMember = "Text";
      this.cmbProtectReadProgram.DrawMode = DrawMode.OwnerDrawFixed;
      this.cmbProtectReadProgram.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cmbProtectReadProgram.DropDownWidth = 150;
      this.cmbProtectReadProgram.FormattingEnabled = true;
      this.cmbProtectReadProgram.ItemHeight = 15;
      this.cmbProtectReadProgram.Location = new Point(134, 74);
      this.cmbProtectReadProgram.Name = "cmbProtectReadProgram";
      this.cmbProtectReadProgram.Size = new Size(150, 21);
      this.cmbProtectReadProgram.TabIndex = 10002;
      this.cmbProtectWriteProgram.DisplayMember = "Text";
      this.cmbProtectWriteProgram.DrawMode = DrawMode.OwnerDrawFixed;
      this.cmbProtectWriteProgram.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cmbProtectWriteProgram.FormattingEnabled = true;
      this.cmbProtectWriteProgram.ItemHeight = 15;
      this.cmbProtectWriteProgram.Location = new Point(134, 98);
      this.cmbProtectWriteProgram.Name = "cmbProtectWriteProgram";
      this.cmbProtectWriteProgram.Size = new Size(150, 21);
      this.cmbProtectWriteProgram.TabIndex = 10005;
      this.txtNewPassword.Border.Class = "TextBoxBorder";
      this.txtNewPassword.Border.CornerType = eCornerType.Square;
      this.txtNewPassword.Location = new Point(134, 158);
      this.txtNewPassword.Name = "txtNewPassword";
      this.txtNewPassword.Size = new Size(144, 21);
      this.txtNewPassword.TabIndex = 10008;
      this.txtNewPassword.KeyDown += new KeyEventHandler(this.txtNewPassword_KeyDown);
      this.txtConfirmPassword.Border.Class = "TextBoxBorder";
      this.txtConfirmPassword.Border.CornerType = eCornerType.Square;
      this.txtConfirmPassword.Location = new Point(134, 182);
      this.txtConfirmPassword.Name = "txtConfirmPassword";
      this.txtConfirmPassword.Size = new Size(144, 21);
      this.txtConfirmPassword.TabIndex = 10008;
      this.txtConfirmPassword.KeyDown += new KeyEventHandler(this.txtConfirmPassword_KeyDown);
      this.itemContainer40.BackgroundStyle.CornerType = eCornerType.Square;
      this.itemContainer40.Name = "itemContainer40";
      this.itemContainer40.SubItems.AddRange(new BaseItem[1]
      {
        (BaseItem) this.labelItem2
      });
      this.labelItem2.Name = "labelItem2";
      this.labelItem2.Tag = (object) "TXT=IDS_CONFIGURE_PROGRAM_PROTECTION;";
      this.labelItem2.Text = "Configure the user program protection.";
      this.labelItem35.Name = "labelItem35";
      this.labelItem5.BackColor = Color.LightSteelBlue;
      this.labelItem5.BorderSide = eBorderSide.Bottom;
      this.labelItem5.BorderType = eBorderType.SingleLine;
      this.labelItem5.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 128 /*0x80*/);
      this.labelItem5.Name = "labelItem5";
      this.labelItem5.PaddingBottom = 1;
      this.labelItem5.PaddingLeft = 1;
      this.labelItem5.PaddingRight = 1;
      this.labelItem5.PaddingTop = 1;
      this.labelItem5.SingleLineColor = Color.FromArgb(197, 197, 197);
      this.labelItem5.Tag = (object) "TXT=IDS_USER_PROGRAM_PROTECTION;";
      this.labelItem5.Text = "User Program Protection";
      this.itemContainer67.BackgroundStyle.CornerType = eCornerType.Square;
      this.itemContainer67.Name = "itemContainer67";
      this.itemContainer67.SubItems.AddRange(new BaseItem[3]
      {
        (BaseItem) this.lblReadProgram,
        (BaseItem) this.controlContainerItem5,
        (BaseItem) this.labelItem10
      });
      this.lblReadProgram.Name = "lblReadProgram";
      this.lblReadProgram.Tag = (object) "TXT=IDS_READ_PROGRAM;";
      this.lblReadProgram.Text = "Read Program:";
      this.lblReadProgram.Width = 130;
      this.controlContainerItem5.AllowItemResize = false;
      this.controlContainerItem5.Control = (Control) this.cmbProtectReadProgram;
      this.controlContainerItem5.MenuVisibility = eMenuVisibility.VisibleAlways;
      this.controlContainerItem5.Name = "controlContainerItem5";
      this.controlContainerItem5.Text = "controlContainerItem5";
      this.labelItem10.Name = "labelItem10";
      this.labelItem10.Text = "    ";
      this.itemContainer68.BackgroundStyle.CornerType = eCornerType.Square;
      this.itemContainer68.Name = "itemContainer68";
      this.itemContainer68.SubItems.AddRange(new BaseItem[2]
      {
        (BaseItem) this.lblWriteProgram,
        (BaseItem) this.controlContainerItem6
      });
      this.lblWriteProgram.Name = "lblWriteProgram";
      this.lblWriteProgram.Tag = (object) "TXT=IDS_WRITE_PROGRAM;";
      this.lblWriteProgram.Text = "Write Program:";
      this.lblWriteProgram.Width = 130;
      this.controlContainerItem6.AllowItemResize = false;
      this.controlContainerItem6.Control = (Control) this.cmbProtectWriteProgram;
      this.controlContainerItem6.MenuVisibility = eMenuVisibility.VisibleAlways;
      this.controlContainerItem6.Name = "controlContainerItem6";
      this.controlContainerItem6.Text = "controlContainerItem6";
      this.Dummy1.Name = "Dummy1";
      this.labelItem6.BackColor = Color.LightSteelBlue;
      this.labelItem6.BorderSide = eBorderSide.Bottom;
      this.labelItem6.BorderType = eBorderType.SingleLine;
      this.labelItem6.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 128 /*0x80*/);
      this.labelItem6.Name = "labelItem6";
      this.labelItem6.PaddingBottom = 1;
      this.labelItem6.PaddingLeft = 1;
      this.labelItem6.PaddingRight = 1;
      this.labelItem6.PaddingTop = 1;
      this.labelItem6.SingleLineColor = Color.FromArgb(197, 197, 197);
      this.labelItem6.Tag = (object) "TXT=IDS_PASSWORD;";
      this.labelItem6.Text = "Password";
      this.itemContainer5.BackgroundStyle.CornerType = eCornerType.Square;
      this.itemContainer5.Name = "itemContainer5";
      this.itemContainer5.SubItems.AddRange(new BaseItem[2]
      {
        (BaseItem) this.lblNewPassword,
        (BaseItem) this.txtNewPasswordContainer
      });
      this.lblNewPassword.Name = "lblNewPassword";
      this.lblNewPassword.Tag = (object) "TXT=NEW_PASSWORD_0;";
      this.lblNewPassword.Text = "New Password:";
      this.lblNewPassword.Width = 130;
      this.txtNewPasswordContainer.AllowItemResize = false;
      this.txtNewPasswordContainer.Control = (Control) this.txtNewPassword;
      this.txtNewPasswordContainer.MenuVisibility = eMenuVisibility.VisibleAlways;
      this.txtNewPasswordContainer.Name = "txtNewPasswordContainer";
      this.txtNewPasswordContainer.Text = "controlContainerItem7";
      this.itemContainer6.BackgroundStyle.CornerType = eCornerType.Square;
      this.itemContainer6.Name = "itemContainer6";
      this.itemContainer6.SubItems.AddRange(new BaseItem[2]
      {
        (BaseItem) this.lblConfirmPassword,
        (BaseItem) this.txtConfirmPasswordContainer
      });
      this.lblConfirmPassword.Name = "lblConfirmPassword";
      this.lblConfirmPassword.Tag = (object) "TXT=CONFIRM_PASSWORD_0;";
      this.lblConfirmPassword.Text = "Confirm Password:";
      this.lblConfirmPassword.Width = 130;
      this.txtConfirmPasswordContainer.AllowItemResize = false;
      this.txtConfirmPasswordContainer.Control = (Control) this.txtConfirmPassword;
      this.txtConfirmPasswordContainer.MenuVisibility = eMenuVisibility.VisibleAlways;
      this.txtConfirmPasswordContainer.Name = "txtConfirmPasswordContainer";
      this.txtConfirmPasswordContainer.Text = "controlContainerItem8";
      this.tbpProtection.AttachedControl = (Control) this.tbCtrlpanelProtection;
      this.tbpProtection.Name = "tbpProtection";
      this.tbpProtection.Text = "Protection";
      this.tbCtrlPanelExternalDevices.Controls.Add((Control) this.tbpanelExternalDevices);
      this.tbCtrlPanelExternalDevices.Dock = DockStyle.Fill;
      this.tbCtrlPanelExternalDevices.Location = new Point(0, 26);
      this.tbCtrlPanelExternalDevices.Name = "tbCtrlPanelExternalDevices";
      this.tbCtrlPanelExternalDevices.Padding = new Padding(1);
      this.tbCtrlPanelExternalDevices.Size = new Size(526, 489);
      this.tbCtrlPanelExternalDevices.Style.BackColor1.Color = Color.FromArgb(142, 179, 231);
      this.tbCtrlPanelExternalDevices.Style.BackColor2.Color = Color.FromArgb(223, 237, 254);
      this.tbCtrlPanelExternalDevices.Style.Border = eBorderType.SingleLine;
      this.tbCtrlPanelExternalDevices.Style.BorderColor.Color = Color.FromArgb(59, 97, 156);
      this.tbCtrlPanelExternalDevices.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
      this.tbCtrlPanelExternalDevices.Style.GradientAngle = 90;
      this.tbCtrlPanelExternalDevices.TabIndex = 13;
      this.tbCtrlPanelExternalDevices.TabItem = this.tbpExternalDevices;
      this.tbpanelExternalDevices.AutoScroll = true;
      this.tbpanelExternalDevices.BackgroundStyle.BackColor = Color.White;
      this.tbpanelExternalDevices.BackgroundStyle.BorderBottomWidth = 1;
      this.tbpanelExternalDevices.BackgroundStyle.BorderColor = Color.FromArgb(127, 157, 185);
      this.tbpanelExternalDevices.BackgroundStyle.BorderLeftWidth = 1;
      this.tbpanelExternalDevices.BackgroundStyle.BorderRightWidth = 1;
      this.tbpanelExternalDevices.BackgroundStyle.BorderTopWidth = 1;
      this.tbpanelExternalDevices.BackgroundStyle.CornerType = eCornerType.Square;
      this.tbpanelExternalDevices.BackgroundStyle.PaddingBottom = 1;
      this.tbpanelExternalDevices.BackgroundStyle.PaddingLeft = 1;
      this.tbpanelExternalDevices.BackgroundStyle.PaddingRight = 1;
      this.tbpanelExternalDevices.BackgroundStyle.PaddingTop = 1;
      this.tbpanelExternalDevices.ContainerControlProcessDialogKey = true;
      this.tbpanelExternalDevices.Controls.Add((Control) this.chkUseClockCartridge);
      this.tbpanelExternalDevices.Controls.Add((Control) this.chkEnableClock);
      this.tbpanelExternalDevices.Controls.Add((Control) this.chkDownload);
      this.tbpanelExternalDevices.Controls.Add((Control) this.chkASInterfaceMaster);
      this.tbpanelExternalDevices.Controls.Add((Control) this.nudClockAdjustment);
      this.tbpanelExternalDevices.Dock = DockStyle.Fill;
      this.tbpanelExternalDevices.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.tbpanelExternalDevices.Items.AddRange(new BaseItem[12]
      {
        (BaseItem) this.itemContainer46,
        (BaseItem) this.labelItem37,
        (BaseItem) this.lblClockCatridgeHeader,
        (BaseItem) this.useClockCartridgeContainer,
        (BaseItem) this.itemContainer45,
        (BaseItem) this.nudClockAdjustmentContainer,
        (BaseItem) this.Dummy4,
        (BaseItem) this.lblMemoryCartridgeHeader,
        (BaseItem) this.chkDownloadContainerMain,
        (BaseItem) this.lblDownloadPadding,
        (BaseItem) this.lblASInterfaceHeader,
        (BaseItem) this.itemContainer38
      });
      this.tbpanelExternalDevices.LayoutOrientation = eOrientation.Vertical;
      this.tbpanelExternalDevices.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.tbpanelExternalDevices.Location = new Point(1, 1);
      this.tbpanelExternalDevices.Name = "tbpanelExternalDevices";
      this.tbpanelExternalDevices.Size = new Size(524, 487);
      this.tbpanelExternalDevices.TabIndex = 11;
      this.tbpanelExternalDevices.Text = "itemPanel5";
      this.chkUseClockCartridge.AutoSize = true;
      this.chkUseClockCartridge.BackColor = SystemColors.Window;
      this.chkUseClockCartridge.BackgroundStyle.CornerType = eCornerType.Square;
      this.chkUseClockCartridge.Location = new Point(3, 74);
      this.chkUseClockCartridge.Name = "chkUseClockCartridge";
      this.chkUseClockCartridge.Size = new Size(124, 17);
      this.chkUseClockCartridge.TabIndex = 0;
      this.chkUseClockCartridge.Tag = (object) "TXT=IDS_USE_CLOCK_CARTRIDGE;";
      this.chkUseClockCartridge.Text = "Use Clock Cartridge";
      this.chkEnableClock.AutoSize = true;
      this.chkEnableClock.BackColor = SystemColors.Window;
      this.chkEnableClock.BackgroundStyle.CornerType = eCornerType.Square;
      this.chkEnableClock.Location = new Point(3, 95);
      this.chkEnableClock.Name = "chkEnableClock";
      this.chkEnableClock.Size = new Size(199, 17);
      this.chkEnableClock.TabIndex = 1;
      this.chkEnableClock.Tag = (object) "TXT=IDS_ENABLE_CLOCK_CARTRIDGE;";
      this.chkEnableClock.Text = "Enable Clock Cartridge Adjustment";
      this.chkDownload.AutoSize = true;
      this.chkDownload.BackColor = SystemColors.Window;
      this.chkDownload.BackgroundStyle.CornerType = eCornerType.Square;
      this.chkDownload.Location = new Point(3, 176);
      this.chkDownload.Name = "chkDownload";
      this.chkDownload.Size = new Size(206, 17);
      this.chkDownload.TabIndex = 3;
      this.chkDownload.Tag = (object) "TXT=IDS_MEM_CARTRIDGE_DWNLD_ENABLE;";
    }
  }
}
