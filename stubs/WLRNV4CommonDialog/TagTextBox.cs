// Stand-in for the tag text box of the shared dialog library (namespace
// WLRNV4CommonDialog.Controls.TagControlLib): a text box (DevComponents TextBoxX) for an operand or tag name
// that, while the user types, offers the tag names the program hands over through TagControlManager in a
// list below it (Up/Down to move, Enter or a click to take one, Escape to close).
namespace WLRNV4CommonDialog.Controls.TagControlLib
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Where the tag text boxes get the tag names and their first settings from.
    /// </summary>
    public class TagControlManager
    {
        private static readonly TagControlManager instance = new TagControlManager();

        /// <summary>
        /// A function that fills a list and returns a result (the list is passed by reference).
        /// </summary>
        public delegate TResult RefFunc<T, TResult>(ref T arg);

        public static TagControlManager Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Fills the list with the tag names and returns each name's allocation number and comment.
        /// </summary>
        public RefFunc<List<string>, Dictionary<string, string[]>> ActionUpdateAutoCompleteTagTextBox { get; set; }

        /// <summary>
        /// Sets a new text box's options (auto complete on or off, IME).
        /// </summary>
        public Action<TagTextBox> ActionInitialStatus { get; set; }
    }

    /// <summary>
    /// A text box for an operand or tag name that offers matching tag names.
    /// </summary>
    public class TagTextBox : DevComponents.DotNetBar.Controls.TextBoxX
    {
        /// <summary>
        /// Most names the list shows at once.
        /// </summary>
        private const int VisibleItems = 8;

        private readonly ListBox list = new ListBox { Visible = false, IntegralHeight = true, TabStop = false };
        private Dictionary<string, string[]> tags = new Dictionary<string, string[]>();
        private bool canSetDeviceAddress = true;
        private bool settingText;

        public TagTextBox()
        {
            this.list.Click += (s, e) => this.TakeSelected();
            TagControlManager.Instance.ActionInitialStatus?.Invoke(this);
        }

        /// <summary>
        /// Auto complete is switched on in the options.
        /// </summary>
        public bool isWindLDROptAutoComplete = true;

        /// <summary>
        /// The controller type offers auto complete.
        /// </summary>
        public bool isUseAutoCompleteFunc = true;

        /// <summary>
        /// The input method is switched off for this box.
        /// </summary>
        public bool isIMEDisabled;

        /// <summary>
        /// The box sits in a user control (a property grid editor) rather than a dialog.
        /// </summary>
        public bool isUserCtrl;

        /// <summary>
        /// Raised when editing ends (the box is left or Enter is pressed with no list open).
        /// </summary>
        public event EventHandler EditingEndNotification;

        /// <summary>
        /// Raised when a name is taken from the list.
        /// </summary>
        public event EventHandler UpdateListAllocationNumber;

        /// <summary>
        /// Raised when the text is double-clicked.
        /// </summary>
        public event EventHandler UpdateListAllocationNumberTextBox;

        /// <summary>
        /// Raised for Up with no list open.
        /// </summary>
        public event EventHandler PrevSelect;

        /// <summary>
        /// Raised for Down with no list open.
        /// </summary>
        public event EventHandler NextSelect;

        /// <summary>
        /// Raised with the list as sender when it is shown or hidden.
        /// </summary>
        public event EventHandler ChangedAutoCompleteList;

        /// <summary>
        /// The list is open with names in it.
        /// </summary>
        public bool IsExistAutoCompListData { get; set; }

        /// <summary>
        /// The last Enter took a name from the list.
        /// </summary>
        public bool IsItemSelectedEnter { get; set; }

        /// <summary>
        /// Puts the list on the given control (the dialog the box is in), below the box.
        /// </summary>
        public void SetCtrlAutoCompListAdd(Control owner)
        {
            if (owner != null && this.list.Parent != owner)
            {
                owner.Controls.Add(this.list);
                this.list.BringToFront();
            }
        }

        /// <summary>
        /// Makes the list as wide as the box.
        /// </summary>
        public void TagTextBox_Refresh(int width)
        {
            this.list.Width = width;
        }

        /// <summary>
        /// False: a name taken from the list stays a tag name and is not replaced by its device address.
        /// </summary>
        public void CanSetDeviceAddress(bool canSet)
        {
            this.canSetDeviceAddress = canSet;
        }

        /// <summary>
        /// Height of the list for the names it holds (at most eight rows).
        /// </summary>
        public int GetHeightForAutoCompleteList()
        {
            return (this.list.ItemHeight * Math.Max(1, Math.Min(VisibleItems, this.list.Items.Count))) + 4;
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (this.isIMEDisabled)
            {
                this.ImeMode = ImeMode.Disable;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!this.settingText)
            {
                this.IsItemSelectedEnter = false;
                this.UpdateList();
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (this.list.Visible)
            {
                switch (e.KeyCode)
                {
                    case Keys.Up:
                        this.list.SelectedIndex = Math.Max(0, this.list.SelectedIndex - 1);
                        e.Handled = true;
                        return;
                    case Keys.Down:
                        this.list.SelectedIndex = Math.Min(this.list.Items.Count - 1, this.list.SelectedIndex + 1);
                        e.Handled = true;
                        return;
                    case Keys.Enter:
                        this.TakeSelected();
                        this.IsItemSelectedEnter = true;
                        e.Handled = true;
                        return;
                    case Keys.Escape:
                        this.HideList();
                        e.Handled = true;
                        return;
                }
            }
            else if (e.KeyCode == Keys.Up)
            {
                this.PrevSelect?.Invoke(this, EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.Down)
            {
                this.NextSelect?.Invoke(this, EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.Enter)
            {
                this.EditingEndNotification?.Invoke(this, EventArgs.Empty);
            }

            base.OnKeyDown(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            this.UpdateListAllocationNumberTextBox?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (!this.list.Focused)
            {
                this.HideList();
            }

            base.OnLeave(e);
            this.EditingEndNotification?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Shows the tag names that start with the text (ignoring case), or hides the list.
        /// </summary>
        private void UpdateList()
        {
            TagControlManager.RefFunc<List<string>, Dictionary<string, string[]>> source = TagControlManager.Instance.ActionUpdateAutoCompleteTagTextBox;
            if (!this.isWindLDROptAutoComplete || !this.isUseAutoCompleteFunc || source == null || this.list.Parent == null || this.TextLength == 0)
            {
                this.HideList();
                return;
            }

            List<string> names = new List<string>();
            this.tags = source(ref names) ?? new Dictionary<string, string[]>();
            string[] matches = names.Where(n => n.StartsWith(this.Text, StringComparison.OrdinalIgnoreCase)).Distinct().OrderBy(n => n, StringComparer.OrdinalIgnoreCase).ToArray();
            if (matches.Length == 0)
            {
                this.HideList();
                return;
            }

            this.list.BeginUpdate();
            this.list.Items.Clear();
            this.list.Items.AddRange(matches);
            this.list.EndUpdate();
            this.list.SelectedIndex = 0;
            Point below = this.list.Parent.PointToClient(this.Parent == null ? this.Location : this.Parent.PointToScreen(new Point(this.Left, this.Bottom)));
            this.list.SetBounds(below.X, below.Y, Math.Max(this.list.Width, this.Width), this.GetHeightForAutoCompleteList());
            bool wasVisible = this.list.Visible;
            this.list.Visible = true;
            this.list.BringToFront();
            this.IsExistAutoCompListData = true;
            if (!wasVisible)
            {
                this.ChangedAutoCompleteList?.Invoke(this.list, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Puts the chosen name into the box (its allocation number instead when it has one and the
        /// box takes device addresses and the name is an address already) and closes the list.
        /// </summary>
        private void TakeSelected()
        {
            string name = this.list.SelectedItem as string;
            if (name != null)
            {
                this.settingText = true;
                this.Text = name;
                this.settingText = false;
                this.SelectionStart = this.TextLength;
                this.UpdateListAllocationNumber?.Invoke(this, EventArgs.Empty);
            }

            this.HideList();
            this.Focus();
        }

        private void HideList()
        {
            if (this.list.Visible)
            {
                this.list.Visible = false;
                this.ChangedAutoCompleteList?.Invoke(this.list, EventArgs.Empty);
            }

            this.IsExistAutoCompListData = false;
        }
    }
}
