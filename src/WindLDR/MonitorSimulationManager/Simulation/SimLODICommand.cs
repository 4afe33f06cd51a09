/*
 * Runs an indexed load in a script. The next mnemonic must be an operand holding an index; the
 * base operand is advanced by that index, and the result is validated against the current PLC's
 * device range. Then offSetCount values are pushed onto the script stack. The count comes from a
 * constant two mnemonics ahead and defaults to 1. Any other next mnemonic raises a calc error.
 */
using System.Collections.Generic;
using ScriptManager.ScriptInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.TagManager;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimLODICommand : SimScriptCommand
    {
        private List<IScriptMnemonic> ScriptMnemonicList = new List<IScriptMnemonic>();
        private int IndexOfMnemonicList;

        public SimLODICommand(string operand, List<IScriptMnemonic> scriptMnemonicList, EnumDataTypes dataType, int indexOfMnemonicList)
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
            // This looks ahead in the mnemonic list that was passed at construction, at the entry
            // after this command's own position.
            GetCommadAndOperand(ref nextOperand, ref nextCommand, ScriptMnemonicList, IndexOfMnemonicList + 1);
            string destOperand = Operand;
            uint itemCount = 1;
            uint offSetCount = 1;
            if (nextCommand == (int)SpecialOperandsAndInstructions.Help.Operand)
            {
                // For Float data, the index value is converted to a float and truncated to an
                // unsigned integer. For example, 3.0 becomes 3.
                itemCount = GetOperandValue(simulatorPLC, nextOperand, DataType);
                if (DataType == EnumDataTypes.Float)
                {
                    itemCount = (uint)ConvertToFloat(itemCount);
                }
                destOperand = GlobalFunctions.IncrementOperand(destOperand, itemCount);

                string destOpdInc = destOperand;
                // Validation works on a copy, because the ref argument may be rewritten, and
                // destOperand must keep the advanced name.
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
                //LOD Operand + Constant or Index, STR 3
                ThrowCalcError();
            }
            // A numeric literal pushes the same parsed number on every pass. A device operand
            // advances according to DataType after each read, so values are pushed in ascending
            // address order.
            for (uint i = 0; i < offSetCount; i++)
            {
                long value = 0;
                if (IsNumber(destOperand))
                {
                    value = long.Parse(destOperand);
                }
                else
                {
                    value = GetOperandValue(simulatorPLC, destOperand, DataType);
                    destOperand = IncrementOperand(destOperand, DataType);
                }
                PushToScriptStack(simulatorPLC, value);
            }
            return 0;
        }
    }
}
