/*
 * Represents a pulse flow totalizer rung element with a coil at index 0, operands S1 to S3, D1 and
 * D2, and five setting strings in communicationData. Two settings shape the operands.
 * communicationData[4] chooses between a one-word and a two-word S1, and between "(W)" and "(D)"
 * on the mnemonic. communicationData[2], the log count, sizes D2. The per-operand methods answer
 * by index, and AppendMnemonic writes a head line, four setting lines with their machine code byte
 * widths, and then the five operand allocation numbers.
 */
using System;

using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;
using WindLDR.ConfigurationManagement;



namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable]
    public class PluseFlowTotalizerInstruction : AdvancedInstruction
    {
        #region Constructors

        /// <summary>
        /// operandList is cleared before the six entries are added, so indices 0 to 5 match the
        /// switches below whatever the base constructor left in it.
        /// </summary>
        public PluseFlowTotalizerInstruction(Point startPosition)
            : base(startPosition)
        {
            operandList.Clear();

            // Six entries: the coil at index 0 plus the five operands S1 to S3, D1 and D2 that the
            // methods below, its sheet, the listing and the code handle.
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            dataType = EnumDataTypes.NoDataType;
            // The settings start at the sheet's first choices: free-run counter, unit second, 5 log entries,
            // K factor 0.01, data type 1.
            communicationData.AddRange(new[] { "0", "0", "5", "0.01", "1" });

            // The end point sits one rung element width to the right of the start and keeps the Y
            // of the current end point.
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = 1370;
            RetrieveMnemonicSymbolNameInfo();
        }
        #endregion

        #region Public Methods
        public override string GetOperandPrompt(int operandIndex)
        {
            // Indices 1 to 5 map to S1, S2, S3, D1 and D2. The coil and any other index get an
            // empty prompt.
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

        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            return EnumOperandFieldType.SingleField;
        }

        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            // S1 is one word when communicationData[4] is "0" and two for any other integer, so
            // the default "1" gives 2. S2 and S3 take one word each and D1 a fixed eight. D2 takes
            // 2 plus 6 per log entry, so the default 5 gives 2 + 5 * 6 = 32. The coil and unknown
            // indices give 0. Setting text that is not an integer makes Convert.ToInt32 throw.
            switch (operandIndex)
            {
                case 0:
                    break;
                case 1:
                    if (Convert.ToInt32(communicationData[4].Trim()) == 0)
                    {
                        return 1;
                    }
                    else
                        return 2;
                case 2:
                    return 1;
                case 3:
                    return 1;
                case 4:
                    return 8;
                case 5:
                    return 2 + Convert.ToInt32(communicationData[2]) * 6;
            }
            return 0;
        }

        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            // Only operands 1 to 5 may be typed in place; the coil and out-of-range indices need
            // the edit dialog.
            if (operandIndex <= 0 || operandIndex > 5)
            {
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Gets the raw monitor type for the specified operand
        /// </summary>
        /// <param name="operandIndex">Operand index.</param>
        /// <param name="allocationNumber">Operand text.</param>
        /// <returns>The raw monitor type.</returns>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            // S2 and S3 report monitor type 1; S1, D1 and D2 report 3; the coil and any other
            // index report 0.
            switch (operandIndex)
            {
                case 2:
                case 3:
                    {
                        return 1;
                    }
                case 1:
                case 4:
                case 5:
                    {
                        return 3;
                    }
                default:
                    return 0;

            }

        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            // S1 breaks out like the coil and ends at NoDataType. S2 and S3 are doubles, D1 an
            // array and D2 a word.
            switch (operandIndex)
            {
                case 0:
                    //Should not
                    break;
                case 1:
                    break;
                case 2:
                    return EnumDataTypes.Double;
                case 3:
                    return EnumDataTypes.Double;
                case 4:
                    return EnumDataTypes.Array;
                case 5:
                    return EnumDataTypes.Word;
            }
            return EnumDataTypes.NoDataType;
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            // The suffix is built from communicationData[4], not from GetDataTypeSymbol. "0" gives
            // "(W)" and every other integer gives "(D)", matching S1's one or two words in
            // GetNumberOfOcupiedOperands.
            string DataTypeSymbol = "(D)";

            if (Convert.ToInt32(communicationData[4].Trim()) == 0)
            {
                DataTypeSymbol = "(W)";
            }

            IMnemonic mnemonic = new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + DataTypeSymbol, GetOperand(0).AllocationNumber);
            mnemonicList.AddMnemonic(mnemonic);

            string counterTypeCmd = "Counter Type";
            string counterTypeValue = string.Empty;
            // Counter codes 0 and 1 become Free Run and Differential. Any other code leaves the
            // value empty. The line takes 1 byte.
            switch (Convert.ToInt32(communicationData[0]))
            {
                case 0:
                    counterTypeValue = "Free Run";
                    break;
                case 1:
                    counterTypeValue = "Differential";
                    break;
            }
            mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, counterTypeCmd + " " + counterTypeValue);
            mnemonicList.AddMnemonic(mnemonic);
            mnemonic.MachineCodeBytes = 1;

            string flowUnitCmd = "Flow Rate Unit";
            string flowUnitValue = string.Empty;
            // Unit codes 0 to 3 become Second, Minute, Hour and Day, and any other code leaves the
            // value empty. The line takes 1 byte.
            switch (Convert.ToInt32(communicationData[1]))
            {
                case 0:
                    flowUnitValue = "Second";
                    break;
                case 1:
                    flowUnitValue = "Minute";
                    break;
                case 2:
                    flowUnitValue = "Hour";
                    break;
                case 3:
                    flowUnitValue = "Day";
                    break;
            }
            mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, flowUnitCmd + " " + flowUnitValue);
            mnemonicList.AddMnemonic(mnemonic);
            mnemonic.MachineCodeBytes = 1;

            // The log count takes 3 bytes and the K factor after it 4. Both are written as their
            // stored text, so the setting lines follow communicationData order 0 to 3.
            string logCountCmd = "Max Quantity of Log Data";
            mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, logCountCmd + " " + communicationData[2]);
            mnemonicList.AddMnemonic(mnemonic);
            mnemonic.MachineCodeBytes = 3;

            string kFactorCmd = "K-factor";
            mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, kFactorCmd + " " + communicationData[3]);
            mnemonicList.AddMnemonic(mnemonic);
            mnemonic.MachineCodeBytes = 4;

            // The operand lines come last, in the order S1, S2, S3, D1, D2, and each holds only an
            // allocation number.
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
