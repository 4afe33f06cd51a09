namespace WindLDR.DialogManager
{
    partial class EmailDeviceProperty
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

        private void InitializeComponent()
        {
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.lblRepeat = new DevComponents.DotNetBar.LabelX();
            this.lblDigits = new DevComponents.DotNetBar.LabelX();
            this.nudDigits = new DevComponents.Editors.IntegerInput();
            this.nudRepeat = new DevComponents.Editors.IntegerInput();
            this.cmbDataType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblDataRegisterNo = new DevComponents.DotNetBar.LabelX();
            this.nudDataRegisterNo = new DevComponents.Editors.IntegerInput();
            this.lblDataType = new DevComponents.DotNetBar.LabelX();
            this.lblConversionType = new DevComponents.DotNetBar.LabelX();
            this.cmbConversionType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.nudDigits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRepeat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDataRegisterNo)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(133, 161);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(47, 161);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.TabIndex = 6;
            this.btnOk.Tag = "TXT=OK_0;";
            this.btnOk.Text = "OK";
            this.btnOk.ThemeAware = true;
            // 
            // lblRepeat
            // 
            this.lblRepeat.AutoSize = true;
            this.lblRepeat.BackColor = System.Drawing.SystemColors.Control;
            this.lblRepeat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRepeat.Location = new System.Drawing.Point(12, 72);
            this.lblRepeat.Name = "lblRepeat";
            this.lblRepeat.Size = new System.Drawing.Size(45, 17);
            this.lblRepeat.TabIndex = 115;
            this.lblRepeat.Tag = "TXT=REPEAT_1;";
            this.lblRepeat.Text = "Repeat:";
            // 
            // lblDigits
            // 
            this.lblDigits.AutoSize = true;
            this.lblDigits.BackColor = System.Drawing.SystemColors.Control;
            this.lblDigits.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDigits.Location = new System.Drawing.Point(12, 127);
            this.lblDigits.Name = "lblDigits";
            this.lblDigits.Size = new System.Drawing.Size(38, 17);
            this.lblDigits.TabIndex = 114;
            this.lblDigits.Tag = "TXT=IDS_DIGITS_1;";
            this.lblDigits.Text = "Digits:";
            // 
            // nudDigits
            // 
            this.nudDigits.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudDigits.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudDigits.Location = new System.Drawing.Point(124, 123);
            this.nudDigits.MaxValue = 7;
            this.nudDigits.MinValue = 1;
            this.nudDigits.Name = "nudDigits";
            this.nudDigits.ShowUpDown = true;
            this.nudDigits.Size = new System.Drawing.Size(61, 21);
            this.nudDigits.TabIndex = 5;
            this.nudDigits.Value = 7;
            // 
            // nudRepeat
            // 
            this.nudRepeat.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudRepeat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudRepeat.Location = new System.Drawing.Point(124, 67);
            this.nudRepeat.MaxValue = 31;
            this.nudRepeat.MinValue = 1;
            this.nudRepeat.Name = "nudRepeat";
            this.nudRepeat.ShowUpDown = true;
            this.nudRepeat.Size = new System.Drawing.Size(61, 21);
            this.nudRepeat.TabIndex = 3;
            this.nudRepeat.Value = 1;
            // 
            // cmbDataType
            // 
            this.cmbDataType.DisplayMember = "Text";
            this.cmbDataType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataType.FormattingEnabled = true;
            this.cmbDataType.ItemHeight = 15;
            this.cmbDataType.Location = new System.Drawing.Point(123, 40);
            this.cmbDataType.MaxDropDownItems = 10;
            this.cmbDataType.Name = "cmbDataType";
            this.cmbDataType.Size = new System.Drawing.Size(120, 21);
            this.cmbDataType.TabIndex = 2;
            this.cmbDataType.SelectedIndexChanged += new System.EventHandler(this.cmbDataType_SelectedIndexChanged);
            // 
            // lblDataRegisterNo
            // 
            this.lblDataRegisterNo.AutoSize = true;
            this.lblDataRegisterNo.BackColor = System.Drawing.SystemColors.Control;
            this.lblDataRegisterNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataRegisterNo.Location = new System.Drawing.Point(12, 17);
            this.lblDataRegisterNo.Name = "lblDataRegisterNo";
            this.lblDataRegisterNo.Size = new System.Drawing.Size(46, 17);
            this.lblDataRegisterNo.TabIndex = 121;
            this.lblDataRegisterNo.Tag = "TXT=DR_NO_0;";
            this.lblDataRegisterNo.Text = "DR No.:";
            // 
            // nudDataRegisterNo
            // 
            this.nudDataRegisterNo.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudDataRegisterNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudDataRegisterNo.Location = new System.Drawing.Point(123, 13);
            this.nudDataRegisterNo.MaxValue = 269999;
            this.nudDataRegisterNo.MinValue = 0;
            this.nudDataRegisterNo.Name = "nudDataRegisterNo";
            this.nudDataRegisterNo.ShowUpDown = true;
            this.nudDataRegisterNo.Size = new System.Drawing.Size(62, 21);
            this.nudDataRegisterNo.TabIndex = 1;
            // 
            // lblDataType
            // 
            this.lblDataType.AutoSize = true;
            this.lblDataType.BackColor = System.Drawing.SystemColors.Control;
            this.lblDataType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataType.Location = new System.Drawing.Point(12, 44);
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.Size = new System.Drawing.Size(62, 17);
            this.lblDataType.TabIndex = 123;
            this.lblDataType.Tag = "TXT=DATATYPE_0;";
            this.lblDataType.Text = "Data Type:";
            // 
            // lblConversionType
            // 
            this.lblConversionType.AutoSize = true;
            this.lblConversionType.BackColor = System.Drawing.SystemColors.Control;
            this.lblConversionType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblConversionType.Location = new System.Drawing.Point(12, 100);
            this.lblConversionType.Name = "lblConversionType";
            this.lblConversionType.Size = new System.Drawing.Size(93, 17);
            this.lblConversionType.TabIndex = 125;
            this.lblConversionType.Tag = "TXT=CONVERSION_TYPE_1;";
            this.lblConversionType.Text = "Conversion Type:";
            // 
            // cmbConversionType
            // 
            this.cmbConversionType.DisplayMember = "Text";
            this.cmbConversionType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbConversionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConversionType.FormattingEnabled = true;
            this.cmbConversionType.ItemHeight = 15;
            this.cmbConversionType.Location = new System.Drawing.Point(123, 96);
            this.cmbConversionType.MaxDropDownItems = 10;
            this.cmbConversionType.Name = "cmbConversionType";
            this.cmbConversionType.Size = new System.Drawing.Size(120, 21);
            this.cmbConversionType.TabIndex = 3;
            // 
            // EmailDeviceProperty
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(254, 194);
            this.Controls.Add(this.lblConversionType);
            this.Controls.Add(this.cmbConversionType);
            this.Controls.Add(this.lblDataType);
            this.Controls.Add(this.nudDataRegisterNo);
            this.Controls.Add(this.lblDataRegisterNo);
            this.Controls.Add(this.cmbDataType);
            this.Controls.Add(this.nudRepeat);
            this.Controls.Add(this.nudDigits);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblRepeat);
            this.Controls.Add(this.lblDigits);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EmailDeviceProperty";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=VARIABLE_DATA_REGISTER_0;";
            this.Text = "Variable (Data Register)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EmailDeviceProperty_FormClosing);
            this.Load += new System.EventHandler(this.EmailDeviceProperty_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudDigits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRepeat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDataRegisterNo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private DevComponents.DotNetBar.LabelX lblRepeat;
        private DevComponents.DotNetBar.LabelX lblDigits;
        private DevComponents.Editors.IntegerInput nudDigits;
        private DevComponents.Editors.IntegerInput nudRepeat;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbDataType;
        private DevComponents.DotNetBar.LabelX lblDataRegisterNo;
        private DevComponents.Editors.IntegerInput nudDataRegisterNo;
        private DevComponents.DotNetBar.LabelX lblDataType;
        private DevComponents.DotNetBar.LabelX lblConversionType;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbConversionType;
    }
}
