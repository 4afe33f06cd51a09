using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Base of the duplicate dialogs: a list of buttons to copy from (one choice) beside a list of
    /// buttons to copy to (any number of choices), with OK and Cancel. The subclass names the lists
    /// and fills them through AddButtonToItemPanel.
    /// </summary>
    public class DuplicateCommonDialog : Form
    {
        protected XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        protected LabelX lblFrom;
        protected LabelX lblTo;
        protected ItemPanel itemPanelFrom;
        protected ItemPanel itemPanelTo;
        protected ButtonX btnOk;
        protected ButtonX btnCancel;

        /// <summary>
        /// The size the subclass laid the dialog out for; the dialog is not made smaller than it.
        /// </summary>
        protected int dlgWidth;
        protected int dlgHeight;

        public DuplicateCommonDialog()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblFrom = new LabelX();
            this.lblTo = new LabelX();
            this.itemPanelFrom = new ItemPanel();
            this.itemPanelTo = new ItemPanel();
            this.btnOk = new ButtonX();
            this.btnCancel = new ButtonX();
            this.SuspendLayout();
            this.lblFrom.Location = new Point(12, 9);
            this.lblFrom.Size = new Size(200, 20);
            this.lblTo.Location = new Point(224, 9);
            this.lblTo.Size = new Size(200, 20);
            this.itemPanelFrom.Location = new Point(12, 32);
            this.itemPanelFrom.Size = new Size(200, 300);
            this.itemPanelFrom.LayoutOrientation = eOrientation.Vertical;
            this.itemPanelFrom.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.itemPanelTo.Location = new Point(224, 32);
            this.itemPanelTo.Size = new Size(200, 300);
            this.itemPanelTo.LayoutOrientation = eOrientation.Vertical;
            this.itemPanelTo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnOk.Text = "OK";
            this.btnOk.Tag = "TXT=IDS_OK;";
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(268, 344);
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Tag = "TXT=IDS_CANCEL;";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(349, 344);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(436, 379);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.itemPanelFrom);
            this.Controls.Add(this.itemPanelTo);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Puts a button with the given name, text and tooltip at position index of the panel; a
        /// click on it runs the given handler.
        /// </summary>
        protected void AddButtonToItemPanel(ItemPanel itemPanel, string name, string text, string tooltip, int index, EventHandler click)
        {
            ButtonItem button = new ButtonItem(name, text);
            button.Tooltip = tooltip;
            button.Click += click;
            itemPanel.Items.Insert(Math.Min(index, itemPanel.Items.Count), button);
        }

        /// <summary>
        /// One source only: the clicked button becomes the checked one of the From list.
        /// </summary>
        protected void buttonFrom_Click(object sender, EventArgs e)
        {
            foreach (BaseItem item in itemPanelFrom.Items)
            {
                ((ButtonItem)item).Checked = item == sender;
            }
        }

        /// <summary>
        /// Any number of targets: a click turns the button's choice on or off. OK needs a source and
        /// at least one target.
        /// </summary>
        protected void buttonTo_Click(object sender, EventArgs e)
        {
            ButtonItem button = (ButtonItem)sender;
            button.Checked = !button.Checked;
            btnOk.Enabled = itemPanelFrom.SelectedItems.Count > 0 && itemPanelTo.SelectedItems.Count > 0;
        }

        protected override void OnResizeEnd(EventArgs e)
        {
            base.OnResizeEnd(e);
            if (Width < dlgWidth || Height < dlgHeight)
            {
                Size = new Size(Math.Max(Width, dlgWidth), Math.Max(Height, dlgHeight));
            }
        }
    }
}
