/*
 * Models a ZRN macro instruction as a ladder rung element for FT1A and FC6A controllers. It sets
 * up its operand slots, turns its operands and function settings into mnemonic lines, and tells
 * the editor each operand's prompt, data type and how many consecutive operands it occupies. Most
 * behaviour branches on the PLC type read from GlobalFunctions and, on FC6A, on two settings:
 * entry 0 (ZRN mode) and entry 10 (0 for FC6A standard mode, 1 for FC5A compatible mode). The
 * prompt, data type, occupancy and validation methods all read the communication data written
 * through SetCommunicationData, so it must be filled before they run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;

namespace CommonClasses.DataClasses.Instructions.MacroInstructions {

    /// <summary>
    /// Rung element marked Serializable; the static typeOfPulse belongs to the type rather than to
    /// an instance, so it is not saved with any one FT1AZRN and is shared by all of them.
    /// </summary>
    [Serializable]
    public class FT1AZRN : WindLDR.DataClasses.Instructions.MacroInstructions.FT1AMacro {

        /// <summary>
        /// Preset values exposed as public constants; PWM_PRESET is defined as PULS_PRESET, so both
        /// are 3 and change together.
        /// </summary>
        public const int PULS_PRESET = 3;
        public const int PWM_PRESET = PULS_PRESET;
        public const int ZRN_PRESET = 4;
        public const int RAMP_PRESET = 6;

        /// <summary>
        /// Static, so one value is shared by every instance and is read and written through the
        /// TypeOfPulse property.
        /// </summary>
        private static int typeOfPulse;

        public FT1AZRN(Point startPosition)
            : base(startPosition) {

            coilType = 1287;

            // Rebuilds the operand slots from scratch: five on other PLC types and four on FC6A,
            // because the third Add is skipped there. The PLC type is read only once, so an
            // instance keeps the slot count that matched the PLC type when it was built.
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            if (!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType)) {
                operandList.Add(new OperandStruct());
            }
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());


            // NoDataType also marks operand 0 in GetDataTypeOfEachOperand.
            dataType = EnumDataTypes.NoDataType;

            // The element spans one rung element width from operand 0's start X, and it takes its
            // Y from operand 0's current end position.
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);

            //Retrieving the Device symbolNameInformation
            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// Emits the instruction as an ordered run of mnemonic lines. The first line carries the
        /// mnemonic symbol and operand 0, and every later line has an empty symbol so it reads as a
        /// continuation. On FC6A the lines and their count depend on settings 0 and 10. On other
        /// PLC types four operand lines follow, and FT1A adds four setting lines after them.
        /// </summary>
        public override void AppendMnemonics(IMnemonicList mnemonicList, string LodInstruction, ISymbolTable symbolTable, Point point) {
            string _zrnModeValue;

            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType)) {

                // Setting 10 picks the mode label. 0 appends the FC6A standard text and 1 the FC5A
                // compatible text; any other value leaves the bare "Compatible mode".
                string _zrnModeValue1 = GetFunctionSetting(10).ToString();
                string _compatibleAsText = "Compatible mode";
                switch (_zrnModeValue1) {
                    case "0":
                        _compatibleAsText = _compatibleAsText + " FC6A Standard Mode";
                        break;
                    case "1":
                        _compatibleAsText = _compatibleAsText + " FC5A compatible mode";
                        break;
                    default:
                        break;
                }
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol(), GetOperand(0).AllocationNumber));
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, _compatibleAsText));
                // The detailed parameter lines are emitted only in standard mode (setting 10 = 0).
                // Compatible mode goes straight to the operand lines.
                if (GetFunctionSetting(10) == 0) {

                    _zrnModeValue = GetFunctionSetting(0).ToString();
                    string _zrnModeValueAsText = string.Empty;

                    _zrnModeValueAsText = "ZRN Mode " + _zrnModeValue;
                    IMnemonic _mnemonic1 = new Mnemonic(GetStartPosition(0), string.Empty, _zrnModeValueAsText);
                    // MachineCodeBytes is set per line: 1 for the mode and reversible lines, 4 for
                    // the deceleration input and the three frequencies, 2 for the two times, and 8
                    // for the direction.
                    _mnemonic1.MachineCodeBytes = 0x01;
                    mnemonicList.AddMnemonic(_mnemonic1);

                    string _decelerationInputValue = GetFunctionSetting(7).ToString();
                    string _decelerationInputValuetext = string.Empty;
                    // Setting 7 = 0 yields the "turned on [0 to 1]" text; any other value yields
                    // "turned off [1 to 0]".
                    if (_decelerationInputValue.Equals("0")) {
                        _decelerationInputValuetext = "Deceleration Input is turned on [0 to 1]";
                    }
                    else {
                        _decelerationInputValuetext = "Deceleration Input is turned off [1 to 0]";
                    }
                    IMnemonic _mnemonic2 = new Mnemonic(GetStartPosition(8), string.Empty, _decelerationInputValuetext);
                    _mnemonic2.MachineCodeBytes = 0x04;
                    // In ZRN mode 0 these lines are still added but hidden: deceleration input,
                    // reversible control, steady frequency, acceleration time, deceleration time
                    // and direction. The initial and creep frequencies stay visible in both modes.
                    if (_zrnModeValue == "0") {
                        _mnemonic2.IsMnemonicVisible = false;
                    }
                    mnemonicList.AddMnemonic(_mnemonic2);

                    string _reversibleValue = GetFunctionSetting(8).ToString();
                    string _reversibleValuetext = string.Empty;
                    // Setting 8 maps 0 to Disable and 1 to Single; every other value, for example
                    // 2, falls to Dual.
                    if (_reversibleValue.Equals("0")) {
                        _reversibleValuetext = "Reversible Control Disable";
                    }
                    else if (_reversibleValue == "1") {
                        _reversibleValuetext = "Reversible Control Single";
                    }
                    else {
                        _reversibleValuetext = "Reversible Control Dual";
                    }
                    IMnemonic _mnemonic3 = new Mnemonic(GetStartPosition(0), string.Empty, _reversibleValuetext);
                    _mnemonic3.MachineCodeBytes = 0x01;
                    if (_zrnModeValue == "0") {
                        _mnemonic3.IsMnemonicVisible = false;
                    }
                    mnemonicList.AddMnemonic(_mnemonic3);

                    IMnemonic _mnemonic6 = null;
                    _mnemonic6 = new Mnemonic(GetStartPosition(0), string.Empty, ("Initial Pulse Frequency " + GetFunctionSetting(1)));
                    mnemonicList.AddMnemonic(_mnemonic6);
                    _mnemonic6.MachineCodeBytes = 0x04;

                    _mnemonic6 = new Mnemonic(GetStartPosition(0), string.Empty, ("Creep Pulse Frequency " + GetFunctionSetting(2)));
                    mnemonicList.AddMnemonic(_mnemonic6);
                    _mnemonic6.MachineCodeBytes = 0x04;

                    _mnemonic6 = new Mnemonic(GetStartPosition(0), string.Empty, ("Steady Pulse Frequency " + GetFunctionSetting(4)));
                    if (_zrnModeValue == "0") {
                        _mnemonic6.IsMnemonicVisible = false;
                    }
                    mnemonicList.AddMnemonic(_mnemonic6);
                    _mnemonic6.MachineCodeBytes = 0x04;

                    _mnemonic6 = new Mnemonic(GetStartPosition(0), string.Empty, ("Acceleration Time " + GetFunctionSetting(5)));
                    if (_zrnModeValue == "0") {
                        _mnemonic6.IsMnemonicVisible = false;
                    }
                    mnemonicList.AddMnemonic(_mnemonic6);
                    _mnemonic6.MachineCodeBytes = 0x02;

                    _mnemonic6 = new Mnemonic(GetStartPosition(0), string.Empty, "Deceleration Time " + GetFunctionSetting(6));
                    if (_zrnModeValue == "0") {
                        _mnemonic6.IsMnemonicVisible = false;
                    }
                    mnemonicList.AddMnemonic(_mnemonic6);
                    _mnemonic6.MachineCodeBytes = 0x02;


                    string _controlDirectionText = string.Empty;
                    if (_zrnModeValue == "0") {
                        _mnemonic6.IsMnemonicVisible = false;
                    }
                    // Setting 9 is consulted only when reversible control is not disabled. With
                    // setting 8 = 0 the direction prints as "-" whatever setting 9 holds.
                    if (_reversibleValue != "0") {
                        if (GetFunctionSetting(9).ToString() == "0") {
                            _controlDirectionText = "Control Direction \"Forward\"";
                        }
                        else {
                            _controlDirectionText = "Control Direction \"Reverse\"";
                        }
                    }
                    else {
                        _controlDirectionText = "Control Direction -";
                    }
                    _mnemonic6 = new Mnemonic(GetStartPosition(0), string.Empty, _controlDirectionText);
                    if (_zrnModeValue == "0") {
                        _mnemonic6.IsMnemonicVisible = false;
                    }
                    mnemonicList.AddMnemonic(_mnemonic6);
                    _mnemonic6.MachineCodeBytes = 0x08;
                }

                // Operand lines for ZRN mode 1 in standard mode cover operands 1 to 5 plus the
                // optional operand 6, so six lines follow. This matches the six prompts S1, S2,
                // S3, S4, D1 and D2.
                if (GetFunctionSetting(0) == 1 &&
                    GetFunctionSetting(10) == 0) {
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(4).AllocationNumber));
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(5).AllocationNumber));
                    // An unassigned optional operand 6 still gets a visible "-" line, so the line
                    // count stays at six.
                    if (string.IsNullOrEmpty(GetOperand(6).AllocationNumber)) {
                        IMnemonic mnemonic1 = new Mnemonic(GetStartPosition(0), string.Empty, "-");
                        mnemonicList.AddMnemonic(mnemonic1);
                    }
                    else {
                        mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(6).AllocationNumber));
                    }

                }
                else if (GetFunctionSetting(0) == 0 &&
                    GetFunctionSetting(10) == 0) {
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));

                    // ZRN mode 0 has only S1, S2, S3 and D1, so hidden placeholders are added
                    // around operand 4. The block still has six lines, and D1 sits in the fifth
                    // slot, the same slot it takes in mode 1.
                    IMnemonic blankMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, string.Empty);
                    mnemonicList.AddMnemonic(blankMnemonic);
                    blankMnemonic.IsMnemonicVisible = false;

                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(4).AllocationNumber));
                    IMnemonic mnemonic7 = new Mnemonic(GetStartPosition(0), string.Empty, "-");
                    mnemonicList.AddMnemonic(mnemonic7);
                    mnemonic7.IsMnemonicVisible = false;
                }
                else if (GetFunctionSetting(0) == 1 &&
                    GetFunctionSetting(10) == 1) {
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(4).AllocationNumber));
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(5).AllocationNumber));
                }
                else {
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
                }
            }
            else {
                // Non-FC6A path: operands 0 to 4 are always listed, in line with the five slots
                // the constructor creates for these PLC types.
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol(), GetOperand(0).AllocationNumber));
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(4).AllocationNumber));
                if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType)) {

                    _zrnModeValue = "Initial operation mode 0";
                    // Only a setting 0 of exactly 1 selects operation mode 1. Any other value,
                    // including negatives, prints mode 0, and setting 2 is read the same way for
                    // creep mode.
                    if (GetFunctionSetting(0).ToString().Equals("1")) {
                        _zrnModeValue = "Initial operation mode 1";
                    }
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, _zrnModeValue));

                    string mode_0_1 = "Creep operation mode 0";
                    if (GetFunctionSetting(2).ToString().Equals("1")) {
                        mode_0_1 = "Creep operation mode 1";
                    }
                    IMnemonic mnemonic2 = new Mnemonic(GetStartPosition(0), string.Empty, mode_0_1);
                    mnemonic2.MachineCodeBytes = 0;
                    mnemonicList.AddMnemonic(mnemonic2);

                    // Settings 1 and 3 are printed as raw numbers with no label.
                    IMnemonic mnemonic4 = new Mnemonic(GetStartPosition(0), string.Empty, GetFunctionSetting(1).ToString());
                    mnemonicList.AddMnemonic(mnemonic4);

                    IMnemonic mnemonic5 = new Mnemonic(GetStartPosition(0), string.Empty, GetFunctionSetting(3).ToString());
                    // A setting 3 of -1 is printed as 100. For example, a stored -1 yields the
                    // line "100", while 50 stays "50".
                    if (mnemonic5.Operand == "-1") {
                        mnemonic5.Operand = "100";
                    }
                    mnemonicList.AddMnemonic(mnemonic5);
                }
            }
        }

        /// <summary>
        /// An index inside the list overwrites that entry. Any other index appends at the end, so
        /// with three entries a write to index 5 lands at index 3, and later reads by position must
        /// allow for that.
        /// </summary>
        public override void SetCommunicationData(int index, string newValue) {
            if (index < communicationData.Count) {
                communicationData[index] = newValue;
            }
            else {
                communicationData.Add(newValue);
            }
        }

        /// <summary>
        /// Returns the operand label shown in the editor. Index 0 and any index past the layout
        /// return an empty string. On FC6A the labels depend on entries 10 and 0 of the
        /// communication data, in that order.
        /// </summary>
        public override string GetOperandPrompt(int a_ithOperand) {
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType)) {
                // Entry 0 is read here but matters only when entry 10 is not "1". Compatible mode
                // overrides the ZRN mode layout.
                bool _v = GetCommunicationData(0) == "0";
                // Compatible layout: three operands labelled S1, S3 and D1, with no S2.
                if (GetCommunicationData(10) == "1") {
                    switch (a_ithOperand) {
                        case 1:
                            return "S1";
                        case 2:
                            return "S3";
                        case 3:
                            return "D1";
                        default:
                            return string.Empty;
                    }
                }
                else if (_v) {
                    switch (a_ithOperand) {
                        case 1:
                            return "S1";
                        case 2:
                            return "S2";
                        case 3:
                            return "S3";
                        case 4:
                            return "D1";
                        default:
                            return string.Empty;
                    }
                }
                else {
                    // Any entry 0 other than "0" gets the full six-operand layout with S4 and D2.
                    switch (a_ithOperand) {
                        case 1:
                            return "S1";
                        case 2:
                            return "S2";
                        case 3:
                            return "S3";
                        case 4:
                            return "S4";
                        case 5:
                            return "D1";
                        case 6:
                            return "D2";
                        default:
                            return string.Empty;
                    }
                }
            }

            // Non-FC6A types use the four-label layout S1, S2, S3, D1.
            switch (a_ithOperand) {
                case 1:
                    return "S1";
                case 2:
                    return "S2";
                case 3:
                    return "S3";
                case 4:
                    return "D1";

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Only operand 1 gets a numeric type. It is HEXW when entry 10 is "0" and DECW in every
        /// other case, including on FT1A. On non-FT1A types, entry 10 is read directly, so the
        /// communication data must already hold at least eleven entries.
        /// </summary>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex) {

            if (!GlobalFunctions.IsFT1A(GlobalFunctions.PLCType)) {
                if (communicationData[10] == "0") {
                    switch (operandIndex) {
                        case 0:
                            return EnumDataTypes.NoDataType;
                        case 1:
                            return EnumDataTypes.HEXW;
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                            return EnumDataTypes.NoDataType;
                    }
                }
                else {
                    switch (operandIndex) {
                        case 0:
                            return EnumDataTypes.NoDataType;
                        case 1:
                            return EnumDataTypes.DECW;
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                            return EnumDataTypes.NoDataType;
                    }
                }
            }
            else {
                switch (operandIndex) {
                    case 0:
                        return EnumDataTypes.NoDataType;
                    case 1:
                        return EnumDataTypes.DECW;
                    case 2:
                    case 3:
                    case 4:
                        return EnumDataTypes.NoDataType;
                }
            }

            // Indexes outside each switch fall through to DECW. For example, operand 7, or operand
            // 5 on FT1A, returns DECW rather than NoDataType.
            return EnumDataTypes.DECW;
        }

        /// <summary>
        /// Returns how many consecutive operands the given operand spans, with 0 for any index the
        /// chosen layout does not list. On FC6A the branches are tested in order, so the first
        /// match on entries 0 and 10 wins.
        /// </summary>
        public override int GetNumberOfOcupiedOperands(int ithOperand, ISymbolTable symbolTable) {

            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType)) {
                // ZRN mode 1 in standard mode: S1 spans 7 and D1 (operand 5) spans 4, while the
                // rest span 1.
                if (communicationData[0] == "1" &&
                    communicationData[10] == "0") {
                    switch (ithOperand) {
                        case 1:
                            return 7;
                        case 2:
                            return 1;
                        case 3:
                            return 1;
                        case 4:
                            return 1;
                        case 5:
                            return 4;
                        case 6:
                            return 1;
                    }
                }
                else if (communicationData[0] != "0" &&
                    communicationData[10] == "1") {
                    switch (ithOperand) {
                        case 1:
                            return 7;
                        case 2:
                            return 1;
                        case 3:
                            return 1;
                        case 4:
                            return 1;
                        case 5:
                            return 1;
                    }
                }
                else if ((communicationData[0] == "0" && communicationData[10] == "1") || string.IsNullOrEmpty(communicationData[1])) {
                    switch (ithOperand) {
                        case 1:
                            return 5;
                        case 2:
                            return 1;
                        case 3:
                            return 2;
                    }
                }
                else if (communicationData[0] == "0" && communicationData[10] != "1") {
                    switch (ithOperand) {
                        case 1:
                            return 7;
                        case 2:
                            return 1;
                        case 3:
                            return 1;
                        case 4:
                            return 4;
                    }
                }
            }
            else {
                // Non-FC6A types use a fixed 3/1/1/2 layout that does not read the communication
                // data.
                switch (ithOperand) {
                    case 1:
                        return 3;
                    case 2:
                    case 3:
                        return 1;
                    case 4:
                        return 2;
                }
            }

            return 0;
        }

        /// <summary>
        /// Appends a localized message for each failed check instead of stopping at the first one,
        /// and returns false if any check failed. Only ZRN mode 1 on FC6A with a numeric operand 0
        /// of at least 1 is checked, and every other case returns true.
        /// </summary>
        public bool ValidateCommunicationDataValues(ref List<string> errorMessages) {
            // With six or fewer entries the settings are treated as not yet filled in and pass
            // without any check.
            if (communicationData.Count <= 6) {
                return true;
            }

            
            
            if (communicationData[0] == "1") {
                int minPulseFrequency = 15;
                int maxPulseFrequency = 100000;
                bool freqOneWithinRange = true;
                bool freqTwoWithinRange = true;
                bool freqThreeWithinRange = true;
                bool accelTimeWithinRange = true;
                bool decelTimeWithinRange = true;
                bool typeTwoWithinRange = true;

                XMLResourceManager _xmlHandler = XMLResourceManager.Default;

                // Operand 0's allocation number and the checked entries are parsed with
                // Convert.ToInt32, which throws on text that is not an integer. Only FC6A with
                // operand 0 of 1 or more is range-checked.
                if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && Convert.ToInt32(operandList[0].AllocationNumber) >= 1) {
                    // FC6A
                    freqOneWithinRange = IsWithinRange(Convert.ToInt32(communicationData[1]), minPulseFrequency, maxPulseFrequency);
                    if (!freqOneWithinRange) {
                        string constantValueOutOfRange = _xmlHandler.GetMLString("CONSTANT_VALUE_OUT_OF_RANGE_0", "'{0}' is out of range: Enter a constant between {1} and {2}");
                        constantValueOutOfRange = string.Format(constantValueOutOfRange, _xmlHandler.GetMLString("PULSST_INITIALFREQ", "Initial Pulse Frequency"), minPulseFrequency, maxPulseFrequency);
                        errorMessages.Add(constantValueOutOfRange);
                    }

                    freqTwoWithinRange = IsWithinRange(Convert.ToInt32(communicationData[2]), minPulseFrequency, maxPulseFrequency);

                    if (!freqTwoWithinRange) {
                        string constantValueOutOfRange = _xmlHandler.GetMLString("CONSTANT_VALUE_OUT_OF_RANGE_0", "'{0}' is out of range: Enter a constant between {1} and {2}");
                        constantValueOutOfRange = string.Format(constantValueOutOfRange, _xmlHandler.GetMLString("PULSST_CREEP_PULSFREQ", "Creep Pulse Frequency"), minPulseFrequency, maxPulseFrequency);
                        errorMessages.Add(constantValueOutOfRange);
                    }
                    freqThreeWithinRange = IsWithinRange(Convert.ToInt32(communicationData[4]), minPulseFrequency, maxPulseFrequency);
                    if (!freqThreeWithinRange) {
                        string constantValueOutOfRange = _xmlHandler.GetMLString("CONSTANT_VALUE_OUT_OF_RANGE_0", "'{0}' is out of range: Enter a constant between {1} and {2}");
                        constantValueOutOfRange = string.Format(constantValueOutOfRange, _xmlHandler.GetMLString("PULSST_STEADYFREQ", "Steady pulse frequency"), minPulseFrequency, maxPulseFrequency);
                        errorMessages.Add(constantValueOutOfRange);
                    }

                    // The same two variables are reused for the time limits. Entries 5 and 6 must
                    // lie within 10 to 10000 inclusive.
                    minPulseFrequency = 10;
                    maxPulseFrequency = 10000;
                    accelTimeWithinRange = IsWithinRange(Convert.ToInt32(communicationData[5]), minPulseFrequency, maxPulseFrequency);
                    if (!accelTimeWithinRange) {
                        string constantValueOutOfRange = _xmlHandler.GetMLString("CONSTANT_VALUE_OUT_OF_RANGE_0", "'{0}' is out of range: Enter a constant between {1} and {2}");
                        constantValueOutOfRange = string.Format(constantValueOutOfRange, _xmlHandler.GetMLString("FC6A_ACCELERATION_TIME_ZRN", "Acceleration time"), minPulseFrequency, maxPulseFrequency);
                        errorMessages.Add(constantValueOutOfRange);
                    }

                    decelTimeWithinRange = IsWithinRange(Convert.ToInt32(communicationData[6]), minPulseFrequency, maxPulseFrequency);
                    if (!decelTimeWithinRange) {
                        string constantValueOutOfRange = _xmlHandler.GetMLString("CONSTANT_VALUE_OUT_OF_RANGE_0", "'{0}' is out of range: Enter a constant between {1} and {2}");
                        constantValueOutOfRange = string.Format(constantValueOutOfRange, _xmlHandler.GetMLString("FC6A_DCCELERATION_TIME_ZRN", "Deceleration time"), minPulseFrequency, maxPulseFrequency);
                        errorMessages.Add(constantValueOutOfRange);
                    }

                    // On these FC6A models, selecting operand 0 as "3" or "4" together with a
                    // non-zero reversible setting (entry 8) is rejected. The message names
                    // single-pulse output for entry 8 = "1" and dual-pulse output otherwise.
                    if (GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType) ||
                        GlobalFunctions.IsFC6ABrickCutDown(GlobalFunctions.PLCType) ||
                        GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType)) {
                        if (communicationData[8] != "0") {
                            if (GetOperand(0).AllocationNumber == "3" || GetOperand(0).AllocationNumber == "4") {
                                string constantValueOutOfRange = _xmlHandler.GetMLString("ERROR_SELECTED_ITEM_OUT_OF_RANGE_0", "The selected PLC can not use {0}.");
                                if (communicationData[8] == "1") {
                                    constantValueOutOfRange = string.Format(constantValueOutOfRange, _xmlHandler.GetMLString("IDS_RAMPST_REVERSIBLE1", "Single-pulse output"));
                                }
                                else {
                                    constantValueOutOfRange = string.Format(constantValueOutOfRange, _xmlHandler.GetMLString("IDS_RAMPST_REVERSIBLE2", "Dual-pulse output"));
                                }
                                errorMessages.Add(constantValueOutOfRange);
                                typeTwoWithinRange = false;
                            }
                        }
                    }
                }

                // Any failed check, whether a range error or the reversible restriction, makes the
                // result false, after all messages have been added.
                if (!freqOneWithinRange || !freqTwoWithinRange || !freqThreeWithinRange || !accelTimeWithinRange || !decelTimeWithinRange || !typeTwoWithinRange) {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Inclusive on both ends: with 15 to 100000, 15 and 100000 pass, while 14 and 100001 fail.
        /// </summary>
        private bool IsWithinRange(int val, int min, int max) {
            if (val > max || val < min) {
                return false;
            }

            return true;
        }

        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable) {
            // Cleared first so that entries from an earlier call are not carried into this one.
            // The base call then fills the same object, which is returned.
            crossReferenceInfo.Clear();

            base.ProcessRungElement(symbolTable);

            return crossReferenceInfo;
        }

        #region Properties
        /// <summary>
        /// Static property, so a write from any instance changes the value seen by every FT1AZRN.
        /// </summary>
        public static int TypeOfPulse {
            get { return typeOfPulse; }
            set { typeOfPulse = value; }
        }
        #endregion
    }
}
