// Stands in for the DevComponents control library (DotNetBar.Controls): the data grid and its extra column
// kinds, built on the standard DataGridView, its text box cell and its button column.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.Editors;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A data grid.</summary>
    public class DataGridViewX : DataGridView
    {
        public bool HighlightSelectedColumnHeaders { get; set; }
        public bool SelectAllSignVisible { get; set; }
        public eScrollBarAppearance ScrollBarAppearance { get; set; }

        /// <summary>
        /// Mono's grid rebinds itself when it is given a binding context, which ends the edit under way and leaves no
        /// current cell, data source or not; a combo cell asks for the context as its editor opens, and the first
        /// asking makes the form's: so the first drop-down of a combo column closed at once, emptying the cell.
        /// A grid without a data source has nothing to rebind.
        /// </summary>
        protected override void OnBindingContextChanged(EventArgs e)
        {
            if (DataSource != null)
            {
                base.OnBindingContextChanged(e);
            }
        }
    }

    /// <summary>A column of read-only texts.</summary>
    public class DataGridViewLabelXColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewLabelXColumn() { ReadOnly = true; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public StringAlignment TextAlignment
        {
            get => DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter ? StringAlignment.Center : DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleRight ? StringAlignment.Far : StringAlignment.Near;
            set => DefaultCellStyle.Alignment = value == StringAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : value == StringAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
        }
    }

    /// <summary>A column of buttons.</summary>
    public class DataGridViewButtonXColumn : DataGridViewButtonColumn
    {
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public Image Image { get; set; }
    }

    /// <summary>A column of whole numbers kept inside MinValue..MaxValue.</summary>
    public class DataGridViewIntegerInputColumn : DataGridViewColumn
    {
        public DataGridViewIntegerInputColumn() : base(new DataGridViewIntegerInputCell()) { ValueType = typeof(int); }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public int MinValue { get; set; } = int.MinValue;
        public int MaxValue { get; set; } = int.MaxValue;
        public int Increment { get; set; } = 1;
        public bool ShowUpDown { get; set; }
        public bool DisplayControlForCurrentCellOnly { get; set; }
        public string DisplayFormat { get; set; }
        public eHorizontalAlignment InputHorizontalAlignment { get; set; }

        public override object Clone()
        {
            var c = (DataGridViewIntegerInputColumn)base.Clone();
            c.MinValue = MinValue; c.MaxValue = MaxValue; c.Increment = Increment; c.ShowUpDown = ShowUpDown; c.DisplayFormat = DisplayFormat;
            return c;
        }
    }

    /// <summary>A whole-number cell, edited with an integer input.</summary>
    public class DataGridViewIntegerInputCell : DataGridViewTextBoxCell
    {
        public override Type EditType => typeof(DataGridViewIntegerInputEditingControl);
        public override Type ValueType => typeof(int);
        public override object DefaultNewRowValue => 0;

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            if (DataGridView.EditingControl is DataGridViewIntegerInputEditingControl input)
            {
                if (OwningColumn is DataGridViewIntegerInputColumn column)
                {
                    input.MinValue = column.MinValue;
                    input.MaxValue = column.MaxValue;
                    input.Increment = column.Increment;
                    input.ShowUpDown = column.ShowUpDown;
                    input.DisplayFormat = column.DisplayFormat;
                }
                int value;
                object v = Value;
                if (v != null && int.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture), NumberStyles.Integer, CultureInfo.InvariantCulture, out value)) input.Value = value;
            }
        }

        /// <summary>
        /// The number kept is brought inside the column's MinValue..MaxValue (Mono's text box cell puts its
        /// own text box in place of the integer input, so the typed text arrives unbounded).
        /// </summary>
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            object value = base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
            int number;
            return (OwningColumn is DataGridViewIntegerInputColumn column && int.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                ? Math.Max(column.MinValue, Math.Min(column.MaxValue, number)) : value;
        }
    }

    /// <summary>The integer input that edits a <see cref="DataGridViewIntegerInputCell"/>.</summary>
    public class DataGridViewIntegerInputEditingControl : IntegerInput, IDataGridViewEditingControl
    {
        private bool changed;

        public DataGridView EditingControlDataGridView { get; set; }
        public object EditingControlFormattedValue { get => Value.ToString(CultureInfo.CurrentCulture); set { int v; if (int.TryParse(Convert.ToString(value), out v)) Value = v; } }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get => changed; set => changed = value; }
        public Cursor EditingPanelCursor => Cursors.IBeam;
        public bool RepositionEditingControlOnValueChange => false;

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle) { Font = dataGridViewCellStyle.Font; }
        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left: case Keys.Right: case Keys.Up: case Keys.Down: case Keys.Home: case Keys.End: return true;
                default: return !dataGridViewWantsInputKey;
            }
        }
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context) { return EditingControlFormattedValue; }
        public void PrepareEditingControlForEdit(bool selectAll) { if (selectAll) Select(0, Text.Length); }

        protected override void OnValueChanged(EventArgs e)
        {
            changed = true;
            EditingControlDataGridView?.NotifyCurrentCellDirty(true);
            base.OnValueChanged(e);
        }
    }
}
