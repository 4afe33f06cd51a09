/*
 * Shared behaviour for pulse-output macro instructions (PULS, PWM, RAMP, ZRN): a control-coil
 * operand, mnemonic output through an overridable hook, and validation of the numeric settings
 * held in communicationData. AppendMnemonicEx may write the symbol line and then calls
 * AppendMnemonics, which does nothing here. AppendMnemonic emits a generated Move that writes a
 * setting value into a pulse register. ValidateValues chooses range rules by coil type, mode and
 * PLC family, and stops at the first value out of range. GetFunctionSetting and GetControlDR give
 * callers settings and register addresses.
 */
using System;
using System.Drawing;

using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DataClasses.Instructions.MacroInstructions
{
    /// <summary>
    /// Marked serializable, so any field added to this class must itself be serializable.
    /// </summary>
    [Serializable]
    public class PulseMacro : MacroInstructions
    {
        /// <summary>
        /// ValidateValues reads the PULS/PWM preset from communicationData[3] and the RAMP preset
        /// from communicationData[6], the same numbers as PULS_PRESET and RAMP_PRESET.
        /// </summary>
        public const int PULS_PRESET = 3;
        public const int PWM_PRESET = 3;
        public const int ZRN_PRESET = 4;
        public const int RAMP_PRESET = 6;
        /// <summary>
        /// These two RAMP slots, 1 and 3, both fall inside the 1 to 3 loop that ValidateValues runs
        /// for RAMP.
        /// </summary>
        public const int RAMP_STEADY_PULSE_FREQ_INDEX = 1;
        public const int RAMP_FREQ_CHANGE_RATE_INDEX = 3;
		public PulseMacro(Point startPosition)
             : base(startPosition)   
        {
            // The operand list is reduced to the single control-coil slot. GetControlDR reads
            // operand 1, so that slot must exist before it is called.
            operandList.Clear();
            operandList.Add(new OperandStruct());

            this.dataType = EnumDataTypes.NoDataType;
            // The end point is one element width right of the start, on operand 0's end row.
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
        }

        #region IRungElement Members

        /// <summary>
        /// Only index 1 has a prompt; every other index, including 0, returns an empty string.
        /// </summary>
        public override string GetOperandPrompt(int a_ithOperand)
        {
            // Operand Prompt has become being used to 
            // Indicate the DataType.
            // Thus, Returning String Empty Always is acceptable.       

            // The only exception Exex.
            // Exec's prompt is Operand Prompt is S1.            
            if (a_ithOperand == 1)
                return "S1";

            return string.Empty;
        }

        /// <summary>
        /// Emits the mnemonics of a Move that writes the numeric setting into register dr. It
        /// builds a temporary Move at point and appends its mnemonics with restoration 0.
        /// </summary>
        public void AppendMnemonic(String dr, int setting, 
            IMnemonicList pMnemonicList, 
            string LodInstruction, 
            ISymbolTable pSymbolTable,
            Point point)
        {
            // A new Move is created on each call. Operand 1 receives the setting value and operand
            // 2 the register name.
            WindLDR.DataClasses.Instructions.AdvancedInstructions.Move Movement = new WindLDR.DataClasses.Instructions.AdvancedInstructions.Move(point);

            string strPulseName = pSymbolTable.GetTagName(dr);
            // When dr has no tag, it is added to the symbol table and its allocation number is
            // used in place of a tag name.
            if (string.IsNullOrEmpty(strPulseName))
            {
                pSymbolTable.Add(dr, string.Empty, dr);
                strPulseName = dr; //MB Pulse Registers don't have tags. Use the allocation number.
            }

            ((IRungElement)Movement).SetOperand(1, ValterenAnalogModule.GetOperandStruct(setting.ToString(), pSymbolTable));
            ((IRungElement)Movement).SetOperand(2, ValterenAnalogModule.GetOperandStruct(strPulseName, pSymbolTable));

            ((IRungElement)Movement).AppendMnemonicEx(pMnemonicList, LodInstruction, pSymbolTable, 0);
        }

        /// <summary>
        /// AppendMnemonicEx calls this with the element's start position, so an override supplies
        /// every mnemonic after the optional symbol line.
        /// </summary>
        public virtual void AppendMnemonics(IMnemonicList pMnemonicList,
            string LodInstruction, ISymbolTable pSymbolTable,
            Point point)
        {
            //This is here just to give derived classes a common place to
            //implement their AppendMnemonic code.
            return;
        }

        public override bool AppendMnemonicEx(IMnemonicList mnemonicList,
            string LodInstruction, ISymbolTable symbolTable,
            int nRestoration)
        {
            // The symbol line is written only when nRestoration is exactly 1; any other value goes
            // straight to the hook.
            if (nRestoration == 1)
            {
                mnemonicList.AddMnemonic(new Mnemonic(StartPosition, mnemonicSymbol));
            }

            AppendMnemonics(mnemonicList, LodInstruction, symbolTable, StartPosition);

            // Returns true whatever AppendMnemonics did.
            return true;
        }

        public override int GetRawMonitorType(int ithOperand, string allocationNumber)
        {
            //This means its the control coil. Show it as On/Off
            if (ithOperand == 0)
                return (int)EnumMonitorInstructionTypes.SIMPLE_ON_OR_OFF;

            // Every operand other than 0 is monitored as a normal value.
            return (int)EnumMonitorInstructionTypes.NORMAL;
        }

        /// <summary>
        /// Returns a control register address derived from operand 1. A pulse operand's address is
        /// returned as is, with offset ignored. Any other address is advanced by offset through
        /// MonitorOperand.
        /// </summary>
        public string GetControlDR(int offset, ISymbolTable symbolTable)
        {
            string drString = GetOperand(1).AllocationNumber;
            if (EnumOperandTypes.PULSE == GlobalFunctions.GetOperandType(drString))
                return drString;

            WindLDR.DataClasses.Online.MonitorOperand drOperand =
                new WindLDR.DataClasses.Online.MonitorOperand(drString);
            // offset is converted to uint, so callers pass a non-negative value.
            drOperand.IncrementOperand((uint)offset);
            return drOperand.OperandString;
        }

        /// <summary>
        /// Reads one setting as an int. An index past the data, or text that is not an integer,
        /// yields -1 instead of throwing.
        /// </summary>
        public int GetFunctionSetting(int index)
        {
            try
            {
                return Convert.ToInt32(communicationData[index]);
            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// Any index other than 1 reports no data type.
        /// </summary>
        public override EnumDataTypes GetDataTypeOfEachOperand(int nthOperand)
        {
            switch (nthOperand)
            {
                //First operand is the control coil, no data type associated to it.
                case 0:
                    return EnumDataTypes.NoDataType;
                //This is the DR or DT to store the status
                case 1:
                {
                    return EnumDataTypes.Integer;
                }
            }

            return EnumDataTypes.NoDataType;
        }

        /// <summary>
        /// Bounds are inclusive: with min 1 and max 100, 100 passes and 101 fails. On failure the
        /// localized format string is filled with min and max; on success errorMessage is left
        /// untouched.
        /// </summary>
        bool IsWithinRange(long value, long min, long max, ref string errorMessage)
        {
            XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

            if (value > max || value < min)
            {
                errorMessage = string.Format(xmlResourceManager.GetMLString("IDS_OPERANDERROR_100_INT"), min, max);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true when the settings of the current coil type are in range. Otherwise it
        /// returns false, with errorMessage set by the failing check. Coil types other than PULS_2,
        /// PWM_2, RAMP and ZRN_1 always pass, and any exception inside the try block gives false.
        /// </summary>
        public bool ValidateValues(ref string errorMessage)
        {
            XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

            // Mode is slot 0 and number format slot 2. These conversions run before the try block,
            // so a non-numeric value here throws to the caller instead of returning false.
            int mode = Convert.ToInt32(communicationData[0]);
            int numberFormat = Convert.ToInt32(communicationData[2]);
            
            try
            {
                int RANGE_VALUE; // Used just to decrease the code whenever values are checked.

                // result starts false. A mode outside 0 to 3, or a mode-3 PLC matched by no
                // branch, therefore returns false without setting errorMessage.
                bool result = false; //Setup invalid outcome before processing.

                GetCoilType();
                switch ( GetCoilType() )
                { //Finds the appropriate instruction type to setup the error checks.
                    case (int)GENERIC_INSTRUCTION_PROPERTIES.PULS_2:
                    case (int)GENERIC_INSTRUCTION_PROPERTIES.PWM_2:
                        // Modes Enumerated: 0, 1, 2, 3.
                        try
                        {
                            // First Check the Range of the special Mode #3
                            if (mode == 3 && GlobalFunctions.PLCType != EnumPLCTypes.FC6A && GlobalFunctions.PLCType != EnumPLCTypes.FC5A && !GlobalFunctions.IsFC5A(GlobalFunctions.PLCType) && !GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                            {
                                // Mode 3 is accepted only for FC5A and FC6A types; every other PLC
                                // fails here before any value is read.
                                errorMessage = xmlResourceManager.GetMLString("IDS_RAMP_MODE3_ERROR_TR");
                                return false;
                            }

                            RANGE_VALUE = Convert.ToInt32(communicationData[1]);
                        }
                        catch
                        {
                            // A frequency that cannot be parsed becomes Int32.MaxValue, which
                            // fails every range below.
                            RANGE_VALUE = Int32.MaxValue;
                        }

                        //checks Freq
                        if (mode > -1 && mode < 3)
                        {
                            // Frequency limits for modes 0 to 2: FC6A allows 1 to 100, except PWM
                            // in mode 0, which needs at least 2. FC4A-family PWM in mode 2 allows
                            // 1 to 20, and all other cases allow 1 to 100. For example, PWM in
                            // mode 0 on FC6A with value 1 fails.
                            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                            {
                                // FC6A PWM Mode 0 Frequency Minimum is 2
                                if (mode == 0 &&
                                    GetCoilType() == (int)GENERIC_INSTRUCTION_PROPERTIES.PWM_2)
                                {
                                    result = IsWithinRange(RANGE_VALUE, 2, 100, ref errorMessage);
                                }
                                else
                                {
                                    result = IsWithinRange(RANGE_VALUE, 1, 100, ref errorMessage);
                                }
                            }
                            // FC4A restricts PWM instruction to 20 max at mode 2
                            else if (mode == 2 && GlobalFunctions.IsFC4A(GlobalFunctions.PLCType) &&
                                GetCoilType() == (int)GENERIC_INSTRUCTION_PROPERTIES.PWM_2)
                            {
                                result = IsWithinRange(RANGE_VALUE, 1, 20, ref errorMessage);
                            }
                            else
                            {
                                result = IsWithinRange(RANGE_VALUE, 1, 100, ref errorMessage);
                            }
                        }
                        else if (mode == 3)
                        {
                            //Mode #3 Ranges are different on each platform.
                            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                            {
                                // Mode 3 bounds by PLC: FC6A 2 to 10000, exactly FC4A 25 to 10000,
                                // FC5A types 20 to 10000, other FC4A types 10 to 20000.
                                result = IsWithinRange(RANGE_VALUE, 2, 10000, ref errorMessage);
                            }
                            else if (GlobalFunctions.PLCType == EnumPLCTypes.FC4A)
                            {
                                result = IsWithinRange(RANGE_VALUE, 25, 10000, ref errorMessage);
                            }
                            else if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType))
                            {
                                result = IsWithinRange(RANGE_VALUE, 20, 10000, ref errorMessage);
                            }
                            else if (GlobalFunctions.IsFC4A(GlobalFunctions.PLCType))
                            {
                                result = IsWithinRange(RANGE_VALUE, 10, 20000, ref errorMessage);
                            }
                        }

                        if (!result)
                        {
                            return false;
                        }

                        // Only number format 1 adds the preset check on slot 3 (1 to 100,000,000);
                        // other formats return the frequency result.
                        if (numberFormat == 1)
                        {
                            // Evaluate the preset value
                            try
                            {
                                RANGE_VALUE = Convert.ToInt32(communicationData[3]);
                            }
                            catch
                            {
                                RANGE_VALUE = Int32.MaxValue;
                            }

                            result = IsWithinRange(RANGE_VALUE, 1, 100000000, ref errorMessage);

                            if (!result)
                            {
                                return false;
                            }

                            return result;
                        }

                        return result;
                    // RAMP applies the same mode-3 PLC restriction as PULS and PWM before any
                    // value is read.
                    case (int)GENERIC_INSTRUCTION_PROPERTIES.RAMP:
                        // First Check the Range of the special Mode #3
                        if (mode == 3 && GlobalFunctions.PLCType != EnumPLCTypes.FC6A && GlobalFunctions.PLCType != EnumPLCTypes.FC5A && !GlobalFunctions.IsFC5A(GlobalFunctions.PLCType) && !GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                        {
                            errorMessage = xmlResourceManager.GetMLString("IDS_RAMP_MODE3_ERROR_TR");
                            return false;
                        }

                        // Slots 1 to 3 are checked in turn, and the first value out of range ends
                        // validation with false.
                        for (int index = 1; index <= 3; index++)
                        {

                            try
                            {
                                RANGE_VALUE = Convert.ToInt32(communicationData[index]);
                            }
                            catch
                            {
                                RANGE_VALUE = Int32.MaxValue;
                            }

                            //checks Freq
                            if (mode > -1 && mode < 3)
                            {
                                if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                                {
                                    // On FC6A in mode 0, slots 1 and 2 need at least 2, while slot
                                    // 3 may be 1.
                                    if (mode == 0 && index != 3)
                                    {
                                        result = IsWithinRange(RANGE_VALUE, 2, 100, ref errorMessage);
                                    }
                                    else
                                    {
                                        result = IsWithinRange(RANGE_VALUE, 1, 100, ref errorMessage);
                                    }
                                }
                                // FC4A restricts the range to 20 max at mode 2
                                else if (mode == 2 && GlobalFunctions.IsFC4A(GlobalFunctions.PLCType))
                                {
                                    result = IsWithinRange(RANGE_VALUE, 1, 20, ref errorMessage);
                                }
                                else
                                {
                                    result = IsWithinRange(RANGE_VALUE, 1, 100, ref errorMessage);
                                }
                            }
                            else if (mode == 3)
                            {
                                //Mode #3 Ranges are different on each platform.
                                if (index == 3)
                                {
                                    // In mode 3, slot 3 is always limited to 10 to 10000; slots 1
                                    // and 2 use PLC-dependent bounds.
                                    result = IsWithinRange(RANGE_VALUE, 10, 10000, ref errorMessage);
                                }
                                else
                                {
                                    // Bounds are built in steps. Min is 10 for FC4A types, else
                                    // 20, and is raised to 25 when the type is exactly FC4A. Max
                                    // is 20000 for FC4A types, else 10000. FC6A then overrides
                                    // both to 2 and 10000. A type that is neither FC4A-family nor
                                    // FC6A gets 20 to 10000.
                                    int minRange = GlobalFunctions.IsFC4A(GlobalFunctions.PLCType) ? 10 : 20;
                                    if (GlobalFunctions.PLCType == EnumPLCTypes.FC4A)
                                        minRange = 25;

                                    int maxRange = GlobalFunctions.IsFC4A(GlobalFunctions.PLCType) ? 20000 : 10000;
                                    if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                                    {
                                        minRange = 2;
                                        maxRange = 10000;
                                    }

                                    result = IsWithinRange(RANGE_VALUE, minRange, maxRange, ref errorMessage);
                                }

                            }
                            if (!result)
                            {
                                return false;
                            }
                        }

                        // Evaluate the 7th piece of Data - Preset
                        try
                        {
                            // The preset in slot 6 is checked for every mode, with the range 1 to
                            // 100,000,000.
                            RANGE_VALUE = Convert.ToInt32(communicationData[6]);
                        }
                        catch
                        {
                            RANGE_VALUE = Int32.MaxValue;
                        }

                        result = IsWithinRange(RANGE_VALUE, 1, 100000000, ref errorMessage);

                        if (!result)
                        {
                            return false;
                        }

                        return result;
                    // ZRN reads mode and format again inside the try, so a bad value here returns
                    // false. It has no mode-3 PLC restriction.
                    case (int)GENERIC_INSTRUCTION_PROPERTIES.ZRN_1:

                        // Evaluate CMB 0
                        int mode2 = Convert.ToInt32(communicationData[0]);

                        int numberFormat2 = Convert.ToInt32(communicationData[2]);

                        try
                        {
                            RANGE_VALUE = Convert.ToInt32(communicationData[1]);
                        }
                        catch
                        {
                            RANGE_VALUE = Int32.MaxValue;
                        }

                        //checks Freq
                        if (mode2 > -1 && mode2 < 3)
                        {

                            // Frequency limits for modes 0 to 2: FC6A needs 2 to 100 in mode 0 and
                            // 1 to 100 otherwise. Mode 2 on a type that is neither IsFC5ABook nor
                            // IsFC5ABrick allows 1 to 20, and the rest allow 1 to 100.
                            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                            {
                                if (mode2 == 0)
                                {
                                    result = IsWithinRange(RANGE_VALUE, 2, 100, ref errorMessage);
                                }
                                else
                                {
                                    result = IsWithinRange(RANGE_VALUE, 1, 100, ref errorMessage);
                                }
                            }
                            else if (!GlobalFunctions.IsFC5ABook(GlobalFunctions.PLCType) && !GlobalFunctions.IsFC5ABrick(GlobalFunctions.PLCType) && mode2 == 2)
                            {
                                result = IsWithinRange(RANGE_VALUE, 1, 20, ref errorMessage);
                            }
                            else
                            {
                                result = IsWithinRange(RANGE_VALUE, 1, 100, ref errorMessage);
                            }
                        }
                        else if (mode2 == 3)
                        {
                            // Mode 3 bounds: FC6A 2 to 10000, exactly FC4A 25 to 10000, everything
                            // else 20 to 10000.
                            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                            {
                                result = IsWithinRange(RANGE_VALUE, 2, 10000, ref errorMessage);
                            }
                            else if (GlobalFunctions.PLCType == EnumPLCTypes.FC4A)
                            {
                                result = IsWithinRange(RANGE_VALUE, 25, 10000, ref errorMessage);
                            }
                            else
                            {
                                result = IsWithinRange(RANGE_VALUE, 20, 10000, ref errorMessage);
                            }
                        }

                        if (!result)
                        {
                            return false;
                        }

                        //checks Sweep
                        try
                        {
                            // A slot-3 value that cannot be parsed becomes Int32.MaxValue and
                            // fails any range applied below.
                            RANGE_VALUE = Convert.ToInt32(communicationData[3]);
                        }
                        catch
                        {
                            RANGE_VALUE = Int32.MaxValue;
                        }

                        // Slot 3 goes through the same table as the frequency, but the table is
                        // chosen by the number format in slot 2, not by the mode. A format outside
                        // 0 to 3 leaves result true from the frequency check, so the value passes
                        // unchecked.
                        if (numberFormat2 > -1 && numberFormat2 < 3)
                        {
                            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                            {
                                if (numberFormat2 == 0)
                                {
                                    result = IsWithinRange(RANGE_VALUE, 2, 100, ref errorMessage);
                                }
                                else
                                {
                                    result = IsWithinRange(RANGE_VALUE, 1, 100, ref errorMessage);
                                }
                            }
                            else if (!GlobalFunctions.IsFC5ABook(GlobalFunctions.PLCType) && !GlobalFunctions.IsFC5ABrick(GlobalFunctions.PLCType) && numberFormat2 == 2)
                            {
                                result = IsWithinRange(RANGE_VALUE, 1, 20, ref errorMessage);
                            }
                            else
                            {
                                result = IsWithinRange(RANGE_VALUE, 1, 100, ref errorMessage);
                            }
                        }
                        else if (numberFormat2 == 3)
                        {
                            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                            {
                                result = IsWithinRange(RANGE_VALUE, 2, 10000, ref errorMessage);
                            }
                            else if (GlobalFunctions.PLCType == EnumPLCTypes.FC4A)
                            {
                                result = IsWithinRange(RANGE_VALUE, 25, 10000, ref errorMessage);
                            }
                            else
                            {
                                result = IsWithinRange(RANGE_VALUE, 20, 10000, ref errorMessage);
                            }
                        }

                        if (!result)
                        {
                            return false;
                        }

                        return result;
                    // Coil types without range rules pass without any check.
                    default:
                        return true;
                }
            }
            catch
            {
                // Any exception not handled by an inner catch ends as false, with errorMessage as
                // it was at that point.
                return false;
            }
        }
        #endregion
    }
}
