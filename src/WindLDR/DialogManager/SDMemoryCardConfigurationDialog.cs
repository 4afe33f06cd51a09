/*
 * Implements a WinForms dialog that configures what is written to or read from the PLC's SD memory
 * card: the ladder program with its download options, the MQTT broker settings, and the web server
 * SSL/TLS certificate files. The constructor takes in the program editor, symbol table and tag
 * provider, and restores the last choices from the WindLDR INI file. Depending on the operating
 * mode fixed at construction, it then shows only the General, MQTT or Server function pages. The
 * IsEnable predicates decide page visibility from the mode, the PLC's function area settings and
 * the current Download/Upload and combo selection, comparing the combo's localized text rather
 * than an index. The autoexec.ini import reads an existing card configuration file back into the
 * same controls.
 */
using System;
using global::CommonInterfaces;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Serialization;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using System.IO;
using System.Text.RegularExpressions;
using CommonClasses.DataClasses.ErrorLogHandler;
using WindLDR.Globals;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using System.Text;
using WindLDR.DataClasses;
using WLRNV4CommonDialog.MQTT.DataClasses;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces;
using WLRNV4CommonDialog.MQTT.Dialog;
using WLRNV4CommonDialog.MQTT.Interface;
using Globals;
using WLRNV4CommonDialog;
using WindLDR.DataClasses.PLCs;

namespace WindLDR.DialogManager
{
    public partial class SDMemoryCardConfigurationDialog : Form
    {
        /// <summary>
        /// What the dialog configures on the SD memory card: the PLC program, the MQTT settings or
        /// the server function.
        /// </summary>
        public enum OperatingMode
        {
            Program,
            MQTT,
            ServerFunction
        }

        public string EdgeNodeStr { get; set; }
        private INICollection iniCollection;
        private INIFile windLDRIniFile;
        private INIFile mqttIniFile;
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        private IProgramEditor programEditor;
        private WindLDR.CommonInterfaces.RungManagement.ILadder ladderProgram;
        private WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable;
        private WindLDR.CommonInterfaces.IZld zld;
        private WindLDR.CommonInterfaces.DialogManager.IDialogManager dialogManager;
        /// <summary>
        /// Optional callback supplied by the caller; it is null when the constructor's verify
        /// argument is omitted.
        /// </summary>
        private Func<bool> Verify;
        private string applicationPath = "";
        /// <summary>
        /// These paths start empty; makeCodFileName is filled only in Program mode, from the ladder
        /// file name.
        /// </summary>
        private string makeCodFileName = "";
        private string makeCmtFileName = "";
        /// <summary>
        /// Holds the MQTT settings edited in this dialog. The constructor clears it and sets only
        /// the broker type before the matching settings control is initialised from it.
        /// </summary>
        private MQTTTable mqttTable = new MQTTTable();
        /// <summary>
        /// A fresh certificate object that the constructor hands to the SSL certificate control in
        /// every mode.
        /// </summary>
        private CertificateInfo certificateInfoForServerFunction = new CertificateInfo();
        private WindLDR.CommonInterfaces.TagManager.ITagProvider tagManager;
        /// <summary>
        /// Readonly, so the mode cannot change after construction and every visibility check below
        /// can rely on it.
        /// </summary>
        private readonly SDMemoryCardConfigurationDialog.OperatingMode mode;
        /// <summary>
        /// Chooses which of the six broker settings controls and tabs is used; the constructor
        /// parameter defaults it to FlexNetwork4.
        /// </summary>
        private MQTTBasicSettings.BrokerTypes BrokerType;
        private const int MQTTiniLastedFormatVersion = 3;

