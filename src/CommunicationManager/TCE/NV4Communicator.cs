/*
 * Links WindLDR to a separate NV4 HMI editor process over WCF named pipes, using one lazily
 * created shared instance. InitCommunicator reads four command-line arguments: a handle, a
 * language, a project path and a PLC type code. It stores the handle, builds a client proxy whose
 * pipe name ends in that handle, starts the reverse pipe server, and then checks the rest.
 * CompleteInitializeWindLDR later sends the resulting error code to the editor. The PLC-change
 * methods switch the global PLC type and carry function area settings onto the rebuilt PLC object.
 * The tag methods move tag lists between the editor and the global symbol table, posting pipe
 * calls onto the UI thread of the form passed in.
 */
using CommonClasses.DataClasses.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindOINV4.WCFNetNamedPipeService;

namespace CommunicationManager.TCE
{
    public class NV4Communicator
    {
        #region PLC Type of NV4 Argment

        /// <summary>
        /// String forms of the PLC type codes that GetPLCName compares with the fifth command-line
        /// argument.
        /// </summary>
        public class PLCTypeOfNV4Argment
        {
            /// <summary>
            /// Built from the private constant rather than from EnumPLCTypes, and
            /// ChangePLCTypeForHGxGV matches the same constant, so the two methods stay consistent.
            /// </summary>
            public static readonly string HG2G_V = NV4PLCTypeCodeHG2GV.ToString();
            public static readonly string HG5_4_3G_V = ((int)EnumPLCTypes.HG5_4_3G_V).ToString();
            public static readonly string FT2A_TOUCH = ((int)EnumPLCTypes.FT2A_TOUCH).ToString();
            public static readonly string FT1J = ((int)EnumPLCTypes.FT1J).ToString();
        }
        #endregion

        #region PipeName

        /// <summary>
        /// InitCommunicator appends the numeric NV handle to this prefix to form the client
        /// endpoint, so each editor process gets its own pipe address.
        /// </summary>
        public const String WCF_PIPE_SERVER_PREFIX_NV_TO_WINDLDR = "net.pipe://localhost/NVToWindLDR";
        public const String WCF_PIPE_SERVER_PREFIX_WINDLDR_TO_NV = "net.pipe://localhost/WindLDRToNV";

        #endregion
        #region "
        /// <summary>
        /// Created on the first read of Instance and reused after that.
        /// </summary>
        private static NV4Communicator instance;
        /// <summary>
        /// Null until InitCommunicator gets past argument parsing, so CompleteInitializeWindLDR,
        /// GetTagInfo and CloseClientProxy need that call to have reached this point first.
        /// </summary>
        private ClientProxyUtility<INVServerToWindLDR> clientProxy = null;
        /// <summary>
        /// Minimum and maximum written as 4-byte arrays into the FTxJ analog min/max fields
        /// whenever the FT1A channel was not set to current.
        /// </summary>
        private const uint DefaultFT1AMinAnalogInput = 0;
        private const uint DefaultFT1AMaxAnalogInput = 1000;
        /// <summary>
        /// Matched both as the HG2G-V argument text in GetPLCName and as a case in
        /// ChangePLCTypeForHGxGV.
        /// </summary>
        private const int NV4PLCTypeCodeHG2GV = 61;
        /// <summary>
        /// Selection byte values read from the FT1A settings. ConverteAnalogSelectionSetting maps
        /// these two to Voltage and Current and maps any other value to NotEnabled.
        /// </summary>
        private const byte FT1AAnalogSelectionVoltage = 64;
        private const byte FT1AAnalogSelectionCurrent = 128;
        /// <summary>
        /// When the first byte of an analog cartridge settings array holds this value, no cartridge
        /// module is created for that slot.
        /// </summary>
        private const byte NoAnalogCartridge = 255;
        /// <summary>
        /// When both the start and end of an FT1A keep range hold this value,
        /// ConvertKeepClearAddress turns both into uint.MaxValue for internal relays and shift
        /// registers.
        /// </summary>
        private const uint FT1AKeepClearNotUsedAddress = 65535;

        #endregion

        #region PropertyID

        // HANDLE
        private int windLDRHandler;
        /// <summary>
        /// Holds the digits after the colon in the handle argument, kept as text because they form
        /// the suffix of a pipe name.
        /// </summary>
        private string nv4Handler;

        #region GetterSetter
        public ClientProxyUtility<INVServerToWindLDR> ClientProxy
        {
            get { return this.clientProxy; }
            set { this.clientProxy = value; }
        }


        public static NV4Communicator Instance
        {
            // The first read creates the instance and each later read returns that same object.
            get { return instance ?? (instance = new NV4Communicator()); }
        }

        public int WindLDRHandler
        {
            get { return this.windLDRHandler; }
            set { this.windLDRHandler = value; }
        }

        public string NV4Handler
        {
            get { return this.nv4Handler; }
            set { this.nv4Handler = value; }
        }

        /// <summary>
        /// Derived from PLCName on each read. PLCName stays empty until InitCommunicator or one of
        /// the ChangePLCType methods sets it.
        /// </summary>
        public EnumPLCTypes PLCType
        {
            get
            {
                return GlobalFunctions.GetEnumPLCTypeFromPLCName(PLCName);
            }
        }

        public string PLCName
        {
            get { return this.plcName; }
        }
        
        /// <summary>
        /// Set only after a type code has been mapped to a name, by InitCommunicator or by a
        /// ChangePLCType method.
        /// </summary>
        protected string plcName = string.Empty;

        protected string openFileName;
        
        public string OpenFileName
        {
            get
            {
                return this.openFileName;
            }
            set
            {
                this.openFileName = value;
            }
        }

        public enum EnumOpenFileType
        {
            COD,
            PJW,
            NEW
        }

        /// <summary>
        /// An empty name gives NEW. Otherwise the extension is compared in lower case, so "A.PJW"
        /// gives PJW. Any other extension throws, which InitCommunicator turns into ArgumentError.
        /// </summary>
        public EnumOpenFileType GetOpenFileType()
        {
            if (OpenFileName == string.Empty)
            {
                return EnumOpenFileType.NEW;
            }

            switch (Path.GetExtension(OpenFileName).ToLowerInvariant())
            {
                case ".cod":
                    return EnumOpenFileType.COD;
                case ".pjw":
                    return EnumOpenFileType.PJW;
                default:
                    throw new Exception("An unknown extension has been set.");
            }
        }

