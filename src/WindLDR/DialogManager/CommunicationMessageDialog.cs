using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// The message of a failed or refused transfer: a headline, the details, and the picture named
    /// (from the program's folder, when it is there).
    /// </summary>
    public class CommunicationMessageDialog : Form
    {
        /// <summary>
        /// Shows the message modally with OK, or with OK and Cancel when askToContinue is set; the
        /// title defaults to the program's name.
        /// </summary>
        public DialogResult InvokeCommunicationMessageDialog(string headline, string message, string title, bool askToContinue, string imageFileName)
        {
            XMLResourceManager resources = XMLResourceManager.Default;
            int left = 12;
            string imagePath = Path.Combine(Application.StartupPath, imageFileName ?? string.Empty);
            if (!string.IsNullOrEmpty(imageFileName) && File.Exists(imagePath))
            {
                Controls.Add(new PictureBox { Image = Image.FromFile(imagePath), SizeMode = PictureBoxSizeMode.AutoSize, Location = new Point(12, 12) });
                left = 56;
            }
            Controls.Add(new LabelX { Name = "lblHeadline", Text = headline, Font = new Font(Font, FontStyle.Bold), Location = new Point(left, 12), Size = new Size(380 - left, 21) });
            Controls.Add(new LabelX { Name = "lblMessage", Text = message, WordWrap = true, Location = new Point(left, 40), Size = new Size(380 - left, 60) });
            ButtonX btnOk = new ButtonX { Name = "btnOk", Text = resources.GetMLString("OK_0", "OK"), Size = new Size(75, 23), Location = new Point(askToContinue ? 224 : 305, 110), DialogResult = DialogResult.OK };
            Controls.Add(btnOk);
            AcceptButton = btnOk;
            CancelButton = btnOk;
            if (askToContinue)
            {
                ButtonX btnCancel = new ButtonX { Name = "btnCancel", Text = resources.GetMLString("CANCEL_0", "Cancel"), Size = new Size(75, 23), Location = new Point(305, 110), DialogResult = DialogResult.Cancel };
                Controls.Add(btnCancel);
                CancelButton = btnCancel;
            }
            ClientSize = new Size(392, 145);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = string.IsNullOrEmpty(title) ? resources.GetMLString("IDS_WINDLDR", "WindLDR") : title;
            return ShowDialog();
        }
    }
}
