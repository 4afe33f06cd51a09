/*
 * Edits an FC6A HMI module's settings in a tabbed dialog whose five pages (LCD, network, email,
 * connections, web server) are user controls hosted in the tab panels. The constructor copies the
 * Modbus table and remote host list so the connections tab edits copies, and the load handler
 * snapshots the settings object before filling every tab from it. OK validates, pulls all tab data
 * back into the settings object and raises GetFC6AFASEvent with it. Cancel, or closing the window
 * any other way, rolls back to the snapshot. Side buttons and FASTab values both reach a page
 * through btnItem_Click.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DialogManager.HMI;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.TagManager;

namespace WindLDR.DialogManager
{
    public partial class HMIModuleDialog : FASDialog
    {
        /// <summary>
        /// Settings object the tabs read from and write to. It is declared as FAS, but every use
        /// here casts it to FAS_FC6A, so the constructor's cast is what guarantees that type.
        /// </summary>
        protected FAS objFAS;

        /// <summary>
        /// Flag to determine whether the OK button has been clicked.
        /// </summary>
        protected bool isBtnOKClicked = false;

        /// <summary>
        /// Flag to determine whether the Cancel button has been clicked
        /// </summary>
        protected bool isBtnCancelClicked = false;

        /// <summary>
        /// Set to false by a failed OK so that OK skips Close. It is reset to true in the same
        /// handler, so each click starts from true.
        /// </summary>
        protected bool canCloseBaseForm = true;

        /// <summary>
        /// The constructor replaces this default instance with the provider it is given. The email
        /// and web server tabs use that provider.
        /// </summary>
        private ITagProvider tagManager = new TagProvider();

        /// <summary>
        /// The connections tab edits this deep copy, so its changes don't touch the caller's list
        /// until something copies them back.
        /// </summary>
        private IRemoteHostList remoteHostListLocal = null;
        /// <summary>
        /// Reference to the caller's list, passed in by ref and kept apart from the working copy.
        /// </summary>
        private IRemoteHostList remoteHostListActual = null;

        /// <summary>
        /// Each tab is a user control created with the dialog and docked into its panel by
        /// InitializeUserControl.
        /// </summary>
        private NetworkSettingsTab networkSettingsTab = new NetworkSettingsTab();
        private ConnectionSettingsTab connectionSettingsTab = new ConnectionSettingsTab();
        private LCDSettingsTab lcdSettingsTab = new LCDSettingsTab();
        private EmailSettingsTab emailSettingsTab = new EmailSettingsTab();
        private WebServerTab webServerTab = new WebServerTab();

        /// <summary>
        /// Working copy handed by ref to the connections tab. The empty table is replaced in the
        /// constructor.
        /// </summary>
        private Hashtable htModbusInfoLocal = new Hashtable();
        /// <summary>
        /// The caller's own Modbus table, kept as given.
        /// </summary>
        private Hashtable htModbusInfoActual = new Hashtable();

        public HMIModuleDialog(IFunctionAreaSettings functionAreaSettings, FASTab selectedTab, Hashtable modbusInfo, ref IRemoteHostList remoteHostList, ITagProvider tagManagerProvider, global::CommonInterfaces.IProgramEditor program, System.Boolean isEmailConfigured)
        {
            // The designer must run first: InitializeUserControl adds the tabs into panels that
            // InitializeComponent creates.
            InitializeComponent();

            this.tagManager = tagManagerProvider;

            MultiLanguage lMS = MultiLanguage.Default;
            // The cast throws InvalidCastException unless the caller passes an FAS_FC6A, including
            // its subclasses such as FAS_FC6A_Book used below.
            this.objFAS = (FAS_FC6A)functionAreaSettings;
            ((FAS_FC6A)objFAS).IsOpenedFromHMIModule = true;
            this.htModbusInfoActual = modbusInfo;
            // Hashtable.Clone is shallow: keys and values are shared, but adding or removing
            // entries in the copy leaves the caller's table as it was.
            this.htModbusInfoLocal = (Hashtable)modbusInfo.Clone();
            this.remoteHostListActual = remoteHostList;
            this.remoteHostListLocal = remoteHostList.DeepClone();

            InitializeUserControl();
            // Runs after the tabs are hosted, so their controls are in the form when its strings
            // are translated.
            lMS.UpdateStrings(this);

            // Gets the local copies by ref, so any reassignment made by the tab is visible through
            // this dialog's fields.
            this.connectionSettingsTab.Initialize(tagManagerProvider, program, ref htModbusInfoLocal, ref remoteHostListLocal, this.objFAS);

            if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
            {
                // On FC6A Book Standard CPUs, if the settings already hold CPU email settings, the
                // tab is told email is not configured, whatever the caller passed.
                this.emailSettingsTab.IsEmailConfigured = ((FAS_FC6A_Book)objFAS).ExistEmailSettingsCPU() ? false : isEmailConfigured;
            }
            else
            {
                this.emailSettingsTab.IsEmailConfigured = isEmailConfigured;
            }
            this.webServerTab.Initialize(this.tagManager, (ILadder)program, UctrlWebServer.ModuleTypeUsed.HMI);

            // Stored only. The load handler always opens the LCD tab.
            this.defaultTab = selectedTab;
        }

        protected FASTab defaultTab;

        private void InitializeUserControl()
        {
            // Hosts one tab control in its panel with a white background at the origin, named for
            // lookup, sized to the tab control's client area at the time of this call.
            Action<UserControl, TabControlPanel, string> initialize = (UserControl uctrl, TabControlPanel panel, string name) =>
            {
                panel.Controls.Add(uctrl);

                uctrl.BackColor = Color.White;
                uctrl.Location = new Point(0, 0);
                uctrl.Margin = new Padding(0);
                uctrl.Name = name;
                uctrl.Size = tbcBaseDialog.ClientSize;
            };

            initialize(this.lcdSettingsTab, this.tbCtrlPanelLCDSettings, "uctrlLCDSettings");
            initialize(this.networkSettingsTab, this.tbCtrlPanelNetwork, "uctrlNetwork");
            // Hides the D8303 and D8630 entries on the network tab for this dialog.
            networkSettingsTab.HideD8303AndD8630();

            initialize(this.emailSettingsTab, this.tbCtrlPanelEmail, "uctrlEmail");
            initialize(this.connectionSettingsTab, this.tbCtrlPanelConnections, "uctrlConnections");
            initialize(this.webServerTab, this.tbCtrlPanelWebServer, "uctrlWebServer");

            // Clearing before adding leaves the side panel with exactly these five buttons, in
            // this order.
            itemPanellFASTabs.Items.Clear();
            itemPanellFASTabs.Items.AddRange(new BaseItem[] {
                btnLCDSettings,
                btnNetwork,
                btnEmail,
                btnConnections,
                btnWebServer,
            });
        }

        /// <summary>
        /// Raised by OK with the updated settings object. It is invoked without a null check, so a
        /// handler must be attached before OK is clicked or the call throws.
        /// </summary>
        public event GetFC6AFASDelegate GetFC6AFASEvent;

        /// <summary>
        /// Copies the settings into every tab. The network and connections tabs are filled only for
        /// Brick Standard, Brick CAN and Book CPUs, matching the CPU types for which the load
        /// handler leaves those tabs visible.
        /// </summary>
        protected void SetControlData()
        {
            this.lcdSettingsTab.SetData((FAS_FC6A)objFAS);

            if (GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType)
                || GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType)
                || GlobalFunctions.IsFC6ABook(GlobalFunctions.PLCType)
            )
            {
                this.networkSettingsTab.SetData((FAS_FC6A)objFAS);
            }

            this.emailSettingsTab.SetData((FAS_FC6A)objFAS, tagManager);

            if (GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType)
                || GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType)
                || GlobalFunctions.IsFC6ABook(GlobalFunctions.PLCType)
                )
            {
                this.connectionSettingsTab.SetData((FAS_FC6A)objFAS);
            }

            this.webServerTab.SetData((FAS_FC6A)objFAS);
        }

        /// <summary>
        /// Mirror of SetControlData: reads each tab back into the settings object under the same
        /// CPU test, so a hidden tab is neither filled nor read.
        /// </summary>
        protected void GetControlData()
        {
            this.lcdSettingsTab.GetData((FAS_FC6A)objFAS);

            if (GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType)
                || GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType)
                || GlobalFunctions.IsFC6ABook(GlobalFunctions.PLCType)
            )
            {
                this.networkSettingsTab.GetData((FAS_FC6A)objFAS);
            }

            this.emailSettingsTab.GetData((FAS_FC6A)objFAS);

            if (GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType)
                || GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType)
                || GlobalFunctions.IsFC6ABook(GlobalFunctions.PLCType)
                )
            {
                this.connectionSettingsTab.GetData((FAS_FC6A)objFAS);
            }

            this.webServerTab.GetData((FAS_FC6A)objFAS);

            // Must come last: it commits the data members the tabs just wrote into the stored
            // settings.
            this.objFAS.DataMembersToFAS();
        }

        /// <summary>
        /// Only the email and web server tabs are checked, in that order. The first failure
        /// switches to its page and focuses the bad field, so the user sees one error at a time.
        /// Any exception shows a generic message and counts as invalid.
        /// </summary>
        protected bool CheckDataValidation()
        {
            try
            {
                if (!this.emailSettingsTab.ValidateData())
                {
                    this.SelectTab(this.btnEmail, this.tbpEmail);
                    this.emailSettingsTab.FocusError();
                    return false;
                }

                if (!this.webServerTab.ValidateData(UctrlWebServer.ModuleTypeUsed.HMI))
                {
                    this.SelectTab(this.btnWebServer, this.tbpWebServer);
                    this.webServerTab.FocusError();
                    return false;
                }
            }
            catch (System.Exception)
            {
                MessageBox.Show("Input data not correct.", XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Resets HMI settings to defaults while keeping analog cartridge data, cartridge types,
        /// expansion modules and auto-ping data.
        /// </summary>
        protected void btnDefault_Click(object sender, EventArgs e)
        {
            Byte[] bDataHeader_CC_1 = new byte[16];
            Byte[] bDataHeader_CC_2 = new byte[16];
            Byte[] bDataHeader_CC_3 = new byte[16];

            bDataHeader_CC_1 = this.objFAS.AnalogCartridgesSettings1;
            bDataHeader_CC_2 = this.objFAS.AnalogCartridgesSettings2;
            bDataHeader_CC_3 = this.objFAS.AnalogCartridgesSettings3;
            String strSelectedAnalogCatridgeType1 = this.objFAS.SelectedAnalogCatridgeType1;
            String strSelectedAnalogCatridgeType2 = this.objFAS.SelectedAnalogCatridgeType2;
            String strSelectedAnalogCatridgeType3 = this.objFAS.SelectedAnalogCatridgeType3;
            // Saved before the reset so it can be put back after InitializeHMISettings clears it.
            byte[] allExpansionModuleSettings = ((FAS_FC6A)this.objFAS).PreserveAllExpansionModules();
            byte[] autoPingData = ((FAS_FC6A)this.objFAS).PreserveAutoPingData();

            ((FAS_FC6A)this.objFAS).InitializeHMISettings();

            // Refreshes the tabs from the defaults before the saved fields are restored, so the
            // restore changes only the settings object, not what the tabs show.
            this.SetControlData();
            // The custom HTML settings are reset on the web server tab itself, apart from
            // SetControlData.
            webServerTab.InitializeCustomHTMLSettings();

            this.objFAS.AnalogCartridgesSettings1 = bDataHeader_CC_1;
            this.objFAS.AnalogCartridgesSettings2 = bDataHeader_CC_2;
            this.objFAS.AnalogCartridgesSettings3 = bDataHeader_CC_3;
            this.objFAS.SelectedAnalogCatridgeType1 = strSelectedAnalogCatridgeType1;
            this.objFAS.SelectedAnalogCatridgeType2 = strSelectedAnalogCatridgeType2;
            this.objFAS.SelectedAnalogCatridgeType3 = strSelectedAnalogCatridgeType3;
            ((FAS_FC6A)this.objFAS).RestoreAllExpansionModules(allExpansionModuleSettings);
            ((FAS_FC6A)this.objFAS).RestoreAutoPingData(autoPingData);
        }

        protected void btnDialogOK_Click(object sender, EventArgs e)
        {
            int iIndx = 0;

            // If validation fails, the tab names are checked again and the form stays open,
            // because canCloseBaseForm is false at the test below.
            if (!CheckDataValidation())
            {
                this.emailSettingsTab.CheckTagNameForTextBox();
                this.canCloseBaseForm = false;
            }
            else
            {
                this.GetControlData();
                // Must run after GetControlData so the simulator's COM settings are built from the
                // values just read back from the tabs.
                this.objFAS.InitializeCOMSettingsForSimulator();

                GetFC6AFASEvent(this.objFAS);

                // Marks the project as changed only when the data passed validation.
                this.objFAS.IsModified = true;
            }

            if (iIndx == 0 && this.canCloseBaseForm)
            {
                this.isBtnOKClicked = true;
                this.Close();
            }
            else
            {
                // Reset so the next OK click is judged afresh.
                this.canCloseBaseForm = true;
            }
        }

        protected void btnDialogCancel_Click(object sender, EventArgs e)
        {
            // Rolls back to the snapshot taken on load. The flag stops FormClosing from restoring
            // a second time.
            this.objFAS.RestoreFASData();
            this.isBtnCancelClicked = true;
            this.canCloseBaseForm = true;
            this.Close();
        }

        /// <summary>
        /// Picks a help topic and help file from the selected tab. For any other tab it uses the
        /// general topic in the PLC help file. The arguments are not read, which lets the F1
        /// handler pass nulls.
        /// </summary>
        protected void HMIModuleDialog_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int iMapID;
            HelpFileType helpFileType = HelpFileType.PLC_HELP_FILE;

            if (tbcBaseDialog.SelectedTab == tbpNetwork)
            {
                iMapID = 870;
                helpFileType = HelpFileType.WLRNWB_HELP_FILE;
            }
            else if (tbcBaseDialog.SelectedTab == tbpConnections)
            {
                iMapID = 871;
                helpFileType = HelpFileType.WLRNWB_HELP_FILE;
            }
            else if (tbcBaseDialog.SelectedTab == tbpLCDSettings)
            {
                iMapID = 885;
                helpFileType = HelpFileType.PLC_HELP_FILE;
            }
            else if (tbcBaseDialog.SelectedTab == tbpEmail)
            {
                iMapID = 901;
                helpFileType = HelpFileType.WLRNWB_HELP_FILE;
            }
            else if (tbcBaseDialog.SelectedTab == tbpWebServer)
            {
                iMapID = 902;
                helpFileType = HelpFileType.WLRNWB_HELP_FILE;
            }
            else
            {
                iMapID = 111;
            }

            GlobalFunctions.ShowHelp(this, helpFileType, iMapID);
        }

        private void HMIModuleDialog_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                // Snapshot that Cancel and FormClosing restore. It is skipped in the designer,
                // where no settings object exists.
                this.objFAS.StoreFASData();
            }

            this.FillFASTabButtonsList();

            if (!GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType)
                && !GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType)
                && !GlobalFunctions.IsFC6ABook(GlobalFunctions.PLCType))
            {
                // For other CPU types these two pages are hidden, both their buttons and their
                // tabs, which matches the CPU tests in SetControlData and GetControlData.
                this.btnConnections.Visible = this.tbpConnections.Visible = false;
                this.btnNetwork.Visible = this.tbpNetwork.Visible = false;
            }

            this.btnWebServer.Visible = true;
            // With the network button hidden on some CPUs, no divider is drawn above it.
            this.btnNetwork.BeginGroup = false;

            XMLResourceManager lMS = XMLResourceManager.Default;

            this.Text = lMS.GetMLString("HMI_MODULE_CONFIGURATION", "HMI Module Configuration");

            this.SetControlData();

            // Always opens on the LCD settings page.
            this.SelectTab(sender, e, FASTab.HMI_MODURICA_LCD_SETTINGS_TAB);

            // Runs after SetControlData, so the check sees the tag names just loaded into the
            // email tab.
            this.emailSettingsTab.CheckTagNameForTextBox();
        }

        /// <summary>
        /// Registers the five buttons in the base dialog's list.
        /// </summary>
        protected void FillFASTabButtonsList()
        {
            this.listFASTabButtons.Add(this.btnLCDSettings);
            this.listFASTabButtons.Add(this.btnNetwork);
            this.listFASTabButtons.Add(this.btnEmail);
            this.listFASTabButtons.Add(this.btnConnections);
            this.listFASTabButtons.Add(this.btnWebServer);
        }

        /// <summary>
        /// Turns a FASTab value into a click on its side button. The web server settings and
        /// refresh values, like unknown ones, change nothing.
        /// </summary>
        protected void SelectTab(object sender, EventArgs e, FASTab tabToSelect)
        {
            switch (tabToSelect)
            {
                case FASTab.HMI_MODURICA_NETWORK_SETTINGS_TAB:
                    this.btnItem_Click(this.btnNetwork, e);
                    break;
                case FASTab.HMI_MODURICA_CONNECTION_SETTINGS_TAB:
                    this.btnItem_Click(this.btnConnections, e);
                    break;
                case FASTab.HMI_MODURICA_LCD_SETTINGS_TAB:
                    this.btnItem_Click(this.btnLCDSettings, e);
                    break;
                case FASTab.HMI_MODURICA_EMAIL_SETTINGS_TAB:
                    this.btnItem_Click(this.btnEmail, e);
                    break;
                case FASTab.WEBSERV_FILE_SYS_TAB:
                    this.btnItem_Click(this.btnWebServer, e);
                    break;
                case FASTab.WEBSERV_SETTINGS_TAB:
                case FASTab.WEBSERV_ACS_REFRESH_TAB:
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Maps a side button to its tab and selects both through the base dialog's two-argument
        /// SelectTab. Any sender that is not a ButtonItem, or not one of the five buttons, is
        /// ignored.
        /// </summary>
        protected void btnItem_Click(object sender, EventArgs e)
        {
            ButtonItem bi = sender as ButtonItem;

            if (bi == null)
            {
                return;
            }
            else if (Object.Equals(bi, this.btnLCDSettings))
            {
                this.SelectTab(this.btnLCDSettings, this.tbpLCDSettings);
            }
            else if (Object.Equals(bi, this.btnNetwork))
            {
                this.SelectTab(this.btnNetwork, this.tbpNetwork);
            }
            else if (Object.Equals(bi, this.btnEmail))
            {
                this.SelectTab(this.btnEmail, this.tbpEmail);
            }
            else if (Object.Equals(bi, this.btnConnections))
            {
                this.SelectTab(this.btnConnections, this.tbpConnections);
            }
            else if (Object.Equals(bi, this.btnWebServer))
            {
                this.SelectTab(this.btnWebServer, this.tbpWebServer);
            }
        }

        /// <summary>
        /// To check whether the user click on the OK or Cancel button before closing.
        /// If it already process otherwise roll back to the original settings.
        /// </summary>
        private void FC6ABookFASDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Covers the window close button and Alt+F4: without an OK or Cancel first, the
            // snapshot is restored so edits are discarded.
            if (!this.isBtnCancelClicked && !this.isBtnOKClicked)
            {
                this.objFAS.RestoreFASData();
                this.canCloseBaseForm = true;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            //when press F1 show the help file
            if (keyData == Keys.F1)
            {
                // Returning true marks F1 as handled so the base form does not process it again.
                this.HMIModuleDialog_HelpButtonClicked(null, null);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected void frmInvalidate(object sender, EventArgs e)
        {
            // Invalidate marks the whole form dirty, and Refresh then repaints it at once instead
            // of waiting for the next paint message.
            this.Invalidate();
            this.Refresh();
        }

        private void HMIModuleDialog_Shown(object sender, EventArgs e)
        {
            // Focus is set on Shown, not Load, because the form's controls are visible only once
            // it has been shown.
            this.btnDialogOK.Focus();
        }
    }
}
