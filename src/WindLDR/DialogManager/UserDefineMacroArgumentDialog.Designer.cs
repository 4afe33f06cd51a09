namespace WindLDR.DialogManager
{
    partial class UserDefineMacroArgumentDialog
    {
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.dgvUserDefinedMacroList = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.UserDefinedMacroNumber = new WLRNV4CommonDialog.Controls.DataGridViewControlLib.DataGridViewNumericUpDownColumn();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.lblUserDefinedMacroList = new DevComponents.DotNetBar.LabelX();
            this.btnNew = new DevComponents.DotNetBar.ButtonX();
            this.grpSettings = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.ckbProtection = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnDisablePWProtection = new DevComponents.DotNetBar.ButtonX();
            this.gbxVariable = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtConfirmPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblConfirmPassword = new DevComponents.DotNetBar.LabelX();
            this.txtPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblEnterPassword = new DevComponents.DotNetBar.LabelX();
            this.edArgNum = new DevComponents.Editors.IntegerInput();
            this.lblAgumentNum = new DevComponents.DotNetBar.LabelX();
            this.argumentGridView = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Column1 = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.lblMacroName = new DevComponents.DotNetBar.LabelX();
            this.dataGridViewNumericUpDownColumn1 = new WLRNV4CommonDialog.Controls.DataGridViewControlLib.DataGridViewNumericUpDownColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserDefinedMacroName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TagName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUserDefinedMacroList)).BeginInit();
            this.grpSettings.SuspendLayout();
            this.gbxVariable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edArgNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.argumentGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(593, 614);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOk.Location = new System.Drawing.Point(498, 614);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.TabIndex = 6;
            this.btnOk.Tag = "TXT=OK_0;";
            this.btnOk.Text = "OK";
            this.btnOk.ThemeAware = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // dgvUserDefinedMacroList
            // 
            this.dgvUserDefinedMacroList.AllowUserToAddRows = false;
            this.dgvUserDefinedMacroList.AllowUserToDeleteRows = false;
            this.dgvUserDefinedMacroList.AllowUserToResizeColumns = false;
            this.dgvUserDefinedMacroList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvUserDefinedMacroList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvUserDefinedMacroList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvUserDefinedMacroList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvUserDefinedMacroList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvUserDefinedMacroList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.UserDefinedMacroNumber,
            this.UserDefinedMacroName});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvUserDefinedMacroList.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvUserDefinedMacroList.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvUserDefinedMacroList.HighlightSelectedColumnHeaders = false;
            this.dgvUserDefinedMacroList.Location = new System.Drawing.Point(12, 31);
            this.dgvUserDefinedMacroList.MultiSelect = false;
            this.dgvUserDefinedMacroList.Name = "dgvUserDefinedMacroList";
            this.dgvUserDefinedMacroList.RowHeadersVisible = false;
            this.dgvUserDefinedMacroList.RowTemplate.Height = 21;
            this.dgvUserDefinedMacroList.ScrollBarAppearance = DevComponents.DotNetBar.eScrollBarAppearance.Default;
            this.dgvUserDefinedMacroList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvUserDefinedMacroList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUserDefinedMacroList.Size = new System.Drawing.Size(566, 118);
            this.dgvUserDefinedMacroList.TabIndex = 1;
            this.dgvUserDefinedMacroList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvUserDefinedMacroList_CellEndEdit);
            this.dgvUserDefinedMacroList.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvUserDefinedMacroList_CellValidating);
            this.dgvUserDefinedMacroList.CurrentCellChanged += new System.EventHandler(this.dgvUserDefinedMacroList_CurrentCellChanged);
            this.dgvUserDefinedMacroList.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvUserDefinedMacroList_EditingControlShowing);
            this.dgvUserDefinedMacroList.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dgvUserDefinedMacroList_SortCompare);
            // 
            // UserDefinedMacroNumber
            // 
            this.UserDefinedMacroNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.UserDefinedMacroNumber.DefaultCellStyle = dataGridViewCellStyle4;
            this.UserDefinedMacroNumber.HeaderText = "No.";
            this.UserDefinedMacroNumber.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.UserDefinedMacroNumber.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.UserDefinedMacroNumber.MinimumWidth = 50;
            this.UserDefinedMacroNumber.Name = "UserDefinedMacroNumber";
            this.UserDefinedMacroNumber.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.UserDefinedMacroNumber.Width = 50;
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDelete.Location = new System.Drawing.Point(584, 60);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(87, 23);
            this.btnDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Tag = "TXT=USER_DEFINED_MACRO_DELETE_0;";
            this.btnDelete.Text = "&Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lblUserDefinedMacroList
            // 
            this.lblUserDefinedMacroList.AutoSize = true;
            this.lblUserDefinedMacroList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUserDefinedMacroList.Location = new System.Drawing.Point(12, 8);
            this.lblUserDefinedMacroList.Name = "lblUserDefinedMacroList";
            this.lblUserDefinedMacroList.Size = new System.Drawing.Size(128, 17);
            this.lblUserDefinedMacroList.TabIndex = 0;
            this.lblUserDefinedMacroList.Tag = "TXT=USER_DEFINED_MACRO_LIST_0;";
            this.lblUserDefinedMacroList.Text = "User-defined Macro List:";
            // 
            // btnNew
            // 
            this.btnNew.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNew.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnNew.Location = new System.Drawing.Point(584, 31);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(87, 23);
            this.btnNew.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnNew.TabIndex = 2;
            this.btnNew.Tag = "TXT=USER_DEFINED_MACRO_NEW_0;";
            this.btnNew.Text = "&New";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // grpSettings
            // 
            this.grpSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSettings.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpSettings.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpSettings.Controls.Add(this.ckbProtection);
            this.grpSettings.Controls.Add(this.btnDisablePWProtection);
            this.grpSettings.Controls.Add(this.gbxVariable);
            this.grpSettings.Controls.Add(this.edArgNum);
            this.grpSettings.Controls.Add(this.lblAgumentNum);
            this.grpSettings.Controls.Add(this.argumentGridView);
            this.grpSettings.Location = new System.Drawing.Point(12, 173);
            this.grpSettings.Margin = new System.Windows.Forms.Padding(0);
            this.grpSettings.Name = "grpSettings";
            this.grpSettings.Size = new System.Drawing.Size(661, 435);
            this.grpSettings.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpSettings.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpSettings.Style.BackColorGradientAngle = 90;
            this.grpSettings.Style.BorderBottomWidth = 1;
            this.grpSettings.Style.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.grpSettings.Style.BorderLeftWidth = 1;
            this.grpSettings.Style.BorderRightWidth = 1;
            this.grpSettings.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpSettings.Style.BorderTopWidth = 1;
            this.grpSettings.Style.CornerDiameter = 4;
            this.grpSettings.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpSettings.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpSettings.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpSettings.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpSettings.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpSettings.TabIndex = 5;
            this.grpSettings.Resize += new System.EventHandler(this.grpSettings_Resize);
            // 
            // ckbProtection
            // 
            this.ckbProtection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ckbProtection.AutoSize = true;
            this.ckbProtection.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ckbProtection.Location = new System.Drawing.Point(0, 310);
            this.ckbProtection.Name = "ckbProtection";
            this.ckbProtection.Size = new System.Drawing.Size(113, 17);
            this.ckbProtection.TabIndex = 3;
            this.ckbProtection.Tag = "TXT=ARGUMENT_SETTINGS_DIALOG_ENABLE_PROTECTION_0;";
            this.ckbProtection.Text = "Enable Protection";
            this.ckbProtection.CheckedChanged += new System.EventHandler(this.ckbProtection_CheckedChanged);
            // 
            // btnDisablePWProtection
            // 
            this.btnDisablePWProtection.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDisablePWProtection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDisablePWProtection.AutoSize = true;
            this.btnDisablePWProtection.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDisablePWProtection.Location = new System.Drawing.Point(0, 407);
            this.btnDisablePWProtection.Name = "btnDisablePWProtection";
            this.btnDisablePWProtection.Size = new System.Drawing.Size(201, 26);
            this.btnDisablePWProtection.TabIndex = 5;
            this.btnDisablePWProtection.Tag = "TXT=ARGUMENT_SETTINGS_DIALOG_DISABLE_PROTECTION_0;";
            this.btnDisablePWProtection.Text = "Disable a password protection.";
            this.btnDisablePWProtection.ThemeAware = true;
            this.btnDisablePWProtection.Click += new System.EventHandler(this.btnDisablePWProtection_Click);
            // 
            // gbxVariable
            // 
            this.gbxVariable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxVariable.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbxVariable.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbxVariable.Controls.Add(this.txtConfirmPassword);
            this.gbxVariable.Controls.Add(this.lblConfirmPassword);
            this.gbxVariable.Controls.Add(this.txtPassword);
            this.gbxVariable.Controls.Add(this.lblEnterPassword);
            this.gbxVariable.DrawTitleBox = false;
            this.gbxVariable.Location = new System.Drawing.Point(10, 317);
            this.gbxVariable.Name = "gbxVariable";
            this.gbxVariable.Size = new System.Drawing.Size(651, 84);
            this.gbxVariable.Style.BackColor = System.Drawing.SystemColors.Control;
            this.gbxVariable.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.gbxVariable.Style.BackColorGradientAngle = 90;
            this.gbxVariable.Style.BorderBottomWidth = 1;
            this.gbxVariable.Style.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.gbxVariable.Style.BorderLeftWidth = 1;
            this.gbxVariable.Style.BorderRightWidth = 1;
            this.gbxVariable.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbxVariable.Style.BorderTopWidth = 1;
            this.gbxVariable.Style.CornerDiameter = 4;
            this.gbxVariable.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbxVariable.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxVariable.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbxVariable.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gbxVariable.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbxVariable.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbxVariable.TabIndex = 4;
            this.gbxVariable.Tag = "";
            // 
            // txtConfirmPassword
            // 
            this.txtConfirmPassword.Border.Class = "TextBoxBorder";
            this.txtConfirmPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtConfirmPassword.Location = new System.Drawing.Point(174, 49);
            this.txtConfirmPassword.MaxLength = 8;
            this.txtConfirmPassword.Name = "txtConfirmPassword";
            this.txtConfirmPassword.PasswordChar = '*';
            this.txtConfirmPassword.Size = new System.Drawing.Size(149, 21);
            this.txtConfirmPassword.TabIndex = 3;
            this.txtConfirmPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            // 
            // lblConfirmPassword
            // 
            this.lblConfirmPassword.AutoSize = true;
            this.lblConfirmPassword.BackColor = System.Drawing.SystemColors.Control;
            this.lblConfirmPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblConfirmPassword.Location = new System.Drawing.Point(10, 53);
            this.lblConfirmPassword.Name = "lblConfirmPassword";
            this.lblConfirmPassword.Size = new System.Drawing.Size(100, 17);
            this.lblConfirmPassword.TabIndex = 2;
            this.lblConfirmPassword.Tag = "TXT=CONFIRM_PASSWORD_0;";
            this.lblConfirmPassword.Text = "Confirm Password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Border.Class = "TextBoxBorder";
            this.txtPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPassword.Location = new System.Drawing.Point(174, 20);
            this.txtPassword.MaxLength = 8;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(149, 21);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            // 
            // lblEnterPassword
            // 
            this.lblEnterPassword.AutoSize = true;
            this.lblEnterPassword.BackColor = System.Drawing.SystemColors.Control;
            this.lblEnterPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEnterPassword.Location = new System.Drawing.Point(10, 24);
            this.lblEnterPassword.Name = "lblEnterPassword";
            this.lblEnterPassword.Size = new System.Drawing.Size(87, 17);
            this.lblEnterPassword.TabIndex = 0;
            this.lblEnterPassword.Tag = "TXT=ENTER_PASSWORD;";
            this.lblEnterPassword.Text = "Enter Password:";
            // 
            // edArgNum
            // 
            this.edArgNum.BackgroundStyle.Class = "DateTimeInputBackground";
            this.edArgNum.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edArgNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.edArgNum.Location = new System.Drawing.Point(378, 18);
            this.edArgNum.MaxValue = 100;
            this.edArgNum.MinValue = 0;
            this.edArgNum.Name = "edArgNum";
            this.edArgNum.ShowUpDown = true;
            this.edArgNum.Size = new System.Drawing.Size(64, 21);
            this.edArgNum.TabIndex = 1;
            this.edArgNum.ValueChanged += new System.EventHandler(this.edArgNum_ValueChanged);
            this.edArgNum.Leave += new System.EventHandler(this.edArgNum_Leave);
            // 
            // lblAgumentNum
            // 
            this.lblAgumentNum.AutoSize = true;
            this.lblAgumentNum.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAgumentNum.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAgumentNum.Location = new System.Drawing.Point(0, 22);
            this.lblAgumentNum.Name = "lblAgumentNum";
            this.lblAgumentNum.Size = new System.Drawing.Size(120, 17);
            this.lblAgumentNum.TabIndex = 0;
            this.lblAgumentNum.Tag = "TXT=ARGUMENT_SETTINGS_DIALOG_NUMBER_OF_ARGUMENTS_0;";
            this.lblAgumentNum.Text = "Number of arguments:";
            // 
            // argumentGridView
            // 
            this.argumentGridView.AllowUserToAddRows = false;
            this.argumentGridView.AllowUserToDeleteRows = false;
            this.argumentGridView.AllowUserToResizeRows = false;
            this.argumentGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.argumentGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.argumentGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.argumentGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.TagName,
            this.Column3});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.argumentGridView.DefaultCellStyle = dataGridViewCellStyle6;
            this.argumentGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.argumentGridView.HighlightSelectedColumnHeaders = false;
            this.argumentGridView.Location = new System.Drawing.Point(0, 45);
            this.argumentGridView.MultiSelect = false;
            this.argumentGridView.Name = "argumentGridView";
            this.argumentGridView.RowHeadersVisible = false;
            this.argumentGridView.RowTemplate.Height = 21;
            this.argumentGridView.ScrollBarAppearance = DevComponents.DotNetBar.eScrollBarAppearance.Default;
            this.argumentGridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.argumentGridView.Size = new System.Drawing.Size(661, 247);
            this.argumentGridView.TabIndex = 2;
            this.argumentGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.argumentGridView_CellEndEdit);
            this.argumentGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.argumentGridView_CellValidating);
            this.argumentGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.argumentGridView_EditingControlShowing);
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column1.HeaderText = "Argument";
            this.Column1.Name = "Column1";
            this.Column1.TextAlignment = System.Drawing.StringAlignment.Center;
            this.Column1.Width = 60;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle7;
            this.Column2.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.Column2.DisplayStyleForCurrentCellOnly = true;
            this.Column2.HeaderText = "Device Type";
            this.Column2.Name = "Column2";
            this.Column2.Width = 72;
            // 
            // lblMacroName
            // 
            this.lblMacroName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMacroName.Location = new System.Drawing.Point(12, 165);
            this.lblMacroName.Name = "lblMacroName";
            this.lblMacroName.Size = new System.Drawing.Size(205, 15);
            this.lblMacroName.TabIndex = 4;
            this.lblMacroName.Text = "0 User-Defined Macro Name :";
            this.lblMacroName.UseMnemonic = false;
            this.lblMacroName.Paint += new System.Windows.Forms.PaintEventHandler(this.lblMacroName_Paint);
            // 
            // dataGridViewNumericUpDownColumn1
            // 
            this.dataGridViewNumericUpDownColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownColumn1.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewNumericUpDownColumn1.HeaderText = "No.";
            this.dataGridViewNumericUpDownColumn1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn1.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn1.MinimumWidth = 50;
            this.dataGridViewNumericUpDownColumn1.Name = "dataGridViewNumericUpDownColumn1";
            this.dataGridViewNumericUpDownColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewTextBoxColumn1.HeaderText = "Comment";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 120;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 120;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewTextBoxColumn2.HeaderText = "Comment";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewTextBoxColumn3.HeaderText = "Name";
            this.dataGridViewTextBoxColumn3.MaxInputLength = 255;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // UserDefinedMacroName
            // 
            this.UserDefinedMacroName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.UserDefinedMacroName.DefaultCellStyle = dataGridViewCellStyle12;
            this.UserDefinedMacroName.HeaderText = "Name";
            this.UserDefinedMacroName.MaxInputLength = 255;
            this.UserDefinedMacroName.Name = "UserDefinedMacroName";
            this.UserDefinedMacroName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.UserDefinedMacroName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TagName
            // 
            this.TagName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.TagName.DefaultCellStyle = dataGridViewCellStyle13;
            this.TagName.HeaderText = "TagName";
            this.TagName.MinimumWidth = 120;
            this.TagName.Name = "TagName";
            this.TagName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TagName.Width = 120;
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column3.DefaultCellStyle = dataGridViewCellStyle14;
            this.Column3.HeaderText = "Comment";
            this.Column3.Name = "Column3";
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // UserDefineMacroArgumentDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(684, 651);
            this.Controls.Add(this.lblMacroName);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.lblUserDefinedMacroList);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.dgvUserDefinedMacroList);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.grpSettings);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(700, 690);
            this.Name = "UserDefineMacroArgumentDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=ARGUMENT_SETTINGS_DIALOG_TITLE_0;DATA=1500;";
            this.Text = "Settings of Arguments";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.UserDefineMacroArgumentDialog_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserDefineMacroArgumentDialog_FormClosing);
            this.Shown += new System.EventHandler(this.UserDefineMacroArgumentDialog_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUserDefinedMacroList)).EndInit();
            this.grpSettings.ResumeLayout(false);
            this.grpSettings.PerformLayout();
            this.gbxVariable.ResumeLayout(false);
            this.gbxVariable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edArgNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.argumentGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvUserDefinedMacroList;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DevComponents.DotNetBar.ButtonX btnDelete;
        private DevComponents.DotNetBar.LabelX lblUserDefinedMacroList;
        private DevComponents.DotNetBar.ButtonX btnNew;
        private DevComponents.DotNetBar.Controls.GroupPanel grpSettings;
        public DevComponents.DotNetBar.Controls.CheckBoxX ckbProtection;
        private DevComponents.DotNetBar.ButtonX btnDisablePWProtection;
        private DevComponents.DotNetBar.Controls.GroupPanel gbxVariable;
        private DevComponents.DotNetBar.Controls.TextBoxX txtConfirmPassword;
        private DevComponents.DotNetBar.LabelX lblConfirmPassword;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPassword;
        private DevComponents.DotNetBar.LabelX lblEnterPassword;
        private DevComponents.Editors.IntegerInput edArgNum;
        private DevComponents.DotNetBar.LabelX lblAgumentNum;
        private DevComponents.DotNetBar.Controls.DataGridViewX argumentGridView;
        private DevComponents.DotNetBar.LabelX lblMacroName;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn Column1;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn TagName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private WLRNV4CommonDialog.Controls.DataGridViewControlLib.DataGridViewNumericUpDownColumn dataGridViewNumericUpDownColumn1;
        private WLRNV4CommonDialog.Controls.DataGridViewControlLib.DataGridViewNumericUpDownColumn UserDefinedMacroNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserDefinedMacroName;
    }
}
