/*
 * Lays out the Keep tab's counter and data register keep/clear range panels, then begins building
 * the Run/Stop tab panel.
 */
#pragma warning disable 0164
#pragma warning disable 0219
#pragma warning disable 1591
#pragma warning disable 8618

using System;
using System.Drawing;
using System.Windows.Forms;

using WindLDR.TagManager;


using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using System.Drawing.Drawing2D;
using PanelEx = DevComponents.DotNetBar.PanelEx;
using System.Resources;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Summary description for FC5AC10C16Dialog.
    /// </summary>
    public partial class FC5AC10C16Dialog : System.Windows.Forms.Form, IFASBaseTabs, IFASCommunicationGroupBoxTab, IFASExternalDevicesTab,
                                    IFASProtectionTab, IFASDeviceSettingsTab, IFASSelfDiagnosticTab
    {
        /// <summary>
        /// Creates none of the controls it configures, so they must already exist; every "..."
        /// button shares btnTagNameEditor_Click, and txtResetInput reuses txtStopInput_KeyDown.
        /// </summary>
        void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FC5AC10C16Dialog));
            this.groupPanel7.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel7.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel7.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel7.TabIndex = 3;
            // 
            // btnShiftRegEndRange
            // 
            this.btnShiftRegEndRange.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnShiftRegEndRange.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnShiftRegEndRange.Location = new System.Drawing.Point(217, 42);
            this.btnShiftRegEndRange.Name = "btnShiftRegEndRange";
            this.btnShiftRegEndRange.Size = new System.Drawing.Size(18, 17);
            this.btnShiftRegEndRange.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnShiftRegEndRange.TabIndex = 15;
            this.btnShiftRegEndRange.Text = "...";
            this.btnShiftRegEndRange.Click += new System.EventHandler(this.btnTagNameEditor_Click);
            // 
            // btnShiftRegStartRange
            // 
            this.btnShiftRegStartRange.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnShiftRegStartRange.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnShiftRegStartRange.Location = new System.Drawing.Point(67, 42);
            this.btnShiftRegStartRange.Name = "btnShiftRegStartRange";
            this.btnShiftRegStartRange.Size = new System.Drawing.Size(18, 17);
            this.btnShiftRegStartRange.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnShiftRegStartRange.TabIndex = 14;
            this.btnShiftRegStartRange.Text = "...";
            this.btnShiftRegStartRange.Click += new System.EventHandler(this.btnTagNameEditor_Click);
            // 
            // lblThroughShiftReg
            // 
            // 
            // 
            // 
            this.lblThroughShiftReg.BackColor = System.Drawing.SystemColors.Window;
            this.lblThroughShiftReg.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblThroughShiftReg.Location = new System.Drawing.Point(87, 40);
            this.lblThroughShiftReg.Name = "lblThroughShiftReg";
            this.lblThroughShiftReg.Size = new System.Drawing.Size(60, 20);
            this.lblThroughShiftReg.TabIndex = 1;
            this.lblThroughShiftReg.Tag = "TXT=THROUGH_0;";
            this.lblThroughShiftReg.Text = "through";
            this.lblThroughShiftReg.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // txtShiftRegEndRange
            // 
            this.txtShiftRegEndRange.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtShiftRegEndRange.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            // 
            // 
            // 
            this.txtShiftRegEndRange.Border.Class = "TextBoxBorder";
            this.txtShiftRegEndRange.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtShiftRegEndRange.IsExistAutoCompListData = false;
            this.txtShiftRegEndRange.IsItemSelectedEnter = false;
            this.txtShiftRegEndRange.Location = new System.Drawing.Point(153, 40);
            this.txtShiftRegEndRange.MaxLength = 20;
            this.txtShiftRegEndRange.Name = "txtShiftRegEndRange";
            this.txtShiftRegEndRange.Size = new System.Drawing.Size(82, 21);
            this.txtShiftRegEndRange.TabIndex = 1;
            this.txtShiftRegEndRange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtShiftRegEndRange_KeyDown);
            // 
            // txtShiftRegStartRange
            // 
            this.txtShiftRegStartRange.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtShiftRegStartRange.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            // 
            // 
            // 
            this.txtShiftRegStartRange.Border.Class = "TextBoxBorder";
            this.txtShiftRegStartRange.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtShiftRegStartRange.IsExistAutoCompListData = false;
            this.txtShiftRegStartRange.IsItemSelectedEnter = false;
            this.txtShiftRegStartRange.Location = new System.Drawing.Point(3, 40);
            this.txtShiftRegStartRange.MaxLength = 20;
            this.txtShiftRegStartRange.Name = "txtShiftRegStartRange";
            this.txtShiftRegStartRange.Size = new System.Drawing.Size(82, 21);
            this.txtShiftRegStartRange.TabIndex = 0;
            this.txtShiftRegStartRange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtShiftRegStartRange_KeyDown);
            // 
            // groupPanel4
            // 
            this.groupPanel4.AutoSize = true;
            // 
            // 
            // 
            this.groupPanel4.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel4.Controls.Add(this.rBtnCounterKeep);
            this.groupPanel4.Controls.Add(this.rBtnCounterClear);
            this.groupPanel4.Controls.Add(this.rBtnCounterClearRange);
            this.groupPanel4.Location = new System.Drawing.Point(3, 278);
            this.groupPanel4.Name = "groupPanel4";
            this.groupPanel4.Size = new System.Drawing.Size(143, 63);
            // 
            // 
            // 
            this.groupPanel4.Style.BackColor = System.Drawing.SystemColors.Window;
            this.groupPanel4.Style.BackColor2 = System.Drawing.SystemColors.Window;
            this.groupPanel4.Style.BackColorGradientAngle = 90;
            this.groupPanel4.Style.BorderBottomWidth = 1;
            this.groupPanel4.Style.BorderColorLight = System.Drawing.SystemColors.Window;
            this.groupPanel4.Style.BorderColorLight2 = System.Drawing.SystemColors.Window;
            this.groupPanel4.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel4.Style.BorderLeftWidth = 1;
            this.groupPanel4.Style.BorderRightWidth = 1;
            this.groupPanel4.Style.BorderTopWidth = 1;
            this.groupPanel4.Style.CornerDiameter = 4;
            this.groupPanel4.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel4.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel4.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel4.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel4.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel4.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel4.TabIndex = 4;
            // 
            // rBtnCounterKeep
            // 
            this.rBtnCounterKeep.AutoSize = true;
            this.rBtnCounterKeep.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.rBtnCounterKeep.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rBtnCounterKeep.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rBtnCounterKeep.Location = new System.Drawing.Point(0, 4);
            this.rBtnCounterKeep.Name = "rBtnCounterKeep";
            this.rBtnCounterKeep.Size = new System.Drawing.Size(67, 17);
            this.rBtnCounterKeep.TabIndex = 0;
            this.rBtnCounterKeep.TabStop = false;
            this.rBtnCounterKeep.Tag = "TXT=KEEP_ALL_0;";
            this.rBtnCounterKeep.Text = "Keep All";
            // 
            // rBtnCounterClear
            // 
            this.rBtnCounterClear.AutoSize = true;
            this.rBtnCounterClear.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.rBtnCounterClear.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rBtnCounterClear.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rBtnCounterClear.Location = new System.Drawing.Point(0, 23);
            this.rBtnCounterClear.Name = "rBtnCounterClear";
            this.rBtnCounterClear.Size = new System.Drawing.Size(67, 17);
            this.rBtnCounterClear.TabIndex = 1;
            this.rBtnCounterClear.TabStop = false;
            this.rBtnCounterClear.Tag = "TXT=CLEAR_ALL_0;";
            this.rBtnCounterClear.Text = "Clear All";
            // 
            // rBtnCounterClearRange
            // 
            this.rBtnCounterClearRange.AutoSize = true;
            this.rBtnCounterClearRange.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.rBtnCounterClearRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rBtnCounterClearRange.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rBtnCounterClearRange.Location = new System.Drawing.Point(0, 42);
            this.rBtnCounterClearRange.Name = "rBtnCounterClearRange";
            this.rBtnCounterClearRange.Size = new System.Drawing.Size(135, 17);
            this.rBtnCounterClearRange.TabIndex = 2;
            this.rBtnCounterClearRange.TabStop = false;
            this.rBtnCounterClearRange.Tag = "TXT=CLEAR_SPECIFIED_RANGE_0;";
            this.rBtnCounterClearRange.Text = "Clear Specified Range";
            // 
            // groupPanel8
            // 
            // 
            // 
            // 
            this.groupPanel8.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel8.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel8.Controls.Add(this.btnCounterEndRange);
            this.groupPanel8.Controls.Add(this.btnCounterStartRange);
            this.groupPanel8.Controls.Add(this.lblThroughCounter);
            this.groupPanel8.Controls.Add(this.txtCounterEndRange);
            this.groupPanel8.Controls.Add(this.txtCounterStartRange);
            this.groupPanel8.Location = new System.Drawing.Point(151, 278);
            this.groupPanel8.Name = "groupPanel8";
            this.groupPanel8.Size = new System.Drawing.Size(238, 63);
            // 
            // 
            // 
            this.groupPanel8.Style.BackColor = System.Drawing.SystemColors.Window;
            this.groupPanel8.Style.BackColor2 = System.Drawing.SystemColors.Window;
            this.groupPanel8.Style.BackColorGradientAngle = 90;
            this.groupPanel8.Style.BorderBottomWidth = 1;
            this.groupPanel8.Style.BorderColorLight = System.Drawing.SystemColors.Window;
            this.groupPanel8.Style.BorderColorLight2 = System.Drawing.SystemColors.Window;
            this.groupPanel8.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel8.Style.BorderLeftWidth = 1;
            this.groupPanel8.Style.BorderRightWidth = 1;
            this.groupPanel8.Style.BorderTopWidth = 1;
            this.groupPanel8.Style.CornerDiameter = 4;
            this.groupPanel8.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel8.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel8.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel8.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel8.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel8.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel8.TabIndex = 5;
            // 
            // btnCounterEndRange
            // 
            this.btnCounterEndRange.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCounterEndRange.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnCounterEndRange.Location = new System.Drawing.Point(216, 42);
            this.btnCounterEndRange.Name = "btnCounterEndRange";
            this.btnCounterEndRange.Size = new System.Drawing.Size(18, 17);
            this.btnCounterEndRange.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnCounterEndRange.TabIndex = 15;
            this.btnCounterEndRange.Text = "...";
            this.btnCounterEndRange.Click += new System.EventHandler(this.btnTagNameEditor_Click);
            // 
            // btnCounterStartRange
            // 
            this.btnCounterStartRange.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCounterStartRange.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnCounterStartRange.Location = new System.Drawing.Point(66, 42);
            this.btnCounterStartRange.Name = "btnCounterStartRange";
            this.btnCounterStartRange.Size = new System.Drawing.Size(18, 17);
            this.btnCounterStartRange.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnCounterStartRange.TabIndex = 14;
            this.btnCounterStartRange.Text = "...";
            this.btnCounterStartRange.Click += new System.EventHandler(this.btnTagNameEditor_Click);
            // 
            // lblThroughCounter
            // 
            // 
            // 
            // 
            this.lblThroughCounter.BackColor = System.Drawing.SystemColors.Window;
            this.lblThroughCounter.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblThroughCounter.Location = new System.Drawing.Point(86, 40);
            this.lblThroughCounter.Name = "lblThroughCounter";
            this.lblThroughCounter.Size = new System.Drawing.Size(60, 20);
            this.lblThroughCounter.TabIndex = 1;
            this.lblThroughCounter.Tag = "TXT=THROUGH_0;";
            this.lblThroughCounter.Text = "through";
            this.lblThroughCounter.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // txtCounterEndRange
            // 
            this.txtCounterEndRange.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtCounterEndRange.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            // 
            // 
            // 
            this.txtCounterEndRange.Border.Class = "TextBoxBorder";
            this.txtCounterEndRange.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCounterEndRange.IsExistAutoCompListData = false;
            this.txtCounterEndRange.IsItemSelectedEnter = false;
            this.txtCounterEndRange.Location = new System.Drawing.Point(152, 40);
            this.txtCounterEndRange.MaxLength = 20;
            this.txtCounterEndRange.Name = "txtCounterEndRange";
            this.txtCounterEndRange.Size = new System.Drawing.Size(82, 21);
            this.txtCounterEndRange.TabIndex = 1;
            this.txtCounterEndRange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCounterEndRange_KeyDown);
            // 
            // txtCounterStartRange
            // 
            this.txtCounterStartRange.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtCounterStartRange.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            // 
            // 
            // 
            this.txtCounterStartRange.Border.Class = "TextBoxBorder";
            this.txtCounterStartRange.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCounterStartRange.IsExistAutoCompListData = false;
            this.txtCounterStartRange.IsItemSelectedEnter = false;
            this.txtCounterStartRange.Location = new System.Drawing.Point(3, 40);
            this.txtCounterStartRange.MaxLength = 20;
            this.txtCounterStartRange.Name = "txtCounterStartRange";
            this.txtCounterStartRange.Size = new System.Drawing.Size(82, 21);
            this.txtCounterStartRange.TabIndex = 0;
            this.txtCounterStartRange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCounterStartRange_KeyDown);
            // 
            // groupPanel5
            // 
            this.groupPanel5.AutoSize = true;
            // 
            // 
            // 
            this.groupPanel5.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel5.Controls.Add(this.rBtnDataRegisterKeep);
            this.groupPanel5.Controls.Add(this.rBtnDataRegisterClear);
            this.groupPanel5.Controls.Add(this.rBtnDataRegisterClearRange);
            this.groupPanel5.Location = new System.Drawing.Point(3, 380);
            this.groupPanel5.Name = "groupPanel5";
            this.groupPanel5.Size = new System.Drawing.Size(143, 63);
            // 
            // 
            // 
            this.groupPanel5.Style.BackColor = System.Drawing.SystemColors.Window;
            this.groupPanel5.Style.BackColor2 = System.Drawing.SystemColors.Window;
            this.groupPanel5.Style.BackColorGradientAngle = 90;
            this.groupPanel5.Style.BorderBottomWidth = 1;
            this.groupPanel5.Style.BorderColorLight = System.Drawing.SystemColors.Window;
            this.groupPanel5.Style.BorderColorLight2 = System.Drawing.SystemColors.Window;
            this.groupPanel5.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel5.Style.BorderLeftWidth = 1;
            this.groupPanel5.Style.BorderRightWidth = 1;
            this.groupPanel5.Style.BorderTopWidth = 1;
            this.groupPanel5.Style.CornerDiameter = 4;
            this.groupPanel5.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel5.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel5.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel5.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel5.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel5.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel5.TabIndex = 6;
            // 
            // rBtnDataRegisterKeep
            // 
            this.rBtnDataRegisterKeep.AutoSize = true;
            this.rBtnDataRegisterKeep.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.rBtnDataRegisterKeep.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rBtnDataRegisterKeep.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rBtnDataRegisterKeep.Location = new System.Drawing.Point(0, 4);
            this.rBtnDataRegisterKeep.Name = "rBtnDataRegisterKeep";
            this.rBtnDataRegisterKeep.Size = new System.Drawing.Size(67, 17);
            this.rBtnDataRegisterKeep.TabIndex = 0;
            this.rBtnDataRegisterKeep.TabStop = false;
            this.rBtnDataRegisterKeep.Tag = "TXT=KEEP_ALL_0;";
            this.rBtnDataRegisterKeep.Text = "Keep All";
            // 
            // rBtnDataRegisterClear
            // 
            this.rBtnDataRegisterClear.AutoSize = true;
            this.rBtnDataRegisterClear.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.rBtnDataRegisterClear.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rBtnDataRegisterClear.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rBtnDataRegisterClear.Location = new System.Drawing.Point(0, 23);
            this.rBtnDataRegisterClear.Name = "rBtnDataRegisterClear";
            this.rBtnDataRegisterClear.Size = new System.Drawing.Size(67, 17);
            this.rBtnDataRegisterClear.TabIndex = 1;
            this.rBtnDataRegisterClear.TabStop = false;
            this.rBtnDataRegisterClear.Tag = "TXT=CLEAR_ALL_0;";
            this.rBtnDataRegisterClear.Text = "Clear All";
            // 
            // rBtnDataRegisterClearRange
            // 
            this.rBtnDataRegisterClearRange.AutoSize = true;
            this.rBtnDataRegisterClearRange.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.rBtnDataRegisterClearRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rBtnDataRegisterClearRange.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rBtnDataRegisterClearRange.Location = new System.Drawing.Point(0, 42);
            this.rBtnDataRegisterClearRange.Name = "rBtnDataRegisterClearRange";
            this.rBtnDataRegisterClearRange.Size = new System.Drawing.Size(135, 17);
            this.rBtnDataRegisterClearRange.TabIndex = 2;
            this.rBtnDataRegisterClearRange.TabStop = false;
            this.rBtnDataRegisterClearRange.Tag = "TXT=CLEAR_SPECIFIED_RANGE_0;";
            this.rBtnDataRegisterClearRange.Text = "Clear Specified Range";
            // 
            // groupPanel9
            // 
            // 
            // 
            // 
            this.groupPanel9.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel9.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel9.Controls.Add(this.btnDataRegEndRange);
            this.groupPanel9.Controls.Add(this.btnDataRegStartRange);
            this.groupPanel9.Controls.Add(this.lblThroughDataReg);
            this.groupPanel9.Controls.Add(this.txtDataRegEndRange);
            this.groupPanel9.Controls.Add(this.txtDataRegStartRange);
            this.groupPanel9.Location = new System.Drawing.Point(151, 380);
            this.groupPanel9.Name = "groupPanel9";
            this.groupPanel9.Size = new System.Drawing.Size(238, 63);
            // 
            // 
            // 
            this.groupPanel9.Style.BackColor = System.Drawing.SystemColors.Window;
            this.groupPanel9.Style.BackColor2 = System.Drawing.SystemColors.Window;
            this.groupPanel9.Style.BackColorGradientAngle = 90;
            this.groupPanel9.Style.BorderBottomWidth = 1;
            this.groupPanel9.Style.BorderColorLight = System.Drawing.SystemColors.Window;
            this.groupPanel9.Style.BorderColorLight2 = System.Drawing.SystemColors.Window;
            this.groupPanel9.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel9.Style.BorderLeftWidth = 1;
            this.groupPanel9.Style.BorderRightWidth = 1;
            this.groupPanel9.Style.BorderTopWidth = 1;
            this.groupPanel9.Style.CornerDiameter = 4;
            this.groupPanel9.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel9.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel9.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel9.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel9.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel9.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel9.TabIndex = 7;
            // 
            // btnDataRegEndRange
            // 
            this.btnDataRegEndRange.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDataRegEndRange.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnDataRegEndRange.Location = new System.Drawing.Point(216, 42);
            this.btnDataRegEndRange.Name = "btnDataRegEndRange";
            this.btnDataRegEndRange.Size = new System.Drawing.Size(18, 17);
            this.btnDataRegEndRange.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnDataRegEndRange.TabIndex = 15;
            this.btnDataRegEndRange.Text = "...";
            this.btnDataRegEndRange.Click += new System.EventHandler(this.btnTagNameEditor_Click);
            // 
            // btnDataRegStartRange
            // 
            this.btnDataRegStartRange.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDataRegStartRange.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnDataRegStartRange.Location = new System.Drawing.Point(66, 42);
            this.btnDataRegStartRange.Name = "btnDataRegStartRange";
            this.btnDataRegStartRange.Size = new System.Drawing.Size(18, 17);
            this.btnDataRegStartRange.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnDataRegStartRange.TabIndex = 14;
            this.btnDataRegStartRange.Text = "...";
            this.btnDataRegStartRange.Click += new System.EventHandler(this.btnTagNameEditor_Click);
            // 
            // lblThroughDataReg
            // 
            // 
            // 
            // 
            this.lblThroughDataReg.BackColor = System.Drawing.SystemColors.Window;
            this.lblThroughDataReg.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblThroughDataReg.Location = new System.Drawing.Point(86, 40);
            this.lblThroughDataReg.Name = "lblThroughDataReg";
            this.lblThroughDataReg.Size = new System.Drawing.Size(60, 20);
            this.lblThroughDataReg.TabIndex = 1;
            this.lblThroughDataReg.Tag = "TXT=THROUGH_0;";
            this.lblThroughDataReg.Text = "through";
            this.lblThroughDataReg.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // txtDataRegEndRange
            // 
            this.txtDataRegEndRange.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtDataRegEndRange.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            // 
            // 
            // 
            this.txtDataRegEndRange.Border.Class = "TextBoxBorder";
            this.txtDataRegEndRange.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDataRegEndRange.IsExistAutoCompListData = false;
            this.txtDataRegEndRange.IsItemSelectedEnter = false;
            this.txtDataRegEndRange.Location = new System.Drawing.Point(152, 40);
            this.txtDataRegEndRange.MaxLength = 20;
            this.txtDataRegEndRange.Name = "txtDataRegEndRange";
            this.txtDataRegEndRange.Size = new System.Drawing.Size(82, 21);
            this.txtDataRegEndRange.TabIndex = 1;
            this.txtDataRegEndRange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDataRegEndRange_KeyDown);
            // 
            // txtDataRegStartRange
            // 
            this.txtDataRegStartRange.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtDataRegStartRange.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            // 
            // 
            // 
            this.txtDataRegStartRange.Border.Class = "TextBoxBorder";
            this.txtDataRegStartRange.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDataRegStartRange.IsExistAutoCompListData = false;
            this.txtDataRegStartRange.IsItemSelectedEnter = false;
            this.txtDataRegStartRange.Location = new System.Drawing.Point(3, 40);
            this.txtDataRegStartRange.MaxLength = 20;
            this.txtDataRegStartRange.Name = "txtDataRegStartRange";
            this.txtDataRegStartRange.Size = new System.Drawing.Size(82, 21);
            this.txtDataRegStartRange.TabIndex = 0;
            this.txtDataRegStartRange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDataRegStartRange_KeyDown);
            // 
            // itemContainer90
            // 
            // 
            // 
            // 
            this.itemContainer90.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer90.Name = "itemContainer90";
            this.itemContainer90.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem100});
            // 
            // labelItem100
            // 
            this.labelItem100.Name = "labelItem100";
            this.labelItem100.Tag = "TXT=IDS_CONFIGURE_KEEP_CLEAR;";
            this.labelItem100.Text = "Configure Keep/Clear settings.";
            // 
            // labelItem101
            // 
            this.labelItem101.Name = "labelItem101";
            // 
            // labelItem102
            // 
            this.labelItem102.BackColor = System.Drawing.Color.LightSteelBlue;
            this.labelItem102.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem102.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem102.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelItem102.Name = "labelItem102";
            this.labelItem102.PaddingBottom = 1;
            this.labelItem102.PaddingLeft = 1;
            this.labelItem102.PaddingRight = 1;
            this.labelItem102.PaddingTop = 1;
            this.labelItem102.SingleLineColor = System.Drawing.Color.Silver;
            this.labelItem102.Tag = "TXT=DEVICE_TYPE_INTERNAL_RELAY;";
            this.labelItem102.Text = "Internal Relay";
            // 
            // itemContainer101
            // 
            // 
            // 
            // 
            this.itemContainer101.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer101.Name = "itemContainer101";
            this.itemContainer101.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem62,
            this.controlContainerItem1});
            // 
            // controlContainerItem62
            // 
            this.controlContainerItem62.AllowItemResize = true;
            this.controlContainerItem62.Control = this.groupPanel2;
            this.controlContainerItem62.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem62.Name = "controlContainerItem62";
            this.controlContainerItem62.Text = "controlContainerItem62";
            // 
            // controlContainerItem1
            // 
            this.controlContainerItem1.AllowItemResize = false;
            this.controlContainerItem1.Control = this.groupPanel6;
            this.controlContainerItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem1.Name = "controlContainerItem1";
            // 
            // labelItem105
            // 
            this.labelItem105.Name = "labelItem105";
            // 
            // labelItem106
            // 
            this.labelItem106.BackColor = System.Drawing.Color.LightSteelBlue;
            this.labelItem106.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem106.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem106.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelItem106.Name = "labelItem106";
            this.labelItem106.PaddingBottom = 1;
            this.labelItem106.PaddingLeft = 1;
            this.labelItem106.PaddingRight = 1;
            this.labelItem106.PaddingTop = 1;
            this.labelItem106.SingleLineColor = System.Drawing.Color.Silver;
            this.labelItem106.Tag = "TXT=DEVICE_TYPE_SHIFT_REGISTER;";
            this.labelItem106.Text = "Shift Register";
            // 
            // itemContainer105
            // 
            // 
            // 
            // 
            this.itemContainer105.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer105.Name = "itemContainer105";
            this.itemContainer105.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem40,
            this.controlContainerItem2});
            // 
            // controlContainerItem40
            // 
            this.controlContainerItem40.AllowItemResize = true;
            this.controlContainerItem40.Control = this.groupPanel3;
            this.controlContainerItem40.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem40.Name = "controlContainerItem40";
            this.controlContainerItem40.Text = "controlContainerItem40";
            // 
            // controlContainerItem2
            // 
            this.controlContainerItem2.AllowItemResize = false;
            this.controlContainerItem2.Control = this.groupPanel7;
            this.controlContainerItem2.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem2.Name = "controlContainerItem2";
            // 
            // labelItem109
            // 
            this.labelItem109.Name = "labelItem109";
            // 
            // labelItem110
            // 
            this.labelItem110.BackColor = System.Drawing.Color.LightSteelBlue;
            this.labelItem110.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem110.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem110.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelItem110.Name = "labelItem110";
            this.labelItem110.PaddingBottom = 1;
            this.labelItem110.PaddingLeft = 1;
            this.labelItem110.PaddingRight = 1;
            this.labelItem110.PaddingTop = 1;
            this.labelItem110.SingleLineColor = System.Drawing.Color.Silver;
            this.labelItem110.Tag = "TXT=DEVICE_TYPE_COUNTER;";
            this.labelItem110.Text = "Counter";
            // 
            // itemContainer109
            // 
            // 
            // 
            // 
            this.itemContainer109.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer109.Name = "itemContainer109";
            this.itemContainer109.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem41,
            this.controlContainerItem3});
            // 
            // controlContainerItem41
            // 
            this.controlContainerItem41.AllowItemResize = true;
            this.controlContainerItem41.Control = this.groupPanel4;
            this.controlContainerItem41.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem41.Name = "controlContainerItem41";
            this.controlContainerItem41.Text = "controlContainerItem41";
            // 
            // controlContainerItem3
            // 
            this.controlContainerItem3.AllowItemResize = false;
            this.controlContainerItem3.Control = this.groupPanel8;
            this.controlContainerItem3.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem3.Name = "controlContainerItem3";
            // 
            // labelItem113
            // 
            this.labelItem113.Name = "labelItem113";
            // 
            // labelItem114
            // 
            this.labelItem114.BackColor = System.Drawing.Color.LightSteelBlue;
            this.labelItem114.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem114.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem114.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelItem114.Name = "labelItem114";
            this.labelItem114.PaddingBottom = 1;
            this.labelItem114.PaddingLeft = 1;
            this.labelItem114.PaddingRight = 1;
            this.labelItem114.PaddingTop = 1;
            this.labelItem114.SingleLineColor = System.Drawing.Color.Silver;
            this.labelItem114.Tag = "TXT=DEVICE_TYPE_DATA_REGISTER;";
            this.labelItem114.Text = "Data Register";
            // 
            // itemContainer113
            // 
            // 
            // 
            // 
            this.itemContainer113.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer113.Name = "itemContainer113";
            this.itemContainer113.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem42,
            this.controlContainerItem4});
            // 
            // controlContainerItem42
            // 
            this.controlContainerItem42.AllowItemResize = true;
            this.controlContainerItem42.Control = this.groupPanel5;
            this.controlContainerItem42.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem42.Name = "controlContainerItem42";
            this.controlContainerItem42.Text = "controlContainerItem42";
            // 
            // controlContainerItem4
            // 
            this.controlContainerItem4.AllowItemResize = false;
            this.controlContainerItem4.Control = this.groupPanel9;
            this.controlContainerItem4.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem4.Name = "controlContainerItem4";
            // 
            // tbpKeep
            // 
            this.tbpKeep.AttachedControl = this.tbCtrlPanelKeep;
            this.tbpKeep.Name = "tbpKeep";
            this.tbpKeep.Text = "Keep";
            // 
            // tbCtrlPanelRunStop
            // 
            this.tbCtrlPanelRunStop.Controls.Add(this.tbpanelRunStop);
            this.tbCtrlPanelRunStop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrlPanelRunStop.Location = new System.Drawing.Point(0, 26);
            this.tbCtrlPanelRunStop.Name = "tbCtrlPanelRunStop";
            this.tbCtrlPanelRunStop.Padding = new System.Windows.Forms.Padding(1);
            this.tbCtrlPanelRunStop.Size = new System.Drawing.Size(526, 489);
            // 
            // 
            // 
            this.tbCtrlPanelRunStop.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tbCtrlPanelRunStop.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tbCtrlPanelRunStop.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tbCtrlPanelRunStop.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tbCtrlPanelRunStop.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tbCtrlPanelRunStop.Style.GradientAngle = 90;
            this.tbCtrlPanelRunStop.TabIndex = 10;
            this.tbCtrlPanelRunStop.TabItem = this.tbpRunStop;
            // 
            // tbpanelRunStop
            // 
            this.tbpanelRunStop.AutoScroll = true;
            // 
            // 
            // 
            this.tbpanelRunStop.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.tbpanelRunStop.BackgroundStyle.BorderBottomWidth = 1;
            this.tbpanelRunStop.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.tbpanelRunStop.BackgroundStyle.BorderLeftWidth = 1;
            this.tbpanelRunStop.BackgroundStyle.BorderRightWidth = 1;
            this.tbpanelRunStop.BackgroundStyle.BorderTopWidth = 1;
            this.tbpanelRunStop.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbpanelRunStop.BackgroundStyle.PaddingBottom = 1;
            this.tbpanelRunStop.BackgroundStyle.PaddingLeft = 1;
            this.tbpanelRunStop.BackgroundStyle.PaddingRight = 1;
            this.tbpanelRunStop.BackgroundStyle.PaddingTop = 1;
            // 
            // 
            // 
            this.tbpanelRunStop.ContainerControlProcessDialogKey = true;
            this.tbpanelRunStop.Controls.Add(this.btnResetInput);
            this.tbpanelRunStop.Controls.Add(this.btnStopInput);
            this.tbpanelRunStop.Controls.Add(this.txtStopInput);
            this.tbpanelRunStop.Controls.Add(this.txtResetInput);
            this.tbpanelRunStop.Controls.Add(this.chkBoxUseStopInput);
            this.tbpanelRunStop.Controls.Add(this.chkBoxUseResetInput);
            this.tbpanelRunStop.Controls.Add(this.rBtnRun);
            this.tbpanelRunStop.Controls.Add(this.rbtnStop);
            this.tbpanelRunStop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpanelRunStop.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbpanelRunStop.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer51,
            this.labelItem51,
            this.labelItem52,
            this.contrUseStopInput,
            this.contrUseResetInput,
            this.labelItem53,
            this.labelItem55,
            this.contrMemoryBackupError,
            this.lblEmptyLabel,
            this.lblRunStopAtPowerUp,
            this.contrPreviousStateContainer});
            this.tbpanelRunStop.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.tbpanelRunStop.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.tbpanelRunStop.Location = new System.Drawing.Point(1, 1);
            this.tbpanelRunStop.Name = "tbpanelRunStop";
            this.tbpanelRunStop.Padding = new System.Windows.Forms.Padding(5);
            this.tbpanelRunStop.Size = new System.Drawing.Size(524, 487);
            this.tbpanelRunStop.TabIndex = 0;
            this.tbpanelRunStop.Text = "itemPanel10";
            // 
            // btnResetInput
            // 
            this.btnResetInput.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnResetInput.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnResetInput.Location = new System.Drawing.Point(276, 94);
            this.btnResetInput.Name = "btnResetInput";
            this.btnResetInput.Size = new System.Drawing.Size(18, 17);
            this.btnResetInput.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnResetInput.TabIndex = 5;
            this.btnResetInput.Text = "...";
            this.btnResetInput.Click += new System.EventHandler(this.btnTagNameEditor_Click);
            // 
            // btnStopInput
            // 
            this.btnStopInput.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStopInput.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnStopInput.Location = new System.Drawing.Point(276, 73);
            this.btnStopInput.Name = "btnStopInput";
            this.btnStopInput.Size = new System.Drawing.Size(18, 17);
            this.btnStopInput.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnStopInput.TabIndex = 2;
            this.btnStopInput.Text = "...";
            this.btnStopInput.Click += new System.EventHandler(this.btnTagNameEditor_Click);
            // 
            // txtStopInput
            // 
            this.txtStopInput.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtStopInput.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            // 
            // 
            // 
            this.txtStopInput.Border.Class = "TextBoxBorder";
            this.txtStopInput.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtStopInput.IsExistAutoCompListData = false;
            this.txtStopInput.IsItemSelectedEnter = false;
            this.txtStopInput.Location = new System.Drawing.Point(206, 71);
            this.txtStopInput.MaxLength = 20;
            this.txtStopInput.Name = "txtStopInput";
            this.txtStopInput.Size = new System.Drawing.Size(88, 21);
            this.txtStopInput.TabIndex = 1;
            this.txtStopInput.GotFocus += new System.EventHandler(this.txtStopInput_GotFocus);
            this.txtStopInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStopInput_KeyDown);
            // 
            // txtResetInput
            // 
            this.txtResetInput.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtResetInput.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            // 
            // 
            // 
            this.txtResetInput.Border.Class = "TextBoxBorder";
            this.txtResetInput.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtResetInput.IsExistAutoCompListData = false;
            this.txtResetInput.IsItemSelectedEnter = false;
            this.txtResetInput.Location = new System.Drawing.Point(206, 92);
            this.txtResetInput.MaxLength = 20;
            this.txtResetInput.Name = "txtResetInput";
            this.txtResetInput.Size = new System.Drawing.Size(88, 21);
            this.txtResetInput.TabIndex = 4;
            this.txtResetInput.GotFocus += new System.EventHandler(this.txtResetInput_GotFocus);
            this.txtResetInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStopInput_KeyDown);
            // 
            // chkBoxUseStopInput
            // 
            this.chkBoxUseStopInput.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.chkBoxUseStopInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxUseStopInput.Location = new System.Drawing.Point(3, 74);
            this.chkBoxUseStopInput.Name = "chkBoxUseStopInput";
            this.chkBoxUseStopInput.Size = new System.Drawing.Size(180, 15);
            this.chkBoxUseStopInput.TabIndex = 0;
            this.chkBoxUseStopInput.Tag = "TXT=USE_STOP_INPUT_0;";
            this.chkBoxUseStopInput.Text = "Use Stop Input:";
            // 
            // chkBoxUseResetInput
            // 
            this.chkBoxUseResetInput.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.chkBoxUseResetInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxUseResetInput.Location = new System.Drawing.Point(3, 95);
            this.chkBoxUseResetInput.Name = "chkBoxUseResetInput";
            this.chkBoxUseResetInput.Size = new System.Drawing.Size(180, 15);
            this.chkBoxUseResetInput.TabIndex = 3;
            this.chkBoxUseResetInput.Tag = "TXT=USE_RESET_INPUT_0;";
            this.chkBoxUseResetInput.Text = "Use Reset Input:";
            // 
            // rBtnRun
            // 
            this.rBtnRun.AutoSize = true;
            this.rBtnRun.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.rBtnRun.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rBtnRun.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rBtnRun.Location = new System.Drawing.Point(3, 152);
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
            // 
            // 
            // 
            this.rbtnStop.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbtnStop.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnStop.Location = new System.Drawing.Point(83, 152);
            this.rbtnStop.Name = "rbtnStop";
            this.rbtnStop.Size = new System.Drawing.Size(49, 17);
            this.rbtnStop.TabIndex = 7;
            this.rbtnStop.TabStop = false;
            this.rbtnStop.Tag = "TXT=STOP_1;";
            this.rbtnStop.Text = "Stop";
            // 
            // itemContainer51
            // 
            // 
            // 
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
        }
    }
}
