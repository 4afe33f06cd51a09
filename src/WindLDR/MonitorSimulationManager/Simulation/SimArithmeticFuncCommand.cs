using System;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.MonitorSimulationManager.Simulation;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Arithmetic function commands
    /// </summary>
    /// <remarks>SQRT,SIN,COS,TAN,inverse SIN/COS/TAN,EXP,LOGE,LOG,XTOY,DTOR,RTOD</remarks>
    internal class SimArithmeticFuncCommand : SimScriptCommand
    {
        //To idetify the type of the command
        private int Command;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="command">Mnemonic Constants</param>
        /// <param name="operand">operand</param>
        /// <param name="dataType">Data type</param>
        public SimArithmeticFuncCommand(int command, string operand, EnumDataTypes dataType)
            : base(operand, dataType)
        {
            Command = command;
        }

        /// <summary>
        /// Executes the command and returns 0 (no jump)
        /// </summary>
        /// <param name="simulatorPLC">The Simulator</param>
        /// <param name="indexOfCommandList">Index of the command in the list</param>
        /// <returns>Always returns 0</returns>
        public override int Execute(SimPLC simulatorPLC, int indexOfCommandList)
        {
            //Arithmetic functions are always floating point
            if (!DataType.Equals(EnumDataTypes.Double))
            {
                ThrowCalcError();
            }
            
            // The top of the stack is discarded; the argument lies under it.
            PopFromScriptStackAsFloatStyle(simulatorPLC);
            double initValue = PopFromScriptStackAsFloatStyle(simulatorPLC);
            
            double result = 0;
            switch (Command)
            {
                case 37: //EXP
                    result = Math.Exp(initValue);
                    break;
                case 38: //LOGE
                    // This is the natural logarithm; an input of zero or less gives a value that
                    // fails the float check below.
                    result = Math.Log(initValue, Math.E);
                    break;
                case 39: //LOG
                    result = Math.Log10(initValue);
                    break;
                case 40: //XTOY
                    // XTOY pops a third value as the base and uses the earlier value as the
                    // exponent. For example, with 2 then 3 it computes 2^3 = 8.
                    result = Math.Pow(PopFromScriptStackAsFloatStyle(simulatorPLC), initValue);
                    break;
                case 41: //SQRT
                    result = Math.Sqrt(initValue);
                    break;
                case 42: //inverse COS
                    // An input outside [-1, 1] gives NaN, which the float check rejects.
                    result = Math.Acos(initValue);
                    break;
                case 43: //inverse SIN
                    result = Math.Asin(initValue);
                    break;
                case 44: //inverse TAN
                    result = Math.Atan(initValue);
                    break;
                case 45: //COS
                    result = Math.Cos(initValue);
                    break;
                case 46: //SIN
                    result = Math.Sin(initValue);
                    break;
                case 47: //TAN
                    result = Math.Tan(initValue);
                    break;
                
                case 54: //DTOR
                    result = initValue * Math.PI / 180;
                    break;
                case 55: //RTOD
                    result = initValue * 180 / Math.PI;
                    break;

                default:
                    ThrowCalcError();
                    break;
            }
            // The result is checked as a float, so a value past float range raises an error even
            // when it is finite as a double.
            if (!GlobalFunctions.IsValidFloatValue((float)result))
            {
                ThrowCalcError();
            }
            PushToScriptStackAsDouble(simulatorPLC, result);
            return 0;
        }
    }
}
