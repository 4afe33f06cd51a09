namespace WindLDR.DialogManager
{
    partial class AdvancedBatchMonitor: System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedBatchMonitor));
            this.dgOperands = new WindLDR.UserControls.DoubleBufferedDataGridView();
            this.A = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.B = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmnuChangeValue = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.setToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.nudOperandNumber = new DevComponents.Editors.IntegerInput();
            this.cmbOperandType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbMonitorType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblMonitorType = new DevComponents.DotNetBar.LabelX();
            this.lblOperandType = new DevComponents.DotNetBar.LabelX();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtComment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkComment = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cmbMonitorTypeForBitOperand = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgOperands)).BeginInit();
            this.cmnuChangeValue.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOperandNumber)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgOperands
            // 
            this.dgOperands.AllowUserToAddRows = false;
            this.dgOperands.AllowUserToDeleteRows = false;
            this.dgOperands.AllowUserToResizeColumns = false;
            this.dgOperands.AllowUserToResizeRows = false;
            this.dgOperands.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgOperands.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgOperands.BackgroundColor = System.Drawing.Color.White;
            this.dgOperands.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgOperands.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgOperands.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgOperands.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.A,
            this.B});
            this.dgOperands.ContextMenuStrip = this.cmnuChangeValue;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgOperands.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgOperands.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dgOperands.EnableHeadersVisualStyles = false;
            this.dgOperands.GridColor = System.Drawing.SystemColors.ControlText;
            this.dgOperands.Location = new System.Drawing.Point(0, 60);
            this.dgOperands.MultiSelect = false;
            this.dgOperands.Name = "dgOperands";
            this.dgOperands.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgOperands.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.dgOperands.RowTemplate.Height = 21;
            this.dgOperands.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgOperands.ShowCellToolTips = false;
            this.dgOperands.ShowEditingIcon = false;
            this.dgOperands.Size = new System.Drawing.Size(723, 386);
            this.dgOperands.TabIndex = 1;
            this.dgOperands.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgOperands_CellEndEdit);
            this.dgOperands.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgOperands_CellEnter);
            this.dgOperands.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgOperands_CellMouseDoubleClick);
            this.dgOperands.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgOperands_CellMouseDown);
            this.dgOperands.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgOperands_EditingControlShowing);
            this.dgOperands.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgOperands_RowPostPaint);
            this.dgOperands.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgOperands_Scroll);
            this.dgOperands.Paint += new System.Windows.Forms.PaintEventHandler(this.dgOperands_Paint);
            this.dgOperands.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgOperands_KeyDown);
            this.dgOperands.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dgOperands_PreviewKeyDown);
            // 
            // A
            // 
            this.A.HeaderText = "A";
            this.A.Name = "A";
            this.A.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // B
            // 
            this.B.HeaderText = "B";
            this.B.Name = "B";
            this.B.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cmnuChangeValue
            // 
            this.cmnuChangeValue.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setToolStripMenuItem,
            this.resetToolStripMenuItem,
            this.changeValueToolStripMenuItem,
            this.toolStripSeparator1,
            this.helpToolStripMenuItem});
            this.cmnuChangeValue.Name = "cmnuChangeValue";
            this.cmnuChangeValue.Size = new System.Drawing.Size(207, 98);
            this.cmnuChangeValue.Opening += new System.ComponentModel.CancelEventHandler(this.cmnuChangeValue_Opening);
            // 
            // setToolStripMenuItem
            // 
            this.setToolStripMenuItem.Name = "setToolStripMenuItem";
            this.setToolStripMenuItem.ShortcutKeyDisplayString = "S";
            this.setToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.setToolStripMenuItem.Text = "&Set";
            this.setToolStripMenuItem.Click += new System.EventHandler(this.setToolStripMenuItem_Click);
            // 
            // resetToolStripMenuItem
            // 
            this.resetToolStripMenuItem.Name = "resetToolStripMenuItem";
            this.resetToolStripMenuItem.ShortcutKeyDisplayString = "R";
            this.resetToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.resetToolStripMenuItem.Text = "&Reset";
            this.resetToolStripMenuItem.Click += new System.EventHandler(this.resetToolStripMenuItem_Click);
            // 
            // changeValueToolStripMenuItem
            // 
            this.changeValueToolStripMenuItem.Name = "changeValueToolStripMenuItem";
            this.changeValueToolStripMenuItem.ShortcutKeyDisplayString = "Space";
            this.changeValueToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.changeValueToolStripMenuItem.Text = "&Change Value...";
            this.changeValueToolStripMenuItem.Click += new System.EventHandler(this.changeValueToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(203, 6);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Image = global::DialogManager.Properties.Resources.Help16;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.helpToolStripMenuItem.Text = "&Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.nudOperandNumber);
            this.panel1.Controls.Add(this.cmbOperandType);
            this.panel1.Controls.Add(this.cmbMonitorType);
            this.panel1.Controls.Add(this.lblMonitorType);
            this.panel1.Controls.Add(this.lblOperandType);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(723, 29);
            this.panel1.TabIndex = 8;
            // 
            // nudOperandNumber
            // 
            // 
            // 
            // 
            this.nudOperandNumber.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudOperandNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudOperandNumber.Location = new System.Drawing.Point(399, 2);
            this.nudOperandNumber.MaxValue = 1000;
            this.nudOperandNumber.MinValue = 0;
            this.nudOperandNumber.Name = "nudOperandNumber";
            this.nudOperandNumber.ShowUpDown = true;
            this.nudOperandNumber.Size = new System.Drawing.Size(58, 21);
            this.nudOperandNumber.TabIndex = 2;
            this.nudOperandNumber.Visible = false;
            // 
            // cmbOperandType
            // 
            this.cmbOperandType.DisplayMember = "Text";
            this.cmbOperandType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbOperandType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOperandType.FormattingEnabled = true;
            this.cmbOperandType.ItemHeight = 15;
            this.cmbOperandType.Location = new System.Drawing.Point(81, 1);
            this.cmbOperandType.Name = "cmbOperandType";
            this.cmbOperandType.Size = new System.Drawing.Size(312, 21);
            this.cmbOperandType.TabIndex = 1;
            this.cmbOperandType.SelectedIndexChanged += new System.EventHandler(this.cmbOperandType_SelectedIndexChanged);
            // 
            // cmbMonitorType
            // 
            this.cmbMonitorType.DisplayMember = "Text";
            this.cmbMonitorType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMonitorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMonitorType.FormattingEnabled = true;
            this.cmbMonitorType.ItemHeight = 15;
            this.cmbMonitorType.Location = new System.Drawing.Point(578, 2);
            this.cmbMonitorType.Name = "cmbMonitorType";
            this.cmbMonitorType.Size = new System.Drawing.Size(133, 21);
            this.cmbMonitorType.TabIndex = 3;
            this.cmbMonitorType.SelectedIndexChanged += new System.EventHandler(this.cmbMonitorType_SelectedIndexChanged);
            // 
            // lblMonitorType
            // 
            this.lblMonitorType.AutoSize = true;
            this.lblMonitorType.BackColor = System.Drawing.SystemColors.Control;
            this.lblMonitorType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMonitorType.Location = new System.Drawing.Point(469, 6);
            this.lblMonitorType.Name = "lblMonitorType";
            this.lblMonitorType.Size = new System.Drawing.Size(76, 17);
            this.lblMonitorType.TabIndex = 122;
            this.lblMonitorType.Tag = "TXT=MONITOR_TYPE_1;";
            this.lblMonitorType.Text = "Monitor Type:";
            // 
            // lblOperandType
            // 
            this.lblOperandType.AutoSize = true;
            this.lblOperandType.BackColor = System.Drawing.SystemColors.Control;
            this.lblOperandType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOperandType.Location = new System.Drawing.Point(3, 6);
            this.lblOperandType.Name = "lblOperandType";
            this.lblOperandType.Size = new System.Drawing.Size(53, 17);
            this.lblOperandType.TabIndex = 121;
            this.lblOperandType.Tag = "TXT=OPERAND_1;";
            this.lblOperandType.Text = "Operand:";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.txtComment);
            this.panel3.Controls.Add(this.chkComment);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 29);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(723, 29);
            this.panel3.TabIndex = 10;
            // 
            // txtComment
            // 
            this.txtComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            // 
            // 
            // 
            this.txtComment.Border.Class = "TextBoxBorder";
            this.txtComment.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtComment.Location = new System.Drawing.Point(82, 3);
            this.txtComment.Name = "txtComment";
            this.txtComment.ReadOnly = true;
            this.txtComment.Size = new System.Drawing.Size(623, 21);
            this.txtComment.TabIndex = 8;
            this.txtComment.TabStop = false;
            // 
            // chkComment
            // 
            this.chkComment.AutoSize = true;
            this.chkComment.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkComment.Location = new System.Drawing.Point(1, 5);
            this.chkComment.Name = "chkComment";
            this.chkComment.Size = new System.Drawing.Size(74, 17);
            this.chkComment.TabIndex = 4;
            this.chkComment.Tag = "TXT=COMMENT_0;";
            this.chkComment.Text = "Comment";
            this.chkComment.CheckedChanged += new System.EventHandler(this.chkComment_CheckedChanged);
            // 
            // cmbMonitorTypeForBitOperand
            // 
            this.cmbMonitorTypeForBitOperand.DisplayMember = "Text";
            this.cmbMonitorTypeForBitOperand.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMonitorTypeForBitOperand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMonitorTypeForBitOperand.FormattingEnabled = true;
            this.cmbMonitorTypeForBitOperand.ItemHeight = 15;
            this.cmbMonitorTypeForBitOperand.Location = new System.Drawing.Point(12, 289);
            this.cmbMonitorTypeForBitOperand.Name = "cmbMonitorTypeForBitOperand";
            this.cmbMonitorTypeForBitOperand.Size = new System.Drawing.Size(77, 21);
            this.cmbMonitorTypeForBitOperand.TabIndex = 11;
            this.cmbMonitorTypeForBitOperand.SelectedIndexChanged += new System.EventHandler(this.cmbMonitorTypeForBitOperand_SelectedIndexChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "A";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 306;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "B";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 305;
            // 
            // AdvancedBatchMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(723, 446);
            this.Controls.Add(this.cmbMonitorTypeForBitOperand);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dgOperands);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(16, 250);
            this.Name = "AdvancedBatchMonitor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=BATCH_MONITOR_0;";
            this.Text = "Batch Monitor";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.AdvancedBatchMonitor_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AdvancedBatchMonitor_FormClosing);
            this.Load += new System.EventHandler(this.AdvancedBatchMonitor_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AdvancedBatchMonitor_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgOperands)).EndInit();
            this.cmnuChangeValue.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOperandNumber)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private WindLDR.UserControls.DoubleBufferedDataGridView dgOperands;
        private System.Windows.Forms.DataGridViewTextBoxColumn A;
        private System.Windows.Forms.DataGridViewTextBoxColumn B;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ContextMenuStrip cmnuChangeValue;
        private System.Windows.Forms.ToolStripMenuItem setToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeValueToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbMonitorTypeForBitOperand;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkComment;
        private DevComponents.DotNetBar.Controls.TextBoxX txtComment;
        private DevComponents.DotNetBar.LabelX lblOperandType;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbOperandType;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbMonitorType;
        private DevComponents.DotNetBar.LabelX lblMonitorType;
        private DevComponents.Editors.IntegerInput nudOperandNumber;
    }
}
