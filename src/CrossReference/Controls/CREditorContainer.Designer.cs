namespace CrossReference.Controls
{
    partial class CREditorContainer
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
            this.CREditorHeader = new CRHeader();
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.CREditorMain = new CRMain();
            this.SuspendLayout();
            // 
            // CREditorHeader
            // 
            this.CREditorHeader.ActiveProgramFile = "";
            this.CREditorHeader.AllocNoText = "";
            this.CREditorHeader.BackColor = System.Drawing.Color.AliceBlue;
            this.CREditorHeader.CmntText = "";
            this.CREditorHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.CREditorHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CREditorHeader.Location = new System.Drawing.Point(0, 0);
            this.CREditorHeader.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.CREditorHeader.Name = "CREditorHeader";
            this.CREditorHeader.OprndText = "";
            this.CREditorHeader.Size = new System.Drawing.Size(302, 77);
            this.CREditorHeader.TabIndex = 0;
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(101, 147, 207);
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(101, 147, 207);
            this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripDarkColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(252, 151, 61);
            this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.FromArgb(255, 184, 94);
            this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(101, 147, 207);
            this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(101, 147, 207);
            this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.Location = new System.Drawing.Point(0, 77);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size(302, 6);
            this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter1.TabIndex = 1;
            this.expandableSplitter1.TabStop = false;
            this.expandableSplitter1.LocationChanged += new System.EventHandler(this.expandableSplitter1_LocationChanged);
            // 
            // CREditorMain
            // 
            this.CREditorMain.BackColor = System.Drawing.Color.AliceBlue;
            this.CREditorMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CREditorMain.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CREditorMain.LDRCRefTable = null;
            this.CREditorMain.Location = new System.Drawing.Point(0, 83);
            this.CREditorMain.Name = "CREditorMain";
            this.CREditorMain.Size = new System.Drawing.Size(302, 231);
            this.CREditorMain.TabIndex = 2;
            this.CREditorMain.WNVCRefTable = null;
            // 
            // CREditorContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CREditorMain);
            this.Controls.Add(this.expandableSplitter1);
            this.Controls.Add(this.CREditorHeader);
            this.Name = "CREditorContainer";
            this.Size = new System.Drawing.Size(302, 314);
            this.ResumeLayout(false);
        }

        private CRHeader CREditorHeader;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        private CRMain CREditorMain;
    }
}
