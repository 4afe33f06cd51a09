// Stand-in for the controls of the shared dialog library (namespaces
// WLRNV4CommonDialog.Controls.IPAddressControlLib and .Controls.DataGridViewControlLib): an IPv4 address box
// of four fields, and a DataGridView column whose cells are edited with a NumericUpDown. Built on WinForms.
namespace WLRNV4CommonDialog.Controls.IPAddressControlLib
{
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>
    /// Edits an IPv4 address in four fields of 0 to 255.
    /// </summary>
    public class IPAddressControl : UserControl
    {
        private readonly TextBox[] fields = new TextBox[4];
        private bool readOnly;

        public IPAddressControl()
        {
            this.Size = new Size(130, 21);
            this.BackColor = SystemColors.Window;
            this.BorderStyle = BorderStyle.Fixed3D;
            for (int i = 0; i < 4; i++)
            {
                TextBox box = new TextBox { BorderStyle = BorderStyle.None, MaxLength = 3, TextAlign = HorizontalAlignment.Center, Text = "0" };
                int index = i;
                box.KeyPress += (s, e) => this.OnFieldKeyPress(index, e);
                box.Leave += (s, e) => this.NormalizeField(index);
                box.TextChanged += (s, e) => this.OnTextChanged(EventArgs.Empty);
                this.fields[i] = box;
                this.Controls.Add(box);
                if (i < 3)
                {
                    this.Controls.Add(new Label { Text = ".", AutoSize = false, TextAlign = ContentAlignment.MiddleCenter, Tag = i });
                }
            }

            this.LayoutFields();
        }

        /// <summary>
        /// True: the address is shown but cannot be changed.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return this.readOnly;
            }

