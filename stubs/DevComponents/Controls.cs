// Stands in for the DevComponents control library (DotNetBar): the single controls, each built on the
// standard Windows Forms control it stands for. Look-only settings are plain properties.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Shared tool tip of the stand-in controls and items.</summary>
    internal static class ToolTips
    {
        private static ToolTip tip;

        internal static void Set(Control control, string text)
        {
            if (control == null) return;
            if (tip == null) tip = new ToolTip();
            tip.SetToolTip(control, text);
        }

        internal static ContentAlignment Align(eStyleTextAlignment horizontal, eStyleTextAlignment vertical)
        {
            int h = (int)horizontal, v = (int)vertical;
            return (ContentAlignment)(1 << (h + 4 * v));
        }
    }

    /// <summary>A label.</summary>
    public class LabelX : Label
    {
        private eStyleTextAlignment textAlignment, textLineAlignment = eStyleTextAlignment.Center;

        public LabelX() { AutoSize = false; TextAlign = ContentAlignment.MiddleLeft; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
        public bool WordWrap { get; set; }
        public eBorderType BorderType { get; set; }
        public eBorderSide BorderSide { get; set; }
        public Color SingleLineColor { get; set; }
        public int PaddingLeft { get => Padding.Left; set => Padding = new Padding(value, Padding.Top, Padding.Right, Padding.Bottom); }
        public int PaddingTop { get => Padding.Top; set => Padding = new Padding(Padding.Left, value, Padding.Right, Padding.Bottom); }
        public int PaddingRight { get => Padding.Right; set => Padding = new Padding(Padding.Left, Padding.Top, value, Padding.Bottom); }
        public int PaddingBottom { get => Padding.Bottom; set => Padding = new Padding(Padding.Left, Padding.Top, Padding.Right, value); }
        public StringAlignment TextAlignment { get => (StringAlignment)textAlignment; set { textAlignment = (eStyleTextAlignment)value; TextAlign = ToolTips.Align(textAlignment, textLineAlignment); } }
        public StringAlignment TextLineAlignment { get => (StringAlignment)textLineAlignment; set { textLineAlignment = (eStyleTextAlignment)value; TextAlign = ToolTips.Align(textAlignment, textLineAlignment); } }
        /// <summary>
        /// The tooltip text is only stored here and is never shown, unlike DotNetBar's LabelX,
        /// which shows it on hover; ButtonX below does hand its tooltip to a shared ToolTip.
        /// </summary>
        public string Tooltip { get; set; }
    }

    /// <summary>A push button; shortcut keys click it, sub-items drop down as a menu.</summary>
    public class ButtonX : PopupItemControl
    {
        private string tooltip;
        private Form hookedForm;

        public ButtonX() { SubItems = new SubItemsCollection(null); }
        public eButtonColor ColorTable { get; set; }
        public bool ThemeAware { get; set; }
        public bool SplitButton { get; set; }
        public bool FocusCuesEnabled { get; set; }
        public bool AutoCheckOnClick { get; set; }
        /// <summary>
        /// Checked is only a stored flag in this stub, toggled by AutoCheckOnClick in OnClick; the
        /// button is drawn the same whether or not it is checked, unlike DotNetBar's ButtonX, which
        /// draws the checked state.
        /// </summary>
        public bool Checked { get; set; }
        public Size ImageFixedSize { get; set; }
        public object Shape { get; set; }
        public List<eShortcut> Shortcuts { get; } = new List<eShortcut>();
        public SubItemsCollection SubItems { get; }
        public string Tooltip { get => tooltip; set { tooltip = value; ToolTips.Set(this, value); } }

        protected override void OnClick(EventArgs e)
        {
            if (AutoCheckOnClick) Checked = !Checked;
            if (SubItems.Count > 0)
            {
                var menu = new ContextMenuStrip();
                foreach (BaseItem item in SubItems)
                {
                    BaseItem sub = item;
                    menu.Items.Add(sub.MenuItem = new ToolStripMenuItem(sub.Text, null, (s, a) => sub.RaiseClick()) { Enabled = sub.Enabled, Visible = sub.Visible });
                }
                menu.Show(this, new Point(0, Height));
            }
            // A dialog button's Click handlers run before its dialog closes, and may keep it open
            // by setting the form's result to None (Mono closes a modal form as soon as the button
            // sets the result, before the handlers run): the result is held in the form's field
            // while they run and set as the form's result after them.
            Form form = FindForm();
            DialogResult result = DialogResult;
            FieldInfo formResult = typeof(Form).GetField("dialog_result", BindingFlags.NonPublic | BindingFlags.Instance);
            if (result == DialogResult.None || form == null || !form.Modal || formResult == null)
            {
                base.OnClick(e);
                return;
            }
            DialogResult = DialogResult.None;
            formResult.SetValue(form, result);
            try
            {
                base.OnClick(e);
            }
            finally
            {
                DialogResult = result;
            }
            result = (DialogResult)formResult.GetValue(form);
            if (result != DialogResult.None && form.Visible)
            {
                formResult.SetValue(form, DialogResult.None);
                form.DialogResult = result;
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Form form = FindForm();
            if (Shortcuts.Count == 0 || form == hookedForm || form == null) return;
            if (hookedForm != null) hookedForm.KeyDown -= FormKeyDown;
            hookedForm = form;
            form.KeyPreview = true;
            form.KeyDown += FormKeyDown;
        }

        private void FormKeyDown(object sender, KeyEventArgs e)
        {
            if (Shortcuts.Count > 0 && Shortcuts.Contains((eShortcut)e.KeyData) && Visible && Enabled)
            {
                PerformClick();
                e.Handled = true;
            }
        }
    }

    /// <summary>A button that picks a colour and shows it.</summary>
    public class ColorPickerButton : ButtonX
    {
        private Color selectedColor = Color.Empty;

        public event EventHandler SelectedColorChanged;
        public bool DisplayThemeColors { get; set; }
        public Rectangle SelectedColorImageRectangle { get; set; }
        public Color SelectedColor
        {
            get => selectedColor;
            set { selectedColor = value; Invalidate(); SelectedColorChanged?.Invoke(this, EventArgs.Empty); }
        }

        protected override void OnClick(EventArgs e)
        {
            using (var dialog = new ColorDialog { Color = selectedColor })
            {
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK) SelectedColor = dialog.Color;
            }
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            Rectangle r = SelectedColorImageRectangle;
            if (r.IsEmpty) r = new Rectangle(4, Height - 8, Width - 8, 4);
            if (Image != null) r.Offset((Width - Image.Width) / 2, (Height - Image.Height) / 2);
            using (var brush = new SolidBrush(selectedColor.IsEmpty ? BackColor : selectedColor)) pevent.Graphics.FillRectangle(brush, r);
        }
    }

    /// <summary>A panel with a look; the base of the group panel.</summary>
    public class PanelControl : Panel
    {
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
    }

    /// <summary>A panel that shows its text.</summary>
    public class PanelEx : Panel
    {
        public ItemStyle Style { get; } = new ItemStyle();
        public ItemStyle StyleMouseDown { get; } = new ItemStyle();
        public ItemStyle StyleMouseOver { get; } = new ItemStyle();
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public bool ThemeAware { get; set; }

        [Browsable(true)]
        public override string Text { get => base.Text; set { base.Text = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Style.Border != eBorderType.None) ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            if (string.IsNullOrEmpty(Text)) return;
            using (var format = new StringFormat { Alignment = Style.Alignment, LineAlignment = StringAlignment.Center })
            using (var brush = new SolidBrush(ForeColor))
                e.Graphics.DrawString(Text, Font, brush, ClientRectangle, format);
        }
    }

    /// <summary>A panel with a title bar (the code shows it without a title and without its fold button).</summary>
    public class ExpandablePanel : PanelEx
    {
        public ItemStyle TitleStyle { get; } = new ItemStyle();
        public string TitleText { get; set; }
        public int TitleHeight { get; set; } = 26;
        public bool ExpandButtonVisible { get; set; } = true;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (TitleHeight <= 0) return;
            var title = new Rectangle(0, 0, Width, TitleHeight);
            e.Graphics.FillRectangle(SystemBrushes.ControlLight, title);
            TextRenderer.DrawText(e.Graphics, TitleText ?? "", Font, title, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }

    /// <summary>A splitter that folds away the control it is bound to when double-clicked.</summary>
    public class ExpandableSplitter : Splitter
    {
        public Control ExpandableControl { get; set; }
        public bool ExpandActionDoubleClick { get; set; }
        public eSplitterStyle Style { get; set; }
        public Color BackColor2 { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public Color ExpandFillColor { get; set; }
        public eColorSchemePart ExpandFillColorSchemePart { get; set; }
        public Color ExpandLineColor { get; set; }
        public eColorSchemePart ExpandLineColorSchemePart { get; set; }
        public Color GripDarkColor { get; set; }
        public eColorSchemePart GripDarkColorSchemePart { get; set; }
        public Color GripLightColor { get; set; }
        public eColorSchemePart GripLightColorSchemePart { get; set; }
        public Color HotBackColor { get; set; }
        public Color HotBackColor2 { get; set; }
        public eColorSchemePart HotBackColorSchemePart { get; set; }
        public eColorSchemePart HotBackColor2SchemePart { get; set; }
        public Color HotExpandFillColor { get; set; }
        public eColorSchemePart HotExpandFillColorSchemePart { get; set; }
        public Color HotExpandLineColor { get; set; }
        public eColorSchemePart HotExpandLineColorSchemePart { get; set; }
        public Color HotGripDarkColor { get; set; }
        public eColorSchemePart HotGripDarkColorSchemePart { get; set; }
        public Color HotGripLightColor { get; set; }
        public eColorSchemePart HotGripLightColorSchemePart { get; set; }

        /// <summary>A double-click folds the bound control away or brings it back.</summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (ExpandActionDoubleClick && ExpandableControl != null) ExpandableControl.Visible = !ExpandableControl.Visible;
        }
    }

    /// <summary>Rounded button outline (look only).</summary>
    public class RoundRectangleShapeDescriptor
    {
    }

    /// <summary>Elliptical button outline (look only).</summary>
    public class EllipticalShapeDescriptor
    {
    }
}

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A check box, or a radio button when <see cref="CheckBoxStyle"/> says so.</summary>
    public class CheckBoxX : CheckBox
    {
        private eCheckBoxStyle checkBoxStyle;

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
        public object CheckValueChecked { get; set; } = "Y";
        public object CheckValueUnchecked { get; set; } = "N";

        /// <summary>The check state as a value: <see cref="CheckValueChecked"/> or <see cref="CheckValueUnchecked"/>.</summary>
        public object CheckValue
        {
            get => Checked ? CheckValueChecked : CheckValueUnchecked;
            set => Checked = Equals(Convert.ToString(value), Convert.ToString(CheckValueChecked));
        }
        public bool EnableMnemonicWithAltKeyOnly { get; set; }
        public bool FocusCuesEnabled { get; set; }

        public eCheckBoxStyle CheckBoxStyle
        {
            get => checkBoxStyle;
            set { checkBoxStyle = value; AutoCheck = value != eCheckBoxStyle.RadioButton; Invalidate(); }
        }

        protected override void OnClick(EventArgs e)
        {
            if (checkBoxStyle == eCheckBoxStyle.RadioButton) Checked = true;
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && checkBoxStyle == eCheckBoxStyle.RadioButton && Parent != null)
            {
                foreach (Control sibling in Parent.Controls)
                {
                    if (sibling != this && sibling is CheckBoxX other && other.checkBoxStyle == eCheckBoxStyle.RadioButton) other.Checked = false;
                }
            }
            base.OnCheckedChanged(e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            if (checkBoxStyle != eCheckBoxStyle.RadioButton) { base.OnPaint(pevent); return; }
            OnPaintBackground(pevent);
            int box = 13, top = (Height - box) / 2;
            RadioButtonRenderer.DrawRadioButton(pevent.Graphics, new Point(0, top),
                Checked ? System.Windows.Forms.VisualStyles.RadioButtonState.CheckedNormal : System.Windows.Forms.VisualStyles.RadioButtonState.UncheckedNormal);
            TextRenderer.DrawText(pevent.Graphics, Text, Font, new Rectangle(box + 4, 0, Width - box - 4, Height), Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.WordBreak);
        }
    }

    /// <summary>A text box with a watermark shown while it is empty.</summary>
    public class TextBoxX : TextBox
    {
        private string watermarkText;

        public ElementStyle Border { get; } = new ElementStyle();
        public eWatermarkBehavior WatermarkBehavior { get; set; }
        public Color WatermarkColor { get; set; } = SystemColors.GrayText;
        public Color FocusHighlightColor { get; set; }

        public string WatermarkText
        {
            get => watermarkText;
            set { watermarkText = value; Invalidate(); }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            const int WM_PAINT = 0x000F;
            if (m.Msg == WM_PAINT && !string.IsNullOrEmpty(watermarkText) && TextLength == 0
                && (WatermarkBehavior == eWatermarkBehavior.HideNonEmpty || !Focused))
            {
                using (Graphics g = CreateGraphics())
                    TextRenderer.DrawText(g, watermarkText, Font, ClientRectangle, WatermarkColor, TextFormatFlags.Left | TextFormatFlags.Top);
            }
        }
    }

    /// <summary>A combo box.</summary>
    public class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }
        /// <summary>
        /// The watermark text is only stored and never drawn in this stub, unlike DotNetBar's
        /// ComboBoxEx, which shows it while the box is empty; TextBoxX above does draw its own
        /// watermark.
        /// </summary>
        public string WatermarkText { get; set; }
        public bool FocusCuesEnabled { get; set; }
        public Color FocusHighlightColor { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        /// <summary>Marks the whole text as chosen.</summary>
        public new void SelectAll() { if (DropDownStyle != ComboBoxStyle.DropDownList) base.SelectAll(); }

        /// <summary>Draws the item's text when the list is owner-drawn (the library draws its items itself).</summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font ?? Font, e.Bounds,
                    (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    /// <summary>A group panel: a panel with its title above the client area (the children sit below it).</summary>
    public class GroupPanel : PanelControl
    {
        private const int WM_NCCALCSIZE = 0x83, WM_NCPAINT = 0x85;

        public bool DrawTitleBox { get; set; } = true;
        public ElementStyle TitleStyle { get; } = new ElementStyle();

        [Browsable(true)]
        public override string Text
        {
            get => base.Text;
            set
            {
                bool had = TitleHeight > 0;
                base.Text = value;
                if (IsHandleCreated && had != TitleHeight > 0) RecreateHandle(); else Invalidate();
            }
        }

        private int TitleHeight => string.IsNullOrEmpty(base.Text) ? 0 : Font.Height + 4;

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_NCCALCSIZE && TitleHeight > 0)
            {
                var r = (NativeRect)Marshal.PtrToStructure(m.LParam, typeof(NativeRect));
                r.Top += TitleHeight;
                Marshal.StructureToPtr(r, m.LParam, false);
            }
            else if (m.Msg == WM_NCPAINT && TitleHeight > 0) PaintTitle(ref m);
        }

        /// <summary>Draws the title in the non-client strip (through Mono's paint calls, or the window DC).</summary>
        private void PaintTitle(ref Message m)
        {
            Type xplat = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
            const BindingFlags any = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            MethodInfo start = xplat?.GetMethod("PaintEventStart", any), end = xplat?.GetMethod("PaintEventEnd", any);
            if (start != null && end != null)
            {
                object[] args = { m, Handle, false };
                var e = (PaintEventArgs)start.Invoke(null, args);
                DrawTitle(e.Graphics);
                end.Invoke(null, new object[] { m, Handle, false, e });
                return;
            }
            IntPtr dc = GetWindowDC(Handle);
            using (Graphics g = Graphics.FromHdc(dc)) DrawTitle(g);
            ReleaseDC(Handle, dc);
        }

        private void DrawTitle(Graphics g)
        {
            var title = new Rectangle(0, 0, Width, TitleHeight);
            using (var brush = new SolidBrush(BackColor)) g.FillRectangle(brush, title);
            TextRenderer.DrawText(g, Text, Style.Font ?? Font, new Rectangle(4, 0, Width - 8, TitleHeight), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct NativeRect { public int Left, Top, Right, Bottom; }

        [DllImport("user32.dll")] private static extern IntPtr GetWindowDC(IntPtr hWnd);
        [DllImport("user32.dll")] private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
    }

    /// <summary>A progress bar.</summary>
    public class ProgressBarX : ProgressBar
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle ColorTable { get; set; }
        /// <summary>
        /// The flag is only stored in this stub, and no text is drawn over the bar, unlike
        /// DotNetBar's ProgressBarX, which shows its Text on the bar when this is set.
        /// </summary>
        public bool TextVisible { get; set; }
        [Browsable(true)]
        public override string Text { get => base.Text; set => base.Text = value; }
    }
}
