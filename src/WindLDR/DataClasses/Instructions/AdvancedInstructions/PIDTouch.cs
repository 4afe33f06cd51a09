/*
 * Models a PID ladder instruction with four source operands, turns its settings into mnemonic
 * lines, and reads analog channel parameters from the PLC's function area settings. The
 * constructor sets up five operand slots (index 0 for the instruction itself, 1 to 4 for S1 to S4)
 * and a PIDTouchSettings object; the operand query methods answer per index, and the mnemonic
 * methods read the input, control and output settings held in that object. AppendMnemonicEx writes
 * the instruction line, then one of two settings layouts picked from the global PLC type, then S1
 * to S3, and finally rewrites S4 from S1. The static helpers form a separate path:
 * GetAnalogInputParametersFromFAS and GetAnalogOutputParametersFromFAS test whether a channel
 * exists, then decode signal type, data type and min/max either from cartridge setting bytes (node
 * 0, slot 0) or from expansion module data bytes. Both entry points reset every out value when no
 * usable signal is found.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;

#endregion

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Marked serializable, so any instance field added to this class needs a serializable type, or
    /// serializing an instance fails.
    /// </summary>
    [Serializable]
    public class PIDTouch : AdvancedInstruction
    {
        #region Enums

        /// <summary>
        /// Names the eight analog channel positions. Callers cast plain ints to this type and back,
        /// so AIO_0 to AIO_7 must keep the numeric order 0 to 7. An int outside 0 to 7 still casts,
        /// but it matches none of the named cases in the switches below.
        /// </summary>
        public enum AIO_INDEX
        {
            AIO_0,
            AIO_1,
            AIO_2,
            AIO_3,
            AIO_4,
            AIO_5,
            AIO_6,
            AIO_7
        }

        #endregion Enums

        #region Constructors

        /// <summary>
        /// Builds the element at startPosition with empty operands and default settings.
        /// RetrieveMnemonicSymbolNameInfo runs last, once the operand list, end position and
        /// settings object are in place.
        /// </summary>
        public PIDTouch(Point startPosition, int coilType)
            : base(startPosition)
        {
            // The list is cleared and refilled with exactly five empty slots: index 0 for the
            // instruction itself and 1 to 4 for S1 to S4. Every per-index switch in this class
            // assumes that layout, and SetOperand(4, ...) in AppendMnemonicEx needs slot 4 to
            // exist.
            this.operandList.Clear();
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());
            this.coilType = coilType;
            // The instruction carries no data type of its own; per-operand types come from
            // GetDataTypeOfEachOperand.
            this.dataType = EnumDataTypes.NoDataType;
            // The end point is one element width to the right of the start, on the row given by
            // GetEndPosition(0). For example, a start X of 100 and a width of 80 give an end X of
            // 180.
            this.endPosition = new Point(
                this.GetStartPosition(0).X + this.GetRungElementSize().Width,
                this.GetEndPosition(0).Y);
            // Every method below casts RungElementConfiguration to PIDTouchSettings with "as", so
            // the configuration must stay a PIDTouchSettings for the settings reads to work.
            this.rungElementConfiguration = new PIDTouchSettings();
            RetrieveMnemonicSymbolNameInfo();
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Only index 4 is locked; index 0 and out-of-range indexes also report true.
        /// </summary>
        public override bool IsOperandEditable(int operandIndex)
        {
            // S4 is never edited by hand. AppendMnemonicEx fills it from S1.
            return (operandIndex != 4) ? true : false;
        }

        /// <summary>
        /// S1, S2 and S3 can be typed in place. Index 0, S4 and any other index need the edit
        /// dialog.
        /// </summary>
        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                case 2:
                case 3:
                    {
                        return true;
                    }
                default:
                    {
                        return false;
                    }
            }
        }

        /// <summary>
        /// Gets the number of the ith operand, given the operand index
        /// </summary>
        /// <param name="ithOperand">operand index</param>
        /// <returns>the required number</returns>
        public override int GetNumberOfOcupiedOperands(int ithOperand, ISymbolTable symbolTable)
        {
            // S1 occupies a 40-word block and S3 a 16-word block. S2 and S4 occupy a single word
            // each.
            switch (ithOperand)
            {
                // Index 0 is the instruction itself and occupies no words, as do out-of-range
                // indexes through the default case.
                case 0:
                    {
                        return 0;
                    }
                case 1:
                    {
                        return 40;
                    }
                case 2:
                    {
                        return 1;
                    }
                case 3:
                    {
                        return 16;
                    }
                case 4:
                    {
                        return 1;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// S2 and S3 use monitor type 1; S1 and S4 use type 3.
        /// </summary>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            // The type depends on the operand position alone. Index 0 and out-of-range indexes
            // return 0.
            switch (operandIndex)
            {
                case 2:
                case 3:
                    {
                        return 1;
                    }
                case 1:
                case 4:
                    {
                        return 3;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            // A data-register input always makes S1 and S4 word operands. Otherwise the PV data
            // type decides between S16BIT and W.
            PIDTouchInputSetting tempPIDInputSetting = (rungElementConfiguration as PIDTouchSettings).PIDTouchInputSettings;
            // Word is the fallback: it stays when the input settings are null, and when
            // DataTypeForPV matches neither case below.
            EnumDataTypes dataType = EnumDataTypes.Word;

            if (tempPIDInputSetting != null)
            {
                if (tempPIDInputSetting.DataRregister)
                {
                    dataType = EnumDataTypes.Word;
                }
                else
                {
                    // Integer maps to EnumDataTypes.Integer and Work to Word. For example, an
                    // analog PV of Integer type makes S1 and S4 Integer, while the same settings
                    // with DataRregister set report Word.
                    switch (tempPIDInputSetting.DataTypeForPV)
                    {
                        case (int)EnumWorkDataTypeForAnalogExpansionModule.Integer:
                            {
                                dataType = EnumDataTypes.Integer;
                                break;
                            }
                        case (int)EnumWorkDataTypeForAnalogExpansionModule.Work:
                            {
                                dataType = EnumDataTypes.Word;
                                break;
                            }
                    }
                }
            }

            switch (operandIndex)
            {
                case 0:
                    {
                        return EnumDataTypes.NoDataType;
                    }
                case 1:
                    {
                        return dataType;
                    }
                // S2 and S3 are reported as B16BIT whatever the settings hold.
                case 2:
                case 3:
                    {
                        return EnumDataTypes.B16BIT;
                    }
                case 4:
                    {
                        return dataType;
                    }
                default:
                    {
                        return EnumDataTypes.NoDataType;
                    }
            }
        }

        /// <summary>
        /// Index 0 and out-of-range indexes return an empty prompt.
        /// </summary>
        public override string GetOperandPrompt(int operandIndex)
        {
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
                        return "S4";
                    }
                default:
                    {
                        return string.Empty;
                    }
            }
        }

        /// <summary>
        /// Every index, including 0 and out-of-range values, reports a numeric field.
        /// </summary>
        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            return EnumOperandFieldType.NUMBER;
        }

        /// <summary>
        /// Emits the instruction's mnemonic lines in a fixed order: the name line, which joins the
        /// mnemonic and data type symbols and carries operand 0's allocation, then the settings
        /// lines, then S1 to S3. S4 gets no line of its own; it is rewritten from S1 at the end, so
        /// after every call it follows the current S1. The method returns true in every case.
        /// </summary>
        public override bool AppendMnemonicEx(IMnemonicList mnemonicList, string lodInstruction, ISymbolTable symbolTable, int restoration)
        {
            // Instruction name
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), this.GetMnemonicSymbol() + this.GetDataTypeSymbol(), GetOperand(0).AllocationNumber));

            // Edit Tabs
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) || GlobalFunctions.IsFT2ATouch(GlobalFunctions.PLCType) || GlobalFunctions.IsFT1J(GlobalFunctions.PLCType))
            {
                // FC6A, FT2A Touch and FT1J use a layout with extra node, module type and output
                // data type lines.
                AppendMnemonicsForInputSettingTabForFC6APIDAInstruction(mnemonicList);
            }
            else
            {
                // All other PLC types use the layout without node, module type and output data
                // type lines, which closes its last line at 10 bytes.
                AppendMnemonicsForInputSettingTab(mnemonicList);
            }

            // S1, S2, S3
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, "S1 " + GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, "S2 " + GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, "S3 " + GetOperand(3).AllocationNumber));

            // S4 is S1 moved forward by 7 and is also added to the symbol table. This step is
            // skipped when S1 is a T_LCS operand.
            if (EnumOperandTypes.T_LCS != GlobalFunctions.GetOperandType(GetOperand(1).AllocationNumber))
            {
                // The incremented allocation is added to the symbol table first and then stored as
                // operand 4.
                string newAllocationNumber = GlobalFunctions.IncrementOperand(GetOperand(1).AllocationNumber, 7);
                AddSymbol(newAllocationNumber, symbolTable);
                OperandStruct operandInfo = new OperandStruct(EnumOperandFieldType.NUMBER, false, newAllocationNumber);
                // This branch is the only place in this class that sets S4, so a T_LCS S1 leaves
                // S4 with whatever it held from an earlier call or from the constructor.
                SetOperand(4, operandInfo);
            }
            
            return true;
        }

        /// <summary>
        /// Writes the settings lines for the layout without node and module lines. The order is
        /// fixed: input type, input data type, analog input, output type, limit mode, control
        /// action, analog output, PV range, output range, three status lines, two alarms, sampling
        /// period, control mode, SP, the PID terms, AT bias, MV limits and rates, then the extra
        /// alarm entries. Only inputSetting is checked for null; controlSetting and outputSetting
        /// are read directly, so they must be present whenever inputSetting is.
        /// </summary>
        private void AppendMnemonicsForInputSettingTab(IMnemonicList mnemonicList)
        {
            // Input Setting
            PIDTouchInputSetting inputSetting = (RungElementConfiguration as PIDTouchSettings).PIDTouchInputSettings;
            PIDTouchControlSetting controlSetting = (RungElementConfiguration as PIDTouchSettings).PIDTouchControlSettingss;
            PIDTouchOutputSetting outputSetting = (RungElementConfiguration as PIDTouchSettings).PIDTouchOutputSettingss;

            // With no input settings nothing is written here, and AppendMnemonicEx still writes
            // the name line and S1 to S3.
            if (inputSetting != null)
            {
                string analogTypeString = string.Empty;
                // The input type follows AnalogInput alone: true gives "Input Analog", false gives
                // "Input Data Register".
                if (inputSetting.AnalogInput)
                {
                    analogTypeString = "Analog";
                }
                else
                {
                    analogTypeString = "Data Register";
                }

                IMnemonic mnemonicInputType = new Mnemonic(
                    this.GetStartPosition(0), string.Empty, "Input " + analogTypeString);
                // MachineCodeBytes sets how many bytes each line stands for. Lines set to 0 add no
                // bytes of their own.
                mnemonicInputType.MachineCodeBytes = 1;
                mnemonicList.AddMnemonic(mnemonicInputType);

                string dataType = string.Empty;
                // The data type line reads DataRregister, a flag separate from AnalogInput. When
                // it is set, DataType decides the text; otherwise DataTypeForPV does. A value
                // matching neither case leaves an empty line, which still carries 0 bytes.
                if (inputSetting.DataRregister)
                {
                    switch (inputSetting.DataType)
                    {
                        case (int)EnumWorkDataTypeForAnalogExpansionModule.Integer:
                            {
                                dataType = "Integer";
                                break;
                            }
                        case (int)EnumWorkDataTypeForAnalogExpansionModule.Work:
                            {
                                dataType = "Word";
                                break;
                            }
                    }
                }
                else
                {
                    switch (inputSetting.DataTypeForPV)
                    {
                        case (int)EnumWorkDataTypeForAnalogExpansionModule.Integer:
                            {
                                dataType = "Integer";
                                break;
                            }
                        case (int)EnumWorkDataTypeForAnalogExpansionModule.Work:
                            {
                                dataType = "Word";
                                break;
                            }
                    }
                }

                IMnemonic mnemonicDataType = new Mnemonic(this.GetStartPosition(0), string.Empty, dataType);
                mnemonicDataType.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(mnemonicDataType);

                // Analog Input
                string strValue = "-";
                // The analog input line shows CmbAnalogInput only for analog inputs; a
                // data-register input shows "-".
                if (inputSetting.AnalogInput)
                {
                    strValue = inputSetting.CmbAnalogInput.ToString();
                }
                IMnemonic mnemonicAnalogInput = new Mnemonic(this.GetStartPosition(0), string.Empty, strValue.ToString()); // Analog Input
                mnemonicAnalogInput.MachineCodeBytes = 1;
                mnemonicList.AddMnemonic(mnemonicAnalogInput);

                analogTypeString = string.Empty;
                // The output type follows AnalogOutput the same way the input type follows
                // AnalogInput.
                if (outputSetting.AnalogOutput)
                {
                    analogTypeString = "Analog";
                }
                else
                {
                    analogTypeString = "Data Register";
                }

                IMnemonic mnemonicOutputType = new Mnemonic(
                    this.GetStartPosition(0), string.Empty, "Output " + analogTypeString);
                mnemonicOutputType.MachineCodeBytes = 1;
                mnemonicList.AddMnemonic(mnemonicOutputType);

                string ManipulatedVariableLimitString = string.Empty;
                // ManipulatedVariableLimit 0 is Disable and 1 is Limit; every other value, not
                // only 2, is shown as Percentage. The MV limit switch further down handles only 0,
                // 1 and 2, so a value of 3 shows "Percentage" here but writes both MV limit lines
                // with no number.
                if (outputSetting.ManipulatedVariableLimit == 0)
                {
                    ManipulatedVariableLimitString = "Disable";
                }
                else if (outputSetting.ManipulatedVariableLimit == 1)
                {
                    ManipulatedVariableLimitString = "Limit";
                }
                else
                {
                    ManipulatedVariableLimitString = "Percentage";
                }
                IMnemonic mnemonic = new Mnemonic(
                    this.GetStartPosition(0), string.Empty, ManipulatedVariableLimitString); //Limit/Disable
                mnemonic.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(mnemonic);

                // ControlAction 0 is Reverse; any other value is Direct.
                string controlActionStr = controlSetting.ControlAction == 0 ? "Reverse" : "Direct";
                mnemonic = new Mnemonic(
                    this.GetStartPosition(0), string.Empty, controlActionStr); //Reverse/Direct
                mnemonic.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(mnemonic);

                // Analog Output
                string strOutput = "-";
                if (outputSetting.AnalogOutput)
                {
                    strOutput = outputSetting.CmbAnalogOutput.ToString();
                }
                mnemonic = new Mnemonic(
                    this.GetStartPosition(0), string.Empty, strOutput); // Analog Output
                mnemonic.MachineCodeBytes = 1;
                mnemonicList.AddMnemonic(mnemonic);

                int tempVariablemin = 0, tempVariablemax = 0;
                // The PV range depends on AnalogInput, not on DataRregister: a non-analog input
                // uses MaxValue and MinValue, an analog input uses MaxValuePV and MinValuePV.
                if (!inputSetting.AnalogInput)
                {
                    tempVariablemax = inputSetting.MaxValue;
                    tempVariablemin = inputSetting.MinValue;
                }
                else
                {
                    tempVariablemax = inputSetting.MaxValuePV;
                    tempVariablemin = inputSetting.MinValuePV;
                }
                string controlmaxdata = tempVariablemax.ToString();
                string controlmindata = tempVariablemin.ToString();
                // The PV range is scaled under the alarm decimal flag, using double arithmetic and
                // the default ToString. When the result has no decimal separator, a separator and
                // a 0 are appended. For example, 200 becomes 20 and is written "20.0" with a "."
                // separator, while 125 becomes "12.5" and is left as is.
                if (inputSetting.IsAlarmValueDecimal == true)
                {
                    controlmaxdata = (tempVariablemax * 0.1).ToString();
                    controlmindata = (tempVariablemin * 0.1).ToString();
                    // The separator comes from the current culture, the same culture the default
                    // ToString above used, so the Contains test matches the formatted text.
                    string val = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                    controlmaxdata = controlmaxdata.Contains(val) ? controlmaxdata : string.Format("{0}" + val + "0", controlmaxdata);
                    controlmindata = controlmindata.Contains(val) ? controlmindata : string.Format("{0}" + val + "0", controlmindata);
                }

                mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, controlmaxdata));
                mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, controlmindata));

                tempVariablemin = 0;
                tempVariablemax = 0;
                // The output range follows AnalogOutput: a data-register output uses
                // MaxValueOutput and MinValueOutput, an analog output uses MaxValueMV and
                // MinValueMV. These values are written unscaled, whatever the decimal flags hold.
                if (!outputSetting.AnalogOutput)
                {
                    tempVariablemax = outputSetting.MaxValueOutput;
                    tempVariablemin = outputSetting.MinValueOutput;
                }
                else
                {
                    tempVariablemax = outputSetting.MaxValueMV;
                    tempVariablemin = outputSetting.MinValueMV;
                }
                mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, tempVariablemax.ToString()));
                // The output min line is the only line in this block set to 8 bytes; the max line
                // just above keeps the value a new Mnemonic starts with.
                IMnemonic outputMonemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, tempVariablemin.ToString());
                // The min line is set to 8 bytes, and the following status lines are set to 0.
                outputMonemonic.MachineCodeBytes = 8;
                mnemonicList.AddMnemonic(outputMonemonic);
                // PV, MV and Operating Status are written with fixed 0 values; no setting feeds
                // them.
                outputMonemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, "PV 0");
                outputMonemonic.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(outputMonemonic);
                outputMonemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, "MV 0");
                outputMonemonic.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(outputMonemonic);
                outputMonemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, "Operating Status 0");
                outputMonemonic.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(outputMonemonic);

                // Without the decimal flag the raw integers are written, so a stored 125 appears
                // as "Alarm 1 125".
                string highAlarmValue = inputSetting.HighAlarmValue.ToString();
                string lowAlarmValue = inputSetting.LowAlarmValue.ToString();

                if (inputSetting.IsAlarmValueDecimal == true)
                {
                    // Scales the value by one tenth. For example, 125 becomes "12.5".
                    highAlarmValue = (Convert.ToDecimal(inputSetting.HighAlarmValue) * 0.1M).ToString("0.0");
                    lowAlarmValue = (Convert.ToDecimal(inputSetting.LowAlarmValue) * 0.1M).ToString("0.0");
                }

                mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, "Alarm 1 " + highAlarmValue)); // HighALarm
                mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, "Alarm 2 " + lowAlarmValue)); // LowAlarm
                inputSetting.SamplingPeriod.ToString("0.00");
                // The sampling period is written with two decimals; for example 2 gives "Sampling
                // Period 2.00".
                mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, "Sampling Period " + inputSetting.SamplingPeriod.ToString("0.00"))); // Sampling Period
                IMnemonic mnemonicPIDMode = null;
                string pidModeString = string.Empty;
                // ControlMode 0 to 3 map to PID, P, PI and PD. Any other value leaves the text
                // empty, giving the line "Control Mode ".
                switch (controlSetting.ControlMode)
                {
                    case 0:
                        {
                            pidModeString = "PID"; break;
                        }
                    case 1:
                        {
                            pidModeString = "P"; break;
                        }
                    case 2:
                        {
                            pidModeString = "PI"; break;
                        }
                    case 3:
                        {
                            pidModeString = "PD"; break;
                        }
                }
                mnemonicPIDMode = new Mnemonic(this.GetStartPosition(0), string.Empty, "Control Mode " + pidModeString);

                mnemonicList.AddMnemonic(mnemonicPIDMode); // PID Mode
                IMnemonic mnemonicSP = null;
                // IsSPATBiasDecimal scales both the set point here and the AT bias below; the
                // alarm decimal flag has no effect on either.
                if (controlSetting.IsSPATBiasDecimal == true)
                {
                    // Scales the set point by one tenth. For example, 250 becomes "SP 25.0".
                    mnemonicSP = new Mnemonic(this.GetStartPosition(0), string.Empty, "SP " + ((Convert.ToDouble(controlSetting.SetPoint) * 0.1D).ToString("0.0")));
                }
                else
                {
                    mnemonicSP = new Mnemonic(
                        this.GetStartPosition(0), string.Empty, "SP " + controlSetting.SetPoint.ToString());
                }

                mnemonicList.AddMnemonic(mnemonicSP); // Set Point

                // The PID terms use fixed formats: proportional band with two decimals, integral
                // and derivative times with one, derivative gain and ARW with the default
                // ToString. For example, an integral time of 120 is written "Integral Time 120.0".
                mnemonicList.AddMnemonic(new Mnemonic(
                    this.GetStartPosition(0), string.Empty, "Proportional Band " + controlSetting.ProportionalBand.ToString("0.00"))); // Proportional Band
                mnemonicList.AddMnemonic(new Mnemonic(
                    this.GetStartPosition(0), string.Empty, "Integral Time " + controlSetting.IntegralTime.ToString("0.0"))); // Integral Time
                mnemonicList.AddMnemonic(new Mnemonic(
                    this.GetStartPosition(0), string.Empty, "Derivative Time " + controlSetting.DerivativeTime.ToString("0.0"))); // Derivative Time
                mnemonicList.AddMnemonic(new Mnemonic(
                    this.GetStartPosition(0), string.Empty, "Derivative Gain " + controlSetting.DerivativeGain.ToString())); // Derivative Gain
                mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, "ARW " + controlSetting.AntiRestWindup.ToString())); // ARW

                IMnemonic mnemonicATB = null;
                if (controlSetting.IsSPATBiasDecimal == true)
                {
                    mnemonicATB = new Mnemonic(this.GetStartPosition(0), string.Empty, "AT Bias " + ((Convert.ToDouble(controlSetting.AtsBias) * 0.1D).ToString("0.0")));
                }
                else
                {
                    mnemonicATB = new Mnemonic(this.GetStartPosition(0), string.Empty, "AT Bias " + controlSetting.AtsBias.ToString());
                }
                mnemonicList.AddMnemonic(mnemonicATB); // ATB

                IMnemonic mnemonicManipulatedVariable = null;
                // A local copy is shifted, so the +10000 in Percentage mode never writes back into
                // the output settings.
                int upperLimit = outputSetting.UpperLimit;
                string upperLimitStr = string.Empty, lowerLimitStr = string.Empty;
                // Values other than 0, 1 and 2 match no case and leave both limit strings empty.
                switch (outputSetting.ManipulatedVariableLimit)
                {
                    case 2:
                        {
                            // Percentage mode shifts the upper limit by 10000. For example, 50 is
                            // written as 10050.
                            upperLimit += 10000;
                            upperLimitStr = upperLimit.ToString();
                            lowerLimitStr = outputSetting.LowerLimit.ToString();
                            break;
                        }
                    case 0:
                        {
                            // When limiting is disabled, both limits are written as "-".
                            upperLimitStr = lowerLimitStr = "-";
                            break;
                        }
                    case 1:
                        {
                            upperLimitStr = upperLimit.ToString();
                            lowerLimitStr = outputSetting.LowerLimit.ToString();
                            break;
                        }
                }

                mnemonicManipulatedVariable = new Mnemonic(this.GetStartPosition(0), string.Empty, "MV Upper Limit " + upperLimitStr); // MVUpperLimit
                mnemonicList.AddMnemonic(mnemonicManipulatedVariable);
                mnemonicManipulatedVariable = new Mnemonic(this.GetStartPosition(0), string.Empty, "MV Lower Limit " + lowerLimitStr); // MVLowerLimit
                mnemonicList.AddMnemonic(mnemonicManipulatedVariable);
                // The rate of change uses the default ToString, and the manual MV uses two
                // decimals, so 50 gives "Manual MV 50.00".
                mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, "MV Rate Of Change " + outputSetting.OutputMVRateOfChange.ToString())); // MVRateOfChange
                mnemonic = new Mnemonic(
                    this.GetStartPosition(0), string.Empty, "Manual MV " + outputSetting.ManualModeOutputMV.ToString("0.00"));
                // Manual MV is set to 6 bytes and Control Period to 2, with the two fixed MV lines
                // between them at 0.
                mnemonic.MachineCodeBytes = 6;
                mnemonicList.AddMnemonic(mnemonic); // Manual Mode Output MV
                // MV % and MV Analog are fixed 0 lines and carry no bytes of their own.
                mnemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, "MV % 0");
                mnemonic.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(mnemonic);
                mnemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, "MV Analog 0");
                mnemonic.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(mnemonic);
                // The offset is concatenated directly, so it takes the default string form of its
                // type with no fixed decimals.
                mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, "Proportional Band Offset " + outputSetting.ProportionalBandOffset));
                mnemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, "Control Period " + outputSetting.ControlPeriod.ToString("0.0"));
                mnemonic.MachineCodeBytes = 2;
                mnemonicList.AddMnemonic(mnemonic);

                // Alarms
                int alarmCounter = 3;
                // Numbering starts at 3 because alarms 1 and 2 are the high and low alarms written
                // above.
                for (int alarmIndex = 0; alarmIndex < inputSetting.PIDTouchAlarmSettingsList.Count; alarmIndex++)
                {
                    // Each entry writes four lines in order: the type label, the alarm value, the
                    // hysteresis and the delay, each set to 2 bytes. For example, two entries
                    // write "Alarm 3 ..." and its three values, then "Alarm 4 ..." and its three
                    // values, eight lines in all. After the loop the last line written is resized:
                    // with entries it is the last delay line, whose 2 becomes 10.
                    string alarmType = string.Empty;

                    alarmType = GetAlarmType(inputSetting.PIDTouchAlarmSettingsList[alarmIndex]);

                    IMnemonic addressMinitor = new Mnemonic(this.GetStartPosition(0), string.Empty, "Alarm " + alarmCounter.ToString() + " " + alarmType);
                    addressMinitor.MachineCodeBytes = 2;
                    mnemonicList.AddMnemonic(addressMinitor);

                    // Alarm values follow IsAlarmValueDecimal, while hysteresis follows its own
                    // IsHysteresisDecimal flag; the delay is never scaled. A value of 35 with the
                    // flag set is written "3.5".
                    if (inputSetting.IsAlarmValueDecimal == true)
                    {
                        addressMinitor = new Mnemonic(
                        this.GetStartPosition(0), string.Empty, (Convert.ToDecimal(inputSetting.PIDTouchAlarmSettingsList[alarmIndex].PIDTouchAlarmValue) * 0.1M).ToString("0.0"));
                    }
                    else
                    {
                        addressMinitor = new Mnemonic(
                            this.GetStartPosition(0), string.Empty, inputSetting.PIDTouchAlarmSettingsList[alarmIndex].PIDTouchAlarmValue.ToString());
                    }
                    addressMinitor.MachineCodeBytes = 2;
                    mnemonicList.AddMnemonic(addressMinitor);

                    if (inputSetting.IsHysteresisDecimal == true)
                    {
                        addressMinitor = new Mnemonic(
                        this.GetStartPosition(0), string.Empty, (Convert.ToDecimal(inputSetting.PIDTouchAlarmSettingsList[alarmIndex].PIDTouchHysteresis) * 0.1M).ToString("0.0"));
                    }
                    else
                    {
                        addressMinitor = new Mnemonic(
                            this.GetStartPosition(0), string.Empty, inputSetting.PIDTouchAlarmSettingsList[alarmIndex].PIDTouchHysteresis.ToString());
                    }
                    addressMinitor.MachineCodeBytes = 2;
                    mnemonicList.AddMnemonic(addressMinitor);

                    addressMinitor = new Mnemonic(
                        this.GetStartPosition(0), string.Empty, inputSetting.PIDTouchAlarmSettingsList[alarmIndex].PIDTouchDelay.ToString());
                    addressMinitor.MachineCodeBytes = 2;
                    mnemonicList.AddMnemonic(addressMinitor);
                    alarmCounter++;
                }
                // This resizes the last line written. With an empty alarm list, that line is the
                // Control Period line.
                mnemonicList.GetMnemonic(mnemonicList.GetMnemonicCount() - 1).MachineCodeBytes = 10;
            }
        }

        /// <summary>
        /// Writes the layout used when the global PLC type passes IsFC6A, IsFT2ATouch or IsFT1J. It
        /// keeps the line order and value rules of AppendMnemonicsForInputSettingTab, and adds a
        /// node line and a module type line after both the analog input and analog output lines,
        /// plus an output data type line after the output type. As there, only inputSetting is
        /// checked for null, and the list is closed by resizing its last line.
        /// </summary>
        private void AppendMnemonicsForInputSettingTabForFC6APIDAInstruction(IMnemonicList mnemonicList)
        {
            // Input Setting
            PIDTouchInputSetting inputSetting = (RungElementConfiguration as PIDTouchSettings).PIDTouchInputSettings;
            PIDTouchControlSetting controlSetting = (RungElementConfiguration as PIDTouchSettings).PIDTouchControlSettingss;
            PIDTouchOutputSetting outputSetting = (RungElementConfiguration as PIDTouchSettings).PIDTouchOutputSettingss;

            if (inputSetting != null)
            {
                string analogTypeString = string.Empty;
                if (inputSetting.AnalogInput)
                {
                    analogTypeString = "Analog";
                }
                else
                {
                    analogTypeString = "Data Register";
                }

                IMnemonic mnemonicInputType = new Mnemonic(
                    this.GetStartPosition(0), string.Empty, "Input " + analogTypeString);
                mnemonicInputType.MachineCodeBytes = 1;
                mnemonicList.AddMnemonic(mnemonicInputType);

                string dataType = string.Empty;
                if (inputSetting.DataRregister)
                {
                    switch (inputSetting.DataType)
                    {
                        case (int)EnumWorkDataTypeForAnalogExpansionModule.Integer:
                            {
                                dataType = "Integer";
                                break;
                            }
                        case (int)EnumWorkDataTypeForAnalogExpansionModule.Work:
                            {
                                dataType = "Word";
                                break;
                            }
                    }
                }
                else
                {
                    switch (inputSetting.DataTypeForPV)
                    {
                        case (int)EnumWorkDataTypeForAnalogExpansionModule.Integer:
                            {
                                dataType = "Integer";
                                break;
                            }
                        case (int)EnumWorkDataTypeForAnalogExpansionModule.Work:
                            {
                                dataType = "Word";
                                break;
                            }
                    }
                }

                IMnemonic mnemonicDataType = new Mnemonic(this.GetStartPosition(0), string.Empty, dataType);
                mnemonicDataType.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(mnemonicDataType);

                // Analog Input
                string strValue = "-";
                if (inputSetting.AnalogInput)
                {
                    strValue = inputSetting.CmbAnalogInput.ToString();
                }
                IMnemonic mnemonicAnalogInput = new Mnemonic(this.GetStartPosition(0), string.Empty, strValue.ToString()); // Analog Input
                mnemonicAnalogInput.MachineCodeBytes = 1;
                mnemonicList.AddMnemonic(mnemonicAnalogInput);

                // The node number is written as given, for example "Node 2", on a 1-byte line.
                string strNode = "Node " + inputSetting.NodeNumberForInput;
                IMnemonic mnemonicNodeNoInput = new Mnemonic(this.GetStartPosition(0), string.Empty, strNode);
                mnemonicNodeNoInput.MachineCodeBytes = 1;
                mnemonicList.AddMnemonic(mnemonicNodeNoInput);

                string moduleTypeInput = string.Empty;
                // "CPU / HMI Module" is written only for that module type on node 0. Every other
                // case is written as an expansion module number.
                if (inputSetting.ModuleTypeForInputTab == (int)EnumModuleTypesOfAnalogInputForPIDs.CPUorHMIModule && inputSetting.NodeNumberForInput == 0)
                {
                    moduleTypeInput =  "CPU / HMI Module";
                }
                else
                {
                    // The raw ModuleTypeForInputTab value is written, so a CPUorHMIModule code on
                    // a node other than 0 also appears as "Expansion Module" followed by that
                    // code.
                    moduleTypeInput = "Expansion Module " + inputSetting.ModuleTypeForInputTab.ToString();
                }
                IMnemonic mnemonicModuleTypeInput = new Mnemonic(this.GetStartPosition(0), string.Empty, moduleTypeInput);
                mnemonicModuleTypeInput.MachineCodeBytes = 1;
                mnemonicList.AddMnemonic(mnemonicModuleTypeInput);

                analogTypeString = string.Empty;
                if (outputSetting.AnalogOutput)
                {
                    analogTypeString = "Analog";
                }
                else
                {
                    analogTypeString = "Data Register";
                }

                IMnemonic mnemonicOutputType = new Mnemonic(
                    this.GetStartPosition(0), string.Empty, "Output " + analogTypeString);
                mnemonicOutputType.MachineCodeBytes = 1;
                mnemonicList.AddMnemonic(mnemonicOutputType);

                string dataTypeOut = string.Empty;

                // Both branches map DataTypeForOutput the same way.
                if (outputSetting.DataRregisterOutput)
                {
                    switch (outputSetting.DataTypeForOutput)
                    {
                        case (int)EnumWorkDataTypeForAnalogExpansionModule.Integer:
                            {
                                dataTypeOut = "Integer";
                                break;
                            }
                        case (int)EnumWorkDataTypeForAnalogExpansionModule.Work:
                            {
                                dataTypeOut = "Word";
                                break;
                            }
                    }
                }
                else
                {
                    switch (outputSetting.DataTypeForOutput)
                    {
                        case (int)EnumWorkDataTypeForAnalogExpansionModule.Integer:
                            {
                                dataTypeOut = "Integer";
                                break;
                            }
                        case (int)EnumWorkDataTypeForAnalogExpansionModule.Work:
                            {
                                dataTypeOut = "Word";
                                break;
                            }
                    }
                }

                // A DataTypeForOutput value matching neither case leaves this line empty; like the
                // input data type line, it carries no bytes.
                IMnemonic mnemonicDataTypeOut = new Mnemonic(this.GetStartPosition(0), string.Empty, dataTypeOut);
                mnemonicDataTypeOut.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(mnemonicDataTypeOut);

                string ManipulatedVariableLimitString = string.Empty;
                if (outputSetting.ManipulatedVariableLimit == 0)
                {
                    ManipulatedVariableLimitString = "Disable";
                }
                else if (outputSetting.ManipulatedVariableLimit == 1)
                {
                    ManipulatedVariableLimitString = "Limit";
                }
                else
                {
                    ManipulatedVariableLimitString = "Percentage";
                }
                IMnemonic mnemonic = new Mnemonic(
                    this.GetStartPosition(0), string.Empty, ManipulatedVariableLimitString); //Limit/Disable
                mnemonic.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(mnemonic);

                string controlActionStr = controlSetting.ControlAction == 0 ? "Reverse" : "Direct";
                mnemonic = new Mnemonic(
                    this.GetStartPosition(0), string.Empty, controlActionStr); //Reverse/Direct
                mnemonic.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(mnemonic);

                // Analog Output
                string strOutput = "-";
                if (outputSetting.AnalogOutput)
                {
                    strOutput = outputSetting.CmbAnalogOutput.ToString();
                }
                mnemonic = new Mnemonic(
                    this.GetStartPosition(0), string.Empty, strOutput); // Analog Output
                mnemonic.MachineCodeBytes = 1;
                mnemonicList.AddMnemonic(mnemonic);

                // The output node and module lines mirror the input ones, reading
                // NodeNumberForOutput and ModuleTypeForOutput, each on a 1-byte line.
                string strNodeOut = "Node " + outputSetting.NodeNumberForOutput;
                IMnemonic mnemonicNodeNoOut = new Mnemonic(this.GetStartPosition(0), string.Empty, strNodeOut);
                mnemonicNodeNoOut.MachineCodeBytes = 1;
                mnemonicList.AddMnemonic(mnemonicNodeNoOut);

                string moduleTypeInputOut = string.Empty;
                // The CPU / HMI text needs both the CPUorHMIModule code and node 0, as for the
                // input; any other pair writes "Expansion Module " and the raw code.
                if (outputSetting.ModuleTypeForOutput == (int)EnumModuleTypesOfAnalogOutputForPIDs.CPUorHMIModule && outputSetting.NodeNumberForOutput == 0)
                {
                    moduleTypeInputOut = "CPU / HMI Module";
                }
                else
                {
                    moduleTypeInputOut = "Expansion Module " + outputSetting.ModuleTypeForOutput.ToString();
                }
                IMnemonic mnemonicModuleTypeOut = new Mnemonic(this.GetStartPosition(0), string.Empty, moduleTypeInputOut);
                mnemonicModuleTypeOut.MachineCodeBytes = 1;
                mnemonicList.AddMnemonic(mnemonicModuleTypeOut);

                // From here to the end of the method the lines match the other layout: PV and
                // output ranges, status lines, alarms, PID terms, MV limits and the alarm loop,
                // with the same flags and formats.
                int tempVariablemin = 0, tempVariablemax = 0;
                if (!inputSetting.AnalogInput)
                {
                    tempVariablemax = inputSetting.MaxValue;
                    tempVariablemin = inputSetting.MinValue;
                }
                else
                {
                    tempVariablemax = inputSetting.MaxValuePV;
                    tempVariablemin = inputSetting.MinValuePV;
                }
                string controlmaxdata = tempVariablemax.ToString();
                string controlmindata = tempVariablemin.ToString();
                // Same decimal rule as in the other layout; for example, a PV max of 1000 with the
                // flag set is written "100.0" with a "." separator.
                if (inputSetting.IsAlarmValueDecimal == true)
                {
                    controlmaxdata = (tempVariablemax * 0.1).ToString();
                    controlmindata = (tempVariablemin * 0.1).ToString();
                    string val = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                    controlmaxdata = controlmaxdata.Contains(val) ? controlmaxdata : string.Format("{0}" + val + "0", controlmaxdata);
                    controlmindata = controlmindata.Contains(val) ? controlmindata : string.Format("{0}" + val + "0", controlmindata);
                }

                mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, controlmaxdata));
                mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, controlmindata));

                tempVariablemin = 0;
                tempVariablemax = 0;
                if (!outputSetting.AnalogOutput)
                {
                    tempVariablemax = outputSetting.MaxValueOutput;
                    tempVariablemin = outputSetting.MinValueOutput;
                }
                else
                {
                    tempVariablemax = outputSetting.MaxValueMV;
                    tempVariablemin = outputSetting.MinValueMV;
                }
                mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, tempVariablemax.ToString()));
                IMnemonic outputMonemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, tempVariablemin.ToString());
                outputMonemonic.MachineCodeBytes = 8;
                mnemonicList.AddMnemonic(outputMonemonic);
                outputMonemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, "PV 0");
                outputMonemonic.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(outputMonemonic);
                outputMonemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, "MV 0");
                outputMonemonic.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(outputMonemonic);
                outputMonemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, "Operating Status 0");
                outputMonemonic.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(outputMonemonic);

                string highAlarmValue = inputSetting.HighAlarmValue.ToString();
                string lowAlarmValue = inputSetting.LowAlarmValue.ToString();

                if (inputSetting.IsAlarmValueDecimal == true)
                {
                    highAlarmValue = (Convert.ToDecimal(inputSetting.HighAlarmValue) * 0.1M).ToString("0.0");
                    lowAlarmValue = (Convert.ToDecimal(inputSetting.LowAlarmValue) * 0.1M).ToString("0.0");
                }

                mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, "Alarm 1 " + highAlarmValue)); // HighALarm
                mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, "Alarm 2 " + lowAlarmValue)); // LowAlarm
                inputSetting.SamplingPeriod.ToString("0.00");
                mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, "Sampling Period " + inputSetting.SamplingPeriod.ToString("0.00"))); // Sampling Period
                IMnemonic mnemonicPIDMode = null;
                string pidModeString = string.Empty;
                switch (controlSetting.ControlMode)
                {
                    case 0:
                        {
                            pidModeString = "PID"; break;
                        }
                    case 1:
                        {
                            pidModeString = "P"; break;
                        }
                    case 2:
                        {
                            pidModeString = "PI"; break;
                        }
                    case 3:
                        {
                            pidModeString = "PD"; break;
                        }
                }
                mnemonicPIDMode = new Mnemonic(this.GetStartPosition(0), string.Empty, "Control Mode " + pidModeString);

                mnemonicList.AddMnemonic(mnemonicPIDMode); // PID Mode
                IMnemonic mnemonicSP = null;
                if (controlSetting.IsSPATBiasDecimal == true)
                {
                    mnemonicSP = new Mnemonic(this.GetStartPosition(0), string.Empty, "SP " + ((Convert.ToDouble(controlSetting.SetPoint) * 0.1D).ToString("0.0")));
                }
                else
                {
                    mnemonicSP = new Mnemonic(
                        this.GetStartPosition(0), string.Empty, "SP " + controlSetting.SetPoint.ToString());
                }

                mnemonicList.AddMnemonic(mnemonicSP); // Set Point

                mnemonicList.AddMnemonic(new Mnemonic(
                    this.GetStartPosition(0), string.Empty, "Proportional Band " + controlSetting.ProportionalBand.ToString("0.00"))); // Proportional Band
                mnemonicList.AddMnemonic(new Mnemonic(
                    this.GetStartPosition(0), string.Empty, "Integral Time " + controlSetting.IntegralTime.ToString("0.0"))); // Integral Time
                mnemonicList.AddMnemonic(new Mnemonic(
                    this.GetStartPosition(0), string.Empty, "Derivative Time " + controlSetting.DerivativeTime.ToString("0.0"))); // Derivative Time
                mnemonicList.AddMnemonic(new Mnemonic(
                    this.GetStartPosition(0), string.Empty, "Derivative Gain " + controlSetting.DerivativeGain.ToString())); // Derivative Gain
                mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, "ARW " + controlSetting.AntiRestWindup.ToString())); // ARW

                IMnemonic mnemonicATB = null;
                if (controlSetting.IsSPATBiasDecimal == true)
                {
                    mnemonicATB = new Mnemonic(this.GetStartPosition(0), string.Empty, "AT Bias " + ((Convert.ToDouble(controlSetting.AtsBias) * 0.1D).ToString("0.0")));
                }
                else
                {
                    mnemonicATB = new Mnemonic(this.GetStartPosition(0), string.Empty, "AT Bias " + controlSetting.AtsBias.ToString());
                }
                mnemonicList.AddMnemonic(mnemonicATB); 

                IMnemonic mnemonicManipulatedVariable = null;
                int upperLimit = outputSetting.UpperLimit;
                string upperLimitStr = string.Empty, lowerLimitStr = string.Empty;
                switch (outputSetting.ManipulatedVariableLimit)
                {
                    case 2:
                        {
                            upperLimit += 10000;
                            upperLimitStr = upperLimit.ToString();
                            lowerLimitStr = outputSetting.LowerLimit.ToString();
                            break;
                        }
                    case 0:
                        {
                            upperLimitStr = lowerLimitStr = "-";
                            break;
                        }
                    case 1:
                        {
                            upperLimitStr = upperLimit.ToString();
                            lowerLimitStr = outputSetting.LowerLimit.ToString();
                            break;
                        }
                }

                mnemonicManipulatedVariable = new Mnemonic(this.GetStartPosition(0), string.Empty, "MV Upper Limit " + upperLimitStr); // MVUpperLimit
                mnemonicList.AddMnemonic(mnemonicManipulatedVariable);
                mnemonicManipulatedVariable = new Mnemonic(this.GetStartPosition(0), string.Empty, "MV Lower Limit " + lowerLimitStr); // MVLowerLimit
                mnemonicList.AddMnemonic(mnemonicManipulatedVariable);
                mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, "MV Rate Of Change " + outputSetting.OutputMVRateOfChange.ToString())); // MVRateOfChange
                mnemonic = new Mnemonic(
                    this.GetStartPosition(0), string.Empty, "Manual MV " + outputSetting.ManualModeOutputMV.ToString("0.00"));
                mnemonic.MachineCodeBytes = 6;
                mnemonicList.AddMnemonic(mnemonic); // Manual Mode Output MV
                mnemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, "MV % 0");
                mnemonic.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(mnemonic);
                mnemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, "MV Analog 0");
                mnemonic.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(mnemonic);
                mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, "Proportional Band Offset " + outputSetting.ProportionalBandOffset));
                mnemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, "Control Period " + outputSetting.ControlPeriod.ToString("0.0"));
                mnemonic.MachineCodeBytes = 2;
                mnemonicList.AddMnemonic(mnemonic);
                // Alarms
                int alarmCounter = 3;
                // The alarm loop matches the other layout: numbering starts at 3, and each entry
                // writes four 2-byte lines.
                for (int alarmIndex = 0; alarmIndex < inputSetting.PIDTouchAlarmSettingsList.Count; alarmIndex++)
                {
                    string alarmType = string.Empty;

                    alarmType = GetAlarmType(inputSetting.PIDTouchAlarmSettingsList[alarmIndex]);

                    IMnemonic addressMinitor = new Mnemonic(this.GetStartPosition(0), string.Empty, "Alarm " + alarmCounter.ToString() + " " + alarmType);
                    addressMinitor.MachineCodeBytes = 2;
                    mnemonicList.AddMnemonic(addressMinitor);

                    if (inputSetting.IsAlarmValueDecimal == true)
                    {
                        addressMinitor = new Mnemonic(
                        this.GetStartPosition(0), string.Empty, (Convert.ToDecimal(inputSetting.PIDTouchAlarmSettingsList[alarmIndex].PIDTouchAlarmValue) * 0.1M).ToString("0.0"));
                    }
                    else
                    {
                        addressMinitor = new Mnemonic(
                            this.GetStartPosition(0), string.Empty, inputSetting.PIDTouchAlarmSettingsList[alarmIndex].PIDTouchAlarmValue.ToString());
                    }
                    addressMinitor.MachineCodeBytes = 2;
                    mnemonicList.AddMnemonic(addressMinitor);

                    if (inputSetting.IsHysteresisDecimal == true)
                    {
                        addressMinitor = new Mnemonic(
                        this.GetStartPosition(0), string.Empty, (Convert.ToDecimal(inputSetting.PIDTouchAlarmSettingsList[alarmIndex].PIDTouchHysteresis) * 0.1M).ToString("0.0"));
                    }
                    else
                    {
                        addressMinitor = new Mnemonic(
                            this.GetStartPosition(0), string.Empty, inputSetting.PIDTouchAlarmSettingsList[alarmIndex].PIDTouchHysteresis.ToString());
                    }
                    addressMinitor.MachineCodeBytes = 2;
                    mnemonicList.AddMnemonic(addressMinitor);

                    addressMinitor = new Mnemonic(
                        this.GetStartPosition(0), string.Empty, inputSetting.PIDTouchAlarmSettingsList[alarmIndex].PIDTouchDelay.ToString());
                    addressMinitor.MachineCodeBytes = 2;
                    mnemonicList.AddMnemonic(addressMinitor);
                    alarmCounter++;
                }
                // The FC6A layout closes with 6 bytes instead of 10. With an empty alarm list this
                // resizes the Control Period line.
                mnemonicList.GetMnemonic(mnemonicList.GetMnemonicCount() - 1).MachineCodeBytes = 6;
            }
        }

        /// <summary>
        /// Alarm type codes 0 to 9 map to display text. Any other code shows as "No".
        /// </summary>
        private string GetAlarmType(PIDTouchAlarmSettings alarmSettingData)
        {
            string alarmType = string.Empty;
            // Code 0 and any unknown code both give "No", so the text alone cannot tell them
            // apart.
            switch (alarmSettingData.PIDTouchAlarmType)
            {
                case 0: alarmType = "No"; break;
                case 1: alarmType = "Upper Limit"; break;
                case 2: alarmType = "Lower Limit"; break;
                case 3: alarmType = "Upper/Lower Limits"; break;
                case 4: alarmType = "Upper/Lower Limits Range"; break;
                case 5: alarmType = "Process High"; break;
                case 6: alarmType = "Process Low"; break;
                case 7: alarmType = "Upper Limit Standby"; break;
                case 8: alarmType = "Lower Limit Standby"; break;
                case 9: alarmType = "Upper/Lower Limits Standby"; break;

                default: alarmType = "No"; break;
            }
            return alarmType;
        }

        /// <summary>
        /// Each cartridge model name maps to the analog direction it serves. Unknown names give
        /// None, so the availability checks fail.
        /// </summary>
        private static EnumAnalogType GetAnalogTypeForCartridge(string analogCartridgeName)
        {
            switch (analogCartridgeName)
            {
                case "FC6A-PJ2A":
                case "FC6A-PJ2CP":
                    return EnumAnalogType.AnalogInput;

                case "FC6A-PK2AV":
                case "FC6A-PK2AW":
                    return EnumAnalogType.AnalogOutput;
            }

            // An empty name, which GetFC6AAnalogCartridgeTypeString returns when it finds no
            // cartridge, falls through to None.
            return EnumAnalogType.None;
        }

        /// <summary>
        /// Reports whether analog input aioIndex exists. slotNumber only chooses between the
        /// built-in test (0) and the expansion test; index is the module index used to count that
        /// module's channels. GetAnalogInputParametersFromFAS calls this before it reads any
        /// parameter bytes.
        /// </summary>
        private static bool IsAIAvailable(ILadder ladder, int slotNumber, AIO_INDEX aioIndex, int index)
        {
            bool isAIAvailable;
            // Slot 0 means built-in I/O. The first address range is always available. The second
            // range is available only if the cartridge at that position is an input type.
            if (slotNumber == 0)
            {
                // Both range lists come from the PLC-type-dependent singleton, so they follow the
                // current PLC type.
                List<int> analogLocation1 = PLCTypeDependentFunctionality.Instance.GetAnalogInputAddressRange(EnumModuleTypesOfAnalogInputForPIDs.CPUBuiltIn);
                List<int> analogLocation2 = PLCTypeDependentFunctionality.Instance.GetAnalogInputAddressRange(EnumModuleTypesOfAnalogInputForPIDs.Cartridge);

                // The built-in range is tested first, so an index present in both lists counts as
                // available without looking at any cartridge.
                if (analogLocation1.Contains((int)aioIndex))
                {
                    isAIAvailable = true;
                }
                else if (analogLocation2.Contains((int)aioIndex))
                {
                    // The cartridge model at that position must map to AnalogInput; an output
                    // cartridge or an empty position makes the channel unavailable.
                    isAIAvailable = (GetAnalogTypeForCartridge(GetFC6AAnalogCartridgeTypeString(EnumAnalogType.AnalogInput, ladder, aioIndex)) == EnumAnalogType.AnalogInput);
                }
                else
                {
                    isAIAvailable = false;
                }
            }
            else
            {
                // On an expansion module, a channel exists only if its index is below the module's
                // input channel count.
                isAIAvailable = ((int)aioIndex) < GetNumberOfInputChannels(ladder.GetPlc().GetFunctionAreaSettings(), index);
            }
            return isAIAvailable;
        }

        /// <summary>
        /// The slotNumber that this class's callers pass here is the module index from
        /// GetExpansionModuleTotalNoEx, not the raw slot.
        /// </summary>
        private static int GetNumberOfInputChannels(IFunctionAreaSettings functionAreaSettings, int slotNumber)
        {
            return FC6AAnalogIOModule.GetNoOfInputChannelsForCurrentModule(GetModuleTypeString(functionAreaSettings, slotNumber));
        }

        /// <summary>
        /// Output counterpart of IsAIAvailable, called by GetAnalogOutputParametersFromFAS with the
        /// same kind of arguments.
        /// </summary>
        private static bool IsAQAvailable(ILadder ladder, int slotNumber, AIO_INDEX aioIndex, int index)
        {
            bool isAQAvailable;
            // Slot 0 follows the same rule as the input check, using output address ranges and
            // output cartridges.
            if (slotNumber == 0)
            {
                List<int> analogLocation1 = PLCTypeDependentFunctionality.Instance.GetAnalogOutputAddressRange(EnumModuleTypesOfAnalogOutputForPIDs.CPUBuiltIn);
                List<int> analogLocation2 = PLCTypeDependentFunctionality.Instance.GetAnalogOutputAddressRange(EnumModuleTypesOfAnalogOutputForPIDs.Cartridge);

                if (analogLocation1.Contains((int)aioIndex))
                {
                    isAQAvailable = true;
                }
                else if (analogLocation2.Contains((int)aioIndex))
                {
                    // An input cartridge at that position makes the output unavailable, just as an
                    // output cartridge does for IsAIAvailable.
                    isAQAvailable = (GetAnalogTypeForCartridge(GetFC6AAnalogCartridgeTypeString(EnumAnalogType.AnalogOutput, ladder, aioIndex)) == EnumAnalogType.AnalogOutput);
                }
                else
                {
                    isAQAvailable = false;
                }
            }
            else
            {
                // On an expansion module, a channel exists only if its index is below the module's
                // output channel count.
                isAQAvailable = ((int)aioIndex) < GetNumberOfOutputChannels(ladder.GetPlc().GetFunctionAreaSettings(), index);
            }
            return isAQAvailable;
        }

        /// <summary>
        /// Like GetNumberOfInputChannels, it decodes the module type string and asks for that
        /// module's output channel count.
        /// </summary>
        private static int GetNumberOfOutputChannels(IFunctionAreaSettings functionAreaSettings, int slotNumber)
        {
            return FC6AAnalogIOModule.GetNoOfOutputChannelsForCurrentModule(GetModuleTypeString(functionAreaSettings, slotNumber));
        }

        /// <summary>
        /// Builds the module type string that the channel count lookups and
        /// GetFC6AExpansionAnalogModuleParameters rely on. The terminal type is looked up from the
        /// decoded module type and the same slot, and both feed the final string.
        /// </summary>
        private static string GetModuleTypeString(IFunctionAreaSettings functionAreaSettings, int slotNumber)
        {
            // Byte 0 of the slot's expansion data holds the module type code.
            FC6AExpansionModuleType moduleType = (FC6AExpansionModuleType)Convert.ToInt32(((FAS_FC6A)functionAreaSettings).GetExpansionModuleDataFromFAS(slotNumber)[0]);
            FC6AExpansionModuleTerminalType terminalType = ((FAS_FC6A)functionAreaSettings).GetExpansionModuleTerminalType(moduleType, slotNumber);
            return FC6AExpansionModulesInfo.SetExpansionModuleTypeForAnalogPIDModule(moduleType, terminalType);
        }

        /// <summary>
        /// Returns the model string of the cartridge serving channel aioIndex, or an empty string
        /// when there is none. type matters only for IsFT2ATouch and IsFT1J, where it picks the
        /// input or output built-in range; other controllers map by index alone.
        /// </summary>
        private static string GetFC6AAnalogCartridgeTypeString(EnumAnalogType type, ILadder ladder, AIO_INDEX aioIndex)
        {
            IFC6AExpansionModule fc6aExpansionModule = null;

            if (GlobalFunctions.IsFT2ATouch(GlobalFunctions.PLCType) || GlobalFunctions.IsFT1J(GlobalFunctions.PLCType))
            {
                // A type other than input or output leaves this list empty, so no index matches
                // and the result is an empty string.
                List<int> analogIO = new List<int>();
                if (type == EnumAnalogType.AnalogInput)
                {
                    analogIO = PLCTypeDependentFunctionality.Instance.GetAnalogInputAddressRange(EnumAnalogIOLocation.BuiltIn);
                }
                else if (type == EnumAnalogType.AnalogOutput)
                {
                    analogIO = PLCTypeDependentFunctionality.Instance.GetAnalogOutputAddressRange(EnumAnalogIOLocation.BuiltIn);
                }

                if (analogIO.Contains((int)aioIndex))
                {
                    // Each cartridge carries two channels, so the offset into the built-in range
                    // is halved to find its list position. For example, if the range starts at 2,
                    // aioIndex 5 maps to (5 - 2) / 2 = 1, the second cartridge.
                    int slotIndex = ((int)aioIndex - analogIO[0]) / 2;
                    // An index past the cartridge list leaves no module, and an empty string is
                    // returned.
                    if (slotIndex >= 0 && slotIndex < ladder.FC6AExpansionModulesInfo.FC6AAnalogCartridgeList.Count)
                    {
                        fc6aExpansionModule = ladder.FC6AExpansionModulesInfo.FC6AAnalogCartridgeList[slotIndex];
                    }
                }
            }
            else
            {
                // On other controllers AIO_0/1 have no cartridge. Each later pair maps to
                // cartridge list entries 0, 1 and 2 in turn.
                switch (aioIndex)
                {
                    case AIO_INDEX.AIO_0:
                    case AIO_INDEX.AIO_1:
                        {
                            break;
                        }
                    case AIO_INDEX.AIO_2:
                    case AIO_INDEX.AIO_3:
                        {
                            // The cartridge list is indexed here without a count check, so it must
                            // already hold the entry for the pair asked for.
                            fc6aExpansionModule = ladder.FC6AExpansionModulesInfo.FC6AAnalogCartridgeList[0];
                            break;
                        }
                    case AIO_INDEX.AIO_4:
                    case AIO_INDEX.AIO_5:
                        {
                            fc6aExpansionModule = ladder.FC6AExpansionModulesInfo.FC6AAnalogCartridgeList[1];
                            break;
                        }
                    case AIO_INDEX.AIO_6:
                    case AIO_INDEX.AIO_7:
                        {
                            fc6aExpansionModule = ladder.FC6AExpansionModulesInfo.FC6AAnalogCartridgeList[2];
                            break;
                        }
                }
            }
            // A null module gives an empty string, which GetAnalogTypeForCartridge maps to None.
            string analogType = string.Empty;
            if (fc6aExpansionModule != null)
            {
                analogType = fc6aExpansionModule.FC6AExpansionModuleType;
            }
            return analogType;
        }

        /// <summary>
        /// Fills the out values for a built-in or cartridge channel in two steps. First it picks
        /// the cartridge settings byte array covering aioIndex; then it reads min, max, signal type
        /// and data types, either from the settings object's per-channel fields (AIO_0 and AIO_1)
        /// or from that array through SetCHSettings. Every path assigns every out value; the
        /// default branches give zero min and max, an Empty data type and an empty signal type.
        /// </summary>
        private static void GetFC6AAnalogCartridgeParameters(EnumAnalogType analogType, IFunctionAreaSettings functionAreaSettings, AIO_INDEX aioIndex, out string aioSignalType, out EnumAnalogCartridgeDataType aioDataType, out int aioValueDataType, out int aioMin, out int aioMax)
        {
            byte[] arrAnalogCartridgeSettings = null;
            // On IsFT2ATouch and IsFT1J controllers the array is chosen by the offset into the
            // built-in range; an index outside that range leaves it null.
            if (GlobalFunctions.IsFT2ATouch(GlobalFunctions.PLCType) || GlobalFunctions.IsFT1J(GlobalFunctions.PLCType))
            {
                List<int> analogIO = new List<int>();
                if (analogType == EnumAnalogType.AnalogInput)
                {
                    analogIO = PLCTypeDependentFunctionality.Instance.GetAnalogInputAddressRange(EnumAnalogIOLocation.BuiltIn);
                }
                else if (analogType == EnumAnalogType.AnalogOutput)
                {
                    analogIO = PLCTypeDependentFunctionality.Instance.GetAnalogOutputAddressRange(EnumAnalogIOLocation.BuiltIn);
                }
                else
                {
                    // Only Input or Output may be passed for these controllers; anything else
                    // throws.
                    throw (new Exception("An unknown analog type is set."));
                }

                if (analogIO.Contains((int)aioIndex))
                {
                    // Only the first two cartridge positions exist here; a third position throws.
                    switch (((int)aioIndex - analogIO[0]) / 2)
                    {
                        case 0:
                            {
                                // For example, if the built-in range started at 4, AIO_4 and AIO_5
                                // would read AnalogCartridgesSettings1, and AIO_6 and AIO_7
                                // AnalogCartridgesSettings2.
                                arrAnalogCartridgeSettings = ((FAS)functionAreaSettings).AnalogCartridgesSettings1;
                                break;
                            }
                        case 1:
                            {
                                arrAnalogCartridgeSettings = ((FAS)functionAreaSettings).AnalogCartridgesSettings2;
                                break;
                            }
                        default:
                            {
                                throw (new Exception("An unknown slot-No is set."));
                            }
                    }
                }
            }
            else
            {
                // AIO_0/1 leave the settings array null. Those channels are read from the
                // MinForAI/MaxForAI fields instead.
                switch (aioIndex)
                {
                    case AIO_INDEX.AIO_2:
                    case AIO_INDEX.AIO_3:
                        {
                            arrAnalogCartridgeSettings = ((FAS)functionAreaSettings).AnalogCartridgesSettings1;
                            break;
                        }
                    case AIO_INDEX.AIO_4:
                    case AIO_INDEX.AIO_5:
                        {
                            arrAnalogCartridgeSettings = ((FAS)functionAreaSettings).AnalogCartridgesSettings2;
                            break;
                        }
                    case AIO_INDEX.AIO_6:
                    case AIO_INDEX.AIO_7:
                        {
                            arrAnalogCartridgeSettings = ((FAS)functionAreaSettings).AnalogCartridgesSettings3;
                            break;
                        }
                }
            }

            // Data type and signal type are preset so the default branches return Empty and an
            // empty string; min, max and value data type are set in every case, as out parameters
            // require.
            aioDataType = EnumAnalogCartridgeDataType.Empty;
            aioSignalType = string.Empty;
            if (GlobalFunctions.IsFT2ATouch(GlobalFunctions.PLCType))
            {
                if (analogType == EnumAnalogType.AnalogInput)
                {
                    switch (aioIndex)
                    {
                        case AIO_INDEX.AIO_0:
                            {
                                // BitConverter.ToInt16 reads the first two bytes as a signed
                                // 16-bit value in the machine's byte order; on a little-endian
                                // machine bytes 0x18, 0xFC give -1000.
                                aioMin = BitConverter.ToInt16(((FAS_FT2A_Touch)functionAreaSettings).MinForAI0, 0);
                                aioMax = BitConverter.ToInt16(((FAS_FT2A_Touch)functionAreaSettings).MaxForAI0, 0);
                                // The channel number passed to SetSignalType and SetDataType
                                // equals the AIO index, 0 to 3 in these cases.
                                aioSignalType = ((FAS_FT2A_Touch)functionAreaSettings).SetSignalType(0);
                                aioDataType = ((FAS_FT2A_Touch)functionAreaSettings).SetDataType(0);
                                // Channels read from these per-channel fields report value data
                                // type 0.
                                aioValueDataType = 0;
                                break;
                            }
                        case AIO_INDEX.AIO_1:
                            {
                                aioMin = BitConverter.ToInt16(((FAS_FT2A_Touch)functionAreaSettings).MinForAI1, 0);
                                aioMax = BitConverter.ToInt16(((FAS_FT2A_Touch)functionAreaSettings).MaxForAI1, 0);
                                aioSignalType = ((FAS_FT2A_Touch)functionAreaSettings).SetSignalType(1);
                                aioDataType = ((FAS_FT2A_Touch)functionAreaSettings).SetDataType(1);
                                aioValueDataType = 0;
                                break;
                            }

                        case AIO_INDEX.AIO_2:
                            {
                                aioMin = BitConverter.ToInt16(((FAS_FT2A_Touch)functionAreaSettings).MinForAI2, 0);
                                aioMax = BitConverter.ToInt16(((FAS_FT2A_Touch)functionAreaSettings).MaxForAI2, 0);
                                aioSignalType = ((FAS_FT2A_Touch)functionAreaSettings).SetSignalType(2);
                                aioDataType = ((FAS_FT2A_Touch)functionAreaSettings).SetDataType(2);
                                aioValueDataType = 0;
                                break;
                            }
                        case AIO_INDEX.AIO_3:
                            {
                                aioMin = BitConverter.ToInt16(((FAS_FT2A_Touch)functionAreaSettings).MinForAI3, 0);
                                aioMax = BitConverter.ToInt16(((FAS_FT2A_Touch)functionAreaSettings).MaxForAI3, 0);
                                aioSignalType = ((FAS_FT2A_Touch)functionAreaSettings).SetSignalType(3);
                                aioDataType = ((FAS_FT2A_Touch)functionAreaSettings).SetDataType(3);
                                aioValueDataType = 0;
                                break;
                            }
                        // On FT2A Touch inputs, AIO_4 and AIO_6 read channel index 2 of the
                        // cartridge settings.
                        case AIO_INDEX.AIO_4:
                        case AIO_INDEX.AIO_6:
                            {
                                // The array chosen in the first step is passed on; SetCHSettings
                                // reads the channel byte at index 2 or 3 and the matching min and
                                // max bytes.
                                SetCHSettings(2, ref aioDataType, ref aioSignalType, arrAnalogCartridgeSettings, out aioValueDataType, out aioMin, out aioMax);
                                break;
                            }
                        // AIO_5 and AIO_7 read channel index 3 of the cartridge settings.
                        case AIO_INDEX.AIO_5:
                        case AIO_INDEX.AIO_7:
                            {
                                SetCHSettings(3, ref aioDataType, ref aioSignalType, arrAnalogCartridgeSettings, out aioValueDataType, out aioMin, out aioMax);
                                break;
                            }
                        default:
                            {
                                aioMin = 0;
                                aioMax = 0;
                                aioValueDataType = 0;
                                break;
                            }
                    }
                }
                else
                {
                    // Outputs AIO_0 and AIO_1 read the AQ fields, and their signal and data types
                    // come from the AQ-specific methods given the index as an int.
                    switch (aioIndex)
                    {
                        case AIO_INDEX.AIO_0:
                            {
                                aioMin = BitConverter.ToInt16(((FAS_FT2A_Touch)functionAreaSettings).MinForAQ0, 0);
                                aioMax = BitConverter.ToInt16(((FAS_FT2A_Touch)functionAreaSettings).MaxForAQ0, 0);
                                aioSignalType = ((FAS_FT2A_Touch)functionAreaSettings).GetSignalTypeStringForAQn((int)aioIndex);
                                aioDataType = ((FAS_FT2A_Touch)functionAreaSettings).SetDataTypeForAQn((int)aioIndex);
                                aioValueDataType = 0;
                                break;
                            }
                        case AIO_INDEX.AIO_1:
                            {
                                aioMin = BitConverter.ToInt16(((FAS_FT2A_Touch)functionAreaSettings).MinForAQ1, 0);
                                aioMax = BitConverter.ToInt16(((FAS_FT2A_Touch)functionAreaSettings).MaxForAQ1, 0);
                                aioSignalType = ((FAS_FT2A_Touch)functionAreaSettings).GetSignalTypeStringForAQn((int)aioIndex);
                                aioDataType = ((FAS_FT2A_Touch)functionAreaSettings).SetDataTypeForAQn((int)aioIndex);
                                aioValueDataType = 0;
                                break;
                            }
                        // On outputs, AIO_2 and AIO_4 read channel index 2, and AIO_3 and AIO_5
                        // read channel index 3.
                        case AIO_INDEX.AIO_2:
                        case AIO_INDEX.AIO_4:
                            {
                                SetCHSettings(2, ref aioDataType, ref aioSignalType, arrAnalogCartridgeSettings, out aioValueDataType, out aioMin, out aioMax);
                                break;
                            }
                        case AIO_INDEX.AIO_3:
                        case AIO_INDEX.AIO_5:
                            {
                                SetCHSettings(3, ref aioDataType, ref aioSignalType, arrAnalogCartridgeSettings, out aioValueDataType, out aioMin, out aioMax);
                                break;
                            }
                        // AIO_6 and AIO_7 have no output case here and take the default zeros.
                        default:
                            {
                                aioMin = 0;
                                aioMax = 0;
                                aioValueDataType = 0;
                                break;
                            }
                    }
                }
            }
            else if (GlobalFunctions.IsFT1J(GlobalFunctions.PLCType))
            {
                if (analogType == EnumAnalogType.AnalogInput)
                {
                    // On IsFT1J inputs, AIO_2 and AIO_3 have no case and take the default zeros;
                    // AIO_4 to AIO_7 go through the cartridge settings.
                    switch (aioIndex)
                    {
                        case AIO_INDEX.AIO_0:
                            {
                                aioMin = BitConverter.ToInt16(((FAS_FT1J)functionAreaSettings).MinForAI0, 0);
                                aioMax = BitConverter.ToInt16(((FAS_FT1J)functionAreaSettings).MaxForAI0, 0);
                                aioSignalType = ((FAS_FT1J)functionAreaSettings).SetSignalType(0);
                                aioDataType = ((FAS_FT1J)functionAreaSettings).SetDataType(0);
                                aioValueDataType = 0;
                                break;
                            }
                        case AIO_INDEX.AIO_1:
                            {
                                aioMin = BitConverter.ToInt16(((FAS_FT1J)functionAreaSettings).MinForAI1, 0);
                                aioMax = BitConverter.ToInt16(((FAS_FT1J)functionAreaSettings).MaxForAI1, 0);
                                aioSignalType = ((FAS_FT1J)functionAreaSettings).SetSignalType(1);
                                aioDataType = ((FAS_FT1J)functionAreaSettings).SetDataType(1);
                                aioValueDataType = 0;
                                break;
                            }

                        case AIO_INDEX.AIO_4:
                        case AIO_INDEX.AIO_6:
                            {
                                SetCHSettings(2, ref aioDataType, ref aioSignalType, arrAnalogCartridgeSettings, out aioValueDataType, out aioMin, out aioMax);
                                break;
                            }
                        case AIO_INDEX.AIO_5:
                        case AIO_INDEX.AIO_7:
                            {
                                SetCHSettings(3, ref aioDataType, ref aioSignalType, arrAnalogCartridgeSettings, out aioValueDataType, out aioMin, out aioMax);
                                break;
                            }
                     
                        default:
                            {
                                aioMin = 0;
                                aioMax = 0;
                                aioValueDataType = 0;
                                break;
                            }
                    }
                }
                else
                {
                    // IsFT1J outputs use the same index mapping as the IsFT2ATouch outputs above.
                    switch (aioIndex)
                    {
                        case AIO_INDEX.AIO_0:
                            {
                                aioMin = BitConverter.ToInt16(((FAS_FT1J)functionAreaSettings).MinForAQ0, 0);
                                aioMax = BitConverter.ToInt16(((FAS_FT1J)functionAreaSettings).MaxForAQ0, 0);
                                aioSignalType = ((FAS_FT1J)functionAreaSettings).GetSignalTypeStringForAQn((int)aioIndex);
                                aioDataType = ((FAS_FT1J)functionAreaSettings).SetDataTypeForAQn((int)aioIndex);
                                aioValueDataType = 0;
                                break;
                            }
                        case AIO_INDEX.AIO_1:
                            {
                                aioMin = BitConverter.ToInt16(((FAS_FT1J)functionAreaSettings).MinForAQ1, 0);
                                aioMax = BitConverter.ToInt16(((FAS_FT1J)functionAreaSettings).MaxForAQ1, 0);
                                aioSignalType = ((FAS_FT1J)functionAreaSettings).GetSignalTypeStringForAQn((int)aioIndex);
                                aioDataType = ((FAS_FT1J)functionAreaSettings).SetDataTypeForAQn((int)aioIndex);
                                aioValueDataType = 0;
                                break;
                            }
                        case AIO_INDEX.AIO_2:
                        case AIO_INDEX.AIO_4:
                            {
                                SetCHSettings(2, ref aioDataType, ref aioSignalType, arrAnalogCartridgeSettings, out aioValueDataType, out aioMin, out aioMax);
                                break;
                            }
                        case AIO_INDEX.AIO_3:
                        case AIO_INDEX.AIO_5:
                            {
                                SetCHSettings(3, ref aioDataType, ref aioSignalType, arrAnalogCartridgeSettings, out aioValueDataType, out aioMin, out aioMax);
                                break;
                            }

                        default:
                            {
                                aioMin = 0;
                                aioMax = 0;
                                aioValueDataType = 0;
                                break;
                            }
                    }
                }
            }
            else
            {
                // Other controllers do not tell input from output here: AIO_0 and AIO_1 always
                // read the AI fields, even indexes from 2 read channel index 2 and odd ones
                // channel index 3. For example, AIO_5 reads AnalogCartridgesSettings2 at channel
                // index 3.
                switch (aioIndex)
                {
                    case AIO_INDEX.AIO_0:
                        {
                            aioMin = BitConverter.ToInt16(((FAS_FC6A)functionAreaSettings).MinForAI0, 0);
                            aioMax = BitConverter.ToInt16(((FAS_FC6A)functionAreaSettings).MaxForAI0, 0);
                            aioSignalType = ((FAS_FC6A)functionAreaSettings).SetSignalType(0);
                            aioDataType = ((FAS_FC6A)functionAreaSettings).SetDataType(0);
                            aioValueDataType = 0;
                            break;
                        }
                    case AIO_INDEX.AIO_1:
                        {
                            aioMin = BitConverter.ToInt16(((FAS_FC6A)functionAreaSettings).MinForAI1, 0);
                            aioMax = BitConverter.ToInt16(((FAS_FC6A)functionAreaSettings).MaxForAI1, 0);
                            aioSignalType = ((FAS_FC6A)functionAreaSettings).SetSignalType(1);
                            aioDataType = ((FAS_FC6A)functionAreaSettings).SetDataType(1);
                            aioValueDataType = 0;
                            break;
                        }
                    case AIO_INDEX.AIO_2:
                    case AIO_INDEX.AIO_4:
                    case AIO_INDEX.AIO_6:
                        {
                            SetCHSettings(2, ref aioDataType, ref aioSignalType, arrAnalogCartridgeSettings, out aioValueDataType, out aioMin, out aioMax);
                            break;
                        }
                    case AIO_INDEX.AIO_3:
                    case AIO_INDEX.AIO_5:
                    case AIO_INDEX.AIO_7:
                        {
                            SetCHSettings(3, ref aioDataType, ref aioSignalType, arrAnalogCartridgeSettings, out aioValueDataType, out aioMin, out aioMax);
                            break;
                        }
                    default:
                        {
                            aioMin = 0;
                            aioMax = 0;
                            aioValueDataType = 0;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Decodes one channel of an expansion module from its raw data. aioIndex is the channel
        /// position on the module; the output caller places outputs after the inputs. Value data
        /// type, signal code and data type code come from the channel's two setting bytes, and min
        /// and max from its 6-byte record.
        /// </summary>
        private static void GetFC6AExpansionAnalogModuleParameters(IFunctionAreaSettings functionAreaSettings, int slotNumber, int aioIndex, out string aioSignalType, out EnumAnalogCartridgeDataType aioDataType, out int aioValueDataType, out int aioMin, out int aioMax)
        {
            // Expansion module data gives each channel two setting bytes starting at offset 6, and
            // a 6-byte min/max record per channel starting at offset 22.
            int firstCHIndexOnModule = 6;
            int minMaxStartIndexOnModuleData = 22;
            // For example, aioIndex 2 reads bit 6 of byte 10 (6 + 2 * 2) for the value type and
            // byte 11 for the signal and data type codes. Only the low five bits of that second
            // byte form the signal code, so 0x25 gives signal code 5 and data type code 1.
            byte[] arrExpansionModuleSettings = ((FAS_FC6A)functionAreaSettings).GetExpansionModuleDataFromFAS(slotNumber);

            // Get value data type
            aioValueDataType = (arrExpansionModuleSettings[firstCHIndexOnModule + aioIndex * 2] >> 6) & 0x01;

            // Get signal type
            aioSignalType = FC6AAnalogIOModule.GetSignalTypeFromCode(arrExpansionModuleSettings[firstCHIndexOnModule + aioIndex * 2 + 1] & 0x001F);

            // Get input type
            string moduleTypeString = GetModuleTypeString(functionAreaSettings, slotNumber);
            // Bits 5-6 of the same byte give a data type code from 0 to 3. How it is read depends
            // on the module type and the signal type.
            aioDataType = SetDataTypeFromFASData((arrExpansionModuleSettings[firstCHIndexOnModule + aioIndex * 2 + 1] & 0x0060) >> 5, moduleTypeString, aioSignalType);

            // Get Max-Min
            byte[] aioMinByteArray = new byte[2];
            // Min comes from bytes +0/+1 and max from bytes +2/+3 of the channel's record, low
            // byte first. For example, aioIndex 1 reads min from bytes 28-29 and max from bytes
            // 30-31.
            aioMinByteArray[0] = arrExpansionModuleSettings[minMaxStartIndexOnModuleData + aioIndex * 6];
            aioMinByteArray[1] = arrExpansionModuleSettings[minMaxStartIndexOnModuleData + aioIndex * 6 + 1];
            byte[] aioMaxByteArray = new byte[2];
            // Bytes +4 and +5 of each 6-byte record are not read here.
            aioMaxByteArray[0] = arrExpansionModuleSettings[minMaxStartIndexOnModuleData + aioIndex * 6 + 2];
            aioMaxByteArray[1] = arrExpansionModuleSettings[minMaxStartIndexOnModuleData + aioIndex * 6 + 3];
            // Work data is read as unsigned (0 to 65535); every other type is read as signed
            // 16-bit.
            if (aioValueDataType == (int)EnumWorkDataTypeForAnalogExpansionModule.Work)
            {
                // For example, bytes 0x30, 0xF8 give 63536 as Work data and -2000 otherwise, on a
                // little-endian machine.
                aioMin = BitConverter.ToUInt16(aioMinByteArray, 0);
                aioMax = BitConverter.ToUInt16(aioMaxByteArray, 0);
            }
            else
            {
                aioMin = BitConverter.ToInt16(aioMinByteArray, 0);
                aioMax = BitConverter.ToInt16(aioMaxByteArray, 0);
            }
        }

        /// <summary>
        /// Turns a 2-bit data type code into a cartridge data type, using the module type decoded
        /// from moduleString and, for one module, the signal type. Codes 0 and 1 mean the same for
        /// every module, while 2 and 3 depend on the module. A value outside 0 to 3 keeps the
        /// Signed default.
        /// </summary>
        private static EnumAnalogCartridgeDataType SetDataTypeFromFASData(int value, string moduleString, string signalType)
        {
            XMLResourceManager resourceManager = XMLResourceManager.Default;
            EnumAnalogCartridgeDataType dataType = EnumAnalogCartridgeDataType.Signed;
            FC6AExpansionModuleType iFC6AExpansionModuleType = FC6AExpansionModulesInfo.GetExpansionModuleTypeForAnalogModule(moduleString);

            switch (value)
            {
                case 0:
                    {
                        dataType = EnumAnalogCartridgeDataType.Signed;
                        break;
                    }
                case 1:
                    {
                        dataType = EnumAnalogCartridgeDataType.Unsigned;
                        break;
                    }
                case 2:
                    {
                        // On this module, PTC thermistor and ohm-meter signals turn code 2 into
                        // UnsignedWithDecimal. The break leaves the switch before the general
                        // code-2 rule below runs.
                        if (iFC6AExpansionModuleType == FC6AExpansionModuleType.aFC6A_F8AM2)
                        {
                            // The match is a plain string comparison against the resource texts,
                            // so signalType must be in the same text form for it to hit.
                            if (signalType == resourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_PTC_THERMISTOR_0", "PTC Thermistor")
                                || signalType == resourceManager.GetMLString("ANALOG_PARAM_CONFIG_SIGNAL_TYPE_OHM_0", "Ohm meter"))
                            {
                                dataType = EnumAnalogCartridgeDataType.UnsignedWithDecimal;
                                break;
                            }
                        }
                        // Reached for all other modules, and for aFC6A_F8AM2 with any other
                        // signal; only iFC6A_PIDA_W8AM4 keeps Signed, the rest get
                        // SignedWithDecimal.
                        if (iFC6AExpansionModuleType == FC6AExpansionModuleType.iFC6A_PIDA_W8AM4)
                        {
                            dataType = EnumAnalogCartridgeDataType.Signed;
                        }
                        else
                        {
                            dataType = EnumAnalogCartridgeDataType.SignedWithDecimal;
                        }
                        break;

                    }
                case 3:
                    {
                        // Code 3 means Unsigned on this module and WorkData on all others.
                        if (iFC6AExpansionModuleType == FC6AExpansionModuleType.iFC6A_PIDA_W8AM4)
                        {
                            dataType = EnumAnalogCartridgeDataType.Unsigned;
                        }
                        else
                        {
                            dataType = EnumAnalogCartridgeDataType.WorkData;
                        }
                        break;
                    }
            }
            return dataType;
        }

        /// <summary>
        /// Decodes one channel of a cartridge settings array. index selects the channel byte (2 or
        /// 3) and which min and max byte pairs are read; byte 0 is also read as a whole-cartridge
        /// unused marker. dataType and signalType are overwritten on every call, and an index of 3
        /// needs an array of at least 14 bytes.
        /// </summary>
        private static void SetCHSettings(int index, ref EnumAnalogCartridgeDataType dataType, ref string signalType, byte[] arrAnalogCartridgeSettings, out int valueDataType, out int min, out int max)
        {
            XMLResourceManager resourceManager = XMLResourceManager.Default;
            // The channel settings byte is packed. Bit 6 is the value data type, bits 4-5 (mask
            // 0x30) are the data type, and the low nibble is the signal code. For example, 0x52
            // gives value type 1, Unsigned, and "4 to 20mA DC".
            valueDataType = (arrAnalogCartridgeSettings[index] >> 6) & 0x01;
            // Mask 0x30 gives four codes: 0x10 Unsigned, 0x20 SignedWithDecimal, 0x30 WorkData,
            // and 0x00 Signed.
            if ((arrAnalogCartridgeSettings[index] & 0x30) == 0x10)
            {
                dataType = EnumAnalogCartridgeDataType.Unsigned;
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x30) == 0x20)
            {
                dataType = EnumAnalogCartridgeDataType.SignedWithDecimal;
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x30) == 0x30)
            {
                dataType = EnumAnalogCartridgeDataType.WorkData;
            }
            else
            {
                dataType = EnumAnalogCartridgeDataType.Signed;
            }

            // A first byte of 0xFF marks the whole cartridge as unused. It overrides whatever code
            // the channel byte holds.
            if (arrAnalogCartridgeSettings[0] == 0xFF)
            {
                signalType = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0F) == 1)
            {
                signalType = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_2", "0 to 20mA DC");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0F) == 2)
            {
                signalType = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_3", "4 to 20mA DC");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0F) == 3)
            {
                signalType = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_4", "Type K");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0F) == 4)
            {
                signalType = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_5", "Type J");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0F) == 5)
            {
                signalType = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_6", "Type R");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0F) == 6)
            {
                signalType = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_7", "Type S");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0F) == 7)
            {
                signalType = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0F) == 8)
            {
                signalType = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_9", "Type E");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0F) == 9)
            {
                signalType = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_10", "Type T");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0F) == 10)
            {
                signalType = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_11", "Type N");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0F) == 11)
            {
                signalType = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0F) == 12)
            {
                signalType = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_13", "Pt 100");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0F) == 13)
            {
                signalType = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_14", "Pt 1000");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0F) == 14)
            {
                signalType = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_15", "Ni 100");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x0F) == 15)
            {
                signalType = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_16", "Ni 1000");
            }
            else if ((arrAnalogCartridgeSettings[index] & 0x80) == 0x80)
            {
                // Bit 7 is tested only after all fifteen nonzero low-nibble codes, so it marks a
                // channel unused only when its low nibble is 0; 0x82 still gives "4 to 20mA DC".
                signalType = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused");
            }
            else
            {
                // The fallback is reached when byte 0 is not 0xFF, the low nibble is 0 and bit 7
                // is clear, as in 0x00 or 0x40.
                signalType = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_1", "0 to 10V DC");
            }

            byte[] min2Bytes = new byte[2];
            // Channel index 2 keeps its min in bytes 4-5 and its max in bytes 6-7. Channel index 3
            // uses bytes 10-11 and 12-13.
            if (index == 2)
            {
                min2Bytes[0] = arrAnalogCartridgeSettings[4];
                min2Bytes[1] = arrAnalogCartridgeSettings[5];
            }
            else
            {
                min2Bytes[0] = arrAnalogCartridgeSettings[10];
                min2Bytes[1] = arrAnalogCartridgeSettings[11];
            }
            // Min is always read as signed 16-bit, whatever the data type.
            min = BitConverter.ToInt16(min2Bytes, 0);

            // The Type B and Type C texts are fetched with the same keys as in the chain above, so
            // the comparison matches what was assigned there.
            string typeB = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B");
            string typeC = resourceManager.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C");
            bool typeBCheck = (signalType == typeB || signalType == typeC);
            // For WorkData with a Type B or Type C signal, the max is zero-extended into an Int32
            // so it is read unsigned. For example, bytes 0xE8,0x80 give 33000 here, but -32536
            // through ToInt16.
            if (dataType == EnumAnalogCartridgeDataType.WorkData && typeBCheck)
            {
                byte[] max4Bytes = new byte[4];
                if (index == 2)
                {
                    max4Bytes[0] = arrAnalogCartridgeSettings[6];
                    max4Bytes[1] = arrAnalogCartridgeSettings[7];
                }
                else
                {
                    max4Bytes[0] = arrAnalogCartridgeSettings[12];
                    max4Bytes[1] = arrAnalogCartridgeSettings[13];
                }
                max4Bytes[2] = 0x00;
                max4Bytes[3] = 0x00;
                max = BitConverter.ToInt32(max4Bytes, 0);
            }
            else
            {
                byte[] max2Bytes = new byte[2];
                if (index == 2)
                {
                    max2Bytes[0] = arrAnalogCartridgeSettings[6];
                    max2Bytes[1] = arrAnalogCartridgeSettings[7];
                }
                else
                {
                    max2Bytes[0] = arrAnalogCartridgeSettings[12];
                    max2Bytes[1] = arrAnalogCartridgeSettings[13];
                }
                // All other cases read max as signed 16-bit; for example bytes 0xE8, 0x03 give
                // 1000.
                max = BitConverter.ToInt16(max2Bytes, 0);
            }
        }

        /// <summary>
        /// Looks up an analog input channel's settings for a node, slot and channel number. Node 0
        /// with slot 0 reads built-in or cartridge data; any other pair must resolve to an
        /// expansion module index, or false is returned at once. The values are kept only when the
        /// decoded signal type is not empty, "Unused" or "Digital", and the return value says
        /// whether they were kept.
        /// </summary>
        public static bool GetAnalogInputParametersFromFAS(int nodeNumber, int slotNumber, int selectedInput, ILadder ladder, out string signalType, out EnumAnalogCartridgeDataType dataType, out int aiValueDataType, out int min, out int max)
        {
            XMLResourceManager resourceManager = XMLResourceManager.Default;
            // The returned strings are discarded here.
            resourceManager.GetMLString("ANALOG_PARAM_CONFIG_C_UNIT_0");
            resourceManager.GetMLString("ANALOG_PARAM_CONFIG_F_UNIT_0");

            // Init
            signalType = string.Empty;
            dataType = EnumAnalogCartridgeDataType.Empty;
            aiValueDataType = 0;
            min = max = 0;

            int index = 0;
            // Set to true means expansion module data is read; it is cleared only for the base
            // unit.
            bool isParamtersAvailable = true;
            // Node 0 with slot 0 selects the base unit's built-in I/O and cartridges. Their
            // parameters come from the cartridge settings, not from expansion module data.
            if (nodeNumber == 0 && slotNumber == 0)
            {
                isParamtersAvailable = false;
            }
            else
            {
                // A negative result means no module was found at that node and slot. The out
                // values are already zeroed at that point.
                index = ladder.FC6AExpansionModulesInfo.GetExpansionModuleTotalNoEx(nodeNumber, slotNumber);
                if (index < 0)
                {
                    return false;
                }
            }

            bool isSignalTypeAvailable = false;
            IFunctionAreaSettings functionAreaSettings = ladder.GetPlc().GetFunctionAreaSettings();
            // selectedInput is cast to AIO_INDEX without a range check; an unavailable channel
            // skips all reading and ends in the reset below.
            if (IsAIAvailable(ladder, slotNumber, (AIO_INDEX)selectedInput, index))
            {
                if (!isParamtersAvailable)
                {
                    // Built-in and cartridge channels have no module index, so
                    // GetFC6AAnalogCartridgeParameters picks their data by channel number and PLC
                    // type.
                    GetFC6AAnalogCartridgeParameters(EnumAnalogType.AnalogInput, functionAreaSettings, (AIO_INDEX)selectedInput, out signalType, out dataType, out aiValueDataType, out min, out max);
                }
                else
                {
                    // Expansion data is read only for a channel below the module's input count;
                    // otherwise signalType stays empty and the channel is reported unavailable.
                    if (selectedInput < GetNumberOfInputChannels(functionAreaSettings, index))
                    {
                        GetFC6AExpansionAnalogModuleParameters(functionAreaSettings, index, selectedInput, out signalType, out dataType, out aiValueDataType, out min, out max);
                    }
                }
                // Inputs whose signal is "Unused" or "Digital" do not count as available analog
                // inputs.
                if (!string.IsNullOrEmpty(signalType) && signalType != resourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused") && signalType != resourceManager.GetMLString("INPUT_SETTING_DIGITAL_01", "Digital"))
                {
                    isSignalTypeAvailable = true;
                }
            }

            // When nothing usable was found, all outputs are reset so the caller never sees partly
            // filled values.
            if (!isSignalTypeAvailable)
            {
                signalType = string.Empty;
                dataType = EnumAnalogCartridgeDataType.Empty;
                aiValueDataType = 0;
                min = max = 0;
            }

            return isSignalTypeAvailable;
        }

        /// <summary>
        /// Output counterpart of GetAnalogInputParametersFromFAS, with the same node, slot and
        /// early-return rules. It differs in using the output range and cartridge checks, reading
        /// module data at the input count plus the output number, and rejecting only "Unused"
        /// signals.
        /// </summary>
        public static bool GetAnalogOutputParametersFromFAS(int nodeNumber, int slotNumber, int selectedOutout, ILadder ladder, out string signalType, out EnumAnalogCartridgeDataType dataType, out int aqValueDataType, out int min, out int max)
        {
            XMLResourceManager resourceManager = XMLResourceManager.Default;
            // The returned strings are discarded here.
            resourceManager.GetMLString("ANALOG_PARAM_CONFIG_C_UNIT_0");
            resourceManager.GetMLString("ANALOG_PARAM_CONFIG_F_UNIT_0");

            // Init
            signalType = string.Empty;
            dataType = EnumAnalogCartridgeDataType.Empty;
            aqValueDataType = 0;
            min = max = 0;

            int index = 0;
            bool isParamtersAvailable = true;
            // As for inputs, node 0 with slot 0 reads cartridge settings instead of expansion
            // module data.
            if (nodeNumber == 0 && slotNumber == 0)
            {
                isParamtersAvailable = false;
            }
            else
            {
                index = ladder.FC6AExpansionModulesInfo.GetExpansionModuleTotalNoEx(nodeNumber, slotNumber);
                if (index < 0)
                {
                    return false;
                }
            }

            bool isSignalTypeAvailable = false;
            IFunctionAreaSettings functionAreaSettings = ladder.GetPlc().GetFunctionAreaSettings();
            if (IsAQAvailable(ladder, slotNumber, (AIO_INDEX)selectedOutout, index))
            {
                if (!isParamtersAvailable)
                {
                    // The cartridge path is given AnalogOutput, which on IsFT2ATouch and IsFT1J
                    // controllers selects the output built-in range and the AQ fields.
                    GetFC6AAnalogCartridgeParameters(EnumAnalogType.AnalogOutput, functionAreaSettings, (AIO_INDEX)selectedOutout, out signalType, out dataType, out aqValueDataType, out min, out max);
                }
                else
                {
                    // Output data is read only for a channel below the module's output count;
                    // otherwise signalType stays empty and false is returned.
                    if (selectedOutout < GetNumberOfOutputChannels(functionAreaSettings, index))
                    {
                        // The channel count is taken from the same module index used for the
                        // output check above.
                        int aiNum = GetNumberOfInputChannels(functionAreaSettings, index);
                        // On an expansion module the output channels come after the input
                        // channels. For example, with 4 inputs, output 1 is read as module channel
                        // 5.
                        GetFC6AExpansionAnalogModuleParameters(functionAreaSettings, index, aiNum + selectedOutout, out signalType, out dataType, out aqValueDataType, out min, out max);
                    }
                }
                isSignalTypeAvailable = false;
                // Outputs exclude only "Unused"; there is no "Digital" check here.
                if (!string.IsNullOrEmpty(signalType) && signalType != resourceManager.GetMLString("SIGNAL_TYPE_ITEM_17", "Unused"))
                {
                    isSignalTypeAvailable = true;
                }
            }

            // When nothing usable was found, all outputs are reset so the caller never sees partly
            // filled values.
            if (!isSignalTypeAvailable)
            {
                signalType = string.Empty;
                dataType = EnumAnalogCartridgeDataType.Empty;
                aqValueDataType = 0;
                min = max = 0;

            }
            return isSignalTypeAvailable;
        }

        #endregion Methods
    }
}
