/*
 * Models a DLOG_16 or DLOG_32 ladder instruction whose operand list holds a symbol, S1, D1 and D2,
 * an entry read at index 4, and from index 5 on pairs of setting data and element count. Editors
 * query it through per-index methods for prompts, data types, field types and sizes.
 * ProcessRungElement walks D1, D2, the setting pairs and, when IsEnableDLOG2nd is true for the
 * current PLC type, option devices taken from positional communication data items, building
 * cross-reference entries. AppendMnemonic emits the same operands in a fixed order into a mnemonic
 * list and stores how many positions it reached in mnemonicCount. In a communication data item,
 * "-" marks an option as not set, and item 2 selects the "Advanced" or "Basic" option layout.
 */
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Functions;

using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Instruction for the LOGGING.
    /// </summary>
    [Serializable]
    public class Logging : AdvancedInstruction
    {
        /// <summary>
        /// Starts at 0 and is set at the end of AppendMnemonic to the index just past the last
        /// setting pair plus the number of option mnemonics emitted.
        /// </summary>
        int mnemonicCount = 0;

        /// <summary>
        /// Positions in operandList: 0 to 3 are the fixed entries, 4 is read as SettingCount, and
        /// from 5 on each setting occupies a pair, with its data at an odd index and its element
        /// count at the next one. The negative values are not list positions; they tag option
        /// devices in ProcessRungElement and are mapped back to the symbol by
        /// GetOperandIndexForCrossRef.
        /// </summary>
        public class OperandNumber
        {
            public const int Symbol = 0;
            public const int S1 = 1;
            public const int D1 = 2;
            public const int D2 = 3;

            public const int SettingCount = 4;
            public const int SettingData = 5;
            public const int OptionWord = -1;
            public const int OptionBit = -2;            
        }

        /// <summary>
        /// This constuctor function constructs a Logging instruction.
        /// </summary>
        /// <param name="startPosition">Represents the start position of the Logging instruction to be constructed.</param>
        /// <param name="loggingCoilType">Represents the coil type of the logging instruction to be created.</param>
        public Logging(Point startPosition, int loggingCoilType)
            : base(startPosition)
        {
            // The list is rebuilt from empty, so after construction only indexes 0 to 3 exist and
            // nothing is yet stored at index 4 or above.
            operandList.Clear();
            operandList.Add(new OperandStruct()); //Instruction symbol.

            operandList.Add(new OperandStruct()); //S1
            operandList.Add(new OperandStruct()); //D1
            operandList.Add(new OperandStruct()); //D2

            // The element spans GetRungElementSize().Width columns, so with width 4 an instruction
            // starting at X = 10 ends at X = 14 on the same row.
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);

            // Only the two logging coil types are accepted; any other value leaves coilType as it
            // was before this switch.
            switch (loggingCoilType)
            {
                case CoilTypes.DLOG_16:
                    coilType = CoilTypes.DLOG_16;
                    break;
                case CoilTypes.DLOG_32:
                    coilType = CoilTypes.DLOG_32;
                    break;
            }

            RetrieveMnemonicSymbolNameInfo();
        }

        public override string GetOperandPrompt(int operandIndex)
        {
            // Only S1, D1 and D2 have prompts; the symbol, the setting entries and the negative
            // option indexes all get an empty string.
            switch (operandIndex)
            {
                case OperandNumber.S1:
                    return "S1";
                case OperandNumber.D1:
                    return "D1";
                case OperandNumber.D2:
                    return "D2";
                default:
                    return string.Empty;
            }
        }

        
        /// <summary>
        /// This method returns the Monitor Type of the corresponding Operand.
        /// </summary>
        /// <param name="operand">Represents the operand.</param>
        /// <param name="allocationNumber">Represents the operands allocation number.</param>
        /// <returns>Monitor Type of the corresponding Operand.</returns>
        public override int GetRawMonitorType(int operand, string allocationNumber)
        {
            // The result depends on the operand index alone and allocationNumber is not consulted:
            // S1 is reported as a constant, D1 as a word and D2 as a timer device.
            switch (operand)
            {
                case OperandNumber.S1:
                    return (int)DeviceConstant.Constant;
                case OperandNumber.D1:
                    return (int)DeviceConstant.Word;
                case OperandNumber.D2:
                    return (int)DeviceConstant.Timer;
                default:
                    return (int)DeviceConstant.Undefined;
            }
        }

        /// <summary>
        /// This method returns number of operands, which the specified operand occupie.
        /// </summary>
        /// <param name="operandIndex">Index of the operand.</param>
        /// <param name="symbolTable">Instance of the symbol table.</param>
        /// <returns>Size of the specified operand.</returns>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            // Negative indexes are the option tags OptionWord and OptionBit, which occupy no
            // operand slots here.
            if (operandIndex < 0)
            {
                return 0;
            }

            switch (operandIndex)
            {
                // The symbol and S1 occupy no device range.
                case OperandNumber.Symbol:
                case OperandNumber.S1:
                    return 0;

                // D1 and every other non-negative index not listed, including setting entries from
                // index 4 on, occupy one slot.
                case OperandNumber.D1:
                default:
                    return 1;

                // D2 takes two slots only when communication data item 2 is "Advanced" and
                // IsEnableDLOG2nd is true for the current PLC type; if either condition fails it
                // takes one.
                case OperandNumber.D2:
                    if (GetCommunicationData(2) == "Advanced"
                        && GlobalFunctions.IsEnableDLOG2nd(GlobalFunctions.PLCType))
                    {
                        return 2;
                    }
                    return 1;
            }            
        }

        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            // True for indexes 1 to 3 only, so S1, D1 and D2 return true while the symbol, index
            // 4, the setting pairs and the option tags return false.
            return (operandIndex >= OperandNumber.S1 && operandIndex <= OperandNumber.D2);
        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            // The option tags reuse the D2 and D1 rules: OptionWord is word-only and OptionBit
            // accepts word, byte or bit. Any other index, including setting entries, falls through
            // to AllDataTypes.
            switch (operandIndex)
            {
                case OperandNumber.Symbol:
                case OperandNumber.S1:
                    return EnumDataTypes.AllDataTypes;
                case OperandNumber.D1:
                    return EnumDataTypes.WordByteBit;
                case OperandNumber.D2:
                    return EnumDataTypes.Word;                    
                case OperandNumber.OptionWord:
                    return EnumDataTypes.Word;
                case OperandNumber.OptionBit:
                    return EnumDataTypes.WordByteBit;                    
            }
            return EnumDataTypes.AllDataTypes;
        }

        public override EnumDataTypes GetOperandFieldDataType(int operandIndex)
        {
            EnumDataTypes enumDataTypes = EnumDataTypes.AllDataTypes;

            // The cast requires the entry at operandIndex to be an OperandSetting, otherwise it
            // throws InvalidCastException. WORD and WORD_OR_BYTE both map to Word, the two TCUD_T
            // types to WordByte, and any setting type not listed keeps AllDataTypes.
            switch (((OperandSetting)operandList[operandIndex]).OperandDataType)
            {
                case EnumOperandSettingDataType.WORD:
                case EnumOperandSettingDataType.WORD_OR_BYTE:
                    enumDataTypes = EnumDataTypes.Word;
                    break;
                case EnumOperandSettingDataType.BYTE:
                    enumDataTypes = EnumDataTypes.Byte;
                    break;
                case EnumOperandSettingDataType.T:
                    enumDataTypes = EnumDataTypes.WordByteBit;
                    break;
                case EnumOperandSettingDataType.TCUD_T:
                case EnumOperandSettingDataType.LTCUD_T:
                    enumDataTypes = EnumDataTypes.WordByte;
                    break;
                case EnumOperandSettingDataType.FLOAT:
                    enumDataTypes = EnumDataTypes.Float;
                    break;
                case EnumOperandSettingDataType.LONG:
                    enumDataTypes = EnumDataTypes.Long;
                    break;                
                default:
                    break;
            }

            return enumDataTypes;
        }

        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            // Index 0 is free text, and every index up to 4, including the negative option tags,
            // uses a combo box. Only indexes above 4 read the field type stored on the operand, so
            // those entries must exist in operandList.
            if (operandIndex == OperandNumber.Symbol)
            {
                return EnumOperandFieldType.Text;
            }
            else if (operandIndex <= OperandNumber.SettingCount)
            {
                return  EnumOperandFieldType.COMBO_BOX;
            }
            return operandList[operandIndex].EnumOperandFieldType;
        }

        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            // The cross-reference object is kept between calls and emptied rather than replaced,
            // so the same object is returned on every call.
            if (crossReferenceInfo == null)
            {
                crossReferenceInfo = new CrossReferenceInformation();
            }
            else
            {
                crossReferenceInfo.Clear();
            }
            if (GetNoOfOperands() < 1)
            {
                return crossReferenceInfo;
            }

            // Covers D1 and D2 only (indexes 2 and 3); the symbol and S1 are not added to the
            // cross-reference here.
            for (int index = OperandNumber.D1; index < OperandNumber.SettingCount; index++)
            {
                string operandAllocationNumber = string.Empty;
                OperandStruct tempOperand = operandList[index];

                operandAllocationNumber = tempOperand.AllocationNumber;
                // A repeated operand uses the count from GetRepeatCount, which reads the last
                // operand in the list; otherwise one element is recorded.
                if (tempOperand.RepeatFlag == false)
                {
                    ProcessOperand(index, GetNumberOfOcupiedOperands(index, symbolTable), 1, EnumDataTypes.AllDataTypes, operandAllocationNumber, symbolTable);
                }
                else
                {
                    int repeatCount = GetRepeatCount(index);
                    ProcessOperand(index, GetNumberOfOcupiedOperands(index, symbolTable), repeatCount, EnumDataTypes.AllDataTypes, operandAllocationNumber, symbolTable);
                }
            }

            string devOrVal = string.Empty;
            int numberOfOperands = 0;
            OperandStruct tempOpStruct;
            // Walks the setting pairs from index 5 in steps of two and skips empty data entries.
            // For a filled entry, the next entry's allocation number is parsed as the element
            // count, so a count of "5" records five elements from the data device. A non-integer
            // count makes Convert.ToInt32 throw, and a data entry without a following count entry
            // indexes past the end of the list.
            for (int index = OperandNumber.SettingData; index < operandList.Count; index = index + 2)
            {
                tempOpStruct = operandList[index];
                numberOfOperands = 0;
                if (!string.IsNullOrEmpty(tempOpStruct.AllocationNumber))
                {
                    numberOfOperands = Convert.ToInt32(operandList[index + 1].AllocationNumber);
                    devOrVal = tempOpStruct.AllocationNumber;
                    ProcessOperand(index, GetNumberOfOcupiedOperands(index, symbolTable), numberOfOperands, GetOperandFieldDataType(index), devOrVal, symbolTable);
                }
            }

            //Process options 
            if (GlobalFunctions.IsEnableDLOG2nd(GlobalFunctions.PLCType))
            {
                // In the Advanced layout, item 7 registers a 40-word range, item 8 a 2-word range
                // and item 10 a single bit, each only when the item is not "-".
                if (GetCommunicationData(2) == "Advanced")
                {
                    if (GetCommunicationData(7) != "-")
                    {
                        ProcessOperand(OperandNumber.OptionWord, 1, 40,
                            EnumDataTypes.AllDataTypes, GetCommunicationData(7), symbolTable);
                    }

                    if (GetCommunicationData(8) != "-")
                    {
                        ProcessOperand(OperandNumber.OptionWord, 1, 2,
                         EnumDataTypes.AllDataTypes, GetCommunicationData(8), symbolTable);
                    }

                    if (GetCommunicationData(10) != "-")
                    {
                        ProcessOperand(OperandNumber.OptionBit, 1, 1,
                            EnumDataTypes.AllDataTypes, GetCommunicationData(10), symbolTable);
                    }

                    if (GetCommunicationData(16) != "-")
                    {
                        //Calculate the series data.
                        int series = 13;

                        // The range for item 16 depends on the other options: a count that starts
                        // at 13 is built first. It grows by the length of item 4 when item 7 is
                        // unset or item 4 is at least 84 characters long (length minus 4 reaching
                        // 80), and by a fixed 84 otherwise.
                        if (GetCommunicationData(7) == "-" || GetCommunicationData(4).Length - 4 >= 80)
                        {
                            series += GetCommunicationData(4).Length;
                        }
                        else
                        {
                            series += 84;
                        }

                        // Item 8 being set adds 11 to the count.
                        if (GetCommunicationData(8) != "-")
                        {
                            series += 11;
                        }

                        // Item 6 names a date-time field set that adds 3, 5, 7, 10, 12 or 14; any
                        // other value adds nothing.
                        if (GetCommunicationData(6) == "YY")
                        {
                            series += 3;
                        }
                        else if (GetCommunicationData(6) == "YY+MM")
                        {
                            series += 5;
                        }
                        else if (GetCommunicationData(6) == "YY+MM+DD")
                        {
                            series += 7;
                        }
                        else if (GetCommunicationData(6) == "YY+MM+DD+HH")
                        {
                            series += 10;
                        }
                        else if (GetCommunicationData(6) == "YY+MM+DD+HH+MM")
                        {
                            series += 12;
                        }
                        else if (GetCommunicationData(6) == "YY+MM+DD+HH+MM+SS")
                        {
                            series += 14;
                        }

                        // Halves the count, rounding up. Example: item 7 set and item 4 of 20
                        // characters gives 13 + 84 = 97, item 8 set gives 108, "YY+MM+DD" gives
                        // 115, and 115 / 2 = 57 plus 1 for the odd remainder gives 58 words.
                        int operandSize = (series / 2) + (series % 2 != 0 ? 1 : 0);
                        //Process the operand.
                        ProcessOperand(OperandNumber.OptionWord, 1, operandSize,
                            EnumDataTypes.AllDataTypes, GetCommunicationData(16), symbolTable);
                    }
                }
                else if (GetCommunicationData(2) == "Basic")
                {
                    // The Basic layout registers only item 8, as a 19-word range.
                    if (GetCommunicationData(8) != "-")
                    {
                        ProcessOperand(OperandNumber.OptionWord, 1, 19,
                            EnumDataTypes.AllDataTypes, GetCommunicationData(8), symbolTable);
                    }
                }
            }

            return crossReferenceInfo;
        }        
        
        public override Size GetRungElementSize()
        {
            // Fixed footprint of four columns by one row; the constructor uses its width to place
            // endPosition.
            return new Size(4, 1);
        }

        public override int GetNoOfOperands()
        {
            // Returns the list length, or 4 when the list is shorter: a list of 9 entries gives 9,
            // a list of 3 gives 4.
            if (operandList.Count > OperandNumber.SettingCount)
            {
                return operandList.Count;
            }
            return OperandNumber.SettingCount;
        }

        protected override int GetOperandIndexForCrossRef(int operandIndex)
        {
            // Option devices have no list position of their own, so their cross-reference entries
            // are attributed to the instruction symbol at index 0.
            if (operandIndex == OperandNumber.OptionBit || operandIndex == OperandNumber.OptionWord)
            {
                return OperandNumber.Symbol;
            }
            return operandIndex;
        }

        /// <summary>
        /// This Method returns repeat count of a given operand index.
        /// </summary>
        /// <param name="operandIndex">Operand Index.</param>
        /// <returns>Returns repeat count of a given operand index.</returns>
        public override int GetRepeatCount(int operandIndex)
        {
            int repeatCount = 1;
            // Only a repeated operand reads a count, taken from the last operand at index
            // GetNoOfOperands() - 1. A numeric "3" yields 3 and a non-numeric value keeps the
            // default of 1. A string that IsNumericValue accepts but int.TryParse cannot fit into
            // an int sets the count to 0.
            if (GetOperand(operandIndex).RepeatFlag == true)
            {
                string allocationNumber = GetOperand(GetNoOfOperands() - 1).AllocationNumber;   //"RepeatFlag is true so Last Operand should be set"                
                if (GlobalFunctions.IsNumericValue(allocationNumber))
                {
                    int.TryParse(allocationNumber, out repeatCount);
                }
            }
            return repeatCount;
        }


        /// <summary>
        /// Appends, in this order, one named mnemonic for the instruction, then unnamed mnemonics
        /// for S1, D1, D2 and index 4, any option items, and finally the filled setting pairs. The
        /// named mnemonic carries the mnemonic symbol with its data type suffix and the symbol
        /// operand. The method returns true in every case.
        /// </summary>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LodInstruction)
        {
            //Current instruction
            Mnemonic mnemonic = new Mnemonic(GetStartPosition(0), GetMnemonicSymbol() + GetDataTypeSymbol(), GetOperand(0).AllocationNumber);
            // Communication data item 0 travels as register data on the named mnemonic, which is
            // why the option loop below starts at item 1.
            mnemonic.SetRegisterData(GetCommunicationData(0));
            mnemonicList.AddMnemonic(mnemonic);

            // To add S1, D1 and D2
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(OperandNumber.S1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(OperandNumber.D1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(OperandNumber.D2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(OperandNumber.SettingCount).AllocationNumber));

            // Counts option mnemonics so that mnemonicCount can include them.
            int optionMnemonicList = 0;
            //This block of code will create the option setting bit or word in the mnemonic list.
            if (GlobalFunctions.IsEnableDLOG2nd(GlobalFunctions.PLCType)
                && GetCommunicationData(1) == "Option")
            {
                // Emits items 1 to the last item of the container, so the "Option" marker in item
                // 1 is itself written as a mnemonic.
                for (int index = 1; index < GetCommunicationDataItemsInContainer(); index++)
                {
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetCommunicationData(index)));
                    optionMnemonicList++;
                }
            }
            else
            {
                // When the option path is not taken, the instruction's communication data is
                // emptied after item 0 has already been read above. Option settings therefore do
                // not remain after an append on a PLC type without the feature or without the
                // "Option" marker.
                DestroyCommunicationDataContents();
            }

            int settingIndex = OperandNumber.SettingData;
            // Mirrors the pair walk in ProcessRungElement: each filled data entry is emitted with
            // its setting data type, followed by its count entry marked invisible.
            for (; settingIndex < operandList.Count; settingIndex = settingIndex + 2)
            {
                if (!string.IsNullOrEmpty(operandList[settingIndex].AllocationNumber))
                {
                    EnumOperandSettingDataType iOperandDataType = ((OperandSetting)operandList[settingIndex]).OperandDataType;
                    mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, (GetOperandSetting(settingIndex)).AllocationNumber, iOperandDataType));
                    IMnemonic mnemonic1 = new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(settingIndex + 1).AllocationNumber);
                    mnemonic1.IsMnemonicVisible = false;
                    mnemonicList.AddMnemonic(mnemonic1);
                }
            }
            // settingIndex stops at the first pair position past the list: with 9 entries the loop
            // visits 5 and 7 and ends at 9, so three option mnemonics give 12.
            mnemonicCount = settingIndex + optionMnemonicList;
            return true;
        }
    }
}
