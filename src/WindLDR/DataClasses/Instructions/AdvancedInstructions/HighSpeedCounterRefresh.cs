/*
 * Describes a high-speed counter refresh rung element whose only operand, slot 0, is a constant
 * set through the edit dialog. AppendMnemonic writes the symbol and that constant as a single
 * entry. ProcessRungElement parses the constant and asks the controller-specific lookup which
 * special data registers it selects. It then records each of those registers as a word under slot
 * 0, so the cross-reference lists registers rather than the constant itself.
 */
#region USING DIRECTIVES

using System;
using System.Collections.Generic;
using System.Drawing;

using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;

#endregion USING DIRECTIVES

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Refreshes high-speed counters; the single operand holds a constant that selects which
    /// counter registers to cross-reference.
    /// </summary>
    [Serializable]
    public class HighSpeedCounterRefresh : AdvancedInstruction
    {
        #region CONSTRUCTOR

        public HighSpeedCounterRefresh(Point startPosition)
            : base(startPosition)
        {
            operandList.Clear();

            // With a single slot, index 0 is both the operand and the value every override reads.
            operandList.Add(new OperandStruct());

            dataType = EnumDataTypes.NoDataType;

            endPosition = new Point(this.GetStartPosition(0).X + GetRungElementSize().Width,
                this.GetEndPosition(0).Y);

            coilType = (int)EnumRungElementType.HSCRF_INSTRUCTION;

            RetrieveMnemonicSymbolNameInfo();
        }

        #endregion CONSTRUCTOR

        #region OVERRIDDEN METHODS

        public override EnumOperandFieldType GetOperandFieldType(int ithOperand)
        {
            // Every index is reported as a constant field, whatever value is passed.
            return EnumOperandFieldType.ConstantType;
        }

        public override Boolean AppendMnemonic(IMnemonicList mnemonicList, String LODInstruction)
        {
            // The symbol and the constant go into one entry, unlike instructions that emit the
            // symbol and each operand separately.
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0),
                this.GetMnemonicSymbol(), this.GetOperand(0).AllocationNumber));

            return true;
        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                // Only the indices -2 and -1 are typed; slot 0 itself returns ERR.
                // ProcessRungElement passes W explicitly and does not call this method.
                case -2:
                    return EnumDataTypes.DW;
                case -1:
                    return EnumDataTypes.Word;
                default:
                    return EnumDataTypes.ERR;
            }
        }

        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            // The entries are cleared first, so each call rebuilds them from the current constant.
            crossReferenceInfo.Clear();

            XMLResourceManager appResourceManager = XMLResourceManager.Default;

            Int32 operandValue;
            // A non-numeric operand parses as 0, which is still passed on to the lookup.
            Int32.TryParse(this.GetOperand(0).AllocationNumber, out operandValue);

            EnumDataTypes eachOperandDataType = EnumDataTypes.Word;
            // The register names come from PLCTypeDependentFunctionality, so which registers a
            // given constant selects depends on the current controller type.
            List<String> allHighSpeedCounterRefresh = PLCTypeDependentFunctionality.Instance.GetCorrespondingSpecialDataRegisterForHSCRF(operandValue);

            // Each special data register that is returned is recorded as one word under slot 0.
            for (Int32 index = 0; index < allHighSpeedCounterRefresh.Count; index++)
            {
                ProcessOperand(0, // Operand Index
                    1, // Number Of Operands Used
                    1, // Max Width Of Operand
                    eachOperandDataType,
                    allHighSpeedCounterRefresh[index],
                    symbolTable);
            }

            return crossReferenceInfo;
        }

        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            // This method and IsOperandEditable both return false for any index, so the constant
            // cannot be typed in on the rung.
            return false;
        }

        public override bool IsOperandEditable(int operandIndex)
        {
            return false;
        }

        #endregion OVERRIDDEN METHODS
	}
}
