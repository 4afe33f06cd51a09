// Stands in for the DevComponents control library (DotNetBar): forms, message box, style manager and the
// page-by-page wizard with its Back/Next/Finish/Cancel buttons and events.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A form (the Office 2007 look is not drawn).</summary>
    public class Office2007Form : Form
    {
        public string TitleText { get => Text; set => Text = value; }
    }

    /// <summary>A message box.</summary>
    public static class MessageBoxEx
    {
        /// <summary>
        /// Every overload hands its arguments straight to the standard Windows Forms MessageBox, so
        /// the dialog has the system look, unlike DotNetBar's MessageBoxEx, which draws its own
        /// styled box.
        /// </summary>
        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return MessageBox.Show(text, caption, buttons, icon, defaultButton); }
        public static DialogResult Show(IWin32Window owner, string text) { return MessageBox.Show(owner, text); }
        public static DialogResult Show(IWin32Window owner, string text, string caption) { return MessageBox.Show(owner, text, caption); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(owner, text, caption, buttons); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(owner, text, caption, buttons, icon); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton); }
    }

    /// <summary>Chooses the look of all controls of a form (look only).</summary>
    public class StyleManager : Component
    {
        public StyleManager() { }
        public StyleManager(IContainer container) { container?.Add(this); }
        /// <summary>
        /// ManagerStyle and MetroColorParameters are only stored in this stub and never applied to
        /// any form, whereas DotNetBar's StyleManager restyles the application's controls when they
        /// are set.
        /// </summary>
        public eStyle ManagerStyle { get; set; }
        public Metro.ColorTables.MetroColorGeneratorParameters MetroColorParameters { get; set; }
    }

    /// <summary>Colour tables of the ribbon (look only).</summary>
    public static class RibbonPredefinedColorSchemes
    {
        /// <summary>
        /// Empty body in this stub: the control keeps its colours, unlike DotNetBar, which switches
        /// it to the given Office 2007 colour scheme.
        /// </summary>
        public static void ChangeOffice2007ColorTable(Control control, eOffice2007ColorScheme scheme) { }
    }

    public delegate void WizardCancelPageChangeEventHandler(object sender, WizardCancelPageChangeEventArgs e);

    /// <summary>A coming page change; the handler may cancel it or choose another page.</summary>
    public class WizardCancelPageChangeEventArgs : EventArgs
    {
        public WizardCancelPageChangeEventArgs(WizardPage newPage) { NewPage = newPage; }
        public WizardPage NewPage { get; set; }
        public bool Cancel { get; set; }
    }

    /// <summary>One page of a wizard.</summary>
    public class WizardPage : PanelControl
    {
        private eWizardButtonState back, next, finish, cancel, help;

        public string PageTitle { get; set; } = "";
        public string PageDescription { get; set; } = "";
        public bool AntiAlias { get; set; }
        public eWizardButtonState BackButtonEnabled { get => back; set { back = value; Owner?.UpdateButtons(); } }
        public eWizardButtonState NextButtonEnabled { get => next; set { next = value; Owner?.UpdateButtons(); } }
        public eWizardButtonState FinishButtonEnabled { get => finish; set { finish = value; Owner?.UpdateButtons(); } }
        public eWizardButtonState CancelButtonEnabled { get => cancel; set { cancel = value; Owner?.UpdateButtons(); } }
        public eWizardButtonState HelpButtonEnabled { get => help; set { help = value; Owner?.UpdateButtons(); } }
        public eWizardButtonState BackButtonVisible { get; set; }
        public eWizardButtonState NextButtonVisible { get; set; }
        public eWizardButtonState CancelButtonVisible { get; set; }
        public eWizardButtonState HelpButtonVisible { get; set; }
        internal Wizard Owner;
    }

    /// <summary>The pages of a wizard.</summary>
    public class WizardPageCollection : Collection<WizardPage>
    {
        private readonly Wizard owner;
        internal WizardPageCollection(Wizard owner) { this.owner = owner; }
        public void AddRange(WizardPage[] pages) { foreach (WizardPage p in pages) Add(p); }
        protected override void InsertItem(int index, WizardPage item) { base.InsertItem(index, item); owner.PageAdded(item); }
        protected override void RemoveItem(int index) { WizardPage p = this[index]; base.RemoveItem(index); owner.PageRemoved(p); }
    }

    /// <summary>A wizard: a header with the page title, one page at a time, and Back/Next/Finish/Cancel/Help buttons.</summary>
    public class Wizard : Control
    {
        private readonly Panel header = new Panel { Dock = DockStyle.Top, Height = 60, BackColor = Color.White };
        private readonly Label title = new Label { Location = new Point(12, 8), AutoSize = true };
        private readonly Label description = new Label { Location = new Point(28, 28), AutoSize = true };
        private readonly Panel footer = new Panel { Dock = DockStyle.Bottom, Height = 46 };
        private readonly Panel body = new Panel { Dock = DockStyle.Fill };
        private readonly Button back = new Button(), next = new Button(), finish = new Button(), cancel = new Button(), help = new Button();
        private int selectedIndex = -1;

        public Wizard()
        {
            WizardPages = new WizardPageCollection(this);
            header.Controls.Add(title);
            header.Controls.Add(description);
            int x = 0;
            foreach (Button b in new[] { help, back, next, finish, cancel })
            {
                b.Size = new Size(75, 24);
                b.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                footer.Controls.Add(b);
                x++;
            }
            BackButtonText = "< Back"; NextButtonText = "Next >"; FinishButtonText = "Finish"; CancelButtonText = "Cancel"; help.Text = "Help";
            back.Click += (s, e) => GoBack();
            next.Click += (s, e) => GoNext();
            finish.Click += (s, e) => Raise(FinishButtonClick);
            cancel.Click += (s, e) => Raise(CancelButtonClick);
            help.Click += (s, e) => Raise(HelpButtonClick);
            Controls.Add(body);
            Controls.Add(footer);
            Controls.Add(header);
        }

        public event CancelEventHandler BackButtonClick;
        public event CancelEventHandler NextButtonClick;
        public event CancelEventHandler FinishButtonClick;
        public event CancelEventHandler CancelButtonClick;
        public event CancelEventHandler HelpButtonClick;
        public event WizardCancelPageChangeEventHandler WizardPageChanging;

        public WizardPageCollection WizardPages { get; }
        public string LicenseKey { get; set; }
        public ElementStyle HeaderStyle { get; } = new ElementStyle();
        /// <summary>
        /// HeaderStyle and FooterStyle are never read here, so their colours and borders do not
        /// reach the header or footer panels as they do in DotNetBar's wizard.
        /// </summary>
        public ElementStyle FooterStyle { get; } = new ElementStyle();
        public Font HeaderCaptionFont { get => title.Font; set => title.Font = value; }
        public Font HeaderDescriptionFont { get => description.Font; set => description.Font = value; }
        public int HeaderDescriptionIndent { get => description.Left - title.Left; set => description.Left = title.Left + value; }
        public int HeaderHeight { get => header.Height; set => header.Height = value; }
        public int FooterHeight { get => footer.Height; set => footer.Height = value; }
        /// <summary>
        /// The header image settings are kept but never used: no image is drawn in the header here,
        /// unlike DotNetBar's wizard.
        /// </summary>
        public Size HeaderImageSize { get; set; }
        public bool HeaderImageVisible { get; set; }
        /// <summary>
        /// The auto-size flags are only stored; every button keeps the fixed 75 by 24 size set in
        /// the constructor, where DotNetBar sizes a button to its text when its flag is set.
        /// </summary>
        public bool BackButtonAutoSize { get; set; }
        public bool NextButtonAutoSize { get; set; }
        public bool FinishButtonAutoSize { get; set; }
        public bool CancelButtonAutoSize { get; set; }
        public int FinishButtonTabIndex { get => finish.TabIndex; set => finish.TabIndex = value; }
        public string BackButtonText { get => back.Text; set => back.Text = value; }
        public string NextButtonText { get => next.Text; set => next.Text = value; }
        public string FinishButtonText { get => finish.Text; set => finish.Text = value; }
        public string CancelButtonText { get => cancel.Text; set => cancel.Text = value; }
        public bool HelpButtonVisible { get => help.Visible; set { help.Visible = value; ArrangeButtons(); } }

        private WizardPage SelectedPage => selectedIndex >= 0 && selectedIndex < WizardPages.Count ? WizardPages[selectedIndex] : null;

        public int SelectedPageIndex
        {
            get => selectedIndex;
            set => ChangePage(value);
        }

        private bool Raise(CancelEventHandler handler)
        {
            var e = new CancelEventArgs();
            handler?.Invoke(this, e);
            return !e.Cancel;
        }

        private void GoBack()
        {
            if (Raise(BackButtonClick) && selectedIndex > 0) ChangePage(selectedIndex - 1);
        }

        private void GoNext()
        {
            if (Raise(NextButtonClick) && selectedIndex < WizardPages.Count - 1) ChangePage(selectedIndex + 1);
        }

        private void ChangePage(int index)
        {
            if (index < 0 || index >= WizardPages.Count || index == selectedIndex) return;
            var changing = new WizardCancelPageChangeEventArgs(WizardPages[index]);
            WizardPageChanging?.Invoke(this, changing);
            if (changing.Cancel || changing.NewPage == null) return;
            int target = WizardPages.IndexOf(changing.NewPage);
            if (target < 0) return;
            selectedIndex = target;
            ShowSelected();
        }

        private void ShowSelected()
        {
            WizardPage page = SelectedPage;
            foreach (WizardPage p in WizardPages) p.Visible = p == page;
            title.Text = page?.PageTitle ?? "";
            description.Text = page?.PageDescription ?? "";
            UpdateButtons();
        }

        internal void PageAdded(WizardPage page)
        {
            page.Owner = this;
            page.Dock = DockStyle.Fill;
            body.Controls.Add(page);
            if (selectedIndex < 0) selectedIndex = 0;
            ShowSelected();
        }

        internal void PageRemoved(WizardPage page)
        {
            page.Owner = null;
            body.Controls.Remove(page);
            if (selectedIndex >= WizardPages.Count) selectedIndex = WizardPages.Count - 1;
            ShowSelected();
        }

        private static bool State(eWizardButtonState state, bool auto) { return state == eWizardButtonState.Auto ? auto : state == eWizardButtonState.True; }

        internal void UpdateButtons()
        {
            WizardPage page = SelectedPage;
            int last = WizardPages.Count - 1;
            back.Enabled = page != null && State(page.BackButtonEnabled, selectedIndex > 0);
            next.Enabled = page != null && State(page.NextButtonEnabled, selectedIndex < last);
            finish.Enabled = page != null && State(page.FinishButtonEnabled, selectedIndex == last);
            cancel.Enabled = page == null || State(page.CancelButtonEnabled, true);
            help.Enabled = page != null && State(page.HelpButtonEnabled, true);
            back.Visible = page == null || State(page.BackButtonVisible, true);
            next.Visible = page == null || State(page.NextButtonVisible, true);
            cancel.Visible = page == null || State(page.CancelButtonVisible, true);
            ArrangeButtons();
        }

        private void ArrangeButtons()
        {
            int x = footer.ClientSize.Width - 8, y = (footer.Height - 24) / 2;
            foreach (Button b in new[] { cancel, finish, next, back, help })
            {
                if (!b.Visible && b != help) continue;
                if (b == help && !help.Visible) continue;
                x -= b.Width;
                b.Location = new Point(x, y);
                x -= b == finish || b == cancel ? 8 : 1;
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            ArrangeButtons();
        }
    }
}

namespace DevComponents.DotNetBar.Metro
{
    /// <summary>A form (the Metro look is not drawn).</summary>
    public class MetroForm : Form
    {
    }
}

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    /// <summary>Base colours of the Metro look (look only).</summary>
    public class MetroColorGeneratorParameters
    {
        public MetroColorGeneratorParameters(Color canvasColor, Color baseColor) { CanvasColor = canvasColor; BaseColor = baseColor; }
        public Color CanvasColor { get; }
        public Color BaseColor { get; }
    }
}
