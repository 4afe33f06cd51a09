/*
 * Finishes the dialog's layout by putting the clock, memory cartridge and AS-Interface checkboxes
 * in container items, filling the vertical side panel with eight page buttons, and setting the
 * form's fixed-dialog properties and event handlers.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using DevComponents.Editors;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;

using Common;
using CommonInterfaces;
using PLCCommunication;
using MonitorSimulationManager;
using Serialization;
using WindLDR.GlobalPropertySheetManager;

using DevComponents.DotNetBar.Rendering;

#endregion

namespace WindLDR.DialogManager
{
    public partial class FC5AC10C16Dialog : Form, IFASBaseTabs, IFASCommunicationGroupBoxTab, IFASExternalDevicesTab, IFASProtectionTab, IFASDeviceSettingsTab, IFASSelfDiagnosticTab
    {
        /// <summary>
        /// The ResumeLayout and EndInit calls come last, so each panel lays itself out only after
        /// all of its children exist.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FC5AC10C16Dialog));
            this.chkDownload.Text = "Enable Memory Cartridge Download";
            this.chkASInterfaceMaster.AutoSize = true;
            this.chkASInterfaceMaster.BackColor = System.Drawing.SystemColors.Window;
            this.chkASInterfaceMaster.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkASInterfaceMaster.Location = new System.Drawing.Point(3, 233);
            this.chkASInterfaceMaster.Name = "chkASInterfaceMaster";
            this.chkASInterfaceMaster.Size = new System.Drawing.Size(187, 17);
            this.chkASInterfaceMaster.TabIndex = 4;
            this.chkASInterfaceMaster.Tag = "TXT=IDS_USE_ASINTERFACE;";
            this.chkASInterfaceMaster.Text = "Use AS-Interface Master Module";
            this.nudClockAdjustment.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudClockAdjustment.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudClockAdjustment.Location = new System.Drawing.Point(196, 116);
            this.nudClockAdjustment.MaxValue = 127;
            this.nudClockAdjustment.MinValue = 0;
            this.nudClockAdjustment.Name = "nudClockAdjustment";
            this.nudClockAdjustment.ShowUpDown = true;
            this.nudClockAdjustment.Size = new System.Drawing.Size(69, 21);
            this.nudClockAdjustment.TabIndex = 2;
            // 
            // 
            // 
            this.itemContainer46.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer46.Name = "itemContainer46";
            this.itemContainer46.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem36});
            // 
            // labelItem36
            // 
            this.labelItem36.Name = "labelItem36";
            this.labelItem36.Tag = "TXT=IDS_CONFIGURE_CARTRIDGES_MODULES;";
            this.labelItem36.Text = "Configure the cartridges and expansion modules.";
            // 
            // labelItem37
            // 
            this.labelItem37.Name = "labelItem37";
            // 
            // lblClockCatridgeHeader
            // 
            this.lblClockCatridgeHeader.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblClockCatridgeHeader.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblClockCatridgeHeader.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblClockCatridgeHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblClockCatridgeHeader.Name = "lblClockCatridgeHeader";
            this.lblClockCatridgeHeader.PaddingBottom = 1;
            this.lblClockCatridgeHeader.PaddingLeft = 1;
            this.lblClockCatridgeHeader.PaddingRight = 1;
            this.lblClockCatridgeHeader.PaddingTop = 1;
            this.lblClockCatridgeHeader.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.lblClockCatridgeHeader.Tag = "TXT=IDS_CLOCK_CARTRIDGE;";
            this.lblClockCatridgeHeader.Text = "Clock Cartridge";
            // 
            // 
            // 
            this.useClockCartridgeContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.useClockCartridgeContainer.Name = "useClockCartridgeContainer";
            this.useClockCartridgeContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem16});
            // 
            // controlContainerItem16
            // 
            this.controlContainerItem16.AllowItemResize = true;
            this.controlContainerItem16.Control = this.chkUseClockCartridge;
            this.controlContainerItem16.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem16.Name = "controlContainerItem16";
            this.controlContainerItem16.Text = "controlContainerItem16";
            // 
            // 
            // 
            this.itemContainer45.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer45.Name = "itemContainer45";
            this.itemContainer45.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[]
            {
                this.controlContainerItem17
            });
            // 
            // controlContainerItem17
            // 
            this.controlContainerItem17.AllowItemResize = true;
            this.controlContainerItem17.Control = this.chkEnableClock;
            this.controlContainerItem17.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem17.Name = "controlContainerItem17";
            this.controlContainerItem17.Text = "controlContainerItem17";
            // 
            // 
            // 
            this.nudClockAdjustmentContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudClockAdjustmentContainer.Name = "nudClockAdjustmentContainer";
            this.nudClockAdjustmentContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Dummy3,
            this.lblAdjustmentValue,
            this.controlContainerItem31});
            // 
            // Dummy3
            // 

            this.Dummy3.Name = "Dummy3";
            this.Dummy3.Text = "          ";
            // 
            // lblAdjustmentValue
            // 
            this.lblAdjustmentValue.Name = "lblAdjustmentValue";
            this.lblAdjustmentValue.Tag = "TXT=IDS_CLOCK_CARTRIDGE_ADJUSTMENT_VALUE;";
            this.lblAdjustmentValue.Text = "Adjustment Value (0-127): ";
            // 
            // controlContainerItem31
            // 
            this.controlContainerItem31.AllowItemResize = false;
            this.controlContainerItem31.Control = this.nudClockAdjustment;
            this.controlContainerItem31.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem31.Name = "controlContainerItem31";
            // 
            // Dummy4
            // 
            this.Dummy4.Name = "Dummy4";
            // 
            // lblMemoryCartridgeHeader
            // 
            this.lblMemoryCartridgeHeader.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblMemoryCartridgeHeader.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblMemoryCartridgeHeader.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblMemoryCartridgeHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMemoryCartridgeHeader.Name = "lblMemoryCartridgeHeader";
            this.lblMemoryCartridgeHeader.PaddingBottom = 1;
            this.lblMemoryCartridgeHeader.PaddingLeft = 1;
            this.lblMemoryCartridgeHeader.PaddingRight = 1;
            this.lblMemoryCartridgeHeader.PaddingTop = 1;
            this.lblMemoryCartridgeHeader.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.lblMemoryCartridgeHeader.Tag = "TXT=IDS_MEM_CARTRIDGE;";
            this.lblMemoryCartridgeHeader.Text = "Memory Cartridge";
            // 
            // 
            // 
            this.chkDownloadContainerMain.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkDownloadContainerMain.Name = "chkDownloadContainerMain";
            this.chkDownloadContainerMain.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chkDownloadContainer});
            // 
            // chkDownloadContainer
            // 
            this.chkDownloadContainer.AllowItemResize = true;
            this.chkDownloadContainer.Control = this.chkDownload;
            this.chkDownloadContainer.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.chkDownloadContainer.Name = "chkDownloadContainer";
            this.chkDownloadContainer.Text = "controlContainerItem18";
            // 
            // lblDownloadPadding
            // 
            this.lblDownloadPadding.Name = "lblDownloadPadding";
            // 
            // lblASInterfaceHeader
            // 
            this.lblASInterfaceHeader.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblASInterfaceHeader.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblASInterfaceHeader.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblASInterfaceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblASInterfaceHeader.Name = "lblASInterfaceHeader";
            this.lblASInterfaceHeader.PaddingBottom = 1;
            this.lblASInterfaceHeader.PaddingLeft = 1;
            this.lblASInterfaceHeader.PaddingRight = 1;
            this.lblASInterfaceHeader.PaddingTop = 1;
            this.lblASInterfaceHeader.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.lblASInterfaceHeader.Tag = "TXT=ASINTERFACE_1;";
            this.lblASInterfaceHeader.Text = "AS-Interface";
            // 
            // 
            // 
            this.itemContainer38.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer38.Name = "itemContainer38";
            this.itemContainer38.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem19});
            // 
            // controlContainerItem19
            // 
            this.controlContainerItem19.AllowItemResize = true;
            this.controlContainerItem19.Control = this.chkASInterfaceMaster;
            this.controlContainerItem19.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem19.Name = "controlContainerItem19";
            this.controlContainerItem19.Text = "controlContainerItem19";
            // 
            // tbpExternalDevices
            // 

            this.tbpExternalDevices.AttachedControl = this.tbCtrlPanelExternalDevices;
            this.tbpExternalDevices.Name = "tbpExternalDevices";
            this.tbpExternalDevices.Text = "External Devices";
            // 
            // itemPanellFASTabs
            // 
            // 
            // 
            // 
            this.itemPanellFASTabs.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itemPanellFASTabs.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanellFASTabs.BackgroundStyle.BorderBottomWidth = 1;
            this.itemPanellFASTabs.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.itemPanellFASTabs.BackgroundStyle.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.itemPanellFASTabs.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanellFASTabs.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanellFASTabs.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanellFASTabs.BackgroundStyle.BorderRightWidth = 1;
            this.itemPanellFASTabs.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanellFASTabs.BackgroundStyle.BorderTopWidth = 1;
            this.itemPanellFASTabs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanellFASTabs.BackgroundStyle.PaddingBottom = 1;
            this.itemPanellFASTabs.BackgroundStyle.PaddingLeft = 1;
            this.itemPanellFASTabs.BackgroundStyle.PaddingRight = 1;
            this.itemPanellFASTabs.BackgroundStyle.PaddingTop = 1;
            this.itemPanellFASTabs.ContainerControlProcessDialogKey = true;
            this.itemPanellFASTabs.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemPanellFASTabs.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnRunStopControl,
            this.btnMemoryBackupKeep,
            this.btnSpecialInputConfiguration,
            this.btnCommunication,
            this.btnCatridgeModuleExpansion,
            this.btnDeviceSetting,
            this.btnProtection,
            this.btnDiagnostic});
            this.itemPanellFASTabs.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanellFASTabs.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.itemPanellFASTabs.Location = new System.Drawing.Point(7, 7);
            this.itemPanellFASTabs.Name = "itemPanellFASTabs";
            this.itemPanellFASTabs.Size = new System.Drawing.Size(211, 515);
            this.itemPanellFASTabs.TabIndex = 24;
            this.itemPanellFASTabs.Text = "Customize";
            // 
            // btnRunStopControl
            // 
            this.btnRunStopControl.Checked = true;
            this.btnRunStopControl.Name = "btnRunStopControl";
            this.btnRunStopControl.Tag = "TXT=RUN_STOP_CONTROL_0;";
            this.btnRunStopControl.Text = "Run/Stop Control";
            this.btnRunStopControl.Click += new System.EventHandler(this.btnRunStopControl_Click);
            // 
            // btnMemoryBackupKeep
            // 
            this.btnMemoryBackupKeep.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMemoryBackupKeep.Name = "btnMemoryBackupKeep";
            this.btnMemoryBackupKeep.OptionGroup = "charts";
            this.btnMemoryBackupKeep.Tag = "TXT=MEMORY_ BACKUP_0;";
            this.btnMemoryBackupKeep.Text = "Memory Backup";
            this.btnMemoryBackupKeep.Click += new System.EventHandler(this.btnMemoryBackupKeep_Click);
            // 
            // btnSpecialInputConfiguration
            // 
            this.btnSpecialInputConfiguration.Name = "btnSpecialInputConfiguration";

            this.btnSpecialInputConfiguration.Tag = "TXT=INPUTS_0;";
            this.btnSpecialInputConfiguration.Text = "Input Configuration";
            this.btnSpecialInputConfiguration.Click += new System.EventHandler(this.btnSpecialInputConfiguration_Click);
            // 
            // btnCommunication
            // 
            this.btnCommunication.Name = "btnCommunication";
            this.btnCommunication.Tag = "TXT=COMMUNICATION_PORTS_1;";
            this.btnCommunication.Text = "Communication Ports";
            this.btnCommunication.Click += new System.EventHandler(this.btnCommunication_Click);
            // 
            // btnCatridgeModuleExpansion
            // 
            this.btnCatridgeModuleExpansion.Name = "btnCatridgeModuleExpansion";
            this.btnCatridgeModuleExpansion.Tag = "TXT=CARTRIDGES_MODULES_0;";
            this.btnCatridgeModuleExpansion.Text = "Cartridges && Modules";
            this.btnCatridgeModuleExpansion.Click += new System.EventHandler(this.btnCatridgeModuleExpansion_Click);
            // 
            // btnDeviceSetting
            // 
            this.btnDeviceSetting.Name = "btnDeviceSetting";
            this.btnDeviceSetting.Tag = "TXT=DEVICE_SETTING_0;";
            this.btnDeviceSetting.Text = "Device Settings";
            this.btnDeviceSetting.Click += new System.EventHandler(this.btnDeviceSetting_Click);
            // 
            // btnProtection
            // 
            this.btnProtection.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnProtection.Name = "btnProtection";
            this.btnProtection.OptionGroup = "charts";
            this.btnProtection.Tag = "TXT=PROGRAM_PROETCTION_0;";
            this.btnProtection.Text = "Program Protection";
            this.btnProtection.Click += new System.EventHandler(this.btnProtection_Click);
            // 
            // btnDiagnostic
            // 
            this.btnDiagnostic.Name = "btnDiagnostic";
            this.btnDiagnostic.Tag = "TXT=SELF_DIAGNOSTIC_0;";
            this.btnDiagnostic.Text = "Self Diagnostic";
            this.btnDiagnostic.Click += new System.EventHandler(this.btnDiagnostic_Click);
            // 
            // btnDialogCancel
            // 
            this.btnDialogCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDialogCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDialogCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDialogCancel.Location = new System.Drawing.Point(670, 528);
            this.btnDialogCancel.Name = "btnDialogCancel";
            this.btnDialogCancel.Size = new System.Drawing.Size(80, 24);
            this.btnDialogCancel.TabIndex = 28;
            this.btnDialogCancel.Tag = "TXT=CANCEL_0;";
            this.btnDialogCancel.Text = "Cancel";
            this.btnDialogCancel.ThemeAware = true;
            this.btnDialogCancel.Click += new System.EventHandler(this.btnDialogCancel_Click);
            // 
            // FC5AC10C16Dialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.CancelButton = this.btnDialogCancel;
            this.ClientSize = new System.Drawing.Size(757, 557);
            this.Controls.Add(this.btnDialogCancel);
            this.Controls.Add(this.btnDialogOK);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.tbcBaseDialog);
            this.Controls.Add(this.itemPanellFASTabs);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;

            this.HelpButton = true;

            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FC5AC10C16Dialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FC5AC10C16Dialog";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FC5AC10C16Dialog_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FC5AC10C16Dialog_FormClosing);
            this.Load += new System.EventHandler(this.FC5AC10C16Dialog_Load);
            this.Shown += new System.EventHandler(this.FC5AC10C16Dialog_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.tbcBaseDialog)).EndInit();
            this.tbcBaseDialog.ResumeLayout(false);
            this.tbCtrlPanelRunStop.ResumeLayout(false);
            this.tbpanelRunStop.ResumeLayout(false);
            this.tbpanelRunStop.PerformLayout();
            this.tbCtrlPanelKeep.ResumeLayout(false);
            this.itemPanel8.ResumeLayout(false);
            this.itemPanel8.PerformLayout();
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel2.PerformLayout();
            this.groupPanel6.ResumeLayout(false);
            this.groupPanel3.ResumeLayout(false);
            this.groupPanel3.PerformLayout();
            this.groupPanel7.ResumeLayout(false);
            this.groupPanel4.ResumeLayout(false);
            this.groupPanel4.PerformLayout();
            this.groupPanel8.ResumeLayout(false);
            this.groupPanel5.ResumeLayout(false);
            this.groupPanel5.PerformLayout();
            this.groupPanel9.ResumeLayout(false);
            this.tbCtrlPanelCommunicationGroupBox.ResumeLayout(false);
            this.tbpanelCommunicationGroupBox.ResumeLayout(false);
            this.tbpanelCommunicationGroupBox.PerformLayout();
            this.tbCtrlPanelSpecialInputs.ResumeLayout(false);
            this.tbpanelSpecialInput.ResumeLayout(false);
            this.tbpanelSpecialInput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimerInterval)).EndInit();
            this.tbCtrlPanelDeviceSettings.ResumeLayout(false);
            this.tbpanelDeviceSettings.ResumeLayout(false);
            this.tbpanelDeviceSettings.PerformLayout();
            this.tbCtrlPanelSelfDiagnostic.ResumeLayout(false);
            this.tbpanelSelfDiagnostic.ResumeLayout(false);
            this.tbpanelSelfDiagnostic.PerformLayout();
            this.tbCtrlpanelProtection.ResumeLayout(false);
            this.tbpanelProtection.ResumeLayout(false);
            this.tbCtrlPanelExternalDevices.ResumeLayout(false);
            this.tbpanelExternalDevices.ResumeLayout(false);
            this.tbpanelExternalDevices.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudClockAdjustment)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
