/*
 * A fixed dialog that lists every e-mail except the source as checkable items. When OK is clicked,
 * each checked slot in the e-mail list is replaced with a clone of the source and takes the
 * source's configured flag. Each item carries its zero-based list index, so the copy reaches the
 * right slot even though the source is left out of the list. Cancel leaves the list unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.ResourceManagement;

namespace DialogManager
{
    /// <summary>
    /// Copies one e-mail of the e-mail editor (recipients, subject, body, embedded data and
    /// attachments) to the e-mails ticked in a list. The copies are made on OK.
    /// </summary>
    public class DuplicateEmail : Form
    {
        private readonly IEmails emails;
        private readonly int sourceEmail;
        private readonly CheckedListBox listEmails = new CheckedListBox();

        /// <summary>
        /// Lists every e-mail but the source one.
        /// </summary>
        /// <param name="emails">e-mails being edited</param>
        /// <param name="sourceEmail">index of the e-mail to copy</param>
        public DuplicateEmail(IEmails emails, int sourceEmail)
        {
            XMLResourceManager resources = XMLResourceManager.Default;
            this.emails = emails;
            this.sourceEmail = sourceEmail;
            this.Text = resources.GetMLString("DUPLICATE_EMAIL_0", "Duplicate E-mail");
            this.Size = new Size(300, 400);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MaximizeBox = false;

            listEmails.CheckOnClick = true;
            listEmails.SetBounds(8, 8, 268, 312);
            string emailText = resources.GetMLString("EMAIL_0", "E-mail");
            // Labels are one-based. With three e-mails and source index 1, the list shows "E-mail
            // 1" (index 0) and "E-mail 3" (index 2).
            for (int index = 0; index < emails.GetNumberOfEmails(); index++)
            {
                if (index != sourceEmail)
                {
                    listEmails.Items.Add(new EmailEntry(index, emailText + " " + (index + 1)));
                }
            }

            Button btnOk = new Button { Text = resources.GetMLString("IDS_OK", "OK"), DialogResult = DialogResult.OK };
            btnOk.SetBounds(120, 328, 75, 24);
            // The Click handler runs before the form closes with DialogResult.OK. The copies
            // therefore already exist when the caller gets the result.
            btnOk.Click += (sender, e) => this.CopyToCheckedEmails();
            Button btnCancel = new Button { Text = resources.GetMLString("IDS_CANCEL", "Cancel"), DialogResult = DialogResult.Cancel };
            btnCancel.SetBounds(201, 328, 75, 24);
            this.Controls.AddRange(new Control[] { listEmails, btnOk, btnCancel });
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
        }

        private void CopyToCheckedEmails()
        {
            IEmail source = emails.EmailList[sourceEmail];
            foreach (EmailEntry entry in listEmails.CheckedItems)
            {
                // Clone is called once per target, so no two targets hold the same object. The
                // e-mail previously at that index is replaced, not merged.
                emails.EmailList[entry.Index] = (IEmail)source.Clone();
                // The configured flag is copied as well, so a target shows as configured exactly
                // when the source does.
                emails.IsConfigured[entry.Index] = emails.IsConfigured[sourceEmail];
            }
        }

        private class EmailEntry
        {
            public EmailEntry(int index, string text)
            {
                Index = index;
                Text = text;
            }

            public int Index { get; }

            public string Text { get; }

            public override string ToString()
            {
                return Text;
            }
        }
    }
}
