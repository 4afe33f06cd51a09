using System;
using System.Globalization;
using System.Windows.Forms;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// A numeric up-down box whose value is an unsigned number of the type HexType (ushort, ulong
    /// ...). With Hexadecimal on, the value is shown and typed in hexadecimal over that type's
    /// whole range, not only the Int32 range of the plain control.
    /// </summary>
    public class HexNumericUpdown : NumericUpDown
    {
        private Type hexType = typeof(ulong);

        /// <summary>
        /// The unsigned integer type of the value; setting it makes its largest value the Maximum.
        /// </summary>
        public Type HexType
        {
            get { return hexType; }
            set
            {
                hexType = value;
                Maximum = Convert.ToDecimal(value.GetField("MaxValue").GetValue(null));
            }
        }

        protected override void UpdateEditText()
        {
            if (Hexadecimal)
            {
                Text = decimal.ToUInt64(Value).ToString("X", CultureInfo.InvariantCulture);
            }
            else
            {
                base.UpdateEditText();
            }
        }

        protected override void ValidateEditText()
        {
            if (Hexadecimal)
            {
                ulong typed;
                // Text that is no hexadecimal number keeps the last value; a number out of range
                // is brought to the nearest limit.
                if (ulong.TryParse(Text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out typed))
                {
                    Value = Math.Max(Minimum, Math.Min(Maximum, typed));
                }
                UpdateEditText();
            }
            else
            {
                base.ValidateEditText();
            }
        }
    }
}
