/*
 * Builds a settings panel for a built-in web server and checks what the user entered. On
 * construction it fills the redirect-target list from fixed entries plus pages found under the
 * custom HTML root, and fills the language list. Initialize must run before use, because account
 * validation and the multi-user dialog read the stored ladder. The checkbox handlers keep the
 * enabled state of the dependent controls in step with the enable, account-mode, monitoring and
 * system-page options. ValidateData checks the fields in a fixed order, stops at the first
 * failure, and records which control should receive focus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using CommonInterfaces;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;


namespace WindLDR.DialogManager
{
    /// <summary>
    /// To treat Webserver properties
    /// </summary>
    public partial class UctrlWebServer : UserControl
    {
        #region members
        /// <summary>
        /// Set only by Initialize. It stays null until then, and both ValidateData's multi-account
        /// check and the Configure button dereference it.
        /// </summary>
        private ILadder ladder;
        /// <summary>
        /// Starts as a no-op, so invoking FocusError before any failure does nothing. ValidateData
        /// replaces it on each failure and never resets it, so it keeps the last failing control's
        /// action.
        /// </summary>
        private Action _focusErrorCtrl = () => { };
        #endregion
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public UctrlWebServer()
        {
            // Must run first, because InitializeOptions fills combo boxes that the designer code
            // creates.
            InitializeComponent();
            // Skips InitializeOptions when the property below reports design mode, so the designer
            // never touches resources, options or the file system.
            if (this.DesignMode)
                return;
            this.InitializeOptions();
        }

        /// <summary>
        /// Hides the inherited DesignMode. It reports design mode purely from the current
        /// AppDomain's friendly name.
        /// </summary>
        private bool DesignMode
        {
            get
            {
                return AppDomain.CurrentDomain.FriendlyName == "DefaultDomain";
            }
        }

        #endregion

        #region properties
        /// <summary>
        /// Hides the icon description row and its spacer, and flattens three section headers to a
        /// transparent background with no border. Nothing here undoes it.
        /// </summary>
        public void HideTitle()
        {
            this.itemContainer14.Visible = false;
            this.labelItem27.Visible = false;
            this.labelItem4.BackColor = Color.Transparent;
            this.labelItem4.BorderType = eBorderType.None;
            this.lblItemWebUserPage.BackColor = Color.Transparent;
            this.lblItemWebUserPage.BorderType = eBorderType.None;
            this.lblItemWebServerOptions.BackColor = Color.Transparent;
            this.lblItemWebServerOptions.BorderType = eBorderType.None;
        }
        /// <summary>
        /// Makes the outer panel's gradient and border transparent, so the control blends into a
        /// host that draws its own frame.
        /// </summary>
        public void BorderOff()
        {
            this.tabControlPanel4.Style.BackColor1.Color = Color.Transparent;
            this.tabControlPanel4.Style.BackColor2.Color = Color.Transparent;
            this.tabControlPanel4.Style.BorderColor.Color = Color.Transparent;
        }

        /// <summary>
        /// Hides only the CPU-module and SD-card radio rows. The redirect-target combo and its
        /// handler stay active.
        /// </summary>
        public void HideOptionRedirect()
        {
            this.itemContainerCPUModule.Visible = false;
            this.itemContainerSDMemoryCard.Visible = false;
        }
        /// <summary>
        /// Returns the delegate stored at the moment of reading, so callers should read it after
        /// ValidateData has returned false.
        /// </summary>
        public Action FocusError
        {
            get
            {
                return this._focusErrorCtrl;
            }
        }
        #endregion

        #region Public functions
        /// <summary>
        /// Initializes the control with the tag provider, the ladder and the module type
        /// </summary>
        public void Initialize(ITagProvider tagManager, ILadder ladder, ModuleTypeUsed moduleType)
        {
            // Stored before anything else, so ValidateData and btnSettingMultipleUser_Click can
            // use it later.
            this.ladder = ladder;
            //I set enable of tab Web Server SSL by module type
            this.uctrlWebServerSSL.Initialize(tagManager, ladder);
            // For HMI modules the SSL panel, its layout row and the CGI credential option are
            // hidden. For CPU they keep the designer's visibility.
            if (moduleType == ModuleTypeUsed.HMI)
            {
                this.uctrlWebServerSSL.Visible = false;
                this.itemContainerWebServerSSL.Visible = false;
                this.chkRequireUserNamePWBeforeCGI.Visible = false;
            }
        }
        //Initialize some value of two combobox chk2.
        private void InitializeOptions()
        {
            // These two fixed entries always sit at indices 0 and 1.
            // cmbRedirectTarget_SelectedIndexChanged treats those two indices specially, so
            // nothing may be inserted ahead of them.
            string[] arr = new string[] { XMLResourceManager.Default.GetMLString("DISABLE_REDIRECT"), XMLResourceManager.Default.GetMLString("SYSTEM_WEB_TOP_PAGE") };
            this.cmbRedirectTarget.Items.AddRange(arr);

            //For HTML editor
            //User
            string webpages = GlobalFunctions.AppendDirectorySeparator(GlobalFunctions.CustomHTMLRootFolderPath) + "user";
            // If the user folder is missing, no user pages are added and the list keeps only the
            // two fixed entries.
            if (System.IO.Directory.Exists(webpages))
            {
                // The patterns overlap, because with a three-character extension
                // Directory.GetFiles also matches longer extensions (for example "*.htm" also
                // returns .html files). The Contains check below keeps each path only once.
                string[] videoTypes = { "*.htm", "*.mht", "*.html", "*.mhtml" };
                foreach (string type in videoTypes)
                {
                    string[] pages = System.IO.Directory.GetFiles(webpages, type, System.IO.SearchOption.AllDirectories);

                    for (int i = 0; i < pages.Length; i++)
                    {
                        pages[i] = pages[i].Substring(webpages.Length);
                        if (!this.cmbRedirectTarget.Items.Contains(pages[i]))
                        {
                            this.cmbRedirectTarget.Items.Add(pages[i]);
                        }
                    }
                }
            }

            //Viewer
            string viewwerPageFolder = GlobalFunctions.AppendDirectorySeparator(GlobalFunctions.CustomHTMLRootFolderPath) + "viewer";
            if (System.IO.Directory.Exists(viewwerPageFolder))
            {
                // Only .page files are collected from the viewer folder and all of its subfolders.
                string[] pages = System.IO.Directory.GetFiles(viewwerPageFolder, "*.page", System.IO.SearchOption.AllDirectories);

                for (int i = 0; i < pages.Length; i++)
                {
                    // Strips the viewer folder, its trailing separator and seven more characters
                    // (the length of "setting"). For example, <root>\viewer\setting\top.page
                    // becomes \top.page.
                    pages[i] = pages[i].Substring(GlobalFunctions.AppendDirectorySeparator(viewwerPageFolder).Length + "setting".Length);
                    if (!this.cmbRedirectTarget.Items.Contains(pages[i]))
                    {
                        this.cmbRedirectTarget.Items.Add(pages[i]);
                    }
                }
            }

            // Selects the system top page entry. The SelectedIndexChanged handler is already wired
            // by InitializeComponent, so this also checks the CPU-module radio and disables both
            // location radios.
            this.cmbRedirectTarget.SelectedIndex = 1;

            //set the language items
            this.cmbLanguage.Items.Add(Languages.Japanese.ToString());
            // The order matters: index 0 is Japanese, and it is the fallback in both branches
            // below.
            this.cmbLanguage.Items.Add(Languages.English.ToString());
            this.cmbLanguage.Items.Add(Languages.Greek.ToString());
            this.cmbLanguage.Items.Add(Languages.Russian.ToString());
            this.cmbLanguage.Items.Add(Languages.Spanish.ToString());
            //we load startup Language from the options
            if (!string.IsNullOrEmpty(WindLDROptionsData.Instance.StartupLanguage))
            {
                // Exact, case-insensitive match against the item text. An unknown name (index -1)
                // falls back to index 0.
                int index = this.cmbLanguage.FindStringExact(WindLDROptionsData.Instance.StartupLanguage);
                this.cmbLanguage.SelectedIndex = (index == -1) ? 0 : index;
            }
            else
            {
                if (this.cmbLanguage.Items.Count > 0)
                {
                    // Japanese was added first, so this resolves to index 0.
                    this.cmbLanguage.SelectedIndex = this.cmbLanguage.FindStringExact(Languages.Japanese.ToString());
                }
            }
        }

        /// <summary>
        /// Restores the user web page settings to the designer defaults (monitoring on, 1000
        /// interval, trend factor 3) and reselects the system top page and the startup language.
        /// </summary>
        public void InitializeCustomHTMLSettings()
        {
            chkDataRegMonitoring.Checked = true;
            nudMonitoringInterval.Value = 1000;
            nudTrendMonitorInterval.Value = 3;

            // FindString is a prefix match, so it returns the first item whose text starts with
            // the system top page string. With the fixed entries that is index 1.
            cmbRedirectTarget.SelectedIndex = cmbRedirectTarget.FindString(XMLResourceManager.Default.GetMLString("SYSTEM_WEB_TOP_PAGE"));

            if (this.cmbLanguage.Items.Count > 0)
            {
                int index = this.cmbLanguage.FindStringExact(WindLDROptionsData.Instance.StartupLanguage);
                // When no item matches the startup language exactly, index 0 (Japanese) is
                // selected.
                this.cmbLanguage.SelectedIndex = (index == -1) ? 0 : index;
            }
        }

        /// <summary>
        /// Returns whether some invalid data has been encountered
        /// </summary>
        /// <returns></returns>
        public bool ValidateData(UctrlWebServer.ModuleTypeUsed moduleTypeUsed)
        {
            // With the web server disabled, nothing is checked, including the SSL panel, and the
            // result is true.
            if (this.chkEnableWebServer.Checked)
            {
                //1. user name
                if (string.IsNullOrEmpty(this.txtWebServerUserName.Text))
                {
                    // Each failure follows the same pattern: record the control to focus, show an
                    // error box, return false. Only the first problem found is reported.
                    this._focusErrorCtrl = () => { this.txtWebServerUserName.Focus(); };
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_USER_NAME_IS_NOT_CORRECT"), XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    return false;
                }
                else if (!GlobalFunctions.IsAlphaNumericString(this.txtWebServerUserName.Text))
                {
                    this._focusErrorCtrl = () => { this.txtWebServerUserName.Focus(); };
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("ALPHA_NUMERIC_ONLY"), XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    return false;
                }

                //2. password
                if (!GlobalFunctions.IsAlphaNumericString(this.txtwebServerPassword.Text))
                {
                    // Alphanumeric is tested before emptiness, so an empty password reaches the
                    // second check only if IsAlphaNumericString accepts an empty string.
                    this._focusErrorCtrl = () => { this.txtwebServerPassword.Focus(); };
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("ALPHA_NUMERIC_ONLY"), XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    return false;
                }
                else if (string.IsNullOrEmpty(this.txtwebServerPassword.Text))
                {
                    this._focusErrorCtrl = () => { this.txtwebServerPassword.Focus(); };
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_PASSWORD_IS_NOT_CORRECT"), XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    return false;
                }
                else if (!GlobalFunctions.IsPrintableAsciiString(this.txtwebServerPassword.Text))
                {
                    // Checked after the alphanumeric test, so this message appears only for text
                    // the first test accepts but that is not printable ASCII.
                    this._focusErrorCtrl = () => { this.txtwebServerPassword.Focus(); };
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("ONLY_ASCII_CHARACTERS_CAN_BE_USED"), XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    return false;
                }

                //multiple used mode
                if (this.chkAccountModeMulti.Checked && this.ladder.UserAccountList.GetUserAccountList().Count == 0)
                {
                    // Reads the ladder stored by Initialize. Focus goes to the password box even
                    // though it is disabled in multi-account mode.
                    this._focusErrorCtrl = () => { this.txtwebServerPassword.Focus(); };
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("USER_ACCOUNT_NOT_REGISTERED_0"), XMLResourceManager.Default.GetMLString("IDS_WINDLDR"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                //4. System Web Page
                if (this.chkUseSystemWebPage.Checked == false &&
                    (this.cmbRedirectTarget.SelectedIndex == this.cmbRedirectTarget.Items.IndexOf(XMLResourceManager.Default.GetMLString("SYSTEM_WEB_TOP_PAGE"))))
                {
                    // Rejects the system top page as the redirect target when system web pages are
                    // turned off. IndexOf is an exact match on the same resource string added in
                    // InitializeOptions.
                    this._focusErrorCtrl = () => { this.txtwebServerPassword.Focus(); };
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("SYSTEM_WEB_TOP_CANNNOT_BE_SELECTED_0"), XMLResourceManager.Default.GetMLString("IDS_WINDLDR"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // Web Page Editor
                if (this.chkUseWebPageEditor.Checked == false)
                {
                    // Decides whether existing web-editor pages would be discarded. The prompt
                    // below is shown only when this ends up false.
                    bool usesCustomHtml = true;
                    if (GlobalFunctions.IsFC6ABook(GlobalFunctions.PLCType))
                    {
                        // If the function area settings are not the FC6A book type, validation
                        // fails without showing any message.
                        FAS_FC6A_Book fasFc6aBook = ladder.GetPlc().GetFunctionAreaSettings() as FAS_FC6A_Book;

                        if (fasFc6aBook == null)
                        {
                            return false;
                        }

                        // For a CPU module this asks IsWebPageEditorUsed. For any other module
                        // type it asks IsWebPageEditorUsedCPU.
                        if (moduleTypeUsed == ModuleTypeUsed.CPU)
                        {
                            if (!fasFc6aBook.IsWebPageEditorUsed())
                            {
                                usesCustomHtml = false;
                            }
                        }
                        else
                        {
                            if (!fasFc6aBook.IsWebPageEditorUsedCPU())
                            {
                                usesCustomHtml = false;
                            }
                        }
                    }
                    else
                    {
                        // This block is only entered when the editor box is unchecked, so outside
                        // FC6A this always yields false.
                        usesCustomHtml = this.chkUseWebPageEditor.Checked;
                    }

                    if (!usesCustomHtml)
                    {
                        // Builds <project folder>\CustomHTML\viewer\setting\ from the ladder's
                        // file name, using the same path layout that InitializeOptions strips page
                        // names from.
                        string settingFolder = GlobalFunctions.AppendDirectorySeparator(System.IO.Path.GetDirectoryName(this.ladder.FileName)) +
                            GlobalFunctions.AppendDirectorySeparator("CustomHTML") +
                            GlobalFunctions.AppendDirectorySeparator("viewer") +
                            GlobalFunctions.AppendDirectorySeparator("setting");

                        System.IO.DirectoryInfo settingDir = new System.IO.DirectoryInfo(settingFolder);

                        if (settingDir.Exists)
                        {
                            System.IO.FileInfo[] fiArr = settingDir.GetFiles();
                            foreach (System.IO.FileInfo fi in fiArr)
                            {
                                // The extension comparison is case-sensitive and includes the dot,
                                // so only files ending exactly in ".page" trigger the prompt.
                                if (fi.Extension == ".page")
                                {
                                    if (DialogResult.No == MessageBox.Show(XMLResourceManager.Default.GetMLString("QUESTION_MSG_ALL_WEB_DELETE_0", "All web pages created with the web page editor and imported images and videos will be deleted. OK to continue?")
                                        , XMLResourceManager.Default.GetMLString("IDS_WINDLDR_TITLE", "WindLDR"),
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                    {
                                        // Answering No cancels validation. No focus action is set,
                                        // so FocusError keeps its previous delegate.
                                        return false;
                                    }

                                    // One matching file is enough to ask, so the user sees at most
                                    // one prompt, and a Yes continues to the SSL check.
                                    break;
                                }
                            }
                        }
                    }
                }

                // Once every check on this panel passes, the outcome is whatever the SSL panel's
                // own validation returns.
                return this.uctrlWebServerSSL.ValidateData();
            }
            else
            {
                return true;
            }
        }

        #endregion

        #region private events
        private void btnSettingMultipleUser_Click(object sender, EventArgs e)
        {
            // Clones are edited so that cancelling the dialog leaves the ladder's lists untouched.
            IUserAccountSettingTable userAccountList = this.ladder.UserAccountList.Clone();
            IWebAccessSettingTable webAccessList = this.ladder.WebAccessList.Clone();
            using (UserAccountSettingsDialog dlgSetting =
                new UserAccountSettingsDialog(userAccountList, webAccessList, this.chkUseSystemWebPage.Checked, this.chkUseWebPageEditor.Checked))
            {
                if (dlgSetting.ShowDialog() == DialogResult.OK)
                {
                    // Only on OK are the edited clones written back, replacing the ladder's
                    // previous list objects.
                    this.ladder.UserAccountList = userAccountList;
                    this.ladder.WebAccessList = webAccessList;
                }
            }
        }
        /// <summary>
        /// Works as a radio pair with chkAccountModeMulti. Checking single clears multi, disables
        /// Configure and enables the name and password fields.
        /// </summary>
        private void chkAccountModeSingle_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            if (this.chkAccountModeSingle.Checked)
            {
                this.chkAccountModeMulti.Checked = false;
                this.btnSettingMultipleUser.Enabled = false;
                this.lblWebServerUserName.Enabled = this.txtWebServerUserName.Enabled = true;
                this.lblWebServerPassword.Enabled = this.txtwebServerPassword.Enabled = true;
            }
            else
            {
                this.btnSettingMultipleUser.Enabled = true;
                this.lblWebServerUserName.Enabled = this.txtWebServerUserName.Enabled = false;
                this.lblWebServerPassword.Enabled = this.txtwebServerPassword.Enabled = false;
            }
        }

        /// <summary>
        /// Mirror of the single-account handler. Checking multi clears single, enables Configure
        /// and disables the name and password fields.
        /// </summary>
        private void chkAccountModeMulti_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            if (this.chkAccountModeMulti.Checked)
            {
                this.chkAccountModeSingle.Checked = false;
                this.btnSettingMultipleUser.Enabled = true;
                this.lblWebServerUserName.Enabled = this.txtWebServerUserName.Enabled = false;
                this.lblWebServerPassword.Enabled = this.txtwebServerPassword.Enabled = false;
            }
            else
            {
                this.btnSettingMultipleUser.Enabled = false;
                this.lblWebServerUserName.Enabled = this.txtWebServerUserName.Enabled = true;
                this.lblWebServerPassword.Enabled = this.txtwebServerPassword.Enabled = true;
            }
        }
        /// <summary>
        /// Cascades the master switch. Disabling turns off every dependent control; enabling
        /// restores each one according to its controlling checkbox.
        /// </summary>
        private void chkEnableWebServer_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            this.lblWebServerPort.Enabled = this.nudWebServerPort.Enabled = this.chkEnableWebServer.Checked;

            if (!this.chkEnableWebServer.Checked)
            {
                this.lblWebServerUserName.Enabled = this.txtWebServerUserName.Enabled =
                    this.lblWebServerPassword.Enabled = this.txtwebServerPassword.Enabled =
                    this.chkAccountModeSingle.Enabled = this.chkAccountModeMulti.Enabled = this.btnSettingMultipleUser.Enabled =
                    this.chkDataRegMonitoring.Enabled = this.lblMonitoringInterval.Enabled = this.nudMonitoringInterval.Enabled =
                    this.lblTrendMonitorInterval.Enabled = this.nudTrendMonitorInterval.Enabled = this.lblTrendMonitorIntervalUnit.Enabled =
                    this.lblRedirectTarget.Enabled = this.cmbRedirectTarget.Enabled = this.chkUseSystemWebPage.Enabled =
                    this.lblLanguage.Enabled = this.cmbLanguage.Enabled =
                    this.chkUseWebPageEditor.Enabled =
                    false;
            }
            else
            {
                // In single mode the credential fields come back, and Configure keeps the disabled
                // state set when the server was switched off.
                if (this.chkAccountModeSingle.Checked)
                {
                    this.lblWebServerUserName.Enabled = this.txtWebServerUserName.Enabled =
                        this.lblWebServerPassword.Enabled = this.txtwebServerPassword.Enabled =
                        this.chkAccountModeSingle.Enabled = this.chkAccountModeMulti.Enabled = this.chkEnableWebServer.Checked;
                }
                else
                {
                    // In multi mode Configure is re-enabled and the credential fields stay
                    // disabled.
                    this.chkAccountModeSingle.Enabled = this.chkAccountModeMulti.Enabled =
                        this.btnSettingMultipleUser.Enabled = this.chkEnableWebServer.Checked;
                }

                // The interval controls follow the monitoring checkbox rather than the master
                // switch, so they stay disabled if monitoring is off.
                this.lblMonitoringInterval.Enabled = this.nudMonitoringInterval.Enabled =
                this.lblTrendMonitorInterval.Enabled = this.nudTrendMonitorInterval.Enabled =
                this.lblTrendMonitorIntervalUnit.Enabled = this.chkDataRegMonitoring.Checked;

                // The language combo follows the system web page option. For example, enabling the
                // server with that option unchecked leaves it disabled.
                this.lblLanguage.Enabled = this.cmbLanguage.Enabled = this.chkUseSystemWebPage.Checked;

                this.chkDataRegMonitoring.Enabled =
                this.chkUseSystemWebPage.Enabled =
                this.lblRedirectTarget.Enabled = this.cmbRedirectTarget.Enabled =
                this.chkUseWebPageEditor.Enabled = this.chkEnableWebServer.Checked;
            }

            // The SSL panel and the CGI option are updated on both branches, after the cascade
            // above.
            this.uctrlWebServerSSL.Enabled = this.chkEnableWebServer.Checked;
            this.chkRequireUserNamePWBeforeCGI.Enabled = this.chkEnableWebServer.Checked;
        }

        /// <summary>
        /// Enables the monitoring interval, trend factor and their labels only while monitoring is
        /// checked.
        /// </summary>
        void chkDataRegMonitoring_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            this.lblTrendMonitorIntervalUnit.Enabled = this.nudTrendMonitorInterval.Enabled =
                this.lblTrendMonitorInterval.Enabled = this.lblMonitoringInterval.Enabled = this.nudMonitoringInterval.Enabled =
                this.chkDataRegMonitoring.Checked;
        }

        private void chkUseSystemWebPage_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            this.lblLanguage.Enabled = this.cmbLanguage.Enabled = this.chkUseSystemWebPage.Checked;
        }

        private void UctrlWebServer_Load(object sender, EventArgs e)
        {
            // Subscribes here rather than in the constructor. Each Load event adds another handler
            // to the SSL panel's event.
            this.uctrlWebServerSSL.CheckedChangeEventForChkAllowSSLConnect += this.uctrlWebServerSSL_CheckedChangeEventForChkAllowSSLConnect;
        }

        /// <summary>
        /// Swaps between the two default ports only when the current value is the other default.
        /// For example, enabling SSL turns 80 into 443, while a custom port such as 8080 is left as
        /// it is.
        /// </summary>
        private void uctrlWebServerSSL_CheckedChangeEventForChkAllowSSLConnect(object sender, UctrlWebServerSSL.EventArgsForChecked e)
        {
            if (e.Checked)
            {
                if (this.nudWebServerPort.Value == 80)
                {
                    this.nudWebServerPort.Value = 443;
                }
            }
            else
            {
                if (this.nudWebServerPort.Value == 443)
                {
                    this.nudWebServerPort.Value = 80;
                }
            }
        }
        #endregion

        /// <summary>
        /// Together with the next handler, keeps the two location radios mutually exclusive. Only
        /// the act of checking one clears the other.
        /// </summary>
        private void rdoCPUModule_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            if (this.rdoCPUModule.Checked)
            {
                this.rdoSDMemoryCard.Checked = false;
            }
        }

        private void rdoSDMemoryCard_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            if (this.rdoSDMemoryCard.Checked)
            {
                this.rdoCPUModule.Checked = false;
            }
        }

        private void cmbRedirectTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indices 0 and 1 are the fixed entries from InitializeOptions. For those the location
            // is forced to the CPU module and cannot be changed.
            if (this.cmbRedirectTarget.SelectedIndex == 0 || this.cmbRedirectTarget.SelectedIndex == 1)
            {
                this.rdoCPUModule.Checked = true;
                this.rdoCPUModule.Enabled = this.rdoSDMemoryCard.Enabled = false;
            }
            else
            {
                // For a user or viewer page both radios become selectable again, and the current
                // choice is kept.
                this.rdoCPUModule.Enabled = this.rdoSDMemoryCard.Enabled = true;
            }
        }

        /// <summary>
        /// HMI makes Initialize hide the SSL panel and the CGI option. ValidateData passes this
        /// value into its FC6A web page editor check.
        /// </summary>
        public enum ModuleTypeUsed
        {
            HMI = 0,
            CPU = 1,
        }
    }
}
