/*
 * Models a PULS macro instruction on a ladder rung, with its operands, prompts, mnemonic output
 * and validation shaped by the PULS modes the current PLC type reports through
 * PLCTypeDependentFunctionality.Instance.GetSupportedModeListForPULS(). Two kinds of stored values
 * steer the choices. GetCommunicationData(0) is compared with "1" or "0", and communicationData[2]
 * holds the output frequency. GetFunctionSetting(0..3) supplies the mode, pulse-counting flag,
 * frequency and preset written into the mnemonics. The constructor fixes how many operand slots
 * exist. AppendMnemonics, GetOperandPrompt and GetNumberOfOcupiedOperands then read those slots by
 * index. ValidateCommunicationDataValues checks the stored frequency against limits that depend on
 * the PLC type.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals;
using Enums = WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.MacroInstructions;
using System.Linq;

namespace CommonClasses.DataClasses.Instructions.MacroInstructions
{
    /// <summary>
    /// Marked serializable so instances can go through .NET serialization along with the rest of
    /// the rung data.
    /// </summary>
    [Serializable]
    public class FT1APULS : FT1AMacro
    {
        public const int PULS_PRESET = 3;
        public const int PWM_PRESET = 3;
        public const int ZRN_PRESET = 4;
        public const int RAMP_PRESET = 6;
        /// <summary>
        /// Builds the operand list from scratch. Clear() runs first, so any operands the base
        /// constructor created are dropped before this instruction's own slots are added.
        /// </summary>
        public FT1APULS(Point startPosition)
            : base(startPosition)
        {
            // Sets coilType before RetrieveMnemonicSymbolNameInfo runs at the end of the
            // constructor, so that call sees this instruction's type.
            coilType =(int) Enums.EnumProgramInstruction.PULS_INSTRUCTION;
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            // The extra slot is added only when MECHATRONICS is not a supported mode. The list
            // then holds four operands, or three when MECHATRONICS is supported.
            if (!PLCTypeDependentFunctionality.Instance.GetSupportedModeListForPULS().Contains(EnumSupportedModesForPULS.MECHATRONICS))
            {
                operandList.Add(new OperandStruct());
            }
            operandList.Add(new OperandStruct());



            // Called last, after coilType and every operand slot are in place.
            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// Operand indexes here start at 1, and index 0 and any unmatched index fall through to an
        /// empty string. With STANDARD supported and communication data 0 equal to "1", index 1
        /// gives "S1", 2 gives "D1" and 3 gives empty. Otherwise 1, 2 and 3 give "S1", "S2" and
        /// "D1".
        /// </summary>
        public override string GetOperandPrompt(int a_ithOperand)
        {
            if (PLCTypeDependentFunctionality.Instance.GetSupportedModeListForPULS().Contains(EnumSupportedModesForPULS.STANDARD) &&
                GetCommunicationData(0) == "1")
            {
                switch (a_ithOperand)
                {
                    case 1:
                        {
                            return "S1";
                        }
                    case 2:
                        {
                            return "D1";
                        }
                }
            }
            else
            {
                switch (a_ithOperand)
                {
                    case 1:
                        {
                            return "S1";
                        }
                    case 2:
                        {
                            return "S2";
                        }
                    case 3:
                        {
                            return "D1";
                        }
                }
            }
            return String.Empty;
        }

        /// <summary>
        /// Emits one mnemonic line per operand or setting, all at GetStartPosition(0). Only the
        /// first line carries the mnemonic symbol, together with operand 0. The later lines have an
        /// empty symbol and continue that entry.
        /// </summary>
        public override void AppendMnemonics(IMnemonicList mnemonicList, String LodInstruction, ISymbolTable symbolTable, Point point)
        {
            List<EnumSupportedModesForPULS> supportedMode = PLCTypeDependentFunctionality.Instance.GetSupportedModeListForPULS();
            if (supportedMode.Contains(EnumSupportedModesForPULS.STANDARD))
            {
                // The setting is compared as text. A value of 0 produces "Compatible mode FC6A
                // Standard Mode" and 1 produces "Compatible mode FC5A Compatible Mode". Any other
                // value leaves just "Compatible mode".
                string mode = GetFunctionSetting(0).ToString();
                //FC6A, FC5A
                string modeName = "Compatible mode";

                switch (mode)
                {
                    case "0":
                        modeName += " FC6A Standard Mode";
                        break;

                    case "1":
                        modeName += " FC5A Compatible Mode";
                        break;
                }

                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol(), (GetOperand(0)).AllocationNumber));
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), String.Empty, modeName));

                // Only mode 0 writes the three setting lines. For example, setting 2 = 1000 and
                // setting 3 = 50 give "Output pulse frequency 1000" and "Preset value 50".
                if (GetFunctionSetting(0) == 0)
                {
                    string pulseCounting = GetFunctionSetting(1).ToString();
                    string pulseCountSetting = String.Empty;

                    // Any value other than "0" counts as enabled.
                    if (pulseCounting.Equals("0"))
                    {
                        pulseCountSetting = "Pulse Counting Disabled";
                    }
                    else
                    {
                        pulseCountSetting = "Pulse Counting Enabled";
                    }
                    IMnemonic pulseCountingFlag = new Mnemonic(GetStartPosition(0), string.Empty, pulseCountSetting);
                    // The flag line is given 0 machine-code bytes, while the frequency and preset
                    // lines below are each given 4.
                    pulseCountingFlag.MachineCodeBytes = 0;
                    mnemonicList.AddMnemonic(pulseCountingFlag);

                    string pulseFrequency = GetFunctionSetting(2).ToString();
                    pulseFrequency = "Output pulse frequency " + pulseFrequency;
                    IMnemonic pulseFrequencyMnem = new Mnemonic(GetStartPosition(0), string.Empty, pulseFrequency);
                    pulseFrequencyMnem.MachineCodeBytes = 4;
                    mnemonicList.AddMnemonic(pulseFrequencyMnem);

                    string presetValue = GetFunctionSetting(3).ToString();
                    presetValue = "Preset value " + presetValue;
                    IMnemonic presetValueMnem = new Mnemonic(GetStartPosition(0), string.Empty, presetValue);
                    presetValueMnem.MachineCodeBytes = 4;
                    mnemonicList.AddMnemonic(presetValueMnem);
                }

                // Mode 0 lists operands 1 to 3 and mode 1 lists operands 1 and 2. Any other mode
                // value adds no operand lines here.
                if (GetFunctionSetting(0) == 0)
                {
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, (GetOperand(1)).AllocationNumber));
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, (GetOperand(2)).AllocationNumber));
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, (GetOperand(3)).AllocationNumber));
                }
                else if (GetFunctionSetting(0) == 1)
                {
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, (GetOperand(1)).AllocationNumber));
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, (GetOperand(2)).AllocationNumber));
                }
            }
            else
            {
                // Without STANDARD support, operands 0 to 2 are always listed. The remaining lines
                // depend on MODE_PULSE.
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol(), (GetOperand(0)).AllocationNumber));
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), String.Empty, (GetOperand(1)).AllocationNumber));
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), String.Empty, (GetOperand(2)).AllocationNumber));
                // With MODE_PULSE, operand 3 and the settings follow. Unlike the STANDARD branch,
                // the frequency and preset lines carry the bare number with no label. The counting
                // flag reads "Yes" or "No" instead of "Enabled" or "Disabled".
                if (supportedMode.Contains(EnumSupportedModesForPULS.MODE_PULSE))
                {
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), String.Empty, (GetOperand(3)).AllocationNumber));
                    // Written as "Operation Mode " plus function setting 0, so a setting of 2
                    // gives "Operation Mode 2".
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), String.Empty, "Operation Mode " + GetFunctionSetting(0).ToString()));
                    string pulseCounting = GetFunctionSetting(1).ToString();
                    string pulseCountSetting = String.Empty;

                    if (pulseCounting.Equals("0"))
                    {
                        pulseCountSetting = "Pulse Counting No";
                    }
                    else
                    {
                        pulseCountSetting = "Pulse Counting Yes";
                    }
                    IMnemonic pulseCountingFlag = new Mnemonic(GetStartPosition(0), string.Empty, pulseCountSetting);
                    pulseCountingFlag.MachineCodeBytes = 0;
                    mnemonicList.AddMnemonic(pulseCountingFlag);

                    string pulseFrequency = GetFunctionSetting(2).ToString();
                    IMnemonic pulseFrequencyMnem = new Mnemonic(GetStartPosition(0), string.Empty, pulseFrequency);
                    pulseFrequencyMnem.MachineCodeBytes = 4;
                    mnemonicList.AddMnemonic(pulseFrequencyMnem);

                    string presetValue = GetFunctionSetting(3).ToString();
                    IMnemonic presetValueMnem = new Mnemonic(GetStartPosition(0), string.Empty, presetValue);
                    presetValueMnem.MachineCodeBytes = 4;
                    mnemonicList.AddMnemonic(presetValueMnem);
                }
            }
        }

        /// <summary>
        /// Overwrites an existing entry when index is below Count. Any larger index appends at the
        /// end instead of at that position. With Count 2 and index 5, the value lands at index 2.
        /// </summary>
        public override void SetCommunicationData(int index, String newValue)
        {
            if (index < communicationData.Count)
            {
                communicationData[index] = newValue;
            }
            else
            {
                communicationData.Add(newValue);
            }
        }
        /// <summary>
        /// Operand 1 must be a bit, and operands 2 and 3 accept any data type. Operand 0 and every
        /// other index report NoData.
        /// </summary>
        public override Enums.EnumDataTypes GetDataTypeOfEachOperand(int nthOperand)
        {
            switch (nthOperand)
            {
                case 1: return Enums.EnumDataTypes.Bit;
                case 2:
                case 3:
                    return Enums.EnumDataTypes.AllDataTypes;
                default: return Enums.EnumDataTypes.NoData;
            }
        }
        /// <summary>
        /// Only the output frequency in communicationData[2] is checked, and at most one message is
        /// added to errorMessages per call. The result is true when the check is skipped or the
        /// value is in range.
        /// </summary>
        public bool ValidateCommunicationDataValues(ref List<string> errorMessages)
        {
            bool ret = true;

            XMLResourceManager xmlRes = XMLResourceManager.Default;

            // Under STANDARD support the check runs only when more than two entries exist and
            // entry 0 is "0". Other cases pass without a check.
            if (PLCTypeDependentFunctionality.Instance.GetSupportedModeListForPULS().Contains(EnumSupportedModesForPULS.STANDARD))
            {
                if ((communicationData.Count > 2) && communicationData[0] == "0")
                {
                    // Operand 0's allocation number selects the limit source. A value of 3 or more
                    // uses the PULS3and4 limits, and 1 or 2 uses the PULS1and2 limits.
                    if (Convert.ToInt32(operandList[0].AllocationNumber) > 2)
                    {
                        // These start values never reach the check, because the out parameters
                        // must be assigned by the call below.
                        int freqMin = 15;
                        int freqMax = 5000;
                        int increamentalValue = 0;
                        PLCTypeDependentFunctionality.Instance.GetMinAndMaxPulseFrequencyForPULS3and4(out freqMin, out freqMax, out increamentalValue);
                        // Convert.ToInt32 throws on text that is not numeric and returns 0 for a
                        // null string. A 0 would then be judged against freqMin like any other
                        // value.
                        ret = IsWithinRange(Convert.ToInt32(communicationData[2]), freqMin, freqMax);
                        if (!ret)
                        {
                            // The format string takes the field name as {0} and the limits as {1}
                            // and {2}. For example, it might read "'Output pulse frequency' is out
                            // of range: Enter a constant between 15 and 5000".
                            String msg = xmlRes.GetMLString("CONSTANT_VALUE_OUT_OF_RANGE_0", "'{0}' is out of range: Enter a constant between {1} and {2}");
                            msg = String.Format(msg, xmlRes.GetMLString("PULSST_FREQUENCY", "Output pulse frequency"), freqMin, freqMax);
                            errorMessages.Add(msg);
                        }
                    }
                    else
                    {
                        int freqMin = 15;
                        int freqMax = 5000;
                        int increamentalValue = 0;
                        PLCTypeDependentFunctionality.Instance.GetMinAndMaxPulseFrequencyForPULS1and2(0, out freqMin, out freqMax, out increamentalValue);
                        ret = IsWithinRange(Convert.ToInt32(communicationData[2]), freqMin, freqMax);
                        if (!ret)
                        {
                            String msg = xmlRes.GetMLString("CONSTANT_VALUE_OUT_OF_RANGE_0", "'{0}' is out of range: Enter a constant between {1} and {2}");
                            msg = String.Format(msg, xmlRes.GetMLString("PULSST_FREQUENCY", "Output pulse frequency"), freqMin, freqMax);
                            errorMessages.Add(msg);
                        }
                    }
                }
                else
                {
                    ret = true;
                }
            }
            else
            {
                // Without STANDARD support the limits are fixed at 1 to 10000, and the check runs
                // whenever more than two entries exist.
                if (communicationData.Count > 2)
                {
                    int freqMin = 1;
                    int freqMax = 10000;
                    ret = IsWithinRange(Convert.ToInt32(communicationData[2]), freqMin, freqMax);
                    if (!ret)
                    {
                        String msg = xmlRes.GetMLString("CONSTANT_VALUE_OUT_OF_RANGE_0", "'{0}' is out of range: Enter a constant between {1} and {2}");
                        msg = String.Format(msg, xmlRes.GetMLString("PULSST_FREQUENCY", "Output pulse frequency"), freqMin, freqMax);
                        errorMessages.Add(msg);
                    }
                }
                else
                {
                    ret = true;
                }
            }
            if (!ret)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Both bounds are inclusive. With min 15 and max 5000, 15 and 5000 pass while 14 and 5001
        /// fail.
        /// </summary>
        private bool IsWithinRange(int val, int min, int max)
        {
            if ((val > max) || (val < min))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns how many consecutive registers each operand takes. Operand 0 takes none, operand
        /// 3 always takes 3, and any other index returns 0. The symbolTable argument is not
        /// consulted.
        /// </summary>
        public override int GetNumberOfOcupiedOperands(int ithOperand, ISymbolTable symbolTable)
        {
            List<EnumSupportedModesForPULS> supportedMode = PLCTypeDependentFunctionality.Instance.GetSupportedModeListForPULS();
            switch (ithOperand)
            {
                case 0: return 0;
                case 1:
                {
                    List<EnumSettingNameForPULSControlRegister> settingList = null;
                    // MODE_PULSE is checked first, so it wins even if other modes are also
                    // supported. When both STANDARD and MECHATRONICS are supported, communication
                    // data 0 equal to "1" selects the MECHATRONICS layout. With STANDARD alone the
                    // STANDARD layout is used, and with neither the MECHATRONICS layout is the
                    // fallback.
                    if (supportedMode.Contains(EnumSupportedModesForPULS.MODE_PULSE))
                    {
                        settingList = GetSettingNameListForControlRegisterS1PULS(EnumSupportedModesForPULS.MODE_PULSE);
                    }
                    else if (supportedMode.Contains(EnumSupportedModesForPULS.STANDARD) && supportedMode.Contains(EnumSupportedModesForPULS.MECHATRONICS))
                    {
                        if (GetCommunicationData(0) == "1")
                        {
                            settingList = GetSettingNameListForControlRegisterS1PULS(EnumSupportedModesForPULS.MECHATRONICS);
                        }
                        else
                        {
                            settingList = GetSettingNameListForControlRegisterS1PULS(EnumSupportedModesForPULS.STANDARD);
                        }
                    }
                    else if (supportedMode.Contains(EnumSupportedModesForPULS.STANDARD))
                    {
                        settingList = GetSettingNameListForControlRegisterS1PULS(EnumSupportedModesForPULS.STANDARD);
                    }
                    else
                    {
                        settingList = GetSettingNameListForControlRegisterS1PULS(EnumSupportedModesForPULS.MECHATRONICS);
                    }
                    // The count is the length of the chosen layout: 8 for STANDARD, 7 for
                    // MODE_PULSE and 8 for the fallback.
                    return settingList.Count();
                }
                case 2:
                {
                    // For example, STANDARD support with communication data 0 equal to "1" gives
                    // 3. Any other combination gives 1.
                    return (supportedMode.Contains(EnumSupportedModesForPULS.STANDARD)) && (GetCommunicationData(0) == "1") ? 3 : 1;
                }
                case 3:
                {
                    return 3;
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns a new list on every call, in register order for the given mode. Any mode other
        /// than STANDARD or MODE_PULSE gets the third layout, which starts with MODE, DMODE and
        /// PULSE_COUNT_USE.
        /// </summary>
        private List<EnumSettingNameForPULSControlRegister> GetSettingNameListForControlRegisterS1PULS(EnumSupportedModesForPULS mode)
        {
            List<EnumSettingNameForPULSControlRegister> settingList = new List<EnumSettingNameForPULSControlRegister>();
            if (mode == EnumSupportedModesForPULS.STANDARD)
            {
                settingList.Add(EnumSettingNameForPULSControlRegister.DKEEP);
                settingList.Add(EnumSettingNameForPULSControlRegister.DOSNO);
                settingList.Add(EnumSettingNameForPULSControlRegister.DPL);
                settingList.Add(EnumSettingNameForPULSControlRegister.DPG);
                settingList.Add(EnumSettingNameForPULSControlRegister.DPOT);
                settingList.Add(EnumSettingNameForPULSControlRegister.DSEL);
                settingList.Add(EnumSettingNameForPULSControlRegister.DHOM);
                settingList.Add(EnumSettingNameForPULSControlRegister.OperationMode);
            }
            else if (mode == EnumSupportedModesForPULS.MODE_PULSE)
            {
                settingList.Add(EnumSettingNameForPULSControlRegister.DMODE);
                settingList.Add(EnumSettingNameForPULSControlRegister.OperationMode);
                settingList.Add(EnumSettingNameForPULSControlRegister.DPL);
                settingList.Add(EnumSettingNameForPULSControlRegister.DPG);
                settingList.Add(EnumSettingNameForPULSControlRegister.DPOT);
                settingList.Add(EnumSettingNameForPULSControlRegister.DSEL);
                settingList.Add(EnumSettingNameForPULSControlRegister.DHOM);
            }
            else
            {
                settingList.Add(EnumSettingNameForPULSControlRegister.MODE);
                settingList.Add(EnumSettingNameForPULSControlRegister.DMODE);
                settingList.Add(EnumSettingNameForPULSControlRegister.PULSE_COUNT_USE);
                settingList.Add(EnumSettingNameForPULSControlRegister.DPL);
                settingList.Add(EnumSettingNameForPULSControlRegister.DPG);
                settingList.Add(EnumSettingNameForPULSControlRegister.DPOT);
                settingList.Add(EnumSettingNameForPULSControlRegister.DSEL);
                settingList.Add(EnumSettingNameForPULSControlRegister.DHOM);
            }
            return settingList;
        }
        /// <summary>
        /// Clears the shared crossReferenceInfo before the base call, so entries left from an
        /// earlier call are not returned again with this call's results.
        /// </summary>
        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            crossReferenceInfo.Clear();
            base.ProcessRungElement(symbolTable);
            return crossReferenceInfo;
        }
    }
}
