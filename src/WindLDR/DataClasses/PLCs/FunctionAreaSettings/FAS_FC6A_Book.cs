/*
 * Builds and fills the byte image of the function area settings for the FC6A book-type models. The
 * constructor sizes the per-feature buffers, fixes the byte address of every setting in the image
 * and registers this object's helpers with the print manager singleton. InitializeFASSettings then
 * allocates a new image, writes defaults in a fixed order and copies back some regions from
 * arrFunctionAreaSettingsLocal when it exists. It finishes by calling FASToDataMembers so the data
 * members are read back from the finished bytes. Every address is an absolute byte index into
 * arrFunctionAreaSettings, so the regions laid out here must not overlap.
 */
using System;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public partial class FAS_FC6A_Book : FAS_FC6A, IFASforExpansionModule
    {
        #region Constant declaration
        /// <summary>
        /// Sets the size of the three per-port arrays and of
        /// dynamicConfigurationofCommunicationSetting, and bounds the
        /// SetDefaultValueForCommunicationPort loop, so valid port indices run from 0 to 32.
        /// </summary>
        public const int MaxCommunicationSettingsPort   = 33;
        
        /// <summary>
        /// These public values repeat what the constructor assigns to
        /// startAddressOfCPUModuleTypeInfo, startAddressOfHMIInfo and
        /// startAddressOfExpansionModuleSettings as literals, so a change must be made in both
        /// places to keep them equal.
        /// </summary>
        public const int StartAddressOfCPUModuleTypeInfo = 12388;
        public const int StartAddressOfHMIInfo           = 12389;
        public const int StartAddressOfExpansionModuleSettings = 1608;
        #endregion //Constant declaration


        /// <summary>
        /// These addresses lie inside the HMI module region that starts at 11592 and equal
        /// _addrEmailSettingsHMImodule and _addrWebServerSettingsHMImodule. The CPU copies sit at
        /// 11776 and 12216. The constructor reads only the first constant and repeats the web
        /// server numbers as literals.
        /// </summary>
        public const int AddrEmailSettingsSMTPServer = 11996;
        public const int AddrWebServerSettingsUserName = 12280;
        public const int AddrWebServerSettingsPassword = 12321;
        public const int AddrWebServerSettingsPort = 12338;
        public const int AddrWebServerSettingsOptions = 12340;

        /// <summary>
        /// The initializers give ASCII, Period and TabChar. The constructor sets the same values
        /// again through the CPU properties. emailTextEncodingCPU has no initializer and starts at
        /// the enum's zero value.
        /// </summary>
        private Globals.Enums.EmailCharacterSet emailTextCharSetCPU = Globals.Enums.EmailCharacterSet.ASCII;
        private EmailTextEncodingType emailTextEncodingCPU;

        private Globals.Enums.EnumEmailDecimalSymbol decimalSymbolCPU = Globals.Enums.EnumEmailDecimalSymbol.Period;
        private EnumEmailSeperator seperatorCPU = Globals.Enums.EnumEmailSeperator.TabChar;

        /// <summary>
        /// Kept as fields rather than methods so the constructor can hand them to
        /// PrintCommonManager as delegates. Both forward to the XMLResourceManager.Default
        /// singleton.
        /// </summary>
        private Func<string, string> GetMLString = (key) => {
            return Globals.ResourceManagement.XMLResourceManager.Default.GetMLString(key);
        };

        private Func<string, string, string> GetMLStringWithDefault = (key, defaultValue) => {
            return Globals.ResourceManagement.XMLResourceManager.Default.GetMLString(key, defaultValue);
        };

        public FAS_FC6A_Book(int plcType)
            : base(plcType)
        {
            // Six 16-byte HSC groups. Placed back to back from 668, they end exactly at 764, the
            // first analog input byte.
            _group1parameter = new byte[16];
            _group2parameter = new byte[16];
            _group3parameter = new byte[16];
            _group4parameter = new byte[16];
            _group5parameter = new byte[16];
            _group6parameter = new byte[16];

            // All three per-port arrays use the same length, so a port index valid in one is valid
            // in all.
            communicationParametersPort = new UInt32[MaxCommunicationSettingsPort];
            _communicationSlavePort     = new byte[MaxCommunicationSettingsPort];
            _communicationOptionsPort   = new UInt32[MaxCommunicationSettingsPort];

            // Sixteen connection slots. InitializeFASSettings creates every entry only for
            // standard models, and writes each one's bytes back to back from
            // _addrConnectionSetting1.
            _connectionSetting = new ConnectionSettings[16];

            // The Length of each 40-byte buffer decides how many zero bytes InitializeFASSettings
            // writes for that email field. Resizing one shifts every later field in the CPU email
            // block.
            SmtpServerAddressCPU = new byte[40];
            SenderEmailAddressCPU = new byte[40];
            SenderNameCPU = new byte[40];
            SmtpAccountNameCPU = new byte[40];
            SmtpAccountPasswordCPU = new byte[40];

            // These match the bytes InitializeFASSettings writes at the start of the CPU email
            // block: server setting 1, then port 25 as low byte 25 and high byte 0.
            SmtpAuthSettingCPU = 0;
            SmtpServerSettingCPU = 1;
            SmtpServerPortCPU = 25;
            DecimalSymbolCPU = EnumEmailDecimalSymbol.Period;
            SeperatorCPU = EnumEmailSeperator.TabChar;
            IsUseDRToConfigureEmailSettingCheckedCPU = 0;
            UseDRToConfigureEmailSettingCPU = string.Empty;

            EmailTextCharSetCPU = EmailCharacterSet.ASCII;
            EmailTextBitLengthCPU = 0;
            EnableDataRegisterMonitoringCPU = true;
            MonitoringIntervalCPU = 1000;
            TrendMonitorIntervalCPU = 3;
            EnableWSOptionsCPU = 2;

            IsHtmlUploadedCPU = true;

            // The lengths 40 and 16 bound the default user name and password conversion in
            // InitializeFASSettings. The address gaps of 41 and 17 bytes between fields leave one
            // spare byte after each. The port is stored low byte first, giving 80 + 0 * 256 = 80.
            WebServerUserNameCPU = new byte[40];
            WebServerPasswordCPU = new byte[16];
            WebServerPortNumberCPU = new byte[] { 80, 0 };
            RedirectLocationCPU = "SYSTEM_WEB_TOP_PAGE";
            // Read once, at construction, from the options singleton, so a later change of startup
            // language does not reach this object.
            WebServerSelectedLanguageCPU = Globals.WindLDROptions.WindLDROptionsData.Instance.StartupLanguage;

            // Clear runs first so the list holds exactly these six arrays. They are added in
            // order, so list index 0 refers to the same array object as _group1parameter.
            _listHscParameters.Clear();
            _listHscParameters.Add(_group1parameter);
            _listHscParameters.Add(_group2parameter);
            _listHscParameters.Add(_group3parameter);
            _listHscParameters.Add(_group4parameter);
            _listHscParameters.Add(_group5parameter);
            _listHscParameters.Add(_group6parameter);

            // The first bytes of the image. InitializeFASSettings writes 255 to the stop and reset
            // input bytes and 0 to the two RUN/STOP bytes. It writes 0 or 3 to the operation
            // switch byte, depending on the model.
            _addrStopInput = 0;
            _addrResetInput = 1;
            _addrRunStopMemBackup = 2;
            _addrRunStopPowerUp = 3;
            _addrOperationSwitchRunStop = 4;


            // Each first/last pair is 4 bytes apart. InitializeFASSettings fills every one of
            // these 4-byte slots with UInt32.MaxValue.
            _addrInternalRelayFirst = 8;
            _addrInternalRelayLast = 12;
            _addrShiftRegisterFirst = 16;
            _addrShiftRegisterLast = 20;
            _addrDataRegisterFirst = 24;
            _addrDataRegisterLast = 28;
            _addrCounterFirst = 32;
            _addrCounterLast = 36;
            _addrInternalRelayNewFirst = 40;
            _addrInternalRelayNewLast = 44;
            _addrDataRegisterNewFirst = 48;
            _addrDataRegisterNewLast = 52;
            // The three port blocks are 12 bytes apart, matching CommunicationSettingsSize. Inside
            // each block the parameters start at +0, the slave number sits at +7 and the options
            // at +8; port 2 at 72 gives 79 and 80.
            _addrCommParamPort1 = 60;
            _communicationSlaveNoPort1 = 67;
            _addrCommOptionPort1 = 68;
            _addrCommParamPort2 = 72;
            _communicationSlaveNoPort2 = 79;
            _addrCommOptionPort2 = 80;
            _addrCommParamPort3 = 84;
            _communicationSlaveNoPort3 = 91;
            _addrCommOptionPort3 = 92;
            // The 31 bytes from 588 end at 618, just before the input filters at 620.
            // InitializeFASSettings zeroes them for every model.
            datalinkCommunicationSettings = 588;
            // The 31 data link bytes at that address (the byte array of FAS, hidden here by the address).
            DatalinkCommunicationSettings = new byte[31];
            // Up to 16 filter bytes are written from here, covering 620 to 635.
            _addrInputFilters = 620;
            _addrWatchDogTimer = 644;
            _addrEndian = 645;
            _addrDataLogAndTraceSettings = 646;
            _addrProtectionMode = 647;
            // The timer interrupt interval is two bytes, 648 and 649. The password that follows
            // gets 9 zero bytes, 656 to 664, before the HSC groups at 668.
            _addrTimerInterruptInterval = 648;
            _addrUserProgProtectPassword = 656;
            _addrHSCDetailedSettingGroup1 = 668;
            // Each analog input has an 8-byte block: filter at +0, type at +1, a 2-byte minimum at
            // +2 and a 2-byte maximum at +4. AI1 at 772 repeats the layout of AI0 at 764.
            _addrFilterForAI0 = 764;
            _addrTypeForAI0 = 765;
            _addrMinForAI0 = 766;
            _addrMaxForAI0 = 768;
            _addrFilterForAI1 = 772;
            _addrTypeForAI1 = 773;
            _addrMinForAI1 = 774;
            _addrMaxForAI1 = 776;
            // Network 1 layout: two DHCP bytes, an option byte, four 4-byte addresses from 792 and
            // the host name at 812. Network 2 at 844 and the HMI copy at 11592 keep the same
            // relative offsets.
            _addrNWSettingDHCPIPAddress = 788;
            _addrNWSettingDHCPDSN = 789;
            _addrNWSettingOption = 790;
            _addrNWSettingIPAddress = 792;
            _addrNWSettingSubnetMask = 796;
            _addrNWSettingDefaultGW = 800;
            _addrNWSettingPrimaryDNS = 804;
            _addrNWSettingSecondryDNS = 808;
            _addrNWSettingHostName = 812;
            // Eight connection slots 16 bytes apart. The HMI copies from 11648 keep the same
            // spacing and end at 11776, where the CPU email block begins.
            _addrConnectionSetting1 = 900;
            _addrConnectionSetting2 = 916;
            _addrConnectionSetting3 = 932;
            _addrConnectionSetting4 = 948;
            _addrConnectionSetting5 = 964;
            _addrConnectionSetting6 = 980;
            _addrConnectionSetting7 = 996;
            _addrConnectionSetting8 = 1012;
            // One byte per special input group, for groups 1 to 6 at consecutive addresses.
            _addrSpecialInputGroup1 = 1412;
            _addrSpecialInputGroup2 = 1413;
            _addrSpecialInputGroup3 = 1414;
            _addrSpecialInputGroup4 = 1415;
            _addrSpecialInputGroup5 = 1416;
            _addrSpecialInputGroup6 = 1417;
            // InitializeFASSettings keeps the local copy of bytes 1420 up to, but not including,
            // the DST address 1432. This region covers all three LCD bytes.
            _addrLCDOptionSettings = 1420;
            _addrLCDSpeedSettings = 1421;
            _addrLCDBacklightSetting = 1422;
            // The DST data is copied here, and the time zone takes two bytes at 1440 and 1441.
            // This means the DST binary data must fit in 8 bytes.
            _addrDaylightSavingTime = 1432;
            _addrTimeZone = 1440;
            _addrSNTPSettingsGeneral = 1444;
            _addrSNTPSettingsServer = 1445;
            _addrSNTPSettingsServerPortNo = 1446;
            _addrSNTPSettingsServerAddrss = 1448;
            _addrSNTPSettingsAutoAcquitn = 1489;
            _addrSNTPUseTheSettingInCalendarAndClock = 1490;
            _addrSNTPSettingsTimeZone = 1491;
            // The auto ping start and the ping timeout share 1496. Ping timeout #2 follows at 1498
            // and the auto ping block at 1500.
            startAddressOfAutoPing = 1496;

            _addrPingSettingsTimeOut = 1496;

            _addrAutoPingAutoPingSettings = 1500;
            _addrAutoPingRetry = 1501;
            _addrAutoPingPingInterval = 1502;
            _addrAutoPingAutoPingInterval = 1504;
            _addrAutoPingOnlineDeviceAddr = 1508;
            // The operation device address takes 4 bytes, up to 1515. The 20 reserved bytes from
            // 1516 then run to 1535.
            _addrAutoPingOperationDeviceAddr = 1512;

            // The three 16-byte cartridge slots fill 1560 to 1607, ending just before the
            // expansion module area at 1608.
            _addrCartridgeSettings = 1560;
            // The three 16-byte cartridge slots read from there.
            AnalogCartridgesSettings1 = new byte[16];
            AnalogCartridgesSettings2 = new byte[16];
            AnalogCartridgesSettings3 = new byte[16];
            // The HMI module network block copies the CPU layout at 11592, so the host name sits
            // 24 bytes in, as 812 does after 788.
            _addrNWSettingDHCPIPAddressHMIModule = 11592;
            _addrNWSettingDHCPDSNHMIModule = 11593;
            _addrNWSettingOptionHMIModule = 11594;
            _addrNWSettingIPAddressHMIModule = 11596;
            _addrNWSettingSubnetMaskHMIModule = 11600;
            _addrNWSettingDefaultGWHMIModule = 11604;
            _addrNWSettingPrimaryDNSHMIModule = 11608;
            _addrNWSettingSecondryDNSHMIModule = 11612;
            _addrNWSettingHostNameHMIModule = 11616;
            _addrConnectionSetting1HMI = 11648;
            _addrConnectionSetting2HMI = 11664;
            _addrConnectionSetting3HMI = 11680;
            _addrConnectionSetting4HMI = 11696;
            _addrConnectionSetting5HMI = 11712;
            _addrConnectionSetting6HMI = 11728;
            _addrConnectionSetting7HMI = 11744;
            _addrConnectionSetting8HMI = 11760;
            // The HMI email fields follow the same offsets as the CPU email block at 11776: the
            // port at +1 and the server address at +4, with each 40-byte string field starting 41
            // bytes after the one before it.
            _addrEmailSettingsSMTPServer = AddrEmailSettingsSMTPServer;
            _addrEmailSettingsSMTPServerPort = 11997;
            _addrEmailSettingsSMTPServeraddress = 12000;
            _addrEmailSettingsSenderemailaddr = 12041;
            _addrEmailSettingsSendername = 12082;
            _addrEmailSettingsSMTPaccountname = 12123;
            _addrEmailSettingSMTPaccountpswrd = 12164;
            _addrEmailSettingsSMTPAuthentication = 12205;
            _addrEmailSettingEmailconfiguration = 12206;
            _addrEmailSettingEmailconfigurationDR = 12207;
            _addrEmailSettings = 12209;
            _addrWebServerSettingsUserName = 12280;
            _addrWebServerSettingsPassword = 12321;
            _addrWebServerSettingsPort = 12338;
            _addrWebServerSettingsOptions = 12340;
            // The module type byte 12388 gets 'P' or 'S' in InitializeFASSettings. The HMI
            // information byte and the expansion validation data follow at 12389 and 12390, and
            // bluetooth starts at 12392.
            startAddressOfCPUModuleTypeInfo = 12388;
            startAddressOfHMIInfo = 12389;
            StartAddressOfConfigurationValidationOfExpansionModules = 12390;
            // These two addresses bound the regions restored from the local image. Bytes 1608 to
            // 11591 form the expansion module area, and bytes from 11592 to the end of the image
            // form the HMI region.
            startAddressOfHMISettings = 11592;
            startAddressOfExpansionModuleSettings = 1608;

            _addrAccessControlSettings = 12632;

            // InitializeFASSettings writes a default block to every expansion slot numbered 1 to
            // 63.
            maxExpansionModule = 63;
            OffsetOfAnalogModuleSettingsControlRegister = 120;
            OffsetOfAnalogModuleSettingsControlRelay = 124;
            CommunicationSettingsSize = 12;

            _addrDynamicConfigurationofCommunicationSetting   = 12712;
            dynamicConfigurationofCommunicationSetting        = new UInt32[MaxCommunicationSettingsPort];

            // These are assignments to a singleton, so each newly constructed instance replaces
            // the delegates of the one before it.
            WLRNV4CommonDialog.Print.PrintCommonManager.Instance.FuncGetOutputCheckboxString = GetOutputCheckboxString;
            WLRNV4CommonDialog.Print.PrintCommonManager.Instance.FuncGetOutputRadioString = GetOutputRadioString;

            WLRNV4CommonDialog.Print.PrintCommonManager.Instance.FuncGetMLString = GetMLString;
            WLRNV4CommonDialog.Print.PrintCommonManager.Instance.FuncGetMLStringWithDefault = GetMLStringWithDefault;

            WLRNV4CommonDialog.Print.PrintCommonManager.Instance.FuncPayloadDataType = PayloadDataType;
        }

        /// <summary>
        /// Both print helpers ignore flag and return resourceKey unchanged.
        /// </summary>
        private string GetOutputCheckboxString(bool flag, string resourceKey)
        {
            return resourceKey;
        }

        private string GetOutputRadioString(bool flag, string resourceKey)
        {
            return resourceKey;
        }

        private uint dataRegisterFirstOperandD70000  = 0;
        private uint dataRegisterLastOperandD89999 = 0;

        #region Methods
        /// <summary>
        /// The order matters. The image is reallocated, so earlier bytes are lost. Preserved
        /// regions are then copied in, defaults are written over parts of them, and only after that
        /// are the members read from the bytes.
        /// </summary>
        public override void InitializeFASSettings()
        {
            Obfuscation = 1;
            SecurityMode = 2;

            arrFunctionAreaSettings = new byte[functionAreaSize];

            // Each slot gets a zeroed block whose first byte is 0xFF, with zero offsets and an
            // empty name. When a local image exists, the copy that follows overwrites this area.
            for (int idx = 1; idx <= maxExpansionModule; idx++)
            {
                byte[] data = new Byte[ExpansionModuleSettingSize];
                data[0] = 0xFF;
                SetExpansionModuleDataToFAS(idx, data, 0, 0, "");
            }

            //Initialize CPU Module Type Info
            switch (Globals.Functions.GlobalFunctions.PLCType)
            {
                case EnumPLCTypes.FC6A_K1K :
                    // Only the two listed models set the type byte. Any other model leaves it 0,
                    // unless the local image supplies a value.
                    arrFunctionAreaSettings[startAddressOfCPUModuleTypeInfo] = (byte)'P';
                    break;
                case EnumPLCTypes.FC6A_K2K :
                    arrFunctionAreaSettings[startAddressOfCPUModuleTypeInfo] = (byte)'S';
                    break;
            }

            //Install all loaded expansion module settings
            if (arrFunctionAreaSettingsLocal != null)
            {
                for (int i = _addrLCDOptionSettings; i < _addrDaylightSavingTime; i++)
                {
                    arrFunctionAreaSettings[i] = arrFunctionAreaSettingsLocal[i];
                }

                for (int i = startAddressOfHMISettings; i < functionAreaSize; i++)
                {
                    arrFunctionAreaSettings[i] = arrFunctionAreaSettingsLocal[i];
                }

                for (int i = startAddressOfExpansionModuleSettings; i < startAddressOfHMISettings; i++)
                {
                    arrFunctionAreaSettings[i] = arrFunctionAreaSettingsLocal[i];
                }

                // This runs after the switch, so with a local image the loaded module type
                // replaces the 'P' or 'S' written above.
                arrFunctionAreaSettings[startAddressOfCPUModuleTypeInfo] = arrFunctionAreaSettingsLocal[startAddressOfCPUModuleTypeInfo];
            }

            //initialize datalink and communication settings bits to 0
            for (int i = 0; i < 31; i++)
            {
                arrFunctionAreaSettings[datalinkCommunicationSettings + i] = 0;
            }

            // Initialize input filters for different plcs
            switch (Globals.Functions.GlobalFunctions.PLCType)
            {
                case EnumPLCTypes.FC6A_K1K :
                    // The K1K model gets 8 filter bytes. K2K and every other model get 16, all set
                    // to 3.
                    for (int i = 0; i < 8; i++)
                    {
                        arrFunctionAreaSettings[_addrInputFilters + i] = 3;
                    }
                    break;
                case EnumPLCTypes.FC6A_K2K :
                default:
                    for (int i = 0; i < 16; i++)
                    {
                        arrFunctionAreaSettings[_addrInputFilters + i] = 3;
                    }
                    break;
            }

            // Set default value for Special input
            SetDefaultValueForSpecialInput();

            arrFunctionAreaSettings[_addrFilterForAI0] = 10;
            arrFunctionAreaSettings[_addrTypeForAI0] = 0;
            // Each 16-bit limit is split into two bytes, at +0 and +1, through LOWBYTE and HIBYTE.
            // This gives AI0 a range of 0 to 1000 and AI1 a range of 0 to 4000, with type 0 and
            // type 1.
            arrFunctionAreaSettings[_addrMinForAI0] = GlobalFunctions.LOWBYTE(0);
            arrFunctionAreaSettings[_addrMinForAI0 + 1] = GlobalFunctions.HIBYTE(0);
            arrFunctionAreaSettings[_addrMaxForAI0] = GlobalFunctions.LOWBYTE(1000);
            arrFunctionAreaSettings[_addrMaxForAI0 + 1] = GlobalFunctions.HIBYTE(1000);
            arrFunctionAreaSettings[_addrFilterForAI1] = 10;
            arrFunctionAreaSettings[_addrTypeForAI1] = 1;
            arrFunctionAreaSettings[_addrMinForAI1] = GlobalFunctions.LOWBYTE(0);
            arrFunctionAreaSettings[_addrMinForAI1 + 1] = GlobalFunctions.HIBYTE(0);
            arrFunctionAreaSettings[_addrMaxForAI1] = GlobalFunctions.LOWBYTE(4000);
            arrFunctionAreaSettings[_addrMaxForAI1 + 1] = GlobalFunctions.HIBYTE(4000);

            arrFunctionAreaSettings[_addrStopInput] = 255;
            arrFunctionAreaSettings[_addrResetInput] = 255;
            arrFunctionAreaSettings[_addrTimerInterruptInterval] = 0;
            arrFunctionAreaSettings[_addrTimerInterruptInterval + 1] = 0;
            if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
            {
                // On standard models the byte starts at 3 for English, French or German and at 0
                // otherwise. Bits 3 and 5 are then set, so the result is 3 | 8 | 32 = 43 or 0 | 8
                // | 32 = 40.
                if (Globals.WindLDROptions.WindLDROptionsData.Instance.
                    SelectedLanguage == Languages.English.ToString() || 
                    Globals.WindLDROptions.WindLDROptionsData.Instance.
                    SelectedLanguage == Languages.French.ToString() || 
                    Globals.WindLDROptions.WindLDROptionsData.Instance.
                    SelectedLanguage == Languages.German.ToString())
                {
                    arrFunctionAreaSettings[_addrDataLogAndTraceSettings] = 3;
                }
                else
                {
                    arrFunctionAreaSettings[_addrDataLogAndTraceSettings] = GlobalFunctions.LOWBYTE(0);
                }
                arrFunctionAreaSettings[_addrDataLogAndTraceSettings]|=(1<<3)|(1<<5);
            }
            arrFunctionAreaSettings[_addrRunStopMemBackup] = 0;
            arrFunctionAreaSettings[_addrRunStopPowerUp] = 0;
            // Cut-down models get 0 in the operation switch byte, and all others get 3.
            if (GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType))
            {
                arrFunctionAreaSettings[_addrOperationSwitchRunStop] = 0;
            }
            else
            {
                arrFunctionAreaSettings[_addrOperationSwitchRunStop] = 3;
            }

            for (int i = 0; i < 6; i++)
            {
                SetDefaultHSCSettings(i);
            }

            arrFunctionAreaSettings[_addrProtectionMode] = 0;
            // The loop bound i <= 8 clears nine bytes, 656 to 664.
            for (int i = 0; i <= 8; i++)
            {
                arrFunctionAreaSettings[_addrUserProgProtectPassword + i] = 0;
            }
            arrFunctionAreaSettings[_addrWatchDogTimer] = 4;

            // Only standard models get the defaults below. On other models these bytes stay zero
            // from the new array, or hold local-image values where they fall in the HMI region.
            if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
            {
                //SNTP Settings
                arrFunctionAreaSettings[_addrSNTPSettingsGeneral] = 0;
                arrFunctionAreaSettings[_addrSNTPSettingsServer] = 1;
                // Only one byte of the port is written here. The high byte at 1447 stays zero from
                // the new array, which gives port 123.
                arrFunctionAreaSettings[_addrSNTPSettingsServerPortNo] = 123;
                for (int i = 0; i < sntpServerAddress.Length; i++)
                {
                    arrFunctionAreaSettings[_addrSNTPSettingsServerAddrss] = 0;
                }
                arrFunctionAreaSettings[_addrSNTPSettingsAutoAcquitn] = 51;
                arrFunctionAreaSettings[_addrSNTPUseTheSettingInCalendarAndClock] = 1;
                arrFunctionAreaSettings[_addrSNTPSettingsTimeZone] = 0;

                //Ping Settings
                arrFunctionAreaSettings[_addrPingSettingsTimeOut] = 10;
                // The expression 10 >> 8 is 0, so each ping timeout is stored as low byte 10 and
                // high byte 0.
                arrFunctionAreaSettings[_addrPingSettingsTimeOut + 1] = 10 >> 8;
                arrFunctionAreaSettings[_addrPingSettings2TimeOut] = 10;
                arrFunctionAreaSettings[_addrPingSettings2TimeOut + 1] = 10 >> 8;

                //Connection settings
                for (int i = 0; i < ConnectionSetting.Length; ++i)
                {
                    // Each new client/server slot's bytes go to _addrConnectionSetting1 + i *
                    // length. With a 16-byte length, which matches the named addresses, slot 2
                    // lands at 932.
                    ConnectionSetting[i] = new ConnectionSettings(i, ConnectionSettings.HostType.ClientServerMix);
                    byte[] tempBytes = this.ConnectionSetting[i].GetBinaryDataForFC6A();
                    Array.Copy(tempBytes, 0, arrFunctionAreaSettings, _addrConnectionSetting1 + (i * tempBytes.Length), tempBytes.Length);
                }

                //TCP/IP settings except for HMI Module:
                arrFunctionAreaSettings[_addrNWSettingDHCPIPAddress] = 0;
                arrFunctionAreaSettings[_addrNWSettingDHCPDSN] = 0;
                arrFunctionAreaSettings[_addrNWSettingOption] = 0;
                SetDefaultValueForIPAddressExceptHMIModule();
                
                //TCP/IP Settings#2
                arrFunctionAreaSettings[_addrNWSetting2DHCPIPAddress] = 0;
                arrFunctionAreaSettings[_addrNWSetting2DHCPDSN] = 0;
                arrFunctionAreaSettings[_addrNWSetting2Option] = 0;
                SetDefaultValueForIPAddressOnNetworkSettingPort2();

                //Web Server Settings
                byte[] userNameBytes = GlobalFunctions.GetByteArrayFromString(defaultUserName, WebServerUserNameCPU.Length);
                Array.Copy(userNameBytes, 0, arrFunctionAreaSettings, _addrWebServerSettingsUserNameCPU, userNameBytes.Length);
                byte[] passwordBytes = GlobalFunctions.GetByteArrayFromString(defaultPassword, WebServerPasswordCPU.Length);
                Array.Copy(passwordBytes, 0, arrFunctionAreaSettings, _addrWebServerSettingsPasswordCPU, passwordBytes.Length);
                arrFunctionAreaSettings[_addrWebServerSettingsPortCPU] = 80;
                arrFunctionAreaSettings[_addrWebServerSettingsPortCPU + 1] = 0;

                // The option byte becomes 1 | 4 | 32 = 37, and the byte after it becomes 0.
                arrFunctionAreaSettings[_addrWebServerSettingsOptionsCPU] = 1;
                arrFunctionAreaSettings[_addrWebServerSettingsOptionsCPU] |= 1 << 2;
                arrFunctionAreaSettings[_addrWebServerSettingsOptionsCPU] |= 1 << 5;
                arrFunctionAreaSettings[_addrWebServerSettingsOptionsCPU+1] = 0;
                //Email Settings
                {
                    // The 220-byte CPU email block, traced from 11776: setting 1, port 25 and 0,
                    // then a skipped byte. Five fields follow, each a skipped byte plus 40 zeros,
                    // ending at 11983. The last skip at 11984 leaves 11 bytes, 11985 to 11995, so
                    // the block ends just before the HMI email block at 11996.
                    int tempEmailSettingsStartAddr = _addrEmailSettingsSMTPServerCPU;

                    arrFunctionAreaSettings[tempEmailSettingsStartAddr++] = 1;
                    arrFunctionAreaSettings[tempEmailSettingsStartAddr++] = 25;
                    arrFunctionAreaSettings[tempEmailSettingsStartAddr++] = 0;

                    tempEmailSettingsStartAddr++;
                    for (int i = 0; i < SmtpServerAddressCPU.Length; i++)
                    {
                        arrFunctionAreaSettings[tempEmailSettingsStartAddr++] = 0;
                    }

                    tempEmailSettingsStartAddr++;
                    for (int i = 0; i < SenderEmailAddressCPU.Length; i++)
                    {
                        arrFunctionAreaSettings[tempEmailSettingsStartAddr++] = 0;
                    }

                    tempEmailSettingsStartAddr++;
                    for (int i = 0; i < SenderNameCPU.Length; i++)
                    {
                        arrFunctionAreaSettings[tempEmailSettingsStartAddr++] = 0;
                    }

                    tempEmailSettingsStartAddr++;
                    for (int i = 0; i < SmtpAccountNameCPU.Length; i++)
                    {
                        arrFunctionAreaSettings[tempEmailSettingsStartAddr++] = 0;
                    }

                    tempEmailSettingsStartAddr++;
                    for (int i = 0; i < SmtpAccountPasswordCPU.Length; i++)
                    {
                        arrFunctionAreaSettings[tempEmailSettingsStartAddr++] = 0;
                    }

                    tempEmailSettingsStartAddr++;
                    arrFunctionAreaSettings[tempEmailSettingsStartAddr++] = 0;
                    arrFunctionAreaSettings[tempEmailSettingsStartAddr++] = 0;
                    arrFunctionAreaSettings[tempEmailSettingsStartAddr++] = 0;
                    arrFunctionAreaSettings[tempEmailSettingsStartAddr++] = 0;
                    arrFunctionAreaSettings[tempEmailSettingsStartAddr++] = 0;
                    arrFunctionAreaSettings[tempEmailSettingsStartAddr++] = 0;
                    arrFunctionAreaSettings[tempEmailSettingsStartAddr++] = 0;
                    // Within the final 11 bytes, seven zeros fill 11985 to 11991, the character
                    // 'Z' goes to 11992, and three zeros fill 11993 to 11995.
                    byte x2 = (byte)'Z'; arrFunctionAreaSettings[tempEmailSettingsStartAddr++] = x2;
                    arrFunctionAreaSettings[tempEmailSettingsStartAddr++] = 0;
                    arrFunctionAreaSettings[tempEmailSettingsStartAddr++] = 0;
                    arrFunctionAreaSettings[tempEmailSettingsStartAddr++] = 0;
                }
            }

            //Device Settings #2
            arrFunctionAreaSettings[_addrEndian] = (1 << 5) | (1 << 6);

            // UInt32.MaxValue is four 0xFF bytes, so the result is the same whichever byte order
            // WriteToArray uses.
            WriteToArray(arrFunctionAreaSettings, this._addrInternalRelayFirst, UInt32.MaxValue, 4);

            WriteToArray(this.arrFunctionAreaSettings, this._addrInternalRelayLast, UInt32.MaxValue, 4);

            // Resets all 33 ports, 0 to 32.
            for (int i = 0; i < MaxCommunicationSettingsPort; i++)
                SetDefaultValueForCommunicationPort(i);

            //set default values for bluetooth settings
            for (int i = 0; i < bluetoothSettings.Length; i++)
            {
                // Each slot is replaced with a new default object and then written through
                // DataMemberToFASBluetoothSettings at the bluetooth base address 12392, using its
                // index.
                bluetoothSettings[i] = new BluetoothSettings();
                DataMemberToFASBluetoothSettings(i, _addrBluetoothSettings);
            }
            WriteToArray(arrFunctionAreaSettings, this._addrShiftRegisterFirst, UInt32.MaxValue, 4);
            WriteToArray(arrFunctionAreaSettings, this._addrShiftRegisterLast, UInt32.MaxValue, 4);
            WriteToArray(arrFunctionAreaSettings, this._addrDataRegisterFirst, UInt32.MaxValue, 4);
            WriteToArray(arrFunctionAreaSettings, this._addrDataRegisterLast, UInt32.MaxValue, 4);
            WriteToArray(arrFunctionAreaSettings, this._addrCounterFirst, UInt32.MaxValue, 4);
            WriteToArray(arrFunctionAreaSettings, this._addrCounterLast, UInt32.MaxValue, 4);
            WriteToArray(arrFunctionAreaSettings, this._addrInternalRelayNewFirst, UInt32.MaxValue, 4);
            WriteToArray(arrFunctionAreaSettings, this._addrInternalRelayNewLast, UInt32.MaxValue, 4);
            WriteToArray(arrFunctionAreaSettings, this._addrDataRegisterNewFirst, UInt32.MaxValue, 4);
            WriteToArray(arrFunctionAreaSettings, this._addrDataRegisterNewLast, UInt32.MaxValue, 4);

            DSTSetting = new DSTSettings();
            // The default DST object's bytes are copied at 1432. They must not reach the time zone
            // at 1440.
            byte[] allBytes = DSTSetting.GetBinaryData();
            Array.Copy(allBytes, 0, arrFunctionAreaSettings, _addrDaylightSavingTime, allBytes.Length);

            arrFunctionAreaSettings[_addrTimeZone] = 1;
            // The second byte holds the local base UTC offset hours times 4. For example, +9 gives
            // 36. For +5:30 the Hours part is 5, giving 20. For -5 the value is -20, which wraps
            // to 236 in the default unchecked context.
            arrFunctionAreaSettings[_addrTimeZone + 1] = (byte)(TimeZoneInfo.Local.BaseUtcOffset.Hours * 4);

            arrFunctionAreaSettings[_addrAutoPingAutoPingSettings] = 0;
            arrFunctionAreaSettings[_addrAutoPingRetry] = 0;
            // Both intervals are split into two bytes at +0 and +1: 10 becomes 10 and 0, and 600 =
            // 0x0258 becomes 0x58 and 0x02.
            arrFunctionAreaSettings[_addrAutoPingPingInterval] = GlobalFunctions.LOWBYTE(10);
            arrFunctionAreaSettings[_addrAutoPingPingInterval + 1] = GlobalFunctions.HIBYTE(10);
            arrFunctionAreaSettings[_addrAutoPingAutoPingInterval] = GlobalFunctions.LOWBYTE(600);
            arrFunctionAreaSettings[_addrAutoPingAutoPingInterval + 1] = GlobalFunctions.HIBYTE(600);

            WriteToArray(arrFunctionAreaSettings, this._addrAutoPingOnlineDeviceAddr, 0x0000u, 4);
            WriteToArray(arrFunctionAreaSettings, this._addrAutoPingOperationDeviceAddr, 0x0000u, 4);

            for (int i = 0; i < 20; i++)
            {
                arrFunctionAreaSettings[_addrPingReserved + i] = 0;
            }

            #region Cartridge Settings
            // These three arrays are replaced at once by the values
            // InitialiseDefaultCartridgeValues returns. The copies below use the returned length
            // but advance by 16, so each result must be 16 bytes or the slots overlap.
            byte[] cartridgeOne = new byte[16];
            byte[] cartridgeTwo = new byte[16];
            byte[] cartridgeThree = new byte[16];

            // The localized item is looked up with "Unused" as the fallback, and the same text is
            // used for all three slots.
            cartridgeOne = InitialiseDefaultCartridgeValues(xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused"));
            cartridgeTwo = InitialiseDefaultCartridgeValues(xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused"));
            cartridgeThree = InitialiseDefaultCartridgeValues(xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused"));

            int tempWriteLocation = _addrCartridgeSettings;
            Array.Copy(cartridgeOne, 0, arrFunctionAreaSettings, tempWriteLocation, cartridgeOne.Length);
            tempWriteLocation += 16;
            Array.Copy(cartridgeTwo, 0, arrFunctionAreaSettings, tempWriteLocation, cartridgeTwo.Length);
            tempWriteLocation += 16;
            Array.Copy(cartridgeThree, 0, arrFunctionAreaSettings, tempWriteLocation, cartridgeThree.Length);
            #endregion

            // Clears the 12-byte FTP server block, 1540 to 1551. It then writes the 2-byte port 21
            // at +0, the 4-byte timeout 900 at +4 and the daemon flag 1 at +8.
            for (int i = 0; i < 12; i++)
            {
                arrFunctionAreaSettings[_addrFTPServerSettings + i] = 0;
            }
            //port no, 21
            WriteToArray(arrFunctionAreaSettings, _addrFTPServerSettings, (UInt16)21, 2);
            //timeout time, 900
            WriteToArray(arrFunctionAreaSettings, _addrFTPServerSettings + 1 * 4, (UInt32)900, 4);
            //disable daemon
            arrFunctionAreaSettings[_addrFTPServerSettings + 8] = 0x1;

            for (int i = 0; i < 4; i++)
            {
                if (i == 0)
                {
                    // Only the first of the four client bytes is set to 1.
                    arrFunctionAreaSettings[_addrFTPClientSettings + i] = 0x1; //Make available
                }
                else
                {
                    arrFunctionAreaSettings[_addrFTPClientSettings + i] = 0x0; //No Function
                }
            }

            // Clears the four access control bytes, 12632 to 12635. BACnet/IP, EtherNet/IP and
            // MQTT follow as single bytes at 12636 to 12638.
            arrFunctionAreaSettings[_addrAccessControlSettings + 0] = 0x0;
            arrFunctionAreaSettings[_addrAccessControlSettings + 1] = 0x0;
            arrFunctionAreaSettings[_addrAccessControlSettings + 2] = 0x0;
            arrFunctionAreaSettings[_addrAccessControlSettings + 3] = 0x0;

            arrFunctionAreaSettings[_addrBACnetIPSettings] = 0x0;
            arrFunctionAreaSettings[_addrEtherNetIPSettings] = 0x0;
            arrFunctionAreaSettings[_addrMQTTSettings] = 0x0;

            // This must run after every default has been written, so the data members hold the
            // bytes of the finished image.
            FASToDataMembers();

            // Clears the key matrix and initializes the simulator COM settings last, after the
            // members have been loaded.
            KeyMatrix.DeleteAllSettings();
            InitializeCOMSettingsForSimulator();
        }//InitializeFASSettings()
        #endregion Methods

        /// <summary>
        /// The four address buffers hold 4 bytes each, matching the 4-byte spacing of the network 2
        /// addresses. The host name holds 30 bytes, which fits before 899.
        /// </summary>
        private byte[] network2IpAddress = new byte[4];
        private byte[] network2SubnetMask = new byte[4];
        private byte[] network2DefaultGateway = new byte[4];
        private byte[] network2PrimaryDns = new byte[4];
        private byte[] network2SecondaryDns = new byte[4];
        protected byte[] network2HostName = new byte[30];

        /// <summary>
        /// Network 2 follows the network 1 layout shifted by 56 bytes: 788 becomes 844 and 812
        /// becomes 868.
        /// </summary>
        protected int _addrNWSetting2DHCPIPAddress = 844;
        protected int _addrNWSetting2DHCPDSN = 845;
        protected int _addrNWSetting2Option = 846;
        protected int _addrNWSetting2IPAddress = 848;
        protected int _addrNWSetting2SubnetMask = 852;
        protected int _addrNWSetting2DefaultGW = 856;
        protected int _addrNWSetting2PrimaryDNS = 860;
        protected int _addrNWSetting2SecondryDNS = 864;
        protected int _addrNWSetting2HostName = 868;

        /// <summary>
        /// The second ping timeout sits between the first at 1496 and auto ping at 1500. The
        /// reserved, FTP server and FTP client areas then follow at 1516, 1540 and 1552.
        /// </summary>
        protected int _addrPingSettings2TimeOut = 1498;
        protected int _addrPingReserved = 1516;
        protected int _addrFTPServerSettings = 1540;
        protected int _addrFTPClientSettings = 1552;
        /// <summary>
        /// Holds the same value, 1560, as _addrCartridgeSettings, which InitializeFASSettings uses
        /// for the cartridge copies.
        /// </summary>
        protected int _addCartridgeSettings1 = 1560;

        protected int _addrExpansionModuleSettings = 1608;
        /// <summary>
        /// The CPU and HMI blocks alternate in 220-byte and 64-byte steps. CPU email runs from
        /// 11776, HMI email from 11996, CPU web server from 12216 and HMI web server from 12280,
        /// and both web blocks use field offsets 0, 41, 58 and 60.
        /// </summary>
        protected int _addrEmailSettingsSMTPServerCPU = 11776;
        protected int _addrEmailSettingsHMImodule = 11996;
        protected int _addrWebServerSettingsUserNameCPU = 12216;
        protected int _addrWebServerSettingsPasswordCPU = 12257;
        protected int _addrWebServerSettingsPortCPU = 12274;
        protected int _addrWebServerSettingsOptionsCPU = 12276;
        protected int _addrWebServerSettingsHMImodule = 12280;
        /// <summary>
        /// The external master and slave settings start 4 bytes apart, after the HMI web server
        /// block.
        /// </summary>
        protected int _addrExternalMasterSettings = 12344;
        protected int _addrExternalSlaveSettings = 12348;

        /// <summary>
        /// Public, unlike the other addresses here. This is the base that InitializeFASSettings
        /// passes to DataMemberToFASBluetoothSettings for every slot.
        /// </summary>
        public int _addrBluetoothSettings = 12392;
        protected int _addrBACnetIPSettings = 12636;
        protected int _addrEtherNetIPSettings = 12637;
        protected int _addrMQTTSettings = 12638;

        #region NetworkSetting#2
        /// <summary>
        /// A 2-byte buffer for the second ping timeout, matching the two bytes written at 1498.
        /// </summary>
        private byte[] pingSettings2Timeout = new byte[2];
        #endregion
    }
}