        private System.ComponentModel.IContainer components;
        private LabelX lblDownloadFilename;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkAutomaticStartAfterDownload;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkKeepOutputDuringDownload;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkClearDeviceValuesAfterDownload;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkClearErrorAfterDownload;
        private ButtonX btnConfigure;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDownloadFilename;
        private ButtonX btnOK;
        private ButtonX btnCancel;
        private DevComponents.DotNetBar.Controls.TextBoxX txtUploadFilename;
        private ItemPanel panelButton;
        private ButtonItem btnGeneral;
        private ButtonItem btnMQTT;
        private DevComponents.DotNetBar.TabControl tabSDMemoryCardConfiguration;
        private TabControlPanel tabControlPanelGeneral;
        private PanelEx panelAction;
        private LabelX lblAction;
        private TabItem tabItemGeneral;
        private TabControlPanel tabControlPanelMQTT;
        private TabItem tabItemMQTT;
        private PanelEx panelZLDProjectUpload;
        private LabelX lblZLDProjectUpload;
        private PanelEx panelZLDProjectDownload;
        private LabelX lblZLDProjectDownload;
        private System.Windows.Forms.RadioButton rdoUpload;
        private System.Windows.Forms.RadioButton rdoDownload;
        private PanelEx panelDownloadOptions;
        private LabelX lblDownloadOptions;
        private System.Windows.Forms.RadioButton rdoUploadFromPLC1timeUpload;
        private System.Windows.Forms.RadioButton rdoCreateFromCurrentProject;
        private System.Windows.Forms.RadioButton rdoUseSerialNumberAsFileName;
        private System.Windows.Forms.RadioButton rdoSpecifiFileName;
        private ButtonX btnIniFile;
        private ButtonItem btnItemImportAutoexeIni;
        private ButtonItem btnItemImportMQTTBasicSettingsIni;
        private LabelX lblDownloadZLD;
        private LabelX lblUploadZLD;
        private LabelX lblMQTTBasicSettings;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbDownload;
        private PanelEx panelUserWebPage;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkSaveUserWebPages;
        private LabelX lblUserWebPage;
        private ButtonItem btnServerFunction;
        private TabControlPanel tabControlPanelServerFunction;
        private TabItem tabItemServerFunction;
        private LabelX lblWebServer;
        private PanelEx panelServerFunction;
        private UctrlWebServerSSLCertificate uctrlWebServerSSLCertificate;
        private System.Windows.Forms.Label lblWebServerLine;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkDeleteCertificateAndPriveteKeyAfterDL;
        private PanelEx panelMQTTDEleteFiles;
        public System.Windows.Forms.Label lblLine1;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkDeleteFiles;
        private DevComponents.DotNetBar.TabControl tabMQTTBasicSettings;
        private TabControlPanel tabControlPanel1;
        private TabItem tabItemBasic;
        private UctrlBasicSettings uctrlBasicSettings;
        private TabControlPanel tabControlPanel2;
        private TabItem tabItemAWS;
        private TabControlPanel tabControlPanel5;
        private TabItem tabItemAzureDPS;
        private TabControlPanel tabControlPanel4;
        private TabItem tabItemAzureX509;
        private TabControlPanel tabControlPanel3;
        private TabItem tabItemAzureSAS;
        private UctrlX509certificates uctrlX509certificates;
        private UctrlDPS uctrlDPS;
        private UctrlSharedAccessSignatures uctrlSharedAccessSignatures;
        private UctrlAWSIoTCore uctrlAWSIoTCore;
        private TabItem tabItemSparkPlugB;
        private TabControlPanel tabControlPanelSparkPlugB;
        private UctrlSparkPlugB uctrlSparkPlugB;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SDMemoryCardConfigurationDialog(IProgramEditor iProgramEditor, WindLDR.CommonInterfaces.TagManager.ISymbolTable iSymbolTable, WindLDR.CommonInterfaces.TagManager.ITagProvider tagManager, string exePath, OperatingMode mode, Func<bool> verify = null, MQTTBasicSettings.BrokerTypes brokerType = MQTTBasicSettings.BrokerTypes.FlexNetwork4)
        {
            // Controls must exist before anything below touches them, including the localisation
            // pass and the combo items.
            InitializeComponent();
            this.programEditor = iProgramEditor;
            // The editor object is also used as the ladder program. Casting through object means
            // the cast is checked only at run time, and it throws InvalidCastException if the
            // editor does not implement ILadder.
            this.ladderProgram = (WindLDR.CommonInterfaces.RungManagement.ILadder)(object)programEditor;
            this.symbolTable = iSymbolTable;
            this.applicationPath = exePath;

            this.iniCollection = INICollection.Instance;
            // The shared INI collection returns the WindLDR settings file whose SD Card
            // Configuration section LoadWindLDRini reads.
            this.windLDRIniFile = this.iniCollection.GetINIFile(LadderSerialiser.INIFilePath);
            this.Verify = verify;
            this.zld = new WindLDR.ConfigurationManagement.Zld();
            // The generic Zld instance is replaced by the interface that matches the currently
            // selected PLC type.
            this.zld = this.zld.GetInterface(GlobalFunctions.PLCType);
            this.dialogManager = new DialogManager.dialogManager();
            this.tagManager = tagManager;
            this.mode = mode;
            this.BrokerType = brokerType;

            // Applies the current language to the form's controls; the two import menu items are
            // then given their texts explicitly.
            MultiLanguage.Default.UpdateStrings(this);

            this.btnItemImportAutoexeIni.Text = xmlResourceManager.GetMLString("SD_CARD_CONFIG_IMPORT_AUTOEXEC.INI_0");
            this.btnItemImportMQTTBasicSettingsIni.Text = this.xmlResourceManager.GetMLString("SD_CARD_CONFIG_IMPORT_MQTT_BASIC_SETTINGS.INI_0");

            // The combo lists what a download writes: the PLC program always, MQTT and server
            // function files only when the PLC and project allow them, and All last. For example,
            // with MQTT allowed but SSL/TLS not, the items are PLC program, MQTT basic settings
            // and All.
            this.cmbDownload.Items.Add(XMLResourceManager.Default.GetMLString("SD_CARD_CONFIG_PLC_PROGRAM_0"));
            if (this.IsEnableMQTTSetting())
            {
                this.cmbDownload.Items.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("MQTT_MQTT_BASIC_SETTINGS_0"));
            }
            if (this.IsEnabledUsingSDWebServerSSLTLS())
            {
                this.cmbDownload.Items.Add(XMLResourceManager.Default.GetMLString("FILES_FOR_SERVER_FUNCTION_0", "Files for Server function"));
            }
            this.cmbDownload.Items.Add(XMLResourceManager.Default.GetMLString("ALL_0"));
            // All is preselected, so the predicates that compare cmbDownload.Text see All until
            // the user changes it.
            this.cmbDownload.Text = XMLResourceManager.Default.GetMLString("ALL_0");

