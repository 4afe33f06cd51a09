/*
 * Keeps the FC6A expansion-module configuration in step in two places: the ladder's module list at
 * index 0 of FC6AExpansionModuleList, and the function-area-settings slot data, which is addressed
 * by 1-based slot number and whose first byte holds the module type. The Remove methods delete
 * modules of one kind from both places and, where relevant, rewrite the recorded booster position.
 * AddExpansionModule appends one module to the list and inserts its slot data, adding a booster
 * first when the plain module limit is reached. The two conversion methods import FC5A temperature
 * control modules and ANST analog modules, fill gaps with placeholder digital modules so slot
 * numbers line up, and post a warning for each slot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.DataClasses.Instructions.MacroInstructions;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings;

public partial class FASFunctions
{
    /// <summary>
    /// Trims communication modules beyond the count the current PLC type supports. It works in
    /// three passes: first the ladder list, then a pass that only warns, then a pass that removes
    /// the slot data. The booster record is rewritten last.
    /// </summary>
    private void RemoveExtraCommunicationModuleForFC6ABrick(ILadder ladder, FAS_FC6A fas)
    {
        // The concrete type is used for the booster lookup at the end.
        var fc6AExpansionModulesInfo = (FC6AExpansionModulesInfo)ladder.FC6AExpansionModulesInfo;
        var maxSupportNoOfCommunicationModule =
            FC6AExpansionModulesInfo.GetNoOfCommunicationModulesSupportedByPLC(
                ladder.GetPlc().GetPLCType());

        var curCommCnt = 0;
        // Counts communication modules in list order, so the first
        // maxSupportNoOfCommunicationModule of them are kept and every later one is removed.
        for (var i = 0; i < ladder.FC6AExpansionModulesInfo.FC6AExpansionModuleList[0].Count; i++)
        {
            if (FC6AExpansionModulesInfo.IsCommunicationModule(ladder.FC6AExpansionModulesInfo
                    .FC6AExpansionModuleList[0][i].FC6AExpansionModuleType))
            {
                curCommCnt++;
                if (curCommCnt > maxSupportNoOfCommunicationModule)
                {
                    ladder.FC6AExpansionModulesInfo.FC6AExpansionModuleList[0].RemoveAt(i);
                    // Stepping back keeps the element that moves into index i after RemoveAt from
                    // being skipped.
                    i--;
                }
            }
        }

        // Warnings come from their own pass before any slot data is removed, so the slot numbers
        // they report are those of the unchanged settings. Only slots whose type byte is
        // COMM_FC6ASIF52x are counted here.
        curCommCnt = 0;
        for (var i = 0; i < fas.MaxExpansionModule; i++)
            if (fas.GetExpansionModuleDataFromFAS(i + 1)[0] == (byte)FC6AExpansionModuleType.COMM_FC6ASIF52x)
            {
                curCommCnt++;
                if (curCommCnt > maxSupportNoOfCommunicationModule)
                    AddFASWarningToInfoWindow(string.Format(
                        xmlResourceManager.GetMLString(
                            "WARNING_MSG_COMM_MODULE_LOST_0",
                            "Communication module settings for slot {0} have been lost."), i + 1));
            }

        // The counter is reset because this pass counts the same slots again, this time removing
        // them.
        curCommCnt = 0;
        for (var i = 0; i < fas.MaxExpansionModule; i++)
            if (fas.GetExpansionModuleDataFromFAS(i + 1)[0] == (byte)FC6AExpansionModuleType.COMM_FC6ASIF52x)
            {
                curCommCnt++;
                if (curCommCnt > maxSupportNoOfCommunicationModule)
                {
                    fas.RemoveExpansionModuleSlotData(i + 1, false);
                    // The same slot number is read again after a removal; curCommCnt is already
                    // past the limit, so any further communication slot is removed too.
                    i--;
                }
            }

        string boosterName;
        // Removals above can change the booster's list index, so its recorded position is rebuilt
        // from the current list.
        var boostedIndex = fc6AExpansionModulesInfo.GetExpansionInterfaceModuleIndex(0, out boosterName);
        // The position is relative to the CPU module. For example, a booster at list index 5 with
        // the CPU at index 0 is written as position 5.
        if (boostedIndex >= 0)
            fas.WriteUsedInfoOfBooster(true, boostedIndex - fc6AExpansionModulesInfo.GetCPUModuleIndex(),
                boosterName);
        else
            fas.WriteUsedInfoOfBooster(false, 0, boosterName);
    }

    /// <summary>
    /// Removes every safety relay module from the ladder list and every slot whose type byte is
    /// SAFETY_RELAY_MODULE_FC6ASAK6x from the slot data. The booster record is left unchanged.
    /// </summary>
    public static void RemoveSafetyRelayModule(ILadder ladder, FAS_FC6A fas)
    {
        for (var i = 0; i < ladder.FC6AExpansionModulesInfo.FC6AExpansionModuleList[0].Count; i++)
            if (FC6AExpansionModulesInfo.IsSafetyRelayModule(ladder.FC6AExpansionModulesInfo
                    .FC6AExpansionModuleList[0][i].FC6AExpansionModuleType))
            {
                ladder.FC6AExpansionModulesInfo.FC6AExpansionModuleList[0].RemoveAt(i);
                // Step back so the element shifted into index i is also tested.
                i--;
            }

        // The loop reads the same slot number again after each removal and moves on only when that
        // slot holds another type.
        for (var i = 0; i < fas.MaxExpansionModule; i++)
            if (fas.GetExpansionModuleDataFromFAS(i + 1)[0] == (byte)FC6AExpansionModuleType.SAFETY_RELAY_MODULE_FC6ASAK6x)
            {
                fas.RemoveExpansionModuleSlotData(i + 1, false);
                i--;
            }
    }

    /// <summary>
    /// Clears the configuration. It drops each list entry that IsExpansionModule accepts, and any
    /// slot whose type byte is not NO_MODULE, whatever its type.
    /// </summary>
    public static void RemoveAllExpansionModule(ILadder ladder, FAS_FC6A fas)
    {
        for (var i = 0; i < ladder.FC6AExpansionModulesInfo.FC6AExpansionModuleList[0].Count; i++)
            if (FC6AExpansionModulesInfo.IsExpansionModule(ladder.FC6AExpansionModulesInfo
                    .FC6AExpansionModuleList[0][i].FC6AExpansionModuleType))
            {
                ladder.FC6AExpansionModulesInfo.FC6AExpansionModuleList[0].RemoveAt(i);
                i--;
            }

        // The same slot is re-read after each removal, so the loop advances past a slot only once
        // it reads NO_MODULE.
        for (var i = 0; i < fas.MaxExpansionModule; i++)
            if (fas.GetExpansionModuleDataFromFAS(i + 1)[0] != (byte)FC6AExpansionModuleType.NO_MODULE)
            {
                fas.RemoveExpansionModuleSlotData(i + 1, false);
                i--;
            }
    }

    /// <summary>
    /// Removes booster modules from the ladder list only. The slot data is not touched here.
    /// </summary>
    public static void RemoveBoosterModule(ILadder ladder, FAS_FC6A fas)
    {
        for (var i = 0; i < ladder.FC6AExpansionModulesInfo.FC6AExpansionModuleList[0].Count; i++)
            if (FC6AExpansionModulesInfo.IsExpansionBoosterModule(ladder.FC6AExpansionModulesInfo
                    .FC6AExpansionModuleList[0][i].FC6AExpansionModuleType))
            {
                ladder.FC6AExpansionModulesInfo.FC6AExpansionModuleList[0].RemoveAt(i);
                i--;
            }

        // Marks the booster as unused, with position -1 and an empty name.
        fas.WriteUsedInfoOfBooster(false, -1, string.Empty);
    }

    /// <summary>
    /// Removes at most one cartridge base module, the first one found in the list.
    /// </summary>
    private void RemoveCartridgeBaseModule(ILadder ladder, FAS_FC6A fas)
    {
        foreach (var expansionModule in ladder.FC6AExpansionModulesInfo.FC6AExpansionModuleList[0])
            if (FC6AExpansionModulesInfo.IsCartridgeBaseModule(expansionModule.FC6AExpansionModuleType))
            {
                // The break is required: the list is changed while the foreach enumerates it, so
                // continuing would make the enumerator fail on its next step.
                ladder.FC6AExpansionModulesInfo.FC6AExpansionModuleList[0].Remove(expansionModule);
                // Only the Book variant of the settings stores the cartridge base module name,
                // which is cleared here.
                if (fas is FAS_FC6A_Book bookFC6A) bookFC6A.SetCartridgeBaseModule(string.Empty);

                break;
            }
    }

    /// <summary>
    /// Appends one module to the end of the ladder list and inserts its slot data, first checking
    /// the module limit. When the limit is reached and no booster can be used, it returns without
    /// adding anything, and callers get no signal.
    /// </summary>
    private void AddExpansionModule(IFC6AExpansionModule module, byte[] moduleData, FAS_FC6A fas,
        ILadder ladder)
    {
        var currentConfiguration = (FC6AExpansionModulesInfo)ladder.FC6AExpansionModulesInfo;
        // A return of -1 means the list holds no expansion interface (booster) module.
        if (currentConfiguration.GetExpansionInterfaceModuleIndex(0) == -1)
        {
            // Without a booster, a booster is needed only once the module count reaches the number
            // the PLC supports without one.
            if (currentConfiguration.GetNoOfModulesSupportedByPLCWithoutBooster(0) <=
                currentConfiguration.GetModuleCount(0))
            {
                // The PLC cannot take a booster, so the module is dropped.
                if (!FC6AExpansionModulesInfo.IsBoosterModuleSupportedForCurrentPLC())
                    return;

                // A booster is added automatically and recorded as used.
                currentConfiguration.FC6AExpansionModuleList[0].Add(
                    new FC6ABoosterModule("FC6A-EXM24"));
                // The booster position is the booster's list index relative to the CPU module,
                // taken before the new module is added.
                fas.WriteUsedInfoOfBooster(true, currentConfiguration.FC6AExpansionModuleList[0].Count - 1 -
                    currentConfiguration.GetCPUModuleIndex(), "FC6A-EXM24");
            }
        }

        else
        {
            // With a booster present, at most 8 modules with I/O are allowed; the out parameter
            // carries that count.
            currentConfiguration.GetModuleCount(0, out var _, out var noModulesAttachedWithIO);
            if (noModulesAttachedWithIO >= 8) return;
        }

        // The module goes at the end of the list, so its index is Count - 1. Both numbers passed
        // to the slot data are derived from that index, through GetExpansionModuleTotalNo and
        // GetSlotNo.
        currentConfiguration.FC6AExpansionModuleList[0].Add(module);
        var slotNo = currentConfiguration.GetExpansionModuleTotalNo(0,
            currentConfiguration.FC6AExpansionModuleList[0].Count - 1);
        fas.InsertExpansionModuleSlotData(slotNo, moduleData,
            currentConfiguration.GetSlotNo(0,
                currentConfiguration.FC6AExpansionModuleList[0].Count - 1), 0, module.FC6AExpansionModuleType);
    }

    /// <summary>
    /// Imports temperature control modules from the FC5A expansion configuration as FC6A analog PID
    /// modules, keeping each module at the same slot number. Positions up to the last such module
    /// that have no FC6A entry yet are filled with placeholder digital modules. Afterwards the FC5A
    /// entries are retyped so they are no longer treated as temperature control modules.
    /// </summary>
    private void ConvertFC5APIDModuletoFC6AExpansionModuleEditor(FAS_FC6A fasFC6ABrickNew, ILadder ladder)
    {
        var fc5aExpansionModulesInfo = ladder.ExpansionModulesInfo;
        // Without an FC5A configuration there is nothing to convert.
        if (fc5aExpansionModulesInfo != null)
        {
            // `booster` holds the list index of the first position after the CPU module. FC5A
            // index i maps to FC6A list index i + booster.
            var booster = ((FC6AExpansionModulesInfo)ladder.FC6AExpansionModulesInfo)
                .GetCPUModuleIndex() + 1;
            var lastPidModuleIndex = -1;

            // Finds the last temperature control module. Modules after it are not converted and
            // get no placeholders.
            for (var i = 0; i < fc5aExpansionModulesInfo.QuantityOfModules; i++)
                if (ExpansionModulesInfo.IsTemperatureControlModule(
                        fc5aExpansionModulesInfo.GetModuleType(i)))
                    lastPidModuleIndex = i;

            for (var i = 0; i <= lastPidModuleIndex; i++)
                if (ExpansionModulesInfo.IsTemperatureControlModule(
                        fc5aExpansionModulesInfo.GetModuleType(i)))
                {
                    // Only the type byte of the 128-byte slot data is set here. The PID settings
                    // travel in the module's PIDModuleBlock.
                    var data = new byte[128];
                    FC6AExpansionModuleType
                        pidFC6AExpansionModuleType;
                    // The three 1-channel FC5A variants map to the 1-channel PID type. The
                    // 2-channel variant and any other temperature control type map to the
                    // 2-channel PID type.
                    switch (fc5aExpansionModulesInfo.GetModuleType(i))
                    {
                        case MicroSmartExpansionModuleType
                            .EXPANSION_MODULE_TEMPERATURE_CONTROL_1CH_RELAY_AN_CURRENT_OUT:
                        case MicroSmartExpansionModuleType
                            .EXPANSION_MODULE_TEMPERATURE_CONTROL_1CH_RELAY_AN_VOLTAGE_OUT:
                        case MicroSmartExpansionModuleType
                            .EXPANSION_MODULE_TEMPERATURE_CONTROL_1CH_SSR_AN_CURRENT_OUT:
                            pidFC6AExpansionModuleType =
                                FC6AExpansionModuleType.EXPANSION_MODULE_ANALOG_PID_1CH;
                            break;
                        case MicroSmartExpansionModuleType
                            .EXPANSION_MODULE_TEMPERATURE_CONTROL_2CH_RELAY_AN_CURRENT_OUT:
                        default:
                            pidFC6AExpansionModuleType =
                                FC6AExpansionModuleType.EXPANSION_MODULE_ANALOG_PID_2CH;
                            break;
                    }

                    data[0] = (byte)pidFC6AExpansionModuleType;

                    IFC6AExpansionModule module = new FC6APIDModule(
                        FC6AExpansionModulesInfo.SetExpansionModuleTypeForAnalogPIDModule(
                            pidFC6AExpansionModuleType,
                            FC6AExpansionModuleTerminalType.RemovableScrew));
                    ((FC6APIDModule)module).PIDModuleBlock =
                        fc5aExpansionModulesInfo.GetModuleSettings(i);

                    var curModuleCnt = ladder.FC6AExpansionModulesInfo.FC6AExpansionModuleList[0].Count;
                    // A list entry already exists at this slot when i < Count - booster. For
                    // example, with the CPU at index 0 (booster = 1) and 3 list entries, i = 0 and
                    // 1 replace entries, while i = 2 is appended.
                    if (i < curModuleCnt - booster)
                    {
                        // The existing module at the same slot is overwritten in place, and its
                        // slot data is written to slot i + 1.
                        ladder.FC6AExpansionModulesInfo.FC6AExpansionModuleList[0][i + booster] = module;
                        fasFC6ABrickNew.SetExpansionModuleDataToFAS(
                            1 + i,
                            data,
                            1 + i,
                            0,
                            module.FC6AExpansionModuleType);
                    }
                    else
                    {
                        // Appending goes through the module limit checks, so it can add a booster
                        // first or add nothing at all.
                        AddExpansionModule(module, data, fasFC6ABrickNew, ladder);
                    }

                    // The FC5A slot and the FC6A slot are both reported as i + 1.
                    AddFASWarningToInfoWindow(
                        string.Format(
                            xmlResourceManager.GetMLString(
                                "WARNING_MSG_CONVERSION_PID_0",
                                "PID module configured in slot {0} on Expansion Modules Configuration dialog box is imported to slot {1} on Module Configuration Editor."),
                            i + 1, i + 1));
                }

                else
                {
                    var curModuleCnt = ladder.FC6AExpansionModulesInfo.FC6AExpansionModuleList[0].Count;
                    // A non-PID FC5A slot with no FC6A entry gets a placeholder, so later PID
                    // modules keep their slot numbers. For example, with booster = 1 and only the
                    // CPU in the list, FC5A slot 1 gets the placeholder and a PID module in slot 2
                    // is then appended as slot 2.
                    if (i >= curModuleCnt - booster)
                    {
                        IFC6AExpansionModule tempModule = new FC6ADigitalModule(
                            FC6AExpansionModulesInfo.SetExpansionModuleTypeForDigitalModule(
                                FC6ADigitalIOModuleType.FC6A_M08BRx,
                                FC6AExpansionModuleTerminalType.RemovableScrew));

                        var data = new byte[128];
                        // The placeholder's slot data carries the 4-input/4-output digital type
                        // byte.
                        data[0] = (byte)FC6AExpansionModuleType.DIGITAL_4INPUT4OUTPUT;
                        AddExpansionModule(tempModule, data, fasFC6ABrickNew, ladder);

                        AddFASWarningToInfoWindow(
                            string.Format(
                                xmlResourceManager.GetMLString(
                                    "WARNING_MSG_CONVERSION_UNKNOWN_0",
                                    "No module is imported to slot {0} on Module Configuration Editor."),
                                i + 1, i + 1));
                    }
                }

            // Every FC5A temperature control module is retyped as OTHER_MODULES, including any not
            // reached by the loop above. A repeated call then finds nothing to convert.
            for (var i = 0; i < fc5aExpansionModulesInfo.QuantityOfModules; i++)
                if (ExpansionModulesInfo.IsTemperatureControlModule(
                        fc5aExpansionModulesInfo.GetModuleType(i)))
                    fc5aExpansionModulesInfo.SetModuleType(i,
                        MicroSmartExpansionModuleType.OTHER_MODULES);
        }
    }

    /// <summary>
    /// Imports the analog modules described by the first ANST-style instruction, meaning the first
    /// element with coil type 1290 in the uncommented rungs. Each module is added as an FC6A analog
    /// I/O module with its slot data built byte by byte. Disabled entries become placeholder
    /// digital modules so slot numbers stay aligned.
    /// </summary>
    private void ConvertANSTtoFC6AExpansionModuleEditor(FAS_FC6A fas, ILadder ladder)
    {
        IRungElement instruction = null;
        foreach (var rung in ladder.UncommentedRungs)
        {
            // Only the first matching element of the first rung that has one is used. Any later
            // matches are ignored.
            var tempAnstInstruction = rung.RungElementList.Where(a => a.GetCoilType() == 1290);
            if (tempAnstInstruction.Count() > 0)
            {
                instruction = tempAnstInstruction.First();
                break;
            }
        }

        if (instruction != null)
        {
            var anst = new ValterenAnalogModules(instruction);
            var isStdBook = GlobalFunctions.IsFC6ABookStandard(ladder.GetPlc().GetPLCType());
            // The offset where the shared data register is written differs by model: byte 120 for
            // the standard Book, byte 118 otherwise.
            var byteRemaining = isStdBook ? 120 : 118;
            // Counts the enabled modules converted so far. It is checked against the instruction's
            // operand count to end the loop.
            var slotStart = 0;

            for (var i = 0; i < anst.GetNumModule(); i++)
            {
                var data = new byte[128];
                IFC6AExpansionModule module = null;
                if (anst.GetEnabled(i))
                {
                    var eachModule = anst.GetModule(i);

                    var moduleType = eachModule.GetModuleType();
                    var moduleTypeByte = GetModuleTypeByte(moduleType);
                    // Byte 0 of the slot data holds the module type, as in the other slot data
                    // built in this file.
                    data[0] = (byte)moduleTypeByte;
                    module = new FC6AAnalogIOModule(
                        FC6AExpansionModulesInfo.SetExpansionModuleTypeForAnalogPIDModule(moduleTypeByte,
                            FC6AExpansionModuleTerminalType.RemovableScrew));
                    ((FC6AAnalogIOModule)module).IsAnalogModuleConfigured = true;

                    #region Set HardwareInput Type

                    // Each supported FC4A type sets its hardware input bits in byte 5. A type not
                    // listed leaves byte 5 at zero.
                    switch (moduleType)
                    {
                        case ValterenAnalogModule.Analog_Module_Type.FC4A_J2A1:
                            data[5] |= (byte)FC6AExpansionModuleSynchronizationFilterSettings.HARDWAREINPUT_1;
                            break;
                        case ValterenAnalogModule.Analog_Module_Type.FC4A_J4CN1:
                            data[5] |= (byte)FC6AExpansionModuleSynchronizationFilterSettings.HARDWAREINPUT_2;
                            break;
                        case ValterenAnalogModule.Analog_Module_Type.FC4A_J8C1:
                            data[5] |= (byte)FC6AExpansionModuleSynchronizationFilterSettings.HARDWAREINPUT_3;
                            break;
                        case ValterenAnalogModule.Analog_Module_Type.FC4A_J8AT1:
                            data[5] |= (byte)FC6AExpansionModuleSynchronizationFilterSettings.HARDWAREINPUT_4;
                            break;
                        case ValterenAnalogModule.Analog_Module_Type.FC4A_K1A1:
                            data[5] |= (byte)FC6AExpansionModuleSynchronizationFilterSettings.HARDWAREINPUT_5;
                            break;
                        case ValterenAnalogModule.Analog_Module_Type.FC4A_K2C1:
                            data[5] |= (byte)FC6AExpansionModuleSynchronizationFilterSettings.HARDWAREINPUT_6;
                            break;
                        case ValterenAnalogModule.Analog_Module_Type.FC4A_K4A1:
                            data[5] |= (byte)FC6AExpansionModuleSynchronizationFilterSettings.HARDWAREINPUT_7;
                            break;
                        case ValterenAnalogModule.Analog_Module_Type.FC4A_L03A1:
                            data[5] |= (byte)FC6AExpansionModuleSynchronizationFilterSettings.HARDWAREINPUT_8;
                            break;
                        case ValterenAnalogModule.Analog_Module_Type.FC4A_L03AP1:
                            data[5] |= (byte)FC6AExpansionModuleSynchronizationFilterSettings.HARDWAREINPUT_9;
                            break;
                    }

                    #endregion Set HardwareInput Type

                    #region Set Shared data register

                    // The allocation number is stored little-endian. For example, 1000 (0x03E8)
                    // gives 0xE8 and then 0x03.
                    var operand = new MonitorOperand(eachModule.GetDRallocation(0));
                    if (isStdBook)
                    {
                        // The standard Book layout uses six bytes (120–125): the 2-byte number,
                        // two zero bytes, then two 0xFF bytes.
                        data[byteRemaining] = (byte)(operand.AllocationNumber & 0xFF);
                        data[byteRemaining + 1] = (byte)((operand.AllocationNumber >> 8) & 0xFF);
                        data[byteRemaining + 2] = 0;
                        data[byteRemaining + 3] = 0;
                        data[byteRemaining + 4] = 255;
                        data[byteRemaining + 5] = 255;
                    }
                    else
                    {
                        // Other models use four bytes (118–121): the 2-byte number, then two 0xFF
                        // bytes.
                        data[byteRemaining] = (byte)(operand.AllocationNumber & 0xFF);
                        data[byteRemaining + 1] = (byte)((operand.AllocationNumber >> 8) & 0xFF);
                        data[byteRemaining + 2] = 255;
                        data[byteRemaining + 3] = 255;
                    }

                    #endregion Set Shared data register

                    #region select ADC data

                    // These defaults cover the full signed 16-bit range. They serve as the
                    // starting values passed by ref to GetParametersForChannel.
                    var dataTypeByte = FC6AExpansionModuleDataType.INTEGER;
                    var samplingTimeByte = FC6AExpansionModuleSamplingTime.STANDARD; // 3ms
                    var signalDataTypeByte = FC6AExpansionModuleSignalDataType.BINARY_DATA;
                    short minADRange = -32768;
                    short maxADRange = 32767;

                    // For FC4A_K1A1 only the settings of source channel 2 are read, and they are
                    // stored as channel 0 of the slot data.
                    if (eachModule.GetModuleType() == ValterenAnalogModule.Analog_Module_Type
                            .FC4A_K1A1)
                    {
                        var signalTypeByte = GetSignalTypeByte(moduleType, eachModule.GetSignalType(2));
                        GetParametersForChannel(eachModule, 2, ref signalDataTypeByte, ref minADRange,
                            ref maxADRange, ref dataTypeByte);

                        StoreBinaryCodesForAnalogModule(ref data, 0, dataTypeByte, samplingTimeByte,
                            signalDataTypeByte, signalTypeByte, minADRange,
                            maxADRange);
                    }
                    else if (eachModule.GetModuleType() == ValterenAnalogModule.Analog_Module_Type.FC4A_J8AT1)
                    {
                        // FC4A_J8AT1 always writes all 8 channels, each with its analog parameters
                        // and its thermistor parameters.
                        for (var j = 0; j < 8; j++)
                        {
                            FC6AExpansionModuleSignalType signalTypeByte;
                            ushort r0 = 0;
                            short bVal = 0;
                            short r25 = 0;

                            // Thermistor settings are shared by groups of four channels: j / 4 is
                            // 0 for channels 0–3 and 1 for channels 4–7.
                            if (eachModule.GetThermistorType(j / 4) ==
                                ValterenAnalogModule.Thermistor_Type.TYPE_A)
                            {
                                signalTypeByte = FC6AExpansionModuleSignalType.NTC_THERMISTER; // thermistor1
                                r0 = (ushort)eachModule.GetThermistorR0Value(j / 4);
                                bVal = (short)eachModule.GetThermistorBValue(j / 4);
                                // A negative B value is clamped to 0 before it is stored.
                                if (bVal < 0)
                                {
                                    bVal = 0;
                                }

                                r25 = (short)eachModule.GetThermistorT0Value(j / 4);
                            }

                            else
                            {
                                // For the other thermistor type, r0, bVal and r25 stay 0 when
                                // written.
                                signalTypeByte = FC6AExpansionModuleSignalType.PTC_THERMISTER; // thermistor2
                            }

                            // Every case assigns all four range and type variables, so nothing
                            // carries over from the previous channel.
                            switch (eachModule.GetDataType(j))
                            {
                                case ValterenAnalogModule.Data_Type.BINARY_DATA:
                                default:
                                    signalDataTypeByte = FC6AExpansionModuleSignalDataType.BINARY_DATA;
                                    minADRange = 0;
                                    // As a short, -1 has the 16-bit pattern 0xFFFF, paired here
                                    // with the WORD data type and a minimum of 0.
                                    maxADRange = -1;
                                    dataTypeByte =
                                        FC6AExpansionModuleDataType
                                            .WORD;
                                    break;
                                case ValterenAnalogModule.Data_Type.OPTIONAL_RANGE:
                                    signalDataTypeByte = FC6AExpansionModuleSignalDataType
                                        .OPTIONAL_RANGE; // Engineering unit data
                                    minADRange = (short)eachModule.GetMinimumValue(j);
                                    maxADRange = (short)eachModule.GetMaximumValue(j);
                                    dataTypeByte = FC6AExpansionModuleDataType.INTEGER; // Scaling
                                    break;
                                case ValterenAnalogModule.Data_Type.CELSIUS:
                                    signalDataTypeByte = FC6AExpansionModuleSignalDataType
                                        .CELSIUS_OHM; // Temperature (Centigrade)
                                    minADRange = -900; // -90.0℃
                                    maxADRange = 1500; // 150.0℃
                                    dataTypeByte = FC6AExpansionModuleDataType.INTEGER; // Scaling
                                    break;
                                case ValterenAnalogModule.Data_Type.FAHRENHEIT:
                                    signalDataTypeByte = FC6AExpansionModuleSignalDataType
                                        .FAHRENHEIT; // Temperature (Fahrenheit)
                                    minADRange = -1300; // -130.0℉
                                    maxADRange = 3020; // 302.0℉
                                    dataTypeByte = FC6AExpansionModuleDataType.INTEGER; // Scaling
                                    break;
                                case ValterenAnalogModule.Data_Type.RESISTANCE:
                                    // For a type A thermistor, the resistance reading overrides
                                    // the signal type with OHM_METER and allows up to 32000. The
                                    // other type keeps PTC with a maximum of 10000.
                                    if (eachModule.GetThermistorType(j / 4) ==
                                        ValterenAnalogModule.Thermistor_Type.TYPE_A)
                                    {
                                        //set as resistance100 command, we should keep all precision, for eg: 3325.5 , we should not change as 3326
                                        signalTypeByte =
                                            FC6AExpansionModuleSignalType.OHM_METER; // Resistance100
                                        signalDataTypeByte = FC6AExpansionModuleSignalDataType
                                            .CELSIUS_OHM;
                                        minADRange = 100; //10.0Ω
                                        maxADRange = 32000; //320.0Ω
                                    }
                                    else
                                    {
                                        signalDataTypeByte = FC6AExpansionModuleSignalDataType
                                            .CELSIUS_OHM;
                                        minADRange = 100; //10.0Ω
                                        maxADRange = 10000; //1000.0Ω
                                    }

                                    dataTypeByte = FC6AExpansionModuleDataType.INTEGER; // Scaling
                                    break;
                                // An unset channel writes zero for every field, including the
                                // signal type.
                                case ValterenAnalogModule.Data_Type.NOT_SETTING:
                                    signalTypeByte = 0;
                                    signalDataTypeByte = 0;
                                    minADRange = 0;
                                    maxADRange = 0;
                                    dataTypeByte = 0;
                                    break;
                            }

                            StoreBinaryCodesForAnalogModule(ref data, j, dataTypeByte,
                                samplingTimeByte, signalDataTypeByte, signalTypeByte,
                                minADRange, maxADRange);
                            // The thermistor bytes for channel j are written after its analog
                            // bytes, using the r0, bVal and r25 chosen above.
                            StoreBinaryCodesForThermistor(ref data, j, r0, bVal, r25);
                        }
                    }
                    else
                    {
                        for (var j = 0; j < 8; ++j)
                        {
                            // Channels are converted in order until the first invalid one. All
                            // later channels are skipped, even if valid.
                            if (!eachModule.IsChannelValid(j))
                                break;

                            var signalTypeByte = GetSignalTypeByte(moduleType, eachModule.GetSignalType(j));
                            // The ref values enter with the previous channel's results, not with
                            // the defaults set above.
                            GetParametersForChannel(eachModule, j, ref signalDataTypeByte, ref minADRange,
                                ref maxADRange, ref dataTypeByte);
                            StoreBinaryCodesForAnalogModule(ref data, j, dataTypeByte, samplingTimeByte,
                                signalDataTypeByte, signalTypeByte, minADRange,
                                maxADRange);
                        }
                    }

                    #endregion select ADC data

                    slotStart++;
                    AddFASWarningToInfoWindow(
                        string.Format(
                            xmlResourceManager.GetMLString(
                                "WARNING_MSG_CONVERSION_AIO_0",
                                "Analog I/O module configured in slot {0} on ANST instruction dialog box is imported to slot {1} on Module Configuration Editor."),
                            i + 1, i + 1));
                }

                else
                {
                    // A disabled entry becomes the 4-input/4-output digital placeholder, and a
                    // warning reports the slot as not imported.
                    module = new FC6ADigitalModule(
                        FC6AExpansionModulesInfo.SetExpansionModuleTypeForDigitalModule(
                            FC6ADigitalIOModuleType.FC6A_M08BRx,
                            FC6AExpansionModuleTerminalType.RemovableScrew));

                    data[0] = (byte)FC6AExpansionModuleType.DIGITAL_4INPUT4OUTPUT;

                    AddFASWarningToInfoWindow(
                        string.Format(
                            xmlResourceManager.GetMLString(
                                "WARNING_MSG_CONVERSION_UNKNOWN_0",
                                "No module is imported to slot {0} on Module Configuration Editor."),
                            i + 1, i + 1));
                }

                // Every entry, enabled or not, is appended in order, so ANST slot i + 1 maps to
                // editor slot i + 1. This holds unless AddExpansionModule declines to add one.
                AddExpansionModule(module, data, fas, ladder);
                // The loop ends once the number of converted enabled modules equals the operand
                // count minus one. For example, with 4 operands it stops after the third enabled
                // module, and any later entries are not added.
                if (slotStart == instruction.GetNoOfOperands() - 1)
                    break;
            }
        }
    }
}
