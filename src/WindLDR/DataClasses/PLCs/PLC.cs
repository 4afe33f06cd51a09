/*
 * Models a controller type for the ladder tools. The constructor picks a function area settings
 * object and its buffer size from the EnumPLCTypes value, fills zeroed timer, counter,
 * label-address and sum-check byte lists sized by model family, and loads the instruction list
 * that mnemonic lookups search. Compilation steps call virtual hooks whose defaults here do
 * little, and can use CalculateCRCC and CalculateSumCheck over two code buffers read as one image.
 * The instance Is... checks read m_PLCType, so they answer correctly only after the constructor
 * has stored it. CheckFunctionAreaSettings hands the program and symbol table to the settings
 * object, and CheckEmailSettings reports e-mail problems to the current message list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces.RungManagement;
using CommonInterfaces;

using WLRNGetResMgrInstance = WindLDR.Globals.ResourceManagement.XMLResourceManager;
using WindLDR.CommonInterfaces;
using WindLDR.CommonExceptions;
using WindLDR.Globals.Functions;
using WindLDR.MessageHandler;
using WindLDR.DataClasses;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.TagManager;

using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DataClasses.PLCs
{
    public partial class PLC : IPlc
    {
        #region "Fields"

        /// <summary>
        /// Shared default resource manager used to look up the localized message text that
        /// CheckEmailSettings reports.
        /// </summary>
        protected XMLResourceManager resourceManager = WLRNGetResMgrInstance.Default;
        /// <summary>
        /// Holds the ladder last passed to CheckEmailSettings; it stays at its default until that
        /// call.
        /// </summary>
        protected ILadder m_ladder = default(ILadder);

        /// <summary>
        /// Holds the program last passed to CheckFunctionAreaSettings, which stores it before
        /// delegating the check.
        /// </summary>
        IProgramEditor m_program = default(IProgramEditor);
        /// <summary>
        /// Starts as a new SymbolTable(0) and can be replaced through the SymbolTable property; it
        /// exists even on the PLCBase path because field initializers run before the constructor
        /// body.
        /// </summary>
        protected ISymbolTable m_SymbolTable = new SymbolTable(0);

        /// <summary>
        /// Memory buffer to store the function area settings
        /// </summary>
        protected IFunctionAreaSettings m_FunctionAreaSettings = default(IFunctionAreaSettings);

        /// <summary>
        /// Starts at the enum's zero value; the constructor stores the requested type only after
        /// the settings object is built and initialized.
        /// </summary>
        protected EnumPLCTypes m_PLCType = default(EnumPLCTypes);

        /// <summary>
        /// Instructions Information loaded from the file
        /// </summary>
        protected List<InstructionInfo> m_lstInstructionsInfo = new List<InstructionInfo>();

        /// <summary>
        /// for storing timer information
        /// </summary>
        protected List<byte> timerInformationData = default(List<byte>);

        /// <summary>
        /// for storing Counter information
        /// </summary>
        protected List<byte> counterInformationData = default(List<byte>);
        /// <summary>
        /// Label-address bytes: zeros at a size from GetLabelAdressInformationSize for FT1A, 258
        /// zeros on the final fallback branch, and left empty for FT2A touch, FT1J and FC6A types.
        /// </summary>
        protected List<byte> labelAdressInformationData = default(List<byte>);
        /// <summary>
        /// Sum-check bytes: 16 zeros on the constructor's fallback branch only; every other branch
        /// leaves the list empty.
        /// </summary>
        protected List<byte> sumCheckInformationData = default(List<byte>);

        /// <summary>
        /// Code generator object for FC5A
        /// </summary>
        protected BinaryCodeGenerator codeGeneratorFC5A;

        private int restoreMacro;
        protected int nextSotNumber;

        /// <summary>
        /// Code generator object for FC6A
        /// </summary>
        protected BinaryCodeGenerator codeGeneratorFC6A = default(BinaryCodeGenerator);

        protected byte[] programHeader;

        private string protectionPassword = string.Empty;

        public const char cBcc = '[';
        public const char cCharacter = '"';
        public const char cHexDecimal = '\'';
        public const char cIndirect = '<';
        public const char cSkip = '#';
        public const char cVariableIndirect = '(';
        public const char cAdd2sComp = 'C';
        public const char cModbus = 'M';
        #endregion "Fields"
        int minAnalogCartridgeValue;
        int maxAnalogCartridgeValue;
        private int DataTypeInteger = 0;
        private int DataTypeWord = 1;

        #region "Constructor"

        /// <summary>
        /// Builds the model-specific state in a fixed order: settings object and size, then
        /// InitializeFunctionAreaSetting, then m_PLCType, then the zero-filled information lists,
        /// then the instruction list. Each listed case assigns FunctionAreaSettingsSize before
        /// initialization runs.
        /// </summary>
        public PLC(EnumPLCTypes a_PLCType)
        {
            // A PLCBase instance returns before any setup, so m_FunctionAreaSettings and the four
            // information lists stay null and m_PLCType keeps its zero value;
            // ClearTimerCounterInformation tolerates the null lists, but the settings methods need
            // an object assigned through the interface overload of SetFunctionAreaSettings first.
            if (this is PLCBase)
                return;
            // Each model maps to one settings class and constructor argument, passed as given; the
            // buffer size is 94 bytes for FC4A, 126 for FC5A brick, 192 for FC5A D16R/D32, 1680
            // for FC5A D12, 320 for FT1A, 768 for OpenNet and 0x4800 (18432) for FC6A, FC6B, HGxG,
            // FT2A touch and FT1J.
            switch (a_PLCType)
            {
                // OpenNet is the only listed model, apart from the default case, that sets
                // PLCExtension to -1.
                case EnumPLCTypes.OpenNet:
                    this.m_FunctionAreaSettings =
                        new FunctionAreaSettings.FASOpenNET();
                    m_FunctionAreaSettings.PLCExtension = -1;
                    m_FunctionAreaSettings.FunctionAreaSettingsSize =
                        768;

                    break;
                // The six FC4A models share FAS_FC4A and size 94 and differ only in the
                // constructor argument.
                case EnumPLCTypes.FC4A_C10R2:
                    this.m_FunctionAreaSettings =
                        new FunctionAreaSettings.FAS_FC4A(16);
                    m_FunctionAreaSettings.FunctionAreaSettingsSize =
                        94;

                    break;
                case EnumPLCTypes.FC4A_C16R2:
                    this.m_FunctionAreaSettings =
                        new FunctionAreaSettings.FAS_FC4A(17);
                    m_FunctionAreaSettings.FunctionAreaSettingsSize =
                        94;
                    break;
                case EnumPLCTypes.FC4A_C24R2:
                    this.m_FunctionAreaSettings =
                        new FunctionAreaSettings.FAS_FC4A(19);
                    m_FunctionAreaSettings.FunctionAreaSettingsSize =
                        94;
                    break;
                case EnumPLCTypes.FC4A_D20:
                    this.m_FunctionAreaSettings =
                        new FunctionAreaSettings.FAS_FC4A(18);
                    m_FunctionAreaSettings.FunctionAreaSettingsSize =
                        94;
                    break;
                case EnumPLCTypes.FC4A_D20R:
                    this.m_FunctionAreaSettings =
                        new FunctionAreaSettings.FAS_FC4A(22);
                    m_FunctionAreaSettings.FunctionAreaSettingsSize =
                        94;
                    break;
                case EnumPLCTypes.FC4A_D40:
                    this.m_FunctionAreaSettings =
                        new FunctionAreaSettings.FAS_FC4A(20);
                    m_FunctionAreaSettings.FunctionAreaSettingsSize =
                        94;
                    break;
                //add for FC5A Slim
                case EnumPLCTypes.FC5A_C10R2:
                    this.m_FunctionAreaSettings =
                        new FunctionAreaSettings.FAS_FC5A_Brick(8);
                    m_FunctionAreaSettings.FunctionAreaSettingsSize =
                        126;
                    break;
                case EnumPLCTypes.FC5A_C16R2:
                    this.m_FunctionAreaSettings =
                        new FunctionAreaSettings.FAS_FC5A_Brick(9);
                    m_FunctionAreaSettings.FunctionAreaSettingsSize =
                        126;
                    break;
                case EnumPLCTypes.FC5A_C24R2:
                    this.m_FunctionAreaSettings =
                        new FunctionAreaSettings.FAS_FC5A_Brick(11);
                    m_FunctionAreaSettings.FunctionAreaSettingsSize =
                        126;
                    break;
                //add for FC5A
                case EnumPLCTypes.FC5A_D16R:
                    // FC5A book models use FAS_FC5A_Book with 192 bytes, except D12, which gets
                    // 1680.
                    this.m_FunctionAreaSettings =
                        new FunctionAreaSettings.FAS_FC5A_Book(14);
                    m_FunctionAreaSettings.FunctionAreaSettingsSize =
                        192;
                    break;
                case EnumPLCTypes.FC5A_D32:
                    this.m_FunctionAreaSettings =
                        new FunctionAreaSettings.FAS_FC5A_Book(12);
                    m_FunctionAreaSettings.FunctionAreaSettingsSize =
                        192;
                    break;
                case EnumPLCTypes.FC5A_D12:
                    this.m_FunctionAreaSettings =
                        new FunctionAreaSettings.FAS_FC5A_Book(10);
                    m_FunctionAreaSettings.FunctionAreaSettingsSize =
                        1680;
                    break;
                //add for FT1A Controller
                case EnumPLCTypes.FT1A_X12:
                    this.m_FunctionAreaSettings =
                        new FunctionAreaSettings.FAS_FT1A(32);
                    m_FunctionAreaSettings.FunctionAreaSettingsSize =
                        320;
                    break;
                case EnumPLCTypes.FT1A_X24:
                    this.m_FunctionAreaSettings =
                        new FunctionAreaSettings.FAS_FT1A(33);
                    m_FunctionAreaSettings.FunctionAreaSettingsSize =
                        320;
                    break;
                case EnumPLCTypes.FT1A_X40:
                    this.m_FunctionAreaSettings =
                        new FunctionAreaSettings.FAS_FT1A(34);
                    m_FunctionAreaSettings.FunctionAreaSettingsSize =
                        320;
                    break;
                case EnumPLCTypes.FT1A_X48:
                    this.m_FunctionAreaSettings =
                        new FunctionAreaSettings.FAS_FT1A(35);
                    m_FunctionAreaSettings.FunctionAreaSettingsSize =
                        320;
                    break;
                case EnumPLCTypes.FT1A_TOUCH:
                    this.m_FunctionAreaSettings =
                        new FunctionAreaSettings.FAS_FT1A(36);
                    m_FunctionAreaSettings.FunctionAreaSettingsSize =
                        320;
                    break;
                // FC6B brick and book types also use FAS_FC6A here; only FC6A D16 and D32 use
                // FAS_FC6A_Book.
                case EnumPLCTypes.FC6A_C16XXXE:
                    this.m_FunctionAreaSettings =
                        new FunctionAreaSettings.FAS_FC6A(160);
                    m_FunctionAreaSettings.FunctionAreaSettingsSize =
                        0x4800;
                    break;
                case EnumPLCTypes.FC6A_C24XXXE:
                    this.m_FunctionAreaSettings =
                        new FunctionAreaSettings.FAS_FC6A(161);
                    m_FunctionAreaSettings.FunctionAreaSettingsSize =
                        0x4800;
                    break;
                case EnumPLCTypes.FC6A_C40XXXE:
                    this.m_FunctionAreaSettings =
                        new FunctionAreaSettings.FAS_FC6A(162);
                    m_FunctionAreaSettings.FunctionAreaSettingsSize =
                        0x4800;
                    break;
                case EnumPLCTypes.FC6B_C16XXX:
                    this.m_FunctionAreaSettings =
                        new FunctionAreaSettings.FAS_FC6A(163);
                    m_FunctionAreaSettings.FunctionAreaSettingsSize =
                        0x4800;
                    break;
                case EnumPLCTypes.FC6B_C24XXX:
                    this.m_FunctionAreaSettings =
                        new FunctionAreaSettings.FAS_FC6A(164);
                    m_FunctionAreaSettings.FunctionAreaSettingsSize =
                        0x4800;
                    break;
                case EnumPLCTypes.FC6B_C40XXX:
                    this.m_FunctionAreaSettings =
                        new FunctionAreaSettings.FAS_FC6A(165);
                    m_FunctionAreaSettings.FunctionAreaSettingsSize =
                        0x4800;
                    break;
                case EnumPLCTypes.FC6A_C40XXXEJ:
                    this.m_FunctionAreaSettings =
                        new FunctionAreaSettings.FAS_FC6A(166);
                    m_FunctionAreaSettings.FunctionAreaSettingsSize =
                        0x4800;
                    break;
                case EnumPLCTypes.FC6A_D16XXCEE:
                    this.m_FunctionAreaSettings =
                       new FunctionAreaSettings.FAS_FC6A_Book(167);
                    m_FunctionAreaSettings.FunctionAreaSettingsSize =
                        0x4800;
                    break;
                case EnumPLCTypes.FC6A_D32XXCEE:
                    this.m_FunctionAreaSettings =
                        new FunctionAreaSettings.FAS_FC6A_Book(168);
                    m_FunctionAreaSettings.FunctionAreaSettingsSize =
                        0x4800;
                    break;
                case EnumPLCTypes.FC6B_D16XXC:
                    this.m_FunctionAreaSettings =
                        new FunctionAreaSettings.FAS_FC6A(169);
                    m_FunctionAreaSettings.FunctionAreaSettingsSize =
                        0x4800;
                    break;
                case EnumPLCTypes.FC6B_D32XXC:
                    this.m_FunctionAreaSettings =
                        new FunctionAreaSettings.FAS_FC6A(170);
                    m_FunctionAreaSettings.FunctionAreaSettingsSize =
                        0x4800;
                    break;
                //HG1G/HG2G
                case EnumPLCTypes.HG5_4_3G_V:
                    this.m_FunctionAreaSettings =
                      new FunctionAreaSettings.FAS_HGxG(60);
                    m_FunctionAreaSettings.FunctionAreaSettingsSize = 0x4800;
                    break;
                case EnumPLCTypes.HG2G_V:
                    this.m_FunctionAreaSettings =
                      new FunctionAreaSettings.FAS_HGxG(61);
                    m_FunctionAreaSettings.FunctionAreaSettingsSize = 0x4800;
                    break;
                //HG4G/HG5G
                case EnumPLCTypes.FT2A_TOUCH:
                    this.m_FunctionAreaSettings =
                  new FunctionAreaSettings.FAS_FT2A_Touch(171);
                    m_FunctionAreaSettings.FunctionAreaSettingsSize = 0x4800;
                    break;
                // FT2A touch and FT1J pass the same argument, 171, to different settings classes.
                case EnumPLCTypes.FT1J:
                    this.m_FunctionAreaSettings =
                  new FunctionAreaSettings.FAS_FT1J(171);
                    m_FunctionAreaSettings.FunctionAreaSettingsSize = 0x4800;
                    break;
                case EnumPLCTypes.Undefined:
                // UNDEFINED and any unlisted type get the common settings of no model.
                default:
                    // Unlike the listed models, this branch assigns no FunctionAreaSettingsSize.
                    this.m_FunctionAreaSettings = new FunctionAreaSettings.FAS();
                    m_FunctionAreaSettings.PLCExtension = -1;
                    break;
            }

            //Update function area settings for specific PLC Type
            m_FunctionAreaSettings.InitializeFunctionAreaSetting();

            //create list of byte
            this.timerInformationData = new List<byte>();
            // Together with the timer list above, these lists are recreated empty for every model
            // that reaches here, so later code sees non-null lists; the branches below only decide
            // how many zero bytes each gets.
            this.counterInformationData = new List<byte>();
            this.sumCheckInformationData = new List<byte>();
            this.labelAdressInformationData = new List<byte>();

            // Stored here, before the sizing branches, so the size methods called in the FT1A
            // branch run with the requested type already set.
            m_PLCType = a_PLCType;

            // Branches are tested in order and the first match wins; the GlobalFunctions checks
            // take the constructor argument rather than the field. FT1A sizes come from three size
            // methods, while the other families use fixed counts.
            if (GlobalFunctions.IsFT1A(a_PLCType))
            {
                //for storing label information
                int labelSize = GetLabelAdressInformationSize();

                //for storing timer information
                int timerSize = GetTimerInformationSize();

                //for storing Counter information
                int counterSize = GetCounterInformationSize();

                //creating timer info data which has all data equal to zeros
                for (int i = 0; i < timerSize; i++)
                {
                    timerInformationData.Add(0);
                }
                //creating counter info data which has all data equal to zeros
                for (int i = 0; i < counterSize; i++)
                {
                    counterInformationData.Add(0);
                }
                //creating label adress info data which has all data equal to zeros
                for (int i = 0; i < labelSize; i++)
                {
                    labelAdressInformationData.Add(0);
                }
            }
            else if (GlobalFunctions.IsFT2ATouch(a_PLCType))
            {
                // FT2A touch gets 400 timer and 400 counter bytes and no label-address or
                // sum-check bytes; FT1J below gets the same counts.
                for (int i = 0; i < 400; i++)
                {
                    timerInformationData.Add(0);
                }
                //creating counter info data which has all data equal to zeros
                for (int i = 0; i < 400; i++)
                {
                    counterInformationData.Add(0);
                }
            }
            else if (GlobalFunctions.IsFT1J(a_PLCType))
            {
                for (int i = 0; i < 400; i++)
                {
                    timerInformationData.Add(0);
                }
                //creating counter info data which has all data equal to zeros
                for (int i = 0; i < 400; i++)
                {
                    counterInformationData.Add(0);
                }
            }
            else if (GlobalFunctions.IsFC6ABrick(a_PLCType))
            {
                // FC6A brick types get 2048 timer bytes and 1024 counter bytes.
                for (int i = 0; i < 2048; i++)
                {
                    timerInformationData.Add(0);
                }
                //creating counter info data which has all data equal to zeros
                for (int i = 0; i < 1024; i++)
                {
                    counterInformationData.Add(0);
                }
            }
            else if (GlobalFunctions.IsFC6ABook(a_PLCType))
            {
                // In the Standard model, "2000 points" and "4000 points" are available.
                if (GlobalFunctions.IsFC6ABookStandard(a_PLCType))
                {
                    // Standard book models get 4000 timer bytes and others 2048; both get 1024
                    // counter bytes.
                    for (int i = 0; i < 4000; i++)
                    {
                        timerInformationData.Add(0);
                    }
                }
                else
                {
                    for (int i = 0; i < 2048; i++)
                    {
                        timerInformationData.Add(0);
                    }
                }
                //creating counter info data which has all data equal to zeros
                for (int i = 0; i < 1024; i++)
                {
                    counterInformationData.Add(0);
                }
            }
            else//fc5A/FC3A/FC4A
            {
                // Create an array of 768  bytes for Timers.
                // This is code area so all the timers are off and have 0 values (in byte array).
                for (int i = 0; i < 768; i++)
                {
                    timerInformationData.Add(0);
                }
                for (int i = 0; i < 768; i++)
                {
                    counterInformationData.Add(0);
                }
                // This fallback also catches OpenNet and any type none of the earlier checks
                // match, and it is the only branch that fills the label-address list with a fixed
                // 258 bytes and the sum-check list with 16.
                for (int i = 0; i < 258; i++)
                {
                    labelAdressInformationData.Add(0);
                }
                for (int i = 0; i < 16; i++)
                {
                    sumCheckInformationData.Add(0);
                }
            }
            // The type's instruction list (mnemonic name and operator ID), which the simulator and
            // the code generators look instructions up in; no list file for the current type keeps
            // the list empty.
            try
            {
                // The ?? keeps the existing empty list when the configuration manager returns
                // null, so GetInstructionInfo and Find never run on a null list.
                m_lstInstructionsInfo = WindLDR.ConfigurationManagement.ConfigurationManager.Instance.GetInstructionInfoList() ?? m_lstInstructionsInfo;
            }
            catch (WindLDR.CommonExceptions.XmlLoadException expn)
            {
                // An XmlLoadException is reported through the message handler with the codes 1 and
                // 1007, and the list stays empty; any other exception leaves the constructor.
                new WindLDR.MessageHandler.MessageHandler().ErrorHandler(1, 1007, expn);
            }
        }

        /// <summary>
        /// Static lookup of recipe capacity: 0 when recipes are disabled for the type, 2 for
        /// cut-down FC6A book or brick types, and 64 for every other recipe-enabled type. A type
        /// for which IsEnableRecipe is false returns 0 before the cut-down checks run.
        /// </summary>
        public static int GetMaxSupportedRecipes(EnumPLCTypes plcType)
        {
            if (GlobalFunctions.IsEnableRecipe(plcType) == false)
                return 0;
            //FC6A standard model supports 2 recipes
            if (GlobalFunctions.IsFC6ABookCutDown(plcType) || GlobalFunctions.IsFC6ABrickCutDown(plcType))
            {
                return 2;
            }
            else
            {
                return 64;
            }
        }

        /// <summary>
        /// Stores the program in m_program and then delegates to the settings object, which must
        /// already exist; on a PLCBase instance with no settings object assigned, the call fails on
        /// the null field.
        /// </summary>
        public void CheckFunctionAreaSettings(IProgramEditor program, ISymbolTable a_SymbolTable)
        {
            m_program = program;
            m_FunctionAreaSettings.CheckFunctionAreaSettings(m_program, a_SymbolTable);
        }

        /// <summary>
        /// Not overriding as this not valid for FC3A/FC4A.
        /// Need to override for FC5A PLC
        /// </summary>
        /// <param name="a_sOperand"></param>
        /// <returns></returns>
        public long GetMonitorNumber(string a_sOperand)
        {
            // Trims the operand first, so a null operand throws here; operands that are not IO
            // relays go straight to GetAllocationNumberValue at the end.
            a_sOperand = a_sOperand.Trim();
            //added for X0311-X0316 support
            if (GlobalFunctions.GetOperandType(a_sOperand) == EnumOperandTypes.IO_RELAY)
            {
                int subAddress = default(int);
                // A dot at index 0 means a bit monitor and returns the allocation value directly.
                // A dot later in the string splits off the digits after it as the sub-address, and
                // no dot leaves the sub-address at 0.
                int xSubAddress = a_sOperand.IndexOf('.');
                if (xSubAddress == 0)//bit monitor
                {
                    return GlobalFunctions.GetAllocationNumberValue(a_sOperand);
                }
                else if (xSubAddress > -1)
                {
                    // Convert.ToInt16 throws FormatException if the text after the dot is not a
                    // number.
                    subAddress = Convert.ToInt16(a_sOperand.Substring(xSubAddress + 1));
                }
                // Trace: an allocation value of 311 gives lRegister 211 and upperAdr 2, scaled to
                // 140, so 71 goes to TalviniaOctalToInteger. That result is multiplied by 16, the
                // sub-address is added, and IntegerToTalviniaOctal converts the sum back.
                int lRegister = (int)(Convert.ToSingle(GlobalFunctions.GetAllocationNumberValue(a_sOperand)) - 100);
                int upperAdr = lRegister / 100;
                // Hundreds above 6 are capped: the subtracted offset stays at 6*7*10 = 420 for
                // every lRegister of 700 or more.
                if (upperAdr <= 6)
                {
                    upperAdr = upperAdr * 7 * 10;
                }
                else
                {
                    upperAdr = 0 + (6 * 7 * 10); //// 690 ;
                }
                //XN to Linear address conversion
                return GlobalFunctions.IntegerToTalviniaOctal((GlobalFunctions.TalviniaOctalToInteger((uint)(lRegister - upperAdr)) * 16) + (uint)subAddress);
            }
            return GlobalFunctions.GetAllocationNumberValue(a_sOperand);
        }

        /// <summary>
        /// Returns the first loaded entry whose OperatorName equals the mnemonic command exactly
        /// and case-sensitively, scanning in list order; a null or empty command and a name with no
        /// entry both give null. Typed forms such as MOV(W) do not match here;
        /// GetInstructionIDFromMnemonic retries them with the name before the parenthesis.
        /// </summary>
        public InstructionInfo GetInstructionInfo(CommonInterfaces.LadderCompiler.IMnemonic a_Mnemonic)
        {
            string instrName = a_Mnemonic.MnemonicCommand;
            if (string.IsNullOrEmpty(instrName) == true)
            {
                return null;
            }

            for (int i = 0; i < m_lstInstructionsInfo.Count; i++)
            {
                if (instrName.Equals(m_lstInstructionsInfo[i].OperatorName) == true)
                {
                    return m_lstInstructionsInfo[i];
                }
            }
            return null;
        }

        #endregion "Constructor"
        #region "Properties"

        /// <summary>
        /// Exposes the table created by the field initializer; the setter replaces it without any
        /// check, so null can be stored.
        /// </summary>
        public ISymbolTable SymbolTable
        {
            get
            {
                return m_SymbolTable;
            }
            set
            {
                m_SymbolTable = value;
            }
        }

        #endregion "Properties"

        #region "Member Functions"

        /// <summary>
        /// Returns 768 in this class, whatever size the constructor stored on the settings object;
        /// overriding types supply their own value.
        /// </summary>
        public virtual int GetFunctionAreaSettingsSize()
        {
            return 768;
        }

        /// <summary>
        /// Returns null on a PLCBase instance until a settings object is assigned.
        /// </summary>
        public IFunctionAreaSettings GetFunctionAreaSettings()
        {
            return m_FunctionAreaSettings;
        }

        /// <summary>
        /// Replaces the constructor's settings object; later checks and byte-array loads go to the
        /// new object.
        /// </summary>
        public void SetFunctionAreaSettings(IFunctionAreaSettings a_IFunctionAreaSettings)
        {
            m_FunctionAreaSettings = a_IFunctionAreaSettings;
        }


        /// <summary>
        /// Top level Function to prepare the FAS buffer from the project file.
        /// For OpenNET plc, this is not needed.
        /// </summary>
        /// <param name="functionAreaSettings"></param>
        public void SetFunctionAreaSettings(byte[] functionAreaSettings)
        {
            // Forwards the stored buffer to the current settings object, so it loads into
            // whichever object the constructor or the interface overload put in place.
            m_FunctionAreaSettings.SetFunctionAreaByteArray(functionAreaSettings);
        }

        /// <summary>
        /// Empty by default: conversion does nothing unless a derived type overrides it.
        /// </summary>
        public virtual void ConvertMnemonicToMachineCode(CommonInterfaces.LadderCompiler.IMnemonicList a_MnemonicList)
        { }

        /// <summary>
        /// Leaves out the END the code ends with: it ends the program, not a rung of it; an END before other rungs comes back.
        /// </summary>
        protected static void RemoveClosingEnd(CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList)
        {
            // Removes END mnemonics from the tail one at a time until the last one is something
            // else or the list is empty. For LOD, OUT, END, END the list becomes LOD, OUT; for
            // END, LOD the leading END stays. The match is exact, so a lower-case end stays.
            while (mnemonicList.GetMnemonicCount() > 0 && mnemonicList.GetMnemonic(mnemonicList.GetMnemonicCount() - 1).MnemonicCommand == "END")
                mnemonicList.RemoveMnemonicAtRange(mnemonicList.GetMnemonicCount() - 1, 1);
        }


        /// <summary>
        /// Default code-size hook: no rung comment bytes in this class; derived types add their own
        /// sizes.
        /// </summary>
        public virtual long GetRungCommentCodeSize(IRung a_Rung)
        {
            return 0;
        }

        /// <summary>
        /// 255 is the default chunk code returned for every operand in this class.
        /// </summary>
        public virtual byte GetOperandTypeChunkCode(string a_sOperand)
        {
            return 255;
        }

        public virtual EnumPLCTypes GetPLCType()
        {
            return m_PLCType;
        }

        /// <summary>
        /// Returns an empty name for any index unless overridden.
        /// </summary>
        public virtual string GetPlcTypeName(int a_iType)
        {
            return string.Empty;
        }

        /// <summary>
        /// 0 means this class gives no maximum code file size.
        /// </summary>
        public virtual long GetMaximumCodeFileSizeInByte()
        {
            return 0;
        }

        /// <summary>
        /// Passes the current program size through unchanged; overrides can derive another size.
        /// </summary>
        public virtual long GetCodeFileSizeInBytes(int a_iCurrentProgramSize)
        {
            return a_iCurrentProgramSize;
        }

        /// <summary>
        /// Leaves the buffer as it is unless overridden.
        /// </summary>
        public virtual void SetCodeFileSizeInBytes(long fileSize, ref byte[] codeFileBuffer)
        {
        }

        /// <summary>
        /// Tries an exact match first. When that fails and the command has '(' after its first
        /// character, it retries with the part before it: MOV(W) retries as MOV, and CMP&gt;=(D),
        /// with '(' at index 5, retries as CMP&gt;=. A leading '(' gives typeIndex 0 and no retry.
        /// </summary>
        public virtual int GetInstructionIDFromMnemonic(CommonInterfaces.LadderCompiler.IMnemonic a_Mnemonic)
        {
            InstructionInfo info = GetInstructionInfo(a_Mnemonic);
            // A data instruction written with its data type (MOV(W), CMP>=(D)) has the ID of its
            // plain name in the list. An instruction that is not in the loaded list maps to ID 0.
            int typeIndex = a_Mnemonic.MnemonicCommand == null ? -1 : a_Mnemonic.MnemonicCommand.IndexOf('(');
            if (info == null && typeIndex > 0)
                info = m_lstInstructionsInfo.Find(item => item.OperatorName == a_Mnemonic.MnemonicCommand.Substring(0, typeIndex));
            if (info != null)
                return info.OperatorID;
            else
                return 0;
        }

        /// <summary>
        /// Empty default hooks for writing a check code into the code files and the header; nothing
        /// changes unless overridden.
        /// </summary>
        public virtual void SetCrccOrSumcheckCode(ref byte[] codeFile1, ref byte[] codeFile2, long codeFileSizeInByte)
        {
        }
        public virtual void SetHeaderCrcCheckCode(byte[] codeFile1, byte[] codeFile2)
        {
        }

        #region Check sum and CRC
        /// <summary>
        /// Runs a bit-serial feedback register over every address from start to end inclusive,
        /// reading the two code files as one image. Addresses past both files read as 0xFF padding,
        /// and a start above the end returns 0.
        /// </summary>
        public virtual UInt32 CalculateCRCC(UInt32 l_uStartAddress, UInt32 l_uEndAddress, ref byte[] a_byarrCodeFile1, ref byte[] a_byarrCodeFile2)
        {
            UInt32 crc = 0;

            int codeFile1Size = a_byarrCodeFile1.Length;
            int codeFile2Size = a_byarrCodeFile2.Length;
            UInt32 codeImageSize = (UInt32)(codeFile1Size + codeFile2Size);

            for (int crcLoop = (int)l_uStartAddress; crcLoop <= l_uEndAddress; ++crcLoop)
            {
                byte val = 0xFF;

                //crcLoop
                if (crcLoop < codeImageSize)
                {
                    // The first file covers addresses 0 to its length minus 1, and the second
                    // starts right after, so address codeFile1Size reads index 0 of the second
                    // file.
                    if (crcLoop < codeFile1Size)
                    {
                        val = a_byarrCodeFile1[crcLoop];
                    }
                    else
                    {
                        val = a_byarrCodeFile2[crcLoop - codeFile1Size];
                    }
                }
                else
                {
                    val = 0xFF;
                }

                // // compute 16 bits of CRC result for each address being summed //
                for (int bitLoop = 0; bitLoop <= 7; ++bitLoop)
                {
                    // Bits go in least-significant first; the feedback bit is the XOR of crc bits
                    // 15, 11, 4 and 0 with the input bit, placed into bit 0 after the shift.
                    // Starting from 0, the byte 0x01 gives crc 1 after its first bit and 3 after
                    // its second.
                    byte bitVal = (byte)((val >> bitLoop) & 0x1);
                    // crc is a UInt32 and is not masked to 16 bits, so bits above 15 carry through
                    // into the returned value until they are shifted out past bit 31.
                    crc = ((((crc & 0x8000U) >> 15) ^ ((crc & 0x0800U) >> 11) ^ ((crc & 0x10U) >> 4) ^ (crc & 0x1U)) ^ bitVal) | (crc << 1);
                }
            }
            return crc;
        }

        /// <summary>
        /// XOR-folds the image as 16-bit words: each pass reads the byte at the current address as
        /// lowData and the next as highData. With start 0 and end 3 it combines the words from
        /// bytes 0-1 and 2-3; an odd span such as 0 to 2 reads byte 3 as the high byte of the last
        /// word. Bytes past both files read as 0xFF, as in CalculateCRCC.
        /// </summary>
        public virtual UInt32 CalculateSumCheck(UInt32 a_uStartAddress, UInt32 l_uEndAddress, ref byte[] a_byarrCodeFile1, ref byte[] a_byarrCodeFile2)
        {
            UInt32 x_sum = 0;

            int codeFile1Size = a_byarrCodeFile1.Length;
            int codeFile2Size = a_byarrCodeFile2.Length;
            UInt32 codeImageSize = (UInt32)(codeFile1Size + codeFile2Size);

            for (int sumLoop = (int)a_uStartAddress; sumLoop <= l_uEndAddress; ++sumLoop)
            {
                byte lowData = 0xFF;
                byte highData = 0xFF;

                //crcLoop
                if (sumLoop < codeImageSize)
                {
                    if (sumLoop < codeFile1Size)
                    {
                        lowData = a_byarrCodeFile1[sumLoop];
                    }
                    else
                    {
                        lowData = a_byarrCodeFile2[sumLoop - codeFile1Size];
                    }
                }
                else
                {
                    lowData = 0xFF;
                }
                // This extra increment, together with the loop's own, advances two bytes per word.
                sumLoop++;
                if (sumLoop < codeImageSize)
                {
                    if (sumLoop < codeFile1Size)
                    {
                        highData = a_byarrCodeFile1[sumLoop];
                    }
                    else
                    {
                        highData = a_byarrCodeFile2[sumLoop - codeFile1Size];
                    }
                }
                else
                {
                    highData = 0xFF;
                }
                // Because XOR is order-independent, swapping two whole words leaves the sum
                // unchanged.
                x_sum = x_sum ^ GlobalFunctions.MakeWord(highData, lowData);
            }
            return x_sum;
        }
        #endregion

        /// <summary>
        /// Empty default with nothing to clear in this class.
        /// </summary>
        public virtual void ClearWeekYearCount()
        {
        }

        /// <summary>
        /// Returns the last operand number for keep and clear settings by operand type and family.
        /// OpenNet counts as FC3A here, FC4A has its own smaller limits, and every other type,
        /// FC5A, FT1A and FC6A included, takes the last value of each choice. A data register, for
        /// instance, gives 7999 on OpenNet, 1299 on FC4A and 1999 otherwise.
        /// </summary>
        public virtual UInt16 GetLastOperandNumberForKeepClear(EnumOperandTypes a_EnumOperandTypes)
        {
            UInt16 opInt;
            switch (a_EnumOperandTypes)
            {
                case EnumOperandTypes.InternalRelay:
                case EnumOperandTypes.SpecialInternalRelay:
                    if (IsFc3a())
                        opInt = 597;
                    else if (IsFc4a())
                        opInt = 307;
                    else
                        opInt = 627;
                    break;
                case EnumOperandTypes.ShiftRegister:
                    if (IsFc4a())
                        opInt = 1277;
                    else
                        opInt = 2557;
                    break;
                // Step relays use 127 for both FC4A and FC5A brick types.
                case EnumOperandTypes.STEP_RELAY:
                    if (IsFc4a() || IsFc5aBrick())
                        opInt = 127;
                    else
                        opInt = 255;
                    break;
                case EnumOperandTypes.DataRegister:
                    if (IsFc3a())
                        opInt = 7999;
                    else if (IsFc4a())
                        opInt = 1299;
                    else
                        opInt = 1999;
                    break;
                // Link relays have a last number only on OpenNet; every other type gets 0, the
                // same value the default case returns for unlisted operand types.
                case EnumOperandTypes.LinkRelay:
                    if (IsFc3a())
                        opInt = 1317;
                    else
                        opInt = 0;
                    break;
                case EnumOperandTypes.INTERRUPT_N:
                case EnumOperandTypes.INTERRUPT_P:
                    if (IsFc4a())
                        opInt = 99;
                    else
                        opInt = 255;
                    break;
                default:
                    opInt = 0;
                    break; //we dont have last value for following enum types.. PLC_INPUTRELAY, PLC_OUTPUTRELAY
            }
            return opInt;
        }

        /// <summary>
        /// True only for OpenNet, so it gives the same answer as IsOpenNet.
        /// </summary>
        public bool IsFc3a()
        {
            if (m_PLCType == EnumPLCTypes.OpenNet)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Lists the six FC4A models; the static IsFc4a overload below checks the same set for a
        /// given type.
        /// </summary>
        public bool IsFc4a()
        {
            switch (m_PLCType)
            {
                case EnumPLCTypes.FC4A_C10R2:
                case EnumPLCTypes.FC4A_C16R2:
                case EnumPLCTypes.FC4A_C24R2:
                case EnumPLCTypes.FC4A_D20:
                case EnumPLCTypes.FC4A_D20R:
                case EnumPLCTypes.FC4A_D40:
                    return true;
                default:
                    break;
            }
            return false;
        }

        public bool IsFc5aBrick()
        {
            switch (m_PLCType)
            {
                case EnumPLCTypes.FC5A_C10R2:
                case EnumPLCTypes.FC5A_C16R2:
                case EnumPLCTypes.FC5A_C24R2:
                    return true;
                default:
                    break;
            }
            return false;
        }

        public bool IsFc5aBook()
        {
            switch (m_PLCType)
            {
                case EnumPLCTypes.FC5A_D16R:
                case EnumPLCTypes.FC5A_D32:
                case EnumPLCTypes.FC5A_D12:
                    return true;
                default:
                    break;
            }
            return false;
        }

        public bool IsOpenNet()
        {
            if (m_PLCType == EnumPLCTypes.OpenNet)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Check whether Plc is either of FC5A Type
        /// </summary>
        /// <returns></returns>
        public bool IsFc5a()
        {
            if (this.IsFc5aBook() ||
                this.IsFc5aBrick())
                return true;
            else
                return false;
        }

        /// <summary>
        /// Function returns true if the Plc type is Micro Smart
        /// </summary>
        /// <returns></returns>
        public bool IsMicroSmart()
        {
            // MicroSmart here means FC4A or any FC5A brick or book type; FT1A and FC6A are added
            // only by IsMicroSmartOrFT1A.
            if (this.IsFc4a() || IsFc5a())
                return true;
            else
                return false;

        }

        /// <summary>
        /// Function returns true if the Plc type is Micro Smart or FT1A Controller
        /// FC6A also added to return true
        /// </summary>
        /// <returns></returns>
        public bool IsMicroSmartOrFT1A()
        {
            // Adds the FT1A controller and display types and every FC6A and FC6B type to the
            // MicroSmart check.
            if (this.IsFc4a() || IsFc5a() || IsFT1A() || IsFc6a())
                return true;
            else
                return false;

        }

        public bool IsFT1A()
        {
            if (IsFT1AController() || IsFT1ADisplay())
                return true;
            else
                return false;
        }

        public bool IsFT1AController()
        {
            switch (m_PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    return true;
                default:
                    break;
            }
            return false;
        }

        public bool IsFT1ADisplay()
        {
            switch (m_PLCType)
            {
                case EnumPLCTypes.FT1A_TOUCH:
                    return true;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// The brick group includes the FC6B C16, C24 and C40 types as well as the FC6A ones.
        /// </summary>
        public bool IsFC6ABrick()
        {
            switch (m_PLCType)
            {
                case EnumPLCTypes.FC6A_C16XXXE:
                case EnumPLCTypes.FC6A_C24XXXE:
                case EnumPLCTypes.FC6A_C40XXXE:
                case EnumPLCTypes.FC6B_C16XXX:
                case EnumPLCTypes.FC6B_C24XXX:
                case EnumPLCTypes.FC6B_C40XXX:
                case EnumPLCTypes.FC6A_C40XXXEJ:
                    return true;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Defers to GlobalFunctions with the stored type.
        /// </summary>
        public bool IsFC6ABrickCutDown()
        {
            return GlobalFunctions.IsFC6ABrickCutDown(m_PLCType);
        }

        public bool IsFC6ABook()
        {
            switch (m_PLCType)
            {
                case EnumPLCTypes.FC6A_D16XXCEE:
                case EnumPLCTypes.FC6A_D32XXCEE:
                    return true;
                default:
                    break;
            }
            return false;
        }

        public bool IsFC6BBook()
        {
            switch (m_PLCType)
            {
                case EnumPLCTypes.FC6B_D16XXC:
                case EnumPLCTypes.FC6B_D32XXC:
                    return true;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Check whether Plc is either of FC6A Type
        /// </summary>
        /// <returns></returns>
        public bool IsFc6a()
        {
            // Combines the three groups, so FC6B book types count as FC6A here even though
            // IsFC6ABook leaves them out.
            if (IsFC6ABrick() ||
                IsFC6ABook() ||
                IsFC6BBook())
                return true;
            else
                return false;
        }

        /// <summary>
        /// Check whether Plc is HG1G/HG2G
        /// </summary>
        /// <returns></returns>
        public bool IsHGxG_V()
        {
            // Only the two HGxG types are true; the default case returns false directly.
            switch (m_PLCType)
            {
                case EnumPLCTypes.HG5_4_3G_V:
                case EnumPLCTypes.HG2G_V:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Zeroes the timer and counter bytes in place and keeps each list's length; the null
        /// checks cover a PLCBase instance whose lists were never created. Label-address and
        /// sum-check bytes are not touched.
        /// </summary>
        public void ClearTimerCounterInformation()
        {
            if (timerInformationData != null)
            {
                for (int i = 0; i < timerInformationData.Count; i++)
                {
                    timerInformationData[i] = 0;
                }
            }
            if (counterInformationData != null)
            {
                for (int i = 0; i < counterInformationData.Count; i++)
                {
                    counterInformationData[i] = 0;
                }
            }
        }

        /// <summary>
        /// These static family checks take the type as an argument, so they work without an
        /// instance; the parameter shares the field's name, but a static method sees only the
        /// argument.
        /// </summary>
        public static bool IsFc4a(EnumPLCTypes m_PLCType)
        {
            switch (m_PLCType)
            {
                case EnumPLCTypes.FC4A_C10R2:
                case EnumPLCTypes.FC4A_C16R2:
                case EnumPLCTypes.FC4A_C24R2:
                case EnumPLCTypes.FC4A_D20:
                case EnumPLCTypes.FC4A_D20R:
                case EnumPLCTypes.FC4A_D40:
                    return true;
                default:
                    break;
            }
            return false;
        }

        public static bool IsFc5aBrick(EnumPLCTypes m_PLCType)
        {
            switch (m_PLCType)
            {
                case EnumPLCTypes.FC5A_C10R2:
                case EnumPLCTypes.FC5A_C16R2:
                case EnumPLCTypes.FC5A_C24R2:
                    return true;
                default:
                    break;
            }
            return false;
        }

        public static bool IsFc5aBook(EnumPLCTypes m_PLCType)
        {
            switch (m_PLCType)
            {
                case EnumPLCTypes.FC5A_D16R:
                case EnumPLCTypes.FC5A_D32:
                case EnumPLCTypes.FC5A_D12:
                    return true;
                default:
                    break;
            }
            return false;
        }

        public static bool IsFt1aControllerType(EnumPLCTypes m_PLCType)
        {
            switch (m_PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    return true;
                default:
                    break;
            }
            return false;
        }

        public static bool IsFt1aDisplayType(EnumPLCTypes m_PLCType)
        {
            switch (m_PLCType)
            {
                case EnumPLCTypes.FT1A_TOUCH:
                    return true;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// True for any FT1A controller model or the FT1A touch display.
        /// </summary>
        public static bool IsFt1a(EnumPLCTypes m_PLCType)
        {
            if (PLC.IsFt1aDisplayType(m_PLCType) ||
                PLC.IsFt1aControllerType(m_PLCType))
                return true;
            else
                return false;
        }
        /// <summary>
        /// Stores the ladder, then walks 255 e-mail slots by index, so EmailList and IsConfigured
        /// must each hold at least 255 entries. Problems are not returned: each one becomes an
        /// Error added to the current message list, and unconfigured slots are skipped.
        /// </summary>
        public void CheckEmailSettings(ILadder ladder)
        {
            //The ladder contains Email related elements and Email editor is provided by the 
            //project to configure them, so checking whether "IsConfigured" or not
            m_ladder = ladder;
            for (int i = 0; i < 255; i++)
            {
                // The entry is read before IsConfigured is checked, so unconfigured slots are
                // still indexed.
                IEmail email = m_ladder.Emails.EmailList[i];
                if (m_ladder.Emails.IsConfigured[i] == true)
                {
                    int CCrecipient = email.GetNumberOfCcRecipients();
                    int ToRcipient = email.GetNumberOfToRecipients();
                    int BccRecipient = email.GetNumberOfBccRecipients();
                    // Flags a slot that has a subject and a body but no To, Cc or Bcc recipient; a
                    // slot with an empty subject or body is not flagged even without recipients.
                    // The slot number in the message is 1-based, so index 0 reports as 1.
                    if (CCrecipient.Equals(0) && ToRcipient.Equals(0) && BccRecipient.Equals(0) &&
                        ((string.IsNullOrEmpty(email.Subject)) == false) &&
                        ((string.IsNullOrEmpty(email.Body)) == false))
                    {
                        string msg1 = resourceManager.GetMLString("EMAIL_RECIPIENTS_NOT_CONFIGURED");
                        msg1 = string.Format(msg1, i + 1);
                        IError mError = new Error();
                        mError.ErrorMessage = msg1;
                        mError.ModuleType = Facility.Dialog;
                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(mError);
                    }
                    // Normal DR check
                    foreach (int key in email.EmbededDataBlocks.Keys)
                    {
                        string strDR = email.EmbededDataBlocks[key].DataRegister;
                        // Validates against GlobalFunctions.CurrentPLC rather than m_PLCType, and
                        // any result other than 1 adds one generic error, so several bad blocks in
                        // one e-mail add several messages. The ref argument may be changed by the
                        // validator, but the change is not written back to the block.
                        if (TagValidator.Instance.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref strDR) != 1)
                        {
                            IError mError = new Error();
                            mError.ErrorMessage = resourceManager.GetMLString("EMAIL_EDITOR_CONVERT_ERROR_0", "An invalid device address is configured on E-mail editor.");
                            mError.ModuleType = Facility.Dialog;
                            MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(mError);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This function determines that the recipe should be automatically transferred or not
        /// by Trigger Recipe Read Mnemonic.
        /// </summary>
        /// <param name="argTarget"></param>
        /// <param name="argAction"></param>
        /// <returns></returns>
        public static bool IsRequiredRecipeReadTrigger(int argTarget, int argAction)
        {
            // Only a storage-memory (EEPROM) target with a transfer-both or transfer-from action
            // returns true; SD card, USB main memory and built-in targets return false, and so
            // does any target not listed.
            bool isRequired = false;

            switch (argTarget)
            {
                //[Target:Storage Memory(EEPROM)]
                //If retrieval trigger is initiated from EEPROM, 
                //the recipe transfer is executed from EEPROM to L2010 in eight times.
                //Even if the signal is ON, the recipe data transfer is always OFF.
                //Therefore, first, by turning on "SI_30531 (Recipe Auto-Read off trigger)" in advance, 
                //then after that, the recipe retrieval trigger is changed from OFF to ON.
                case (int)RecipeConstants.MNEM_CONSTS.RECIPE_EEPROM:
                    if (argAction == (int)RecipeConstants.MNEM_CONSTS.ACTION_TRANSFER_BOTH || argAction == (int)RecipeConstants.MNEM_CONSTS.ACTION_TRANSFER_FROM)
                        isRequired = true;
                    else
                        isRequired = false;
                    break;

                //[Target:SD Card]
                //Not depends on Recipe Auto-Read trigger occurred.
                //So, need not to transfer recipe data again.
                case (int)RecipeConstants.MNEM_CONSTS.RECIPE_SDCard:
                case (int)RecipeConstants.MNEM_CONSTS.RECIPE_USB_MainMemory:
                    isRequired = false;
                    break;

                //[Target:Built-in]
                //When the system is powered on, PLC auytomatically
                //transfer all recipe data from storage memory to L2010.
                //So, the next transfer operation is not needed even if mnemonic executed this time.
                case (int)RecipeConstants.MNEM_CONSTS.RECIPE_BUILTIN:
                    isRequired = false;
                    break;
            }
            return isRequired;
        }

        /// <summary>
        /// This function determines that the recipe should be automatically transferred or not
        /// by Trigger Recipe Write Mnemonic.
        /// </summary>
        /// <param name="argTrget"></param>
        /// <param name="argAction"></param>
        /// <returns></returns>
        public static bool IsRequiredRecipeWriteTrigger(int argTrget, int argAction)
        {
            // Returns true for a built-in target with a transfer-to action and for an EEPROM
            // target with transfer-to or transfer-both; every other pair, including unlisted
            // targets, returns false.
            bool isRequired = false;

            switch (argTrget)
            {
                //[Target:Built-in]
                //When the recipe data transfer from L2010 to shared memory has finished,
                //PLC automatically transfers the all updated recipe data from L2010 to Storage Memory.
                case (int)RecipeConstants.MNEM_CONSTS.RECIPE_BUILTIN:
                    if (argAction == (int)RecipeConstants.MNEM_CONSTS.ACTION_TRANSFER_TO)
                        isRequired = true;
                    else
                        isRequired = false;
                    break;

                //[Target:SD Card]
                //Not depends on Recipe Auto-Write trigger occurred.
                //So, need not to restore recipe data again.
                case (int)RecipeConstants.MNEM_CONSTS.RECIPE_SDCard:
                case (int)RecipeConstants.MNEM_CONSTS.RECIPE_USB_MainMemory:
                    isRequired = false;
                    break;

                //[Target:Storage Memory(EEPROM)]
                //If the save trigger is written from EEPROM, 
                //the processing to transfer the recipe data from L2010 to EEPROM is done 
                //only the portion of away from the start block to the end block (number of recipes determined by the settings). 
                //Because of that it can not transfer the entire recipe.
                //So, recipe restore operation needed again.

                case (int)RecipeConstants.MNEM_CONSTS.RECIPE_EEPROM:
                    //During task execution two mnemonics are getting generated TRS_SI_301 and TRS_SI_302
                    //for saving data to eeprom it required TRS_SI_302 otherwise it is automatically retrieved
                    if (argAction == (int)RecipeConstants.MNEM_CONSTS.ACTION_TRANSFER_TO || argAction == (int)RecipeConstants.MNEM_CONSTS.ACTION_TRANSFER_BOTH)
                        isRequired = true;
                    else
                        isRequired = false;
                    break;

                default:
                    break;
            }

            return isRequired;
        }

        /// <summary>
        /// Combines the IOREF-able and non-IOREF-able input ranges and returns the largest value in
        /// either list: for lists {0, 7} and {10, 15} it returns 15. If both lists are empty,
        /// Enumerable.Max throws InvalidOperationException.
        /// </summary>
        protected static int GetCurrentInputBuiltInValue()
        {
            //change this to input specialused   as it may change ranges acc to pleltype
            var allRange = new List<int>();
            allRange.AddRange(PLCTypeDependentFunctionality.Instance.GetInputDeviceRangesForIOREFable());
            allRange.AddRange(PLCTypeDependentFunctionality.Instance.GetInputDeviceRangesForNotIOREFable());

            return allRange.Max();
        }
    }
    #endregion "Member Functions"
}
