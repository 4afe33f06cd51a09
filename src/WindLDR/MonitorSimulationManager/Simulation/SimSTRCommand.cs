/*
 * Script store. It pops itemCount values, where itemCount is 1 unless the next mnemonic is a
 * constant that gives the count. The values are written to consecutive devices starting at
 * Operand. They are written in reverse pop order, so if 10, 20 and 30 were pushed with a count of
 * 3, Operand gets 10, the next device 20 and the one after 30.
 */
using System.Collections.Generic;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimSTRCommand : SimScriptCommand
    {
        private int NextCommand;
        private string NextOperand = string.Empty;
        public SimSTRCommand(string operand, int nextCommand, string nextOperand, EnumDataTypes dataType)
            : base(operand, dataType)
        {
            NextCommand = nextCommand;
            NextOperand = nextOperand;
        }

        public override int Execute(SimPLC simulatorPLC, int indexOfCommandList)
        {
            uint itemCount = 1;
            if (NextCommand == (int)SpecialOperandsAndInstructions.Help.Constant)
            {
                itemCount = GetOperandValue(simulatorPLC, NextOperand, DataType);
            }
            List<long> dataList = new List<long>();
            string destOperand = Operand;
            for (uint i = 0; i < itemCount; i++)
            {
                dataList.Add(PopFromScriptStack(simulatorPLC));
            }
            for (int i = dataList.Count - 1; i >= 0; i--)
            {
                // The long is cast to uint, so a negative value wraps.
                SetValue(simulatorPLC, destOperand, DataType, (uint)dataList[i]);
                destOperand = IncrementOperand(destOperand, DataType);
            }
            return 0;
        }
    }
}
