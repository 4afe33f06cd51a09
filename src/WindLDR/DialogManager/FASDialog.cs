/*
 * A base dialog form with a vertical panel of toggle buttons on the left and a tab control whose
 * tab strip is hidden, so pages change only through those buttons. Subclasses fill
 * listFASTabButtons and call SelectTab from each button's handler, passing the page that button
 * shows.
 */
using System.Collections.Generic;
using DevComponents.DotNetBar;
using System.Windows.Forms;

namespace WindLDR.DialogManager
{
    public class FASDialog : Form
    {
        private System.ComponentModel.IContainer components;

        protected List<ButtonItem> listFASTabButtons = new List<ButtonItem>();

        protected ItemPanel itemPanellFASTabs;
        protected ButtonX btnDialogCancel;
        protected ButtonX btnDialogOK;
        protected ButtonX btnDefault;
        protected DevComponents.DotNetBar.TabControl tbcBaseDialog;

        #region Initialization
        protected FASDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        #endregion

        #region Button Method

        protected void SelectTab(ButtonItem btnItem, TabItem tbpToBeSelected)
        {
            foreach (ButtonItem currItem in listFASTabButtons)
            {
                // Buttons are compared by reference, so if btnItem is not in the list, every
                // button is unchecked and the page stays the same.
                if (currItem == btnItem)
                {
                    currItem.Checked = true;
                    tbcBaseDialog.SelectedTab = tbpToBeSelected;
                    // Focus moves to OK so that it does not stay on the clicked panel button.
                    btnDialogOK.Focus();
                }
                else
                {
                    currItem.Checked = false;
                }
            }
        }

        #endregion

        #region Cleanup

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The designer container is released only on explicit disposal. The finalizer path
            // goes straight to the base class.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #endregion

        private void InitializeComponent()
        {
            this.btnDialogCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnDialogOK = new DevComponents.DotNetBar.ButtonX();
            this.btnDefault = new DevComponents.DotNetBar.ButtonX();
            this.itemPanellFASTabs = new DevComponents.DotNetBar.ItemPanel();
            this.tbcBaseDialog = new DevComponents.DotNetBar.TabControl();
            ((System.ComponentModel.ISupportInitialize)(this.tbcBaseDialog)).BeginInit();
            this.SuspendLayout();
            // 
            // btnDialogCancel
            // 
            this.btnDialogCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDialogCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDialogCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDialogCancel.Location = new System.Drawing.Point(889, 556);
            this.btnDialogCancel.Name = "btnDialogCancel";
            this.btnDialogCancel.Size = new System.Drawing.Size(80, 24);
            this.btnDialogCancel.TabIndex = 36;
            this.btnDialogCancel.Tag = "TXT=CANCEL_0;";
            this.btnDialogCancel.Text = "Cancel";
            this.btnDialogCancel.ThemeAware = true;
            // 
            // btnDialogOK
            // 
            this.btnDialogOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDialogOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDialogOK.Location = new System.Drawing.Point(802, 556);
            this.btnDialogOK.Name = "btnDialogOK";
            this.btnDialogOK.Size = new System.Drawing.Size(80, 24);
            this.btnDialogOK.TabIndex = 35;
            this.btnDialogOK.Tag = "TXT=OK_0;";
            this.btnDialogOK.Text = "OK";
            this.btnDialogOK.ThemeAware = true;
            // 
            // btnDefault
            // 
            this.btnDefault.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDefault.Location = new System.Drawing.Point(7, 556);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(100, 24);
            this.btnDefault.TabIndex = 34;
            this.btnDefault.Tag = "TXT=DEFAULT_0;";
            this.btnDefault.Text = "&Default";
            this.btnDefault.ThemeAware = true;
            // 
            // itemPanellFASTabs
            // 
            this.itemPanellFASTabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.itemPanellFASTabs.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itemPanellFASTabs.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanellFASTabs.BackgroundStyle.BorderBottomWidth = 1;
            this.itemPanellFASTabs.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.itemPanellFASTabs.BackgroundStyle.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.itemPanellFASTabs.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanellFASTabs.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanellFASTabs.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanellFASTabs.BackgroundStyle.BorderRightWidth = 1;
            this.itemPanellFASTabs.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanellFASTabs.BackgroundStyle.BorderTopWidth = 1;
            this.itemPanellFASTabs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanellFASTabs.BackgroundStyle.PaddingBottom = 1;
            this.itemPanellFASTabs.BackgroundStyle.PaddingLeft = 1;
            this.itemPanellFASTabs.BackgroundStyle.PaddingRight = 1;
            this.itemPanellFASTabs.BackgroundStyle.PaddingTop = 1;
            this.itemPanellFASTabs.ContainerControlProcessDialogKey = true;
            this.itemPanellFASTabs.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.itemPanellFASTabs.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanellFASTabs.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.itemPanellFASTabs.Location = new System.Drawing.Point(7, 7);
            this.itemPanellFASTabs.Name = "itemPanellFASTabs";
            this.itemPanellFASTabs.Size = new System.Drawing.Size(197, 543);
            this.itemPanellFASTabs.TabIndex = 37;
            this.itemPanellFASTabs.Text = "Customize";
            // 
            // tbcBaseDialog
            // 
            this.tbcBaseDialog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbcBaseDialog.BackColor = System.Drawing.Color.White;
            this.tbcBaseDialog.CanReorderTabs = true;
            this.tbcBaseDialog.Location = new System.Drawing.Point(209, 7);
            this.tbcBaseDialog.Name = "tbcBaseDialog";
            this.tbcBaseDialog.Padding = new System.Windows.Forms.Padding(5);
            this.tbcBaseDialog.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tbcBaseDialog.SelectedTabIndex = 0;
            this.tbcBaseDialog.Size = new System.Drawing.Size(760, 543);
            this.tbcBaseDialog.TabIndex = 30;
            this.tbcBaseDialog.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tbcBaseDialog.TabStop = false;
            this.tbcBaseDialog.TabsVisible = false;
            this.tbcBaseDialog.Text = "tabControl1";
            // 
            // FCxxFASDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(975, 585);
            this.Controls.Add(this.tbcBaseDialog);
            this.Controls.Add(this.itemPanellFASTabs);
            this.Controls.Add(this.btnDialogCancel);
            this.Controls.Add(this.btnDialogOK);
            this.Controls.Add(this.btnDefault);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FCxxFASDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Tag = "TXT=FUNCTION_AREA_0";
            this.Text = "Function Area Settings";
            ((System.ComponentModel.ISupportInitialize)(this.tbcBaseDialog)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
