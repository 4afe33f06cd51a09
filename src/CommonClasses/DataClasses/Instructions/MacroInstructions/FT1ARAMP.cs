/*
 * Models a ramp macro instruction for ladder programs and serves three PLC families: FC6A, FT1A
 * and others. The constructor builds the operand slots, with one slot fewer on FC6A. The FC6A mode
 * is held in the first setting entry: "0" is standard and "1" is compatible. AppendMnemonics
 * writes the mnemonic listing from the operand allocation numbers and the function settings. The
 * prompt, occupied-operand and data-type overrides and the validator all branch on the PLC type
 * and on communicationData[0], so changing that entry changes operand layout, typing and
 * validation together.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions;
using WindLDR.DataClasses.Instructions.MacroInstructions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;

namespace CommonClasses.DataClasses.Instructions.MacroInstructions
{
    /// <summary>
    /// FT1A: Ramp instruction provides a controlled variable transition between values
    /// </summary>        
    [Serializable]
    public class FT1ARAMP:FT1AMacro
    {
        #region constants
        public const int PULS_PRESET = 3;
        public const int PWM_PRESET = 3;
        public const int ZRN_PRESET = 4;
        public const int RAMP_PRESET = 6;

        #endregion       

        /// <summary>
        /// Static, so one value is shared by every FT1ARAMP instance and read or written through
        /// TypeOfPulse; assigning it through one instruction changes it for all of them.
        /// </summary>
        private static int typeOfPulse;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="startPosition">The position of the instruction on the screen.</param>
        public FT1ARAMP(Point startPosition)
            :base(startPosition)
        {
            coilType = 0x4F6;

            // The list is cleared first so that only the slots added below remain, whatever the
            // base constructor put there.
            operandList.Clear();

            // S1
            operandList.Add(new OperandStruct());

            // S2
            operandList.Add(new OperandStruct());

            // FC6A builds three slots (S1, S2, D1). Every other PLC type gets an extra slot here,
            // so it builds four.
            if (!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                // replaced end-out immediate with an operand for FT1A
                // D1
                operandList.Add(new OperandStruct());
            }  

            // D1
            operandList.Add(new OperandStruct());

            // Runs last, once operandList has its final size for the current PLC type.
            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// Appends the Mnemonic beginning at the point specified.
        /// </summary>
        /// <param name="mnemonicList">The mnemonic list.</param>
        /// <param name="symbolTable">The symbol table.</param>
        /// <param name="point">The point.</param>
        public override void AppendMnemonics(IMnemonicList mnemonicList, string LodInstruction, ISymbolTable symbolTable, Point point)
        {
            // The FC6A listing depends on the mode in function setting 0. The non-FC6A branch
            // below uses its own fixed layout.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                string mode = GetFunctionSetting(0).ToString();
                // For any mode other than "0" or "1", the title stays the bare text "Compatible
                // mode" with no suffix.
                string title = "Compatible mode";

                switch(mode)
                {
                    case "0":
                        title = title + " FC6A Standard Mode";
                        break;
                    case "1":
                        title = title + " FC5A Compatible Mode";
                        break;
                    default:
                        break;
                }
                
                // DEVICE INFO
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), this.GetMnemonicSymbol(), this.GetOperand(0).AllocationNumber)); // RAMP -            
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, title)); // Mode             
                
                // Only standard mode ("0") emits the block of settings lines. Compatible mode goes
                // straight from the title to the operand lines.
                if(mode == "0")
                { 
                    // ABS POSITION MODE (NULL LINE, NO OVERRIDE PROPERTIES)
                    string value = string.Empty;

                    // Only "0" and "1" are recognised in setting 9. Any other value still adds a
                    // line, but with empty text.
                    if(GetFunctionSetting(9).ToString().Equals("0"))
                    {
                        value = "Absolute Position Mode Disabled";
                    }
                    else if(GetFunctionSetting(9).ToString().Equals("1"))
                    {
                        value = "Absolute Position Mode Enabled";
                    }

                    IMnemonic ampAbsoluteMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, value);
                    // MachineCodeBytes is set explicitly only on some lines (0 here, 1 for
                    // reversible control, 4 for the preset). Lines that are not set keep the
                    // Mnemonic default.
                    ampAbsoluteMnemonic.MachineCodeBytes = 0;
                    mnemonicList.AddMnemonic(ampAbsoluteMnemonic);

                    // REVERSIBLE CONTROL (NULL LINE, OVERRIDE PROPERTIES)
                    string value2 = string.Empty;

                    // "0" means disabled and "1" means single. Any other value, including an empty
                    // setting, falls through to "Dual".
                    if(GetFunctionSetting(4).ToString().Equals("0"))
                    {
                        value2 = "Reversible Control Disable";
                    }
                    else if(GetFunctionSetting(4).ToString().Equals("1"))
                    {
                        value2 = "Reversible Control Single";
                    }
                    else
                    {
                        value2 = "Reversible Control Dual";
                    }

                    IMnemonic reversibleControlMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, value2);
                    reversibleControlMnemonic.MachineCodeBytes = 1;
                    mnemonicList.AddMnemonic(reversibleControlMnemonic);

                    // FREQ CHANGE CURVE (NULL LINE, THIS IS TIED TO BOOK STANDARD)
                    IMnemonic freqCurveMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Frequency change curve " + (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType) && GetFunctionSetting(10).ToString() == "1" ? "S-shaped curve" : "Straight line"));
                    // "S-shaped curve" needs both a book-standard FC6A and setting 10 equal to
                    // "1". On brick models, or with any other setting value, the line reads
                    // "Straight line".
                    freqCurveMnemonic.MachineCodeBytes = 0;
                    mnemonicList.AddMnemonic(freqCurveMnemonic);

                    // INSTRUCTIONS SETTINGS (NULL LINE)        
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "Steady Pulse Frequency " + GetFunctionSetting(1).ToString()));
                    // Settings 1 to 3 are copied into the text exactly as stored, with no range
                    // check. Range checks happen only in ValidateCommunicationDataValues.
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "Initial Pulse Frequency " + GetFunctionSetting(2).ToString()));
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "Frequency Change Rate " + GetFunctionSetting(3).ToString()));

                    // CONTROL DIRECTION (NULL LINE, OVERRIDE PROPERTIES)
                    string value3 = string.Empty;

                    // This compares against the exact text built above, so both literals must
                    // change together. When reversible control is disabled, the direction shows
                    // "-" whatever setting 5 holds. Otherwise "0" means forward and any other
                    // value means reverse.
                    if(value2 == "Reversible Control Disable")
                    {
                        value3 = "Control Direction -";
                    }
                    else if(GetFunctionSetting(5).ToString().Equals("0"))
                    {
                        value3 = "Control Direction Forward";
                    }
                    else
                    {
                        value3 = "Control Direction Reverse";
                    }
                       
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, value3));

                    // PRESET VALUE (NULL LINE, NO OVERRIDE PROPERTIES)
                    IMnemonic presetValueMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Preset Value " + GetFunctionSetting(6).ToString());
                    // The preset line is marked as four machine-code bytes.
                    presetValueMnemonic.MachineCodeBytes = 4;
                    mnemonicList.AddMnemonic(presetValueMnemonic);
                }

                // SOURCE/DEST
                if(mode == "0")
                { 
                    // Standard mode lists three operand lines (Status, Ramp Preset, Frequency
                    // Command Value), while compatible mode lists two. This matches the three
                    // versus two prompts in GetOperandPrompt.
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber)); // Status 
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber)); // Ramp Preset
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber)); // Frequency Command Value
                }
                else
                { 
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber)); // Preset Value
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber)); // Frequency Command Value
                }
                
            }
            else
            {
                // DEVICE INFO    
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), this.GetMnemonicSymbol(), this.GetOperand(0).AllocationNumber)); // Frequency Value Hz
                
                // SOURCE/DEST
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, this.GetOperand(1).AllocationNumber)); // Preset value
                // PLCs that are neither FC6A nor FT1A stop after these two operand lines. Only
                // FT1A goes on to list S2 and the settings.
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, this.GetOperand(2).AllocationNumber)); // Frequency Command Value

                if(GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                {                    
                    // S2
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, this.GetOperand(3).AllocationNumber));
                    
                    string value = string.Empty;

                    // "0" gives mode 0. Any other stored value, including an empty one, is shown
                    // as mode 1.
                    if(this.GetFunctionSetting(0).ToString().Equals("0"))
                    {
                        value = "Operation Mode 0";
                    }
                    else
                    {
                        value = "Operation Mode 1";
                    }
                    
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, value));

                    string value2 = string.Empty;

                    // Same three-way mapping as the FC6A branch: "0" disabled, "1" single,
                    // anything else dual.
                    if(GetFunctionSetting(4).ToString().Equals("0"))
                    {
                        value2 = "Reversible Control Disable";
                    }
                    else if(GetFunctionSetting(4).ToString().Equals("1"))
                    {
                        value2 = "Reversible Control Single";
                    }
                    else
                    {
                        value2 = "Reversible Control Dual";
                    }

                    IMnemonic reversibleControlMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, value2);
                    // Marked as 0 machine-code bytes here, whereas the FC6A standard branch marks
                    // the same line as 1.
                    reversibleControlMnemonic.MachineCodeBytes = 0;
                    mnemonicList.AddMnemonic(reversibleControlMnemonic);

                    // S3-S5
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, this.GetFunctionSetting(1).ToString()));
                    // On FT1A, settings 1 to 3 are listed as bare values with no label text,
                    // unlike the labelled FC6A lines.
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, this.GetFunctionSetting(2).ToString()));
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, this.GetFunctionSetting(3).ToString()));

                    string value3 = string.Empty;

                    // Depends on the exact text assigned to value2 above. With reversible control
                    // disabled, this line is just "-".
                    if(value2 == "Reversible Control Disable")
                    {
                        value3 = "-";
                    }
                    else if(GetFunctionSetting(5).ToString().Equals("0"))
                    {
                        value3 = "Control Direction Forward";
                    }
                    else
                    {
                        value3 = "Control Direction Reverse";
                    }

                    // S6
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, value3));

                    // S7-S10
                    IMnemonic presetValueMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, this.GetFunctionSetting(6).ToString());
                    // The FT1A preset line is also marked as four machine-code bytes, matching
                    // FC6A standard mode.
                    presetValueMnemonic.MachineCodeBytes = 4;
                    mnemonicList.AddMnemonic(presetValueMnemonic);
                }
            }
        }

        #region FC6A Communication Data Stuff

        /// <summary>
        /// Get the operand button prompt
        /// </summary>
        /// <param name="a_ithOperand"></param>
        /// <returns></returns>
        public override string GetOperandPrompt(int a_ithOperand)
        {
            // Compatible mode applies only when the PLC is FC6A and communication data 0 is
            // exactly "1". In that mode, index 1 maps to S1 and index 2 maps to D1. Otherwise
            // there are three prompts. Index 0 and any out-of-range index return an empty string.
            if(GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && GetCommunicationData(0) == "1") // compatible mode
            { 
                switch (a_ithOperand)
                {
                    case 1:
                        return "S1";
                    case 2:
                        return "D1";
                    default:
                        return string.Empty;
                }
            }
            else
            {
                switch (a_ithOperand)
                {
                    case (1):
                        return "S1";
                    case (2):
                        return "S2";
                    case (3):
                        return "D1";
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// Get the number of operands that are taken based on specification and particular setting selections
        /// </summary>
        /// <param name="ithOperand"></param>
        /// <param name="symbolTable"></param>
        /// <returns></returns>
        public override int GetNumberOfOcupiedOperands(int ithOperand, ISymbolTable symbolTable)
        {
            // Case 0 and any index above 3 fall through to return 0. On FC6A this reads
            // communicationData[0] directly, so the list must already hold at least one entry. Any
            // value other than "0" is treated as compatible here.
            switch (ithOperand)
            {
                case 0:  // Name of the instruction                   
                    break;
                case 1:  // S1
                    if(GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                    {
                        // Setting S2 depends on selected setting
                        if(communicationData[0] == "0") // standard
                        {
                            // For example, in FC6A standard mode S1 occupies 6 operands, and in
                            // compatible mode it occupies 11. Non-FC6A PLCs use 9.
                            return 6; // S2
                        }
                        else // compatible
                        {
                            return 11; // S2
                        }                        
                    }
                    else
                    {
                        return 9; // D1
                    }
                case 2:  // S2
                    if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                    {
                        // Setting S2 depends on selected setting
                        if (communicationData[0] == "0") // standard
                        {
                            return 1; // S3
                        }
                        else // compatible
                        {
                            return 4; // S3
                        }
                    }
                    else
                    {
                        return 1; // S3
                    }
                // D1 occupies 4 on every PLC type and in every mode.
                case 3:  // D1
                    return 4; // D2
            }
            
            return 0;
        }

        /// <summary>
        /// Returns the data type for a given nth operand. Used for validation
        /// </summary>
        /// <param name="nthOperand"></param>
        /// <returns></returns>
        public override EnumDataTypes GetDataTypeOfEachOperand(int nthOperand)
        {
            // Operand typing is only defined for FC6A. Every other PLC type, and any operand index
            // other than 1 to 3, returns Enum_None.
            if(GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                if (nthOperand == 1)
                {
                    // In standard mode S1 is limited to EnumConstantStatus. Any other value of
                    // entry 0 allows every data type.
                    if (communicationData[0] == "0") // standard
                    {
                        return EnumDataTypes.EnumConstantStatus;
                    }
                    else
                    {
                        return EnumDataTypes.AllDataTypes;
                    }
                }

                else if (nthOperand == 2 || nthOperand == 3) // S2, D2
                {
                    return EnumDataTypes.EnumAllNonLabels;
                }
            }

           return EnumDataTypes.Enum_None;
        }

        /// <summary>
        /// Change the value for a particular index on the communicationusData variable
        /// </summary>
        /// <param name="index"></param>
        /// <param name="newValue"></param>
        public override void SetCommunicationData(int index, string newValue)
        {
            // An index that exists is overwritten. Any other index appends at the end, so calling
            // with index 5 on a two-entry list stores the value at position 2, not 5.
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
        /// Validate Max frequency/time based on plc type and operand number
        /// </summary>
        /// <returns></returns>
        public bool ValidateCommunicationDataValues(ref List<string> errorMessages)
        {
            // Each failed check appends its own localised message, and all checks run before
            // returning, so several messages can build up in one call. Entries are parsed with
            // Convert.ToInt32, which throws FormatException on text that is not numeric.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                // On FC6A, only standard mode is checked. Compatible mode or an empty list returns
                // true without looking at any value.
                if (communicationData.Count > 0 && communicationData[0] == "0")
                {
                    // communicationData[1] is Steady Pulse Frequency
                    // communicationData[2] is Initial Pulse Frequency
                    // communicationData[3] is Frequency Change Rate
                    // communicationData[4] is Reversible Control

                    int min = 15;
                    // In FC6A standard mode, frequencies must fall within 15 to 5000 inclusive.
                    int max = 5000;

                    bool valid1 = true;
                    bool valid2 = true;
                    bool valid5 = true;

                    XMLResourceManager rm = XMLResourceManager.Default;

                    // Only these three FC6A variants are range-checked. Any other FC6A variant
                    // passes with all flags still true.
                    if (GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType) ||
                        GlobalFunctions.IsFC6ABrickCutDown(GlobalFunctions.PLCType) ||
                        GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType))
                    {
                        // Checks apply only when operand 0's allocation number is above 2 and at
                        // least five entries exist. With allocation 2 or less, or a shorter list,
                        // the method returns true.
                        if (Convert.ToInt32(operandList[0].AllocationNumber) > 2 && communicationData.Count >= 5)
                        {
                            // For example, a steady frequency of 20000 exceeds 5000, so valid1
                            // becomes false and the message reads the steady pulse frequency out
                            // of range with bounds 15 and 5000.
                            valid1 = IsWithinRange(Convert.ToInt32(communicationData[1]), min, max);

                            if (!valid1)
                            {
                                string mlValue1 = rm.GetMLString("CONSTANT_VALUE_OUT_OF_RANGE_0",
                                                "'{0}' is out of range: Enter a constant between {1} and {2}");
                                mlValue1 = string.Format(mlValue1, rm.GetMLString("PULSST_STEADYFREQ", "Steady pulse frequency"), min, max);
                                errorMessages.Add(mlValue1);
                            }

                            valid2 = IsWithinRange(Convert.ToInt32(communicationData[2]), min, max);

                            if (!valid2)
                            {
                                string mlValue2 = rm.GetMLString("CONSTANT_VALUE_OUT_OF_RANGE_0",
                                                "'{0}' is out of range: Enter a constant between {1} and {2}");
                                mlValue2 = string.Format(mlValue2, rm.GetMLString("PULSST_INITIALFREQ", "Initial pulse frequency"), min, max);
                                errorMessages.Add(mlValue2);
                            }

                            // On these variants, any reversible-control setting other than "0" is
                            // rejected. The message names single-pulse output for "1" and
                            // dual-pulse output for every other value.
                            if (communicationData[4] != "0")
                            {
                                string mlValue5 = rm.GetMLString("ERROR_SELECTED_ITEM_OUT_OF_RANGE_0",
                                                "The selected PLC can not use {0}.");

                                if (communicationData[4] == "1") // Single Pulse Output
                                {
                                    mlValue5 = string.Format(mlValue5, rm.GetMLString("IDS_RAMPST_REVERSIBLE1", "Single-pulse output"));
                                }
                                else // Dual Pulse Output
                                {
                                    mlValue5 = string.Format(mlValue5, rm.GetMLString("IDS_RAMPST_REVERSIBLE2", "Dual-pulse output"));
                                }
                                
                                errorMessages.Add(mlValue5);
                                
                                valid5 = false;
                            }
                        }
                    }
                    // Fails if any one of the three checks failed. No entries are changed; the
                    // caller only receives messages and the result.
                    if (!valid1 || !valid2 || !valid5)
                        return false;

                    return true;
                }
                else
                {
                    return true;
                }
            }
            else // FT1A
            {               
                // communicationData[0] preset time
                // communicationData[1] is Steady Pulse Frequency
                // communicationData[2] is Initial Pulse Frequency
                // communicationData[3] is Frequency Change Rate
                // communicationData[4] is Reversible Control

                int min = 1;
                // FT1A frequencies must fall within 1 to 10000 inclusive.
                int max = 10000;

                bool valid1 = true;
                bool valid2 = true;
                bool valid5 = true;

                bool validateAll = true;

                XMLResourceManager rm = XMLResourceManager.Default;

                // Indexes 1, 2 and 4 are read inside this block.
                if (communicationData.Count >= 2)
                {
                    // For example, an initial frequency of 0 is below the minimum of 1, so valid2
                    // becomes false and one message is added.
                    valid1 = IsWithinRange(Convert.ToInt32(communicationData[1]), min, max);

                    if (!valid1)
                    {
                        string mlValue1 = rm.GetMLString("CONSTANT_VALUE_OUT_OF_RANGE_0",
                                        "'{0}' is out of range: Enter a constant between {1} and {2}");
                        mlValue1 = string.Format(mlValue1, rm.GetMLString("PULSST_STEADYFREQ", "Steady pulse frequency"), min, max);
                        errorMessages.Add(mlValue1);
                    }

                    valid2 = IsWithinRange(Convert.ToInt32(communicationData[2]), min, max);

                    if (!valid2)
                    {
                        string mlValue2 = rm.GetMLString("CONSTANT_VALUE_OUT_OF_RANGE_0",
                                        "'{0}' is out of range: Enter a constant between {1} and {2}");
                        mlValue2 = string.Format(mlValue2, rm.GetMLString("PULSST_INITIALFREQ", "Initial pulse frequency"), min, max);
                        errorMessages.Add(mlValue2);
                    }

                    // Specifies the single pulse output or dual pulse output
                    // when single pulse output is specified, Specify S=1 (fixed at 1)
                    // when dual pulse output is specified, Specify S=2 (fixed at 2)
                    if (communicationData[4] == "2" && Convert.ToInt32(operandList[0].AllocationNumber) == 2)
                    {
                        // Dual-pulse output ("2") is rejected only when operand 0's allocation
                        // number is exactly 2. Single-pulse output and any other allocation pass
                        // this check.
                        string mlValue5 = rm.GetMLString("ERROR_SELECTED_ITEM_OUT_OF_RANGE_0",
                                        "The selected PLC can not use {0}.");
                        mlValue5 = string.Format(mlValue5, rm.GetMLString("IDS_RAMPST_REVERSIBLE2", "Dual-pulse output"));
                        errorMessages.Add(mlValue5);
                        valid5 = false;
                    }

                    if (!valid1 || !valid2 || !valid5)
                        validateAll = false;

                }

                // If there are fewer than two entries, nothing is checked and the result is true.
                return validateAll;
            }
        }

        /// <summary>
        /// Check if value is within range.
        /// </summary>
        /// <param name="val"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        private bool IsWithinRange(int val, int min, int max)
        {
            // Both bounds are inclusive: with min 15 and max 5000, the values 15 and 5000 pass,
            // while 14 and 5001 fail.
            if (val > max || val < min)
            {
                return false;
            }
            return true;
        }

        #endregion

        /// <summary>
        /// Returns the Macro's cross reference object and process's its state.
        /// </summary>
        /// <param name="symbolTable"></param>
        /// <returns></returns>
        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            //clear previous crossreference data to ensure addition instruction does not conflict
            this.crossReferenceInfo.Clear();
            
            //process operands
            base.ProcessRungElement(symbolTable);
            
            // The instance's own crossReferenceInfo field is returned, not a copy, so the next
            // call's Clear also empties what an earlier caller holds.
            return crossReferenceInfo;
        }
        #region properties

        /// <summary>
        /// Static property over the shared typeOfPulse field. It reads and writes one value for all
        /// ramp instructions, not per instance.
        /// </summary>
        public static int TypeOfPulse
        {
            get { return typeOfPulse; }
            set { typeOfPulse = value; }
        }

        #endregion
    }
}
