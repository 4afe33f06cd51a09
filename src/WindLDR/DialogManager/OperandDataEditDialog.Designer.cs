using System.Windows.Forms;

namespace WindLDR.DialogManager
{
    partial class OperandDataEditDialog
    {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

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
            this.gpbPLC = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnWriteToPLC = new DevComponents.DotNetBar.ButtonX();
            this.btnReadFromPLC = new DevComponents.DotNetBar.ButtonX();
            this.gpbTextFile = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnImportCSV = new DevComponents.DotNetBar.ButtonX();
            this.btnExportCSV = new DevComponents.DotNetBar.ButtonX();
            this.gpbOperand = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cmbMonitorTypeForBitOperand = new System.Windows.Forms.ComboBox();
            this.dgvOperands = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.cmnuOperandDataEdit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnuItemCut = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuMRTPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.gpbMonitorType = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkComment = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cmbMonitorType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.grpOperandRange = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.txtEndNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtStartNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cmbOperandType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gpbPLC.SuspendLayout();
            this.gpbTextFile.SuspendLayout();
            this.gpbOperand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOperands)).BeginInit();
            this.cmnuOperandDataEdit.SuspendLayout();
            this.gpbMonitorType.SuspendLayout();
            this.grpOperandRange.SuspendLayout();
            this.SuspendLayout();
            // gpbPLC
            this.gpbPLC.BackColor = System.Drawing.Color.Transparent;
            this.gpbPLC.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpbPLC.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gpbPLC.Controls.Add(this.btnWriteToPLC);
            this.gpbPLC.Controls.Add(this.btnReadFromPLC);
            this.gpbPLC.DrawTitleBox = false;
            this.gpbPLC.Location = new System.Drawing.Point(12, 9);
            this.gpbPLC.Name = "gpbPLC";
            this.gpbPLC.Size = new System.Drawing.Size(295, 61);
            this.gpbPLC.Style.BackColor = System.Drawing.SystemColors.Window;
            this.gpbPLC.Style.BackColor2 = System.Drawing.SystemColors.Window;
            this.gpbPLC.Style.BackColorGradientAngle = 90;
            this.gpbPLC.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbPLC.Style.BorderBottomWidth = 1;
            this.gpbPLC.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.gpbPLC.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbPLC.Style.BorderLeftWidth = 1;
            this.gpbPLC.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbPLC.Style.BorderRightWidth = 1;
            this.gpbPLC.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbPLC.Style.BorderTopWidth = 1;
            this.gpbPLC.Style.CornerDiameter = 4;
            this.gpbPLC.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpbPLC.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.gpbPLC.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpbPLC.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpbPLC.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpbPLC.TabIndex = 0;
            this.gpbPLC.Tag = "TXT=PLC_0;";
            this.gpbPLC.Text = "PLC";
            // btnWriteToPLC
            this.btnWriteToPLC.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnWriteToPLC.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnWriteToPLC.Location = new System.Drawing.Point(6, 7);
            this.btnWriteToPLC.Name = "btnWriteToPLC";
            this.btnWriteToPLC.Size = new System.Drawing.Size(117, 23);
            this.btnWriteToPLC.TabIndex = 0;
            this.btnWriteToPLC.Tag = "TXT=WRITE_TO_PLC_0;";
            this.btnWriteToPLC.Text = "Write to PLC";
            this.btnWriteToPLC.Click += new System.EventHandler(this.btnWriteToPLC_Click);
            // btnReadFromPLC
            this.btnReadFromPLC.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReadFromPLC.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnReadFromPLC.Location = new System.Drawing.Point(166, 7);
            this.btnReadFromPLC.Name = "btnReadFromPLC";
            this.btnReadFromPLC.Size = new System.Drawing.Size(117, 23);
            this.btnReadFromPLC.TabIndex = 1;
            this.btnReadFromPLC.Tag = "TXT=READ_FROM_PLC_0;";
            this.btnReadFromPLC.Text = "Read from PLC";
            this.btnReadFromPLC.Click += new System.EventHandler(this.btnReadFromPLC_Click);
            // gpbTextFile
            this.gpbTextFile.BackColor = System.Drawing.Color.Transparent;
            this.gpbTextFile.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpbTextFile.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gpbTextFile.Controls.Add(this.btnImportCSV);
            this.gpbTextFile.Controls.Add(this.btnExportCSV);
            this.gpbTextFile.DrawTitleBox = false;
            this.gpbTextFile.Location = new System.Drawing.Point(313, 9);
            this.gpbTextFile.Name = "gpbTextFile";
            this.gpbTextFile.Size = new System.Drawing.Size(383, 61);
            this.gpbTextFile.Style.BackColor = System.Drawing.SystemColors.Window;
            this.gpbTextFile.Style.BackColor2 = System.Drawing.SystemColors.Window;
            this.gpbTextFile.Style.BackColorGradientAngle = 90;
            this.gpbTextFile.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbTextFile.Style.BorderBottomWidth = 1;
            this.gpbTextFile.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.gpbTextFile.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbTextFile.Style.BorderLeftWidth = 1;
            this.gpbTextFile.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbTextFile.Style.BorderRightWidth = 1;
            this.gpbTextFile.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbTextFile.Style.BorderTopWidth = 1;
            this.gpbTextFile.Style.CornerDiameter = 4;
            this.gpbTextFile.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpbTextFile.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.gpbTextFile.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpbTextFile.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpbTextFile.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpbTextFile.TabIndex = 1;
            this.gpbTextFile.Tag = "TXT=TEXT_FILE_0;";
            this.gpbTextFile.Text = "Text File";
            // btnImportCSV
            this.btnImportCSV.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnImportCSV.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnImportCSV.Location = new System.Drawing.Point(6, 7);
            this.btnImportCSV.Name = "btnImportCSV";
            this.btnImportCSV.Size = new System.Drawing.Size(167, 23);
            this.btnImportCSV.TabIndex = 0;
            this.btnImportCSV.Tag = "TXT=IMPORT_FROM_TEXT_FILE_0;";
            this.btnImportCSV.Text = "Import from Text File";
            this.btnImportCSV.Click += new System.EventHandler(this.btnImportCSV_Click);
            // btnExportCSV
            this.btnExportCSV.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExportCSV.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnExportCSV.Location = new System.Drawing.Point(206, 7);
            this.btnExportCSV.Name = "btnExportCSV";
            this.btnExportCSV.Size = new System.Drawing.Size(163, 23);
            this.btnExportCSV.TabIndex = 1;
            this.btnExportCSV.Tag = "TXT=EXPORT_TO_TEXT_FILE_0;";
            this.btnExportCSV.Text = "Export to Text File";
            this.btnExportCSV.Click += new System.EventHandler(this.btnExportCSV_Click);
            // gpbOperand
            this.gpbOperand.BackColor = System.Drawing.Color.Transparent;
            this.gpbOperand.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpbOperand.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gpbOperand.Controls.Add(this.cmbMonitorTypeForBitOperand);
            this.gpbOperand.Controls.Add(this.dgvOperands);
            this.gpbOperand.Controls.Add(this.gpbMonitorType);
            this.gpbOperand.Controls.Add(this.grpOperandRange);
            this.gpbOperand.DrawTitleBox = false;
            this.gpbOperand.Location = new System.Drawing.Point(12, 76);
            this.gpbOperand.Name = "gpbOperand";
            this.gpbOperand.Size = new System.Drawing.Size(684, 501);
            this.gpbOperand.Style.BackColor = System.Drawing.SystemColors.Window;
            this.gpbOperand.Style.BackColor2 = System.Drawing.SystemColors.Window;
            this.gpbOperand.Style.BackColorGradientAngle = 90;
            this.gpbOperand.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbOperand.Style.BorderBottomWidth = 1;
            this.gpbOperand.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.gpbOperand.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbOperand.Style.BorderLeftWidth = 1;
            this.gpbOperand.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbOperand.Style.BorderRightWidth = 1;
            this.gpbOperand.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbOperand.Style.BorderTopWidth = 1;
            this.gpbOperand.Style.CornerDiameter = 4;
            this.gpbOperand.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpbOperand.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.gpbOperand.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpbOperand.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpbOperand.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpbOperand.TabIndex = 2;
            this.gpbOperand.Tag = "TXT=OPERAND_0;";
            this.gpbOperand.Text = "Operand";
            // cmbMonitorTypeForBitOperand
            this.cmbMonitorTypeForBitOperand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMonitorTypeForBitOperand.FormattingEnabled = true;
            this.cmbMonitorTypeForBitOperand.Location = new System.Drawing.Point(236, 230);
            this.cmbMonitorTypeForBitOperand.Name = "cmbMonitorTypeForBitOperand";
            this.cmbMonitorTypeForBitOperand.Size = new System.Drawing.Size(60, 21);
            this.cmbMonitorTypeForBitOperand.TabIndex = 7;
            this.cmbMonitorTypeForBitOperand.SelectedIndexChanged += new System.EventHandler(this.cmbMonitorTypeForBitOperand_SelectedIndexChanged);
            // dgvOperands
            this.dgvOperands.AllowUserToAddRows = false;
            this.dgvOperands.AllowUserToDeleteRows = false;
            this.dgvOperands.AllowUserToResizeColumns = false;
            this.dgvOperands.AllowUserToResizeRows = false;
            this.dgvOperands.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvOperands.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvOperands.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvOperands.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvOperands.ContextMenuStrip = this.cmnuOperandDataEdit;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvOperands.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvOperands.EnableHeadersVisualStyles = false;
            this.dgvOperands.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvOperands.Location = new System.Drawing.Point(7, 70);
            this.dgvOperands.Name = "dgvOperands";
            this.dgvOperands.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvOperands.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.dgvOperands.RowTemplate.Height = 25;
            this.dgvOperands.SelectAllSignVisible = false;
            this.dgvOperands.ShowCellToolTips = false;
            this.dgvOperands.ShowEditingIcon = false;
            this.dgvOperands.Size = new System.Drawing.Size(668, 402);
            this.dgvOperands.TabIndex = 2;
            this.dgvOperands.VirtualMode = true;
            this.dgvOperands.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvOperands_CellBeginEdit);
            this.dgvOperands.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvOperands_CellValidating);
            this.dgvOperands.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvOperands_CellValueNeeded);
            this.dgvOperands.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dgvOperands_PreviewKeyDown);
            // cmnuOperandDataEdit
            this.cmnuOperandDataEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuItemCut,
            this.cmnuItemCopy,
            this.cmnuMRTPaste,
            this.toolStripSeparator1});
            this.cmnuOperandDataEdit.Name = "contextMenuStrip1";
            this.cmnuOperandDataEdit.Size = new System.Drawing.Size(153, 76);
            // cmnuItemCut
            this.cmnuItemCut.Image = global::DialogManager.Properties.Resources.Cut16;
            this.cmnuItemCut.Name = "cmnuItemCut";
            this.cmnuItemCut.ShortcutKeys = System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control;
            this.cmnuItemCut.Size = new System.Drawing.Size(152, 22);
            this.cmnuItemCut.Text = "Cut";
            this.cmnuItemCut.Click += new System.EventHandler(this.cmnuItemCut_Click);
            // cmnuItemCopy
            this.cmnuItemCopy.Image = global::DialogManager.Properties.Resources.Copy16;
            this.cmnuItemCopy.Name = "cmnuItemCopy";
            this.cmnuItemCopy.ShortcutKeys = System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control;
            this.cmnuItemCopy.Size = new System.Drawing.Size(152, 22);
            this.cmnuItemCopy.Text = "Copy";
            this.cmnuItemCopy.Click += new System.EventHandler(this.cmnuItemCopy_Click);
            // cmnuMRTPaste
            this.cmnuMRTPaste.Image = global::DialogManager.Properties.Resources.Paste16;
            this.cmnuMRTPaste.Name = "cmnuMRTPaste";
            this.cmnuMRTPaste.ShortcutKeys = System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control;
            this.cmnuMRTPaste.Size = new System.Drawing.Size(152, 22);
            this.cmnuMRTPaste.Text = "Paste";
            this.cmnuMRTPaste.Click += new System.EventHandler(this.cmnuPaste_Click);
            // toolStripSeparator1
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // gpbMonitorType
            this.gpbMonitorType.BackColor = System.Drawing.Color.Transparent;
            this.gpbMonitorType.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpbMonitorType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gpbMonitorType.Controls.Add(this.chkComment);
            this.gpbMonitorType.Controls.Add(this.cmbMonitorType);
            this.gpbMonitorType.DrawTitleBox = false;
            this.gpbMonitorType.Location = new System.Drawing.Point(429, 3);
            this.gpbMonitorType.Name = "gpbMonitorType";
            this.gpbMonitorType.Size = new System.Drawing.Size(246, 61);
            this.gpbMonitorType.Style.BackColor = System.Drawing.SystemColors.Window;
            this.gpbMonitorType.Style.BackColor2 = System.Drawing.SystemColors.Window;
            this.gpbMonitorType.Style.BackColorGradientAngle = 90;
            this.gpbMonitorType.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbMonitorType.Style.BorderBottomWidth = 1;
            this.gpbMonitorType.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.gpbMonitorType.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbMonitorType.Style.BorderLeftWidth = 1;
            this.gpbMonitorType.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbMonitorType.Style.BorderRightWidth = 1;
            this.gpbMonitorType.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpbMonitorType.Style.BorderTopWidth = 1;
            this.gpbMonitorType.Style.CornerDiameter = 4;
            this.gpbMonitorType.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpbMonitorType.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.gpbMonitorType.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpbMonitorType.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpbMonitorType.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpbMonitorType.TabIndex = 1;
            this.gpbMonitorType.Tag = "TXT=DATA_TYPE_0;";
            this.gpbMonitorType.Text = "Monitor Type";
            // chkComment
            this.chkComment.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkComment.Location = new System.Drawing.Point(137, 6);
            this.chkComment.Name = "chkComment";
            this.chkComment.Size = new System.Drawing.Size(85, 23);
            this.chkComment.TabIndex = 1;
            this.chkComment.Tag = "TXT=COMMENT_0;";
            this.chkComment.Text = "Comment";
            this.chkComment.CheckedChanged += new System.EventHandler(this.chkComment_CheckedChanged);
            // cmbMonitorType
            this.cmbMonitorType.DisplayMember = "Text";
            this.cmbMonitorType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMonitorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMonitorType.FormattingEnabled = true;
            this.cmbMonitorType.ItemHeight = 15;
            this.cmbMonitorType.Location = new System.Drawing.Point(7, 8);
            this.cmbMonitorType.Name = "cmbMonitorType";
            this.cmbMonitorType.Size = new System.Drawing.Size(110, 21);
            this.cmbMonitorType.TabIndex = 0;
            this.cmbMonitorType.SelectedIndexChanged += new System.EventHandler(this.cmbMonitorType_SelectedIndexChanged);
            // grpOperandRange
            this.grpOperandRange.BackColor = System.Drawing.Color.Transparent;
            this.grpOperandRange.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpOperandRange.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpOperandRange.Controls.Add(this.labelX1);
            this.grpOperandRange.Controls.Add(this.txtEndNo);
            this.grpOperandRange.Controls.Add(this.txtStartNo);
            this.grpOperandRange.Controls.Add(this.cmbOperandType);
            this.grpOperandRange.DrawTitleBox = false;
            this.grpOperandRange.Location = new System.Drawing.Point(7, 3);
            this.grpOperandRange.Name = "grpOperandRange";
            this.grpOperandRange.Size = new System.Drawing.Size(416, 61);
            this.grpOperandRange.Style.BackColor = System.Drawing.SystemColors.Window;
            this.grpOperandRange.Style.BackColor2 = System.Drawing.SystemColors.Window;
            this.grpOperandRange.Style.BackColorGradientAngle = 90;
            this.grpOperandRange.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpOperandRange.Style.BorderBottomWidth = 1;
            this.grpOperandRange.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.grpOperandRange.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpOperandRange.Style.BorderLeftWidth = 1;
            this.grpOperandRange.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpOperandRange.Style.BorderRightWidth = 1;
            this.grpOperandRange.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpOperandRange.Style.BorderTopWidth = 1;
            this.grpOperandRange.Style.CornerDiameter = 4;
            this.grpOperandRange.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpOperandRange.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.grpOperandRange.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpOperandRange.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpOperandRange.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpOperandRange.TabIndex = 0;
            this.grpOperandRange.Tag = "TXT=OPERAND_RANGE_0;";
            this.grpOperandRange.Text = "Operand Range";
            // labelX1
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(331, 5);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(10, 23);
            this.labelX1.TabIndex = 2;
            this.labelX1.Text = "-";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Center;
            // txtEndNo
            this.txtEndNo.Border.Class = "TextBoxBorder";
            this.txtEndNo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtEndNo.Location = new System.Drawing.Point(347, 8);
            this.txtEndNo.MaxLength = 10;
            this.txtEndNo.Name = "txtEndNo";
            this.txtEndNo.Size = new System.Drawing.Size(60, 21);
            this.txtEndNo.TabIndex = 2;
            this.txtEndNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStartEndNo_KeyDown);
            this.txtEndNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandlePositiveInteger_KeyPress);
            this.txtEndNo.Leave += new System.EventHandler(this.txtOperandNumber_Leave);
            // txtStartNo
            this.txtStartNo.Border.Class = "TextBoxBorder";
            this.txtStartNo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtStartNo.Location = new System.Drawing.Point(265, 8);
            this.txtStartNo.MaxLength = 10;
            this.txtStartNo.Name = "txtStartNo";
            this.txtStartNo.Size = new System.Drawing.Size(60, 21);
            this.txtStartNo.TabIndex = 1;
            this.txtStartNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStartEndNo_KeyDown);
            this.txtStartNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandlePositiveInteger_KeyPress);
            this.txtStartNo.Leave += new System.EventHandler(this.txtOperandNumber_Leave);
            // cmbOperandType
            this.cmbOperandType.DisplayMember = "Text";
            this.cmbOperandType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbOperandType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOperandType.FormattingEnabled = true;
            this.cmbOperandType.ItemHeight = 15;
            this.cmbOperandType.Location = new System.Drawing.Point(1, 8);
            this.cmbOperandType.Name = "cmbOperandType";
            this.cmbOperandType.Size = new System.Drawing.Size(258, 21);
            this.cmbOperandType.TabIndex = 0;
            this.cmbOperandType.SelectedIndexChanged += new System.EventHandler(this.cmbOperandType_SelectedIndexChanged);
            // btnCancel
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(615, 586);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // btnSave
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSave.Location = new System.Drawing.Point(519, 586);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 3;
            this.btnSave.Tag = "TXT=SAVE_1;";
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // dataGridViewTextBoxColumn1
            this.dataGridViewTextBoxColumn1.HeaderText = "A";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 252;
            // dataGridViewTextBoxColumn2
            this.dataGridViewTextBoxColumn2.HeaderText = "B";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 252;
            // OperandDataEditDialog
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(708, 617);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.gpbOperand);
            this.Controls.Add(this.gpbPLC);
            this.Controls.Add(this.gpbTextFile);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OperandDataEditDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Operand Data Edit";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.OperandDataEditDialog_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OperandDataEditDialog_FormClosing);
            this.Load += new System.EventHandler(this.OperandDataEditDialog_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OperandDataEditDialog_HelpRequested);
            this.gpbPLC.ResumeLayout(false);
            this.gpbTextFile.ResumeLayout(false);
            this.gpbOperand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOperands)).EndInit();
            this.cmnuOperandDataEdit.ResumeLayout(false);
            this.gpbMonitorType.ResumeLayout(false);
            this.grpOperandRange.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Member Variables
        private DevComponents.DotNetBar.Controls.GroupPanel gpbPLC;
        private DevComponents.DotNetBar.ButtonX btnWriteToPLC;
        private DevComponents.DotNetBar.ButtonX btnReadFromPLC;
        private DevComponents.DotNetBar.Controls.GroupPanel gpbTextFile;
        private DevComponents.DotNetBar.ButtonX btnImportCSV;
        private DevComponents.DotNetBar.ButtonX btnExportCSV;
        private DevComponents.DotNetBar.Controls.GroupPanel gpbOperand;
        private DevComponents.DotNetBar.Controls.GroupPanel grpOperandRange;
        private DevComponents.DotNetBar.Controls.GroupPanel gpbMonitorType;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkComment;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbMonitorType;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbOperandType;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvOperands;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnSave;
        private System.Windows.Forms.ComboBox cmbMonitorTypeForBitOperand;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtStartNo;
        private DevComponents.DotNetBar.Controls.TextBoxX txtEndNo;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.ContextMenuStrip cmnuOperandDataEdit;
        private System.Windows.Forms.ToolStripMenuItem cmnuItemCut;
        private System.Windows.Forms.ToolStripMenuItem cmnuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem cmnuMRTPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        #endregion

    }
}
