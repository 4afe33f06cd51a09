/*
 * Builds a settings panel for network management: SNTP time synchronization with a server given by
 * IP address or host name, port, time zone and automatic acquisition schedule, plus a ping
 * timeout. The constructor lays out the controls and then fills the combo boxes with localized
 * entries. The check-box handlers form a cascade: the master SNTP toggle sets the group's Enabled
 * state and then calls the acquisition and date handlers, and the acquisition handler calls the
 * cycle handler. Each handler recomputes Enabled from the current Checked values, so chained calls
 * with null arguments give the same result as user clicks. HideTitle, BorderOff and
 * HideSNTPSettings trim the panel's look, and ValidateData checks the host name before the values
 * are accepted.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid.Style;
using DevComponents.DotNetBar.SuperGrid;

using WindLDR.Globals.Functions;

using WindLDR.Globals.ResourceManagement;

using WLRNV4CommonDialog;
using WLRNV4CommonDialog.Functions;

namespace WindLDR.DialogManager
{
	public class UctrlNetworkManagement : UserControl
	{
		#region Constructor

		/// <summary>
		/// Starts as a no-op; ValidateData replaces it with a delegate that focuses the host name
		/// box whenever that entry fails a check.
		/// </summary>
		private System.Action _focusErrorCtrl = delegate() { };
        public UctrlNetworkManagement()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// If run in design mode, nothing should be initialized further.
			if (DesignMode)
			{
				// Returning here keeps the designer from running SNTP setup, which reads localized
				// resources and the global PLC type.
				return;
			}

            InitializeSNTPSettings();
		}

        /// <summary>
        /// The inherited DesignMode depends on Site, which is not set while the constructor runs;
        /// this check uses the AppDomain's friendly name instead.
        /// </summary>
        private bool DesignMode
        {
          get { return AppDomain.CurrentDomain.FriendlyName == "DefaultDomain"; }
        }

		/// <summary>
		/// Hide title control
		/// </summary>
		public void HideTitle()
		{
			// Hide title and description
			itemContainer58.Visible = false;
			// labelItem12 is an empty label item placed right after the description container.
			labelItem12.Visible = false;
		}

		/// <summary>
		/// Make the panel background and border transparent
		/// </summary>
		public void BorderOff()
		{
			// Make background and border transparent
			tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.Transparent;
			// Clears both gradient colors of the host panel, not only the first, so no background
			// shows through.
			tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.Transparent;
			tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.Transparent;
		}

		#region SNTP

		public void HideSNTPSettings()
		{
			// Hide SNTP settings group
			lblSntpSettingsGroup.Visible = false;
			// itemContainer66 holds every SNTP row, and labelItem50 is the empty spacer below the
			// group.
			itemContainer66.Visible = false;
			labelItem50.Visible = false;
		}

		private void InitializeSNTPSettings()
		{
			// Four zero bytes show the address as 0.0.0.0.
			txtIPAddressManagment.SetAddressBytes(new Byte[4]);

			// Index 0 is the start-up entry and indexes 1 to 8 are every day, then Sunday through
			// Saturday; cmbSntpAdjustDate_SelectedIndexChanged depends on index 0 being start-up.
			string[] items = new string[] { XMLResourceManager.Default.GetMLString("SNTP_START_UP"),
																			XMLResourceManager.Default.GetMLString("SNTP_EVERY_DAY"),
                                      XMLResourceManager.Default.GetMLString("SNTP_EVERY_SUNDAY"),
                                      XMLResourceManager.Default.GetMLString("SNTP_EVERY_MONDAY"),
                                      XMLResourceManager.Default.GetMLString("SNTP_EVERY_TUESDAY"),
                                      XMLResourceManager.Default.GetMLString("SNTP_EVERY_WEDNESDAY"),
                                      XMLResourceManager.Default.GetMLString("SNTP_EVERY_THURSDAY"),
                                      XMLResourceManager.Default.GetMLString("SNTP_EVERY_FRIDAY"),
                                      XMLResourceManager.Default.GetMLString("SNTP_EVERY_SATURDAY") };

			Utility.AddItemsToComboBox(cmbSntpAdjustDate, items);

			// Picks the hour format from the system setting, so list entries match the clock style
			// the user sees.
			string tempDateTimeFormat = GlobalFunctions.GetSystemTimeFormat() == "12 hour" ?
																			"hh:mm tt" :
																			"HH:mm";

			for (int index = 0; index < 24; index++)
			{
				// Only the hour varies, so the item index equals the hour; for example index 13
				// gives "13:00" in 24-hour format, or 01:00 with the culture's PM marker in
				// 12-hour format.
				cmbSntpAdjustTime.Items.Add(new DateTime(2010, 8, 5, index, 0, 0).ToString(tempDateTimeFormat));
			}

			if (GlobalFunctions.IsEnableTimeZoneSettingsOnCalendarClock(GlobalFunctions.PLCType))
			{
				cmbSntpTimezone.Items.Add(XMLResourceManager.Default.GetMLString("TIME_ZONE_IN_CALENDAR_AND_CLOCK_0"));
				// When this extra first entry is present, every UTC offset shifts down one index;
				// the box is widened to the entry's measured text width plus 25 pixels.
				cmbSntpTimezone.Width = (int)cmbSntpTimezone.CreateGraphics().MeasureString(XMLResourceManager.Default.GetMLString("TIME_ZONE_IN_CALENDAR_AND_CLOCK_0"), cmbSntpTimezone.Font).Width + 25;
			}

			// Adds offsets from +14 down to +0 (15 entries), then -1 to -12 below, for 27 offsets
			// in all; without the extra entry, index 0 is +14 and index 14 is +0.
			for (int time = 14; 0 <= time; time--)
			{
				cmbSntpTimezone.Items.Add(string.Format(XMLResourceManager.Default.GetMLString("UTC_0"), "+" + time).ToString());
			}
			for (int time = 1; time <= 12; time++)
			{
				cmbSntpTimezone.Items.Add(string.Format(XMLResourceManager.Default.GetMLString("UTC_0"), "-" + time).ToString());
			}

			string[] itemsForCycle = new string[] { XMLResourceManager.Default.GetMLString("EVERY_TEN_MINUTES_0"),
																							XMLResourceManager.Default.GetMLString("EVERY_HOUR_0"),
																							XMLResourceManager.Default.GetMLString("EVERY_DAY_0"),
																							XMLResourceManager.Default.GetMLString("EVERY_WEEK_0"),
																							XMLResourceManager.Default.GetMLString("EVERY_30_DAYS_0") };

			Utility.AddItemsToComboBox(cmbCycle, itemsForCycle);
		}
		#endregion SNTP

		#endregion Constructor

		#region Event handler
		/// <summary>
		/// Shared by both radio buttons: each input box is enabled only while its own radio is
		/// checked.
		/// </summary>
		private void chkServerSettings_CheckedChanged(object sender, EventArgs e)
		{
			txtIPAddressManagment.Enabled = chkIpAddress.Checked;
			txtHostName.Enabled = chkHostName.Checked;
		}

		private void chkCycle_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
		{
			// The cycle list needs all three: SNTP on, automatic acquisition on and cycle checked.
			if (chkEnableSntpAdjustment.Checked && chkAutoAcqusition.Checked && chkCycle.Checked)
			{
				cmbCycle.Enabled = true;
			}
			else
			{
				cmbCycle.Enabled = false;
			}
		}

		private void chkAutoAcqusition_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
		{
			if (chkEnableSntpAdjustment.Checked && chkAutoAcqusition.Checked)
			{
				chkCycle.Enabled = chkPowerOn.Enabled = true;

				// Re-evaluates the cycle list now that chkCycle may be usable again; the handler
				// ignores its arguments, so nulls are fine.
				chkCycle_CheckedChanged(null, null);
			}
			else
			{
				// Turning acquisition off also disables cmbCycle directly, whatever chkCycle's
				// state.
				chkCycle.Enabled = chkPowerOn.Enabled = cmbCycle.Enabled = false;
			}
		}

		private void chkEnableSntpAdjustment_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
		{
			// Every control in this chain takes the master check box's state in a single
			// assignment.
			lblSntpTimezone.Enabled = cmbSntpTimezone.Enabled = lblSntpAutoAdjustment.Enabled = cmbSntpAdjustDate.Enabled
				= lblSNTPServerPort.Enabled = nudSNTPServerPort.Enabled = lblSntpServerName.Enabled = txtSntpServerName.Enabled
				= chkAutoAcqusition.Enabled = chkIpAddress.Enabled = chkHostName.Enabled
				= chkEnableSntpAdjustment.Checked;

			if (chkEnableSntpAdjustment.Checked)
			{
				// With SNTP on, only the input whose radio is checked becomes editable.
				txtIPAddressManagment.Enabled = chkIpAddress.Checked;
				txtHostName.Enabled = chkHostName.Checked;
			}
			else
			{
				txtIPAddressManagment.Enabled = txtHostName.Enabled = false;
			}

			// Runs after the Enabled values above are set, so the dependent rows are recomputed
			// from the new master state.
			chkAutoAcqusition_CheckedChanged(null, null);
			cmbSntpAdjustDate_SelectedIndexChanged(null, null);
		}

		private void cmbSntpAdjustDate_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The time list applies only to day-based choices; the start-up entry (index 0)
			// disables it. An unselected box (-1) is not 0, so it enables the list.
			if (chkEnableSntpAdjustment.Checked && (cmbSntpAdjustDate.SelectedIndex != 0))
			{
				lblSntpAutoAdjustmentAt.Enabled = true;
				cmbSntpAdjustTime.Enabled = true;
			}
			else
			{
				lblSntpAutoAdjustmentAt.Enabled = false;
				cmbSntpAdjustTime.Enabled = false;
			}
		}

		#endregion Event handler

		#region Public Function
		/// <summary>
		/// Validate data 
		/// </summary>
		/// <returns></returns>
		public bool ValidateData()
		{
			// Host name checks run only when SNTP is on and the host name radio is chosen; the IP
			// address is not checked here.
			if (chkEnableSntpAdjustment.Checked && chkHostName.Checked)
			{
				// The stricter host name check runs only when the ladder preference asks for it;
				// the printable ASCII check below always runs.
				if (WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.IsHostNameValidationChecked)
				{
					if (!CommonGlobalFunctions.IsValidHostNameString(txtHostName.Text))
					{
						_focusErrorCtrl = delegate
						{
							txtHostName.Focus();											
						};

						MessageBox.Show(XMLResourceManager.Default.GetMLString("INVALID_SNTP_SERVER_NAME"),
							XMLResourceManager.Default.GetMLString("IDS_WINDLDR"),
							MessageBoxButtons.OK, MessageBoxIcon.Error);

						return false;
					}
				}
				if (!GlobalFunctions.IsPrintableAsciiString(txtHostName.Text))
				{
					_focusErrorCtrl = delegate
					{
						txtHostName.Focus();											
					};

					MessageBox.Show(XMLResourceManager.Default.GetMLString("INVALID_SNTP_SERVER_NAME"),
						XMLResourceManager.Default.GetMLString("IDS_WINDLDR"),
						MessageBoxButtons.OK, MessageBoxIcon.Error);

					return false;
				}
			}
			// Also reached when SNTP is off or the IP address radio is chosen.
			return true;
		}
		#endregion Public Function

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private System.ComponentModel.IContainer components;
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.tbpanelNetworkManagement = new DevComponents.DotNetBar.ItemPanel();
            this.lblSntpServerName = new DevComponents.DotNetBar.LabelX();
            this.txtSntpServerName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkIpAddress = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkHostName = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cmbSntpAdjustDate = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbSntpAdjustTime = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbSntpTimezone = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbCycle = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.txtIPAddressManagment = new WLRNV4CommonDialog.Controls.IPAddressControlLib.IPAddressControl();
            this.txtHostName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblSNTPServerPort = new DevComponents.DotNetBar.LabelX();
            this.nudSNTPServerPort = new DevComponents.Editors.IntegerInput();
            this.lblSntpAutoAdjustment = new DevComponents.DotNetBar.LabelX();
            this.lblSntpAutoAdjustmentAt = new DevComponents.DotNetBar.LabelX();
            this.lblSntpTimezone = new DevComponents.DotNetBar.LabelX();
            this.lblPingTimeout = new DevComponents.DotNetBar.LabelX();
            this.nudPingTimeout = new DevComponents.Editors.IntegerInput();
            this.itemContainer58 = new DevComponents.DotNetBar.ItemContainer();
            this.lblNetworkManagementTabDescription = new DevComponents.DotNetBar.LabelItem();
            this.labelItem12 = new DevComponents.DotNetBar.LabelItem();
            this.lblSntpSettingsGroup = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer66 = new DevComponents.DotNetBar.ItemContainer();
            this.chkEnableSntpAdjustment = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer69 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem90 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem91 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer150 = new DevComponents.DotNetBar.ItemContainer();
            this.Dummy5 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem1511 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem152 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer151 = new DevComponents.DotNetBar.ItemContainer();
            this.Dummy6 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem153 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem154 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer701 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer70 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem100 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem101 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer71 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem102 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem103 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem104 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem105 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer72 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem106 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem107 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer155 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer152 = new DevComponents.DotNetBar.ItemContainer();
            this.Dummy7 = new DevComponents.DotNetBar.LabelItem();
            this.chkAutoAcqusition = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer153 = new DevComponents.DotNetBar.ItemContainer();
            this.Dummy8 = new DevComponents.DotNetBar.LabelItem();
            this.chkCycle = new DevComponents.DotNetBar.CheckBoxItem();
            this.Dummy81 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem156 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer154 = new DevComponents.DotNetBar.ItemContainer();
            this.Dummy9 = new DevComponents.DotNetBar.LabelItem();
            this.chkPowerOn = new DevComponents.DotNetBar.CheckBoxItem();
            this.labelItem50 = new DevComponents.DotNetBar.LabelItem();
            this.lblPingGroup = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer73 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem108 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem109 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem58 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem62 = new DevComponents.DotNetBar.LabelItem();
            this.tabControlPanel2.SuspendLayout();
            this.tbpanelNetworkManagement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSNTPServerPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPingTimeout)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.tbpanelNetworkManagement);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 0);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(758, 558);
            // 
            // 
            // 
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Bottom) 
            | DevComponents.DotNetBar.eBorderSide.Right)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 25;
            // 
            // tbpanelNetworkManagement
            // 
            // 
            // 
            // 
            this.tbpanelNetworkManagement.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.tbpanelNetworkManagement.BackgroundStyle.BorderBottomWidth = 1;
            this.tbpanelNetworkManagement.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.tbpanelNetworkManagement.BackgroundStyle.BorderLeftWidth = 1;
            this.tbpanelNetworkManagement.BackgroundStyle.BorderRightWidth = 1;
            this.tbpanelNetworkManagement.BackgroundStyle.BorderTopWidth = 1;
            this.tbpanelNetworkManagement.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbpanelNetworkManagement.BackgroundStyle.PaddingBottom = 1;
            this.tbpanelNetworkManagement.BackgroundStyle.PaddingLeft = 1;
            this.tbpanelNetworkManagement.BackgroundStyle.PaddingRight = 1;
            this.tbpanelNetworkManagement.BackgroundStyle.PaddingTop = 1;
            this.tbpanelNetworkManagement.ContainerControlProcessDialogKey = true;
            this.tbpanelNetworkManagement.Controls.Add(this.lblSntpServerName);
            this.tbpanelNetworkManagement.Controls.Add(this.txtSntpServerName);
            this.tbpanelNetworkManagement.Controls.Add(this.chkIpAddress);
            this.tbpanelNetworkManagement.Controls.Add(this.chkHostName);
            this.tbpanelNetworkManagement.Controls.Add(this.cmbSntpAdjustDate);
            this.tbpanelNetworkManagement.Controls.Add(this.cmbSntpAdjustTime);
            this.tbpanelNetworkManagement.Controls.Add(this.cmbSntpTimezone);
            this.tbpanelNetworkManagement.Controls.Add(this.cmbCycle);
            this.tbpanelNetworkManagement.Controls.Add(this.txtIPAddressManagment);
            this.tbpanelNetworkManagement.Controls.Add(this.txtHostName);
            this.tbpanelNetworkManagement.Controls.Add(this.lblSNTPServerPort);
            this.tbpanelNetworkManagement.Controls.Add(this.nudSNTPServerPort);
            this.tbpanelNetworkManagement.Controls.Add(this.lblSntpAutoAdjustment);
            this.tbpanelNetworkManagement.Controls.Add(this.lblSntpAutoAdjustmentAt);
            this.tbpanelNetworkManagement.Controls.Add(this.lblSntpTimezone);
            this.tbpanelNetworkManagement.Controls.Add(this.lblPingTimeout);
            this.tbpanelNetworkManagement.Controls.Add(this.nudPingTimeout);
            this.tbpanelNetworkManagement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpanelNetworkManagement.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // 
            // 
            this.tbpanelNetworkManagement.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer58,
            this.labelItem12,
            this.lblSntpSettingsGroup,
            this.itemContainer66,
            this.labelItem50,
            this.lblPingGroup,
            this.itemContainer73,
            this.labelItem58,
            this.labelItem62});
            this.tbpanelNetworkManagement.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.tbpanelNetworkManagement.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.tbpanelNetworkManagement.Location = new System.Drawing.Point(1, 1);
            this.tbpanelNetworkManagement.Name = "tbpanelNetworkManagement";
            this.tbpanelNetworkManagement.Padding = new System.Windows.Forms.Padding(5);
            this.tbpanelNetworkManagement.Size = new System.Drawing.Size(756, 556);
            this.tbpanelNetworkManagement.TabIndex = 13;
            this.tbpanelNetworkManagement.Text = "itemPanel6";
            // 
            // lblSntpServerName
            // 
            this.lblSntpServerName.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblSntpServerName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSntpServerName.Location = new System.Drawing.Point(3, 95);
            this.lblSntpServerName.Name = "lblSntpServerName";
            this.lblSntpServerName.PaddingLeft = 25;
            this.lblSntpServerName.Size = new System.Drawing.Size(160, 21);
            this.lblSntpServerName.TabIndex = 38;
            this.lblSntpServerName.Tag = "TXT=SNTP_SERVER_NAME_0;";
            this.lblSntpServerName.Text = "SNTP server name:";
            // 
            // txtSntpServerName
            // 
            // 
            // 
            // 
            this.txtSntpServerName.Border.Class = "TextBoxBorder";
            this.txtSntpServerName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSntpServerName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSntpServerName.Location = new System.Drawing.Point(168, 95);
            this.txtSntpServerName.MaxLength = 40;
            this.txtSntpServerName.Name = "txtSntpServerName";
            this.txtSntpServerName.Size = new System.Drawing.Size(280, 21);
            this.txtSntpServerName.TabIndex = 0;
            this.txtSntpServerName.Visible = false;
            // 
            // chkIpAddress
            // 
            this.chkIpAddress.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.chkIpAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkIpAddress.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkIpAddress.Checked = true;
            this.chkIpAddress.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIpAddress.CheckValue = "Y";
            this.chkIpAddress.Location = new System.Drawing.Point(56, 121);
            this.chkIpAddress.Name = "chkIpAddress";
            this.chkIpAddress.Size = new System.Drawing.Size(112, 16);
            this.chkIpAddress.TabIndex = 1;
            this.chkIpAddress.Tag = "TXT=IP_ADDRESS_SETTINGS_0;";
            this.chkIpAddress.Text = "IP Address:";
            this.chkIpAddress.CheckedChanged += new System.EventHandler(this.chkServerSettings_CheckedChanged);
            // 
            // chkHostName
            // 
            this.chkHostName.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.chkHostName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkHostName.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkHostName.Checked = true;
            this.chkHostName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkHostName.CheckValue = "Y";
            this.chkHostName.Location = new System.Drawing.Point(56, 143);
            this.chkHostName.Name = "chkHostName";
            this.chkHostName.Size = new System.Drawing.Size(112, 21);
            this.chkHostName.TabIndex = 3;
            this.chkHostName.Tag = "TXT=HOST_NAME_0;";
            this.chkHostName.Text = "Host Name:";
            this.chkHostName.CheckedChanged += new System.EventHandler(this.chkServerSettings_CheckedChanged);
            // 
            // cmbSntpAdjustDate
            // 
            this.cmbSntpAdjustDate.DisplayMember = "Text";
            this.cmbSntpAdjustDate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSntpAdjustDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSntpAdjustDate.FormattingEnabled = true;
            this.cmbSntpAdjustDate.ItemHeight = 15;
            this.cmbSntpAdjustDate.Location = new System.Drawing.Point(168, 216);
            this.cmbSntpAdjustDate.Name = "cmbSntpAdjustDate";
            this.cmbSntpAdjustDate.Size = new System.Drawing.Size(186, 21);
            this.cmbSntpAdjustDate.TabIndex = 6;
            this.cmbSntpAdjustDate.Visible = false;
            this.cmbSntpAdjustDate.SelectedIndexChanged += new System.EventHandler(this.cmbSntpAdjustDate_SelectedIndexChanged);
            // 
            // cmbSntpAdjustTime
            // 
            this.cmbSntpAdjustTime.DisplayMember = "Text";
            this.cmbSntpAdjustTime.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSntpAdjustTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSntpAdjustTime.FormattingEnabled = true;
            this.cmbSntpAdjustTime.ItemHeight = 15;
            this.cmbSntpAdjustTime.Location = new System.Drawing.Point(390, 216);
            this.cmbSntpAdjustTime.Name = "cmbSntpAdjustTime";
            this.cmbSntpAdjustTime.Size = new System.Drawing.Size(114, 21);
            this.cmbSntpAdjustTime.TabIndex = 7;
            this.cmbSntpAdjustTime.Visible = false;
            // 
            // cmbSntpTimezone
            // 
            this.cmbSntpTimezone.DisplayMember = "Text";
            this.cmbSntpTimezone.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSntpTimezone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSntpTimezone.FormattingEnabled = true;
            this.cmbSntpTimezone.ItemHeight = 15;
            this.cmbSntpTimezone.Location = new System.Drawing.Point(168, 240);
            this.cmbSntpTimezone.Name = "cmbSntpTimezone";
            this.cmbSntpTimezone.Size = new System.Drawing.Size(114, 21);
            this.cmbSntpTimezone.TabIndex = 8;
            // 
            // cmbCycle
            // 
            this.cmbCycle.DisplayMember = "1 Day";
            this.cmbCycle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCycle.FormattingEnabled = true;
            this.cmbCycle.ItemHeight = 15;
            this.cmbCycle.Location = new System.Drawing.Point(178, 311);
            this.cmbCycle.Name = "cmbCycle";
            this.cmbCycle.Size = new System.Drawing.Size(114, 21);
            this.cmbCycle.TabIndex = 9;
            // 
            // txtIPAddressManagment
            // 
            this.txtIPAddressManagment.BackColor = System.Drawing.SystemColors.Window;
            this.txtIPAddressManagment.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtIPAddressManagment.Location = new System.Drawing.Point(173, 119);
            this.txtIPAddressManagment.MinimumSize = new System.Drawing.Size(118, 21);
            this.txtIPAddressManagment.Name = "txtIPAddressManagment";
            this.txtIPAddressManagment.ReadOnly = false;
            this.txtIPAddressManagment.Size = new System.Drawing.Size(118, 21);
            this.txtIPAddressManagment.TabIndex = 2;
            // 
            // txtHostName
            // 
            // 
            // 
            // 
            this.txtHostName.Border.Class = "TextBoxBorder";
            this.txtHostName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtHostName.Location = new System.Drawing.Point(173, 143);
            this.txtHostName.MaxLength = 40;
            this.txtHostName.Name = "txtHostName";
            this.txtHostName.Size = new System.Drawing.Size(330, 21);
            this.txtHostName.TabIndex = 4;
            // 
            // lblSNTPServerPort
            // 
            this.lblSNTPServerPort.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblSNTPServerPort.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSNTPServerPort.Location = new System.Drawing.Point(3, 192);
            this.lblSNTPServerPort.Name = "lblSNTPServerPort";
            this.lblSNTPServerPort.PaddingLeft = 25;
            this.lblSNTPServerPort.Size = new System.Drawing.Size(160, 21);
            this.lblSNTPServerPort.TabIndex = 42;
            this.lblSNTPServerPort.Tag = "TXT=SNTP_SERVER_PORT;";
            this.lblSNTPServerPort.Text = "SNTP Server Port:";
            // 
            // nudSNTPServerPort
            // 
            // 
            // 
            // 
            this.nudSNTPServerPort.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudSNTPServerPort.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudSNTPServerPort.Location = new System.Drawing.Point(168, 192);
            this.nudSNTPServerPort.MaxValue = 65535;
            this.nudSNTPServerPort.MinValue = 0;
            this.nudSNTPServerPort.Name = "nudSNTPServerPort";
            this.nudSNTPServerPort.ShowUpDown = true;
            this.nudSNTPServerPort.Size = new System.Drawing.Size(114, 21);
            this.nudSNTPServerPort.TabIndex = 5;
            this.nudSNTPServerPort.Value = 123;
            // 
            // lblSntpAutoAdjustment
            // 
            this.lblSntpAutoAdjustment.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblSntpAutoAdjustment.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSntpAutoAdjustment.Location = new System.Drawing.Point(3, 216);
            this.lblSntpAutoAdjustment.Name = "lblSntpAutoAdjustment";
            this.lblSntpAutoAdjustment.PaddingLeft = 25;
            this.lblSntpAutoAdjustment.Size = new System.Drawing.Size(160, 21);
            this.lblSntpAutoAdjustment.TabIndex = 39;
            this.lblSntpAutoAdjustment.Tag = "TXT=SNTP_AUTO_ADJUSTMENT_0;";
            this.lblSntpAutoAdjustment.Text = "Auto adjustment:";
            this.lblSntpAutoAdjustment.Visible = false;
            // 
            // lblSntpAutoAdjustmentAt
            // 
            this.lblSntpAutoAdjustmentAt.AutoSize = true;
            this.lblSntpAutoAdjustmentAt.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblSntpAutoAdjustmentAt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSntpAutoAdjustmentAt.Location = new System.Drawing.Point(359, 218);
            this.lblSntpAutoAdjustmentAt.Name = "lblSntpAutoAdjustmentAt";
            this.lblSntpAutoAdjustmentAt.PaddingLeft = 5;
            this.lblSntpAutoAdjustmentAt.PaddingRight = 5;
            this.lblSntpAutoAdjustmentAt.Size = new System.Drawing.Size(26, 17);
            this.lblSntpAutoAdjustmentAt.TabIndex = 40;
            this.lblSntpAutoAdjustmentAt.Tag = "TXT=SNTP_AUTO_ADJUSTMENT_AT_0;";
            this.lblSntpAutoAdjustmentAt.Text = "at";
            this.lblSntpAutoAdjustmentAt.Visible = false;
            // 
            // lblSntpTimezone
            // 
            this.lblSntpTimezone.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblSntpTimezone.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSntpTimezone.Location = new System.Drawing.Point(3, 240);
            this.lblSntpTimezone.Name = "lblSntpTimezone";
            this.lblSntpTimezone.PaddingLeft = 25;
            this.lblSntpTimezone.Size = new System.Drawing.Size(160, 21);
            this.lblSntpTimezone.TabIndex = 40;
            this.lblSntpTimezone.Tag = "TXT=SNTP_TIME_ZONE;";
            this.lblSntpTimezone.Text = "Time zone:";
            // 
            // lblPingTimeout
            // 
            this.lblPingTimeout.AutoSize = true;
            this.lblPingTimeout.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblPingTimeout.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPingTimeout.Location = new System.Drawing.Point(3, 395);
            this.lblPingTimeout.Name = "lblPingTimeout";
            this.lblPingTimeout.Size = new System.Drawing.Size(153, 17);
            this.lblPingTimeout.TabIndex = 10005;
            this.lblPingTimeout.Tag = "TXT=TIMEOUT_1_TO_30000_MSEC_0;";
            this.lblPingTimeout.Text = "Timeout (10 to 30000 msec):";
            // 
            // nudPingTimeout
            // 
            // 
            // 
            // 
            this.nudPingTimeout.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudPingTimeout.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudPingTimeout.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudPingTimeout.Increment = 10;
            this.nudPingTimeout.Location = new System.Drawing.Point(161, 393);
            this.nudPingTimeout.MaxValue = 30000;
            this.nudPingTimeout.MinValue = 10;
            this.nudPingTimeout.Name = "nudPingTimeout";
            this.nudPingTimeout.ShowUpDown = true;
            this.nudPingTimeout.Size = new System.Drawing.Size(114, 21);
            this.nudPingTimeout.TabIndex = 10;
            this.nudPingTimeout.Value = 100;
            // 
            // itemContainer58
            // 
            this.itemContainer58.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer58.Name = "itemContainer58";
            this.itemContainer58.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblNetworkManagementTabDescription});
            // 
            // lblNetworkManagementTabDescription
            // 
            this.lblNetworkManagementTabDescription.Image = global::DialogManager.Properties.Resources.NetworkManagement32;
            this.lblNetworkManagementTabDescription.Name = "lblNetworkManagementTabDescription";
            this.lblNetworkManagementTabDescription.Tag = "TXT=NETWORK_MANAGEMENT_DESCRIPTION_0;";
            this.lblNetworkManagementTabDescription.Text = "Configure parameters for network management.";
            // 
            // labelItem12
            // 
            this.labelItem12.Name = "labelItem12";
            // 
            // lblSntpSettingsGroup
            // 
            this.lblSntpSettingsGroup.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblSntpSettingsGroup.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblSntpSettingsGroup.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblSntpSettingsGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSntpSettingsGroup.Name = "lblSntpSettingsGroup";
            this.lblSntpSettingsGroup.PaddingBottom = 1;
            this.lblSntpSettingsGroup.PaddingLeft = 1;
            this.lblSntpSettingsGroup.PaddingRight = 1;
            this.lblSntpSettingsGroup.PaddingTop = 1;
            this.lblSntpSettingsGroup.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.lblSntpSettingsGroup.Tag = "TXT=SNTP_SETTINGS_0;";
            this.lblSntpSettingsGroup.Text = "SNTP Settings";
            // 
            // itemContainer66
            // 
            this.itemContainer66.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer66.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer66.Name = "itemContainer66";
            this.itemContainer66.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chkEnableSntpAdjustment,
            this.itemContainer69,
            this.itemContainer150,
            this.itemContainer151,
            this.itemContainer701,
            this.itemContainer70,
            this.itemContainer71,
            this.itemContainer72,
            this.itemContainer155,
            this.itemContainer152,
            this.itemContainer153,
            this.itemContainer154});
            // 
            // chkEnableSntpAdjustment
            // 
            this.chkEnableSntpAdjustment.Checked = true;
            this.chkEnableSntpAdjustment.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnableSntpAdjustment.Name = "chkEnableSntpAdjustment";
            this.chkEnableSntpAdjustment.Tag = "TXT=ENABLE_SNTP_ADJUSTMENT_0;";
            this.chkEnableSntpAdjustment.Text = "Automatically synchronize with an Internet time server";
            this.chkEnableSntpAdjustment.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.chkEnableSntpAdjustment_CheckedChanged);
            // 
            // itemContainer69
            // 
            this.itemContainer69.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer69.Name = "itemContainer69";
            this.itemContainer69.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem90,
            this.controlContainerItem91});
            // 
            // controlContainerItem90
            // 
            this.controlContainerItem90.AllowItemResize = false;
            this.controlContainerItem90.Control = this.lblSntpServerName;
            this.controlContainerItem90.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem90.Name = "controlContainerItem90";
            // 
            // controlContainerItem91
            // 
            this.controlContainerItem91.AllowItemResize = false;
            this.controlContainerItem91.Control = this.txtSntpServerName;
            this.controlContainerItem91.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem91.Name = "controlContainerItem91";
            this.controlContainerItem91.Visible = false;
            // 
            // itemContainer150
            // 
            this.itemContainer150.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer150.Name = "itemContainer150";
            this.itemContainer150.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Dummy5,
            this.controlContainerItem1511,
            this.controlContainerItem152});
            // 
            // Dummy5
            // 
            this.Dummy5.Name = "Dummy5";
            this.Dummy5.Text = "            ";
            // 
            // controlContainerItem1511
            // 
            this.controlContainerItem1511.AllowItemResize = false;
            this.controlContainerItem1511.Control = this.chkIpAddress;
            this.controlContainerItem1511.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem1511.Name = "controlContainerItem1511";
            // 
            // controlContainerItem152
            // 
            this.controlContainerItem152.AllowItemResize = false;
            this.controlContainerItem152.Control = this.txtIPAddressManagment;
            this.controlContainerItem152.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem152.Name = "controlContainerItem152";
            // 
            // itemContainer151
            // 
            this.itemContainer151.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer151.Name = "itemContainer151";
            this.itemContainer151.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Dummy6,
            this.controlContainerItem153,
            this.controlContainerItem154});
            // 
            // Dummy6
            // 
            this.Dummy6.Name = "Dummy6";
            this.Dummy6.Text = "            ";
            // 
            // controlContainerItem153
            // 
            this.controlContainerItem153.AllowItemResize = false;
            this.controlContainerItem153.Control = this.chkHostName;
            this.controlContainerItem153.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem153.Name = "controlContainerItem153";
            // 
            // controlContainerItem154
            // 
            this.controlContainerItem154.AllowItemResize = false;
            this.controlContainerItem154.Control = this.txtHostName;
            this.controlContainerItem154.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem154.Name = "controlContainerItem154";
            // 
            // itemContainer701
            // 
            this.itemContainer701.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer701.Name = "itemContainer701";
            // 
            // itemContainer70
            // 
            this.itemContainer70.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer70.Name = "itemContainer70";
            this.itemContainer70.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem100,
            this.controlContainerItem101});
            // 
            // controlContainerItem100
            // 
            this.controlContainerItem100.AllowItemResize = false;
            this.controlContainerItem100.Control = this.lblSNTPServerPort;
            this.controlContainerItem100.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem100.Name = "controlContainerItem100";
            // 
            // controlContainerItem101
            // 
            this.controlContainerItem101.AllowItemResize = false;
            this.controlContainerItem101.Control = this.nudSNTPServerPort;
            this.controlContainerItem101.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem101.Name = "controlContainerItem101";
            // 
            // itemContainer71
            // 
            this.itemContainer71.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer71.Name = "itemContainer71";
            this.itemContainer71.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem102,
            this.controlContainerItem103,
            this.controlContainerItem104,
            this.controlContainerItem105});
            this.itemContainer71.Visible = false;
            // 
            // controlContainerItem102
            // 
            this.controlContainerItem102.AllowItemResize = false;
            this.controlContainerItem102.Control = this.lblSntpAutoAdjustment;
            this.controlContainerItem102.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem102.Name = "controlContainerItem102";
            // 
            // controlContainerItem103
            // 
            this.controlContainerItem103.AllowItemResize = false;
            this.controlContainerItem103.Control = this.cmbSntpAdjustDate;
            this.controlContainerItem103.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem103.Name = "controlContainerItem103";
            // 
            // controlContainerItem104
            // 
            this.controlContainerItem104.AllowItemResize = false;
            this.controlContainerItem104.Control = this.lblSntpAutoAdjustmentAt;
            this.controlContainerItem104.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem104.Name = "controlContainerItem104";
            // 
            // controlContainerItem105
            // 
            this.controlContainerItem105.AllowItemResize = false;
            this.controlContainerItem105.Control = this.cmbSntpAdjustTime;
            this.controlContainerItem105.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem105.Name = "controlContainerItem105";
            // 
            // itemContainer72
            // 
            this.itemContainer72.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer72.Name = "itemContainer72";
            this.itemContainer72.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem106,
            this.controlContainerItem107});
            // 
            // controlContainerItem106
            // 
            this.controlContainerItem106.AllowItemResize = false;
            this.controlContainerItem106.Control = this.lblSntpTimezone;
            this.controlContainerItem106.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem106.Name = "controlContainerItem106";
            // 
            // controlContainerItem107
            // 
            this.controlContainerItem107.AllowItemResize = false;
            this.controlContainerItem107.Control = this.cmbSntpTimezone;
            this.controlContainerItem107.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem107.Name = "controlContainerItem107";
            // 
            // itemContainer155
            // 
            this.itemContainer155.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer155.Name = "itemContainer155";
            // 
            // itemContainer152
            // 
            this.itemContainer152.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer152.Name = "itemContainer152";
            this.itemContainer152.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Dummy7,
            this.chkAutoAcqusition});
            // 
            // Dummy7
            // 
            this.Dummy7.Name = "Dummy7";
            this.Dummy7.Text = "     ";
            // 
            // chkAutoAcqusition
            // 
            this.chkAutoAcqusition.Checked = true;
            this.chkAutoAcqusition.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoAcqusition.Name = "chkAutoAcqusition";
            this.chkAutoAcqusition.Tag = "TXT=AUTOMATIC_ACQUISITION_0;";
            this.chkAutoAcqusition.Text = "Automatic Acquisition";
            this.chkAutoAcqusition.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.chkAutoAcqusition_CheckedChanged);
            // 
            // itemContainer153
            // 
            this.itemContainer153.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer153.Name = "itemContainer153";
            this.itemContainer153.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Dummy8,
            this.chkCycle,
            this.Dummy81,
            this.controlContainerItem156});
            // 
            // Dummy8
            // 
            this.Dummy8.Name = "Dummy8";
            this.Dummy8.Text = "            ";
            // 
            // chkCycle
            // 
            this.chkCycle.Checked = true;
            this.chkCycle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCycle.Name = "chkCycle";
            this.chkCycle.Tag = "TXT=CYCLE_0;";
            this.chkCycle.Text = "Cycle";
            this.chkCycle.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.chkCycle_CheckedChanged);
            // 
            // Dummy81
            // 
            this.Dummy81.Name = "Dummy81";
            this.Dummy81.Text = "                 ";
            // 
            // controlContainerItem156
            // 
            this.controlContainerItem156.AllowItemResize = false;
            this.controlContainerItem156.Control = this.cmbCycle;
            this.controlContainerItem156.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem156.Name = "controlContainerItem156";
            // 
            // itemContainer154
            // 
            this.itemContainer154.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer154.Name = "itemContainer154";
            this.itemContainer154.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Dummy9,
            this.chkPowerOn});
            // 
            // Dummy9
            // 
            this.Dummy9.Name = "Dummy9";
            this.Dummy9.Text = "            ";
            // 
            // chkPowerOn
            // 
            this.chkPowerOn.Checked = true;
            this.chkPowerOn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPowerOn.Name = "chkPowerOn";
            this.chkPowerOn.Tag = "TXT=AT_PLC_POWER_ON_0;";
            this.chkPowerOn.Text = "At PLC power on";
            // 
            // labelItem50
            // 
            this.labelItem50.Name = "labelItem50";
            // 
            // lblPingGroup
            // 
            this.lblPingGroup.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblPingGroup.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblPingGroup.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblPingGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPingGroup.Name = "lblPingGroup";
            this.lblPingGroup.PaddingBottom = 1;
            this.lblPingGroup.PaddingLeft = 1;
            this.lblPingGroup.PaddingRight = 1;
            this.lblPingGroup.PaddingTop = 1;
            this.lblPingGroup.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.lblPingGroup.Tag = "TXT=PING_SETTING_GROUP;";
            this.lblPingGroup.Text = "Ping Settings";
            // 
            // itemContainer73
            // 
            this.itemContainer73.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer73.Name = "itemContainer73";
            this.itemContainer73.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem108,
            this.controlContainerItem109});
            // 
            // controlContainerItem108
            // 
            this.controlContainerItem108.AllowItemResize = false;
            this.controlContainerItem108.Control = this.lblPingTimeout;
            this.controlContainerItem108.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem108.Name = "controlContainerItem108";
            // 
            // controlContainerItem109
            // 
            this.controlContainerItem109.AllowItemResize = false;
            this.controlContainerItem109.Control = this.nudPingTimeout;
            this.controlContainerItem109.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem109.Name = "controlContainerItem109";
            // 
            // labelItem58
            // 
            this.labelItem58.Name = "labelItem58";
            // 
            // labelItem62
            // 
            this.labelItem62.Name = "labelItem62";
            // 
            // UctlNetworkManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tabControlPanel2);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UctrlNetworkManagement";
            this.Size = new System.Drawing.Size(758, 558);
            this.tabControlPanel2.ResumeLayout(false);
            this.tbpanelNetworkManagement.ResumeLayout(false);
            this.tbpanelNetworkManagement.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSNTPServerPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPingTimeout)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// These value-carrying inputs are protected and thus reachable from derived classes,
        /// unlike the private labels and layout items below.
        /// </summary>
        protected DevComponents.DotNetBar.Controls.TextBoxX txtSntpServerName;
        protected DevComponents.DotNetBar.Controls.CheckBoxX chkIpAddress;
        protected DevComponents.DotNetBar.Controls.CheckBoxX chkHostName;
        protected DevComponents.DotNetBar.Controls.TextBoxX txtHostName;
        protected DevComponents.DotNetBar.Controls.ComboBoxEx cmbSntpAdjustDate;
        protected DevComponents.DotNetBar.Controls.ComboBoxEx cmbSntpAdjustTime;
        /// <summary>
        /// Item positions depend on whether the PLC type adds the extra calendar and clock entry
        /// first.
        /// </summary>
        protected DevComponents.DotNetBar.Controls.ComboBoxEx cmbSntpTimezone;
        protected DevComponents.DotNetBar.Controls.ComboBoxEx cmbCycle;
        protected WLRNV4CommonDialog.Controls.IPAddressControlLib.IPAddressControl txtIPAddressManagment;
        /// <summary>
        /// The designer limits this to 0 to 65535 with a default of 123.
        /// </summary>
        protected DevComponents.Editors.IntegerInput nudSNTPServerPort;
        /// <summary>
        /// The designer limits this to 10 to 30000 in steps of 10, with a default of 100.
        /// </summary>
        protected DevComponents.Editors.IntegerInput nudPingTimeout;
        protected DevComponents.DotNetBar.CheckBoxItem chkEnableSntpAdjustment;
        protected DevComponents.DotNetBar.CheckBoxItem chkAutoAcqusition;
        protected DevComponents.DotNetBar.CheckBoxItem chkCycle;
        protected DevComponents.DotNetBar.CheckBoxItem chkPowerOn;

        /// <summary>
        /// Hosts the whole layout; BorderOff clears its colors.
        /// </summary>
        private TabControlPanel tabControlPanel2;
        private ItemPanel tbpanelNetworkManagement;
        private LabelX lblSntpServerName;
        private LabelX lblSNTPServerPort;
        private LabelX lblSntpAutoAdjustment;
        private LabelX lblSntpAutoAdjustmentAt;
        private LabelX lblSntpTimezone;
        private LabelX lblPingTimeout;
        /// <summary>
        /// Holds the icon and description line that HideTitle hides.
        /// </summary>
        private ItemContainer itemContainer58;
        private LabelItem lblNetworkManagementTabDescription;
        private LabelItem labelItem12;
        private LabelItem lblSntpSettingsGroup;
        private ItemContainer itemContainer66;
        private ItemContainer itemContainer69;
        private ControlContainerItem controlContainerItem90;
        private ControlContainerItem controlContainerItem91;
        private ItemContainer itemContainer150;
        /// <summary>
        /// The Dummy labels carry only spaces and indent the row they lead.
        /// </summary>
        private LabelItem Dummy5;
        private ControlContainerItem controlContainerItem1511;
        private ControlContainerItem controlContainerItem152;
        private ItemContainer itemContainer151;
        private LabelItem Dummy6;
        private ControlContainerItem controlContainerItem153;
        private ControlContainerItem controlContainerItem154;
        private ItemContainer itemContainer701;
        private ItemContainer itemContainer70;
        private ControlContainerItem controlContainerItem100;
        private ControlContainerItem controlContainerItem101;
        /// <summary>
        /// Starts hidden, so the adjust date and time row stays off screen while the handlers still
        /// toggle its controls' Enabled state.
        /// </summary>
        private ItemContainer itemContainer71;
        private ControlContainerItem controlContainerItem102;
        private ControlContainerItem controlContainerItem103;
        private ControlContainerItem controlContainerItem104;
        private ControlContainerItem controlContainerItem105;
        private ItemContainer itemContainer72;
        private ControlContainerItem controlContainerItem106;
        private ControlContainerItem controlContainerItem107;
        private ItemContainer itemContainer155;
        private ItemContainer itemContainer152;
        private LabelItem Dummy7;
        private ItemContainer itemContainer153;
        private LabelItem Dummy8;
        private LabelItem Dummy81;
        private ControlContainerItem controlContainerItem156;
        private ItemContainer itemContainer154;
        private LabelItem Dummy9;
        private LabelItem labelItem50;
        private LabelItem lblPingGroup;
        private ItemContainer itemContainer73;
        private ControlContainerItem controlContainerItem108;
        private ControlContainerItem controlContainerItem109;
        private LabelItem labelItem58;
        private LabelItem labelItem62;
	}
}
