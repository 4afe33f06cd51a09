using System;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// A dialog of rows of controls, one row under the other, that takes the size of its rows;
    /// its texts come from the resource table with their defaults.
    /// </summary>
    public class PlainDialog : Form
    {
        private readonly FlowLayoutPanel rows = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, Location = new Point(6, 6) };

        public PlainDialog(string name, string key, string text)
        {
            Name = name;
            Text = Resource(key, text);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(rows);
        }

        protected static string Resource(string key, string text)
        {
            return XMLResourceManager.Default.GetMLString(key, text);
        }

        /// <summary>
        /// Adds a row of controls under the last one.
        /// </summary>
        protected void AddRow(params Control[] controls)
        {
            FlowLayoutPanel row = new FlowLayoutPanel { WrapContents = false, AutoSize = true };
            row.Controls.AddRange(controls);
            rows.Controls.Add(row);
        }

        protected static Label Caption(string key, string text)
        {
            return new Label { Text = Resource(key, text), AutoSize = true, Margin = new Padding(3, 7, 3, 3) };
        }

        protected static Button Command(string name, string key, string text, EventHandler click)
        {
            Button button = new Button { Name = name, Text = Resource(key, text), AutoSize = true };
            button.Click += click;
            return button;
        }

        /// <summary>
        /// Adds the OK and Cancel buttons; OK closes the dialog with OK unless a button of the
        /// dialog's own is given for it.
        /// </summary>
        protected void AddOkCancel(Button ok = null)
        {
            ok = ok ?? new Button { Name = "btnOk", Text = Resource("OK_0", "OK"), DialogResult = DialogResult.OK };
            Button cancel = new Button { Name = "btnCancel", Text = Resource("CANCEL_0", "Cancel"), DialogResult = DialogResult.Cancel };
            AddRow(ok, cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Size size = rows.GetPreferredSize(Size.Empty);
            ClientSize = new Size(size.Width + 12, size.Height + 12);
        }
    }
}