        protected Languages languageType;

        public Languages LanguageType
        {
            get
            {
                return languageType;
            }
            set
            {
                this.languageType = value;
            }
        }

        /// <summary>
        /// InitCommunicator resets this to Success on entry and overwrites it at the first failure;
        /// CompleteInitializeWindLDR then sends it to the editor.
        /// </summary>
        protected int errorCodeAtInitialize = NV4IFReturnValue.Success;

        public int ErrorCodeAtInitialize
        {
            get
            {
                return this.errorCodeAtInitialize;
            }
            set
            {
                this.errorCodeAtInitialize = value;
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Returns false, leaving the outputs empty, unless exactly five elements are given with
        /// element 0 as the executable. The second element must be "prefix:digits". The third is
        /// the language text, taken as-is. The fourth is a project file or folder and may be empty.
        /// The fifth is the PLC type code text, taken as-is.
        /// </summary>
        protected bool ParseCommandLineArguments(string[] commandLineArguments, out string argNVHandle, out string argLanguage, out string argPathAndFile, out string argPLCType)
        {
            argNVHandle = string.Empty;
            argLanguage = string.Empty;
            argPathAndFile = string.Empty;
            argPLCType = string.Empty;

            // For example, four arguments give Length 5, and 5 - 1 == 4 passes; a fifth argument
            // makes the check fail.
            if (commandLineArguments.Length - 1 != 4)//WindLDR.exe + 4 arguments
            {
                return false;
            }

            {
                int tempInt;
                // "x:5120" splits into two parts and yields "5120". "x:a:b" has three parts and
                // "x:abc" does not parse as an integer, so both return false.
                var nvHandle = commandLineArguments[1].Split(':');
                if (nvHandle.Length != 2)
                {
                    return false;
                }
                if (int.TryParse(nvHandle[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out tempInt) == false)
                {
                    return false;
                }
                argNVHandle = nvHandle[1];
            }

            argLanguage = commandLineArguments[2];

            string pathAndFile = string.Empty;
            {
                // An empty third argument leaves argPathAndFile empty, which InitCommunicator and
                // GetOpenFileType treat as a new project.
                if (commandLineArguments[3] != string.Empty)
                {
                    // Any value that is not an existing file is used directly as a folder. If that
                    // folder does not exist, Directory.GetFiles throws, and InitCommunicator's
                    // catch reports UnknownError.
                    string pathAndFileWild = commandLineArguments[3];

                    // When the third argument is a file path (e.g. the NV4 project file), its folder is searched for a pjw or cod file.
                    if (File.Exists(pathAndFileWild))
                    {
                        // A file path was given: use its folder
                        pathAndFileWild = Path.GetDirectoryName(pathAndFileWild);
                    }

                    string targetFilePath = string.Empty;
                    //extension check
                    {
                        // Check pjw file first
                        string ext = string.Empty;
                        {
                            // Takes the first name GetFiles returns. The switch keeps only names
                            // whose extension is exactly .pjw, skipping any other names the
                            // pattern returned.
                            foreach (var file in Directory.GetFiles(pathAndFileWild, "*.pjw"))
                            {
                                ext = Path.GetExtension(file).ToLowerInvariant();
                                switch (ext)
                                {
                                    case ".pjw":
                                        targetFilePath = file; break;
                                    default: break;
                                }
                                if (!string.IsNullOrEmpty(targetFilePath)) break;
                            }
                        }

                        // If it does not find pjw file, find cod file
                        if (string.IsNullOrEmpty(targetFilePath))
                        {
                            // Searched only when no .pjw was found, so a folder holding both kinds
                            // of file opens the .pjw.
                            foreach (var file in Directory.GetFiles(pathAndFileWild, "*.cod"))
                            {
                                ext = Path.GetExtension(file).ToLowerInvariant();
                                switch (ext)
                                {
                                    case ".cod":
                                        targetFilePath = file; break;
                                    default: break;
                                }
                                if (!string.IsNullOrEmpty(targetFilePath)) break;
                            }
                        }

                        // A folder with neither a .pjw nor a .cod file makes the whole argument
                        // list invalid.
                        if (string.IsNullOrEmpty(targetFilePath))
                        {
                            return false;
                        }

                        // After explorer one possible cod or pjw file, extension check
                        ext = Path.GetExtension(targetFilePath).ToLowerInvariant();
                        switch (ext)
                        {
                            case ".pjw":
                            case ".cod":
                                break;
                            default:
                                return false; // Not cod nor pjw
                        }
                    }

                    if (!File.Exists(targetFilePath))
                    {
                        return false;
                    }
                    else
                    {
                        pathAndFile = targetFilePath;
                    }
                }
            }

            argPathAndFile = pathAndFile;
            argPLCType = commandLineArguments[4];

            return true;
        }

        /// <summary>
        /// Returns false with ErrorCodeAtInitialize set at the first failed step. The proxy and
        /// pipe server are created before the language, file and type checks, so a failure in those
        /// checks still leaves a proxy through which CompleteInitializeWindLDR can send the code. A
        /// parse failure returns before the proxy exists.
        /// </summary>
        public bool InitCommunicator(string[] commandLineArguments, Form mainForm)
        {
            ErrorCodeAtInitialize = NV4IFReturnValue.Success;

            try
            {
                if (ParseCommandLineArguments(commandLineArguments, out string NVhandle, out string strLanguage, out string pathAndFile, out string plctype) == false)
                {
                    // On a parse failure the raw arguments are logged joined with ", ", because
                    // the parsed values may be incomplete.
                    ErrorLogHandler.Instance.AddSentAppInterfaceLogNV4("NV4->WLR", "InitCommunicator", string.Join(", ", commandLineArguments), "void");
                    ErrorCodeAtInitialize = NV4IFReturnValue.ArgumentError;
                    return false;
                }

                // Args
                ErrorLogHandler.Instance.AddSentAppInterfaceLogNV4("NV4->WLR", "InitCommunicator", NVhandle + ',' + strLanguage + ',' + pathAndFile + ',' + plctype, "void");

                // The window handle of the main form is kept here and sent to the editor in
                // WindLDRInit by CompleteInitializeWindLDR.
                this.WindLDRHandler = mainForm.Handle.ToInt32();
                this.nv4Handler = NVhandle;
                this.clientProxy = new ClientProxyUtility<INVServerToWindLDR>(WCF_PIPE_SERVER_PREFIX_NV_TO_WINDLDR + NVhandle);

                // The reverse server is keyed by the same handle text as the client pipe. If it
                // fails to start, the result is UnknownError rather than ArgumentError.
                if (!WindLDRToNVPipeServer.Default.StartWCFPipeServer(NVhandle, mainForm, WindLDRToNVPipeServer.ServerType.WindLDR))
                {
                    this.ErrorCodeAtInitialize = NV4IFReturnValue.UnknownError;
                    return false;
                }

                
                // Enum.TryParse also accepts numeric text and values that are not defined, so the
                // switch below narrows the result to the three supported languages.
                if (Enum.TryParse(strLanguage, out languageType) == false)
                {
                    this.ErrorCodeAtInitialize = NV4IFReturnValue.ArgumentError;
                    return false;
                }
                switch (languageType)
                {
                    case Languages.English:
                    case Languages.Japanese:
                    case Languages.Korean:
                        break;
                    default:
                        this.ErrorCodeAtInitialize = NV4IFReturnValue.ArgumentError;
                        return false;
                }

                // Setting openspecifiedfile
                if ((System.IO.File.Exists(pathAndFile) == false) && (pathAndFile != string.Empty))
                {
                    this.ErrorCodeAtInitialize = NV4IFReturnValue.ArgumentError;
                    return false;
                }
                this.openFileName = (pathAndFile);

                {
                    try
                    {
                        // Called only for its exception on an unknown extension; the returned file
                        // type is not kept.
                        GetOpenFileType();
                    }
                    catch
                    {
                        this.ErrorCodeAtInitialize = NV4IFReturnValue.ArgumentError;
                        return false;
                    }
                }

                // Get PlcName
                string plcName = GetPLCName(plctype);
                // A type code that GetPLCName does not recognise comes back as an empty name and
                // is reported as ArgumentError.
                if (string.IsNullOrEmpty(plcName))
                {
                    this.ErrorCodeAtInitialize = NV4IFReturnValue.ArgumentError;
                    return false;
                }
                this.plcName = plcName;
                // The project the HMI editor works with: its tags are kept for the editor (SymbolTable.SetTagInfoForNV4).
                GlobalFunctions.ApplicationInvoker = TALVINIAApplications.eProject;
            }
            catch (Exception e)
            {
                // Any exception from the steps above, including a missing folder in parsing or a
                // pipe failure, is logged and reported as UnknownError.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e.Message, e.StackTrace, ErrorType.Error));
                this.ErrorCodeAtInitialize = NV4IFReturnValue.UnknownError;
                return false;
            }

            return true;
        }

        /// <summary>
        /// The number is turned into decimal text, so 61 is compared as "61".
        /// </summary>
        public string GetPLCName(int PLCTypeCode)
        {
            return GetPLCName(PLCTypeCode.ToString());
        }

        /// <summary>
        /// Uses exact string equality, so text such as " 61" or "061" matches nothing and yields an
        /// empty name.
        /// </summary>
        public string GetPLCName(string PLCTypeCode)
        {
            string plcName;

            if (PLCTypeCode == PLCTypeOfNV4Argment.HG2G_V)
            {
                plcName = "HG2G-V";
            }
            else if (PLCTypeCode == PLCTypeOfNV4Argment.HG5_4_3G_V)
            {
                plcName = "HG5G/4G/3G-V";
            }
            else if(PLCTypeCode == PLCTypeOfNV4Argment.FT2A_TOUCH)
            {
                plcName = "FT2A Touch";
            }
            else if(PLCTypeCode == PLCTypeOfNV4Argment.FT1J)
            {
                plcName = "FT1J";
            }
            else
            {
                plcName = string.Empty;
            }

            return plcName;
        }

        /// <summary>
        /// Accepts only the HG5/4/3G-V enum value and the HG2G-V code; any other code, or a PLC
        /// name with no true flag under SupportedPLCTypeForWNV4 in the application ini, returns
        /// false with nothing changed. On success it sets the global PLC type and plcName, then
        /// rebuilds the ladder's PLC object.
        /// </summary>
        public bool ChangePLCTypeForHGxGV(int plcType, ILadder ladder)
        {
            EnumPLCTypes plcTypeEnum;
            string plcName;
            switch (plcType)
            {

                case (int)EnumPLCTypes.HG5_4_3G_V:
                    plcName = "HG5G/4G/3G-V";
                    plcTypeEnum = EnumPLCTypes.HG5_4_3G_V;
                    break;
                case NV4PLCTypeCodeHG2GV:
                    plcName = "HG2G-V";
                    plcTypeEnum = EnumPLCTypes.HG2G_V;
                    break;
                default:
                    return false;
            }
            
            // CPU Type is supported?
            if (GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForWNV4", plcName, false) == false)
            {
                return false;
            }

            // Update WindLDR global CPU Type
            GlobalFunctions.PLCType = plcTypeEnum;
            this.plcName = plcName;

            #region FAS
            {
                // The old settings are copied out before SetPlc because SetPlc replaces the PLC
                // object. After the call, the settings are read from the new object and
                // overwritten with the raw bytes, with no conversion between the two HG models.
                var targetFas = (FAS_HGxG)ladder.GetPlc().GetFunctionAreaSettings();

                byte[] copiedFas = new byte[targetFas.FunctionAreaSettingsSize];
                Array.Copy(targetFas.FunctionAreaSettings, copiedFas, copiedFas.Length);
                ladder.SetPlc(GlobalFunctions.PLCType);

                var newFas = (FAS_HGxG)ladder.GetPlc().GetFunctionAreaSettings();
                Array.Copy(copiedFas, newFas.FunctionAreaSettings, newFas.FunctionAreaSettingsSize);
            }


            #endregion

            return true;
        }

        /// <summary>
        /// Only the FT1J code is accepted, and it must be enabled in the ini under
        /// SupportedPLCTypeForFT1J. Unlike the HG switch, FT1A settings are moved field by field
        /// into the FTxJ settings, because the two layouts differ. The endian value is written into
        /// the new settings.
        /// </summary>
        public bool ChangePLCTypeForFT1AToFTxJ(int plcType, ILadder ladder, Form form, int endian)
        {
            EnumPLCTypes plcTypeEnum;
            string plcName;
            string key;
            switch (plcType)
            {

                case (int)EnumPLCTypes.FT1J:
                    plcName = "FT1J";
                    plcTypeEnum = EnumPLCTypes.FT1J;
                    key = "SupportedPLCTypeForFT1J";
                    break;
                default:
                    return false;
            }

            // CPU Type is supported?
            if (GlobalFunctions.WindLDRApplicationIni.ReadValue(key, plcName, false) == false)
            {
                return false;
            }


            // Update WindLDR global CPU Type
            GlobalFunctions.PLCType = plcTypeEnum;
            this.plcName = plcName;

            #region FAS
            {
                // The FT1A settings object is taken before SetPlc replaces the PLC; every value
                // copied below is read from this old object.
                var targetFas = (FAS_FT1A)ladder.GetPlc().GetFunctionAreaSettings();
                ladder.SetPlc(GlobalFunctions.PLCType);
                var newFas = (FAS_FTXJ_Base)ladder.GetPlc().GetFunctionAreaSettings();

                // Common
                newFas.StopInput = targetFas.StopInput;
                newFas.ResetInput = targetFas.ResetInput;

                newFas.RunStopSelectionAtPowerUp = targetFas.RunStopSelectionAtPowerUp;
                newFas.RunStopSelectionAtError = targetFas.RunStopSelectionAtError;

                {
                    // Each keep range is passed through ConvertKeepClearAddress, which rewrites
                    // full-range and not-used values for the new PLC.
                    uint start = targetFas.InternalRelayFirstOperand;
                    uint end = targetFas.InternalRelayLastOperand;
                    ConvertKeepClearAddress(ref start, ref end, plcTypeEnum, EnumOperandTypes.InternalRelay);
                    newFas.InternalRelayFirstOperand = start;
                    newFas.InternalRelayLastOperand = end;
                }
                {
                    uint start = targetFas.ShiftRegisterFirstOperand;
                    uint end = targetFas.ShiftRegisterLastOperand;
                    ConvertKeepClearAddress(ref start, ref end, plcTypeEnum, EnumOperandTypes.ShiftRegister);
                    newFas.ShiftRegisterFirstOperand = start;
                    newFas.ShiftRegisterLastOperand = end;
                }
                {
                    uint start = targetFas.CounterFirstOperand;
                    uint end = targetFas.CounterLastOperand;
                    ConvertKeepClearAddress(ref start, ref end, plcTypeEnum, EnumOperandTypes.Counter);
                    newFas.CounterFirstOperand = start;
                    newFas.CounterLastOperand = end;
                }
                {
                    uint start = targetFas.DataRegisterFirstOperand;
                    uint end = targetFas.DataRegisterLastOperand;
                    ConvertKeepClearAddress(ref start, ref end, plcTypeEnum, EnumOperandTypes.DataRegister);
                    newFas.DataRegisterFirstOperand = start;
                    newFas.DataRegisterLastOperand = end;
                }

                // FAS_FTXJ
                var fixedInput = new List<int>();
                fixedInput.AddRange(PLCTypeDependentFunctionality.GetInstance(plcTypeEnum).GetInputDeviceRangesForIOREFable());
                fixedInput.AddRange(PLCTypeDependentFunctionality.GetInstance(plcTypeEnum).GetInputDeviceRangesForNotIOREFable());

                var orgFixedInput = new List<int>();
                orgFixedInput.AddRange(PLCTypeDependentFunctionality.GetInstance(EnumPLCTypes.FT1A).GetInputDeviceRangesForIOREFable());
                orgFixedInput.AddRange(PLCTypeDependentFunctionality.GetInstance(EnumPLCTypes.FT1A).GetInputDeviceRangesForNotIOREFable());

                for (int i = fixedInput.Count; i < newFas.InputFilters.Length; i++)
                {
                    newFas.InputFilters[i] = 0;
                }
                for (int i = 0; i < fixedInput.Count; i++)
                {
                    var targetAddress = fixedInput[i];
                    if (orgFixedInput.Contains(targetAddress))
                    {
                        newFas.InputFilters[i] = targetFas.InputFilters[orgFixedInput.IndexOf(targetAddress)];
                    }
                    else
                    {
                        newFas.InputFilters[i] = 3;
                    }
                }

                newFas.Endian = (byte)endian;

                // If the new type supports the watchdog setting and the FT1A value is larger than
                // its largest item, the largest item is stored instead. For example, items up to
                // 10 and an old value of 12 store 10.
                if (PLCTypeDependentFunctionality.GetInstance(plcTypeEnum).SupportsWatchdogTimerSettingsForSelfDiagnosticOfFAS()
                    && (targetFas.WatchdogTimerSetting > PLCTypeDependentFunctionality.GetInstance(plcTypeEnum).GetWatchdogTimerItems().Max()))
                {
                    newFas.WatchdogTimerSetting = (byte)PLCTypeDependentFunctionality.GetInstance(plcTypeEnum).GetWatchdogTimerItems().Max();
                }
                else
                {
                    newFas.WatchdogTimerSetting = targetFas.WatchdogTimerSetting;
                }
                // Only the first timer interrupt interval is filled from the single FT1A value.
                newFas.TimerInterruptIntervals[0] = targetFas.TimerInterruptInterval;
                // Each high-speed counter group is reshaped into the 16-byte layout by
                // ConverteHSCParametersGroup.
                newFas.ListHSCParametersGroup1 = ConverteHSCParametersGroup(targetFas.ListHSCParametersGroup1);
                newFas.ListHSCParametersGroup2 = ConverteHSCParametersGroup(targetFas.ListHSCParametersGroup2);
                newFas.ListHSCParametersGroup3 = ConverteHSCParametersGroup(targetFas.ListHSCParametersGroup3);
                newFas.ListHSCParametersGroup4 = ConverteHSCParametersGroup(targetFas.ListHSCParametersGroup4);
                newFas.ListHSCParametersGroup5 = ConverteHSCParametersGroup(targetFas.ListHSCParametersGroup5);

                newFas.SpecialInputGroup1 = targetFas.SpecialInputGroup1;
                newFas.SpecialInputGroup2 = targetFas.SpecialInputGroup2;
                newFas.SpecialInputGroup3 = targetFas.SpecialInputGroup3;
                newFas.SpecialInputGroup4 = targetFas.SpecialInputGroup4;
                // A group-5 watchdog-trigger off-delay that the new type does not offer for group
                // 5 becomes Off; every other value is carried over unchanged.
                if (!PLCTypeDependentFunctionality.GetInstance(plcTypeEnum).GetAvailableFunctionListsOfSpecialInputs(5).Contains(EnumSpecialInputItems.WatchdogTimerTrigger_OffDelay)
                    && (targetFas.SpecialInputGroup5 == (int)EnumSpecialInputItems.WatchdogTimerTrigger_OffDelay))
                {
                    newFas.SpecialInputGroup5 = (byte)EnumSpecialInputItems.Off;

                }
                else
                {
                    newFas.SpecialInputGroup5 = targetFas.SpecialInputGroup5;
                }

                // Analog Setting
                newFas.FilterForAI0 = targetFas.AnalogDigitalSetting[0].filter;
                newFas.SetSignalTypeForAIn(0, ConverteAnalogSelectionSetting(targetFas.AnalogDigitalSetting[0].selection, true));
                if (targetFas.AnalogDigitalSetting[0].selection != FT1AAnalogSelectionCurrent)
                {
                    newFas.SetDataTypeForAIn(0, (byte)AnalogDataTypes.Voltage_Current);
                    newFas.MinForAI0 = BitConverter.GetBytes(DefaultFT1AMinAnalogInput);
                    newFas.MaxForAI0 = BitConverter.GetBytes(DefaultFT1AMaxAnalogInput);
                }

                newFas.FilterForAI1 = targetFas.AnalogDigitalSetting[1].filter;
                newFas.SetSignalTypeForAIn(1, ConverteAnalogSelectionSetting(targetFas.AnalogDigitalSetting[1].selection, true));
                if (targetFas.AnalogDigitalSetting[1].selection != FT1AAnalogSelectionCurrent)
                {
                    newFas.SetDataTypeForAIn(1, (byte)AnalogDataTypes.Voltage_Current);
                    newFas.MinForAI1 = BitConverter.GetBytes(DefaultFT1AMinAnalogInput);
                    newFas.MaxForAI1 = BitConverter.GetBytes(DefaultFT1AMaxAnalogInput);
                }

                // The analog outputs follow the same rule as the inputs, using the two FT1A output
                // selection bytes.
                newFas.SetSignalTypeForAQn(0, ConverteAnalogSelectionSetting(targetFas.IsAnalogOutputSettingTouchOnly[0], false));
                if (targetFas.IsAnalogOutputSettingTouchOnly[0] != FT1AAnalogSelectionCurrent)
                {
                    newFas.SetDataTypeForAQn(0, (byte)AnalogDataTypes.Voltage_Current);
                    newFas.MinForAQ0 = BitConverter.GetBytes(DefaultFT1AMinAnalogInput);
                    newFas.MaxForAQ0 = BitConverter.GetBytes(DefaultFT1AMaxAnalogInput);
                }

                newFas.SetSignalTypeForAQn(1, ConverteAnalogSelectionSetting(targetFas.IsAnalogOutputSettingTouchOnly[1], false));
                if (targetFas.IsAnalogOutputSettingTouchOnly[1] != FT1AAnalogSelectionCurrent)
                {
                    newFas.SetDataTypeForAQn(1, (byte)AnalogDataTypes.Voltage_Current);
                    newFas.MinForAQ1 = BitConverter.GetBytes(DefaultFT1AMinAnalogInput);
                    newFas.MaxForAQ1 = BitConverter.GetBytes(DefaultFT1AMaxAnalogInput);
                }

                // FC6A Analog Cartridge
                newFas.AnalogCartridgesSettings1 = targetFas.AnalogCartridgesSettings1;
                newFas.AnalogCartridgesSettings2 = targetFas.AnalogCartridgesSettings2;
                if (newFas.AnalogCartridgesSettings1[0] != NoAnalogCartridge)
                {
                    ladder.FC6AExpansionModulesInfo.FC6AAnalogCartridgeList[0] = new FC6AAnalogCartridgeModule(newFas.GetAnalogCartridgeType(0));
                }
                if (newFas.AnalogCartridgesSettings2[0] != NoAnalogCartridge)
                {
                    ladder.FC6AExpansionModulesInfo.FC6AAnalogCartridgeList[1] = new FC6AAnalogCartridgeModule(newFas.GetAnalogCartridgeType(1));
                }

                // Save FAS
                newFas.DataMembersToFAS();
                newFas.WriteFC6AAnalogCartridgeToFASData();
            }

            #endregion

            return true;
        }


        /// <summary>
        /// Widens the group to 16 bytes as follows: old bytes 0-1 go to 0-1, old 2-3 go to 4-5, and
        /// old byte i from 4 on goes to i+4, with zeros at 2-3 and 6-7. For example,
        /// [a,b,c,d,e,...] becomes [a,b,0,0,c,d,0,0,e,...]. An old group shorter than 4 bytes or
        /// longer than 12 throws IndexOutOfRangeException.
        /// </summary>
        private byte[] ConverteHSCParametersGroup(byte[] oldHSCParametersGroup)
        {
            byte[] newHSCParametersGroup = new byte[16];
            newHSCParametersGroup[0] = oldHSCParametersGroup[0];
            newHSCParametersGroup[1] = oldHSCParametersGroup[1];
            newHSCParametersGroup[2] = 0;
            newHSCParametersGroup[3] = 0;
            newHSCParametersGroup[4] = oldHSCParametersGroup[2];
            newHSCParametersGroup[5] = oldHSCParametersGroup[3];
            newHSCParametersGroup[6] = 0;
            newHSCParametersGroup[7] = 0;

            for (int i = 4; i < oldHSCParametersGroup.Length; i++)
            {
                newHSCParametersGroup[i + 4] = oldHSCParametersGroup[i];
            }
            return newHSCParametersGroup;
        }

        /// <summary>
        /// Maps 64 to Voltage and 128 to Current; every other byte, including 0 and 255, maps to
        /// NotEnabled.
        /// </summary>
        private byte ConverteAnalogSelectionSetting(byte oldAnalogSelectionSetting,bool isInput)
        {
            if (oldAnalogSelectionSetting == FT1AAnalogSelectionVoltage)
            {
                return (byte)SignalTypes.Voltage;
            }
            if (oldAnalogSelectionSetting == FT1AAnalogSelectionCurrent)
            {
                return (byte)SignalTypes.Current;
            }
            return (byte)SignalTypes.NotEnabled;
        }
        /// <summary>
        /// For internal relays and shift registers, a range covering the whole FT1A range becomes
        /// the whole range of the given PLC type. A 65535-65535 pair becomes uint.MaxValue for both
        /// ends, and any other range is kept. For counters and data registers, the whole FT1A range
        /// becomes uint.MaxValue for both ends, and anything else becomes the whole target range.
        /// Other operand types are left untouched.
        /// </summary>
        private void ConvertKeepClearAddress(ref uint wStart, ref uint wEnd, EnumPLCTypes plcType, EnumOperandTypes operandType)
        {
            var ft1aRange = ConfigurationManager.Instance.GetOperandTagRange(EnumPLCTypes.FT1A, operandType, PLCAccessibilityCodes.None);
            var fT1JRange = ConfigurationManager.Instance.GetOperandTagRange(plcType, operandType, PLCAccessibilityCodes.None);
            if (operandType == EnumOperandTypes.InternalRelay || operandType == EnumOperandTypes.ShiftRegister)
            {
                if (wStart == ft1aRange.StartRange && wEnd == ft1aRange.EndRange)
                {
                    wStart = (uint)fT1JRange.StartRange;
                    wEnd = (uint)fT1JRange.EndRange;
                }
                else if (wStart == FT1AKeepClearNotUsedAddress && wEnd == FT1AKeepClearNotUsedAddress)
                {
                    wStart = uint.MaxValue;
                    wEnd = uint.MaxValue;
                }
            }
            else if (operandType == EnumOperandTypes.Counter || operandType == EnumOperandTypes.DataRegister)
            {
                if (wStart == ft1aRange.StartRange && wEnd == ft1aRange.EndRange)
                {
                    wStart = uint.MaxValue;
                    wEnd = uint.MaxValue;
                }
                else
                {
                    wStart = (uint)fT1JRange.StartRange;
                    wEnd = (uint)fT1JRange.EndRange;
                }
            }
        }

        /// <summary>
        /// Switches between FT2A Touch and FT1J, checking the ini support flag under a key chosen
        /// by the target. The previous global type is saved before it is overwritten, because the
        /// input filter and analog remapping below must look up the old type's address lists. The
        /// raw settings are copied across, expanded with FASToDataMembers, adjusted, and written
        /// back.
        /// </summary>
        public bool ChangePLCTypeForFTxJ(int plcType, ILadder ladder)
        {

            EnumPLCTypes plcTypeEnum;
            string plcName;
            bool isSupported;
            switch (plcType)
            {
                case (int)EnumPLCTypes.FT2A_TOUCH:
                    plcName = "FT2A Touch";
                    plcTypeEnum = EnumPLCTypes.FT2A_TOUCH;
                    isSupported = GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForFT2J", plcName, false);
                    break;
                case (int)EnumPLCTypes.FT1J:
                    plcName = "FT1J";
                    plcTypeEnum = EnumPLCTypes.FT1J;
                    isSupported = GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForFT1J", plcName, false);
                    break;
                default:
                    return false;
            }

            // CPU Type is supported?
            if (isSupported == false)
            {
                return false;
            }

            var currentPLCType = GlobalFunctions.PLCType;

            // Update WindLDR global CPU Type
            GlobalFunctions.PLCType = plcTypeEnum;
            this.plcName = plcName;

            #region FAS
            {
                // Read from the old PLC object before SetPlc. The old object's filters stay
                // reachable through targetFas for the remapping below.
                var targetFas = (FAS_FTXJ_Base)ladder.GetPlc().GetFunctionAreaSettings();
                var copiedFas = new byte[targetFas.FunctionAreaSettingsSize];
                Array.Copy(targetFas.FunctionAreaSettings, copiedFas, copiedFas.Length);

                ladder.SetPlc(GlobalFunctions.PLCType);

                var newFas = (FAS_FTXJ_Base)ladder.GetPlc().GetFunctionAreaSettings();
                Array.Copy(copiedFas, newFas.FunctionAreaSettings, newFas.FunctionAreaSettingsSize);
                newFas.FASToDataMembers();

                // FAS_FTXJ
                // Input Filter
                {
                    // Same remapping rule as in the FT1A conversion: shared addresses keep the
                    // filter of the previous type, new addresses get 3, and unused slots are
                    // zeroed.
                    var fixedInput = new List<int>();
                    fixedInput.AddRange(PLCTypeDependentFunctionality.GetInstance(plcTypeEnum).GetInputDeviceRangesForIOREFable());
                    fixedInput.AddRange(PLCTypeDependentFunctionality.GetInstance(plcTypeEnum).GetInputDeviceRangesForNotIOREFable());

                    var orgFixedInput = new List<int>();
                    orgFixedInput.AddRange(PLCTypeDependentFunctionality.GetInstance(currentPLCType).GetInputDeviceRangesForIOREFable());
                    orgFixedInput.AddRange(PLCTypeDependentFunctionality.GetInstance(currentPLCType).GetInputDeviceRangesForNotIOREFable());

                    for (int i = fixedInput.Count; i < newFas.InputFilters.Length; i++)
                    {
                        newFas.InputFilters[i] = 0;
                    }
                    for (int i = 0; i < fixedInput.Count; i++)
                    {
                        var targetAddress = fixedInput[i];
                        if (orgFixedInput.Contains(targetAddress))
                        {
                            newFas.InputFilters[i] = targetFas.InputFilters[orgFixedInput.IndexOf(targetAddress)];
                        }
                        else
                        {
                            newFas.InputFilters[i] = 3;
                        }
                    }
                }

                // Analog Input
                {
                    // orgAnalog holds the target type's unit analog inputs and newAnalog the
                    // previous type's. A target with 2 inputs against a previous 4 clears channels
                    // 2 and 3. A target with 4 against a previous 2 sets channels 2 and 3 to their
                    // defaults.
                    var orgAnalog = PLCTypeDependentFunctionality.GetInstance(plcTypeEnum).GetAnalogInputAddressRange(EnumAnalogIOLocation.Unit);
                    var newAnalog = PLCTypeDependentFunctionality.GetInstance(currentPLCType).GetAnalogInputAddressRange(EnumAnalogIOLocation.Unit);
                    if (orgAnalog.Count < newAnalog.Count)
                    {
                        for (int i = orgAnalog.Count; i < newAnalog.Count; i++)
                        {
                            newFas.ClearAnalogInput(i);
                        }
                    }
                    else if (orgAnalog.Count > newAnalog.Count)
                    {
                        for (int i = newAnalog.Count; i < orgAnalog.Count; i++)
                        {
                            newFas.InitializeAnalogInputToDefault(i);
                        }
                    }
                }

                newFas.DataMembersToFAS();
            }

            #endregion

            return true;
        }
        /// <summary>
        /// Sends the process ID, window handle and initialization error code to the editor. The
        /// task only posts the call with BeginInvoke, so the 30-second wait covers the posting and
        /// not the pipe call itself. On the UI thread, a non-success code or any exception in the
        /// call ends the application after the attempt.
        /// </summary>
        public void CompleteInitializeWindLDR(Form form)
        {
            try
            {
                var initStruct = new WindLDRInit();
                initStruct.processID = System.Diagnostics.Process.GetCurrentProcess().Id;
                initStruct.handle = this.WindLDRHandler;
                initStruct.errcode = this.ErrorCodeAtInitialize;

                if (Task.Factory.StartNew(() =>
                {
                    MethodInvoker mi = new MethodInvoker(() =>
                    {
                        try
                        {
                            this.clientProxy.CreateClientProxy().CompleteInitializeWindLDR(initStruct);
                            ErrorLogHandler.Instance.AddSentAppInterfaceLogNV4(
                                "WLR->NV4", 
                                "CompleteInitializeWindLDR", 
                                initStruct.processID.ToString() + ',' + initStruct.handle.ToString() + ',' + initStruct.errcode.ToString(), 
                                "void");

                            // An initialization error is reported first and the application exits
                            // only after that, so the editor receives the code before WindLDR
                            // closes.
                            if (initStruct.errcode != NV4IFReturnValue.Success)
                            {
                                Application.Exit();
                            }
                        }
                        catch (Exception e2)
                        {
                            ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e2.Message, e2.StackTrace, ErrorType.Error));
                            System.Windows.Forms.Application.Exit();
                        }
                    });
                    form.BeginInvoke(mi);
                }).Wait(30000) == false)
                {
                    // Thrown so that the outer catch logs the timeout; the method itself never
                    // throws to its caller.
                    throw new Exception("task wait error.");
                }
            }
            catch (Exception e)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e.Message, e.StackTrace, ErrorType.Error));
            }
        }

