/*
 * Describes the ADD box for the ladder editor. The constructor fixes the coil type that the
 * inherited binary-arithmetic code works with. The overrides then answer, for each operand index,
 * which monitor type, data type and repeat count apply. Operands 1 and 2 are the sources, 3 is the
 * destination and 4 holds the repeat count. ProcessRungElement rebuilds the cross-reference list
 * from the base operands and then adds the status flag under index -1.
 */
using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable()]
    public class Addition : BinaryArithmetic
    {
        #region Constructor

        public Addition(Point startPosition) : base(startPosition)
        {
            // The coil type is set before RetrieveMnemonicSymbolNameInfo so that call already sees
            // the add type.
            this.coilType = EnumCoilSimpleTypes.AdvAdd;
            this.RetrieveMnemonicSymbolNameInfo();
        }

        #endregion

        #region Inherited Functions

        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            // Timer and counter operands, whose names start with T or C, use the 23 to 30 monitor
            // types; other operands use 14 to 20.
            if (allocationNumber.Length > 0 && (allocationNumber[0] == 'T' || allocationNumber[0] == 'C'))
            {
                // For a T or C operand, indexes 1 and 2 take their type from the data type symbol
                // string and index 3 from the data type enum. Any other index falls through to the
                // general switch below. A Double destination gets 0 here instead of 20.
                switch (operandIndex)
                {
                    case 1:
                    case 2:
                        switch (this.GetDataTypeSymbol())
                        {
                            case "(W)": return 23;
                            case "(I)": return 24;
                            case "(D)": return 25;
                            case "(L)": return 26;
                            default: return 0;
                        }
                    case 3:
                        switch (this.GetDataType())
                        {
                            case EnumDataTypes.Word: return 27;
                            case EnumDataTypes.Integer: return 28;
                            case EnumDataTypes.DataTypeShort: return 29;
                            case EnumDataTypes.Float: return 30;
                            default: return 0;
                        }
                }
            }
            // Reached for an empty allocation number, for names not starting with T or C, and for
            // T or C names at indexes other than 1 to 3. Example: an index 2 operand of an Integer
            // instruction returns 15, while index 4 returns 0.
            switch (operandIndex)
            {
                case 1:
                case 2:
                case 3://operand is entered by user
                    switch (this.GetDataType())
                    {
                        case EnumDataTypes.Word: return 14;
                        case EnumDataTypes.Integer: return 15;
                        case EnumDataTypes.DataTypeShort: return 16;
                        case EnumDataTypes.Float: return 17;
                        case EnumDataTypes.Double: return 20;
                        default: return 0;
                    }
            }

            return 0;
        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                case 2:
                case 3:
                    // All three data operands share the single data type of the instruction.
                    return this.dataType;
                // Index -1 stands for the status flag operand that is added in ProcessRungElement.
                case -1://status
                    return EnumDataTypes.AllDataTypes;
            }

            // The repeat operand 4 and any other index get no data type.
            return EnumDataTypes.DataTypeUnknown;
        }

        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            // The list is cleared before the base adds the operands, so repeated calls do not pile
            // up entries.
            this.crossReferenceInfo.Clear();
            base.ProcessRungElement(symbolTable);

            //Process Status Flag
            this.ProcessOperand(-1, 1, 1, EnumDataTypes.AllDataTypes, "M8003", symbolTable);//carry flag

            return this.crossReferenceInfo;
        }
        public override int GetRepeatCount(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                case 2:
                case 3:
                    // Example: with the repeat flag set on operand 2 and operand 4 holding "3",
                    // the count is 3. Operand 4 itself and any index outside 1 to 3 return 0.
                    int numOfRep = 1;
                    // With the repeat flag set, the REP operand gives the count and must be
                    // numeric; without it the count is 1.
                    if(this.GetOperand(operandIndex).RepeatFlag)
                        numOfRep = Convert.ToInt32(this.GetOperand(4).AllocationNumber);
                    return numOfRep;
            }

            return 0;
        }

        #endregion
    }
}
