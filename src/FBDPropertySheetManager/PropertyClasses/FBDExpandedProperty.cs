/*
 * Resolves the text shown for one operand row of a function block's expanded property grid entry.
 * That text is the device address behind an operand, input or block number, replaced by its
 * symbol-table tag name when one exists. Both overloads reach the function block and circuit
 * through the grid item held by the base class, cast to FBDPropertyGridItem. The two-argument
 * overload picks its source from the property name. Every path in it except the empty-name case
 * ends by passing the result through GetTagName.
 */
using FBD.CommonEnumerations;
using FBCommonInterfaces;
using FBDDataClasses.BasicDrawing.FunctionalBlocks;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using FBDPropertySheetManager.GridProperties;
using System.Collections.Generic;
using WindLDR.CommonInterfaces;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.GlobalPropertySheetManager.PropertyClassess;

namespace FBDPropertySheetManager.PropertyClasses
{
    //Property class that provides the current allocation number of a device.
    [System.ComponentModel.TypeConverter(typeof(WindLDR.GlobalPropertySheetManager.Control.HelperClassess.FBDExpandedPropertyConverter))]
    public class FBDExpandedProperty : ExpandedProperty
    {
        /// <summary>
        /// Only passes the grid item to the base class; the lookups below dereference it after an
        /// as-cast to FBDPropertyGridItem, so a grid item of another type fails there.
        /// </summary>
        public FBDExpandedProperty(PropertyGridItem propertyInfo) : base(propertyInfo)
        { }


