#region USING DIRECTIVES

using System;
using System.Collections.Generic;
using WindLDR.CommonInterfaces;
using WindLDR.Globals;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using TCE.ICore.Data;
using WindLDR.Globals.ResourceManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using System.Linq;

#endregion USING DIRECTIVES

namespace WindLDR.DataClasses.ExpansionModules
{
    ///<summary>
    ///Implements IFC6AExpansionModulesInfo interface and provides expansion modules information.
    ///This class represents configured FC6A PLC I/O unit.
    ///</summary>
	public class FC6AExpansionModulesInfo : IFC6AExpansionModulesInfo
    {
        #region MEMBER VARIABLES
        ///<summary>
        ///Implements configured module for each line.
        ///</summary>
        private List<List<IFC6AExpansionModule>> listOfConfiguredModules = new List<List<IFC6AExpansionModule>>();
        ///<summary>
        ///Implements configured cartridge for each line, analog first then communication.
        ///</summary>
        private List<IFC6AExpansionModule> listOfConfiguredCartridges;
        ///<summary>
        ///Max no of modules which can be connected. In case where booster module is to be configured, 
        ///only 8 modules can be connected.
        ///</summary>
        public const int NoOfModulesAfterBooster = 8;
        /// <summary>
        /// Number of cartridge slots. The constructor fills listOfConfiguredCartridges with this
        /// many null entries, and index i of that list stands for slot i + 1: IsExistCatridgeModule
        /// subtracts 1, and RetriveExpansionInfoFromFASData fills indexes 0 to 2 from cartridge
        /// settings 1 to 3.
        /// </summary>
        public const int MaxNoOfCartridges = 3;

        /// <summary>
        /// Module IDs the controller reports for its modules (system program download), numbered
        /// here in the order of the models (the controller's own numbers are not known); ID_NONE is
        /// an empty slot. GNR_UNCONTROLLABLE: a module whose generation cannot be updated.
        /// </summary>
        public const byte ID_NONE = 0;
        public const byte ID_DIGITAL_INPUT_16_POINTS = 1;
        public const byte ID_RELAY_OUTPUT_16_POINTS = 2;
        public const byte ID_DIGITAL_INPUT_32_POINTS = 3;
        public const byte ID_TRANSISTOR_OUTPUT_32_POINTS = 4;
        public const byte ID_INPUT_8AIV = 5;
        public const byte ID_OUTPUT_4AOV = 6;
        public const byte ID_MIX_4AIV_4ARTD_4AOV = 7;
        public const byte ID_COMBO_8AIV_4AOV = 8;
        public const byte ID_2CH_ENCODER_INPUT_2CH_PULSE_CATCH_2CH_HIGH_SPEED_OUTPUT_2CH_PWM_OUTPUT = 9;
        public const byte ID_PID_4CH_ANALOG_INPUT_VOLTAGE = 10;
        public const byte ID_PID_8CH_ANALOG_INPUT_VOLTAGE = 11;
        public const byte ID_PID_4CH_ANALOG_OUTPUT_VOLTAGE = 12;
        public const byte ID_PID_6CH_ANALOG_INPUT_VOLTAGE = 13;
        public const byte ID_PID_3CH_ANALOG_INPUT_THERMOCOUPLE = 14;
        public const byte ID_PID_4CH_ANALOG_INPUT_THERMOCOUPLE = 15;
        public const byte ID_PID_8CH_ANALOG_INPUT_CURRENT = 16;
        public const byte ID_COMBO_2CH_ANALOG_OUTPUT_CURRENT_VOLTAGE_1CH_ANALOG_INPUT_VOLTAGE = 17;
        public const byte ID_COMBO_2CH_ANALOG_OUTPUT_CURRENT_VOLTAGE_1CH_ANALOG_INPUT_VOLTAGE_1CH_RELAY_OUTPUT = 18;
        public const byte ID_PID_4CH_ANALOG_OUTPUT_CURRENT_VOLTAGE_4CH_ANALOG_INPUT_THERMISTOR = 19;
        public const byte ID_PID_2CH_ANALOG_OUTPUT_CURRENT_VOLTAGE = 20;
        public const byte ID_HMI = 21;
        public const byte ID_SERIAL_INTERFACE = 22;
        public const byte ID_EXPANSION_MASTER = 23;
        public const byte ID_EXPANSION_SLAVE = 24;
        public const byte ID_BLUETOOTH_CARTRIDGE = 25;
        public const byte ID_CUSTOM_MODULE = 26;
        public const byte GNR_UNCONTROLLABLE = 0xFF;
        /// <summary>
        /// Device list held only for the CrwData property; it stays null until that setter runs,
        /// because the constructor does not assign it.
        /// </summary>
        private List<DeviceInfoV2> crwData;
        ///<summary>
        /// ResourceManager for loading strings from respective language dll .
        ///</summary>
        XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        #endregion MEMBER VARIABLES

        #region CONSTRUCTOR

        /// <summary>
        /// constructor
        /// </summary>
        public FC6AExpansionModulesInfo()
        {
            List<IFC6AExpansionModule> list = new List<IFC6AExpansionModule>(GetNoOfModulesSupportedByPLCWithoutBooster(0) + 2);
            list.Add(new FC6AHMIModule(string.Empty));
            // The CPU module starts at index 1, but a cartridge base module inserted at index 1
            // pushes it to 2, which is why GetCPUModuleIndex searches for it instead of assuming a
            // position.
            list.Add(new FC6ACPUModule(GlobalFunctions.CurrentPLC));
            listOfConfiguredModules.Add(list);
            // The argument is capacity only; the list is empty until the loop below adds entries.
            listOfConfiguredCartridges = new List<IFC6AExpansionModule>(MaxNoOfCartridges);
            for (int i = 0; i < MaxNoOfCartridges; i++)
            {
                // Null placeholders give the list its length of three, so callers can assign a
                // slot by index without calling Add; GetCartridgeModuleCount counts the non-null
                // ones.
                listOfConfiguredCartridges.Add(null);
            }
        }
        #endregion CONSTRUCTOR

        #region PUBLIC METHOD

        /// <summary>
        /// To get PID Module Data
        /// </summary>
        /// <returns>PID Module Data</returns>
        public ITemperatureModuleBlocks GetPIDExpansionModuleData(int moduleIndex, int lineIndex = 0)
        {
            return (listOfConfiguredModules[lineIndex][moduleIndex] as FC6APIDModule).PIDModuleBlock;
        }

        /// <summary>
        /// get the number of modules supported by the PLC. (without booster)
        /// </summary>
        /// <returns>The number of modules supported.</returns>
        public int GetNoOfModulesSupportedByPLCWithoutBooster(int lineIndex)
        {
            // Returns how many expansion modules a line can take without a booster, chosen only
            // from GlobalFunctions.PLCType. lineIndex matters only for the D16XXCEE and D32XXCEE
            // types, and types not named in the switch return 0.
            int modulesCount = 0;
            switch (GlobalFunctions.PLCType)
            {
                case EnumPLCTypes.FC6A_C16_STANDARD:
                case EnumPLCTypes.FC6A_C16XXXE:
                    modulesCount = 4;
                    break;
                case EnumPLCTypes.FC6A_C24_STANDARD:
                case EnumPLCTypes.FC6A_C24XXXE:
                    modulesCount = 7;
                    break;
                case EnumPLCTypes.FC6A_C40_STANDARD:
                case EnumPLCTypes.FC6A_C40XXXE:
                case EnumPLCTypes.FC6A_C40XXXEJ:
                    modulesCount = 7;
                    break;
                case EnumPLCTypes.FC6A_C16_CUTDOWN:
                    // The cut-down C16 type allows no expansion modules, the same value the
                    // default branch gives.
                    modulesCount = 0;
                    break;
                case EnumPLCTypes.FC6A_C24_CUTDOWN:
                    modulesCount = 2;
                    break;
                case EnumPLCTypes.FC6A_C40_CUTDOWN:
                    modulesCount = 2;
                    break;
                case EnumPLCTypes.FC6B:
                    modulesCount = 7;
                    break;
                case EnumPLCTypes.FC6A_D16XXCEE:
                case EnumPLCTypes.FC6A_D32XXCEE:
                    if (0 == lineIndex && -1 != GetExpansionMasterModuleIndex())
                    {
                        modulesCount = 5;
                    }
                    else
                    {
                        modulesCount = 7;
                    }
                    break;
                case EnumPLCTypes.FC6B_D16XXC:
                case EnumPLCTypes.FC6B_D32XXC:
                    // The FC6B D types allow 4 modules whatever the lineIndex, unlike the FC6A D
                    // types above.
                    modulesCount = 4;
                    break;
                case EnumPLCTypes.FC6A_SHRINK_TYPE1:
                    modulesCount = 4;
                    break;
                case EnumPLCTypes.FC6A_C24_SHRINK_TYPE2:
                    modulesCount = 2;
                    break;
                default:
                    modulesCount = 0;
                    break;
            }
            return modulesCount;
        }
        