            // Must run before IsEnableMQTTTab below, which reads rdoDownload.Checked as restored
            // here.
            this.LoadWindLDRini();

            this.panelZLDProjectUpload.Dock = DockStyle.Fill;
            if (this.IsEnableMQTTTab())
            {
                // The table is cleared and only the broker type is set, so the settings control
                // starts from default values for that broker.
                this.mqttTable.Clear();
                this.mqttTable.BasicSettings.BrokerType = this.BrokerType;
                var ctrl = this.GetMQTTBasicSettingsControl(this.BrokerType);
                ctrl.InitializeSettings(this.mqttTable);
                // The tab host is sized to the chosen broker control; for AWSIoTCore it takes the
                // AWS control's height.
                this.tabMQTTBasicSettings.Height = this.GetMQTTSettingsHeight(this.BrokerType);
                this.ChangeMQTTBasicSettingsTab(this.BrokerType);
            }

            // Program mode needs ladderProgram and symbolTable, both assigned above, to prepare
            // comment download data and convert the ladder.
            if (this.mode == OperatingMode.Program)
            {
                // A stored value of 1 passes true to UpdateCommentDownloadData. Any other value
                // passes false, including the default 0 when the key is missing.
                int value = this.windLDRIniFile.ReadValue("Program Download Dialog", "Comment Download_Exclude_SDR_SIR", 0);
                this.ladderProgram.UpdateCommentDownloadData(this.symbolTable, (1 == value));
                // The .cod name sits next to the ladder file; C:\Work\Line1 with any extension
                // gives C:\Work\Line1.cod.
                this.makeCodFileName = Path.ChangeExtension(this.ladderProgram.FileName, ".cod");
                this.ConvertLadder(this.programEditor.GetDownloadCommentStatus());
            }
            else if (this.mode == OperatingMode.MQTT)
            {
                // In MQTT mode only the MQTT basic settings import stays visible in the INI menu,
                // and the autoexec.ini import is hidden.
                foreach (ButtonItem item in this.btnIniFile.SubItems)
                {
                    item.Visible = item == this.btnItemImportMQTTBasicSettingsIni;
                }
                // Only the MQTT page button remains visible among the panel's ButtonItems; items
                // of other kinds keep their visibility.
                foreach (BaseItem item in this.panelButton.Items)
                { 
                    if (item is ButtonItem)
                    {
                        item.Visible = item == this.btnMQTT;
                    }
                }
                this.ChangeMQTTTab();
            }

