/*
 * Represents a ramp pulse output with linear interpolation on two axes, built on Pulse. It has
 * coil operand 0, operands S1, S2 and D1, and nine setting strings in communicationData. Settings
 * 0 to 2 are the combined steady and initial frequencies and the change time, 3 to 5 the X-axis
 * settings and 6 to 8 the Y-axis settings. The per-operand methods answer by index for 1 to 3.
 * AppendMnemonic writes a head line, one labelled line per setting in index order, and then the
 * three operand allocation numbers.
 */
using System;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;
using System.Drawing;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;


namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable]
    public class RampPulseOutputWithLinerInterpolation : Pulse
    {
        #region Constructors

        public RampPulseOutputWithLinerInterpolation(Point startPosition)
            : base(startPosition)
        {
            // Operand 0 starts at the first output pair the sheet offers, and the nine settings at
            // the sheet's defaults.
            operandList.Clear();
            // Unlike the empty entries after it, operand 0 gets a data register field type and the
            // text "12".
            operandList.Add(new OperandStruct(EnumOperandFieldType.EnumOperandFieldDataRegister, false, "12"));
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            // communicationData is appended to, not cleared, so these nine values sit at indices 0
            // to 8 only if the list is empty at this point.
            communicationData.AddRange(new[] { "200", "100", "100", "Single", "Enabled", "100000000", "Single", "Enabled", "100000000" });
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = 1600;
            RetrieveMnemonicSymbolNameInfo();
        }
       
        #endregion

        #region Public Methods
        public override string GetOperandPrompt(int operandIndex)
        {
            // Indices 1 to 3 map to S1, S2 and D1. The coil and any other index get an empty
            // prompt.
            switch (operandIndex)
            {
                case 1:
                    return "S1";
                case 2:
                    return "S2";
                case 3:
                    return "D1";
            }

            return string.Empty;
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            // The head line has the mnemonic symbol with no data type suffix, plus operand 0's
            // allocation number.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol(), GetOperand(0).AllocationNumber));
            
            // Each setting is written as its label followed by the stored text, so the defaults
            // give, for example, "X-axis Reversible control enable Single". None of these lines
            // sets a machine code byte count.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty , "Combined Steady pulse frequency " + communicationData[0]));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "Combined Initial pulse frequency " + communicationData[1]));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "Frequency change time " + communicationData[2]));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "X-axis Reversible control enable " + communicationData[3]));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "X-axis Absolute Position Mode " + communicationData[4]));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "X-axis Preset Value " + communicationData[5]));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "Y-axis Reversible control enable " + communicationData[6]));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "Y-axis Absolute Position Mode " + communicationData[7]));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "Y-axis Preset Value " + communicationData[8]));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));
            return true;
        }

        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            return EnumOperandFieldType.SingleField;
        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            // S1 is a word, and S2 and D1 are doubleWordLE. The coil and other indices end at
            // NoDataType.
            switch (operandIndex)
            {
                case 0:
                    //Should not
                    break;
                case 1:
                    return EnumDataTypes.Word;
                case 2:
                    return EnumDataTypes.doubleWordLE;
                case 3:
                    return EnumDataTypes.doubleWordLE;
            }
            return EnumDataTypes.NoDataType;
        }

        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            // S1 reserves 30 words, S2 one and D1 four. The coil and unknown indices give 0.
            switch (operandIndex)
            {
                case 0:
                    //Should not
                    break;
                case 1:
                    return 30;
                case 2:
                    return 1;
                case 3:
                    return 4;
            }
            return 0;
        }

        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            // Only operands 1 to 3 may be typed in place.
            if (operandIndex <= 0 || operandIndex > 3)
            {
                return false;
            }
            else
                return true;
        }

       
        #endregion
    }
}
