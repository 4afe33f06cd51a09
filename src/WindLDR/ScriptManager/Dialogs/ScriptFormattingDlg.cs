/*
 * Edits the script editor's formatting options in a fixed-size dialog built in code. The
 * constructor reads the current ScriptFormatSetting into the controls, clamping numbers into each
 * control's range, and the OK handler writes every value back into that same format variable
 * before closing with OK. Cancel writes nothing, and each colour lives only in its button's
 * BackColor until OK copies it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindLDR.ScriptManager.ScriptFormat;

namespace WindLDR.ScriptManager.Dialogs
{
    /// <summary>
    /// Formatting options of the script editor (font, size, tab indent, colours of comments,
    /// keywords and devices); OK stores them in ConfigManager.Instance.ScriptFormatSetting.
    /// </summary>
    public class ScriptFormattingDlg : Form
    {
        private ComboBox cmbFont = new ComboBox();
        private NumericUpDown numSize = new NumericUpDown();
        private NumericUpDown numTab = new NumericUpDown();
        private Button btnComment = new Button();
        private Button btnKeyword = new Button();
        private Button btnDevice = new Button();

        public ScriptFormattingDlg()
        {
            XMLResourceManager res = XMLResourceManager.Default;
            ScriptFormatOptions format = WindLDR.ScriptManager.ConfigurationManager.ConfigManager.Instance.ScriptFormatSetting;
            Text = res.GetMLString("SCRIPT_FORMAT_OPTIONS", "Format Options");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 230);

            cmbFont.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (FontFamily family in FontFamily.Families)
            {
                cmbFont.Items.Add(family.Name);
            }
            // A saved font missing from the installed families leaves nothing selected, and the OK
            // handler then keeps the saved name.
            cmbFont.SelectedItem = format.ScriptFont;
            numSize.DecimalPlaces = 1;
            numSize.Minimum = 6;
            numSize.Maximum = 72;
            // Clamping first matters because NumericUpDown.Value throws outside Minimum..Maximum;
            // a stored size of 80 shows as 72, and OK then saves 72.
            numSize.Value = (decimal)Math.Max(6f, Math.Min(72f, format.ScriptFontSize));
            numTab.Minimum = 1;
            numTab.Maximum = 16;
            // The indent is clamped the same way, so a stored 0 shows and saves as 1.
            numTab.Value = Math.Max(1, Math.Min(16, format.ScriptTabIndent));
            btnComment.BackColor = format.ScriptCommentColor;
            btnKeyword.BackColor = format.ScriptKeywordColor;
            btnDevice.BackColor = format.ScriptDeviceColor;

            AddRow(res.GetMLString("FONT", "Font:"), cmbFont, 12);
            AddRow(res.GetMLString("FONT_SIZE", "Size:"), numSize, 42);
            AddRow(res.GetMLString("TAB_INDENT", "Tab indent:"), numTab, 72);
            AddRow(res.GetMLString("COMMENT_COLOR", "Comment colour:"), btnComment, 102);
            AddRow(res.GetMLString("KEYWORD_COLOR", "Keyword colour:"), btnKeyword, 132);
            AddRow(res.GetMLString("DEVICE_COLOR", "Device colour:"), btnDevice, 162);
            // All three buttons share PickColor, which finds the button to recolour from the
            // sender.
            foreach (Button colorButton in new Button[] { btnComment, btnKeyword, btnDevice })
            {
                colorButton.Click += PickColor;
            }

            Button btnOK = new Button();
            btnOK.Text = res.GetMLString("OK", "OK");
            btnOK.SetBounds(130, 196, 75, 23);
            // Setting DialogResult at the end closes the modal dialog, so the writes above are
            // done before ShowDialog returns OK.
            btnOK.Click += delegate
            {
                if (cmbFont.SelectedItem != null)
                {
                    format.ScriptFont = cmbFont.SelectedItem.ToString();
                }
                format.ScriptFontSize = (float)numSize.Value;
                format.ScriptTabIndent = (int)numTab.Value;
                format.ScriptCommentColor = btnComment.BackColor;
                format.ScriptKeywordColor = btnKeyword.BackColor;
                format.ScriptDeviceColor = btnDevice.BackColor;
                DialogResult = DialogResult.OK;
            };
            Button btnCancel = new Button();
            btnCancel.Text = res.GetMLString("CANCEL", "Cancel");
            btnCancel.SetBounds(213, 196, 75, 23);
            // Cancel closes through its DialogResult alone, with no handler, so the format values
            // are left as they were.
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Rows are 30 pixels apart; labels take x 12..122 and controls x 130..288, leaving a
        /// 12-pixel margin in the 300-wide client area.
        /// </summary>
        private void AddRow(string text, Control control, int y)
        {
            Label label = new Label();
            label.Text = text;
            label.SetBounds(12, y + 3, 110, 16);
            control.SetBounds(130, y, 158, 23);
            Controls.Add(label);
            Controls.Add(control);
        }

        private void PickColor(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            // The colour dialog starts from the button's current colour and is disposed by the
            // using block; a cancelled pick leaves the button unchanged.
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = button.BackColor;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    button.BackColor = dialog.Color;
                }
            }
        }
    }
}
