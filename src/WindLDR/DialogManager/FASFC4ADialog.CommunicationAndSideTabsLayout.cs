/*
 * Sets the layout, text and localization tags for the cartridge, AS-Interface and
 * communication-port panels, the side tab buttons and the dialog window, then attaches the
 * dialog's event handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WLRNV4CommonDialog;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Main class for FC4A
    /// </summary>
    public partial class FASFC4ADialog : Form, IFASBaseTabs, IFASCommunicationGroupBoxTab, IFASExternalDevicesTab,
                                 IFASProtectionTab
    {
        /// <summary>
        /// The EndInit and ResumeLayout calls at the end must stay after all the property
        /// assignments above them.
        /// </summary>
        private void InitializeComponentPart4()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof (FASFC4ADialog));
            chkASInterfaceMaster.TabIndex = 4;
            chkASInterfaceMaster.Tag = "TXT=IDS_USE_ASINTERFACE;";
            chkASInterfaceMaster.Text = "Use AS-Interface Master Module";
            nudClockAdjustment.BackgroundStyle.Class = "DateTimeInputBackground";
            nudClockAdjustment.BackgroundStyle.CornerType = eCornerType.Square;
            nudClockAdjustment.Location = new Point(196, 116);
            nudClockAdjustment.MaxValue = 127;
            nudClockAdjustment.MinValue = 0;
            nudClockAdjustment.Name = "nudClockAdjustment";
            nudClockAdjustment.ShowUpDown = true;
            nudClockAdjustment.Size = new Size(69, 21);
            nudClockAdjustment.TabIndex = 2;
            itemContainer46.BackgroundStyle.CornerType = eCornerType.Square;
            itemContainer46.Name = "itemContainer46";
            itemContainer46.SubItems.AddRange(new BaseItem[]
                                                  {
                                                      labelItem36
                                                  });
            labelItem36.Name = "labelItem36";
            labelItem36.Tag = "TXT=IDS_CONFIGURE_CARTRIDGES_MODULES;";
            labelItem36.Text = "Configure the cartridges and expansion modules.";
            labelItem37.Name = "labelItem37";
            lblClockCatridgeHeader.BackColor = Color.LightSteelBlue;
            lblClockCatridgeHeader.BorderSide = eBorderSide.Bottom;
            lblClockCatridgeHeader.BorderType = eBorderType.SingleLine;
            lblClockCatridgeHeader.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte) (128)));
            lblClockCatridgeHeader.Name = "lblClockCatridgeHeader";
            lblClockCatridgeHeader.PaddingBottom = 1;
            lblClockCatridgeHeader.PaddingLeft = 1;
            lblClockCatridgeHeader.PaddingRight = 1;
            lblClockCatridgeHeader.PaddingTop = 1;
            lblClockCatridgeHeader.SingleLineColor = Color.FromArgb(((int) (((byte) (197)))), ((int) (((byte) (197)))),
                                                                    ((int) (((byte) (197)))));
            lblClockCatridgeHeader.Tag = "TXT=IDS_CLOCK_CARTRIDGE;";
            lblClockCatridgeHeader.Text = "Clock Cartridge";
            useClockCartridgeContainer.BackgroundStyle.CornerType = eCornerType.Square;
            useClockCartridgeContainer.Name = "useClockCartridgeContainer";
            useClockCartridgeContainer.SubItems.AddRange(new BaseItem[]
                                                             {
                                                                 controlContainerItem16
                                                             });
            controlContainerItem16.AllowItemResize = true;
            controlContainerItem16.Control = chkUseClockCartridge;
            controlContainerItem16.MenuVisibility = eMenuVisibility.VisibleAlways;
            controlContainerItem16.Name = "controlContainerItem16";
            controlContainerItem16.Text = "controlContainerItem16";
            itemContainer45.BackgroundStyle.CornerType = eCornerType.Square;
            itemContainer45.Name = "itemContainer45";
            itemContainer45.SubItems.AddRange(new BaseItem[]
                                                  {
                                                      controlContainerItem17
                                                  });
            controlContainerItem17.AllowItemResize = true;
            controlContainerItem17.Control = chkEnableClock;
            controlContainerItem17.MenuVisibility = eMenuVisibility.VisibleAlways;
            controlContainerItem17.Name = "controlContainerItem17";
            controlContainerItem17.Text = "controlContainerItem17";
            nudClockAdjustmentContainer.BackgroundStyle.CornerType = eCornerType.Square;
            nudClockAdjustmentContainer.Name = "nudClockAdjustmentContainer";
            nudClockAdjustmentContainer.SubItems.AddRange(new BaseItem[]
                                                              {
                                                                  Dummy3,
                                                                  lblAdjustmentValue,
                                                                  controlContainerItem31
                                                              });
            Dummy3.Name = "Dummy3";
            Dummy3.Text = "          ";
            lblAdjustmentValue.Name = "lblAdjustmentValue";
            lblAdjustmentValue.Tag = "TXT=IDS_CLOCK_CARTRIDGE_ADJUSTMENT_VALUE;";
            lblAdjustmentValue.Text = "Adjustment Value (0-127): ";
            controlContainerItem31.AllowItemResize = false;
            controlContainerItem31.Control = nudClockAdjustment;
            controlContainerItem31.MenuVisibility = eMenuVisibility.VisibleAlways;
            controlContainerItem31.Name = "controlContainerItem31";
            Dummy4.Name = "Dummy4";
            lblMemoryCartridgeHeader.BackColor = Color.LightSteelBlue;
            lblMemoryCartridgeHeader.BorderSide = eBorderSide.Bottom;
            lblMemoryCartridgeHeader.BorderType = eBorderType.SingleLine;
            lblMemoryCartridgeHeader.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte) (128)));
            lblMemoryCartridgeHeader.Name = "lblMemoryCartridgeHeader";
            lblMemoryCartridgeHeader.PaddingBottom = 1;
            lblMemoryCartridgeHeader.PaddingLeft = 1;
            lblMemoryCartridgeHeader.PaddingRight = 1;
            lblMemoryCartridgeHeader.PaddingTop = 1;
            lblMemoryCartridgeHeader.SingleLineColor = Color.FromArgb(((int) (((byte) (197)))), ((int) (((byte) (197)))),
                                                                      ((int) (((byte) (197)))));
            lblMemoryCartridgeHeader.Tag = "TXT=IDS_MEM_CARTRIDGE;";
            lblMemoryCartridgeHeader.Text = "Memory Cartridge";
            chkDownloadContainerMain.BackgroundStyle.CornerType = eCornerType.Square;
            chkDownloadContainerMain.Name = "chkDownloadContainerMain";
            chkDownloadContainerMain.SubItems.AddRange(new BaseItem[]
                                                           {
                                                               chkDownloadContainer
                                                           });
            chkDownloadContainer.AllowItemResize = true;
            chkDownloadContainer.Control = chkDownload;
            chkDownloadContainer.MenuVisibility = eMenuVisibility.VisibleAlways;
            chkDownloadContainer.Name = "chkDownloadContainer";
            chkDownloadContainer.Text = "controlContainerItem18";
            lblDownloadPadding.Name = "lblDownloadPadding";
            lblASInterfaceHeader.BackColor = Color.LightSteelBlue;
            lblASInterfaceHeader.BorderSide = eBorderSide.Bottom;
            lblASInterfaceHeader.BorderType = eBorderType.SingleLine;
            lblASInterfaceHeader.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte) (128)));
            lblASInterfaceHeader.Name = "lblASInterfaceHeader";
            lblASInterfaceHeader.PaddingBottom = 1;
            lblASInterfaceHeader.PaddingLeft = 1;
            lblASInterfaceHeader.PaddingRight = 1;
            lblASInterfaceHeader.PaddingTop = 1;
            lblASInterfaceHeader.SingleLineColor = Color.FromArgb(((int) (((byte) (197)))), ((int) (((byte) (197)))),
                                                                  ((int) (((byte) (197)))));
            lblASInterfaceHeader.Tag = "TXT=ASINTERFACE_1;";
            lblASInterfaceHeader.Text = "AS-Interface";
            itemContainer38.BackgroundStyle.CornerType = eCornerType.Square;
            itemContainer38.Name = "itemContainer38";
            itemContainer38.SubItems.AddRange(new BaseItem[]
                                                  {
                                                      controlContainerItem19
                                                  });
            controlContainerItem19.AllowItemResize = true;
            controlContainerItem19.Control = chkASInterfaceMaster;
            controlContainerItem19.MenuVisibility = eMenuVisibility.VisibleAlways;
            controlContainerItem19.Name = "controlContainerItem19";
            controlContainerItem19.Text = "controlContainerItem19";
            tbpExternalDevices.AttachedControl = tbCtrlPanelExternalDevices;
            tbpExternalDevices.Name = "tbpExternalDevices";
            tbpExternalDevices.Text = "External Devices";
            tbCtrlPanelCommunicationGroupBox.Controls.Add(tbpanelCommunicationGroupBox);
            tbCtrlPanelCommunicationGroupBox.Dock = DockStyle.Fill;
            tbCtrlPanelCommunicationGroupBox.Location = new Point(0, 26);
            tbCtrlPanelCommunicationGroupBox.Name = "tbCtrlPanelCommunicationGroupBox";
            tbCtrlPanelCommunicationGroupBox.Padding = new Padding(1);
            tbCtrlPanelCommunicationGroupBox.Size = new Size(531, 489);
            tbCtrlPanelCommunicationGroupBox.Style.BackColor1.Color = Color.FromArgb(142, 179, 231);
            tbCtrlPanelCommunicationGroupBox.Style.BackColor2.Color = Color.FromArgb(223, 237, 254);
            tbCtrlPanelCommunicationGroupBox.Style.Border = eBorderType.SingleLine;
            tbCtrlPanelCommunicationGroupBox.Style.BorderColor.Color = Color.FromArgb(59, 97, 156);
            tbCtrlPanelCommunicationGroupBox.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
            tbCtrlPanelCommunicationGroupBox.Style.GradientAngle = 90;
            tbCtrlPanelCommunicationGroupBox.TabIndex = 12;
            tbCtrlPanelCommunicationGroupBox.TabItem = tbpCommunicationGroupBox;
            // 
            // tbpanelCommunicationGroupBox
            // 
            tbpanelCommunicationGroupBox.AutoScroll = true;
            tbpanelCommunicationGroupBox.BackgroundStyle.BackColor = Color.White;
            tbpanelCommunicationGroupBox.BackgroundStyle.BorderBottomWidth = 1;
            tbpanelCommunicationGroupBox.BackgroundStyle.BorderColor = Color.FromArgb(127, 157, 185);
            tbpanelCommunicationGroupBox.BackgroundStyle.BorderLeftWidth = 1;
            tbpanelCommunicationGroupBox.BackgroundStyle.BorderRightWidth = 1;
            tbpanelCommunicationGroupBox.BackgroundStyle.BorderTopWidth = 1;
            tbpanelCommunicationGroupBox.BackgroundStyle.CornerType = eCornerType.Square;
            tbpanelCommunicationGroupBox.BackgroundStyle.PaddingBottom = 1;
            tbpanelCommunicationGroupBox.BackgroundStyle.PaddingLeft = 1;
            tbpanelCommunicationGroupBox.BackgroundStyle.PaddingRight = 1;
            tbpanelCommunicationGroupBox.BackgroundStyle.PaddingTop = 1;
            tbpanelCommunicationGroupBox.ContainerControlProcessDialogKey = true;
            tbpanelCommunicationGroupBox.Controls.Add(cmbPort1);
            tbpanelCommunicationGroupBox.Controls.Add(cmbPort2);
            tbpanelCommunicationGroupBox.Controls.Add(btnConfigurePort1);
            tbpanelCommunicationGroupBox.Controls.Add(btnConfigurePort2);
            tbpanelCommunicationGroupBox.Dock = DockStyle.Fill;
            tbpanelCommunicationGroupBox.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)
                            ));
            tbpanelCommunicationGroupBox.Items.AddRange(new BaseItem[]
                                                            {
                                                                itemContainer48,
                                                                labelItem41,
                                                                labelItem42,
                                                                lblPort1Header,
                                                                port1Container1,
                                                                port1Container2,
                                                                port1Container3,
                                                                port1Container4,
                                                                labelItem23,
                                                                lblPort2Header,
                                                                port2Container1,
                                                                port2Container2,
                                                                port2Container3,
                                                                port2Container4,
                                                                labelItem27
                                                            });
            tbpanelCommunicationGroupBox.LayoutOrientation = eOrientation.Vertical;
            tbpanelCommunicationGroupBox.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            tbpanelCommunicationGroupBox.Location = new Point(1, 1);
            tbpanelCommunicationGroupBox.Name = "tbpanelCommunicationGroupBox";
            tbpanelCommunicationGroupBox.Size = new Size(529, 487);
            tbpanelCommunicationGroupBox.TabIndex = 0;
            tbpanelCommunicationGroupBox.Text = "itemPanel7";
            // 
            // cmbPort1
            // 
            cmbPort1.DisplayMember = "Text";
            cmbPort1.DrawMode = DrawMode.OwnerDrawFixed;
            cmbPort1.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPort1.FormattingEnabled = true;
            cmbPort1.ItemHeight = 15;
            cmbPort1.Location = new Point(3, 94);
            cmbPort1.Name = "cmbPort1";
            cmbPort1.Size = new Size(180, 21);
            cmbPort1.TabIndex = 0;
            // 
            // cmbPort2
            // 
            cmbPort2.DisplayMember = "Text";
            cmbPort2.DrawMode = DrawMode.OwnerDrawFixed;
            cmbPort2.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPort2.FormattingEnabled = true;
            cmbPort2.ItemHeight = 15;
            cmbPort2.Location = new Point(3, 211);
            cmbPort2.Name = "cmbPort2";
            cmbPort2.Size = new Size(180, 21);
            cmbPort2.TabIndex = 2;
            // 
            // btnConfigurePort1
            // 
            btnConfigurePort1.AccessibleRole = AccessibleRole.PushButton;
            btnConfigurePort1.ColorTable = eButtonColor.OrangeWithBackground;
            btnConfigurePort1.Location = new Point(216, 94);
            btnConfigurePort1.Name = "btnConfigurePort1";
            btnConfigurePort1.Size = new Size(85, 21);
            btnConfigurePort1.TabIndex = 1;
            btnConfigurePort1.Tag = "TXT=CONFIGURE_0;";
            btnConfigurePort1.Text = "Configure";
            // 
            // btnConfigurePort2
            // 
            btnConfigurePort2.AccessibleRole = AccessibleRole.PushButton;
            btnConfigurePort2.ColorTable = eButtonColor.OrangeWithBackground;
            btnConfigurePort2.Location = new Point(216, 211);
            btnConfigurePort2.Name = "btnConfigurePort2";
            btnConfigurePort2.Size = new Size(85, 21);
            btnConfigurePort2.TabIndex = 3;
            btnConfigurePort2.Tag = "TXT=CONFIGURE_0;";
            btnConfigurePort2.Text = "Configure";
            itemContainer48.BackgroundStyle.CornerType = eCornerType.Square;
            itemContainer48.Name = "itemContainer48";
            itemContainer48.SubItems.AddRange(new BaseItem[]
                                                  {
                                                      labelItem40
                                                  });
            labelItem40.Name = "labelItem40";
            labelItem40.Tag = "TXT=IDS_CONFIGURE_COMM_PORTS;";
            labelItem40.Text = "Configure the communication ports.";
            labelItem41.Name = "labelItem41";
            labelItem42.BackColor = Color.LightSteelBlue;
            labelItem42.BorderSide = eBorderSide.Bottom;
            labelItem42.BorderType = eBorderType.SingleLine;
            labelItem42.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte) (128)));
            labelItem42.Name = "labelItem42";
            labelItem42.PaddingBottom = 1;
            labelItem42.PaddingLeft = 1;
            labelItem42.PaddingRight = 1;
            labelItem42.PaddingTop = 1;
            labelItem42.SingleLineColor = Color.FromArgb(((int) (((byte) (197)))), ((int) (((byte) (197)))),
                                                         ((int) (((byte) (197)))));
            labelItem42.Tag = "TXT=COMMUNICATION_PORTS_1;";
            labelItem42.Text = "Communication Ports";
            lblPort1Header.BackColor = Color.LightSteelBlue;
            lblPort1Header.BorderSide = eBorderSide.Bottom;
            lblPort1Header.BorderType = eBorderType.SingleLine;
            lblPort1Header.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte) (128)));
            lblPort1Header.Name = "lblPort1Header";
            lblPort1Header.PaddingBottom = 1;
            lblPort1Header.PaddingLeft = 1;
            lblPort1Header.PaddingRight = 1;
            lblPort1Header.PaddingTop = 1;
            lblPort1Header.SingleLineColor = Color.Silver;
            lblPort1Header.Tag = "TXT=PORT_1_0;";
            lblPort1Header.Text = "Port 1";
            port1Container1.BackgroundStyle.CornerType = eCornerType.Square;
            port1Container1.Name = "port1Container1";
            port1Container1.SubItems.AddRange(new BaseItem[]
                                                  {
                                                      controlContainerItem14,
                                                      labelItem9,
                                                      btnConfigurePort1Container
                                                  });
            controlContainerItem14.AllowItemResize = true;
            controlContainerItem14.Control = cmbPort1;
            controlContainerItem14.MenuVisibility = eMenuVisibility.VisibleAlways;
            controlContainerItem14.Name = "controlContainerItem14";
            controlContainerItem14.Text = "controlContainerItem14";
            labelItem9.Name = "labelItem9";
            labelItem9.Text = "     ";
            btnConfigurePort1Container.AllowItemResize = true;
            btnConfigurePort1Container.Control = btnConfigurePort1;
            btnConfigurePort1Container.MenuVisibility = eMenuVisibility.VisibleAlways;
            btnConfigurePort1Container.Name = "btnConfigurePort1Container";
            btnConfigurePort1Container.Text = "controlContainerItem3";
            port1Container2.BackgroundStyle.CornerType = eCornerType.Square;
            port1Container2.Name = "port1Container2";
            port1Container2.SubItems.AddRange(new BaseItem[]
                                                  {
                                                      lblCommParametersPort1,
                                                      lblCommParametersDataPort1
                                                  });
            lblCommParametersPort1.Name = "lblCommParametersPort1";
            lblCommParametersPort1.Tag = "TXT=COMMUNICATION_PARAMETERS_0;";
            lblCommParametersPort1.Text = "Communication Parameters";
            lblCommParametersPort1.Width = 160;
            lblCommParametersDataPort1.BackColor = Color.White;
            lblCommParametersDataPort1.BorderType = eBorderType.Etched;
            lblCommParametersDataPort1.Name = "lblCommParametersDataPort1";
            lblCommParametersDataPort1.TextAlignment = StringAlignment.Center;
            lblCommParametersDataPort1.Width = 150;
            port1Container3.BackgroundStyle.CornerType = eCornerType.Square;
            port1Container3.Name = "port1Container3";
            port1Container3.SubItems.AddRange(new BaseItem[]
                                                  {
                                                      lblModeInputPort1,
                                                      lblModeInputDataPort1
                                                  });
            lblModeInputPort1.Name = "lblModeInputPort1";
            lblModeInputPort1.Tag = "TXT=IDS_MODE_SELECT_INPUT;";
            lblModeInputPort1.Text = "Mode Selection Input";
            lblModeInputPort1.Width = 160;
            lblModeInputDataPort1.BackColor = Color.White;
            lblModeInputDataPort1.BorderType = eBorderType.Etched;
            lblModeInputDataPort1.Name = "lblModeInputDataPort1";
            lblModeInputDataPort1.TextAlignment = StringAlignment.Center;
            lblModeInputDataPort1.Width = 150;
            port1Container4.BackgroundStyle.CornerType = eCornerType.Square;
            port1Container4.Name = "port1Container4";
            port1Container4.SubItems.AddRange(new BaseItem[]
                                                  {
                                                      lblDeviceNoPort1,
                                                      lblDeviceNoDataPort1
                                                  });
            lblDeviceNoPort1.Name = "lblDeviceNoPort1";
            lblDeviceNoPort1.Tag = "TXT=DEVICE_NUMBER_2;";
            lblDeviceNoPort1.Text = "Network Number";
            lblDeviceNoPort1.Width = 160;
            lblDeviceNoDataPort1.BackColor = Color.White;
            lblDeviceNoDataPort1.BorderType = eBorderType.Etched;
            lblDeviceNoDataPort1.Name = "lblDeviceNoDataPort1";
            lblDeviceNoDataPort1.TextAlignment = StringAlignment.Center;
            lblDeviceNoDataPort1.Width = 150;
            labelItem23.Name = "labelItem23";
            lblPort2Header.BackColor = Color.LightSteelBlue;
            lblPort2Header.BorderSide = eBorderSide.Bottom;
            lblPort2Header.BorderType = eBorderType.SingleLine;
            lblPort2Header.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte) (128)));
            lblPort2Header.Name = "lblPort2Header";
            lblPort2Header.PaddingBottom = 1;
            lblPort2Header.PaddingLeft = 1;
            lblPort2Header.PaddingRight = 1;
            lblPort2Header.PaddingTop = 1;
            lblPort2Header.SingleLineColor = Color.Silver;
            lblPort2Header.Tag = "TXT=PORT_2_0;";
            lblPort2Header.Text = "Port 2";
            port2Container1.BackgroundStyle.CornerType = eCornerType.Square;
            port2Container1.Name = "port2Container1";
            port2Container1.SubItems.AddRange(new BaseItem[]
                                                  {
                                                      controlContainerItem15,
                                                      labelItem26,
                                                      btnConfigurePort2Container
                                                  });
            controlContainerItem15.AllowItemResize = true;
            controlContainerItem15.Control = cmbPort2;
            controlContainerItem15.MenuVisibility = eMenuVisibility.VisibleAlways;
            controlContainerItem15.Name = "controlContainerItem15";
            controlContainerItem15.Text = "controlContainerItem15";
            labelItem26.Name = "labelItem26";
            labelItem26.Text = "     ";
            btnConfigurePort2Container.AllowItemResize = true;
            btnConfigurePort2Container.Control = btnConfigurePort2;
            btnConfigurePort2Container.MenuVisibility = eMenuVisibility.VisibleAlways;
            btnConfigurePort2Container.Name = "btnConfigurePort2Container";
            btnConfigurePort2Container.Text = "controlContainerItem3";
            port2Container2.BackgroundStyle.CornerType = eCornerType.Square;
            port2Container2.Name = "port2Container2";
            port2Container2.SubItems.AddRange(new BaseItem[]
                                                  {
                                                      lblCommParametersPort2,
                                                      lblCommParametersDataPort2
                                                  });
            lblCommParametersPort2.Name = "lblCommParametersPort2";
            lblCommParametersPort2.Tag = "TXT=COMMUNICATION_PARAMETERS_0;";
            lblCommParametersPort2.Text = "Communication Parameters";
            lblCommParametersPort2.Width = 160;
            lblCommParametersDataPort2.BorderType = eBorderType.Etched;
            lblCommParametersDataPort2.Name = "lblCommParametersDataPort2";
            lblCommParametersDataPort2.TextAlignment = StringAlignment.Center;
            lblCommParametersDataPort2.Width = 150;
            port2Container3.BackgroundStyle.CornerType = eCornerType.Square;
            port2Container3.Name = "port2Container3";
            port2Container3.SubItems.AddRange(new BaseItem[]
                                                  {
                                                      lblModeInputPort2,
                                                      lblModeInputDataPort2
                                                  });
            lblModeInputPort2.Name = "lblModeInputPort2";
            lblModeInputPort2.Tag = "TXT=IDS_MODE_SELECT_INPUT;";
            lblModeInputPort2.Text = "Mode Selection Input";
            lblModeInputPort2.Width = 160;
            lblModeInputDataPort2.BorderType = eBorderType.Etched;
            lblModeInputDataPort2.Name = "lblModeInputDataPort2";
            lblModeInputDataPort2.TextAlignment = StringAlignment.Center;
            lblModeInputDataPort2.Width = 150;
            port2Container4.BackgroundStyle.CornerType = eCornerType.Square;
            port2Container4.Name = "port2Container4";
            port2Container4.SubItems.AddRange(new BaseItem[]
                                                  {
                                                      lblDeviceNoPort2,
                                                      lblDeviceNoDataPort2
                                                  });
            lblDeviceNoPort2.Name = "lblDeviceNoPort2";
            lblDeviceNoPort2.Tag = "TXT=DEVICE_NUMBER_2;";
            lblDeviceNoPort2.Text = "Network Number";
            lblDeviceNoPort2.Width = 160;
            lblDeviceNoDataPort2.BorderType = eBorderType.Etched;
            lblDeviceNoDataPort2.Name = "lblDeviceNoDataPort2";
            lblDeviceNoDataPort2.TextAlignment = StringAlignment.Center;
            lblDeviceNoDataPort2.Width = 150;
            labelItem27.Name = "labelItem27";
            labelItem27.Text = "     ";
            tbpCommunicationGroupBox.AttachedControl = tbCtrlPanelCommunicationGroupBox;
            tbpCommunicationGroupBox.Name = "tbpCommunicationGroupBox";
            tbpCommunicationGroupBox.Text = "Communication";
            itemPanellFASTabs.BackgroundStyle.BackColor = Color.White;
            itemPanellFASTabs.BackgroundStyle.BorderBottom = eStyleBorderType.Solid;
            itemPanellFASTabs.BackgroundStyle.BorderBottomWidth = 1;
            itemPanellFASTabs.BackgroundStyle.BorderColor = Color.FromArgb(70, 70, 70);
            itemPanellFASTabs.BackgroundStyle.BorderColor2 = Color.FromArgb(70, 70, 70);
            itemPanellFASTabs.BackgroundStyle.BorderLeft = eStyleBorderType.Solid;
            itemPanellFASTabs.BackgroundStyle.BorderLeftWidth = 1;
            itemPanellFASTabs.BackgroundStyle.BorderRight = eStyleBorderType.Solid;
            itemPanellFASTabs.BackgroundStyle.BorderRightWidth = 1;
            itemPanellFASTabs.BackgroundStyle.BorderTop = eStyleBorderType.Solid;
            itemPanellFASTabs.BackgroundStyle.BorderTopWidth = 1;
            itemPanellFASTabs.BackgroundStyle.CornerType = eCornerType.Square;
            itemPanellFASTabs.BackgroundStyle.PaddingBottom = 1;
            itemPanellFASTabs.BackgroundStyle.PaddingLeft = 1;
            itemPanellFASTabs.BackgroundStyle.PaddingRight = 1;
            itemPanellFASTabs.BackgroundStyle.PaddingTop = 1;
            itemPanellFASTabs.ContainerControlProcessDialogKey = true;
            itemPanellFASTabs.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            itemPanellFASTabs.Items.AddRange(new BaseItem[]
                                                 {
                                                     btnRunStopControl,
                                                     btnMemoryBackupKeep,
                                                     btnSpecialInputConfiguration,
                                                     btnCommunication,
                                                     btnCatridgeModuleExpansion,
                                                     btnProtection
                                                 });
            itemPanellFASTabs.LayoutOrientation = eOrientation.Vertical;
            itemPanellFASTabs.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            itemPanellFASTabs.Location = new Point(7, 7);
            itemPanellFASTabs.Name = "itemPanellFASTabs";
            itemPanellFASTabs.Size = new Size(206, 515);
            itemPanellFASTabs.TabIndex = 30;
            itemPanellFASTabs.Text = "Customize";
            // 
            // btnRunStopControl
            // 
            btnRunStopControl.Checked = true;
            btnRunStopControl.Name = "btnRunStopControl";
            btnRunStopControl.Tag = "TXT=RUN_STOP_CONTROL_0;";
            btnRunStopControl.Text = "Run/Stop Control";
            btnRunStopControl.Click += btnRunStopControl_Click;
            // 
            // btnMemoryBackupKeep
            // 
            btnMemoryBackupKeep.ButtonStyle = eButtonStyle.ImageAndText;
            btnMemoryBackupKeep.Name = "btnMemoryBackupKeep";
            btnMemoryBackupKeep.OptionGroup = "charts";
            btnMemoryBackupKeep.Tag = "TXT=MEMORY_ BACKUP_0;";
            btnMemoryBackupKeep.Text = "Memory Backup";
            btnMemoryBackupKeep.Click += btnMemoryBackupKeep_Click;
            // 
            // btnSpecialInputConfiguration
            // 
            btnSpecialInputConfiguration.Name = "btnSpecialInputConfiguration";
            btnSpecialInputConfiguration.Tag = "TXT=INPUTS_0;";
            btnSpecialInputConfiguration.Text = "Input Configuration";
            btnSpecialInputConfiguration.Click += btnSpecialInputConfiguration_Click;
            // 
            // btnCommunication
            // 
            btnCommunication.Name = "btnCommunication";
            btnCommunication.Tag = "TXT=COMMUNICATION_PORTS_1;";
            btnCommunication.Text = "Communication Ports";
            btnCommunication.Click += btnCommunication_Click;
            // 
            // btnCatridgeModuleExpansion
            // 
            btnCatridgeModuleExpansion.Name = "btnCatridgeModuleExpansion";
            btnCatridgeModuleExpansion.Tag = "TXT=CARTRIDGES_MODULES_0;";
            btnCatridgeModuleExpansion.Text = "Cartridges && Modules";
            btnCatridgeModuleExpansion.Click += btnCatridgeModuleExpansion_Click;
            // 
            // btnProtection
            // 
            btnProtection.ButtonStyle = eButtonStyle.ImageAndText;
            btnProtection.Name = "btnProtection";
            btnProtection.OptionGroup = "charts";
            btnProtection.Tag = "TXT=PROGRAM_PROETCTION_0;";
            btnProtection.Text = "Program Protection";
            btnProtection.Click += btnProtection_Click;
            // 
            // FASFC4ADialog
            // 
            AcceptButton = btnDialogOK;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            CancelButton = btnDialogCancel;
            ClientSize = new Size(757, 557);
            Controls.Add(itemPanellFASTabs);
            Controls.Add(btnDialogCancel);
            Controls.Add(btnDialogOK);
            Controls.Add(btnDefault);
            Controls.Add(tbcBaseDialog);
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            FormBorderStyle = FormBorderStyle.FixedDialog;
            HelpButton = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FASFC4ADialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "FC4A";
            HelpButtonClicked += FASFC4ADialog_HelpButtonClicked;
            FormClosing += FASFC4ADialog_FormClosing;
            Load += FASFC4ADialog_Load;
            Shown += FASFC4ADialog_Shown;
            ((ISupportInitialize) (tbcBaseDialog)).EndInit();
            tbcBaseDialog.ResumeLayout(false);
            tbCtrlPanelRunStop.ResumeLayout(false);
            tbpanelRunStop.ResumeLayout(false);
            tbpanelRunStop.PerformLayout();
            tbCtrlPanelKeep.ResumeLayout(false);
            itemPanel8.ResumeLayout(false);
            itemPanel8.PerformLayout();
            groupPanel2.ResumeLayout(false);
            groupPanel2.PerformLayout();
            groupPanel6.ResumeLayout(false);
            groupPanel3.ResumeLayout(false);
            groupPanel3.PerformLayout();
            groupPanel7.ResumeLayout(false);
            groupPanel4.ResumeLayout(false);
            groupPanel4.PerformLayout();
            groupPanel8.ResumeLayout(false);
            groupPanel5.ResumeLayout(false);
            groupPanel5.PerformLayout();
            groupPanel9.ResumeLayout(false);
            tbCtrlPanelSpecialInputs.ResumeLayout(false);
            tbpanelSpecialInput.ResumeLayout(false);
            tbpanelSpecialInput.PerformLayout();
            ((ISupportInitialize) (nudTimerInterval)).EndInit();
            tbCtrlpanelProtection.ResumeLayout(false);
            tbpanelProtection.ResumeLayout(false);
            tbCtrlPanelExternalDevices.ResumeLayout(false);
            tbpanelExternalDevices.ResumeLayout(false);
            tbpanelExternalDevices.PerformLayout();
            ((ISupportInitialize) (nudClockAdjustment)).EndInit();
            tbCtrlPanelCommunicationGroupBox.ResumeLayout(false);
            tbpanelCommunicationGroupBox.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
