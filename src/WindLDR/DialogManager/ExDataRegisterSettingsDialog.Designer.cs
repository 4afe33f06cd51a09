namespace WindLDR.DialogManager
{
    partial class ExDataRegisterSettingsDialog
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpExDataRegSettings = new DevComponents.DotNetBar.ItemPanel();
            this.btnCopyRange2To1 = new DevComponents.DotNetBar.ButtonX();
            this.btnCopyRange1To2 = new DevComponents.DotNetBar.ButtonX();
            this.btnFileWrite = new DevComponents.DotNetBar.ButtonX();
            this.btnFileRead = new DevComponents.DotNetBar.ButtonX();
            this.txtQuantityPresetRange2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtDRNoPresetRange2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblQuantity2 = new DevComponents.DotNetBar.LabelX();
            this.lblDRNo2 = new DevComponents.DotNetBar.LabelX();
            this.chkUsePresetRange2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtBackupRelayPresetRange1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtInitializingRelayPresetRange1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblMIRelay1 = new DevComponents.DotNetBar.LabelX();
            this.lblMBRelay1 = new DevComponents.DotNetBar.LabelX();
            this.txtQuantityPresetRange1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtDRNoPresetRange1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblQuantity1 = new DevComponents.DotNetBar.LabelX();
            this.lblDRNo1 = new DevComponents.DotNetBar.LabelX();
            this.chkUsePresetRange1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpPresetRange1 = new System.Windows.Forms.GroupBox();
            this.chkUseInitializingRelayPresetRange1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkUseBackupRelayPresetRange1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnEditPresetRange1 = new DevComponents.DotNetBar.ButtonX();
            this.grpPresetRange2 = new System.Windows.Forms.GroupBox();
            this.chkUseInitializingRelayPresetRange2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkUseBackupRelayPresetRange2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnEditPresetRange2 = new DevComponents.DotNetBar.ButtonX();
            this.txtInitializingRelayPresetRange2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblMIRelay2 = new DevComponents.DotNetBar.LabelX();
            this.lblMBRelay2 = new DevComponents.DotNetBar.LabelX();
            this.txtBackupRelayPresetRange2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.grpExDataRegSettings.SuspendLayout();
            this.grpPresetRange1.SuspendLayout();
            this.grpPresetRange2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpExDataRegSettings
            // 
            this.grpExDataRegSettings.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.grpExDataRegSettings.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpExDataRegSettings.BackgroundStyle.BorderBottomColor = System.Drawing.SystemColors.ControlDark;
            this.grpExDataRegSettings.BackgroundStyle.BorderBottomWidth = 1;
            this.grpExDataRegSettings.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            this.grpExDataRegSettings.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpExDataRegSettings.BackgroundStyle.BorderLeftColor = System.Drawing.SystemColors.ControlDark;
            this.grpExDataRegSettings.BackgroundStyle.BorderLeftWidth = 1;
            this.grpExDataRegSettings.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpExDataRegSettings.BackgroundStyle.BorderRightColor = System.Drawing.SystemColors.ControlDark;
            this.grpExDataRegSettings.BackgroundStyle.BorderRightWidth = 1;
            this.grpExDataRegSettings.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpExDataRegSettings.BackgroundStyle.BorderTopColor = System.Drawing.SystemColors.ControlDark;
            this.grpExDataRegSettings.BackgroundStyle.BorderTopWidth = 1;
            this.grpExDataRegSettings.BackgroundStyle.PaddingBottom = 1;
            this.grpExDataRegSettings.BackgroundStyle.PaddingLeft = 1;
            this.grpExDataRegSettings.BackgroundStyle.PaddingRight = 1;
            this.grpExDataRegSettings.BackgroundStyle.PaddingTop = 1;
            this.grpExDataRegSettings.Controls.Add(this.btnCopyRange2To1);
            this.grpExDataRegSettings.Controls.Add(this.btnCopyRange1To2);
            this.grpExDataRegSettings.Controls.Add(this.btnFileWrite);
            this.grpExDataRegSettings.Controls.Add(this.btnFileRead);
            this.grpExDataRegSettings.Controls.Add(this.txtQuantityPresetRange2);
            this.grpExDataRegSettings.Controls.Add(this.txtDRNoPresetRange2);
            this.grpExDataRegSettings.Controls.Add(this.lblQuantity2);
            this.grpExDataRegSettings.Controls.Add(this.lblDRNo2);
            this.grpExDataRegSettings.Controls.Add(this.chkUsePresetRange2);
            this.grpExDataRegSettings.Controls.Add(this.lblMIRelay1);
            this.grpExDataRegSettings.Controls.Add(this.lblMBRelay1);
            this.grpExDataRegSettings.Controls.Add(this.txtQuantityPresetRange1);
            this.grpExDataRegSettings.Controls.Add(this.txtDRNoPresetRange1);
            this.grpExDataRegSettings.Controls.Add(this.lblQuantity1);
            this.grpExDataRegSettings.Controls.Add(this.lblDRNo1);
            this.grpExDataRegSettings.Controls.Add(this.chkUsePresetRange1);
            this.grpExDataRegSettings.Controls.Add(this.grpPresetRange1);
            this.grpExDataRegSettings.Controls.Add(this.grpPresetRange2);
            this.grpExDataRegSettings.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.grpExDataRegSettings.Location = new System.Drawing.Point(6, 6);
            this.grpExDataRegSettings.Name = "grpExDataRegSettings";
            this.grpExDataRegSettings.Size = new System.Drawing.Size(549, 264);
            this.grpExDataRegSettings.TabIndex = 2;
            this.grpExDataRegSettings.TabStop = false;
            // 
            // btnCopyRange2To1
            // 
            this.btnCopyRange2To1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCopyRange2To1.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCopyRange2To1.Location = new System.Drawing.Point(417, 112);
            this.btnCopyRange2To1.Name = "btnCopyRange2To1";
            this.btnCopyRange2To1.Size = new System.Drawing.Size(117, 35);
            this.btnCopyRange2To1.TabIndex = 11;
            this.btnCopyRange2To1.Tag = "TXT=COPY_RANGE_2_TO_1_0;";
            this.btnCopyRange2To1.Text = "Copy Range 2 to 1";
            this.btnCopyRange2To1.ThemeAware = true;
            this.btnCopyRange2To1.Click += new System.EventHandler(this.btnCopyRange2To1_Click);
            // 
            // btnCopyRange1To2
            // 
            this.btnCopyRange1To2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCopyRange1To2.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCopyRange1To2.Location = new System.Drawing.Point(417, 71);
            this.btnCopyRange1To2.Name = "btnCopyRange1To2";
            this.btnCopyRange1To2.Size = new System.Drawing.Size(117, 34);
            this.btnCopyRange1To2.TabIndex = 10;
            this.btnCopyRange1To2.Tag = "TXT=COPY_RANGE_1_TO_2_0;";
            this.btnCopyRange1To2.Text = "Copy Range 1 to 2";
            this.btnCopyRange1To2.ThemeAware = true;
            this.btnCopyRange1To2.Click += new System.EventHandler(this.btnCopyRange1To2_Click);
            // 
            // btnFileWrite
            // 
            this.btnFileWrite.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFileWrite.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnFileWrite.Location = new System.Drawing.Point(417, 40);
            this.btnFileWrite.Name = "btnFileWrite";
            this.btnFileWrite.Size = new System.Drawing.Size(117, 24);
            this.btnFileWrite.TabIndex = 8;
            this.btnFileWrite.Tag = "TXT=FILE_WRITE_0;";
            this.btnFileWrite.Text = "File &Write";
            this.btnFileWrite.ThemeAware = true;
            this.btnFileWrite.Click += new System.EventHandler(this.btnFileWrite_Click);
            // 
            // btnFileRead
            // 
            this.btnFileRead.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFileRead.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnFileRead.Location = new System.Drawing.Point(417, 9);
            this.btnFileRead.Name = "btnFileRead";
            this.btnFileRead.Size = new System.Drawing.Size(117, 24);
            this.btnFileRead.TabIndex = 9;
            this.btnFileRead.Tag = "TXT=FILE_READ_0;";
            this.btnFileRead.Text = "File &Read";
            this.btnFileRead.ThemeAware = true;
            this.btnFileRead.Click += new System.EventHandler(this.btnFileRead_Click);
            // 
            // txtQuantityPresetRange2
            // 
            this.txtQuantityPresetRange2.Border.Class = "TextBoxBorder";
            this.txtQuantityPresetRange2.Location = new System.Drawing.Point(254, 156);
            this.txtQuantityPresetRange2.Name = "txtQuantityPresetRange2";
            this.txtQuantityPresetRange2.Size = new System.Drawing.Size(56, 21);
            this.txtQuantityPresetRange2.TabIndex = 6;
            this.txtQuantityPresetRange2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textbox_KeyPress);
            this.txtQuantityPresetRange2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textbox_KeyDown);
            // 
            // txtDRNoPresetRange2
            // 
            this.txtDRNoPresetRange2.Border.Class = "TextBoxBorder";
            this.txtDRNoPresetRange2.Location = new System.Drawing.Point(110, 156);
            this.txtDRNoPresetRange2.Name = "txtDRNoPresetRange2";
            this.txtDRNoPresetRange2.Size = new System.Drawing.Size(56, 21);
            this.txtDRNoPresetRange2.TabIndex = 5;
            this.txtDRNoPresetRange2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textbox_KeyPress);
            this.txtDRNoPresetRange2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textbox_KeyDown);
            // 
            // lblQuantity2
            // 
            this.lblQuantity2.AutoSize = true;
            this.lblQuantity2.Location = new System.Drawing.Point(202, 159);
            this.lblQuantity2.Name = "lblQuantity2";
            this.lblQuantity2.Size = new System.Drawing.Size(44, 16);
            this.lblQuantity2.TabIndex = 20;
            this.lblQuantity2.Tag = "TXT=QUANTITY_0;";
            this.lblQuantity2.Text = "Quantity";
            // 
            // lblDRNo2
            // 
            this.lblDRNo2.AutoSize = true;
            this.lblDRNo2.Location = new System.Drawing.Point(32, 160);
            this.lblDRNo2.Name = "lblDRNo2";
            this.lblDRNo2.Size = new System.Drawing.Size(37, 16);
            this.lblDRNo2.TabIndex = 21;
            this.lblDRNo2.Tag = "TXT=DR_NO_0;";
            this.lblDRNo2.Text = "DR No.";
            // 
            // chkUsePresetRange2
            // 
            this.chkUsePresetRange2.AutoSize = true;
            this.chkUsePresetRange2.Location = new System.Drawing.Point(32, 135);
            this.chkUsePresetRange2.Name = "chkUsePresetRange2";
            this.chkUsePresetRange2.Size = new System.Drawing.Size(118, 16);
            this.chkUsePresetRange2.TabIndex = 1;
            this.chkUsePresetRange2.Tag = "TXT=USE_PRESET_RANGE_2_0;";
            this.chkUsePresetRange2.Text = "Use Preset Range 2";
            this.chkUsePresetRange2.CheckedChanged += new System.EventHandler(this.chkUsePresetRange2_CheckedChanged);
            // 
            // txtBackupRelayPresetRange1
            // 
            this.txtBackupRelayPresetRange1.Border.Class = "TextBoxBorder";
            this.txtBackupRelayPresetRange1.Location = new System.Drawing.Point(246, 88);
            this.txtBackupRelayPresetRange1.Name = "txtBackupRelayPresetRange1";
            this.txtBackupRelayPresetRange1.Size = new System.Drawing.Size(56, 21);
            this.txtBackupRelayPresetRange1.TabIndex = 3;
            this.txtBackupRelayPresetRange1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textbox_KeyPress);
            this.txtBackupRelayPresetRange1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textbox_KeyDown);
            // 
            // txtInitializingRelayPresetRange1
            // 
            this.txtInitializingRelayPresetRange1.Border.Class = "TextBoxBorder";
            this.txtInitializingRelayPresetRange1.Location = new System.Drawing.Point(245, 61);
            this.txtInitializingRelayPresetRange1.Name = "txtInitializingRelayPresetRange1";
            this.txtInitializingRelayPresetRange1.Size = new System.Drawing.Size(56, 21);
            this.txtInitializingRelayPresetRange1.TabIndex = 1;
            this.txtInitializingRelayPresetRange1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textbox_KeyPress);
            this.txtInitializingRelayPresetRange1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textbox_KeyDown);
            // 
            // lblMIRelay1
            // 
            this.lblMIRelay1.AutoSize = true;
            this.lblMIRelay1.Location = new System.Drawing.Point(244, 72);
            this.lblMIRelay1.Name = "lblMIRelay1";
            this.lblMIRelay1.Size = new System.Drawing.Size(11, 16);
            this.lblMIRelay1.TabIndex = 19;
            this.lblMIRelay1.Tag = "TXT=M_0;";
            this.lblMIRelay1.Text = "M";
            // 
            // lblMBRelay1
            // 
            this.lblMBRelay1.AutoSize = true;
            this.lblMBRelay1.Location = new System.Drawing.Point(244, 96);
            this.lblMBRelay1.Name = "lblMBRelay1";
            this.lblMBRelay1.Size = new System.Drawing.Size(11, 16);
            this.lblMBRelay1.TabIndex = 21;
            this.lblMBRelay1.Tag = "TXT=M_0;";
            this.lblMBRelay1.Text = "M";
            // 
            // txtQuantityPresetRange1
            // 
            this.txtQuantityPresetRange1.Border.Class = "TextBoxBorder";
            this.txtQuantityPresetRange1.Location = new System.Drawing.Point(254, 35);
            this.txtQuantityPresetRange1.Name = "txtQuantityPresetRange1";
            this.txtQuantityPresetRange1.Size = new System.Drawing.Size(56, 21);
            this.txtQuantityPresetRange1.TabIndex = 3;
            this.txtQuantityPresetRange1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textbox_KeyPress);
            this.txtQuantityPresetRange1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textbox_KeyDown);
            // 
            // txtDRNoPresetRange1
            // 
            this.txtDRNoPresetRange1.Border.Class = "TextBoxBorder";
            this.txtDRNoPresetRange1.Location = new System.Drawing.Point(110, 35);
            this.txtDRNoPresetRange1.Name = "txtDRNoPresetRange1";
            this.txtDRNoPresetRange1.Size = new System.Drawing.Size(56, 21);
            this.txtDRNoPresetRange1.TabIndex = 2;
            this.txtDRNoPresetRange1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textbox_KeyPress);
            this.txtDRNoPresetRange1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textbox_KeyDown);
            // 
            // lblQuantity1
            // 
            this.lblQuantity1.AutoSize = true;
            this.lblQuantity1.Location = new System.Drawing.Point(202, 38);
            this.lblQuantity1.Name = "lblQuantity1";
            this.lblQuantity1.Size = new System.Drawing.Size(44, 16);
            this.lblQuantity1.TabIndex = 13;
            this.lblQuantity1.Tag = "TXT=QUANTITY_0;";
            this.lblQuantity1.Text = "Quantity";
            // 
            // lblDRNo1
            // 
            this.lblDRNo1.AutoSize = true;
            this.lblDRNo1.Location = new System.Drawing.Point(32, 38);
            this.lblDRNo1.Name = "lblDRNo1";
            this.lblDRNo1.Size = new System.Drawing.Size(37, 16);
            this.lblDRNo1.TabIndex = 14;
            this.lblDRNo1.Tag = "TXT=DR_NO_0;";
            this.lblDRNo1.Text = "DR No.";
            // 
            // chkUsePresetRange1
            // 
            this.chkUsePresetRange1.AutoSize = true;
            this.chkUsePresetRange1.Location = new System.Drawing.Point(30, 9);
            this.chkUsePresetRange1.Name = "chkUsePresetRange1";
            this.chkUsePresetRange1.Size = new System.Drawing.Size(118, 16);
            this.chkUsePresetRange1.TabIndex = 0;
            this.chkUsePresetRange1.Tag = "TXT=USE_PRESET_RANGE_1_0;";
            this.chkUsePresetRange1.Text = "Use Preset Range 1";
            this.chkUsePresetRange1.CheckedChanged += new System.EventHandler(this.chkUsePresetRange1_CheckedChanged);
            // 
            // grpPresetRange1
            // 
            this.grpPresetRange1.Controls.Add(this.chkUseInitializingRelayPresetRange1);
            this.grpPresetRange1.Controls.Add(this.chkUseBackupRelayPresetRange1);
            this.grpPresetRange1.Controls.Add(this.btnEditPresetRange1);
            this.grpPresetRange1.Controls.Add(this.txtInitializingRelayPresetRange1);
            this.grpPresetRange1.Controls.Add(this.txtBackupRelayPresetRange1);
            this.grpPresetRange1.Location = new System.Drawing.Point(16, 9);
            this.grpPresetRange1.Name = "grpPresetRange1";
            this.grpPresetRange1.Size = new System.Drawing.Size(395, 120);
            this.grpPresetRange1.TabIndex = 4;
            this.grpPresetRange1.TabStop = false;
            this.grpPresetRange1.Tag = "";
            // 
            // chkUseInitializingRelayPresetRange1
            // 
            this.chkUseInitializingRelayPresetRange1.AutoSize = true;
            this.chkUseInitializingRelayPresetRange1.Location = new System.Drawing.Point(14, 61);
            this.chkUseInitializingRelayPresetRange1.Name = "chkUseInitializingRelayPresetRange1";
            this.chkUseInitializingRelayPresetRange1.Size = new System.Drawing.Size(123, 16);
            this.chkUseInitializingRelayPresetRange1.TabIndex = 0;
            this.chkUseInitializingRelayPresetRange1.Tag = "TXT=USE_INITIALIZING_RELAY_0;";
            this.chkUseInitializingRelayPresetRange1.Text = "Use Initializing Relay";
            this.chkUseInitializingRelayPresetRange1.CheckedChanged += new System.EventHandler(this.chkUseInitializingRelayPresetRange1_CheckedChanged);
            // 
            // chkUseBackupRelayPresetRange1
            // 
            this.chkUseBackupRelayPresetRange1.AutoSize = true;
            this.chkUseBackupRelayPresetRange1.Location = new System.Drawing.Point(14, 87);
            this.chkUseBackupRelayPresetRange1.Name = "chkUseBackupRelayPresetRange1";
            this.chkUseBackupRelayPresetRange1.Size = new System.Drawing.Size(109, 16);
            this.chkUseBackupRelayPresetRange1.TabIndex = 2;
            this.chkUseBackupRelayPresetRange1.Tag = "TXT=USE_BACKUP_RELAY_0;";
            this.chkUseBackupRelayPresetRange1.Text = "Use Backup Relay";
            this.chkUseBackupRelayPresetRange1.CheckedChanged += new System.EventHandler(this.chkUseBackupRelayPresetRange1_CheckedChanged);
            // 
            // btnEditPresetRange1
            // 
            this.btnEditPresetRange1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEditPresetRange1.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnEditPresetRange1.Location = new System.Drawing.Point(314, 82);
            this.btnEditPresetRange1.Name = "btnEditPresetRange1";
            this.btnEditPresetRange1.Size = new System.Drawing.Size(72, 24);
            this.btnEditPresetRange1.TabIndex = 4;
            this.btnEditPresetRange1.Tag = "TXT=EDIT_0;";
            this.btnEditPresetRange1.Text = "Edit";
            this.btnEditPresetRange1.ThemeAware = true;
            this.btnEditPresetRange1.Click += new System.EventHandler(this.btnEditPresetRange1_Click);
            // 
            // grpPresetRange2
            // 
            this.grpPresetRange2.Controls.Add(this.chkUseInitializingRelayPresetRange2);
            this.grpPresetRange2.Controls.Add(this.chkUseBackupRelayPresetRange2);
            this.grpPresetRange2.Controls.Add(this.btnEditPresetRange2);
            this.grpPresetRange2.Controls.Add(this.txtInitializingRelayPresetRange2);
            this.grpPresetRange2.Controls.Add(this.lblMIRelay2);
            this.grpPresetRange2.Controls.Add(this.lblMBRelay2);
            this.grpPresetRange2.Controls.Add(this.txtBackupRelayPresetRange2);
            this.grpPresetRange2.Location = new System.Drawing.Point(16, 135);
            this.grpPresetRange2.Name = "grpPresetRange2";
            this.grpPresetRange2.Size = new System.Drawing.Size(395, 112);
            this.grpPresetRange2.TabIndex = 7;
            this.grpPresetRange2.TabStop = false;
            this.grpPresetRange2.Tag = "";
            // 
            // chkUseInitializingRelayPresetRange2
            // 
            this.chkUseInitializingRelayPresetRange2.AutoSize = true;
            this.chkUseInitializingRelayPresetRange2.Location = new System.Drawing.Point(16, 58);
            this.chkUseInitializingRelayPresetRange2.Name = "chkUseInitializingRelayPresetRange2";
            this.chkUseInitializingRelayPresetRange2.Size = new System.Drawing.Size(123, 16);
            this.chkUseInitializingRelayPresetRange2.TabIndex = 0;
            this.chkUseInitializingRelayPresetRange2.Tag = "TXT=USE_INITIALIZING_RELAY_0;";
            this.chkUseInitializingRelayPresetRange2.Text = "Use Initializing Relay";
            this.chkUseInitializingRelayPresetRange2.CheckedChanged += new System.EventHandler(this.chkUseInitializingRelayPresetRange2_CheckedChanged);
            // 
            // chkUseBackupRelayPresetRange2
            // 
            this.chkUseBackupRelayPresetRange2.AutoSize = true;
            this.chkUseBackupRelayPresetRange2.Location = new System.Drawing.Point(16, 82);
            this.chkUseBackupRelayPresetRange2.Name = "chkUseBackupRelayPresetRange2";
            this.chkUseBackupRelayPresetRange2.Size = new System.Drawing.Size(109, 16);
            this.chkUseBackupRelayPresetRange2.TabIndex = 2;
            this.chkUseBackupRelayPresetRange2.Tag = "TXT=USE_BACKUP_RELAY_0;";
            this.chkUseBackupRelayPresetRange2.Text = "Use Backup Relay";
            this.chkUseBackupRelayPresetRange2.CheckedChanged += new System.EventHandler(this.chkUseBackupRelayPresetRange2_CheckedChanged);
            // 
            // btnEditPresetRange2
            // 
            this.btnEditPresetRange2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEditPresetRange2.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnEditPresetRange2.Location = new System.Drawing.Point(314, 77);
            this.btnEditPresetRange2.Name = "btnEditPresetRange2";
            this.btnEditPresetRange2.Size = new System.Drawing.Size(72, 24);
            this.btnEditPresetRange2.TabIndex = 4;
            this.btnEditPresetRange2.Tag = "TXT=EDIT_0;";
            this.btnEditPresetRange2.Text = "Edit";
            this.btnEditPresetRange2.ThemeAware = true;
            this.btnEditPresetRange2.Click += new System.EventHandler(this.btnEditPresetRange2_Click);
            // 
            // txtInitializingRelayPresetRange2
            // 
            this.txtInitializingRelayPresetRange2.Border.Class = "TextBoxBorder";
            this.txtInitializingRelayPresetRange2.Location = new System.Drawing.Point(246, 58);
            this.txtInitializingRelayPresetRange2.Name = "txtInitializingRelayPresetRange2";
            this.txtInitializingRelayPresetRange2.Size = new System.Drawing.Size(56, 21);
            this.txtInitializingRelayPresetRange2.TabIndex = 1;
            this.txtInitializingRelayPresetRange2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textbox_KeyPress);
            this.txtInitializingRelayPresetRange2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textbox_KeyDown);
            // 
            // lblMIRelay2
            // 
            this.lblMIRelay2.AutoSize = true;
            this.lblMIRelay2.Location = new System.Drawing.Point(226, 60);
            this.lblMIRelay2.Name = "lblMIRelay2";
            this.lblMIRelay2.Size = new System.Drawing.Size(11, 16);
            this.lblMIRelay2.TabIndex = 24;
            this.lblMIRelay2.Tag = "TXT=M_0;";
            this.lblMIRelay2.Text = "M";
            // 
            // lblMBRelay2
            // 
            this.lblMBRelay2.AutoSize = true;
            this.lblMBRelay2.Location = new System.Drawing.Point(226, 84);
            this.lblMBRelay2.Name = "lblMBRelay2";
            this.lblMBRelay2.Size = new System.Drawing.Size(11, 16);
            this.lblMBRelay2.TabIndex = 25;
            this.lblMBRelay2.Tag = "TXT=M_0;";
            this.lblMBRelay2.Text = "M";
            // 
            // txtBackupRelayPresetRange2
            // 
            this.txtBackupRelayPresetRange2.Border.Class = "TextBoxBorder";
            this.txtBackupRelayPresetRange2.Location = new System.Drawing.Point(246, 82);
            this.txtBackupRelayPresetRange2.Name = "txtBackupRelayPresetRange2";
            this.txtBackupRelayPresetRange2.Size = new System.Drawing.Size(56, 21);
            this.txtBackupRelayPresetRange2.TabIndex = 3;
            this.txtBackupRelayPresetRange2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textbox_KeyPress);
            this.txtBackupRelayPresetRange2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textbox_KeyDown);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(393, 276);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 0;
            this.btnOK.Tag = "TXT=OK_0;";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(479, 276);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ExDataRegisterSettingsDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(567, 308);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpExDataRegSettings);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExDataRegisterSettingsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=EXPANSION_DATA_REGISTER_SETTINGS_0;";
            this.Text = "Expansion Data Register Settings";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.btnHelp_Click);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExDataRegisterSettingsDialog_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ExDataRegisterSettingsDialog_KeyDown);
            this.Load += new System.EventHandler(this.ExDataRegisterSettingsDialog_Load);
            this.grpExDataRegSettings.ResumeLayout(false);
            this.grpExDataRegSettings.PerformLayout();
            this.grpPresetRange1.ResumeLayout(false);
            this.grpPresetRange1.PerformLayout();
            this.grpPresetRange2.ResumeLayout(false);
            this.grpPresetRange2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.ItemPanel grpExDataRegSettings;
        private System.Windows.Forms.GroupBox grpPresetRange2;
        private System.Windows.Forms.GroupBox grpPresetRange1;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkUsePresetRange1;
        private DevComponents.DotNetBar.LabelX lblDRNo1;
        private DevComponents.DotNetBar.LabelX lblQuantity1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDRNoPresetRange1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtQuantityPresetRange1;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkUseBackupRelayPresetRange1;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkUseInitializingRelayPresetRange1;
        private DevComponents.DotNetBar.LabelX lblMIRelay1;
        private DevComponents.DotNetBar.LabelX lblMBRelay1;
        private DevComponents.DotNetBar.LabelX lblMBRelay2;
        private DevComponents.DotNetBar.LabelX lblMIRelay2;
        private DevComponents.DotNetBar.ButtonX btnEditPresetRange1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBackupRelayPresetRange1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtInitializingRelayPresetRange1;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkUseBackupRelayPresetRange2;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkUseInitializingRelayPresetRange2;
        private DevComponents.DotNetBar.LabelX lblQuantity2;
        private DevComponents.DotNetBar.LabelX lblDRNo2;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkUsePresetRange2;
        private DevComponents.DotNetBar.ButtonX btnEditPresetRange2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBackupRelayPresetRange2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtInitializingRelayPresetRange2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtQuantityPresetRange2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDRNoPresetRange2;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCopyRange1To2;
        private DevComponents.DotNetBar.ButtonX btnCopyRange2To1;
        private DevComponents.DotNetBar.ButtonX btnFileWrite;
        private DevComponents.DotNetBar.ButtonX btnFileRead;
        private DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
