using System;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Reports the tag chosen in the TagNameEditor; symbol is null when the dialog is closed
    /// without a choice.
    /// </summary>
    public delegate void SelectedTag(ISymbol symbol, int symbolID);

    /// <summary>
    /// Lists the tags of a symbol table (tag name, device address, comment) and reports the one
    /// the user picks, by OK or a double click, through selectedTag when the dialog closes.
    /// </summary>
    public class TagNameEditor : Form
    {
        /// <summary>
        /// Called with the chosen tag (or null) when the dialog closes.
        /// </summary>
        public SelectedTag selectedTag;

        private int symbolTableID;
        private ISymbol chosenSymbol;
        private ListView lvTags;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="tagProvider">the provider of the symbol tables</param>
        /// <param name="symbolTableID">the symbol table to list; -1 for the main table</param>
        public TagNameEditor(ITagProvider tagProvider, int symbolTableID)
        {
            this.symbolTableID = symbolTableID;
            InitializeComponent();
            ISymbolTable symbolTable = (tagProvider == null) ? null : tagProvider.GetSymbolTable(symbolTableID);
            if (symbolTable != null)
            {
                foreach (ISymbol symbol in symbolTable.GetSymbolList())
                {
                    ListViewItem item = new ListViewItem(new string[] { symbol.GetTagName(false), symbol.GetAllocationNumber(), symbol.GetComment() });
                    item.Tag = symbol;
                    lvTags.Items.Add(item);
                }
            }
        }

        private void InitializeComponent()
        {
            XMLResourceManager resources = XMLResourceManager.Default;
            this.lvTags = new ListView();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            //
            // lvTags
            //
            this.lvTags.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvTags.Location = new Point(12, 12);
            this.lvTags.Size = new Size(460, 300);
            this.lvTags.View = View.Details;
            this.lvTags.FullRowSelect = true;
            this.lvTags.HideSelection = false;
            this.lvTags.MultiSelect = false;
            this.lvTags.Columns.Add(resources.GetMLString("TAG_NAME_0", "Tag Name"), 150);
            this.lvTags.Columns.Add(resources.GetMLString("ALLOCATION_NO_0", "Device Address"), 110);
            this.lvTags.Columns.Add(resources.GetMLString("COMMENT_0", "Comment"), 180);
            this.lvTags.DoubleClick += new EventHandler(this.btnOK_Click);
            //
            // btnOK
            //
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new Point(316, 324);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = resources.GetMLString("OK_0", "OK");
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(397, 324);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = resources.GetMLString("CANCEL_0", "Cancel");
            //
            // TagNameEditor
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(484, 359);
            this.Controls.Add(this.lvTags);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = resources.GetMLString("TAG_NAME_0", "Tag Name");
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Takes the selected tag; without a selection the dialog stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lvTags.SelectedItems.Count == 0)
            {
                return;
            }
            chosenSymbol = (ISymbol)lvTags.SelectedItems[0].Tag;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Reports the chosen tag, or null when none was chosen.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (selectedTag != null)
            {
                selectedTag(chosenSymbol, symbolTableID);
            }
        }
    }
}
