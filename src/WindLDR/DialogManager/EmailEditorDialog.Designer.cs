namespace WindLDR.DialogManager
{
    partial class EmailEditorDialog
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmailEditorDialog));
            this.txtSubject = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.btnDuplicate = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.lblSubject = new DevComponents.DotNetBar.LabelX();
            this.btnAddTo = new DevComponents.DotNetBar.ButtonX();
            this.btnRemoveTo = new DevComponents.DotNetBar.ButtonX();
            this.itemPanelAddresses = new DevComponents.DotNetBar.ItemPanel();
            this.itemPanelEmailTo = new DevComponents.DotNetBar.ItemPanel();
            this.itemPanelEmails = new DevComponents.DotNetBar.ItemPanel();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelDREditor = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.itemPanelEmailBcc = new DevComponents.DotNetBar.ItemPanel();
            this.lblBcc = new DevComponents.DotNetBar.LabelX();
            this.btnAddBcc = new DevComponents.DotNetBar.ButtonX();
            this.btnRemoveBcc = new DevComponents.DotNetBar.ButtonX();
            this.itemPanelEmailCc = new DevComponents.DotNetBar.ItemPanel();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.btnAddCc = new DevComponents.DotNetBar.ButtonX();
            this.btnRemoveCc = new DevComponents.DotNetBar.ButtonX();
            this.btnEmailAddressBook = new DevComponents.DotNetBar.ButtonX();
            this.btnGroupMenu = new DevComponents.DotNetBar.ButtonX();
            this.btnNew = new DevComponents.DotNetBar.ButtonItem();
            this.btnNewGroup = new DevComponents.DotNetBar.ButtonItem();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.btnEdit = new DevComponents.DotNetBar.ButtonX();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.txtFindEmail = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblFindEmail = new DevComponents.DotNetBar.LabelX();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editDataObjectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteDataObjectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtSubject
            // 
            this.txtSubject.Border.Class = "TextBoxBorder";
            this.txtSubject.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSubject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSubject.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtSubject.Location = new System.Drawing.Point(52, 0);
            this.txtSubject.MaxLength = 255;
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(480, 19);
            this.txtSubject.TabIndex = 28;
            this.txtSubject.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(515, 535);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.TabIndex = 30;
            this.btnOk.Tag = "TXT=OK_0;";
            this.btnOk.Text = "OK";
            this.btnOk.ThemeAware = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnDuplicate
            // 
            this.btnDuplicate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDuplicate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDuplicate.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDuplicate.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnDuplicate.Location = new System.Drawing.Point(8, 535);
            this.btnDuplicate.Name = "btnDuplicate";
            this.btnDuplicate.Size = new System.Drawing.Size(173, 24);
            this.btnDuplicate.TabIndex = 18;
            this.btnDuplicate.Tag = "TXT=DUPLICATE_EMAIL_0;";
            this.btnDuplicate.Text = "Du&plicate E-mail";
            this.btnDuplicate.ThemeAware = true;
            this.btnDuplicate.Click += new System.EventHandler(this.btnDuplicate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(601, 535);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 31;
            this.btnCancel.Tag = "TXT=IDS_CANCEL;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSubject.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSubject.Location = new System.Drawing.Point(0, 0);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.PaddingLeft = 4;
            this.lblSubject.Size = new System.Drawing.Size(52, 16);
            this.lblSubject.TabIndex = 17;
            this.lblSubject.Tag = "TXT=EMAIL_SUBJECT;";
            this.lblSubject.Text = "Subject:";
            // 
            // btnAddTo
            // 
            this.btnAddTo.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddTo.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAddTo.Location = new System.Drawing.Point(6, 21);
            this.btnAddTo.Name = "btnAddTo";
            this.btnAddTo.Size = new System.Drawing.Size(54, 18);
            this.btnAddTo.TabIndex = 12;
            this.btnAddTo.Tag = "";
            this.btnAddTo.Text = ">>";
            this.btnAddTo.ThemeAware = true;
            this.btnAddTo.Click += new System.EventHandler(this.btnAddTo_Click);
            // 
            // btnRemoveTo
            // 
            this.btnRemoveTo.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRemoveTo.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRemoveTo.Location = new System.Drawing.Point(6, 42);
            this.btnRemoveTo.Name = "btnRemoveTo";
            this.btnRemoveTo.Size = new System.Drawing.Size(54, 18);
            this.btnRemoveTo.TabIndex = 13;
            this.btnRemoveTo.Tag = "";
            this.btnRemoveTo.Text = "<<";
            this.btnRemoveTo.ThemeAware = true;
            this.btnRemoveTo.Click += new System.EventHandler(this.btnRemoveTo_Click);
            // 
            // itemPanelAddresses
            // 
            this.itemPanelAddresses.AutoScroll = true;
            this.itemPanelAddresses.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itemPanelAddresses.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelAddresses.BackgroundStyle.BorderBottomWidth = 1;
            this.itemPanelAddresses.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.itemPanelAddresses.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelAddresses.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanelAddresses.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelAddresses.BackgroundStyle.BorderRightWidth = 1;
            this.itemPanelAddresses.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelAddresses.BackgroundStyle.BorderTopWidth = 1;
            this.itemPanelAddresses.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanelAddresses.BackgroundStyle.PaddingBottom = 1;
            this.itemPanelAddresses.BackgroundStyle.PaddingLeft = 1;
            this.itemPanelAddresses.BackgroundStyle.PaddingRight = 1;
            this.itemPanelAddresses.BackgroundStyle.PaddingTop = 1;
            this.itemPanelAddresses.ContainerControlProcessDialogKey = true;
            this.itemPanelAddresses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemPanelAddresses.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanelAddresses.LicenseKey = "<DotNetBar license key>";
            this.itemPanelAddresses.Location = new System.Drawing.Point(0, 0);
            this.itemPanelAddresses.Name = "itemPanelAddresses";
            this.itemPanelAddresses.Size = new System.Drawing.Size(226, 225);
            this.itemPanelAddresses.TabIndex = 10;
            this.itemPanelAddresses.Text = "itemPanelAddresses";
            this.itemPanelAddresses.ItemDoubleClick += new System.Windows.Forms.MouseEventHandler(this.itemPanelAddresses_ItemDoubleClick);
            this.itemPanelAddresses.KeyDown += new System.Windows.Forms.KeyEventHandler(this.itemPanelAddresses_KeyDown);
            // 
            // itemPanelEmailTo
            // 
            this.itemPanelEmailTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.itemPanelEmailTo.AutoScroll = true;
            this.itemPanelEmailTo.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itemPanelEmailTo.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelEmailTo.BackgroundStyle.BorderBottomWidth = 1;
            this.itemPanelEmailTo.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.itemPanelEmailTo.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelEmailTo.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanelEmailTo.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelEmailTo.BackgroundStyle.BorderRightWidth = 1;
            this.itemPanelEmailTo.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelEmailTo.BackgroundStyle.BorderTopWidth = 1;
            this.itemPanelEmailTo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanelEmailTo.BackgroundStyle.PaddingBottom = 1;
            this.itemPanelEmailTo.BackgroundStyle.PaddingLeft = 1;
            this.itemPanelEmailTo.BackgroundStyle.PaddingRight = 1;
            this.itemPanelEmailTo.BackgroundStyle.PaddingTop = 1;
            this.itemPanelEmailTo.ContainerControlProcessDialogKey = true;
            this.itemPanelEmailTo.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanelEmailTo.LicenseKey = "<DotNetBar license key>";
            this.itemPanelEmailTo.Location = new System.Drawing.Point(69, 1);
            this.itemPanelEmailTo.Name = "itemPanelEmailTo";
            this.itemPanelEmailTo.Size = new System.Drawing.Size(231, 70);
            this.itemPanelEmailTo.TabIndex = 11;
            this.itemPanelEmailTo.Text = "itemPanelEmailTo";
            this.itemPanelEmailTo.ItemDoubleClick += new System.Windows.Forms.MouseEventHandler(this.itemPanelEmailTo_ItemDoubleClick);
            this.itemPanelEmailTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.itemPanelEmailTo_KeyDown);
            // 
            // itemPanelEmails
            // 
            this.itemPanelEmails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.itemPanelEmails.AutoScroll = true;
            this.itemPanelEmails.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itemPanelEmails.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelEmails.BackgroundStyle.BorderBottomWidth = 1;
            this.itemPanelEmails.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.itemPanelEmails.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelEmails.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanelEmails.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelEmails.BackgroundStyle.BorderRightWidth = 1;
            this.itemPanelEmails.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelEmails.BackgroundStyle.BorderTopWidth = 1;
            this.itemPanelEmails.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanelEmails.BackgroundStyle.PaddingBottom = 1;
            this.itemPanelEmails.BackgroundStyle.PaddingLeft = 1;
            this.itemPanelEmails.BackgroundStyle.PaddingRight = 1;
            this.itemPanelEmails.BackgroundStyle.PaddingTop = 1;
            this.itemPanelEmails.ContainerControlProcessDialogKey = true;
            this.itemPanelEmails.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanelEmails.LicenseKey = "<DotNetBar license key>";
            this.itemPanelEmails.Location = new System.Drawing.Point(8, 7);
            this.itemPanelEmails.Name = "itemPanelEmails";
            this.itemPanelEmails.Size = new System.Drawing.Size(105, 520);
            this.itemPanelEmails.TabIndex = 1;
            this.itemPanelEmails.Text = "itemPanelEmails";
            // 
            // groupPanel1
            // 
            this.groupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.panel1);
            this.groupPanel1.Controls.Add(this.panelDREditor);
            this.groupPanel1.Controls.Add(this.splitContainer1);
            this.groupPanel1.Controls.Add(this.btnEmailAddressBook);
            this.groupPanel1.Controls.Add(this.btnGroupMenu);
            this.groupPanel1.Controls.Add(this.btnDelete);
            this.groupPanel1.Controls.Add(this.btnEdit);
            this.groupPanel1.Controls.Add(this.splitContainer2);
            this.groupPanel1.Location = new System.Drawing.Point(119, 8);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(562, 519);
            this.groupPanel1.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.txtSubject);
            this.panel1.Controls.Add(this.lblSubject);
            this.panel1.Location = new System.Drawing.Point(10, 294);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(532, 21);
            this.panel1.TabIndex = 44;
            // 
            // panelDREditor
            // 
            this.panelDREditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDREditor.Location = new System.Drawing.Point(10, 318);
            this.panelDREditor.Name = "panelDREditor";
            this.panelDREditor.Size = new System.Drawing.Size(536, 196);
            this.panelDREditor.TabIndex = 32;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(12, 61);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.itemPanelAddresses);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.itemPanelEmailBcc);
            this.splitContainer1.Panel2.Controls.Add(this.lblBcc);
            this.splitContainer1.Panel2.Controls.Add(this.btnAddBcc);
            this.splitContainer1.Panel2.Controls.Add(this.btnRemoveBcc);
            this.splitContainer1.Panel2.Controls.Add(this.itemPanelEmailTo);
            this.splitContainer1.Panel2.Controls.Add(this.itemPanelEmailCc);
            this.splitContainer1.Panel2.Controls.Add(this.btnAddTo);
            this.splitContainer1.Panel2.Controls.Add(this.labelX1);
            this.splitContainer1.Panel2.Controls.Add(this.btnRemoveTo);
            this.splitContainer1.Panel2.Controls.Add(this.labelX2);
            this.splitContainer1.Panel2.Controls.Add(this.btnAddCc);
            this.splitContainer1.Panel2.Controls.Add(this.btnRemoveCc);
            this.splitContainer1.Size = new System.Drawing.Size(534, 225);
            this.splitContainer1.SplitterDistance = 226;
            this.splitContainer1.TabIndex = 43;
            this.splitContainer1.TabStop = false;
            // 
            // itemPanelEmailBcc
            // 
            this.itemPanelEmailBcc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.itemPanelEmailBcc.AutoScroll = true;
            this.itemPanelEmailBcc.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itemPanelEmailBcc.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelEmailBcc.BackgroundStyle.BorderBottomWidth = 1;
            this.itemPanelEmailBcc.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.itemPanelEmailBcc.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelEmailBcc.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanelEmailBcc.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelEmailBcc.BackgroundStyle.BorderRightWidth = 1;
            this.itemPanelEmailBcc.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelEmailBcc.BackgroundStyle.BorderTopWidth = 1;
            this.itemPanelEmailBcc.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanelEmailBcc.BackgroundStyle.PaddingBottom = 1;
            this.itemPanelEmailBcc.BackgroundStyle.PaddingLeft = 1;
            this.itemPanelEmailBcc.BackgroundStyle.PaddingRight = 1;
            this.itemPanelEmailBcc.BackgroundStyle.PaddingTop = 1;
            this.itemPanelEmailBcc.ContainerControlProcessDialogKey = true;
            this.itemPanelEmailBcc.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanelEmailBcc.LicenseKey = "<DotNetBar license key>";
            this.itemPanelEmailBcc.Location = new System.Drawing.Point(69, 151);
            this.itemPanelEmailBcc.Name = "itemPanelEmailBcc";
            this.itemPanelEmailBcc.Size = new System.Drawing.Size(231, 70);
            this.itemPanelEmailBcc.TabIndex = 38;
            this.itemPanelEmailBcc.Text = "itemPanel1";
            this.itemPanelEmailBcc.ItemDoubleClick += new System.Windows.Forms.MouseEventHandler(this.itemPanelEmailBcc_ItemDoubleClick);
            this.itemPanelEmailBcc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.itemPanelEmailBcc_KeyDown);
            // 
            // lblBcc
            // 
            this.lblBcc.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBcc.Location = new System.Drawing.Point(6, 151);
            this.lblBcc.Name = "lblBcc";
            this.lblBcc.Size = new System.Drawing.Size(53, 18);
            this.lblBcc.TabIndex = 41;
            this.lblBcc.Tag = "TXT=EMAIL_BCC;";
            this.lblBcc.Text = "Bcc:";
            this.lblBcc.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // btnAddBcc
            // 
            this.btnAddBcc.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddBcc.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAddBcc.Location = new System.Drawing.Point(6, 172);
            this.btnAddBcc.Name = "btnAddBcc";
            this.btnAddBcc.Size = new System.Drawing.Size(54, 18);
            this.btnAddBcc.TabIndex = 39;
            this.btnAddBcc.Tag = "";
            this.btnAddBcc.Text = ">>";
            this.btnAddBcc.ThemeAware = true;
            this.btnAddBcc.Click += new System.EventHandler(this.btnAddBcc_Click);
            // 
            // btnRemoveBcc
            // 
            this.btnRemoveBcc.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRemoveBcc.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRemoveBcc.Location = new System.Drawing.Point(6, 193);
            this.btnRemoveBcc.Name = "btnRemoveBcc";
            this.btnRemoveBcc.Size = new System.Drawing.Size(54, 18);
            this.btnRemoveBcc.TabIndex = 40;
            this.btnRemoveBcc.Tag = "";
            this.btnRemoveBcc.Text = "<<";
            this.btnRemoveBcc.ThemeAware = true;
            this.btnRemoveBcc.Click += new System.EventHandler(this.btnRemoveBcc_Click);
            // 
            // itemPanelEmailCc
            // 
            this.itemPanelEmailCc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.itemPanelEmailCc.AutoScroll = true;
            this.itemPanelEmailCc.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itemPanelEmailCc.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelEmailCc.BackgroundStyle.BorderBottomWidth = 1;
            this.itemPanelEmailCc.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.itemPanelEmailCc.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelEmailCc.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanelEmailCc.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelEmailCc.BackgroundStyle.BorderRightWidth = 1;
            this.itemPanelEmailCc.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelEmailCc.BackgroundStyle.BorderTopWidth = 1;
            this.itemPanelEmailCc.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanelEmailCc.BackgroundStyle.PaddingBottom = 1;
            this.itemPanelEmailCc.BackgroundStyle.PaddingLeft = 1;
            this.itemPanelEmailCc.BackgroundStyle.PaddingRight = 1;
            this.itemPanelEmailCc.BackgroundStyle.PaddingTop = 1;
            this.itemPanelEmailCc.ContainerControlProcessDialogKey = true;
            this.itemPanelEmailCc.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanelEmailCc.LicenseKey = "<DotNetBar license key>";
            this.itemPanelEmailCc.Location = new System.Drawing.Point(69, 76);
            this.itemPanelEmailCc.Name = "itemPanelEmailCc";
            this.itemPanelEmailCc.Size = new System.Drawing.Size(231, 70);
            this.itemPanelEmailCc.TabIndex = 14;
            this.itemPanelEmailCc.Text = "itemPanelEmailCc";
            this.itemPanelEmailCc.ItemDoubleClick += new System.Windows.Forms.MouseEventHandler(this.itemPanelEmailCc_ItemDoubleClick);
            this.itemPanelEmailCc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.itemPanelEmailCc_KeyDown);
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(7, 1);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(53, 18);
            this.labelX1.TabIndex = 35;
            this.labelX1.Tag = "TXT=EMAIL_TO;";
            this.labelX1.Text = "To:";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(6, 76);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(53, 18);
            this.labelX2.TabIndex = 37;
            this.labelX2.Tag = "TXT=EMAIL_CC;";
            this.labelX2.Text = "Cc:";
            this.labelX2.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // btnAddCc
            // 
            this.btnAddCc.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddCc.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAddCc.Location = new System.Drawing.Point(6, 97);
            this.btnAddCc.Name = "btnAddCc";
            this.btnAddCc.Size = new System.Drawing.Size(54, 18);
            this.btnAddCc.TabIndex = 15;
            this.btnAddCc.Tag = "";
            this.btnAddCc.Text = ">>";
            this.btnAddCc.ThemeAware = true;
            this.btnAddCc.Click += new System.EventHandler(this.btnAddCc_Click);
            // 
            // btnRemoveCc
            // 
            this.btnRemoveCc.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRemoveCc.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRemoveCc.Location = new System.Drawing.Point(6, 118);
            this.btnRemoveCc.Name = "btnRemoveCc";
            this.btnRemoveCc.Size = new System.Drawing.Size(54, 18);
            this.btnRemoveCc.TabIndex = 16;
            this.btnRemoveCc.Tag = "";
            this.btnRemoveCc.Text = "<<";
            this.btnRemoveCc.ThemeAware = true;
            this.btnRemoveCc.Click += new System.EventHandler(this.btnRemoveCc_Click);
            // 
            // btnEmailAddressBook
            // 
            this.btnEmailAddressBook.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEmailAddressBook.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnEmailAddressBook.Image = ((System.Drawing.Image)(resources.GetObject("btnEmailAddressBook.Image")));
            this.btnEmailAddressBook.Location = new System.Drawing.Point(52, 5);
            this.btnEmailAddressBook.Name = "btnEmailAddressBook";
            this.btnEmailAddressBook.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlB);
            this.btnEmailAddressBook.Size = new System.Drawing.Size(23, 24);
            this.btnEmailAddressBook.TabIndex = 42;
            this.btnEmailAddressBook.Tag = "";
            this.btnEmailAddressBook.ThemeAware = true;
            this.btnEmailAddressBook.Click += new System.EventHandler(this.btnEmailAddressBook_Click);
            // 
            // btnGroupMenu
            // 
            this.btnGroupMenu.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnGroupMenu.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnGroupMenu.Image = global::DialogManager.Properties.Resources.EmailAddress16;
            this.btnGroupMenu.Location = new System.Drawing.Point(12, 5);
            this.btnGroupMenu.Name = "btnGroupMenu";
            this.btnGroupMenu.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlN);
            this.btnGroupMenu.Size = new System.Drawing.Size(38, 24);
            this.btnGroupMenu.SplitButton = true;
            this.btnGroupMenu.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnNew,
            this.btnNewGroup});
            this.btnGroupMenu.TabIndex = 41;
            this.btnGroupMenu.Tag = "";
            this.btnGroupMenu.ThemeAware = true;
            this.btnGroupMenu.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnNew
            // 
            this.btnNew.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnNew.Name = "btnNew";
            this.btnNew.Text = "&New E-mail Address";
            this.btnNew.ThemeAware = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnNewGroup
            // 
            this.btnNewGroup.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnNewGroup.Name = "btnNewGroup";
            this.btnNewGroup.Stretch = true;
            this.btnNewGroup.Text = "New E-mail &Group";
            this.btnNewGroup.ThemeAware = true;
            this.btnNewGroup.Click += new System.EventHandler(this.btnNewGroup_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDelete.Image = global::DialogManager.Properties.Resources.Delete16;
            this.btnDelete.Location = new System.Drawing.Point(102, 5);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(23, 24);
            this.btnDelete.TabIndex = 40;
            this.btnDelete.Tag = "";
            this.btnDelete.ThemeAware = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEdit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnEdit.Image = global::DialogManager.Properties.Resources.EmailProperties16;
            this.btnEdit.Location = new System.Drawing.Point(77, 5);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlE);
            this.btnEdit.Size = new System.Drawing.Size(23, 24);
            this.btnEdit.TabIndex = 39;
            this.btnEdit.Tag = "";
            this.btnEdit.ThemeAware = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer2.Location = new System.Drawing.Point(12, 31);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.txtFindEmail);
            this.splitContainer2.Panel1.Controls.Add(this.lblFindEmail);
            this.splitContainer2.Panel1.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.splitContainer2.Size = new System.Drawing.Size(534, 28);
            this.splitContainer2.SplitterDistance = 226;
            this.splitContainer2.TabIndex = 43;
            this.splitContainer2.TabStop = false;
            // 
            // txtFindEmail
            // 
            this.txtFindEmail.Border.Class = "TextBoxBorder";
            this.txtFindEmail.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFindEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFindEmail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtFindEmail.Location = new System.Drawing.Point(31, 6);
            this.txtFindEmail.MaxLength = 255;
            this.txtFindEmail.Name = "txtFindEmail";
            this.txtFindEmail.Size = new System.Drawing.Size(195, 19);
            this.txtFindEmail.TabIndex = 28;
            this.txtFindEmail.TextChanged += new System.EventHandler(this.txtFindEmail_TextChanged);
            this.txtFindEmail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_KeyDown);
            // 
            // lblFindEmail
            // 
            this.lblFindEmail.AutoSize = true;
            this.lblFindEmail.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFindEmail.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblFindEmail.Location = new System.Drawing.Point(0, 6);
            this.lblFindEmail.Name = "lblFindEmail";
            this.lblFindEmail.PaddingTop = 3;
            this.lblFindEmail.Size = new System.Drawing.Size(31, 19);
            this.lblFindEmail.TabIndex = 17;
            this.lblFindEmail.Tag = "TXT=FIND_1;";
            this.lblFindEmail.Text = "Find:";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editDataObjectMenuItem,
            this.deleteDataObjectMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(108, 48);
            // 
            // editDataObjectMenuItem
            // 
            this.editDataObjectMenuItem.Name = "editDataObjectMenuItem";
            this.editDataObjectMenuItem.Size = new System.Drawing.Size(107, 22);
            this.editDataObjectMenuItem.Text = "Edit";
            // 
            // deleteDataObjectMenuItem
            // 
            this.deleteDataObjectMenuItem.Name = "deleteDataObjectMenuItem";
            this.deleteDataObjectMenuItem.Size = new System.Drawing.Size(107, 22);
            this.deleteDataObjectMenuItem.Text = "Delete";
            // 
            // EmailEditorDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(687, 565);
            this.Controls.Add(this.itemPanelEmails);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnDuplicate);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(695, 514);
            this.Name = "EmailEditorDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=EMAIL_EDITOR;";
            this.Text = "E-mail Editor";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.EmailAddressNewDialog_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EmailAddressNewDialog_FormClosing);
            this.Load += new System.EventHandler(this.EmailEditorDialog_Load);
            this.Shown += new System.EventHandler(this.EmailEditorDialog_Shown);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.TextBoxX txtSubject;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private DevComponents.DotNetBar.ButtonX btnDuplicate;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.LabelX lblSubject;
        private DevComponents.DotNetBar.ButtonX btnAddTo;
        private DevComponents.DotNetBar.ButtonX btnRemoveTo;
        private DevComponents.DotNetBar.ItemPanel itemPanelAddresses;
        private DevComponents.DotNetBar.ItemPanel itemPanelEmailTo;
        private DevComponents.DotNetBar.ItemPanel itemPanelEmails;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem editDataObjectMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteDataObjectMenuItem;
        private DevComponents.DotNetBar.ButtonX btnRemoveCc;
        private DevComponents.DotNetBar.ButtonX btnAddCc;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.ItemPanel itemPanelEmailCc;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ButtonX btnGroupMenu;
        private DevComponents.DotNetBar.ButtonItem btnNew;
        private DevComponents.DotNetBar.ButtonItem btnNewGroup;
        private DevComponents.DotNetBar.ButtonX btnDelete;
        private DevComponents.DotNetBar.ButtonX btnEdit;
        private DevComponents.DotNetBar.ButtonX btnEmailAddressBook;
        private System.Windows.Forms.Panel panelDREditor;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtFindEmail;
        private DevComponents.DotNetBar.LabelX lblFindEmail;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.ItemPanel itemPanelEmailBcc;
        private DevComponents.DotNetBar.LabelX lblBcc;
        private DevComponents.DotNetBar.ButtonX btnAddBcc;
        private DevComponents.DotNetBar.ButtonX btnRemoveBcc;
    }
}
