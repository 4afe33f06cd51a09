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
    /// Enable-interrupt instruction; operand 1 is a bit mask of the interrupt inputs selected in
    /// the edit dialog.
    /// </summary>
    [Serializable]
	public class EI : AdvancedInstruction
	{
        #region CONSTRUCTOR

        public EI(Point startPosition)
            : base(startPosition)
        {
            operandList.Clear();

            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());

            coilType = (int)EnumRungElementType.INTENB_INSTRUCTION;

            dataType = EnumDataTypes.NoDataType;

            endPosition = new Point(this.GetStartPosition(0).X + GetRungElementSize().Width,
                this.GetEndPosition(0).Y);

            RetrieveMnemonicSymbolNameInfo();
        }

        #endregion CONSTRUCTOR

        #region OVERRIDDEN METHODS

        public override string GetOperandPrompt(int a_ithOperand)
        {
            switch (a_ithOperand)
            {
                case 1:
                    return "S1";
                default:
                    return string.Empty;
            }
        }

        public override int GetRawMonitorType(int operandIndex, String allocationNumber)
        {
            return (int)EnumOnlineMonitorStyle.NoMonitoring;
        }

        public override Boolean AppendMnemonic(IMnemonicList mnemonicList, String LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0),
                this.GetMnemonicSymbol() + string.Empty));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0),
                string.Empty, this.GetOperand(1).AllocationNumber));

            return true;
        }

        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                // Index -1 is the one ProcessRungElement passes for the interrupt devices, so they
                // get a bit type.
                case -1:
                    return EnumDataTypes.VARB;
                default:
                    return EnumDataTypes.ERR;
            }
        }

        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable iSymbolTable)
        {
            // The base entries are cleared right away, so only the interrupt-derived entries below
            // are returned.
            base.ProcessRungElement(iSymbolTable);

            crossReferenceInfo.Clear();

            Int32 interruptInputs = 0;
            // A non-numeric mask gives no cross-reference entries at all.
            if (Int32.TryParse(this.GetOperand(1).AllocationNumber, out interruptInputs))
            {
                Dictionary<EnumInterruptItemsForDIEI, Tuple<String, String, String>> supportedInterruptItemsForDIEI =
                    PLCTypeDependentFunctionality.Instance.GetPropertiesForSupportedInterruptItemsForDIEI();

                // Inputs are numbered from 1 in the dictionary's key order, skipping the master
                // item, unless Item1 gives an explicit number.
                UInt32 interruptInputIndex = 1;
                foreach (EnumInterruptItemsForDIEI enumInterruptItemsForDIEI in supportedInterruptItemsForDIEI.Keys)
                {
                    if (enumInterruptItemsForDIEI == EnumInterruptItemsForDIEI.MasterInterrupt)
                        continue; // NOTE: Ignore the master enable/disable interrupt...

                    UInt32 itemInterruptInput = interruptInputIndex++;
                    UInt32 itemInterruptSwitchXInput;
                    if (!String.IsNullOrEmpty(supportedInterruptItemsForDIEI[enumInterruptItemsForDIEI].Item1) &&
                        UInt32.TryParse(supportedInterruptItemsForDIEI[enumInterruptItemsForDIEI].Item1, out itemInterruptSwitchXInput))
                    { // NOTE: This is done here because NX1P interrupt inputs are not in ascending order!
                        itemInterruptInput = itemInterruptSwitchXInput;
                    }
                    // Mask bits for inputs 1 to 6; bit 0x10 is skipped here because it is tested
                    // separately as the master interrupt.
                    UInt32[] inputValues = {1, 2, 4, 8, 32, 64 };
                    // Input numbers outside 1 to 6 are skipped, which also guards the array index.
                    if (itemInterruptInput >= 1 && // NOTE: Interrupt-input bits range from 1-64 each
                        itemInterruptInput <= inputValues.Length &&
                        (interruptInputs & inputValues[itemInterruptInput - 1]) != 0)
                    {
                        // if the interrupt input is on, there's a good chance this EI is used in the program...

                        // get the I-O name of the interrupt input used
                        String itemInterruptDevice = String.Format("I{0:0000}", (Int32)enumInterruptItemsForDIEI); // IXXXX
                        ProcessOperand(-1, // Operand Index (doesn't really matter since we're using the custom Process that takes in the operand directly) 
                            1, // Number Of Operands Used (also doesn't matter since the number has to be 1)
                            1, // Max Width Of Operands (the interrupt names won't really have a datatype...)
                            EnumDataTypes.VARB, // Will use Bit variable on other PLCTYpes (like FP0H)...
                            itemInterruptDevice,
                            iSymbolTable);

                        // also, get the special internal relay(if any) of the interrupt input used
                        String itemInterruptControlDataRegister =
                            PLCTypeDependentFunctionality.Instance.GetSpecialInternalRelayOfInterruptInputStatus((Int32)itemInterruptInput);
                        if (!String.IsNullOrEmpty(itemInterruptControlDataRegister))
                        {
                            ProcessOperand(-1, // Operand Index (doesn't really matter since we're using the custom Process that takes in the operand directly) 
                                1, // Number Of Operands Used (also doesn't matter since the number has to be 1)
                                1, // Max Width Of Operands (the interrupt names won't really have a datatype...)
                                EnumDataTypes.VARB, // Will use Bit variable on other PLCTypes (like FP0H)...
                                itemInterruptControlDataRegister,
                                iSymbolTable);
                        }
                    }
                }

                // The master entry is added only if this controller type lists a master interrupt
                // and bit 0x10 is set.
                if (supportedInterruptItemsForDIEI.ContainsKey(EnumInterruptItemsForDIEI.MasterInterrupt) &&
                    ((interruptInputs & 0x10) != 0)) // Master Interrupt...
                {
                    ProcessOperand(-1, // Operand Index (doesn't really matter since we're using the custom Process that takes in the operand directly) 
                        1, // Number Of Operands Used (also doesn't matter since the number has to be 1)
                        1, // Max Width Of Operands (the interrupt names won't really have a datatype...)
                        EnumDataTypes.VARB, // Will use Bit variable on other PLCTypes (like FP0H)...
                        "M8144", // Master Interrupt
                        iSymbolTable);
                }
            }

            return crossReferenceInfo;
        }

        public override Boolean CanEditWithoutEditDialog(int nthOperand)
        {
            return false;
        }

        public override Boolean IsOperandEditable(int operandIndex)
        {
            return false;
        }

        #endregion OVERRIDDEN METHODS
    }
}