        /// <summary>
        /// Posts the tag request to the form's UI thread. There it pulls the editor's tags and name
        /// list over the pipe and writes the tags into the global symbol table through
        /// SetTagInfoFromNV4. Afterwards it reselects the grid cell given by the row and column,
        /// and passes the name list to the symbol table. Any exception on the UI thread is logged
        /// and the application exits.
        /// </summary>
        public List<WindOINV4.WCFNetNamedPipeService.TagInfo> GetTagInfo(Form form, ITagProvider tagManager, int currentcellRow, int currentcellCol)
        {
            Tuple<List<WindOINV4.WCFNetNamedPipeService.TagInfo>, List<string>> retTagInfo = null;            
            List<WindOINV4.WCFNetNamedPipeService.TagInfo> tagInfo = null;
            try
            {
                if (Task.Factory.StartNew(() =>
                {
                    MethodInvoker mi = new MethodInvoker(() =>
                    {
                        try
                        {
                            TagEventArgs tagArg = null;
                            // A negative row or column means there is no cell to reselect after
                            // the tags are applied.
                            if (currentcellRow >= 0 && currentcellCol >= 0)
                            {
                                tagArg = new TagEventArgs(currentcellRow, currentcellCol);
                            }
                            INVServerToWindLDR cm = this.clientProxy.CreateClientProxy();
                            retTagInfo = cm.GetTagInfo();  
                            tagInfo = retTagInfo.Item1;                             
                            ISymbolTable symbolTable = tagManager.GetSymbolTable(-1);                                                      


                            // Grid current-cell updates stay off while symbols are added and are
                            // switched back on only after the logging below.
                            tagManager.SetTCEGridViewCurrentCellUpdate(false);
                            // A null list is logged with empty values. An empty list writes
                            // nothing. In both cases the name list in Item2 is still handled.
                            if (tagInfo == null)
                            { 
                                ErrorLogHandler.Instance.AddSentAppInterfaceLogNV4("WLR->NV4", "GetTagInfo", "", "void");
                            }
                            else if (tagInfo.Count != 0)
                            {
                                if (Instance.SetTagInfoFromNV4(tagManager, tagInfo) == false)
                                {
                                    ErrorLogHandler.Instance.AddSentAppInterfaceLogNV4("WLR->NV4", "GetTagInfo", "", "void");
                                }

                                if (tagArg != null)
                                { 
                                    tagManager.CallChangeCurrentCell(tagArg);                            
                                }
                            }

                            // The second list of the reply is handed on only when present, and the
                            // log below substitutes an empty list when it is null.
                            if (retTagInfo.Item2 != null)
                            {
                                symbolTable.CallSetTagNameCheckList(retTagInfo.Item2);
                            }

                            ErrorLogHandler.Instance.AddSentAppInterfaceLogNV4("WLR->NV4", "GetTagInfo", "", GetTagInfoString(tagInfo) + " " + string.Join(", ", retTagInfo.Item2 ?? new List<string>()));
                            tagManager.SetTCEGridViewCurrentCellUpdate(true);

                        }
                        catch (Exception e2)
                        {
                            ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e2.Message, e2.StackTrace, ErrorType.Error));
                            System.Windows.Forms.Application.Exit();
                        }
                    });
                    form.BeginInvoke(mi);
                }).Wait(30000) == false)
                {
                    throw new Exception("task wait error.");
                }
            }
            catch (Exception e)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e.Message, e.StackTrace, ErrorType.Error));
            }

            return tagInfo;
        }

        /// <summary>
        /// Returns an empty string unless app-interface logging is on and the list is non-null.
        /// Rows are written as Address/Name/Comment joined by commas, for example
        /// "A1/N1/C1,A2/N2/".
        /// </summary>
        private string GetTagInfoString(List<WindOINV4.WCFNetNamedPipeService.TagInfo> tagInfo)
        {
            string functionInfoString = string.Empty;

            if (!GlobalFunctions.IsSaveAppInterfaceLog || tagInfo == null)
            { 
                return functionInfoString;
            }

            int count = tagInfo.Count;
            for (int i = 0; i < count; i++)
            {
                if (!string.IsNullOrEmpty(functionInfoString))
                {
                    functionInfoString += ",";
                }

                var row = tagInfo[i];
                functionInfoString += 
                    row.Address + "/" + 
                    row.Name + "/" +
                    row.Comment;
            }                      

            return functionInfoString;
        }

        /// <summary>
        /// Needs InitCommunicator to have created clientProxy first.
        /// </summary>
        public void CloseClientProxy()
        {
            clientProxy.Close();
        }

        /// <summary>
        /// Casts the current settings to the FTxJ type, so calling it while another PLC family is
        /// loaded throws InvalidCastException. The byte is committed with DataMembersToFAS.
        /// </summary>
        public void UpdateWindLDREndian(ILadder ladder, int endian)
        {
            var ft1jFas = (FAS_FTXJ_Base)ladder.GetPlc().GetFunctionAreaSettings();

            ft1jFas.Endian = (byte)endian;
            ft1jFas.DataMembersToFAS();
        }


        /// <summary>
        /// Runs the optional rebuild callback first, then adds or updates each row as a device
        /// symbol in the global table (ID -1). Rows whose converted address is "0" are skipped. The
        /// whole unfiltered list, including the skipped rows, is then stored through
        /// InitalizeTagInfo. The method always returns true.
        /// </summary>
        public bool SetTagInfoFromNV4(ITagProvider tagManager, List<WindOINV4.WCFNetNamedPipeService.TagInfo> tagInfoNV4, Action ReCreateSymbolTable = null)
        {
            const int globalTagTableID = -1;

            if (ReCreateSymbolTable != null)
            {
                ReCreateSymbolTable();
            }


            foreach (var tagRow in tagInfoNV4)
            {
                string convertedAllocation = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(tagRow.Address);
                if ("0" == convertedAllocation)
                {
                    continue;
                }                

                if (!string.IsNullOrEmpty(tagRow.Name) || !string.IsNullOrEmpty(convertedAllocation))
                {
                    tagManager.AddNewOrUpdateSymbol(
                        globalTagTableID,
                        tagRow.Name,
                        tagRow.Comment,
                        convertedAllocation,
                        true,
                        EnumOperandFieldType.eDevice);
                }
            }

            // InitalizeTagInfo()
            ISymbolTable symbolTable = tagManager.GetSymbolTable(globalTagTableID);
            InitalizeTagInfo(symbolTable, tagInfoNV4);
            return true;
        }


        /// <summary>
        /// Copies each row field for field, keeping the count and order, and hands the whole list
        /// to the symbol table in one call.
        /// </summary>
        public void InitalizeTagInfo(ISymbolTable symbolTable, List<WindOINV4.WCFNetNamedPipeService.TagInfo> tagInfoWindLDR)
        {
            List<WindLDR.CommonInterfaces.TagManager.TagInfoForNV4> convertedTagInfo = new List<WindLDR.CommonInterfaces.TagManager.TagInfoForNV4>();
            foreach(var row in tagInfoWindLDR)
            {
                WindLDR.CommonInterfaces.TagManager.TagInfoForNV4 convertRow = default(WindLDR.CommonInterfaces.TagManager.TagInfoForNV4);
                convertRow.AllocationNo = row.Address;
                convertRow.TagName = row.Name;
                convertRow.TagComment = row.Comment;
                convertedTagInfo.Add(convertRow);
            }
            symbolTable.InitalizeTagInfoForNV4(convertedTagInfo);
            
        }


        /// <summary>
        /// Device symbols whose tag name differs from their address, or which have a comment, are
        /// first pushed into the symbol table's NV4 store. The whole store is then read back as the
        /// outgoing list. For example, a symbol named "D0" at address "D0" with no comment is not
        /// pushed. The exclusion name list comes from the symbol table, and the method always
        /// returns true.
        /// </summary>
        public bool GetTagInfoToNV4(ISymbolTable symbolTable, out List<WindOINV4.WCFNetNamedPipeService.TagInfo> tagInfoWindLDR, out List<string> exclusionTagNameList)
        {
            tagInfoWindLDR = new List<WindOINV4.WCFNetNamedPipeService.TagInfo>();
            exclusionTagNameList = new List<string>();
            // The project's tags, as a save keeps them; those the HMI editor set and this project left as they were are left out.
            foreach (ISymbol symbol in symbolTable.GetSymbolList(false))
            {
                if (symbol.GetSymbolType() == EnumOperandFieldType.eDevice && (symbol.GetTagName() != symbol.GetAllocationNumber() || !string.IsNullOrEmpty(symbol.GetComment())))
                {
                    symbolTable.SetTagInfoForNV4(symbol.GetTagName(), symbol.GetAllocationNumber(), symbol.GetComment());
                }
            }
            foreach(var row in symbolTable.GetTagInfoForNV4())
            {
                WindOINV4.WCFNetNamedPipeService.TagInfo tagInfoRow;
                tagInfoRow.Address = row.AllocationNo;
                tagInfoRow.Name = row.TagName;
                tagInfoRow.Comment = row.TagComment;
                tagInfoWindLDR.Add(tagInfoRow);
            }

            exclusionTagNameList = symbolTable.GetExclusionTagNameForNV4();

            return true;
        }
    }
}
