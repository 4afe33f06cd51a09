using System;
using System.Drawing;
using System.Globalization;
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
    /// The ladder element that represents JOGControl object.
    /// It has same modes as of normal instruction - Box, SymbolicBox, ShortDesc, Comment & Expand.
    /// It has prompt of S as Control Data and D as Variable destination.
    /// Optional variable has no prompt on D.    
    /// </summary>
    [Serializable]
    public class JOGControl : Pulse
    {
        /// <summary>
        /// Maximum initial pulse frequency for FC6A standard and cut-down models
        /// </summary>
        public const int MAX_VALUE_FC6A_STANDARD_CUTDOWN = 5000;

        /// <summary>
        /// Maximum initial pulse frequency for FC6A CAN models
        /// </summary>
        public const int MAX_VALUE_FC6A_CAN = 100000;

        /// <summary>
        /// Minimum initial pulse frequency for FC6A models
        /// </summary>
        public const int MIN_VALUE_FC6A = 15;

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the JOGControl class
        /// </summary>
        /// <param name="startPosition">The starting point of the jog control element</param>
        public JOGControl(Point startPosition)
            : base(startPosition)
        {
            // Five operand slots are created. Index 0 has no prompt, and indexes 1 to 4 are S1,
            // S2, S3 and D1. The dropdown value for this instruction comes from
            // communicationData[0], not from operand 0.
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            dataType = EnumDataTypes.NoDataType;
            // The settings start at the sheet's first choices: output 1, frequencies and times 100,
            // reversible control disabled, forward.
            communicationData.AddRange(new[] { "0", "100", "100", "100", "100", "0", "0", "", "" });

            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = (int)StaticResourceId.JOGCONTOL;

            RetrieveMnemonicSymbolNameInfo();
        }
        #endregion

        #region Indexer overridden methods

        /// <summary>
        /// This method will return the prompt for any operand at a particular index
        /// </summary>
        /// <param name="operandIndex">Index of the operand for which prompt is required</param>
        /// <returns>Prompt string</returns>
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
                        return "D1";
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
            return EnumOperandFieldType.Text;
        }

        /// <summary>
        /// Gets Tag Monitor type from operand index.
        /// If you are adding bit/byte attribute as part of rung element, you should consider it in this method
        /// </summary>
        /// <param name="operandIndex">Operand index</param>
        /// <param name="allocationNumber">Allocation number</param>
        /// <returns>One of the DataTypeMonitor value</returns>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            // The value 16 is returned as a raw monitor type for the DWORD operand S1. Index 0 and
            // any unknown index return 0.
            switch (operandIndex)
            {
                case 1:
                    {
                        return 16;
                    }

                case 2:
                case 3:
                case 4:
                    {
                        return DataTypeMonitors.Input;
                    }

                default:
                    {
                        return 0;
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
            // The value shown after the symbol is communicationData[0] plus 1. For example, a
            // stored 0 is shown as 1. The raw value follows in a hidden line that has zero bytes.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol(), (Convert.ToInt32(communicationData[0]) + 1).ToString(CultureInfo.CurrentCulture)));
            Mnemonic mn0 = new Mnemonic(GetStartPosition(0), string.Empty, communicationData[0]);
            mn0.MachineCodeBytes = 0;
            mn0.IsMnemonicVisible = false;
            mnemonicList.AddMnemonic(mn0);

            // communicationData[5] holds reversible control as 0, 1 or 2. Any other value leaves
            // the text blank.
            string ReversibleControl = "Reversible Control";
            string str = string.Empty;
            if (Convert.ToInt32(communicationData[5]) == 0) {
                str = "Disable";
            } else if(Convert.ToInt32(communicationData[5]) == 1) {
                str = "Single";
            } else if(Convert.ToInt32(communicationData[5]) == 2) {
                str = "Dual";
            }
            Mnemonic mnemonic0 = new Mnemonic(GetStartPosition(0), string.Empty, ReversibleControl + " " + str);
            mnemonic0.MachineCodeBytes = 3;
            mnemonicList.AddMnemonic(mnemonic0);

            string SteadyPulseFrequency = "Steady Pulse Frequency";
            Mnemonic mnemonic1 = new Mnemonic(GetStartPosition(0), string.Empty, SteadyPulseFrequency + " " + communicationData[1]);
            mnemonic1.MachineCodeBytes = 4;
            mnemonicList.AddMnemonic(mnemonic1);

            string InitialPulseFrequency = "Initial Pulse Frequency";
            Mnemonic mnemonic2 = new Mnemonic(GetStartPosition(0), string.Empty, InitialPulseFrequency + " " + communicationData[2]);
            mnemonic2.MachineCodeBytes = 4;
            mnemonicList.AddMnemonic(mnemonic2);

            string AccerationTime = "Acceleration time";
            Mnemonic mnemnoic3 = new Mnemonic(GetStartPosition(0), string.Empty, AccerationTime + " " + communicationData[3]);
            mnemnoic3.MachineCodeBytes = 2;
            mnemonicList.AddMnemonic(mnemnoic3);

            string DecelerationTime = "Deceleration time";
            Mnemonic mnemonic4 = new Mnemonic(GetStartPosition(0), string.Empty, DecelerationTime + " " + communicationData[4]);
            mnemonic4.MachineCodeBytes = 2;
            mnemonicList.AddMnemonic(mnemonic4);

            // When reversible control is Disable, the direction is "-". Otherwise, "0" in
            // communicationData[6] means Forward, and anything else means Reverse.
            string ControlDirection = "Control Direction";
            Mnemonic mnemonic5 = null;
            if (Convert.ToInt32(communicationData[5]) == 0) {
                mnemonic5 = new Mnemonic(GetStartPosition(0), string.Empty, ControlDirection + " " + "-");
            } else if (communicationData[6].Equals("0")) {
                mnemonic5 = new Mnemonic(GetStartPosition(0), string.Empty, ControlDirection + " " + "Forward");
            } else {
                mnemonic5 = new Mnemonic(GetStartPosition(0), string.Empty, ControlDirection + " " +  "Reverse");
            }
            mnemonic5.MachineCodeBytes = 4;
            mnemonicList.AddMnemonic(mnemonic5);

            // The operand lines come after all the setting lines, so the setting block must keep
            // its current order and byte sizes.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(4).AllocationNumber));
            return true;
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
            switch (operandIndex)
            {
                case 0:
                    return EnumDataTypes.NoDataType;
                case 1:
                    return EnumDataTypes.Double;
                case 2:
                case 3:
                case 4:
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
        /// <param name="operandIndex">Operand index to check</param>
        /// <param name="symbolTable">Symbol Table</param>
        /// <returns>Number of allocations</returns>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch (operandIndex)
            {
                case 0:
                    {
                        return 0;
                    }

                // These are the word counts for each operand: S1 spans 6, S2 and S3 span 1 each,
                // and D1 spans 4.
                case 1:
                    {
                        return 6;
                    }

                case 2:
                    {
                        return 1;
                    }

                case 3:
                    {
                        return 1;
                    }

                case 4:
                    {
                        return 4;
                    }

                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the operand can have default allocation number when changing from Text mode to Graphic mode
        /// </summary>
        /// <param name="operandIndex">Index of the operand which can have default allocation number when changing from Text mode to Graphic mode</param>
        /// <returns>Can have default allocation number as true/false</returns>
        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0:
                    return false;
                case 1:
                    return true;
                case 2:
                    return true;
                case 3:
                    return true;
                case 4:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Common method to validate two values
        /// </summary>
        /// <param name="errorMessage">Error Message</param>
        /// <returns>true/false to indicate validation status</returns>
        public bool ValidateValues(ref string errorMessage)
        {
            bool result = true;
            // The check runs only when the dropdown value is 2 or 3, and only on the FC6A models
            // listed. On those, the initial pulse frequency must be between 15 and 5000.
            if (Convert.ToInt32(communicationData[0]) == 2 || Convert.ToInt32(communicationData[0]) == 3)
            {
                if ( GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType) ||
                    GlobalFunctions.IsFC6ABrickCutDown(GlobalFunctions.PLCType) ||
                    GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType))
                {
                    result = IsWithinRange(Convert.ToInt32(communicationData[2]), MIN_VALUE_FC6A, MAX_VALUE_FC6A_STANDARD_CUTDOWN, ref errorMessage);
                }
            }

            if (!result)
            {
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Checks if value falls within min and max
        /// </summary>
        /// <param name="value">Value to be checked</param>
        /// <param name="min">Minimum value</param>
        /// <param name="max">Maximum value</param>
        /// <param name="errorMessage">Error message</param>
        /// <returns>true/false to indicate if value falls within range/not</returns>
        private bool IsWithinRange(int value, int min, int max, ref string errorMessage)
        {
            XMLResourceManager resManager = XMLResourceManager.Default;
            string textJogInitPulseFreq = XMLResourceManager.Default.GetMLString("JOG_INITIAL_PULSE_FREQ");
            if (value > max || value < min)
            {
                // The out-of-range message is built from the initial-frequency label and the two
                // limits. errorMessage is written to only when validation fails.
                errorMessage = string.Format(resManager.GetMLString("CONSTANT_VALUE_OUT_OF_RANGE_0"), textJogInitPulseFreq, min, max);
                return false;
            }

            return true;
        }
        #endregion
    }
}
