/*
 * Self-diagnostic settings page: a panel filling the control shows a header line, a watchdog timer
 * group heading, and one row pairing a label with a preset drop-down. The constructor builds the
 * layout through InitializeComponent, then fills the drop-down with 21 preset strings from 100 ms
 * to 4000 ms.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace WindLDR.DialogManager
{
	/// <summary>
	/// Settings page with one watchdog timer preset drop-down; its DropDownList style limits the
	/// choice to the listed presets.
	/// </summary>
	public class UctrlSelfDiagnostic : System.Windows.Forms.UserControl
	{
		#region VARIABLES

		/// <summary>
		/// Released only through Dispose, which skips it while it is null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private DevComponents.DotNetBar.ItemPanel tbpanelSelfDiagnostic;
		private DevComponents.DotNetBar.LabelX lblWatchdogTimerPreset;
		private DevComponents.DotNetBar.ItemContainer itemContainer60;
		private DevComponents.DotNetBar.LabelItem labelItem46;
		private DevComponents.DotNetBar.LabelItem labelItem47;
		private DevComponents.DotNetBar.LabelItem lblWatchDogTimerGroup;
		private DevComponents.DotNetBar.ItemContainer itemContainerWDT;
		/// <summary>
		/// These two items wrap the label and the combo box so that itemContainerWDT can lay out
		/// these ordinary controls as one row.
		/// </summary>
		private DevComponents.DotNetBar.ControlContainerItem controlContainerItem121;
		private DevComponents.DotNetBar.ControlContainerItem controlContainerItem122;
		/// <summary>
		/// This is the only protected field, so subclasses can read the selection; its index
		/// follows the order of the constructor's list.
		/// </summary>
		protected DevComponents.DotNetBar.Controls.ComboBoxEx cmbWatchdogTimerPreset;

		#endregion

		public UctrlSelfDiagnostic()
		{
			InitializeComponent();

			// Order fixes each item's index: index 0 is 100 ms, then 200 ms steps, so index n
			// above zero is 200 × n ms, e.g. index 5 is 1000 ms.
			string[] timerValues = {"100 ms", "200 ms", "400 ms", "600 ms", "800 ms", "1000 ms", "1200 ms", "1400 ms", 
									  "1600 ms", "1800 ms", "2000 ms", "2200 ms", "2400 ms", "2600 ms", "2800 ms", "3000 ms", 
									  "3200 ms", "3400 ms", "3600 ms", "3800 ms", "4000 ms"};
			// Must follow InitializeComponent, which creates the combo box this fills.
			Utility.AddItemsToComboBox(this.cmbWatchdogTimerPreset, timerValues);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit dispose, not from finalization.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base class runs in both cases so that it can release its own handle.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UctrlSelfDiagnostic));
			this.tbpanelSelfDiagnostic = new DevComponents.DotNetBar.ItemPanel();
			this.cmbWatchdogTimerPreset = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.lblWatchdogTimerPreset = new DevComponents.DotNetBar.LabelX();
			this.itemContainer60 = new DevComponents.DotNetBar.ItemContainer();
			this.labelItem46 = new DevComponents.DotNetBar.LabelItem();
			this.labelItem47 = new DevComponents.DotNetBar.LabelItem();
			this.lblWatchDogTimerGroup = new DevComponents.DotNetBar.LabelItem();
			this.itemContainerWDT = new DevComponents.DotNetBar.ItemContainer();
			this.controlContainerItem121 = new DevComponents.DotNetBar.ControlContainerItem();
			this.controlContainerItem122 = new DevComponents.DotNetBar.ControlContainerItem();
			this.tbpanelSelfDiagnostic.SuspendLayout();
			this.SuspendLayout();
			// 
			// tbpanelSelfDiagnostic
			// 
			this.tbpanelSelfDiagnostic.AutoScroll = true;
			this.tbpanelSelfDiagnostic.BackgroundStyle.BackColor = System.Drawing.Color.White;
			this.tbpanelSelfDiagnostic.BackgroundStyle.BorderBottomWidth = 1;
			this.tbpanelSelfDiagnostic.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
			this.tbpanelSelfDiagnostic.BackgroundStyle.BorderLeftWidth = 1;
			this.tbpanelSelfDiagnostic.BackgroundStyle.BorderRightWidth = 1;
			this.tbpanelSelfDiagnostic.BackgroundStyle.BorderTopWidth = 1;
			this.tbpanelSelfDiagnostic.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.tbpanelSelfDiagnostic.BackgroundStyle.PaddingBottom = 1;
			this.tbpanelSelfDiagnostic.BackgroundStyle.PaddingLeft = 1;
			this.tbpanelSelfDiagnostic.BackgroundStyle.PaddingRight = 1;
			this.tbpanelSelfDiagnostic.BackgroundStyle.PaddingTop = 1;
			this.tbpanelSelfDiagnostic.ContainerControlProcessDialogKey = true;
			this.tbpanelSelfDiagnostic.Controls.Add(this.lblWatchdogTimerPreset);
			this.tbpanelSelfDiagnostic.Controls.Add(this.cmbWatchdogTimerPreset);
			this.tbpanelSelfDiagnostic.Dock = DockStyle.Fill;
			this.tbpanelSelfDiagnostic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbpanelSelfDiagnostic.Items.AddRange(new BaseItem[]
			{
				this.itemContainer60,	 
				this.labelItem47, 	 
				this.lblWatchDogTimerGroup,	
				this.itemContainerWDT});
			this.tbpanelSelfDiagnostic.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.tbpanelSelfDiagnostic.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
			this.tbpanelSelfDiagnostic.Location = new System.Drawing.Point(0, 0);
			this.tbpanelSelfDiagnostic.Name = "tbpanelSelfDiagnostic";
			this.tbpanelSelfDiagnostic.Padding = new System.Windows.Forms.Padding(5);
			this.tbpanelSelfDiagnostic.Size = new System.Drawing.Size(760, 560);
			this.tbpanelSelfDiagnostic.TabIndex = 12;
			this.tbpanelSelfDiagnostic.Text = "itemPanel9";
			// 
			// cmbWatchdogTimerPreset
			// 
			this.cmbWatchdogTimerPreset.DisplayMember = "Text";
			this.cmbWatchdogTimerPreset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbWatchdogTimerPreset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbWatchdogTimerPreset.FormattingEnabled = true;
			this.cmbWatchdogTimerPreset.ItemHeight = 15;
			this.cmbWatchdogTimerPreset.Location = new System.Drawing.Point(168, 74);
			this.cmbWatchdogTimerPreset.Name = "cmbWatchdogTimerPreset";
			this.cmbWatchdogTimerPreset.Size = new System.Drawing.Size(141, 21);
			this.cmbWatchdogTimerPreset.TabIndex = 0;
			// 
			// lblWatchdogTimerPreset
			// 
			this.lblWatchdogTimerPreset.BackColor = System.Drawing.Color.Transparent;
			this.lblWatchdogTimerPreset.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblWatchdogTimerPreset.Location = new System.Drawing.Point(3, 73);
			this.lblWatchdogTimerPreset.Name = "lblWatchdogTimerPreset";
			this.lblWatchdogTimerPreset.Size = new System.Drawing.Size(160, 23);
			this.lblWatchdogTimerPreset.TabIndex = 10003;
			this.lblWatchdogTimerPreset.Tag = "TXT=WATCH_DOG_TIMER_1;";
			this.lblWatchdogTimerPreset.Text = "Watchdog Timer:";
			// 
			// itemContainer60
			// 
			this.itemContainer60.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer60.Name = "itemContainer60";
			this.itemContainer60.SubItems.AddRange(new BaseItem[]
			{
				this.labelItem46});
			// 
			// labelItem46
			// 
			this.labelItem46.Name = "labelItem46";
			this.labelItem46.Tag = "TXT=IDS_CONFIGURE_SELF_DIAGNOSTIC;";
			this.labelItem46.Text = "Configure self-diagnostic functions.";
			// 
			// labelItem47
			// 
			this.labelItem47.Name = "labelItem47";
			// 
			// lblWatchDogTimerGroup
			// 
			this.lblWatchDogTimerGroup.BackColor = System.Drawing.Color.LightSteelBlue;
			this.lblWatchDogTimerGroup.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
			this.lblWatchDogTimerGroup.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.lblWatchDogTimerGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblWatchDogTimerGroup.Name = "lblWatchDogTimerGroup";
			this.lblWatchDogTimerGroup.PaddingBottom = 1;
			this.lblWatchDogTimerGroup.PaddingLeft = 1;
			this.lblWatchDogTimerGroup.PaddingRight = 1;
			this.lblWatchDogTimerGroup.PaddingTop = 1;
			this.lblWatchDogTimerGroup.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
			this.lblWatchDogTimerGroup.Tag = "TXT=WATCH_DOG_TIMER_GROUP;";
			this.lblWatchDogTimerGroup.Text = "Watchdog Timer Settings";
			// 
			// itemContainerWDT
			// 
			this.itemContainerWDT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainerWDT.Name = "itemContainerWDT";
			this.itemContainerWDT.SubItems.AddRange(new BaseItem[]
			{
				this.controlContainerItem121,
				this.controlContainerItem122});
			// 
			// controlContainerItem121
			// 
			this.controlContainerItem121.AllowItemResize = false;
			this.controlContainerItem121.Control = this.lblWatchdogTimerPreset;
			this.controlContainerItem121.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem121.Name = "controlContainerItem121";
			// 
			// controlContainerItem122
			// 
			this.controlContainerItem122.AllowItemResize = false;
			this.controlContainerItem122.Control = this.cmbWatchdogTimerPreset;
			this.controlContainerItem122.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem122.Name = "controlContainerItem122";
			// 
			// UctrlSelfDiagnostic
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.tbpanelSelfDiagnostic);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "UctrlSelfDiagnostic";
			this.Size = new System.Drawing.Size(760, 560);
			this.tbpanelSelfDiagnostic.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
