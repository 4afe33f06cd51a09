/*
 * Integer spin box made of a text box and up/down buttons, with the number held in the value
 * field. Setting Value writes the text, and the text's TextChanged handler parses it back into the
 * field and raises ValueChanged when the number lies within MinValue..MaxValue. Buttons, Up/Down
 * arrow keys, the mouse wheel and a timer that repeats while a button is held all step by
 * Increment, clamped to the range. Load wires the timer and locks the height, and Leave puts an
 * out-of-range number back to MinValue.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WindLDR.UserControls
{
    public partial class NumericUpDown : UserControl
    {
        public delegate void numbericUpDownFocusDele(Control control);

        private int maxValue = int.MaxValue;
        private int minValue = int.MinValue;
        private int increment = 1;
        /// <summary>
        /// Backing number, also overwritten by TextChanged from typed text, so it can sit outside
        /// MinValue..MaxValue until Leave or Load corrects it.
        /// </summary>
        private int value = 1;
        /// <summary>
        /// Repeats steps while a button is held: its Tick is wired in Load, MouseDown enables it
        /// and MouseUp disables it.
        /// </summary>
        Timer mouseDownTimer = new Timer();
        /// <summary>
        /// Direction of the repeating step, set by whichever button received the last MouseDown.
        /// </summary>
        private bool isIncrement;
        private bool isContinuosClick = true;

        public NumericUpDown()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 最大値を設定する 
        /// </summary>
        public int MaxValue
        {
            get
            {
                return this.maxValue;
            }
            set
            {
                this.maxValue = value;
            }
        }

        /// <summary>
        /// 最小値を設定する
        /// </summary>
        public int MinValue
        {
            get
            {
                return this.minValue;
            }
            set
            {
                this.minValue = value;
            }
        }

        /// <summary>
        /// 増減値
        /// </summary>
        public int Increment
        {
            get
            {
                return this.increment;
            }
            set
            {
                this.increment = value;
            }
        }


        public event EventHandler ValueChanged;

        /// <summary>
        /// 項目の値を設定する
        /// </summary>
        public int Value
        {
            get
            {
                return this.value;
            }
            set
            {
                // Writing Text raises TextChanged, which parses the same number back into the
                // field and raises ValueChanged if it is in range.
                this.value = value;
                this.txtNumber.Text = value.ToString();
            }
        }

        /// <summary>
        /// 連続クリックする場合、項目の値を設定する
        /// </summary>
        public bool IsContinuosClick
        {
            get
            {
                return this.isContinuosClick;
            }
            set
            {
                this.isContinuosClick = value;
            }
        }

        /// <summary>
        /// Textboxの配置
        /// </summary>
        public System.Windows.Forms.HorizontalAlignment TextAlign
        {
            get
            {
                return this.txtNumber.TextAlign;
            }
            set
            {
                this.txtNumber.TextAlign = value;
            }
        }

        private void NumericUpDown_Load(object sender, EventArgs e)
        {
            // A held button steps once every 300 ms.
            mouseDownTimer.Interval = 300;
            mouseDownTimer.Tick += new EventHandler(mouseDownTimer_Tick);
            // Height is pinned to the text box height, while the width may range from 0 to 32768.
            this.MinimumSize = new System.Drawing.Size(0, txtNumber.Size.Height);
            this.MaximumSize = new System.Drawing.Size(32768, txtNumber.Size.Height);
            // For example, with the default value 1 and MinValue set to 5, the control opens
            // showing 5.
            if (this.value < this.minValue || this.value > this.maxValue)
            {
                this.Value = this.minValue;
            }
        }

        /// <summary>
        /// controlをフォーカスする
        /// </summary>
        /// <param name="control">control</param>
        public void ControlSetFocus(Control control)
        {
            // The passed control's CanFocus is tested, but focus always goes to the inner text
            // box, with its text selected.
            if (control.CanFocus && !this.txtNumber.Focused)
            {
                this.txtNumber.Focus();
                this.txtNumber.SelectAll();
            }
        }

        /// <summary>
        /// マウスが回転する場合イベント
        /// </summary>
        private void NumericUpDown_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                // The sum is computed as long so it cannot wrap past int.MaxValue; for example,
                // with MaxValue 10, value 9 and Increment 3, 12 exceeds 10 and the result is 10.
                this.Value = (long)this.value + this.increment > this.maxValue ? this.maxValue : this.value + this.increment;
            }
            else
            {
                // For example, with MinValue 0, value 2 and Increment 3, the result -1 is below 0,
                // so the value becomes 0.
                this.Value = this.value - this.increment < this.minValue ? this.minValue : this.value - this.increment;
            }
            // Moves the caret to the end of the text with nothing selected.
            this.txtNumber.Select(this.txtNumber.Text.Length, 0);
        }

        private void btnUpDown_MouseDown(object sender, MouseEventArgs e)
        {
            DevComponents.DotNetBar.ButtonX btn = (DevComponents.DotNetBar.ButtonX)sender;
            // The direction comes from comparing the sender's Name with btnUp's Name.
            isIncrement = btn.Name == btnUp.Name ? true : false;
            mouseDownTimer.Enabled = true;
        }

        private void btnUpDown_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDownTimer.Enabled = false;
        }

        private void mouseDownTimer_Tick(object sender, EventArgs e)
        {
            if (isContinuosClick)
            {
                if (isIncrement)
                {
                    // Location is relative to this control, so converting it through this control
                    // gives the button's screen rectangle for testing against the cursor.
                    Point pointStart = this.PointToScreen(this.btnUp.Location);
                    Rectangle rect = new Rectangle(pointStart, this.btnUp.Size);
                    // A step happens only while the cursor is still over the held button; dragging
                    // off pauses stepping without stopping the timer.
                    if (rect.Contains(Control.MousePosition))
                    {
                        this.Value = (long)this.value + this.increment > this.maxValue ? this.maxValue : this.value + this.increment;
                    }
                }
                else
                {
                    Point pointStart = this.PointToScreen(this.btnDown.Location);
                    Rectangle rect = new Rectangle(pointStart, this.btnDown.Size);
                    if (rect.Contains(Control.MousePosition))
                    {
                        this.Value = this.value - this.increment < this.minValue ? this.minValue : this.value - this.increment;
                    }
                }

                this.txtNumber.Focus();
                this.txtNumber.Select(this.txtNumber.Text.Length, 0);
            }
        }
        /// <summary>
        /// 上下ボタンをマウスクリックすると項目値を増減するイベント
        /// </summary>
        private void btnUpDown_Click(object sender, EventArgs e)
        {
            // Shared by both buttons and by txtNumber_KeyDown, which passes null for the event
            // args.
            DevComponents.DotNetBar.ButtonX btn = (DevComponents.DotNetBar.ButtonX)sender;
            if (btn.Name == btnUp.Name)
            {
                this.Value = (long)this.value + this.increment > this.maxValue ? this.maxValue : this.value + this.increment;
            }
            else
            {
                this.Value = this.value - this.increment < this.minValue ? this.minValue : this.value - this.increment;
            }
            this.txtNumber.Focus();
            this.txtNumber.Select(this.txtNumber.Text.Length, 0);
        }

        /// <summary>
        /// textboxに値を入力する場合イベント
        /// </summary>
        private void txtNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any keystroke matching this pattern is discarded outright.
            System.Text.RegularExpressions.Regex invalidCharter = new System.Text.RegularExpressions.Regex("[\uF8F3' ':-~!-/]");
            System.Text.RegularExpressions.Regex numberCharter = new System.Text.RegularExpressions.Regex(@"[\x30-\x39]");

            if (invalidCharter.IsMatch(e.KeyChar.ToString()))
            {
                e.Handled = true;
                return;
            }

            if (numberCharter.IsMatch(e.KeyChar.ToString()))
            {
                // Only a digit typed with no selection is range-checked: for example, text "12"
                // with the caret at 1 and key '5' gives "152", which is rejected when MaxValue is
                // 100. Text too long to parse as long is rejected too, and MinValue is not checked
                // while typing.
                if (txtNumber.SelectionLength == 0)
                {
                    string tmpstr = txtNumber.Text.Substring(0, txtNumber.SelectionStart) + e.KeyChar
                        + txtNumber.Text.Substring(txtNumber.SelectionStart,
                        txtNumber.Text.Length - txtNumber.SelectionStart);

                    long newValue;
                    if (!long.TryParse(tmpstr, out newValue) || newValue > this.maxValue)
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        private void txtNumber_KeyDown(object sender, KeyEventArgs e)
        {
            // Up and Down arrows act exactly like clicking the matching button, and the key is
            // marked handled.
            switch (e.KeyData)
            {
                case Keys.Up:
                    btnUpDown_Click(btnUp, null);
                    e.Handled = true;
                    break;
                case Keys.Down:
                    btnUpDown_Click(btnDown, null);
                    e.Handled = true;
                    break;
            }
        }

        private void NumericUpDown_Leave(object sender, EventArgs e)
        {
            // Rewrites the text from the stored number, so, for example, "007" becomes "7" and
            // empty text shows the last parsed number again.
            Value = Value;
            // Anything still out of range is reset to MinValue rather than clamped to the nearer
            // limit.
            if ((value < MinValue) || (value > MaxValue))
            {
                Value = MinValue;
            }
        }

        private void txtNumber_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Empty text leaves the field unchanged, and text int.Parse rejects throws into
                // the empty catch, which also leaves it unchanged.
                if (!string.IsNullOrEmpty(this.txtNumber.Text)){
                    this.value = int.Parse(this.txtNumber.Text);
                }
                // Out-of-range numbers are stored but do not raise ValueChanged; the sender passed
                // on is the text box.
                if (this.ValueChanged != null && this.value >= MinValue && this.value <= MaxValue)
                {
                    ValueChanged(sender, e);
                }
            }
            catch { }
        }

        /// <summary>
        /// 处理按键自定义消息
        /// </summary>
        /// <param name="msg">消息</param>
        /// <param name="keyData">按键枚举</param>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                // Returning true swallows Ctrl+V, so pasted text never reaches the text box by
                // that shortcut.
                case Keys.Control | Keys.V:
                    {
                        return true;
                    }
                case Keys.Alt | Keys.T:
                    {
                        // Focus goes to the text box and then to this control before the key is
                        // passed on to the base handling.
                        if (this.txtNumber.CanFocus)
                        {
                            this.txtNumber.Focus();
                            this.Focus();
                        }
                        break;
                    }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
