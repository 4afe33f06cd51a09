/*
 * These methods rebuild ladder rung elements and module settings from a compiled mnemonic list,
 * each starting at `address` and reading a fixed or data-driven run of the mnemonics that follow.
 * The weekly timer reader moves `address` forward itself, while the other readers leave `address`
 * alone and report through `incrementaddressBy` how far past it their block ends. The
 * analog-module reader decodes a slot bitmask, then walks per-channel MOV triples and RUNA blocks
 * with a running offset, using the module-type and integer helpers. `GlobalFunctions.PLCType`
 * selects between alternative layouts, and results land in the rung element, its configuration, or
 * the `ladderProgram` expansion module info.
 */
#region LadderComponentModel
using System;
using System.Collections.Generic;
using CommonInterfaces;
using CommonClasses.DataClasses;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.Instructions.MacroInstructions;
using WindLDR.DataClasses.Online;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using System.Linq;
using CommonClasses.DataClasses.Instructions.AdvancedInstructions.WeekProgrammer;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Constants;
using Analog_Module_Type = WindLDR.DataClasses.Instructions.MacroInstructions.ValterenAnalogModule.Analog_Module_Type;
using Signal_Type = WindLDR.DataClasses.Instructions.MacroInstructions.ValterenAnalogModule.Signal_Type;
using Data_Type = WindLDR.DataClasses.Instructions.MacroInstructions.ValterenAnalogModule.Data_Type;
using Magnification = WindLDR.DataClasses.Instructions.MacroInstructions.ValterenAnalogModule.Magnification;
using Thermistor_Type = WindLDR.DataClasses.Instructions.MacroInstructions.ValterenAnalogModule.Thermistor_Type;

#endregion