            if (this.mode == OperatingMode.ServerFunction)
            {
                // Neither INI import is offered in this mode: the menu button is disabled and only
                // the server function page button stays visible.
                this.btnIniFile.Enabled = false;
                foreach (BaseItem item in this.panelButton.Items)
                {
                    if (item is ButtonItem)
                    {
                        item.Visible = item == this.btnServerFunction;
                    }
                }
                this.ChangeServerFunctionTab();
            }
            // Runs in every mode, so the certificate control always holds this dialog's
            // CertificateInfo even when its page is hidden.
            this.uctrlWebServerSSLCertificate.SetData(this.certificateInfoForServerFunction);
        }

        /// <summary>
        /// Returns the height of the settings control for a broker type. The cases mirror
        /// GetMQTTBasicSettingsControl, and any broker type outside the six handled throws.
        /// </summary>
        private int GetMQTTSettingsHeight (MQTTBasicSettings.BrokerTypes brokerType)
        {
            switch (brokerType)
            {
                case MQTTBasicSettings.BrokerTypes.FlexNetwork4:
                    return this.uctrlBasicSettings.Height;
                case MQTTBasicSettings.BrokerTypes.AWSIoTCore:
                    return this.uctrlAWSIoTCore.Height;
                case MQTTBasicSettings.BrokerTypes.AzureIoTHub_SAS:
                    return this.uctrlSharedAccessSignatures.Height;
                case MQTTBasicSettings.BrokerTypes.AzureIoTHub_X509:
                    return this.uctrlX509certificates.Height;
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS:
                    return this.uctrlDPS.Height;
                case MQTTBasicSettings.BrokerTypes.SparkplugB:
                    return this.uctrlSparkPlugB.Height;
                default:
                    throw new Exception("Invalid Broker Type.");
            }
        }

        private void ChangeMQTTBasicSettingsTab(MQTTBasicSettings.BrokerTypes brokerType)
        {
            // The default MQTT texts are set before the switch, so only the Sparkplug B case has
            // to override them. Setting them after the switch would overwrite the Sparkplug B
            // texts.
            this.btnMQTT.Text = XMLResourceManager.Default.GetMLString("SD_CARD_CONFIG_MQTT_0");
            this.lblMQTTBasicSettings.Text = XMLResourceManager.Default.GetMLString("MQTT_MQTT_BASIC_SETTINGS_0");
            this.chkDeleteFiles.Text = XMLResourceManager.Default.GetMLString("SD_CARD_CONFIG_MQTT_DELETE_FILES_0");
            // Selects the tab that hosts the broker's control; each tab matches the control
            // returned by GetMQTTBasicSettingsControl for the same broker.
            switch (brokerType)
            {
                case MQTTBasicSettings.BrokerTypes.FlexNetwork4:
                    this.tabMQTTBasicSettings.SelectedTab = tabItemBasic;
                    break;
                case MQTTBasicSettings.BrokerTypes.AWSIoTCore:
                    this.tabMQTTBasicSettings.SelectedTab = tabItemAWS;
                    break;
                case MQTTBasicSettings.BrokerTypes.AzureIoTHub_SAS:
                    this.tabMQTTBasicSettings.SelectedTab = tabItemAzureSAS;
                    break;
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS:
                    this.tabMQTTBasicSettings.SelectedTab = this.tabItemAzureDPS;
                    break;
                case MQTTBasicSettings.BrokerTypes.AzureIoTHub_X509:
                    this.tabMQTTBasicSettings.SelectedTab = tabItemAzureX509;
                    break;
                case MQTTBasicSettings.BrokerTypes.SparkplugB:
                    this.tabMQTTBasicSettings.SelectedTab = tabItemSparkPlugB;
                    this.btnMQTT.Text = XMLResourceManager.Default.GetMLString("MQTT_SPARKPLUGB_0");
                    this.lblMQTTBasicSettings.Text = XMLResourceManager.Default.GetMLString("MQTT_SPARKPLUGB_BASIC_SETTINGS_0");
                    this.chkDeleteFiles.Text = XMLResourceManager.Default.GetMLString("SD_CARD_CONFIG_MQTT_SPARKPLUGB_DELETE_FILES_0");
                    break;
                default:
                    throw new Exception("Invalid Broker Type.");
            }
        }

