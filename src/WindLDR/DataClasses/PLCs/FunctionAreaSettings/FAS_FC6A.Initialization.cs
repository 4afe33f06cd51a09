/*
 * Resets the FC6A function area settings to defaults in a byte image, arrFunctionAreaSettings,
 * which holds every setting at a fixed address. InitializeFASSettings clears the image, marks
 * expansion module slots, and can restore some ranges from arrFunctionAreaSettingsLocal. It then
 * writes defaults chosen by the current PLC type and UI language, and finally calls
 * FASToDataMembers so the typed members match the bytes. InitializeHMISettings does the same for
 * the HMI module ranges, using SetDefaultValueForEmailForHMIModule for the SMTP block. Both
 * methods write the byte image first and refresh the members last, so that call must stay at the
 * end.
 */
using System;


namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public partial class FAS_FC6A : FAS, IFASforExpansionModule
    {
        #region Initialize

///////////////////////////////////////////////////////////////////////
//
// Initialize each Functional Area Settings to default values
//
///////////////////////////////////////////////////////////////////////

        public virtual void InitializeFASSettings()
        {
            int     i, j, k, l;
            byte[]  temp, modulesetting, modulesetting2, modulesetting3;
            int     totalsize;

            this.Obfuscation = 0x01; //Checkbox for Obfuscation in COM Link tab
            this.SecurityMode = 0x02; //Checkbox for Security Mode:(Unused, Read Only, Full Access). In this case it will be Full Access

            // Initialize the value of FAS
            arrFunctionAreaSettings = new Byte[functionAreaSize];

            // clear the function area settings
            for(i=0; i<functionAreaSize; i++)
            {
                // Every address that no later step writes, and that the local copy below does not
                // fill, keeps this 0.
                arrFunctionAreaSettings[i] = 0;
            }

            // read all existing expansion modules
            for (int nExpansionModuleNo = 1; nExpansionModuleNo <= maxExpansionModule; nExpansionModuleNo++)
            {
                // Each slot from 1 to maxExpansionModule gets its own zeroed block of
                // ExpansionModuleSettingSize bytes whose first byte is 0xff.
                // SetExpansionModuleDataToFAS places it in the image, so the slot is marked the
                // same way whatever the image held before.
                byte[] data = new byte[ExpansionModuleSettingSize];
                data[0] = 0xff;

                SetExpansionModuleDataToFAS(nExpansionModuleNo, data);
            }
            // This comes after the expansion slots are written and before the local restore, so a
            // saved CPU module type byte replaces the one derived from PLCType.
            arrFunctionAreaSettings[startAddressOfCPUModuleTypeInfo] = GetInitializeCPUModuleTypeFromPLCType(Globals.Functions.GlobalFunctions.PLCType);
            
            // When a local image exists, four things are carried over from it: LCD options up to
            // but not including the daylight saving block, the HMI block to the end of the image,
            // the expansion module block up to the HMI block, and the CPU module type byte. Any of
            // these addresses that later steps also write ends up holding the later default, not
            // the saved value.
            if (arrFunctionAreaSettingsLocal != null)
            {
                for (int nAddress = _addrLCDOptionSettings;
                    nAddress < _addrDaylightSavingTime;
                    nAddress++)
                {
                    arrFunctionAreaSettings[nAddress] =
                        arrFunctionAreaSettingsLocal[nAddress];
                }
                for (int nAddress = startAddressOfHMISettings;
                    nAddress < functionAreaSize;
                    nAddress++)
                {
                    arrFunctionAreaSettings[nAddress] =
                        arrFunctionAreaSettingsLocal[nAddress];
                }
                for (int nAddress = startAddressOfExpansionModuleSettings;
                    nAddress < startAddressOfHMISettings;
                    nAddress++)
                {
                    arrFunctionAreaSettings[nAddress] =
                        arrFunctionAreaSettingsLocal[nAddress];
                }
                arrFunctionAreaSettings[startAddressOfCPUModuleTypeInfo] =
                    arrFunctionAreaSettingsLocal[startAddressOfCPUModuleTypeInfo];
            }

            // These are the number of input filter bytes set for the 16-point and 24-point types
            // and for the default case. The two 32-point types use literal counts of 8 and 16 in
            // their cases.
            int     i_numofinputfilters = 9;
            int     j_numofinputfilters = 14;
            int     l_numofinputfilters = 24;

            // Only the first N filter bytes from _addrInputFilters get 0x03, with N chosen by
            // type. For example, an M24R type writes offsets 0 to 13 and leaves offsets 14 to 23
            // at the value set earlier.
            switch (Globals.Functions.GlobalFunctions.PLCType)
            {
                case Globals.Enums.EnumPLCTypes.FC6A_CPU_M16R_AC_C_T:
                case Globals.Enums.EnumPLCTypes.FC6A_CPU_M16R_DC_C_T:
                    for (i = 0; i < i_numofinputfilters; i++)
                    {
                        arrFunctionAreaSettings[_addrInputFilters + i] = 0x03;
                    }
                    break;

                case Globals.Enums.EnumPLCTypes.FC6A_CPU_M24R_AC_C_T:
                case Globals.Enums.EnumPLCTypes.FC6A_CPU_M24R_DC_C_T:
                    for (j = 0; j < j_numofinputfilters; j++)
                    {
                        arrFunctionAreaSettings[_addrInputFilters + j] = 0x03;
                    }
                    break;

                case Globals.Enums.EnumPLCTypes.FC6A_CPU_M32R_DC_E_C:
                    for (int m = 0; m < 8; m++)
                    {
                        arrFunctionAreaSettings[_addrInputFilters + m] = 0x03;
                    }
                    break;

                case Globals.Enums.EnumPLCTypes.FC6A_CPU_M32R_DC_E_T:
                    for (int n = 0; n < 16; n++)
                    {
                        arrFunctionAreaSettings[_addrInputFilters + n] = 0x03;
                    }
                    break;

                default:
                    for (k = 0; k < l_numofinputfilters; k++)
                    {
                        arrFunctionAreaSettings[_addrInputFilters + k] = 0x03;
                    }
                    break;
            }
            
            // The six bytes from _addrSpecialInputGroup1 to _addrSpecialInputGroup1 + 5 are set to
            // 1. l only mirrors m.
            for (int m = 0; m < 6; m++)
            {
                l = m;
                arrFunctionAreaSettings[l + _addrSpecialInputGroup1] = 0x01;
            }

            // Both analog inputs get filter 20, a range of 0 to 1000 stored as two bytes with the
            // LOWBYTE result at the lower address, and type bytes 0 and 1 respectively.
            arrFunctionAreaSettings[_addrFilterForAI0] = 20;
            arrFunctionAreaSettings[_addrTypeForAI0] = 0x00;
            arrFunctionAreaSettings[_addrMinForAI0] = Globals.Functions.GlobalFunctions.LOWBYTE(0);
            arrFunctionAreaSettings[_addrMinForAI0 + 1] = Globals.Functions.GlobalFunctions.HIBYTE(0);
            arrFunctionAreaSettings[_addrMaxForAI0] = Globals.Functions.GlobalFunctions.LOWBYTE(1000);
            arrFunctionAreaSettings[_addrMaxForAI0 + 1] = Globals.Functions.GlobalFunctions.HIBYTE(1000);
            arrFunctionAreaSettings[_addrFilterForAI1] = 20;
            arrFunctionAreaSettings[_addrTypeForAI1] = 0x01;
            arrFunctionAreaSettings[_addrMinForAI1] = Globals.Functions.GlobalFunctions.LOWBYTE(0);
            arrFunctionAreaSettings[_addrMinForAI1 + 1] = Globals.Functions.GlobalFunctions.HIBYTE(0);
            arrFunctionAreaSettings[_addrMaxForAI1] = Globals.Functions.GlobalFunctions.LOWBYTE(1000);
            arrFunctionAreaSettings[_addrMaxForAI1 + 1] = Globals.Functions.GlobalFunctions.HIBYTE(1000);
            arrFunctionAreaSettings[_addrStopInput] = 0xff;
            arrFunctionAreaSettings[_addrResetInput] = 0xff;
            arrFunctionAreaSettings[_addrTimerInterruptInterval] = 0x00;

            // Default value of Log And Trace Settings: 
            // enabled only for the English, Russian and Korean user interface languages.

            if (Globals.Functions.GlobalFunctions.IsFC6ABrickStandard(Globals.Functions.GlobalFunctions.PLCType) ||
                Globals.Functions.GlobalFunctions.IsFC6ABrickCAN(Globals.Functions.GlobalFunctions.PLCType) ||
                Globals.Functions.GlobalFunctions.IsFC6ABookCutDown(Globals.Functions.GlobalFunctions.PLCType))
            {
                // SelectedLanguage is a string compared by exact text with the enum member names,
                // so a stored value that differs in case or spelling falls to the 0x00 branch. PLC
                // types outside these three checks skip this block and keep the byte from the
                // clear or the local copy.
                if (Globals.WindLDROptions.WindLDROptionsData.Instance.SelectedLanguage == Globals.Enums.Languages.English.ToString() ||
                    Globals.WindLDROptions.WindLDROptionsData.Instance.SelectedLanguage == Globals.Enums.Languages.Russian.ToString() ||
                    Globals.WindLDROptions.WindLDROptionsData.Instance.SelectedLanguage == Globals.Enums.Languages.Korean.ToString())
                {
                    arrFunctionAreaSettings[_addrDataLogAndTraceSettings] = 0x03;
                }
                else
                {
                    arrFunctionAreaSettings[_addrDataLogAndTraceSettings] = 0x00;
                }
            }
            arrFunctionAreaSettings[_addrRunStopMemBackup] = 0x00;
            arrFunctionAreaSettings[_addrRunStopPowerUp] = 0x00;

            //If the PLC is CutDown, do not enable operation switch run/stop.
            if (Globals.Functions.GlobalFunctions.IsFC6ABrickCutDown(Globals.Functions.GlobalFunctions.PLCType) || Globals.Functions.GlobalFunctions.IsFC6ABookCutDown(Globals.Functions.GlobalFunctions.PLCType))
                arrFunctionAreaSettings[_addrOperationSwitchRunStop] = 0x00;
            else
                arrFunctionAreaSettings[_addrOperationSwitchRunStop] = 0x03;

            arrFunctionAreaSettings[_addrRunStopMemBackup] = 0x00;
            arrFunctionAreaSettings[_addrRunStopPowerUp] = 0x00;
            for (i = 0; i < 6; i++)
            {
                // Each high-speed counter index from 0 to 5 gets its defaults from
                // SetDefaultHSCSettings, which writes to the image itself.
                SetDefaultHSCSettings(i);
            }
            // Configuration Lock
            arrFunctionAreaSettings[_addrProtectionMode] = 0x00;
            for (i = 0; i < 8; i++)
            {
                // Eight bytes from _addrUserProgProtectPassword are zeroed, together with the
                // protection mode byte above.
                arrFunctionAreaSettings[_addrUserProgProtectPassword + i] = 0x00;
            }
            arrFunctionAreaSettings[8] = 0x00;
            arrFunctionAreaSettings[_addrWatchDogTimer] = 0x004;

            // SNTP, ping, connection and network defaults are written only for Brick standard and
            // Brick CAN types. For the others these addresses keep whatever the clear or the local
            // copy left.
            if (Globals.Functions.GlobalFunctions.IsFC6ABrickStandard(Globals.Functions.GlobalFunctions.PLCType) ||
                Globals.Functions.GlobalFunctions.IsFC6ABrickCAN(Globals.Functions.GlobalFunctions.PLCType))
            {
                // SNTP Client
                arrFunctionAreaSettings[_addrSNTPSettingsGeneral] = 0x00;
                arrFunctionAreaSettings[_addrSNTPSettingsServer] = 0x01;
                // Only the first byte of the port field is written. 123 fits in one byte, so the
                // value is 123 whenever the next byte is 0.
                arrFunctionAreaSettings[_addrSNTPSettingsServerPortNo] = 123;
                for (j = 0; j < sntpServerAddress.Length; j++)
                {
                    arrFunctionAreaSettings[_addrSNTPSettingsServerAddrss] = 0x00;
                }
                arrFunctionAreaSettings[_addrSNTPSettingsAutoAcquitn] = 51;
                arrFunctionAreaSettings[_addrSNTPUseTheSettingInCalendarAndClock] = 0x01;
                arrFunctionAreaSettings[_addrSNTPSettingsTimeZone] = 0x00;
                
                // Ping
                arrFunctionAreaSettings[_addrPingSettingsTimeOut] = 20;
                arrFunctionAreaSettings[_addrPingSettingsTimeOut + 1] = 0;

                // Auto Ping
                arrFunctionAreaSettings[_addrAutoPingAutoPingSettings] = 0x00;

                // Connection Settings
                for (i = 0; i < 8; i++)
                {
                    // Eight connection entries are built as ClientServerMix. Entries 3 to 7 are
                    // then re-initialised as Unused, so only entries 0, 1 and 2 keep the
                    // constructor's mode.
                    this.ConnectionSetting[i] = new ConnectionSettings(i, ConnectionSettings.HostType.ClientServerMix);
                    if (i > 2)
                    {
                        this.ConnectionSetting[i].Initialize(ConnectionSettings.CommunicationMode.Unused);
                    }
                    byte[] connSetting = this.ConnectionSetting[i].GetBinaryDataForFC6A();
                    // Entries are laid out back to back, using the length of each entry's own
                    // binary data as the stride. With a length of L, entry 3 starts at
                    // _addrConnectionSetting1 + 3L, which assumes every entry returns the same
                    // length.
                    System.Array.Copy(connSetting, 0, arrFunctionAreaSettings, _addrConnectionSetting1 + (i * connSetting.Length), connSetting.Length);
                }
                // Network Settings  
                arrFunctionAreaSettings[_addrNWSettingDHCPIPAddress] = 0x00;
                arrFunctionAreaSettings[_addrNWSettingDHCPDSN] = 0x00;
                arrFunctionAreaSettings[_addrNWSettingOption] = 0x00;
                // SetDefaultValueForIPAddressExceptHMIModule writes the IP defaults for the CPU
                // network block only. The HMI module has its own call in InitializeHMISettings.
                SetDefaultValueForIPAddressExceptHMIModule();
                // j walks forward from the host name address, zeroing networkHostName.Length
                // bytes.
                j = _addrNWSettingHostName;

                for (k = 0; k < networkHostName.Length; k++)
                {
                    arrFunctionAreaSettings[j++] = 0x00;
                }
            }

            // Others
            arrFunctionAreaSettings[_addrEndian] = 0x00;
            // 0xFFFF splits into two 0xFF bytes whichever byte comes first. The same first/last
            // pattern is used for the other device range fields below.
            arrFunctionAreaSettings[_addrInternalRelayFirst] = Globals.Functions.GlobalFunctions.LOWBYTE(0xFFFF);
            arrFunctionAreaSettings[_addrInternalRelayFirst + 1] = Globals.Functions.GlobalFunctions.HIBYTE(0xFFFF);
            arrFunctionAreaSettings[_addrInternalRelayLast] = Globals.Functions.GlobalFunctions.LOWBYTE(0xFFFF);
            arrFunctionAreaSettings[_addrInternalRelayLast + 1] = Globals.Functions.GlobalFunctions.HIBYTE(0xFFFF);
            
            // Communication Port

            switch (Globals.Functions.GlobalFunctions.PLCType)
            {
                // Which of ports 1 to 3 get defaults depends on the exact PLC type. AC 16/24-point
                // types get ports 1 and 2, and the 32-point and C-series types plus M30R_AC_C_T
                // get ports 1 to 3. DC 16/24-point types get only port 2, and the other two M30R
                // types get ports 2 and 3. Types not listed get none of these three.
                case (Globals.Enums.EnumPLCTypes.FC6A_CPU_M16R_AC_C_T):
                case (Globals.Enums.EnumPLCTypes.FC6A_CPU_M24R_AC_C_T):

                    SetDefaultValueForCommunicationPort1();
                    SetDefaultValueForCommunicationPort2();
                    break;

                case (Globals.Enums.EnumPLCTypes.FC6A_CPU_M32R_DC_E_C):
                case (Globals.Enums.EnumPLCTypes.FC6A_CPU_M32R_DC_E_T):
                case (Globals.Enums.EnumPLCTypes.FC6A_C16XXXE):
                case (Globals.Enums.EnumPLCTypes.FC6A_C24XXXE):
                case (Globals.Enums.EnumPLCTypes.FC6A_C40XXXE):
                case (Globals.Enums.EnumPLCTypes.FC6A_C40XXXEJ):
                    SetDefaultValueForCommunicationPort1();
                    SetDefaultValueForCommunicationPort2();
                    SetDefaultValueForCommunicationPort3();
                    break;

                case (Globals.Enums.EnumPLCTypes.FC6A_CPU_M30R_AC_C_T):
                    SetDefaultValueForCommunicationPort1();
                    SetDefaultValueForCommunicationPort2();
                    SetDefaultValueForCommunicationPort3();
                    break;

                case (Globals.Enums.EnumPLCTypes.FC6A_CPU_M16R_DC_C_T):
                case (Globals.Enums.EnumPLCTypes.FC6A_CPU_M24R_DC_C_T):

                    // The DC 16/24-point types skip port 1, so its bytes stay as cleared or
                    // restored.
                    SetDefaultValueForCommunicationPort2();
                    break;
                    
                case (Globals.Enums.EnumPLCTypes.FC6A_CPU_M30R_AC_C_C):
                case (Globals.Enums.EnumPLCTypes.FC6A_CPU_M30R_AC_T_T):

                    SetDefaultValueForCommunicationPort2();
                    SetDefaultValueForCommunicationPort3();
                    break;
            }

            if (Globals.Functions.GlobalFunctions.IsFC6ABrickStandard(Globals.Functions.GlobalFunctions.PLCType) ||
                Globals.Functions.GlobalFunctions.IsFC6ABrickCAN(Globals.Functions.GlobalFunctions.PLCType))
            {
                // Brick standard and Brick CAN types set defaults for ports 4 to 9, while the
                // cut-down types below stop at port 7. The slave number and option blocks that
                // follow repeat the same split.
                SetDefaultValueForCommunicationPort4();
                SetDefaultValueForCommunicationPort5();
                SetDefaultValueForCommunicationPort6();
                SetDefaultValueForCommunicationPort7();
                SetDefaultValueForCommunicationPort8();
                SetDefaultValueForCommunicationPort9();
            }
            else if
                (
                Globals.Functions.GlobalFunctions.IsFC6ABrickCutDown(Globals.Functions.GlobalFunctions.PLCType) ||
                Globals.Functions.GlobalFunctions.IsFC6ABookCutDown(Globals.Functions.GlobalFunctions.PLCType)
                )
            {
                SetDefaultValueForCommunicationPort4();
                SetDefaultValueForCommunicationPort5();
                SetDefaultValueForCommunicationPort6();
                SetDefaultValueForCommunicationPort7();
            }

            // Communication Slave No
            arrFunctionAreaSettings[_communicationSlaveNoPort1] = 0x00;
            arrFunctionAreaSettings[_communicationSlaveNoPort2] = 0x00;
            arrFunctionAreaSettings[_communicationSlaveNoPort3] = 0x00;

            // Ports 8 and 9 are zeroed only on Brick standard and Brick CAN types, the same ones
            // that received port 8 and 9 defaults above.
            if (Globals.Functions.GlobalFunctions.IsFC6ABrickStandard(Globals.Functions.GlobalFunctions.PLCType) ||
                Globals.Functions.GlobalFunctions.IsFC6ABrickCAN(Globals.Functions.GlobalFunctions.PLCType))
            {
                arrFunctionAreaSettings[_communicationSlaveNoPort4] = 0x00;
                arrFunctionAreaSettings[_communicationSlaveNoPort5] = 0x00;
                arrFunctionAreaSettings[_communicationSlaveNoPort6] = 0x00;
                arrFunctionAreaSettings[_communicationSlaveNoPort7] = 0x00;
                arrFunctionAreaSettings[_communicationSlaveNoPort8] = 0x00;
                arrFunctionAreaSettings[_communicationSlaveNoPort9] = 0x00;
            }
            else if
                (
                    Globals.Functions.GlobalFunctions.IsFC6ABrickCutDown(Globals.Functions.GlobalFunctions.PLCType) ||
                    Globals.Functions.GlobalFunctions.IsFC6ABookCutDown(Globals.Functions.GlobalFunctions.PLCType)
                )
            {
                arrFunctionAreaSettings[_communicationSlaveNoPort4] = 0x00;
                arrFunctionAreaSettings[_communicationSlaveNoPort5] = 0x00;
                arrFunctionAreaSettings[_communicationSlaveNoPort6] = 0x00;
                arrFunctionAreaSettings[_communicationSlaveNoPort7] = 0x00;
            }

            // Communication Optional Settings
            arrFunctionAreaSettings[_addrCommOptionPort1] = 0x00;
            arrFunctionAreaSettings[_addrCommOptionPort2] = 0x00;
            arrFunctionAreaSettings[_addrCommOptionPort3] = 0x00;

            if (Globals.Functions.GlobalFunctions.IsFC6ABrickStandard(Globals.Functions.GlobalFunctions.PLCType) ||
                Globals.Functions.GlobalFunctions.IsFC6ABrickCAN(Globals.Functions.GlobalFunctions.PLCType))
            {
                arrFunctionAreaSettings[_addrCommOptionPort4] = 0x00;
                arrFunctionAreaSettings[_addrCommOptionPort5] = 0x00;
                arrFunctionAreaSettings[_addrCommOptionPort6] = 0x00;
                arrFunctionAreaSettings[_addrCommOptionPort7] = 0x00;
                arrFunctionAreaSettings[_addrCommOptionPort8] = 0x00;
                arrFunctionAreaSettings[_addrCommOptionPort9] = 0x00;
            }
            else if 
                (
                Globals.Functions.GlobalFunctions.IsFC6ABrickCutDown(Globals.Functions.GlobalFunctions.PLCType) ||
                Globals.Functions.GlobalFunctions.IsFC6ABookCutDown(Globals.Functions.GlobalFunctions.PLCType)
                )
            {
                arrFunctionAreaSettings[_addrCommOptionPort4] = 0x00;
                arrFunctionAreaSettings[_addrCommOptionPort5] = 0x00;
                arrFunctionAreaSettings[_addrCommOptionPort6] = 0x00;
                arrFunctionAreaSettings[_addrCommOptionPort7] = 0x00;
            }

            //resv_01
            arrFunctionAreaSettings[_addrCommCanSetting] = 0xF1;

            // Default values for Bluetooth module
            for (i = 0; i < bluetoothSettings.Length; i++)
            {
                // A fresh BluetoothSettings object is created before
                // DataMemberToFASBluetoothSettings serialises index i at _addrBluetoothSettings.
                // Reversing the two would write the previous object's values.
                bluetoothSettings[i] = new FAS_FC6A.BluetoothSettings();
                this.DataMemberToFASBluetoothSettings(i, _addrBluetoothSettings);
            }

            // AccessControl
            arrFunctionAreaSettings[_addrAccessControlSettings] = 0;
            arrFunctionAreaSettings[_addrAccessControlSettings + 1] = 0;
            arrFunctionAreaSettings[_addrAccessControlSettings + 2] = 0;
            arrFunctionAreaSettings[_addrAccessControlSettings + 3] = 0;

            // The shift register, data register and counter first/last pairs each get 0xFFFF, two
            // 0xFF bytes, like the internal relay pair above.
            arrFunctionAreaSettings[_addrShiftRegisterFirst] = Globals.Functions.GlobalFunctions.LOWBYTE(0xFFFF);
            arrFunctionAreaSettings[_addrShiftRegisterFirst + 1] = Globals.Functions.GlobalFunctions.HIBYTE(0xFFFF);
            arrFunctionAreaSettings[_addrShiftRegisterLast] = Globals.Functions.GlobalFunctions.LOWBYTE(0xFFFF);
            arrFunctionAreaSettings[_addrShiftRegisterLast + 1] = Globals.Functions.GlobalFunctions.HIBYTE(0xFFFF);

            arrFunctionAreaSettings[_addrDataRegisterFirst] = Globals.Functions.GlobalFunctions.LOWBYTE(0xFFFF);
            arrFunctionAreaSettings[_addrDataRegisterFirst + 1] = Globals.Functions.GlobalFunctions.HIBYTE(0xFFFF);
            arrFunctionAreaSettings[_addrDataRegisterLast] = Globals.Functions.GlobalFunctions.LOWBYTE(0xFFFF);
            arrFunctionAreaSettings[_addrDataRegisterLast + 1] = Globals.Functions.GlobalFunctions.HIBYTE(0xFFFF);

            arrFunctionAreaSettings[_addrCounterFirst] = Globals.Functions.GlobalFunctions.LOWBYTE(0xFFFF);
            arrFunctionAreaSettings[_addrCounterFirst + 1] = Globals.Functions.GlobalFunctions.HIBYTE(0xFFFF);
            arrFunctionAreaSettings[_addrCounterLast] = Globals.Functions.GlobalFunctions.LOWBYTE(0xFFFF);
            arrFunctionAreaSettings[_addrCounterLast + 1] = Globals.Functions.GlobalFunctions.HIBYTE(0xFFFF);

            //FC6A-NI support
            arrFunctionAreaSettings[_addrInternalRelayNewFirst] = Globals.Functions.GlobalFunctions.LOWBYTE(0xFFFF);
            arrFunctionAreaSettings[_addrInternalRelayNewFirst + 1] = Globals.Functions.GlobalFunctions.HIBYTE(0xFFFF);
            arrFunctionAreaSettings[_addrInternalRelayNewLast] = Globals.Functions.GlobalFunctions.LOWBYTE(0xFFFF);
            arrFunctionAreaSettings[_addrInternalRelayNewLast + 1] = Globals.Functions.GlobalFunctions.HIBYTE(0xFFFF);
            arrFunctionAreaSettings[_addrDataRegisterNewFirst] = Globals.Functions.GlobalFunctions.LOWBYTE(0xFFFF);
            arrFunctionAreaSettings[_addrDataRegisterNewFirst + 1] = Globals.Functions.GlobalFunctions.HIBYTE(0xFFFF);
            arrFunctionAreaSettings[_addrDataRegisterNewLast] = Globals.Functions.GlobalFunctions.LOWBYTE(0xFFFF);
            arrFunctionAreaSettings[_addrDataRegisterNewLast + 1] = Globals.Functions.GlobalFunctions.HIBYTE(0xFFFF);

            if (true)
            {
                // The daylight saving block is always rebuilt from a new DSTSettings. The local
                // restore above stops just before _addrDaylightSavingTime, so saved DST bytes are
                // not carried over.
                DSTSetting = new DSTSettings();
                temp = DSTSetting.GetBinaryData();
                System.Array.Copy(temp, 0, arrFunctionAreaSettings, _addrDaylightSavingTime, temp.Length);

                arrFunctionAreaSettings[_addrTimeZone] = 1;
                // The offset byte is the local base UTC offset in whole hours times 4. UTC+9 gives
                // 36. Hours drops the minutes, so +5:30 gives 5 * 4 = 20. A negative offset such
                // as -5 gives -20, which the byte cast stores as 236 in an unchecked context.
                arrFunctionAreaSettings[_addrTimeZone + 1] = (byte)(System.TimeZoneInfo.Local.BaseUtcOffset.Hours * 4);

            }

            // This block runs for every PLC type, not only the Brick types handled earlier. It
            // also writes _addrAutoPingAutoPingSettings again.
            arrFunctionAreaSettings[_addrAutoPingAutoPingSettings] = 0x00;
            arrFunctionAreaSettings[_addrAutoPingRetry] = 0x00;
            arrFunctionAreaSettings[_addrAutoPingPingInterval] = Globals.Functions.GlobalFunctions.LOWBYTE(20);
            arrFunctionAreaSettings[_addrAutoPingPingInterval + 1] = Globals.Functions.GlobalFunctions.HIBYTE(20);
            // 600 is 0x0258, so the two bytes hold 0x58 and 0x02 if LOWBYTE and HIBYTE split as
            // their names say. The ping interval above stores 20 the same way.
            arrFunctionAreaSettings[_addrAutoPingAutoPingInterval] = Globals.Functions.GlobalFunctions.LOWBYTE(600);
            arrFunctionAreaSettings[_addrAutoPingAutoPingInterval + 1] = Globals.Functions.GlobalFunctions.HIBYTE(600);
            arrFunctionAreaSettings[_addrAutoPingOnlineDeviceAddr] = Globals.Functions.GlobalFunctions.HIBYTE(0);
            arrFunctionAreaSettings[_addrAutoPingOnlineDeviceAddr + 1] = Globals.Functions.GlobalFunctions.HIBYTE(0);
            arrFunctionAreaSettings[_addrAutoPingOperationDeviceAddr] = Globals.Functions.GlobalFunctions.HIBYTE(0);
            arrFunctionAreaSettings[_addrAutoPingOperationDeviceAddr + 1] = Globals.Functions.GlobalFunctions.HIBYTE(0);


            modulesetting = new byte[16];
            modulesetting2 = new byte[16];
            modulesetting3 = new byte[16];

            // Initialize the arrays
            modulesetting = InitialiseDefaultCartridgeValues(xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused"));
            // All three cartridges get the default built from the localised "Unused" signal type
            // string. The 16-byte arrays allocated just above are replaced by these returned
            // arrays.
            modulesetting2 = InitialiseDefaultCartridgeValues(xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused"));
            modulesetting3 = InitialiseDefaultCartridgeValues(xmlResourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused"));

            // totalsize steps by 16 per cartridge, so the three blocks sit back to back at
            // _addrCartridgeSettings, +16 and +32 when each returned array is 16 bytes long.
            totalsize = _addrCartridgeSettings;

            System.Array.Copy(modulesetting, 0, arrFunctionAreaSettings, totalsize, modulesetting.Length);
            totalsize = totalsize + 16;
            System.Array.Copy(modulesetting2, 0, arrFunctionAreaSettings, totalsize, modulesetting2.Length);
            totalsize = totalsize + 16;
            System.Array.Copy(modulesetting3, 0, arrFunctionAreaSettings, totalsize, modulesetting3.Length);
            AnalogCartridgesSettings1 = modulesetting;
            AnalogCartridgesSettings2 = modulesetting2;
            AnalogCartridgesSettings3 = modulesetting3;

            // Runs after the image holds all the defaults, so the typed members are read from the
            // finished bytes. Any write added below this line would not reach the members unless
            // they are refreshed again.
            FASToDataMembers();

            //FC6A-NI support 
            //To reset key settings to default
            KeyMatrix.DeleteAllSettings();

            // The simulator COM settings and the key matrix reset are done after the member
            // refresh.
            InitializeCOMSettingsForSimulator();
        }
        #endregion

        #region HMI
        /// <summary>
        /// Rebuilds only the HMI module parts of the image: network, connection, email, web server
        /// and LCD settings. It first zeroes four ranges, then writes defaults over them, and ends
        /// with FASToDataMembers.
        /// </summary>
        public void InitializeHMISettings()
        {
            int totalsize;
            byte[] userName;
            byte[] password;

            // Network Settings 		
            for (int i = _addrNWSettingDHCPIPAddressHMIModule; i < _addrNWSettingDHCPIPAddressHMIModule + sizeNWSettingDHCPIPAddressHMIModule; i++)
            {
                //Just using byte array as memory in FAS... so clearing byte array
                this.arrFunctionAreaSettings[i] = 0x00;
            }

            // Zeroes the whole HMI connection range before the eight entries are copied in. Any
            // bytes the entries do not cover remain 0.
            for (int i = _addrConnectionSetting1HMI; i < _addrConnectionSetting1HMI + sizeConnectionSettingHMI; i++)
            {
                this.arrFunctionAreaSettings[i] = 0;
            }

            // HMI Email Setting
            // Information for SMTP server
            for (int i = _addrEmailSettingsSMTPServer; i < _addrEmailSettingsSMTPServer + sizeEmailSettingsSMTPServer; i++)
            {
                //Just using byte array as memory in FAS... so clearing byte array
                this.arrFunctionAreaSettings[i] = 0x00;
            }

            // HMI Web Server Settings
            for (int i = _addrWebServerSettingsUserName; i < _addrWebServerSettingsUserName + sizeWebServerSettings; i++)
            {
                //Just using byte array as memory in FAS... so clearing byte array
                this.arrFunctionAreaSettings[i] = 0x00;
            }

            // Connection Settings
            for (int i = 0; i < 8; i++)
            {
                // Unlike the CPU connections in InitializeFASSettings, none of the eight HMI
                // entries is switched to Unused. All keep the ClientServerMix constructor
                // defaults.
                this.ConnectionSettingForHMI[i] = new ConnectionSettings(i, ConnectionSettings.HostType.ClientServerMix);
                byte[] connSetting = this.ConnectionSettingForHMI[i].GetBinaryDataForFC6A();
                System.Array.Copy(connSetting, 0, arrFunctionAreaSettings, _addrConnectionSetting1HMI + (i * connSetting.Length), connSetting.Length);
            }

            // Network Settings
            arrFunctionAreaSettings[_addrNWSettingDHCPIPAddressHMIModule] = 0x00;
            arrFunctionAreaSettings[_addrNWSettingDHCPDSNHMIModule] = 0x00;
            arrFunctionAreaSettings[_addrNWSettingOptionHMIModule] = 0x00;
            // The HMI IP defaults go to the HMI network block, separate from the CPU block written
            // by SetDefaultValueForIPAddressExceptHMIModule.
            SetDefaultValueForIPAddressForHMIModule();
            totalsize = _addrNWSettingHostNameHMIModule;

            for (int i = 0; i < networkHostNameForHMIModule.Length; i++)
            {
                arrFunctionAreaSettings[totalsize++] = 0x00;
            }

            // HMI Web Server Settings
            userName = Globals.Functions.GlobalFunctions.GetByteArrayFromString(defaultUserName, webServerUserName.Length);
            // The byte arrays are sized by webServerUserName.Length and webServerPassword.Length,
            // and the copy uses the returned length, so the fields are filled as far as the
            // helper's output reaches.
            System.Array.Copy(userName, 0, arrFunctionAreaSettings, _addrWebServerSettingsUserName, userName.Length);
            password = Globals.Functions.GlobalFunctions.GetByteArrayFromString(defaultPassword, webServerPassword.Length);
            System.Array.Copy(password, 0, arrFunctionAreaSettings, _addrWebServerSettingsPassword, password.Length);
            // Port 80 is stored as two bytes, low byte 80 and high byte 0.
            arrFunctionAreaSettings[_addrWebServerSettingsPort] = 80;
            arrFunctionAreaSettings[_addrWebServerSettingsPort + 1] = 0x00;
            // After the next line's OR, the options byte holds 0x01 | 0x04 = 0x05.
            arrFunctionAreaSettings[_addrWebServerSettingsOptions] = 0x01;//Character Code UTF-8
            arrFunctionAreaSettings[_addrWebServerSettingsOptions] |= 0x04;//Image Authentication On

            // LCD Option Settings
            if (Globals.WindLDROptions.WindLDROptionsData.Instance.SelectedLanguage == Globals.Enums.Languages.Russian.ToString())
            {
                // The LCD option byte depends on the UI language: Russian and Korean have their
                // own values, and every other language, including any unmatched string, gets 0x04.
                arrFunctionAreaSettings[_addrLCDOptionSettings] = 0x10;
            }
            else if (Globals.WindLDROptions.WindLDROptionsData.Instance.SelectedLanguage == Globals.Enums.Languages.Korean.ToString())
            {
                arrFunctionAreaSettings[_addrLCDOptionSettings] = 0x28;
            }
            else
            {
                arrFunctionAreaSettings[_addrLCDOptionSettings] = 0x04;
            }
            arrFunctionAreaSettings[_addrLCDSpeedSettings] = 0x55;
            arrFunctionAreaSettings[_addrLCDBacklightSetting] = noOfRequestItemForModbusTcpClient;
            arrFunctionAreaSettings[_addrLCDBacklightSetting + 1] = 0;

            // HMI Email Setting
            SetDefaultValueForEmailForHMIModule();
            // As in InitializeFASSettings, the members are refreshed only after all HMI bytes are
            // written.
            FASToDataMembers();
        }

        /// <summary>
        /// Lays out the SMTP block in order: a leading byte set to 1, a two-byte port, five string
        /// fields each followed by one skipped byte, and eight trailing bytes. The skipped bytes
        /// are not written, so they keep their old contents. When called from InitializeHMISettings
        /// they are zero from the earlier range clear.
        /// </summary>
        protected virtual void SetDefaultValueForEmailForHMIModule()
        {
            int address = _addrEmailSettingsSMTPServer;
            this.arrFunctionAreaSettings[address] = 1;
            address++;

            // Port 25 is stored low byte first, and address then moves past both bytes.
            this.arrFunctionAreaSettings[address] = 25;
            this.arrFunctionAreaSettings[address + 1] = 0;
            address = address + 2;

            for (int i = 0; i < smtpServerAddress.Length; i++)
            {
                this.arrFunctionAreaSettings[address++] = 0x00;
            }
            // Steps over one byte after the server address field without writing it. With a server
            // address length of N, the sender address starts at _addrEmailSettingsSMTPServer + 3 +
            // N + 1.
            address++;
            for (int i = 0; i < senderEmailAddress.Length; i++)
            {
                this.arrFunctionAreaSettings[address++] = 0x00;
            }
            address++;
            for (int i = 0; i < senderName.Length; i++)
            {
                this.arrFunctionAreaSettings[address++] = 0x00;
            }
            address++;
            for (int i = 0; i < smtpAccountName.Length; i++)
            {
                this.arrFunctionAreaSettings[address++] = 0x00;
            }
            address++;
            for (int i = 0; i < smtpAccountPassword.Length; i++)
            {
                this.arrFunctionAreaSettings[address++] = 0x00;
            }
            address++;
            // Eight trailing bytes are written in order. All are 0 except the sixth, which is
            // 0x5A.
            this.arrFunctionAreaSettings[address++] = 0x00;
            this.arrFunctionAreaSettings[address++] = 0x00;
            this.arrFunctionAreaSettings[address++] = 0x00;
            this.arrFunctionAreaSettings[address++] = 0x00;
            this.arrFunctionAreaSettings[address++] = 0x00;
            this.arrFunctionAreaSettings[address++] = 0x5A;
            this.arrFunctionAreaSettings[address++] = 0x00;
            this.arrFunctionAreaSettings[address++] = 0x00;
        }
        #endregion
    
        //Property as defined in IFASforExpansionModule
        public override int FunctionAreaSettingsHeaderSize
        {
            // The code file's 48-byte program header comes before the settings, as for FT1J.
            get { return 48; }
        }
    }
}
