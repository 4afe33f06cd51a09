// Stands in for the DevComponents control library (Editors): numeric inputs built on NumericUpDown that keep
// their value inside MinValue..MaxValue, the date/time input built on DateTimePicker, and the combo list item.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
    /// <summary>Settings of a button inside an input (look and shortcut only).</summary>
    public class InputButtonSettings
    {
        public eShortcut Shortcut { get; set; }
        public bool Visible { get; set; }
        public string Text { get; set; }
        public Image Image { get; set; }
        public string Tooltip { get; set; }
        public bool Enabled { get; set; } = true;
    }

    /// <summary>The base of all visual parts of an input (kept for callers that name it).</summary>
    public class VisualItem
    {
    }

    /// <summary>An item of a combo box list; shows its text.</summary>
    public class ComboItem
    {
        public ComboItem() { }
        public string Text { get; set; } = "";
        public object Value { get; set; }
        public object Tag { get; set; }
        public string Name { get; set; }
        public Color ForeColor { get; set; }
        public Image Image { get; set; }
        public override string ToString() { return Text; }
    }

    /// <summary>A numeric input; the value stays inside the range the code sets.</summary>
    public class NumericInputBase : NumericUpDown
    {
        private string displayFormat;
        private bool showUpDown = true;

        public NumericInputBase()
        {
            Minimum = decimal.MinValue;
            Maximum = decimal.MaxValue;
            ShowUpDown = false;
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();
        /// <summary>
        /// The flag is only stored; Value stays a number, so the input can never be empty here,
        /// unlike DotNetBar, where this lets the input hold no value.
        /// </summary>
        public bool AllowEmptyState { get; set; }
        public bool AutoOverwrite { get; set; }
        public Color FocusHighlightColor { get; set; }
        public string WatermarkText { get; set; }
        public eHorizontalAlignment InputHorizontalAlignment
        {
            get => TextAlign == HorizontalAlignment.Left ? eHorizontalAlignment.Left : TextAlign == HorizontalAlignment.Right ? eHorizontalAlignment.Right : eHorizontalAlignment.Center;
            set => TextAlign = value == eHorizontalAlignment.Left ? HorizontalAlignment.Left : value == eHorizontalAlignment.Right ? HorizontalAlignment.Right : HorizontalAlignment.Center;
        }
        public bool IsInputReadOnly { get => ReadOnly; set { ReadOnly = value; InterceptArrowKeys = !value; } }

        public string DisplayFormat
        {
            get => displayFormat;
            set { displayFormat = value; UpdateEditText(); }
        }

        public bool ShowUpDown
        {
            get => showUpDown;
            set { showUpDown = value; foreach (Control c in Controls) if (!(c is TextBoxBase)) c.Visible = value; }
        }

        internal static decimal ToDecimal(double value)
        {
            if (double.IsNaN(value)) return 0m;
            if (value >= (double)decimal.MaxValue) return decimal.MaxValue;
            if (value <= (double)decimal.MinValue) return decimal.MinValue;
            return (decimal)value;
        }

        protected override void UpdateEditText()
        {
            if (string.IsNullOrEmpty(displayFormat)) { base.UpdateEditText(); return; }
            if (UserEdit) ValidateEditText();
            Text = FormatValue(Value, displayFormat);
        }

        protected virtual string FormatValue(decimal value, string format) { return value.ToString(format, CultureInfo.CurrentCulture); }
    }

    /// <summary>A whole-number input.</summary>
    public class IntegerInput : NumericInputBase
    {
        public IntegerInput() { DecimalPlaces = 0; Minimum = int.MinValue; Maximum = int.MaxValue; }

        public int MinValue { get => (int)Minimum; set { Minimum = value; if (Maximum < value) Maximum = value; } }
        public int MaxValue { get => (int)Maximum; set { Maximum = value; if (Minimum > value) Minimum = value; } }
        public new int Value { get => (int)base.Value; set => base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        public new int Increment { get => (int)base.Increment; set => base.Increment = value; }

        protected override string FormatValue(decimal value, string format) { return ((int)value).ToString(format, CultureInfo.CurrentCulture); }
    }

    /// <summary>A floating point input.</summary>
    public class DoubleInput : NumericInputBase
    {
        public DoubleInput() { DecimalPlaces = 2; }

        public double MinValue { get => (double)Minimum; set { Minimum = ToDecimal(value); if (Maximum < Minimum) Maximum = Minimum; } }
        public double MaxValue { get => (double)Maximum; set { Maximum = ToDecimal(value); if (Minimum > Maximum) Minimum = Maximum; } }
        public new double Value { get => (double)base.Value; set => base.Value = Math.Max(Minimum, Math.Min(Maximum, ToDecimal(value))); }
        public new double Increment { get => (double)base.Increment; set => base.Increment = ToDecimal(value); }

        protected override string FormatValue(decimal value, string format) { return ((double)value).ToString(format, CultureInfo.CurrentCulture); }
    }
}

namespace DevComponents.Editors.DateTimeAdv
{
    /// <summary>Settings of the drop-down calendar of a date input (marked dates and look).</summary>
    public class MonthCalendarItem
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle CommandsBackgroundStyle { get; } = new ElementStyle();
        public ElementStyle NavigationBackgroundStyle { get; } = new ElementStyle();
        public DateTime[] AnnuallyMarkedDates { get; set; } = new DateTime[0];
        public DateTime[] MarkedDates { get; set; } = new DateTime[0];
        public DateTime[] MonthlyMarkedDates { get; set; } = new DateTime[0];
        public DayOfWeek[] WeeklyMarkedDays { get; set; } = new DayOfWeek[0];
        public DateTime DisplayMonth { get; set; }
        public bool ClearButtonVisible { get; set; }
        public bool TodayButtonVisible { get; set; }
        public Size CalendarDimensions { get; set; }
    }

    /// <summary>A date/time input.</summary>
    public class DateTimeInput : DateTimePicker, ISupportInitialize
    {
        public DateTimeInput() { }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public MonthCalendarItem MonthCalendar { get; } = new MonthCalendarItem();
        public InputButtonSettings ButtonDropDown { get; } = new InputButtonSettings();
        public eDateTimeSelectorVisibility DateTimeSelectorVisibility { get; set; }
        public eDotNetBarStyle Style { get; set; }
        /// <summary>
        /// Setting this only stores the flag in this stub, unlike DotNetBar's DateTimeInput, where
        /// setting it opens or closes the drop-down calendar; here the flag just follows OnDropDown
        /// and OnCloseUp.
        /// </summary>
        public bool IsPopupCalendarOpen { get; set; }
        /// <summary>
        /// This is only stored, and the picker stays editable, unlike DotNetBar, where it makes the
        /// input read-only; NumericInputBase maps its own IsInputReadOnly onto ReadOnly.
        /// </summary>
        public bool IsInputReadOnly { get; set; }
        /// <summary>
        /// The flag is only stored in this stub; the picker always holds a date, unlike DotNetBar's
        /// DateTimeInput, where this lets the value be empty.
        /// </summary>
        public bool AllowEmptyState { get; set; }
        public bool AutoOverwrite { get; set; }
        public Color FocusHighlightColor { get; set; }

        public new eDateTimePickerFormat Format
        {
            get
            {
                switch (base.Format)
                {
                    case DateTimePickerFormat.Short: return eDateTimePickerFormat.Short;
                    case DateTimePickerFormat.Time: return eDateTimePickerFormat.Time;
                    case DateTimePickerFormat.Custom: return eDateTimePickerFormat.Custom;
                    default: return eDateTimePickerFormat.Long;
                }
            }
            set
            {
                switch (value)
                {
                    case eDateTimePickerFormat.Short: base.Format = DateTimePickerFormat.Short; break;
                    case eDateTimePickerFormat.Time: base.Format = DateTimePickerFormat.Time; break;
                    case eDateTimePickerFormat.Custom: base.Format = DateTimePickerFormat.Custom; break;
                    default: base.Format = DateTimePickerFormat.Long; break;
                }
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
        protected override void OnDropDown(EventArgs eventargs) { IsPopupCalendarOpen = true; base.OnDropDown(eventargs); }
        protected override void OnCloseUp(EventArgs eventargs) { IsPopupCalendarOpen = false; base.OnCloseUp(eventargs); }
    }
}
