/*
 * A modal dialog that sets or clears the project's password. The constructor loads the stored
 * password into both boxes, ticks the set-password box when that password is non-empty, and then
 * enables or disables the password controls to match. EnableProjectPassword runs again whenever
 * that box changes. As the user types, each password box drops every character that fails the
 * half-width alphanumeric-symbol check. OK validates through CheckProjectPassword and saves either
 * the typed password or an empty one under the project name, while Cancel closes through the
 * form's cancel button without saving.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using CommonInterfaces;
using CommonClasses.DataClasses.ErrorLogHandler;
using WLRNV4CommonDialog.Functions;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Enums;

namespace WindLDR.DialogManager
{
    public partial class PropertySettingsDialog : Form
    {
        /// <summary>
        /// Holds the confirmation text while passwords are shown, because the confirmation box is
        /// cleared then. Unticking the show box puts this text back.
        /// </summary>
        string bkConfirmProjectPassword = string.Empty;

        /// <summary>
        /// The project file name without its folder or extension. It is passed with every save,
        /// including saves of an empty password.
        /// </summary>
        string projectName;

        /// <summary>
        /// プロパティ設定ダイアログのコンストラクタ
        /// </summary>
        /// <param name="programEditor">プログラムエディター</param>
        public PropertySettingsDialog(IProgramEditor programEditor)
        {
            // The controls must exist before the strings are localized and the boxes are filled.
            InitializeComponent();

            // 選択した言語によって文字列、フォントを更新
            MultiLanguage.Default.UpdateStrings(this);

            //プロジェクト名セットアップ
            projectName = System.IO.Path.GetFileNameWithoutExtension(programEditor.FileName);

            // プロジェクトパスワードの初期化
            txtConfirmProjectPassword.Text = txtProjectPassword.Text = ArchiveManager.LoadProjectPassword();

            // Setting Checked here raises CheckedChanged, which already calls
            // EnableProjectPassword. The explicit call below covers an empty password, where the
            // box stays unticked and no event fires.
            if (!System.String.IsNullOrEmpty(txtProjectPassword.Text))
            {
                this.chkSetProjectPassword.Checked = true;
            }
            EnableProjectPassword();
        }

        /// <summary>
        /// ProjectPasswordのテキスト属性が変わった時の処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void ProjectPassword_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;

            try
            {
                // The handler is detached so that assigning tb.Text below does not call this
                // method again. The finally block attaches it again even when filtering throws.
                tb.TextChanged -= new System.EventHandler(this.ProjectPassword_TextChanged);
                string newString = string.Empty;

                // 半角英数字記号のみがパスワードとして使用できる。
                for (int i = 0; i < tb.Text.Length; i++)
                {
                    // Each character is tested on its own, and the ones that pass are kept in
                    // their original order.
                    if (CommonGlobalFunctions.IsHalfAlphaNumericSymbolsString(tb.Text[i].ToString(), false))
                    {
                        newString += tb.Text[i].ToString();
                    }
                }

                if (newString != tb.Text)
                {
                    // The caret moves back by the number of removed characters. For example, with
                    // 6 characters, the caret at 6 and 2 removed, the new 4-character text gets
                    // its caret at 4.
                    int selectStart = tb.SelectionStart - (tb.Text.Length - newString.Length);
                    tb.Text = newString;
                    tb.SelectionStart = selectStart;
                }
            }
            catch (Exception ex)
            {
                // A failure is only logged as a warning. The user is not told.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Warning));
            }
            finally
            {
                tb.TextChanged += new System.EventHandler(this.ProjectPassword_TextChanged);
            }
        }

        /// <summary>
        /// パスワードボタンをクリックした時の処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void btnPassword_Click(object sender, EventArgs e)
        {
            tabCtrlMain.SelectedTab = tabPassword;
        }

        /// <summary>
        /// 「パスワードを表示」チェックボックスをクリックした際の処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void chkDisplayProjectPassword_CheckedChanged(object sender, EventArgs e)
        {
            // Showing the password as plain text disables the confirmation box, and
            // CheckProjectPassword skips the match test while that box is disabled.
            if (chkDisplayProjectPassword.Checked)
            {
                txtProjectPassword.PasswordChar = '\0';
                lblConfirmProjectPassword.Enabled = txtConfirmProjectPassword.Enabled = false;
                // The text is kept before the box is cleared, so unticking restores what was
                // typed.
                bkConfirmProjectPassword = txtConfirmProjectPassword.Text;
                txtConfirmProjectPassword.Text = string.Empty;
            }
            else
            {
                txtProjectPassword.PasswordChar = '*';
                lblConfirmProjectPassword.Enabled = txtConfirmProjectPassword.Enabled = true;
                txtConfirmProjectPassword.Text = bkConfirmProjectPassword;
            }
        }

        /// <summary>
        /// 「プロジェクトのパスワードを設定する」チェックボックスに変化が起きた時の処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void chkSetProjectPassword_CheckedChanged(object sender, EventArgs e)
        {
            EnableProjectPassword();
        }

        /// <summary>
        /// OKボタンをクリックした時の処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // When the box is unticked, nothing is validated and an empty password is saved.
            if (chkSetProjectPassword.Checked)
            {
                if (!CheckProjectPassword())
                {
                    // Returning without setting DialogResult keeps the dialog open so the user can
                    // correct the entry.
                    return;
                }

                //パスワード設定がされていたら、パスワードをセットする
                ArchiveManager.SaveProjectPassword(projectName, txtProjectPassword.Text);
            }
            else
            {
                // パスワード設定がされていなかったら、パスワードを無しでセットする
                ArchiveManager.SaveProjectPassword(projectName, "");
            }

            // Setting DialogResult closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 使用・使用禁止プロジェクトパスワードにチェックボックスをセットする
        /// </summary>
        private void EnableProjectPassword()
        {
            if (chkSetProjectPassword.Checked)
            {
                lblProjectPassword.Enabled = txtProjectPassword.Enabled = chkDisplayProjectPassword.Enabled =true;
                // Confirmation is enabled only while the passwords are hidden.
                lblConfirmProjectPassword.Enabled = txtConfirmProjectPassword.Enabled = !this.chkDisplayProjectPassword.Checked;
            }
            else
            {
                lblProjectPassword.Enabled = txtProjectPassword.Enabled = lblConfirmProjectPassword.Enabled = txtConfirmProjectPassword.Enabled = chkDisplayProjectPassword.Enabled = false;
            }
        }

        /// <summary>
        /// プロジェクトパスワードをチェックする
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CheckProjectPassword()
        {
            // プロジェクトパスワードを入力しない、又、不正な文字を入力した場合、メッセージボックスを表示して、フォーカスをプロジェクトパスワード 入力欄へ移動させます。
            if (txtProjectPassword.Text.Length < 4 || !CommonGlobalFunctions.IsHalfAlphaNumericSymbolsString(txtProjectPassword.Text, false))
            {
                // Fewer than 4 characters fails, and MaxLength caps entry at 15, so a valid
                // password has 4 to 15 characters. The whole string is checked again here, not
                // character by character.
                MessageBox.Show(XMLResourceManager.Default.GetMLString("ENTER_PASSWORD_ERROR_0"), XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtProjectPassword.Focus();
                return false;
            }

            // パスワード確認入力欄が使用可能な状態で 入力した確認用パスワードが一致しない場合、メッセージボックスを表示して、フォーカスをパスワード確認入力欄へ移動させます。
            if (txtConfirmProjectPassword.Enabled & txtProjectPassword.Text != txtConfirmProjectPassword.Text)
            {
                // Focus moves to the confirmation box so the user can retype the mismatched entry.
                MessageBox.Show(XMLResourceManager.Default.GetMLString("ENTER_PASSWORD_ERROR_1"), XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtConfirmProjectPassword.Focus();
                return false;
            }

            // Both checks passed, so btnOK_Click saves the password.
            return true;
        }
    }
}
