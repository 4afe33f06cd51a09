/*
 * Part of the function-area-settings class: it holds a PLC's configuration values, turns raw codes
 * into display text, and builds the tree of rows used to compare a project's settings with
 * settings uploaded from a PLC. Fields such as the extension code, stop/reset inputs and
 * keep/clear ranges are read by string helpers like GetPLCTypeAsEnum and the Get...AsString
 * methods. CompareFunctionAreaSettings runs those comparisons in a fixed order and appends one
 * group row per area to compareResult.CompareFASResult. Most branches are chosen from the global
 * GlobalFunctions.PLCType rather than from either settings object, so that global must be set
 * before comparing.
 */
using System;
using System.Linq;
using System.Text;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.ConfigurationManagement;
using global::CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.PLCTypeDependentFunctionalities;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings 
{
    public partial class FAS : IFunctionAreaSettings
    {         
        #region Properties
        public byte WatchdogTimerSetting
        {
            get { return watchdogTimerSetting; }
            set { watchdogTimerSetting = value; }
        }

        public byte UserProgramProtectionMode
        {
            get { return userProgramProtectionMode; }
            set { userProgramProtectionMode = value; }
        }

        public ulong UserProgramProtectionPassword
        {
            get { return userProgramProtectionPassword; }
            set { userProgramProtectionPassword = value; }
        }

        public byte Obfuscation
        {
            get { return obfuscation; }
            set { obfuscation = value; }
        }
        public byte SecurityMode
        {
            get { return securityMode; }
            set { securityMode = value; }
        }
        public byte ClockCartridgeAccuracy
        {
            get { return clockCartridgeAccuracy; }
            set { clockCartridgeAccuracy = value; }
        }
        public ushort AddressExpansionDataRegisterAreaStart
        {
            get { return addressExpansionDataRegisterAreaStart; }
            set { addressExpansionDataRegisterAreaStart = value; }
        }
        public byte ASInterfaceMaster
        {
            get { return asInterfaceMaster; }
            set { asInterfaceMaster = value; }
        }

        public uint PartProtectId
        {
            // The getter returns uint.MaxValue whatever was assigned, and the setter stores
            // nothing.
            get
            {
                return uint.MaxValue;
            }
            set
            {               
            }
        }

        public ushort PartProtectedRung
        {
            // The getter returns 0xffff whatever was assigned, and the setter stores nothing.
            get
            {
                return 0xffff;
            }
            set
            {            
            }
        }

        public IKeyMatrixSettings KeyMatrix
        {
            get
            {
                return keyMatrix;
            }
            set
            {
                keyMatrix = value;
            }
        }

        public bool IsModified
        {
            get { return isModified; }
            set { isModified = value; }
        }

        public virtual EmailCharacterSet EmailTextCharSet
        {
            get { return emailTextCharSet; }
            set { emailTextCharSet = value; }
        }
        public virtual EmailTextEncodingType EmailTextEncoding
        {
            get { return emailTextEncoding; }
            set { emailTextEncoding = value; }
        }
        /// <summary>
        /// Maps the selected character set to a charset name for e-mail text. UTF8 and any value
        /// not listed fall through to "utf-8", so the result is never empty.
        /// </summary>
        public string EmailCharacterSetString
        {
            get
            {
                string result = string.Empty;
                switch (this.EmailTextCharSet)
                {
                    case EmailCharacterSet.ASCII: //IBM437
                        result = "IBM437";
                        break;
                    case EmailCharacterSet.ISO2022JP: //JIS
                        result = "iso-2022-jp";
                        break;
                    case EmailCharacterSet.GB2312: //GB2312
                        result = "gb2312";
                        break;
                    case EmailCharacterSet.ISO88591: //Latin-1
                        result = "iso-8859-1";
                        break;
                    case EmailCharacterSet.UTF8: //Code Page 65001
                    default:
                        result = "utf-8";
                        break;
                }
                return result;
            }
        }
        // Determine if the Email Subject Encoding is Required
        // If the Text Encoding is set to 0 and Character Set is set to 0, Email Subject Encoding is not required
        public bool IsEncodingEmailSubjectRequired()
        {
            bool result = true;
            // Reads the backing fields rather than the virtual EmailTextEncoding and
            // EmailTextCharSet properties, so a subclass override of those properties does not
            // change this answer.
            if (this.emailTextEncoding == EmailTextEncodingType.None &&
                this.emailTextCharSet == EmailCharacterSet.ASCII)
            {
                result = false;
            }
            return result;
        }
        public byte FWVersionCode
        {
            get
            {
                return this.fwVersionCode;
            }
            set
            {
                this.fwVersionCode = value;
            }
        }

        public virtual Boolean SpecifyTimeZone { get; set; }
        public virtual int TimeZone { get; set; }
        #endregion
        #region Methods
        /// <summary>
        /// The base class reports false; subclasses for that family are expected to override this.
        /// </summary>
        public virtual bool IsFC5ABrick
        {
            get
            {
                return false;
            }
        }
        
        public virtual bool IsFC4A
        {
            get
            {
                return false;
            }
        }
        
        /// <summary>
        /// function to format the address
        /// </summary>
        /// <param name="operand"></param>
        /// <param name="address"></param>   
        protected string OperandFormat(string operand, ushort address)
        {
            // The address is widened to int and zero-padded to at least four digits: operand "X"
            // with address 7 gives "X0007", and address 10000 gives "X10000" with no truncation.
            string baseAddress = operand;
            int offset = address;

            return (baseAddress + offset.ToString("0000"));
        }

        /// <summary>
        /// function to format the address
        /// </summary>
        /// <param name="operand"></param>
        /// <param name="startRange"></param>   
        /// <param name="endRange"></param>   
        protected string RangeFormat(string operand, ushort startRange, ushort endRange)
        {
            // Joins two formatted addresses with a five-dash separator, for example "M", 10000 and
            // 12000 give "M10000-----M12000".
            return (OperandFormat(operand, startRange) + "-----" + OperandFormat(operand, endRange));
        }

        /// <summary>
        /// This function returns the last operand for the keep settings.  
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="operandType"></param>
        /// <param name="startRange"></param>
        /// <returns>ushort</returns>
        protected ushort GetLastOperandNumberForKeepClear(EnumPLCTypes plc, EnumOperandTypes operandType, int startRange)
        {
            PLCRange operandTagRange = null;

            // Undefined means the caller has no specific type, so the currently selected global
            // PLC type is used to look up the range.
            if (plc == EnumPLCTypes.Undefined)
            {
                plc = GlobalFunctions.PLCType;
            }
            // The range's end is narrowed to ushort, which is the form the keep/clear getters
            // compare their stored last operand against.
            operandTagRange = configurationManager.GetOperandTagRange(plc, operandType, startRange);
            return (ushort)operandTagRange.EndRange;
        }

        /// <summary>
        /// Loads a string from the resource file
        /// </summary>
        /// <param name="resourceID">The resources string ID</param>
        /// <returns></returns>
        public string LoadString(string resourceID)
        {
            // All display text in this class goes through this lookup by resource ID, so the
            // labels in compare rows follow the loaded language resources.
            return xmlResourceManager.GetMLString(resourceID);
        }
        
        public virtual EnumPLCTypes GetPLCTypeAsEnum()
        {
            // Decodes the one-byte extension code held in plcExtensionType into a PLC model. Codes
            // are grouped by family: 0x08-0x0E and 0x10-0x16 for two older families, 0x20-0x24 for
            // FT1A, and 0xA0-0xAA for FC6A/FC6B. Any code not listed gives Undefined, which makes
            // GetPLCTypeAsString return an empty string.
            switch (plcExtensionType)
            {
                case 0x10:
                    return EnumPLCTypes.FC4A_C10R2;
                case 0x11:
                    return EnumPLCTypes.FC4A_C16R2;
                case 0x13:
                    return EnumPLCTypes.FC4A_C24R2;
                case 0x12:
                    return EnumPLCTypes.FC4A_D20;
                case 0x16:
                    return EnumPLCTypes.FC4A_D20R;
                case 0x14:
                    return EnumPLCTypes.FC4A_D40;
                case 0x08:
                    return EnumPLCTypes.FC5A_C10R2;
                case 0x09:
                    return EnumPLCTypes.FC5A_C16R2;
                case 0x0B:
                    return EnumPLCTypes.FC5A_C24R2;
                case 0x0E:
                    return EnumPLCTypes.FC5A_D16R;
                case 0x0C:
                    return EnumPLCTypes.FC5A_D32;
                case 0x0A:
                    return EnumPLCTypes.FC5A_D12;
                case 0x20:
                    return EnumPLCTypes.FT1A_X12;
                case 0x21:
                    return EnumPLCTypes.FT1A_X24;
                case 0x22:
                    return EnumPLCTypes.FT1A_X40;
                case 0x23:
                    return EnumPLCTypes.FT1A_X48;
                case 0x24:
                    return EnumPLCTypes.FT1A_TOUCH;

                case 0xA0:
                    return EnumPLCTypes.FC6A_C16XXXE;

                case 0xA1:
                    return EnumPLCTypes.FC6A_C24XXXE;

                case 0xA2:
                    return EnumPLCTypes.FC6A_C40XXXE;

                case 0xA3:
                    return EnumPLCTypes.FC6B_C16XXX;

                case 0xA4:
                    return EnumPLCTypes.FC6B_C24XXX;

                case 0xA5:
                    return EnumPLCTypes.FC6B_C40XXX;

                case 0xA6:
                    return EnumPLCTypes.FC6A_C40XXXEJ;

                case 0xA7:
                    return EnumPLCTypes.FC6A_D16XXCEE;

                case 0xA8:
                    return EnumPLCTypes.FC6A_D32XXCEE;

                case 0xA9:
                    return EnumPLCTypes.FC6B_D16XXC;
                case 0xAA:
                    return EnumPLCTypes.FC6B_D32XXC;

                case 0xAB:
                    // This code is not mapped to a fixed enum value; the result is whatever the
                    // global PLCTypeOfNV4 returns at the time of the call.
                    return GlobalFunctions.PLCTypeOfNV4;

                default:
                    return EnumPLCTypes.Undefined;
            }
        }

        /// <summary>
        /// Compares function area settings
        /// </summary>
        /// <param name="currentProgram">The currnt program to be compared</param>
        /// <param name="plcProgram">The program uploaded from plc</param>
        /// <param name="uploadedFAS">The fas settings from uploaded program</param>
        /// <param name="compareResult">The compare result</param>
        public virtual void CompareFunctionAreaSettings(IProgramEditor currentProgram,
                                                IProgramEditor plcProgram,
                                                IFunctionAreaSettings uploadedFAS,
                                                ICompareResult compareResult)
        {                        
            // Each call below appends its own group row to compareResult.CompareFASResult, so the
            // order of calls is the order the groups appear in the result.
            ComparePLCType(uploadedFAS, compareResult);

            CompareRunStopSettings(currentProgram, uploadedFAS, compareResult);

            CompareKeepSettings(uploadedFAS, compareResult);

            CompareSpecialInputSettings(uploadedFAS, compareResult);
            
            // Analog input settings are skipped only for the CAN brick variant; the analog/digital
            // group that follows is compared for every type.
            if (!GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType))
            {
                CompareAnalogInputSettings(uploadedFAS, compareResult);

            }

            CompareAnalogDigitalSettings(uploadedFAS, compareResult);

            if (GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected)
            {
                CompareAnalogOutputSettings(uploadedFAS, compareResult);
            }

            CompareCommunicationPortSettings(currentProgram, plcProgram, uploadedFAS, compareResult);

            // FC6A types skip the communication refresh and option groups; only the port group
            // above is compared for them.
            if (!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                CompareCommunicationRefreshSettings(uploadedFAS, compareResult);

                CompareCommunicationOptions(uploadedFAS, compareResult);
            }

            // LCD settings are compared only when the current type is neither FT1A Touch nor FC6A.
            // Whether each side is a cut-down brick is worked out separately, once from the global
            // type and once from the uploaded settings' own decoded type.
            if (GlobalFunctions.PLCType !=  EnumPLCTypes.FT1A_TOUCH)
            {
                if (!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                {                    
                    bool isCutDown = GlobalFunctions.IsFC6ABrickCutDown(GlobalFunctions.PLCType);
                    Boolean isUploadedProjectFC6ACutDown = GlobalFunctions.IsFC6ABrickCutDown(uploadedFAS.GetPLCTypeAsEnum());
                    CompareLCDSettings(currentProgram, uploadedFAS, compareResult, isCutDown, isUploadedProjectFC6ACutDown);
                }
            }            

            if (!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                CompareKeyMatrix(currentProgram, plcProgram, uploadedFAS, compareResult);                    
            }            

            CompareOtherSettings(currentProgram, uploadedFAS, compareResult);
            
            CompareCalendarClockSettings(currentProgram, uploadedFAS, compareResult);
      
            if (!GlobalFunctions.IsFC6ABrickCutDown(GlobalFunctions.PLCType) && !GlobalFunctions.IsFC6ABook(GlobalFunctions.PLCType))
            {
                CompareNetworkSettings(uploadedFAS, compareResult);
            }

            // The remote host list is compared for both families but at different places: here for
            // FC6A, and further down, after the management settings, for all other types. The two
            // conditions are opposite, so the list is added once per comparison.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                CompareRemoteHostList(currentProgram.RemoteHostList, plcProgram.RemoteHostList, compareResult);
            }

            if (!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                CompareEmailSettings(uploadedFAS, compareResult);
            }

            // Management settings for FC6A brick standard and CAN types come here, before the
            // remote host list; non-FC6A types get their management group later, after the
            // connection settings.
            if (GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType))
            {
                CompareManagementSettings(uploadedFAS, compareResult);
            }

            if (!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                CompareRemoteHostList(currentProgram.RemoteHostList, plcProgram.RemoteHostList, compareResult);
            }
            
            if (!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                IFunctionAreaSettings currentFAS = currentProgram.GetPlc().GetFunctionAreaSettings();
                CompareWebServerSettings(currentFAS, uploadedFAS, compareResult);
            }
            // Connection settings are skipped when either the current type or the type of the
            // program uploaded from the PLC is a cut-down brick, or when the current type is a
            // cut-down book.
            if (!GlobalFunctions.IsFC6ABrickCutDown(GlobalFunctions.PLCType) &&
                !GlobalFunctions.IsFC6ABrickCutDown(plcProgram.GetPlc().GetPLCType()) &&
                !GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType))
            {
                CompareConnectionSetting(currentProgram, plcProgram.GetModbusInfo(), uploadedFAS, compareResult);
            }
            if (!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                CompareManagementSettings(uploadedFAS, compareResult);
            }

            if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
            {
                CompareEthernetPort1(currentProgram, uploadedFAS, compareResult);
                CompareEthernetPort2(currentProgram, uploadedFAS, compareResult);
            }
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                CompareAccessControl(currentProgram, uploadedFAS, compareResult);
            }

            // Expansion-module configuration is compared only when the active type-dependent
            // functionality reports that it can validate it.
            if (PLCTypeDependentFunctionality.Instance.SupportsConfigurationValidationOfExpansionModules())
            {
                CompareModuleConfiguration(currentProgram, uploadedFAS, compareResult);
            }
        }

        /// <summary>
        /// Compares function area settings for HMI Modules
        /// </summary>
        /// <param name="currentProgram">The currnt program to be compared</param>
        /// <param name="plcProgram">The program uploaded from plc</param>
        /// <param name="uploadedFAS">The fas settings from uploaded program</param>
        /// <param name="compareResult">The compare result</param>
        public virtual void CompareHMIModuleSettings(IProgramEditor currentProgram,
                                                IProgramEditor plcProgram,
                                                IFunctionAreaSettings uploadedFAS,
                                                ICompareResult compareResult)
        { }

        /// <summary>
        /// Compares function area settings for Expansion Module
        /// </summary>
        /// <param name="currentProgram">The currnt program to be compared</param>
        /// <param name="plcProgram">The program uploaded from plc</param>
        /// <param name="uploadedFAS">The fas settings from uploaded program</param>
        /// <param name="compareResult">The compare result</param>
        public virtual void CompareExpansionModuleSettings(IProgramEditor currentProgram,
                                                        IProgramEditor plcProgram,
                                                        IFunctionAreaSettings uploadedFAS,
                                                        ICompareResult compareResult)
        { }

        /// <summary>
        /// Compares program capacity settings
        /// </summary>
        /// <param name="currentProgram">The currnt program to be compared</param>
        /// <param name="plcProgram">The program uploaded from plc</param>
        /// <param name="uploadedFAS">The fas settings from uploaded program</param>
        /// <param name="compareResult">The compare result</param>
        public void CompareProgramCapacity(IProgramEditor currentProgram,
                                            IProgramEditor plcProgram,
                                            IFunctionAreaSettings uploadedFAS,
                                            ICompareResult compareResult)
        {
            // Reports program capacity as the actual program size in bytes of each program, taken
            // from the program editors rather than from either settings object.
            compareResult.CompareFASResult.AddChildNode(new CompareResultRow(LoadString("IDS_PROGRAM_CAPACITY"),
                                                                currentProgram.ActualProgramSizeInBytes.ToString(),
                                                                plcProgram.ActualProgramSizeInBytes.ToString()));
        }

        public string GetUserProgramSizeAsString()
        {
            // Bytes 3 to 5 of the raw settings array hold the program size as a 24-bit
            // little-endian value. For example, bytes 0x10, 0x27, 0x00 give 0x002710, which is
            // 10000.
            byte lowByte = arrFunctionAreaSettings[3];
            uint middleByte = ((uint)arrFunctionAreaSettings[4]) << 8;
            uint highByte = ((uint)arrFunctionAreaSettings[5]) << 16;

            uint fileSize = lowByte | middleByte | highByte;
            return fileSize.ToString();
        }

        public virtual void ComparePLCType(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            ICompareResultRow plcTypeRow = null;
            // Only the row label depends on the family; both cells come from GetPLCTypeAsString on
            // each settings object.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                plcTypeRow = new CompareResultRow(LoadString("PLC_TYPE_LISTING"),
                                GetPLCTypeAsString(), uploadedFAS.GetPLCTypeAsString());
            }
            else
            {
                plcTypeRow = new CompareResultRow(LoadString("IDS_PLC_TYPE"),
                                GetPLCTypeAsString(), uploadedFAS.GetPLCTypeAsString());
            }

            compareResult.CompareFASResult.AddChildNode(plcTypeRow);
        }

        public string GetPLCTypeAsString()
        {
            // Turns the decoded model into its display name. OpenNet, FT2A Touch and FT1J are
            // never returned by this class's GetPLCTypeAsEnum, so those cases are reached only
            // through subclass overrides; unknown types give an empty string.
            switch (this.GetPLCTypeAsEnum())
            {
                case EnumPLCTypes.OpenNet:
                    return "OpenNet";
                case EnumPLCTypes.FC4A_C10R2:
                    return "FC4A-C10R2X";
                case EnumPLCTypes.FC4A_C16R2:
                    return "FC4A-C16R2X";
                case EnumPLCTypes.FC4A_C24R2:
                    return "FC4A-C24R2X";
                case EnumPLCTypes.FC4A_D20:
                    return "FC4A-D20X3";
                case EnumPLCTypes.FC4A_D20R:
                    return "FC4A-D20RX1";
                case EnumPLCTypes.FC4A_D40:
                    return "FC4A-D40X3";
                case EnumPLCTypes.FC5A_C10R2:
                    return "FC5A-C10R2X";
                case EnumPLCTypes.FC5A_C16R2:
                    return "FC5A-C16R2X";
                case EnumPLCTypes.FC5A_C24R2:
                    return "FC5A-C24R2X";
                case EnumPLCTypes.FC5A_D16R:
                    return "FC5A-D16RX1";
                case EnumPLCTypes.FC5A_D32:
                    return "FC5A-D32X3";
                case EnumPLCTypes.FC5A_D12:
                    return "FC5A-D12X1E";
                case EnumPLCTypes.FT1A_X12:
                    return "FT1A-12";
                case EnumPLCTypes.FT1A_X24:
                    return "FT1A-24";
                case EnumPLCTypes.FT1A_X40:
                    return "FT1A-40";
                case EnumPLCTypes.FT1A_X48:
                    return "FT1A-48";

                case EnumPLCTypes.FT1A_TOUCH:
                    return "FT1A Touch";

                case EnumPLCTypes.FC6A_C16XXXE:
                    return "FC6A-C16XXXE";
                case EnumPLCTypes.FC6A_C24XXXE:
                    return "FC6A-C24XXXE";
                case EnumPLCTypes.FC6A_C40XXXE:
                    return "FC6A-C40XXXE";
                case EnumPLCTypes.FC6A_C40XXXEJ:
                    return "FC6A-C40XXXEJ";
                case EnumPLCTypes.FC6B_C16XXX:
                    return "FC6B-C16XXX";
                case EnumPLCTypes.FC6B_C24XXX:
                    return "FC6B-C24XXX";
                case EnumPLCTypes.FC6B_C40XXX:
                    return "FC6B-C40XXX";

                case EnumPLCTypes.FC6A_D16XXCEE:
                    return "FC6A-D16XXCEE";
                case EnumPLCTypes.FC6A_D32XXCEE:
                    return "FC6A-D32XXCEE";

                case EnumPLCTypes.FC6B_D16XXC:
                    return "FC6B-D16XXC";
                case EnumPLCTypes.FC6B_D32XXC:
                    return "FC6B-D32XXC";

                case EnumPLCTypes.FT2A_TOUCH:
                    return "FT2A Touch";

                case EnumPLCTypes.FT1J:
                    return "FT1J";

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Exposes the raw extension code that GetPLCTypeAsEnum decodes, so setting it changes the
        /// reported PLC type.
        /// </summary>
        public int PLCExtension
        {
            get
            {
                return this.plcExtensionType;
            }
            set
            {
                this.plcExtensionType = value;
            }
        }

        /// <summary>
        /// Comparess run stop settings
        /// </summary>
        /// <param name="currentProgram">The currnt program to be compared</param>
        /// <param name="uploadedFAS">The fas settings from uploaded program</param>
        /// <param name="compareResult">The compare result</param>
        public virtual void CompareRunStopSettings(IProgramEditor currentProgram,
                                                   IFunctionAreaSettings uploadedFAS,
                                                   ICompareResult compareResult)
        {
            // The current side is read from the project's PLC settings for the FC6A-only sub-rows.
            // The general rows instead use this object for the current value and uploadedFAS for
            // the PLC value.
            IFunctionAreaSettings currentFAS = currentProgram.GetPlc().GetFunctionAreaSettings();
            ICompareResultRow parentRow = new CompareResultRow(LoadString("IDS_RUN_STOP_TITLE"),
                string.Empty, string.Empty);
            parentRow.AddChildNode(new CompareResultRow(LoadString("STOP_INPUT_0"),
                  this.GetStopInputAsString(), uploadedFAS.GetStopInputAsString()));
            parentRow.AddChildNode(new CompareResultRow(LoadString("RESET_INPUT_0"),
                  this.GetResetInputAsString(), uploadedFAS.GetResetInputAsString()));
            parentRow.AddChildNode(new CompareResultRow(LoadString("IDS_RUN_STOP_SELECTION_AT_MBE"),
                  this.GetRunStopSelectionAtMBEAsString(), uploadedFAS.GetRunStopSelectionAtMBEAsString()));
            parentRow.AddChildNode(new CompareResultRow(LoadString("RUN/STOP_SELECTION_AT_POWERUP"),
                  this.GetRunStopSelectionAtPowerUpAsString(), uploadedFAS.GetRunStopSelectionAtPowerUpAsString()));
            
            // The operation-switch subgroup applies only to FC6A types that are neither cut-down
            // brick nor cut-down book. Its rows are read through FAS_FC6A on both the current and
            // the uploaded settings.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) 
                && !GlobalFunctions.IsFC6ABrickCutDown(GlobalFunctions.PLCType) 
                && !GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType))
            {
                ICompareResultRow childrenRow = new CompareResultRow(LoadString("FC6A_FAS_OPERATION_SWITCH"), string.Empty, string.Empty);

                childrenRow.AddChildNode(new CompareResultRow(LoadString("RUN_STOP_FUNCTION_SWITCH_LISTING"),
                  (currentFAS as FAS_FC6A).RunStopPLCbyFunctionSwitch(), (uploadedFAS as FAS_FC6A).RunStopPLCbyFunctionSwitch()));

                childrenRow.AddChildNode(new CompareResultRow(LoadString("RUN_STO_M8000_TURNED_ON"),
                    (currentFAS as FAS_FC6A).TurnonM8000WhenFunctionWwitch(), (uploadedFAS as FAS_FC6A).TurnonM8000WhenFunctionWwitch()));
           
                parentRow.AddChildNode(childrenRow);
            }
            compareResult.CompareFASResult.AddChildNode(parentRow);
        }

        /// <summary>
        /// Returns the stop input as string
        /// </summary>
        public virtual string GetStopInputAsString()
        {
            // A stored value of 0xff means no stop input is assigned. Other values become an input
            // address, for example 5 gives the input prefix followed by "0005".
            if (this.stopInput == 0xff)
            {
                return LoadString("IDS_UNUSED");
            }
            // FT1A types use a different resource for the input prefix; all other types share the
            // default one.
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                return OperandFormat(LoadString("IDS_INPUT_CHARACTER_I"), this.stopInput);
            }
            return OperandFormat(LoadString("IDS_INPUT_CHARACTER"), this.stopInput);
        }

        /// <summary>
        /// Returns the reset input as string
        /// </summary>
        public virtual string GetResetInputAsString()
        {
            // Same rule as the stop input: 0xff means unused, and any other value is formatted as
            // a four-digit input address with the family's prefix.
            if (this.resetInput == 0xff)
            {
                return LoadString("IDS_UNUSED");
            }
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                return OperandFormat(LoadString("IDS_INPUT_CHARACTER_I"), this.resetInput);
            }
            return OperandFormat(LoadString("IDS_INPUT_CHARACTER"), this.resetInput);
        }

        /// <summary>
        /// Returns the Run stop Selection at MBE as string
        /// </summary>
        public string GetRunStopSelectionAtMBEAsString()
        {
            // Only the value 0 means the PLC keeps running at the error; any other value is shown
            // as stop.
            if (this.RunStopSelectionAtError == 0)
            {
                return LoadString("RUN_0");
            }
            return LoadString("IDS_STOP");
        }

        /// <summary>
        /// Returns the Run stop selection at power up as string
        /// </summary>
        public string GetRunStopSelectionAtPowerUpAsString()
        {
            string resourceID = string.Empty;
            // The power-up setting values 0, 1 and 2 select three different resource IDs: keep the
            // state from power-down, run with M8000 on, or stop with M8000 off.
            if (this.RunStopSelectionAtPowerUp == 0)
            {
                resourceID = "RUN/STOP_STATE_AT_POWERDOWN";
            }
            else if (this.RunStopSelectionAtPowerUp == 1)
            {
                resourceID = "RUN_M8000_ON";
            }
            else if (this.RunStopSelectionAtPowerUp == 2)
            {
                resourceID = "STOP_M8000_OFF";
            }
            return LoadString(resourceID);
        }

        /// <summary>
        /// Returns the raw power-up selection byte without any text conversion.
        /// </summary>
        public byte GetRunStopSelectionAtPowerUpSettings()
        {
            return this.RunStopSelectionAtPowerUp;
        }

        /// <summary>
        /// The base class has no such setting and returns an empty string; types that support it
        /// override this.
        /// </summary>
        public virtual string GetStartRunningImmediatelyWhenPowerOn()
        {
            return string.Empty;
        }

        public virtual void CompareKeepSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            ICompareResultRow parentRow = new CompareResultRow(LoadString("IDS_KEEP_TITLE"), string.Empty, string.Empty);

            // Non-FC6A types show one internal-relay keep row. FC6A types show a row for the low
            // relay range and then a second row for the upper range.
            if (!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                parentRow.AddChildNode(new CompareResultRow(LoadString("IDS_INTERNAL_RELAY_KEEP_DEST"),
                    this.GetIRKeepDesignationAsString(), uploadedFAS.GetIRKeepDesignationAsString()));
            }
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                string stringM0000M7997 = xmlResourceManager.GetMLString("IDS_INTERNAL_RELAY_KEEP_DEST_M0000_T0_M7997");
                parentRow.AddChildNode(new CompareResultRow(stringM0000M7997, this.GetIRKeepDesignationAsString(), uploadedFAS.GetIRKeepDesignationAsString()));
                // The upper-range row uses a different label and getter for FC6A book standard
                // (M10000-M21247) than for the other FC6A types (M10000-M17497).
                if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
                {
                    string stringM10000oM21247 = xmlResourceManager.GetMLString("IDS_INTERNAL_RELAY_KEEP_DEST_M10000_TO_M21247");
                    parentRow.AddChildNode(new CompareResultRow(stringM10000oM21247, this.GetIRM10000T0oM21247KeepDesignationAsString(), uploadedFAS.GetIRM10000T0oM21247KeepDesignationAsString()));
                }
                else
                {
                    string stringM10000oM17497 = xmlResourceManager.GetMLString("IDS_INTERNAL_RELAY_KEEP_DEST_M10000 to M17497");
                    parentRow.AddChildNode(new CompareResultRow(stringM10000oM17497, this.GetIRM000T0oM7997KeepDesignationAsString(), uploadedFAS.GetIRM000T0oM7997KeepDesignationAsString()));
                }
            }            
            
            parentRow.AddChildNode(new CompareResultRow(LoadString("IDS_SHIFT_REG_KEEP_DEST"),
                this.GetSRKeepDesignationAsString(), uploadedFAS.GetSRKeepDesignationAsString()));

            parentRow.AddChildNode(new CompareResultRow(LoadString("IDS_COUNTER_CLEAR_DEST"),
                this.GetCNTClearDesignationAsString(), uploadedFAS.GetCNTClearDesignationAsString()));

            // Non-FC6A and cut-down FC6A types show a single data-register clear row with the
            // generic label.
            if (!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                parentRow.AddChildNode(new CompareResultRow(LoadString("IDS_DATA_REG_CLEAR_DEST"),
                    this.GetDRClearDesignationAsString(), uploadedFAS.GetDRClearDesignationAsString()));
            }
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                if (GlobalFunctions.IsFC6ABrickCutDown(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType))
                {
                    parentRow.AddChildNode(new CompareResultRow(LoadString("IDS_DATA_REG_CLEAR_DEST"),
                        this.GetDRClearDesignationAsString(), uploadedFAS.GetDRClearDesignationAsString()));                    
                }
                else
                {
                    // Full FC6A types split data registers into the D0000-D7777 row and an
                    // upper-range row. Book standard uses the D10000-D61999 getter, and the others
                    // use D10000-D55999.
                    parentRow.AddChildNode(new CompareResultRow(LoadString("IDS_DATA_REGISTER_D0000_TO_D7777"),
                    this.GetDRClearDesignationAsString(), uploadedFAS.GetDRClearDesignationAsString()));
                    if (!GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
                    {
                        parentRow.AddChildNode(new CompareResultRow(LoadString("IDS_DATA_REGISTER_D10000_TO_D55999"),
                                                            this.GetDRD10000ToD55999ClearDesignationAsString(), uploadedFAS.GetDRD10000ToD55999ClearDesignationAsString()));
                    }
                    else
                    {
                        parentRow.AddChildNode(new CompareResultRow(LoadString("IDS_DATA_REGISTER_D10000_TO_D61999"),
                                                    this.GetDRD10000ToD61999ClearDesignationAsString(), uploadedFAS.GetDRD10000ToD61999ClearDesignationAsString()));
                    }
                   
                }
            }            
            compareResult.CompareFASResult.AddChildNode(parentRow);
        }       

        /// <summary>
        /// Returns the IR Keep Designation as string
        /// </summary>
        public string GetIRM000T0oM7997KeepDesignationAsString()
        {
            ushort firstOperand = this.InternalRelayFirstOperandM10000;
            ushort lastOperand = this.InternalRelayLastOperandM17497;

            // 0xffff in either bound means no relays in this range are kept.
            if (firstOperand == 0xffff || lastOperand == 0xffff)
            {
                return LoadString("ALL_CLEAR_0");
            }
            else if (firstOperand == 10000 &&
                lastOperand == GetLastOperandNumberForKeepClear(this.GetPLCTypeAsEnum(), EnumOperandTypes.InternalRelay, 10000))
            {
                return LoadString("ALL_KEEP_0");
            }
            else
            {
                return RangeFormat(LoadString("IDS_INTERNAL_RELAY_CHAR_M"), firstOperand, lastOperand);
            }
        }

        /// <summary>
        /// Returns the IR Keep Designation as string
        /// </summary>
        public string GetIRM10000T0oM21247KeepDesignationAsString()
        {
            // Works the same way as the other upper-range relay getter: 0xffff in either bound
            // means all clear, the full range from 10000 means all keep, and anything else is
            // printed as a range.
            ushort firstOperand = InternalRelayFirstOperandM10000;
            ushort lastOperand = InternalRelayLastOperandM17497;

            if (firstOperand == 0xffff || lastOperand == 0xffff)
            {
                return LoadString("ALL_CLEAR_0");
            }
            else if (firstOperand == 10000 &&
                lastOperand == GetLastOperandNumberForKeepClear(this.GetPLCTypeAsEnum(), EnumOperandTypes.InternalRelay, 10000))
            {
                return LoadString("ALL_KEEP_0");
            }
            else
            {
                return RangeFormat(LoadString("IDS_INTERNAL_RELAY_CHAR_M"), firstOperand, lastOperand);
            }
        }       

        /// <summary>
        /// Returns the Data Register D10000-D55999  Keep Designation as string
        /// </summary>
        public string GetDRD10000ToD55999ClearDesignationAsString()
        {
            ushort firstOperand = this.DataRegisterFirstOperandD10000;
            ushort lastOperand = this.DataRegisterLastOperandD55999;

            // This is a clear designation, so the meanings are the reverse of the relay keep
            // getters: 0xffff in either bound means nothing is cleared and everything is kept.
            if (firstOperand == 0xffff || lastOperand == 0xffff)
            {
                return LoadString("ALL_KEEP_0");
            }
            else if (firstOperand == 10000 &&
                lastOperand == GetLastOperandNumberForKeepClear(this.GetPLCTypeAsEnum(), EnumOperandTypes.DataRegister, 10000))
            {
                return LoadString("ALL_CLEAR_0");
            }
            else
            {
                return RangeFormat(LoadString("IDS_DATA_REGISTER_CHAR_D"), firstOperand, lastOperand);
            }
        }
        #endregion
    }
}