namespace WindLDR.LadderCompiler
{
    public partial class LadderCompiler : ILadderCompiler
    {
        #region Private methods
        /// <summary>
        /// Weekly timer conversion
        /// </summary>
        /// <param name="address"></param>
        /// <param name="incrementaddressBy"></param>
        /// <param name="mnemonicList"></param>
        /// <param name="rungElement"></param>
        private void ProcessWeeklyTimer(ref int address, ref int incrementaddressBy,
                                            IMnemonicList mnemonicList, IRungElement rungElement)
        {
            // Operand 0 comes from the mnemonic at `address` itself; the following operands come
            // from the lines after it, with `address` advanced one line at a time so it always
            // sits on the last line consumed.
            rungElement.SetOperand(0, GetNewOperand(mnemonicList.GetMnemonic(address)));
            // An S1/S2 left empty is listed '-' (the encoders write it so for FF FF): it stays empty, as the dialog stores it.
            rungElement.SetOperand(1, mnemonicList.GetMnemonic(address + 1).Operand == "-" ? new OperandStruct() : GetNewOperand(mnemonicList.GetMnemonic(address + 1)));
            //N
            address = address + 1;
            rungElement.SetOperand(2, mnemonicList.GetMnemonic(address + 1).Operand == "-" ? new OperandStruct() : GetNewOperand(mnemonicList.GetMnemonic(address + 1)));
            //#***
            address = address + 1;
            // Operand 4 is read before operand 3 because the listing gives the #*** line ahead of
            // the P line, which is the reverse of operand index order.
            rungElement.SetOperand(4, GetNewOperand(mnemonicList.GetMnemonic(address + 1)));
            address = address + 1;
            rungElement.SetOperand(3, GetNewOperand(mnemonicList.GetMnemonic(address + 1)));//P
            address = address + 1;
            // An existing configuration is reused, not replaced. Both flags are set through
            // ITimerConfigurationData, so the object must implement it or the cast throws. A flag
            // is true when its operand contains "Yes" anywhere.
            if (rungElement.RungElementConfiguration == null)
            {
                rungElement.RungElementConfiguration = new WeeklyTimerConfiguration();
            }
            ((ITimerConfigurationData)rungElement.RungElementConfiguration).IsDataRegisterCheck = mnemonicList.GetMnemonic(address + 1).Operand.Contains("Yes") ? true : false;
            address = address + 1;
            ((ITimerConfigurationData)rungElement.RungElementConfiguration).IsPulseOutChecked = mnemonicList.GetMnemonic(address + 1).Operand.Contains("Yes") ? true : false;
            address = address + 1;
            // The parameter count comes from operand 3, read just above; each parameter then takes
            // five mnemonics in order: marker, ON days, ON time, OFF days, OFF time.
            int numberOfParameter = Convert.ToInt32(rungElement.GetOperand(3).AllocationNumber);
            // A count of 0 adds no parameters. Parameters are appended to WeekParameterList, which
            // is not cleared here, so any entries already in it stay ahead of the new ones.
            for (int indexCount = 0; indexCount < numberOfParameter; indexCount++)
            {
                // Worked layout, with `address` at the pulse-flag line p: parameter 1 has its
                // marker at p+1, ON days at p+2, ON time at p+3, OFF days at p+4 and OFF time at
                // p+5. `address` ends at p+5, so parameter 2 starts at p+6.
                address = address + 1;//SYSJ***
                WeeklyParameter weekData = new WeeklyParameter();
                weekData.PropertyIndex = indexCount + 1;
                weekData.ParameterName = $"P{indexCount + 1}";
                string offDaysLabel = "OFF DoW: ";
                string onDaysLabel = "ON DoW: ";
                // The day list is filled in place; the returned list is the same object and is not
                // needed. The listing gives ON days, ON time, OFF days, OFF time (WeeklyTimer.AppendMnemonic).
                AddDayOfWeek(address, mnemonicList, weekData.OnSettingDay, onDaysLabel);
                // OFF days sit two lines past the ON days, because the ON time lies between them.
                // `address` is therefore passed as address + 2 instead of being moved.
                AddDayOfWeek(address + 2, mnemonicList, weekData.OFFSettingDay, offDaysLabel);
                address = address + 1; //DYON**
                string onTime = mnemonicList.GetMnemonic(address + 1).Operand;
                // Only the last four characters are used, as HHMM. An operand ending in "0830"
                // gives hour 8 and minute 30. Fewer than four characters throws
                // ArgumentOutOfRangeException, and non-digits throw FormatException; neither is
                // caught here.
                string onHour = onTime.Substring(onTime.Length - 4).Substring(0, 2);
                string onMinutes = onTime.Substring(onTime.Length - 4).Substring(2);
                weekData.OnSettingTime = new TimeSpan(Convert.ToInt32(onHour), Convert.ToInt32(onMinutes), 0);
                address = address + 2;//TMON** DYOFF**
                string offTime = mnemonicList.GetMnemonic(address + 1).Operand;
                string offHour = offTime.Substring(offTime.Length - 4).Substring(0, 2);
                string offMinutes = offTime.Substring(offTime.Length - 4).Substring(2);
                weekData.OFFSettingTime = new TimeSpan(Convert.ToInt32(offHour), Convert.ToInt32(offMinutes), 0);
                address = address + 1; //TMOFF**
                ((WeeklyTimerConfiguration)(rungElement.RungElementConfiguration)).WeekParameterList.Add(weekData);
            }
        }
        /// <summary>
        /// Strips the label length from the front of the day operand, trims it, and treats each
        /// remaining character position as a DayOfWeek, starting at Sunday for position 0. Any
        /// character other than '-' selects that day, so "-MTWTF-" adds Monday to Friday. Names are
        /// appended to the list passed in, which is also what is returned.
        /// </summary>
        private static List<string> AddDayOfWeek(int address, IMnemonicList mnemonicList, List<string> weekParatmeterData, string str)
        {
            try
            {
                // An operand shorter than the label makes Substring throw. The empty catch below
                // swallows that, and any other failure, leaving the list as filled so far.
                char[] dayOfWeekOperandChar = mnemonicList.GetMnemonic(address + 1).Operand.ToString().Substring(str.Length).Trim().ToCharArray();
                for (int currIndex = 0; currIndex < dayOfWeekOperandChar.Length; currIndex++)
                {
                    // Positions past 6 cast to values outside the named DayOfWeek members, and
                    // ToString then adds the number as text.
                    DayOfWeek dayOfWeek = (DayOfWeek)currIndex;
                    if (dayOfWeekOperandChar[currIndex] != '-')
                    {
                        weekParatmeterData.Add(dayOfWeek.ToString());
                    }
                }
            }
            catch (Exception)
            {
            }
            return weekParatmeterData;
        }
        /// <summary>
        /// Function to get module type value from string
        /// </summary>
        /// <param name="operandString">String to be converted to analog module value</param>
        /// <returns>Analog Module type</returns>
        private Analog_Module_Type GetModuleType(string operandString)
        {
            // Unknown operand strings fall back to FC4A_L03A1, so an unrecognised module is read
            // with the three-channel layout.
            switch (operandString)
            {
                // Matching is exact and case-sensitive, so an operand differing only in case or
                // spacing takes the default below.
                case "J2A1":
                    return Analog_Module_Type.FC4A_J2A1;
                case "J4CN1":
                    return Analog_Module_Type.FC4A_J4CN1;
                case "J8AT1":
                    return Analog_Module_Type.FC4A_J8AT1;
                case "J8C1":
                    return Analog_Module_Type.FC4A_J8C1;
                case "K1A1":
                    return Analog_Module_Type.FC4A_K1A1;
                case "K2C1":
                    return Analog_Module_Type.FC4A_K2C1;
                case "L03A1":
                    return Analog_Module_Type.FC4A_L03A1;
                case "L03AP1":
                    return Analog_Module_Type.FC4A_L03AP1;
                case "K4A1":
                    return Analog_Module_Type.FC4A_K4A1;
                default: return Analog_Module_Type.FC4A_L03A1;
            }
        }
        /// <summary>
        /// Function to get int value from string
        /// </summary>
        /// <param name="operand">Operand string to be converted to int</param>
        /// <returns>int Output after conversion</returns>
        private int GetOperandValue(string operand)
        {
            int value = 0;
            // A failed parse leaves 0, so empty, null, non-numeric or out-of-range text reads the
            // same as a literal "0".
            int.TryParse(operand, out value);
            return value;
        }
        private void ProcessANST(ref int address, ref int incrementaddressBy, IMnemonicList mnemonicList, IRungElement rungElement)
        {
            ValterenAnalogModules configuration = new ValterenAnalogModules();

            // `&&` binds tighter than `||`, so only the two named models set four modules. Other
            // PLCs keep the module count ValterenAnalogModules starts with.
            if (PLC.IsFc4a(GlobalFunctions.PLCType) && GlobalFunctions.PLCType == EnumPLCTypes.FC4A_24AR1 ||
                PLC.IsFc5aBrick(GlobalFunctions.PLCType) && GlobalFunctions.PLCType == EnumPLCTypes.FC5A_32AR1) //FC4A and FC5A
            {
                configuration.SetNumModule(4);

            }

            // The first operand is a slot bitmask. For example, 5 (binary 101) selects slots 0 and
            // 2, gives totalSelectedModules = 2, and disables slots 1 and 3 to 6. The check always
            // covers 7 bits, whatever the module count.
            int allocatedSlots = GetOperandValue(mnemonicList.GetMnemonic(address).Operand);
            int totalSelectedModules = 0;

            for (int index = 0; index < 7; index++)
            {
                if ((allocatedSlots & (1 << index)) != 0)
                {
                    totalSelectedModules++;
                }
                else
                {
                    configuration.SetEnabled(index, false);
                }
            }

            int repeat = 0;
            // The modules follow an empty first operand, as the ANST dialog stores them.
            rungElement.SetOperand(0, new OperandStruct());
            // Default data register base for channel 0. It is replaced when a module's first
            // channel has a filter MOV, and it carries over, including any decrement applied
            // below, to a later module whose first channel has none.
            MonitorOperand operand = new MonitorOperand(MacroConstants.D0000);
            // Module name lines take address+1 to address+totalSelectedModules, so settings start
            // right after them. With two modules the first setting line is address+3. mnemonicStep
            // is the running offset of the next unread line.
            int mnemonicStep = 1 + totalSelectedModules;
            int row = 0;

            // Slot bits at or beyond GetNumModule are not visited here.
            for (int currentModuleIndex = 0; currentModuleIndex < configuration.GetNumModule(); currentModuleIndex++)
            {
                int valterenAnalogModuleType = 0;
                if ((allocatedSlots & (1 << currentModuleIndex)) != 0)
                {
                    // `row` counts selected modules already read, so names are taken in
                    // consecutive lines even when the slot bits have gaps. Slots 0 and 2 read
                    // their names from address+1 and address+2.
                    IMnemonic moduleMnemonic = mnemonicList.GetMnemonic(address + (1 + row));
                    Analog_Module_Type moduleType = GetModuleType(moduleMnemonic.Operand);

                    // `repeat` is the number of channels read for the type; K2C1 reads 2 and J8AT1
                    // reads 8. Every value GetModuleType can return has a case, so `repeat` is
                    // always set here.
                    switch (moduleType)
                    {
                        case Analog_Module_Type.FC4A_J2A1:
                            valterenAnalogModuleType = (int)Analog_Module_Type.FC4A_J2A1;
                            repeat = 3;
                            break;

                        case Analog_Module_Type.FC4A_J4CN1:
                            valterenAnalogModuleType = (int)Analog_Module_Type.FC4A_J4CN1;
                            repeat = 4;
                            break;

                        case Analog_Module_Type.FC4A_J8AT1:
                            valterenAnalogModuleType = (int)Analog_Module_Type.FC4A_J8AT1;
                            repeat = 8;
                            break;

                        case Analog_Module_Type.FC4A_J8C1:
                            valterenAnalogModuleType = (int)Analog_Module_Type.FC4A_J8C1;
                            repeat = 8;
                            break;

                        case Analog_Module_Type.FC4A_K1A1:
                            valterenAnalogModuleType = (int)Analog_Module_Type.FC4A_K1A1;
                            repeat = 3;
                            break;

                        case Analog_Module_Type.FC4A_K2C1:
                            valterenAnalogModuleType = (int)Analog_Module_Type.FC4A_K2C1;
                            repeat = 2;
                            break;

                        case Analog_Module_Type.FC4A_L03A1:
                            valterenAnalogModuleType = (int)Analog_Module_Type.FC4A_L03A1;
                            repeat = 3;
                            break;

                        case Analog_Module_Type.FC4A_L03AP1:
                            valterenAnalogModuleType = (int)Analog_Module_Type.FC4A_L03AP1;
                            repeat = 2;
                            break;

                        case Analog_Module_Type.FC4A_K4A1:
                            valterenAnalogModuleType = (int)Analog_Module_Type.FC4A_K4A1;
                            repeat = 4;
                            break;
                    }
                    row++;
                    configuration.SetModuleType(currentModuleIndex, (Analog_Module_Type)valterenAnalogModuleType);
                    // One entry per thermistor set of a K1A1 module; -1 marks a set whose type is
                    // not yet known.
                    int[] thermistorTypes = { -1, -1 };
                    for (int channel = 0; channel < repeat; channel++)
                    {
                        int FilterValue = 0,
                            SignalType = 0,
                            DataType = 0,
                            DataMag = 0,
                            smin = 0,
                            smax = 0;
                        // Each setting is a MOV triple: the command, the source value at +1 and
                        // the destination at +2. When the command is neither MOV(W) nor MOV(I),
                        // the value stays 0 and no lines are consumed.
                        string mn = mnemonicList.GetMnemonic(address + mnemonicStep).MnemonicCommand;
                        if (mn.Equals("MOV(W)") || mn.Equals("MOV(I)"))
                        {
                            FilterValue = GetOperandValue(mnemonicList.GetMnemonic(address + mnemonicStep + 1).Operand);
                            if (channel == 0)
                            {
                                operand = new MonitorOperand(mnemonicList.GetMnemonic(address + mnemonicStep + 2).Operand);
                            }
                            mnemonicStep += 3;
                        }

                        // A filter value of 255 ends the channel early: no signal or range lines
                        // are read, K1A1 sets DataType to 5, and the other types set smin to 9.
                        if (FilterValue != 255)
                        {
                            // The K1A1 filter line is still consumed, but its value is stored as
                            // 0.
                            if (moduleType == Analog_Module_Type.FC4A_K1A1)
                            {
                                FilterValue = 0;
                            }
                            mn = mnemonicList.GetMnemonic(address + mnemonicStep).MnemonicCommand;
                            if (mn.Equals("MOV(W)") || mn.Equals("MOV(I)"))
                            {
                                SignalType = GetOperandValue(mnemonicList.GetMnemonic(address + mnemonicStep + 1).Operand);
                                mnemonicStep += 3;
                            }

                            if (moduleType == Analog_Module_Type.FC4A_J2A1 ||
                                moduleType == Analog_Module_Type.FC4A_J4CN1 ||
                                moduleType == Analog_Module_Type.FC4A_J8AT1 ||
                                moduleType == Analog_Module_Type.FC4A_J8C1 ||
                                moduleType == Analog_Module_Type.FC4A_K1A1 ||
                                moduleType == Analog_Module_Type.FC4A_K2C1)
                            {
                                // Six types pack three fields into the signal word. For 0x2103,
                                // magnification is 2, data type is 1 and signal type is 3; a
                                // magnification of 0 becomes 1. L03A1, L03AP1 and K4A1 keep the
                                // whole word as the signal type, with DataType and DataMag left at
                                // 0.
                                int extractMagnification = 0;
                                extractMagnification = ((SignalType & 0xF000) >> 12); //Gets Xxxx
                                DataMag = (extractMagnification == 0) ? 1 : extractMagnification;//Check for 0 valued mag
                                //extract datatype and physical signal type
                                DataType = ((SignalType & 0x0F00) >> 8); //xXxx
                                SignalType = SignalType & 0x00FF; //xxXX
                            }

                            //Get Min value and Max Value
                            if (SignalType == 1)
                            {
                                // When the signal type is 1, two optional MOVs follow, read in
                                // order as the minimum and then the maximum.
                                mn = mnemonicList.GetMnemonic(address + mnemonicStep).MnemonicCommand;
                                if (mn.Equals("MOV(W)") || mn.Equals("MOV(I)"))
                                {
                                    smin = GetOperandValue(mnemonicList.GetMnemonic(address + mnemonicStep + 1).Operand);
                                    mnemonicStep += 3;
                                }

                                mn = mnemonicList.GetMnemonic(address + mnemonicStep).MnemonicCommand;
                                if (mn.Equals("MOV(W)") || mn.Equals("MOV(I)"))
                                {
                                    smax = GetOperandValue(mnemonicList.GetMnemonic(address + mnemonicStep + 1).Operand);
                                    mnemonicStep += 3;
                                }
                            }
                            // For the six packed types, one more optional MOV is stored in smin,
                            // replacing any minimum read just above.
                            if (moduleType == Analog_Module_Type.FC4A_J2A1 ||
                                moduleType == Analog_Module_Type.FC4A_J4CN1 ||
                                moduleType == Analog_Module_Type.FC4A_J8AT1 ||
                                moduleType == Analog_Module_Type.FC4A_J8C1 ||
                                moduleType == Analog_Module_Type.FC4A_K1A1 ||
                                moduleType == Analog_Module_Type.FC4A_K2C1)
                            {
                                mn = mnemonicList.GetMnemonic(address + mnemonicStep).MnemonicCommand;
                                if (mn.Equals("MOV(W)") || mn.Equals("MOV(I)"))
                                {
                                    smin = GetOperandValue(mnemonicList.GetMnemonic(address + mnemonicStep + 1).Operand);
                                    mnemonicStep += 3;
                                }
                            }
                        }
                        else
                        {
                            if (moduleType == Analog_Module_Type.FC4A_K1A1)
                            {
                                DataType = 5;
                            }
                            else
                            {
                                smin = 9;
                            }
                        }
                        // Forcing channel to 2 stores the single L03AP1 reading at index 2. With
                        // repeat at 2, the loop's increment to 3 then ends it after one pass.
                        if (moduleType == Analog_Module_Type.FC4A_L03AP1)
                        {
                            channel = 2;
                        }

                        configuration.SetFilterValue(currentModuleIndex, channel, FilterValue);
                        configuration.SetSignalType(currentModuleIndex, channel, (Signal_Type)SignalType);
                        configuration.SetDataType(currentModuleIndex, channel, (Data_Type)DataType);
                        configuration.SetDataMag(currentModuleIndex, channel, (Magnification)DataMag);
                        configuration.SetMinimumValue(currentModuleIndex, channel, smin);
                        configuration.SetMaximumValue(currentModuleIndex, channel, smax);
                    }
                    // Each K1A1 module has two thermistor sets. Each set reads up to three MOVs,
                    // and a MOV counts only when its destination equals the module base plus 40+j
                    // for set 0, or plus 43+j for set 1. The first mismatch stops that set.
                    if (moduleType == Analog_Module_Type.FC4A_K1A1)
                    {
                        for (int i = 0; i < 2; i++)
                        {
                            int Ro = 0;
                            int To = 0;
                            int B = 0;
                            int thermistorTable = 0;
                            int[] rTableValues = { -1, -1, -1 };
                            for (int j = 0; j < 3; j++)
                            {
                                // A fresh copy per value leaves `operand` unchanged for the DR
                                // allocation computed later.
                                MonitorOperand operand1 = new MonitorOperand(operand.OperandString);
                                int monitorLocationOffset = i == 0 ? 40 : 43;
                                operand1.IncrementOperand((UInt32)monitorLocationOffset + (UInt32)j);
                                var mnemonic = mnemonicList.GetMnemonic(address + mnemonicStep);
                                if ((mnemonic.MnemonicCommand.Equals("MOV(W)") || mnemonic.MnemonicCommand.Equals("MOV(I)")) &&
                                    (new MonitorOperand(mnemonicList.GetMnemonic(address + mnemonicStep + 2).Operand).OperandString == operand1.OperandString))
                                {
                                    rTableValues[j] = GetOperandValue(mnemonicList.GetMnemonic(address + mnemonicStep + 1).Operand);
                                    mnemonicStep += 3;
                                }
                                else
                                {
                                    break;
                                }
                            }
                            // A second value present means three explicit values (R0, T0, B, type
                            // 0). Otherwise the set is type 1, with the table taken as the first
                            // value minus 1. A lone value of 3 gives table 2. With no matching
                            // MOV, the first value is still -1 and the table becomes -2.
                            if (rTableValues[1] != -1)
                            {
                                thermistorTypes[i] = 0;
                                Ro = rTableValues[0];
                                To = rTableValues[1];
                                B = rTableValues[2];
                            }
                            else
                            {
                                thermistorTypes[i] = 1;
                                thermistorTable = rTableValues[0] - 1;
                            }

                            if (thermistorTypes[i] == -1)
                            {
                                thermistorTypes[i] = 0;
                            }
                            configuration.SetThermistorType(currentModuleIndex, i, (Thermistor_Type)thermistorTypes[i]);
                            configuration.SetThermistorR0Value(currentModuleIndex, i, Ro);
                            configuration.SetThermistorT0Value(currentModuleIndex, i, To);
                            configuration.SetThermistorBValue(currentModuleIndex, i, B);
                            configuration.SetThermistorTable(currentModuleIndex, i, thermistorTable);
                        }
                    }
                    if (moduleType == Analog_Module_Type.FC4A_J2A1 || moduleType == Analog_Module_Type.FC4A_K1A1)
                    {
                        //error settings
                        var mnemonic = mnemonicList.GetMnemonic(address + mnemonicStep);
                        // The error-settings block is recognised only when it starts with RUNA(W)
                        // and the line four past it reads "3". Without that, nothing is consumed
                        // and no tolerances are set.
                        if ((mnemonic.MnemonicCommand.Equals("RUNA(W)") && mnemonicList.GetMnemonic(address + mnemonicStep + 4).Operand.Equals("3")))
                        {
                            configuration.Module[currentModuleIndex].SetAnalogInputErrorSettingsCheck(1);
                            //get values from mnemonic and break it in two words
                            int errorValue = Convert.ToInt32(mnemonicList.GetMnemonic(address + mnemonicStep + 1).Operand);
                            // The value splits into two fields: the bits above the low four give
                            // the minimum tolerance, and the XOR keeps the low four bits for the
                            // maximum. For 53 (0x35), the minimum is 3 and the maximum is 5.
                            // Convert.ToInt32 throws on non-numeric text.
                            int valueRight = errorValue >> 4;
                            int valueLeft = errorValue ^ (valueRight << 4);
                            configuration.Module[currentModuleIndex].SetMinimumValueTolerance(valueRight);
                            configuration.Module[currentModuleIndex].SetMaximumValueTolerance(valueLeft);
                            mnemonicStep += 6;//4 for RUNA, 1 for operand and 1 for 0
                        }
                    }
                    if (moduleType == Analog_Module_Type.FC4A_J4CN1 ||
                        moduleType == Analog_Module_Type.FC4A_J8AT1 ||
                        moduleType == Analog_Module_Type.FC4A_J8C1 ||
                        moduleType == Analog_Module_Type.FC4A_K1A1 ||
                        moduleType == Analog_Module_Type.FC4A_K2C1 ||
                        moduleType == Analog_Module_Type.FC4A_K4A1)
                    {
                        // status
                        var mnemonic = mnemonicList.GetMnemonic(address + mnemonicStep);
                        // The status and range RUNA blocks are only stepped over, 6 lines each,
                        // and only when present; their contents are not read here.
                        if (mnemonic.MnemonicCommand.Equals("RUNA(W)"))
                        {
                            mnemonicStep += 6;
                        }

                        // range settings
                        mnemonic = mnemonicList.GetMnemonic(address + mnemonicStep);
                        if (mnemonic.MnemonicCommand.Equals("RUNA(W)"))
                        {
                            mnemonicStep += 6;
                        }
                    }
                    // Operand 0 stays empty, so slot n goes to operand n+1; slot 2 fills operand
                    // 3.
                    rungElement.SetOperand(currentModuleIndex + 1, GetNewOperand(moduleMnemonic, EnumOperandFieldType.Symbol));
                    // For a module for which IsModuleGroup returns 0, the base register is moved
                    // back before being stored: by 14 for L03AP1, by 0 for K4A1 and by 2 for the
                    // rest. The change is made on `operand` itself.
                    if (configuration.IsModuleGroup(currentModuleIndex) == 0)
                    {
                        if (moduleType == Analog_Module_Type.FC4A_L03AP1)
                        {
                            operand.DecrementOperand(14);
                        }
                        else if (moduleType == Analog_Module_Type.FC4A_K4A1)
                        {
                            operand.DecrementOperand(0);
                        }
                        else
                        {
                            operand.DecrementOperand(2);
                        }
                    }
                    configuration.SetDRallocation(currentModuleIndex, operand.OperandString);
                }
            }
            // The configuration is written into the rung element only after every slot is read.
            // The second pass below only moves mnemonicStep forward and changes no settings.
            configuration.SetMemmberVariableToRungElementData(rungElement, symbolTable);
            // The second pass re-reads the module names in order from address+1. For every type
            // except L03A1 and L03AP1, it steps over an optional LODN line, a status RUNA for K2C1
            // and K4A1, and a range RUNA.
            for (int currentModuleIndex = 0; currentModuleIndex < totalSelectedModules; currentModuleIndex++)
            {
                Analog_Module_Type moduleType = GetModuleType(mnemonicList.GetMnemonic(address + (1 + currentModuleIndex)).Operand);
                if (moduleType == Analog_Module_Type.FC4A_J2A1 ||
                    moduleType == Analog_Module_Type.FC4A_J4CN1 ||
                    moduleType == Analog_Module_Type.FC4A_J8AT1 ||
                    moduleType == Analog_Module_Type.FC4A_J8C1 ||
                    moduleType == Analog_Module_Type.FC4A_K1A1 ||
                    moduleType == Analog_Module_Type.FC4A_K2C1 ||
                    moduleType == Analog_Module_Type.FC4A_K4A1)
                {
                    var mnemonic = mnemonicList.GetMnemonic(address + mnemonicStep);
                    if (mnemonic.MnemonicCommand.Equals("LODN"))
                    {
                        mnemonicStep++;
                    }
                    if (moduleType == Analog_Module_Type.FC4A_K2C1 ||
                            moduleType == Analog_Module_Type.FC4A_K4A1)
                    {
                        // status
                        mnemonic = mnemonicList.GetMnemonic(address + mnemonicStep);
                        if (mnemonic.MnemonicCommand.Equals("RUNA(W)"))
                        {
                            mnemonicStep += 6;
                        }
                    }

                    // range settings
                    mnemonic = mnemonicList.GetMnemonic(address + mnemonicStep);
                    if (mnemonic.MnemonicCommand.Equals("RUNA(W)"))
                    {
                        mnemonicStep += 6;
                    }
                }
            }
            // mnemonicStep is the offset of the first unread line, so this makes address +
            // incrementaddressBy the last consumed line. With two modules and no settings,
            // mnemonicStep is 3 and the result is 2.
            incrementaddressBy = mnemonicStep - 1;
        }
        /// <summary>
        /// Temperature Module Conversion
        /// </summary>
        /// <param name="address">Start address of the module block</param>
        /// <param name="incrementaddressBy">Number of mnemonics to skip after the start address</param>
        /// <param name="mnemonicList">Program Mnemonic List</param>
        private void ProcessTemperatureModule(ref int address, ref int incrementaddressBy,
                                              IMnemonicList mnemonicList)
        {
            int slotNumber = 0;
            int moduleLocation = 0;
            bool pidSettingsAvailable = false;
            TemperatureModuleBlocks moduleBlock = new TemperatureModuleBlocks();

            int currentOffset = 0;
            int moduleType = 0;

            // The Book Standard layout has a module location line after the slot, so the type, DR
            // and IR fields sit one line later. In the other layout, moduleLocation stays 0.
            if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
            {
                slotNumber = Int32.Parse(mnemonicList.GetMnemonic(address).Operand);
                moduleLocation = Int32.Parse(mnemonicList.GetMnemonic(address + 1).Operand);
                moduleType = Int32.Parse(mnemonicList.GetMnemonic(address + 2).Operand);
                // The PID flag is carried by the RepeatChar of the module type line, not by its
                // operand.
                pidSettingsAvailable = mnemonicList.GetMnemonic(address + 2).RepeatChar == 80;
                string operandString = MacroConstants.DATAREGISTERCHARSTRING + (UInt64.Parse(mnemonicList.GetMnemonic(address + 3).Operand)).ToString();
                moduleBlock.StartDataRegister = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(operandString);
                operandString = MacroConstants.INTERNALSRELAYCHARSTRING + (UInt64.Parse(mnemonicList.GetMnemonic(address + 4).Operand)).ToString();
                moduleBlock.StartInternalRelay = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(operandString); //*-*Converted to Allocation number format
                currentOffset = 5;
            }
            else
            {
                slotNumber = Int32.Parse(mnemonicList.GetMnemonic(address).Operand);
                moduleType = Int32.Parse(mnemonicList.GetMnemonic(address + 1).Operand);
                pidSettingsAvailable = mnemonicList.GetMnemonic(address + 1).RepeatChar == 80;
                // In this layout the register numbers are parsed as ushort, so values above 65535
                // throw OverflowException. The Book Standard branch parses them as UInt64.
                string operandString = MacroConstants.DATAREGISTERCHARSTRING + (ushort.Parse(mnemonicList.GetMnemonic(address + 2).Operand)).ToString();
                moduleBlock.StartDataRegister = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(operandString);
                operandString = MacroConstants.INTERNALSRELAYCHARSTRING + (ushort.Parse(mnemonicList.GetMnemonic(address + 3).Operand)).ToString();
                moduleBlock.StartInternalRelay = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(operandString);//*-*Converted to Allocation number format 
                currentOffset = 4;//skip one instruction
            }
            //Process Include Indexing
            for (int listIndex = 1; listIndex <= 5; listIndex++)
            {
                // Each of the five include blocks has 3 lines before its values and 1 after. From
                // offset 4 with a block size of s, values sit at offsets 7 to 6+s, and the next
                // block's lead-in starts at 8+s.
                currentOffset = currentOffset + 3;
                Int16[] blockData = moduleBlock.GetBlockData(listIndex);
                int maxSize = moduleBlock.GetBlockSize(listIndex);
                for (int index = 0; index < maxSize; index++)
                {
                    blockData[index] = Int16.Parse(mnemonicList.GetMnemonic(address + currentOffset + index).Operand);
                }
                currentOffset = currentOffset + moduleBlock.GetBlockSize(listIndex) + 1;
            }

            if (pidSettingsAvailable)
            {
                // PID data follows: 3 lead-in lines, then blocks 10 to 19 with 21 values each,
                // stored consecutively in the mnemonic list.
                currentOffset = currentOffset + 3;
                //we need to iterate to each list item
                for (int listIndex = 0; listIndex < 10; listIndex++)
                {
                    Int16[] blockData = moduleBlock.GetBlockData(listIndex + 10);
                    for (int rowIndex = 0; rowIndex < 21; rowIndex++)
                    {
                        blockData[rowIndex] = Int16.Parse(mnemonicList.GetMnemonic(address + currentOffset + rowIndex + (21 * listIndex)).Operand);
                    }
                }
                currentOffset = currentOffset + 211; //21x 10 
                // The 211 is the 210 values plus one trailing line, as with the include blocks.
                // The second table, blocks 30 to 39 with 19 values each, then advances by 190 plus
                // one, giving 191.
                currentOffset = currentOffset + 3;
                //we need to iterate to each list item
                for (int listIndex = 0; listIndex < 10; listIndex++)
                {

                    Int16[] blockData = moduleBlock.GetBlockData(listIndex + 30);
                    for (int rowIndex = 0; rowIndex < 19; rowIndex++)
                    {
                        blockData[rowIndex] = Int16.Parse(mnemonicList.GetMnemonic(address + currentOffset + rowIndex + (19 * listIndex)).Operand);
                    }
                }
                currentOffset = currentOffset + 191;
            }

            // On FC6A the block goes to the module found by location and slotNumber + 1, and only
            // when that module is an FC6APIDModule; otherwise it is not stored. Other PLCs record
            // the type and settings by slot number.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                IList<IFC6AExpansionModule> modules = ladderProgram.FC6AExpansionModulesInfo.FC6AExpansionModuleList[moduleLocation];
                int moduleIndex = ladderProgram.FC6AExpansionModulesInfo.ConvertSlotNoToModuleIndex(moduleLocation, slotNumber + 1);
                IFC6AExpansionModule module = modules[moduleIndex];
                if (module is FC6APIDModule)
                {
                    //FC6A
                    ((FC6APIDModule)module).PIDModuleBlock = moduleBlock;
                }
            }
            else
            {
                ladderProgram.ExpansionModulesInfo.SetModuleType(slotNumber, (MicroSmartExpansionModuleType)moduleType);
                ladderProgram.ExpansionModulesInfo.SetModuleSettings(slotNumber, moduleBlock);
            }
            int value;
            int value1;
            // The tail length depends on the PLC family and on whether PID data is present. For
            // FC6A with PID, 515 is added before incrementaddressBy is set to currentOffset - 1.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                value = 515;
                value1 = 122;
            }
            else
            {
                value = 464;
                value1 = 111;
            }

