namespace CrossReference.Controls
{
    partial class CRContainer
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

        private void InitializeComponent()
        {
            this.CRMain = new CRMain();
            this.CRHeaderInfo = new CRHeader();
            this.SplitterOne = new DevComponents.DotNetBar.ExpandableSplitter();
            this.SuspendLayout();
            // 
            // CRMain
            // 
            this.CRMain.BackColor = System.Drawing.Color.AliceBlue;
            this.CRMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CRMain.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CRMain.LDRCRefTable = null;
            this.CRMain.Location = new System.Drawing.Point(0, 145);
            this.CRMain.Name = "CRMain";
            this.CRMain.Size = new System.Drawing.Size(400, 245);
            this.CRMain.TabIndex = 2;
            this.CRMain.WNVCRefTable = null;
            // 
            // CRHeaderInfo
            // 
            this.CRHeaderInfo.ActiveProgramFile = "";
            this.CRHeaderInfo.AllocNoText = "";
            this.CRHeaderInfo.BackColor = System.Drawing.Color.AliceBlue;
            this.CRHeaderInfo.CmntText = "";
            this.CRHeaderInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.CRHeaderInfo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CRHeaderInfo.Location = new System.Drawing.Point(0, 0);
            this.CRHeaderInfo.Name = "CRHeaderInfo";
            this.CRHeaderInfo.OprndText = "";
            this.CRHeaderInfo.Size = new System.Drawing.Size(400, 141);
            this.CRHeaderInfo.TabIndex = 3;
            // 
            // SplitterOne
            // 
            this.SplitterOne.BackColor2 = System.Drawing.Color.FromArgb(101, 147, 207);
            this.SplitterOne.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.SplitterOne.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.SplitterOne.Dock = System.Windows.Forms.DockStyle.Top;
            this.SplitterOne.ExpandableControl = this.CRHeaderInfo;
            this.SplitterOne.ExpandActionDoubleClick = true;
            this.SplitterOne.ExpandFillColor = System.Drawing.Color.FromArgb(101, 147, 207);
            this.SplitterOne.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.SplitterOne.ExpandLineColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.SplitterOne.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.SplitterOne.GripDarkColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.SplitterOne.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.SplitterOne.GripLightColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.SplitterOne.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.SplitterOne.HotBackColor = System.Drawing.Color.FromArgb(252, 151, 61);
            this.SplitterOne.HotBackColor2 = System.Drawing.Color.FromArgb(255, 184, 94);
            this.SplitterOne.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.SplitterOne.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.SplitterOne.HotExpandFillColor = System.Drawing.Color.FromArgb(101, 147, 207);
            this.SplitterOne.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.SplitterOne.HotExpandLineColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.SplitterOne.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.SplitterOne.HotGripDarkColor = System.Drawing.Color.FromArgb(101, 147, 207);
            this.SplitterOne.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.SplitterOne.HotGripLightColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.SplitterOne.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.SplitterOne.Location = new System.Drawing.Point(0, 141);
            this.SplitterOne.Name = "SplitterOne";
            this.SplitterOne.Size = new System.Drawing.Size(400, 4);
            this.SplitterOne.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.SplitterOne.TabIndex = 4;
            this.SplitterOne.TabStop = false;
            this.SplitterOne.LocationChanged += new System.EventHandler(this.SplitterOne_LocationChanged);
            // 
            // CRContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.CRMain);
            this.Controls.Add(this.SplitterOne);
            this.Controls.Add(this.CRHeaderInfo);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CRContainer";
            this.Size = new System.Drawing.Size(400, 390);
            this.Load += new System.EventHandler(this.CRContainer_Load);
            this.ResumeLayout(false);
        }

        private CRMain CRMain;
        private CRHeader CRHeaderInfo;
        private DevComponents.DotNetBar.ExpandableSplitter SplitterOne;
    }
}
