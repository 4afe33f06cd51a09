/*
 * Builds a book-type FC6A function area settings object from an FC6A_FAS source by copying or
 * reshaping each group of settings, choosing per source and target PLC type which groups survive.
 * The target is initialized first, and its cartridge slots are filled before any module is added,
 * because the module tests read those slots from the target. Keep/clear ranges are converted and
 * widened, high-speed counter blocks are re-laid out from the old byte layout to a 16-byte layout,
 * and input filter tables are cut to the target's input count. Settings that cannot carry over
 * raise warnings in the info window instead of being copied. At the end the typed members are
 * written back into the raw FAS data, and the cartridge data is written once more.
 */
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using PLCTypeDependentFunctionalities = WindLDR.Globals.PLCTypeDependentFunctionalities;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public partial class FASFunctions
    {
        /// <summary>
        /// Fills fasFC6ABookNew from fasFC6ABrickOld and returns the same fasFC6ABookNew instance.
        /// The PLC type of oldPLC decides most of the copy blocks, and newPLC only sizes the input
        /// filter table and sets the port 8 and CAN handling. The ladder is passed on to the
        /// module-adding helpers so that added cartridge and HMI modules reach the program's
        /// configuration. Warnings are posted through AddFASWarningToInfoWindow and never stop the
        /// conversion.
        /// </summary>
        public IFunctionAreaSettings ModifyFAS(FAS_FC6A_Book fasFC6ABookNew, IPlc newPLC, FAS_FC6A fasFC6ABrickOld, IPlc oldPLC, ILadder ladder)
        {
            // Both initializers run before anything is copied, so every field this method skips
            // keeps whatever these calls set. Moving them later would wipe the copied values.
            fasFC6ABookNew.InitializeFunctionAreaSetting();
            fasFC6ABookNew.InitializeExpansionModuleSettings();
            //add if cartridge is set
            if (FC6AExpansionModulesInfo.IsCartridgeBaseModuleSupported())
            {
                // The cartridge settings have to be on the target before the 0xFF tests below,
                // because those tests read the target and not the source.
                fasFC6ABookNew.AnalogCartridgesSettings1 = fasFC6ABrickOld.AnalogCartridgesSettings1;
                fasFC6ABookNew.AnalogCartridgesSettings2 = fasFC6ABrickOld.AnalogCartridgesSettings2;
            }

            // The third slot is gated on HMI module support rather than cartridge base support. If
            // neither check passes, the slots keep their initialized contents.
            if (FC6AExpansionModulesInfo.IsHMIModuleSupportedForCurrentPLC())
            {
                fasFC6ABookNew.AnalogCartridgesSettings3 = fasFC6ABrickOld.AnalogCartridgesSettings3;
            }

            // A byte 0 other than 0xFF in slot 1 or slot 2 counts as a set cartridge. Either one
            // is enough to add a cartridge base module to the ladder.
            if (fasFC6ABookNew.AnalogCartridgesSettings1[0] != 0xFF ||
                fasFC6ABookNew.AnalogCartridgesSettings2[0] != 0xFF)
            {
                AddCartridgeBaseModule(fasFC6ABookNew, ladder);
            }
            //extra step to save CartridgeBaseModule to FAS Data
            fasFC6ABookNew.WriteFC6AAnalogCartridgeToFASData();

            // Expansion modules are converted after the cartridge data has been written to the FAS
            // data. Both PLC objects and both settings objects are passed so the helper can
            // compare the source and target layouts.
            ConvertExpansionModuleSettings(newPLC, fasFC6ABookNew, oldPLC, fasFC6ABrickOld);


            int boosterStationNo;
            string boosterId;
            // The booster settings are copied only when the source reports one as used. The
            // station number and ID come back through the out parameters.
            if (fasFC6ABrickOld.ReadUsedInfoOfBooster(out boosterStationNo, out boosterId))
            {
                fasFC6ABookNew.SetExpansionInterfaceModuleOnExternalMasterSettings(boosterId, boosterStationNo);
            }
            /* 9.3 */
            //Convert Protocol of Port 8 to one of FC6A Brick Standard/ CAN.
            //because of the prerequisites have needed for users.
            fasFC6ABookNew.FunctionAreaSettings[12389] = fasFC6ABrickOld.FunctionAreaSettings[3294];

            // These four main-tab values are copied for every source type. The operation switch
            // pair below is copied only when the source is neither the book nor the brick cut-down
            // variant.
            fasFC6ABookNew.StopInput = fasFC6ABrickOld.StopInput;
            fasFC6ABookNew.ResetInput = fasFC6ABrickOld.ResetInput;
            fasFC6ABookNew.RunStopSelectionAtError = fasFC6ABrickOld.RunStopSelectionAtError;      //Main tab - RUN/STOP selection switch
            fasFC6ABookNew.RunStopSelectionAtPowerUp = fasFC6ABrickOld.RunStopSelectionAtPowerUp;    //Main tab - RUN/STOP selection switch
            //FC6A Book Standard, Optimized and Brick standard, optimized support this function
            //updated according to requirement 6.12.1.13 Use of RUN/STOP Selection Switch
            if (!GlobalFunctions.IsFC6ABookCutDown(oldPLC.GetPLCType()) && !GlobalFunctions.IsFC6ABrickCutDown(oldPLC.GetPLCType()))
            {
                fasFC6ABookNew.OperationSwitchEnableDisable = fasFC6ABrickOld.OperationSwitchEnableDisable;        //Operation switch tab
                fasFC6ABookNew.OperationSwitchRunStop = fasFC6ABrickOld.OperationSwitchRunStop;                    //Operation switch tab
            }
            // The watchdog timer setting is copied for every source type.
            fasFC6ABookNew.WatchdogTimerSetting = fasFC6ABrickOld.WatchdogTimerSetting;                         //Main tab - WDT Setting
            // Each keep/clear range goes through the same three steps. The 16-bit first and last
            // operands are read from the source, adjusted in place by ConvertKeepClearAddress for
            // the target PLC, and then widened with ConvertAddress16to32.
            ushort firstOperand, lastOperand;
            firstOperand = fasFC6ABrickOld.InternalRelayFirstOperand;
            lastOperand = fasFC6ABrickOld.InternalRelayLastOperand;
            // firstOperand and lastOperand are passed by ref, so the widening on the next two
            // lines uses the adjusted values, not the source values.
            ConvertKeepClearAddress(newPLC, oldPLC, ref firstOperand, ref lastOperand, EnumOperandTypes.InternalRelay);
            fasFC6ABookNew.InternalRelayFirstOperand = ConvertAddress16to32(firstOperand, "", EnumOperandTypes.InternalRelay);                  //Capacity tab -Internal Relay
            fasFC6ABookNew.InternalRelayLastOperand = ConvertAddress16to32(lastOperand, "", EnumOperandTypes.InternalRelay);                  //Capacity tab -Internal Relay

            // The shift register range reuses the same two locals, so the internal relay values
            // are fully consumed before they are overwritten here.
            firstOperand = fasFC6ABrickOld.ShiftRegisterFirstOperand;
            lastOperand = fasFC6ABrickOld.ShiftRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref firstOperand, ref lastOperand, EnumOperandTypes.ShiftRegister);
            fasFC6ABookNew.ShiftRegisterFirstOperand = ConvertAddress16to32(firstOperand, "", EnumOperandTypes.InternalRelay);                  //Capacity tab - Shift Register
            fasFC6ABookNew.ShiftRegisterLastOperand = ConvertAddress16to32(lastOperand, "", EnumOperandTypes.InternalRelay);                  //Capacity tab - Shift Register

            // The data register range follows the same adjust-then-widen sequence with
            // EnumOperandTypes.DataRegister as the adjustment type.
            firstOperand = fasFC6ABrickOld.DataRegisterFirstOperand;
            lastOperand = fasFC6ABrickOld.DataRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref firstOperand, ref lastOperand, EnumOperandTypes.DataRegister);
            fasFC6ABookNew.DataRegisterFirstOperand = ConvertAddress16to32(firstOperand, "", EnumOperandTypes.InternalRelay);                   //Capacity tab - Data Register
            fasFC6ABookNew.DataRegisterLastOperand = ConvertAddress16to32(lastOperand, "", EnumOperandTypes.InternalRelay);                   //Capacity tab - Data Register

            // The counter range follows the same sequence with EnumOperandTypes.Counter as the
            // adjustment type.
            firstOperand = fasFC6ABrickOld.CounterFirstOperand;
            lastOperand = fasFC6ABrickOld.CounterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref firstOperand, ref lastOperand, EnumOperandTypes.Counter);
            fasFC6ABookNew.CounterFirstOperand = ConvertAddress16to32(firstOperand, "", EnumOperandTypes.InternalRelay);                      //Capacity tab - Counter
            fasFC6ABookNew.CounterLastOperand = ConvertAddress16to32(lastOperand, "", EnumOperandTypes.InternalRelay);                      //Capacity tab - Counter

            // The M10000 range is widened directly, with no ConvertKeepClearAddress step, and it
            // is copied for every source type.
            fasFC6ABookNew.InternalRelayFirstOperandM10000 = ConvertAddress16to32(fasFC6ABrickOld.InternalRelayFirstOperandM10000, "", EnumOperandTypes.InternalRelay);        //Capacity tab - Internal Relay
            fasFC6ABookNew.InternalRelayLastOperandM17497 = ConvertAddress16to32(fasFC6ABrickOld.InternalRelayLastOperandM17497, "", EnumOperandTypes.InternalRelay);         //Capacity tab - Internal Relay
            if (!GlobalFunctions.IsFC6ABookCutDown(oldPLC.GetPLCType()) && !GlobalFunctions.IsFC6ABrickCutDown(oldPLC.GetPLCType()))
            {
                // The D10000 range is copied only when the source is neither cut-down variant.
                // Otherwise it keeps its initialized value.
                fasFC6ABookNew.DataRegisterFirstOperandD10000 = ConvertAddress16to32(fasFC6ABrickOld.DataRegisterFirstOperandD10000, "", EnumOperandTypes.InternalRelay);      //Capacity tab - Data Register
                fasFC6ABookNew.DataRegisterLastOperandD55999 = ConvertAddress16to32(fasFC6ABrickOld.DataRegisterLastOperandD55999, "", EnumOperandTypes.InternalRelay);        //Capacity tab - Data Register
            }
            // The check is made on the target after initialization. When two-phase HSC x6 mode is
            // enabled there, none of the six special input groups or HSC parameter blocks are
            // copied, and a warning is posted instead.
            if (!fasFC6ABookNew.IsEnabledTwoPhaseHSCx6Mode())
            {
                fasFC6ABookNew.SpecialInputGroup1 = fasFC6ABrickOld.SpecialInputGroup1;      //10kHz or more/Input interrupt/Timer interupt/High speed counter quick response input tab                  
                fasFC6ABookNew.SpecialInputGroup2 = fasFC6ABrickOld.SpecialInputGroup2;      //10kHz or more/Input interrupt/Timer interupt/High speed counter quick response input tab
                fasFC6ABookNew.SpecialInputGroup3 = fasFC6ABrickOld.SpecialInputGroup3;      //10kHz or more/Input interrupt/Timer interupt/High speed counter quick response input tab
                fasFC6ABookNew.SpecialInputGroup4 = fasFC6ABrickOld.SpecialInputGroup4;      //10kHz or more/Input interrupt/Timer interupt/High speed counter quick response input tab
                fasFC6ABookNew.SpecialInputGroup5 = fasFC6ABrickOld.SpecialInputGroup5;      //10kHz or more/Input interrupt/Timer interupt/High speed counter quick response input tab
                fasFC6ABookNew.SpecialInputGroup6 = fasFC6ABrickOld.SpecialInputGroup6;      //10kHz or more/Input interrupt/Timer interupt/High speed counter quick response input tab
                //range 12,13 is added for ListHSCParametersGroup2~6; For FC6A old, these 2 bytes is unused
                for (int i = 0; i < 6; i++)
                {
                    // The if chain maps the loop index 0 to 5 onto groups 1 to 6. Every index in
                    // range picks a group, so bytes is never left null inside the loop.
                    byte[] bytes = null;
                    if (i == 0)
                    {
                        bytes = fasFC6ABrickOld.ListHSCParametersGroup1;
                    }
                    else if (i == 1)
                    {
                        bytes = fasFC6ABrickOld.ListHSCParametersGroup2;
                    }
                    else if (i == 2)
                    {
                        bytes = fasFC6ABrickOld.ListHSCParametersGroup3;
                    }
                    else if (i == 3)
                    {
                        bytes = fasFC6ABrickOld.ListHSCParametersGroup4;
                    }
                    else if (i == 4)
                    {
                        bytes = fasFC6ABrickOld.ListHSCParametersGroup5;
                    }
                    else if (i == 5)
                    {
                        bytes = fasFC6ABrickOld.ListHSCParametersGroup6;
                    }

                    // The old block must hold at least 12 bytes, since indexes up to 11 are read.
                    // The new block is 16 bytes, and bytes 2 and 3 stay zero because nothing
                    // writes them.
                    byte[] tmpBytes = new byte[16];
                    // retrieve old list range 0,1
                    tmpBytes[0] = bytes[0];
                    tmpBytes[1] = bytes[1];
                    // retrieve old list range 8~11
                    tmpBytes[8] = bytes[4];
                    tmpBytes[9] = bytes[5];
                    tmpBytes[10] = bytes[6];
                    tmpBytes[11] = bytes[7];
                    // retrieve list range 12~15
                    tmpBytes[12] = bytes[8];
                    tmpBytes[13] = bytes[9];
                    tmpBytes[14] = bytes[10];
                    tmpBytes[15] = bytes[11];

                    // Old bytes 2 and 3 are read as a signed 16-bit value, widened to int with
                    // sign extension, and written as four bytes in the machine's byte order. On a
                    // little-endian machine, 0x10,0x27 (10000) becomes 0x10,0x27,0x00,0x00, and
                    // 0xFF,0xFF (-1) becomes 0xFF,0xFF,0xFF,0xFF.
                    System.Array.Copy(System.BitConverter.GetBytes((int)System.BitConverter.ToInt16(bytes, 2)), 0, tmpBytes, 4, 4);       //retrieve range 4,5,6,7

                    // A fresh tmpBytes array is assigned to each group, so the groups never share
                    // one buffer.
                    if (i == 0)
                    {
                        fasFC6ABookNew.ListHSCParametersGroup1 = tmpBytes;
                    }
                    else if (i == 1)
                    {
                        fasFC6ABookNew.ListHSCParametersGroup2 = tmpBytes;
                    }
                    else if (i == 2)
                    {
                        fasFC6ABookNew.ListHSCParametersGroup3 = tmpBytes;
                    }
                    else if (i == 3)
                    {
                        fasFC6ABookNew.ListHSCParametersGroup4 = tmpBytes;
                    }
                    else if (i == 4)
                    {
                        fasFC6ABookNew.ListHSCParametersGroup5 = tmpBytes;
                    }
                    else if (i == 5)
                    {
                        fasFC6ABookNew.ListHSCParametersGroup6 = tmpBytes;
                    }
                }

            }
            else
            {
                // When this branch runs, the special input groups and HSC blocks keep their
                // initialized values.
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_SPECIAL_INPUTS_LOST_0"));
            }
            // These counts set how many input filter entries are copied. The first switch sets the
            // source count: four source types are listed explicitly, and any other type gets 24.
            int oldPLCFilterCount = 0;
            int newPLCFilterCount = 0;
            switch (oldPLC.GetPLCType())
            {
                case EnumPLCTypes.FC6A_T32R8_Book:
                    oldPLCFilterCount = 8;
                    break;
                case EnumPLCTypes.FC6A_T28R8_Book:
                    oldPLCFilterCount = 16;
                    break;
                case EnumPLCTypes.FC6A_T20R4_Book:
                case EnumPLCTypes.FC6A_T28R8_IoT:
                    oldPLCFilterCount = 9;
                    break;
                case EnumPLCTypes.FC6A_T20R4:
                case EnumPLCTypes.FC6A_T28R8:
                    oldPLCFilterCount = 14;
                    break;
                default:
                    oldPLCFilterCount = 24;
                    break;
            }
            // Only the two listed book types get 8 on the target. Every other target type,
            // including FC6A_T32R9_BRICK, falls through to 16.
            switch (newPLC.GetPLCType())
            {
                case EnumPLCTypes.FC6A_T32R6_Book:
                case EnumPLCTypes.FC6A_T32R8_Book:
                    newPLCFilterCount = 8;
                    break;
                case EnumPLCTypes.FC6A_T28R8_Book:
                default:
                    newPLCFilterCount = 16;
                    break;
            }

            // The copy length is the smaller of the two counts. For example, a source FC6A_T20R4
            // (14) moving to FC6A_T32R8_Book (8) copies 8 entries and warns that I9 to I14 were
            // lost. When the target count is equal or larger, only the source's entries are
            // copied, and the rest keep their initialized values.
            int tmpLength = oldPLCFilterCount;
            if (newPLCFilterCount < oldPLCFilterCount)
            {
                tmpLength = newPLCFilterCount;
                string strInput = xmlResourceManager.GetMLString("IDS_INPUT_CHARACTER_I");
                // The first placeholder is the target count plus one and the second is the source
                // count, each prefixed with the localized input character.
                AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("IDS_INPUT_FILTER_SETTINGS_CONV", "Input filter settings of {0} to {1} have been lost."),
                                    strInput + (newPLCFilterCount + 1).ToString(), strInput + oldPLCFilterCount.ToString()));
            }
            // For FC6A_T32R9_BRICK, entries from index 12 onward are limited. Any source value
            // above 4 becomes 3, and values 0 to 4 pass through unchanged. For example, 6 at index
            // 13 becomes 3, while 4 at index 13 stays 4. Entries 0 to 11 are copied as they are.
            if (newPLC.GetPLCType() == EnumPLCTypes.FC6A_T32R9_BRICK)
            {
                for (int i = 0; i < tmpLength; i++)
                {
                    if (i >= 12)
                    {
                        fasFC6ABookNew.InputFilters[i] = fasFC6ABrickOld.InputFilters[i] > (byte)4 ? (byte)0x03 : fasFC6ABrickOld.InputFilters[i];
                        continue;
                    }
                    fasFC6ABookNew.InputFilters[i] = fasFC6ABrickOld.InputFilters[i];
                }
            }
            else
            {
                for (int i = 0; i < tmpLength; i++)
                {
                    fasFC6ABookNew.InputFilters[i] = fasFC6ABrickOld.InputFilters[i];                                                                       //IO tab - Input filter
                }
            }
            // The analog input settings for AI0 and AI1 are copied byte by byte as low and high
            // pairs. The one exception is MaxForAI1, handled below.
            fasFC6ABookNew.FilterForAI0 = fasFC6ABrickOld.FilterForAI0;
            fasFC6ABookNew.FilterForAI1 = fasFC6ABrickOld.FilterForAI1;
            fasFC6ABookNew.TypeForAI0 = fasFC6ABrickOld.TypeForAI0;
            fasFC6ABookNew.TypeForAI1 = fasFC6ABrickOld.TypeForAI1;
            fasFC6ABookNew.MinForAI0[0] = fasFC6ABrickOld.MinForAI0[0];
            fasFC6ABookNew.MinForAI0[1] = fasFC6ABrickOld.MinForAI0[1];
            fasFC6ABookNew.MaxForAI0[0] = fasFC6ABrickOld.MaxForAI0[0];
            fasFC6ABookNew.MaxForAI0[1] = fasFC6ABrickOld.MaxForAI0[1];
            fasFC6ABookNew.MinForAI1[0] = fasFC6ABrickOld.MinForAI1[0];
            fasFC6ABookNew.MinForAI1[1] = fasFC6ABrickOld.MinForAI1[1];
            // The mask tests bits 4 and 5 of the AI1 type byte that was just copied to the target.
            // Only when both bits are clear is the maximum forced instead of copied.
            if ((fasFC6ABookNew.TypeForAI1 & 0x30) == 0x00)  //X004~X007 are off
            {
                // 4000 is 0x0FA0, so the low byte is 0xA0 and the high byte is 0x0F, stored in
                // that order.
                fasFC6ABookNew.MaxForAI1[0] = GlobalFunctions.LOWBYTE(4000);
                fasFC6ABookNew.MaxForAI1[1] = GlobalFunctions.HIBYTE(4000);
            }
            else
            {
                fasFC6ABookNew.MaxForAI1[0] = fasFC6ABrickOld.MaxForAI1[0];
                fasFC6ABookNew.MaxForAI1[1] = fasFC6ABrickOld.MaxForAI1[1];
            }

            // The timer interrupt intervals are copied for every source type.
            fasFC6ABookNew.TimerInterruptIntervals = fasFC6ABrickOld.TimerInterruptIntervals;                        //11.3.4 TIMER Tab

            if (!GlobalFunctions.IsFC6ABookCutDown(oldPLC.GetPLCType()) && !GlobalFunctions.IsFC6ABrickCutDown(oldPLC.GetPLCType()))
            {
                // The Ethernet, DNS, SNTP and ping settings are copied only when the source is
                // neither cut-down variant. Otherwise the target keeps its initialized network
                // values.
                fasFC6ABookNew.NetworkDhcpIp = fasFC6ABrickOld.NetworkDhcpIp;                           //Network tab - Network Settings
                fasFC6ABookNew.NetworkDhcpDns = fasFC6ABrickOld.NetworkDhcpDns;                         //Network tab - Network Settings
                fasFC6ABookNew.NetworkOption = fasFC6ABrickOld.NetworkOption;                           //Network tab - Network Settings
                fasFC6ABookNew.NetworkIpAddress = fasFC6ABrickOld.NetworkIpAddress;                     //Network tab - Network Settings
                fasFC6ABookNew.NetworkSubnetMask = fasFC6ABrickOld.NetworkSubnetMask;                   //Network tab - Network Settings
                fasFC6ABookNew.NetworkDefaultGateway = fasFC6ABrickOld.NetworkDefaultGateway;           //Network tab - Network Settings
                fasFC6ABookNew.NetworkPrimaryDns = fasFC6ABrickOld.NetworkPrimaryDns;                   //Network tab - Network Settings     
                fasFC6ABookNew.NetworkSecondaryDns = fasFC6ABrickOld.NetworkSecondaryDns;               //Network tab - Network Settings     
                fasFC6ABookNew.NetworkHostName = fasFC6ABrickOld.NetworkHostName;                       //Network tab - Network Settings
                fasFC6ABookNew.SntpSetting = fasFC6ABrickOld.SntpSetting;                               //Network tab - SNTP
                fasFC6ABookNew.SntpServerSetting = fasFC6ABrickOld.SntpServerSetting;                   //Network tab - SNTP
                fasFC6ABookNew.SntpServerAddress = fasFC6ABrickOld.SntpServerAddress;                   //Network tab - SNTP   
                fasFC6ABookNew.SntpAutoAcqui = fasFC6ABrickOld.SntpAutoAcqui;                           //Network tab - SNTP			
                fasFC6ABookNew.SntpTimeZone = fasFC6ABrickOld.SntpTimeZone;                             //Network tab - SNTP
                fasFC6ABookNew.SntpUseTheSettingInCalendarAndClock = fasFC6ABrickOld.SntpUseTheSettingInCalendarAndClock;                 //Network tab - SNTP
                fasFC6ABookNew.SntpServerPort = fasFC6ABrickOld.SntpServerPort;                         //Network tab - SNTP
                fasFC6ABookNew.PingTimeout = fasFC6ABrickOld.PingTimeout;                               //Network tab - Ping   
            }

            // Port 1 and its cartridge base check apply only to a Brick Standard or Book cut-down
            // source. Port 1 communication settings from any other source type are not carried
            // over.
            if (GlobalFunctions.IsFC6ABrickStandard(oldPLC.GetPLCType()) || GlobalFunctions.IsFC6ABookCutDown(oldPLC.GetPLCType()))
            {
                if (fasFC6ABookNew.AnalogCartridgesSettings1[0] != 0xFF)
                {
                    // This repeats the slot 1 test made near the top of the method, now limited to
                    // the two source types above.
                    AddCartridgeBaseModule(fasFC6ABookNew, ladder);
                }
                fasFC6ABookNew.CommunicationParametersPort1 = fasFC6ABrickOld.CommunicationParametersPort1;   //Network tab - Communication Parameters
                fasFC6ABookNew.CommunicationOptionsPort1 = fasFC6ABrickOld.CommunicationOptionsPort1;         //Network tab - Communication Parameters
                fasFC6ABookNew.CommunicationSlaveNoPort1 = fasFC6ABrickOld.CommunicationSlaveNoPort1;         //Network tab - Communication Parameters
                fasFC6ABookNew.CommunicationDeviceNoPort1 = fasFC6ABrickOld.CommunicationDeviceNoPort1;       //Network tab - Communication Parameters
                // The enable-setting device number is copied only when the PLC-type-dependent
                // singleton reports support for it. The same gate is repeated for every port
                // below.
                if (PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsEnablesSettingByDataRegister())
                {
                    fasFC6ABookNew.SetEnableSettingDeviseNumber(1, (int)fasFC6ABrickOld.GetEnableSettingDeviseNumber(1));
                }
            }
            // Slot 2 and port 2 are handled for every source type.
            if (fasFC6ABookNew.AnalogCartridgesSettings2[0] != 0xFF)
            {
                AddCartridgeBaseModule(fasFC6ABookNew, ladder);
            }
            fasFC6ABookNew.CommunicationParametersPort2 = fasFC6ABrickOld.CommunicationParametersPort2;               //Network tab - Communication Parameters
            fasFC6ABookNew.CommunicationOptionsPort2 = fasFC6ABrickOld.CommunicationOptionsPort2;                     //Network tab - Communication Parameters
            fasFC6ABookNew.CommunicationSlaveNoPort2 = fasFC6ABrickOld.CommunicationSlaveNoPort2;                     //Network tab - Communication Parameters
            fasFC6ABookNew.CommunicationDeviceNoPort2 = fasFC6ABrickOld.CommunicationDeviceNoPort2;            //Network tab - Communication Parameters
            if (PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsEnablesSettingByDataRegister())
            {
                fasFC6ABookNew.SetEnableSettingDeviseNumber(2, (int)fasFC6ABrickOld.GetEnableSettingDeviseNumber(2));
            }
            // Port 3 is copied from the three listed Optimized sources, or from a Book cut-down
            // source that reports port 3 as used. Any other source leaves port 3 initialized.
            if ((oldPLC.GetPLCType() == EnumPLCTypes.FC6A_T28R8_Optimized) ||
                (oldPLC.GetPLCType() == EnumPLCTypes.FC6A_T32R10DR_Optimized) ||
                (oldPLC.GetPLCType() == EnumPLCTypes.FC6A_T32R16DR_Optimized))
            {
                if (fasFC6ABookNew.AnalogCartridgesSettings3[0] != 0xFF)
                {
                    // For the Optimized sources, a set third slot adds an HMI module using the
                    // type string shown, rather than a cartridge base module.
                    AddHMIModule("FC6A-PH1", fasFC6ABookNew, ladder);
                }
                fasFC6ABookNew.CommunicationParametersPort3 = fasFC6ABrickOld.CommunicationParametersPort3;             //Network tab - Communication Parameters
                fasFC6ABookNew.CommunicationOptionsPort3 = fasFC6ABrickOld.CommunicationOptionsPort3;                   //Network tab - Communication Parameters
                fasFC6ABookNew.CommunicationSlaveNoPort3 = fasFC6ABrickOld.CommunicationSlaveNoPort3;                   //Network tab - Communication Parameters
                if (PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsEnablesSettingByDataRegister())
                {
                    fasFC6ABookNew.SetEnableSettingDeviseNumber(3, (int)fasFC6ABrickOld.GetEnableSettingDeviseNumber(3));
                }
            }
            else if (GlobalFunctions.IsFC6ABookCutDown(oldPLC.GetPLCType()) && fasFC6ABrickOld.IsUsedCommunicationPort3ForFC6BBook())
            {
                // This branch copies the same three port 3 fields as the Optimized branch, but it
                // adds no HMI module.
                fasFC6ABookNew.CommunicationParametersPort3 = fasFC6ABrickOld.CommunicationParametersPort3;     //Network tab - Communication Parameters
                fasFC6ABookNew.CommunicationOptionsPort3 = fasFC6ABrickOld.CommunicationOptionsPort3;           //Network tab - Communication Parameters
                fasFC6ABookNew.CommunicationSlaveNoPort3 = fasFC6ABrickOld.CommunicationSlaveNoPort3;           //Network tab - Communication Parameters
                if (PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsEnablesSettingByDataRegister())
                {
                    fasFC6ABookNew.SetEnableSettingDeviseNumber(3, (int)fasFC6ABrickOld.GetEnableSettingDeviseNumber(3));
                }
            }
            // Ports 4 to 7 are skipped entirely for an FC6A_T28R8_IoT source.
            if (oldPLC.GetPLCType() != EnumPLCTypes.FC6A_T28R8_IoT)
            {
                fasFC6ABookNew.CommunicationParametersPort4 = fasFC6ABrickOld.CommunicationParametersPort4;     //Network tab - Communication Parameters
                fasFC6ABookNew.CommunicationParametersPort5 = fasFC6ABrickOld.CommunicationParametersPort5;           //Network tab - Communication Parameters
                fasFC6ABookNew.CommunicationParametersPort6 = fasFC6ABrickOld.CommunicationParametersPort6;           //Network tab - Communication Parameters
                fasFC6ABookNew.CommunicationParametersPort7 = fasFC6ABrickOld.CommunicationParametersPort7;           //Network tab - Communication Parameters                
                fasFC6ABookNew.CommunicationOptionsPort4 = fasFC6ABrickOld.CommunicationOptionsPort4;           //Network tab - Communication Parameters
                fasFC6ABookNew.CommunicationOptionsPort5 = fasFC6ABrickOld.CommunicationOptionsPort5;                 //Network tab - Communication Parameters
                fasFC6ABookNew.CommunicationOptionsPort6 = fasFC6ABrickOld.CommunicationOptionsPort6;                 //Network tab - Communication Parameters
                fasFC6ABookNew.CommunicationOptionsPort7 = fasFC6ABrickOld.CommunicationOptionsPort7;                 //Network tab - Communication Parameters
                fasFC6ABookNew.CommunicationSlaveNoPort4 = fasFC6ABrickOld.CommunicationSlaveNoPort4;           //Network tab - Communication Parameters
                fasFC6ABookNew.CommunicationSlaveNoPort5 = fasFC6ABrickOld.CommunicationSlaveNoPort5;                 //Network tab - Communication Parameters
                fasFC6ABookNew.CommunicationSlaveNoPort6 = fasFC6ABrickOld.CommunicationSlaveNoPort6;                 //Network tab - Communication Parameters
                fasFC6ABookNew.CommunicationSlaveNoPort7 = fasFC6ABrickOld.CommunicationSlaveNoPort7;                 //Network tab - Communication Parameters
                if (PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsEnablesSettingByDataRegister())
                {
                    for (int portNum = 4; portNum <= 7; portNum++)
                    {
                        fasFC6ABookNew.SetEnableSettingDeviseNumber(portNum, (int)fasFC6ABrickOld.GetEnableSettingDeviseNumber(portNum));
                    }
                }
                // Ports 8 and 9 also require the source not to be the brick cut-down variant. They
                // stay nested, so an IoT source never reaches them.
                if (!GlobalFunctions.IsFC6ABrickCutDown(oldPLC.GetPLCType()))
                {
                    fasFC6ABookNew.CommunicationParametersPort8 = fasFC6ABrickOld.CommunicationParametersPort8;            //Network tab - Communication Parameters
                    fasFC6ABookNew.CommunicationParametersPort9 = fasFC6ABrickOld.CommunicationParametersPort9;            //Network tab - Communication Parameters              
                    fasFC6ABookNew.CommunicationOptionsPort8 = fasFC6ABrickOld.CommunicationOptionsPort8;            //Network tab - Communication Parameters
                    fasFC6ABookNew.CommunicationOptionsPort9 = fasFC6ABrickOld.CommunicationOptionsPort9;            //Network tab - Communication Parameters
                    fasFC6ABookNew.CommunicationSlaveNoPort8 = fasFC6ABrickOld.CommunicationSlaveNoPort8;            //Network tab - Communication Parameters
                    fasFC6ABookNew.CommunicationSlaveNoPort9 = fasFC6ABrickOld.CommunicationSlaveNoPort9;            //Network tab - Communication Parameters
                    if (PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsEnablesSettingByDataRegister())
                    {
                        for (int portNum = 8; portNum <= 9; portNum++)
                        {
                            fasFC6ABookNew.SetEnableSettingDeviseNumber(portNum, (int)fasFC6ABrickOld.GetEnableSettingDeviseNumber(portNum));
                        }
                    }
                }
            }
            // Nothing from CAN is copied. The warning is posted only for a brick CAN source that
            // has a non-zero CAN setting and a non-null CanPort.
            if (GlobalFunctions.IsFC6ABrickCAN(oldPLC.GetPLCType()) && (fasFC6ABrickOld.CommunicationCanSetting != 0x00 && fasFC6ABrickOld.CanPort != null))
            {
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_CAN_PORTS_LOST_0", "CAN settings have been lost."));
            }
            if (!GlobalFunctions.IsFC6ABrickCutDown(oldPLC.GetPLCType()))
            {
                // Only the low two bits come from the source, and the target keeps its upper six
                // bits. For example, a target of 0xF0 and a source of 0x03 give 0xF3.
                fasFC6ABookNew.DataLogAndTraceSettings = (byte)((fasFC6ABookNew.DataLogAndTraceSettings) & 0xFC | ((fasFC6ABrickOld.DataLogAndTraceSettings & 0x03)));       //Network tab - Communication - Communication Port5 - Data Log & Trace Settings
            }
            // This assignment changes a shared global flag, not just the target object, so other
            // code that reads GlobalFunctions.IsEndianUpperWord sees the source's value from here
            // on.
            GlobalFunctions.IsEndianUpperWord = fasFC6ABrickOld.IsEndianUpperWord;
            // Bit 0x10 is set when the source is not upper-word first. The OR never clears the
            // bit, so a value already set by initialization remains.
            fasFC6ABookNew.Endian = (byte)(fasFC6ABookNew.Endian | (fasFC6ABrickOld.IsEndianUpperWord ? 0 : 0x10));

            if (!GlobalFunctions.IsFC6ABookCutDown(oldPLC.GetPLCType()) && !GlobalFunctions.IsFC6ABrickCutDown(oldPLC.GetPLCType()))
            {
                // Only the warning is emitted; no program capacity value is copied. It appears
                // when the source is neither cut-down variant.
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_PROGRAM_CAPACITY_SELECTION_LOST_0", "Program Capacity Selection setting has been lost."));
            }//no supports this function            
            // The user program protection mode and password, and the two Misc-tab option values
            // below, are copied for every source type.
            fasFC6ABookNew.UserProgramProtectionMode = fasFC6ABrickOld.UserProgramProtectionMode;                    //Misc tab - 8.16 User program protection
            fasFC6ABookNew.UserProgramProtectionPassword = fasFC6ABrickOld.UserProgramProtectionPassword;            //Misc tab - 8.16 User program protection

            fasFC6ABookNew.Obfuscation = fasFC6ABrickOld.Obfuscation;                                                //Misc tab - Program obfuscation options
            fasFC6ABookNew.SecurityMode = fasFC6ABrickOld.SecurityMode;                                                //Misc tab - Program obfuscation options

            // The daylight saving settings move through their binary form rather than by object
            // assignment, so the target keeps its own DSTSetting instance.
            fasFC6ABookNew.DSTSetting.SetBinaryData(fasFC6ABrickOld.DSTSetting.GetBinaryData());                     //Daylight Saving Time

            // The time zone flag and value are copied for every source type.
            fasFC6ABookNew.SpecifyTimeZone = fasFC6ABrickOld.SpecifyTimeZone;                                        //Main tab - System clock settings
            fasFC6ABookNew.TimeZone = fasFC6ABrickOld.TimeZone;                                                      //Main tab - System clock settings

            //IO link
            if (!GlobalFunctions.IsFC6ABookCutDown(oldPLC.GetPLCType()) && !GlobalFunctions.IsFC6ABrickCutDown(oldPLC.GetPLCType()))
            {
                // The loop runs over the source's length, so the target ConnectionSetting array
                // must be at least that long or indexing fails.
                for (int i = 0; i < fasFC6ABrickOld.ConnectionSetting.Length; i++)
                {
                    fasFC6ABookNew.ConnectionSetting[i] = fasFC6ABrickOld.ConnectionSetting[i];
                }
            }
            if (!GlobalFunctions.IsFC6ABookCutDown(oldPLC.GetPLCType()) && !GlobalFunctions.IsFC6ABrickCutDown(oldPLC.GetPLCType()))
            {
                // The LCD, HMI module network, SMTP, e-mail formatting and web server settings are
                // copied only when the source is neither cut-down variant.
                fasFC6ABookNew.LCDSetting = fasFC6ABrickOld.LCDSetting;
                fasFC6ABookNew.NetworkDhcpIpForHMIModule = fasFC6ABrickOld.NetworkDhcpIpForHMIModule;
                fasFC6ABookNew.NetworkIpAddressForHMIModule = fasFC6ABrickOld.NetworkIpAddressForHMIModule;
                fasFC6ABookNew.NetworkSubnetMaskForHMIModule = fasFC6ABrickOld.NetworkSubnetMaskForHMIModule;
                fasFC6ABookNew.NetworkDefaultGatewayForHMIModule = fasFC6ABrickOld.NetworkDefaultGatewayForHMIModule;
                fasFC6ABookNew.NetworkDhcpDnsForHMIModule = fasFC6ABrickOld.NetworkDhcpDnsForHMIModule;
                fasFC6ABookNew.NetworkPrimaryDnsForHMIModule = fasFC6ABrickOld.NetworkPrimaryDnsForHMIModule;
                fasFC6ABookNew.NetworkSecondaryDnsForHMIModule = fasFC6ABrickOld.NetworkSecondaryDnsForHMIModule;
                fasFC6ABookNew.NetworkOptionForHMIModule = fasFC6ABrickOld.NetworkOptionForHMIModule;
                fasFC6ABookNew.SmtpServerSetting = fasFC6ABrickOld.SmtpServerSetting;
                fasFC6ABookNew.SmtpServerAddress = fasFC6ABrickOld.SmtpServerAddress;
                fasFC6ABookNew.SenderEmailAddress = fasFC6ABrickOld.SenderEmailAddress;
                fasFC6ABookNew.SenderName = fasFC6ABrickOld.SenderName;
                fasFC6ABookNew.SmtpAccountName = fasFC6ABrickOld.SmtpAccountName;
                fasFC6ABookNew.SmtpAccountPassword = fasFC6ABrickOld.SmtpAccountPassword;
                fasFC6ABookNew.IsUseDRToConfigureEmailSettingChecked = fasFC6ABrickOld.IsUseDRToConfigureEmailSettingChecked;
                fasFC6ABookNew.UseDRToConfigureEmailSetting = fasFC6ABrickOld.UseDRToConfigureEmailSetting;
                // Each chained assignment gives the same source value to both the plain and the
                // CPU-suffixed target members.
                fasFC6ABookNew.EmailTextCharSet = fasFC6ABookNew.EmailTextCharSetCPU = fasFC6ABrickOld.EmailTextCharSet;
                fasFC6ABookNew.EmailTextEncoding = fasFC6ABookNew.EmailTextEncodingCPU = fasFC6ABrickOld.EmailTextEncoding;
                fasFC6ABookNew.DecimalSymbol = fasFC6ABookNew.DecimalSymbolCPU = fasFC6ABrickOld.DecimalSymbol;
                fasFC6ABookNew.Seperator = fasFC6ABookNew.SeperatorCPU = fasFC6ABrickOld.Seperator;
                fasFC6ABookNew.SmtpServerPort = fasFC6ABrickOld.SmtpServerPort;
                fasFC6ABookNew.SmtpAuthSetting = fasFC6ABrickOld.SmtpAuthSetting;
                fasFC6ABookNew.ConnectionSettingForHMI = fasFC6ABrickOld.ConnectionSettingForHMI;
                fasFC6ABookNew.EnableDataRegisterMonitoring = fasFC6ABrickOld.EnableDataRegisterMonitoring;
                fasFC6ABookNew.MonitoringInterval = fasFC6ABrickOld.MonitoringInterval;
                fasFC6ABookNew.RedirectLocation = fasFC6ABrickOld.RedirectLocation;
                fasFC6ABookNew.TrendMonitorInterval = fasFC6ABrickOld.TrendMonitorInterval;
                fasFC6ABookNew.WebServerSelectedLanguage = fasFC6ABrickOld.WebServerSelectedLanguage;
                fasFC6ABookNew.EnableWSOptions = fasFC6ABrickOld.EnableWSOptions;
                fasFC6ABookNew.WebServerUserName = fasFC6ABrickOld.WebServerUserName;
                fasFC6ABookNew.WebServerPassword = fasFC6ABrickOld.WebServerPassword;
                fasFC6ABookNew.WebServerPortNumber = fasFC6ABrickOld.WebServerPortNumber;
            }
            // The access control setting is copied for every source type.
            fasFC6ABookNew.ISACCESSCTRLSETTING = fasFC6ABrickOld.ISACCESSCTRLSETTING;

            // Bluetooth settings index 0, 1 and 2 follow cartridge slots 1, 2 and 3. Each is
            // copied only when its slot on the target holds the FC6A_PC4 cartridge type.
            if (fasFC6ABookNew.AnalogCartridgesSettings1[0] == (int)FC6ACartridgeType.FC6A_PC4)
            {
                fasFC6ABookNew.SetBluetoothSettings(0, fasFC6ABrickOld.GetBluetoothSettings(0));
            }
            if (fasFC6ABookNew.AnalogCartridgesSettings2[0] == (int)FC6ACartridgeType.FC6A_PC4)
            {
                fasFC6ABookNew.SetBluetoothSettings(1, fasFC6ABrickOld.GetBluetoothSettings(1));
            }
            if (fasFC6ABookNew.AnalogCartridgesSettings3[0] == (int)FC6ACartridgeType.FC6A_PC4)
            {
                fasFC6ABookNew.SetBluetoothSettings(2, fasFC6ABrickOld.GetBluetoothSettings(2));
            }

            //Retrieve Auto Ping Data
            fasFC6ABookNew.RestoreAutoPingData(ConvertAutoPingToFC6ABook(fasFC6ABrickOld.PreserveAutoPingData(), newPLC));

            // The configuration validation mode for expansion modules is read from the source and
            // written unchanged to the target.
            EnumConfigurationValidationOfExpansionModulesTypes configValOfMduModule;
            configValOfMduModule = fasFC6ABrickOld.ReadConfigurationValidationOfExpansionModules();
            fasFC6ABookNew.WriteConfigurationValidationOfExpansionModules(configValOfMduModule);
            // The typed members are written into the FAS data twice, first with
            // IsOpenedFromHMIModule true and then false. The order leaves the flag false once the
            // method returns.
            fasFC6ABookNew.IsOpenedFromHMIModule = true;
            fasFC6ABookNew.DataMembersToFAS();
            fasFC6ABookNew.IsOpenedFromHMIModule = false;
            fasFC6ABookNew.DataMembersToFAS();

            // This repeats the cartridge write from the top of the method, now after both
            // DataMembersToFAS passes and after any modules added above.
            fasFC6ABookNew.WriteFC6AAnalogCartridgeToFASData();
            // The method returns the instance that was passed in, filled in place; it does not
            // create a new object.
            return fasFC6ABookNew;
        }
    }
}
