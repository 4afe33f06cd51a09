using System;
using System.Collections.Generic;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using System.Drawing;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;
using Enums = WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.DataClasses;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Constants;

namespace CommonClasses.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// In this class Initialize Absolute Counter Instruction related functionality is implemented.
    ///</summary>
    [Serializable]
    public class InitializeAbsoluteCounter : Pulse
    {
        /// <summary>
        /// The default Constructor.
        /// </summary>
        /// <param name="startPosition">The start position of the Initialize Absolute Counter Instruction.</param>
        public InitializeAbsoluteCounter(Point startPosition)
            : base(startPosition)
        {
            // The inherited operand list is replaced with exactly two slots: the instruction
            // operand and the S1 operand.
            this.operandList.Clear();
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());
            this.dataType = EnumDataTypes.BothConstantAndRelayTypes;
            // The end point is placed one element width to the right of the start and keeps the
            // current end point's Y.
            this.endPosition = new Point(GetStartPosition(0).X + (GetRungElementSize().Width), GetEndPosition(0).Y);
            this.coilType = (int)CoilExtensionIdsIntegers.InitializeAbsoluteCounter;
            RetrieveMnemonicSymbolNameInfo();
        }


        /// <summary>
        /// This function gets whether the item has OperandPrompt.
        /// </summary>
        /// <param name="operandIndex">an integer.</param>
        /// <returns>Returns A string containing the operand symbol to be shown in the rung.</returns>

        public override string GetOperandPrompt(int operandIndex)
        {
            switch (operandIndex)
            {
                case (int)Enums.PulseOperands.OUTPUT_DEVICES:
                    return "S1";
               
            }
            // Only the output-device operand gets a prompt; every other index returns an empty
            // string.
            return string.Empty;
        }

        /// <summary>
        /// This function returns view to which operands will be dock.
        /// </summary>
        /// <param name="operandIndex">OperandIndex.</param>
        /// <returns>Returns an integer.</returns>

        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
                // Every operand index returns the data-register-only field type, whatever index is
                // passed.
                return EnumOperandFieldType.ED_DATA_REGISTER_ONLY;
        }


        /// <summary>
        /// This function returns the List of Pulse Instruction Mnemonics.
        /// </summary>
        /// <param name="mnemonicList"> The IMnemonicList Interface.</param>
        /// <returns>The List of Pulse Instruction Mnemonics.</returns>

        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {

            // Exactly two lines are emitted, one per operand, and the method always returns true.
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), this.GetMnemonicSymbol() , this.GetOperand(0).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(1).AllocationNumber));
            
            
            return true;
        }


        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            switch (operandIndex)
            {
                case 0:
                    return (int)EnumMonitorType.COIL_TYPE;
                case 1:
                    // Operand 1 is monitored as the absolute counter's present value, and any
                    // other index falls back to the coil type.
                    return (int)EnumMonitorType.ABSOLUTE_COUNTER_PRESENT_VALUE;
                default:
                    return (int)EnumMonitorType.COIL_TYPE;
            }
        }
        /// <summary>
        /// This function returns the DataType of the Ith Operand.
        /// </summary>
        /// <param name="operandIndex">an integer.</param>
        /// <returns>Returns the DataType of the Ith Operand.</returns>


        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0:
                    return EnumDataTypes.BothConstantAndRelayTypes;
                case 1:
                    return EnumDataTypes.INPUT_RELAY_AND_CONTROL_RELAY;
            }
            return EnumDataTypes.BothConstantAndRelayTypes;
        }

        /// <summary>
        /// This function returns max number of oocupied no of operands.
        /// </summary>
        /// <param name="operandIndex">an integer.</param>
        /// <returns>Returns an integer.</returns>


        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            // Only the output-device operand occupies a word, and any other index reports zero.
            switch (operandIndex)
            {
                case (int)Enums.PulseOperands.OUTPUT_DEVICES:
                    return 1;
            }
            return 0;
        }

        /// <summary>
        /// This function Returns whether the item has Edit dialog.
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            switch (operandIndex)
            {
                case (int)Enums.PulseOperands.OUTPUT_DEVICES:
                    return true;
            }
            return false;
        }
    }
}
