namespace WindLDR.DialogManager
{
    partial class XYFS {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgXYSet;
        private System.Windows.Forms.DataGridViewTextBoxColumn X;
        private System.Windows.Forms.DataGridViewTextBoxColumn Y;
        private DevComponents.DotNetBar.Controls.GroupPanel m_groupBoxDataType;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbxDataType;
        public DevComponents.DotNetBar.Controls.GroupPanel m_frameType;
        private DevComponents.DotNetBar.Controls.CheckBoxX rdbtnOne;
        private DevComponents.DotNetBar.LabelX m_labelComment;
        private DevComponents.DotNetBar.LabelX m_labelAllocationNumber;
        private DevComponents.DotNetBar.LabelX m_lblTagName;
        private DevComponents.DotNetBar.LabelX label1;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private DevComponents.DotNetBar.ButtonX btnDestinationTagEditor;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDestinationComment;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDestinationAllocationNo;
        private DevComponents.DotNetBar.LabelX lblD1;
        private DevComponents.DotNetBar.ButtonX btnSourceTagNameEditor;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSourceComment;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSourceAllocationNo;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSourceTagName;
        private DevComponents.DotNetBar.LabelX lblS1;
        private DevComponents.DotNetBar.ButtonX btnGraph;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox txtDestinationTagName;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.dgXYSet = new System.Windows.Forms.DataGridView();
            this.X = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Y = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_groupBoxDataType = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cbxDataType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.m_frameType = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdbtnOne = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.m_labelComment = new DevComponents.DotNetBar.LabelX();
            this.m_labelAllocationNumber = new DevComponents.DotNetBar.LabelX();
            this.m_lblTagName = new DevComponents.DotNetBar.LabelX();
            this.label1 = new DevComponents.DotNetBar.LabelX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.btnDestinationTagEditor = new DevComponents.DotNetBar.ButtonX();
            this.txtDestinationComment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtDestinationAllocationNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblD1 = new DevComponents.DotNetBar.LabelX();
            this.btnSourceTagNameEditor = new DevComponents.DotNetBar.ButtonX();
            this.txtSourceComment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSourceAllocationNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSourceTagName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblS1 = new DevComponents.DotNetBar.LabelX();
            this.btnGraph = new DevComponents.DotNetBar.ButtonX();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDestinationTagName = new WLRNV4CommonDialog.Controls.TagControlLib.TagTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgXYSet)).BeginInit();
            this.m_groupBoxDataType.SuspendLayout();
            this.m_frameType.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgXYSet
            // 
            this.dgXYSet.AllowUserToAddRows = false;
            this.dgXYSet.AllowUserToDeleteRows = false;
            this.dgXYSet.AllowUserToResizeColumns = false;
            this.dgXYSet.AllowUserToResizeRows = false;
            this.dgXYSet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgXYSet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.X,
            this.Y});
            this.dgXYSet.Location = new System.Drawing.Point(578, 24);
            this.dgXYSet.MultiSelect = false;
            this.dgXYSet.Name = "dgXYSet";
            this.dgXYSet.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgXYSet.RowHeadersWidth = 60;
            this.dgXYSet.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgXYSet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgXYSet.Size = new System.Drawing.Size(212, 177);
            this.dgXYSet.TabIndex = 7;
            this.dgXYSet.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgXYSet_CellEndEdit);
            this.dgXYSet.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.XYDataGrid_EditingControlShowing);
            this.dgXYSet.SelectionChanged += new System.EventHandler(this.XYDataGrid_SelectionChanged);
            // 
            // X
            // 
            this.X.HeaderText = "X";
            this.X.Name = "X";
            this.X.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.X.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.X.Width = 73;
            // 
            // Y
            // 
            this.Y.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Y.HeaderText = "Y";
            this.Y.Name = "Y";
            this.Y.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Y.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_groupBoxDataType
            // 
            this.m_groupBoxDataType.CanvasColor = System.Drawing.SystemColors.Control;
            this.m_groupBoxDataType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.m_groupBoxDataType.Controls.Add(this.cbxDataType);
            this.m_groupBoxDataType.DrawTitleBox = false;
            this.m_groupBoxDataType.Location = new System.Drawing.Point(8, 152);
            this.m_groupBoxDataType.Name = "m_groupBoxDataType";
            this.m_groupBoxDataType.Size = new System.Drawing.Size(162, 49);
            // 
            // 
            // 
            this.m_groupBoxDataType.Style.BackColor = System.Drawing.SystemColors.Control;
            this.m_groupBoxDataType.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.m_groupBoxDataType.Style.BackColorGradientAngle = 90;
            this.m_groupBoxDataType.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_groupBoxDataType.Style.BorderBottomWidth = 1;
            this.m_groupBoxDataType.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.m_groupBoxDataType.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_groupBoxDataType.Style.BorderLeftWidth = 1;
            this.m_groupBoxDataType.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_groupBoxDataType.Style.BorderRightWidth = 1;
            this.m_groupBoxDataType.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_groupBoxDataType.Style.BorderTopWidth = 1;
            this.m_groupBoxDataType.Style.CornerDiameter = 4;
            this.m_groupBoxDataType.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.m_groupBoxDataType.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_groupBoxDataType.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.m_groupBoxDataType.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.m_groupBoxDataType.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_groupBoxDataType.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_groupBoxDataType.TabIndex = 9;
            this.m_groupBoxDataType.Tag = "TXT=DATA TYPE_1;";
            this.m_groupBoxDataType.Text = "Data Type:";
            // 
            // cbxDataType
            // 
            this.cbxDataType.DisplayMember = "Text";
            this.cbxDataType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDataType.FormattingEnabled = true;
            this.cbxDataType.ItemHeight = 15;
            this.cbxDataType.Location = new System.Drawing.Point(11, 2);
            this.cbxDataType.Name = "cbxDataType";
            this.cbxDataType.Size = new System.Drawing.Size(133, 21);
            this.cbxDataType.TabIndex = 0;
            // 
            // m_frameType
            // 
            this.m_frameType.AutoScroll = true;
            this.m_frameType.CanvasColor = System.Drawing.SystemColors.Control;
            this.m_frameType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.m_frameType.Controls.Add(this.rdbtnOne);
            this.m_frameType.DrawTitleBox = false;
            this.m_frameType.Location = new System.Drawing.Point(8, 8);
            this.m_frameType.Name = "m_frameType";
            this.m_frameType.Size = new System.Drawing.Size(162, 78);
            // 
            // 
            // 
            this.m_frameType.Style.BackColor = System.Drawing.SystemColors.Control;
            this.m_frameType.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.m_frameType.Style.BackColorGradientAngle = 90;
            this.m_frameType.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_frameType.Style.BorderBottomWidth = 1;
            this.m_frameType.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.m_frameType.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_frameType.Style.BorderLeftWidth = 1;
            this.m_frameType.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_frameType.Style.BorderRightWidth = 1;
            this.m_frameType.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_frameType.Style.BorderTopWidth = 1;
            this.m_frameType.Style.CornerDiameter = 4;
            this.m_frameType.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.m_frameType.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_frameType.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.m_frameType.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.m_frameType.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_frameType.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_frameType.TabIndex = 8;
            this.m_frameType.Tag = "TXT=TYPE_1;";
            this.m_frameType.Text = "Type:";
            // 
            // rdbtnOne
            // 
            this.rdbtnOne.AutoSize = true;
            // 
            // 
            // 
            this.rdbtnOne.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdbtnOne.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbtnOne.Location = new System.Drawing.Point(4, 3);
            this.rdbtnOne.Name = "rdbtnOne";
            this.rdbtnOne.Size = new System.Drawing.Size(135, 17);
            this.rdbtnOne.TabIndex = 0;
            this.rdbtnOne.Text = "XYFS (XY Format Set)";
            // 
            // m_labelComment
            // 
            this.m_labelComment.AutoSize = true;
            this.m_labelComment.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.m_labelComment.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_labelComment.Location = new System.Drawing.Point(176, 102);
            this.m_labelComment.Name = "m_labelComment";
            this.m_labelComment.Size = new System.Drawing.Size(58, 17);
            this.m_labelComment.TabIndex = 269;
            this.m_labelComment.Tag = "TXT=COMMENT_1;";
            this.m_labelComment.Text = "Comment:";
            // 
            // m_labelAllocationNumber
            // 
            this.m_labelAllocationNumber.AutoSize = true;
            this.m_labelAllocationNumber.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.m_labelAllocationNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_labelAllocationNumber.Location = new System.Drawing.Point(176, 56);
            this.m_labelAllocationNumber.Name = "m_labelAllocationNumber";
            this.m_labelAllocationNumber.Size = new System.Drawing.Size(86, 17);
            this.m_labelAllocationNumber.TabIndex = 268;
            this.m_labelAllocationNumber.Tag = "TXT=ALLOCATION_NUMBER_1;";
            this.m_labelAllocationNumber.Text = "Device Address:";
            // 
            // m_lblTagName
            // 
            this.m_lblTagName.AutoSize = true;
            this.m_lblTagName.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.m_lblTagName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_lblTagName.Location = new System.Drawing.Point(176, 28);
            this.m_lblTagName.Name = "m_lblTagName";
            this.m_lblTagName.Size = new System.Drawing.Size(62, 17);
            this.m_lblTagName.TabIndex = 267;
            this.m_lblTagName.Tag = "TXT=TAG NAME_0;";
            this.m_lblTagName.Text = "Tag Name:";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.label1.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.label1.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.label1.BackgroundStyle.BorderBottomWidth = 1;
            this.label1.BackgroundStyle.BorderColor = System.Drawing.SystemColors.Desktop;
            this.label1.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.label1.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.label1.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.label1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label1.Location = new System.Drawing.Point(8, 207);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(787, 10);
            this.label1.TabIndex = 270;
            this.label1.Tag = "";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(708, 223);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOk.Location = new System.Drawing.Point(622, 223);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.TabIndex = 11;
            this.btnOk.Tag = "TXT=OK_0;";
            this.btnOk.Text = "OK";
            this.btnOk.ThemeAware = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnDestinationTagEditor
            // 
            this.btnDestinationTagEditor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDestinationTagEditor.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDestinationTagEditor.Location = new System.Drawing.Point(537, 28);
            this.btnDestinationTagEditor.Name = "btnDestinationTagEditor";
            this.btnDestinationTagEditor.Size = new System.Drawing.Size(18, 17);
            this.btnDestinationTagEditor.TabIndex = 284;
            this.btnDestinationTagEditor.TabStop = false;
            this.btnDestinationTagEditor.Tag = "";
            this.btnDestinationTagEditor.Text = "...";
            this.btnDestinationTagEditor.Click += new System.EventHandler(this.btnDestinationTagEditor_Click);
            // 
            // txtDestinationComment
            // 
            this.txtDestinationComment.AcceptsReturn = true;
            // 
            // 
            // 
            this.txtDestinationComment.Border.Class = "TextBoxBorder";
            this.txtDestinationComment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDestinationComment.Enabled = false;
            this.txtDestinationComment.Location = new System.Drawing.Point(440, 101);
            this.txtDestinationComment.MaxLength = 255;
            this.txtDestinationComment.Multiline = true;
            this.txtDestinationComment.Name = "txtDestinationComment";
            this.txtDestinationComment.Size = new System.Drawing.Size(117, 100);
            this.txtDestinationComment.TabIndex = 6;
            this.txtDestinationComment.TextChanged += new System.EventHandler(this.txtDestinationComment_TextChanged);
            this.txtDestinationComment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDestinationComment_KeyDown);
            this.txtDestinationComment.Leave += new System.EventHandler(this.txtDestinationComment_Leave);
            // 
            // txtDestinationAllocationNo
            // 
            // 
            // 
            // 
            this.txtDestinationAllocationNo.Border.Class = "TextBoxBorder";
            this.txtDestinationAllocationNo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDestinationAllocationNo.Enabled = false;
            this.txtDestinationAllocationNo.Location = new System.Drawing.Point(440, 53);
            this.txtDestinationAllocationNo.Name = "txtDestinationAllocationNo";
            this.txtDestinationAllocationNo.Size = new System.Drawing.Size(117, 21);
            this.txtDestinationAllocationNo.TabIndex = 5;
            this.txtDestinationAllocationNo.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            // 
            // txtDestinationTagName
            // 
            // 
            // 
            // 
            this.txtDestinationTagName.Border.Class = "TextBoxBorder";
            this.txtDestinationTagName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDestinationTagName.IsItemSelectedEnter = false;
            this.txtDestinationTagName.IsExistAutoCompListData = false;
            this.txtDestinationTagName.Location = new System.Drawing.Point(440, 26);
            this.txtDestinationTagName.MaxLength = 20;
            this.txtDestinationTagName.Name = "txtDestinationTagName";
            this.txtDestinationTagName.Size = new System.Drawing.Size(117, 21);
            this.txtDestinationTagName.TabIndex = 4;
            this.txtDestinationTagName.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtDestinationTagName.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            this.txtDestinationTagName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDestinationTagName_KeyDown);
            this.txtDestinationTagName.Leave += new System.EventHandler(this.txtTagName_Leave);
            // 
            // lblD1
            // 
            this.lblD1.AutoSize = true;
            this.lblD1.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lblD1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblD1.Location = new System.Drawing.Point(440, 8);
            this.lblD1.Name = "lblD1";
            this.lblD1.Size = new System.Drawing.Size(19, 17);
            this.lblD1.TabIndex = 285;
            this.lblD1.Text = "X1";
            // 
            // btnSourceTagNameEditor
            // 
            this.btnSourceTagNameEditor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSourceTagNameEditor.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSourceTagNameEditor.Location = new System.Drawing.Point(414, 28);
            this.btnSourceTagNameEditor.Name = "btnSourceTagNameEditor";
            this.btnSourceTagNameEditor.Size = new System.Drawing.Size(18, 17);
            this.btnSourceTagNameEditor.TabIndex = 281;
            this.btnSourceTagNameEditor.TabStop = false;
            this.btnSourceTagNameEditor.Tag = "";
            this.btnSourceTagNameEditor.Text = "...";
            this.btnSourceTagNameEditor.Click += new System.EventHandler(this.btnSourceTagNameEditor_Click);
            // 
            // txtSourceComment
            // 
            this.txtSourceComment.AcceptsReturn = true;
            // 
            // 
            // 
            this.txtSourceComment.Border.Class = "TextBoxBorder";
            this.txtSourceComment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSourceComment.Enabled = false;
            this.txtSourceComment.Location = new System.Drawing.Point(317, 101);
            this.txtSourceComment.MaxLength = 255;
            this.txtSourceComment.Multiline = true;
            this.txtSourceComment.Name = "txtSourceComment";
            this.txtSourceComment.Size = new System.Drawing.Size(117, 100);
            this.txtSourceComment.TabIndex = 3;
            this.txtSourceComment.TextChanged += new System.EventHandler(this.txtSourceComment_TextChanged);
            this.txtSourceComment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSourceComment_KeyDown);
            // 
            // txtSourceAllocationNo
            // 
            // 
            // 
            // 
            this.txtSourceAllocationNo.Border.Class = "TextBoxBorder";
            this.txtSourceAllocationNo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSourceAllocationNo.Enabled = false;
            this.txtSourceAllocationNo.Location = new System.Drawing.Point(317, 53);
            this.txtSourceAllocationNo.Name = "txtSourceAllocationNo";
            this.txtSourceAllocationNo.Size = new System.Drawing.Size(117, 21);
            this.txtSourceAllocationNo.TabIndex = 2;
            this.txtSourceAllocationNo.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            // 
            // txtSourceTagName
            // 
            // 
            // 
            // 
            this.txtSourceTagName.Border.Class = "TextBoxBorder";
            this.txtSourceTagName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSourceTagName.Location = new System.Drawing.Point(317, 26);
            this.txtSourceTagName.MaxLength = 20;
            this.txtSourceTagName.Name = "txtSourceTagName";
            this.txtSourceTagName.Size = new System.Drawing.Size(117, 21);
            this.txtSourceTagName.TabIndex = 1;
            this.txtSourceTagName.Enter += new System.EventHandler(this.textBox_Enter);
            this.txtSourceTagName.GotFocus += new System.EventHandler(this.textBox_GotFocus);
            this.txtSourceTagName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSourceTagName_KeyDown);
            this.txtSourceTagName.Leave += new System.EventHandler(this.txtTagName_Leave);
            // 
            // lblS1
            // 
            this.lblS1.AutoSize = true;
            this.lblS1.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.lblS1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblS1.Location = new System.Drawing.Point(317, 8);
            this.lblS1.Name = "lblS1";
            this.lblS1.Size = new System.Drawing.Size(19, 17);
            this.lblS1.TabIndex = 282;
            this.lblS1.Tag = "TXT=S1_0;";
            this.lblS1.Text = "S1";
            // 
            // btnGraph
            // 
            this.btnGraph.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnGraph.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnGraph.Location = new System.Drawing.Point(8, 223);
            this.btnGraph.Name = "btnGraph";
            this.btnGraph.Size = new System.Drawing.Size(80, 24);
            this.btnGraph.TabIndex = 10;
            this.btnGraph.Tag = "TXT=GRAPH_0;";
            this.btnGraph.Text = "Graph";
            this.btnGraph.ThemeAware = true;
            this.btnGraph.Click += new System.EventHandler(this.btnGraph_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "X";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 73;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.HeaderText = "Y";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // XYFS
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(808, 253);
            this.Controls.Add(this.btnGraph);
            this.Controls.Add(this.btnDestinationTagEditor);
            this.Controls.Add(this.txtDestinationComment);
            this.Controls.Add(this.txtDestinationAllocationNo);
            this.Controls.Add(this.txtDestinationTagName);
            this.Controls.Add(this.lblD1);
            this.Controls.Add(this.btnSourceTagNameEditor);
            this.Controls.Add(this.txtSourceComment);
            this.Controls.Add(this.txtSourceAllocationNo);
            this.Controls.Add(this.txtSourceTagName);
            this.Controls.Add(this.lblS1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.m_groupBoxDataType);
            this.Controls.Add(this.m_frameType);
            this.Controls.Add(this.m_labelComment);
            this.Controls.Add(this.m_labelAllocationNumber);
            this.Controls.Add(this.m_lblTagName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgXYSet);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XYFS";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "X";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.XYFS_HelpButtonClicked);
            this.Shown += new System.EventHandler(this.XYFS_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgXYSet)).EndInit();
            this.m_groupBoxDataType.ResumeLayout(false);
            this.m_frameType.ResumeLayout(false);
            this.m_frameType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }//initialcode
    }//class
}//NameSpace
