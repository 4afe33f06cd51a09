/*
 * Builds the comparison rows between the project's function area settings and the settings
 * uploaded from a PLC, and checks which configured features raise the firmware level the program
 * needs. The compare methods read the project side partly from this instance and partly from the
 * settings of the program editor's PLC, read the other side from uploadedFAS, and attach nested
 * CompareResultRow trees to the HMI-module or function-area section of compareResult. Several
 * members decode bit-packed option values and byte arrays into display text: web server flags,
 * port, user name, password and data log format. The firmware checks take the level by ref, call
 * UpgradeVersionNo with a fixed level when their feature is in use, and most also return whether
 * they did. The properties at the end expose the port, connection, LCD and high-speed-counter
 * parameter arrays by position.
 */
using System;
using CommonInterfaces;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings;

public partial class FAS_FC6A : FAS, IFASforExpansionModule
{
    #region "Function area setting"
    /// <summary>
    /// Builds one "web server" tree under CompareHMIModuleSettingResult with an enable row, then,
    /// when either side has the web server on, port, access/user, user web page and replace-option
    /// groups. Each row holds the project value in the first column and the uploaded value in the
    /// second. ladderCutdownFlag replaces the project column with the unknown text and
    /// plcCutdownFlag replaces the uploaded column.
    /// </summary>
    private void CompareWebServerSettingsForFC6A(IProgramEditor programEditor, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult, bool isCalledForHMI, bool ladderCutdownFlag, bool plcCutdownFlag)
    {
        // Data register monitoring and the two monitoring intervals further down are read from
        // these settings, while the web server, user, port, password and page options are read
        // from this instance.
        IFunctionAreaSettings functionAreaSettings = programEditor.GetPlc().GetFunctionAreaSettings();
        bool isFC6A = GlobalFunctions.IsFC6A(GlobalFunctions.PLCType);
        bool isUploadedFC6A = GlobalFunctions.IsFC6A(uploadedFAS.GetPLCTypeAsEnum());
        // Runs when either the current PLC type or the uploaded settings' type is FC6A. A side
        // that is not FC6A keeps its flags false and so shows "disabled" or "single user".
        if (isFC6A || isUploadedFC6A == true)
        {
            ICompareResultRow webServerSettingRow = new CompareResultRow(LoadString("WEB_SERVER_TITLE"), string.Empty, string.Empty);

            bool isWebServer = false;
            bool isUploadedWebServer = false;
            if (isFC6A == true)
            {
                isWebServer = IsEnableWebServer();
            }
            string webServer = isWebServer ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED");
            if (isUploadedFC6A == true)
            {
                isUploadedWebServer = uploadedFAS.IsEnableWebServer();
            }
            string uploadedWebServer = isUploadedWebServer ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED");

            // The enable row is attached before the early return below, so it appears in every
            // outcome; the port row is hung under this row, not beside it.
            ICompareResultRow webServerWebServerSettingRow = new CompareResultRow(LoadString("WEB_SERVER_SETTINGS"),
                                                                                    ladderCutdownFlag ? LoadString("IDS_UNKNOWN") : webServer,
                                                                                    plcCutdownFlag ? LoadString("IDS_UNKNOWN") : uploadedWebServer);
            // With the web server off on both sides, the tree holds only the enable row and every
            // later group is skipped.
            if (isWebServer == false && isUploadedWebServer == false)
            {
                webServerSettingRow.AddChildNode(webServerWebServerSettingRow);
                compareResult.CompareHMIModuleSettingResult.AddChildNode(webServerSettingRow);
                return;
            }

            // GetWebServerPort on each side decodes the stored two-byte port number into decimal
            // text.
            ICompareResultRow webServerWsPortRow = new CompareResultRow(LoadString("WEB_SERVER_PORT_0"),
                                                                            ladderCutdownFlag ? LoadString("IDS_UNKNOWN") : GetWebServerPort(),
                                                                            plcCutdownFlag ? LoadString("IDS_UNKNOWN") : uploadedFAS.GetWebServerPort());
            webServerWebServerSettingRow.AddChildNode(webServerWsPortRow);

            webServerSettingRow.AddChildNode(webServerWebServerSettingRow);
            //User settings
            bool isWSUserSettings = false;
            bool isUploadedWSUserSettings = false;
            ICompareResultRow accessInfoRow = new CompareResultRow(LoadString("USER_SETTINGS"), string.Empty, string.Empty);

            if (isFC6A == true)
            {
                isWSUserSettings = IsWSUserSettings();
            }
            // Multi-user when bit 1 of the web server options is set, single user otherwise.
            string accessInfo = isWSUserSettings ? LoadString("COMPARISON_HMI_MULTI_USER_0") : LoadString("COMPARISON_HMI_SINGLE_USER_0");
            if (isUploadedFC6A == true)
            {
                isUploadedWSUserSettings = uploadedFAS.IsWSUserSettings();
            }
            string uploadedaccessInfo = isUploadedWSUserSettings ? LoadString("COMPARISON_HMI_MULTI_USER_0") : LoadString("COMPARISON_HMI_SINGLE_USER_0");
            ICompareResultRow accessInfoRowWsUserSettingsRow = new CompareResultRow(LoadString("COMPARISON_HMI_ACCESS_TO_WEB_SERVER_0"),
                                                                                            ladderCutdownFlag ? LoadString("IDS_UNKNOWN") : accessInfo,
                                                                                            plcCutdownFlag ? LoadString("IDS_UNKNOWN") : uploadedaccessInfo);
            accessInfoRow.AddChildNode(accessInfoRowWsUserSettingsRow);

            // User name and password rows are added only when both sides are in single-user mode.
            // If either side uses multiple users, the access group holds only the access-mode row.
            if (isWSUserSettings == false && isUploadedWSUserSettings == false)
            { //User name
                ICompareResultRow userNameRowAccessInfoRow = new CompareResultRow(LoadString("USER_NAME_0"),
                                                    ladderCutdownFlag ? LoadString("IDS_UNKNOWN") : GetWebServerUserName(),
                                                    plcCutdownFlag ? LoadString("IDS_UNKNOWN") : uploadedFAS.GetWebServerUserName());
                accessInfoRow.AddChildNode(userNameRowAccessInfoRow);

                // Mask of one asterisk per password character, so the length shows but the text
                // does not; a three-character password gives "***" and an empty password gives an
                // empty mask.
                string actualpass1 = string.Empty;
                // When the project side is unknown, the mask is built from the uploaded password,
                // so the only visible column still reflects the PLC's password length.
                if (ladderCutdownFlag == true)
                {
                    for (int i = 0; i < uploadedFAS.GetActualWebServerPassword().Length; i++)
                    {
                        actualpass1 += "*";
                    }
                    ICompareResultRow passRowAccessInfoRow = new CompareResultRow(LoadString("IDS_PASSWORD"), LoadString("IDS_UNKNOWN"), actualpass1);
                    accessInfoRow.AddChildNode(passRowAccessInfoRow);
                }
                else if (plcCutdownFlag == true)
                {
                    // When the uploaded side is unknown, the mask is built from the project
                    // password instead.
                    for (int i = 0; i < GetActualWebServerPassword().Length; i++)
                    {
                        actualpass1 += "*";
                    }
                    ICompareResultRow passRowAccessInfoRow = new CompareResultRow(LoadString("IDS_PASSWORD"), actualpass1, LoadString("IDS_UNKNOWN"));
                    accessInfoRow.AddChildNode(passRowAccessInfoRow);
                }
                else
                {
                    // With both sides known, the mask comes from the project password only, even
                    // when the uploaded password has a different length.
                    for (int i = 0; i < GetActualWebServerPassword().Length; i++)
                    {
                        actualpass1 += "*";
                    }

                    // The four-argument constructor gets both actual passwords and the mask,
                    // unlike every other row here, which gets only two display strings.
                    ICompareResultRow passRowAccessInfoRow = new CompareResultRow(LoadString("IDS_PASSWORD"),
                                                        GetActualWebServerPassword(),
                                                        uploadedFAS.GetActualWebServerPassword(),
                                                        actualpass1);
                    accessInfoRow.AddChildNode(passRowAccessInfoRow);
                }
            }

            webServerSettingRow.AddChildNode(accessInfoRow);

            //Web page editor
            ICompareResultRow webPageEditorRow = new CompareResultRow(LoadString("USER_WEB_PAGE"), string.Empty, string.Empty);

            // These stay empty when the project is not FC6A, so the monitoring row then shows a
            // blank project value rather than "disabled".
            string monitoring = string.Empty;
            bool isLDM = false;
            if (isFC6A == true)
            {
                isLDM = functionAreaSettings.GetEnableDataRegisterMonitoring();
                monitoring = isLDM ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED");
            }
            string uploadedMonitoring = string.Empty;
            bool isUploadedLDM = false;
            if (isUploadedFC6A == true)
            {
                isUploadedLDM = uploadedFAS.GetEnableDataRegisterMonitoring();
                uploadedMonitoring = isUploadedLDM ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED");
            }
            // Precondition: uploadedFAS must be a FAS_FC6A or this cast throws
            // InvalidCastException. The same cast is repeated for each page and replace-option
            // row.
            if (((FAS_FC6A)uploadedFAS).IsHtmlUploaded)
            {
                ICompareResultRow monitoringRow = new CompareResultRow(LoadString("DATA_REGISTER_MONITORING_01"),
                                                                            ladderCutdownFlag ? LoadString("IDS_UNKNOWN") : monitoring,
                                                                            plcCutdownFlag ? LoadString("IDS_UNKNOWN") : uploadedMonitoring);
                webPageEditorRow.AddChildNode(monitoringRow);
            }
            else
            {
                // When no HTML was uploaded, the uploaded column reads unknown whatever
                // plcCutdownFlag says; the interval, redirect and language rows follow the same
                // rule.
                ICompareResultRow monitoringRow = new CompareResultRow(LoadString("DATA_REGISTER_MONITORING_01"),
                                                                            ladderCutdownFlag ? LoadString("IDS_UNKNOWN") : monitoring, LoadString("IDS_UNKNOWN"));
                webPageEditorRow.AddChildNode(monitoringRow);
            }
            // Interval rows appear when monitoring is on in either side, so a side with monitoring
            // off can still show its stored interval.
            if ((isLDM | isUploadedLDM) == true)
            {//Monitoring Intervals
                // The project interval is taken even when project monitoring is off, and " ms" is
                // appended unconditionally, e.g. 500 becomes "500 ms".
                string monitoringInterval = ((FAS_FC6A)functionAreaSettings).MonitoringInterval + " ms";

                string uploadedMonitoringInterval = string.Empty;
                // The uploaded interval stays empty unless the uploaded settings are FC6A and have
                // monitoring on.
                if (isUploadedLDM == true
                    && isUploadedFC6A == true)
                {
                    uploadedMonitoringInterval = uploadedFAS.GetMonitoringInterval();
                    // " ms" is added only to a non-empty value, so a missing uploaded interval
                    // shows as blank rather than " ms".
                    if (uploadedMonitoringInterval != string.Empty)
                    {
                        uploadedMonitoringInterval = uploadedMonitoringInterval + " ms";
                    }
                }
                if (((FAS_FC6A)uploadedFAS).IsHtmlUploaded)
                {
                    ICompareResultRow monitorIntervalRow = new CompareResultRow(LoadString("MONITORING_INTERVAL_01"),
                                                                                    ladderCutdownFlag ? LoadString("IDS_UNKNOWN") : monitoringInterval,
                                                                                    plcCutdownFlag ? LoadString("IDS_UNKNOWN") : uploadedMonitoringInterval);
                    webPageEditorRow.AddChildNode(monitorIntervalRow);
                }
                else
                {
                    ICompareResultRow monitorIntervalRow = new CompareResultRow(LoadString("MONITORING_INTERVAL_01"),
                                                                                    ladderCutdownFlag ? LoadString("IDS_UNKNOWN") : monitoringInterval,
                                                                                    LoadString("IDS_UNKNOWN"));
                    webPageEditorRow.AddChildNode(monitorIntervalRow);
                }

                // The trend interval follows the same pattern as the monitoring interval above,
                // with the same empty-value handling on the uploaded side.
                string trendMonitoringInterval = ((FAS_FC6A)functionAreaSettings).TrendMonitorInterval + " ms";

                string uploadedTrendMonitoringInterval = string.Empty;
                if (isUploadedLDM == true
                    && isUploadedFC6A == true)
                {//Trend Monitoring Intervals
                    uploadedTrendMonitoringInterval = uploadedFAS.GetTrendMonitorInterval();
                    if (uploadedTrendMonitoringInterval != string.Empty)
                    {
                        uploadedTrendMonitoringInterval = uploadedTrendMonitoringInterval + " ms";
                    }
                }
                if (((FAS_FC6A)uploadedFAS).IsHtmlUploaded)
                {
                    ICompareResultRow trendMonitorIntervalRow = new CompareResultRow(LoadString("TREND_MONITOR_INTERVAL_01"),
                                                                                        ladderCutdownFlag ? LoadString("IDS_UNKNOWN") : trendMonitoringInterval,
                                                                                        plcCutdownFlag ? LoadString("IDS_UNKNOWN") : uploadedTrendMonitoringInterval);
                    webPageEditorRow.AddChildNode(trendMonitorIntervalRow);
                }
                else
                {
                    ICompareResultRow trendMonitorIntervalRow = new CompareResultRow(LoadString("TREND_MONITOR_INTERVAL_01"),
                                                                                        ladderCutdownFlag ? LoadString("IDS_UNKNOWN") : trendMonitoringInterval,
                                                                                        LoadString("IDS_UNKNOWN"));
                    webPageEditorRow.AddChildNode(trendMonitorIntervalRow);
                }
            }
            webServerSettingRow.AddChildNode(webPageEditorRow);

            //Replace Option
            string redirectTarget = string.Empty;
            string uploadedRedirectTarget = string.Empty;
            string useSystemWebPage = string.Empty;
            string uploadedUseSystemWebPage = string.Empty;
            ICompareResultRow replaceOptionRow = new CompareResultRow(LoadString("REPLACE_OPTION_0"), string.Empty, string.Empty);

            // Both stored redirect locations pass through the resource manager's GetMLString
            // before display, so the rows show its text for the stored value.
            redirectTarget = GetRedirectLocation();
            redirectTarget = xmlResourceManager.GetMLString(redirectTarget);
            uploadedRedirectTarget = uploadedFAS.GetRedirectLocation();
            uploadedRedirectTarget = xmlResourceManager.GetMLString(uploadedRedirectTarget);

            if (((FAS_FC6A)uploadedFAS).IsHtmlUploaded)
            {
                ICompareResultRow redirectTargetRow = new CompareResultRow(LoadString("REDIRECT_TARGET_01"),
                                                                        ladderCutdownFlag ? LoadString("IDS_UNKNOWN") : redirectTarget,
                                                                        plcCutdownFlag ? LoadString("IDS_UNKNOWN") : uploadedRedirectTarget);
                replaceOptionRow.AddChildNode(redirectTargetRow);
            }
            else
            {
                ICompareResultRow redirectTargetRow = new CompareResultRow(LoadString("REDIRECT_TARGET_01"),
                                                                        ladderCutdownFlag ? LoadString("IDS_UNKNOWN") : redirectTarget,
                                                                        LoadString("IDS_UNKNOWN"));
                replaceOptionRow.AddChildNode(redirectTargetRow);
            }

            // Unlike the flags above, the system web page and web page editor states are read on
            // both sides without checking whether either is FC6A.
            string systemWebPage = IsSystemWebPageUsed() ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED");
            string uploadedSystemWebPage = uploadedFAS.IsSystemWebPageUsed() ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED");
            ICompareResultRow useSystemWebPageRow = new CompareResultRow(LoadString("HMI_MODULE_CONFIGURATION_USE_SYSTEM_WEB_0"),
                                                                                ladderCutdownFlag ? LoadString("IDS_UNKNOWN") : systemWebPage,
                                                                                plcCutdownFlag ? LoadString("IDS_UNKNOWN") : uploadedSystemWebPage);
            replaceOptionRow.AddChildNode(useSystemWebPageRow);

            // The language row is added only when either side uses the system web page.
            if (IsSystemWebPageUsed()
                || uploadedFAS.IsSystemWebPageUsed())
            {
                useSystemWebPage = GetWebServerSelectedLanguage();
                uploadedUseSystemWebPage = uploadedFAS.GetWebServerSelectedLanguage();

                if (((FAS_FC6A)uploadedFAS).IsHtmlUploaded)
                {
                    ICompareResultRow useSystemWebPageLanguageCodeIdRow = new CompareResultRow(LoadString("LANGUAGE_01"),
                                                                                                    ladderCutdownFlag ? LoadString("IDS_UNKNOWN") : useSystemWebPage,
                                                                                                    plcCutdownFlag ? LoadString("IDS_UNKNOWN") : uploadedUseSystemWebPage);
                    replaceOptionRow.AddChildNode(useSystemWebPageLanguageCodeIdRow);
                }
                else
                {
                    ICompareResultRow useSystemWebPageLanguageCodeIdRow = new CompareResultRow(LoadString("LANGUAGE_01"),
                                                                                                    ladderCutdownFlag ? LoadString("IDS_UNKNOWN") : useSystemWebPage,
                                                                                                    LoadString("IDS_UNKNOWN"));
                    replaceOptionRow.AddChildNode(useSystemWebPageLanguageCodeIdRow);
                }
            }
            string webPageEditor = IsWebPageEditorUsed() ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED");
            string uploadedWebPageEditor = uploadedFAS.IsWebPageEditorUsed() ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED");

            ICompareResultRow useSystemWebWebPageEditorRow = new CompareResultRow(LoadString("HMI_MODULE_CONFIGURATION_USE_WEB_PAGE_EDITOR_0"),
                                                                                    ladderCutdownFlag ? LoadString("IDS_UNKNOWN") : webPageEditor,
                                                                                    plcCutdownFlag ? LoadString("IDS_UNKNOWN") : uploadedWebPageEditor);
            replaceOptionRow.AddChildNode(useSystemWebWebPageEditorRow);
            webServerSettingRow.AddChildNode(replaceOptionRow);

            // The completed tree is added to the HMI-module section, the same section used by the
            // early return above.
            compareResult.CompareHMIModuleSettingResult.AddChildNode(webServerSettingRow);
        }
    }

