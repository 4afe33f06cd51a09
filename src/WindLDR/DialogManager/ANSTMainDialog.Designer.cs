namespace WindLDR.DialogManager
{
    partial class ANSTMainDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.grpSlot1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtStatusSlot1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblStatusSlot1 = new DevComponents.DotNetBar.LabelX();
            this.txtDataSlot1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblDataSlot1 = new DevComponents.DotNetBar.LabelX();
            this.txtDRAllocationSlot1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblDRAllocationSlot1 = new DevComponents.DotNetBar.LabelX();
            this.txtTypeSlot1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblTypeSlot1 = new DevComponents.DotNetBar.LabelX();
            this.btnConfigureSlot1 = new DevComponents.DotNetBar.ButtonX();
            this.chkSlot1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpCPUModule = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtTypeCPUModule = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblTypeCPUModule = new DevComponents.DotNetBar.LabelX();
            this.grpBoxAnalogModuleConfigure = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkSlot7 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSlot6 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpSlot7 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblStatusSlot7 = new DevComponents.DotNetBar.LabelX();
            this.btnConfigureSlot7 = new DevComponents.DotNetBar.ButtonX();
            this.txtTypeSlot7 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtDRAllocationSlot7 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblDRAllocationSlot7 = new DevComponents.DotNetBar.LabelX();
            this.lblTypeSlot7 = new DevComponents.DotNetBar.LabelX();
            this.lblDataSlot7 = new DevComponents.DotNetBar.LabelX();
            this.txtDataSlot7 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtStatusSlot7 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.grpSlot6 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblStatusSlot6 = new DevComponents.DotNetBar.LabelX();
            this.btnConfigureSlot6 = new DevComponents.DotNetBar.ButtonX();
            this.txtDRAllocationSlot6 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblTypeSlot6 = new DevComponents.DotNetBar.LabelX();
            this.txtDataSlot6 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtStatusSlot6 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblDataSlot6 = new DevComponents.DotNetBar.LabelX();
            this.lblDRAllocationSlot6 = new DevComponents.DotNetBar.LabelX();
            this.txtTypeSlot6 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkSlot5 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpSlot5 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblStatusSlot5 = new DevComponents.DotNetBar.LabelX();
            this.btnConfigureSlot5 = new DevComponents.DotNetBar.ButtonX();
            this.lblTypeSlot5 = new DevComponents.DotNetBar.LabelX();
            this.txtStatusSlot5 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblDRAllocationSlot5 = new DevComponents.DotNetBar.LabelX();
            this.txtTypeSlot5 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblDataSlot5 = new DevComponents.DotNetBar.LabelX();
            this.txtDataSlot5 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtDRAllocationSlot5 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkSlot4 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpSlot4 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblStatusSlot4 = new DevComponents.DotNetBar.LabelX();
            this.btnConfigureSlot4 = new DevComponents.DotNetBar.ButtonX();
            this.txtStatusSlot4 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtTypeSlot4 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtDataSlot4 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtDRAllocationSlot4 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblDataSlot4 = new DevComponents.DotNetBar.LabelX();
            this.lblDRAllocationSlot4 = new DevComponents.DotNetBar.LabelX();
            this.lblTypeSlot4 = new DevComponents.DotNetBar.LabelX();
            this.chkSlot3 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSlot2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpSlot3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblStatusSlot3 = new DevComponents.DotNetBar.LabelX();
            this.txtStatusSlot3 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnConfigureSlot3 = new DevComponents.DotNetBar.ButtonX();
            this.txtDRAllocationSlot3 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblDRAllocationSlot3 = new DevComponents.DotNetBar.LabelX();
            this.lblTypeSlot3 = new DevComponents.DotNetBar.LabelX();
            this.lblDataSlot3 = new DevComponents.DotNetBar.LabelX();
            this.txtDataSlot3 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtTypeSlot3 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.grpSlot2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtStatusSlot2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnConfigureSlot2 = new DevComponents.DotNetBar.ButtonX();
            this.lblStatusSlot2 = new DevComponents.DotNetBar.LabelX();
            this.lblTypeSlot2 = new DevComponents.DotNetBar.LabelX();
            this.txtDataSlot2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtTypeSlot2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblDataSlot2 = new DevComponents.DotNetBar.LabelX();
            this.lblDRAllocationSlot2 = new DevComponents.DotNetBar.LabelX();
            this.txtDRAllocationSlot2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblSelectSlot = new DevComponents.DotNetBar.LabelX();
            this.grpSlot1.SuspendLayout();
            this.grpCPUModule.SuspendLayout();
            this.grpBoxAnalogModuleConfigure.SuspendLayout();
            this.grpSlot7.SuspendLayout();
            this.grpSlot6.SuspendLayout();
            this.grpSlot5.SuspendLayout();
            this.grpSlot4.SuspendLayout();
            this.grpSlot3.SuspendLayout();
            this.grpSlot2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(903, 507);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(813, 507);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 1;
            this.btnOK.Tag = "TXT=OK_0;";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            this.btnOK.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // grpSlot1
            // 
            this.grpSlot1.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpSlot1.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpSlot1.Style.BackColorGradientAngle = 90;
            this.grpSlot1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpSlot1.Style.BorderBottomWidth = 1;
            this.grpSlot1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpSlot1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpSlot1.Style.BorderLeftWidth = 1;
            this.grpSlot1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpSlot1.Style.BorderRightWidth = 1;
            this.grpSlot1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpSlot1.Style.BorderTopWidth = 1;
            this.grpSlot1.Style.CornerDiameter = 4;
            this.grpSlot1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpSlot1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSlot1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpSlot1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpSlot1.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpSlot1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpSlot1.Controls.Add(this.txtStatusSlot1);
            this.grpSlot1.Controls.Add(this.lblStatusSlot1);
            this.grpSlot1.Controls.Add(this.txtDataSlot1);
            this.grpSlot1.Controls.Add(this.lblDataSlot1);
            this.grpSlot1.Controls.Add(this.txtDRAllocationSlot1);
            this.grpSlot1.Controls.Add(this.lblDRAllocationSlot1);
            this.grpSlot1.Controls.Add(this.txtTypeSlot1);
            this.grpSlot1.Controls.Add(this.lblTypeSlot1);
            this.grpSlot1.Controls.Add(this.btnConfigureSlot1);
            this.grpSlot1.DrawTitleBox = false;
            this.grpSlot1.Location = new System.Drawing.Point(124, 40);
            this.grpSlot1.Name = "grpSlot1";
            this.grpSlot1.Size = new System.Drawing.Size(115, 430);
            this.grpSlot1.TabIndex = 2;
            this.grpSlot1.Tag = "";
            // 
            // txtStatusSlot1
            // 
            this.txtStatusSlot1.Border.Class = "TextBoxBorder";
            this.txtStatusSlot1.Location = new System.Drawing.Point(2, 300);
            this.txtStatusSlot1.Multiline = true;
            this.txtStatusSlot1.Name = "txtStatusSlot1";
            this.txtStatusSlot1.ReadOnly = true;
            this.txtStatusSlot1.Size = new System.Drawing.Size(104, 113);
            this.txtStatusSlot1.TabIndex = 233;
            this.txtStatusSlot1.TabStop = false;
            // 
            // lblStatusSlot1
            // 
            this.lblStatusSlot1.AutoSize = true;
            this.lblStatusSlot1.BackColor = System.Drawing.SystemColors.Control;
            this.lblStatusSlot1.Location = new System.Drawing.Point(8, 279);
            this.lblStatusSlot1.Name = "lblStatusSlot1";
            this.lblStatusSlot1.Size = new System.Drawing.Size(33, 16);
            this.lblStatusSlot1.TabIndex = 232;
            this.lblStatusSlot1.Tag = "TXT=STATUS_0;";
            this.lblStatusSlot1.Text = "Status";
            // 
            // txtDataSlot1
            // 
            this.txtDataSlot1.Border.Class = "TextBoxBorder";
            this.txtDataSlot1.Location = new System.Drawing.Point(2, 162);
            this.txtDataSlot1.Multiline = true;
            this.txtDataSlot1.Name = "txtDataSlot1";
            this.txtDataSlot1.ReadOnly = true;
            this.txtDataSlot1.Size = new System.Drawing.Size(104, 113);
            this.txtDataSlot1.TabIndex = 231;
            this.txtDataSlot1.TabStop = false;
            // 
            // lblDataSlot1
            // 
            this.lblDataSlot1.AutoSize = true;
            this.lblDataSlot1.BackColor = System.Drawing.SystemColors.Control;
            this.lblDataSlot1.Location = new System.Drawing.Point(8, 144);
            this.lblDataSlot1.Name = "lblDataSlot1";
            this.lblDataSlot1.Size = new System.Drawing.Size(25, 16);
            this.lblDataSlot1.TabIndex = 230;
            this.lblDataSlot1.Tag = "TXT=DATA_0;";
            this.lblDataSlot1.Text = "Data";
            // 
            // txtDRAllocationSlot1
            // 
            this.txtDRAllocationSlot1.Border.Class = "TextBoxBorder";
            this.txtDRAllocationSlot1.Location = new System.Drawing.Point(2, 117);
            this.txtDRAllocationSlot1.Name = "txtDRAllocationSlot1";
            this.txtDRAllocationSlot1.ReadOnly = true;
            this.txtDRAllocationSlot1.Size = new System.Drawing.Size(104, 21);
            this.txtDRAllocationSlot1.TabIndex = 229;
            this.txtDRAllocationSlot1.TabStop = false;
            // 
            // lblDRAllocationSlot1
            // 
            this.lblDRAllocationSlot1.AutoSize = true;
            this.lblDRAllocationSlot1.BackColor = System.Drawing.SystemColors.Control;
            this.lblDRAllocationSlot1.Location = new System.Drawing.Point(8, 98);
            this.lblDRAllocationSlot1.Name = "lblDRAllocationSlot1";
            this.lblDRAllocationSlot1.Size = new System.Drawing.Size(67, 16);
            this.lblDRAllocationSlot1.TabIndex = 228;
            this.lblDRAllocationSlot1.Tag = "TXT=DR ALLOCATION_0;";
            this.lblDRAllocationSlot1.Text = "DR Allocation";
            this.lblDRAllocationSlot1.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // txtTypeSlot1
            // 
            this.txtTypeSlot1.Border.Class = "TextBoxBorder";
            this.txtTypeSlot1.Location = new System.Drawing.Point(2, 72);
            this.txtTypeSlot1.Name = "txtTypeSlot1";
            this.txtTypeSlot1.ReadOnly = true;
            this.txtTypeSlot1.Size = new System.Drawing.Size(104, 21);
            this.txtTypeSlot1.TabIndex = 227;
            this.txtTypeSlot1.TabStop = false;
            // 
            // lblTypeSlot1
            // 
            this.lblTypeSlot1.AutoSize = true;
            this.lblTypeSlot1.BackColor = System.Drawing.SystemColors.Control;
            this.lblTypeSlot1.Location = new System.Drawing.Point(8, 54);
            this.lblTypeSlot1.Name = "lblTypeSlot1";
            this.lblTypeSlot1.Size = new System.Drawing.Size(26, 16);
            this.lblTypeSlot1.TabIndex = 227;
            this.lblTypeSlot1.Tag = "TXT=TYPE_0;";
            this.lblTypeSlot1.Text = "Type";
            // 
            // btnConfigureSlot1
            // 
            this.btnConfigureSlot1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnConfigureSlot1.Location = new System.Drawing.Point(3, 14);
            this.btnConfigureSlot1.Name = "btnConfigureSlot1";
            this.btnConfigureSlot1.Size = new System.Drawing.Size(100, 24);
            this.btnConfigureSlot1.TabIndex = 227;
            this.btnConfigureSlot1.Tag = "TXT=CONFIGURE_0;";
            this.btnConfigureSlot1.Text = "Configure";
            this.btnConfigureSlot1.ThemeAware = true;
            this.btnConfigureSlot1.Click += new System.EventHandler(this.btnConfigureSlot_Click);
            // 
            // chkSlot1
            // 
            this.chkSlot1.AutoSize = true;
            this.chkSlot1.Location = new System.Drawing.Point(130, 31);
            this.chkSlot1.Name = "chkSlot1";
            this.chkSlot1.Size = new System.Drawing.Size(50, 16);
            this.chkSlot1.TabIndex = 1;
            this.chkSlot1.Tag = "TXT=SLOT1_0;";
            this.chkSlot1.Text = "Slot 1";
            this.chkSlot1.CheckedChanged += new System.EventHandler(this.chkSlot_CheckedChanged);
            // 
            // grpCPUModule
            // 
            this.grpCPUModule.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpCPUModule.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpCPUModule.Style.BackColorGradientAngle = 90;
            this.grpCPUModule.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpCPUModule.Style.BorderBottomWidth = 1;
            this.grpCPUModule.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpCPUModule.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpCPUModule.Style.BorderLeftWidth = 1;
            this.grpCPUModule.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpCPUModule.Style.BorderRightWidth = 1;
            this.grpCPUModule.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpCPUModule.Style.BorderTopWidth = 1;
            this.grpCPUModule.Style.CornerDiameter = 4;
            this.grpCPUModule.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpCPUModule.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpCPUModule.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpCPUModule.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpCPUModule.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpCPUModule.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpCPUModule.Controls.Add(this.txtTypeCPUModule);
            this.grpCPUModule.Controls.Add(this.lblTypeCPUModule);
            this.grpCPUModule.DrawTitleBox = false;
            this.grpCPUModule.Location = new System.Drawing.Point(3, 31);
            this.grpCPUModule.Name = "grpCPUModule";
            this.grpCPUModule.Size = new System.Drawing.Size(115, 439);
            this.grpCPUModule.TabIndex = 227;
            this.grpCPUModule.Tag = "TXT=CPU_MODULE_0;";
            this.grpCPUModule.Text = "CPU module";
            // 
            // txtTypeCPUModule
            // 
            this.txtTypeCPUModule.Border.Class = "TextBoxBorder";
            this.txtTypeCPUModule.Location = new System.Drawing.Point(6, 66);
            this.txtTypeCPUModule.Name = "txtTypeCPUModule";
            this.txtTypeCPUModule.ReadOnly = true;
            this.txtTypeCPUModule.Size = new System.Drawing.Size(100, 21);
            this.txtTypeCPUModule.TabIndex = 229;
            this.txtTypeCPUModule.TabStop = false;
            this.txtTypeCPUModule.Text = "FC5A-D32";
            // 
            // lblTypeCPUModule
            // 
            this.lblTypeCPUModule.AutoSize = true;
            this.lblTypeCPUModule.BackColor = System.Drawing.SystemColors.Control;
            this.lblTypeCPUModule.Location = new System.Drawing.Point(16, 47);
            this.lblTypeCPUModule.Name = "lblTypeCPUModule";
            this.lblTypeCPUModule.Size = new System.Drawing.Size(26, 16);
            this.lblTypeCPUModule.TabIndex = 228;
            this.lblTypeCPUModule.Tag = "TXT=TYPE_0;";
            this.lblTypeCPUModule.Text = "Type";
            // 
            // grpBoxAnalogModuleConfigure
            // 
            this.grpBoxAnalogModuleConfigure.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpBoxAnalogModuleConfigure.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpBoxAnalogModuleConfigure.Style.BackColorGradientAngle = 90;
            this.grpBoxAnalogModuleConfigure.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBoxAnalogModuleConfigure.Style.BorderBottomWidth = 1;
            this.grpBoxAnalogModuleConfigure.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpBoxAnalogModuleConfigure.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBoxAnalogModuleConfigure.Style.BorderLeftWidth = 1;
            this.grpBoxAnalogModuleConfigure.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBoxAnalogModuleConfigure.Style.BorderRightWidth = 1;
            this.grpBoxAnalogModuleConfigure.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBoxAnalogModuleConfigure.Style.BorderTopWidth = 1;
            this.grpBoxAnalogModuleConfigure.Style.CornerDiameter = 4;
            this.grpBoxAnalogModuleConfigure.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpBoxAnalogModuleConfigure.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBoxAnalogModuleConfigure.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpBoxAnalogModuleConfigure.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpBoxAnalogModuleConfigure.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpBoxAnalogModuleConfigure.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpBoxAnalogModuleConfigure.Controls.Add(this.chkSlot7);
            this.grpBoxAnalogModuleConfigure.Controls.Add(this.chkSlot6);
            this.grpBoxAnalogModuleConfigure.Controls.Add(this.grpSlot7);
            this.grpBoxAnalogModuleConfigure.Controls.Add(this.grpSlot6);
            this.grpBoxAnalogModuleConfigure.Controls.Add(this.chkSlot5);
            this.grpBoxAnalogModuleConfigure.Controls.Add(this.grpSlot5);
            this.grpBoxAnalogModuleConfigure.Controls.Add(this.chkSlot4);
            this.grpBoxAnalogModuleConfigure.Controls.Add(this.grpSlot4);
            this.grpBoxAnalogModuleConfigure.Controls.Add(this.chkSlot3);
            this.grpBoxAnalogModuleConfigure.Controls.Add(this.chkSlot2);
            this.grpBoxAnalogModuleConfigure.Controls.Add(this.grpSlot3);
            this.grpBoxAnalogModuleConfigure.Controls.Add(this.grpSlot2);
            this.grpBoxAnalogModuleConfigure.Controls.Add(this.lblSelectSlot);
            this.grpBoxAnalogModuleConfigure.Controls.Add(this.chkSlot1);
            this.grpBoxAnalogModuleConfigure.Controls.Add(this.grpCPUModule);
            this.grpBoxAnalogModuleConfigure.Controls.Add(this.grpSlot1);
            this.grpBoxAnalogModuleConfigure.DrawTitleBox = false;
            this.grpBoxAnalogModuleConfigure.Location = new System.Drawing.Point(7, 7);
            this.grpBoxAnalogModuleConfigure.Name = "grpBoxAnalogModuleConfigure";
            this.grpBoxAnalogModuleConfigure.Size = new System.Drawing.Size(976, 494);
            this.grpBoxAnalogModuleConfigure.TabIndex = 0;
            this.grpBoxAnalogModuleConfigure.Tag = "TXT=ANALOG_MODULE_CONFIGURE_0;";
            this.grpBoxAnalogModuleConfigure.Text = "Analog Module Configure";
            // 
            // chkSlot7
            // 
            this.chkSlot7.AutoSize = true;
            this.chkSlot7.Location = new System.Drawing.Point(856, 31);
            this.chkSlot7.Name = "chkSlot7";
            this.chkSlot7.Size = new System.Drawing.Size(50, 16);
            this.chkSlot7.TabIndex = 13;
            this.chkSlot7.Tag = "TXT=SLOT_7_0;";
            this.chkSlot7.Text = "Slot 7";
            this.chkSlot7.CheckedChanged += new System.EventHandler(this.chkSlot_CheckedChanged);
            // 
            // chkSlot6
            // 
            this.chkSlot6.AutoSize = true;
            this.chkSlot6.Location = new System.Drawing.Point(735, 31);
            this.chkSlot6.Name = "chkSlot6";
            this.chkSlot6.Size = new System.Drawing.Size(50, 16);
            this.chkSlot6.TabIndex = 11;
            this.chkSlot6.Tag = "TXT=SLOT_6_0;";
            this.chkSlot6.Text = "Slot 6";
            this.chkSlot6.CheckedChanged += new System.EventHandler(this.chkSlot_CheckedChanged);
            // 
            // grpSlot7
            // 
            this.grpSlot7.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpSlot7.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpSlot7.Style.BackColorGradientAngle = 90;
            this.grpSlot7.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpSlot7.Style.BorderBottomWidth = 1;
            this.grpSlot7.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpSlot7.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpSlot7.Style.BorderLeftWidth = 1;
            this.grpSlot7.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpSlot7.Style.BorderRightWidth = 1;
            this.grpSlot7.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpSlot7.Style.BorderTopWidth = 1;
            this.grpSlot7.Style.CornerDiameter = 4;
            this.grpSlot7.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpSlot7.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSlot7.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpSlot7.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpSlot7.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpSlot7.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpSlot7.Controls.Add(this.lblStatusSlot7);
            this.grpSlot7.Controls.Add(this.btnConfigureSlot7);
            this.grpSlot7.Controls.Add(this.txtTypeSlot7);
            this.grpSlot7.Controls.Add(this.txtDRAllocationSlot7);
            this.grpSlot7.Controls.Add(this.lblDRAllocationSlot7);
            this.grpSlot7.Controls.Add(this.lblTypeSlot7);
            this.grpSlot7.Controls.Add(this.lblDataSlot7);
            this.grpSlot7.Controls.Add(this.txtDataSlot7);
            this.grpSlot7.Controls.Add(this.txtStatusSlot7);
            this.grpSlot7.DrawTitleBox = false;
            this.grpSlot7.Location = new System.Drawing.Point(850, 40);
            this.grpSlot7.Name = "grpSlot7";
            this.grpSlot7.Size = new System.Drawing.Size(115, 430);
            this.grpSlot7.TabIndex = 14;
            this.grpSlot7.Tag = "";
            // 
            // lblStatusSlot7
            // 
            this.lblStatusSlot7.AutoSize = true;
            this.lblStatusSlot7.BackColor = System.Drawing.SystemColors.Control;
            this.lblStatusSlot7.Location = new System.Drawing.Point(6, 281);
            this.lblStatusSlot7.Name = "lblStatusSlot7";
            this.lblStatusSlot7.Size = new System.Drawing.Size(33, 16);
            this.lblStatusSlot7.TabIndex = 232;
            this.lblStatusSlot7.Tag = "TXT=STATUS_0;";
            this.lblStatusSlot7.Text = "Status";
            // 
            // btnConfigureSlot7
            // 
            this.btnConfigureSlot7.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnConfigureSlot7.Location = new System.Drawing.Point(6, 14);
            this.btnConfigureSlot7.Name = "btnConfigureSlot7";
            this.btnConfigureSlot7.Size = new System.Drawing.Size(100, 24);
            this.btnConfigureSlot7.TabIndex = 227;
            this.btnConfigureSlot7.Tag = "TXT=CONFIGURE_0;";
            this.btnConfigureSlot7.Text = "Configure";
            this.btnConfigureSlot7.ThemeAware = true;
            this.btnConfigureSlot7.Click += new System.EventHandler(this.btnConfigureSlot_Click);
            // 
            // txtTypeSlot7
            // 
            this.txtTypeSlot7.Border.Class = "TextBoxBorder";
            this.txtTypeSlot7.Location = new System.Drawing.Point(2, 72);
            this.txtTypeSlot7.Name = "txtTypeSlot7";
            this.txtTypeSlot7.ReadOnly = true;
            this.txtTypeSlot7.Size = new System.Drawing.Size(104, 21);
            this.txtTypeSlot7.TabIndex = 227;
            this.txtTypeSlot7.TabStop = false;
            // 
            // txtDRAllocationSlot7
            // 
            this.txtDRAllocationSlot7.Border.Class = "TextBoxBorder";
            this.txtDRAllocationSlot7.Location = new System.Drawing.Point(2, 117);
            this.txtDRAllocationSlot7.Name = "txtDRAllocationSlot7";
            this.txtDRAllocationSlot7.ReadOnly = true;
            this.txtDRAllocationSlot7.Size = new System.Drawing.Size(104, 21);
            this.txtDRAllocationSlot7.TabIndex = 229;
            this.txtDRAllocationSlot7.TabStop = false;
            // 
            // lblDRAllocationSlot7
            // 
            this.lblDRAllocationSlot7.AutoSize = true;
            this.lblDRAllocationSlot7.BackColor = System.Drawing.SystemColors.Control;
            this.lblDRAllocationSlot7.Location = new System.Drawing.Point(6, 98);
            this.lblDRAllocationSlot7.Name = "lblDRAllocationSlot7";
            this.lblDRAllocationSlot7.Size = new System.Drawing.Size(67, 16);
            this.lblDRAllocationSlot7.TabIndex = 228;
            this.lblDRAllocationSlot7.Tag = "TXT=DR ALLOCATION_0;";
            this.lblDRAllocationSlot7.Text = "DR Allocation";
            this.lblDRAllocationSlot7.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // lblTypeSlot7
            // 
            this.lblTypeSlot7.AutoSize = true;
            this.lblTypeSlot7.BackColor = System.Drawing.SystemColors.Control;
            this.lblTypeSlot7.Location = new System.Drawing.Point(6, 53);
            this.lblTypeSlot7.Name = "lblTypeSlot7";
            this.lblTypeSlot7.Size = new System.Drawing.Size(26, 16);
            this.lblTypeSlot7.TabIndex = 227;
            this.lblTypeSlot7.Tag = "TXT=TYPE_0;";
            this.lblTypeSlot7.Text = "Type";
            // 
            // lblDataSlot7
            // 
            this.lblDataSlot7.AutoSize = true;
            this.lblDataSlot7.BackColor = System.Drawing.SystemColors.Control;
            this.lblDataSlot7.Location = new System.Drawing.Point(6, 143);
            this.lblDataSlot7.Name = "lblDataSlot7";
            this.lblDataSlot7.Size = new System.Drawing.Size(25, 16);
            this.lblDataSlot7.TabIndex = 230;
            this.lblDataSlot7.Tag = "TXT=DATA_0;";
            this.lblDataSlot7.Text = "Data";
            // 
            // txtDataSlot7
            // 
            this.txtDataSlot7.Border.Class = "TextBoxBorder";
            this.txtDataSlot7.Location = new System.Drawing.Point(2, 162);
            this.txtDataSlot7.Multiline = true;
            this.txtDataSlot7.Name = "txtDataSlot7";
            this.txtDataSlot7.ReadOnly = true;
            this.txtDataSlot7.Size = new System.Drawing.Size(104, 113);
            this.txtDataSlot7.TabIndex = 231;
            this.txtDataSlot7.TabStop = false;
            // 
            // txtStatusSlot7
            // 
            this.txtStatusSlot7.Border.Class = "TextBoxBorder";
            this.txtStatusSlot7.Location = new System.Drawing.Point(2, 300);
            this.txtStatusSlot7.Multiline = true;
            this.txtStatusSlot7.Name = "txtStatusSlot7";
            this.txtStatusSlot7.ReadOnly = true;
            this.txtStatusSlot7.Size = new System.Drawing.Size(104, 113);
            this.txtStatusSlot7.TabIndex = 233;
            this.txtStatusSlot7.TabStop = false;
            // 
            // grpSlot6
            // 
            this.grpSlot6.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpSlot6.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpSlot6.Style.BackColorGradientAngle = 90;
            this.grpSlot6.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpSlot6.Style.BorderBottomWidth = 1;
            this.grpSlot6.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpSlot6.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpSlot6.Style.BorderLeftWidth = 1;
            this.grpSlot6.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpSlot6.Style.BorderRightWidth = 1;
            this.grpSlot6.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpSlot6.Style.BorderTopWidth = 1;
            this.grpSlot6.Style.CornerDiameter = 4;
            this.grpSlot6.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpSlot6.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSlot6.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpSlot6.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpSlot6.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpSlot6.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpSlot6.Controls.Add(this.lblStatusSlot6);
            this.grpSlot6.Controls.Add(this.btnConfigureSlot6);
            this.grpSlot6.Controls.Add(this.txtDRAllocationSlot6);
            this.grpSlot6.Controls.Add(this.lblTypeSlot6);
            this.grpSlot6.Controls.Add(this.txtDataSlot6);
            this.grpSlot6.Controls.Add(this.txtStatusSlot6);
            this.grpSlot6.Controls.Add(this.lblDataSlot6);
            this.grpSlot6.Controls.Add(this.lblDRAllocationSlot6);
            this.grpSlot6.Controls.Add(this.txtTypeSlot6);
            this.grpSlot6.DrawTitleBox = false;
            this.grpSlot6.Location = new System.Drawing.Point(729, 40);
            this.grpSlot6.Name = "grpSlot6";
            this.grpSlot6.Size = new System.Drawing.Size(115, 430);
            this.grpSlot6.TabIndex = 12;
            this.grpSlot6.Tag = "";
            // 
            // lblStatusSlot6
            // 
            this.lblStatusSlot6.AutoSize = true;
            this.lblStatusSlot6.BackColor = System.Drawing.SystemColors.Control;
            this.lblStatusSlot6.Location = new System.Drawing.Point(6, 281);
            this.lblStatusSlot6.Name = "lblStatusSlot6";
            this.lblStatusSlot6.Size = new System.Drawing.Size(33, 16);
            this.lblStatusSlot6.TabIndex = 232;
            this.lblStatusSlot6.Tag = "TXT=STATUS_0;";
            this.lblStatusSlot6.Text = "Status";
            // 
            // btnConfigureSlot6
            // 
            this.btnConfigureSlot6.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnConfigureSlot6.Location = new System.Drawing.Point(6, 14);
            this.btnConfigureSlot6.Name = "btnConfigureSlot6";
            this.btnConfigureSlot6.Size = new System.Drawing.Size(100, 24);
            this.btnConfigureSlot6.TabIndex = 227;
            this.btnConfigureSlot6.Tag = "TXT=CONFIGURE_0;";
            this.btnConfigureSlot6.Text = "Configure";
            this.btnConfigureSlot6.ThemeAware = true;
            this.btnConfigureSlot6.Click += new System.EventHandler(this.btnConfigureSlot_Click);
            // 
            // txtDRAllocationSlot6
            // 
            this.txtDRAllocationSlot6.Border.Class = "TextBoxBorder";
            this.txtDRAllocationSlot6.Location = new System.Drawing.Point(2, 117);
            this.txtDRAllocationSlot6.Name = "txtDRAllocationSlot6";
            this.txtDRAllocationSlot6.ReadOnly = true;
            this.txtDRAllocationSlot6.Size = new System.Drawing.Size(104, 21);
            this.txtDRAllocationSlot6.TabIndex = 229;
            this.txtDRAllocationSlot6.TabStop = false;
            // 
            // lblTypeSlot6
            // 
            this.lblTypeSlot6.AutoSize = true;
            this.lblTypeSlot6.BackColor = System.Drawing.SystemColors.Control;
            this.lblTypeSlot6.Location = new System.Drawing.Point(6, 53);
            this.lblTypeSlot6.Name = "lblTypeSlot6";
            this.lblTypeSlot6.Size = new System.Drawing.Size(26, 16);
            this.lblTypeSlot6.TabIndex = 227;
            this.lblTypeSlot6.Tag = "TXT=TYPE_0;";
            this.lblTypeSlot6.Text = "Type";
            // 
            // txtDataSlot6
            // 
            this.txtDataSlot6.Border.Class = "TextBoxBorder";
            this.txtDataSlot6.Location = new System.Drawing.Point(2, 162);
            this.txtDataSlot6.Multiline = true;
            this.txtDataSlot6.Name = "txtDataSlot6";
            this.txtDataSlot6.ReadOnly = true;
            this.txtDataSlot6.Size = new System.Drawing.Size(104, 113);
            this.txtDataSlot6.TabIndex = 231;
            this.txtDataSlot6.TabStop = false;
            // 
            // txtStatusSlot6
            // 
            this.txtStatusSlot6.Border.Class = "TextBoxBorder";
            this.txtStatusSlot6.Location = new System.Drawing.Point(2, 300);
            this.txtStatusSlot6.Multiline = true;
            this.txtStatusSlot6.Name = "txtStatusSlot6";
            this.txtStatusSlot6.ReadOnly = true;
            this.txtStatusSlot6.Size = new System.Drawing.Size(104, 113);
            this.txtStatusSlot6.TabIndex = 233;
            this.txtStatusSlot6.TabStop = false;
            // 
            // lblDataSlot6
            // 
            this.lblDataSlot6.AutoSize = true;
            this.lblDataSlot6.BackColor = System.Drawing.SystemColors.Control;
            this.lblDataSlot6.Location = new System.Drawing.Point(6, 143);
            this.lblDataSlot6.Name = "lblDataSlot6";
            this.lblDataSlot6.Size = new System.Drawing.Size(25, 16);
            this.lblDataSlot6.TabIndex = 230;
            this.lblDataSlot6.Tag = "TXT=DATA_0;";
            this.lblDataSlot6.Text = "Data";
            // 
            // lblDRAllocationSlot6
            // 
            this.lblDRAllocationSlot6.AutoSize = true;
            this.lblDRAllocationSlot6.BackColor = System.Drawing.SystemColors.Control;
            this.lblDRAllocationSlot6.Location = new System.Drawing.Point(6, 98);
            this.lblDRAllocationSlot6.Name = "lblDRAllocationSlot6";
            this.lblDRAllocationSlot6.Size = new System.Drawing.Size(67, 16);
            this.lblDRAllocationSlot6.TabIndex = 228;
            this.lblDRAllocationSlot6.Tag = "TXT=DR ALLOCATION_0;";
            this.lblDRAllocationSlot6.Text = "DR Allocation";
            this.lblDRAllocationSlot6.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // txtTypeSlot6
            // 
            this.txtTypeSlot6.Border.Class = "TextBoxBorder";
            this.txtTypeSlot6.Location = new System.Drawing.Point(2, 72);
            this.txtTypeSlot6.Name = "txtTypeSlot6";
            this.txtTypeSlot6.ReadOnly = true;
            this.txtTypeSlot6.Size = new System.Drawing.Size(104, 21);
            this.txtTypeSlot6.TabIndex = 227;
            this.txtTypeSlot6.TabStop = false;
            // 
            // chkSlot5
            // 
            this.chkSlot5.AutoSize = true;
            this.chkSlot5.Location = new System.Drawing.Point(614, 31);
            this.chkSlot5.Name = "chkSlot5";
            this.chkSlot5.Size = new System.Drawing.Size(50, 16);
            this.chkSlot5.TabIndex = 9;
            this.chkSlot5.Tag = "TXT=SLOT_5_0;";
            this.chkSlot5.Text = "Slot 5";
            this.chkSlot5.CheckedChanged += new System.EventHandler(this.chkSlot_CheckedChanged);
            // 
            // grpSlot5
            // 
            this.grpSlot5.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpSlot5.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpSlot5.Style.BackColorGradientAngle = 90;
            this.grpSlot5.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpSlot5.Style.BorderBottomWidth = 1;
            this.grpSlot5.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpSlot5.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpSlot5.Style.BorderLeftWidth = 1;
            this.grpSlot5.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpSlot5.Style.BorderRightWidth = 1;
            this.grpSlot5.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpSlot5.Style.BorderTopWidth = 1;
            this.grpSlot5.Style.CornerDiameter = 4;
            this.grpSlot5.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpSlot5.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSlot5.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpSlot5.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpSlot5.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpSlot5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpSlot5.Controls.Add(this.lblStatusSlot5);
            this.grpSlot5.Controls.Add(this.btnConfigureSlot5);
            this.grpSlot5.Controls.Add(this.lblTypeSlot5);
            this.grpSlot5.Controls.Add(this.txtStatusSlot5);
            this.grpSlot5.Controls.Add(this.lblDRAllocationSlot5);
            this.grpSlot5.Controls.Add(this.txtTypeSlot5);
            this.grpSlot5.Controls.Add(this.lblDataSlot5);
            this.grpSlot5.Controls.Add(this.txtDataSlot5);
            this.grpSlot5.Controls.Add(this.txtDRAllocationSlot5);
            this.grpSlot5.DrawTitleBox = false;
            this.grpSlot5.Location = new System.Drawing.Point(608, 40);
            this.grpSlot5.Name = "grpSlot5";
            this.grpSlot5.Size = new System.Drawing.Size(115, 430);
            this.grpSlot5.TabIndex = 10;
            this.grpSlot5.Tag = "";
            // 
            // lblStatusSlot5
            // 
            this.lblStatusSlot5.AutoSize = true;
            this.lblStatusSlot5.BackColor = System.Drawing.SystemColors.Control;
            this.lblStatusSlot5.Location = new System.Drawing.Point(6, 281);
            this.lblStatusSlot5.Name = "lblStatusSlot5";
            this.lblStatusSlot5.Size = new System.Drawing.Size(33, 16);
            this.lblStatusSlot5.TabIndex = 232;
            this.lblStatusSlot5.Tag = "TXT=STATUS_0;";
            this.lblStatusSlot5.Text = "Status";
            // 
            // btnConfigureSlot5
            // 
            this.btnConfigureSlot5.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnConfigureSlot5.Location = new System.Drawing.Point(6, 14);
            this.btnConfigureSlot5.Name = "btnConfigureSlot5";
            this.btnConfigureSlot5.Size = new System.Drawing.Size(100, 24);
            this.btnConfigureSlot5.TabIndex = 227;
            this.btnConfigureSlot5.Tag = "TXT=CONFIGURE_0;";
            this.btnConfigureSlot5.Text = "Configure";
            this.btnConfigureSlot5.ThemeAware = true;
            this.btnConfigureSlot5.Click += new System.EventHandler(this.btnConfigureSlot_Click);
            // 
            // lblTypeSlot5
            // 
            this.lblTypeSlot5.AutoSize = true;
            this.lblTypeSlot5.BackColor = System.Drawing.SystemColors.Control;
            this.lblTypeSlot5.Location = new System.Drawing.Point(6, 54);
            this.lblTypeSlot5.Name = "lblTypeSlot5";
            this.lblTypeSlot5.Size = new System.Drawing.Size(26, 16);
            this.lblTypeSlot5.TabIndex = 227;
            this.lblTypeSlot5.Tag = "TXT=TYPE_0;";
            this.lblTypeSlot5.Text = "Type";
            // 
            // txtStatusSlot5
            // 
            this.txtStatusSlot5.Border.Class = "TextBoxBorder";
            this.txtStatusSlot5.Location = new System.Drawing.Point(2, 300);
            this.txtStatusSlot5.Multiline = true;
            this.txtStatusSlot5.Name = "txtStatusSlot5";
            this.txtStatusSlot5.ReadOnly = true;
            this.txtStatusSlot5.Size = new System.Drawing.Size(104, 113);
            this.txtStatusSlot5.TabIndex = 233;
            this.txtStatusSlot5.TabStop = false;
            // 
            // lblDRAllocationSlot5
            // 
            this.lblDRAllocationSlot5.AutoSize = true;
            this.lblDRAllocationSlot5.BackColor = System.Drawing.SystemColors.Control;
            this.lblDRAllocationSlot5.Location = new System.Drawing.Point(6, 98);
            this.lblDRAllocationSlot5.Name = "lblDRAllocationSlot5";
            this.lblDRAllocationSlot5.Size = new System.Drawing.Size(67, 16);
            this.lblDRAllocationSlot5.TabIndex = 228;
            this.lblDRAllocationSlot5.Tag = "TXT=DR ALLOCATION_0;";
            this.lblDRAllocationSlot5.Text = "DR Allocation";
            this.lblDRAllocationSlot5.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // txtTypeSlot5
            // 
            this.txtTypeSlot5.Border.Class = "TextBoxBorder";
            this.txtTypeSlot5.Location = new System.Drawing.Point(2, 72);
            this.txtTypeSlot5.Name = "txtTypeSlot5";
            this.txtTypeSlot5.ReadOnly = true;
            this.txtTypeSlot5.Size = new System.Drawing.Size(104, 21);
            this.txtTypeSlot5.TabIndex = 227;
            this.txtTypeSlot5.TabStop = false;
            // 
            // lblDataSlot5
            // 
            this.lblDataSlot5.AutoSize = true;
            this.lblDataSlot5.BackColor = System.Drawing.SystemColors.Control;
            this.lblDataSlot5.Location = new System.Drawing.Point(6, 143);
            this.lblDataSlot5.Name = "lblDataSlot5";
            this.lblDataSlot5.Size = new System.Drawing.Size(25, 16);
            this.lblDataSlot5.TabIndex = 230;
            this.lblDataSlot5.Tag = "TXT=DATA_0;";
            this.lblDataSlot5.Text = "Data";
            // 
            // txtDataSlot5
            // 
            this.txtDataSlot5.Border.Class = "TextBoxBorder";
            this.txtDataSlot5.Location = new System.Drawing.Point(2, 162);
            this.txtDataSlot5.Multiline = true;
            this.txtDataSlot5.Name = "txtDataSlot5";
            this.txtDataSlot5.ReadOnly = true;
            this.txtDataSlot5.Size = new System.Drawing.Size(104, 113);
            this.txtDataSlot5.TabIndex = 231;
            this.txtDataSlot5.TabStop = false;
            // 
            // txtDRAllocationSlot5
            // 
            this.txtDRAllocationSlot5.Border.Class = "TextBoxBorder";
            this.txtDRAllocationSlot5.Location = new System.Drawing.Point(2, 117);
            this.txtDRAllocationSlot5.Name = "txtDRAllocationSlot5";
            this.txtDRAllocationSlot5.ReadOnly = true;
            this.txtDRAllocationSlot5.Size = new System.Drawing.Size(104, 21);
            this.txtDRAllocationSlot5.TabIndex = 229;
            this.txtDRAllocationSlot5.TabStop = false;
            // 
            // chkSlot4
            // 
            this.chkSlot4.AutoSize = true;
            this.chkSlot4.Location = new System.Drawing.Point(493, 31);
            this.chkSlot4.Name = "chkSlot4";
            this.chkSlot4.Size = new System.Drawing.Size(50, 16);
            this.chkSlot4.TabIndex = 7;
            this.chkSlot4.Tag = "TXT=SLOT_4_0;";
            this.chkSlot4.Text = "Slot 4";
            this.chkSlot4.CheckedChanged += new System.EventHandler(this.chkSlot_CheckedChanged);
            // 
            // grpSlot4
            // 
            this.grpSlot4.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpSlot4.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpSlot4.Style.BackColorGradientAngle = 90;
            this.grpSlot4.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpSlot4.Style.BorderBottomWidth = 1;
            this.grpSlot4.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpSlot4.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpSlot4.Style.BorderLeftWidth = 1;
            this.grpSlot4.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpSlot4.Style.BorderRightWidth = 1;
            this.grpSlot4.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpSlot4.Style.BorderTopWidth = 1;
            this.grpSlot4.Style.CornerDiameter = 4;
            this.grpSlot4.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpSlot4.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSlot4.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpSlot4.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpSlot4.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpSlot4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpSlot4.Controls.Add(this.lblStatusSlot4);
            this.grpSlot4.Controls.Add(this.btnConfigureSlot4);
            this.grpSlot4.Controls.Add(this.txtStatusSlot4);
            this.grpSlot4.Controls.Add(this.txtTypeSlot4);
            this.grpSlot4.Controls.Add(this.txtDataSlot4);
            this.grpSlot4.Controls.Add(this.txtDRAllocationSlot4);
            this.grpSlot4.Controls.Add(this.lblDataSlot4);
            this.grpSlot4.Controls.Add(this.lblDRAllocationSlot4);
            this.grpSlot4.Controls.Add(this.lblTypeSlot4);
            this.grpSlot4.DrawTitleBox = false;
            this.grpSlot4.Location = new System.Drawing.Point(487, 40);
            this.grpSlot4.Name = "grpSlot4";
            this.grpSlot4.Size = new System.Drawing.Size(115, 430);
            this.grpSlot4.TabIndex = 8;
            this.grpSlot4.Tag = "";
            // 
            // lblStatusSlot4
            // 
            this.lblStatusSlot4.AutoSize = true;
            this.lblStatusSlot4.BackColor = System.Drawing.SystemColors.Control;
            this.lblStatusSlot4.Location = new System.Drawing.Point(6, 281);
            this.lblStatusSlot4.Name = "lblStatusSlot4";
            this.lblStatusSlot4.Size = new System.Drawing.Size(33, 16);
            this.lblStatusSlot4.TabIndex = 232;
            this.lblStatusSlot4.Tag = "TXT=STATUS_0;";
            this.lblStatusSlot4.Text = "Status";
            // 
            // btnConfigureSlot4
            // 
            this.btnConfigureSlot4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnConfigureSlot4.Location = new System.Drawing.Point(6, 14);
            this.btnConfigureSlot4.Name = "btnConfigureSlot4";
            this.btnConfigureSlot4.Size = new System.Drawing.Size(100, 24);
            this.btnConfigureSlot4.TabIndex = 227;
            this.btnConfigureSlot4.Tag = "TXT=CONFIGURE_0;";
            this.btnConfigureSlot4.Text = "Configure";
            this.btnConfigureSlot4.ThemeAware = true;
            this.btnConfigureSlot4.Click += new System.EventHandler(this.btnConfigureSlot_Click);
            // 
            // txtStatusSlot4
            // 
            this.txtStatusSlot4.Border.Class = "TextBoxBorder";
            this.txtStatusSlot4.Location = new System.Drawing.Point(2, 300);
            this.txtStatusSlot4.Multiline = true;
            this.txtStatusSlot4.Name = "txtStatusSlot4";
            this.txtStatusSlot4.ReadOnly = true;
            this.txtStatusSlot4.Size = new System.Drawing.Size(104, 113);
            this.txtStatusSlot4.TabIndex = 233;
            this.txtStatusSlot4.TabStop = false;
            // 
            // txtTypeSlot4
            // 
            this.txtTypeSlot4.Border.Class = "TextBoxBorder";
            this.txtTypeSlot4.Location = new System.Drawing.Point(2, 72);
            this.txtTypeSlot4.Name = "txtTypeSlot4";
            this.txtTypeSlot4.ReadOnly = true;
            this.txtTypeSlot4.Size = new System.Drawing.Size(104, 21);
            this.txtTypeSlot4.TabIndex = 227;
            this.txtTypeSlot4.TabStop = false;
            // 
            // txtDataSlot4
            // 
            this.txtDataSlot4.Border.Class = "TextBoxBorder";
            this.txtDataSlot4.Location = new System.Drawing.Point(2, 162);
            this.txtDataSlot4.Multiline = true;
            this.txtDataSlot4.Name = "txtDataSlot4";
            this.txtDataSlot4.ReadOnly = true;
            this.txtDataSlot4.Size = new System.Drawing.Size(104, 113);
            this.txtDataSlot4.TabIndex = 231;
            this.txtDataSlot4.TabStop = false;
            // 
            // txtDRAllocationSlot4
            // 
            this.txtDRAllocationSlot4.Border.Class = "TextBoxBorder";
            this.txtDRAllocationSlot4.Location = new System.Drawing.Point(2, 117);
            this.txtDRAllocationSlot4.Name = "txtDRAllocationSlot4";
            this.txtDRAllocationSlot4.ReadOnly = true;
            this.txtDRAllocationSlot4.Size = new System.Drawing.Size(104, 21);
            this.txtDRAllocationSlot4.TabIndex = 229;
            this.txtDRAllocationSlot4.TabStop = false;
            // 
            // lblDataSlot4
            // 
            this.lblDataSlot4.AutoSize = true;
            this.lblDataSlot4.BackColor = System.Drawing.SystemColors.Control;
            this.lblDataSlot4.Location = new System.Drawing.Point(6, 141);
            this.lblDataSlot4.Name = "lblDataSlot4";
            this.lblDataSlot4.Size = new System.Drawing.Size(25, 16);
            this.lblDataSlot4.TabIndex = 230;
            this.lblDataSlot4.Tag = "TXT=DATA_0;";
            this.lblDataSlot4.Text = "Data";
            // 
            // lblDRAllocationSlot4
            // 
            this.lblDRAllocationSlot4.AutoSize = true;
            this.lblDRAllocationSlot4.BackColor = System.Drawing.SystemColors.Control;
            this.lblDRAllocationSlot4.Location = new System.Drawing.Point(6, 98);
            this.lblDRAllocationSlot4.Name = "lblDRAllocationSlot4";
            this.lblDRAllocationSlot4.Size = new System.Drawing.Size(67, 16);
            this.lblDRAllocationSlot4.TabIndex = 228;
            this.lblDRAllocationSlot4.Tag = "TXT=DR ALLOCATION_0;";
            this.lblDRAllocationSlot4.Text = "DR Allocation";
            this.lblDRAllocationSlot4.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // lblTypeSlot4
            // 
            this.lblTypeSlot4.AutoSize = true;
            this.lblTypeSlot4.BackColor = System.Drawing.SystemColors.Control;
            this.lblTypeSlot4.Location = new System.Drawing.Point(6, 53);
            this.lblTypeSlot4.Name = "lblTypeSlot4";
            this.lblTypeSlot4.Size = new System.Drawing.Size(26, 16);
            this.lblTypeSlot4.TabIndex = 227;
            this.lblTypeSlot4.Tag = "TXT=TYPE_0;";
            this.lblTypeSlot4.Text = "Type";
            // 
            // chkSlot3
            // 
            this.chkSlot3.AutoSize = true;
            this.chkSlot3.Location = new System.Drawing.Point(372, 31);
            this.chkSlot3.Name = "chkSlot3";
            this.chkSlot3.Size = new System.Drawing.Size(50, 16);
            this.chkSlot3.TabIndex = 5;
            this.chkSlot3.Tag = "TXT=SLOT_3_0;";
            this.chkSlot3.Text = "Slot 3";
            this.chkSlot3.CheckedChanged += new System.EventHandler(this.chkSlot_CheckedChanged);
            // 
            // chkSlot2
            // 
            this.chkSlot2.AutoSize = true;
            this.chkSlot2.Location = new System.Drawing.Point(254, 31);
            this.chkSlot2.Name = "chkSlot2";
            this.chkSlot2.Size = new System.Drawing.Size(50, 16);
            this.chkSlot2.TabIndex = 3;
            this.chkSlot2.Tag = "TXT=SLOT_2_0;";
            this.chkSlot2.Text = "Slot 2";
            this.chkSlot2.CheckedChanged += new System.EventHandler(this.chkSlot_CheckedChanged);
            // 
            // grpSlot3
            // 
            this.grpSlot3.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpSlot3.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpSlot3.Style.BackColorGradientAngle = 90;
            this.grpSlot3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpSlot3.Style.BorderBottomWidth = 1;
            this.grpSlot3.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpSlot3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpSlot3.Style.BorderLeftWidth = 1;
            this.grpSlot3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpSlot3.Style.BorderRightWidth = 1;
            this.grpSlot3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpSlot3.Style.BorderTopWidth = 1;
            this.grpSlot3.Style.CornerDiameter = 4;
            this.grpSlot3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpSlot3.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSlot3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpSlot3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpSlot3.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpSlot3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpSlot3.Controls.Add(this.lblStatusSlot3);
            this.grpSlot3.Controls.Add(this.txtStatusSlot3);
            this.grpSlot3.Controls.Add(this.btnConfigureSlot3);
            this.grpSlot3.Controls.Add(this.txtDRAllocationSlot3);
            this.grpSlot3.Controls.Add(this.lblDRAllocationSlot3);
            this.grpSlot3.Controls.Add(this.lblTypeSlot3);
            this.grpSlot3.Controls.Add(this.lblDataSlot3);
            this.grpSlot3.Controls.Add(this.txtDataSlot3);
            this.grpSlot3.Controls.Add(this.txtTypeSlot3);
            this.grpSlot3.DrawTitleBox = false;
            this.grpSlot3.Location = new System.Drawing.Point(366, 40);
            this.grpSlot3.Name = "grpSlot3";
            this.grpSlot3.Size = new System.Drawing.Size(115, 430);
            this.grpSlot3.TabIndex = 6;
            this.grpSlot3.Tag = "";
            // 
            // lblStatusSlot3
            // 
            this.lblStatusSlot3.AutoSize = true;
            this.lblStatusSlot3.BackColor = System.Drawing.SystemColors.Control;
            this.lblStatusSlot3.Location = new System.Drawing.Point(9, 279);
            this.lblStatusSlot3.Name = "lblStatusSlot3";
            this.lblStatusSlot3.Size = new System.Drawing.Size(33, 16);
            this.lblStatusSlot3.TabIndex = 232;
            this.lblStatusSlot3.Tag = "TXT=STATUS_0;";
            this.lblStatusSlot3.Text = "Status";
            // 
            // txtStatusSlot3
            // 
            this.txtStatusSlot3.Border.Class = "TextBoxBorder";
            this.txtStatusSlot3.Location = new System.Drawing.Point(2, 300);
            this.txtStatusSlot3.Multiline = true;
            this.txtStatusSlot3.Name = "txtStatusSlot3";
            this.txtStatusSlot3.ReadOnly = true;
            this.txtStatusSlot3.Size = new System.Drawing.Size(104, 113);
            this.txtStatusSlot3.TabIndex = 0;
            this.txtStatusSlot3.TabStop = false;
            // 
            // btnConfigureSlot3
            // 
            this.btnConfigureSlot3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnConfigureSlot3.Location = new System.Drawing.Point(3, 14);
            this.btnConfigureSlot3.Name = "btnConfigureSlot3";
            this.btnConfigureSlot3.Size = new System.Drawing.Size(100, 24);
            this.btnConfigureSlot3.TabIndex = 227;
            this.btnConfigureSlot3.Tag = "TXT=CONFIGURE_0;";
            this.btnConfigureSlot3.Text = "Configure";
            this.btnConfigureSlot3.ThemeAware = true;
            this.btnConfigureSlot3.Click += new System.EventHandler(this.btnConfigureSlot_Click);
            // 
            // txtDRAllocationSlot3
            // 
            this.txtDRAllocationSlot3.Border.Class = "TextBoxBorder";
            this.txtDRAllocationSlot3.Location = new System.Drawing.Point(2, 117);
            this.txtDRAllocationSlot3.Name = "txtDRAllocationSlot3";
            this.txtDRAllocationSlot3.ReadOnly = true;
            this.txtDRAllocationSlot3.Size = new System.Drawing.Size(104, 21);
            this.txtDRAllocationSlot3.TabIndex = 229;
            this.txtDRAllocationSlot3.TabStop = false;
            // 
            // lblDRAllocationSlot3
            // 
            this.lblDRAllocationSlot3.AutoSize = true;
            this.lblDRAllocationSlot3.BackColor = System.Drawing.SystemColors.Control;
            this.lblDRAllocationSlot3.Location = new System.Drawing.Point(9, 98);
            this.lblDRAllocationSlot3.Name = "lblDRAllocationSlot3";
            this.lblDRAllocationSlot3.Size = new System.Drawing.Size(67, 16);
            this.lblDRAllocationSlot3.TabIndex = 228;
            this.lblDRAllocationSlot3.Tag = "TXT=DR ALLOCATION_0;";
            this.lblDRAllocationSlot3.Text = "DR Allocation";
            this.lblDRAllocationSlot3.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // lblTypeSlot3
            // 
            this.lblTypeSlot3.AutoSize = true;
            this.lblTypeSlot3.BackColor = System.Drawing.SystemColors.Control;
            this.lblTypeSlot3.Location = new System.Drawing.Point(9, 54);
            this.lblTypeSlot3.Name = "lblTypeSlot3";
            this.lblTypeSlot3.Size = new System.Drawing.Size(26, 16);
            this.lblTypeSlot3.TabIndex = 227;
            this.lblTypeSlot3.Tag = "TXT=TYPE_0;";
            this.lblTypeSlot3.Text = "Type";
            // 
            // lblDataSlot3
            // 
            this.lblDataSlot3.AutoSize = true;
            this.lblDataSlot3.BackColor = System.Drawing.SystemColors.Control;
            this.lblDataSlot3.Location = new System.Drawing.Point(9, 143);
            this.lblDataSlot3.Name = "lblDataSlot3";
            this.lblDataSlot3.Size = new System.Drawing.Size(25, 16);
            this.lblDataSlot3.TabIndex = 230;
            this.lblDataSlot3.Tag = "TXT=DATA_0;";
            this.lblDataSlot3.Text = "Data";
            // 
            // txtDataSlot3
            // 
            this.txtDataSlot3.Border.Class = "TextBoxBorder";
            this.txtDataSlot3.Location = new System.Drawing.Point(2, 162);
            this.txtDataSlot3.Multiline = true;
            this.txtDataSlot3.Name = "txtDataSlot3";
            this.txtDataSlot3.ReadOnly = true;
            this.txtDataSlot3.Size = new System.Drawing.Size(104, 113);
            this.txtDataSlot3.TabIndex = 231;
            this.txtDataSlot3.TabStop = false;
            // 
            // txtTypeSlot3
            // 
            this.txtTypeSlot3.Border.Class = "TextBoxBorder";
            this.txtTypeSlot3.Location = new System.Drawing.Point(2, 72);
            this.txtTypeSlot3.Name = "txtTypeSlot3";
            this.txtTypeSlot3.ReadOnly = true;
            this.txtTypeSlot3.Size = new System.Drawing.Size(104, 21);
            this.txtTypeSlot3.TabIndex = 227;
            this.txtTypeSlot3.TabStop = false;
            // 
            // grpSlot2
            // 
            this.grpSlot2.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpSlot2.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpSlot2.Style.BackColorGradientAngle = 90;
            this.grpSlot2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpSlot2.Style.BorderBottomWidth = 1;
            this.grpSlot2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpSlot2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpSlot2.Style.BorderLeftWidth = 1;
            this.grpSlot2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpSlot2.Style.BorderRightWidth = 1;
            this.grpSlot2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpSlot2.Style.BorderTopWidth = 1;
            this.grpSlot2.Style.CornerDiameter = 4;
            this.grpSlot2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpSlot2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSlot2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpSlot2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpSlot2.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpSlot2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpSlot2.Controls.Add(this.txtStatusSlot2);
            this.grpSlot2.Controls.Add(this.btnConfigureSlot2);
            this.grpSlot2.Controls.Add(this.lblStatusSlot2);
            this.grpSlot2.Controls.Add(this.lblTypeSlot2);
            this.grpSlot2.Controls.Add(this.txtDataSlot2);
            this.grpSlot2.Controls.Add(this.txtTypeSlot2);
            this.grpSlot2.Controls.Add(this.lblDataSlot2);
            this.grpSlot2.Controls.Add(this.lblDRAllocationSlot2);
            this.grpSlot2.Controls.Add(this.txtDRAllocationSlot2);
            this.grpSlot2.DrawTitleBox = false;
            this.grpSlot2.Location = new System.Drawing.Point(245, 40);
            this.grpSlot2.Name = "grpSlot2";
            this.grpSlot2.Size = new System.Drawing.Size(115, 430);
            this.grpSlot2.TabIndex = 4;
            this.grpSlot2.Tag = "";
            // 
            // txtStatusSlot2
            // 
            this.txtStatusSlot2.Border.Class = "TextBoxBorder";
            this.txtStatusSlot2.Location = new System.Drawing.Point(2, 300);
            this.txtStatusSlot2.Multiline = true;
            this.txtStatusSlot2.Name = "txtStatusSlot2";
            this.txtStatusSlot2.ReadOnly = true;
            this.txtStatusSlot2.Size = new System.Drawing.Size(104, 113);
            this.txtStatusSlot2.TabIndex = 233;
            this.txtStatusSlot2.TabStop = false;
            // 
            // btnConfigureSlot2
            // 
            this.btnConfigureSlot2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnConfigureSlot2.Location = new System.Drawing.Point(6, 14);
            this.btnConfigureSlot2.Name = "btnConfigureSlot2";
            this.btnConfigureSlot2.Size = new System.Drawing.Size(100, 24);
            this.btnConfigureSlot2.TabIndex = 227;
            this.btnConfigureSlot2.Tag = "TXT=CONFIGURE_0;";
            this.btnConfigureSlot2.Text = "Configure";
            this.btnConfigureSlot2.ThemeAware = true;
            this.btnConfigureSlot2.Click += new System.EventHandler(this.btnConfigureSlot_Click);
            // 
            // lblStatusSlot2
            // 
            this.lblStatusSlot2.AutoSize = true;
            this.lblStatusSlot2.BackColor = System.Drawing.SystemColors.Control;
            this.lblStatusSlot2.Location = new System.Drawing.Point(6, 281);
            this.lblStatusSlot2.Name = "lblStatusSlot2";
            this.lblStatusSlot2.Size = new System.Drawing.Size(33, 16);
            this.lblStatusSlot2.TabIndex = 232;
            this.lblStatusSlot2.Tag = "TXT=STATUS_0;";
            this.lblStatusSlot2.Text = "Status";
            // 
            // lblTypeSlot2
            // 
            this.lblTypeSlot2.AutoSize = true;
            this.lblTypeSlot2.BackColor = System.Drawing.SystemColors.Control;
            this.lblTypeSlot2.Location = new System.Drawing.Point(6, 53);
            this.lblTypeSlot2.Name = "lblTypeSlot2";
            this.lblTypeSlot2.Size = new System.Drawing.Size(26, 16);
            this.lblTypeSlot2.TabIndex = 227;
            this.lblTypeSlot2.Tag = "TXT=TYPE_0;";
            this.lblTypeSlot2.Text = "Type";
            // 
            // txtDataSlot2
            // 
            this.txtDataSlot2.Border.Class = "TextBoxBorder";
            this.txtDataSlot2.Location = new System.Drawing.Point(2, 162);
            this.txtDataSlot2.Multiline = true;
            this.txtDataSlot2.Name = "txtDataSlot2";
            this.txtDataSlot2.ReadOnly = true;
            this.txtDataSlot2.Size = new System.Drawing.Size(104, 113);
            this.txtDataSlot2.TabIndex = 231;
            this.txtDataSlot2.TabStop = false;
            // 
            // txtTypeSlot2
            // 
            this.txtTypeSlot2.Border.Class = "TextBoxBorder";
            this.txtTypeSlot2.Location = new System.Drawing.Point(2, 72);
            this.txtTypeSlot2.Name = "txtTypeSlot2";
            this.txtTypeSlot2.ReadOnly = true;
            this.txtTypeSlot2.Size = new System.Drawing.Size(104, 21);
            this.txtTypeSlot2.TabIndex = 227;
            this.txtTypeSlot2.TabStop = false;
            // 
            // lblDataSlot2
            // 
            this.lblDataSlot2.AutoSize = true;
            this.lblDataSlot2.BackColor = System.Drawing.SystemColors.Control;
            this.lblDataSlot2.Location = new System.Drawing.Point(6, 144);
            this.lblDataSlot2.Name = "lblDataSlot2";
            this.lblDataSlot2.Size = new System.Drawing.Size(25, 16);
            this.lblDataSlot2.TabIndex = 230;
            this.lblDataSlot2.Tag = "TXT=DATA_0;";
            this.lblDataSlot2.Text = "Data";
            // 
            // lblDRAllocationSlot2
            // 
            this.lblDRAllocationSlot2.AutoSize = true;
            this.lblDRAllocationSlot2.BackColor = System.Drawing.SystemColors.Control;
            this.lblDRAllocationSlot2.Location = new System.Drawing.Point(6, 98);
            this.lblDRAllocationSlot2.Name = "lblDRAllocationSlot2";
            this.lblDRAllocationSlot2.Size = new System.Drawing.Size(67, 16);
            this.lblDRAllocationSlot2.TabIndex = 228;
            this.lblDRAllocationSlot2.Tag = "TXT=DR ALLOCATION_0;";
            this.lblDRAllocationSlot2.Text = "DR Allocation";
            this.lblDRAllocationSlot2.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // txtDRAllocationSlot2
            // 
            this.txtDRAllocationSlot2.Border.Class = "TextBoxBorder";
            this.txtDRAllocationSlot2.Location = new System.Drawing.Point(2, 117);
            this.txtDRAllocationSlot2.Name = "txtDRAllocationSlot2";
            this.txtDRAllocationSlot2.ReadOnly = true;
            this.txtDRAllocationSlot2.Size = new System.Drawing.Size(104, 21);
            this.txtDRAllocationSlot2.TabIndex = 229;
            this.txtDRAllocationSlot2.TabStop = false;
            // 
            // lblSelectSlot
            // 
            this.lblSelectSlot.AutoSize = true;
            this.lblSelectSlot.BackColor = System.Drawing.SystemColors.Control;
            this.lblSelectSlot.Location = new System.Drawing.Point(12, 5);
            this.lblSelectSlot.Name = "lblSelectSlot";
            this.lblSelectSlot.Size = new System.Drawing.Size(411, 16);
            this.lblSelectSlot.TabIndex = 119;
            this.lblSelectSlot.Tag = "TXT=SELECT_THE_SLOTS_0;";
            this.lblSelectSlot.Text = "Select the slots where to mount analog I/O modules and press the Configure button";
            // 
            // ANSTMainDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(990, 538);
            this.Controls.Add(this.grpBoxAnalogModuleConfigure);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ANSTMainDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=ANST_MAINDIALOG_0;";
            this.Text = "ANST (Set Analog Module Parameters)";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.ANSTMainDialog_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ANSTMainDialog_FormClosing);
            this.Load += new System.EventHandler(this.ANSTMainDialog_Load);
            this.grpSlot1.ResumeLayout(false);
            this.grpSlot1.PerformLayout();
            this.grpCPUModule.ResumeLayout(false);
            this.grpCPUModule.PerformLayout();
            this.grpBoxAnalogModuleConfigure.ResumeLayout(false);
            this.grpBoxAnalogModuleConfigure.PerformLayout();
            this.grpSlot7.ResumeLayout(false);
            this.grpSlot7.PerformLayout();
            this.grpSlot6.ResumeLayout(false);
            this.grpSlot6.PerformLayout();
            this.grpSlot5.ResumeLayout(false);
            this.grpSlot5.PerformLayout();
            this.grpSlot4.ResumeLayout(false);
            this.grpSlot4.PerformLayout();
            this.grpSlot3.ResumeLayout(false);
            this.grpSlot3.PerformLayout();
            this.grpSlot2.ResumeLayout(false);
            this.grpSlot2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.Controls.GroupPanel grpSlot1;
        private DevComponents.DotNetBar.ButtonX btnConfigureSlot1;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkSlot1;
        private DevComponents.DotNetBar.LabelX lblTypeSlot1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtStatusSlot1;
        private DevComponents.DotNetBar.LabelX lblStatusSlot1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDataSlot1;
        private DevComponents.DotNetBar.LabelX lblDataSlot1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDRAllocationSlot1;
        private DevComponents.DotNetBar.LabelX lblDRAllocationSlot1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTypeSlot1;
        private DevComponents.DotNetBar.Controls.GroupPanel grpCPUModule;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTypeCPUModule;
        private DevComponents.DotNetBar.LabelX lblTypeCPUModule;
        private DevComponents.DotNetBar.Controls.GroupPanel grpBoxAnalogModuleConfigure;
        private DevComponents.DotNetBar.LabelX lblSelectSlot;
        private DevComponents.DotNetBar.LabelX lblDRAllocationSlot2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDataSlot2;
        private DevComponents.DotNetBar.LabelX lblDataSlot2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtStatusSlot2;
        private DevComponents.DotNetBar.LabelX lblStatusSlot2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTypeSlot2;
        private DevComponents.DotNetBar.Controls.GroupPanel grpSlot3;
        private DevComponents.DotNetBar.Controls.GroupPanel grpSlot2;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkSlot2;
        private DevComponents.DotNetBar.LabelX lblDataSlot3;
        private DevComponents.DotNetBar.LabelX lblStatusSlot3;
        private DevComponents.DotNetBar.LabelX lblDRAllocationSlot3;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkSlot3;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkSlot4;
        private DevComponents.DotNetBar.Controls.GroupPanel grpSlot4;
        private DevComponents.DotNetBar.LabelX lblStatusSlot4;
        private DevComponents.DotNetBar.LabelX lblDataSlot4;
        private DevComponents.DotNetBar.LabelX lblDRAllocationSlot4;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkSlot5;
        private DevComponents.DotNetBar.Controls.GroupPanel grpSlot5;
        private DevComponents.DotNetBar.LabelX lblStatusSlot5;
        private DevComponents.DotNetBar.LabelX lblDRAllocationSlot5;
        private DevComponents.DotNetBar.LabelX lblDataSlot5;
        private DevComponents.DotNetBar.LabelX lblDRAllocationSlot6;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkSlot7;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkSlot6;
        private DevComponents.DotNetBar.Controls.GroupPanel grpSlot7;
        private DevComponents.DotNetBar.Controls.GroupPanel grpSlot6;
        private DevComponents.DotNetBar.LabelX lblDRAllocationSlot7;
        private DevComponents.DotNetBar.ButtonX btnConfigureSlot7;
        private DevComponents.DotNetBar.ButtonX btnConfigureSlot6;
        private DevComponents.DotNetBar.ButtonX btnConfigureSlot5;
        private DevComponents.DotNetBar.ButtonX btnConfigureSlot4;
        private DevComponents.DotNetBar.ButtonX btnConfigureSlot3;
        private DevComponents.DotNetBar.ButtonX btnConfigureSlot2;
        private DevComponents.DotNetBar.LabelX lblStatusSlot7;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTypeSlot7;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDRAllocationSlot7;
        private DevComponents.DotNetBar.LabelX lblTypeSlot7;
        private DevComponents.DotNetBar.LabelX lblDataSlot7;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDataSlot7;
        private DevComponents.DotNetBar.Controls.TextBoxX txtStatusSlot7;
        private DevComponents.DotNetBar.LabelX lblStatusSlot6;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDRAllocationSlot6;
        private DevComponents.DotNetBar.LabelX lblTypeSlot6;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDataSlot6;
        private DevComponents.DotNetBar.Controls.TextBoxX txtStatusSlot6;
        private DevComponents.DotNetBar.LabelX lblDataSlot6;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTypeSlot6;
        private DevComponents.DotNetBar.LabelX lblTypeSlot5;
        private DevComponents.DotNetBar.Controls.TextBoxX txtStatusSlot5;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTypeSlot5;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDataSlot5;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDRAllocationSlot5;
        private DevComponents.DotNetBar.Controls.TextBoxX txtStatusSlot4;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTypeSlot4;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDataSlot4;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDRAllocationSlot4;
        private DevComponents.DotNetBar.LabelX lblTypeSlot4;
        private DevComponents.DotNetBar.Controls.TextBoxX txtStatusSlot3;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDRAllocationSlot3;
        private DevComponents.DotNetBar.LabelX lblTypeSlot3;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDataSlot3;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTypeSlot3;
        private DevComponents.DotNetBar.LabelX lblTypeSlot2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDRAllocationSlot2;

        private DevComponents.DotNetBar.ButtonX[] arrConfigureButton = new DevComponents.DotNetBar.ButtonX[7];
        private DevComponents.DotNetBar.LabelX[] arrTypeLabel = new DevComponents.DotNetBar.LabelX[7];
        private DevComponents.DotNetBar.Controls.TextBoxX[] arrTypeTextbox = new DevComponents.DotNetBar.Controls.TextBoxX[7];
        private DevComponents.DotNetBar.LabelX[] arrDRAllocationLabel = new DevComponents.DotNetBar.LabelX[7];
        private DevComponents.DotNetBar.Controls.TextBoxX[] arrDRAllocationTextbox = new DevComponents.DotNetBar.Controls.TextBoxX[7];
        private DevComponents.DotNetBar.LabelX[] arrDataLabel = new DevComponents.DotNetBar.LabelX[7];
        private DevComponents.DotNetBar.Controls.TextBoxX[] arrDataTextbox = new DevComponents.DotNetBar.Controls.TextBoxX[7];
        private DevComponents.DotNetBar.LabelX[] arrStatusLabel = new DevComponents.DotNetBar.LabelX[7];
        private DevComponents.DotNetBar.Controls.TextBoxX[] arrStatusTextbox = new DevComponents.DotNetBar.Controls.TextBoxX[7];
    }
}