            if (pidSettingsAvailable)
            {
                currentOffset = currentOffset + value;
            }
            else
            {
                currentOffset = currentOffset + value1;
            }
            incrementaddressBy = currentOffset - 1;
        }
        /// <summary>
        /// FC6A RAMP
        /// </summary>
        /// <param name="address"></param>
        /// <param name="incrementaddressBy"></param>
        /// <param name="mnemonicList"></param>
        /// <param name="rungElement"></param>
        private void ProcessFC6ARAMP(ref int address, ref int incrementaddressBy,
                               IMnemonicList mnemonicList, IRungElement rungElement)
        {
            // The incoming incrementaddressBy is used only to locate the first mode read;
            // startPosition is reset to 0 before the main loop.
            int startPosition = incrementaddressBy;
            int rampMode = 0;
            // The mode is read from the mode line FT1ARAMP writes below the instruction, then read
            // again inside the loop, which decides the layout; the lines after it follow.
            var dummyData = mnemonicList.GetMnemonic(address + startPosition + 1).Operand;
            rampMode = dummyData.Contains("FC6A Standard Mode") ? 0 : 1;

            // Beside the mode line, standard mode spans 12 mnemonics of labelled settings; the other
            // mode spans 3 plain operands.
            int repeat = (rampMode == 1) ? 3 : 12;
            // Communication data slots 0 to 9 are cleared. Slot 10, which the S-curve line sets,
            // is not cleared here.
            for (int index = 0; index < 10; index++)
            {
                rungElement.SetCommunicationData(index, string.Empty);
            }
            startPosition = 0;
            dummyData = string.Empty;
            for (; startPosition < repeat; startPosition++)
            {
                dummyData = mnemonicList.GetMnemonic(address + startPosition + 1).Operand;
                // Position 0 re-reads the mode line at address+1. Slot 0 becomes "1" for FC5A
                // Compatible Mode, "0" for standard, and empty otherwise. Operand 0 comes from the
                // instruction line at `address`, cut to the first character of its allocation
                // number.
                if (startPosition == 0)
                {
                    rampMode = dummyData.Contains("FC6A Standard Mode") ? 0 : 1;
                    rungElement.SetCommunicationData(0, dummyData.Contains("FC5A Compatible Mode") ? "1" : rampMode == 0 ? "0" : string.Empty);
                    OperandStruct operand = GetNewOperand(mnemonicList.GetMnemonic(address + startPosition));
                    operand.AllocationNumber = operand.AllocationNumber.Substring(0, 1);
                    rungElement.SetOperand(startPosition, operand);
                    continue;
                }
                if (rampMode == 0)
                {
                    // In standard mode, positions 1 to 8 read lines address+2 to address+9 into
                    // data slots 9, 4, 10, 1, 2, 3, 5 and 6 in that order. The flag lines use
                    // exact string equality, except the direction line, which checks Contains.
                    if (startPosition == 1)
                    {
                        if (dummyData == "Absolute Position Mode Enabled")
                        {
                            rungElement.SetCommunicationData(9, "1");
                        }
                        else
                        {
                            rungElement.SetCommunicationData(9, "0");
                        }
                    }
                    else if (startPosition == 2)
                    {
                        // Dual gives "2" and Single gives "1"; any other text, including an
                        // unrecognised label, falls to "0".
                        if (dummyData == "Reversible Control Dual")
                        {
                            rungElement.SetCommunicationData(4, "2");
                        }
                        else if (dummyData == "Reversible Control Single")
                        {
                            rungElement.SetCommunicationData(4, "1");
                        }
                        else
                        {
                            rungElement.SetCommunicationData(4, "0");
                        }
                    }
                    else if (startPosition == 3)
                    {
                        if (dummyData == "Frequency change curve S-shaped curve")
                        {
                            rungElement.SetCommunicationData(10, "1");
                        }
                        else
                        {
                            rungElement.SetCommunicationData(10, "0");
                        }
                    }
                    else if (startPosition == 4)
                    {
                        // The label is removed and the rest trimmed, so "Steady Pulse Frequency
                        // 1000" stores "1000". The next two positions and the preset line work the
                        // same way.
                        rungElement.SetCommunicationData(1, dummyData.Replace("Steady Pulse Frequency", string.Empty).Trim());
                    }
                    else if (startPosition == 5)
                    {
                        rungElement.SetCommunicationData(2, dummyData.Replace("Initial Pulse Frequency", string.Empty).Trim());
                    }
                    else if (startPosition == 6)
                    {
                        rungElement.SetCommunicationData(3, dummyData.Replace("Frequency Change Rate", string.Empty).Trim());
                    }
                    else if (startPosition == 7)
                    {
                        if (dummyData.Contains("Reverse"))
                        {
                            rungElement.SetCommunicationData(5, "1");
                        }
                        else
                        {
                            rungElement.SetCommunicationData(5, "0");
                        }
                    }
                    else if (startPosition == 8)
                    {
                        rungElement.SetCommunicationData(6, dummyData.Replace("Preset Value", string.Empty).Trim());
                    }
                    else
                    {
                        // Mnemonics 10 to 12 (below the mode line) become operands 1 to 3.
                        rungElement.SetOperand(startPosition - 8, GetNewOperand(mnemonicList.GetMnemonic(address + startPosition + 1)));
                    }
                }
                else
                {
                    // In the non-standard mode, positions 1 and 2 read address+2 and address+3
                    // straight into operands 1 and 2.
                    rungElement.SetOperand(startPosition, GetNewOperand(mnemonicList.GetMnemonic(address + startPosition + 1)));
                }
            }
            // The skip is 12 in standard mode and 3 otherwise, matching `repeat`.
            incrementaddressBy = repeat;
        }

        private void ProcessFT1ARAMP(ref int address, ref int incrementaddressBy,
                                   IMnemonicList mnemonicList, IRungElement rungElement)
        {
            int startPosition = incrementaddressBy;
            // Slots 0 to 8 are cleared; the loop below fills 0 to 6.
            for (int index = 0; index < 9; index++)
            {
                rungElement.SetCommunicationData(index, string.Empty);
            }

            startPosition = 0;
            // Eleven lines, from address to address+10, are read. Positions 0 to 3 become operands
            // 0 to 3, and positions 4 to 10 are stored verbatim, without label stripping, in data
            // slots 0, 4, 1, 2, 3, 5 and 6.
            for (; startPosition < 11; startPosition++)
            {
                string dummyData = mnemonicList.GetMnemonic(address + startPosition).Operand;

                if (startPosition == 4)
                {
                    rungElement.SetCommunicationData(0, dummyData);
                }
                else if (startPosition == 5)
                {
                    rungElement.SetCommunicationData(4, dummyData);
                }
                else if (startPosition == 6)
                {
                    rungElement.SetCommunicationData(1, dummyData);
                }
                else if (startPosition == 7)
                {
                    rungElement.SetCommunicationData(2, dummyData);
                }
                else if (startPosition == 8)
                {
                    rungElement.SetCommunicationData(3, dummyData);
                }
                else if (startPosition == 9)
                {
                    rungElement.SetCommunicationData(5, dummyData);
                }
                else if (startPosition == 10)
                {
                    rungElement.SetCommunicationData(6, dummyData);
                }
                else
                {
                    rungElement.SetOperand(startPosition, GetNewOperand(mnemonicList.GetMnemonic(address + startPosition)));
                }
            }
            // 10 makes address + incrementaddressBy the last of the eleven lines read.
            incrementaddressBy = 10;
        }
        #endregion
    }
}
