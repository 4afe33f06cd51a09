/*
 * Describes the scale instruction to the editor and the compiler as a coil at operand 0 plus five
 * operands, with each per-operand query answered by a switch on the operand index. The constructor
 * fills six default settings, which AppendMnemonic later writes out. The mode flag in setting 0 is
 * read in two places: GetRawMonitorType reads it for S1 and S2, and AppendMnemonic reads it for
 * the symbol suffix, so a change to its meaning must cover both. Operand sizes and data types are
 * fixed and do not follow the mode. The listing order is the symbol line, then five setting lines
 * with their byte widths, then the five operand lines.
 */
using System;

using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;





namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Scale instruction: operands 1 to 5 are S1, S2, S3, D1 and D2; communicationData[0] picks
    /// word or integer mode and entries 1 to 5 hold the range and deadband settings.
    /// </summary>
    [Serializable]
    public class ScaleInstruction : AdvancedInstruction
    {
        #region Constructors

        public ScaleInstruction(Point startPosition)
            : base(startPosition)
        {
            // Clearing drops any entries already in the list, so it holds exactly the six added
            // below at indexes 0 to 5, matching every switch in this class.
            operandList.Clear();

            // Six entries: the coil at index 0 plus five operands.
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            // The instruction as a whole carries no data type; each operand's type is answered
            // separately by GetDataTypeOfEachOperand.
            dataType = EnumDataTypes.NoDataType;
            // The settings start at the sheet's first choices: word mode, input 100 to 0, output
            // 100.0 to 0.0, deadband 0.0.
            communicationData.AddRange(new[] { "0", "100", "0", "100.0", "0.0", "0.0" });

            // The end point keeps the start row and lies one rung element to the right of the
            // start.
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = 1368;
            RetrieveMnemonicSymbolNameInfo();
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Index 0 (the coil) and any index above 5 fall through to an empty prompt.
        /// </summary>
        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                    return "S1";
                case 2:
                    return "S2";
                case 3:
                    return "S3";
                case 4:
                    return "D1";
                case 5:
                    return "D2";
            }

            return string.Empty;
        }

        /// <summary>
        /// Every index, including the coil and out-of-range values, reports a single field.
        /// </summary>
        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            return EnumOperandFieldType.SingleField;
        }

        /// <summary>
        /// The coil and any index outside 1 to 5 occupy nothing. Operands 1 to 5 take 1, 8, 1, 3
        /// and 2 devices, 15 in all, whatever the mode setting says.
        /// </summary>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch (operandIndex)
            {
                case 0:
                    //Should not
                    break;
                case 1:
                   
                        return 1;
                case 2:
                    // S2 occupies 8 devices and D1 3; D2 takes 2 to fit its double-word value.
                    return 8;
                case 3:
                    return 1;
                case 4:
                    return 3;
                case 5:
                    return 2;
            }
            return 0;
        }

        /// <summary>
        /// Operands 1 to 5 can be edited inline; the coil and any other index need the edit dialog.
        /// </summary>
        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            if (operandIndex <= 0 || operandIndex > 5)
            {
                return false;
            }
            else
                return true;
        }
        /// <summary>
        /// S3 and D2 give 1, D1 gives 20, and S1 and S2 depend on the mode setting. The coil and
        /// any unknown index give 0.
        /// </summary>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            switch (operandIndex)
            {
                case 3:
                case 5:
                    {
                        return 1;
                    }
                case 1:
                case 2:
                    {
                        // In word mode ("0") S1 and S2 monitor as type 3; otherwise, including
                        // when no settings exist, as type 15.
                        if (communicationData.Count > 0 && communicationData[0] == "0")
                        {

                            return 3;
                        }
                        else
                        {
                            return 15;
                        }
                    }
                case 4:
                    return 20;
                default:
                    return 0;

            }


        }
        /// <summary>
        /// The types are fixed per index: S1 and S2 are Word, S3 and D2 are Double, and D1 is an
        /// Array. The coil and unknown indexes get NoDataType.
        /// </summary>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0:
                    //Should not
                    break;
                case 1:
                    return EnumDataTypes.Word;
                case 2:
                    return EnumDataTypes.Word;
                case 3:
                    return EnumDataTypes.Double;
                case 4:
                    return EnumDataTypes.Array;
                case 5:
                    return EnumDataTypes.Double;
            }
            return EnumDataTypes.NoDataType;
        }



        /// <summary>
        /// With the constructor defaults, the listing reads the symbol plus "(W)", then "Input
        /// Maximum Value 100", "Input Minimum Value 0", "Output Maximum Value 100.0", "Output
        /// Minimum Value 0.0" and "Deadband 0.0". The setting lines carry 2+2+4+4+4 = 16 bytes.
        /// </summary>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            string instrSymbol = "(I)";
            // Like GetRawMonitorType, a missing setting is treated as integer mode.
            if (GetCommunicationData(0)?.Trim() == "0")
            {
                instrSymbol = "(W)";
            }
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + instrSymbol, GetOperand(0).AllocationNumber));

            string inputMaxValueCmd = "Input Maximum Value";
            IMnemonic mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, inputMaxValueCmd + " " + GetCommunicationData(1));
            mnemonicList.AddMnemonic(mnemonic);
            // MachineCodeBytes is set after the add; input limits get 2 bytes while output limits
            // and deadband get 4.
            mnemonic.MachineCodeBytes = 2;

            string inputMinValueCmd = "Input Minimum Value";
            mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, inputMinValueCmd + " " + GetCommunicationData(2));
            mnemonicList.AddMnemonic(mnemonic);
            mnemonic.MachineCodeBytes = 2;
            
            string outputMaxValueCmd = "Output Maximum Value";
            mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, outputMaxValueCmd + " " + GetCommunicationData(3));
            mnemonicList.AddMnemonic(mnemonic);
            mnemonic.MachineCodeBytes = 4;

            string outputMinValueCmd = "Output Minimum Value";
            mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, outputMinValueCmd + " " + GetCommunicationData(4));
            mnemonicList.AddMnemonic(mnemonic);
            mnemonic.MachineCodeBytes = 4;

            string deadbandCmd = "Deadband";
            mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, deadbandCmd + " " + GetCommunicationData(5));
            mnemonicList.AddMnemonic(mnemonic);
            mnemonic.MachineCodeBytes = 4;

            // The operands are listed last, in index order from S1 to D2, after all the setting
            // lines.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(4).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(5).AllocationNumber));

            return true;
            
        }
        #endregion
    }
}
