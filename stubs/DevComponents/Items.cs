// Stands in for the DevComponents control library (DotNetBar): the items (labels, buttons, check boxes,
// hosted controls, containers) and the controls that lay them out and show them (ItemPanel, Bar, RibbonBar).
// Each leaf item shows itself through a standard Windows Forms control placed on the hosting control;
// containers stack their items in a row or a column.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public delegate void CheckBoxChangeEventHandler(object sender, CheckBoxChangeEventArgs e);
    public delegate void PopupOpenEventHandler(object sender, PopupOpenEventArgs e);

    /// <summary>A check box item's change.</summary>
    public class CheckBoxChangeEventArgs : EventArgs
    {
    }

    public class PopupOpenEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }

    /// <summary>The items of a container or hosting control; an item moved here leaves its old place.</summary>
    public class SubItemsCollection : Collection<BaseItem>
    {
        private readonly BaseItem owner;

        public SubItemsCollection(BaseItem owner) { this.owner = owner; }

        public BaseItem this[string name] { get { int i = IndexOf(name); return i < 0 ? null : this[i]; } }
        public void AddRange(BaseItem[] items) { foreach (BaseItem item in items) Add(item); }
        public int IndexOf(string name) { for (int i = 0; i < Count; i++) if (this[i].Name == name) return i; return -1; }
        public bool Contains(string name) { return IndexOf(name) >= 0; }
        public void Remove(string name) { int i = IndexOf(name); if (i >= 0) RemoveAt(i); }

        protected override void InsertItem(int index, BaseItem item)
        {
            if (item.Parent != null && item.Parent != owner) item.Parent.SubItems.Remove(item);
            base.InsertItem(index, item);
            item.Parent = owner;
            owner?.ItemsChanged(item, true);
        }

        protected override void SetItem(int index, BaseItem item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            BaseItem item = this[index];
            base.RemoveItem(index);
            if (item.Parent == owner) item.Parent = null;
            owner?.ItemsChanged(item, false);
        }

        protected override void ClearItems()
        {
            while (Count > 0) RemoveItem(Count - 1);
        }
    }

    /// <summary>An item shown by a hosting control through a standard control.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class BaseItem : Component
    {
        private string text = "", tooltip;
        private bool visible = true, enabled = true;
        private Control view;
        internal BaseItemControl Host;
        internal ToolStripMenuItem MenuItem;

        public BaseItem() { SubItems = new SubItemsCollection(this); }
        public BaseItem(string name) : this() { Name = name; }
        public BaseItem(string name, string text) : this(name) { Text = text; }

        public event EventHandler Click;
        public event EventHandler TextChanged;
        public string Name { get; set; }
        public object Tag { get; set; }
        public SubItemsCollection SubItems { get; }
        public BaseItem Parent { get; internal set; }
        public bool BeginGroup { get; set; }
        public bool Stretch { get; set; }
        /// <summary>
        /// MenuVisibility, RecentlyUsed, ThemeAware, Style and GlobalItem are only stored in this
        /// stub and change nothing in how the item is shown or behaves, while DotNetBar acts on
        /// them.
        /// </summary>
        public eMenuVisibility MenuVisibility { get; set; }
        public bool RecentlyUsed { get; set; }
        public bool ThemeAware { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public string Description { get; set; }
        public bool GlobalItem { get; set; }

        /// <summary>The control that hosts this item (for the root container of an ItemPanel, the panel).</summary>
        public object ContainerControl => Parent != null ? Parent.ContainerControl : (object)Host;

        public virtual string Text
        {
            get => text;
            set { text = value ?? ""; if (view != null) UpdateView(view); TextChanged?.Invoke(this, EventArgs.Empty); Relayout(); }
        }

        public bool Visible
        {
            get => visible;
            set { visible = value; if (view != null) view.Visible = value && Displayed; Relayout(); }
        }

        public bool Enabled
        {
            get => enabled;
            set { enabled = value; if (view != null) view.Enabled = value; if (MenuItem != null) MenuItem.Enabled = value; }
        }

        public string Tooltip
        {
            get => tooltip;
            set { tooltip = value; if (view != null) ToolTips.Set(view, value); }
        }

        /// <summary>Whether the item and all its parents are visible.</summary>
        public bool Displayed => visible && (Parent == null || Parent.Displayed);

        /// <summary>Where the item sits on its hosting control.</summary>
        public Rectangle DisplayRectangle
        {
            get
            {
                if (view == null || Host == null) return Rectangle.Empty;
                Rectangle r = view.Bounds;
                if (view.Parent != null && view.Parent != Host) r = Host.RectangleToClient(view.Parent.RectangleToScreen(r));
                return r;
            }
        }

        public int Width { get; set; }
        public int Height { get; set; }

        public void Focus() { view?.Focus(); }
        public override string ToString() { return Text; }
        internal void RaiseClick() { OnClick(EventArgs.Empty); }
        protected virtual void OnClick(EventArgs e) { Click?.Invoke(this, e); }
        public virtual void Refresh() { if (view != null) { UpdateView(view); view.Refresh(); } Relayout(); }

        /// <summary>The control that shows this item, made on first use; null for containers.</summary>
        internal Control View
        {
            get
            {
                if (view == null)
                {
                    view = CreateView();
                    if (view != null)
                    {
                        view.Enabled = enabled;
                        if (tooltip != null) ToolTips.Set(view, tooltip);
                        view.Click += (s, e) => ViewClicked();
                        view.MouseUp += (s, e) => ViewMouseUp();
                        UpdateView(view);
                    }
                }
                return view;
            }
        }

        private static BaseItem lastClicked;
        private static DateTime lastClickTime;

        /// <summary>Two clicks on one item within the double-click time make an item double-click of its host.</summary>
        private void ViewMouseUp()
        {
            DateTime now = DateTime.Now;
            if (lastClicked == this && (now - lastClickTime).TotalMilliseconds <= SystemInformation.DoubleClickTime)
            {
                lastClicked = null;
                FindHost()?.RaiseItemDoubleClick(this, Control.MousePosition);
                return;
            }
            lastClicked = this;
            lastClickTime = now;
        }

        internal bool HasView => view != null;
        protected virtual Control CreateView() { return null; }
        protected virtual void UpdateView(Control control) { control.Text = text; }
        protected virtual void ViewClicked() { OnClick(EventArgs.Empty); }

        internal BaseItemControl FindHost()
        {
            BaseItem item = this;
            while (item.Parent != null) item = item.Parent;
            return item.Host;
        }

        internal virtual void ItemsChanged(BaseItem item, bool added)
        {
            BaseItemControl host = FindHost();
            if (host != null)
            {
                if (added) host.Attach(item); else host.Detach(item);
                host.RecalcLayout();
            }
        }

        protected void Relayout() { FindHost()?.RecalcLayout(); }

        /// <summary>Lays the item out at <paramref name="origin"/> and returns its size.</summary>
        internal virtual Size Arrange(Point origin, int width)
        {
            Control c = View;
            if (c == null) return Size.Empty;
            c.Visible = Displayed;
            Size size = c.Size;
            if (c.AutoSize) size = c.GetPreferredSize(new Size(Math.Max(width, 1), 0));
            if (Width > 0) size.Width = Width;
            if (Height > 0) size.Height = Height;
            if (Stretch && width > 0) size.Width = width;
            c.Bounds = new Rectangle(origin, size);
            return size;
        }
    }

    /// <summary>A container that stacks its items in a row or, when vertical, in a column.</summary>
    public class ItemContainer : BaseItem
    {
        public ItemContainer() { }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eOrientation LayoutOrientation { get; set; }
        public int ItemSpacing { get; set; } = 2;
        public Size MinimumSize { get; set; }
        public bool MultiLine { get; set; }
        /// <summary>
        /// ResizeItemsToFit and AllowItemResize are never read by Arrange, so items are not shrunk
        /// or grown to fit the container as DotNetBar does when these are set; only an item's own
        /// Stretch widens it.
        /// </summary>
        public bool ResizeItemsToFit { get; set; }
        public bool AllowItemResize { get; set; }
        public object Control { get; set; }

        internal override Size Arrange(Point origin, int width)
        {
            int x = origin.X + BackgroundStyle.PaddingLeft + BackgroundStyle.MarginLeft, y = origin.Y + BackgroundStyle.PaddingTop;
            int left = x, lineHeight = 0, maxRight = x, maxBottom = y;
            int inner = Math.Max(0, width - BackgroundStyle.PaddingLeft - BackgroundStyle.PaddingRight - BackgroundStyle.MarginLeft);
            foreach (BaseItem item in SubItems)
            {
                if (!item.Visible) { item.Arrange(new Point(x, y), 0); continue; }
                if (LayoutOrientation == eOrientation.Vertical)
                {
                    Size s = item.Arrange(new Point(left, y), inner);
                    y += s.Height + ItemSpacing;
                    maxRight = Math.Max(maxRight, left + s.Width);
                    maxBottom = Math.Max(maxBottom, y - ItemSpacing);
                }
                else
                {
                    Size s = item.Arrange(new Point(x, y), item.Stretch ? Math.Max(0, left + inner - x) : inner);
                    if (MultiLine && x > left && x + s.Width > left + inner)
                    {
                        x = left; y += lineHeight + ItemSpacing; lineHeight = 0;
                        s = item.Arrange(new Point(x, y), inner);
                    }
                    x += s.Width + ItemSpacing;
                    lineHeight = Math.Max(lineHeight, s.Height);
                    maxRight = Math.Max(maxRight, x - ItemSpacing);
                    maxBottom = Math.Max(maxBottom, y + lineHeight);
                }
            }
            var size = new Size(maxRight - origin.X + BackgroundStyle.PaddingRight, maxBottom - origin.Y + BackgroundStyle.PaddingBottom);
            return new Size(Math.Max(size.Width, MinimumSize.Width), Math.Max(size.Height, MinimumSize.Height));
        }
    }

    /// <summary>A container of gallery items; lays out like an item container.</summary>
    public class GalleryContainer : ItemContainer
    {
        /// <summary>
        /// Both flags are only stored; no gallery popup is ever offered here, unlike DotNetBar,
        /// where EnableGalleryPopup adds a button that opens the gallery in a popup.
        /// </summary>
        public bool EnableGalleryPopup { get; set; }
        public bool PopupUsesStandardScrollbars { get; set; }
    }

    /// <summary>A text, shown through a label.</summary>
    public class LabelItem : BaseItem
    {
        public LabelItem() { }
        public LabelItem(string name) : base(name) { }
        public LabelItem(string name, string text) : base(name, text) { }

        /// <summary>
        /// BorderSide and SingleLineColor are never read: any BorderType other than None gives a
        /// full single-line border in the label's own colour, where DotNetBar draws only the chosen
        /// sides in SingleLineColor.
        /// </summary>
        public eBorderType BorderType { get; set; }
        public eBorderSide BorderSide { get; set; }
        public Color SingleLineColor { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public Image Image { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingBottom { get; set; }
        public StringAlignment TextAlignment { get; set; }
        public StringAlignment TextLineAlignment { get; set; } = StringAlignment.Center;
        public bool WordWrap { get; set; }

        protected override Control CreateView() { return new Label(); }

        protected override void UpdateView(Control control)
        {
            var label = (Label)control;
            base.UpdateView(control);
            label.Image = Image;
            label.Padding = new Padding(PaddingLeft, PaddingTop, PaddingRight, PaddingBottom);
            if (!BackColor.IsEmpty) label.BackColor = BackColor;
            if (!ForeColor.IsEmpty) label.ForeColor = ForeColor;
            if (Font != null) label.Font = Font;
            label.BorderStyle = BorderType == eBorderType.None ? BorderStyle.None : BorderStyle.FixedSingle;
            label.TextAlign = ToolTips.Align((eStyleTextAlignment)TextAlignment, (eStyleTextAlignment)TextLineAlignment);
        }

        /// <summary>A label without a width takes the size of its text, padding and border (Mono's own size for a
        /// label leaves the border out, and it draws no text in a label too low for a line).</summary>
        internal override Size Arrange(Point origin, int width)
        {
            Control label = View;
            UpdateView(label);
            if (Width <= 0 && !WordWrap)
                label.Size = TextRenderer.MeasureText(label.Text, label.Font) + label.Padding.Size + (BorderType == eBorderType.None ? Size.Empty : new Size(2, 2));
            return base.Arrange(origin, width);
        }
    }

    /// <summary>A button; in an item panel a checked button is a selected one.</summary>
    public class ButtonItem : BaseItem
    {
        private bool isChecked;
        private Image image;

        public ButtonItem() { }
        public ButtonItem(string name) : base(name) { }
        public ButtonItem(string name, string text) : base(name, text) { }

        public event PopupOpenEventHandler PopupOpen;
        /// <summary>
        /// ButtonStyle, Shortcut, ImagePaddingHorizontal and ColorTable are only stored; in
        /// particular pressing the Shortcut keys does not click the item in this stub, unlike
        /// DotNetBar.
        /// </summary>
        public eButtonStyle ButtonStyle { get; set; }
        public string OptionGroup { get; set; }
        public int ImagePaddingHorizontal { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public eShortcut Shortcut { get; set; }
        public bool AutoCheckOnClick { get; set; }
        public eButtonColor ColorTable { get; set; }
        public Image Image { get => image; set { image = value; if (HasView) UpdateView(View); } }

        public bool Checked
        {
            get => isChecked;
            set
            {
                isChecked = value;
                if (value && !string.IsNullOrEmpty(OptionGroup) && Parent != null)
                    foreach (BaseItem item in Parent.SubItems)
                        if (item != this && item is ButtonItem b && b.OptionGroup == OptionGroup) b.Checked = false;
                if (HasView) UpdateView(View);
            }
        }

        protected override Control CreateView() { return new CheckBox { Appearance = Appearance.Button, AutoCheck = false, AutoSize = true, TextAlign = ContentAlignment.MiddleLeft }; }

        protected override void UpdateView(Control control)
        {
            base.UpdateView(control);
            var box = (CheckBox)control;
            box.Checked = isChecked;
            box.Image = image;
            // Only Right is told apart here: Left, Top and Bottom all put the image before the
            // text on the same line, where DotNetBar places a Top or Bottom image above or below
            // the text.
            box.TextImageRelation = ImagePosition == eImagePosition.Right ? TextImageRelation.TextBeforeImage : TextImageRelation.ImageBeforeText;
        }

        protected override void ViewClicked()
        {
            if (AutoCheckOnClick) Checked = !Checked;
            if (SubItems.Count > 0) { Popup(View.PointToScreen(new Point(0, View.Height))); return; }
            base.ViewClicked();
        }

        /// <summary>Shows the sub-items as a menu at the screen point.</summary>
        public void Popup(Point screenPoint)
        {
            var e = new PopupOpenEventArgs();
            PopupOpen?.Invoke(this, e);
            if (e.Cancel) return;
            // Only one level of sub-items becomes menu entries; their own sub-items get no submenu
            // in this stub, unlike DotNetBar, which opens nested popups.
            var menu = new ContextMenuStrip();
            foreach (BaseItem item in SubItems)
            {
                BaseItem sub = item;
                if (sub.BeginGroup && menu.Items.Count > 0) menu.Items.Add(new ToolStripSeparator());
                menu.Items.Add(new ToolStripMenuItem(sub.Text, null, (s, a) => sub.RaiseClick()) { Enabled = sub.Enabled, Visible = sub.Visible, Checked = sub is ButtonItem b && b.Checked });
            }
            menu.Show(screenPoint);
        }
    }

    /// <summary>A check box or radio button item.</summary>
    public class CheckBoxItem : BaseItem
    {
        private bool isChecked;
        private bool updating;

        public CheckBoxItem() { }
        public CheckBoxItem(string name) : base(name) { }
        public CheckBoxItem(string name, string text) : base(name, text) { }

        public event CheckBoxChangeEventHandler CheckedChanging;
        public event CheckBoxChangeEventHandler CheckedChanged;
        public eCheckBoxStyle CheckBoxStyle { get; set; }
        /// <summary>
        /// TextVisible and CheckValue are only stored; the text is shown even when TextVisible is
        /// false, whereas DotNetBar hides it.
        /// </summary>
        public bool TextVisible { get; set; } = true;
        public object CheckValue { get; set; }

        /// <summary>
        /// Only two states exist here: setting Indeterminate checks the item and the getter then
        /// gives Checked, whereas DotNetBar's CheckBoxItem can hold an indeterminate state.
        /// </summary>
        public CheckState CheckState
        {
            get => isChecked ? CheckState.Checked : CheckState.Unchecked;
            set => Checked = value != CheckState.Unchecked;
        }

        public bool Checked
        {
            get => isChecked;
            set => SetChecked(value);
        }

        private void SetChecked(bool value)
        {
            if (isChecked == value) return;
            CheckBoxItem old = null;
            if (value && CheckBoxStyle == eCheckBoxStyle.RadioButton && Parent != null)
                foreach (BaseItem item in Parent.SubItems)
                    if (item != this && item is CheckBoxItem c && c.CheckBoxStyle == eCheckBoxStyle.RadioButton && c.isChecked) old = c;
            var args = new CheckBoxChangeEventArgs();
            CheckedChanging?.Invoke(this, args);
            if (old != null) old.SetChecked(false);
            isChecked = value;
            if (HasView) UpdateView(View);
            CheckedChanged?.Invoke(this, args);
        }

        protected override Control CreateView()
        {
            ButtonBase box = CheckBoxStyle == eCheckBoxStyle.RadioButton ? new RadioButton { AutoCheck = false } : (ButtonBase)new CheckBox { AutoCheck = false };
            box.AutoSize = true;
            return box;
        }

        protected override void UpdateView(Control control)
        {
            if (updating) return;
            updating = true;
            base.UpdateView(control);
            if (control is CheckBox c) c.Checked = isChecked; else ((RadioButton)control).Checked = isChecked;
            updating = false;
        }

        protected override void ViewClicked()
        {
            if (Enabled) SetChecked(CheckBoxStyle == eCheckBoxStyle.RadioButton || !isChecked);
            base.ViewClicked();
        }
    }

    /// <summary>Hosts any control among the items.</summary>
    public class ControlContainerItem : BaseItem
    {
        private Control control;

        public ControlContainerItem() { }
        public ControlContainerItem(string name) : base(name) { }
        public ControlContainerItem(string name, string text) : base(name, text) { }

        public bool AllowItemResize { get; set; }

        public Control Control
        {
            get => control;
            set
            {
                if (control == value) return;
                control = value;
                BaseItemControl host = FindHost();
                if (host != null) { host.Attach(this); host.RecalcLayout(); }
            }
        }

        protected override Control CreateView() { return control; }
        protected override void UpdateView(Control c) { }

        internal override Size Arrange(Point origin, int width)
        {
            if (control == null) return Size.Empty;
            control.Visible = Displayed;
            Size size = control.Size;
            if (Stretch && width > 0) size.Width = width;
            control.Bounds = new Rectangle(origin, size);
            return size;
        }
    }

    /// <summary>A text box item; it keeps the size given to its text box (a text box sizes only its height to
    /// its text).</summary>
    public class TextBoxItem : BaseItem
    {
        public TextBoxItem() { TextBox = new TextBox { AutoSize = false }; TextBox.KeyDown += (s, e) => KeyDown?.Invoke(this, e); }
        public TextBoxItem(string name) : this() { Name = name; }

        public event KeyEventHandler KeyDown;
        public TextBox TextBox { get; }
        public string Caption { get; set; }
        public override string Text { get => TextBox.Text; set => TextBox.Text = value; }
        public int SelectionStart { get => TextBox.SelectionStart; set => TextBox.SelectionStart = value; }
        public string SelectedText { get => TextBox.SelectedText; set => TextBox.SelectedText = value; }
        public int MaxLength { get => TextBox.MaxLength; set => TextBox.MaxLength = value; }
        protected override Control CreateView() { return TextBox; }
        protected override void UpdateView(Control control) { }
    }

    /// <summary>A combo box item.</summary>
    public class ComboBoxItem : BaseItem
    {
        public ComboBoxItem() { ComboBoxEx = new Controls.ComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList }; ComboBoxEx.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, e); }
        public ComboBoxItem(string name) : this() { Name = name; }
        public ComboBoxItem(string name, string text) : this(name) { Text = text; }

        public event EventHandler SelectedIndexChanged;
        public Controls.ComboBoxEx ComboBoxEx { get; }
        public ComboBox.ObjectCollection Items => ComboBoxEx.Items;
        public int SelectedIndex { get => ComboBoxEx.SelectedIndex; set => ComboBoxEx.SelectedIndex = value; }
        public object SelectedItem { get => ComboBoxEx.SelectedItem; set => ComboBoxEx.SelectedItem = value; }
        public int DropDownHeight { get => ComboBoxEx.DropDownHeight; set => ComboBoxEx.DropDownHeight = value; }
        public int ItemHeight { get => ComboBoxEx.ItemHeight; set => ComboBoxEx.ItemHeight = value; }
        public int ComboWidth { get => ComboBoxEx.Width; set => ComboBoxEx.Width = value; }
        public ComboBoxStyle DropDownStyle { get => ComboBoxEx.DropDownStyle; set => ComboBoxEx.DropDownStyle = value; }
        public string Caption { get; set; }
        protected override Control CreateView() { return ComboBoxEx; }
        protected override void UpdateView(Control control) { }
    }

    /// <summary>A progress bar item.</summary>
    public class ProgressBarItem : BaseItem
    {
        private readonly ProgressBar bar = new ProgressBar();

        /// <summary>
        /// ChunkGradientAngle and BackStyle are never applied; the standard progress bar draws with
        /// the system look rather than DotNetBar's styled chunks and background.
        /// </summary>
        public float ChunkGradientAngle { get; set; }
        public ElementStyle BackStyle { get; } = new ElementStyle();
        public int Value { get => bar.Value; set => bar.Value = value; }
        public int Maximum { get => bar.Maximum; set => bar.Maximum = value; }
        public int Minimum { get => bar.Minimum; set => bar.Minimum = value; }
        public bool InvokeRequired => bar.InvokeRequired;
        public object Invoke(Delegate method, params object[] args) { return bar.Invoke(method, args); }
        protected override Control CreateView() { return bar; }
        protected override void UpdateView(Control control) { }
    }

    /// <summary>A control that shows a tree of items, laid out from its top left corner.</summary>
    public class BaseItemControl : ScrollableControl
    {
        private readonly ItemContainer root = new ItemContainer();
        private bool arranging;

        public BaseItemControl()
        {
            root.Host = this;
            root.ItemSpacing = 0;
            SetStyle(ControlStyles.Selectable, true);
        }

        public event MouseEventHandler ItemDoubleClick;
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public SubItemsCollection Items => root.SubItems;
        public eOrientation LayoutOrientation { get => root.LayoutOrientation; set { root.LayoutOrientation = value; RecalcLayout(); } }
        public int ItemSpacing { get => root.ItemSpacing; set { root.ItemSpacing = value; RecalcLayout(); } }
        public bool MultiLine { get => root.MultiLine; set { root.MultiLine = value; RecalcLayout(); } }
        public string LicenseKey { get; set; }
        /// <summary>
        /// LicenseKey, Style, ThemeAware, ContainerControlProcessDialogKey and
        /// AlwaysDisplayKeyAccelerators are stored and never read in this stub, so none of them
        /// changes the control's look or key handling as they do in DotNetBar.
        /// </summary>
        public eDotNetBarStyle Style { get; set; }
        public bool ThemeAware { get; set; }
        public bool ContainerControlProcessDialogKey { get; set; }
        public bool AlwaysDisplayKeyAccelerators { get; set; }
        internal ItemContainer Root => root;

        /// <summary>The checked button items, the panel's selection.</summary>
        public List<BaseItem> SelectedItems
        {
            get
            {
                var selected = new List<BaseItem>();
                Collect(root, selected);
                return selected;
            }
        }

        private static void Collect(BaseItem parent, List<BaseItem> selected)
        {
            foreach (BaseItem item in parent.SubItems)
            {
                if (item is ButtonItem b && b.Checked) selected.Add(item);
                Collect(item, selected);
            }
        }

        /// <summary>Lays the items out again.</summary>
        public void RecalcLayout() { if (!arranging) PerformLayout(); Invalidate(); }

        /// <summary>Scrolls the item into view.</summary>
        public void EnsureVisible(BaseItem item) { if (item.HasView && item.View.Parent == this) ScrollControlIntoView(item.View); }

        /// <summary>Raises ItemDoubleClick with the item as sender; the point is in screen coordinates, which the
        /// handlers compare with RectangleToScreen(item.DisplayRectangle).</summary>
        internal void RaiseItemDoubleClick(BaseItem item, Point screen)
        {
            ItemDoubleClick?.Invoke(item, new MouseEventArgs(MouseButtons.Left, 2, screen.X, screen.Y, 0));
        }

        internal void Attach(BaseItem item)
        {
            Control view = item.View;
            if (view != null && view.Parent != this) Controls.Add(view);
            foreach (BaseItem sub in item.SubItems) Attach(sub);
        }

        internal void Detach(BaseItem item)
        {
            foreach (BaseItem sub in item.SubItems) Detach(sub);
            if (item.HasView && item.View.Parent == this) Controls.Remove(item.View);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            if (!arranging && root.SubItems.Count > 0)
            {
                arranging = true;
                try
                {
                    foreach (BaseItem item in root.SubItems) Attach(item);
                    Point origin = new Point(BackgroundStyle.PaddingLeft + AutoScrollPosition.X, BackgroundStyle.PaddingTop + AutoScrollPosition.Y);
                    Size size = root.Arrange(origin, ClientSize.Width - BackgroundStyle.PaddingLeft - BackgroundStyle.PaddingRight);
                    if (AutoScroll) AutoScrollMinSize = size;
                }
                finally { arranging = false; }
            }
            base.OnLayout(levent);
        }
    }

    /// <summary>A panel that shows items; its checked buttons are its selection.</summary>
    public class ItemPanel : BaseItemControl
    {
        public ItemPanel() { AutoScroll = true; }
    }

    /// <summary>A tool bar of items.</summary>
    public class Bar : BaseItemControl
    {
        public Bar() { Height = 25; }
        public Bar(string text) : this() { Text = text; }
    }

    /// <summary>A ribbon group: items laid out in a row with the group's title at the bottom.</summary>
    public class RibbonBar : BaseItemControl
    {
        public RibbonBar() { Padding = new Padding(0, 0, 0, 16); }
        public ElementStyle TitleStyle { get; } = new ElementStyle();
        /// <summary>
        /// ResizeItemsToFit is never read, and TitleStyle is not applied: OnPaint always draws the
        /// title in the control's Font and ForeColor, centred in the bottom 16 pixels, where
        /// DotNetBar styles the title from TitleStyle.
        /// </summary>
        public bool ResizeItemsToFit { get; set; }

        [Browsable(true)]
        public override string Text { get => base.Text; set { base.Text = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!string.IsNullOrEmpty(Text))
                TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(0, Height - 16, Width, 16), ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    /// <summary>The base of buttons that can be clicked from code.</summary>
    public class PopupItemControl : Button
    {
        /// <summary>
        /// Style is only stored; the control draws as a standard Windows Forms button, not in a
        /// DotNetBar style.
        /// </summary>
        public eDotNetBarStyle Style { get; set; }
    }
}
