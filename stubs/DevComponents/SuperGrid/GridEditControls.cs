// Stands in for the SuperGrid control (commercial grid library): the cell editors, each a WinForms
// control that the grid places over the cell being edited. The integer and list editors stand on the
// library's IntegerInput and ComboBoxEx stand-ins, because the code casts them to those types.
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.SuperGrid
{
    /// <summary>
    /// A control that edits (or formats) a grid cell.
    /// </summary>
    public interface IGridCellEditControl
    {
        /// <summary>The cell the control edits.</summary>
        GridCell EditorCell { get; set; }

        /// <summary>The value the control holds now.</summary>
        object EditorValue { get; set; }

        /// <summary>The value as the control shows it.</summary>
        string EditorFormattedValue { get; }

        /// <summary>True once the user changed the value in this edit.</summary>
        bool EditorValueChanged { get; set; }

        /// <summary>Starts an edit; returns false to refuse it.</summary>
        bool BeginEdit(bool selectAll);
    }

    /// <summary>
    /// Formats a cell value for display.
    /// </summary>
    internal interface IGridCellFormatter
    {
        /// <summary>
        /// Cell editors here are WinForms controls that share GridEditorSupport. Each one reports a
        /// value change to its grid only while it is the grid's active editor and the grid is not
        /// loading it, and that report also sets EditorValueChanged, so values put in while an edit
        /// is being loaded do not count as the user's changes. Leaving the control ends the edit,
        /// Enter commits, Escape cancels, and other keys go on to the base control. The numeric
        /// editors turn empty or unreadable input into 0 and then clamp it to their range, so "abc"
        /// with a range of 5 to 10 gives 5.
        /// </summary>
        string Format(object value);
    }

    /// <summary>
    /// Shared editor logic: value hand-over, change notice and Enter/Escape keys.
    /// </summary>
    internal static class GridEditorSupport
    {
        /// <summary>Tells the grid that an editor's value changed while it edits its cell.</summary>
        internal static void ValueChanged(IGridCellEditControl editor)
        {
            SuperGridControl grid = (editor.EditorCell != null) ? editor.EditorCell.SuperGrid : null;
            if (grid != null && grid.ActiveEditor == editor && !grid.LoadingEditor)
            {
                editor.EditorValueChanged = true;
                grid.OnEditorValueChanged(editor);
            }
        }

        /// <summary>Ends the edit on leaving the editor.</summary>
        internal static void Leave(IGridCellEditControl editor)
        {
            SuperGridControl grid = (editor.EditorCell != null) ? editor.EditorCell.SuperGrid : null;
            if (grid != null && grid.ActiveEditor == editor)
            {
                grid.EndCellEdit();
            }
        }

        /// <summary>Enter commits and Escape cancels the edit.</summary>
        internal static bool Key(IGridCellEditControl editor, Keys keyData)
        {
            SuperGridControl grid = (editor.EditorCell != null) ? editor.EditorCell.SuperGrid : null;
            if (grid == null || grid.ActiveEditor != editor)
            {
                return false;
            }
            if (keyData == Keys.Enter)
            {
                grid.Focus();
                grid.EndCellEdit();
                return true;
            }
            if (keyData == Keys.Escape)
            {
                grid.CancelCellEdit();
                grid.Focus();
                return true;
            }
            return false;
        }

        internal static decimal ToDecimal(object value, decimal min, decimal max)
        {
            decimal result;
            try
            {
                result = (value == null || value is string && ((string)value).Trim().Length == 0) ? 0m : Convert.ToDecimal(value, CultureInfo.CurrentCulture);
            }
            catch (FormatException)
            {
                result = 0m;
            }
            catch (InvalidCastException)
            {
                result = 0m;
            }
            catch (OverflowException)
            {
                result = 0m;
            }
            return Math.Min(max, Math.Max(min, result));
        }

        internal static string Format(object value, string format)
        {
            if (value == null)
            {
                return string.Empty;
            }
            IFormattable formattable = value as IFormattable;
            if (formattable == null || string.IsNullOrEmpty(format))
            {
                return Convert.ToString(value);
            }
            if (value is string)
            {
                return (string)value;
            }
            try
            {
                return formattable.ToString(format, CultureInfo.CurrentCulture);
            }
            catch (FormatException)
            {
                return Convert.ToString(value);
            }
        }

        /// <summary>Digits after the point that a format such as "0.00 mA" shows.</summary>
        internal static int DecimalsOf(string format, int fallback)
        {
            if (string.IsNullOrEmpty(format))
            {
                return fallback;
            }
            int point = format.IndexOf('.');
            if (point < 0)
            {
                return 0;
            }
            int count = 0;
            for (int i = point + 1; i < format.Length && (format[i] == '0' || format[i] == '#'); i++)
            {
                count++;
            }
            return count;
        }
    }

    /// <summary>
    /// A text box cell editor.
    /// </summary>
    public class GridTextBoxXEditControl : TextBox, IGridCellEditControl
    {
        /// <summary>
        /// This editor is built on the WinForms TextBox, whereas the library's
        /// GridTextBoxXEditControl derives from the library's own TextBoxX control.
        /// </summary>
        public GridTextBoxXEditControl()
        {
            BorderStyle = BorderStyle.None;
        }

        public GridCell EditorCell { get; set; }

        public bool EditorValueChanged { get; set; }

        public virtual object EditorValue
        {
            get { return Text; }
            set { Text = Convert.ToString(value); }
        }

        public virtual string EditorFormattedValue
        {
            get { return Text; }
        }

        public virtual bool BeginEdit(bool selectAll)
        {
            if (selectAll)
            {
                SelectAll();
            }
            return true;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            GridEditorSupport.ValueChanged(this);
            base.OnTextChanged(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            GridEditorSupport.Leave(this);
            base.OnLeave(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return GridEditorSupport.Key(this, keyData) || base.ProcessCmdKey(ref msg, keyData);
        }
    }

    /// <summary>
    /// A read-only label cell: it shows the value and does not edit.
    /// </summary>
    public class GridLabelXEditControl : Label, IGridCellEditControl
    {
        public GridCell EditorCell { get; set; }

        public bool EditorValueChanged { get; set; }

        public object EditorValue
        {
            get { return Text; }
            set { Text = Convert.ToString(value); }
        }

        public string EditorFormattedValue
        {
            get { return Text; }
        }

        public bool BeginEdit(bool selectAll)
        {
            return false;
        }
    }

    /// <summary>
    /// A check box cell editor; the value is a bool.
    /// </summary>
    public class GridCheckBoxXEditControl : CheckBox, IGridCellEditControl, IGridCellFormatter
    {
        public GridCheckBoxXEditControl()
        {
            CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
        }

        public GridCell EditorCell { get; set; }

        public bool EditorValueChanged { get; set; }

        public object EditorValue
        {
            get { return Checked; }
            set { Checked = value is bool ? (bool)value : string.Equals(Convert.ToString(value), bool.TrueString, StringComparison.OrdinalIgnoreCase) || Convert.ToString(value) == "1"; }
        }

        public string EditorFormattedValue
        {
            get { return Checked ? "\u2611" : "\u2610"; }
        }

        public bool BeginEdit(bool selectAll)
        {
            return true;
        }

        string IGridCellFormatter.Format(object value)
        {
            bool check = value is bool ? (bool)value : Convert.ToString(value) == "1" || string.Equals(Convert.ToString(value), bool.TrueString, StringComparison.OrdinalIgnoreCase);
            return check ? "\u2611" : "\u2610";
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            GridEditorSupport.ValueChanged(this);
            base.OnCheckedChanged(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            GridEditorSupport.Leave(this);
            base.OnLeave(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return GridEditorSupport.Key(this, keyData) || base.ProcessCmdKey(ref msg, keyData);
        }
    }

    /// <summary>
    /// A drop-down list cell editor; the value is the selected item.
    /// </summary>
    public class GridComboBoxExEditControl : DevComponents.DotNetBar.Controls.ComboBoxEx, IGridCellEditControl
    {
        public GridComboBoxExEditControl()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// A list editor holding <paramref name="orderedItems"/>, the first one chosen (as a list
        /// bound to its items is), until the cell's value or the user chooses another.
        /// </summary>
        public GridComboBoxExEditControl(IEnumerable orderedItems) : this()
        {
            if (orderedItems != null)
            {
                foreach (object item in orderedItems)
                {
                    Items.Add(item);
                }
            }
            if (Items.Count > 0)
            {
                SelectedIndex = 0;
            }
        }

        public GridCell EditorCell { get; set; }

        public bool EditorValueChanged { get; set; }

        public virtual object EditorValue
        {
            get { return SelectedItem ?? (object)Text; }
            set
            {
                int index = (value == null) ? -1 : Items.IndexOf(value);
                if (index < 0 && value != null)
                {
                    index = FindStringExact(Convert.ToString(value));
                }
                SelectedIndex = index;
            }
        }

        public virtual string EditorFormattedValue
        {
            get { return Text; }
        }

        public virtual bool BeginEdit(bool selectAll)
        {
            return true;
        }

        /// <summary>
        /// The grid learns of a new choice before any handler of the list runs: Mono raises
        /// SelectedValueChanged before SelectedIndexChanged, .NET raises it from within
        /// OnSelectedIndexChanged before SelectedIndexChanged.
        /// </summary>
        protected override void OnSelectedValueChanged(EventArgs e)
        {
            GridEditorSupport.ValueChanged(this);
            base.OnSelectedValueChanged(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            GridEditorSupport.Leave(this);
            base.OnLeave(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return (!DroppedDown && GridEditorSupport.Key(this, keyData)) || base.ProcessCmdKey(ref msg, keyData);
        }
    }

    /// <summary>
    /// An up-down cell editor for decimal values.
    /// </summary>
    public class GridNumericUpDownEditControl : NumericUpDown, IGridCellEditControl, IGridCellFormatter
    {
        public GridCell EditorCell { get; set; }

        public bool EditorValueChanged { get; set; }

        public object EditorValue
        {
            get { return Value; }
            set { Value = GridEditorSupport.ToDecimal(value, Minimum, Maximum); }
        }

        public string EditorFormattedValue
        {
            get { return Value.ToString("F" + DecimalPlaces, CultureInfo.CurrentCulture); }
        }

        public bool BeginEdit(bool selectAll)
        {
            if (selectAll)
            {
                Select(0, Text.Length);
            }
            return true;
        }

        string IGridCellFormatter.Format(object value)
        {
            if (value == null || value is string)
            {
                return Convert.ToString(value);
            }
            return GridEditorSupport.Format(value, "F" + DecimalPlaces);
        }

        protected override void OnValueChanged(EventArgs e)
        {
            GridEditorSupport.ValueChanged(this);
            base.OnValueChanged(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            GridEditorSupport.Leave(this);
            base.OnLeave(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return GridEditorSupport.Key(this, keyData) || base.ProcessCmdKey(ref msg, keyData);
        }
    }

    /// <summary>
    /// An integer cell editor with a display format.
    /// </summary>
    public class GridIntegerInputEditControl : DevComponents.Editors.IntegerInput, IGridCellEditControl, IGridCellFormatter
    {
        public GridCell EditorCell { get; set; }

        public bool EditorValueChanged { get; set; }

        public object EditorValue
        {
            get { return Value; }
            set { Value = (int)decimal.Round(GridEditorSupport.ToDecimal(value, Minimum, Maximum)); }
        }

        public string EditorFormattedValue
        {
            get { return GridEditorSupport.Format(Value, DisplayFormat); }
        }

        public bool BeginEdit(bool selectAll)
        {
            if (selectAll)
            {
                Select(0, Text.Length);
            }
            return true;
        }

        string IGridCellFormatter.Format(object value)
        {
            if (value == null || value is string)
            {
                return Convert.ToString(value);
            }
            return GridEditorSupport.Format(value, DisplayFormat);
        }

        protected override void OnValueChanged(EventArgs e)
        {
            GridEditorSupport.ValueChanged(this);
            base.OnValueChanged(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            GridEditorSupport.Leave(this);
            base.OnLeave(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return GridEditorSupport.Key(this, keyData) || base.ProcessCmdKey(ref msg, keyData);
        }
    }

    /// <summary>
    /// A floating-point cell editor with a display format (such as "0.0 mA").
    /// </summary>
    public class GridDoubleInputEditControl : NumericUpDown, IGridCellEditControl, IGridCellFormatter
    {
        private string displayFormat;

        /// <summary>
        /// This editor is built on the WinForms NumericUpDown and holds a decimal, whereas the
        /// library's version derives from DoubleInput and holds a double. As a result, a double
        /// given to Value or EditorValue that is NaN or outside the decimal range becomes 0 and is
        /// then clamped. Setting MinValue or MaxValue to such a value throws OverflowException from
        /// the decimal cast.
        /// </summary>
        public GridDoubleInputEditControl()
        {
            Minimum = decimal.MinValue;
            Maximum = decimal.MaxValue;
            DecimalPlaces = 2;
        }

        public GridCell EditorCell { get; set; }

        public bool EditorValueChanged { get; set; }

        /// <summary>The format of the shown value; it also sets the digits edited.</summary>
        public string DisplayFormat
        {
            get { return displayFormat; }
            set { displayFormat = value; DecimalPlaces = GridEditorSupport.DecimalsOf(value, 2); }
        }

        /// <summary>While true, value changes are not reported.</summary>
        public bool SuspendUpdate { get; set; }

        public new double Value
        {
            get { return (double)base.Value; }
            set { base.Value = GridEditorSupport.ToDecimal(value, Minimum, Maximum); }
        }

        public double MinValue
        {
            get { return (double)Minimum; }
            set { Minimum = (decimal)value; }
        }

        public double MaxValue
        {
            get { return (double)Maximum; }
            set { Maximum = (decimal)value; }
        }

        public new double Increment
        {
            get { return (double)base.Increment; }
            set { base.Increment = (decimal)value; }
        }

        public object EditorValue
        {
            get { return Value; }
            set { base.Value = GridEditorSupport.ToDecimal(value, Minimum, Maximum); }
        }

        public string EditorFormattedValue
        {
            get { return GridEditorSupport.Format(Value, DisplayFormat); }
        }

        public bool BeginEdit(bool selectAll)
        {
            if (selectAll)
            {
                Select(0, Text.Length);
            }
            return true;
        }

        string IGridCellFormatter.Format(object value)
        {
            if (value == null || value is string)
            {
                return Convert.ToString(value);
            }
            return GridEditorSupport.Format(Convert.ToDouble(value, CultureInfo.CurrentCulture), DisplayFormat);
        }

        protected override void OnValueChanged(EventArgs e)
        {
            if (SuspendUpdate)
            {
                return;
            }
            GridEditorSupport.ValueChanged(this);
            base.OnValueChanged(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            GridEditorSupport.Leave(this);
            base.OnLeave(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return GridEditorSupport.Key(this, keyData) || base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