        /// <summary>
        /// Maps a broker type to its settings control through the shared IUctrlSettingBase
        /// interface, so the constructor can call InitializeSettings without knowing the concrete
        /// control.
        /// </summary>
        private IUctrlSettingBase GetMQTTBasicSettingsControl(MQTTBasicSettings.BrokerTypes brokerType)
        {
            switch (brokerType)
            {
                case MQTTBasicSettings.BrokerTypes.FlexNetwork4:
                    return this.uctrlBasicSettings;
                case MQTTBasicSettings.BrokerTypes.AWSIoTCore:
                    return this.uctrlAWSIoTCore;
                case MQTTBasicSettings.BrokerTypes.AzureIoTHub_X509:
                    return this.uctrlX509certificates;
                case MQTTBasicSettings.BrokerTypes.AzureIoTHub_SAS:
                    return this.uctrlSharedAccessSignatures;
                case MQTTBasicSettings.BrokerTypes.AzureIoTHubDPS:
                    return this.uctrlDPS;
                case MQTTBasicSettings.BrokerTypes.SparkplugB:
                    return this.uctrlSparkPlugB;
                default:
                    throw new Exception("Invalid Broker Type.");
            }
        }

        /// <summary>
        /// Dialogでキー押下時をハンドリングする
        /// </summary>
        /// <param name="keyData">キー</param>
        /// <returns>処理が完了した場合はtrue, それ以外はfalse</returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // The mask keeps only the key code and drops modifier bits. For example, Keys.Shift |
            // Keys.Enter masks down to Keys.Enter, so Shift+Enter also clicks OK.
            if (((int)keyData & 0xFFFF) == (int)Keys.Enter)
            {
                (this.btnOK as PopupItemControl).PerformClick();
            }
            else if (((int)keyData & 0xFFFF) == (int)Keys.Escape)
            {
                // Escape closes the dialog directly, without going through the OK or Cancel
                // buttons.
                this.Close();
            }
            else
            {
                // Every other key keeps the standard dialog handling and its result.
                return base.ProcessDialogKey(keyData);
            }
            // Reached only after Enter or Escape was handled above.
            return false;
        }

        /// <summary>
        /// Restores the last choices from the SD Card Configuration section of the WindLDR INI
        /// file; each key is a flag where only the value 1 counts as set.
        /// </summary>
        private void LoadWindLDRini()
        {
            try
            {
                // Action defaults to 1, so a missing key selects Download; any value other than 1
                // selects Upload.
                if (1 == windLDRIniFile.ReadValue("SD Card Configuration", "Action", 1))
                {
                    rdoDownload.Checked = true;
                }
                else
                {
                    rdoUpload.Checked = true;
                }

                // PLC Program
                if (1 == windLDRIniFile.ReadValue("SD Card Configuration", "Enable 1-time upload", 0))
                {
                    rdoUploadFromPLC1timeUpload.Checked = true;
                }
                else
                {
                    rdoCreateFromCurrentProject.Checked = true;
                }
                // These flags default to 0, so missing keys leave each option off.
                if (1 == windLDRIniFile.ReadValue("SD Card Configuration", "Auto start", 0))
                {
                    chkAutomaticStartAfterDownload.Checked = true;
                }
                else
                {
                    chkAutomaticStartAfterDownload.Checked = false;
                }
                if (1 == windLDRIniFile.ReadValue("SD Card Configuration", "Keep output", 0))
                {
                    chkKeepOutputDuringDownload.Checked = true;
                }
                else
                {
                    chkKeepOutputDuringDownload.Checked = false;
                }
                if (1 == windLDRIniFile.ReadValue("SD Card Configuration", "Clear device values", 0))
                {
                    chkClearDeviceValuesAfterDownload.Checked = true;
                }
                else
                {
                    chkClearDeviceValuesAfterDownload.Checked = false;
                }
                if (1 == windLDRIniFile.ReadValue("SD Card Configuration", "Clear Error", 0))
                {
                    chkClearErrorAfterDownload.Checked = true;
                }
                else
                {
                    chkClearErrorAfterDownload.Checked = false;
                }
                // PLC Program File Name
                if (1 == windLDRIniFile.ReadValue("SD Card Configuration", "Use serial number as filename", 0))
                {
                    rdoUseSerialNumberAsFileName.Checked = true;
                }
                else
                {
                    rdoSpecifiFileName.Checked = true;
                }

                // The user web page flag is read only for FC6A Book standard PLC types and
                // defaults to on. For other types the checkbox keeps its current state.
                if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
                {
                    if (1 == windLDRIniFile.ReadValue("SD Card Configuration", "Web page", 1))
                    {
                        chkSaveUserWebPages.Checked = true;
                    }
                    else
                    {
                        chkSaveUserWebPages.Checked = false;
                    }
                }
            }
            catch (Exception ee)
            {
                // A failure is logged as a warning and the remaining keys are not read, so later
                // controls keep their previous state.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ee.Message, ee.StackTrace, Globals.Enums.ErrorType.Warning));
            }
        }

        /// <summary>
        /// The General page applies only in Program mode; both other modes return false.
        /// </summary>
        private bool IsEnableGeneralTab()
        {
            if (this.mode == OperatingMode.MQTT)
            {
                return false; // MQTTの場合は、General Tabを表示しない
            }
            else if (this.mode == OperatingMode.ServerFunction)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Outside MQTT mode, the MQTT page needs a download, MQTT settings allowed for the
        /// project, and a combo selection of MQTT basic settings or All. The check compares
        /// localized text, so it relies on GetMLString returning the same strings that filled the
        /// combo.
        /// </summary>
        private bool IsEnableMQTTTab()
        {
            // MQTTの場合は常に表示
            if (mode == OperatingMode.MQTT)
            {
                return true;
            }

            if (this.rdoDownload.Checked && this.IsEnableMQTTSetting())
            {
                if (this.cmbDownload.Text == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("MQTT_MQTT_BASIC_SETTINGS_0") ||
                    this.cmbDownload.Text == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("ALL_0"))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Program mode requires the PLC's function area settings to enable MQTT and the project's
        /// SaveLocationOfBrokerDetails to be set. Server function mode always returns false.
        /// </summary>
        private bool IsEnableMQTTSetting()
        {
            //MQTTの場合は常にダイアログを表示する
            if (this.mode == OperatingMode.MQTT)
            {
                return true;
            }

            //プログラムの場合
            if (this.mode != OperatingMode.Program)
            {
                return false;
            }
            if (!this.ladderProgram.GetPlc().GetFunctionAreaSettings().IsEnableMQTTSettings())
            {
                return false;
            }
            // ladderProgram.MQTT is cast through object to MQTTTable, so a different runtime type
            // throws InvalidCastException.
            if (((MQTTTable)(object)this.ladderProgram.MQTT).BasicSettings.SaveLocationOfBrokerDetails == false)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Mirrors IsEnableMQTTTab for the server function page: always on in ServerFunction mode,
        /// otherwise only for a download of server function files or All.
        /// </summary>
        private bool IsEnableServerFunctionTab()
        {
            if (mode == OperatingMode.ServerFunction)
            {
                return true;
            }

            if (rdoDownload.Checked && IsEnabledUsingSDWebServerSSLTLS())
            {
                if (cmbDownload.Text == XMLResourceManager.Default.GetMLString("FILES_FOR_SERVER_FUNCTION_0", "Files for Server function") ||
                    cmbDownload.Text == XMLResourceManager.Default.GetMLString("ALL_0", "All"))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The PLC type must first support web server SSL/TLS. After that, Server function mode
        /// always qualifies, MQTT mode never does, and Program mode needs FC6A Book function area
        /// settings.
        /// </summary>
        private bool IsEnabledUsingSDWebServerSSLTLS()
        {
            if (!GlobalFunctions.IsEnableWebServerSSLTLS(GlobalFunctions.PLCType))
            {
                return false;
            }

            if (this.mode == OperatingMode.ServerFunction)
            {
                return true;
            }

            //プログラムの場合
            if (this.mode != OperatingMode.Program)
            {
                return false;
            }

            // The as-cast yields null for any other function area settings type, which turns the
            // feature off instead of throwing.
            var fas = this.ladderProgram.GetPlc().GetFunctionAreaSettings() as FAS_FC6A_Book;
            if (fas == null)
            {
                return false;
            }

            // All three must hold: the CPU web server, SSL/TLS enabled and the save location flag.
            // With SSL/TLS enabled but the save location flag off, the result is false.
            bool enable = fas.IsEnableWebServerCPU() && fas.WSSSSLTLS_EnableSSLTLS && fas.WSSSSLTLS_SaveLocation;
            if (!enable)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// A project file is built only for a Program-mode download that does not use 1-time upload
        /// and whose combo selection includes the PLC program, meaning PLC program or All.
        /// </summary>
        private bool IsMakeZLDProject()
        {
            if (this.mode == OperatingMode.MQTT || this.mode == OperatingMode.ServerFunction)
            {
                return false;
            }

            if (this.rdoDownload.Checked)
            {
                if (!this.rdoUploadFromPLC1timeUpload.Checked)
                {
                    if (this.cmbDownload.Text == XMLResourceManager.Default.GetMLString("SD_CARD_CONFIG_PLC_PROGRAM_0") ||
                        this.cmbDownload.Text == XMLResourceManager.Default.GetMLString("ALL_0"))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Forwards the menu click to ImportAutoexeIni, which does all the work.
        /// </summary>
        private void btnItemImportAutoexeIni_Click(object sender, EventArgs e)
        {
            ImportAutoexeIni();
        }

        /// <summary>
        /// Reads an existing autoexec.ini into the General page controls. Nothing changes if the
        /// user cancels the file dialog or the file is rejected by the encoding or direction
        /// checks, since both run before any control is set.
        /// </summary>
        private void ImportAutoexeIni()
        {
            // ファイル選択ダイアログを表示する
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "autoexec.ini (*.ini)|*.ini";
            dialog.FilterIndex = 1;
            if (DialogResult.OK == dialog.ShowDialog())
            {
                try
                {
                    // A file whose detected encoding differs from Encoding.Default is rejected
                    // with an error message that names the file.
                    if (Encoding.Default != INIFile.GetFileEncoding(dialog.FileName))
                    {
                        MessageBox.Show(string.Format(this.xmlResourceManager.GetMLString("SD_CARD_CONFIG_IMPORT_ERROR_INVALID_0"), dialog.FileName), GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // The file comes from the shared INI collection; its sections are read with
                    // checking and its text converted to ASCII before any value is read.
                    INIFile iniFile = this.iniCollection.GetINIFile(dialog.FileName);
                    iniFile.ReadSectionsWithCheck();
                    iniFile.convertAscii(dialog.FileName); //no UTF-8 support, so change to 英数 ascii character.
                                                           // Common Setting
                    String strFileName;
                    // loading_direction selects both the radio button and the source of the file
                    // name: download reads src_file from PROGRAM_DOWNLOAD, upload reads dst_file
                    // from PROGRAM_UPLOAD. Any other value, including a missing key, shows the
                    // invalid-file error.
                    String common_direction = iniFile.ReadValue("COMMON_SETTING", "loading_direction", "");
                    if ("download" == common_direction)
                    {
                        rdoDownload.Checked = true;
                        strFileName = iniFile.ReadValue("PROGRAM_DOWNLOAD", "src_file", "");
                    }
                    else if ("upload" == common_direction)
                    {
                        rdoUpload.Checked = true;
                        strFileName = iniFile.ReadValue("PROGRAM_UPLOAD", "dst_file", "");
                    }
                    else
                    {
                        MessageBox.Show(string.Format(this.xmlResourceManager.GetMLString("SD_CARD_CONFIG_IMPORT_ERROR_INVALID_0"), dialog.FileName), GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // PLC Program
                    if ("" == strFileName)
                    {
                        // An empty name clears the text box for whichever direction was just
                        // selected.
                        if (rdoDownload.Checked)
                        {
                            txtDownloadFilename.Text = String.Empty;
                        }
                        else
                        {
                            txtUploadFilename.Text = String.Empty;
                        }
                    }
                    else
                    {
                        // The stored name must be wrapped in double quotes, with only letters,
                        // digits, spaces, underscores, hyphens or the \a bell character between
                        // them. For example, "line_1" in quotes passes, while line_1 without
                        // quotes or "line.1" fails and clears the text box.
                        string pattern = @"^""[\a-zA-Z0-9 _-]*""$";
                        Regex rgl = new Regex(pattern);
                        if (!rgl.IsMatch(strFileName))
                        {
                            if (rdoDownload.Checked)
                            {
                                txtDownloadFilename.Text = String.Empty;
                            }
                            else
                            {
                                txtUploadFilename.Text = String.Empty;
                            }
                        }
                        else
                        {
                            // A matching value is passed through RevertIniFileString, then reduced
                            // to its file name without directory or extension before it is shown.
                            strFileName = Path.GetFileNameWithoutExtension(RevertIniFileString(strFileName));
                            if (rdoDownload.Checked)
                            {
                                txtDownloadFilename.Text = strFileName;
                            }
                            else
                            {
                                txtUploadFilename.Text = strFileName;
                            }
                        }
                    }
                    // Each option below is on only when its value is exactly the lowercase string
                    // true; any other text or a missing key turns it off. The download options are
                    // read even when the file describes an upload.
                    if ("true" == iniFile.ReadValue("PROGRAM_DOWNLOAD", "onetime_upload", ""))
                    {
                        rdoUploadFromPLC1timeUpload.Checked = true;
                    }
                    else
                    {
                        rdoCreateFromCurrentProject.Checked = true;
                    }
                    if ("true" == iniFile.ReadValue("PROGRAM_DOWNLOAD", "auto_start", ""))
                    {
                        chkAutomaticStartAfterDownload.Checked = true;
                    }
                    else
                    {
                        chkAutomaticStartAfterDownload.Checked = false;
                    }
                    if ("true" == iniFile.ReadValue("PROGRAM_DOWNLOAD", "keep_output", ""))
                    {
                        chkKeepOutputDuringDownload.Checked = true;
                    }
                    else
                    {
                        chkKeepOutputDuringDownload.Checked = false;
                    }
                    if ("true" == iniFile.ReadValue("PROGRAM_DOWNLOAD", "clear_data", ""))
                    {
                        chkClearDeviceValuesAfterDownload.Checked = true;
                    }
                    else
                    {
                        chkClearDeviceValuesAfterDownload.Checked = false;
                    }
                    if ("true" == iniFile.ReadValue("PROGRAM_DOWNLOAD", "clear_error", ""))
                    {
                        chkClearErrorAfterDownload.Checked = true;
                    }
                    else
                    {
                        chkClearErrorAfterDownload.Checked = false;
                    }
                    // PLC Program File Name
                    if ("sn" == iniFile.ReadValue("PROGRAM_UPLOAD", "filename_option", ""))
                    {
                        // A filename_option of exactly sn selects the serial number as file name;
                        // anything else selects a specified file name.
                        rdoUseSerialNumberAsFileName.Checked = true;
                    }
                    else
                    {
                        rdoSpecifiFileName.Checked = true;
                    }
                    // The import sets only program options, so a download whose combo shows MQTT
                    // basic settings is switched to PLC program. All and the other items are left
                    // unchanged.
                    if (this.rdoDownload.Checked && this.cmbDownload.Text == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("MQTT_MQTT_BASIC_SETTINGS_0"))
                    {
                        this.cmbDownload.Text = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("SD_CARD_CONFIG_PLC_PROGRAM_0");
                    }
                }
                catch (Exception ee)
                {
                    // Read or parse failures are logged as warnings; controls set before the
                    // failure keep their imported values.
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ee.Message, ee.StackTrace, Globals.Enums.ErrorType.Warning));
                }
            }
        }

        /// <summary>
        /// Forwards the menu click to ImportMQTTBasicSettingsIni.
        /// </summary>
        private void btnItemImportMQTTBasicSettingsIni_Click(object sender, EventArgs e)
        {
            ImportMQTTBasicSettingsIni();
        }
    }
}
