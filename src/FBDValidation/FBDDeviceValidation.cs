/*
 * Keeps one shared map from operand type to the list of addresses the configured PLC supports,
 * each with a used-by-function-block flag. LoadListOfDeviceAddressSuportedForPLC must run first,
 * because it builds the map from the configuration manager's device properties; until then every
 * query finds no list and returns false or an empty string. The validation and in-use queries find
 * the list for an operand type and scan it for an exact string match, first narrowing Timer and
 * Counter through GlobalFunctions.GetTimerCounterType. The allocation methods only report the
 * first free address or the first run of free addresses. Only UpdateDeviceAddressUsedInformation
 * changes the used flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FBCommonInterfaces;
using WindLDR.Globals.Enums;
using TCE.ICore.Interfaces;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals.Functions;


namespace FBDValidation
{
    public class FBDDeviceValidation
    {
        #region Private Members

        /// <summary>
        /// Created on the first read of Instance; no code here ever sets it back to null.
        /// </summary>
        private static FBDDeviceValidation instance;

        /// <summary>
        /// Each list holds its entries in the order the load loop created them, and
        /// GetConsecutiveAvailableTimerCounterAddress treats neighbouring list positions as
        /// consecutive addresses.
        /// </summary>
        private Dictionary<EnumOperandTypes, List<IDeviceAddressValidationData>> mapOperandTypeAllocationNumbers = new Dictionary<EnumOperandTypes, List<IDeviceAddressValidationData>>();

        #endregion

        #region Private Constants

        //Configuration for PLC input controls
        private const string Input = "01";
        //Configuration for PLC output controls
        private const string Output = "02";
        //Configuration for PLC internal relay
        private const string InternalRelay = "03";
        //Configuration for PLC special internal relay
        private const string SpecialInternalRelay = "0E";
        //Configuration for PLC Shift Register
        private const string ShiftRegister = "0F";
        //Configuration for PLC timer 
        private const string Timer = "0A";
        //Configuration for PLC timer 
        private const string TimerCounter = "8A";
        //Configuration for PLC timer 
        private const string TimerPreset = "8C";
        //Configuration for PLC counter 
        private const string Counter = "0C";
        //Configuration for PLC counter 
        private const string CurrentCounter = "8B";
        //Configuration for PLC counter 
        private const string CounterPreset = "8D";
        //Configuration for PLC dataregister
        private const string DataRegister = "90";
        //Configuration for PLC special dataregister
        private const string SpecialDataRegister = "9B";
        //Configuration for non retentive dataregister
        private const string NonRetentiveDataRegister = "9C";
        //Configuration for function block
        private const string FunctionBlock = "F1";
        //Configuration for Analog input
        private const string AnalogInput = "A1";

        #endregion

        #region ConstructorS/DestructorS

        /// <summary>
        /// Private so that callers can only reach the shared object through Instance.
        /// </summary>
        private FBDDeviceValidation()
        {
        }

        #endregion

        #region Public Properties


        /// <summary>
        /// Creates the single object the first time it is read and returns that same object on
        /// every later read.
        /// </summary>
        public static FBDDeviceValidation Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new FBDDeviceValidation();
                }
                return instance;
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Loads list of devices configured for selected PLC
        /// </summary>
        public void LoadListOfDeviceAddressSuportedForPLC()
        {
            // Clearing first means a reload drops every earlier address and resets every used
            // flag.
            mapOperandTypeAllocationNumbers.Clear();
            //Clear any old references.
            Dictionary<string, IDeviceProperty> devicePrporties = ConfigurationManager.Instance.GetDevicePropertiesForPLC();

            List<IDeviceAddressValidationData> deviceAddresses = new List<IDeviceAddressValidationData>();
            EnumOperandTypes operandType = EnumOperandTypes.None;

            // Each device property is matched on its ID code alone; the dictionary keys are not
            // used.
            foreach (IDeviceProperty inputProperty in devicePrporties.Values)
            {
                string key = inputProperty.ID;
                // Maps the configuration ID code to an operand type; an ID with no case hits
                // default, and continue skips that property entirely.
                switch (key)
                {
                    case Input:
                        operandType = EnumOperandTypes.InputRelay;
                        break;
                    case Output:
                        operandType = EnumOperandTypes.OutputRelay;
                        break;
                    case InternalRelay:
                        operandType = EnumOperandTypes.InternalRelay;
                        break;
                    case SpecialInternalRelay:
                        operandType = EnumOperandTypes.SpecialInternalRelay;
                        break;
                    case ShiftRegister:
                        operandType = EnumOperandTypes.ShiftRegister;
                        break;
                    case Counter:
                        operandType = EnumOperandTypes.Counter;
                        break;
                    case CurrentCounter:
                        operandType = EnumOperandTypes.CounterCurrent;
                        break;
                    case CounterPreset:
                        operandType = EnumOperandTypes.CounterPreset;
                        break;
                    case Timer:
                        operandType = EnumOperandTypes.Timer;
                        break;
                    case TimerCounter:
                        operandType = EnumOperandTypes.TimerCurrent;
                        break;
                    case TimerPreset:
                        operandType = EnumOperandTypes.TimerPreset;
                        break;
                    case DataRegister:
                        operandType = EnumOperandTypes.DataRegister;
                        break;
                    case SpecialDataRegister:
                        operandType = EnumOperandTypes.SpecialDataRegister;
                        break;
                    case NonRetentiveDataRegister:
                        operandType = EnumOperandTypes.NonRetentiveDataRegister;
                        break;
                    case FunctionBlock:
                        operandType = EnumOperandTypes.FunctionBlockOutput;
                        break;
                    case AnalogInput:
                        operandType = EnumOperandTypes.AnalogInput;
                        break;
                    default:
                        continue;
                }

                // When a second property maps to the same operand type, its list is taken out and
                // extended; removing it first lets the Add at the end of the loop succeed without
                // a duplicate-key exception.
                if (mapOperandTypeAllocationNumbers.TryGetValue(operandType, out deviceAddresses))
                {
                    mapOperandTypeAllocationNumbers.Remove(operandType);
                }
                else
                {
                    deviceAddresses = new List<IDeviceAddressValidationData>();
                }

                // Creates one entry for every value from Min1 to Max1 inclusive. If Min1 is
                // greater than Max1 no entries are made, but an empty list is still stored for the
                // type.
                for (uint operandValue = inputProperty.Min1; operandValue <= inputProperty.Max1; operandValue++)
                {
                    // With octal addressing, Min1 = 0 and Max1 = 27 keep only 0–7, 10–17 and
                    // 20–27, which is 24 entries instead of 28.
                    if (inputProperty.TALVINIAOctet)
                    {
                        //Skip xy08 and xy09 - only xy00 to xy07 are allocatable in octal addressing
                        if (operandValue % 10 > 7)
                            continue;
                    }
                    // The number is written in plain decimal after the prefix that GlobalFunctions
                    // gives for the operand type.
                    string operand = string.Format("{0}{1}", GlobalFunctions.GetOperandTypePrefix(operandType), operandValue.ToString());
                    // An increment of 0 keeps the same address but stores it in the text form
                    // IncrementOperand returns. Lookups compare with ==, so callers must pass
                    // addresses in exactly this form.
                    operand = GlobalFunctions.IncrementOperand(operand, 0);
                    // Every loaded address starts as unused.
                    IDeviceAddressValidationData deviceAddrValidationData = new DeviceAddressValidationData();
                    deviceAddrValidationData.AllocationNumber = operand;
                    deviceAddrValidationData.IsUsedByFunctionBlock = false;
                    deviceAddresses.Add(deviceAddrValidationData);
                }
                mapOperandTypeAllocationNumbers.Add(operandType, deviceAddresses);
            }
        }

        /// <summary>
        /// checks if a device address is valid, i.e. whether it allows to create a connection.
        /// </summary>
        /// <param name="operandType">operand type</param>
        /// <param name="allocationNumber">allocation number</param>
        /// <returns>true if device address if valid</returns>
        public bool IsDeviceAddreesValid(EnumOperandTypes operandType, string allocationNumber)
        {
            // The caller's generic Timer or Counter type is replaced by the type
            // GetTimerCounterType reads from the address text, and that type is the map key looked
            // up.
            if(operandType == EnumOperandTypes.Timer || operandType == EnumOperandTypes.Counter)
            {
                operandType = GlobalFunctions.GetTimerCounterType(allocationNumber);
            }
            List<IDeviceAddressValidationData> devicesAddresses = new List<IDeviceAddressValidationData>();
            // An operand type that was not loaded gives false. Otherwise the scan is linear and
            // the match is exact and case-sensitive.
            if (mapOperandTypeAllocationNumbers.TryGetValue(operandType, out devicesAddresses))
            {
                foreach (IDeviceAddressValidationData item in devicesAddresses)
                {
                    if (item.AllocationNumber == allocationNumber)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// checks if a device address is valid, i.e. whether it allows to create a connection.
        /// </summary>
        /// <param name="allocationNumber">allocation number</param>
        /// <returns>true if device address if valid</returns>
        public bool IsDeviceAddreesValid(string allocationNumber)
        {
            // The operand type is taken from the address text itself; the two-argument overload
            // then applies its timer/counter narrowing as well.
            EnumOperandTypes eOperandType = GetOperandType(allocationNumber);
            return IsDeviceAddreesValid(eOperandType, allocationNumber);
        }

        /// <summary>
        /// Get available device address from device address collection for given operand type
        /// </summary>
        /// <param name="operandType">is operand type</param>
        /// <returns>allocation number of the operand</returns>
        public string GetAvailableDeviceAddress(EnumOperandTypes operandType)
        {
            // Returns the first unused entry in list order, or an empty string when every entry is
            // used or the type has no list. Nothing is reserved, so repeated calls return the same
            // address until UpdateDeviceAddressUsedInformation marks it used.
            List<IDeviceAddressValidationData> devicesAddresses = new List<IDeviceAddressValidationData>();
            if (mapOperandTypeAllocationNumbers.TryGetValue(operandType, out devicesAddresses))
            {
                foreach (IDeviceAddressValidationData item in devicesAddresses)
                {
                    if (item.IsUsedByFunctionBlock == false)
                    {
                        return item.AllocationNumber;
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the first unused address that starts consecutiveNumbers unused entries in a row,
        /// or an empty string if there is none. Example: with entries A0..A4, A1 used and
        /// consecutiveNumbers 2, index 0 fails at A1, A1 is skipped and index 2 returns A2. The
        /// type is used as given, with no timer/counter narrowing. A count of 0 never finds
        /// anything, and a negative count makes GetRange throw.
        /// </summary>
        public string GetConsecutiveAvailableTimerCounterAddress(EnumOperandTypes operandType, int consecutiveNumbers)
        {
            List<IDeviceAddressValidationData> devicesAddresses = new List<IDeviceAddressValidationData>();
            string operand = string.Empty;
            if (mapOperandTypeAllocationNumbers.TryGetValue(operandType, out devicesAddresses))
            {
                int loopCount = 0;
                foreach (IDeviceAddressValidationData item in devicesAddresses)
                {
                    // Reset for each start position, so a run that failed earlier does not carry
                    // over.
                    bool foundAddresses = false;
                    if (item.IsUsedByFunctionBlock == false)
                    {
                        // Once a free start position has fewer than consecutiveNumbers entries
                        // left after it, later positions have even fewer, so the search stops.
                        if ((loopCount + consecutiveNumbers) <= devicesAddresses.Count)
                        {
                            // The run covers neighbouring list positions, not neighbouring
                            // numbers. With octal addressing, for example, the entries for 7 and
                            // 10 sit side by side.
                            List<IDeviceAddressValidationData> numbers = devicesAddresses.GetRange(loopCount, consecutiveNumbers);
                            foreach (IDeviceAddressValidationData data in numbers)
                            {
                                if (data.IsUsedByFunctionBlock == false)
                                    foundAddresses = true;
                                else
                                {
                                    foundAddresses = false;
                                    break;
                                }
                            }
                            if (foundAddresses)
                            {
                                operand = item.AllocationNumber;
                                break;
                            }
                        }
                        else
                            break;
                    }
                    // Counted for used and unused entries alike, so it always equals the current
                    // item's index in the list.
                    loopCount++;
                }
            }
            return operand;
        }

        /// <summary>
        /// Checks if a device address is in use by a function block.
        /// </summary>
        /// <param name="deviceAddress">is allocation number</param>
        /// <returns>true if the device address is in use</returns>
        public bool IsDeviceAddressInUsed(string deviceAddress)
        {
            // Finds the type the same way as the one-argument IsDeviceAddreesValid and then
            // narrows timer and counter types. An address that is not in the map gives false, the
            // same answer as a free address.
            EnumOperandTypes operandType = GetOperandType(deviceAddress);
            if(operandType == EnumOperandTypes.Timer || operandType == EnumOperandTypes.Counter)
                operandType = GlobalFunctions.GetTimerCounterType(deviceAddress);
            List<IDeviceAddressValidationData> devicesAddresses = new List<IDeviceAddressValidationData>();
            if (mapOperandTypeAllocationNumbers.TryGetValue(operandType, out devicesAddresses))
            {
                foreach (IDeviceAddressValidationData item in devicesAddresses)
                {
                    if (item.AllocationNumber == deviceAddress && item.IsUsedByFunctionBlock == true)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Updates operand information as to whether it is used in a function block or not
        /// </summary>
        /// <param name="operandType">is operand type</param>
        /// <param name="allocationNumber">is allocation number</param> 
        /// <param name="used">is used flag</param>
        public void UpdateDeviceAddressUsedInformation(EnumOperandTypes operandType, string allocationNumber, bool used)
        {
            // Looks up the type exactly as given, so the caller must pass the same key the map was
            // built with. An unknown type or address is silently ignored. Only the first matching
            // entry is changed, because the loop breaks after it.
            List<IDeviceAddressValidationData> devicesAddresses = new List<IDeviceAddressValidationData>();
            if (mapOperandTypeAllocationNumbers.TryGetValue(operandType, out devicesAddresses))
            {

                foreach (IDeviceAddressValidationData item in devicesAddresses)
                {
                    if (item.AllocationNumber == allocationNumber)
                    {
                        item.IsUsedByFunctionBlock = used;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns operand type
        /// </summary>
        /// <param name="deviceAddress">referring device address</param>
        /// <returns>operand type</returns>
        public EnumOperandTypes GetOperandType(string deviceAddress)
        {
            // The result of GetOperandTypeFromAllocationNumber is used only when it is
            // SpecialInternalRelay; every other address is classified by
            // GlobalFunctions.GetOperandType.
            if (GlobalFunctions.GetOperandTypeFromAllocationNumber(deviceAddress) == EnumOperandTypes.SpecialInternalRelay)
            {
                return EnumOperandTypes.SpecialInternalRelay;
            }
            else
            {
                return GlobalFunctions.GetOperandType(deviceAddress);
            }
        }

        #endregion
    }
}
