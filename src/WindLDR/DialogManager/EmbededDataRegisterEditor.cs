using System.Collections.Generic;
using System.Windows.Forms;
using DialogManager.EmailEditor;
using WindLDR.CommonInterfaces;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// The body editor of the e-mail editor: the body text of the chosen e-mail, with its embedded
    /// data registers shown as protected blue blocks that the text box keeps in step with the
    /// e-mail's data blocks.
    /// </summary>
    public class EmbededDataRegisterEditor : UserControl
    {
        private EmbededDataRegisterTextBox txtEmailBody;

        public EmbededDataRegisterEditor()
        {
            this.txtEmailBody = new EmbededDataRegisterTextBox();
            this.txtEmailBody.Dock = DockStyle.Fill;
            this.txtEmailBody.Name = "txtEmailBody";
            this.Controls.Add(this.txtEmailBody);
        }

        /// <summary>
        /// Shows the body of an e-mail and highlights all its data register blocks.
        /// </summary>
        public void ShowCurrentEmailSettings(IEmail email)
        {
            txtEmailBody.CurrentSelectedEmail = email;
            // The text is replaced as a whole, so the text box must not take it for typing around
            // the data blocks.
            txtEmailBody.hilightInProgress = true;
            txtEmailBody.Text = email.Body ?? string.Empty;
            txtEmailBody.hilightInProgress = false;
            foreach (KeyValuePair<int, IEmbededDataBlock> block in email.EmbededDataBlocks)
            {
                if (block.Value != null)
                {
                    block.Value.IsModifed = true;
                }
            }
            txtEmailBody.HilightAllModifiedDataRegister();
        }

        /// <summary>
        /// Writes the edited body back into the e-mail being shown.
        /// </summary>
        public void SaveCurrentEmail()
        {
            if (txtEmailBody.CurrentSelectedEmail != null)
            {
                txtEmailBody.CurrentSelectedEmail.Body = txtEmailBody.Text;
            }
        }

        public void SetEmailBodyTextFocus()
        {
            txtEmailBody.Focus();
        }
    }
}