        /// <summary>
        /// check whether HMI module is Supported for current PLC
        /// </summary>
        /// <returns>HMI Module supported or not</returns>
        public static bool IsHMIModuleSupportedForCurrentPLC()
        {
            // Reads GlobalFunctions.PLCType. Any type not listed below, such as FC6A_C24XXXE or
            // the shrink types, leaves the result false, the same as the explicit false cases.
            bool isHMIModuleSupportedForCurrentPLC = false;
            switch (GlobalFunctions.PLCType)
            {
                case EnumPLCTypes.FC6A_C16_STANDARD:
                case EnumPLCTypes.FC6A_C24_STANDARD:
                case EnumPLCTypes.FC6A_C40_STANDARD:
                case EnumPLCTypes.FC6B:
                case EnumPLCTypes.FC6A_D16XXCEE:
                case EnumPLCTypes.FC6A_D32XXCEE:
                    isHMIModuleSupportedForCurrentPLC = true;
                    break;
                case EnumPLCTypes.FC6A_C16_CUTDOWN:
                case EnumPLCTypes.FC6A_C24_CUTDOWN:
                case EnumPLCTypes.FC6A_C40_CUTDOWN:
                case EnumPLCTypes.FC6B_D16XXC:
                case EnumPLCTypes.FC6B_D32XXC:
                    isHMIModuleSupportedForCurrentPLC = false;
                    break;
            }

            return isHMIModuleSupportedForCurrentPLC;
        }
        /// <summary>
        /// Check whether current PLC  supports booster module.
        /// </summary>
        /// <returns>True if booster module is supported else false.</returns>
        public static bool IsBoosterModuleSupportedForCurrentPLC()
        {
            // Lists the same supported types as IsHMIModuleSupportedForCurrentPLC; unlisted types
            // also return false.
            bool isBoosterModuleSupported = false;

            switch (GlobalFunctions.PLCType)
            {
                case EnumPLCTypes.FC6A_C16_STANDARD:
                case EnumPLCTypes.FC6A_C24_STANDARD:
                case EnumPLCTypes.FC6A_C40_STANDARD:
                case EnumPLCTypes.FC6B:
                case EnumPLCTypes.FC6A_D16XXCEE:
                case EnumPLCTypes.FC6A_D32XXCEE:
                    isBoosterModuleSupported = true;
                    break;
                case EnumPLCTypes.FC6A_C16_CUTDOWN:
                case EnumPLCTypes.FC6A_C24_CUTDOWN:
                case EnumPLCTypes.FC6A_C40_CUTDOWN:
                case EnumPLCTypes.FC6B_D16XXC:
                case EnumPLCTypes.FC6B_D32XXC:
                    isBoosterModuleSupported = false;
                    break;
            }

            return isBoosterModuleSupported;
        }
        /// <summary>
        /// Get no of communication modules supported by current PLC.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static int GetNoOfCommunicationModulesSupportedByPLC(EnumPLCTypes type)
        {
            // Unlike the two checks above, this one takes the type as a parameter instead of
            // reading GlobalFunctions.PLCType. The three *_STANDARD types and FC6B return 3; the
            // C24/C40 cut-down and FC6B D types return 2; the two FC6A D types return 15; anything
            // else, including FC6A_C16_CUTDOWN, returns 0.
            switch (type)
            {
                case EnumPLCTypes.FC6A_C24_CUTDOWN:
                case EnumPLCTypes.FC6A_C40_CUTDOWN:
                case EnumPLCTypes.FC6B_D16XXC:
                case EnumPLCTypes.FC6B_D32XXC:
                    return 2;
                case EnumPLCTypes.FC6A_C16_STANDARD:
                case EnumPLCTypes.FC6A_C24_STANDARD:
                case EnumPLCTypes.FC6A_C40_STANDARD:
                case EnumPLCTypes.FC6B:
                    return 3;
                case EnumPLCTypes.FC6A_D16XXCEE:
                case EnumPLCTypes.FC6A_D32XXCEE:
                    return 15;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Check whether Cartridge slot of current PLC is supported or not.
        /// </summary>
        /// <returns>Cartridge slot supported or not</returns>
        public static bool IsCartridgeSlotSupported(EnumPLCTypes plcType)
        {
            // A slot counts as present when the type's functionality object reports at least one
            // output device range for cartridge slot 1 on the CPU, and an empty range list means
            // no slot. The type is passed in, not taken from GlobalFunctions.PLCType.
            var cartridgeSlotRanges = PLCTypeDependentFunctionality.GetInstance(plcType).GetOutputDeviceRangesForCartridgeSlotOnCPU(EnumCartridgeSlotNo.Slot1);
            return 0 != cartridgeSlotRanges.Count;
        }
        /// <summary>
        /// Check whether Cartridge slot 2 of current PLC is supported or not.
        /// </summary>
        /// <returns>Cartridge slot supported or not</returns>
        public static bool IsCartridgeSlot2Supported(EnumPLCTypes plcType)
        {
            // Same test as IsCartridgeSlotSupported, asked for slot 2.
            var cartridgeSlotRanges = PLCTypeDependentFunctionality.GetInstance(plcType).GetOutputDeviceRangesForCartridgeSlotOnCPU(EnumCartridgeSlotNo.Slot2);
            return 0 != cartridgeSlotRanges.Count;
        }
        /// <summary>
        /// Check whether Cartridge base is supported or not.
        /// </summary>
        /// <returns>Cartridge base supported or not</returns>
        public static bool IsCartridgeBaseModuleSupported()
        {
            // Only the four D-type controllers, two FC6A and two FC6B, return true; every other
            // type read from GlobalFunctions.PLCType falls through with false.
            bool isCartridgeBaseModuleSupported = false;
            EnumPLCTypes type = GlobalFunctions.PLCType;
            switch (type)
            {
                case EnumPLCTypes.FC6A_D16XXCEE:
                case EnumPLCTypes.FC6A_D32XXCEE:
                case EnumPLCTypes.FC6B_D16XXC:
                case EnumPLCTypes.FC6B_D32XXC:
                    isCartridgeBaseModuleSupported = true;
                    break;
            }

            return isCartridgeBaseModuleSupported;
        }
        /// <summary>
        /// Check whether the given module is booster module or not.
        /// </summary>
        ///<param name="moduleIndex">Module index which should be verified.</param>
        /// <returns></returns>
        public bool IsBoosterModule(int moduleIndex, int lineIndex = 0)
        {
            bool isBoosterModule = false;

            // lineIndex and moduleIndex are not range-checked, so an index past the end of either
            // list throws ArgumentOutOfRangeException. A null entry returns false.
            if (null != listOfConfiguredModules[lineIndex][moduleIndex] && listOfConfiguredModules[lineIndex][moduleIndex] is FC6ABoosterModule)
            {
                isBoosterModule = true;
            }
            
                
            return isBoosterModule;
        }

        /// <summary>
        /// Check whether the given module is connection module.
        /// </summary>
        ///<param name="moduleIndex">Module index which should be verified.</param>
        /// <returns></returns>
        public bool IsConnectionModule(int moduleIndex, int lineIndex = 0)
        {
            bool isConnectionModule = false;
            
                if (null != listOfConfiguredModules[lineIndex][moduleIndex] && listOfConfiguredModules[lineIndex][moduleIndex] is FC6AConnectionModule)
            {
                return true;
            }
            
            
            return isConnectionModule;
        }
        /// <summary>
        /// Check whether the given module is cartridge base module.
        /// </summary>
        ///<param name="moduleIndex">Module index which should be verified.</param>
        /// <returns></returns>
        public bool IsCartridgeBaseModule(int moduleIndex, int lineIndex = 0)
        {
            bool isCartridgeBaseModule = false;

            // Same index rules as IsBoosterModule. It matches by object type, whereas the static
            // overload that takes a string matches the name "FC6A-HPH1".
            if (null != listOfConfiguredModules[lineIndex][moduleIndex] && listOfConfiguredModules[lineIndex][moduleIndex] is FC6ACartridgeBaseModule)
            {
                return true;
            }

            return isCartridgeBaseModule;
        }
        /// <summary>
        /// Check whether the given module is PID module.
        /// </summary>
        ///<param name="moduleIndex">Module index which should be verified.</param>
        /// <returns></returns>
        public bool IsPIDModule(int moduleIndex, int lineIndex = 0)
        {
            bool isPIDModule = false;
            // Matches by object type FC6APIDModule; the static overloads below answer the same
            // question from an enum value or a model name instead of a configured entry.
            if (null != listOfConfiguredModules[lineIndex][moduleIndex] && listOfConfiguredModules[lineIndex][moduleIndex] is FC6APIDModule)
			{
            	isPIDModule = true;
            }
            
            return isPIDModule;
        }
        /// <summary>
        /// To Get Expansion Module Type For Analog Module
        /// </summary>
        /// <param name="moduleTypeString">Analog Module type</param>
        /// <returns>print module type</returns>
        public static FC6AExpansionModuleType GetExpansionModuleTypeForAnalogModule(string moduleTypeString)
        {
            // Maps an analog or PID model name to its enum category. The name is passed through
            // ToUpperInvariant first, so "fc6a-j4a1" matches, while a null name throws
            // NullReferenceException. Both terminal variants give one category, e.g. "FC6A-J4A1"
            // and "FC6A-J4A4" both give ANALOG_FC6AJ4Ax. Unknown names give NO_MODULE, which
            // IsAnalogIOModule(string) relies on.
            FC6AExpansionModuleType moduleType = FC6AExpansionModuleType.NO_MODULE;
            switch (moduleTypeString.ToUpperInvariant())
            {
                case "FC6A-J2C1":
                case "FC6A-J2C4":
                    moduleType = FC6AExpansionModuleType.ANALOG_FC6AJ2Cx;
                    break;
                case "FC6A-J4A1":
                case "FC6A-J4A4":
                    moduleType = FC6AExpansionModuleType.ANALOG_FC6AJ4Ax;
                    break;
                case "FC6A-J8A1":
                case "FC6A-J8A4":
                    moduleType = FC6AExpansionModuleType.ANALOG_FC6AJ8Ax;
                    break;
                case "FC6A-J4CN1":
                case "FC6A-J4CN4":
                    moduleType = FC6AExpansionModuleType.ANALOG_FC6AJ4CNx;
                    break;
                case "FC6A-J8CU1":
                case "FC6A-J8CU4":
                    moduleType = FC6AExpansionModuleType.ANALOG_FC6AJ8CUx;
                    break;
                case "FC6A-K2A1":
                case "FC6A-K2A4":
                    moduleType = FC6AExpansionModuleType.ANALOG_FC6AK2Ax;
                    break;
                case "FC6A-K4A1":
                case "FC6A-K4A4":
                    moduleType = FC6AExpansionModuleType.ANALOG_FC6AK4Ax;
                    break;
                case "FC6A-L06A1":
                case "FC6A-L06A4":
                    moduleType = FC6AExpansionModuleType.ANALOG_FC6AL06Ax;
                    break;
                case "FC6A-L03CN1":
                case "FC6A-L03CN4":
                    moduleType = FC6AExpansionModuleType.ANALOG_FC6AL03CNx;
                    break;
                // The two PID model families are listed here as well, so IsAnalogIOModule(string)
                // and IsExpansionModule(string) also accept PID names.
                case "FC6A-F2M1":
                case "FC6A-F2M4":
                    moduleType = FC6AExpansionModuleType.ANALOG_FC6AF2Mx;
                    break;
                case "FC6A-F2MR1":
                case "FC6A-F2MR4":
                    moduleType = FC6AExpansionModuleType.ANALOG_FC6AF2MRx;
                    break;
                case "FC6A-J4CH1Y":
                case "FC6A-J4CH4Y":
                    moduleType = FC6AExpansionModuleType.ANALOG_FC6AJ4CHxY;
                    break;
            }
            return moduleType;
        }

        /// <summary>
        /// To Get MicroSmart Expansion Module Type For PID Module
        /// </summary>
        /// <param name="moduleTypeString">PID Module type</param>
        /// <returns>print module type</returns>
        public static MicroSmartExpansionModuleType GetMicroSmartExpansionModuleTypeForPIDModule(string moduleTypeString)
        {
            // Defaults to FC6A_F2MRx, so any unrecognised name comes back as the F2MR family
            // rather than a 'none' value. This includes a name in different letter case, because
            // no upper-casing is done here.
            MicroSmartExpansionModuleType moduleType = MicroSmartExpansionModuleType.FC6A_F2MRx;
            switch (moduleTypeString)
            {
                case "FC6A-F2M1":
                case "FC6A-F2M4":
                    moduleType = MicroSmartExpansionModuleType.FC6A_F2Mx;
                    break;
                case "FC6A-F2MR1":
                case "FC6A-F2MR4":
                    moduleType = MicroSmartExpansionModuleType.FC6A_F2MRx;
                    break;
            }

            return moduleType;
        }
        /// <summary>
        /// To get PID Expansion module name from MicroSmart Expansion Module Type
        /// </summary>
        /// <param name="moduleType">MicroSmartExpansionModuleType</param>
        /// <param name="terminalType">FC6AExpansionModuleTerminalType</param>
        /// <returns>PID module name</returns>
        public static string GetPIDModuleNameFromMicroSmartExpansionModuleType(MicroSmartExpansionModuleType moduleType, FC6AExpansionModuleTerminalType terminalType)
        {
            string moduleString = string.Empty;
            // Inverse of GetMicroSmartExpansionModuleTypeForPIDModule. RemovableScrew picks the
            // name ending in 1, and any other terminal value picks the one ending in 4:
            // (FC6A_F2Mx, PushIn) gives "FC6A-F2M4". An enum value that is not listed gives an
            // empty string.
            switch (moduleType)
            {
                case MicroSmartExpansionModuleType.FC6A_F2MRx:
                    moduleString = (FC6AExpansionModuleTerminalType.RemovableScrew == terminalType ? "FC6A-F2MR1" : "FC6A-F2MR4");
                    break;
                case MicroSmartExpansionModuleType.FC6A_F2Mx:
                    moduleString = (FC6AExpansionModuleTerminalType.RemovableScrew == terminalType ? "FC6A-F2M1" : "FC6A-F2M4");
                    break;
            }
            return moduleString;
        }
        /// <summary>
        /// To Get Expansion Module Type For Digital Module
        /// </summary>
        /// <param name="moduleTypeString">Digital Module type</param>
        /// <returns>print module type</returns>
        public static FC6AExpansionModuleType GetExpansionModuleTypeForDigitalModule(string moduleTypeString)
        {
            // Collapses many digital model names into coarse categories by point count and
            // direction. The 16-point relay and both kinds of 16-point transistor output model all
            // become DIGITAL_16OUTPUT, so the terminal and output kind are not kept. Names are
            // upper-cased first, and unknown names give NO_MODULE.
            FC6AExpansionModuleType moduleType = FC6AExpansionModuleType.NO_MODULE;
            switch (moduleTypeString.ToUpperInvariant())
            {
                case "FC6A-N16B1":
                case "FC6A-N16B3":
                case "FC6A-N16B4":
                    moduleType = FC6AExpansionModuleType.DIGITAL_16INPUT;
                    break;
                case "FC6A-R161":
                case "FC6A-R164":
                case "FC6A-T16K1":
                case "FC6A-T16K3":
                case "FC6A-T16K4":
                case "FC6A-T16P1":
                case "FC6A-T16P3":
                case "FC6A-T16P4":
                    moduleType = FC6AExpansionModuleType.DIGITAL_16OUTPUT;
                    break;
                case "FC6A-N32B3":
                    moduleType = FC6AExpansionModuleType.DIGITAL_32INPUT;
                    break;
                case "FC6A-T32P3":
                case "FC6A-T32K3":
                    moduleType = FC6AExpansionModuleType.DIGITAL_32OUTPUT;
                    break;
                case "FC6A-N08B1":
                case "FC6A-N08B4":
                case "FC6A-N08A11":
                case "FC6A-N08A14":
                    moduleType = FC6AExpansionModuleType.DIGITAL_8INPUT;
                    break;
                case "FC6A-T08K1":
                case "FC6A-T08K4":
                case "FC6A-T08P1":
                case "FC6A-T08P4":
                case "FC6A-R081":
                case "FC6A-R084":
                    moduleType = FC6AExpansionModuleType.DIGITAL_8OUTPUT;
                    break;
                case "FC6A-M08BR1":
                case "FC6A-M08BR4":
                    moduleType = FC6AExpansionModuleType.DIGITAL_4INPUT4OUTPUT;
                    break;
                case "FC6A-M24BR1":
                case "FC6A-M24BR4":
                    moduleType = FC6AExpansionModuleType.DIGITAL_16INPUT8OUTPUT;
                    break;
            }

            return moduleType;
        }
        /// <summary>
        /// To Get Digital Module TypeData
        /// </summary>
        /// <param name="moduleTypeString">Digital Module type</param>
        /// <returns>print module type</returns>
        public static FC6ADigitalIOModuleType GetDigitalModuleTypeData(string moduleTypeString)
        {
            // Unlike GetExpansionModuleTypeForDigitalModule, this switch is case-sensitive and
            // keeps finer types. The names ending in 1 and 4 share one value ("FC6A-N16B1" and
            // "FC6A-N16B4" both give FC6A_N16Bx), while the names ending in 3 get values of their
            // own. Unmatched names return NO_MODULE.
            var FC6ADigitalIOModuleTypeData = FC6ADigitalIOModuleType.NO_MODULE;

            switch (moduleTypeString)
            {
                case "FC6A-N08B1":
                    FC6ADigitalIOModuleTypeData = FC6ADigitalIOModuleType.FC6A_N08Bx;
                    break;
                case "FC6A-N16B1":
                    FC6ADigitalIOModuleTypeData = FC6ADigitalIOModuleType.FC6A_N16Bx;
                    break;
                case "FC6A-N16B3":
                    FC6ADigitalIOModuleTypeData = FC6ADigitalIOModuleType.FC6A_N16B3;
                    break;
                case "FC6A-R161":
                    FC6ADigitalIOModuleTypeData = FC6ADigitalIOModuleType.FC6A_R16x;
                    break;
                case "FC6A-T16K1":
                    FC6ADigitalIOModuleTypeData = FC6ADigitalIOModuleType.FC6A_T16Kx;
                    break;
                case "FC6A-T16K3":
                    FC6ADigitalIOModuleTypeData = FC6ADigitalIOModuleType.FC6A_T16K3;
                    break;
                case "FC6A-T16P1":
                    FC6ADigitalIOModuleTypeData = FC6ADigitalIOModuleType.FC6A_T16Px;
                    break;
                case "FC6A-T16P3":
                    FC6ADigitalIOModuleTypeData = FC6ADigitalIOModuleType.FC6A_T16P3;
                    break;
                case "FC6A-N32B3":
                    FC6ADigitalIOModuleTypeData = FC6ADigitalIOModuleType.FC6A_N32B3;
                    break;
                case "FC6A-T32P3":
                    FC6ADigitalIOModuleTypeData = FC6ADigitalIOModuleType.FC6A_T32P3;
                    break;
                case "FC6A-T32K3":
                    FC6ADigitalIOModuleTypeData = FC6ADigitalIOModuleType.FC6A_T32K3;
                    break;
                case "FC6A-N08A11":
                    FC6ADigitalIOModuleTypeData = FC6ADigitalIOModuleType.FC6A_N08A1x;
                    break;
                case "FC6A-T08P1":
                    FC6ADigitalIOModuleTypeData = FC6ADigitalIOModuleType.FC6A_T08Px;
                    break;
                case "FC6A-T08K1":
                    FC6ADigitalIOModuleTypeData = FC6ADigitalIOModuleType.FC6A_T08Kx;
                    break;
                case "FC6A-R081":
                    FC6ADigitalIOModuleTypeData = FC6ADigitalIOModuleType.FC6A_R08x;
                    break;
                case "FC6A-M08BR1":
                    FC6ADigitalIOModuleTypeData = FC6ADigitalIOModuleType.FC6A_M08BRx;
                    break;
                case "FC6A-M24BR1":
                    FC6ADigitalIOModuleTypeData = FC6ADigitalIOModuleType.FC6A_M24BRx;
                    break;
                case "FC6A-N08B4":
                    FC6ADigitalIOModuleTypeData = FC6ADigitalIOModuleType.FC6A_N08Bx;
                    break;
                case "FC6A-N16B4":
                    FC6ADigitalIOModuleTypeData = FC6ADigitalIOModuleType.FC6A_N16Bx;
                    break;
                case "FC6A-N08A14":
                    FC6ADigitalIOModuleTypeData = FC6ADigitalIOModuleType.FC6A_N08A1x;
                    break;
                case "FC6A-R084":
                    FC6ADigitalIOModuleTypeData = FC6ADigitalIOModuleType.FC6A_R08x;
                    break;
                case "FC6A-R164":
                    FC6ADigitalIOModuleTypeData = FC6ADigitalIOModuleType.FC6A_R16x;
                    break;
                case "FC6A-T08P4":
                    FC6ADigitalIOModuleTypeData = FC6ADigitalIOModuleType.FC6A_T08Px;
                    break;
                case "FC6A-T16P4":
                    FC6ADigitalIOModuleTypeData = FC6ADigitalIOModuleType.FC6A_T16Px;
                    break;
                case "FC6A-T08K4":
                    FC6ADigitalIOModuleTypeData = FC6ADigitalIOModuleType.FC6A_T08Kx;
                    break;
                case "FC6A-T16K4":
                    FC6ADigitalIOModuleTypeData = FC6ADigitalIOModuleType.FC6A_T16Kx;
                    break;
                case "FC6A-M08BR4":
                    FC6ADigitalIOModuleTypeData = FC6ADigitalIOModuleType.FC6A_M08BRx;
                    break;
                case "FC6A-M24BR4":
                    FC6ADigitalIOModuleTypeData = FC6ADigitalIOModuleType.FC6A_M24BRx;
                    break;
            }
            return FC6ADigitalIOModuleTypeData;
        }
        /// <summary>
        /// To Get Expansion Module Type For Communication
        /// </summary>
        /// <param name="moduleTypeString">Communication type</param>
        /// <returns>print module type</returns>
        public static FC6AExpansionModuleType GetExpansionModuleTypeForCommunicationModule(string moduleTypeString)
        {
            // Only the two serial interface names are recognised, in any letter case; everything
            // else, including the expansion and booster interface names, gives NO_MODULE.
            FC6AExpansionModuleType moduleType = FC6AExpansionModuleType.NO_MODULE;
            switch (moduleTypeString.ToUpperInvariant())
            {
                case "FC6A-SIF52":
                case "FC6A-SIF524":
                    moduleType = FC6AExpansionModuleType.COMM_FC6ASIF52x;
                    break;
            }
            
            return moduleType;
        }
        /// <summary>
        /// To Get Expansion Module Type For Safety relay module
        /// </summary>
        /// <param name="moduleTypeString">Safety relay module type</param>
        /// <returns>print module type</returns>
        public static FC6AExpansionModuleType GetExpansionModuleTypeForSafetyRelayModule(string moduleTypeString)
        {
            // A single model name maps to the safety relay category. IsSafetyRelayModule(string)
            // and IsExpansionModule(string) depend on the NO_MODULE result for every other name.
            FC6AExpansionModuleType moduleType = FC6AExpansionModuleType.NO_MODULE;
            switch (moduleTypeString.ToUpperInvariant())
            {
                case "FC6A-SAK64":
                    moduleType = FC6AExpansionModuleType.SAFETY_RELAY_MODULE_FC6ASAK6x;
                    break;
            }

            return moduleType;
        }

        #region Analog Module Type Init
        /// <summary>
        /// Lookup from (analog category, terminal type) to model name. It starts out null, so each
        /// method that reads it calls InitializeTblAnalogModuleType first; once built, the same
        /// table is reused by later calls.
        /// </summary>
        private static Dictionary<Tuple<FC6AExpansionModuleType, FC6AExpansionModuleTerminalType>, string> tblAnalogModuleType = null;
        ///<summary>
        /// Initializes Analog Module Type Table
        ///</summary>
        private static void InitializeTblAnalogModuleType()
        {
            // Once built, the table is kept as it is; without this check every call would replace
            // it with a freshly built copy.
            if (null != tblAnalogModuleType)
            {
                return;
            }
            // Each of the twelve categories has exactly one RemovableScrew and one PushIn entry,
            // with the screw name carrying 1 and the push-in name 4 in the same position. That
            // makes both the key lookup and the reverse search by name unambiguous.
            tblAnalogModuleType = new Dictionary<Tuple<FC6AExpansionModuleType, FC6AExpansionModuleTerminalType>, string>();

            tblAnalogModuleType.Add(Tuple.Create(FC6AExpansionModuleType.ANALOG_FC6AJ2Cx, FC6AExpansionModuleTerminalType.RemovableScrew), "FC6A-J2C1");
            tblAnalogModuleType.Add(Tuple.Create(FC6AExpansionModuleType.ANALOG_FC6AJ2Cx, FC6AExpansionModuleTerminalType.PushIn), "FC6A-J2C4");
            tblAnalogModuleType.Add(Tuple.Create(FC6AExpansionModuleType.ANALOG_FC6AJ4Ax, FC6AExpansionModuleTerminalType.RemovableScrew), "FC6A-J4A1");
            tblAnalogModuleType.Add(Tuple.Create(FC6AExpansionModuleType.ANALOG_FC6AJ4Ax, FC6AExpansionModuleTerminalType.PushIn), "FC6A-J4A4");
            tblAnalogModuleType.Add(Tuple.Create(FC6AExpansionModuleType.ANALOG_FC6AJ8Ax, FC6AExpansionModuleTerminalType.RemovableScrew), "FC6A-J8A1");
            tblAnalogModuleType.Add(Tuple.Create(FC6AExpansionModuleType.ANALOG_FC6AJ8Ax, FC6AExpansionModuleTerminalType.PushIn), "FC6A-J8A4");
            tblAnalogModuleType.Add(Tuple.Create(FC6AExpansionModuleType.ANALOG_FC6AK2Ax, FC6AExpansionModuleTerminalType.RemovableScrew), "FC6A-K2A1");
            tblAnalogModuleType.Add(Tuple.Create(FC6AExpansionModuleType.ANALOG_FC6AK2Ax, FC6AExpansionModuleTerminalType.PushIn), "FC6A-K2A4");
            tblAnalogModuleType.Add(Tuple.Create(FC6AExpansionModuleType.ANALOG_FC6AK4Ax, FC6AExpansionModuleTerminalType.RemovableScrew), "FC6A-K4A1");
            tblAnalogModuleType.Add(Tuple.Create(FC6AExpansionModuleType.ANALOG_FC6AK4Ax, FC6AExpansionModuleTerminalType.PushIn), "FC6A-K4A4");
            tblAnalogModuleType.Add(Tuple.Create(FC6AExpansionModuleType.ANALOG_FC6AL06Ax, FC6AExpansionModuleTerminalType.RemovableScrew), "FC6A-L06A1");
            tblAnalogModuleType.Add(Tuple.Create(FC6AExpansionModuleType.ANALOG_FC6AL06Ax, FC6AExpansionModuleTerminalType.PushIn), "FC6A-L06A4");
            tblAnalogModuleType.Add(Tuple.Create(FC6AExpansionModuleType.ANALOG_FC6AL03CNx, FC6AExpansionModuleTerminalType.RemovableScrew), "FC6A-L03CN1");
            tblAnalogModuleType.Add(Tuple.Create(FC6AExpansionModuleType.ANALOG_FC6AL03CNx, FC6AExpansionModuleTerminalType.PushIn), "FC6A-L03CN4");
            tblAnalogModuleType.Add(Tuple.Create(FC6AExpansionModuleType.ANALOG_FC6AJ4CNx, FC6AExpansionModuleTerminalType.RemovableScrew), "FC6A-J4CN1");
            tblAnalogModuleType.Add(Tuple.Create(FC6AExpansionModuleType.ANALOG_FC6AJ4CNx, FC6AExpansionModuleTerminalType.PushIn), "FC6A-J4CN4");
            tblAnalogModuleType.Add(Tuple.Create(FC6AExpansionModuleType.ANALOG_FC6AJ8CUx, FC6AExpansionModuleTerminalType.RemovableScrew), "FC6A-J8CU1");
            tblAnalogModuleType.Add(Tuple.Create(FC6AExpansionModuleType.ANALOG_FC6AJ8CUx, FC6AExpansionModuleTerminalType.PushIn), "FC6A-J8CU4");
            tblAnalogModuleType.Add(Tuple.Create(FC6AExpansionModuleType.ANALOG_FC6AF2Mx, FC6AExpansionModuleTerminalType.RemovableScrew), "FC6A-F2M1");
            tblAnalogModuleType.Add(Tuple.Create(FC6AExpansionModuleType.ANALOG_FC6AF2Mx, FC6AExpansionModuleTerminalType.PushIn), "FC6A-F2M4");
            tblAnalogModuleType.Add(Tuple.Create(FC6AExpansionModuleType.ANALOG_FC6AF2MRx, FC6AExpansionModuleTerminalType.RemovableScrew), "FC6A-F2MR1");
            tblAnalogModuleType.Add(Tuple.Create(FC6AExpansionModuleType.ANALOG_FC6AF2MRx, FC6AExpansionModuleTerminalType.PushIn), "FC6A-F2MR4");
            tblAnalogModuleType.Add(Tuple.Create(FC6AExpansionModuleType.ANALOG_FC6AJ4CHxY, FC6AExpansionModuleTerminalType.RemovableScrew), "FC6A-J4CH1Y");
            tblAnalogModuleType.Add(Tuple.Create(FC6AExpansionModuleType.ANALOG_FC6AJ4CHxY, FC6AExpansionModuleTerminalType.PushIn), "FC6A-J4CH4Y");
        }
        #endregion

        #region Digital Module Type Init
        /// <summary>
        /// Lookup from (digital type, terminal type) to model name, built lazily by
        /// InitializeTblDigitalModuleType in the same way as the analog table.
        /// </summary>
        private static Dictionary<Tuple<FC6ADigitalIOModuleType, FC6AExpansionModuleTerminalType>, string> tblDigitalModuleType = null;
        ///<summary>
        /// Initializes Digital Module Type Table
        ///</summary>
        private static void InitializeTblDigitalModuleType()
        {
            if (null != tblDigitalModuleType)
            {
                return;
            }
            // Types ending in 3, such as FC6A_N16B3 and FC6A_T32K3, have only a RemovableScrew
            // entry, so asking for their PushIn name returns an empty string from
            // SetExpansionModuleTypeForDigitalModule.
            tblDigitalModuleType = new Dictionary<Tuple<FC6ADigitalIOModuleType, FC6AExpansionModuleTerminalType>, string>();
            tblDigitalModuleType.Add(Tuple.Create(FC6ADigitalIOModuleType.FC6A_N08Bx, FC6AExpansionModuleTerminalType.RemovableScrew), "FC6A-N08B1");
            tblDigitalModuleType.Add(Tuple.Create(FC6ADigitalIOModuleType.FC6A_N08Bx, FC6AExpansionModuleTerminalType.PushIn), "FC6A-N08B4");
            tblDigitalModuleType.Add(Tuple.Create(FC6ADigitalIOModuleType.FC6A_N16Bx, FC6AExpansionModuleTerminalType.RemovableScrew), "FC6A-N16B1");
            tblDigitalModuleType.Add(Tuple.Create(FC6ADigitalIOModuleType.FC6A_N16Bx, FC6AExpansionModuleTerminalType.PushIn), "FC6A-N16B4");
            tblDigitalModuleType.Add(Tuple.Create(FC6ADigitalIOModuleType.FC6A_N16B3, FC6AExpansionModuleTerminalType.RemovableScrew), "FC6A-N16B3");
            tblDigitalModuleType.Add(Tuple.Create(FC6ADigitalIOModuleType.FC6A_N32B3, FC6AExpansionModuleTerminalType.RemovableScrew), "FC6A-N32B3");
            tblDigitalModuleType.Add(Tuple.Create(FC6ADigitalIOModuleType.FC6A_R08x, FC6AExpansionModuleTerminalType.RemovableScrew), "FC6A-R081");
            tblDigitalModuleType.Add(Tuple.Create(FC6ADigitalIOModuleType.FC6A_R08x, FC6AExpansionModuleTerminalType.PushIn), "FC6A-R084");
            tblDigitalModuleType.Add(Tuple.Create(FC6ADigitalIOModuleType.FC6A_R16x, FC6AExpansionModuleTerminalType.RemovableScrew), "FC6A-R161");
            tblDigitalModuleType.Add(Tuple.Create(FC6ADigitalIOModuleType.FC6A_R16x, FC6AExpansionModuleTerminalType.PushIn), "FC6A-R164");
            tblDigitalModuleType.Add(Tuple.Create(FC6ADigitalIOModuleType.FC6A_T08Px, FC6AExpansionModuleTerminalType.RemovableScrew), "FC6A-T08P1");
            tblDigitalModuleType.Add(Tuple.Create(FC6ADigitalIOModuleType.FC6A_T08Px, FC6AExpansionModuleTerminalType.PushIn), "FC6A-T08P4");
            tblDigitalModuleType.Add(Tuple.Create(FC6ADigitalIOModuleType.FC6A_T16Px, FC6AExpansionModuleTerminalType.RemovableScrew), "FC6A-T16P1");
            tblDigitalModuleType.Add(Tuple.Create(FC6ADigitalIOModuleType.FC6A_T16Px, FC6AExpansionModuleTerminalType.PushIn), "FC6A-T16P4");
            tblDigitalModuleType.Add(Tuple.Create(FC6ADigitalIOModuleType.FC6A_T16P3, FC6AExpansionModuleTerminalType.RemovableScrew), "FC6A-T16P3");
            tblDigitalModuleType.Add(Tuple.Create(FC6ADigitalIOModuleType.FC6A_T32P3, FC6AExpansionModuleTerminalType.RemovableScrew), "FC6A-T32P3");
            tblDigitalModuleType.Add(Tuple.Create(FC6ADigitalIOModuleType.FC6A_M08BRx, FC6AExpansionModuleTerminalType.RemovableScrew), "FC6A-M08BR1");
            tblDigitalModuleType.Add(Tuple.Create(FC6ADigitalIOModuleType.FC6A_M08BRx, FC6AExpansionModuleTerminalType.PushIn), "FC6A-M08BR4");
            tblDigitalModuleType.Add(Tuple.Create(FC6ADigitalIOModuleType.FC6A_M24BRx, FC6AExpansionModuleTerminalType.RemovableScrew), "FC6A-M24BR1");
            tblDigitalModuleType.Add(Tuple.Create(FC6ADigitalIOModuleType.FC6A_M24BRx, FC6AExpansionModuleTerminalType.PushIn), "FC6A-M24BR4");
            tblDigitalModuleType.Add(Tuple.Create(FC6ADigitalIOModuleType.FC6A_T08Kx, FC6AExpansionModuleTerminalType.RemovableScrew), "FC6A-T08K1");
            tblDigitalModuleType.Add(Tuple.Create(FC6ADigitalIOModuleType.FC6A_T08Kx, FC6AExpansionModuleTerminalType.PushIn), "FC6A-T08K4");
            tblDigitalModuleType.Add(Tuple.Create(FC6ADigitalIOModuleType.FC6A_T16Kx, FC6AExpansionModuleTerminalType.RemovableScrew), "FC6A-T16K1");
            tblDigitalModuleType.Add(Tuple.Create(FC6ADigitalIOModuleType.FC6A_T16Kx, FC6AExpansionModuleTerminalType.PushIn), "FC6A-T16K4");
            tblDigitalModuleType.Add(Tuple.Create(FC6ADigitalIOModuleType.FC6A_T16K3, FC6AExpansionModuleTerminalType.RemovableScrew), "FC6A-T16K3");
            tblDigitalModuleType.Add(Tuple.Create(FC6ADigitalIOModuleType.FC6A_T32K3, FC6AExpansionModuleTerminalType.RemovableScrew), "FC6A-T32K3");
            tblDigitalModuleType.Add(Tuple.Create(FC6ADigitalIOModuleType.FC6A_N08A1x, FC6AExpansionModuleTerminalType.RemovableScrew), "FC6A-N08A11");
            tblDigitalModuleType.Add(Tuple.Create(FC6ADigitalIOModuleType.FC6A_N08A1x, FC6AExpansionModuleTerminalType.PushIn), "FC6A-N08A14");
        }
        #endregion
        /// <summary>
        /// To Set Expansion Module Type For Digital Module
        /// </summary>
        /// <param name="moduleType">Digital module type</param>
        /// <param name="terminalType">Digital module terminal type</param>
        /// <returns>Print digital module name</returns>
        public static string SetExpansionModuleTypeForDigitalModule(FC6ADigitalIOModuleType moduleType, FC6AExpansionModuleTerminalType terminalType)
        {
            // Despite the 'Set' name, this changes nothing. It returns the model name for the
            // pair, e.g. (FC6A_R16x, PushIn) gives "FC6A-R164", or an empty string when the pair
            // is absent. The table must be built first, hence the initializer call.
            InitializeTblDigitalModuleType();
            string moduleString = string.Empty;
            // Tuple equality compares both items by value, so a fresh tuple finds the key stored
            // during initialization.
            var tuple = Tuple.Create(moduleType, terminalType);
            if(tblDigitalModuleType.ContainsKey(tuple))
            {
               moduleString = tblDigitalModuleType[tuple];
            }
            return moduleString;
        }
       
        /// <summary>
        /// To Set Expansion Module Type For Analog PID Module
        /// </summary>
        /// <param name="moduleType">Analog module type</param>
        /// <param name="terminalType">Analog module terminal type</param>
        /// <returns>Print analog module name</returns>
        public static string SetExpansionModuleTypeForAnalogPIDModule(FC6AExpansionModuleType moduleType, FC6AExpansionModuleTerminalType terminalType)
        {
            // Works like SetExpansionModuleTypeForDigitalModule, but on the analog table;
            // GetAnalogModuleNameOfRemovableScrewType uses it to switch a name to its screw
            // variant.
            InitializeTblAnalogModuleType();
            string moduleString = string.Empty;
            var tuple = Tuple.Create(moduleType, terminalType);
            if(tblAnalogModuleType.ContainsKey(tuple))
            {
               moduleString = tblAnalogModuleType[tuple];
            }
            return moduleString;
        }
        /// <summary>
        /// To Set Expansion Module Type For Com. Module
        /// </summary>
        /// <param name="moduleType">Communication module type</param>
        /// <param name="terminalType">Communication module terminal type</param>
        /// <returns>Print communication module name</returns>
        public static string SetExpansionModuleTypeForComunicationModule(FC6AExpansionModuleType moduleType, FC6AExpansionModuleTerminalType terminalType)
        {
            // Returns the serial interface name for the terminal type. Any other category, or a
            // terminal value that is neither RemovableScrew nor PushIn, gives an empty string.
            string moduleString = string.Empty;
            switch (moduleType)
            {
                case FC6AExpansionModuleType.COMM_FC6ASIF52x:
                    if (FC6AExpansionModuleTerminalType.RemovableScrew == terminalType)
                    {
                        moduleString = "FC6A-SIF52";
                    }
                    else if (FC6AExpansionModuleTerminalType.PushIn == terminalType)
                    {
                        moduleString = "FC6A-SIF524";
                    }
                    break;
            }

            return moduleString;
        }
        /// <summary>
        /// To Set Expansion Module Type For Expansion module
        /// </summary>
        /// <param name="moduleType">Slave module type</param>
        /// <param name="terminalType">Slave module terminal type</param>
        /// <returns>Print slave module name</returns>
        public static string SetExpansionModuleTypeForSlaveModule(FC6AExpansionModuleType moduleType, FC6AExpansionModuleTerminalType terminalType)
        {
            // Same pattern as the communication case, here for the slave interface category
            // INTERFACE_FC6AEXM1Sx; GetTerminalTypeForSlaveModule is its inverse.
            string moduleString = string.Empty;
            switch (moduleType)
            {
                case FC6AExpansionModuleType.INTERFACE_FC6AEXM1Sx:
                    if (FC6AExpansionModuleTerminalType.RemovableScrew == terminalType)
                    {
                        moduleString = "FC6A-EXM1S";
                    }
                    else if (FC6AExpansionModuleTerminalType.PushIn == terminalType)
                    {
                        moduleString = "FC6A-EXM1S4";
                    }
                    break;
            }
            return moduleString;
        }
        /// <summary>
        /// To Set Expansion Module Type For Expansion module
        /// </summary>
        /// <param name="moduleType">Booster module type</param>
        /// <param name="terminalType">Booster module terminal type</param>
        /// <returns>Print booster module name</returns>
        public static string SetExpansionModuleTypeForBoosterModule(FC6AExpansionModuleType moduleType, FC6AExpansionModuleTerminalType terminalType)
        {
            // Same pattern for the booster category INTERFACE_FC6AEXM2x;
            // GetTerminalTypeForBoosterModule and IsExpansionBoosterModule recognise both names it
            // can return.
            string moduleString = string.Empty;
            switch (moduleType)
            {
                case FC6AExpansionModuleType.INTERFACE_FC6AEXM2x:
                    if (FC6AExpansionModuleTerminalType.RemovableScrew == terminalType)
                    {
                        moduleString = "FC6A-EXM2";
                    }
                    else if (FC6AExpansionModuleTerminalType.PushIn == terminalType)
                    {
                        moduleString = "FC6A-EXM24";
                    }
                    break;
            }

            return moduleString;
        }
        /// <summary>
        /// To Set Expansion Module Type For Safety relay module
        /// </summary>
        /// <param name="moduleType">Safety relay module type</param>
        /// <returns>Print Safety relay module name</returns>
        public static string SetExpansionModuleTypeForSafetyRelayModule(FC6AExpansionModuleType moduleType)
        {
            // Only one name exists for the safety relay category, so no terminal type is taken;
            // GetTerminalTypeForSafetyRelayModule reports PushIn for that name.
            string moduleString = string.Empty;
            switch (moduleType)
            {
                case FC6AExpansionModuleType.SAFETY_RELAY_MODULE_FC6ASAK6x:
                        moduleString = "FC6A-SAK64";
                    break;
            }

            return moduleString;
        }
        /// <summary>
        /// To Get Terminal Type For Analog PID Module
        /// </summary>
        /// <param name="moduleName">Analog/PID module name</param>
        /// <returns>print Analog/PID module terminal type</returns>
        public static FC6AExpansionModuleTerminalType GetTerminalTypeForAnalogPIDModule(string moduleName)
        {
            // Reverse lookup by value: ContainsValue and First each scan the whole table, and the
            // matching key's second item is the terminal type, so "FC6A-K2A4" gives PushIn. Names
            // not in the table fall back to RemovableScrew.
            InitializeTblAnalogModuleType();
            FC6AExpansionModuleTerminalType moduleType = FC6AExpansionModuleTerminalType.RemovableScrew;
            // The ContainsValue check guards First, which throws InvalidOperationException when no
            // entry matches.
            if(tblAnalogModuleType.ContainsValue(moduleName))
            {
                moduleType = tblAnalogModuleType.First(item => item.Value == moduleName).Key.Item2;
            }
            return moduleType;
        }
        /// <summary>
        /// To Get Terminal Type For Digital Module
        /// </summary>
        /// <param name="moduleName">Digital module name</param>
        /// <returns>print Digital module terminal type</returns>
        public static FC6AExpansionModuleTerminalType GetTerminalTypeForDigitalModule(string moduleName)
        {
            // Same reverse search, over the digital table; the names ending in 3 come back as
            // RemovableScrew because that is their only entry.
            InitializeTblDigitalModuleType();
            FC6AExpansionModuleTerminalType moduleType = FC6AExpansionModuleTerminalType.RemovableScrew;
            if(tblDigitalModuleType.ContainsValue(moduleName))
            {
                moduleType = tblDigitalModuleType.First(item => item.Value == moduleName).Key.Item2;
            }
            return moduleType;
        }
        /// <summary>
        /// To Get Terminal Type For Communication Module
        /// </summary>
        /// <param name="moduleName">Communication module name</param>
        /// <returns>print communication module terminal type</returns>
        public static FC6AExpansionModuleTerminalType GetTerminalTypeForCommunicationModule(string moduleName)
        {
            // Exact, case-sensitive match on the two serial interface names; any other name
            // returns the RemovableScrew default.
            FC6AExpansionModuleTerminalType moduleType = FC6AExpansionModuleTerminalType.RemovableScrew;

            switch (moduleName)
            {
                case "FC6A-SIF52":
                    moduleType = FC6AExpansionModuleTerminalType.RemovableScrew;
                    break;
                case "FC6A-SIF524":
                    moduleType = FC6AExpansionModuleTerminalType.PushIn;
                    break;
            }
            return moduleType;
        }

        /// <summary>
        /// To Get Terminal Type For Expansion Slave Module
        /// </summary>
        /// <param name="moduleName">Expansion Slave module name</param>
        /// <returns>print Slave module terminal type</returns>
        public static FC6AExpansionModuleTerminalType GetTerminalTypeForSlaveModule(string moduleName)
        {
            // Inverse of SetExpansionModuleTypeForSlaveModule; names other than the two listed
            // return RemovableScrew.
            FC6AExpansionModuleTerminalType moduleType = FC6AExpansionModuleTerminalType.RemovableScrew;

            switch (moduleName)
            {
                case "FC6A-EXM1S":
                    moduleType = FC6AExpansionModuleTerminalType.RemovableScrew;
                    break;
                case "FC6A-EXM1S4":
                    moduleType = FC6AExpansionModuleTerminalType.PushIn;
                    break;
            }
            return moduleType;
        }
        /// <summary>
        /// To Get Terminal Type For Expansion Booster Module
        /// </summary>
        /// <param name="moduleName">Expansion Booster module name</param>
        /// <returns>print Booster module terminal type</returns>
        public static FC6AExpansionModuleTerminalType GetTerminalTypeForBoosterModule(string moduleName)
        {
            // Inverse of SetExpansionModuleTypeForBoosterModule; names other than the two listed
            // return RemovableScrew.
            FC6AExpansionModuleTerminalType moduleType = FC6AExpansionModuleTerminalType.RemovableScrew;

            switch (moduleName)
            {
                case "FC6A-EXM2":
                    moduleType = FC6AExpansionModuleTerminalType.RemovableScrew;
                    break;
                case "FC6A-EXM24":
                    moduleType = FC6AExpansionModuleTerminalType.PushIn;
                    break;
            }
            return moduleType;
        }
        /// <summary>
        /// To Get Terminal Type For Safety relay Module
        /// </summary>
        /// <param name="moduleName">Safety relay module name</param>
        /// <returns>print Safety relay module terminal type</returns>
        public static FC6AExpansionModuleTerminalType GetTerminalTypeForSafetyRelayModule(string moduleName)
        {
            // The name is not examined: every call returns PushIn, matching the single name that
            // SetExpansionModuleTypeForSafetyRelayModule produces.
            return FC6AExpansionModuleTerminalType.PushIn;
        }
        /// <summary>
        /// To Set Cartridge Type
        /// </summary>
        /// <param name="type">cartridge module type</param>
        /// <param name="dioType">Digital module type</param>
        /// <returns>print cartridge name</returns>
        public static string SetCartridgeType(FC6ACartridgeType type, byte dioType = 0xff)
        {
            // Despite the 'Set' name, this only builds a model name from the cartridge type. For
            // the three digital cartridge types the name also depends on dioType. Its default of
            // 0xff matches none of the tested values, so those types give an empty string unless a
            // matching dioType is passed. RetriveExpansionInfoFromFASData passes byte 2 of each
            // cartridge settings array.
            string typeString = string.Empty;

            switch (type)
            {
                case FC6ACartridgeType.FC6A_PJ2A:
                    typeString = "FC6A-PJ2A";
                    break;
                case FC6ACartridgeType.FC6A_PJ2CP:
                    typeString = "FC6A-PJ2CP";
                    break;
                case FC6ACartridgeType.FC6A_PK2AV:
                    typeString = "FC6A-PK2AV";
                    break;
                case FC6ACartridgeType.FC6A_PK2AW:
                    typeString = "FC6A-PK2AW";
                    break;
                case FC6ACartridgeType.FC6A_PC1:
                    typeString = "FC6A-PC1";
                    break;
                case FC6ACartridgeType.FC6A_PC3:
                    typeString = "FC6A-PC3";
                    break;
                case FC6ACartridgeType.FC6A_PC4:
                    typeString = "FC6A-PC4";
                    break;
                case FC6ACartridgeType.FC6A_PT4:
                    {
                        // dioType picks the variant: 1 gives "FC6A-PTK4", 2 gives "FC6A-PTS4", and
                        // anything else gives an empty string.
                        if (1 == dioType)
                            typeString = "FC6A-PTK4";
                        else if (2 == dioType)
                            typeString = "FC6A-PTS4";
                        else
                            typeString = string.Empty;
                        break;
                    }
                case FC6ACartridgeType.FC6A_PN4:
                    {
                        // Only dioType 0 yields a name for this type; other values give an empty
                        // string.
                        if (0 == dioType)
                            typeString = "FC6A-PN4";
                        else
                            typeString = string.Empty;
                        break;
                    }
                case FC6ACartridgeType.FC6A_PM4:
                    {
                        // dioType 3 gives "FC6A-PMK4", 4 gives "FC6A-PMS4", and other values give
                        // an empty string.
                        if (3 == dioType)
                            typeString = "FC6A-PMK4";
                        else if (4 == dioType)
                            typeString = "FC6A-PMS4";
                        else
                            typeString = string.Empty;
                        break;
                    }
                default:
                    {
                        // Unlisted cartridge types, NOT_USED among them, give an empty string;
                        // RetriveExpansionInfoFromFASData skips NOT_USED before calling here.
                        typeString = string.Empty;
                        break;
                    }

            }

            return typeString;
        }

        /// <summary>
        /// check whether CPU module
        /// </summary>
        /// <param name="moduleName">CPU module name</param>
        /// <returns>whether CPU module or not</returns>
        public static bool IsCPUModule(string moduleName)
        {
            // Exact, case-sensitive membership test against a fixed list of CPU model names. A
            // null name goes to default and returns false, as does a lower-case name. Nothing here
            // derives this list, dicCPUModuleTypeAndString or tableDetailsCPUNameLateralDimension
            // from one another, so adding a CPU model means editing each of them.
            bool value = false;
            switch (moduleName)
            {
                case "FC6A-C16K1CE":
                case "FC6A-C16K4CE":
                case "FC6A-C16K1DE":
                case "FC6A-C16K4DE":
                case "FC6A-C16P1CE":
                case "FC6A-C16P4CE":
                case "FC6A-C16P1DE":
                case "FC6A-C16P4DE":
                case "FC6A-C16R1AE":
                case "FC6A-C16R4AE":
                case "FC6A-C16R1CE":
                case "FC6A-C16R4CE":
                case "FC6A-C16R1DE":
                case "FC6A-C16R4DE":
                case "FC6A-C24K1CE":
                case "FC6A-C24K4CE":
                case "FC6A-C24P1CE":
                case "FC6A-C24P4CE":
                case "FC6A-C24R1AE":
                case "FC6A-C24R4AE":
                case "FC6A-C24R1CE":
                case "FC6A-C24R4CE":
                case "FC6A-C40K1CE":
                case "FC6A-C40K4CE":
                case "FC6A-C40K1DE":
                case "FC6A-C40K4DE":
                case "FC6A-C40P1CE":
                case "FC6A-C40P4CE":
                case "FC6A-C40P1DE":
                case "FC6A-C40P4DE":
                case "FC6A-C40R1AE":
                case "FC6A-C40R4AE":
                case "FC6A-C40R1CE":
                case "FC6A-C40R4CE":
                case "FC6A-C40R1DE":
                case "FC6A-C40R4DE":
                case "FC6B-C16K1C":
                case "FC6B-C16K4C":
                case "FC6B-C16P1C":
                case "FC6B-C16P4C":
                case "FC6B-C16R1A":
                case "FC6B-C16R4A":
                case "FC6B-C16R1C":
                case "FC6B-C16R4C":
                case "FC6B-C24K1C":
                case "FC6B-C24K4C":
                case "FC6B-C24P1C":
                case "FC6B-C24P4C":
                case "FC6B-C24R1A":
                case "FC6B-C24R4A":
                case "FC6B-C24R1C":
                case "FC6B-C24R4C":
                case "FC6B-C40K1C":
                case "FC6B-C40K4C":
                case "FC6B-C40P1C":
                case "FC6B-C40P4C":
                case "FC6B-C40R1A":
                case "FC6B-C40R4A":
                case "FC6B-C40R1C":
                case "FC6B-C40R4C":
                case "FC6A-C40K1CEJ":
                case "FC6A-C40K4CEJ":
                case "FC6A-C40K1DEJ":
                case "FC6A-C40K4DEJ":
                case "FC6A-C40P1CEJ":
                case "FC6A-C40P4CEJ":
                case "FC6A-C40P1DEJ":
                case "FC6A-C40P4DEJ":
                case "FC6A-C40R1AEJ":
                case "FC6A-C40R4AEJ":
                case "FC6A-C40R1CEJ":
                case "FC6A-C40R4CEJ":
                case "FC6A-C40R1DEJ":
                case "FC6A-C40R4DEJ":
                case "FC6A-D16R1CEE":
                case "FC6A-D16R4CEE":
                case "FC6A-D16P1CEE":
                case "FC6A-D16P4CEE":
                case "FC6A-D16K1CEE":
                case "FC6A-D16K4CEE":
                case "FC6A-D32P3CEE":
                case "FC6A-D32P4CEE":
                case "FC6A-D32K3CEE":
                case "FC6A-D32K4CEE":
                case "FC6B-D16R1C":
                case "FC6B-D16R4C":
                case "FC6B-D16P1C":
                case "FC6B-D16P4C":
                case "FC6B-D16K1C":
                case "FC6B-D16K4C":
                case "FC6B-D32P3C":
                case "FC6B-D32P4C":
                case "FC6B-D32K3C":
                case "FC6B-D32K4C":
                    value = true;
                    break;
                default:
                    break;
            }
            return value;
        }

        /// <summary>
        /// Default model name for each family, keyed by the family identifier with its x
        /// placeholder. Every value is the variant that the lookups above pair with PushIn:
        /// FC6A_J2Cx is "FC6A-J2C4", which tblAnalogModuleType holds under PushIn, and FC6A_SAK6x
        /// is the name GetTerminalTypeForSafetyRelayModule reports as PushIn.
        /// </summary>
        public struct DefaultModule
        {
            public const string FC6A_N08Bx = "FC6A-N08B4";
            public const string FC6A_N16Bx = "FC6A-N16B4";
            public const string FC6A_N08A1x = "FC6A-N08A14";
            public const string FC6A_R08x = "FC6A-R084";
            public const string FC6A_R16x = "FC6A-R164";
            public const string FC6A_T08Kx = "FC6A-T08K4";
            public const string FC6A_T16Kx = "FC6A-T16K4";
            public const string FC6A_T08Px = "FC6A-T08P4";
            public const string FC6A_T16Px = "FC6A-T16P4";
            public const string FC6A_M08BRx = "FC6A-M08BR4";
            public const string FC6A_M24BRx = "FC6A-M24BR4";

            public const string FC6A_J2Cx = "FC6A-J2C4";
            public const string FC6A_J4Ax = "FC6A-J4A4";
            public const string FC6A_J8Ax = "FC6A-J8A4";
            public const string FC6A_K2Ax = "FC6A-K2A4";
            public const string FC6A_K4Ax = "FC6A-K4A4";
            public const string FC6A_L06Ax = "FC6A-L06A4";
            public const string FC6A_L03CNx = "FC6A-L03CN4";
            public const string FC6A_J4CNx = "FC6A-J4CN4";
            public const string FC6A_J4CHxY = "FC6A-J4CH4Y";
            public const string FC6A_J8CUx = "FC6A-J8CU4";
            public const string FC6A_F2MRx = "FC6A-F2MR4";
            public const string FC6A_F2Mx = "FC6A-F2M4";
            public const string FC6A_SIF52x = "FC6A-SIF524";
            public const string FC6A_EXM2x = "FC6A-EXM24";
            public const string FC6A_EXM1Sx = "FC6A-EXM1S4";
            public const string FC6A_SAK6x = "FC6A-SAK64";
        }

        /// <summary>
        /// check whether analog module
        /// </summary>
        /// <param name="moduleType">expansion module type</param>
        /// <returns>whether analog module or not</returns>
        public static bool IsAnalogIOModule(FC6AExpansionModuleType moduleType)
        {
            // Category test on enum values. Both PID categories, ANALOG_FC6AF2Mx and
            // ANALOG_FC6AF2MRx, count as analog here, so IsPIDModule(FC6AExpansionModuleType)
            // selects a subset of these.
            bool value = false;
            switch (moduleType)
            {
                case FC6AExpansionModuleType.ANALOG_FC6AJ2Cx:
                case FC6AExpansionModuleType.ANALOG_FC6AJ4Ax:
                case FC6AExpansionModuleType.ANALOG_FC6AJ8Ax:
                case FC6AExpansionModuleType.ANALOG_FC6AK2Ax:
                case FC6AExpansionModuleType.ANALOG_FC6AK4Ax:
                case FC6AExpansionModuleType.ANALOG_FC6AL06Ax:
                case FC6AExpansionModuleType.ANALOG_FC6AL03CNx:
                case FC6AExpansionModuleType.ANALOG_FC6AJ4CNx:
                case FC6AExpansionModuleType.ANALOG_FC6AJ8CUx:
                case FC6AExpansionModuleType.ANALOG_FC6AF2Mx:
                case FC6AExpansionModuleType.ANALOG_FC6AF2MRx:
                case FC6AExpansionModuleType.ANALOG_FC6AJ4CHxY:
                    value = true;
                    break;
                default:
                    value = false;
                    break;
            }
            return value;
        }

        /// <summary>
        /// check whether analog module
        /// </summary>
        /// <param name="moduleName">expansion module name</param>
        /// <returns>whether analog module or not</returns>
        public static bool IsAnalogIOModule(string moduleName)
        {
            // Delegates to the name-to-category switch, so matching ignores letter case and a null
            // name throws from ToUpperInvariant.
            return (FC6AExpansionModuleType.NO_MODULE != GetExpansionModuleTypeForAnalogModule(moduleName)) ? true : false;
        }

        /// <summary>
        /// check whether digital module
        /// </summary>
        /// <param name="moduleType">expansion module type</param>
        /// <returns>whether digital module or not</returns>
        public static bool IsDigitalIOModule(FC6AExpansionModuleType moduleType)
        {
            // Accepts the eight coarse digital categories that
            // GetExpansionModuleTypeForDigitalModule can produce.
            bool value = false;
            switch (moduleType)
            {
                case FC6AExpansionModuleType.DIGITAL_16INPUT:
                case FC6AExpansionModuleType.DIGITAL_16OUTPUT:
                case FC6AExpansionModuleType.DIGITAL_32INPUT:
                case FC6AExpansionModuleType.DIGITAL_32OUTPUT:
                case FC6AExpansionModuleType.DIGITAL_8INPUT:
                case FC6AExpansionModuleType.DIGITAL_8OUTPUT:
                case FC6AExpansionModuleType.DIGITAL_4INPUT4OUTPUT:
                case FC6AExpansionModuleType.DIGITAL_16INPUT8OUTPUT:
                    value = true;
                    break;
                default:
                    value = false;
                    break;
            }
            return value;
        }

        /// <summary>
        /// check whether digital module
        /// </summary>
        /// <param name="moduleName">expansion module name</param>
        /// <returns>whether digital module or not</returns>
        public static bool IsDigitalIOModule(string moduleName)
        {
            // Same delegation pattern as IsAnalogIOModule(string), including the case-insensitive
            // match.
            return (FC6AExpansionModuleType.NO_MODULE != GetExpansionModuleTypeForDigitalModule(moduleName)) ? true : false;
        }

        /// <summary>
        /// check whether PID module
        /// </summary>
        /// <param name="moduleType">expansion module type</param>
        /// <returns>whether PID module or not</returns>
        public static bool IsPIDModule(FC6AExpansionModuleType moduleType)
        {
            // True only for the two PID categories; every path assigns value, so it needs no
            // initializer.
            bool value;
            switch (moduleType)
            {
                case FC6AExpansionModuleType.ANALOG_FC6AF2Mx:
                case FC6AExpansionModuleType.ANALOG_FC6AF2MRx:
                    value = true;
                    break;
                default:
                    value = false;
                    break;
            }
            return value;
        }
        /// <summary>
        /// check whether PID module.
        /// </summary>
        /// <param name="moduleName">name of expansion module</param>
        /// <returns>whether expansion module is PID module or not</returns>
        public static bool IsPIDModule(string moduleName)
        {
            // Case-sensitive check against the four PID model names; unlike
            // IsAnalogIOModule(string), it does not go through an upper-casing switch.
            bool value = false;
            switch (moduleName)
            {
                case "FC6A-F2MR1":
                case "FC6A-F2MR4":
                case "FC6A-F2M1":
                case "FC6A-F2M4":
                    value = true;
                    break;
                default:
                    value = false;
                    break;
            }
            return value;
        }

        /// <summary>
         /// check whether communication module
         /// </summary>
         /// <param name="moduleType">expansion module type</param>
         /// <returns>whether communication module or not</returns>
        public static bool IsCommunicationModule(FC6AExpansionModuleType moduleType)
        {
            // The serial interface category is the only communication category accepted.
            bool value = false;
            switch (moduleType)
            {
                case FC6AExpansionModuleType.COMM_FC6ASIF52x:
                    value = true;
                    break;
                default:
                    value = false;
                    break;
            }
            return value;
        }
        /// <summary>
        /// check whether expansion interface module.
        ///</summary>
        /// <returns>whether module is expansion interface module or not</returns>
        public static bool IsExpansionInterfaceModule(string moduleName)
        {
            // Expansion interface here means booster: any name IsExpansionBoosterModule accepts.
            // GetModuleCount(row, out left, out right) and both GetExpansionInterfaceModuleIndex
            // overloads use this check to find the booster on a line.
            return IsExpansionBoosterModule(moduleName);
        }
        
        
         /// <summary>
         /// check whether digital cartridge
         /// </summary>
         /// <param name="cartridgeName">digital cartridge module name</param>
         /// <returns>whether digital cartridge or not</returns>
        public static bool IsDigitalIOCartridge(string cartridgeName)
        {
            // Exact names of the five digital cartridge models; SetCartridgeType can return each
            // of them.
            bool value = false;
            switch(cartridgeName)
            {
                case "FC6A-PN4":
                case "FC6A-PMS4":
                case "FC6A-PMK4":
                case "FC6A-PTS4":
                case "FC6A-PTK4":
                    value = true;
                    break;
                default:
                    break;
            }
            return value;
        }
        
         /// <summary>
         /// check whether analog cartridge
         /// </summary>
         /// <param name="cartridgeName">analog cartridge module name</param>
         /// <returns>whether analog cartridge or not</returns>
        public static bool IsAnalogCartridge(string cartridgeName)
        {
            // Exact names treated as analog cartridges; IsCartridge combines this check with the
            // other cartridge checks.
            bool value = false;
            switch(cartridgeName)
            {
                case "FC6A-PJ2A":
                case "FC6A-PJ2CP":
                case "FC6A-PJ2AV":
                case "FC6A-PJ2AW":
                case "FC6A-PK2AV":
                case "FC6A-PK2AW":
                    value = true;
                    break;
                default:
                    break;
            }
            return value;
        }
        
         /// <summary>
         /// check whether communication cartridge
         /// </summary>
         /// <param name="cartridgeName">communication cartridge module name</param>
         /// <returns>whether communication cartridge or not</returns>
        public static bool IsCommunicationCartridge(string cartridgeName)
        {
            // Name check for the two communication cartridges; the Bluetooth cartridge name is
            // handled separately by IsBluetoothCartridge.
            bool value = false;
            switch(cartridgeName)
            {
                case "FC6A-PC1":
                case "FC6A-PC3":
                    value = true;
                    break;
                default:
                    break;
            }
            return value;
        }
        /// <summary>
        /// check whether bluetooth cartridge
        /// </summary>
        /// <param name="cartridgeName">bluetooth cartridge module name</param>
        /// <returns>whether bluetooth cartridge or not</returns>
        public static bool IsBluetoothCartridge(string cartridgeName)
        {
            // Single-name check; SetCartridgeType produces this name for FC6A_PC4.
            bool value = false;
            switch (cartridgeName)
            {
                case "FC6A-PC4":
                    value = true;
                    break;
                default:
                    break;
            }
            return value;
        }
        /// <summary>
        /// check whether communication cartridge
        /// </summary>
        /// <param name="binaryCode">cartridge binary code</param>
        /// <returns>whether communication cartridge or not</returns>
        public static bool IsCommunicationCartridge(byte binaryCode)
        {
            // Overload on a raw cartridge code rather than a name: codes 6, 7 and 12 return true,
            // and every other byte returns false.
            switch (binaryCode)
            {
                case 6:
                case 7:
                case 12:
                    return true;
                default:
                    return false;
            }
        }
         /// <summary>
         /// check whether Expansion master
         /// </summary>
         /// <param name="moduleName">master module name</param>
         /// <returns>whether master module or not</returns>
        public static bool IsExpansionMasterModule(string moduleName)
        {
            bool value = false;
            switch(moduleName)
            {
                case "FC6A-EXM1M":
                    value = true;
                    break;
                default:
                    break;
            }
            return value;
        }
        
         /// <summary>
         /// check whether Expansion slave
         /// </summary>
         /// <param name="moduleName">slave module name</param>
         /// <returns>whether slave module or not</returns>
        public static bool IsExpansionSlaveModule(string moduleName)
        {
            // Accepts the two slave interface names that SetExpansionModuleTypeForSlaveModule
            // returns; GetExpansionSlaveModuleIndex relies on it.
            bool value = false;
            switch(moduleName)
            {
                case "FC6A-EXM1S":
                case "FC6A-EXM1S4":
                    value = true;
                    break;
                default:
                    break;
            }
            return value;
        }
        
         /// <summary>
         /// check whether Expansion booster
         /// </summary>
         /// <param name="moduleName">booster module name</param>
         /// <returns>whether booster module or not</returns>
        public static bool IsExpansionBoosterModule(string moduleName)
        {
            // Accepts the two booster names that SetExpansionModuleTypeForBoosterModule returns;
            // IsExpansionInterfaceModule forwards here.
            bool value = false;
            switch(moduleName)
            {
                case "FC6A-EXM2":
                case "FC6A-EXM24":
                    value = true;
                    break;
                default:
                    break;
            }
            return value;
        }
        
         /// <summary>
         /// check whether cartridge base module
         /// </summary>
         /// <param name="moduleName">cartridge base module name</param>
         /// <returns>whether cartridge base module or not</returns>
        public static bool IsCartridgeBaseModule(string moduleName)
        {
            // Name check used by GetCartridgeBaseModuleIndex; the instance overload
            // IsCartridgeBaseModule(int, int) checks the object type instead.
            bool value = false;
            switch(moduleName)
            {
                case "FC6A-HPH1":
                    value = true;
                    break;
                default:
                    break;
            }
            return value;
        }
        
         /// <summary>
         /// check whether HMI module
         /// </summary>
         /// <param name="moduleName">HMI module name</param>
         /// <returns>whether HMI module or not</returns>
        public static bool IsHMIModule(string moduleName)
        {
            bool value = false;
            switch(moduleName)
            {
                case "FC6A-PH1":
                    value = true;
                    break;
                default:
                    break;
            }
            return value;
        }
        
        /// <summary>
        /// check whether communication module
        /// </summary>
        /// <param name="moduleName">communication module name</param>
        /// <returns>whether communication module or not</returns>
        public static bool IsCommunicationModule(string moduleName)
        {
            // Case-sensitive twin of GetExpansionModuleTypeForCommunicationModule;
            // IsExpansionModule(string) uses this one.
            bool value = false;
            switch (moduleName)
            {
                case "FC6A-SIF52":
                case "FC6A-SIF524":
                    value = true;
                    break;
                default:
                    break;
            }
            return value;
        }
        /// <summary>
        /// check whether safety relay module
        /// </summary>
        /// <param name="moduleType">expansion module type</param>
        /// <returns>whether safety relay module or not</returns>
        public static bool IsSafetyRelayModule(FC6AExpansionModuleType moduleType)
        {
            // True only for SAFETY_RELAY_MODULE_FC6ASAK6x.
            bool value = false;
            switch (moduleType)
            {
                case FC6AExpansionModuleType.SAFETY_RELAY_MODULE_FC6ASAK6x:
                    value = true;
                    break;
            }
            return value;
        }
        /// <summary>
        /// check whether safety relay module
        /// </summary>
        /// <param name="moduleName">expansion module name</param>
        /// <returns>whether safety relay module or not</returns>
        public static bool IsSafetyRelayModule(string moduleName)
        {
            // Goes through GetExpansionModuleTypeForSafetyRelayModule, so the match ignores letter
            // case and a null name throws.
            return (FC6AExpansionModuleType.NO_MODULE != GetExpansionModuleTypeForSafetyRelayModule(moduleName)) ? true : false;
        }
        
        /// <summary>
        /// check whether module is any one of the Cartridge module.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool IsCartridge(string name)
        {
            // A name is a cartridge if any of the four cartridge checks accepts it; all four are
            // exact, case-sensitive matches.
            if(IsDigitalIOCartridge(name) || IsAnalogCartridge(name) || IsCommunicationCartridge(name) || IsBluetoothCartridge(name))
                return true; 
            
            return false;
        }
        
        /// <summary>
        /// check whether module is any one of the expansion module.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool IsExpansionModule(string name)
        {
            // Decides which entries occupy a slot: the slot and count methods pass each configured
            // module's name here. Digital, analog (which includes PID), serial interface and
            // safety relay names count. HMI, CPU, connection, booster and cartridge base names,
            // and the empty placeholder, do not. The digital test runs first and upper-cases the
            // name, so a null name throws NullReferenceException.
            return (IsDigitalIOModule(name) || IsAnalogIOModule(name) || IsCommunicationModule(name) || IsSafetyRelayModule(name)); 
        }
        /// <summary>
        /// check whether module is any one of the expansion module.
        /// </summary>
        /// <param name="module"></param>
        /// <returns></returns>
        public static bool IsExpansionModule(IFC6AExpansionModule module)
        {
            // Object-type version: an entry counts when it is one of the five module classes
            // listed. A null argument fails every is test and returns false.
            if (module is FC6AAnalogIOModule || module is FC6ADigitalModule || module is FC6ACommunicationModule 
                || module is FC6APIDModule || module is FC6ASafetyRelayModule)
            {
                return true;
            }
        
            return false;
        }
        /// <summary>
        /// This returns the first module index of the expansion master module.
        ///</summary>
        /// <returns></returns>
        public int GetExpansionMasterModuleIndex()
        {
            if (null == listOfConfiguredModules || 0 == listOfConfiguredModules.Count)
                return -1;

            for (int i = 0; i < listOfConfiguredModules[0].Count; i++)
            {
                if (true == IsExpansionMasterModule(listOfConfiguredModules[0][i].FC6AExpansionModuleType))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Retruns the first module index of type FC6AExpansionSlaveModule.
        ///</summary>
        /// <returns></returns>
        public int GetExpansionSlaveModuleIndex(int node)
        {
            // Works like GetExpansionMasterModuleIndex but on the given line. node is used as a
            // line index without a range check, so a value at or beyond the number of lines throws
            // ArgumentOutOfRangeException.
            if (null == listOfConfiguredModules || 0 == listOfConfiguredModules.Count)
                return -1;

            for (int i = 0; i < listOfConfiguredModules[node].Count; i++)
            {
                if (true == IsExpansionSlaveModule(listOfConfiguredModules[node][i].FC6AExpansionModuleType))
                    return i;
            }
            return -1;
        }
        /// <summary>
        /// This is used to verify whether cartridge base module exists or not
        ///</summary>
        /// <returns></returns>
        public bool IsExistCartridgeBaseModule()
        {
            if (null == listOfConfiguredModules || 0 == listOfConfiguredModules.Count)
                return false;

            foreach (IFC6AExpansionModule el in listOfConfiguredModules[0])
            {
                if (el is FC6ACartridgeBaseModule)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// check whether cartridge exists in configured modules.
        ///</summary>
        /// <returns>cartridge exists or not</returns>
        public bool IsExistCatridgeModule(int slotNo)
        {
            // slotNo is 1-based, from 1 to MaxNoOfCartridges, so 0 or 4 throws
            // ArgumentOutOfRangeException. A slot counts as filled only when it holds a module
            // whose name is neither null nor empty.
            if (null == listOfConfiguredCartridges[slotNo - 1] || string.IsNullOrEmpty(listOfConfiguredCartridges[slotNo - 1].FC6AExpansionModuleType))
                return false;
            return true;
        }
        /// <summary>
        /// This method retuns the FC6A CPU module index.
        ///</summary>
        /// <returns></returns>
        public int GetCPUModuleIndex()
        {
            for (int i = 0; i < listOfConfiguredModules[0].Count; i++)
            {
                if (listOfConfiguredModules[0][i] is FC6ACPUModule)
                    return i;
            }
            return -1;
        }
        /// <summary>
        /// This method returns the cartridge module count.
        /// </summary>
        /// <returns></returns>
        public int GetCartridgeModuleCount()
        {
            // Counts non-null slots only. A slot whose module name is empty still counts here,
            // although IsExistCatridgeModule reports such a slot as empty.
            int count = 0;
            for (int i = 0; i < listOfConfiguredCartridges.Count; i++)
            {
                if (listOfConfiguredCartridges[i] != null)
                {
                    count++;
                }
            }
            return count;
        }
        /// <summary>
        /// This method returns the number of expansion modules.
        /// </summary>
        /// <param name="row">row</param>
        /// <returns></returns>
        public int GetModuleCount(int row = -1)
        {
            // With the default row of -1 the count covers every line; with a row index it covers
            // that line only, and a row past the last line yields 0 instead of throwing. Each
            // entry is tested with IsExpansionModule(string), so HMI, CPU, connection, booster and
            // cartridge base entries are left out.
            int count = 0;
            if (-1 == row)
            {
                for (int i = 0; i < listOfConfiguredModules.Count; i++)
                    count +=
                        listOfConfiguredModules[i].FindAll(
                            (module) => IsExpansionModule(module.FC6AExpansionModuleType)).Count;
            }
            else if (listOfConfiguredModules.Count > row)
            {
                count = listOfConfiguredModules[row].FindAll(
                                (module) => IsExpansionModule(module.FC6AExpansionModuleType)).Count;
            }
            return count;
        }
        /// <summary>
        /// This method returns the number of expansion modules in left & right side specified by row.
        /// </summary>
        /// <param name="row">row</param>
        /// <param name="left">left side module count</param>
        /// <param name="right">right side module count</param>
        public void GetModuleCount(int row,out int left,out int right)
        {
            // Splits one line's expansion modules at the first booster: those before it count as
            // left and those after it as right. For example, [HMI, CPU, digital, booster, analog,
            // analog] gives left 1 and right 2. A line with no booster puts everything on the
            // left, and a row past the last line leaves both at 0.
            left = right = 0;
            if (listOfConfiguredModules.Count>row)
            {
                bool isLeftType = true;
                foreach (IFC6AExpansionModule module in listOfConfiguredModules[row])
                {
                    // Once the flag clears it is never reset, so a second booster on the same line
                    // changes nothing. The booster itself is not counted, because
                    // IsExpansionModule rejects its name.
                    if (IsExpansionInterfaceModule(module.FC6AExpansionModuleType))
                        isLeftType = false;

                    if (IsExpansionModule(module.FC6AExpansionModuleType))
                    {
                        if (true == isLeftType)
                            ++left;
                        else
                            ++right;
                    }
                }
            }
        }
        /// <summary>
        /// This method returns the slot no for the module in the specified line index.
        /// </summary>
        /// <param name="lineIndex"></param>
        /// <param name="moduleIndex"></param>
        /// <returns></returns>
        public int GetSlotNo(int lineIndex, int moduleIndex)
        {
            // Counts expansion modules from index 0 up to and including moduleIndex, giving a
            // 1-based slot number within the line; for [HMI, CPU, digital, analog], moduleIndex 3
            // gives 2. If the entry at moduleIndex is not an expansion module, the result is the
            // count before it.
            int slotNo = 0;
            for (int i = 0; i < moduleIndex + 1; i++)
            {
                if (true == IsExpansionModule(listOfConfiguredModules[lineIndex][i].FC6AExpansionModuleType))
                    ++slotNo;
            }

            return slotNo;
        }
        /// <summary>
        /// This method returns the slot no for the module in the specified line index.
        /// from boosters
        /// </summary>
        /// <param name="lineIndex"></param>
        /// <param name="moduleIndex"></param>
        /// <returns></returns>
        public int GetSlotNoForAllNode(int lineIndex, int moduleIndex)
        {
            int slotNo = 0;
            for (int j = 0; j < lineIndex + 1; j++)
            {
                int moduleCountPerLine = listOfConfiguredModules[j].Count;
                // Only the target line is cut short; the bound is moduleIndex + 1 because the
                // inner loop's limit is exclusive.
                if (j == lineIndex)
                    moduleCountPerLine = moduleIndex + 1;
                for (int i = 0; i < moduleCountPerLine; i++)
                {
                    if (true == IsExpansionModule(listOfConfiguredModules[j][i].FC6AExpansionModuleType))
                        ++slotNo;
                }
            }

            return slotNo;
        }
        /// <summary>
        /// This method returns the total number of expansion modules till the specified line index, moduleindex
        /// </summary>
        /// <param name="lineIndex"></param>
        /// <param name="moduleIndex"></param>
        /// <returns></returns>
        public int GetExpansionModuleTotalNo(int lineIndex, int moduleIndex)
        {
            // Gives the same running count as GetSlotNoForAllNode, except that any exception from
            // an out-of-range line or module index is caught and turned into -1.
            int totalNo = 0;
            try
            {
                for (int j = 0; j <= lineIndex; j++)//adding up all the lines
                {
                    // The inner bound is the whole line for earlier lines and moduleIndex + 1 for
                    // the last line. Count() is the LINQ extension, which on a List returns its
                    // Count.
                    for (int i = 0; i < ((j != lineIndex) ? listOfConfiguredModules[j].Count() : moduleIndex + 1); i++)
                    {
                        if (IsExpansionModule(listOfConfiguredModules[j][i].FC6AExpansionModuleType))
                            ++totalNo;
                    }
                }
            }
            catch
            {
                // -1 signals that an index was out of range, so callers must not use it as a
                // count.
                totalNo = -1;//invalid value
            }

            return totalNo;
        }
        /// <summary>
        /// This method returns the total number of expansion modules till the specified
        /// expansion module index.
        /// </summary>
        /// <param name="lineIndex"></param>
        /// <param name="slotNo"></param>
        /// <returns></returns>
        public int GetExpansionModuleTotalNoEx(int lineIndex, int slotNo)
        {
            // Converts the 1-based slot within the line to a list index first; a slot that does
            // not exist ends the call with -1 before any counting.
            int moduleIndex = ConvertSlotNoToModuleIndex(lineIndex, slotNo);
            if (-1 == moduleIndex)
                return -1;
            return GetExpansionModuleTotalNo(lineIndex, moduleIndex);
        }
        /// <summary>
        /// This method converts slot no to corresponding module index.
        /// </summary>
        /// <param name="slotNo"></param>
        /// <returns></returns>
        public int ConvertSlotNoToModuleIndex(int lineIndex, int slotNo)
        {
            // Walks the line, counting expansion modules in j, and stops at the first entry where
            // j equals slotNo, so the result is the index of the slotNo-th expansion module. For
            // [HMI, CPU, digital, analog], slot 2 gives 3.
            int moduleIndex;
            try
            {
                int j = 0;
                for (moduleIndex = 0; moduleIndex < listOfConfiguredModules[lineIndex].Count; moduleIndex++)
                {
                    if (IsExpansionModule(listOfConfiguredModules[lineIndex][moduleIndex].FC6AExpansionModuleType))
                        ++j;
                    // The test also runs on entries that are not expansion modules, so slotNo 0
                    // matches at index 0 whenever the first entry is not an expansion module.
                    if (j == slotNo)
                        break;
                }
                // Reaching Count means the loop never broke, so no such slot exists on this line
                // and -1 is returned.
                if (moduleIndex == listOfConfiguredModules[lineIndex].Count)
                    moduleIndex = -1;
            }
            catch
            {
                // A lineIndex beyond the last line, or a null entry, lands here and also gives -1.
                moduleIndex = -1;
            }

            return moduleIndex;
        }
        /// <summary>
        /// This method returns the module index for the slot no counted over all lines.
        /// from boosters
        /// </summary>
        /// <param name="lineIndex"></param>
        /// <param name="slotNo"></param>
        /// <returns></returns>
        public int ConvertSlotNoForAllNodeToModuleIndex(int lineIndex, int slotNo)
        {
            int moduleIndex = -1;
            try
            {
                int count = 0;
                for (int j = 0; j < lineIndex + 1; j++)//adding up all the lines
                {
                    moduleIndex = 0;
                    for (; moduleIndex < listOfConfiguredModules[j].Count; moduleIndex++)
                    {
                        if (IsExpansionModule(listOfConfiguredModules[j][moduleIndex].FC6AExpansionModuleType))
                            ++count;
                        if (count == slotNo)
                            break;
                    }
                }
            }
            catch
            {
                moduleIndex = -1;
            }

            return moduleIndex;
        }
        /// <summary>
        /// This method returns the index of the expansion interface module in the specified line.
        /// </summary>
        /// <param name="lineIndex"></param>
        /// <returns></returns>
        public int GetExpansionInterfaceModuleIndex(int lineIndex)
        {
            // Returns the index of the first booster-named entry on the line, or -1 if there is
            // none; a lineIndex beyond the last line throws.
            for (int i = 0; i < listOfConfiguredModules[lineIndex].Count; i++)
            {
                if (IsExpansionInterfaceModule(listOfConfiguredModules[lineIndex][i].FC6AExpansionModuleType))
                    return i;
            }
            return -1;
        }
        /// <summary>
        /// This method returns the index and the name of the expansion interface module in the specified line.
        /// </summary>
        /// <param name="lineIndex"></param>
        /// <param name="moduleName"></param>
        /// <returns></returns>
        public int GetExpansionInterfaceModuleIndex(int lineIndex, out string moduleName)
        {
            // Same search as the single-argument overload. On success moduleName receives the
            // booster's model name; otherwise it stays empty and -1 is returned.
            moduleName = string.Empty;
            for (int i = 0; i < listOfConfiguredModules[lineIndex].Count; i++)
            {
                if (IsExpansionInterfaceModule(listOfConfiguredModules[lineIndex][i].FC6AExpansionModuleType))
                {
                    moduleName = listOfConfiguredModules[lineIndex][i].FC6AExpansionModuleType;
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// This method returns the index of the cartridge base module.
        /// </summary>
        /// <returns></returns>
        public int GetCartridgeBaseModuleIndex()
        {
            for (int i = 0; i < listOfConfiguredModules[0].Count; i++)
            {
                if (IsCartridgeBaseModule(listOfConfiguredModules[0][i].FC6AExpansionModuleType))
                    return i;
            }
            return -1;
        }
        /// <summary>
        /// Builds the expansion modules information from the function area settings data.
        /// </summary>
        /// <param name="objFAS">function area settings</param>
        /// <returns>expansion modules information</returns>
        public IFC6AExpansionModulesInfo RetriveExpansionInfoFromFASData(FAS_FC6A objFAS)
        {
            IFC6AExpansionModulesInfo expansionModulesInfo = new FC6AExpansionModulesInfo();
            FC6ACartridgeType cartridgeType1, cartridgeType2, cartridgeType3;
            // Only FAS_FC6A_Book exposes the slave line, external master and interface settings
            // read below, so those steps run only when this cast succeeds.
            FAS_FC6A_Book bookFAS = objFAS as FAS_FC6A_Book;
            if (null != bookFAS)
            {
                // Up to ten slaves are read, numbered from 1. The loop stops at the first empty
                // name, so the lines stay contiguous: slave i + 1 becomes line i + 1, and each
                // line begins with a connection module named after its slave.
                for (int i = 0; i < 10; i++)
                {
                    string slaveModuleName = string.Empty;
                    bookFAS.GetExternalSlaveModule(i + 1, ref slaveModuleName);
                    if (string.IsNullOrEmpty(slaveModuleName))
                        break;
                    expansionModulesInfo.FC6AExpansionModuleList.Add(new List<IFC6AExpansionModule>());
                    expansionModulesInfo.FC6AExpansionModuleList[i + 1].Add(new FC6AConnectionModule(slaveModuleName));
                }
            }
            for (int moduleNo = 1; moduleNo <= objFAS.MaxExpansionModule; moduleNo++)
            {
                // In the module data, byte 0 is the category, byte 1 the line code, and byte 2 the
                // 1-based slot number within that line.
                byte[] moduleData = objFAS.GetExpansionModuleDataFromFAS(moduleNo);
                FC6AExpansionModuleType moduleType = (FC6AExpansionModuleType)Convert.ToInt32(moduleData[0]);
                int lineIndex = (0 == moduleData[1]) ? moduleData[1] : moduleData[1] - 16;
                int slotNo = moduleData[2];
                // The slot is resolved against this instance's current layout, not the new one,
                // and the module object appended below is also taken from this instance.
                int moduleIndex = ConvertSlotNoToModuleIndex(lineIndex, slotNo);
                if (FC6AExpansionModuleType.NO_MODULE != moduleType)
                {
                    // When the current type is not a standard book type, an entry assigned to a
                    // slave line is not loaded. Instead its settings in objFAS are overwritten
                    // with zeros and 0xff in byte 0, so reading the settings also changes them.
                    if (!GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType) && 0 != lineIndex)
                    {
                        byte[] clearedData = Enumerable.Repeat<byte>(0, moduleData.Length).ToArray();
                        clearedData[0] = 0xff;
                        objFAS.SetExpansionModuleDataToFAS(moduleNo, clearedData, 0, 0, "");
                    }
                    else if (IsDigitalIOModule(moduleType) || IsAnalogIOModule(moduleType) || IsPIDModule(moduleType)
                        || IsCommunicationModule(moduleType) || IsSafetyRelayModule(moduleType))
                    {
                        // Modules are appended in module-number order, so each new line follows
                        // the settings numbering; entries of any other category are skipped.
                        expansionModulesInfo.FC6AExpansionModuleList[lineIndex].Add(FC6AExpansionModuleList[lineIndex][moduleIndex]);
                    }
                }
            }
            if (null != bookFAS)
            {
                string moduleName = string.Empty;
                int position = 0;
                int insertOffset = 2;
                bookFAS.GetCartridgeBaseModule(ref moduleName);
                if (!string.IsNullOrEmpty(moduleName))
                {
                    // The cartridge base goes between the HMI entry and the CPU. That shifts the
                    // CPU to index 2 and every later insert position by one, hence insertOffset++.
                    expansionModulesInfo.FC6AExpansionModuleList[0].Insert(1, new FC6ACartridgeBaseModule(moduleName));
                    insertOffset++;
                }
                // The master's name and position come back through ref arguments; the code treats
                // an empty name as no external master.
                bookFAS.GetExternalMasterModule(ref moduleName, ref position);
                if (!string.IsNullOrEmpty(moduleName))
                {
                    string interfaceModuleName = string.Empty;
                    int interfacePosition = 0;
                    bookFAS.GetExpansionInterfaceModuleOnExternalMasterSettings(ref interfaceModuleName, ref interfacePosition);
                    if (!string.IsNullOrEmpty(interfaceModuleName))
                    {
                        // The lower position is inserted first so the later insert lands where
                        // intended. With offset 2, the master at position 1 and the interface at
                        // position 3, the connection module goes to index 2 and the booster to
                        // index 4. Inserting the higher one first would leave it shifted by the
                        // second insert.
                        if (position < interfacePosition)
                        {
                            expansionModulesInfo.FC6AExpansionModuleList[0].Insert(insertOffset + position - 1, new FC6AConnectionModule(moduleName));
                            expansionModulesInfo.FC6AExpansionModuleList[0].Insert(insertOffset + interfacePosition - 1, new FC6ABoosterModule(interfaceModuleName));
                        }
                        else
                        {
                            expansionModulesInfo.FC6AExpansionModuleList[0].Insert(insertOffset + interfacePosition - 1, new FC6ABoosterModule(interfaceModuleName));
                            expansionModulesInfo.FC6AExpansionModuleList[0].Insert(insertOffset + position - 1, new FC6AConnectionModule(moduleName));
                        }
                    }
                    else
                    {
                        // With no interface module, only the connection module for the external
                        // master is placed.
                        expansionModulesInfo.FC6AExpansionModuleList[0].Insert(insertOffset + position - 1, new FC6AConnectionModule(moduleName));
                    }
                }
                else
                {
                    bookFAS.GetExpansionInterfaceModuleOnExternalMasterSettings(ref moduleName, ref position);
                    if (!string.IsNullOrEmpty(moduleName))
                    {
                        expansionModulesInfo.FC6AExpansionModuleList[0].Insert(insertOffset + position - 1, new FC6ABoosterModule(moduleName));
                    }
                }
                // Each slave line may hold a booster at a 1-based position counted from the start
                // of that line, with no HMI or CPU offset, so its index is position - 1.
                for (int i = 0; i < 10; i++)
                {
                    bookFAS.GetExpansionInterfaceModuleOnExternalSlaveSettings(i + 1, ref moduleName, ref position);
                    if (!string.IsNullOrEmpty(moduleName))
                    {
                        expansionModulesInfo.FC6AExpansionModuleList[i + 1].Insert(position - 1, new FC6ABoosterModule(moduleName));
                    }
                }
            }
            else
            {
                int boosterPosition;
                string boosterModuleName;
                // With non-book settings, the cut-down types may still report a cartridge base
                // module, which goes to index 1, ahead of the CPU.
                if (GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType))
                {
                    string cartridgeBaseModuleName = string.Empty;
                    objFAS.GetCartridgeBaseModule(ref cartridgeBaseModuleName);
                    if (!string.IsNullOrEmpty(cartridgeBaseModuleName))
                    {
                        expansionModulesInfo.FC6AExpansionModuleList[0].Insert(1, new FC6ACartridgeBaseModule(cartridgeBaseModuleName));
                    }
                }
                if (objFAS.ReadUsedInfoOfBooster(out boosterPosition, out boosterModuleName))
                {
                    int insertIndex = GetCPUModuleIndex() + 1;
                    expansionModulesInfo.FC6AExpansionModuleList[0].Insert(insertIndex + boosterPosition, new FC6ABoosterModule(boosterModuleName));
                }
            }
            if (objFAS.ReadUsedInfoOfHMIModule())
            {
                // Replaces the constructor's empty-named HMI placeholder in place, so no later
                // index shifts.
                expansionModulesInfo.FC6AExpansionModuleList[0][0] = new FC6AHMIModule("FC6A-PH1");
            }
            // Byte 0 of each cartridge settings array is the cartridge type, and byte 2 is the
            // digital type passed to SetCartridgeType; settings 1 to 3 fill list indexes 0 to 2.
            cartridgeType1 = (FC6ACartridgeType)Convert.ToInt32(objFAS.AnalogCartridgesSettings1[0]);
            cartridgeType2 = (FC6ACartridgeType)Convert.ToInt32(objFAS.AnalogCartridgesSettings2[0]);
            cartridgeType3 = (FC6ACartridgeType)Convert.ToInt32(objFAS.AnalogCartridgesSettings3[0]);
            if (FC6ACartridgeType.NOT_USED != cartridgeType1)
            {
                // Every used slot is stored as FC6AAnalogCartridgeModule, whatever kind of
                // cartridge the name denotes; a type and dioType that SetCartridgeType cannot name
                // arrive as an empty string.
                expansionModulesInfo.FC6AAnalogCartridgeList[0] = new FC6AAnalogCartridgeModule(SetCartridgeType(cartridgeType1, objFAS.AnalogCartridgesSettings1[2]));
            }
            if (FC6ACartridgeType.NOT_USED != cartridgeType2)
            {
                expansionModulesInfo.FC6AAnalogCartridgeList[1] = new FC6AAnalogCartridgeModule(SetCartridgeType(cartridgeType2, objFAS.AnalogCartridgesSettings2[2]));
            }
            if (FC6ACartridgeType.NOT_USED != cartridgeType3)
            {
                expansionModulesInfo.FC6AAnalogCartridgeList[2] = new FC6AAnalogCartridgeModule(SetCartridgeType(cartridgeType3, objFAS.AnalogCartridgesSettings3[2]));
            }
            return expansionModulesInfo;
        }
        #region Static modules

        /// <summary>
        /// Two-way table between integer CPU type codes and CPU model names.
        /// GetCPUModuleStringFromType reads it by key, and GetCPUModuleTypeFromString searches it
        /// by value; each code is a fixed value paired with a name, not computed from it.
        /// </summary>
        static Dictionary<int, string> dicCPUModuleTypeAndString = new Dictionary<int, string>() 
        {
           { 0x00, "FC6A-C16K1CE"},
           { 0x01, "FC6A-C16P1CE"},
           { 0x02, "FC6A-C16R1AE"},
           { 0x03, "FC6A-C16R1CE"},
           { 0x0f, "FC6A-C16K1DE"},
           { 0x10, "FC6A-C16P1DE"},
           { 0x11, "FC6A-C16R1DE"},
           { 0x65, "FC6A-C16K4CE"},
           { 0x66, "FC6A-C16P4CE"},
           { 0x67, "FC6A-C16R4AE"},
           { 0x68, "FC6A-C16R4CE"},
           { 0x74, "FC6A-C16K4DE"},
           { 0x75, "FC6A-C16P4DE"},
           { 0x76, "FC6A-C16R4DE"},
           { 0x04, "FC6A-C24K1CE"},
           { 0x05, "FC6A-C24P1CE"},
           { 0x06, "FC6A-C24R1AE"},
           { 0x07, "FC6A-C24R1CE"},
           { 0x69, "FC6A-C24K4CE"},
           { 0x6a, "FC6A-C24P4CE"},
           { 0x6b, "FC6A-C24R4AE"},
           { 0x6c, "FC6A-C24R4CE"},
           { 0x08, "FC6A-C40K1CE"},
           { 0x09, "FC6A-C40K1DE"},
           { 0x0a, "FC6A-C40P1CE"},
           { 0x0b, "FC6A-C40P1DE"},
           { 0x0c, "FC6A-C40R1AE"},
           { 0x0d, "FC6A-C40R1CE"},
           { 0x0e, "FC6A-C40R1DE"},
           { 0x6d, "FC6A-C40K4CE"},
           { 0x6e, "FC6A-C40K4DE"},
           { 0x6f, "FC6A-C40P4CE"},
           { 0x70, "FC6A-C40P4DE"},
           { 0x71, "FC6A-C40R4AE"},
           { 0x72, "FC6A-C40R4CE"},
           { 0x73, "FC6A-C40R4DE"},
           { 0x20, "FC6A-C40K1CEJ"},
           { 0x21, "FC6A-C40K1DEJ"},
           { 0x22, "FC6A-C40P1CEJ"},
           { 0x23, "FC6A-C40P1DEJ"},
           { 0x24, "FC6A-C40R1AEJ"},
           { 0x25, "FC6A-C40R1CEJ"},
           { 0x26, "FC6A-C40R1DEJ"},
           { 0x77, "FC6A-C40K4CEJ"},
           { 0x78, "FC6A-C40K4DEJ"},
           { 0x79, "FC6A-C40P4CEJ"},
           { 0x7a, "FC6A-C40P4DEJ"},
           { 0x7b, "FC6A-C40R4AEJ"},
           { 0x7c, "FC6A-C40R4CEJ"},
           { 0x7d, "FC6A-C40R4DEJ"},
           { 0x40, "FC6B-C16K1C"},
           { 0x41, "FC6B-C16P1C"},
           { 0x42, "FC6B-C16R1A"},
           { 0x43, "FC6B-C16R1C"},
           { 0x7e, "FC6B-C16K4C"},
           { 0x7f, "FC6B-C16P4C"},
           { 0x80, "FC6B-C16R4A"},
           { 0x81, "FC6B-C16R4C"},
           { 0x44, "FC6B-C24K1C"},
           { 0x45, "FC6B-C24P1C"},
           { 0x46, "FC6B-C24R1A"},
           { 0x47, "FC6B-C24R1C"},
           { 0x82, "FC6B-C24K4C"},
           { 0x83, "FC6B-C24P4C"},
           { 0x84, "FC6B-C24R4A"},
           { 0x85, "FC6B-C24R4C"},
           { 0x48, "FC6B-C40K1C"},
           { 0x49, "FC6B-C40P1C"},
           { 0x4a, "FC6B-C40R1A"},
           { 0x4b, "FC6B-C40R1C"},
           { 0x86, "FC6B-C40K4C"},
           { 0x87, "FC6B-C40P4C"},
           { 0x88, "FC6B-C40R4A"},
           { 0x89, "FC6B-C40R4C"},
           { 0x50, "FC6A-D16R1CEE"},
           { 0x51, "FC6A-D16P1CEE"},
           { 0x52, "FC6A-D16K1CEE"},
           { 0x60, "FC6A-D16R4CEE"},
           { 0x61, "FC6A-D16P4CEE"},
           { 0x62, "FC6A-D16K4CEE"},
           { 0x53, "FC6A-D32P3CEE"},
           { 0x54, "FC6A-D32K3CEE"},
           { 0x63, "FC6A-D32P4CEE"},
           { 0x64, "FC6A-D32K4CEE"},
           { 0x55, "FC6B-D16R1C"},
           { 0x56, "FC6B-D16P1C"},
           { 0x57, "FC6B-D16K1C"},
           { 0x8a, "FC6B-D16R4C"},
           { 0x8b, "FC6B-D16P4C"},
           { 0x8c, "FC6B-D16K4C"},
           { 0x58, "FC6B-D32P3C"},
           { 0x59, "FC6B-D32K3C"},
           { 0x8d, "FC6B-D32P4C"},
           { 0x8e, "FC6B-D32K4C"}
        };

        /// <summary>
        /// Get CPU module type from CPU module name
        /// </summary>
        /// <param name="CPUTypeString">CPU module name</param>
        /// <returns>CPU module type</returns>
        public static int GetCPUModuleTypeFromString(string CPUTypeString)
        {
            // Unknown or null names return 0; the search is a linear scan over every pair.
            int type = 0;
            if (dicCPUModuleTypeAndString.ContainsValue(CPUTypeString))
            {
                // ContainsValue has already confirmed a match, so First returns the key of the
                // matching pair without throwing.
                type = dicCPUModuleTypeAndString.First(item => item.Value == CPUTypeString).Key;
            }
            return type;
        }

        /// <summary>
        /// Get CPU module name from CPU module type
        /// </summary>
        /// <param name="type">CPU module type</param>
        /// <returns>CPU module name</returns>
        public static string GetCPUModuleStringFromType(int type)
        {
            // Keyed lookup; a code not in the table gives an empty string.
            string typeString = string.Empty;
            if (dicCPUModuleTypeAndString.ContainsKey(type))
            {
                typeString = dicCPUModuleTypeAndString[type];
            }
            return typeString;
        }
        #region CPU module Lateral Dimension
        /// <summary>
        /// Lateral dimension per CPU model name, read by GetLateralDimensionForCPUModule. The C16
        /// names hold 95, C24 names 110, C40 names (those ending in EJ included) 163, and all
        /// D-type names 70. The table is protected, so derived classes can read it as well.
        /// </summary>
        protected static Dictionary<string, double> tableDetailsCPUNameLateralDimension = new Dictionary<string, double>()
        {
            {"FC6A-C16K1CE", 95},
            {"FC6A-C16K4CE", 95},
            {"FC6A-C16K1DE", 95},
            {"FC6A-C16K4DE", 95},
            {"FC6A-C16P1CE", 95},
            {"FC6A-C16P4CE", 95},
            {"FC6A-C16P1DE", 95},
            {"FC6A-C16P4DE", 95},
            {"FC6A-C16R1AE", 95},
            {"FC6A-C16R4AE", 95},
            {"FC6A-C16R1CE", 95},
            {"FC6A-C16R4CE", 95},
            {"FC6A-C16R1DE", 95},
            {"FC6A-C16R4DE", 95},
            {"FC6A-C24K1CE", 110},
            {"FC6A-C24K4CE", 110},
            {"FC6A-C24P1CE", 110},
            {"FC6A-C24P4CE", 110},
            {"FC6A-C24R1AE", 110},
            {"FC6A-C24R4AE", 110},
            {"FC6A-C24R1CE", 110},
            {"FC6A-C24R4CE", 110},
            {"FC6A-C40K1CE", 163},
            {"FC6A-C40K4CE", 163},
            {"FC6A-C40K1DE", 163},
            {"FC6A-C40K4DE", 163},
            {"FC6A-C40P1CE", 163},
            {"FC6A-C40P4CE", 163},
            {"FC6A-C40P1DE", 163},
            {"FC6A-C40P4DE", 163},
            {"FC6A-C40R1AE", 163},
            {"FC6A-C40R4AE", 163},
            {"FC6A-C40R1CE", 163},
            {"FC6A-C40R4CE", 163},
            {"FC6A-C40R1DE", 163},
            {"FC6A-C40R4DE", 163},
            {"FC6A-C40K1CEJ", 163},
            {"FC6A-C40K4CEJ", 163},
            {"FC6A-C40K1DEJ", 163},
            {"FC6A-C40K4DEJ", 163},
            {"FC6A-C40P1CEJ", 163},
            {"FC6A-C40P4CEJ", 163},
            {"FC6A-C40P1DEJ", 163},
            {"FC6A-C40P4DEJ", 163},
            {"FC6A-C40R1AEJ", 163},
            {"FC6A-C40R4AEJ", 163},
            {"FC6A-C40R1CEJ", 163},
            {"FC6A-C40R4CEJ", 163},
            {"FC6A-C40R1DEJ", 163},
            {"FC6A-C40R4DEJ", 163},
            {"FC6B-C16K1C", 95},
            {"FC6B-C16K4C", 95},
            {"FC6B-C16P1C", 95},
            {"FC6B-C16P4C", 95},
            {"FC6B-C16R1A", 95},
            {"FC6B-C16R4A", 95},
            {"FC6B-C16R1C", 95},
            {"FC6B-C16R4C", 95},
            {"FC6B-C24K1C", 110},
            {"FC6B-C24K4C", 110},
            {"FC6B-C24P1C", 110},
            {"FC6B-C24P4C", 110},
            {"FC6B-C24R1A", 110},
            {"FC6B-C24R4A", 110},
            {"FC6B-C24R1C", 110},
            {"FC6B-C24R4C", 110},
            {"FC6B-C40K1C", 163},
            {"FC6B-C40K4C", 163},
            {"FC6B-C40P1C", 163},
            {"FC6B-C40P4C", 163},
            {"FC6B-C40R1A", 163},
            {"FC6B-C40R4A", 163},
            {"FC6B-C40R1C", 163},
            {"FC6B-C40R4C", 163},
            {"FC6A-D16R1CEE", 70},
            {"FC6A-D16R4CEE", 70},
            {"FC6A-D16P1CEE", 70},
            {"FC6A-D16P4CEE", 70},
            {"FC6A-D16K1CEE", 70},
            {"FC6A-D16K4CEE", 70},
            {"FC6A-D32P3CEE", 70},
            {"FC6A-D32P4CEE", 70},
            {"FC6A-D32K3CEE", 70},
            {"FC6A-D32K4CEE", 70},
            {"FC6B-D16R1C", 70},
            {"FC6B-D16R4C", 70},
            {"FC6B-D16P1C", 70},
            {"FC6B-D16P4C", 70},
            {"FC6B-D16K1C", 70},
            {"FC6B-D16K4C", 70},
            {"FC6B-D32P3C", 70},
            {"FC6B-D32P4C", 70},
            {"FC6B-D32K3C", 70},
            {"FC6B-D32K4C", 70}
        };

        /// <summary>
        /// Get Lateral Dimension for CPU Module
        /// </summary>
        /// <param name="cpuDetailsName">cpu Details of table</param>
        /// <returns>Lateral Dimension</returns>
        public static double GetLateralDimensionForCPUModule(string cpuDetailsName)
        {
            // NaN marks an unknown name, so callers must test the result with double.IsNaN; a
            // comparison such as result == double.NaN is always false.
            double result = double.NaN;
            // Dictionary.ContainsKey throws ArgumentNullException for a null name.
            if (tableDetailsCPUNameLateralDimension.ContainsKey(cpuDetailsName))
            {
                result = tableDetailsCPUNameLateralDimension[cpuDetailsName];
            }

            return result;
        }
        #endregion
        #endregion

        /// <summary>
        /// Get the data type text from the function area settings value
        /// </summary>
        /// <param name="value">data type value</param>
        /// <param name="signalType">signal type text</param>
        /// <param name="selectedModuleType">analog module name</param>
        /// <returns>data type text</returns>
        public static string SetDataTypeFromFASData(int value, string signalType, string selectedModuleType)
        {
            // Turns a settings code from 0 to 3 into display text, chosen by the analog category
            // of selectedModuleType; codes outside 0 to 3 keep the IDS_ANST_12BIT text set here.
            // The J8Ax category gets a bit-width variant for every code, and a null
            // selectedModuleType throws from the category lookup.
            XMLResourceManager resourceManager = XMLResourceManager.Default;
            string dataType = resourceManager.GetMLString("IDS_ANST_12BIT", "Binary data");
            FC6AExpansionModuleType moduleType = GetExpansionModuleTypeForAnalogModule(selectedModuleType);
            switch (value)
            {
                case 0:
                    if (FC6AExpansionModuleType.ANALOG_FC6AJ8Ax == moduleType)
                    {
                        dataType = resourceManager.GetMLString("IDS_ANST_12BIT_1", "Binary data (12bit)");
                    }
                    else
                    {
                        dataType = resourceManager.GetMLString("IDS_ANST_12BIT", "Binary data");
                    }
                    break;
                case 1:
                    if (FC6AExpansionModuleType.ANALOG_FC6AJ8Ax == moduleType)
                    {
                        dataType = resourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE_1", "Optional range (12bit)");
                    }
                    else
                    {
                        dataType = resourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE", "Optional range");
                    }
                    break;
                case 2:
                    // signalType is compared with the strings this resource manager returns for
                    // the thermistor and ohm keys, so it matches only when it came from the same
                    // lookups. For J8CUx with either signal, code 2 gives the resistance text;
                    // other J8CUx signals fall through to the Celsius text.
                    if (FC6AExpansionModuleType.ANALOG_FC6AJ8CUx == moduleType
                        && (signalType == resourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_0", "PTC Thermistor")
                            || signalType == resourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_OHM_0", "Ohm meter")))
                    {
                        dataType = resourceManager.GetMLString("ANALOG_PARAM_CONFIG_R_UNIT_0", "Resistance (Ω)");
                    }
                    else if (FC6AExpansionModuleType.ANALOG_FC6AJ8Ax == moduleType)
                    {
                        dataType = resourceManager.GetMLString("IDS_ANST_16BIT", "Binary data (16bit)");
                    }
                    else
                    {
                        dataType = resourceManager.GetMLString("ANALOG_PARAM_CONFIG_C_UNIT_0", "Celsius (°C)");
                    }
                    break;
                case 3:
                    if (FC6AExpansionModuleType.ANALOG_FC6AJ8Ax == moduleType)
                    {
                        dataType = resourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE_16BIT", "Optional range (16bit)");
                    }
                    else
                    {
                        dataType = resourceManager.GetMLString("ANALOG_PARAM_CONFIG_F_UNIT_0", "Fahrenheit (°F)");
                    }
                    break;
            }
            return dataType;
        }

        /// <summary>
        /// Get the screw terminal name of the analog module
        /// </summary>
        /// <param name="actualModuleName">analog module name</param>
        /// <returns>screw terminal module name</returns>
        public static string GetAnalogModuleNameOfRemovableScrewType(string actualModuleName)
        {
            // Names that are not analog or PID models come back unchanged. Others are mapped to
            // their category and back to the RemovableScrew name, so "FC6A-J4A4" gives
            // "FC6A-J4A1", and "FC6A-J4A1" stays the same.
            if (!IsAnalogIOModule(actualModuleName))
            {
                return actualModuleName;
            }
            return SetExpansionModuleTypeForAnalogPIDModule(GetExpansionModuleTypeForAnalogModule(actualModuleName), FC6AExpansionModuleTerminalType.RemovableScrew);
        }

        /// <summary>
        /// Get the analog cartridge device address
        /// </summary>
        /// <param name="type">analog input or output</param>
        /// <param name="offset">channel offset over all cartridge slots</param>
        /// <returns>device address</returns>
        public static string GetAnalogCartridgeAddress(EnumAnalogType type, int offset)
        {
            // offset counts channels over all three cartridge slots, two per slot: 0-1 are slot 1,
            // 2-3 slot 2 and 4-5 slot 3. The index within the slot is offset minus the slot's
            // first offset, and any other offset returns an empty string at once.
            string address = string.Empty;
            EnumAnalogIOLocation location;
            int index;
            switch (offset)
            {
                case 0:
                case 1:
                    location = EnumAnalogIOLocation.CartridgeSlot1;
                    index = offset;
                    break;
                case 2:
                case 3:
                    location = EnumAnalogIOLocation.CartridgeSlot2;
                    index = offset - 2;
                    break;
                case 4:
                case 5:
                    location = EnumAnalogIOLocation.CartridgeSlot3;
                    index = offset - 4;
                    break;
                default:
                    return string.Empty;
            }
            // For example, AnalogOutput with offset 3 reads slot 2's output range and formats its
            // entry 1 as "AQ" followed by that number. If the range has fewer entries the result
            // stays empty, and an EnumAnalogType other than input or output also gives an empty
            // string.
            if (EnumAnalogType.AnalogOutput == type)
            {
                // Uses PLCTypeDependentFunctionality.Instance, so the ranges come from whatever
                // type that instance serves, unlike the cartridge slot checks, which take a type
                // argument.
                List<int> outputAddressRange = PLCTypeDependentFunctionality.Instance.GetAnalogOutputAddressRange(location);
                if (0 <= index && index < outputAddressRange.Count)
                {
                    address = string.Format("AQ{0}", outputAddressRange[index]);
                }
            }
            else if (EnumAnalogType.AnalogInput == type)
            {
                List<int> inputAddressRange = PLCTypeDependentFunctionality.Instance.GetAnalogInputAddressRange(location);
                if (0 <= index && index < inputAddressRange.Count)
                {
                    address = string.Format("AI{0}", inputAddressRange[index]);
                }
            }
            return address;
        }

        #endregion PUBLIC METHOD

        #region PROPERTIES

        /// <summary>
        /// CRW data
        /// </summary>
        public List<DeviceInfoV2> CrwData
        {
            // No copy is made in either direction, so the caller and this object share the same
            // list.
            get { return crwData; }
            set { crwData = value; }
        }

        /// <summary>
        /// Configured modules for each line
        /// </summary>
        public List<List<IFC6AExpansionModule>> FC6AExpansionModuleList
        {
            // The setter swaps the whole line structure, and every index and slot method then
            // reads the new lists; the returned list is shared, so changes made through it alter
            // this object. RetriveExpansionInfoFromFASData fills its new object through this
            // property.
            get { return listOfConfiguredModules; }
            set { listOfConfiguredModules = value; }
        }

        /// <summary>
        /// Configured cartridges
        /// </summary>
        public List<IFC6AExpansionModule> FC6AAnalogCartridgeList
        {
            // Indexes 0 to 2 are slots 1 to 3. Assigning a shorter list makes
            // IsExistCatridgeModule throw for slots past its end.
            get { return listOfConfiguredCartridges; }
            set { listOfConfiguredCartridges = value; }
        }

        #endregion PROPERTIES

        #region FAS Compatible Mode
        // FC4A Compatible Modes., Should re Update if FC4A's Address is Changed.
        public static readonly Dictionary<WindLDR.Globals.Constants.Constant.FC4ACompatibleModuleType, uint[]> FC4ACompatibleModeDeviceOffset
                                      = new Dictionary<WindLDR.Globals.Constants.Constant.FC4ACompatibleModuleType, uint[]>
        {
            {WindLDR.Globals.Constants.Constant.FC4ACompatibleModuleType.FC4A_C16,
                new uint[] {0,1,6,7,2,3,4,5,8,9,10,11}},

            {WindLDR.Globals.Constants.Constant.FC4ACompatibleModuleType.FC4A_2PHR4,
                new uint[] {46,54,47,55,48,56,49,57,50,58,51,59,52,60,53,61,
                            0,1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,
                            20,21,22,23,24,25,26,27,28,29,30,31,32,33,34,35,36,37,38,39}},

            {WindLDR.Globals.Constants.Constant.FC4ACompatibleModuleType.FC4A_T32CDR,
                new uint[] {46,54,47,55,48,56,49,57,
                            0,1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19}},

            {WindLDR.Globals.Constants.Constant.FC4ACompatibleModuleType.FC4A_D40CDR,
                new uint[] {46,54,47,55,48,56,49,57,50,58,51,59,52,60,53,61,
                            0,1,2,3,4,40,41,42,
                            5,6,7,8,9,40,41,42,
                            10,11,12,13,14,40,41,42,
                            15,16,17,18,19,40,41,42,
                            20,21,22,23,24,43,44,45,
                            25,26,27,28,29,43,44,45,
                            30,31,32,33,34,43,44,45,
                            35,36,37,38,39,43,44,45}},

            {WindLDR.Globals.Constants.Constant.FC4ACompatibleModuleType.FC4A_S16CDR,
                new uint[] {12,13,14,15,16,17}},

            {WindLDR.Globals.Constants.Constant.FC4ACompatibleModuleType.FC4A_C16S,
                new uint[] {8,10,9,11,0,1,2,3,4,5,6,7}},

            {WindLDR.Globals.Constants.Constant.FC4ACompatibleModuleType.FC4A_D24CDT,
                new uint[] {16,20,17,21,18,22,19,23,
                            0,1,2,3,4,5,6,7,8,9,10,11,12,13,14,15}},

            {WindLDR.Globals.Constants.Constant.FC4ACompatibleModuleType.FC4A_T24CDR,
                new uint[] {0,1,6,7,12,13,2,3,4,5,8,9,10,11,14,15,16,17}},

            {WindLDR.Globals.Constants.Constant.FC4ACompatibleModuleType.FC4A_D16CDR,
                new uint[] {0,1,6,7,12,13,2,3,4,5,8,9,10,11,14,15,16,17}}
        };
        #endregion FAS Compatible Mode
    }
}
