namespace WindLDR.DialogManager
{
    partial class YearlyParameterControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gpOnSettings = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.nudOnSettingsYear = new WindLDR.UserControls.NumericUpDown();
            this.gpOnMonthAndDaySettings = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.nudOnSettingsDay = new WindLDR.UserControls.NumericUpDown();
            this.cmbOnSettingMonth = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbOnDayOfWeekString = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbOnDayOfWeekNumber = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.rdbOnDayOfWeek = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdbOnDay = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdbOnEndOfMonth = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblOnMonth = new DevComponents.DotNetBar.LabelX();
            this.lblOnYear = new DevComponents.DotNetBar.LabelX();
            this.gpOffSettings = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkSpecifyOnDuration = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.nudSpecifyOnDuration = new WindLDR.UserControls.NumericUpDown();
            this.nudOffSettingsYear = new WindLDR.UserControls.NumericUpDown();
            this.gpOffMonthAndDaySettings = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.nudOffSettingsDay = new WindLDR.UserControls.NumericUpDown();
            this.cmbOffSettingMonth = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbOffDayOfWeekString = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbOffDayOfWeekNumber = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.rdbOffDayOfWeek = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdbOffEndOfMonth = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdbOffDay = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblOffMonth = new DevComponents.DotNetBar.LabelX();
            this.lblOffYear = new DevComponents.DotNetBar.LabelX();
            this.chkYear = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkMonth = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.gpOnSettings.SuspendLayout();
            this.gpOnMonthAndDaySettings.SuspendLayout();
            this.gpOffSettings.SuspendLayout();
            this.gpOffMonthAndDaySettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpOnSettings
            // 
            this.gpOnSettings.AutoScroll = true;
            this.gpOnSettings.BackColor = System.Drawing.SystemColors.Control;
            this.gpOnSettings.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpOnSettings.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gpOnSettings.Controls.Add(this.nudOnSettingsYear);
            this.gpOnSettings.Controls.Add(this.gpOnMonthAndDaySettings);
            this.gpOnSettings.Controls.Add(this.lblOnYear);
            this.gpOnSettings.DrawTitleBox = false;
            this.gpOnSettings.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpOnSettings.Location = new System.Drawing.Point(11, 13);
            this.gpOnSettings.Name = "gpOnSettings";
            this.gpOnSettings.Size = new System.Drawing.Size(621, 165);
            this.gpOnSettings.Style.BackColor = System.Drawing.SystemColors.Control;
            this.gpOnSettings.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.gpOnSettings.Style.BackColorGradientAngle = 90;
            this.gpOnSettings.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpOnSettings.Style.BorderBottomWidth = 1;
            this.gpOnSettings.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpOnSettings.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpOnSettings.Style.BorderLeftWidth = 1;
            this.gpOnSettings.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpOnSettings.Style.BorderRightWidth = 1;
            this.gpOnSettings.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpOnSettings.Style.BorderTopWidth = 1;
            this.gpOnSettings.Style.CornerDiameter = 4;
            this.gpOnSettings.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpOnSettings.Style.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gpOnSettings.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gpOnSettings.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpOnSettings.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpOnSettings.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpOnSettings.TabIndex = 2;
            this.gpOnSettings.Tag = "TXT=ON_SETTINGS_0;";
            this.gpOnSettings.Text = "ON Settings:";
            // 
            // nudOnSettingsYear
            // 
            this.nudOnSettingsYear.Increment = 1;
            this.nudOnSettingsYear.IsContinuosClick = true;
            this.nudOnSettingsYear.Location = new System.Drawing.Point(61, 0);
            this.nudOnSettingsYear.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nudOnSettingsYear.MaximumSize = new System.Drawing.Size(32768, 29);
            this.nudOnSettingsYear.MaxValue = 2099;
            this.nudOnSettingsYear.MinimumSize = new System.Drawing.Size(0, 29);
            this.nudOnSettingsYear.MinValue = 2000;
            this.nudOnSettingsYear.Name = "nudOnSettingsYear";
            this.nudOnSettingsYear.Size = new System.Drawing.Size(62, 29);
            this.nudOnSettingsYear.TabIndex = 119;
            this.nudOnSettingsYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nudOnSettingsYear.Value = 2000;
            this.nudOnSettingsYear.ValueChanged += new System.EventHandler(this.nudOnSettingsYear_ValueChanged);
            // 
            // gpOnMonthAndDaySettings
            // 
            this.gpOnMonthAndDaySettings.AutoScroll = true;
            this.gpOnMonthAndDaySettings.AutoSize = true;
            this.gpOnMonthAndDaySettings.BackColor = System.Drawing.SystemColors.Control;
            this.gpOnMonthAndDaySettings.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpOnMonthAndDaySettings.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gpOnMonthAndDaySettings.Controls.Add(this.nudOnSettingsDay);
            this.gpOnMonthAndDaySettings.Controls.Add(this.cmbOnSettingMonth);
            this.gpOnMonthAndDaySettings.Controls.Add(this.cmbOnDayOfWeekString);
            this.gpOnMonthAndDaySettings.Controls.Add(this.cmbOnDayOfWeekNumber);
            this.gpOnMonthAndDaySettings.Controls.Add(this.rdbOnDayOfWeek);
            this.gpOnMonthAndDaySettings.Controls.Add(this.rdbOnDay);
            this.gpOnMonthAndDaySettings.Controls.Add(this.rdbOnEndOfMonth);
            this.gpOnMonthAndDaySettings.Controls.Add(this.lblOnMonth);
            this.gpOnMonthAndDaySettings.DrawTitleBox = false;
            this.gpOnMonthAndDaySettings.Location = new System.Drawing.Point(5, 27);
            this.gpOnMonthAndDaySettings.Name = "gpOnMonthAndDaySettings";
            this.gpOnMonthAndDaySettings.Size = new System.Drawing.Size(586, 100);
            this.gpOnMonthAndDaySettings.Style.BackColor = System.Drawing.SystemColors.Control;
            this.gpOnMonthAndDaySettings.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.gpOnMonthAndDaySettings.Style.BackColorGradientAngle = 90;
            this.gpOnMonthAndDaySettings.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpOnMonthAndDaySettings.Style.BorderBottomWidth = 1;
            this.gpOnMonthAndDaySettings.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpOnMonthAndDaySettings.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpOnMonthAndDaySettings.Style.BorderLeftWidth = 1;
            this.gpOnMonthAndDaySettings.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpOnMonthAndDaySettings.Style.BorderRightWidth = 1;
            this.gpOnMonthAndDaySettings.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpOnMonthAndDaySettings.Style.BorderTopWidth = 1;
            this.gpOnMonthAndDaySettings.Style.CornerDiameter = 4;
            this.gpOnMonthAndDaySettings.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpOnMonthAndDaySettings.Style.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gpOnMonthAndDaySettings.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gpOnMonthAndDaySettings.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpOnMonthAndDaySettings.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpOnMonthAndDaySettings.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpOnMonthAndDaySettings.TabIndex = 1;
            this.gpOnMonthAndDaySettings.Tag = "TXT=MONTH_AND_DAY_SETTINGS_0;";
            this.gpOnMonthAndDaySettings.Text = " Month and Day Settings:";
            // 
            // nudOnSettingsDay
            // 
            this.nudOnSettingsDay.Increment = 1;
            this.nudOnSettingsDay.IsContinuosClick = true;
            this.nudOnSettingsDay.Location = new System.Drawing.Point(325, 0);
            this.nudOnSettingsDay.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nudOnSettingsDay.MaximumSize = new System.Drawing.Size(32768, 29);
            this.nudOnSettingsDay.MaxValue = 31;
            this.nudOnSettingsDay.MinimumSize = new System.Drawing.Size(0, 29);
            this.nudOnSettingsDay.MinValue = 1;
            this.nudOnSettingsDay.Name = "nudOnSettingsDay";
            this.nudOnSettingsDay.Size = new System.Drawing.Size(67, 29);
            this.nudOnSettingsDay.TabIndex = 119;
            this.nudOnSettingsDay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudOnSettingsDay.Value = 1;
            this.nudOnSettingsDay.ValueChanged += new System.EventHandler(this.nudOnSettingsDay_ValueChanged);
            // 
            // cmbOnSettingMonth
            // 
            this.cmbOnSettingMonth.DisplayMember = "Text";
            this.cmbOnSettingMonth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbOnSettingMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOnSettingMonth.FormattingEnabled = true;
            this.cmbOnSettingMonth.ItemHeight = 18;
            this.cmbOnSettingMonth.Location = new System.Drawing.Point(54, 0);
            this.cmbOnSettingMonth.Name = "cmbOnSettingMonth";
            this.cmbOnSettingMonth.Size = new System.Drawing.Size(122, 24);
            this.cmbOnSettingMonth.TabIndex = 0;
            this.cmbOnSettingMonth.SelectedIndexChanged += new System.EventHandler(this.cmbOnSettingMonth_SelectedIndexChanged);
            // 
            // cmbOnDayOfWeekString
            // 
            this.cmbOnDayOfWeekString.DisplayMember = "Text";
            this.cmbOnDayOfWeekString.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbOnDayOfWeekString.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOnDayOfWeekString.FormattingEnabled = true;
            this.cmbOnDayOfWeekString.ItemHeight = 18;
            this.cmbOnDayOfWeekString.Location = new System.Drawing.Point(443, 27);
            this.cmbOnDayOfWeekString.Name = "cmbOnDayOfWeekString";
            this.cmbOnDayOfWeekString.Size = new System.Drawing.Size(134, 24);
            this.cmbOnDayOfWeekString.TabIndex = 5;
            this.cmbOnDayOfWeekString.SelectedIndexChanged += new System.EventHandler(this.cmbOnDayOfWeek_SelectedIndexChanged);
            // 
            // cmbOnDayOfWeekNumber
            // 
            this.cmbOnDayOfWeekNumber.DisplayMember = "Text";
            this.cmbOnDayOfWeekNumber.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbOnDayOfWeekNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOnDayOfWeekNumber.FormattingEnabled = true;
            this.cmbOnDayOfWeekNumber.ItemHeight = 18;
            this.cmbOnDayOfWeekNumber.Location = new System.Drawing.Point(325, 27);
            this.cmbOnDayOfWeekNumber.Name = "cmbOnDayOfWeekNumber";
            this.cmbOnDayOfWeekNumber.Size = new System.Drawing.Size(102, 24);
            this.cmbOnDayOfWeekNumber.TabIndex = 4;
            this.cmbOnDayOfWeekNumber.SelectedIndexChanged += new System.EventHandler(this.cmbOnDateOfWeek_SelectedIndexChanged);
            // 
            // rdbOnDayOfWeek
            // 
            this.rdbOnDayOfWeek.AutoSize = true;
            this.rdbOnDayOfWeek.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbOnDayOfWeek.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbOnDayOfWeek.Location = new System.Drawing.Point(182, 28);
            this.rdbOnDayOfWeek.Name = "rdbOnDayOfWeek";
            this.rdbOnDayOfWeek.Size = new System.Drawing.Size(137, 21);
            this.rdbOnDayOfWeek.TabIndex = 3;
            this.rdbOnDayOfWeek.TabStop = false;
            this.rdbOnDayOfWeek.Tag = "TXT=DAY_OF_THE_WEEK_0;";
            this.rdbOnDayOfWeek.Text = "Day Of the week:";
            this.rdbOnDayOfWeek.CheckedChanged += new System.EventHandler(this.rdbOnDayOfWeek_CheckedChanged);
            // 
            // rdbOnDay
            // 
            this.rdbOnDay.AutoSize = true;
            this.rdbOnDay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbOnDay.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbOnDay.Location = new System.Drawing.Point(182, 0);
            this.rdbOnDay.Name = "rdbOnDay";
            this.rdbOnDay.Size = new System.Drawing.Size(56, 21);
            this.rdbOnDay.TabIndex = 1;
            this.rdbOnDay.TabStop = false;
            this.rdbOnDay.Tag = "TXT=DAY_0;";
            this.rdbOnDay.Text = "Day:";
            this.rdbOnDay.CheckedChanged += new System.EventHandler(this.rdbOnDay_CheckedChanged);
            // 
            // rdbOnEndOfMonth
            // 
            this.rdbOnEndOfMonth.AutoSize = true;
            this.rdbOnEndOfMonth.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbOnEndOfMonth.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbOnEndOfMonth.Location = new System.Drawing.Point(182, 56);
            this.rdbOnEndOfMonth.Name = "rdbOnEndOfMonth";
            this.rdbOnEndOfMonth.Size = new System.Drawing.Size(137, 21);
            this.rdbOnEndOfMonth.TabIndex = 6;
            this.rdbOnEndOfMonth.TabStop = false;
            this.rdbOnEndOfMonth.Tag = "TXT=END_OF_MONTH;";
            this.rdbOnEndOfMonth.Text = "End of month";
            this.rdbOnEndOfMonth.CheckedChanged += new System.EventHandler(this.rdbOnEndOfMonth_CheckedChanged);
            // 
            // lblOnMonth
            // 
            this.lblOnMonth.AutoSize = true;
            this.lblOnMonth.BackColor = System.Drawing.SystemColors.Control;
            this.lblOnMonth.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOnMonth.Location = new System.Drawing.Point(6, 1);
            this.lblOnMonth.Name = "lblOnMonth";
            this.lblOnMonth.Size = new System.Drawing.Size(51, 21);
            this.lblOnMonth.TabIndex = 118;
            this.lblOnMonth.Tag = "TXT=MONTH_0;";
            this.lblOnMonth.Text = "Month:";
            // 
            // lblOnYear
            // 
            this.lblOnYear.AutoSize = true;
            this.lblOnYear.BackColor = System.Drawing.SystemColors.Control;
            this.lblOnYear.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOnYear.Location = new System.Drawing.Point(12, 0);
            this.lblOnYear.Name = "lblOnYear";
            this.lblOnYear.Size = new System.Drawing.Size(40, 21);
            this.lblOnYear.TabIndex = 118;
            this.lblOnYear.Tag = "TXT=YEAR_0;";
            this.lblOnYear.Text = "Year:";
            // 
            // gpOffSettings
            // 
            this.gpOffSettings.AutoScroll = true;
            this.gpOffSettings.BackColor = System.Drawing.SystemColors.Control;
            this.gpOffSettings.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpOffSettings.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gpOffSettings.Controls.Add(this.chkSpecifyOnDuration);
            this.gpOffSettings.Controls.Add(this.nudSpecifyOnDuration);
            this.gpOffSettings.Controls.Add(this.nudOffSettingsYear);
            this.gpOffSettings.Controls.Add(this.gpOffMonthAndDaySettings);
            this.gpOffSettings.Controls.Add(this.lblOffYear);
            this.gpOffSettings.DrawTitleBox = false;
            this.gpOffSettings.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpOffSettings.Location = new System.Drawing.Point(11, 185);
            this.gpOffSettings.Name = "gpOffSettings";
            this.gpOffSettings.Size = new System.Drawing.Size(621, 190);
            this.gpOffSettings.Style.BackColor = System.Drawing.SystemColors.Control;
            this.gpOffSettings.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.gpOffSettings.Style.BackColorGradientAngle = 90;
            this.gpOffSettings.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpOffSettings.Style.BorderBottomWidth = 1;
            this.gpOffSettings.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpOffSettings.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpOffSettings.Style.BorderLeftWidth = 1;
            this.gpOffSettings.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpOffSettings.Style.BorderRightWidth = 1;
            this.gpOffSettings.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpOffSettings.Style.BorderTopWidth = 1;
            this.gpOffSettings.Style.CornerDiameter = 4;
            this.gpOffSettings.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpOffSettings.Style.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gpOffSettings.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gpOffSettings.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpOffSettings.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpOffSettings.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpOffSettings.TabIndex = 5;
            this.gpOffSettings.Tag = "TXT=OFF_SETTINGS_0;";
            this.gpOffSettings.Text = "OFF settings:";
            // 
            // chkSpecifyOnDuration
            // 
            this.chkSpecifyOnDuration.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSpecifyOnDuration.Location = new System.Drawing.Point(7, 134);
            this.chkSpecifyOnDuration.Name = "chkSpecifyOnDuration";
            this.chkSpecifyOnDuration.Size = new System.Drawing.Size(246, 19);
            this.chkSpecifyOnDuration.TabIndex = 3;
            this.chkSpecifyOnDuration.TabStop = false;
            this.chkSpecifyOnDuration.Tag = "TXT=SPECIFY_ON_DURATION_0;";
            this.chkSpecifyOnDuration.Text = "Specify ON duration:";
            this.chkSpecifyOnDuration.CheckedChanged += new System.EventHandler(this.chkSpecifyOnDuration_CheckedChanged);
            // 
            // nudSpecifyOnDuration
            // 
            this.nudSpecifyOnDuration.Increment = 1;
            this.nudSpecifyOnDuration.IsContinuosClick = true;
            this.nudSpecifyOnDuration.Location = new System.Drawing.Point(260, 134);
            this.nudSpecifyOnDuration.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nudSpecifyOnDuration.MaximumSize = new System.Drawing.Size(32768, 29);
            this.nudSpecifyOnDuration.MaxValue = 30;
            this.nudSpecifyOnDuration.MinimumSize = new System.Drawing.Size(0, 29);
            this.nudSpecifyOnDuration.MinValue = 1;
            this.nudSpecifyOnDuration.Name = "nudSpecifyOnDuration";
            this.nudSpecifyOnDuration.Size = new System.Drawing.Size(67, 29);
            this.nudSpecifyOnDuration.TabIndex = 120;
            this.nudSpecifyOnDuration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudSpecifyOnDuration.Value = 1;
            this.nudSpecifyOnDuration.ValueChanged += new System.EventHandler(this.nudSpecifyOnDuration_ValueChanged);
            // 
            // nudOffSettingsYear
            // 
            this.nudOffSettingsYear.Increment = 1;
            this.nudOffSettingsYear.IsContinuosClick = true;
            this.nudOffSettingsYear.Location = new System.Drawing.Point(61, 0);
            this.nudOffSettingsYear.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nudOffSettingsYear.MaximumSize = new System.Drawing.Size(32768, 29);
            this.nudOffSettingsYear.MaxValue = 2099;
            this.nudOffSettingsYear.MinimumSize = new System.Drawing.Size(0, 29);
            this.nudOffSettingsYear.MinValue = 2000;
            this.nudOffSettingsYear.Name = "nudOffSettingsYear";
            this.nudOffSettingsYear.Size = new System.Drawing.Size(62, 29);
            this.nudOffSettingsYear.TabIndex = 119;
            this.nudOffSettingsYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.nudOffSettingsYear.Value = 2099;
            this.nudOffSettingsYear.ValueChanged += new System.EventHandler(this.nudOffSettingsYear_ValueChanged);
            // 
            // gpOffMonthAndDaySettings
            // 
            this.gpOffMonthAndDaySettings.AutoScroll = true;
            this.gpOffMonthAndDaySettings.AutoSize = true;
            this.gpOffMonthAndDaySettings.BackColor = System.Drawing.SystemColors.Control;
            this.gpOffMonthAndDaySettings.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpOffMonthAndDaySettings.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gpOffMonthAndDaySettings.Controls.Add(this.nudOffSettingsDay);
            this.gpOffMonthAndDaySettings.Controls.Add(this.cmbOffSettingMonth);
            this.gpOffMonthAndDaySettings.Controls.Add(this.cmbOffDayOfWeekString);
            this.gpOffMonthAndDaySettings.Controls.Add(this.cmbOffDayOfWeekNumber);
            this.gpOffMonthAndDaySettings.Controls.Add(this.rdbOffDayOfWeek);
            this.gpOffMonthAndDaySettings.Controls.Add(this.rdbOffEndOfMonth);
            this.gpOffMonthAndDaySettings.Controls.Add(this.rdbOffDay);
            this.gpOffMonthAndDaySettings.Controls.Add(this.lblOffMonth);
            this.gpOffMonthAndDaySettings.DrawTitleBox = false;
            this.gpOffMonthAndDaySettings.Location = new System.Drawing.Point(4, 27);
            this.gpOffMonthAndDaySettings.Name = "gpOffMonthAndDaySettings";
            this.gpOffMonthAndDaySettings.Size = new System.Drawing.Size(587, 100);
            this.gpOffMonthAndDaySettings.Style.BackColor = System.Drawing.SystemColors.Control;
            this.gpOffMonthAndDaySettings.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.gpOffMonthAndDaySettings.Style.BackColorGradientAngle = 90;
            this.gpOffMonthAndDaySettings.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpOffMonthAndDaySettings.Style.BorderBottomWidth = 1;
            this.gpOffMonthAndDaySettings.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpOffMonthAndDaySettings.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpOffMonthAndDaySettings.Style.BorderLeftWidth = 1;
            this.gpOffMonthAndDaySettings.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpOffMonthAndDaySettings.Style.BorderRightWidth = 1;
            this.gpOffMonthAndDaySettings.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpOffMonthAndDaySettings.Style.BorderTopWidth = 1;
            this.gpOffMonthAndDaySettings.Style.CornerDiameter = 4;
            this.gpOffMonthAndDaySettings.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpOffMonthAndDaySettings.Style.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gpOffMonthAndDaySettings.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gpOffMonthAndDaySettings.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpOffMonthAndDaySettings.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpOffMonthAndDaySettings.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpOffMonthAndDaySettings.TabIndex = 1;
            this.gpOffMonthAndDaySettings.Tag = "TXT=MONTH_AND_DAY_SETTINGS_0;";
            this.gpOffMonthAndDaySettings.Text = " Month and Day Settings:";
            // 
            // nudOffSettingsDay
            // 
            this.nudOffSettingsDay.Increment = 1;
            this.nudOffSettingsDay.IsContinuosClick = true;
            this.nudOffSettingsDay.Location = new System.Drawing.Point(326, 0);
            this.nudOffSettingsDay.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nudOffSettingsDay.MaximumSize = new System.Drawing.Size(32768, 29);
            this.nudOffSettingsDay.MaxValue = 31;
            this.nudOffSettingsDay.MinimumSize = new System.Drawing.Size(0, 29);
            this.nudOffSettingsDay.MinValue = 1;
            this.nudOffSettingsDay.Name = "nudOffSettingsDay";
            this.nudOffSettingsDay.Size = new System.Drawing.Size(67, 29);
            this.nudOffSettingsDay.TabIndex = 119;
            this.nudOffSettingsDay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudOffSettingsDay.Value = 2;
            this.nudOffSettingsDay.ValueChanged += new System.EventHandler(this.nudOffSettingsDay_ValueChanged);
            // 
            // cmbOffSettingMonth
            // 
            this.cmbOffSettingMonth.DisplayMember = "Text";
            this.cmbOffSettingMonth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbOffSettingMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOffSettingMonth.FormattingEnabled = true;
            this.cmbOffSettingMonth.ItemHeight = 18;
            this.cmbOffSettingMonth.Location = new System.Drawing.Point(55, 0);
            this.cmbOffSettingMonth.Name = "cmbOffSettingMonth";
            this.cmbOffSettingMonth.Size = new System.Drawing.Size(122, 24);
            this.cmbOffSettingMonth.TabIndex = 0;
            this.cmbOffSettingMonth.SelectedIndexChanged += new System.EventHandler(this.cmbOffSettingMonth_SelectedIndexChanged);
            // 
            // cmbOffDayOfWeekString
            // 
            this.cmbOffDayOfWeekString.DisplayMember = "Text";
            this.cmbOffDayOfWeekString.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbOffDayOfWeekString.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOffDayOfWeekString.FormattingEnabled = true;
            this.cmbOffDayOfWeekString.ItemHeight = 18;
            this.cmbOffDayOfWeekString.Location = new System.Drawing.Point(444, 26);
            this.cmbOffDayOfWeekString.Name = "cmbOffDayOfWeekString";
            this.cmbOffDayOfWeekString.Size = new System.Drawing.Size(134, 24);
            this.cmbOffDayOfWeekString.TabIndex = 5;
            this.cmbOffDayOfWeekString.SelectedIndexChanged += new System.EventHandler(this.cmbOffDayOfWeek_SelectedIndexChanged);
            // 
            // cmbOffDayOfWeekNumber
            // 
            this.cmbOffDayOfWeekNumber.DisplayMember = "Text";
            this.cmbOffDayOfWeekNumber.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbOffDayOfWeekNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOffDayOfWeekNumber.FormattingEnabled = true;
            this.cmbOffDayOfWeekNumber.ItemHeight = 18;
            this.cmbOffDayOfWeekNumber.Location = new System.Drawing.Point(326, 25);
            this.cmbOffDayOfWeekNumber.Name = "cmbOffDayOfWeekNumber";
            this.cmbOffDayOfWeekNumber.Size = new System.Drawing.Size(102, 24);
            this.cmbOffDayOfWeekNumber.TabIndex = 4;
            this.cmbOffDayOfWeekNumber.SelectedIndexChanged += new System.EventHandler(this.cmbOffDateOfWeek_SelectedIndexChanged);
            // 
            // rdbOffDayOfWeek
            // 
            this.rdbOffDayOfWeek.AutoSize = true;
            this.rdbOffDayOfWeek.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbOffDayOfWeek.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbOffDayOfWeek.Location = new System.Drawing.Point(183, 28);
            this.rdbOffDayOfWeek.Name = "rdbOffDayOfWeek";
            this.rdbOffDayOfWeek.Size = new System.Drawing.Size(137, 21);
            this.rdbOffDayOfWeek.TabIndex = 3;
            this.rdbOffDayOfWeek.TabStop = false;
            this.rdbOffDayOfWeek.Tag = "TXT=DAY_OF_THE_WEEK_0;";
            this.rdbOffDayOfWeek.Text = "Day Of the week:";
            this.rdbOffDayOfWeek.CheckedChanged += new System.EventHandler(this.rdbOffDayOfWeek_CheckedChanged);
            // 
            // rdbOffDay
            // 
            this.rdbOffDay.AutoSize = true;
            this.rdbOffDay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbOffDay.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbOffDay.Location = new System.Drawing.Point(183, 1);
            this.rdbOffDay.Name = "rdbOffDay";
            this.rdbOffDay.Size = new System.Drawing.Size(56, 21);
            this.rdbOffDay.TabIndex = 1;
            this.rdbOffDay.TabStop = false;
            this.rdbOffDay.Tag = "TXT=DAY_0;";
            this.rdbOffDay.Text = "Day:";
            this.rdbOffDay.CheckedChanged += new System.EventHandler(this.rdbOffDay_CheckedChanged);
            // 
            // rdbOffEndOfMonth
            // 
            this.rdbOffEndOfMonth.AutoSize = true;
            this.rdbOffEndOfMonth.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbOffEndOfMonth.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbOffEndOfMonth.Location = new System.Drawing.Point(183, 55);
            this.rdbOffEndOfMonth.Name = "rdbOffEndOfMonth";
            this.rdbOffEndOfMonth.Size = new System.Drawing.Size(56, 21);
            this.rdbOffEndOfMonth.TabIndex = 1;
            this.rdbOffEndOfMonth.TabStop = false;
            this.rdbOffEndOfMonth.Tag = "TXT=END_OF_MONTH;";
            this.rdbOffEndOfMonth.Text = "End of month";
            this.rdbOffEndOfMonth.CheckedChanged += new System.EventHandler(this.rdbOffEndOfMonth_CheckedChanged);
            // 
            // lblOffMonth
            // 
            this.lblOffMonth.AutoSize = true;
            this.lblOffMonth.BackColor = System.Drawing.SystemColors.Control;
            this.lblOffMonth.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOffMonth.Location = new System.Drawing.Point(6, 1);
            this.lblOffMonth.Name = "lblOffMonth";
            this.lblOffMonth.Size = new System.Drawing.Size(51, 21);
            this.lblOffMonth.TabIndex = 118;
            this.lblOffMonth.Tag = "TXT=MONTH_0";
            this.lblOffMonth.Text = "Month:";
            // 
            // lblOffYear
            // 
            this.lblOffYear.AutoSize = true;
            this.lblOffYear.BackColor = System.Drawing.SystemColors.Control;
            this.lblOffYear.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOffYear.Location = new System.Drawing.Point(12, 1);
            this.lblOffYear.Name = "lblOffYear";
            this.lblOffYear.Size = new System.Drawing.Size(40, 21);
            this.lblOffYear.TabIndex = 118;
            this.lblOffYear.Tag = "TXT=YEAR_0;";
            this.lblOffYear.Text = "Year:";
            // 
            // chkYear
            // 
            this.chkYear.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkYear.Location = new System.Drawing.Point(485, 3);
            this.chkYear.Name = "chkYear";
            this.chkYear.Size = new System.Drawing.Size(83, 19);
            this.chkYear.TabIndex = 0;
            this.chkYear.Tag = "TXT=YEARLY_0;";
            this.chkYear.Text = "Yearly";
            this.chkYear.CheckedChanged += new System.EventHandler(this.chkYear_CheckedChanged);
            // 
            // chkMonth
            // 
            this.chkMonth.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkMonth.Location = new System.Drawing.Point(561, 3);
            this.chkMonth.Name = "chkMonth";
            this.chkMonth.Size = new System.Drawing.Size(82, 19);
            this.chkMonth.TabIndex = 1;
            this.chkMonth.Tag = "TXT=MONTHLY_0;";
            this.chkMonth.Text = "Monthly";
            this.chkMonth.CheckedChanged += new System.EventHandler(this.chkMonth_CheckedChanged);
            // 
            // YearlyParameterControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.chkMonth);
            this.Controls.Add(this.chkYear);
            this.Controls.Add(this.gpOffSettings);
            this.Controls.Add(this.gpOnSettings);
            this.Name = "YearlyParameterControl";
            this.Size = new System.Drawing.Size(645, 390);
            this.gpOnSettings.ResumeLayout(false);
            this.gpOnSettings.PerformLayout();
            this.gpOnMonthAndDaySettings.ResumeLayout(false);
            this.gpOnMonthAndDaySettings.PerformLayout();
            this.gpOffSettings.ResumeLayout(false);
            this.gpOffSettings.PerformLayout();
            this.gpOffMonthAndDaySettings.ResumeLayout(false);
            this.gpOffMonthAndDaySettings.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.GroupPanel gpOnSettings;
        private DevComponents.DotNetBar.LabelX lblOnYear;
        private DevComponents.DotNetBar.Controls.GroupPanel gpOnMonthAndDaySettings;
        private DevComponents.DotNetBar.LabelX lblOnMonth;
        private DevComponents.DotNetBar.Controls.CheckBoxX rdbOnDayOfWeek;
        private DevComponents.DotNetBar.Controls.CheckBoxX rdbOnDay;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdbOnEndOfMonth;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbOnDayOfWeekString;
        private DevComponents.DotNetBar.Controls.GroupPanel gpOffSettings;
        private DevComponents.DotNetBar.LabelX lblOffYear;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbOnSettingMonth;
        private DevComponents.DotNetBar.Controls.GroupPanel gpOffMonthAndDaySettings;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbOffSettingMonth;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbOffDayOfWeekString;
        private DevComponents.DotNetBar.Controls.CheckBoxX rdbOffDayOfWeek;
        private DevComponents.DotNetBar.Controls.CheckBoxX rdbOffDay;
        private DevComponents.DotNetBar.Controls.CheckBoxX rdbOffEndOfMonth;
        private DevComponents.DotNetBar.LabelX lblOffMonth;
        public WindLDR.UserControls.NumericUpDown nudOnSettingsYear;
        private WindLDR.UserControls.NumericUpDown nudSpecifyOnDuration;
        private WindLDR.UserControls.NumericUpDown nudOffSettingsYear;
        public WindLDR.UserControls.NumericUpDown nudOffSettingsDay;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkYear;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkMonth;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkSpecifyOnDuration;
        public WindLDR.UserControls.NumericUpDown nudOnSettingsDay;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbOnDayOfWeekNumber;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbOffDayOfWeekNumber;
    }
}
