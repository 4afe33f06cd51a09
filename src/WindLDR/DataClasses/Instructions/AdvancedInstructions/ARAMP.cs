/*
 * Implements the Pulse Ramp ladder instruction: it sets up six operand slots and keeps its
 * settings and ramp table in an ARAMPConfiguration held in rungElementConfiguration, which the
 * other methods read by casting. AppendMnemonic emits the mnemonic symbol with operand 0, then
 * operands 1 to 5 and text mnemonics built from the configuration, in an order that depends on
 * whether the PLC is FC6A. GetNumberOfOcupiedOperands sizes operand 1 from the configured step
 * count. ValidateCommunicationDataValues checks the first ramp table entry and the reversible
 * control setting against ranges chosen by PLC model and by operand 0's numeric value, and adds a
 * message for each failure.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// The ladder element that represents ARAMP. object.
    /// It has same modes as of normal instruction - Box, SymbolicBox, ShortDesc, Comment & Expand.
    /// It has prompt of S as Control Data and D as Variable destination.
    /// Optional variable has no prompt on D.
    /// </summary>
    [Serializable]
    public class ARAMP : AdvancedInstruction
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="startPosition">Starting position</param>
        public ARAMP(Point startPosition)
            : base(startPosition)
        {
            // The list is rebuilt with exactly six slots, indices 0 to 5. Indices 1 to 5 get
            // prompts S1, S2, S3, D1 and D2. Index 0 has no prompt; its allocation number becomes
            // the operand of the first mnemonic and is parsed as an integer during validation.
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            dataType = EnumDataTypes.NoDataType;

            // The end point is the start X plus the element width from GetRungElementSize, keeping
            // the Y of end position 0, so the box spans a single element width.
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = (int)StaticResourceId.ARAMP;
            // A fresh configuration starts with one step and an empty ramp table.
            // GetNumberOfOcupiedOperands and ValidateCommunicationDataValues use it through an
            // "as" cast, so it must remain an ARAMPConfiguration.
            rungElementConfiguration = new ARAMPConfiguration();

            RetrieveMnemonicSymbolNameInfo();
        }

        #region Indexer overridden methods
        /// <summary>
        /// This method will return the prompt for any operand at a particular index
        /// </summary>
        /// <param name="operandIndex">Index of the operand for which prompt is required</param>
        /// <returns>Prompt string</returns>
        public override string GetOperandPrompt(int operandIndex)
        {
            // Index 0 and any index above 5 have no prompt and get an empty string.
            switch (operandIndex)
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
                        return "S3";
                    }

                case 4:
                    {
                        return "D1";
                    }

                case 5:
                    {
                        return "D2";
                    }

                default:
                    {
                        return string.Empty;
                    }
            }
        }

        /// <summary>
        /// This method return the Data Type of the Operand requested by operandIndex
        /// </summary>
        /// <param name="operandIndex">Index of operand type to Get OperandFieldType</param>
        /// <returns>OperandFieldType</returns>
        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            // All operands, whatever their index, are entered as text fields.
            return EnumOperandFieldType.Text;
        }

        /// <summary>
        /// Gets Tag Monitor type from operand index.
        /// If you are adding bit/byte attribute as part of rung element, you should consider it in this method
        /// </summary>
        /// <param name="ithOperand">Operand index</param>
        /// <param name="allocationNumber">Allocation number</param>
        /// <returns>One of the DataTypeMonitor value</returns>
        public override int GetRawMonitorType(int ithOperand, string allocationNumber)
        {
            // Only operands 1 and 4 are monitored as variables. Index 0 and every other index fall
            // back to Input, and allocationNumber does not affect the result.
            switch (ithOperand)
            {
                case 0:
                    {
                        return DataTypeMonitors.Input;
                    }
                case 1:
                case 4:
                    return DataTypeMonitors.Variable;

                default:
                    {
                        return DataTypeMonitors.Input;
                    }
            }
        }
        #endregion

        #region Script Compilation
        /// <summary>
        /// Append mnemonic to mnemonic list for each rung element
        /// </summary>
        /// <param name="mnemonicList">Mnemonic list</param>
        /// <param name="LODInstruction">LOD instruction to be appended first. It can be empty too.</param>
        /// <returns>success/failure</returns>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            // Only this first mnemonic carries the instruction symbol, and its operand is operand
            // 0's allocation number. Each mnemonic after it has an empty symbol and belongs to the
            // same start position.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol(), GetOperand(0).AllocationNumber));
            // Both branches emit the same mnemonics in a different order. On FC6A, the setting and
            // ramp table mnemonics come before operands 1 to 5; on other PLCs they come after.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                AppendMnemonicsForSettingTab(mnemonicList);
                AppendMnemonicsForRampTableTab(mnemonicList);
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));

                // Operand 3 is optional. A null or empty allocation is written as "-", so the
                // operand 4 and 5 mnemonics that follow keep their positions in the list.
                if (string.IsNullOrEmpty(GetOperand(3).AllocationNumber))
                {
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "-"));
                }
                else
                {
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
                }

                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(4).AllocationNumber));
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(5).AllocationNumber));
            }
            else
            {
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));

                if (string.IsNullOrEmpty(GetOperand(3).AllocationNumber))
                {
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "-"));
                }
                else
                {
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
                }

                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(4).AllocationNumber));
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(5).AllocationNumber));
                AppendMnemonicsForSettingTab(mnemonicList);
                AppendMnemonicsForRampTableTab(mnemonicList);
            }

            return true;
        }

        /// <summary>
        /// Appends Mnemonics for Ramp Table Tab
        /// </summary>
        /// <param name="mnemonicList">Mnemonic List</param>
        private void AppendMnemonicsForRampTableTab(IMnemonicList mnemonicList)
        {
            // With no ARAMPConfiguration present, nothing is appended. Otherwise each ramp table
            // entry adds seven mnemonics: step, steady frequency, change time, preset, direction,
            // acceleration and next step. Entries come out in ascending key order because the
            // table is a SortedList; for example, keys 2 and 1 produce Step 1 before Step 2.
            var config = rungElementConfiguration as ARAMPConfiguration;
            if (config != null)
            {
                foreach (KeyValuePair<int, RampTableSetting> keyValuePair in config.GetRampTableSettingList())
                {
                    Mnemonic mn = new Mnemonic(GetStartPosition(0), string.Empty, "Step " + keyValuePair.Key.ToString());
                    mn.MachineCodeBytes = 0;
                    mnemonicList.AddMnemonic(mn);                    
                    Mnemonic mn2 = new Mnemonic(GetStartPosition(0), string.Empty, "Steady pulse frequency " + keyValuePair.Value.SteadyPulsFreq.ToString());
                    mnemonicList.AddMnemonic(mn2);
                    Mnemonic mn3 = new Mnemonic(GetStartPosition(0), string.Empty, "Frequency change time " + keyValuePair.Value.FreqChangeTime.ToString());
                    mnemonicList.AddMnemonic(mn3);
                    Mnemonic mn4 = new Mnemonic(GetStartPosition(0), string.Empty, "Preset value " + keyValuePair.Value.PresetValue.ToString());
                    mn4.MachineCodeBytes = 4;
                    mnemonicList.AddMnemonic(mn4);
                    // Direction stays "-" while reversible control is off (0). When it is on,
                    // ControlDirection 0 gives Forward and 1 gives Reverse; any other value still
                    // gives "-".
                    string direction = "-";
                    if (config.ReversibleControl != 0)
                    {
                        if (keyValuePair.Value.ControlDirection == 0)
                        {
                            direction = "Forward";
                        }
                        else if (keyValuePair.Value.ControlDirection == 1)
                        {
                            direction = "Reverse";
                        }
                    }

                    Mnemonic mn5 = new Mnemonic(GetStartPosition(0), string.Empty, "Direction " + direction);
                    mnemonicList.AddMnemonic(mn5);
                    // Only an AcceDecControl of exactly 1 gives "Later". A value of 0, or any
                    // other value, gives "First".
                    string accelDecelFirstLater = "First";
                    if(keyValuePair.Value.AcceDecControl == 1)
                    {
                        accelDecelFirstLater = "Later";
                    }

                    Mnemonic mn6 = new Mnemonic(GetStartPosition(0), string.Empty, "Acceleration " + accelDecelFirstLater);
                    mn6.MachineCodeBytes = 0;
                    mnemonicList.AddMnemonic(mn6);
                    Mnemonic mn7 = new Mnemonic(GetStartPosition(0), string.Empty, "Next Step " + keyValuePair.Value.NextStepNo.ToString());
                    mnemonicList.AddMnemonic(mn7);
                }
            }
        }

        /// <summary>
        /// Appends Mnemonics for Setting Tab
        /// </summary>
        /// <param name="mnemonicList">Mnemonic List</param>
        private void AppendMnemonicsForSettingTab(IMnemonicList mnemonicList)
        {
            // With no ARAMPConfiguration present, nothing is appended. Otherwise this adds four
            // mnemonics, or five when the PLC is not FC6A.
            var config = rungElementConfiguration as ARAMPConfiguration;
            if (config != null)
            {
                //While compiling FC6A Pulse Ramp, don't append the "Operation Mode" to mnemonics list.
                if (!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                {
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "Operation Mode " + config.OperationMode.ToString()));
                }

                // ReversibleControl 1 maps to Single and 2 to Dual. A value of 0, or any value not
                // handled by the switch, is written as Disable.
                string reversibleControlOperation = "Disable";
                switch (config.ReversibleControl)
                {
                    case 1:
                        reversibleControlOperation = "Single";
                        break;
                    case 2:
                        reversibleControlOperation = "Dual";
                        break;
                }

                Mnemonic mn = new Mnemonic(GetStartPosition(0), string.Empty, "Reversible Control " + reversibleControlOperation);
                mn.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(mn);
                Mnemonic mn2 = new Mnemonic(GetStartPosition(0), string.Empty, "Steps " + config.NoOfSteps.ToString());
                mn2.MachineCodeBytes = 1;
                mnemonicList.AddMnemonic(mn2);
                Mnemonic mn3 = new Mnemonic(GetStartPosition(0), string.Empty, "Start Step " + config.StartStepNo.ToString());
                mn3.MachineCodeBytes = 1;
                mnemonicList.AddMnemonic(mn3);
                Mnemonic mn4 = new Mnemonic(GetStartPosition(0), string.Empty, "Interrupt Step " + config.InterruptStepNo.ToString());
                mn4.MachineCodeBytes = 4;
                mnemonicList.AddMnemonic(mn4);
            }

        }
        #endregion
        #region Data types
        /// <summary>
        /// Gets data type for given operand index
        /// </summary>
        /// <param name="operandIndex">Index of the operand</param>
        /// <returns>Data type</returns>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            // Operands 1 and 4 must be Word. Operands 2, 3 and 5 use AllDataTypeSupportedButNone.
            // Operand 0 and any out-of-range index have no data type.
            switch (operandIndex)
            {
                case 0:
                    return EnumDataTypes.NoDataType;
                case 1:
                case 4:
                    return EnumDataTypes.Word;
                case 2:
                case 3:
                case 5:
                    return EnumDataTypes.AllDataTypeSupportedButNone;
                default:
                    return EnumDataTypes.NoDataType;
            }
        }
        #endregion

        #region Number of Allocations
        /// <summary>
        /// Gets number of allocations
        /// </summary>
        /// <param name="ithOperand">Operand index to check</param>
        /// <param name="symbolTable">Symbol Table</param>
        /// <returns>Number of allocations</returns>
        public override int GetNumberOfOcupiedOperands(int ithOperand, ISymbolTable symbolTable)
        {
            // The cast result is used only in case 1, which requires an ARAMPConfiguration there.
            var config = rungElementConfiguration as ARAMPConfiguration;
            switch (ithOperand)
            {
                case 0:
                    {
                        return 0;
                    }

                // Operand 1 grows with the step count: 2 words plus 8 per step on FC6A, or plus 6
                // per step otherwise. For example, 3 steps occupy 2 + 8 × 3 = 26 on FC6A and 2 + 6
                // × 3 = 20 on other PLCs.
                case 1:
                    {
                        if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                        {
                            // 2 + 8 * number of steps 
                            return 2 + 8 * config.NoOfSteps;
                        } 
                        else
                        {
                            // 2 + 6 * number of steps 
                            return 2 + 6 * config.NoOfSteps;
                        }
                    }

                case 2:
                    {
                        return 1;
                    }

                case 3:
                    {
                        // An unset optional operand 3, with an empty allocation number, occupies
                        // nothing. A set one occupies one.
                        if (GetOperand(3).AllocationNumber == string.Empty)
                        {
                            return 0;
                        }
                        else
                        {
                            return 1;
                        }
                    }

                case 4:
                    {
                        // Operand 4 occupies 11 on FC6A and 9 on other PLCs. Operand 5 is fixed at
                        // 5.
                        if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                        {
                            return 11;
                        }
                        else
                        {
                            return 9;
                        }
                    }
                case 5:
                    {
                        return 5;
                    }

                default:
                    {
                        return 0;
                    }
            }
        }
        #endregion

        #region Validation
        /// <summary>
        /// Gets validation status of communication data values of Pulse Ramp.
        /// </summary>
        /// <param name="errorMessages">Error message</param>
        /// <returns>true/false to indicate validation status</returns>
        public bool ValidateCommunicationDataValues(ref List<string> errorMessages)
        {
            var config = rungElementConfiguration as ARAMPConfiguration;
            // Only the ramp table entry with key 1 is validated. The table must contain key 1, or
            // the SortedList indexer throws KeyNotFoundException. The configuration must also be
            // an ARAMPConfiguration.
            RampTableSetting rampTableSetting = config.GetRampTableSettingList()[1];

            XMLResourceManager resManager = XMLResourceManager.Default;

            //If some PLCs have their own range for some dialog fields, in those cases only range validation has to be done
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                // On FC6A, an operand 0 value of 2 or less skips all checks and returns true.
                // Above 2, only the brick standard, brick cut-down and book cut-down models are
                // checked; other FC6A models also return true. Operand 0 is parsed with
                // Convert.ToInt32, so text that is not numeric throws FormatException.
                bool isValid = true;

                //If drop down value for Destination is 2 or less then allow all values
                // otherwise follow the rules
                if(System.Convert.ToInt32(operandList[0].AllocationNumber) > 2)
                {
                    if (GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType) ||
                        GlobalFunctions.IsFC6ABrickCutDown(GlobalFunctions.PLCType) ||
                        GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType))
                    {
                        int minValue = 15;
                        int maxValue = 5000;

                        // The limits are 15 to 5000 inclusive. With operand 0 at 3 on a brick
                        // standard model, a steady frequency of 10 adds an out-of-range message
                        // and makes the result false.
                        isValid = IsWithinRange(rampTableSetting.SteadyPulsFreq, minValue, maxValue);
                        if (!isValid)
                        {
                            string errorMessage = resManager.GetMLString("CONSTANT_VALUE_OUT_OF_RANGE_0", "'{0}' is out of range: Enter a constant between {1} and {2}");
                            errorMessage = string.Format(errorMessage, resManager.GetMLString("PULSST_STEADYFREQ", "Steady pulse frequency"), minValue, maxValue);
                            errorMessages.Add(errorMessage);
                        }

                        // On these models, any enabled reversible control is rejected. A value of
                        // 1 names single-pulse output, and any other nonzero value names
                        // dual-pulse output.
                        if (config.ReversibleControl != 0)
                        {
                            string errorMessage = resManager.GetMLString("ERROR_SELECTED_ITEM_OUT_OF_RANGE_0", "The selected PLC can not use {0}.");
                            if (config.ReversibleControl == 1)
                            {
                                errorMessage = string.Format(errorMessage, resManager.GetMLString("IDS_RAMPST_REVERSIBLE1", "Single-pulse output"));
                            }
                            else
                            {
                                errorMessage = string.Format(errorMessage, resManager.GetMLString("IDS_RAMPST_REVERSIBLE2", "Dual-pulse output"));
                            }

                            errorMessages.Add(errorMessage);
                            // The reversible check only sets false and never resets to true. A
                            // range failure followed by a reversible failure therefore adds two
                            // messages and returns false.
                            isValid = false;
                        }
                    }
                }

                return isValid;
            }
            else
            {

                // On PLCs other than FC6A, the steady frequency range is always checked, 1 to
                // 10000 inclusive. For example, 10000 passes and 10001 fails.
                int minValue = 1;
                int maxValue = 10000;

                bool isValid = true;
                isValid = IsWithinRange(rampTableSetting.SteadyPulsFreq, minValue, maxValue);
                if (!isValid)
                {
                    string errorMessage = resManager.GetMLString("CONSTANT_VALUE_OUT_OF_RANGE_0", "'{0}' is out of range: Enter a constant between {1} and {2}");
                    errorMessage = string.Format(errorMessage, resManager.GetMLString("PULSST_STEADYFREQ", "Steady pulse frequency"), minValue, maxValue);
                    errorMessages.Add(errorMessage);
                }

                // Dual-pulse reversible control is rejected only when operand 0 parses to exactly
                // 2. Single-pulse control, or any other operand 0 value, passes this check.
                if (config.ReversibleControl == 2 && System.Convert.ToInt32(operandList[0].AllocationNumber) == 2)
                {
                    string errorMessage = resManager.GetMLString("ERROR_SELECTED_ITEM_OUT_OF_RANGE_0", "The selected PLC can not use {0}.");
                    errorMessage = string.Format(errorMessage, resManager.GetMLString("IDS_RAMPST_REVERSIBLE2", "Dual-pulse output"));
                    errorMessages.Add(errorMessage);
                    isValid = false;
                }

                return isValid;
            }
        }

        /// <summary>
        /// Checks if a value is within min and max range
        /// </summary>
        /// <param name="val">Value to be checked</param>
        /// <param name="min">Minimum value</param>
        /// <param name="max">Maximum value</param>
        /// <returns>True if value is within range else false</returns>
        private bool IsWithinRange(int val, int min, int max)
        {
            // Both bounds are inclusive: min and max themselves pass, and only values strictly
            // outside them fail.
            if (val > max || val < min)
            {
                return false;
            }

            return true;
        }
        #endregion
    }
}
