/*
 * Edits a list of user accounts and, for each one, which web pages, FTP access and app access it
 * gets, working on the lists that two caller-supplied tables return. Load fills the list box from
 * the account list and fills the grid from folders under the custom HTML root. Selecting an
 * account copies its settings into the controls, and control events write edits back to that
 * account's entries. Page permission is one bit per account in each path's Authority, so adding or
 * deleting an account also moves those bits. OK validates, then drops path entries that have no
 * grid row.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Its DialogResult is OK only after every check in btnOK_Click passes; any other close that
    /// goes through reports Cancel.
    /// </summary>
    public class UserAccountSettingsDialog : Form
    {
        /// <summary>
        /// Account cap. UpdateButtons disables New User once the list box holds this many, and
        /// GetAllowAccessSetting only reads bits for user indexes 0 to 15.
        /// </summary>
        private const int MAX_USERACCOUNT_NUM = 16;
        /// <summary>
        /// CheckPassword tests this length before the regular expression, so a short password fails
        /// on this test first.
        /// </summary>
        private const int MIN_PASSWORD_LENGTH = 6;
        /// <summary>
        /// Grid column indexes for the path text and the allow check box. The constructor,
        /// DisplayAccessPath and btnOK_Click also use the literals 0 and 1, so the column order in
        /// InitializeComponent must keep the path first.
        /// </summary>
        private const int AccessPathColumnID = 0;
        private const int AllowAccessColumnID = 1;
        /// <summary>
        /// Row cap for DisplayAccessPath, which stops adding rows once the grid reaches this count.
        /// </summary>
        private const int MAX_ACCESSPATH_NUM = 255;
        /// <summary>
        /// Format for default names. btnNewUser_Click fills {0} with one more than the current
        /// count, so three existing accounts give user4.
        /// </summary>
        private const string DefalutUserName = "user{0}";
        /// <summary>
        /// Tables supplied by the caller. The web table is cleaned up in the constructor, and both
        /// give the working lists in Load. Accounts and paths are added, and accounts cleared,
        /// through them.
        /// </summary>
        private CommonInterfaces.RungManagement.IUserAccountSettingTable UserAccountTable;
        private CommonInterfaces.RungManagement.IWebAccessSettingTable WebAccessTable;
        /// <summary>
        /// Working lists read in Load. UserList is indexed by list box position, and PathList holds
        /// one entry per URL path with its Authority bitmask. Several methods cast their entries to
        /// UAInfo or WAInfo.
        /// </summary>
        private List<CommonInterfaces.RungManagement.IUAInfo> UserList;
        private List<CommonInterfaces.RungManagement.IWAInfo> PathList;
        private IContainer components;
        private ListBox listBoxUserAccounts;
        private DevComponents.DotNetBar.TabControl tabControlWebUserAccess;
        private TabControlPanel tabControlPanel_general;
        private TabItem tabItem_general;
        private TabControlPanel tabControlPanel_access;
        private TabItem tabItem_access;
        private ButtonX btnNewUser;
        private ButtonX btnDelete;
        private ButtonX btnOK;
        private ButtonX btnCancel;
        private LabelX lblWebServerUserName;
        private TextBoxX txtWebServerUserName;
        private LabelX lblWebServerPassword;
        private TextBoxX txtwebServerPassword;
        private DataGridViewX dataGridWebServerAccess;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn colAccessPath;
        private DataGridViewCheckBoxColumn colAllowAccess;
        private TabControlPanel tabControlPanel_FTPServerAccessManagement;
        private LabelX lblPermission;
        public CheckBoxX rdoReadWrite;
        public CheckBoxX rdoReadOnly;
        public CheckBoxX chkAllowAccessToFTPServer;
        private TabItem tabItem_FTPServerAccessManagment;
        private TabControlPanel tabControlPanel_AccessFromAPP;
        private TabItem tabItem_AccessFromAPP;
        public CheckBoxX checkBox_UserAcountSettingAllowPLCAPP;
        public CheckBoxX checkBox_UASReadWritePLCAPP;
        public CheckBoxX checkBox_UASReadonlyPLCAPP;
        private LabelX label_UASPermissionPLCAPP;
        /// <summary>
        /// Set from the constructor arguments. DisplayAccessPath reads them to decide whether the
        /// /system/ row and the /viewer/setting rows are listed.
        /// </summary>
        private bool flgSystemWebPageUsed = true;
        private bool flgWebServerEditorUsed = true;

        //<- English Resource
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;


        /// <summary>
        /// The tables are only stored here; the account and path lists are fetched later, in Load.
        /// </summary>
        public UserAccountSettingsDialog(
            CommonInterfaces.RungManagement.IUserAccountSettingTable UserTable,
            CommonInterfaces.RungManagement.IWebAccessSettingTable WebTable,
            bool useSystemWebPage, bool useWebServerEditor)
        {
            // Creates every control and wires the handlers, so it must run before any control is
            // touched below.
            InitializeComponent();

            this.tabItem_general.Tag = "TXT=USER_ACCOUNT_SETTINGS_GENERAL_TAB_0;";
            this.tabItem_access.Tag = "TXT=USER_ACCOUNT_SETTINGS_WEB_ACCESS_TAB_0;";
            this.tabItem_FTPServerAccessManagment.Tag = "TXT=USER_ACCOUNT_SETTINGS_FTP_TAB_0;";
            this.tabItem_AccessFromAPP.Tag = "TXT=USER_ACCOUNT_SETTINGS_PLCAPP_TAB_0;";


            // Column headers get resource strings here, replacing the English text set in
            // InitializeComponent.
            dataGridWebServerAccess.Columns[AccessPathColumnID].HeaderText = xmlResourceManager.GetMLString("USER_ACCOUNT_SETTINGS_FILE_FOLDER_0");
            dataGridWebServerAccess.Columns[AllowAccessColumnID].HeaderText = xmlResourceManager.GetMLString("USER_ACCOUNT_SETTINGS_ALLOW_ACCESS_0");

            //Make Header Center Allignment
            dataGridWebServerAccess.Columns[0].HeaderCell.Style.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            dataGridWebServerAccess.Columns[1].HeaderCell.Style.Alignment =
                DataGridViewContentAlignment.MiddleCenter;

            // This call comes after the tab Tags are set, so those tags are in place when the
            // form's strings are updated.
            Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(this);

            UserAccountTable = UserTable;
            WebAccessTable = WebTable;

            this.flgSystemWebPageUsed = useSystemWebPage;
            this.flgWebServerEditorUsed = useWebServerEditor;

            // This runs before Load calls GetWebAccessList, so Load works on the path list as it
            // stands after this cleanup.
            WebAccessTable.CleanupWebAccessInfo();

            List<EnumUserAccountSettingsFunctions> UserAccountSettingsfunctions
                = PLCTypeDependentFunctionality.Instance.GetSupportedFunctionsInUserAccountSettings();

            // The FTP tab is shown only when the PLC type reports FTP access management as
            // supported. Its controls exist either way, and their handlers still rebuild
            // AccessManagement when a selection sets them.
            this.tabItem_FTPServerAccessManagment.Visible = UserAccountSettingsfunctions.Contains(
                EnumUserAccountSettingsFunctions.FTP_SERVER_ACCESS_MANAGEMENT);
        }

        private void UserAccountSettingsDialog_Load(object sender, EventArgs e)
        {
            // Both lists are fetched only here. Every later handler reads and writes these two
            // lists and never fetches them again.
            UserList = UserAccountTable.GetUserAccountList();
            PathList = WebAccessTable.GetWebAccessList();

            // Items are added in UserList order, so a list box index is also the UserList index
            // and the bit position in each path's Authority. Every handler here relies on that.
            foreach (CommonInterfaces.RungManagement.IUAInfo temp in UserList)
            {
                // The cast throws InvalidCastException for any IUAInfo that is not a UAInfo.
                UAInfo addedUser = (UAInfo)temp;
                listBoxUserAccounts.Items.Add(addedUser.WebServerUserName);
            }

            // Without path configuration support the web tab is hidden and the grid stays empty.
            // The grid loops then run zero times, and btnOK_Click removes every PathList entry
            // because none matches a row.
            if (PLCTypeDependentFunctionality.Instance.GetSupportedFunctionsInUserAccountSettings().Contains(
                EnumUserAccountSettingsFunctions.ACCESSABLE_PATH_CONFIGURATION))
            {
                // This runs before the first item is selected. The "1" written into each new row
                // therefore reaches CellValueChanged with no selection and changes no Authority.
                DisplayAccessPath();
            }
            else
            {
                tabItem_access.Visible = false;
            }

            //Select first item
            if (listBoxUserAccounts.Items.Count != 0)
            {
                // Selecting index 0 raises SelectedIndexChanged, which loads user 0 into the text
                // boxes, the grid and the permission controls.
                listBoxUserAccounts.SelectedIndex = 0;
            }

            //Reflec the check status of Checkbox at first displaying.
            this.rdoReadOnly.Enabled = this.chkAllowAccessToFTPServer.Checked;
            // The FTP box starts checked in the designer. If the selected user's flags keep it
            // checked, no CheckedChanged fires, so both radios take their Enabled state from it
            // directly, here and on the line above.
            this.rdoReadWrite.Enabled = this.chkAllowAccessToFTPServer.Checked;
            // With no accounts there is no selection, so this leaves Delete disabled.
            UpdateButtons();
        }

        private void txtWebServerUserName_Leave(object sender, EventArgs e)
        {
            // An emptied name box is refilled with the listed name, so no account is left nameless
            // through this box. A non-empty name goes to both the list box and UserList.
            if (txtWebServerUserName.Text.Length == 0)
            {
                // With no selection there is no name to restore, so the box stays empty.
                if (listBoxUserAccounts.SelectedIndex >= 0)
                {
                    txtWebServerUserName.Text = listBoxUserAccounts.Items[listBoxUserAccounts.SelectedIndex].ToString();
                }
            }
            else
            {
                if (listBoxUserAccounts.SelectedIndex >= 0)
                {
                    // The list box item and UserList get the same text, keeping them in step for
                    // the validations, which read one or the other.
                    listBoxUserAccounts.Items[listBoxUserAccounts.SelectedIndex] = txtWebServerUserName.Text;
                    UserList[listBoxUserAccounts.SelectedIndex].WebServerUserName = txtWebServerUserName.Text;
                }
            }

            UpdateButtons();
        }

        private void txtwebServerPassword_Leave(object sender, EventArgs e)
        {
            if (listBoxUserAccounts.SelectedIndex >= 0)
            {
                // The password is stored as typed, even if it is empty or short. CheckPassword
                // judges it only when OK is pressed.
                UserList[listBoxUserAccounts.SelectedIndex].WebServerPassword = txtwebServerPassword.Text;
            }

            UpdateButtons();
        }

        private void listBoxUserAccounts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when the selection is cleared, as after deleting the last
            // account. The controls then keep their previous contents.
            if (listBoxUserAccounts.SelectedIndex >= 0)
            {
                // The name comes from the list box item and the password from UserList. Both are
                // indexed by the same position.
                txtWebServerUserName.Text = listBoxUserAccounts.Items[listBoxUserAccounts.SelectedIndex].ToString();
                txtwebServerPassword.Text = UserList[listBoxUserAccounts.SelectedIndex].WebServerPassword;

                //Setup WebServerAccess Tab
                for (var i = 0; i < this.dataGridWebServerAccess.RowCount; i++)
                {
                    // Each write raises CellValueChanged, which writes the same bit back for the
                    // selected user. For a path with no PathList entry, it also calls
                    // AddWebAccessInfo.
                    this.dataGridWebServerAccess.Rows[i].Cells[AllowAccessColumnID].Value =
                        GetAllowAccessSetting(listBoxUserAccounts.SelectedIndex, i) ? "1" : "0";
                }

                //Setup Authority Management
                UserAccountSettingAccessManagement CheckFlag = UserList[listBoxUserAccounts.SelectedIndex].AccessManagement;

                // CheckFlag is read before any control is touched. Each Checked assignment below
                // can raise CheckedChanged, and UpdateAccessManagement then rewrites this user's
                // AccessManagement from controls that may still show the previous user. Read-only
                // is tested first, so if both FTP flags are set the read-only radio wins. With
                // neither flag, access is unchecked but read/write stays selected, so it is the
                // choice shown once access is turned back on.
                if ((CheckFlag & UserAccountSettingAccessManagement.ALLOW_ACCESS_FTP_READ_ONLY) == UserAccountSettingAccessManagement.ALLOW_ACCESS_FTP_READ_ONLY)
                {
                    this.chkAllowAccessToFTPServer.Checked = true;
                    this.rdoReadOnly.Checked = true;
                }
                else
                {
                    if ((CheckFlag & UserAccountSettingAccessManagement.ALLOW_ACCESS_FTP_READ_WRITE) == UserAccountSettingAccessManagement.ALLOW_ACCESS_FTP_READ_WRITE)
                    {
                        this.chkAllowAccessToFTPServer.Checked = true;
                        this.rdoReadWrite.Checked = true;
                    }
                    else
                    {
                        this.chkAllowAccessToFTPServer.Checked = false;
                        this.rdoReadWrite.Checked = true;
                    }
                }

                // The app flags are decoded the same way. Read-only is tested first, and with
                // neither flag set the allow box is cleared while read/write stays selected.
                if ((CheckFlag & UserAccountSettingAccessManagement.ALLOW_ACCESS_PLCAPP_READ_ONLY)
                    == UserAccountSettingAccessManagement.ALLOW_ACCESS_PLCAPP_READ_ONLY)
                {
                    this.checkBox_UserAcountSettingAllowPLCAPP.Checked = true;
                    this.checkBox_UASReadonlyPLCAPP.Checked = true;
                }
                else
                {
                    if ((CheckFlag & UserAccountSettingAccessManagement.ALLOW_ACCESS_PLCAPP_READ_WRITE)
                        == UserAccountSettingAccessManagement.ALLOW_ACCESS_PLCAPP_READ_WRITE)
                    {
                        this.checkBox_UserAcountSettingAllowPLCAPP.Checked = true;
                        this.checkBox_UASReadWritePLCAPP.Checked = true;
                    }
                    else
                    {
                        this.checkBox_UserAcountSettingAllowPLCAPP.Checked = false;
                        this.checkBox_UASReadWritePLCAPP.Checked = true;
                    }
                }

                UpdateButtons();
            }
        }

        private void dataGridWebServerAccess_CurrentCellDirtyStateChanged(object sender,
          EventArgs e)
        {
            // A check box cell raises CellValueChanged only after its edit is committed.
            // Committing on the dirty notification makes each click update Authority at once, not
            // when the cell loses focus.
            if (dataGridWebServerAccess.CurrentCellAddress.X == AllowAccessColumnID)
            {
                if (dataGridWebServerAccess.IsCurrentCellDirty)
                {
                    dataGridWebServerAccess.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
        }

        private void dataGridWebServerAccess_CellValueChanged(object sender,
        DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, which has no path.
            if ((e.ColumnIndex == AllowAccessColumnID) &&
                (e.RowIndex >= 0))
            {
                // The linear search below uses ordinal, case-sensitive Equals. When no entry
                // matches, SearchPathNumber ends equal to PathList.Count.
                int SearchPathNumber = 0;
                int SearchUserNumber = listBoxUserAccounts.SelectedIndex;

                if (SearchUserNumber != -1)
                {
                    // The displayed path text is the key that links a grid row to its PathList
                    // entry.
                    string UrlPath = dataGridWebServerAccess.Rows[e.RowIndex].Cells[AccessPathColumnID].Value.ToString();

                    //Add web access information to the new user account
                    for (SearchPathNumber = 0; SearchPathNumber < PathList.Count; SearchPathNumber++)
                    {
                        if (UrlPath.Equals(PathList[SearchPathNumber].UrlPath.ToString()))
                        {
                            break;
                        }
                    }

                    // This happens the first time a row is touched whose path had no entry,
                    // whether through the selection handler or a click.
                    if (SearchPathNumber == PathList.Count)
                    {
                        //Setup Default value
                        int defaultUserAccess = 0;

                        // A path with no entry yet starts allowed for every current user; with
                        // three users this gives 0b111.
                        for (int userNum = 0; userNum < listBoxUserAccounts.Items.Count; userNum++)
                        {
                            defaultUserAccess = defaultUserAccess | (0x0001 << userNum);
                        }

                        // PathList[SearchPathNumber] is used right after this, so the entry added
                        // here is expected at index PathList.Count as it was before the call.
                        WebAccessTable.AddWebAccessInfo(UrlPath, defaultUserAccess);
                    }

                    // colAllowAccess uses "1" and "0" as its TrueValue and FalseValue, so the
                    // committed value is compared as text.
                    if (dataGridWebServerAccess.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "1")
                    {
                        // Setting a bit: for user 1 and Authority 0b001, the result is 0b011.
                        PathList[SearchPathNumber].Authority = PathList[SearchPathNumber].Authority | (0x0001 << SearchUserNumber);
                    }
                    else
                    {
                        // XOR with 0xFFFF gives a 16-bit mask with only this user's bit clear,
                        // e.g. 0xFFFB for user 2. Any bits above 15 are cleared too.
                        PathList[SearchPathNumber].Authority = PathList[SearchPathNumber].Authority & ((0x0001 << SearchUserNumber) ^ 0xFFFF);
                    }
                }
            }
        }

        private void UserAccountSettingsDialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            int topicID = 903; // User Account Settings
            Globals.Enums.HelpFileType helpFileType = Globals.Enums.HelpFileType.WindLDR;
            GlobalFunctions.ShowHelp(this, helpFileType, topicID);
        }

        private void btnNewUser_Click(object sender, EventArgs e)
        {
            // The number is one past the current count, so after deletes it can repeat an existing
            // name. Deleting user2 from user1..user3 makes the next one user3 again, and
            // CheckUserNameDuplicate reports that on OK.
            txtWebServerUserName.Text = string.Format(DefalutUserName, listBoxUserAccounts.Items.Count + 1);
            // An empty password fails CheckPassword, so OK is refused until one is entered.
            txtwebServerPassword.Text = string.Empty;

            // After this Add, Count - 1 is the new account's index, which the Authority shift and
            // the selection below both use.
            listBoxUserAccounts.Items.Add(txtWebServerUserName.Text);

            // New accounts start with read/write on both FTP and app access.
            UserAccountSettingAccessManagement AccessMgn = UserAccountSettingAccessManagement.ALLOW_ACCESS_FTP_READ_WRITE |
                UserAccountSettingAccessManagement.ALLOW_ACCESS_PLCAPP_READ_WRITE;
            // The handlers that follow index UserList by the new list box position, so they need
            // the added account to be the last entry of UserList.
            UserAccountTable.AddUserAccountInfo(this.txtWebServerUserName.Text,
                                                this.txtwebServerPassword.Text,
                                                 AccessMgn);
            // The loop is skipped when PathList is empty. Paths with no entry get every current
            // user's bit when CellValueChanged first creates them.
            for (int SearchPathNumber = 0;
                SearchPathNumber < PathList.Count; SearchPathNumber++)
            {
                // The new user sits at index Count - 1 and gets that bit on every existing path,
                // so a new account may access all listed pages; the third user sets 0x4.
                PathList[SearchPathNumber].Authority = PathList[SearchPathNumber].Authority | (1 << (listBoxUserAccounts.Items.Count - 1));
            }

            // The new user is selected first, so the change handlers below write its permission
            // and not that of the user selected before.
            listBoxUserAccounts.SelectedIndex = (listBoxUserAccounts.Items.Count - 1);

            //Setup initial FTP Access value
            chkAllowAccessToFTPServer.Checked = true;
            // If this line or the one above changes a control, CheckedChanged rebuilds the new
            // account's AccessManagement from the controls. The values match the defaults given
            // above.
            rdoReadWrite.Checked = true;

            // Tab 0 is General, so the name box is visible before it takes focus.
            tabControlWebUserAccess.SelectedTabIndex = 0;

            // The default name can be typed over at once, and the box's Leave handler saves the
            // edit.
            txtWebServerUserName.Focus();

            UpdateButtons();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            string message =
            xmlResourceManager.GetMLString("USER_ACCOUNT_SETTINGS_CAUTION_1", "When a user account is deleted, the user account along with configured access privileges for the web pages will be lost. OK to continue?");

            string caption = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");

            if (MessageBox.Show(message,
                        caption,
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Warning) == DialogResult.OK)
            {
                // Delete is enabled only with a selection, so targetIndex is at least 0 here.
                var targetIndex = listBoxUserAccounts.SelectedIndex;
                // The table call gets the index before the list box item is removed, while both
                // still use the same numbering.
                UserAccountTable.ClearUserAccountInfo(targetIndex);

                // This builds (1 << targetIndex) - 1, the bits below the deleted user. For
                // targetIndex 2 that is 0b011; for targetIndex 0 it stays 0.
                int bitMask = 0;
                for (int count = 0; count < targetIndex; count++)
                {
                    bitMask = (bitMask << 1) + 1;
                }

                // Each path's Authority holds one bit per user, at that user's list index, so
                // removing a user closes the gap: bits below the index stay and bits above move
                // down by one. With targetIndex 2 and Authority 0b1011, the kept part is 0b011 and
                // the upper part is 0b1011 >> 3 = 0b1, shifted back to 0b100, giving 0b111 |
                // 0x8000. After any delete, bit 15 is set on every path.
                for (int i = 0; i < PathList.Count; i++)
                {
                    int temp1 = PathList[i].Authority & bitMask;
                    int temp2 = PathList[i].Authority >> (targetIndex + 1);
                    temp2 = temp2 << targetIndex;
                    PathList[i].Authority = temp2 | temp1 | 0x8000;
                }

                // The new selection is set explicitly below, once the item is gone.
                listBoxUserAccounts.Items.RemoveAt(targetIndex);

                // The account that moved into the freed slot is selected. If the last one was
                // deleted, the new last account is chosen, and with none left the index becomes -1
                // and Delete is disabled.
                if (listBoxUserAccounts.Items.Count > targetIndex)
                {
                    listBoxUserAccounts.SelectedIndex = targetIndex;
                }
                else
                {
                    listBoxUserAccounts.SelectedIndex = listBoxUserAccounts.Items.Count - 1;
                }

                UpdateButtons();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Each check runs only while FlagOk is still true, so at most one error message
            // appears, and the order below decides which.
            bool FlagOk = true;
            string invalidName = string.Empty;
            string caption = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");

            // User name must be unique
            FlagOk = CheckUserNameDuplicate(ref invalidName);
            if (!FlagOk)
            {
                // The name reported is the first of the duplicated pair in list order.
                MessageBox.Show(string.Format(
                      xmlResourceManager.GetMLString("USER_ACCOUNT_SETTINGS_ERROR_3", "'{0}’: User account is duplicated."), invalidName), caption,
                     MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (FlagOk)
            {
                // Only an account with a password and an empty name fails here. An account with
                // both empty passes and is caught later by CheckPassword.
                FlagOk = CheckUserNameLength();
                if (FlagOk == false)
                {
                    MessageBox.Show(
                        xmlResourceManager.GetMLString("USER_ACCOUNT_SETTINGS_ERROR_4", "Enter user name."), caption,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            if (FlagOk)
            {
                FlagOk = CheckUserNameAlphaNumericString(ref invalidName);
                if (!FlagOk)
                {
                    MessageBox.Show(String.Format("'{0}':" + xmlResourceManager.GetMLString("ALPHA_NUMERIC_ONLY"), invalidName), caption,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            if (FlagOk)
            {
                // Passwords are checked only after every name check passes, so a bad name is
                // reported before a bad password.
                FlagOk = CheckPassword(ref invalidName);
                if (!FlagOk)
                {
                    MessageBox.Show(string.Format(
                        xmlResourceManager.GetMLString("USER_ACCOUNT_SETTINGS_ERROR_1", "'{0}': The password must have at least six characters and contain at least one alpha and one numeric character."), invalidName),
                        caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            if (FlagOk)
            {
                // invalidName receives a grid path here, not a user name.
                FlagOk = CheckAccessPrivileges(ref invalidName);

                if (FlagOk == false)
                {
                    MessageBox.Show(string.Format(
                        xmlResourceManager.GetMLString("USER_ACCOUNT_SETTINGS_ERROR_2", "'{0}': Accessible user is not configured."), invalidName), caption,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // This runs whether or not validation passed. Going from the end keeps RemoveAt from
            // shifting entries not yet visited. IsExist stays true only when no grid row has the
            // same path, compared case-sensitively, and such entries are removed.
            for (int i = PathList.Count - 1; i >= 0; i--)
            {
                bool IsExist = true;

                for (int j = 0; j < dataGridWebServerAccess.RowCount; j++)
                {
                    // Column 0 is the path column, the one AccessPathColumnID names.
                    string url = dataGridWebServerAccess.Rows[j].Cells[0].Value.ToString();

                    if (String.Compare(PathList[i].UrlPath.ToString(), url, false) == 0)
                    {
                        IsExist = false;
                        break;
                    }
                }

                if (IsExist)
                {
                    PathList.RemoveAt(i);
                }
            }

            // DialogResult is set to OK before Close, which lets FormClosing close without asking.
            if (FlagOk == true)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel is not OK, so FormClosing still asks before the dialog closes.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void UserAccountSettingsDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close without DialogResult.OK asks for confirmation, including Cancel and the
            // title bar button. Answering Cancel leaves e.Cancel set and the dialog open.
            if (this.DialogResult != DialogResult.OK)
            {
                e.Cancel = true;

                string message =
              xmlResourceManager.GetMLString("USER_ACCOUNT_SETTINGS_CAUTION_2", "Configured or modified settings will be lost. OK to continue?");

                string caption = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");

                if (System.Windows.Forms.DialogResult.OK == MessageBox.Show(message,
                            caption,
                            MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Warning))
                {
                    // A confirmed close of any kind reports Cancel to the caller.
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    e.Cancel = false;
                }
            }
            else
            {
                e.Cancel = false;
            }
        }

        /// <summary>
        /// Reading stops at the first zero byte, and each byte becomes the char with the same code.
        /// An array with no zero byte is read in full, and an empty array gives an empty string.
        /// </summary>
        private string GetStringFromByteArray(byte[] byteArray)
        {
            // Casting a byte to char gives the code points U+0000 to U+00FF, which match
            // ISO-8859-1; no encoding object is involved.
            string text = string.Empty;

            for (int i = 0; i < byteArray.Length; i++)
            {
                if (byteArray[i] == 0)
                {
                    break;
                }

                text += (char)byteArray[i];
            }

            return text;
        }

        /// <summary>
        /// The grid is filled in a fixed order: "/system/" when the system web page is used, then
        /// the direct subfolders of /user, then the files in /user, then the *.page files in
        /// /viewer/setting when the editor is used. Folder rows end with "/" and file rows do not.
        /// These strings are matched against UrlPath, so their format must stay as it is.
        /// </summary>
        private void DisplayAccessPath()
        {
            string path = string.Empty;
            // Rows come from the file system under this root. If the root does not exist,
            // Directory.EnumerateDirectories throws DirectoryNotFoundException, which is not
            // caught here and reaches Load.
            string strRootDir = GlobalFunctions.CustomHTMLRootFolderPath;

            // Only the last path segment of each folder is kept, so the checks below compare bare
            // folder names.
            List<string> dirs = (from dir in Directory.EnumerateDirectories(strRootDir)
                                 select Path.GetFileName(dir)).ToList<string>();
            // rowCount is the 1-based number of the row being added, so rowCount - 1 is its index.
            int rowCount = 1;

            // When present, /system/ is the first row, at row index 0.
            if (flgSystemWebPageUsed)
            {
                //Display system path
                foreach (var dir in dirs)
                {
                    // Equals is ordinal and case-sensitive; only a folder named exactly "system"
                    // is listed.
                    if (dir.Equals("system"))
                    {
                        this.dataGridWebServerAccess.Rows.Add();
                        this.dataGridWebServerAccess.Rows[rowCount - 1].Cells[0].Value = "/" + dir + "/";
                        this.dataGridWebServerAccess.Rows[rowCount - 1].Cells[1].Value = "1";
                        rowCount++;
                        break;
                    }
                }
            }

            //Display user path           
            foreach (var dir in dirs)
            {
                // Only the one folder named exactly user is handled, and the break after its rows
                // ends the search.
                if (dir.Equals("user"))
                {
                    path = "/user";
                    // Only direct subfolders are listed, not deeper ones. Nothing sorts them, so
                    // their order is whatever the file system returns.
                    List<string> userDirs = (
                        from userDir in Directory.EnumerateDirectories(strRootDir + path)
                        select Path.GetFileName(userDir)).ToList<string>();

                    foreach (var userDir in userDirs)
                    {
                        this.dataGridWebServerAccess.Rows.Add();
                        this.dataGridWebServerAccess.Rows[rowCount - 1].Cells[0].Value = path + "/" + userDir + "/";
                        this.dataGridWebServerAccess.Rows[rowCount - 1].Cells[1].Value = "1";
                        // The check comes after the row is added, so the grid never holds more
                        // than MAX_ACCESSPATH_NUM (255) rows. Returning also skips the later
                        // sections.
                        if (this.dataGridWebServerAccess.RowCount >= MAX_ACCESSPATH_NUM)
                        {
                            return;
                        }
                        rowCount++;
                    }

                    // Files directly in /user follow all the subfolders, also in file system
                    // order.
                    List<string> userFiles = (
                        from userFile in Directory.EnumerateFiles(strRootDir + path)
                        select Path.GetFileName(userFile)).ToList<string>();

                    foreach (var userFile in userFiles)
                    {
                        this.dataGridWebServerAccess.Rows.Add();
                        this.dataGridWebServerAccess.Rows[rowCount - 1].Cells[0].Value = path + "/" + userFile;
                        this.dataGridWebServerAccess.Rows[rowCount - 1].Cells[1].Value = "1";
                        // Same cap check as for the subfolder rows.
                        if (this.dataGridWebServerAccess.RowCount >= MAX_ACCESSPATH_NUM)
                        {
                            return;
                        }
                        rowCount++;
                    }
                    break;
                }
            }

            // Viewer rows come last, so they are the first left out when the cap is reached.
            if (flgWebServerEditorUsed)
            {
                //Display web editor path
                foreach (var dir in dirs)
                {
                    // Only the viewer folder's presence is checked. The setting subfolder is
                    // enumerated directly, so a viewer folder without setting makes EnumerateFiles
                    // throw DirectoryNotFoundException.
                    if (dir.Equals("viewer"))
                    {
                        path = "/viewer/setting";
                        // The search pattern limits these rows to files ending in .page.
                        List<string> viewerFiles = (
                            from settingFile in Directory.EnumerateFiles(strRootDir + path, "*.page")
                            select Path.GetFileName(settingFile)).ToList<string>();

                        foreach (var viewerFile in viewerFiles)
                        {
                            this.dataGridWebServerAccess.Rows.Add();
                            this.dataGridWebServerAccess.Rows[rowCount - 1].Cells[0].Value = path + "/" + viewerFile;
                            this.dataGridWebServerAccess.Rows[rowCount - 1].Cells[1].Value = "1";
                            // Same cap check as in the /user sections.
                            if (this.dataGridWebServerAccess.RowCount >= MAX_ACCESSPATH_NUM)
                            {
                                return;
                            }
                            rowCount++;
                        }
                        break;
                    }
                }
            }
        }

        private void UpdateButtons()
        {
            // Capping at 16 users keeps every user's bit within the 16-bit masks used for
            // Authority.
            if (listBoxUserAccounts.Items.Count >= MAX_USERACCOUNT_NUM)
            {
                this.btnNewUser.Enabled = false;
            }
            else
            {
                this.btnNewUser.Enabled = true;
            }

            // Delete is enabled only with a selection, because btnDelete_Click uses SelectedIndex
            // as the index to remove.
            if (listBoxUserAccounts.SelectedIndex >= 0
                && listBoxUserAccounts.SelectedIndex <= MAX_USERACCOUNT_NUM)
            {
                this.btnDelete.Enabled = true;
            }
            else
            {
                this.btnDelete.Enabled = false;
            }
        }

        /// <summary>
        /// Returns false, with username set, at the first name that occurs again later in the list
        /// box.
        /// </summary>
        private bool CheckUserNameDuplicate(ref string username)
        {
            // User name must be unique
            for (int i = 0; i < listBoxUserAccounts.Items.Count - 1; i++)
            {
                // FindStringExact searches from the item after i and wraps round to the start. A
                // result greater than i therefore means a later item has the same name. A match
                // before i would already have been reported at that earlier index, so the last
                // item needs no pass of its own.
                int count = listBoxUserAccounts.FindStringExact(listBoxUserAccounts.Items[i].ToString(), i);
                // String.Compare was not case insensitive even though
                // CultureInfo.CurrentCulture.CompareInfo.Compare was used.
                // This implementations meet the spec that user name comparison is case incentitive.
                if (count > i)
                {
                    username = listBoxUserAccounts.Items[i].ToString();
                    return false;
                }
            }

            return true;
        }

        private bool CheckUserNameLength()
        {
            // This fails only for a user who has a password but an empty name. Names are read from
            // UserList, not the list box.
            foreach (var temp in UserList)
            {
                // Throws InvalidCastException for an entry that is not a UAInfo, as in Load.
                UAInfo addedUser = (UAInfo)temp;

                if (addedUser.WebServerPassword.Length != 0 &&
                   addedUser.WebServerUserName.Length == 0)
                {
                    return false;
                }
            }

            return true;
        }

        private bool CheckUserNameAlphaNumericString(ref string username)
        {
            // The names checked are the ones in the list box, which txtWebServerUserName_Leave
            // keeps equal to UserList.
            for (int i = 0; i < listBoxUserAccounts.Items.Count; i++)
            {
                // Only the first failing name is reported.
                if (!GlobalFunctions.IsAlphaNumericString(listBoxUserAccounts.Items[i].ToString()))
                {
                    username = listBoxUserAccounts.Items[i].ToString();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Accounts are checked in UserList order, and the first failing one ends the check.
        /// </summary>
        private bool CheckPassword(ref string username)
        {
            foreach (var temp in UserList)
            {
                UAInfo addedUser = (UAInfo)temp;

                // The regex enforces the same minimum length. Either failure reports this user's
                // name with the same message.
                if (addedUser.WebServerPassword.Length < MIN_PASSWORD_LENGTH)
                {
                    username = addedUser.WebServerUserName;
                    return false;
                }
                else
                {
                    // The length passes here, so this applies the letters-and-digits rule and the
                    // 16-character upper bound.
                    if (!CheckAlphaNumericString(addedUser.WebServerPassword))
                    {
                        username = addedUser.WebServerUserName;
                        return false;
                    }
                }
            }

            return true;
        }

        private bool CheckAlphaNumericString(string str)
        {
            bool FlagOk = true;

            //合与否判断
            var reg =
              new System.Text.RegularExpressions.Regex("(?!^[0-9]*$)(?!^[a-zA-Z]*$)^([a-zA-Z0-9]{6,16})$");
            // This accepts 6 to 16 ASCII letters and digits with at least one of each. "abc123"
            // passes; "abcdef", "123456" and "abc12" fail. The password box's MaxLength of 16
            // matches the upper bound.
            if (!reg.IsMatch(str))
            {
                FlagOk = false;
            }

            return FlagOk;
        }

        private bool CheckAccessPrivileges(ref string url)
        {
            // An empty grid returns true at once.
            for (int i = 0; i < dataGridWebServerAccess.RowCount; i++)
            {
                // check url is located in specified directory
                string temp = dataGridWebServerAccess.Rows[i].Cells[AccessPathColumnID].Value.ToString();
                foreach (var temp2 in PathList)
                {
                    WAInfo addedUser = (WAInfo)temp2;
                    // Every PathList entry with a matching path is checked, because the inner loop
                    // does not stop at the first match.
                    if (String.Compare(addedUser.UrlPath, temp, false) == 0)
                    {
                        // This fails on the first grid path whose entry allows no user; paths with
                        // no entry pass. An entry that went through a delete carries bit 15, so it
                        // is never zero here.
                        if (addedUser.Authority == 0)
                        {
                            url = temp;
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Count is a grid row index. Its path text is looked up in PathList.
        /// </summary>
        private bool GetAllowAccessSetting(int UserNo, int Count)
        {
            // The result defaults to allowed when the user index is outside 0..15 or the path has
            // no PathList entry. That matches the "1" DisplayAccessPath writes into new rows.
            bool result = true;

            //Max User is 16
            if (UserNo >= 0 && UserNo <= (MAX_USERACCOUNT_NUM - 1))
            {
                // Callers pass only indexes below RowCount, so the row exists.
                string temp = dataGridWebServerAccess.Rows[Count].Cells[AccessPathColumnID].Value.ToString();
                foreach (var temp2 in PathList)
                {
                    WAInfo addedUser = (WAInfo)temp2;
                    if (String.Compare(addedUser.UrlPath, temp, false) == 0)
                    {
                        // Example: Authority 0b101 gives true for users 0 and 2 and false for user
                        // 1.
                        if ((addedUser.Authority &
                            (0x0001 << (UserNo))) != 0)
                        {
                            result = true;
                        }
                        else
                        {
                            result = false;
                        }

                        // Only the first PathList entry with this path decides the result.
                        break;
                    }
                }
            }

            return result;
        }
        private void chkAllowAccessToFTPServer_CheckedChanged(object sender, EventArgs e)
        {
            // The radios are greyed out while access is off but keep their checked state, which
            // applies again once access is turned back on.
            this.rdoReadOnly.Enabled = this.chkAllowAccessToFTPServer.Checked;
            this.rdoReadWrite.Enabled = this.chkAllowAccessToFTPServer.Checked;

            UpdateAccessManagement();
        }

        /// <summary>
        /// Each radio change rebuilds the whole value from the current controls, so repeated calls
        /// give the same result.
        /// </summary>
        private void rdoReadOnly_CheckedChanged(object sender, EventArgs e)
        {
            UpdateAccessManagement();
        }

        private void rdoReadWrite_CheckedChanged(object sender, EventArgs e)
        {
            UpdateAccessManagement();
        }

        /// <summary>
        /// This rebuilds the selected user's AccessManagement from NO_ACCESS on every change, so it
        /// always matches the controls. An unchecked allow box leaves that service with no flag.
        /// Without a selection it does nothing.
        /// </summary>
        private void UpdateAccessManagement()
        {
            if (this.listBoxUserAccounts.Items.Count <= 0 || listBoxUserAccounts.SelectedIndex < 0)
            {
                return;
            }

            // Assigning replaces the whole value, so only NO_ACCESS and the flags ORed in below
            // remain.
            UserList[listBoxUserAccounts.SelectedIndex].AccessManagement
                = UserAccountSettingAccessManagement.NO_ACCESS;

            if (this.chkAllowAccessToFTPServer.Checked)
            {
                // Read-only is set when its radio is checked. In every other case, including
                // neither radio checked, read/write is set.
                if (this.rdoReadOnly.Checked)
                {
                    UserList[listBoxUserAccounts.SelectedIndex].AccessManagement
                        |= UserAccountSettingAccessManagement.ALLOW_ACCESS_FTP_READ_ONLY;
                }
                else
                {
                    UserList[listBoxUserAccounts.SelectedIndex].AccessManagement
                        |= UserAccountSettingAccessManagement.ALLOW_ACCESS_FTP_READ_WRITE;
                }
            }

            // The app flags are rebuilt the same way from their own three controls, independently
            // of the FTP ones.
            if (checkBox_UserAcountSettingAllowPLCAPP.Checked)
            {
                if (this.checkBox_UASReadonlyPLCAPP.Checked)
                {
                    UserList[listBoxUserAccounts.SelectedIndex].AccessManagement
                        |= UserAccountSettingAccessManagement.ALLOW_ACCESS_PLCAPP_READ_ONLY;
                }
                else
                {
                    UserList[listBoxUserAccounts.SelectedIndex].AccessManagement
                        |= UserAccountSettingAccessManagement.ALLOW_ACCESS_PLCAPP_READ_WRITE;
                }
            }
        }

        private void checkBox_UserAcountSettingAllowPLCAPP_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as the FTP handler: the app radios follow the allow box, and then the
            // flags are rebuilt.
            this.checkBox_UASReadonlyPLCAPP.Enabled = checkBox_UserAcountSettingAllowPLCAPP.Checked;
            this.checkBox_UASReadWritePLCAPP.Enabled = checkBox_UserAcountSettingAllowPLCAPP.Checked;

            UpdateAccessManagement();

        }

        /// <summary>
        /// Like the FTP radios, each change only rebuilds the flags from the current controls.
        /// </summary>
        private void checkBox_UASReadonlyPLCAPP_CheckedChanged(object sender, EventArgs e)
        {
            UpdateAccessManagement();
        }

        private void checkBox_UASReadWritePLCAPP_CheckedChanged(object sender, EventArgs e)
        {
            UpdateAccessManagement();

        }


        protected override void Dispose(bool disposing)
        {
            // components holds the TabItems created with it in InitializeComponent. They are
            // disposed only on an explicit Dispose, not from a finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // The base Form disposes its child controls.
            base.Dispose(disposing);
        }


        /// <summary>
        /// Designer layout. Besides sizes and styles, it wires every handler in this class and
        /// gives the grid its two columns with "1" and "0" as check values. It caps the name at 40
        /// characters and the password at 16, shown as asterisks, and starts both allow boxes and
        /// both read/write radios checked, which selecting an account then overwrites.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.listBoxUserAccounts = new System.Windows.Forms.ListBox();
            this.tabControlWebUserAccess = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel_AccessFromAPP = new DevComponents.DotNetBar.TabControlPanel();
            this.checkBox_UserAcountSettingAllowPLCAPP = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_UASReadWritePLCAPP = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_UASReadonlyPLCAPP = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.label_UASPermissionPLCAPP = new DevComponents.DotNetBar.LabelX();
            this.tabItem_AccessFromAPP = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel_FTPServerAccessManagement = new DevComponents.DotNetBar.TabControlPanel();
            this.chkAllowAccessToFTPServer = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdoReadWrite = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdoReadOnly = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblPermission = new DevComponents.DotNetBar.LabelX();
            this.tabItem_FTPServerAccessManagment = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel_access = new DevComponents.DotNetBar.TabControlPanel();
            this.dataGridWebServerAccess = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colAccessPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAllowAccess = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tabItem_access = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel_general = new DevComponents.DotNetBar.TabControlPanel();
            this.lblWebServerUserName = new DevComponents.DotNetBar.LabelX();
            this.txtWebServerUserName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblWebServerPassword = new DevComponents.DotNetBar.LabelX();
            this.txtwebServerPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tabItem_general = new DevComponents.DotNetBar.TabItem(this.components);
            this.btnNewUser = new DevComponents.DotNetBar.ButtonX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlWebUserAccess)).BeginInit();
            this.tabControlWebUserAccess.SuspendLayout();
            this.tabControlPanel_AccessFromAPP.SuspendLayout();
            this.tabControlPanel_FTPServerAccessManagement.SuspendLayout();
            this.tabControlPanel_access.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridWebServerAccess)).BeginInit();
            this.tabControlPanel_general.SuspendLayout();
            this.SuspendLayout();
            // listBoxUserAccounts
            this.listBoxUserAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.listBoxUserAccounts.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxUserAccounts.FormattingEnabled = true;
            this.listBoxUserAccounts.HorizontalScrollbar = true;
            this.listBoxUserAccounts.Location = new System.Drawing.Point(12, 25);
            this.listBoxUserAccounts.Name = "listBoxUserAccounts";
            this.listBoxUserAccounts.Size = new System.Drawing.Size(184, 290);
            this.listBoxUserAccounts.TabIndex = 0;
            this.listBoxUserAccounts.SelectedIndexChanged += new System.EventHandler(this.listBoxUserAccounts_SelectedIndexChanged);
            // tabControlWebUserAccess
            this.tabControlWebUserAccess.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlWebUserAccess.CanReorderTabs = true;
            this.tabControlWebUserAccess.ColorScheme.TabBackground = System.Drawing.SystemColors.Control;
            this.tabControlWebUserAccess.ColorScheme.TabBackground2 = System.Drawing.Color.Empty;
            this.tabControlWebUserAccess.ColorScheme.TabItemBackground = System.Drawing.Color.Empty;
            this.tabControlWebUserAccess.ColorScheme.TabItemBackground2 = System.Drawing.Color.Empty;
            this.tabControlWebUserAccess.ColorScheme.TabItemBorder = System.Drawing.Color.Empty;
            this.tabControlWebUserAccess.ColorScheme.TabItemBorderDark = System.Drawing.Color.Empty;
            this.tabControlWebUserAccess.ColorScheme.TabItemBorderLight = System.Drawing.Color.Empty;
            this.tabControlWebUserAccess.ColorScheme.TabItemHotBackground = System.Drawing.Color.Empty;
            this.tabControlWebUserAccess.ColorScheme.TabItemHotBackground2 = System.Drawing.Color.Empty;
            this.tabControlWebUserAccess.ColorScheme.TabItemHotBorder = System.Drawing.Color.Empty;
            this.tabControlWebUserAccess.ColorScheme.TabItemHotBorderDark = System.Drawing.Color.Empty;
            this.tabControlWebUserAccess.ColorScheme.TabItemHotBorderLight = System.Drawing.Color.Empty;
            this.tabControlWebUserAccess.ColorScheme.TabItemHotText = System.Drawing.Color.Empty;
            this.tabControlWebUserAccess.ColorScheme.TabItemSelectedBackground = System.Drawing.SystemColors.Control;
            this.tabControlWebUserAccess.ColorScheme.TabItemSelectedBackground2 = System.Drawing.Color.Empty;
            this.tabControlWebUserAccess.ColorScheme.TabItemSelectedBorder = System.Drawing.SystemColors.ControlText;
            this.tabControlWebUserAccess.ColorScheme.TabItemSelectedBorderDark = System.Drawing.Color.Empty;
            this.tabControlWebUserAccess.ColorScheme.TabItemSelectedBorderLight = System.Drawing.SystemColors.ControlLightLight;
            this.tabControlWebUserAccess.ColorScheme.TabItemSeparator = System.Drawing.SystemColors.ControlDark;
            this.tabControlWebUserAccess.ColorScheme.TabPanelBackground = System.Drawing.SystemColors.Control;
            this.tabControlWebUserAccess.ColorScheme.TabPanelBackground2 = System.Drawing.Color.Empty;
            this.tabControlWebUserAccess.ColorScheme.TabPanelBorder = System.Drawing.Color.Empty;
            this.tabControlWebUserAccess.Controls.Add(this.tabControlPanel_AccessFromAPP);
            this.tabControlWebUserAccess.Controls.Add(this.tabControlPanel_FTPServerAccessManagement);
            this.tabControlWebUserAccess.Controls.Add(this.tabControlPanel_general);
            this.tabControlWebUserAccess.Controls.Add(this.tabControlPanel_access);
            this.tabControlWebUserAccess.Location = new System.Drawing.Point(202, 0);
            this.tabControlWebUserAccess.Name = "tabControlWebUserAccess";
            this.tabControlWebUserAccess.SelectedTabFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabControlWebUserAccess.SelectedTabIndex = 0;
            this.tabControlWebUserAccess.Size = new System.Drawing.Size(509, 316);
            this.tabControlWebUserAccess.TabIndex = 1;
            this.tabControlWebUserAccess.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.MultilineFixed;
            this.tabControlWebUserAccess.Tabs.Add(this.tabItem_general);
            this.tabControlWebUserAccess.Tabs.Add(this.tabItem_access);
            this.tabControlWebUserAccess.Tabs.Add(this.tabItem_FTPServerAccessManagment);
            this.tabControlWebUserAccess.Tabs.Add(this.tabItem_AccessFromAPP);
            this.tabControlWebUserAccess.TabStop = false;
            this.tabControlWebUserAccess.TabStripTabStop = true;
            this.tabControlWebUserAccess.Text = "tabControl1";
            this.tabControlWebUserAccess.ThemeAware = true;
            // tabControlPanel_AccessFromAPP
            this.tabControlPanel_AccessFromAPP.Controls.Add(this.checkBox_UserAcountSettingAllowPLCAPP);
            this.tabControlPanel_AccessFromAPP.Controls.Add(this.checkBox_UASReadWritePLCAPP);
            this.tabControlPanel_AccessFromAPP.Controls.Add(this.checkBox_UASReadonlyPLCAPP);
            this.tabControlPanel_AccessFromAPP.Controls.Add(this.label_UASPermissionPLCAPP);
            this.tabControlPanel_AccessFromAPP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel_AccessFromAPP.Location = new System.Drawing.Point(0, 27);
            this.tabControlPanel_AccessFromAPP.Name = "tabControlPanel_AccessFromAPP";
            this.tabControlPanel_AccessFromAPP.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel_AccessFromAPP.Size = new System.Drawing.Size(509, 289);
            this.tabControlPanel_AccessFromAPP.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel_AccessFromAPP.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel_AccessFromAPP.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel_AccessFromAPP.Style.GradientAngle = 90;
            this.tabControlPanel_AccessFromAPP.TabIndex = 3;
            this.tabControlPanel_AccessFromAPP.TabItem = this.tabItem_AccessFromAPP;
            this.tabControlPanel_AccessFromAPP.ThemeAware = true;
            // checkBox_UserAcountSettingAllowPLCAPP
            this.checkBox_UserAcountSettingAllowPLCAPP.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_UserAcountSettingAllowPLCAPP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBox_UserAcountSettingAllowPLCAPP.Checked = true;
            this.checkBox_UserAcountSettingAllowPLCAPP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_UserAcountSettingAllowPLCAPP.CheckValue = "Y";
            this.checkBox_UserAcountSettingAllowPLCAPP.Location = new System.Drawing.Point(15, 16);
            this.checkBox_UserAcountSettingAllowPLCAPP.Name = "checkBox_UserAcountSettingAllowPLCAPP";
            this.checkBox_UserAcountSettingAllowPLCAPP.Size = new System.Drawing.Size(315, 16);
            this.checkBox_UserAcountSettingAllowPLCAPP.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.checkBox_UserAcountSettingAllowPLCAPP.TabIndex = 71;
            this.checkBox_UserAcountSettingAllowPLCAPP.Tag = "TXT=USER_ACCOUNT_SETTINGS_ALLOW_PLCAPP_0;";
            this.checkBox_UserAcountSettingAllowPLCAPP.Text = "Allow access to PLC from App";
            this.checkBox_UserAcountSettingAllowPLCAPP.CheckedChanged += new System.EventHandler(this.checkBox_UserAcountSettingAllowPLCAPP_CheckedChanged);
            // checkBox_UASReadWritePLCAPP
            this.checkBox_UASReadWritePLCAPP.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_UASReadWritePLCAPP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBox_UASReadWritePLCAPP.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBox_UASReadWritePLCAPP.Checked = true;
            this.checkBox_UASReadWritePLCAPP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_UASReadWritePLCAPP.CheckValue = "Y";
            this.checkBox_UASReadWritePLCAPP.Location = new System.Drawing.Point(53, 96);
            this.checkBox_UASReadWritePLCAPP.Name = "checkBox_UASReadWritePLCAPP";
            this.checkBox_UASReadWritePLCAPP.Size = new System.Drawing.Size(96, 17);
            this.checkBox_UASReadWritePLCAPP.TabIndex = 70;
            this.checkBox_UASReadWritePLCAPP.Tag = "TXT=USER_ACCOUNT_SETTINGS_READ_WRITE_0;";
            this.checkBox_UASReadWritePLCAPP.Text = "Read/Write";
            this.checkBox_UASReadWritePLCAPP.CheckedChanged += new System.EventHandler(this.checkBox_UASReadWritePLCAPP_CheckedChanged);
            // checkBox_UASReadonlyPLCAPP
            this.checkBox_UASReadonlyPLCAPP.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_UASReadonlyPLCAPP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBox_UASReadonlyPLCAPP.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBox_UASReadonlyPLCAPP.Location = new System.Drawing.Point(53, 67);
            this.checkBox_UASReadonlyPLCAPP.Name = "checkBox_UASReadonlyPLCAPP";
            this.checkBox_UASReadonlyPLCAPP.Size = new System.Drawing.Size(96, 20);
            this.checkBox_UASReadonlyPLCAPP.TabIndex = 69;
            this.checkBox_UASReadonlyPLCAPP.TabStop = false;
            this.checkBox_UASReadonlyPLCAPP.Tag = "TXT=USER_ACCOUNT_SETTINGS_READ_ONLY_0;";
            this.checkBox_UASReadonlyPLCAPP.Text = "Read Only";
            this.checkBox_UASReadonlyPLCAPP.CheckedChanged += new System.EventHandler(this.checkBox_UASReadonlyPLCAPP_CheckedChanged);
            // label_UASPermissionPLCAPP
            this.label_UASPermissionPLCAPP.BackColor = System.Drawing.Color.Transparent;
            this.label_UASPermissionPLCAPP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_UASPermissionPLCAPP.Location = new System.Drawing.Point(34, 38);
            this.label_UASPermissionPLCAPP.Name = "label_UASPermissionPLCAPP";
            this.label_UASPermissionPLCAPP.Size = new System.Drawing.Size(115, 23);
            this.label_UASPermissionPLCAPP.TabIndex = 68;
            this.label_UASPermissionPLCAPP.Tag = "TXT=USER_ACCOUNT_SETTINGS_PERMISSION_0;";
            this.label_UASPermissionPLCAPP.Text = "Permission:";
            // tabItem_AccessFromAPP
            this.tabItem_AccessFromAPP.AttachedControl = this.tabControlPanel_AccessFromAPP;
            this.tabItem_AccessFromAPP.Name = "tabItem_AccessFromAPP";
            this.tabItem_AccessFromAPP.Text = "Access from App";
            // tabControlPanel_FTPServerAccessManagement
            this.tabControlPanel_FTPServerAccessManagement.Controls.Add(this.chkAllowAccessToFTPServer);
            this.tabControlPanel_FTPServerAccessManagement.Controls.Add(this.rdoReadWrite);
            this.tabControlPanel_FTPServerAccessManagement.Controls.Add(this.rdoReadOnly);
            this.tabControlPanel_FTPServerAccessManagement.Controls.Add(this.lblPermission);
            this.tabControlPanel_FTPServerAccessManagement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel_FTPServerAccessManagement.Location = new System.Drawing.Point(0, 27);
            this.tabControlPanel_FTPServerAccessManagement.Name = "tabControlPanel_FTPServerAccessManagement";
            this.tabControlPanel_FTPServerAccessManagement.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel_FTPServerAccessManagement.Size = new System.Drawing.Size(509, 289);
            this.tabControlPanel_FTPServerAccessManagement.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel_FTPServerAccessManagement.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel_FTPServerAccessManagement.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel_FTPServerAccessManagement.Style.GradientAngle = 90;
            this.tabControlPanel_FTPServerAccessManagement.TabIndex = 2;
            this.tabControlPanel_FTPServerAccessManagement.TabItem = this.tabItem_FTPServerAccessManagment;
            this.tabControlPanel_FTPServerAccessManagement.ThemeAware = true;
            // chkAllowAccessToFTPServer
            this.chkAllowAccessToFTPServer.BackColor = System.Drawing.Color.Transparent;
            this.chkAllowAccessToFTPServer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkAllowAccessToFTPServer.Checked = true;
            this.chkAllowAccessToFTPServer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAllowAccessToFTPServer.CheckValue = "Y";
            this.chkAllowAccessToFTPServer.Location = new System.Drawing.Point(15, 16);
            this.chkAllowAccessToFTPServer.Name = "chkAllowAccessToFTPServer";
            this.chkAllowAccessToFTPServer.Size = new System.Drawing.Size(315, 16);
            this.chkAllowAccessToFTPServer.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkAllowAccessToFTPServer.TabIndex = 67;
            this.chkAllowAccessToFTPServer.Tag = "TXT=USER_ACCOUNT_SETTINGS_ALLOW_FTP_SERVER_0;";
            this.chkAllowAccessToFTPServer.Text = "Allow access to FTP server";
            this.chkAllowAccessToFTPServer.CheckedChanged += new System.EventHandler(this.chkAllowAccessToFTPServer_CheckedChanged);
            // rdoReadWrite
            this.rdoReadWrite.BackColor = System.Drawing.Color.Transparent;
            this.rdoReadWrite.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoReadWrite.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoReadWrite.Checked = true;
            this.rdoReadWrite.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rdoReadWrite.CheckValue = "Y";
            this.rdoReadWrite.Location = new System.Drawing.Point(53, 96);
            this.rdoReadWrite.Name = "rdoReadWrite";
            this.rdoReadWrite.Size = new System.Drawing.Size(96, 17);
            this.rdoReadWrite.TabIndex = 66;
            this.rdoReadWrite.Tag = "TXT=USER_ACCOUNT_SETTINGS_READ_WRITE_0;";
            this.rdoReadWrite.Text = "Read/Write";
            this.rdoReadWrite.CheckedChanged += new System.EventHandler(this.rdoReadWrite_CheckedChanged);
            // rdoReadOnly
            this.rdoReadOnly.BackColor = System.Drawing.Color.Transparent;
            this.rdoReadOnly.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdoReadOnly.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdoReadOnly.Location = new System.Drawing.Point(53, 67);
            this.rdoReadOnly.Name = "rdoReadOnly";
            this.rdoReadOnly.Size = new System.Drawing.Size(96, 20);
            this.rdoReadOnly.TabIndex = 65;
            this.rdoReadOnly.TabStop = false;
            this.rdoReadOnly.Tag = "TXT=USER_ACCOUNT_SETTINGS_READ_ONLY_0;";
            this.rdoReadOnly.Text = "Read Only";
            this.rdoReadOnly.CheckedChanged += new System.EventHandler(this.rdoReadOnly_CheckedChanged);
            // lblPermission
            this.lblPermission.BackColor = System.Drawing.Color.Transparent;
            this.lblPermission.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPermission.Location = new System.Drawing.Point(34, 38);
            this.lblPermission.Name = "lblPermission";
            this.lblPermission.Size = new System.Drawing.Size(115, 23);
            this.lblPermission.TabIndex = 64;
            this.lblPermission.Tag = "TXT=USER_ACCOUNT_SETTINGS_PERMISSION_0;";
            this.lblPermission.Text = "Permission:";
            // tabItem_FTPServerAccessManagment
            this.tabItem_FTPServerAccessManagment.AttachedControl = this.tabControlPanel_FTPServerAccessManagement;
            this.tabItem_FTPServerAccessManagment.Name = "tabItem_FTPServerAccessManagment";
            this.tabItem_FTPServerAccessManagment.Text = "FTP Server Access Managment";
            // tabControlPanel_access
            this.tabControlPanel_access.Controls.Add(this.dataGridWebServerAccess);
            this.tabControlPanel_access.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel_access.Location = new System.Drawing.Point(0, 27);
            this.tabControlPanel_access.Name = "tabControlPanel_access";
            this.tabControlPanel_access.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel_access.Size = new System.Drawing.Size(509, 289);
            this.tabControlPanel_access.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel_access.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel_access.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel_access.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel_access.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel_access.Style.GradientAngle = -90;
            this.tabControlPanel_access.TabIndex = 1;
            this.tabControlPanel_access.TabItem = this.tabItem_access;
            this.tabControlPanel_access.ThemeAware = true;
            // dataGridWebServerAccess
            this.dataGridWebServerAccess.AllowUserToAddRows = false;
            this.dataGridWebServerAccess.AllowUserToDeleteRows = false;
            this.dataGridWebServerAccess.AllowUserToResizeRows = false;
            this.dataGridWebServerAccess.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridWebServerAccess.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridWebServerAccess.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridWebServerAccess.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridWebServerAccess.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAccessPath,
            this.colAllowAccess});
            this.dataGridWebServerAccess.Cursor = System.Windows.Forms.Cursors.Default;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridWebServerAccess.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridWebServerAccess.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridWebServerAccess.Location = new System.Drawing.Point(13, 2);
            this.dataGridWebServerAccess.MultiSelect = false;
            this.dataGridWebServerAccess.Name = "dataGridWebServerAccess";
            this.dataGridWebServerAccess.RowHeadersVisible = false;
            this.dataGridWebServerAccess.RowTemplate.Height = 21;
            this.dataGridWebServerAccess.Size = new System.Drawing.Size(482, 281);
            this.dataGridWebServerAccess.TabIndex = 2;
            this.dataGridWebServerAccess.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridWebServerAccess_CellValueChanged);
            this.dataGridWebServerAccess.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridWebServerAccess_CurrentCellDirtyStateChanged);
            // colAccessPath
            this.colAccessPath.FillWeight = 165F;
            this.colAccessPath.HeaderText = "Folder/File";
            this.colAccessPath.Name = "colAccessPath";
            this.colAccessPath.ReadOnly = true;
            this.colAccessPath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // colAllowAccess
            this.colAllowAccess.FalseValue = "0";
            this.colAllowAccess.FillWeight = 40F;
            this.colAllowAccess.HeaderText = "Allow Access";
            this.colAllowAccess.Name = "colAllowAccess";
            this.colAllowAccess.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colAllowAccess.TrueValue = "1";
            // tabItem_access
            this.tabItem_access.AttachedControl = this.tabControlPanel_access;
            this.tabItem_access.BackColor = System.Drawing.SystemColors.Control;
            this.tabItem_access.BackColor2 = System.Drawing.SystemColors.Control;
            this.tabItem_access.Name = "tabItem_access";
            this.tabItem_access.Text = "Web Server Access Management";
            // tabControlPanel_general
            this.tabControlPanel_general.Controls.Add(this.lblWebServerUserName);
            this.tabControlPanel_general.Controls.Add(this.txtWebServerUserName);
            this.tabControlPanel_general.Controls.Add(this.lblWebServerPassword);
            this.tabControlPanel_general.Controls.Add(this.txtwebServerPassword);
            this.tabControlPanel_general.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel_general.Location = new System.Drawing.Point(0, 27);
            this.tabControlPanel_general.Name = "tabControlPanel_general";
            this.tabControlPanel_general.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel_general.Size = new System.Drawing.Size(509, 289);
            this.tabControlPanel_general.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel_general.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel_general.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel_general.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel_general.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel_general.Style.GradientAngle = -90;
            this.tabControlPanel_general.TabIndex = 1;
            this.tabControlPanel_general.TabItem = this.tabItem_general;
            this.tabControlPanel_general.ThemeAware = true;
            // lblWebServerUserName
            this.lblWebServerUserName.BackColor = System.Drawing.Color.Transparent;
            this.lblWebServerUserName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWebServerUserName.Location = new System.Drawing.Point(22, 21);
            this.lblWebServerUserName.Name = "lblWebServerUserName";
            this.lblWebServerUserName.Size = new System.Drawing.Size(115, 23);
            this.lblWebServerUserName.TabIndex = 63;
            this.lblWebServerUserName.Tag = "TXT=USER_ACCOUNT_SETTINGS_USER_NAME_0;";
            this.lblWebServerUserName.Text = "User Name:";
            // txtWebServerUserName
            this.txtWebServerUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWebServerUserName.Border.Class = "TextBoxBorder";
            this.txtWebServerUserName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtWebServerUserName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtWebServerUserName.Location = new System.Drawing.Point(145, 21);
            this.txtWebServerUserName.MaxLength = 40;
            this.txtWebServerUserName.Name = "txtWebServerUserName";
            this.txtWebServerUserName.Size = new System.Drawing.Size(300, 21);
            this.txtWebServerUserName.TabIndex = 2;
            this.txtWebServerUserName.Leave += new System.EventHandler(this.txtWebServerUserName_Leave);
            // lblWebServerPassword
            this.lblWebServerPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblWebServerPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWebServerPassword.Location = new System.Drawing.Point(22, 55);
            this.lblWebServerPassword.Name = "lblWebServerPassword";
            this.lblWebServerPassword.Size = new System.Drawing.Size(115, 23);
            this.lblWebServerPassword.TabIndex = 64;
            this.lblWebServerPassword.Tag = "TXT=USER_ACCOUNT_SETTINGS_PASSWORD_0;";
            this.lblWebServerPassword.Text = "Password:";
            // txtwebServerPassword
            this.txtwebServerPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtwebServerPassword.Border.Class = "TextBoxBorder";
            this.txtwebServerPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtwebServerPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtwebServerPassword.Location = new System.Drawing.Point(145, 57);
            this.txtwebServerPassword.MaxLength = 16;
            this.txtwebServerPassword.Name = "txtwebServerPassword";
            this.txtwebServerPassword.PasswordChar = '*';
            this.txtwebServerPassword.Size = new System.Drawing.Size(300, 21);
            this.txtwebServerPassword.TabIndex = 3;
            this.txtwebServerPassword.Leave += new System.EventHandler(this.txtwebServerPassword_Leave);
            // tabItem_general
            this.tabItem_general.AttachedControl = this.tabControlPanel_general;
            this.tabItem_general.BackColor = System.Drawing.SystemColors.Control;
            this.tabItem_general.BackColor2 = System.Drawing.SystemColors.Control;
            this.tabItem_general.Name = "tabItem_general";
            this.tabItem_general.Text = "General";
            // btnNewUser
            this.btnNewUser.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnNewUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNewUser.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnNewUser.Location = new System.Drawing.Point(12, 326);
            this.btnNewUser.Name = "btnNewUser";
            this.btnNewUser.Size = new System.Drawing.Size(88, 25);
            this.btnNewUser.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnNewUser.TabIndex = 4;
            this.btnNewUser.Tag = "TXT=USER_ACCOUNT_SETTINGS_NEW_USER_0;";
            this.btnNewUser.Text = "&New User";
            this.btnNewUser.Click += new System.EventHandler(this.btnNewUser_Click);
            // btnDelete
            this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnDelete.Location = new System.Drawing.Point(108, 326);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(88, 25);
            this.btnDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Tag = "TXT=USER_ACCOUNT_SETTINGS_DELETE_0;";
            this.btnDelete.Text = "&Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // btnOK
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnOK.Location = new System.Drawing.Point(529, 326);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(88, 25);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnOK.TabIndex = 6;
            this.btnOK.Tag = "TXT=OK_0;";
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // btnCancel
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnCancel.Location = new System.Drawing.Point(623, 326);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 25);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // dataGridViewTextBoxColumn1
            this.dataGridViewTextBoxColumn1.FillWeight = 43.84134F;
            this.dataGridViewTextBoxColumn1.HeaderText = "フォルダ/ファイル";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 378;
            // UserAccountSettingsDialog
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(723, 362);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnNewUser);
            this.Controls.Add(this.tabControlWebUserAccess);
            this.Controls.Add(this.listBoxUserAccounts);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1200, 1200);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(739, 400);
            this.Name = "UserAccountSettingsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=USER_ACCOUNT_SETTINGS_FORM_0;";
            this.Text = "User Account Settings";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.UserAccountSettingsDialog_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserAccountSettingsDialog_FormClosing);
            this.Load += new System.EventHandler(this.UserAccountSettingsDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlWebUserAccess)).EndInit();
            this.tabControlWebUserAccess.ResumeLayout(false);
            this.tabControlPanel_AccessFromAPP.ResumeLayout(false);
            this.tabControlPanel_FTPServerAccessManagement.ResumeLayout(false);
            this.tabControlPanel_access.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridWebServerAccess)).EndInit();
            this.tabControlPanel_general.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
