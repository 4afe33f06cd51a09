using System;
using System.Collections.Generic;
using ScriptManager.ScriptInterfaces;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.MonitorSimulationManager.Simulation;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Lods and increment command
    /// </summary>
    internal class SimLODSICommand : SimScriptCommand
    {
        //index of the mnemonic in the simualtor list
        private int IndexOfMnemonicList;

        //List of mnemonics from the project
        List<IScriptMnemonic> ScriptMnemonicList = new List<IScriptMnemonic>();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="operand">Operand</param>
        /// <param name="dataType">Data type</param>
        /// <param name="scriptMnemonicList">The list of mnemonics from the project</param>
        /// <param name="indexOfMnemonicList">Index of the mnemonic in the list</param>
        public SimLODSICommand(string operand, List<IScriptMnemonic> scriptMnemonicList, EnumDataTypes dataType,
            int indexOfMnemonicList)
            : base(operand, dataType)
        {
            ScriptMnemonicList = scriptMnemonicList;
            IndexOfMnemonicList = indexOfMnemonicList;
        }

        /// <summary>
        /// Executes the command and returns 0 (no jump)
        /// </summary>
        /// <param name="simulatorPLC">The Simulator</param>
        /// <param name="indexOfCommandList">Index of the command in the list</param>
        /// <returns>Always returns 0</returns>
        public override int Execute(SimPLC simulatorPLC, int indexOfCommandList)
        {
            //Getting the mnemonic text
            int mnemonicNumber = 0;
            string mnemonicText = string.Empty;
            // The next mnemonic supplies the offset by which the operand is advanced.
            GetCommadAndOperand(ref mnemonicText, ref mnemonicNumber, ScriptMnemonicList, IndexOfMnemonicList + 1);
           
            uint value = 1;
            string resultOperand = Operand;
            // Only mnemonic number 5 is accepted as the offset source; any other mnemonic raises a
            // calculation error.
            if (mnemonicNumber == 5)
            {
                value = GetOperandValue(simulatorPLC, mnemonicText, DataType);
                if (DataType == EnumDataTypes.Float)
                {
                    // In Float mode the offset is stored as float bits, so it is converted back
                    // to a whole count before use.
                    value = (uint)ConvertToFloat(value);
                }
                // For example, with an offset of 3, the operand is advanced three places from its
                // start and the shifted name is pushed.
                resultOperand = GlobalFunctions.IncrementOperand(resultOperand, value);
            }
            else
            {
                ThrowCalcError();
            }
            simulatorPLC.ScriptStack.Push(resultOperand);

            return 0;
        }
    }
}
