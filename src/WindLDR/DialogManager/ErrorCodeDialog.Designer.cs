namespace WindLDR.DialogManager
{
    partial class ErrorCodeDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        Globals.ResourceManagement.XMLResourceManager xmlResourceManager = Globals.ResourceManagement.XMLResourceManager.Default;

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
            this.lblUserSyntaxErrorAddress = new System.Windows.Forms.Label();
            this.groupBox1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblError15 = new DevComponents.DotNetBar.LabelX();
            this.lblError14 = new DevComponents.DotNetBar.LabelX();
            this.lblError13 = new DevComponents.DotNetBar.LabelX();
            this.lblError12 = new DevComponents.DotNetBar.LabelX();
            this.lblError11 = new DevComponents.DotNetBar.LabelX();
            this.lblError10 = new DevComponents.DotNetBar.LabelX();
            this.lblError09 = new DevComponents.DotNetBar.LabelX();
            this.lblError08 = new DevComponents.DotNetBar.LabelX();
            this.lblError07 = new DevComponents.DotNetBar.LabelX();
            this.lblError06 = new DevComponents.DotNetBar.LabelX();
            this.lblError05 = new DevComponents.DotNetBar.LabelX();
            this.lblError04 = new DevComponents.DotNetBar.LabelX();
            this.lblError03 = new DevComponents.DotNetBar.LabelX();
            this.lblError02 = new DevComponents.DotNetBar.LabelX();
            this.lblError01 = new DevComponents.DotNetBar.LabelX();
            this.groupBox2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblError08h = new DevComponents.DotNetBar.LabelX();
            this.lblError40h = new DevComponents.DotNetBar.LabelX();
            this.lblError20h = new DevComponents.DotNetBar.LabelX();
            this.lblError10h = new DevComponents.DotNetBar.LabelX();
            this.lblError04h = new DevComponents.DotNetBar.LabelX();
            this.lblError02h = new DevComponents.DotNetBar.LabelX();
            this.lblError01h = new DevComponents.DotNetBar.LabelX();
            this.lblUserSyntaxError = new DevComponents.DotNetBar.LabelX();
            this.lblAdvancedInstructionSyntaxError = new DevComponents.DotNetBar.LabelX();
            this.lblUserProgramExecutionError = new DevComponents.DotNetBar.LabelX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblUserSyntaxErrorAddress
            // 
            this.lblUserSyntaxErrorAddress.Location = new System.Drawing.Point(368, 329);
            this.lblUserSyntaxErrorAddress.Name = "lblUserSyntaxErrorAddress";
            this.lblUserSyntaxErrorAddress.Size = new System.Drawing.Size(60, 20);
            this.lblUserSyntaxErrorAddress.TabIndex = 7;
            // 
            // groupBox1
            // 
            this.groupBox1.AutoScroll = true;
            this.groupBox1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupBox1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupBox1.Controls.Add(this.lblError15);
            this.groupBox1.Controls.Add(this.lblError14);
            this.groupBox1.Controls.Add(this.lblError13);
            this.groupBox1.Controls.Add(this.lblError12);
            this.groupBox1.Controls.Add(this.lblError11);
            this.groupBox1.Controls.Add(this.lblError10);
            this.groupBox1.Controls.Add(this.lblError09);
            this.groupBox1.Controls.Add(this.lblError08);
            this.groupBox1.Controls.Add(this.lblError07);
            this.groupBox1.Controls.Add(this.lblError06);
            this.groupBox1.Controls.Add(this.lblError05);
            this.groupBox1.Controls.Add(this.lblError04);
            this.groupBox1.Controls.Add(this.lblError03);
            this.groupBox1.Controls.Add(this.lblError02);
            this.groupBox1.Controls.Add(this.lblError01);
            this.groupBox1.DrawTitleBox = false;
            this.groupBox1.Location = new System.Drawing.Point(8, 2);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(673, 207);
            // 
            // 
            // 
            this.groupBox1.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupBox1.Style.BackColorGradientAngle = 90;
            this.groupBox1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBox1.Style.BorderBottomWidth = 1;
            this.groupBox1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupBox1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBox1.Style.BorderLeftWidth = 1;
            this.groupBox1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBox1.Style.BorderRightWidth = 1;
            this.groupBox1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBox1.Style.BorderTopWidth = 1;
            this.groupBox1.Style.CornerDiameter = 4;
            this.groupBox1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupBox1.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupBox1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupBox1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupBox1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupBox1.TabIndex = 17;
            this.groupBox1.Tag = "TXT=GENERAL_ERROR_CODES_0;";
            this.groupBox1.Text = "General Error Codes";
            // 
            // lblError15
            // 
            this.lblError15.AutoSize = true;
            // 
            // 
            // 
            this.lblError15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblError15.BackColor = System.Drawing.Color.Transparent;
            this.lblError15.Enabled = false;
            this.lblError15.Location = new System.Drawing.Point(400, 75);
            this.lblError15.Name = "lblError15";
            this.lblError15.Size = new System.Drawing.Size(37, 16);
            this.lblError15.TabIndex = 30;
            this.lblError15.Tag = "";
            this.lblError15.Text = "label15";
            // 
            // lblError14
            // 
            this.lblError14.AutoSize = true;
            // 
            // 
            // 
            this.lblError14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblError14.BackColor = System.Drawing.Color.Transparent;
            this.lblError14.Enabled = false;
            this.lblError14.Location = new System.Drawing.Point(400, 57);
            this.lblError14.Name = "lblError14";
            this.lblError14.Size = new System.Drawing.Size(37, 16);
            this.lblError14.TabIndex = 29;
            this.lblError14.Tag = "";
            this.lblError14.Text = "label14";
            // 
            // lblError13
            // 
            this.lblError13.AutoSize = true;
            // 
            // 
            // 
            this.lblError13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblError13.BackColor = System.Drawing.Color.Transparent;
            this.lblError13.Enabled = false;
            this.lblError13.Location = new System.Drawing.Point(400, 39);
            this.lblError13.Name = "lblError13";
            this.lblError13.Size = new System.Drawing.Size(37, 16);
            this.lblError13.TabIndex = 28;
            this.lblError13.Tag = "";
            this.lblError13.Text = "label13";
            // 
            // lblError12
            // 
            this.lblError12.AutoSize = true;
            // 
            // 
            // 
            this.lblError12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblError12.BackColor = System.Drawing.Color.Transparent;
            this.lblError12.Enabled = false;
            this.lblError12.Location = new System.Drawing.Point(400, 21);
            this.lblError12.Name = "lblError12";
            this.lblError12.Size = new System.Drawing.Size(37, 16);
            this.lblError12.TabIndex = 27;
            this.lblError12.Tag = "";
            this.lblError12.Text = "label12";
            // 
            // lblError11
            // 
            this.lblError11.AutoSize = true;
            // 
            // 
            // 
            this.lblError11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblError11.BackColor = System.Drawing.Color.Transparent;
            this.lblError11.Enabled = false;
            this.lblError11.Location = new System.Drawing.Point(400, 3);
            this.lblError11.Name = "lblError11";
            this.lblError11.Size = new System.Drawing.Size(37, 16);
            this.lblError11.TabIndex = 26;
            this.lblError11.Tag = "";
            this.lblError11.Text = "label11";
            // 
            // lblError10
            // 
            this.lblError10.AutoSize = true;
            // 
            // 
            // 
            this.lblError10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblError10.BackColor = System.Drawing.Color.Transparent;
            this.lblError10.Enabled = false;
            this.lblError10.Location = new System.Drawing.Point(25, 165);
            this.lblError10.Name = "lblError10";
            this.lblError10.Size = new System.Drawing.Size(37, 16);
            this.lblError10.TabIndex = 25;
            this.lblError10.Tag = "";
            this.lblError10.Text = "label10";
            // 
            // lblError09
            // 
            this.lblError09.AutoSize = true;
            // 
            // 
            // 
            this.lblError09.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblError09.BackColor = System.Drawing.Color.Transparent;
            this.lblError09.Enabled = false;
            this.lblError09.Location = new System.Drawing.Point(25, 147);
            this.lblError09.Name = "lblError09";
            this.lblError09.Size = new System.Drawing.Size(31, 16);
            this.lblError09.TabIndex = 24;
            this.lblError09.Tag = "";
            this.lblError09.Text = "label9";
            // 
            // lblError08
            // 
            this.lblError08.AutoSize = true;
            // 
            // 
            // 
            this.lblError08.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblError08.BackColor = System.Drawing.Color.Transparent;
            this.lblError08.Enabled = false;
            this.lblError08.Location = new System.Drawing.Point(25, 129);
            this.lblError08.Name = "lblError08";
            this.lblError08.Size = new System.Drawing.Size(31, 16);
            this.lblError08.TabIndex = 23;
            this.lblError08.Tag = "";
            this.lblError08.Text = "label8";
            // 
            // lblError07
            // 
            this.lblError07.AutoSize = true;
            // 
            // 
            // 
            this.lblError07.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblError07.BackColor = System.Drawing.Color.Transparent;
            this.lblError07.Enabled = false;
            this.lblError07.Location = new System.Drawing.Point(25, 111);
            this.lblError07.Name = "lblError07";
            this.lblError07.Size = new System.Drawing.Size(31, 16);
            this.lblError07.TabIndex = 22;
            this.lblError07.Tag = "";
            this.lblError07.Text = "label7";
            // 
            // lblError06
            // 
            this.lblError06.AutoSize = true;
            // 
            // 
            // 
            this.lblError06.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblError06.BackColor = System.Drawing.Color.Transparent;
            this.lblError06.Enabled = false;
            this.lblError06.Location = new System.Drawing.Point(25, 93);
            this.lblError06.Name = "lblError06";
            this.lblError06.Size = new System.Drawing.Size(31, 16);
            this.lblError06.TabIndex = 21;
            this.lblError06.Tag = "";
            this.lblError06.Text = "label6";
            // 
            // lblError05
            // 
            this.lblError05.AutoSize = true;
            // 
            // 
            // 
            this.lblError05.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblError05.BackColor = System.Drawing.Color.Transparent;
            this.lblError05.Enabled = false;
            this.lblError05.Location = new System.Drawing.Point(25, 75);
            this.lblError05.Name = "lblError05";
            this.lblError05.Size = new System.Drawing.Size(31, 16);
            this.lblError05.TabIndex = 20;
            this.lblError05.Tag = "";
            this.lblError05.Text = "label5";
            // 
            // lblError04
            // 
            this.lblError04.AutoSize = true;
            // 
            // 
            // 
            this.lblError04.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblError04.BackColor = System.Drawing.Color.Transparent;
            this.lblError04.Enabled = false;
            this.lblError04.Location = new System.Drawing.Point(25, 57);
            this.lblError04.Name = "lblError04";
            this.lblError04.Size = new System.Drawing.Size(31, 16);
            this.lblError04.TabIndex = 19;
            this.lblError04.Tag = "";
            this.lblError04.Text = "label4";
            // 
            // lblError03
            // 
            this.lblError03.AutoSize = true;
            // 
            // 
            // 
            this.lblError03.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblError03.BackColor = System.Drawing.Color.Transparent;
            this.lblError03.Enabled = false;
            this.lblError03.Location = new System.Drawing.Point(25, 39);
            this.lblError03.Name = "lblError03";
            this.lblError03.Size = new System.Drawing.Size(31, 16);
            this.lblError03.TabIndex = 18;
            this.lblError03.Tag = "";
            this.lblError03.Text = "label3";
            // 
            // lblError02
            // 
            this.lblError02.AutoSize = true;
            // 
            // 
            // 
            this.lblError02.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblError02.BackColor = System.Drawing.Color.Transparent;
            this.lblError02.Enabled = false;
            this.lblError02.Location = new System.Drawing.Point(25, 21);
            this.lblError02.Name = "lblError02";
            this.lblError02.Size = new System.Drawing.Size(31, 16);
            this.lblError02.TabIndex = 17;
            this.lblError02.Tag = "";
            this.lblError02.Text = "label2";
            // 
            // lblError01
            // 
            this.lblError01.AutoSize = true;
            // 
            // 
            // 
            this.lblError01.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblError01.BackColor = System.Drawing.Color.Transparent;
            this.lblError01.Enabled = false;
            this.lblError01.Location = new System.Drawing.Point(25, 3);
            this.lblError01.Name = "lblError01";
            this.lblError01.Size = new System.Drawing.Size(31, 16);
            this.lblError01.TabIndex = 16;
            this.lblError01.Tag = "";
            this.lblError01.Text = "label1";
            // 
            // groupBox2
            // 
            this.groupBox2.AutoScroll = true;
            this.groupBox2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupBox2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupBox2.Controls.Add(this.lblError08h);
            this.groupBox2.Controls.Add(this.lblError40h);
            this.groupBox2.Controls.Add(this.lblError20h);
            this.groupBox2.Controls.Add(this.lblError10h);
            this.groupBox2.Controls.Add(this.lblError04h);
            this.groupBox2.Controls.Add(this.lblError02h);
            this.groupBox2.Controls.Add(this.lblError01h);
            this.groupBox2.DrawTitleBox = false;
            this.groupBox2.Location = new System.Drawing.Point(256, 215);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(425, 95);
            // 
            // 
            // 
            this.groupBox2.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox2.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupBox2.Style.BackColorGradientAngle = 90;
            this.groupBox2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBox2.Style.BorderBottomWidth = 1;
            this.groupBox2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupBox2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBox2.Style.BorderLeftWidth = 1;
            this.groupBox2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBox2.Style.BorderRightWidth = 1;
            this.groupBox2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBox2.Style.BorderTopWidth = 1;
            this.groupBox2.Style.CornerDiameter = 4;
            this.groupBox2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupBox2.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupBox2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupBox2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupBox2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupBox2.TabIndex = 18;
            this.groupBox2.Tag = "TXT=DATA_LINK_COMMUNICATION_ERROR_0;";
            this.groupBox2.Text = "Data Link Communication Error";
            this.groupBox2.Visible = false;
            // 
            // lblError08h
            // 
            this.lblError08h.AutoSize = true;
            // 
            // 
            // 
            this.lblError08h.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblError08h.BackColor = System.Drawing.Color.Transparent;
            this.lblError08h.Location = new System.Drawing.Point(25, 57);
            this.lblError08h.Name = "lblError08h";
            this.lblError08h.Size = new System.Drawing.Size(89, 16);
            this.lblError08h.TabIndex = 29;
            this.lblError08h.Tag = "TXT=RECEIVE_TIME_OVER_0;";
            this.lblError08h.Text = "Receive time over";
            // 
            // lblError40h
            // 
            this.lblError40h.AutoSize = true;
            // 
            // 
            // 
            this.lblError40h.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblError40h.BackColor = System.Drawing.Color.Transparent;
            this.lblError40h.Location = new System.Drawing.Point(239, 39);
            this.lblError40h.Name = "lblError40h";
            this.lblError40h.Size = new System.Drawing.Size(137, 16);
            this.lblError40h.TabIndex = 28;
            this.lblError40h.Tag = "TXT=I/O_DEFINITION_QUANTITY_ERROR_0;";
            this.lblError40h.Text = "I/O definition quantity error";
            // 
            // lblError20h
            // 
            this.lblError20h.AutoSize = true;
            // 
            // 
            // 
            this.lblError20h.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblError20h.BackColor = System.Drawing.Color.Transparent;
            this.lblError20h.Location = new System.Drawing.Point(239, 21);
            this.lblError20h.Name = "lblError20h";
            this.lblError20h.Size = new System.Drawing.Size(80, 16);
            this.lblError20h.TabIndex = 27;
            this.lblError20h.Tag = "TXT=RETRY_CYCLE_OVER_0;";
            this.lblError20h.Text = "Retry cycle over";
            // 
            // lblError10h
            // 
            this.lblError10h.AutoSize = true;
            // 
            // 
            // 
            this.lblError10h.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblError10h.BackColor = System.Drawing.Color.Transparent;
            this.lblError10h.Location = new System.Drawing.Point(239, 3);
            this.lblError10h.Name = "lblError10h";
            this.lblError10h.Size = new System.Drawing.Size(49, 16);
            this.lblError10h.TabIndex = 26;
            this.lblError10h.Tag = "TXT=BCC_ERROR_0;";
            this.lblError10h.Text = "BCC error";
            // 
            // lblError04h
            // 
            this.lblError04h.AutoSize = true;
            // 
            // 
            // 
            this.lblError04h.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblError04h.BackColor = System.Drawing.Color.Transparent;
            this.lblError04h.Location = new System.Drawing.Point(25, 39);
            this.lblError04h.Name = "lblError04h";
            this.lblError04h.Size = new System.Drawing.Size(57, 16);
            this.lblError04h.TabIndex = 18;
            this.lblError04h.Tag = "TXT=PARITY_ERROR_0;";
            this.lblError04h.Text = "Parity error";
            // 
            // lblError02h
            // 
            this.lblError02h.AutoSize = true;
            // 
            // 
            // 
            this.lblError02h.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblError02h.BackColor = System.Drawing.Color.Transparent;
            this.lblError02h.Location = new System.Drawing.Point(25, 21);
            this.lblError02h.Name = "lblError02h";
            this.lblError02h.Size = new System.Drawing.Size(69, 16);
            this.lblError02h.TabIndex = 17;
            this.lblError02h.Tag = "TXT=FRAMING_ERROR_0;";
            this.lblError02h.Text = "Framing error";
            // 
            // lblError01h
            // 
            this.lblError01h.AutoSize = true;
            // 
            // 
            // 
            this.lblError01h.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblError01h.BackColor = System.Drawing.Color.Transparent;
            this.lblError01h.Location = new System.Drawing.Point(25, 3);
            this.lblError01h.Name = "lblError01h";
            this.lblError01h.Size = new System.Drawing.Size(69, 16);
            this.lblError01h.TabIndex = 16;
            this.lblError01h.Tag = "TXT=OVERRUN_ERROR_0;";
            this.lblError01h.Text = "Overrun error";
            // 
            // lblUserSyntaxError
            // 
            this.lblUserSyntaxError.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblUserSyntaxError.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUserSyntaxError.Location = new System.Drawing.Point(8, 215);
            this.lblUserSyntaxError.Name = "lblUserSyntaxError";
            this.lblUserSyntaxError.Size = new System.Drawing.Size(421, 20);
            this.lblUserSyntaxError.TabIndex = 19;
            this.lblUserSyntaxError.Tag = "";
            // 
            // lblAdvancedInstructionSyntaxError
            // 
            this.lblAdvancedInstructionSyntaxError.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblAdvancedInstructionSyntaxError.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAdvancedInstructionSyntaxError.Location = new System.Drawing.Point(8, 241);
            this.lblAdvancedInstructionSyntaxError.Name = "lblAdvancedInstructionSyntaxError";
            this.lblAdvancedInstructionSyntaxError.Size = new System.Drawing.Size(421, 33);
            this.lblAdvancedInstructionSyntaxError.TabIndex = 20;
            this.lblAdvancedInstructionSyntaxError.Tag = "";
            // 
            // lblUserProgramExecutionError
            // 
            this.lblUserProgramExecutionError.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblUserProgramExecutionError.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUserProgramExecutionError.Location = new System.Drawing.Point(8, 220);
            this.lblUserProgramExecutionError.Name = "lblUserProgramExecutionError";
            this.lblUserProgramExecutionError.Size = new System.Drawing.Size(674, 183);
            this.lblUserProgramExecutionError.TabIndex = 21;
            this.lblUserProgramExecutionError.Tag = "";
            this.lblUserProgramExecutionError.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.lblUserProgramExecutionError.WordWrap = true;
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOk.Location = new System.Drawing.Point(601, 409);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.TabIndex = 0;
            this.btnOk.Tag = "TXT=OK_0;";
            this.btnOk.Text = "OK";
            this.btnOk.ThemeAware = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ErrorCodeDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(694, 445);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblUserProgramExecutionError);
            this.Controls.Add(this.lblAdvancedInstructionSyntaxError);
            this.Controls.Add(this.lblUserSyntaxError);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblUserSyntaxErrorAddress);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ErrorCodeDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ErrorCodeDialog";
            this.Load += new System.EventHandler(this.ErrorCodeDialog_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.ErrorCodeDialog_HelpButtonClicked);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblUserSyntaxErrorAddress;
        private DevComponents.DotNetBar.Controls.GroupPanel groupBox1;
        private DevComponents.DotNetBar.LabelX lblError01;
        private DevComponents.DotNetBar.LabelX lblError14;
        private DevComponents.DotNetBar.LabelX lblError13;
        private DevComponents.DotNetBar.LabelX lblError12;
        private DevComponents.DotNetBar.LabelX lblError11;
        private DevComponents.DotNetBar.LabelX lblError10;
        private DevComponents.DotNetBar.LabelX lblError09;
        private DevComponents.DotNetBar.LabelX lblError08;
        private DevComponents.DotNetBar.LabelX lblError07;
        private DevComponents.DotNetBar.LabelX lblError06;
        private DevComponents.DotNetBar.LabelX lblError05;
        private DevComponents.DotNetBar.LabelX lblError04;
        private DevComponents.DotNetBar.LabelX lblError03;
        private DevComponents.DotNetBar.LabelX lblError02;
        private DevComponents.DotNetBar.Controls.GroupPanel groupBox2;
        private DevComponents.DotNetBar.LabelX lblError08h;
        private DevComponents.DotNetBar.LabelX lblError40h;
        private DevComponents.DotNetBar.LabelX lblError20h;
        private DevComponents.DotNetBar.LabelX lblError10h;
        private DevComponents.DotNetBar.LabelX lblError04h;
        private DevComponents.DotNetBar.LabelX lblError02h;
        private DevComponents.DotNetBar.LabelX lblError01h;
        private DevComponents.DotNetBar.LabelX lblUserSyntaxError;
        private DevComponents.DotNetBar.LabelX lblAdvancedInstructionSyntaxError;
        private DevComponents.DotNetBar.LabelX lblUserProgramExecutionError;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private DevComponents.DotNetBar.LabelX lblError15;
    }
}
