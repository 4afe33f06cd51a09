/*
 * Indexed store, the counterpart of SimLODICommand. It advances the destination by the index taken
 * from the next mnemonic and checks the result against the PLC's device range. The count comes
 * from a constant two mnemonics ahead, defaulting to 1. It pops that many values and writes them
 * in push order to consecutive devices. Any next mnemonic other than an operand raises a calc
 * error.
 */
using System.Collections.Generic;
using ScriptManager.ScriptInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.TagManager;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimSTRICommand : SimScriptCommand
    {
        private List<IScriptMnemonic> ScriptMnemonicList = new List<IScriptMnemonic>();
        private int IndexOfMnemonicList;
       public SimSTRICommand(string operand, List<IScriptMnemonic> scriptMnemonicList
            , EnumDataTypes dataType, int indexOfMnemonicList)
            : base(operand, dataType)
        {
            ScriptMnemonicList = scriptMnemonicList;
            IndexOfMnemonicList = indexOfMnemonicList;
        }

        TagValidator tagValidator = TagValidator.Instance;
        public override int Execute(SimPLC simulatorPLC, int indexOfCommandList)
        {
            int nextCommand = 0;
            string nextOperand = string.Empty;
            GetCommadAndOperand(ref nextOperand, ref nextCommand, ScriptMnemonicList, IndexOfMnemonicList + 1);
            string destOperand = Operand;
            uint itemCount = 1;
            uint offSetCount = 1;
            if (nextCommand == (int)SpecialOperandsAndInstructions.Help.Operand)
            {
                itemCount = GetOperandValue(simulatorPLC, nextOperand, DataType);
                if (DataType == EnumDataTypes.Float)
                {
                    // For Float data, the index value is converted to a float and truncated. For
                    // example, 2.0 gives 2.
                    itemCount = (uint)ConvertToFloat(itemCount);
                }
                destOperand = GlobalFunctions.IncrementOperand(destOperand, itemCount);

                // Validation works on a copy, because the ref argument may be rewritten.
                string destOpdInc = destOperand;
                if (1 != tagValidator.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref destOpdInc))
                {
                    ThrowDeviceAccessError();
                }
                int nextToNextCommand = 0;
                string nextToNextOperand = string.Empty;
                GetCommadAndOperand(ref nextToNextOperand, ref nextToNextCommand, ScriptMnemonicList, IndexOfMnemonicList + 2);
                if (nextToNextCommand == (int)SpecialOperandsAndInstructions.Help.Constant)
                {
                    offSetCount = GetOperandValue(simulatorPLC, nextToNextOperand, DataType);// integer
                }
            }
            else
            {
                //LOD Operand + Constant or Index, STRI 3
                ThrowCalcError();
            }
            List<long> reverseScriptStackData = new List<long>();
            for (uint i = 0; i < offSetCount; i++)
            {
                long popData = PopFromScriptStack(simulatorPLC);
                // A value outside the 16-bit range (above 0xFFFF or below -32768) raises a device
                // access error when the device after destOperand has a different operand type.
                if ((popData > 0xFFFF || popData < short.MinValue) && (GlobalFunctions.GetOperandTypeFromAllocationNumber(destOperand)
                     != GlobalFunctions.GetOperandTypeFromAllocationNumber(GlobalFunctions.IncrementOperand(destOperand, 1))))
                {
                    ThrowDeviceAccessError();
                }
                reverseScriptStackData.Add(popData);
            }
            // Writing in reverse pop order restores the order in which the values were pushed.
            for (int i = reverseScriptStackData.Count - 1; i >= 0; i--)
            {
                SetValue(simulatorPLC, destOperand, DataType, (uint)reverseScriptStackData[i]);
                destOperand = IncrementOperand(destOperand, DataType);
            }
            return 0;
        }
    }
}