        /// <summary>
        /// Returns the raw allocation number without tag-name substitution. Operand -1 gives an
        /// empty string, operand 0 gives the block's own OperandStructure, and any other number is
        /// read through GetOperandStruct.
        /// </summary>
        public override string GetAllocationNumber(int operandNumber)
        {
            string allocationNumber = string.Empty;
            if (operandNumber == -1)
            {
                return string.Empty;
            }

            allocationNumber = (PropertyInfo as FBDPropertyGridItem).FunctionBlock.GetOperandStruct(operandNumber).AllocationNumber;
            var funcID = (PropertyInfo as FBDPropertyGridItem).FunctionBlock.FunctionBlockID;

            if (((PropertyInfo as FBDPropertyGridItem).FunctionBlock.FunctionBlockType == FBType.ALFUN) && (operandNumber.Equals(0)))
            {
                allocationNumber = (PropertyInfo as FBDPropertyGridItem).FunctionBlock.OperandStructure.AllocationNumber;
            }
            // Operand 0 always ends on the block's own operand, whatever the type test above
            // found; e.g. GetAllocationNumber(0) on any block returns
            // OperandStructure.AllocationNumber.
            if (operandNumber.Equals(0))
            {
                allocationNumber = (PropertyInfo as FBDPropertyGridItem).FunctionBlock.OperandStructure.AllocationNumber;
            }
            return allocationNumber;
        }
        /// <summary>
        /// operandNumber arrives one-based and is made zero-based, with 0 and below clamped to 0: 1
        /// and 0 both select operand 0, and 3 selects operand 2.
        /// </summary>
        public override string GetAllocationNumber(int operandNumber, string propertyName)
        {
            string allocationNumber = string.Empty;
            string tagName = string.Empty;
            operandNumber -= 1;
            if (operandNumber < 0)
                operandNumber = 0;
            // Block-number rows show the block's own operand, not an indexed one.
            if (propertyName.Contains("BlockNumber_"))
            {
                allocationNumber = (PropertyInfo as FBDPropertyGridItem).FunctionBlock.OperandStructure.AllocationNumber;
                GetTagName(ref allocationNumber, ref tagName);
                return allocationNumber;
            }
            else
            {
                if (string.IsNullOrEmpty(propertyName))
                {
                    return "";
                }
            }

            // Input rows show what is wired to the input: the key of the first connected wire,
            // which is looked up as a device address in the circuit.
            if (propertyName.Contains("Input"))
            {
                if ((PropertyInfo as FBDPropertyGridItem).FunctionBlock.InputConnectors[operandNumber].ConnectedWireList.Count > 0)
                {
                    ICircuitDiagram circuit = (PropertyInfo as FBDPropertyGridItem).Circuit;
                    KeyValuePair<string, int> output = (PropertyInfo as FBDPropertyGridItem).FunctionBlock.InputConnectors[operandNumber].ConnectedWireList[0];
                    // When no block is found for that address, allocationNumber stays empty.
                    IFunctionBlock fb = circuit.GetFunctionBlockForDeviceAddress(output.Key);
                    if (fb != null)
                    {
                        // A socket block is resolved to its source block, so the source block's
                        // own allocation number is shown instead of the wire key.
                        if (fb.FunctionBlockType == FBType.SOCKET)
                        {
                            allocationNumber = (fb as PlugSocketEntity).SourceFB.OperandStructure.AllocationNumber;
                        }
                        else
                        {
                            output = (PropertyInfo as FBDPropertyGridItem).FunctionBlock.InputConnectors[operandNumber].ConnectedWireList[0];
                            allocationNumber = output.Key;
                        }
                    }
                    GetTagName(ref allocationNumber, ref tagName);
                    return allocationNumber;
                }
                else
                {
                    // An unwired input of a multi-wire AND, FUN or OR block falls back to that
                    // block's secondary operand at the same zero-based index, but only if it has
                    // secondary operands; other unwired inputs stay empty.
                    IFunctionBlock fb = (PropertyInfo as FBDPropertyGridItem).FunctionBlock;
                    if (fb != null &&
                        (fb.FunctionBlockType == FBType.MWAND
                            || fb.FunctionBlockType == FBType.MWFUN
                            || fb.FunctionBlockType == FBType.MWOR))
                    {
                        if ((PropertyInfo as FBDPropertyGridItem).FunctionBlock.ListOfSecondryOperands.Count > 0)
                        {
                            allocationNumber = (PropertyInfo as FBDPropertyGridItem).FunctionBlock.GetOperandStruct(operandNumber).AllocationNumber;
                        }
                    }
                }
                GetTagName(ref allocationNumber, ref tagName);
                return allocationNumber;
            }

            // Tag-name rows start from the indexed operand; for logic and trace blocks the switch
            // below replaces it.
            if (propertyName.Contains("TagName_"))
            {
                allocationNumber = (PropertyInfo as FBDPropertyGridItem).FunctionBlock.GetOperandStruct(operandNumber).AllocationNumber;
            }

            switch ((PropertyInfo as FBDPropertyGridItem).FunctionBlock.FunctionBlockType)
            {
                // logic and trace
                case FBType.BLOCK_LOGIC:
                    {
                        // Logic and trace blocks undo the zero-based shift, so their operand is
                        // read one position later: operandNumber 2 becomes 1 above and 2 again
                        // here.
                        operandNumber = operandNumber + 1;
                        if (!propertyName.Contains("Input"))
                        {
                            allocationNumber = (PropertyInfo as FBDPropertyGridItem).FunctionBlock.GetOperandStruct(operandNumber).AllocationNumber;
                        }
                        GetTagName(ref allocationNumber, ref tagName);
                        break;
                    }
                case FBType.BLOCK_TRACE:
                    {
                        operandNumber = operandNumber + 1;
                        if (!propertyName.Contains("Input"))
                        {
                            allocationNumber = (PropertyInfo as FBDPropertyGridItem).FunctionBlock.GetOperandStruct(operandNumber).AllocationNumber;
                        }
                        GetTagName(ref allocationNumber, ref tagName);
                        break;
                    }
                default:
                    {
                        GetTagName(ref allocationNumber, ref tagName);
                        break;
                    }
            }
            return allocationNumber;
        }


        /// <summary>
        /// Replaces allocationNumber with its tag name from the symbol table when the lookup
        /// returns a non-empty name, and otherwise keeps the address. TagName always receives the
        /// lookup result.
        /// </summary>
        private void GetTagName(ref string allocationNumber, ref string TagName)
        {
            TagName = (this.PropertyInfo as FBDPropertyGridItem).SymbolTable.GetTagName(allocationNumber);
            if (!TagName.Equals(string.Empty))
            {
                allocationNumber = TagName;

            }


        }
    }
}
