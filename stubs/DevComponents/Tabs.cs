// Stands in for the DevComponents control library (DotNetBar): tab strips, tab controls and their pages.
// The strip draws its tabs and selects one on a click; the tab control shows the page of the selected tab.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public delegate void MeasureTabItemEventHandler(object sender, MeasureTabItemEventArgs e);

    public class TabStripTabChangingEventArgs : CancelEventArgs
    {
        public TabStripTabChangingEventArgs(TabItem newTab) { NewTab = newTab; }
        public TabItem NewTab { get; }
    }

    public class TabStripTabChangedEventArgs : EventArgs
    {
        public TabStripTabChangedEventArgs(TabItem newTab) { NewTab = newTab; }
        public TabItem NewTab { get; }
    }

    public class MeasureTabItemEventArgs : EventArgs
    {
        public MeasureTabItemEventArgs(TabItem tab, Size size) { TabItem = tab; Size = size; }
        public TabItem TabItem { get; }
        public Size Size;
    }

    /// <summary>One tab; its attached control is the page it shows.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class TabItem : Component
    {
        private string text = "";
        private bool visible = true;

        public TabItem() { }
        public TabItem(IContainer container) { container?.Add(this); }

        /// <summary>Raised by a mouse click on the tab, even when its selection is refused.</summary>
        public event EventHandler Click;
        public string Name { get; set; }
        public object Tag { get; set; }
        private Control attached;
        public Control AttachedControl { get => attached; set { attached = value; Parent?.TabsChanged(); } }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public Color TextColor { get; set; }
        /// <summary>
        /// The tab's Image and Icon are only stored here. OnPaint draws nothing but the tab's text,
        /// while DotNetBar tabs can show an image next to their text.
        /// </summary>
        public Image Image { get; set; }
        public Icon Icon { get; set; }
        /// <summary>
        /// No tooltip is ever shown from this value in this stub, unlike DotNetBar, which shows a
        /// tab's tooltip when the mouse hovers over it.
        /// </summary>
        public string Tooltip { get; set; }
        public bool CloseButtonVisible { get; set; }
        public TabStrip Parent { get; internal set; }
        internal Rectangle Bounds;

        public string Text { get => text; set { text = value ?? ""; Parent?.Invalidate(); } }
        public bool Visible { get => visible; set { visible = value; Parent?.TabVisibilityChanged(this); } }
        public bool IsSelected => Parent != null && Parent.SelectedTab == this;
        public Rectangle DisplayRectangle => Bounds;
        internal void RaiseClick() { Click?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>The tabs of a strip.</summary>
    public class TabsCollection : Collection<TabItem>
    {
        private readonly TabStrip owner;
        internal TabsCollection(TabStrip owner) { this.owner = owner; }

        public TabItem this[string name] { get { foreach (TabItem t in this) if (t.Name == name) return t; return null; } }
        public void AddRange(TabItem[] tabs) { foreach (TabItem t in tabs) Add(t); }

        protected override void InsertItem(int index, TabItem item)
        {
            base.InsertItem(index, item);
            item.Parent = owner;
            owner.TabsChanged();
        }

        protected override void RemoveItem(int index)
        {
            TabItem item = this[index];
            base.RemoveItem(index);
            if (item.Parent == owner) item.Parent = null;
            owner.TabsChanged();
        }

        protected override void ClearItems()
        {
            foreach (TabItem t in this) t.Parent = null;
            base.ClearItems();
            owner.TabsChanged();
        }

        protected override void SetItem(int index, TabItem item) { RemoveItem(index); InsertItem(index, item); }
    }

    /// <summary>A strip of tabs. With an MDI form set, it keeps one tab per MDI child.</summary>
    public class TabStrip : Control, ISupportInitialize
    {
        public delegate void SelectedTabChangingEventHandler(object sender, TabStripTabChangingEventArgs e);
        public delegate void SelectedTabChangedEventHandler(object sender, TabStripTabChangedEventArgs e);

        private TabItem selected;
        private int pendingIndex = -1;
        private Form mdiForm;

        public TabStrip()
        {
            Tabs = new TabsCollection(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Height = 26;
        }

        public event SelectedTabChangingEventHandler SelectedTabChanging;
        public event SelectedTabChangedEventHandler SelectedTabChanged;
        public event MeasureTabItemEventHandler MeasureTabItem;
        public TabsCollection Tabs { get; }
        public TabColorScheme ColorScheme { get; set; } = new TabColorScheme();
        /// <summary>
        /// Style and ColorScheme are stored but never used when painting. OnPaint always draws with
        /// system colours and the tab's own colours, while DotNetBar draws the strip in the chosen
        /// style and colour scheme.
        /// </summary>
        public eTabStripStyle Style { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }
        /// <summary>
        /// This is only stored, and this stub has no dragging. In DotNetBar, setting it lets the
        /// user drag tabs to new positions.
        /// </summary>
        public bool CanReorderTabs { get; set; }
        /// <summary>
        /// This is only stored, and no close button is drawn or handled here. In DotNetBar, this
        /// shows close buttons on the tabs.
        /// </summary>
        public bool CloseButtonVisible { get; set; }
        public bool ThemeAware { get; set; }
        public Font SelectedTabFont { get; set; }

        public TabItem SelectedTab
        {
            get => selected;
            set => Select(value);
        }

        public int SelectedTabIndex
        {
            get => selected == null ? -1 : Tabs.IndexOf(selected);
            set { pendingIndex = value >= Tabs.Count ? value : -1; Select(value >= 0 && value < Tabs.Count ? Tabs[value] : null); }
        }

        public Form MdiForm
        {
            get => mdiForm;
            set
            {
                if (mdiForm != null) mdiForm.MdiChildActivate -= MdiChildActivated;
                mdiForm = value;
                if (mdiForm != null) mdiForm.MdiChildActivate += MdiChildActivated;
            }
        }

        public void BeginInit() { }
        public void EndInit() { TabsChanged(); }

        /// <summary>Selects the tab; the change can be cancelled by the changing event.</summary>
        internal void Select(TabItem tab)
        {
            if (tab == selected) return;
            var changing = new TabStripTabChangingEventArgs(tab);
            SelectedTabChanging?.Invoke(this, changing);
            if (changing.Cancel) return;
            selected = tab;
            ShowPage(tab);
            Invalidate();
            SelectedTabChanged?.Invoke(this, new TabStripTabChangedEventArgs(tab));
        }

        /// <summary>Shows the page of the selected tab (or activates its MDI child).</summary>
        private void ShowPage(TabItem tab)
        {
            if (tab?.AttachedControl is Form form && form.IsMdiChild) { form.Activate(); return; }
            foreach (TabItem t in Tabs)
                if (t.AttachedControl != null && !(t.AttachedControl is Form)) t.AttachedControl.Visible = t == tab;
            tab?.AttachedControl?.BringToFront();
        }

        internal void TabsChanged()
        {
            if (selected != null && !Tabs.Contains(selected)) selected = null;
            if (pendingIndex >= 0 && pendingIndex < Tabs.Count) { int i = pendingIndex; pendingIndex = -1; Select(Tabs[i]); }
            if (selected == null)
                foreach (TabItem t in Tabs) if (t.Visible) { Select(t); break; }
            if (selected != null) ShowPage(selected);
            Invalidate();
        }

        internal void TabVisibilityChanged(TabItem tab)
        {
            if (!tab.Visible && tab == selected)
                foreach (TabItem t in Tabs) if (t.Visible) { Select(t); break; }
            Invalidate();
        }

        private void MdiChildActivated(object sender, EventArgs e)
        {
            Form child = mdiForm.ActiveMdiChild;
            if (child == null) return;
            TabItem tab = null;
            foreach (TabItem t in Tabs) if (t.AttachedControl == child) tab = t;
            if (tab == null)
            {
                tab = new TabItem { Text = child.Text, AttachedControl = child };
                child.TextChanged += (s, a) => tab.Text = child.Text;
                child.FormClosed += (s, a) => Tabs.Remove(tab);
                Tabs.Insert(Math.Max(0, Tabs.Count), tab);
            }
            Select(tab);
        }

        private void Arrange(Graphics g)
        {
            int x = 2;
            foreach (TabItem t in Tabs)
            {
                if (!t.Visible) { t.Bounds = Rectangle.Empty; continue; }
                Size size = TextRenderer.MeasureText(g, t.Text, t == selected && SelectedTabFont != null ? SelectedTabFont : Font);
                var measure = new MeasureTabItemEventArgs(t, new Size(size.Width + 16, Height - 2));
                MeasureTabItem?.Invoke(this, measure);
                t.Bounds = new Rectangle(x, 2, measure.Size.Width, Height - 2);
                x += measure.Size.Width;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Arrange(e.Graphics);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height - 1, Width, Height - 1);
            foreach (TabItem t in Tabs)
            {
                if (t.Bounds.IsEmpty) continue;
                Rectangle r = t.Bounds;
                bool sel = t == selected;
                Color back = sel ? SystemColors.Window : (t.BackColor.IsEmpty ? SystemColors.Control : t.BackColor);
                using (var brush = new SolidBrush(back)) e.Graphics.FillRectangle(brush, r);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - (sel ? 0 : 1));
                TextRenderer.DrawText(e.Graphics, t.Text, sel && SelectedTabFont != null ? SelectedTabFont : Font, r,
                    t.TextColor.IsEmpty ? ForeColor : t.TextColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            using (Graphics g = CreateGraphics()) Arrange(g);
            foreach (TabItem t in Tabs)
                if (!t.Bounds.IsEmpty && t.Bounds.Contains(e.Location)) { Select(t); t.RaiseClick(); break; }
        }
    }

    /// <summary>A tab control: a strip of tabs over the pages (tab control panels) of its tabs.</summary>
    public class TabControl : Control, ISupportInitialize
    {
        private readonly TabStrip strip = new TabStrip();
        private bool tabsVisible = true;

        public TabControl()
        {
            strip.SelectedTabChanging += (s, e) => SelectedTabChanging?.Invoke(this, e);
            strip.SelectedTabChanged += (s, e) => SelectedTabChanged?.Invoke(this, e);
            Controls.Add(strip);
        }

        public event TabStrip.SelectedTabChangingEventHandler SelectedTabChanging;
        public event TabStrip.SelectedTabChangedEventHandler SelectedTabChanged;
        public TabsCollection Tabs => strip.Tabs;
        public TabColorScheme ColorScheme { get => strip.ColorScheme; set => strip.ColorScheme = value; }
        public TabItem SelectedTab { get => strip.SelectedTab; set => strip.SelectedTab = value; }
        public int SelectedTabIndex { get => strip.SelectedTabIndex; set => strip.SelectedTabIndex = value; }
        public Control SelectedPanel
        {
            get => strip.SelectedTab?.AttachedControl;
            // Selecting a page selects the tab it is attached to.
            set { foreach (TabItem t in strip.Tabs) if (t.AttachedControl == value) { strip.SelectedTab = t; break; } }
        }
        public bool CanReorderTabs { get => strip.CanReorderTabs; set => strip.CanReorderTabs = value; }
        public Font SelectedTabFont { get => strip.SelectedTabFont; set => strip.SelectedTabFont = value; }
        public eTabLayoutType TabLayoutType { get => strip.TabLayoutType; set => strip.TabLayoutType = value; }
        public eTabStripStyle Style { get => strip.Style; set => strip.Style = value; }
        public bool CloseButtonVisible { get => strip.CloseButtonVisible; set => strip.CloseButtonVisible = value; }
        public bool ThemeAware { get; set; }
        public bool ShowFocusRectangle { get; set; }
        public bool TabStripTabStop { get => strip.TabStop; set => strip.TabStop = value; }
        public TabStrip TabStrip => strip;

        public bool TabsVisible
        {
            get => tabsVisible;
            set { tabsVisible = strip.Visible = value; PerformLayout(); }
        }

        public void BeginInit() { }
        public void EndInit() { strip.TabsChanged(); }

        /// <summary>The area below the strip, where the pages are docked.</summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                int h = tabsVisible ? strip.Height : 0;
                return new Rectangle(0, h, ClientSize.Width, Math.Max(0, ClientSize.Height - h));
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            strip.Bounds = new Rectangle(0, 0, ClientSize.Width, strip.Height);
            strip.BringToFront();
            base.OnLayout(levent);
            // The pages fill the area below the strip (placed here, as docking ignores the strip).
            foreach (Control c in Controls)
            {
                if (c == strip || (c.Dock != DockStyle.Fill && !(c is TabControlPanel))) continue;
                c.Dock = DockStyle.None;
                c.Bounds = DisplayRectangle;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != strip && strip.SelectedTab != null) e.Control.Visible = e.Control == strip.SelectedTab.AttachedControl;
        }
    }

    /// <summary>The page of one tab.</summary>
    public class TabControlPanel : Panel
    {
        public TabItem TabItem { get; set; }
        public ItemStyle Style { get; } = new ItemStyle();
        public ItemStyle StyleMouseDown { get; } = new ItemStyle();
        public ItemStyle StyleMouseOver { get; } = new ItemStyle();
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public bool ThemeAware { get; set; }
    }
}
