/*
 * Shows a modal form that is filled from a TemperatureControlModuleMonitorSettings object and,
 * only when it is closed with OK, writes the edited values back into that same object.
 * ShowDialog(settings) loads the controls, runs the base modal loop, then copies the control
 * values back. The CheckedChanged handlers enable each color picker, and the two limit inputs,
 * only while their checkbox allows it. btnOK_Click and the FormClosing handler share the canClose
 * flag: the click handler clears it when the limits are invalid, and the closing handler cancels
 * that close and resets the flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using WindLDR.DataClasses.ExpansionModules;
using WindLDR.Globals.ResourceManagement;


namespace WindLDR.DialogManager
{
    public class TemperatureModuleMonitorSettingsDialog : Form
    {
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.Controls.GroupPanel grpMonitorScalingSettings;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkAutoScaling;
        private DevComponents.Editors.IntegerInput nudLowerLimit;
        private DevComponents.Editors.IntegerInput nudUpperLimit;
        private DevComponents.DotNetBar.LabelX lblScalingLowerLimit;
        private DevComponents.DotNetBar.LabelX lblScalingUpperLimit;
        private DevComponents.DotNetBar.Controls.GroupPanel grpMonitorTimeSettings;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkMonitorTimeX27000;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkMonitorTimeX9000;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkMonitorTimeX600;
        private DevComponents.Editors.IntegerInput txtMonitorInterval;
        private DevComponents.DotNetBar.LabelX lblMonitorInterval;
        private DevComponents.DotNetBar.Controls.GroupPanel grpCH0TraceSettings;
        private DevComponents.DotNetBar.ColorPickerButton colorMonitorMVCH0;
        private DevComponents.DotNetBar.ColorPickerButton colorMonitorSPCH0;
        private DevComponents.DotNetBar.ColorPickerButton colorMonitorPVCH0;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkMonitorMVCH0;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkMonitorSPCH0;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkMonitorPVCH0;
        private DevComponents.DotNetBar.Controls.GroupPanel grpCH1TraceSettings;
        private DevComponents.DotNetBar.ColorPickerButton colorMonitorMVCH1;
        private DevComponents.DotNetBar.ColorPickerButton colorMonitorSPCH1;
        private DevComponents.DotNetBar.ColorPickerButton colorMonitorPVCH1;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkMonitorMVCH1;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkMonitorSPCH1;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkMonitorPVCH1;

        /// <summary>
        /// Used only to look up the localized scaling-limit error text shown by btnOK_Click.
        /// </summary>
        XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        /// <summary>
        /// Cleared by btnOK_Click when validation fails and read by the FormClosing handler. The OK
        /// button's Click runs before the form starts closing, so the flag is already set when
        /// FormClosing checks it.
        /// </summary>
        bool canClose = true;

        public TemperatureModuleMonitorSettingsDialog()
        {
            // Must run first, because every control field used below is created here.
            InitializeComponent();

            MultiLanguage.Default.UpdateStrings(this);
        }

        /// <summary>
        /// Edits monitorSettings in place, so a null argument throws on the first property read. On
        /// Cancel the object is left untouched.
        /// </summary>
        public void ShowDialog(TemperatureControlModuleMonitorSettings monitorSettings)
        {
            // The CheckedChanged handlers wired in InitializeComponent keep each color picker's
            // Enabled state in step with these boxes.
            chkMonitorPVCH0.Checked = monitorSettings.Ch0PVMonitorEnabled;
            chkMonitorSPCH0.Checked = monitorSettings.Ch0SPMonitorEnabled;
            chkMonitorMVCH0.Checked = monitorSettings.Ch0MVMonitorEnabled;
            chkMonitorPVCH1.Checked = monitorSettings.Ch1PVMonitorEnabled;
            chkMonitorSPCH1.Checked = monitorSettings.Ch1SPMonitorEnabled;
            chkMonitorMVCH1.Checked = monitorSettings.Ch1MVMonitorEnabled;

            colorMonitorPVCH0.SelectedColor = monitorSettings.Ch0PVMonitorColor;
            colorMonitorSPCH0.SelectedColor = monitorSettings.Ch0SPMonitorColor;
            colorMonitorMVCH0.SelectedColor = monitorSettings.Ch0MVMonitorColor;
            colorMonitorPVCH1.SelectedColor = monitorSettings.Ch1PVMonitorColor;
            colorMonitorSPCH1.SelectedColor = monitorSettings.Ch1SPMonitorColor;
            colorMonitorMVCH1.SelectedColor = monitorSettings.Ch1MVMonitorColor;

            // Limits are loaded even when auto scaling is on, so the disabled inputs still show
            // the stored values. Both inputs are limited to -32768..32767, the range of short.
            nudUpperLimit.Value = monitorSettings.UpperLimit;
            nudLowerLimit.Value = monitorSettings.LowerLimit;
            // Set after the limits; chkAutoScaling_CheckedChanged disables both limit inputs while
            // this box is checked.
            chkAutoScaling.Checked = monitorSettings.EnableAutoScaling;

            txtMonitorInterval.Value = monitorSettings.MonitorInterval;

            // Any value other than X9000 or X27000 selects the x 600 option, which is also the
            // designer default.
            switch (monitorSettings.StepsToMonitor)
            {
                case TemperatureControlModuleMonitorSettings.MonitorSteps.X9000:
                    chkMonitorTimeX9000.Checked = true;
                    break;
                case TemperatureControlModuleMonitorSettings.MonitorSteps.X27000:
                    chkMonitorTimeX27000.Checked = true;
                    break;
                case TemperatureControlModuleMonitorSettings.MonitorSteps.X600:
                default:
                    chkMonitorTimeX600.Checked = true;
                    break;
            }

            // Calls the base parameterless ShowDialog, which blocks until the form closes. An OK
            // close only gets through when btnOK_Click's validation left canClose true.
            if (ShowDialog() == DialogResult.OK)
            {
                monitorSettings.Ch0PVMonitorEnabled = chkMonitorPVCH0.Checked;
                monitorSettings.Ch0SPMonitorEnabled = chkMonitorSPCH0.Checked;
                monitorSettings.Ch0MVMonitorEnabled = chkMonitorMVCH0.Checked;
                monitorSettings.Ch1PVMonitorEnabled = chkMonitorPVCH1.Checked;
                monitorSettings.Ch1SPMonitorEnabled = chkMonitorSPCH1.Checked;
                monitorSettings.Ch1MVMonitorEnabled = chkMonitorMVCH1.Checked;

                // A color is saved only for a trace that is enabled, so an unchecked trace keeps
                // its previously stored color.
                if (chkMonitorPVCH0.Checked)
                    monitorSettings.Ch0PVMonitorColor = colorMonitorPVCH0.SelectedColor;

                if (chkMonitorSPCH0.Checked)
                    monitorSettings.Ch0SPMonitorColor = colorMonitorSPCH0.SelectedColor;

                if (chkMonitorMVCH0.Checked)
                    monitorSettings.Ch0MVMonitorColor = colorMonitorMVCH0.SelectedColor;

                if (chkMonitorPVCH1.Checked)
                    monitorSettings.Ch1PVMonitorColor = colorMonitorPVCH1.SelectedColor;

                if (chkMonitorSPCH1.Checked)
                    monitorSettings.Ch1SPMonitorColor = colorMonitorSPCH1.SelectedColor;

                if (chkMonitorMVCH1.Checked)
                    monitorSettings.Ch1MVMonitorColor = colorMonitorMVCH1.SelectedColor;

                monitorSettings.EnableAutoScaling = chkAutoScaling.Checked;
                // With auto scaling on, the stored limits are left as they were. The casts to
                // short stay in range because the inputs are bounded to short's range.
                if (!chkAutoScaling.Checked)
                {
                    monitorSettings.UpperLimit = (short)nudUpperLimit.Value;
                    monitorSettings.LowerLimit = (short)nudLowerLimit.Value;
                }

                // The input's designer range is 1 to 60 seconds.
                monitorSettings.MonitorInterval = txtMonitorInterval.Value;

                // X9000 is tested first, then X27000, and X600 is the fallback, so the value saved
                // is always one of the three options.
                if (chkMonitorTimeX9000.Checked)
                    monitorSettings.StepsToMonitor = TemperatureControlModuleMonitorSettings.MonitorSteps.X9000;
                else if (chkMonitorTimeX27000.Checked)
                    monitorSettings.StepsToMonitor = TemperatureControlModuleMonitorSettings.MonitorSteps.X27000;
                else
                    monitorSettings.StepsToMonitor = TemperatureControlModuleMonitorSettings.MonitorSteps.X600;
            }
        }

        /// <summary>
        /// Each of the six trace handlers mirrors its checkbox state onto the matching color
        /// picker's Enabled property.
        /// </summary>
        private void chkMonitorPVCH0_CheckedChanged(object sender, EventArgs e)
        {
            colorMonitorPVCH0.Enabled = chkMonitorPVCH0.Checked;
        }

        private void chkMonitorSPCH0_CheckedChanged(object sender, EventArgs e)
        {
            colorMonitorSPCH0.Enabled = chkMonitorSPCH0.Checked;
        }

        private void chkMonitorMVCH0_CheckedChanged(object sender, EventArgs e)
        {
            colorMonitorMVCH0.Enabled = chkMonitorMVCH0.Checked;
        }

        private void chkMonitorPVCH1_CheckedChanged(object sender, EventArgs e)
        {
            colorMonitorPVCH1.Enabled = chkMonitorPVCH1.Checked;
        }

        private void chkMonitorSPCH1_CheckedChanged(object sender, EventArgs e)
        {
            colorMonitorSPCH1.Enabled = chkMonitorSPCH1.Checked;
        }

        private void chkMonitorMVCH1_CheckedChanged(object sender, EventArgs e)
        {
            colorMonitorMVCH1.Enabled = chkMonitorMVCH1.Checked;
        }

        private void chkAutoScaling_CheckedChanged(object sender, EventArgs e)
        {
            // Manual limits can be edited only while auto scaling is off.
            nudLowerLimit.Enabled = nudUpperLimit.Enabled = !chkAutoScaling.Checked;
        }

        /// <summary>
        /// Validates only in manual scaling mode. Equal limits are rejected as well as inverted
        /// ones: upper 100 and lower 100 fails, and so does upper 50 with lower 80. On failure it
        /// focuses the upper limit, shows the error and clears canClose so the pending close is
        /// cancelled.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!chkAutoScaling.Checked)
            {
                if (nudUpperLimit.Value <= nudLowerLimit.Value)
                {
                    nudUpperLimit.Focus();

                    MessageBox.Show(xmlResourceManager.GetMLString("TEMP_SCALING_LIMIT_ERROR_0"),
                                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    canClose = false;
                }
            }
        }

        private void TemperatureModuleMonitorSettingsDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Resetting the flag right away means a later close attempt, such as pressing Cancel,
            // is not blocked by an earlier failed validation.
            e.Cancel = !canClose;
            canClose = true;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer defaults are auto scaling on with both limits disabled, all six traces checked,
        /// x 600 selected and an interval of 1. OK is the AcceptButton with DialogResult OK, and
        /// Cancel is the CancelButton. Each TXT= Tag names a string key for the control's text.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemperatureModuleMonitorSettingsDialog));
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.grpMonitorScalingSettings = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkAutoScaling = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.nudLowerLimit = new DevComponents.Editors.IntegerInput();
            this.nudUpperLimit = new DevComponents.Editors.IntegerInput();
            this.lblScalingLowerLimit = new DevComponents.DotNetBar.LabelX();
            this.lblScalingUpperLimit = new DevComponents.DotNetBar.LabelX();
            this.grpMonitorTimeSettings = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkMonitorTimeX27000 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkMonitorTimeX9000 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkMonitorTimeX600 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtMonitorInterval = new DevComponents.Editors.IntegerInput();
            this.lblMonitorInterval = new DevComponents.DotNetBar.LabelX();
            this.grpCH0TraceSettings = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.colorMonitorMVCH0 = new DevComponents.DotNetBar.ColorPickerButton();
            this.colorMonitorSPCH0 = new DevComponents.DotNetBar.ColorPickerButton();
            this.colorMonitorPVCH0 = new DevComponents.DotNetBar.ColorPickerButton();
            this.chkMonitorMVCH0 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkMonitorSPCH0 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkMonitorPVCH0 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpCH1TraceSettings = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.colorMonitorMVCH1 = new DevComponents.DotNetBar.ColorPickerButton();
            this.colorMonitorSPCH1 = new DevComponents.DotNetBar.ColorPickerButton();
            this.colorMonitorPVCH1 = new DevComponents.DotNetBar.ColorPickerButton();
            this.chkMonitorMVCH1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkMonitorSPCH1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkMonitorPVCH1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpMonitorScalingSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLowerLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUpperLimit)).BeginInit();
            this.grpMonitorTimeSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonitorInterval)).BeginInit();
            this.grpCH0TraceSettings.SuspendLayout();
            this.grpCH1TraceSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(376, 245);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 5;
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
            this.btnCancel.Location = new System.Drawing.Point(462, 245);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // grpMonitorScalingSettings
            // 
            this.grpMonitorScalingSettings.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpMonitorScalingSettings.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpMonitorScalingSettings.Controls.Add(this.chkAutoScaling);
            this.grpMonitorScalingSettings.Controls.Add(this.nudLowerLimit);
            this.grpMonitorScalingSettings.Controls.Add(this.nudUpperLimit);
            this.grpMonitorScalingSettings.Controls.Add(this.lblScalingLowerLimit);
            this.grpMonitorScalingSettings.Controls.Add(this.lblScalingUpperLimit);
            this.grpMonitorScalingSettings.DrawTitleBox = false;
            this.grpMonitorScalingSettings.Location = new System.Drawing.Point(290, 6);
            this.grpMonitorScalingSettings.Name = "grpMonitorScalingSettings";
            this.grpMonitorScalingSettings.Size = new System.Drawing.Size(252, 113);
            // 
            // 
            // 
            this.grpMonitorScalingSettings.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpMonitorScalingSettings.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpMonitorScalingSettings.Style.BackColorGradientAngle = 90;
            this.grpMonitorScalingSettings.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpMonitorScalingSettings.Style.BorderBottomWidth = 1;
            this.grpMonitorScalingSettings.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpMonitorScalingSettings.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpMonitorScalingSettings.Style.BorderLeftWidth = 1;
            this.grpMonitorScalingSettings.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpMonitorScalingSettings.Style.BorderRightWidth = 1;
            this.grpMonitorScalingSettings.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpMonitorScalingSettings.Style.BorderTopWidth = 1;
            this.grpMonitorScalingSettings.Style.Class = "";
            this.grpMonitorScalingSettings.Style.CornerDiameter = 4;
            this.grpMonitorScalingSettings.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpMonitorScalingSettings.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpMonitorScalingSettings.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.grpMonitorScalingSettings.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.grpMonitorScalingSettings.StyleMouseDown.Class = "";
            this.grpMonitorScalingSettings.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.grpMonitorScalingSettings.StyleMouseOver.Class = "";
            this.grpMonitorScalingSettings.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpMonitorScalingSettings.TabIndex = 79;
            this.grpMonitorScalingSettings.Tag = "TXT=TEMP_MODULE_SCALING_SETTINGS;";
            this.grpMonitorScalingSettings.Text = "Scaling Settings";
            // 
            // chkAutoScaling
            // 
            this.chkAutoScaling.AutoSize = true;
            // 
            // 
            // 
            this.chkAutoScaling.BackgroundStyle.Class = "";
            this.chkAutoScaling.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkAutoScaling.Checked = true;
            this.chkAutoScaling.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoScaling.CheckValue = "Y";
            this.chkAutoScaling.Location = new System.Drawing.Point(12, 7);
            this.chkAutoScaling.Name = "chkAutoScaling";
            this.chkAutoScaling.Size = new System.Drawing.Size(81, 16);
            this.chkAutoScaling.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkAutoScaling.TabIndex = 48;
            this.chkAutoScaling.Tag = "TXT=TEMP_MODULE_AUTO_SCALING;";
            this.chkAutoScaling.Text = "Auto scaling";
            this.chkAutoScaling.CheckedChanged += new System.EventHandler(this.chkAutoScaling_CheckedChanged);
            // 
            // nudLowerLimit
            // 
            // 
            // 
            // 
            this.nudLowerLimit.AllowEmptyState = false;
            this.nudLowerLimit.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudLowerLimit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudLowerLimit.Enabled = false;
            this.nudLowerLimit.Location = new System.Drawing.Point(132, 58);
            this.nudLowerLimit.MaxValue = 32767;
            this.nudLowerLimit.MinValue = -32768;
            this.nudLowerLimit.Name = "nudLowerLimit";
            this.nudLowerLimit.ShowUpDown = true;
            this.nudLowerLimit.Size = new System.Drawing.Size(67, 21);
            this.nudLowerLimit.TabIndex = 47;
            // 
            // nudUpperLimit
            // 
            // 
            // 
            // 
            this.nudUpperLimit.AllowEmptyState = false;
            this.nudUpperLimit.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudUpperLimit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudUpperLimit.Enabled = false;
            this.nudUpperLimit.Location = new System.Drawing.Point(132, 31);
            this.nudUpperLimit.MaxValue = 32767;
            this.nudUpperLimit.MinValue = -32768;
            this.nudUpperLimit.Name = "nudUpperLimit";
            this.nudUpperLimit.ShowUpDown = true;
            this.nudUpperLimit.Size = new System.Drawing.Size(67, 21);
            this.nudUpperLimit.TabIndex = 46;
            this.nudUpperLimit.Value = 1000;
            // 
            // lblScalingLowerLimit
            // 
            this.lblScalingLowerLimit.AutoSize = true;
            // 
            // 
            // 
            this.lblScalingLowerLimit.BackgroundStyle.Class = "";
            this.lblScalingLowerLimit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblScalingLowerLimit.Location = new System.Drawing.Point(24, 62);
            this.lblScalingLowerLimit.Name = "lblScalingLowerLimit";
            this.lblScalingLowerLimit.Size = new System.Drawing.Size(63, 16);
            this.lblScalingLowerLimit.TabIndex = 45;
            this.lblScalingLowerLimit.Tag = "TXT=TEMP_MODULE_TRACE_LOW_LIMIT;";
            this.lblScalingLowerLimit.Text = "Lower Limit:";
            // 
            // lblScalingUpperLimit
            // 
            this.lblScalingUpperLimit.AutoSize = true;
            // 
            // 
            // 
            this.lblScalingUpperLimit.BackgroundStyle.Class = "";
            this.lblScalingUpperLimit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblScalingUpperLimit.Location = new System.Drawing.Point(24, 35);
            this.lblScalingUpperLimit.Name = "lblScalingUpperLimit";
            this.lblScalingUpperLimit.Size = new System.Drawing.Size(62, 16);
            this.lblScalingUpperLimit.TabIndex = 41;
            this.lblScalingUpperLimit.Tag = "TXT=TEMP_MODULE_TRACE_UP_LIMIT;";
            this.lblScalingUpperLimit.Text = "Upper Limit:";
            // 
            // grpMonitorTimeSettings
            // 
            this.grpMonitorTimeSettings.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpMonitorTimeSettings.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpMonitorTimeSettings.Controls.Add(this.chkMonitorTimeX27000);
            this.grpMonitorTimeSettings.Controls.Add(this.chkMonitorTimeX9000);
            this.grpMonitorTimeSettings.Controls.Add(this.chkMonitorTimeX600);
            this.grpMonitorTimeSettings.Controls.Add(this.txtMonitorInterval);
            this.grpMonitorTimeSettings.Controls.Add(this.lblMonitorInterval);
            this.grpMonitorTimeSettings.DrawTitleBox = false;
            this.grpMonitorTimeSettings.Location = new System.Drawing.Point(290, 125);
            this.grpMonitorTimeSettings.Name = "grpMonitorTimeSettings";
            this.grpMonitorTimeSettings.Size = new System.Drawing.Size(252, 113);
            // 
            // 
            // 
            this.grpMonitorTimeSettings.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpMonitorTimeSettings.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpMonitorTimeSettings.Style.BackColorGradientAngle = 90;
            this.grpMonitorTimeSettings.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpMonitorTimeSettings.Style.BorderBottomWidth = 1;
            this.grpMonitorTimeSettings.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpMonitorTimeSettings.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpMonitorTimeSettings.Style.BorderLeftWidth = 1;
            this.grpMonitorTimeSettings.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpMonitorTimeSettings.Style.BorderRightWidth = 1;
            this.grpMonitorTimeSettings.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpMonitorTimeSettings.Style.BorderTopWidth = 1;
            this.grpMonitorTimeSettings.Style.Class = "";
            this.grpMonitorTimeSettings.Style.CornerDiameter = 4;
            this.grpMonitorTimeSettings.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpMonitorTimeSettings.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpMonitorTimeSettings.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.grpMonitorTimeSettings.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.grpMonitorTimeSettings.StyleMouseDown.Class = "";
            this.grpMonitorTimeSettings.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.grpMonitorTimeSettings.StyleMouseOver.Class = "";
            this.grpMonitorTimeSettings.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpMonitorTimeSettings.TabIndex = 80;
            this.grpMonitorTimeSettings.Tag = "TXT=TEMP_MODULE_TRACE_TIME_SETTINGS;";
            this.grpMonitorTimeSettings.Text = "Trace Time Settings";
            // 
            // chkMonitorTimeX27000
            // 
            // 
            // 
            // 
            this.chkMonitorTimeX27000.BackgroundStyle.Class = "";
            this.chkMonitorTimeX27000.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkMonitorTimeX27000.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkMonitorTimeX27000.Location = new System.Drawing.Point(152, 64);
            this.chkMonitorTimeX27000.Name = "chkMonitorTimeX27000";
            this.chkMonitorTimeX27000.Size = new System.Drawing.Size(81, 23);
            this.chkMonitorTimeX27000.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkMonitorTimeX27000.TabIndex = 49;
            this.chkMonitorTimeX27000.Text = "x 27,000";
            // 
            // chkMonitorTimeX9000
            // 
            // 
            // 
            // 
            this.chkMonitorTimeX9000.BackgroundStyle.Class = "";
            this.chkMonitorTimeX9000.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkMonitorTimeX9000.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkMonitorTimeX9000.Location = new System.Drawing.Point(152, 41);
            this.chkMonitorTimeX9000.Name = "chkMonitorTimeX9000";
            this.chkMonitorTimeX9000.Size = new System.Drawing.Size(72, 23);
            this.chkMonitorTimeX9000.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkMonitorTimeX9000.TabIndex = 48;
            this.chkMonitorTimeX9000.Text = "x 9,000";
            // 
            // chkMonitorTimeX600
            // 
            // 
            // 
            // 
            this.chkMonitorTimeX600.BackgroundStyle.Class = "";
            this.chkMonitorTimeX600.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkMonitorTimeX600.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkMonitorTimeX600.Checked = true;
            this.chkMonitorTimeX600.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMonitorTimeX600.CheckValue = "Y";
            this.chkMonitorTimeX600.Location = new System.Drawing.Point(152, 19);
            this.chkMonitorTimeX600.Name = "chkMonitorTimeX600";
            this.chkMonitorTimeX600.Size = new System.Drawing.Size(81, 23);
            this.chkMonitorTimeX600.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkMonitorTimeX600.TabIndex = 47;
            this.chkMonitorTimeX600.Text = "x 600";
            // 
            // txtMonitorInterval
            // 
            // 
            // 
            // 
            this.txtMonitorInterval.AllowEmptyState = false;
            this.txtMonitorInterval.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txtMonitorInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMonitorInterval.Location = new System.Drawing.Point(89, 6);
            this.txtMonitorInterval.MaxValue = 60;
            this.txtMonitorInterval.MinValue = 1;
            this.txtMonitorInterval.Name = "txtMonitorInterval";
            this.txtMonitorInterval.ShowUpDown = true;
            this.txtMonitorInterval.Size = new System.Drawing.Size(48, 21);
            this.txtMonitorInterval.TabIndex = 46;
            this.txtMonitorInterval.Value = 1;
            // 
            // lblMonitorInterval
            // 
            this.lblMonitorInterval.AutoSize = true;
            // 
            // 
            // 
            this.lblMonitorInterval.BackgroundStyle.Class = "";
            this.lblMonitorInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMonitorInterval.Location = new System.Drawing.Point(12, 10);
            this.lblMonitorInterval.Name = "lblMonitorInterval";
            this.lblMonitorInterval.Size = new System.Drawing.Size(71, 16);
            this.lblMonitorInterval.TabIndex = 41;
            this.lblMonitorInterval.Tag = "TXT=TEMP_MODULE_TRACE_INTERVAL;";
            this.lblMonitorInterval.Text = "Interval (sec):";
            // 
            // grpCH0TraceSettings
            // 
            this.grpCH0TraceSettings.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpCH0TraceSettings.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpCH0TraceSettings.Controls.Add(this.colorMonitorMVCH0);
            this.grpCH0TraceSettings.Controls.Add(this.colorMonitorSPCH0);
            this.grpCH0TraceSettings.Controls.Add(this.colorMonitorPVCH0);
            this.grpCH0TraceSettings.Controls.Add(this.chkMonitorMVCH0);
            this.grpCH0TraceSettings.Controls.Add(this.chkMonitorSPCH0);
            this.grpCH0TraceSettings.Controls.Add(this.chkMonitorPVCH0);
            this.grpCH0TraceSettings.DrawTitleBox = false;
            this.grpCH0TraceSettings.Location = new System.Drawing.Point(6, 6);
            this.grpCH0TraceSettings.Name = "grpCH0TraceSettings";
            this.grpCH0TraceSettings.Size = new System.Drawing.Size(278, 113);
            // 
            // 
            // 
            this.grpCH0TraceSettings.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpCH0TraceSettings.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpCH0TraceSettings.Style.BackColorGradientAngle = 90;
            this.grpCH0TraceSettings.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpCH0TraceSettings.Style.BorderBottomWidth = 1;
            this.grpCH0TraceSettings.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpCH0TraceSettings.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpCH0TraceSettings.Style.BorderLeftWidth = 1;
            this.grpCH0TraceSettings.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpCH0TraceSettings.Style.BorderRightWidth = 1;
            this.grpCH0TraceSettings.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpCH0TraceSettings.Style.BorderTopWidth = 1;
            this.grpCH0TraceSettings.Style.Class = "";
            this.grpCH0TraceSettings.Style.CornerDiameter = 4;
            this.grpCH0TraceSettings.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpCH0TraceSettings.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpCH0TraceSettings.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.grpCH0TraceSettings.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.grpCH0TraceSettings.StyleMouseDown.Class = "";
            this.grpCH0TraceSettings.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.grpCH0TraceSettings.StyleMouseOver.Class = "";
            this.grpCH0TraceSettings.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpCH0TraceSettings.TabIndex = 81;
            this.grpCH0TraceSettings.Tag = "TXT=TEMP_MODULE_TRACE_CH0;";
            this.grpCH0TraceSettings.Text = "Trace Selection (CH0)";
            // 
            // colorMonitorMVCH0
            // 
            this.colorMonitorMVCH0.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorMonitorMVCH0.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorMonitorMVCH0.Image = ((System.Drawing.Image)(resources.GetObject("colorMonitorMVCH0.Image")));
            this.colorMonitorMVCH0.Location = new System.Drawing.Point(225, 61);
            this.colorMonitorMVCH0.Name = "colorMonitorMVCH0";
            this.colorMonitorMVCH0.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorMonitorMVCH0.Size = new System.Drawing.Size(37, 23);
            this.colorMonitorMVCH0.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.colorMonitorMVCH0.TabIndex = 52;
            // 
            // colorMonitorSPCH0
            // 
            this.colorMonitorSPCH0.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorMonitorSPCH0.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorMonitorSPCH0.Image = ((System.Drawing.Image)(resources.GetObject("colorMonitorSPCH0.Image")));
            this.colorMonitorSPCH0.Location = new System.Drawing.Point(225, 32);
            this.colorMonitorSPCH0.Name = "colorMonitorSPCH0";
            this.colorMonitorSPCH0.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorMonitorSPCH0.Size = new System.Drawing.Size(37, 23);
            this.colorMonitorSPCH0.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.colorMonitorSPCH0.TabIndex = 51;
            // 
            // colorMonitorPVCH0
            // 
            this.colorMonitorPVCH0.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorMonitorPVCH0.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorMonitorPVCH0.DisplayThemeColors = false;
            this.colorMonitorPVCH0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.colorMonitorPVCH0.Image = ((System.Drawing.Image)(resources.GetObject("colorMonitorPVCH0.Image")));
            this.colorMonitorPVCH0.Location = new System.Drawing.Point(225, 3);
            this.colorMonitorPVCH0.Name = "colorMonitorPVCH0";
            this.colorMonitorPVCH0.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorMonitorPVCH0.Size = new System.Drawing.Size(37, 23);
            this.colorMonitorPVCH0.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.colorMonitorPVCH0.TabIndex = 50;
            // 
            // chkMonitorMVCH0
            // 
            this.chkMonitorMVCH0.AutoSize = true;
            // 
            // 
            // 
            this.chkMonitorMVCH0.BackgroundStyle.Class = "";
            this.chkMonitorMVCH0.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkMonitorMVCH0.Checked = true;
            this.chkMonitorMVCH0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMonitorMVCH0.CheckValue = "Y";
            this.chkMonitorMVCH0.Location = new System.Drawing.Point(12, 65);
            this.chkMonitorMVCH0.Name = "chkMonitorMVCH0";
            this.chkMonitorMVCH0.Size = new System.Drawing.Size(188, 16);
            this.chkMonitorMVCH0.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkMonitorMVCH0.TabIndex = 49;
            this.chkMonitorMVCH0.Tag = "TXT=TEMP_MONITOR_MV;";
            this.chkMonitorMVCH0.Text = "Output Manipulated Variable (MV)";
            this.chkMonitorMVCH0.CheckedChanged += new System.EventHandler(this.chkMonitorMVCH0_CheckedChanged);
            // 
            // chkMonitorSPCH0
            // 
            this.chkMonitorSPCH0.AutoSize = true;
            // 
            // 
            // 
            this.chkMonitorSPCH0.BackgroundStyle.Class = "";
            this.chkMonitorSPCH0.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkMonitorSPCH0.Checked = true;
            this.chkMonitorSPCH0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMonitorSPCH0.CheckValue = "Y";
            this.chkMonitorSPCH0.Location = new System.Drawing.Point(12, 36);
            this.chkMonitorSPCH0.Name = "chkMonitorSPCH0";
            this.chkMonitorSPCH0.Size = new System.Drawing.Size(90, 16);
            this.chkMonitorSPCH0.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkMonitorSPCH0.TabIndex = 48;
            this.chkMonitorSPCH0.Tag = "TXT=TEMP_MONITOR_SP;";
            this.chkMonitorSPCH0.Text = "Set Point (SP)";
            this.chkMonitorSPCH0.CheckedChanged += new System.EventHandler(this.chkMonitorSPCH0_CheckedChanged);
            // 
            // chkMonitorPVCH0
            // 
            this.chkMonitorPVCH0.AutoSize = true;
            // 
            // 
            // 
            this.chkMonitorPVCH0.BackgroundStyle.Class = "";
            this.chkMonitorPVCH0.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkMonitorPVCH0.Checked = true;
            this.chkMonitorPVCH0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMonitorPVCH0.CheckValue = "Y";
            this.chkMonitorPVCH0.Location = new System.Drawing.Point(12, 7);
            this.chkMonitorPVCH0.Name = "chkMonitorPVCH0";
            this.chkMonitorPVCH0.Size = new System.Drawing.Size(126, 16);
            this.chkMonitorPVCH0.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkMonitorPVCH0.TabIndex = 47;
            this.chkMonitorPVCH0.Tag = "TXT=TEMP_MONITOR_PV;";
            this.chkMonitorPVCH0.Text = "Process Variable (PV)";
            this.chkMonitorPVCH0.CheckedChanged += new System.EventHandler(this.chkMonitorPVCH0_CheckedChanged);
            // 
            // grpCH1TraceSettings
            // 
            this.grpCH1TraceSettings.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpCH1TraceSettings.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpCH1TraceSettings.Controls.Add(this.colorMonitorMVCH1);
            this.grpCH1TraceSettings.Controls.Add(this.colorMonitorSPCH1);
            this.grpCH1TraceSettings.Controls.Add(this.colorMonitorPVCH1);
            this.grpCH1TraceSettings.Controls.Add(this.chkMonitorMVCH1);
            this.grpCH1TraceSettings.Controls.Add(this.chkMonitorSPCH1);
            this.grpCH1TraceSettings.Controls.Add(this.chkMonitorPVCH1);
            this.grpCH1TraceSettings.DrawTitleBox = false;
            this.grpCH1TraceSettings.Location = new System.Drawing.Point(6, 125);
            this.grpCH1TraceSettings.Name = "grpCH1TraceSettings";
            this.grpCH1TraceSettings.Size = new System.Drawing.Size(278, 113);
            // 
            // 
            // 
            this.grpCH1TraceSettings.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpCH1TraceSettings.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpCH1TraceSettings.Style.BackColorGradientAngle = 90;
            this.grpCH1TraceSettings.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpCH1TraceSettings.Style.BorderBottomWidth = 1;
            this.grpCH1TraceSettings.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpCH1TraceSettings.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpCH1TraceSettings.Style.BorderLeftWidth = 1;
            this.grpCH1TraceSettings.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpCH1TraceSettings.Style.BorderRightWidth = 1;
            this.grpCH1TraceSettings.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpCH1TraceSettings.Style.BorderTopWidth = 1;
            this.grpCH1TraceSettings.Style.Class = "";
            this.grpCH1TraceSettings.Style.CornerDiameter = 4;
            this.grpCH1TraceSettings.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpCH1TraceSettings.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpCH1TraceSettings.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.grpCH1TraceSettings.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.grpCH1TraceSettings.StyleMouseDown.Class = "";
            this.grpCH1TraceSettings.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.grpCH1TraceSettings.StyleMouseOver.Class = "";
            this.grpCH1TraceSettings.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpCH1TraceSettings.TabIndex = 82;
            this.grpCH1TraceSettings.Tag = "TXT=TEMP_MODULE_TRACE_CH1;";
            this.grpCH1TraceSettings.Text = "Trace Selection (CH1)";
            // 
            // colorMonitorMVCH1
            // 
            this.colorMonitorMVCH1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorMonitorMVCH1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorMonitorMVCH1.Image = ((System.Drawing.Image)(resources.GetObject("colorMonitorMVCH1.Image")));
            this.colorMonitorMVCH1.Location = new System.Drawing.Point(225, 61);
            this.colorMonitorMVCH1.Name = "colorMonitorMVCH1";
            this.colorMonitorMVCH1.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorMonitorMVCH1.Size = new System.Drawing.Size(37, 23);
            this.colorMonitorMVCH1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.colorMonitorMVCH1.TabIndex = 52;
            // 
            // colorMonitorSPCH1
            // 
            this.colorMonitorSPCH1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorMonitorSPCH1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorMonitorSPCH1.Image = ((System.Drawing.Image)(resources.GetObject("colorMonitorSPCH1.Image")));
            this.colorMonitorSPCH1.Location = new System.Drawing.Point(225, 32);
            this.colorMonitorSPCH1.Name = "colorMonitorSPCH1";
            this.colorMonitorSPCH1.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorMonitorSPCH1.Size = new System.Drawing.Size(37, 23);
            this.colorMonitorSPCH1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.colorMonitorSPCH1.TabIndex = 51;
            // 
            // colorMonitorPVCH1
            // 
            this.colorMonitorPVCH1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorMonitorPVCH1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorMonitorPVCH1.DisplayThemeColors = false;
            this.colorMonitorPVCH1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.colorMonitorPVCH1.Image = ((System.Drawing.Image)(resources.GetObject("colorMonitorPVCH1.Image")));
            this.colorMonitorPVCH1.Location = new System.Drawing.Point(225, 3);
            this.colorMonitorPVCH1.Name = "colorMonitorPVCH1";
            this.colorMonitorPVCH1.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorMonitorPVCH1.Size = new System.Drawing.Size(37, 23);
            this.colorMonitorPVCH1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.colorMonitorPVCH1.TabIndex = 50;
            // 
            // chkMonitorMVCH1
            // 
            this.chkMonitorMVCH1.AutoSize = true;
            // 
            // 
            // 
            this.chkMonitorMVCH1.BackgroundStyle.Class = "";
            this.chkMonitorMVCH1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkMonitorMVCH1.Checked = true;
            this.chkMonitorMVCH1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMonitorMVCH1.CheckValue = "Y";
            this.chkMonitorMVCH1.Location = new System.Drawing.Point(12, 63);
            this.chkMonitorMVCH1.Name = "chkMonitorMVCH1";
            this.chkMonitorMVCH1.Size = new System.Drawing.Size(188, 16);
            this.chkMonitorMVCH1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkMonitorMVCH1.TabIndex = 49;
            this.chkMonitorMVCH1.Tag = "TXT=TEMP_MONITOR_MV;";
            this.chkMonitorMVCH1.Text = "Output Manipulated Variable (MV)";
            this.chkMonitorMVCH1.CheckedChanged += new System.EventHandler(this.chkMonitorMVCH1_CheckedChanged);
            // 
            // chkMonitorSPCH1
            // 
            this.chkMonitorSPCH1.AutoSize = true;
            // 
            // 
            // 
            this.chkMonitorSPCH1.BackgroundStyle.Class = "";
            this.chkMonitorSPCH1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkMonitorSPCH1.Checked = true;
            this.chkMonitorSPCH1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMonitorSPCH1.CheckValue = "Y";
            this.chkMonitorSPCH1.Location = new System.Drawing.Point(12, 35);
            this.chkMonitorSPCH1.Name = "chkMonitorSPCH1";
            this.chkMonitorSPCH1.Size = new System.Drawing.Size(90, 16);
            this.chkMonitorSPCH1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkMonitorSPCH1.TabIndex = 48;
            this.chkMonitorSPCH1.Tag = "TXT=TEMP_MONITOR_SP;";
            this.chkMonitorSPCH1.Text = "Set Point (SP)";
            this.chkMonitorSPCH1.CheckedChanged += new System.EventHandler(this.chkMonitorSPCH1_CheckedChanged);
            // 
            // chkMonitorPVCH1
            // 
            this.chkMonitorPVCH1.AutoSize = true;
            // 
            // 
            // 
            this.chkMonitorPVCH1.BackgroundStyle.Class = "";
            this.chkMonitorPVCH1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkMonitorPVCH1.Checked = true;
            this.chkMonitorPVCH1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMonitorPVCH1.CheckValue = "Y";
            this.chkMonitorPVCH1.Location = new System.Drawing.Point(12, 6);
            this.chkMonitorPVCH1.Name = "chkMonitorPVCH1";
            this.chkMonitorPVCH1.Size = new System.Drawing.Size(126, 16);
            this.chkMonitorPVCH1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkMonitorPVCH1.TabIndex = 47;
            this.chkMonitorPVCH1.Tag = "TXT=TEMP_MONITOR_PV;";
            this.chkMonitorPVCH1.Text = "Process Variable (PV)";
            this.chkMonitorPVCH1.CheckedChanged += new System.EventHandler(this.chkMonitorPVCH1_CheckedChanged);
            // 
            // TemperatureModuleMonitorSettingsDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(549, 274);
            this.Controls.Add(this.grpCH1TraceSettings);
            this.Controls.Add(this.grpCH0TraceSettings);
            this.Controls.Add(this.grpMonitorTimeSettings);
            this.Controls.Add(this.grpMonitorScalingSettings);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TemperatureModuleMonitorSettingsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=TEMP_MONITOR_SETTINGS_DIALOG;";
            this.Text = "PID Module Monitor Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TemperatureModuleMonitorSettingsDialog_FormClosing);
            this.grpMonitorScalingSettings.ResumeLayout(false);
            this.grpMonitorScalingSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLowerLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUpperLimit)).EndInit();
            this.grpMonitorTimeSettings.ResumeLayout(false);
            this.grpMonitorTimeSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonitorInterval)).EndInit();
            this.grpCH0TraceSettings.ResumeLayout(false);
            this.grpCH0TraceSettings.PerformLayout();
            this.grpCH1TraceSettings.ResumeLayout(false);
            this.grpCH1TraceSettings.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
