/*
 * Represents an analog flow totalizer rung element with a coil at operand index 0, five operands
 * S1 to S3, D1 and D2, and four setting strings kept in communicationData. The per-operand methods
 * answer by operand index for prompt, field type, data type, monitor type and occupied word count.
 * Only D2's word count changes with the settings, following the log entry count in
 * communicationData[3]. AppendMnemonic writes the instance out as listing lines: the coil line,
 * then flow rate unit, log count and sampling period with their machine code byte widths, then the
 * five operand allocation numbers in index order.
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
    public class AnalogFlowTotalizerInstruction : AdvancedInstruction
    {
        #region Constructors

        /// <summary>
        /// Builds the element at startPosition. operandList is cleared before the six entries are
        /// added, so indices 0 to 5 line up with the switches below whatever the base constructor
        /// left in it.
        /// </summary>
        public AnalogFlowTotalizerInstruction(Point startPosition)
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
            // The settings start at the sheet's first choices: unit second, sampling period 0.1, one log entry.
            communicationData.AddRange(new[] { "", "0", "0.1", "1" });

            // The end point sits one rung element width to the right of the start and keeps the Y
            // of the current end point.
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = 1369;
            RetrieveMnemonicSymbolNameInfo();
        }
        #endregion


        #region Public Methods
        public override string GetOperandPrompt(int operandIndex)
        {
            // Indices 1 to 5 map to S1, S2, S3, D1 and D2. The coil at 0 and any other index get
            // an empty prompt.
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
            // S1 to S3 take one word each and D1 a fixed ten. D2 takes a two-word head plus six
            // words per log entry, so the default "1" gives 2 + 1 * 6 = 8 and a count of 10 gives
            // 62. The coil and unknown indices give 0. A log count that is not integer text makes
            // Convert.ToInt32 throw.
            switch (operandIndex)
            {
                case 0:
                    break;
                case 1:
                    return 1;
                case 2:
                    return 1;
                case 3:
                    return 1;
                case 4:
                    return 10;
                case 5:
                    return 2 + Convert.ToInt32(communicationData[3]) * 6;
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
            // S1 is an array, S2 and S3 doubles, D1 and D2 words. The coil breaks out of the
            // switch and, like unknown indices, ends at NoDataType.
            switch (operandIndex)
            {
                case 0:
                    //Should not
                    break;
                case 1:
                    return EnumDataTypes.Array;
                case 2:
                    return EnumDataTypes.Double;
                case 3:
                    return EnumDataTypes.Double;
                case 4:
                    return EnumDataTypes.Word;
                case 5:
                    return EnumDataTypes.Word;
            }
            return EnumDataTypes.NoDataType;
        }

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            // The head line pairs the mnemonic symbol and data type symbol with the coil's
            // allocation number.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol(), GetOperand(0).AllocationNumber));


            string flowUnitCmd = "Flow Rate Unit";
            string flowUnitValue = string.Empty;
            // Unit codes 0 to 3 become Second, Minute, Hour and Day. Any other code leaves the
            // value empty, so the line ends in a bare space.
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
            IMnemonic mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, flowUnitCmd + " " + flowUnitValue);
            mnemonicList.AddMnemonic(mnemonic);
            // The unit line takes 1 byte of machine code.
            mnemonic.MachineCodeBytes = 1;

            string logCountCmd = "Max Quantity of Log Data";
            // The log count is written before the sampling period, the reverse of their order in
            // communicationData. The count takes 1 byte and the period after it takes 2.
            mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, logCountCmd + " " + communicationData[3]);
            mnemonicList.AddMnemonic(mnemonic);
            mnemonic.MachineCodeBytes = 1;

            string samplingPeriodCmd = "Sampling Period";
            mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, samplingPeriodCmd + " " + communicationData[2]);
            mnemonicList.AddMnemonic(mnemonic);
            mnemonic.MachineCodeBytes = 2;

            // The operand lines follow the settings in the order S1, S2, S3, D1, D2, and each
            // holds only an allocation number.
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