            set
            {
                this.readOnly = value;
                foreach (TextBox box in this.fields)
                {
                    box.ReadOnly = value;
                }
            }
        }

        /// <summary>
        /// The address as "a.b.c.d".
        /// </summary>
        public override string Text
        {
            get { return string.Join(".", Array.ConvertAll(this.GetAddressBytes(), b => b.ToString(CultureInfo.InvariantCulture))); }
            set
            {
                string[] parts = (value ?? string.Empty).Split('.');
                byte[] bytes = new byte[4];
                for (int i = 0; i < 4 && i < parts.Length; i++)
                {
                    byte.TryParse(parts[i], out bytes[i]);
                }

                this.SetAddressBytes(bytes);
            }
        }

        /// <summary>
        /// The four bytes of the address (a field that is empty or over 255 counts as 0 or 255).
        /// </summary>
        public byte[] GetAddressBytes()
        {
            byte[] bytes = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                int value;
                int.TryParse(this.fields[i].Text, out value);
                bytes[i] = (byte)Math.Max(0, Math.Min(255, value));
            }

            return bytes;
        }

        /// <summary>
        /// Shows an address given as four bytes.
        /// </summary>
        public void SetAddressBytes(byte[] bytes)
        {
            for (int i = 0; i < 4; i++)
            {
                this.fields[i].Text = (bytes != null && i < bytes.Length ? bytes[i] : 0).ToString(CultureInfo.InvariantCulture);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.LayoutFields();
        }

        private void LayoutFields()
        {
            // The size set at the start of the constructor resizes before the fields exist.
            if (this.fields[3] == null)
            {
                return;
            }

            int dot = 6;
            int width = Math.Max(12, (this.ClientSize.Width - (3 * dot)) / 4);
            int top = Math.Max(0, (this.ClientSize.Height - this.fields[0].PreferredHeight) / 2);
            int x = 0;
            foreach (Control control in this.Controls)
            {
                if (control is TextBox)
                {
                    control.SetBounds(x, top, width, this.fields[0].PreferredHeight);
                    x += width;
                }
                else
                {
                    control.SetBounds(x, 0, dot, this.ClientSize.Height);
                    x += dot;
                }
            }
        }

        private void OnFieldKeyPress(int index, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.' || e.KeyChar == ' ')
            {
                e.Handled = true;
                if (index < 3)
                {
                    this.fields[index + 1].Focus();
                    this.fields[index + 1].SelectAll();
                }
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void NormalizeField(int index)
        {
            int value;
            int.TryParse(this.fields[index].Text, out value);
            this.fields[index].Text = Math.Max(0, Math.Min(255, value)).ToString(CultureInfo.InvariantCulture);
        }
    }
}

namespace WLRNV4CommonDialog.Controls.DataGridViewControlLib
{
    using System;
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>
    /// A column of numbers edited with a NumericUpDown.
    /// </summary>
    public class DataGridViewNumericUpDownColumn : DataGridViewColumn
    {
        public DataGridViewNumericUpDownColumn()
            : base(new DataGridViewNumericUpDownCell())
        {
        }

        public decimal Minimum
        {
            get { return this.Template.Minimum; }
            set { this.Template.Minimum = value; }
        }

        public decimal Maximum
        {
            get { return this.Template.Maximum; }
            set { this.Template.Maximum = value; }
        }

        public decimal Increment
        {
            get { return this.Template.Increment; }
            set { this.Template.Increment = value; }
        }

        private DataGridViewNumericUpDownCell Template
        {
            get { return (DataGridViewNumericUpDownCell)this.CellTemplate; }
        }
    }

    /// <summary>
    /// A cell holding a number between Minimum and Maximum.
    /// </summary>
    public class DataGridViewNumericUpDownCell : DataGridViewTextBoxCell
    {
        public decimal Minimum { get; set; } = 0;

        public decimal Maximum { get; set; } = 100;

        public decimal Increment { get; set; } = 1;

        public int DecimalPlaces { get; set; }

        public override Type EditType
        {
            get { return typeof(DataGridViewNumericUpDownEditingControl); }
        }

        public override Type ValueType
        {
            get { return typeof(decimal); }
        }

        public override object DefaultNewRowValue
        {
            get { return this.Minimum; }
        }

        public override object Clone()
        {
            DataGridViewNumericUpDownCell copy = (DataGridViewNumericUpDownCell)base.Clone();
            copy.Minimum = this.Minimum;
            copy.Maximum = this.Maximum;
            copy.Increment = this.Increment;
            copy.DecimalPlaces = this.DecimalPlaces;
            return copy;
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            DataGridViewNumericUpDownEditingControl control = this.DataGridView.EditingControl as DataGridViewNumericUpDownEditingControl;
            if (control == null)
            {
                return;
            }

            control.Minimum = this.Minimum;
            control.Maximum = this.Maximum;
            control.Increment = this.Increment;
            control.DecimalPlaces = this.DecimalPlaces;
            decimal value;
            if (!decimal.TryParse(Convert.ToString(initialFormattedValue, CultureInfo.CurrentCulture), NumberStyles.Number, CultureInfo.CurrentCulture, out value))
            {
                value = this.Minimum;
            }

            control.Value = Math.Max(this.Minimum, Math.Min(this.Maximum, value));
        }
    }

    /// <summary>
    /// The NumericUpDown that edits a DataGridViewNumericUpDownCell.
    /// </summary>
    public class DataGridViewNumericUpDownEditingControl : NumericUpDown, IDataGridViewEditingControl
    {
        public DataGridView EditingControlDataGridView { get; set; }

        public object EditingControlFormattedValue
        {
            get { return this.Value.ToString("F" + this.DecimalPlaces, CultureInfo.CurrentCulture); }
            set
            {
                decimal parsed;
                if (decimal.TryParse(Convert.ToString(value, CultureInfo.CurrentCulture), out parsed))
                {
                    this.Value = Math.Max(this.Minimum, Math.Min(this.Maximum, parsed));
                }
            }
        }

        public int EditingControlRowIndex { get; set; }

        public bool EditingControlValueChanged { get; set; }

        public Cursor EditingPanelCursor
        {
            get { return Cursors.Default; }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.Font = dataGridViewCellStyle.Font;
            this.ForeColor = dataGridViewCellStyle.ForeColor;
            this.BackColor = dataGridViewCellStyle.BackColor;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                case Keys.Home:
                case Keys.End:
                    return true;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return this.EditingControlFormattedValue;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            if (selectAll)
            {
                this.Select(0, this.Text.Length);
            }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            this.EditingControlValueChanged = true;
            if (this.EditingControlDataGridView != null)
            {
                this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
            }
        }
    }
}
