namespace WindLDR.DialogManager
{
    partial class FT1ADIOCartridgesSettingsDialog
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.lblInputFilters = new DevComponents.DotNetBar.LabelX();
            this.inputFilters = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.InputFilterText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputFilter0 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.InputFilter1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.InputFilter2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.InputFilter3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.lblCartridgeName = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.inputFilters)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(352, 121);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            this.btnCancel.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btnCancel_PreviewKeyDown);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.Location = new System.Drawing.Point(266, 121);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 2;
            this.btnOK.Tag = "TXT=OK_0;";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnOK.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btnOK_PreviewKeyDown);
            // 
            // lblInputFilters
            // 
            this.lblInputFilters.AutoSize = true;
            // 
            // 
            // 
            this.lblInputFilters.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblInputFilters.Location = new System.Drawing.Point(12, 35);
            this.lblInputFilters.Name = "lblInputFilters";
            this.lblInputFilters.Size = new System.Drawing.Size(109, 17);
            this.lblInputFilters.TabIndex = 5;
            this.lblInputFilters.Tag = "TXT=DIGITAL_IO_CARTRIDGE_COMFIGURATION_DIALOG_INPUT_FILTER_0;";
            this.lblInputFilters.Text = "Input Filter Settings:";
            // 
            // inputFilters
            // 
            this.inputFilters.AllowUserToAddRows = false;
            this.inputFilters.AllowUserToResizeColumns = false;
            this.inputFilters.AllowUserToResizeRows = false;
            this.inputFilters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.inputFilters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.InputFilterText,
            this.InputFilter0,
            this.InputFilter1,
            this.InputFilter2,
            this.InputFilter3});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.inputFilters.DefaultCellStyle = dataGridViewCellStyle1;
            this.inputFilters.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.inputFilters.HighlightSelectedColumnHeaders = false;
            this.inputFilters.Location = new System.Drawing.Point(12, 58);
            this.inputFilters.MultiSelect = false;
            this.inputFilters.Name = "inputFilters";
            this.inputFilters.RowHeadersVisible = false;
            this.inputFilters.RowTemplate.Height = 21;
            this.inputFilters.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.inputFilters.Size = new System.Drawing.Size(420, 56);
            this.inputFilters.TabIndex = 1;
            this.inputFilters.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.inputFilters_CellMouseClick);
            this.inputFilters.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.inputFilters_CellMouseClick);
            this.inputFilters.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.inputFilters_EditingControlShowing);
            this.inputFilters.KeyDown += new System.Windows.Forms.KeyEventHandler(this.inputFilters_KeyDown);
            // 
            // InputFilterText
            // 
            this.InputFilterText.Frozen = true;
            this.InputFilterText.HeaderText = "";
            this.InputFilterText.Name = "InputFilterText";
            this.InputFilterText.ReadOnly = true;
            this.InputFilterText.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.InputFilterText.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.InputFilterText.Width = 120;
            // 
            // InputFilter0
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.InputFilter0.DefaultCellStyle = dataGridViewCellStyle2;
            this.InputFilter0.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.InputFilter0.DisplayStyleForCurrentCellOnly = true;
            this.InputFilter0.Frozen = true;
            this.InputFilter0.HeaderText = "+0";
            this.InputFilter0.Name = "InputFilter0";
            this.InputFilter0.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.InputFilter0.Width = 75;
            this.InputFilter0.MaxDropDownItems = 14;
            // 
            // InputFilter1
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.InputFilter1.DefaultCellStyle = dataGridViewCellStyle3;
            this.InputFilter1.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.InputFilter1.DisplayStyleForCurrentCellOnly = true;
            this.InputFilter1.Frozen = true;
            this.InputFilter1.HeaderText = "+1";
            this.InputFilter1.Name = "InputFilter1";
            this.InputFilter1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.InputFilter1.Width = 75;
            this.InputFilter1.MaxDropDownItems = 14;
            // 
            // InputFilter2
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.InputFilter2.DefaultCellStyle = dataGridViewCellStyle4;
            this.InputFilter2.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.InputFilter2.DisplayStyleForCurrentCellOnly = true;
            this.InputFilter2.Frozen = true;
            this.InputFilter2.HeaderText = "+2";
            this.InputFilter2.Name = "InputFilter2";
            this.InputFilter2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.InputFilter2.Width = 75;
            this.InputFilter2.MaxDropDownItems = 14;
            // 
            // InputFilter3
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.InputFilter3.DefaultCellStyle = dataGridViewCellStyle5;
            this.InputFilter3.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.InputFilter3.DisplayStyleForCurrentCellOnly = true;
            this.InputFilter3.Frozen = true;
            this.InputFilter3.HeaderText = "+3";
            this.InputFilter3.Name = "InputFilter3";
            this.InputFilter3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.InputFilter3.Width = 75;
            this.InputFilter3.MaxDropDownItems = 14;
            // 
            // lblCartridgeName
            // 
            this.lblCartridgeName.AutoSize = true;
            // 
            // 
            // 
            this.lblCartridgeName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCartridgeName.Location = new System.Drawing.Point(12, 12);
            this.lblCartridgeName.Name = "lblCartridgeName";
            this.lblCartridgeName.Size = new System.Drawing.Size(76, 17);
            this.lblCartridgeName.TabIndex = 4;
            this.lblCartridgeName.Tag = "TXT=DIGITAL_IO_CARTRIDGE_COMFIGURATION_DIALOG_TYPE_0;";
            this.lblCartridgeName.Text = "Type No.: {0}";
            // 
            // FT1ADIOCartridgesSettingsDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(444, 157);
            this.Controls.Add(this.lblCartridgeName);
            this.Controls.Add(this.inputFilters);
            this.Controls.Add(this.lblInputFilters);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FT1ADIOCartridgesSettingsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FT1ADIOCartridgesSettingsDialog";
            this.Load += new System.EventHandler(this.FT1ADIOCartridgesSettingsDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.inputFilters)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WindLDR.Globals.ResourceManagement.XMLResourceManager xmlResourceManager =
            WindLDR.Globals.ResourceManagement.XMLResourceManager.Default;

        private const int INPUT_FILTER_GRIDROW_HEIGHT = 21;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.LabelX lblInputFilters;
        private DevComponents.DotNetBar.Controls.DataGridViewX inputFilters;
        private byte[] arrDigitalCartridgeSettings;
        private DevComponents.DotNetBar.LabelX lblCartridgeName;
        private System.Windows.Forms.DataGridViewComboBoxEditingControl dataGridViewComboBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputFilterText;
        private System.Windows.Forms.DataGridViewComboBoxColumn InputFilter0;
        private System.Windows.Forms.DataGridViewComboBoxColumn InputFilter1;
        private System.Windows.Forms.DataGridViewComboBoxColumn InputFilter2;
        private System.Windows.Forms.DataGridViewComboBoxColumn InputFilter3;
        private string argCartridgeType;
        private int argCartridgeNo;
    }
}
