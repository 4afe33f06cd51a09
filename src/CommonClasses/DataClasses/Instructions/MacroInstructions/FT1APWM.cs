/*
 * Describes the PWM macro instruction for the ladder editor: how many operands it has, how it is
 * written out as mnemonic lines, and the prompt, data type, monitor type and occupied word count
 * of each operand. Nearly every method first asks PLCTypeDependentFunctionality.Instance for the
 * PWM modes the current PLC type supports, so the same instruction gets a different operand count,
 * prompts and mnemonic layout on different PLC types. Per-instance state sits in the operand list,
 * the function settings read through GetFunctionSetting and the communicationData strings, where
 * slots 0, 1 and 3 are validated as frequency, ratio and preset and slot 6 selects the prompt and
 * word-count layout. The static TypeOfPulse value is shared by every instance rather than stored
 * per instruction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions.MacroInstructions;
using WindLDR.Globals.Enums;
using Enums = WindLDR.Globals.Enums;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.DataClasses;
using WindLDR.Globals.Structures;
using WindLDR.Globals.ResourceManagement;


namespace CommonClasses.DataClasses.Instructions.MacroInstructions
{
    #region PWM Class

    /// <summary>
    /// In this class the PWM Instruction related functionality is implemented.
    /// </summary>
    [Serializable]
    public class FT1APWM : FT1AMacro
    {

        /// <summary>
        /// Indicates whether it is a pulse or PWM.
        /// </summary>
        private static int typeOfPulse;

        public const int PULS_PRESET = 3;
        public const int PWM_PRESET = 3;
        public const int ZRN_PRESET = 4;
        public const int RAMP_PRESET = 6;

        /// <summary>
        /// The default Constructor.
        /// </summary>
        /// <param name="startPosition">The start position of the PWM instruction.</param>

        public FT1APWM(Point startPosition)
            : base(startPosition)
        {
            coilType = (int)EnumProgramInstruction.PWM_INSTRUCTION;
            // Empties whatever list the base constructor produced, so the operand list holds only
            // the operands added below, in this order.
            operandList.Clear();
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());
            // The operand count depends on the PLC type: the extra operand is added only when none
            // of FC5A_MODE, ZONE or RAMP is supported, giving four operands in that case and three
            // otherwise.
            List<EnumSupportedModesForPWM> modes = PLCTypeDependentFunctionality.Instance.GetSupportedModeListForPWM();
            if (!modes.Contains(EnumSupportedModesForPWM.FC5A_MODE)
                && !modes.Contains(EnumSupportedModesForPWM.ZONE)
                && !modes.Contains(EnumSupportedModesForPWM.RAMP))
            {
                this.operandList.Add(new OperandStruct());
            }
            this.operandList.Add(new OperandStruct());
            RetrieveMnemonicSymbolNameInfo();
            
        }

        /// <summary>
        /// This function appends the PWM Mnemonics to the list.
        /// </summary>
        /// <param name="mnemonicList"> The IMnemonicList Interface.</param>
        public override void AppendMnemonics(IMnemonicList mnemonicList, string LodInstruction, ISymbolTable symbolTable, Point point)
        {
            // On PLC types that support FC4A_MODE_WITH_PRESETVALUEES, the mnemonic list uses
            // labelled text lines and ends with the return below. All other types fall through to
            // the plain layout further down.
            if (PLCTypeDependentFunctionality.Instance.GetSupportedModeListForPWM().Contains(EnumSupportedModesForPWM.FC4A_MODE_WITH_PRESETVALUEES))
            {
                // The operation mode setting is compared as a string, and any value other than 0
                // to 3 becomes "0". For example, a setting of 7 or -1 is described as FC6A
                // Standard Mode.
                int operationMode = GetFunctionSetting((int)Enums.EnumMacroSetting.OPERATION_MODE);
                string presentOperationMode = operationMode.ToString();
                if (presentOperationMode != "0" && presentOperationMode != "1" && presentOperationMode != "2" && presentOperationMode != "3")
                {
                    presentOperationMode = "0";
                }
                string instrDescription = "Compatible mode";
                switch (presentOperationMode)
                {
                    case "0":
                        instrDescription += " FC6A Standard Mode";
                        break;
                    case "1":
                        instrDescription += " FC4A Compatible Mode";
                        break;
                    case "2":
                        instrDescription += " FC5A(except FC5A-D12X1E) Compatible Mode";
                        break;
                    case "3":
                        instrDescription += " FC5A-D12X1E Compatible Mode";
                        break;
                }
                // The first line carries the mnemonic symbol with operand 0. The second line is
                // only the compatibility-mode text built above.
                mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), this.GetMnemonicSymbol(), this.GetOperand(0).AllocationNumber));
                mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, instrDescription));               

                // This test uses the raw setting, not the normalized string. So a value such as 7
                // is described as standard mode above but does not add these detail lines. Only 0
                // or -1 adds the pulse counting, frequency, ratio and preset lines.
                if (GetFunctionSetting((int)Enums.EnumMacroSetting.OPERATION_MODE) == 0 || GetFunctionSetting((int)Enums.EnumMacroSetting.OPERATION_MODE) == -1)
                {
                    int diableOrEnable = GetFunctionSetting((int)Enums.EnumMacroSetting.PULSE_COUNTING_MODE);
                    string pulseCounting = diableOrEnable.ToString();
                    string Operation = string.Empty;

                    if (pulseCounting.Equals("0"))
                    {
                        Operation = "Pulse Counting \"Disabled\"";
                    }
                    else
                    {
                        Operation = "Pulse Counting \"Enabled\"";
                    }

                    Mnemonic mnemonicPWM = new Mnemonic(this.GetStartPosition(0), string.Empty, Operation);
                    // The descriptive pulse counting line is given zero machine code bytes.
                    mnemonicPWM.MachineCodeBytes = 0;
                    mnemonicList.AddMnemonic(mnemonicPWM);
                    mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, "Output Pulse frequency " + GetFunctionSetting(0)));
                    mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, "Pulse Width Ratio " + GetFunctionSetting(1)));

                    Mnemonic mnemonicPWM1 = new Mnemonic(this.GetStartPosition(0), string.Empty, "Preset Value " + GetFunctionSetting(3));
                    // The preset line is the one line in this block given four machine code bytes.
                    // Function setting 3 is the preset, while settings 0 and 1 are the frequency
                    // and ratio lines above.
                    mnemonicPWM1.MachineCodeBytes = 4;
                    mnemonicList.AddMnemonic(mnemonicPWM1);
                }
                // The same raw-mode test decides the operand lines. Mode 0 or -1 writes operands 1
                // to 3, and any other mode writes only operands 1 and 2.
                if (GetFunctionSetting((int)Enums.EnumMacroSetting.OPERATION_MODE) == 0 || GetFunctionSetting((int)Enums.EnumMacroSetting.OPERATION_MODE) == -1)
                {
                    mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
                    mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
                    mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
                }
                else
                {
                    mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
                    mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
                }
                return;
            }

            // Plain layout: the symbol with operand 0, then operands 1 to 3, then a Yes/No pulse
            // counting line and bare numbers for settings 0, 1 and 3. Only the preset line is
            // given four machine code bytes.
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), this.GetMnemonicSymbol(), this.GetOperand(0).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
            int disableOrEnable = GetFunctionSetting((int)Enums.EnumMacroSetting.PULSE_COUNTING_MODE);
            string emptyString = disableOrEnable.ToString();
            string mnemonic = string.Empty;

            // Any pulse counting setting other than 0, including -1, produces "Yes".
            if (emptyString.Equals("0"))
            {
                mnemonic = "Pulse Counting No";
            }
            else
            {
                mnemonic = "Pulse Counting Yes";
            }
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, mnemonic));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, GetFunctionSetting(0).ToString()));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, GetFunctionSetting(1).ToString()));

            Mnemonic mnemonicPWM2 = new Mnemonic(this.GetStartPosition(0), string.Empty, GetFunctionSetting(3).ToString());
            mnemonicPWM2.MachineCodeBytes = 4;
            mnemonicList.AddMnemonic(mnemonicPWM2);
        }


        /// <summary>
        /// This function saves the communication data.
        /// </summary>
        /// <param name="index">An integer value</param>
        /// <param name="newValue">A string value</param>

        public override void SetCommunicationData(int index, string newValue)
        {
            // An index within the list overwrites that slot, and any other index appends at the
            // end. For example, with two entries, index 5 stores the value at position 2, so later
            // reads of slot 5 will not find it there.
            if (index < communicationData.Count)
                communicationData[index] = newValue;
            else
                communicationData.Add(newValue);
        }


        /// <summary>
        /// This function gets whether the item has OperandPrompt.
        /// </summary>
        /// <param name="a_ithOperand">an integer.</param>
        /// <returns>Returns A string containing the operand symbol to be shown in the rung.</returns>
        public override string GetOperandPrompt(int a_ithOperand)
        {
            // With FC4A_MODE_WITH_PRESETVALUEES supported, communication slot 6 decides the
            // prompts. "0" gives S1, S2 and D1. Any other value gives S1, moves the D1 prompt onto
            // the CONSTANT_VALUE operand, and leaves BEGIN_DESTINATION_WORD blank.
            if (PLCTypeDependentFunctionality.Instance.GetSupportedModeListForPWM().Contains(EnumSupportedModesForPWM.FC4A_MODE_WITH_PRESETVALUEES))
            {
                if (GetCommunicationData(6) == "0")
                {
                    switch (a_ithOperand)
                    {
                        case (int)EnumOperandIndex.PRESENT_COUNTER_VALUE:
                            return "S1";

                        case (int)EnumOperandIndex.CONSTANT_VALUE:
                            return "S2";

                        case (int)EnumOperandIndex.BEGIN_DESTINATION_WORD:
                            return "D1";
                        default:
                            return string.Empty;
                    }
                }
                else
                {
                    switch (a_ithOperand)
                    {
                        case (int)EnumOperandIndex.PRESENT_COUNTER_VALUE:
                            return "S1";

                        case (int)EnumOperandIndex.CONSTANT_VALUE:
                            return "D1";
                        default:
                            return string.Empty;
                    }
                }
            }
            // PLC types without that mode always use the S1, S2 and D1 prompts.
            switch (a_ithOperand)
            {
                case (int)EnumOperandIndex.PRESENT_COUNTER_VALUE:
                    return "S1";

                case (int)EnumOperandIndex.CONSTANT_VALUE:
                    return "S2";

                case (int)EnumOperandIndex.BEGIN_DESTINATION_WORD:
                    return "D1";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// This function returns max number of oocupied no of operands.
        /// </summary>
        /// <param name="ithOperand">an integer.</param>
        /// <returns>Returns an integer.</returns>
        /// 
        public override int GetNumberOfOcupiedOperands(int ithOperand, ISymbolTable symbolTable)
        {
            // The mode list is fetched once here and checked in several branches below.
            List<EnumSupportedModesForPWM> modes = PLCTypeDependentFunctionality.Instance.GetSupportedModeListForPWM();
            switch ((EnumOperandIndex)ithOperand)
            {
                case EnumOperandIndex.PRESENT_COUNTER_VALUE:
                    // When all four of these modes are supported, communication slot 6 picks the
                    // mode: "1" gives FC5A, "2" RAMP, "3" ZONE, and any other value FC4A with
                    // preset values. Through the helper, each of these four yields the PresetValue
                    // count.
                    if (modes.Contains(EnumSupportedModesForPWM.FC4A_MODE_WITH_PRESETVALUEES)
                        && modes.Contains(EnumSupportedModesForPWM.ZONE)
                        && modes.Contains(EnumSupportedModesForPWM.RAMP)
                        && modes.Contains(EnumSupportedModesForPWM.FC5A_MODE))
                    {
                        if (GetCommunicationData(6) == "1")
                        {
                            return (GetSettingNameNumberForControlRegisterS1PWM(EnumSupportedModesForPWM.FC5A_MODE));
                        }
                        else if (GetCommunicationData(6) == "2")
                        {
                            return (GetSettingNameNumberForControlRegisterS1PWM(EnumSupportedModesForPWM.RAMP));
                        }
                        else if (GetCommunicationData(6) == "3")
                        {
                            return (GetSettingNameNumberForControlRegisterS1PWM(EnumSupportedModesForPWM.ZONE));
                        }
                        else
                        {
                            return (GetSettingNameNumberForControlRegisterS1PWM(EnumSupportedModesForPWM.FC4A_MODE_WITH_PRESETVALUEES));
                        }
                    }
                    // Otherwise the first supported mode is used, in the order FC4A, FC6A, ZONE,
                    // RAMP. If none is supported, FC5A is used. Only FC6A_MODE leads the helper to
                    // its OperationMode count.
                    if (modes.Contains(EnumSupportedModesForPWM.FC4A_MODE_WITH_PRESETVALUEES))
                    {
                        return (GetSettingNameNumberForControlRegisterS1PWM(EnumSupportedModesForPWM.FC4A_MODE_WITH_PRESETVALUEES));
                    }
                    if (modes.Contains(EnumSupportedModesForPWM.FC6A_MODE))
                    {
                        return (GetSettingNameNumberForControlRegisterS1PWM(EnumSupportedModesForPWM.FC6A_MODE));
                    }
                    if (modes.Contains(EnumSupportedModesForPWM.ZONE))
                    {
                        return (GetSettingNameNumberForControlRegisterS1PWM(EnumSupportedModesForPWM.ZONE));
                    }
                    if (modes.Contains(EnumSupportedModesForPWM.RAMP))
                    {
                        return (GetSettingNameNumberForControlRegisterS1PWM(EnumSupportedModesForPWM.RAMP));
                    }
                    return (GetSettingNameNumberForControlRegisterS1PWM(EnumSupportedModesForPWM.FC5A_MODE));

                case EnumOperandIndex.CONSTANT_VALUE:
                    // The CONSTANT_VALUE operand spans three words only on FC4A-capable types
                    // where slot 6 is not "0". This matches the case where GetOperandPrompt labels
                    // that operand D1. In every other case it takes one word.
                    if (modes.Contains(EnumSupportedModesForPWM.FC4A_MODE_WITH_PRESETVALUEES))
                    {
                        if (GetCommunicationData(6) != "0")
                        {
                            return 3;
                        }
                        else
                        {
                            return 1;
                        }
                    }
                    else
                    {
                        return 1;
                    }
                case EnumOperandIndex.BEGIN_DESTINATION_WORD:
                    // The destination operand always reserves three words, whatever the mode.
                    return 3;

                default:
                    return 0;
            }
        }
        /// <summary>
        /// This function returns no of operands that are there in this count.
        /// </summary>
        /// <param name="mode">The PWM mode.</param>
        /// <returns>Returns an integer.</returns>
        private int GetSettingNameNumberForControlRegisterS1PWM(EnumSupportedModesForPWM mode)
        {
            int numberOfSetting = 0;
            // Maps a mode to the number of words S1 covers: the EnumPWMMacroSetting value of
            // PresetValue for FC4A, FC5A, ZONE and RAMP, and the value of OperationMode for any
            // other mode.
            if (mode == EnumSupportedModesForPWM.FC4A_MODE_WITH_PRESETVALUEES)
            {
                // Preset Value
                numberOfSetting = (int)EnumPWMMacroSetting.PresetValue;
            }
            else if (mode == EnumSupportedModesForPWM.FC5A_MODE)
            {
                // Preset Value
                numberOfSetting = (int)EnumPWMMacroSetting.PresetValue;
            }
            else if (mode == EnumSupportedModesForPWM.ZONE)
            {
                // Preset Value
                numberOfSetting = (int)EnumPWMMacroSetting.PresetValue;
            }
            else if (mode == EnumSupportedModesForPWM.RAMP)
            {
                // Preset Value
                numberOfSetting = (int)EnumPWMMacroSetting.PresetValue;
            }
            else
            {
                numberOfSetting = (int)EnumPWMMacroSetting.OperationMode;
            }
            return numberOfSetting;
        }
        /// <summary>
        /// This function returns the data type to be used for operand.
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns>Returns an integer.</returns>

        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            // Operand 0 accepts constants or relays. The present counter operand must be a
            // constant, and the remaining two accept an integer or a data register.
            switch (operandIndex)
            {
                case (int)EnumOperandIndex.OPERA_INSTRUCTION:
                    return EnumDataTypes.BothConstantAndRelayTypes;

                case (int)EnumOperandIndex.PRESENT_COUNTER_VALUE:
                    return EnumDataTypes.CONSTANT;

                case (int)EnumOperandIndex.CONSTANT_VALUE:
                    return EnumDataTypes.EITHER_INTEGER_AND_DATA_REGISTER;

                case (int)EnumOperandIndex.BEGIN_DESTINATION_WORD:
                    return EnumDataTypes.EITHER_INTEGER_AND_DATA_REGISTER;

                default:
                    return EnumDataTypes.CONSTANT;
            }
        }

        /// <summary>
        /// Returns the MonitorType for a given operandIndex
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            // The present counter operand is monitored as a preset. The two word operands are
            // monitored as plain integers, and any unknown index falls back to the coil type.
            switch (operandIndex)
            {
                case (int)EnumOperandIndex.OPERA_INSTRUCTION:
                    return (int)EnumMonitorType.COIL_TYPE;

                case (int)EnumOperandIndex.PRESENT_COUNTER_VALUE:
                    return (int)EnumMonitorType.PRESET_TYPE;

                case (int)EnumOperandIndex.CONSTANT_VALUE:
                    return (int)EnumMonitorType.NORMAL_INTEGER;
                case (int)EnumOperandIndex.BEGIN_DESTINATION_WORD:
                    return (int)EnumMonitorType.NORMAL_INTEGER;
                default:
                    return (int)EnumMonitorType.COIL_TYPE;
            }

        }

        /// <summary>
        /// This function returns the collection of cross reference information.
        /// </summary>
        /// <param name="symbolTable">The ISymbolTable Interface.</param>
        /// <returns>The collection of cross reference information.</returns>
        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            // Empties this instance's cross-reference collection before the base pass, so entries
            // from an earlier call are not carried over. The collection returned is the instance
            // field itself, and the base call's return value is discarded.
            crossReferenceInfo.Clear();
            base.ProcessRungElement(symbolTable);
            return crossReferenceInfo;
        }

        /// <summary>
        /// This property gets or sets Type of Pulse.
        /// </summary>
        public static int TypeOfPulse
        {
            // Static, so every PWM instance reads and writes the same value.
            get
            {
                return typeOfPulse;
            }
            set
            {
                typeOfPulse = value;
            }
        }

        /// <summary>
        /// This function Returns whether the item has Edit dialog.
        /// </summary>
        /// <param name="operandIndex">an integer.</param>
        /// <returns>Returns a boolean value.</returns>


        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            // Only operands from PRESENT_COUNTER_VALUE through BEGIN_DESTINATION_WORD, bounds
            // included, can be edited in place. Any index below or above that range needs the edit
            // dialog.
            if (operandIndex < (int)EnumOperandIndex.PRESENT_COUNTER_VALUE
                || operandIndex > (int)EnumOperandIndex.BEGIN_DESTINATION_WORD)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// This function validates the communication data values entered.
        /// </summary>
        /// <param name="errorMessages">The list of string messages returned</param>
        /// <returns></returns>
        public bool ValidateCommunicationDataValues(ref List<string> errorMessages)
        {
            // The starting bounds 15 to 5000 remain in force only if the frequency block is
            // skipped. The three flags start true, so a skipped field counts as valid.
            int min = 15;
            int max = 5000;
            int defaultValue = 0;
            bool isFreValid = true;
            bool isRatioValid = true;
            bool isPresetValid = true;

            WindLDR.Globals.ResourceManagement.XMLResourceManager resXmlMgr = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default;
            // Validation runs only when operand 0's allocation number converts to 1 or more.
            // Otherwise the method returns true without adding messages.
            if (Convert.ToInt32(this.operandList[0].AllocationNumber) >= 1)
            {
                if (this.communicationData.Count != 0 && !string.IsNullOrEmpty(this.communicationData[0]))
                {
                    // The frequency range comes from the PLC type through out parameters and
                    // replaces the starting 15 to 5000.
                    PLCTypeDependentFunctionality.Instance.GetMinAndMaxPulseFrequencyForPWM(out min, out max, out defaultValue);
                    isFreValid = this.IsWithinRange(Convert.ToInt32(this.communicationData[0]), min, max);
                    if (!isFreValid)
                    {
                        string errorMsg = resXmlMgr.GetMLString("CONSTANT_VALUE_OUT_OF_RANGE_0", "'{0}' is out of range: Enter a constant between {1} and {2}");
                        errorMsg = string.Format(errorMsg, resXmlMgr.GetMLString("IDS_PWM_FREQUENCY", "Output pulse frequency"), min, max);
                        errorMessages.Add(errorMsg);
                    }

                    // These bounds matter only if the ratio block is skipped. Then the preset is
                    // checked against 0 to 1000. For example, a preset of 2000 with an empty ratio
                    // slot fails.
                    min = 0;
                    max = 1000;
                }

                if (this.communicationData.Count > 1 && !string.IsNullOrEmpty(this.communicationData[1]))
                {
                    int ratioUnits = 50;
                    EnumRatioUnitsType ratioType = EnumRatioUnitsType.RATIO_PERCENT;
                    // The ratio range and units come from the PLC type. The ratio units and type
                    // are fetched but not used in this method.
                    PLCTypeDependentFunctionality.Instance.GetMinAndMaxPulseWidthRatioForPWM(out min, out max, out defaultValue, out ratioUnits, out ratioType);
                    isRatioValid = this.IsWithinRange(Convert.ToInt32(this.communicationData[1]), min, max);
                    if (!isRatioValid)
                    {
                        string errorMsg = resXmlMgr.GetMLString("CONSTANT_VALUE_OUT_OF_RANGE_0", "'{0}' is out of range: Enter a constant between {1} and {2}");
                        errorMsg = string.Format(errorMsg, resXmlMgr.GetMLString("PULSST_RATIO", "Pulse width ratio"), min, max);
                        errorMessages.Add(errorMsg);
                    }
                    // These bounds, 1 to 100000000, apply to the preset when the ratio block has
                    // run.
                    min = 1;
                    max = 100000000;
                }

                // Slot 3 holds the preset. Slot 2 is not checked here. If slots 0 and 1 are both
                // empty, the preset is checked against the starting 15 to 5000.
                if (this.communicationData.Count > 3 && !string.IsNullOrEmpty(this.communicationData[3]))
                {
                    isPresetValid = this.IsWithinRange(Convert.ToInt32(this.communicationData[3]), min, max);
                    if (!isPresetValid)
                    {
                        string errorMsg = resXmlMgr.GetMLString("CONSTANT_VALUE_OUT_OF_RANGE_0", "'{0}' is out of range: Enter a constant between {1} and {2}");
                        errorMsg = string.Format(errorMsg, resXmlMgr.GetMLString("PRESET_VALUE_1", "Preset Value"), min, max);
                        errorMessages.Add(errorMsg);
                    }
                }
            }

            // Each failing field adds its own message to the caller's list, which is never
            // cleared, so the caller sees every out-of-range field. Any single failure makes the
            // result false.
            if (!isFreValid || !isRatioValid || !isPresetValid)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Checks whether the value is in the given range.
        /// </summary>
        /// <param name="val"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        private bool IsWithinRange(int val, int min, int max)
        {
            // Both bounds are inclusive. With 15 and 5000, the values 15 and 5000 pass, while 14
            // and 5001 fail.
            if (val > max || val < min)
            {
                return false;
            }
            return true;
        }
    }
    #endregion
}