    /// <summary>
    /// Adds an access control group holding one enabled/disabled row built from ISACCESSCTRLSETTING
    /// of the program's PLC settings and of the uploaded settings. It writes into the function-area
    /// section and ignores the cutdown flags. Both settings objects must be FAS_FC6A for the casts
    /// to succeed.
    /// </summary>
    public override void CompareAccessControl(IProgramEditor programEditor, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
    {
        IFunctionAreaSettings functionAreaSettings = programEditor.GetPlc().GetFunctionAreaSettings();

        ICompareResultRow accessDeviceAppSettingsRowSetRow = new CompareResultRow(LoadString("ACCESS_CONTROL_SETTINGS_0"),
                                                                                    string.Empty, string.Empty);
        ICompareResultRow accessDeviceAppSettingsRow = new CompareResultRow(LoadString("ACCESS_CONTROL_ACCESS_FOR_APP_0"),
                                                                                    (((FAS_FC6A)functionAreaSettings).ISACCESSCTRLSETTING == true) ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED"),
                                                                                    (((FAS_FC6A)uploadedFAS).ISACCESSCTRLSETTING == true) ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED"));
        accessDeviceAppSettingsRowSetRow.AddChildNode(accessDeviceAppSettingsRow);
        compareResult.CompareFASResult.AddChildNode(accessDeviceAppSettingsRowSetRow);
    }

    /// <summary>
    /// Adds a module configuration group with one row that compares the expansion module
    /// configuration validation mode of the program's PLC settings and of the uploaded settings.
    /// Both objects must implement IFASforExpansionModule or the casts throw.
    /// </summary>
    public override void CompareModuleConfiguration(IProgramEditor programEditor, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
    {
        ICompareResultRow rowSet1 = new CompareResultRow(LoadString("MODULE_CONFIGURATION_LISTING"), string.Empty, string.Empty);

        // Maps the validation mode to display text: Strict gets the strict text and every other
        // value gets the simple text.
        Func<EnumConfigurationValidationOfExpansionModulesTypes, string> expansionModuleConfigValidationToStringFunc = types =>
        {
            return types == EnumConfigurationValidationOfExpansionModulesTypes.Strict
                ? LoadString("MODULE_CONFIGURATION_CONFIGURATION_VALIDATION_ITEM_STRICT")
                : LoadString("MODULE_CONFIGURATION_CONFIGURATION_VALIDATION_ITEM_SIMPLE");
        };


        IFASforExpansionModule fasOfPLCInProgram = (IFASforExpansionModule)(programEditor.GetPlc().GetFunctionAreaSettings());
        string configurationValidationInLadderLatest = expansionModuleConfigValidationToStringFunc(fasOfPLCInProgram.ReadConfigurationValidationOfExpansionModules());
        string configurationValidationInPLCFromUploading = expansionModuleConfigValidationToStringFunc(((IFASforExpansionModule)uploadedFAS).ReadConfigurationValidationOfExpansionModules());
        ICompareResultRow elementRow = new CompareResultRow(LoadString("MODULE_CONFIGURATION_CONFIGURATION_VALIDATION_0"), configurationValidationInLadderLatest, configurationValidationInPLCFromUploading);
        rowSet1.AddChildNode(elementRow);

        compareResult.CompareFASResult.AddChildNode(rowSet1);
    }

    /// <summary>
    /// Bit 0 of the web server options; e.g. options 0x09 give true here.
    /// </summary>
    public override bool IsEnableWebServer()
    {
        return (EnableWSOptions & 1).Equals(1);
    }
    /// <summary>
    /// Bit 1 of the web server options selects multi-user access; e.g. 0x03 gives true and 0x01
    /// gives false.
    /// </summary>
    public override bool IsWSUserSettings()
    {
        return (EnableWSOptions & 2).Equals(2);
    }
    /// <summary>
    /// Inverted flag: the system web page counts as used while bit 3 (value 8) is clear. Options
    /// 0x01 give true and 0x09 give false.
    /// </summary>
    public override bool IsSystemWebPageUsed()
    {
        if ((EnableWSOptions & 8).Equals(8))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Bit 2 (value 4), read through the enableWSOptions field rather than the EnableWSOptions
    /// property used by the three checks above.
    /// </summary>
    public override bool IsWebPageEditorUsed()
    {
        if ((enableWSOptions & 4).Equals(4))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Checks slots 1 to 3 in order and stops at the first slot holding a digital I/O cartridge.
    /// </summary>
    public bool IsDigitalIOCartridgeUsed() { for (int i = 0; i < 3; i++) { if (IsDigitalIOCartridgeUsed(i + 1) == true) { return true; } } return false; }
    /// <summary>
    /// The first byte of a slot's analog cartridge settings array holds the cartridge type. Slot
    /// numbers outside 1 to 3 return false without touching any array.
    /// </summary>
    public bool IsDigitalIOCartridgeUsed(int slotNo)
    {
        FC6ACartridgeType cartridgesSetting;
        switch (slotNo)
        {
            case 1: cartridgesSetting = (FC6ACartridgeType)AnalogCartridgesSettings1[0]; break;
            case 2: cartridgesSetting = (FC6ACartridgeType)AnalogCartridgesSettings2[0]; break;
            case 3: cartridgesSetting = (FC6ACartridgeType)AnalogCartridgesSettings3[0]; break;
            default: return false;
        }
        // Only the PN4, PT4 and PM4 cartridge types count as digital I/O; any other type,
        // including one not defined in the enum, gives false.
        if (cartridgesSetting == FC6ACartridgeType.FC6A_PN4
            || cartridgesSetting == FC6ACartridgeType.FC6A_PT4
            || cartridgesSetting == FC6ACartridgeType.FC6A_PM4
            )
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Compares the first byte of each of the three cartridge setting arrays with 0x0C and returns
    /// true on the first match.
    /// </summary>
    public bool IsBluetoothCartridgeUsed()
    {
        if (this.AnalogCartridgesSettings1[0] == 0x0C) return true;
        if (this.AnalogCartridgesSettings2[0] == 0x0C) return true;
        if (this.AnalogCartridgesSettings3[0] == 0x0C) return true;
        return false;
    }

    /// <summary>
    /// Walks every station of every slot in the ladder's expansion module list and returns true at
    /// the first module that FC6AExpansionModulesInfo.IsCommunicationModule accepts. An empty list
    /// gives false.
    /// </summary>
    public bool IsCommunicationModuleUsed(ILadder ladder)
    {
        for (int slotNo = 0; slotNo < ladder.FC6AExpansionModulesInfo.FC6AExpansionModuleList.Count; slotNo++)
        {
            for (int stationNo = 0; stationNo < ladder.FC6AExpansionModulesInfo.FC6AExpansionModuleList[slotNo].Count; stationNo++)
            {
                if (FC6AExpansionModulesInfo.IsCommunicationModule(ladder.FC6AExpansionModulesInfo.FC6AExpansionModuleList[slotNo][stationNo].FC6AExpansionModuleType) == true)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Returns true when any configured expansion module's type string equals type1 or type2
    /// exactly; the comparison is ordinal and case-sensitive string equality.
    /// </summary>
    public bool IsSpecifiedAnalogModuleUsed(ILadder ladder, string type1, string type2)
    {
        for (int slotNo = 0; slotNo < ladder.FC6AExpansionModulesInfo.FC6AExpansionModuleList.Count; slotNo++)
        {
            for (int stationNo = 0; stationNo < ladder.FC6AExpansionModulesInfo.FC6AExpansionModuleList[slotNo].Count; stationNo++)
            {
                if (ladder.FC6AExpansionModulesInfo.FC6AExpansionModuleList[slotNo][stationNo].FC6AExpansionModuleType == type1
                    || ladder.FC6AExpansionModulesInfo.FC6AExpansionModuleList[slotNo][stationNo].FC6AExpansionModuleType == type2
                    )
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Scans only the stations of list entry 0, so the expansion module list must hold at least one
    /// entry or the indexer throws.
    /// </summary>
    protected bool ExistsSafetyRelayModuleInExpansionModuleSettings(ILadder ladder)
    {
        for (int stationNo = 0; stationNo < ladder.FC6AExpansionModulesInfo.FC6AExpansionModuleList[0].Count; stationNo++)
        {
            if (FC6AExpansionModulesInfo.IsSafetyRelayModule(ladder.FC6AExpansionModulesInfo.FC6AExpansionModuleList[0][stationNo].FC6AExpansionModuleType) == true)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns true as soon as any operand in a rung that is not commented out has an
    /// analog-cartridge-number operand type. Commented rungs are skipped entirely.
    /// </summary>
    private bool IsIndirectDeviceAndIndexRegisterUsed(ILadder ladder)
    {
        foreach (IRung rung in ladder.AllRungs)
        {
            if (rung.IsRungCommented() == false)
            {
                for (int elementNo = 0; elementNo < rung.GetRungElementCount(); elementNo++)
                {
                    IRungElement rungElement = rung.GetRungElement(elementNo);
                    if (IsIndirectDeviceAndIndexRegisterUsed(rungElement) == true)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }
    /// <summary>
    /// The operand type is derived from each operand's allocation number, so only the two
    /// I_DEVICE_ANALOG_CARTRIDGE_NUMBER kinds match.
    /// </summary>
    private bool IsIndirectDeviceAndIndexRegisterUsed(IRungElement rungElement)
    {
        for (int i = 0; i < rungElement.GetNoOfOperands(); i++)
        {
            EnumOperandTypes operandType = GlobalFunctions.GetOperandType(rungElement.GetOperand(i).AllocationNumber);
            if (operandType == EnumOperandTypes.I_DEVICE_ANALOG_CARTRIDGE_NUMBER
                || operandType == EnumOperandTypes.I_DEVICE_ANALOG_CARTRIDGE_NUMBER_EX
                )
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// BitConverter reads the first two bytes in the machine's byte order; on a little-endian
    /// machine, bytes 0x50 0x00 give "80". The array must hold at least two bytes.
    /// </summary>
    public override string GetWebServerPort()
    {
        string actualpass = string.Empty;
        actualpass = System.BitConverter.ToUInt16(WebServerPortNumber, 0).ToString();
        return actualpass;
    }

    /// <summary>
    /// Converts the stored user name bytes to text through GetStringFromByteArray.
    /// </summary>
    public override string GetWebServerUserName()
    {
        string actualpass = string.Empty;
        actualpass = GetStringFromByteArray(WebServerUserName);
        return actualpass;
    }

    /// <summary>
    /// Returns the plain stored password text, which the compare tree above either masks or passes
    /// as actual values.
    /// </summary>
    public override string GetActualWebServerPassword()
    {
        string result = string.Empty;
        result = GetStringFromByteArray(WebServerPassword);

        return result;
    }

    /// <summary>
    /// Returns the program capacity text for the C-series CPU models and the B-series all-in-one
    /// model. Every other PLC type returns an empty string.
    /// </summary>
    public override string GetProgramCapacitySelectionAsString()
    {
        switch (GetPLCTypeAsEnum())
        {
            case WindLDR.Globals.Enums.EnumPLCTypes.FC6A_C_Series_MicroSmart_CPU_Module_20:
            case WindLDR.Globals.Enums.EnumPLCTypes.FC6A_C_Series_MicroSmart_CPU_Module_21:
            case WindLDR.Globals.Enums.EnumPLCTypes.FC6A_C_Series_MicroSmart_CPU_Module_22:
            case WindLDR.Globals.Enums.EnumPLCTypes.FC6A_C_Series_MicroSmart_CPU_Module_27:
            case WindLDR.Globals.Enums.EnumPLCTypes.FC6A_C_Series_MicroSmart_CPU_Module_28:
            case WindLDR.Globals.Enums.EnumPLCTypes.FC6A_C_Series_MicroSmart_CPU_Module_29:
            case WindLDR.Globals.Enums.EnumPLCTypes.FC6A_C_Series_MicroSmart_CPU_Module_30:
                {
                    // Is128kbEnabled picks the larger capacity text; the C-series and B-series
                    // models differ only in which larger text they use.
                    if (Is128kbEnabled == false)
                    {
                        return LoadString("DEVICE_SETTING_COMBOITEM_72000_BYTES_01");
                    }
                    else
                    {
                        return LoadString("DEVICE_SETTING_COMBOITEM_384000_BYTES_02");
                    }
                }
            case WindLDR.Globals.Enums.EnumPLCTypes.FC6A_B_Series_MicroSmart_All_In_One_Module:
                {
                    if (Is128kbEnabled == false)
                    {
                        return LoadString("DEVICE_SETTING_COMBOITEM_72000_BYTES_01");
                    }
                    else
                    {
                        return LoadString("DEVICE_SETTING_COMBOITEM_640000_BYTES_03");
                    }
                }
        }
        return string.Empty;
    }

    /// <summary>
    /// Bits 2 to 6 of the data log and trace settings byte, giving an index from 0 to 31; e.g. byte
    /// 0x24 gives (0x24 &gt;&gt; 2) &amp; 0x1F = 9.
    /// </summary>
    public int GetMaximumFileSizeForDataLogAndTrace()
    {
        return (arrFunctionAreaSettings[_addrDataLogAndTraceSettings] >> 2) & 0x1F;
    }

    /// <summary>
    /// Index 9 gives "4MB" and index 16 gives "256MB". The table has 17 entries, so indexes 17 to
    /// 31 fall back to "5MB".
    /// </summary>
    public string GetMaximumFileSizeForDataLogAndTraceAsString()
    {
        string[] scaleStr = { "10KB", "20KB", "50KB", "100KB", "200KB", "500KB", "1MB", "2MB", "3MB", "4MB", "5MB", "6MB", "7MB", "8MB", "9MB", "10MB", "256MB" };
        int idx = GetMaximumFileSizeForDataLogAndTrace();
        return scaleStr.Length > idx ? scaleStr[idx] : "5MB";
    }

    /// <summary>
    /// Separating character of the data log and trace files: bit 1 of their settings byte,
    /// cleared for the semicolon and set for the comma (the texts the external memory devices page
    /// lists).
    /// </summary>
    public override string GetSeparatingCharacterForDataLogAndTrace()
    {
        return (arrFunctionAreaSettings[_addrDataLogAndTraceSettings] & 0x02) == 0
            ? WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("SEPARATING_CHARACTER_SEMICOLON")
            : WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("SEPARATING_CHARACTER_COMMA", "Comma");
    }

    /// <summary>
    /// Decimal symbol of the data log and trace files: bit 0 of their settings byte, cleared for
    /// the comma and set for the period.
    /// </summary>
    public override string GetDecimalSymbolForDataLogAndTrace()
    {
        return (arrFunctionAreaSettings[_addrDataLogAndTraceSettings] & 0x01) == 0
            ? WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("DECIMAL_SYMBOL_COMMA")
            : WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("DECIMAL_SYMBOL_PERIOD");
    }

    /// <summary>
    /// Hands the firmware level and ladder to CalFWVersionForWebPageEditorOrUserAccounts unchanged.
    /// </summary>
    public override void CheckFWVersionForWebPageEditorOrUserAccounts(ref byte firmwareVersion, ILadder ladder)
    {
        CalFWVersionForWebPageEditorOrUserAccounts(ref firmwareVersion, ladder);
    }

    /// <summary>
    /// Calls UpgradeVersionNo with level 4 when any of cartridge slots 1 to 3 holds a digital I/O
    /// cartridge. This check returns nothing.
    /// </summary>
    public override void CheckFWVersionForDigitalIOCartridge(ref byte firmwareVersion)
    {//Digital input / digital output
        if (IsDigitalIOCartridgeUsed() == true)
        {
            UpgradeVersionNo(ref firmwareVersion, 4);
        }
    }

    /// <summary>
    /// Hands the level and ladder to CalFWVersionForUserDefinedMacro unchanged.
    /// </summary>
    public override void CheckFWVersionForUserDefinedMacro(ref byte firmwareVersion, ILadder ladder)
    {
        CalFWVersionForUserDefinedMacro(ref firmwareVersion, ladder);
    }

    /// <summary>
    /// Looks at slot 3 only and calls UpgradeVersionNo with level 7 when it holds a digital I/O
    /// cartridge.
    /// </summary>
    public void CheckFWVersionForDIOCartridgeInHMI(ref byte firmwareVersion)
    {//Digital input / digital output
        if (IsDigitalIOCartridgeUsed(3) == true)
        {
            UpgradeVersionNo(ref firmwareVersion, 7);
        }
    }

    /// <summary>
    /// Calls UpgradeVersionNo with level 9 and returns true when
    /// IsONForNetworkSettingsAcquisitionMode reports the mode on for this ladder.
    /// </summary>
    public override bool CheckFWVersionEnableD8303(ref byte firmwareVersion, ILadder ladder)
    {
        if (IsONForNetworkSettingsAcquisitionMode(ladder) == true)
        {
            UpgradeVersionNo(ref firmwareVersion, 9);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Calls UpgradeVersionNo with level 13 when recipes using internal memory range 1 or 2 are
    /// enabled.
    /// </summary>
    public override bool CheckFWVersionForRecipeUsingInternalMemoryOfRange1or2(ref byte firmwareVersion, ILadder ladder)
    {
        if (IsEnabledRecipeUsingInternalMemoryOfRange1or2(ladder) == true)
        {
            UpgradeVersionNo(ref firmwareVersion, 13);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Calls UpgradeVersionNo with level 15 and returns true when the user program protection
    /// option tested by the called method is enabled.
    /// </summary>
    public override bool CheckFWVersionForObfuscationOfUserPrograms(ref byte firmwareVersion, ILadder ladder)
    {
        if (IsEnabledObfuscationOfUserPrograms() == true)
        {
            UpgradeVersionNo(ref firmwareVersion, 15);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Calls UpgradeVersionNo with level 16 when the SMTP authentication test below passes.
    /// </summary>
    public override bool CheckFWVersionForEmailSettings(ref byte firmwareVersion)
    {
        if (IsUsedAuthenticationMethodOfEmailSettingsOnHMI() == true)
        {
            UpgradeVersionNo(ref firmwareVersion, 16);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Calls UpgradeVersionNo with level 16 only for the exact combination SntpSetting 1 and
    /// SntpTimeZone 56.
    /// </summary>
    public override bool CheckFWVersionForSNTPSettings(ref byte firmwareVersion)
    {
        if (SntpSetting == 1 && SntpTimeZone == 56)
        {
            UpgradeVersionNo(ref firmwareVersion, 16);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Needs bit 0 of SmtpAuthSetting set and at least one of bits 1 to 3 (mask 14) set. 0x03 or
    /// 0x09 gives true, while 0x01 or 0x0E gives false.
    /// </summary>
    public override bool IsUsedAuthenticationMethodOfEmailSettingsOnHMI()
    {
        if ((SmtpAuthSetting & 1) == 1
            && (SmtpAuthSetting & 14) != 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Calls UpgradeVersionNo with level 17 only for Strict validation of expansion modules; any
    /// other mode returns false.
    /// </summary>
    public override bool CheckFWVersionForConfigurationValidationOfExpansionModules(ref byte firmwareVersion)
    {
        EnumConfigurationValidationOfExpansionModulesTypes configurationValidationOfExpansionModules = ReadConfigurationValidationOfExpansionModules();
        if (configurationValidationOfExpansionModules == EnumConfigurationValidationOfExpansionModulesTypes.Strict)
        {//Expansion module settings
            UpgradeVersionNo(ref firmwareVersion, 17);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Calls UpgradeVersionNo with level 18 when IsEnabledEnhancedModeSV2 reports true.
    /// </summary>
    public override bool CheckFWVersionForEnhancedProtectionModeSV2(ref byte firmwareVersion)
    {
        if (IsEnabledEnhancedModeSV2() == true)
        {
            UpgradeVersionNo(ref firmwareVersion, 18);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Calls UpgradeVersionNo with level 20 when a safety relay module sits in the first entry of
    /// the ladder's expansion module list.
    /// </summary>
    public override bool CheckFWVersionForSafetyRelayModule(ref byte firmwareVersion, ILadder ladder)
    {
        if (ExistsSafetyRelayModuleInExpansionModuleSettings(ladder) == true)
        {
            UpgradeVersionNo(ref firmwareVersion, 20);
            return true;
        }
        return false;
    }

    public override bool CheckEnablesSettingDataRegister(ref byte firmwareVersion, ILadder ladder)
    {
        // The settings are read from the ladder's PLC, not from this instance.
        IFunctionAreaSettings fas = ladder.GetPlc().GetFunctionAreaSettings();

        // Ports are numbered 1 to 9 for the getter, so the loop passes portNo + 1. The first port
        // with bit 7 (value 128) of its option byte set calls UpgradeVersionNo with level 19 and
        // ends the scan.
        for (int portNo = 0; portNo < 9; portNo++)
        {
            byte fixed_msg_flg = ((FAS_FC6A)fas).GetCommParametersOption(portNo + 1);
            if (128 == (fixed_msg_flg & 128))
            {
                UpgradeVersionNo(ref firmwareVersion, 19);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Scans ports 1 to 9 of the ladder's PLC settings and calls UpgradeVersionNo with level 20 on
    /// the first port that matches both bit tests below.
    /// </summary>
    public override bool CheckFWVersionForCommunicationModeModbusRTUSlaveRS4854wire(ref byte firmwareVersion, ILadder ladder)
    {
        IFunctionAreaSettings fas = ladder.GetPlc().GetFunctionAreaSettings();

        for (int portNo = 0; portNo < 9; portNo++)
        {
            byte commmode = ((FAS_FC6A)fas).GetCommModePort(portNo + 1);
            byte flg = ((FAS_FC6A)fas).GetCommParametersOption(portNo + 1);

            // Needs bit 6 (value 64) of the mode byte and both bits 5 and 6 (mask 96) of the
            // option byte. An option byte of 0x60 or 0xE0 passes, while 0x20 or 0x40 does not.
            if ((commmode & 64) == 64
                && (flg & 96) == 96)
            {
                UpgradeVersionNo(ref firmwareVersion, 20);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Scans every received message of every entry in the CAN port's CA list and calls
    /// UpgradeVersionNo with level 20 once any PGN is at least 61440.
    /// </summary>
    public override bool CheckFWVersionForPGNPDU2(ref byte firmwareVersion, ILadder ladder)
    {
        // Check FW version for PGN 61440 and over
        ICanPort canPort = ladder.GetPlc().GetFunctionAreaSettings().CanPort;
        // Without a CAN port nothing is scanned and the level is left unchanged.
        if (canPort == null)
        {
            return false;
        }

        // Set by the inner loop so the outer loop can stop too, because break leaves only the
        // innermost loop.
        bool condition = false;
        for (int i = 0; i < canPort.CAList.Count; i++)
        {
            ICAData caData = canPort.CAList[i];
            for (int j = 0; j < caData.RecvMsgList.Count; j++)
            {
                if (caData.RecvMsgList[j].PGN >= 61440)
                {
                    condition = true;
                    break;
                }
            }
            if (condition == true)
            {
                break;
            }
        }
        if (!condition)
        {
            return false;
        }

        UpgradeVersionNo(ref firmwareVersion, 20);
        return true;
    }

    /// <summary>
    /// Calls UpgradeVersionNo with level 20 only when the current PLC type is the FC6A brick CAN
    /// model, the CAN setting value is 17, and the baud rate is 500 kbps or is taken from a data
    /// register.
    /// </summary>
    public override bool CheckFWVersionForSelectedCANPort500kbps(ref byte firmwareVersion, ILadder ladder)
    {
        //Check FW version for Selected CAN Port 500kbps
        if (GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType) == true)
        {
            FAS_FC6A fas = (FAS_FC6A)ladder.GetPlc().GetFunctionAreaSettings();
            // Precondition: when the setting is 17, CanPort must not be null, because it is
            // dereferenced below without a check.
            if (fas.CommunicationCanSetting == 17)
            {
                ICanPort canPort = fas.CanPort;
                // A baud rate taken from a data register counts as well, because its runtime value
                // is not known when the program is checked.
                if (canPort.TypeOfBaudRate == CanPortJ1939.DATA_REGISTER 
                    || (canPort.TypeOfBaudRate == CanPortJ1939.FIXED_VALUE && canPort.FixedValueOfBaudRate == CanPortJ1939.BAUD_RATE_500KBPS))
                {
                    UpgradeVersionNo(ref firmwareVersion, 20);
                    return true;
                }
            }
        }
        return false;
    }
    #endregion "Function area setting"

    #region "Device/PLC settings"
    /// <summary>
    /// Exposes the connection settings array itself, so changes to its elements write straight into
    /// this instance.
    /// </summary>
    public ConnectionSettings[] ConnectionSetting
    {
        get { return _connectionSetting; }
        set { _connectionSetting = value; }
    }
    public ConnectionSettings[] ConnectionSettingForHMI
    {
        get { return _connectionSettingForHMI; }
        set { _connectionSettingForHMI = value; }
    }
    /// <summary>
    /// The setter casts to LCDSettings, so assigning any other ILCDSettings implementation throws
    /// InvalidCastException.
    /// </summary>
    public override ILCDSettings LCDSetting
    {
        get { return _lcdSetting; }
        set { _lcdSetting = (LCDSettings)value; }
    }
    /// <summary>
    /// Group N of the high-speed counter parameters is entry N-1 of _listHscParameters; setting a
    /// group replaces that entry's array.
    /// </summary>
    public byte[] ListHSCParametersGroup1
    {
        get { return _listHscParameters[0]; }
        set { _listHscParameters[0] = value; }
    }
    /// <summary>
    /// CommunicationParametersPortN maps to element N-1 of communicationParametersPort, so port 1
    /// is index 0 and port 9 is index 8.
    /// </summary>
    public override uint CommunicationParametersPort1
    {
        get { return communicationParametersPort[0]; }
        set { communicationParametersPort[0]= value; }
    }
    public override uint CommunicationParametersPort2
    {
        get { return communicationParametersPort[1]; }
        set { communicationParametersPort[1] = value; }
    }
    public uint CommunicationParametersPort3
    {
        get { return communicationParametersPort[2]; }
        set { communicationParametersPort[2] = value; }
    }
    public uint CommunicationParametersPort4
    {
        get { return communicationParametersPort[3]; }
        set { communicationParametersPort[3] = value; }
    }
    public uint CommunicationParametersPort5
    {
        get { return communicationParametersPort[4]; }
        set { communicationParametersPort[4] = value; }
    }
    public uint CommunicationParametersPort6
    {
        get { return communicationParametersPort[5]; }
        set { communicationParametersPort[5] = value; }
    }
    public uint CommunicationParametersPort7
    {
        get { return communicationParametersPort[6]; }
        set { communicationParametersPort[6] = value; }
    }
    public uint CommunicationParametersPort8
    {
        get { return communicationParametersPort[7]; }
        set { communicationParametersPort[7] = value; }
    }
    public uint CommunicationParametersPort9
    {
        get { return communicationParametersPort[8]; }
        set { communicationParametersPort[8] = value; }
    }
    /// <summary>
    /// Takes a 1-based port number: 1 reads index 0, and 0 or a number past the array's end throws
    /// IndexOutOfRangeException.
    /// </summary>
    public uint GetCommunicationParametersPortN(int portNo)
    {
        return communicationParametersPort[portNo - 1];
    }

    public byte[] ListHSCParametersGroup2
    {
        get { return _listHscParameters[1]; }
        set { _listHscParameters[1] = value; }
    }
    public byte[] ListHSCParametersGroup3
    {
        get { return _listHscParameters[2]; }
        set { _listHscParameters[2] = value; }
    }
    public byte[] ListHSCParametersGroup4
    {
        get { return _listHscParameters[3]; }
        set { _listHscParameters[3] = value; }
    }
    public byte[] ListHSCParametersGroup5
    {
        get { return _listHscParameters[4]; }
        set { _listHscParameters[4] = value; }
    }
    #endregion "Device/PLC settings"
}//public class FAS_FC6A : FAS, IFASforExpansionModule
